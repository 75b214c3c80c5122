/*
 * Declares two Pesquisar overloads: a DataTable by codigoMateriaPrima alone, and a paged, sorted
 * DataSet that adds supplier, type, product, client and category filters.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsForecast
    {
        DataTable Pesquisar( int codigoMateriaPrima );
        DataSet Pesquisar(int codigoMateriaPrima, int codigoFornecedor, int tipoForecast, int codigoProduto, int codigoCliente, int codigoCategoriaProduto, int pageSize, int pageNumber, string strSortExpression);
    }
}
