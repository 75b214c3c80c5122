/*
 * Inserir takes codigoUsuario. Pesquisar filters by client, executive, order and numeroLote,
 * returning either a DataTable or a paged, sorted DataSet.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsOrdemProducaoItemRevalidacao
    {
        void Inserir(int codigoUsuario);
        DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, int codigoOrdemProducao, string numeroLote);
        DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, int codigoOrdemProducao, string numeroLote, int pageSize, int pageNumber, string strSortExpression);
    }
}
