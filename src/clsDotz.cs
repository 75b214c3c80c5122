/*
 * Runs a stored procedure for a given year and month and returns its rows as a DataSet. It uses
 * the connection string and the MinValueToNull helper inherited from clsBase.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using lormero.AcessoDados;
using MySql.Data.MySqlClient;
using lormero.Negocio;

namespace lormero.Negocio
{
    public class clsDotz : clsBase
    {

        /// <summary>
        /// Holds the procedure name that Romaneio runs. It is protected, so derived classes can
        /// read or replace it before calling Romaneio.
        /// </summary>
        protected string c_pr_romaneio_dotz;

        /// <summary>
        /// Construtor
        /// </summary>
        public clsDotz()
            : base()
        {
            //inicializa variáveis
            c_pr_romaneio_dotz = "pr_romaneio_dotz";
        }

        /// <summary>
        /// Lista o romaneio Dotz
        /// </summary>
        /// <param name="nr_ano">Ano / número</param>
        /// <param name="nr_mes">Mês / número</param>
        public DataSet Romaneio(
            int nr_ano,
            int nr_mes)
        {

            return SqlHelper.ExecuteDataset(
                v_connectionstring,
                this.c_pr_romaneio_dotz,
                MinValueToNull(new object[]
                {
                    nr_ano,
                    nr_mes
                })
            );

        }

    }
}
