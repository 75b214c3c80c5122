/*
 * Inserir returns an int, Alterar takes codigoUsuario, Carregar loads by code, and Pesquisar has
 * unpaged and paged forms. CalculaQuantidade turns a products DataTable and an inventario string
 * into a DataTable.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
	public interface IclsOrdemProducao
	{
		void Alterar(int codigoUsuario);
		DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, int codigoOrdemProducaoPesq, bool flagIncompleta);
		DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, int codigoOrdemProducaoPesq, bool flagIncompleta, int pageSize, int pageNumber, string strSortExpression);
		void Carregar(int codigoOrdemProducao);
        DataTable CalculaQuantidade(DataTable produtos, string inventario);
        int Inserir(int CodigoUsuarioLogado, int geraOrdemProducaoPorProduto);
	}
}
