/*
 * Write calls take the user code, and Carregar works by code. There are two Pesquisar overloads
 * and a FechamentoPendente check by date and cd_banco. Unlike IclsContaPagar, it declares no
 * properties and no GerarXml.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsContaReceber
    {

        void Inserir(int codigoUsuario);
        /// <summary>
        /// Alterar adds a chkRecebido flag, so its signature differs from Inserir's.
        /// </summary>
        void Alterar(int codigoUsuario, bool chkRecebido);
        void Excluir(int codigoContaReceber, int codigoContaReceberParcela, int codigoUsuario);

        /// <summary>
        /// Eight arguments: two codes, two date ranges, a bool and a document string. It returns a
        /// DataTable with no paging.
        /// </summary>
        DataTable Pesquisar(int codigoCliente, int codigoCentroCusto,
            System.DateTime dataCadastroDe, System.DateTime dataCadastroAte,
            System.DateTime dataVencimentoDe, System.DateTime dataVencimentoAte,
            bool bContasPagas, string numerodocumento);

        /// <summary>
        /// Takes 41 arguments, with paging and sort at positions 15 to 17. Four date pairs and long
        /// runs of same-typed ints and bools make a positional slip compile unnoticed, so named
        /// arguments keep values matched.
        /// </summary>
        DataSet Pesquisar(int codigoCliente, int codigoContaContabil,
            System.DateTime dataCadastroDe, System.DateTime dataCadastroAte,
            System.DateTime dataVencimentoDe, System.DateTime dataVencimentoAte,
            System.DateTime dataEmissaoDe, System.DateTime dataEmissaoAte,
            bool bContasPagas, bool ContasFactory, string numerodocumento, decimal valorParcela,
            int filial, string documentoutilizado,
            int pageSize, int pageNumber, string strSortExpression,
            int pedidoVenda, int codigoAcaoCobranca,
            System.DateTime dtpReagendamentoDe, System.DateTime dtpReagendamentoAte,
            bool contaRenegociada, bool acaoIniciada, string observacao, int codigoTipoDocumento, string nossoNumero,
            bool Antecipado, bool consultaRestrita, bool consultaRestritaDescontoAdicional, int cdGrupoCliente,
            int cdPropostaComercial, int cdDominioCategoriaProduto, int cdEvento,
            System.DateTime dtpEmissaoPropostaDe, System.DateTime dtpEmissaoPropostaAte, 
            int codigoFaturamento, bool somenteCheques, int codigoBanco,
            int codigoUsuarioLogado, int cdSituacaoCheque, int codigoMontagemCarga);

        void Carregar(int codigoContaReceber);

        /// <summary>
        /// Also takes cd_banco, so it is not interchangeable with IclsContaPagar's one-argument
        /// FechamentoPendente.
        /// </summary>
        bool FechamentoPendente(System.DateTime dt_fechamento, int cd_banco);
    }
}
