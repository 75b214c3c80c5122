/*
 * Declares parameterless writes and two Pesquisar overloads. One takes no arguments; the other
 * filters by a description and three int codes before page size, page number and sort.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsDominioBenchmark
    {
        System.Data.DataSet Pesquisar();
        void Inserir();
        void Alterar();
        void Excluir();
        System.Data.DataSet Pesquisar(
            string descricaoBenchMark,
            int categoriaProduto,
            int descricaoOlfativa,
            int tipoProduto,
            int pageSize,
            int pageNumber,
            string strSortExpression);
    }
}
