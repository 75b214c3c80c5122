/*
 * Method signatures match IclsCadBandeira's exactly, apart from parameter names. Inserir returns
 * an int, and every write takes the user code.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsCategoriaProduto
    {
        int Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoCategoriaProduto, int codigoUsuario);

        DataSet Pesquisar();
        /// <summary>
        /// The overloads give an unfiltered query, a description-plus-code query, or a paged and
        /// sorted query.
        /// </summary>
        DataSet Pesquisar(string descricaoCategoriaProduto, int codigoCategoriaProduto);
        DataSet Pesquisar(string descricaoCategoriaProduto, int pageSize, int pageNumber, string strSortExpression);
        void Carregar(int codigoCategoriaProduto);
    }
}
