/*
 * Excluir takes no arguments. Pesquisar returns a customer's rows as a DataTable, or a paged,
 * sorted DataSet that also filters by product.
 */
using System.Data;
namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Descrição resumida de IclsRetencao
    /// </summary>
    public interface IclsRetencao
    {
        void Excluir();
        DataTable Pesquisar(int codigoCliente);
        DataSet Pesquisar(int codigoCliente,int codigoProduto, int pageSize, int pageNumber, string strSortExpression);
    }
}
