/*
 * Declares parameterless writes, an unfiltered Pesquisar, and a Pesquisar that takes two name
 * strings with page size, number and sort.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsConcorrente
    {
        void Inserir();
        void Alterar();
        void Excluir();
        System.Data.DataSet Pesquisar();
        System.Data.DataSet Pesquisar(string ds_razao_social, string ds_nome_fantasia, int pageSize, int pageNumber, string strSortExpression);
    }
}
