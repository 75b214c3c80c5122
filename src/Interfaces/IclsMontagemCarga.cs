/*
 * Inserir returns an int. Pesquisar filters by codigoMontagemCarga, codigoCliente and
 * codigoPedidoVenda as a DataTable or a paged DataSet, and PesquisarAgrupado takes the same three
 * codes.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsMontagemCarga
    {
        int Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoMontagemCarga, int codigoUsuario);
        DataTable Pesquisar(int codigoMontagemCarga, int codigoCliente, int codigoPedidoVenda);
        DataSet Pesquisar(int codigoMontagemCarga, int codigoCliente, int codigoPedidoVenda, int pageSize, int pageNumber, string strSortExpression);
        DataSet PesquisarAgrupado(int codigoMontagemCarga, int codigoCliente, int codigoPedidoVenda);
        void Carregar(int codigoMontagemCarga);
    }
}
