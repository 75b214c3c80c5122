/*
 * Keeps one euro quotation (a date, a value and a daily-view flag) and maps it onto stored
 * procedures for insert, update, delete and search. Each command builds a SqlParameter array from
 * the fields and, for writes, adds the current user's code. It then passes the array through
 * MinValueToNull and runs it on the connection string from the base class. Fields start at
 * MinValue sentinels, so callers set Data and Cotacao before a write. Apart from the user, the
 * date is the only value the delete command sends.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    // classe de papel                    classe --> clsEuroMedio.cs
    // .cs                                .cs    --> 0  
    // as constantes devem ser nomeadas corretamente
    // e nesta ordem:
    // para insercao -->                    c_pr_inclui="pr_tablename_inclui_X"
    // para a alteracao -->                 c_pr_altera="pr_tablename_altera_X"
    // para exclusao, sendo X=1, X=2 ou X=3 -->   c_pr_exclui="pr_tablename_exclui_X"
    // para a pesquisa -->                  c_pr_seleciona="pr_tablename_seleciona_X"
    // as versoes (1, 2 ou 3) indicam os parametros pedidos pelas procedures
    // as datas devem ser declaradas sempre como abaixo ->     dt_XXX --> DateTime
    // valores "double" como abaixo ->        dXXX    --> double       vlr_XXX
    // valores int e tambem big abaixo -->    iXXX/bXXX --> int/big    cd_XXX ou qt_XXX
    // string como o abaixo ->                sXXX -->    string       nm_XXX ou en_XXX
    // booleano como abaixo ->                bXXX -->    bool         
    // GUID deve abaixo -->                   gXXX -->    Guid         cd_XXX
    public class clsEuroMedio : clsBase, Interfaces.IclsEuroMedio
    {
        private const string c_pr_inclui = "pr_euro_inclui";
        private const string c_pr_altera = "pr_euro_altera";
        private const string c_pr_exclui = "pr_euro_exclui";
        private const string c_pr_seleciona = "pr_euro_seleciona";
        private const string c_pr_seleciona_paginada = "pr_euro_seleciona_paginada";
        
        /// <summary>
        /// MinValue marks a value not yet set. DateTime.MinValue lies outside the smalldatetime
        /// range used by every date parameter below.
        /// </summary>
        DateTime v_dt_data = DateTime.MinValue;
        double v_vlr_euro = double.MinValue;
        bool v_ind_diario;
        
        public clsEuroMedio()
        {
            v_dt_data = DateTime.MinValue;
            this.v_vlr_euro = double.MinValue;
            this.v_ind_diario = false;
        }

        public System.DateTime Data
        {
            get { return v_dt_data; }
            set { v_dt_data = value; }
        }

        /// <summary>
        /// The value is held as a double but sent as SqlDbType.Money, which keeps four decimal
        /// places, so finer fractions do not reach the server.
        /// </summary>
        public double Cotacao
        {
            get { return v_vlr_euro; }
            set { v_vlr_euro = value; }
        }

        public bool MostraCotacaoDiaria
        {
            get { return v_ind_diario; }
            set { v_ind_diario = value; }
        }

        /// <summary>
        /// Sends Data, Cotacao and CodigoUsuario from the base class to the insert procedure.
        /// </summary>
        public void Inserir()
        {
            SqlParameter[] parm = new SqlParameter[3];
            parm[0] = new SqlParameter("@dt_data", SqlDbType.SmallDateTime);
            parm[0].Value = v_dt_data;
            parm[1] = new SqlParameter("@vlr_euro_medio", SqlDbType.Money);
            parm[1].Value = v_vlr_euro;
            parm[2] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            parm[2].Value = CodigoUsuario;
            MinValueToNull(parm);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, parm);
        }

        /// <summary>
        /// Sends the same values as Inserir, but the user goes in as the alteration user and the
        /// update procedure is called. Apart from the user, the date is the only value that could
        /// identify the row.
        /// </summary>
        public void Alterar()
        {
            SqlParameter[] parm = new SqlParameter[3];
            parm[0] = new SqlParameter("@dt_data", SqlDbType.SmallDateTime);
            parm[0].Value = v_dt_data;
            parm[1] = new SqlParameter("@vlr_euro_medio", SqlDbType.Money);
            parm[1].Value = v_vlr_euro;
            parm[2] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            parm[2].Value = CodigoUsuario;
            MinValueToNull(parm);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera, parm);
        }

        /// <summary>
        /// Only the date and the user are sent. The user parameter uses the same alteration name as
        /// Alterar.
        /// </summary>
        public void Excluir()
        {
            SqlParameter[] parm = new SqlParameter[2];
            parm[0] = new SqlParameter("@dt_data", SqlDbType.SmallDateTime);
            parm[0].Value = v_dt_data;
            parm[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            parm[1].Value = CodigoUsuario;
            MinValueToNull(parm);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_exclui, parm);
        }

        /// <summary>
        /// Searches by date and by the daily flag. An unset Data still passes through
        /// MinValueToNull, as it does in the write commands.
        /// </summary>
        public DataSet Pesquisar()
        {
            SqlParameter[] parm = new SqlParameter[2];
            parm[0] = new SqlParameter("@dt_data", SqlDbType.SmallDateTime);
            parm[0].Value = v_dt_data;
            parm[1] = new SqlParameter("@ind_diario", SqlDbType.Bit);
            parm[1].Value = v_ind_diario;
           
            MinValueToNull(parm);
            return (SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, parm));
        }

        /// <summary>
        /// Calls the same procedure as the parameterless search with one more value, the supplier
        /// code, so the procedure gets three parameters here against two there.
        /// </summary>
        public DataSet Pesquisar(int cdFornecedor)
        {
            SqlParameter[] parm = new SqlParameter[3];
            parm[0] = new SqlParameter("@dt_data", SqlDbType.SmallDateTime);
            parm[0].Value = v_dt_data;
            parm[1] = new SqlParameter("@ind_diario", SqlDbType.Bit);
            parm[1].Value = v_ind_diario;
            parm[2] = new SqlParameter("@cd_fornecedor", SqlDbType.Int);
            parm[2].Value = cdFornecedor;

            MinValueToNull(parm);
            return (SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, parm));
        }

        /// <summary>
        /// Passes plain values instead of SqlParameters, in the order date, page number, page size,
        /// sort expression. pageNumber comes before pageSize here, the reverse of this method's own
        /// argument order.
        /// </summary>
        public DataSet Pesquisar(int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                                            MinValueToNull(v_dt_data, pageNumber, pageSize, strSortExpression));
        }
    }
}
