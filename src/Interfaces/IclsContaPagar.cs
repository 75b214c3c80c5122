/*
 * Write calls take the user code. There are two Pesquisar overloads: a DataTable query with nine
 * arguments and a paged DataSet query with thirty-two. Carregar works by code, FechamentoPendente
 * checks a date, and settable properties include an ArrayList of vencimento entries.
 */
using System.Data;
using System.Collections;

namespace lormero.Negocio.Interfaces
{
    public interface IclsContaPagar
    {
        void Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        /// <summary>
        /// Returns the XML as a string, unlike IclsContaPagarVencimento, which writes into a
        /// caller's XmlWriter.
        /// </summary>
        string GerarXml();
        /// <summary>
        /// Takes three ints, two codes then the user code; passing them in the wrong order still
        /// compiles.
        /// </summary>
        void Excluir(int codigoContaPagar, int codigoContaPagarParcela, int codigoUsuario);
        
        /// <summary>
        /// Returns a DataTable and has no paging or sort arguments.
        /// </summary>
        DataTable Pesquisar(
            int codigoFornecedor, 
            int codigoContaContabil, 
            System.DateTime dataCadastroDe, 
            System.DateTime dataCadastroAte,
            System.DateTime dataVencimentoDe,
            System.DateTime dataVencimentoAte,
            bool bContasPagas,
            string numerodocumento,
            int codigoNotaFiscalLancamento);

        /// <summary>
        /// Paging and sort sit at positions 15 to 17, not at the end. Many neighbouring parameters
        /// share a type, so a positional slip compiles silently; named arguments keep each value
        /// tied to its parameter. CodigoPedidoCompra and numeroPedidoCompra are strings here, even
        /// though the PedidoCompra property is an int.
        /// </summary>
        DataSet Pesquisar(      
            int codigoTransportadora,
            int codigoFornecedor,
            int codigoContaContabil,
            System.DateTime dataCadastroDe,
            System.DateTime dataCadastroAte,
            System.DateTime dataVencimentoDe,
            System.DateTime dataVencimentoAte,
            bool bContasPagas,
            string numerodocumento,
            decimal valorParcela,
            int filial,
            string documentoutilizado,
            string CodigoPedidoCompra,
            string NomeObraPesq,
            int pageSize,
            int pageNumber,
            string strSortExpression,

            bool TemRestricaoConsulta,
            string numeroBanco,
            string numeroPedidoCompra,
            string observacao,
            int codigoTipoDocumento,
            bool Antecipado,
            bool RemessaPagamento,
            bool consultaRestritaDescontoAdicional,
            int notaFiscal,
            int codigoUsuarioLogado,
            int codigoExecutivoConta,
            System.DateTime dataDespesaDe, 
            System.DateTime dataDespesaAte,
            string codigoBarras,
            int relacionadoAntecipacao);

        void Carregar(int codigoContaPagar);
        
        int CodigoContaContabil { get; set; }
        int CentroCusto { get; set; }
        int CodigoFornecedor { get; set; }
        int CodigoTipoDocumento { get; set; }
        System.DateTime DataDespesa { get; set; }
        System.DateTime DataEmissao { get; set; }
        int PedidoCompra { get; set; }
        decimal ValorTotal { get; set; }
        int NotaFiscal { get; set; }
        string NumeroDocumento { get; set; }
        /// <summary>
        /// A non-generic ArrayList, so elements come back typed as object and need a cast when
        /// read.
        /// </summary>
        System.Collections.ArrayList ContaPagarVencimento { get; set; }
        /// <summary>
        /// Declared among the properties, but it is a method returning bool for the given date.
        /// </summary>
        bool FechamentoPendente(System.DateTime dt_fechamento);
        string Observacao { get; set; }
        int CodigoFinanceiroEmpresa { get; set; }
        /// <summary>
        /// The only get-only member here, so callers cannot set it through this interface.
        /// </summary>
        string NomeBancoDados { get; }
    }
}
