/*
 * Every call except the paged Pesquisar is argument-free. Both Pesquisar overloads return a
 * DataSet, one unpaged and one with pageSize, pageNumber and strSortExpression.
 */
using System.Data;
namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Descrição resumida de IclsTipoColetor
    /// </summary>
    public interface IclsTipoColetor
    {
        void Inserir();
        void Alterar();
        void Excluir();
        DataSet Pesquisar();
        DataSet Pesquisar(int pageSize, int pageNumber, string strSortExpression);

    }
}
