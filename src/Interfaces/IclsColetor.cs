/*
 * Declares parameterless Inserir, Alterar and Excluir plus unpaged and paged Pesquisar overloads.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsColetor
    {
        void Inserir();
        void Alterar();
        void Excluir();
        System.Data.DataSet Pesquisar();
        System.Data.DataSet Pesquisar(int pageSize, int pageNumber, string strSortExpression);
    }
}
