/*
 * Writes take codigoUsuario and GerarXml returns a string. Pesquisar is paged by codigoNcm and
 * descricaoNcm, and PesquisarAtivos takes no filters.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsNcm
    {
        void Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        string GerarXml();
        void Excluir(int codigoContaPagar, int codigoUsuario);
        DataSet Pesquisar(string codigoNcm, string descricaoNcm, int pageSize, int pageNumber, string strSortExpression);
        void Carregar(int codigoContaPagar);
        DataSet PesquisarAtivos();
    }
}
