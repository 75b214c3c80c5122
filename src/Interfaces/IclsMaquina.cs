/*
 * Members are keyed by codigoSegmentoUsinagemMaquina. Writes take codigoUsuario, GerarXml returns
 * a string, and Pesquisar is paged and sorted.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsMaquina
    {
        void Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        string GerarXml();
        void Excluir(int codigoSegmentoUsinagemMaquina, int codigoUsuario);
        DataSet Pesquisar(int codigoSegmentoUsinagemMaquina, string nome, string descricao, int codigoCentroCusto, int operacao, int pageSize, int pageNumber, string strSortExpression);
        void Carregar(int codigoSegmentoUsinagemMaquina);
    }
}
