/*
 * Declares the requisition contract, which mixes state and calls. Settable properties such as
 * CodigoRequisicaoCompra, Status, Prioridade and the MateriaPrima table hold record fields, while
 * DescricaoCentroCusto, UsuarioAutorizacao and UsuarioResponsavel are read-only through it.
 * Inserir and Alterar take only a user code plus a type or destination company.
 */
using System.Data;
namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Descrição resumida de IclsRequisicaoCompra
    /// </summary>
    public interface IclsRequisicaoCompra
    {
        int CodigoRequisicaoCompra { get; set; }
        int Status { get; set; }
        string Observacoes { get; set; }
        int CodigoCentroCusto { get; set; }
        string DescricaoCentroCusto { get; }
        int CodigoUsuarioAutorizacao { get; set; }
        string UsuarioAutorizacao { get; }
        int Aprovado { get; set; }
        string UsuarioResponsavel { get; }
        int Prioridade { get; set; }
        void Inserir(int codigoUsuario, int Tipo);
        DataSet Alterar(int codigoUsuario, string empresaDestino);
        string GerarXml();
        void Excluir(int codigoRequisicao,int codigoUsuario);
        /// <summary>
        /// In this signature pageNumber comes before pageSize, the reverse of most paged searches
        /// in these interfaces. Both are ints, so a swap compiles unnoticed.
        /// </summary>
        DataSet Pesquisar(int CodigoRequisicaoCompra,int codigoUsuarioResponsavel,int codigoMateriaPrima,int codigoProduto, int situacao,int aprovado,int pageNumber,int pageSize, string strSortExpression, int codigoDepartamento, int codigoFamilia, int codigoTipoUso, int indPrioridade, int codigoFornecedor);
        void Carregar(int codigoRequisicao);
        DataTable MateriaPrima { set; get; }
        DataTable PesquisarRequisicoesDisponiveis(int codigoFornecedor);
    }
}
