/*
 * Declares parameterless writes and three Pesquisar overloads: none, cdFornecedor, and paged. Data
 * and MostraCotacaoDiaria are settable; a single int argument binds to the cdFornecedor form.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsDolarMedio
    {
        void Inserir();
        void Alterar();
        void Excluir();
        System.Data.DataSet Pesquisar();
        System.Data.DataSet Pesquisar(int cdFornecedor);
        System.Data.DataSet Pesquisar(int pageSize, int pageNumber, string strSortExpression);
        System.DateTime Data { get; set; }
        bool MostraCotacaoDiaria { get; set; }
    }
}
