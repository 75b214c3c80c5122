/*
 * Inserir returns an int, while Alterar and Excluir return nothing; all three take the user code.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsCadBandeira
    {
        int Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoCategoriaProduto, int codigoUsuario);

        DataSet Pesquisar();
        /// <summary>
        /// The three Pesquisar overloads take no filter, a description plus a code, or a
        /// description with page size, page number and sort expression.
        /// </summary>
        DataSet Pesquisar(string descricaoBandeira, int codigoBandeira);
        DataSet Pesquisar(string descricaoBandeira, int pageSize, int pageNumber, string strSortExpression);
        void Carregar(int codigoBandeira);
    }
}
