/*
 * Declares parameterless Inserir, Alterar and Excluir, with Pesquisar in an unpaged form and a
 * paged, sorted form.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsOperacaoFiscal
    {
        void Inserir();
        void Alterar();
        void Excluir();
        DataSet Pesquisar();
        DataSet Pesquisar(int pageSize, int pageNumber, string strSortExpression);
    }
}
