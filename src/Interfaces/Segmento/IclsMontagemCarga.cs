/*
 * Save and delete calls take user and record codes, and Carregar loads by code and returns
 * nothing. The searches filter by the same three codes: a DataTable form, a paged DataSet form,
 * and PesquisarAgrupado.
 */
using System.Data;

namespace lormero.Negocio.Interfaces.Segmento
{
    /// <summary>
    /// Interface do Negocio de Montagem carga
    /// </summary>
	public interface IclsMontagemCarga
	{
	    void Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoMontagemCarga, int codigoUsuario);
        DataTable Pesquisar(int codigoMontagemCarga,int codigoCliente,int codigoPedidoVenda);
        DataSet Pesquisar(int codigoMontagemCarga, int codigoCliente, int codigoPedidoVenda,int pageSize, int pageNumber, string strSortExpression);
        /// <summary>
        /// It takes the same three codes as the unpaged Pesquisar but returns a DataSet.
        /// </summary>
        DataSet PesquisarAgrupado(int codigoMontagemCarga, int codigoCliente, int codigoPedidoVenda);
        void Carregar(int codigoMontagemCarga);
	}
}
