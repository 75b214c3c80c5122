using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;

namespace lormero.Negocio.Tests
{
    /// <summary>
    /// Plain SQL on the company database through the session's connection, for rows that no class of a test's area
    /// reads or writes.
    /// </summary>
    internal class Consulta : clsBase
    {
        public DataRow[] Linhas(string sql, params SqlParameter[] parametros)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.Text, sql, parametros).Tables[0].Select();
        }
    }
}
