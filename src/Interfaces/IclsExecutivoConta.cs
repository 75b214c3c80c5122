/*
 * Declares executive records: writes take codigoUsuario, Carregar loads by codigoExecutivo, and
 * the lookups return either DataTable or DataSet.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsExecutivoConta
    {
        void Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoExecutivo, int codigoUsuario);
        DataTable Pesquisar(string nome, string email);
        /// <summary>
        /// This DataSet overload adds a status filter plus paging and sort arguments to the nome
        /// and email filters of the DataTable overload.
        /// </summary>
        DataSet Pesquisar(string nome, string email, int status, int pageSize, int pageNumber, string strSortExpression);
        void Carregar(int codigoExecutivo);
        DataTable PesquisarClientes(int codigoExecutivo);
        DataTable PesquisarExecutivosRepresentantes();
        DataSet PesquisarSupervisores();
        DataTable PesquisarExecutivoContaPorUsuario(int codigoUsuario);
    }
}
