/*
 * Every method takes two dates passed as strings and cd_executivo_conta; Aprova lacks ind_aprovado
 * and adds a string and the user code. Seleciona has a DataTable form and a paged DataSet form.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsDespesa
    {
        DataTable Seleciona(string data_inicial, string data_final, bool ind_aprovado, int cd_executivo_conta);

        DataSet Seleciona(string data_inicial, string data_final, bool ind_aprovado, int cd_executivo_conta, int pageSize, int pageNumber, string strSortExpression);

        void Carrega(string data_inicial, string data_final, bool ind_aprovado, int cd_executivo_conta);

        /// <summary>
        /// Because the dates are strings, the type system does not check their format.
        /// </summary>
        void Aprova(string data_inicial, string data_final, int cd_executivo_conta, string dadospagamento, int codigousuario );
    }
}
