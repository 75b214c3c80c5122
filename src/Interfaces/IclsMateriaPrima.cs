/*
 * Writes take codigoUsuario and Carregar loads by codigoMateriaPrima. Pesquisar has one DataTable
 * form and three paged DataSet forms, and settable properties carry the NCM code, prices, quantity
 * and quality items.
 */
using System.Data;
using System.Collections.Generic;

namespace lormero.Negocio.Interfaces
{
	public interface IclsMateriaPrima
	{
		void Inserir(int codigoUsuario);
		/// <summary>
		/// Overloads cannot differ by return type alone, so the bool retorno parameter is what lets
		/// this int-returning Inserir exist beside the void one.
		/// </summary>
		int Inserir( int codigoUsuario , bool retorno );
		void Alterar(int codigoUsuario);
		void Excluir(int codigoMateriaPrima, int codigoUsuario);
		DataTable Pesquisar(string descricaoMateriaPrima, int codigoCategoriaProduto, int codigoTipoProduto, decimal valorCusto, int codigoFornecedor, string codMateriaPrima, decimal valorate, int insumointerno, int emestoque);
        /// <summary>
        /// This overload and the Embalagem overload both take fourteen arguments and first differ
        /// at the tenth. A string there binds descricaoOlfativaTipo here, an int binds Embalagem,
        /// and a null literal binds here because null cannot convert to int.
        /// </summary>
        DataSet Pesquisar(string codMateriaPrima, string descricaoMateriaPrima, int codigoCategoriaProduto, int codigoTipoProduto, decimal valorCusto, decimal valorCustoAte, int insumoInterno, int codigoFornecedor, int emEstoque, string descricaoOlfativaTipo, int codigoSituacao,int pageSize, int pageNumber, string strSortExpression);
        DataSet Pesquisar(string codMateriaPrima, string descricaoMateriaPrima, int codigoCategoriaProduto, int codigoTipoProduto, decimal valorCusto, decimal valorCustoAte, int insumoInterno, int codigoFornecedor, int emEstoque, bool formulacao, string descricaoOlfativaTipo, int codigoSituacao, int pageSize, int pageNumber, string strSortExpression);
        DataSet Pesquisar(string codMateriaPrima, string descricaoMateriaPrima, int codigoLinha, int codigoFuncao, decimal valorCusto, decimal valorCustoAte, int insumoInterno, int codigoFornecedor, int emEstoque, int Embalagem, int aprovados, int pageSize, int pageNumber, string strSortExpression);
        void Carregar(int codigoMateriaPrima);
        DataTable PesquisarFormulacao(int codigoMateriaPrima);
        int CodigoNCM { get; set; }
		decimal ValorPrecoVenda { get; set; }
        decimal ValorCusto { get; set; }
        /// <summary>
        /// Quantidade is int here, whereas IclsEstoque and IclsOrcamentoProduto declare it as
        /// decimal.
        /// </summary>
        int Quantidade { get; set; }
        /// <summary>
        /// Dictionary keys are unique, so calling Add with an int key that is already present
        /// throws ArgumentException.
        /// </summary>
        Dictionary<int, clsQualidadeItem> QualidadeItem { get; set; }
	}
}
