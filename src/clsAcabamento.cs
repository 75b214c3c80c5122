/*
 * Wraps one acabamento record and its database access. The five fields are filled through the
 * properties. Pesquisar, Inserir, Alterar and Excluir then copy those fields into a SqlParameter
 * array and run a stored procedure named in the string fields. PesquisarAcabamentosColecao and
 * PesquisarAcabamentos take their filter values as arguments instead, so they work without the
 * properties; PesquisarAcabamentos adds page, page count and sort expression for the paged
 * procedure. Every method passes its array through the base class's MinValueToNull and then calls
 * SqlHelper with the base class's connection string.
 */
using lormero.Negocio.Interfaces;
using lormero.AcessoDados;
using System.Data.SqlClient;
using System.Data;

namespace lormero.Negocio 
{
    public class clsAcabamento : clsBase, IclsAcabamento
    {
        /// <summary>
        /// Integer fields start at int.MinValue and strings start empty, and these are the values
        /// the methods send for any property that was never set.
        /// </summary>
        private int v_cd_acabamento = int.MinValue;
        private string v_ds_acabamento = string.Empty;
        private string v_nr_codigo_acabamento = string.Empty;
        private int v_cd_fornecedor = int.MinValue;
        private int v_cd_colecao = int.MinValue;
        /// <summary>
        /// Stored procedure names used below; the unpaged selection procedure serves both Pesquisar
        /// and PesquisarAcabamentosColecao.
        /// </summary>
        private string v_pr_acabamento_seleciona_paginada = "pr_acabamento_seleciona_paginada";
        private string v_pr_acabamento_seleciona = "pr_acabamento_seleciona";
        private string v_pr_inclui = "pr_acabamento_inclui";
        private string v_pr_altera = "pr_acabamento_altera";
        private string v_pr_exclui = "pr_acabamento_exclui";
        


        /// <summary>
        /// Sets the same defaults as the field initializers, so a new instance sends int.MinValue
        /// for every integer parameter and an empty string for every text parameter until the
        /// properties are assigned.
        /// </summary>
        public clsAcabamento()
        {
            v_ds_acabamento = string.Empty;
            v_cd_acabamento = int.MinValue;
            v_nr_codigo_acabamento = string.Empty;
            v_cd_fornecedor = int.MinValue;
            v_cd_colecao = int.MinValue;
        }

        public string Descricao
        {
            get { return v_ds_acabamento; }
            set { v_ds_acabamento = value; }
        }
        public string NumCodAcabamento
        {
            get { return v_nr_codigo_acabamento; }
            set { v_nr_codigo_acabamento = value; }
        }
        public int Codigo
        {
            get { return v_cd_acabamento; }
            set { v_cd_acabamento = value; }
        }
        public int CodigoFornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value; }
        }
        public int CodigoColecao
        {
            get { return v_cd_colecao; }
            set { v_cd_colecao = value; }
        }

        /// <summary>
        /// Searches with the current property values, so set the wanted filters first; any property
        /// not set keeps its default and is sent as that default.
        /// </summary>
        public DataSet Pesquisar()
        {
            SqlParameter[] parms = new SqlParameter[5];

            parms[0] = new SqlParameter("@cd_acabamento", SqlDbType.Int);
            parms[0].Value = v_cd_acabamento;

            parms[1] = new SqlParameter("@nr_codigo_acabamento", SqlDbType.VarChar);
            parms[1].Value = v_nr_codigo_acabamento;

            parms[2] = new SqlParameter("@ds_acabamento", SqlDbType.VarChar);
            parms[2].Value = v_ds_acabamento;

            parms[3] = new SqlParameter("@cd_fornecedor", SqlDbType.Int);
            parms[3].Value = v_cd_fornecedor;

            parms[4] = new SqlParameter("@cd_colecao", SqlDbType.Int);
            parms[4].Value = v_cd_colecao;

            // Runs after all five parameters are filled, and the array reaches the procedure only
            // after this pass.
            MinValueToNull(parms);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_acabamento_seleciona, parms);
        }

        /// <summary>
        /// Uses the same procedure and parameter order as Pesquisar, but takes its values from the
        /// arguments. Several argument names match field names, so inside this method the arguments
        /// are read and the instance fields are neither used nor changed.
        /// </summary>
        public DataSet PesquisarAcabamentosColecao(int v_Codigo, string v_nr_codigo_acabamento, string v_ds_acabamento, int v_cd_fornecedor, int v_cd_colecao)
        {
            SqlParameter[] parms = new SqlParameter[5];

            parms[0] = new SqlParameter("@cd_acabamento", SqlDbType.Int);
            parms[0].Value = v_Codigo;

            parms[1] = new SqlParameter("@nr_codigo_acabamento", SqlDbType.VarChar);
            parms[1].Value = v_nr_codigo_acabamento;

            parms[2] = new SqlParameter("@ds_acabamento", SqlDbType.VarChar);
            parms[2].Value = v_ds_acabamento;

            parms[3] = new SqlParameter("@cd_fornecedor", SqlDbType.Int);
            parms[3].Value = v_cd_fornecedor;

            parms[4] = new SqlParameter("@cd_colecao", SqlDbType.Int);
            parms[4].Value = v_cd_colecao;

            MinValueToNull(parms);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_acabamento_seleciona, parms);
        }

        public DataSet PesquisarAcabamentos(int _Codigo, string _nr_codigo_acabamento, string _ds_acabamento, int _cd_fornecedor, int _cd_colecao, int _page, int _pagecount, string _sortexprecion)
        {
            SqlParameter[] parms = new SqlParameter[8];

            parms[0] = new SqlParameter("@cd_acabamento", SqlDbType.Int);
            parms[0].Value = _Codigo;

            parms[1] = new SqlParameter("@nr_codigo_acabamento", SqlDbType.VarChar);
            parms[1].Value = _nr_codigo_acabamento;

            parms[2] = new SqlParameter("@ds_acabamento", SqlDbType.VarChar);
            parms[2].Value = _ds_acabamento;

            parms[3] = new SqlParameter("@cd_fornecedor", SqlDbType.Int);
            parms[3].Value = _cd_fornecedor;

            parms[4] = new SqlParameter("@cd_colecao", SqlDbType.Int);
            parms[4].Value = _cd_colecao;

            parms[5] = new SqlParameter("@PAGE", SqlDbType.VarChar);
            parms[5].Value = _page;

            parms[6] = new SqlParameter("@PAGECOUNT", SqlDbType.VarChar);
            parms[6].Value = _pagecount;

            parms[7] = new SqlParameter("@SORTEXPRESSION", SqlDbType.VarChar);
            parms[7].Value = _sortexprecion;

            // All eight parameters, including the paging ones, go through the same MinValueToNull
            // pass as the filters.
            MinValueToNull(parms);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_acabamento_seleciona_paginada, parms);
        }

        public void Inserir()
        {
            SqlParameter[] parms = new SqlParameter[5];

            parms[0] = new SqlParameter("@nr_codigo_acabamento", SqlDbType.VarChar);
            parms[0].Value = v_nr_codigo_acabamento;
            
            parms[1] = new SqlParameter("@ds_acabamento", SqlDbType.VarChar);
            parms[1].Value = v_ds_acabamento;

            parms[2] = new SqlParameter("@Cd_fornecedor", SqlDbType.Int);
            parms[2].Value = v_cd_fornecedor;

            parms[3] = new SqlParameter("@cd_colecao", SqlDbType.Int);
            parms[3].Value = v_cd_colecao;

            parms[4] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            parms[4].Value = CodigoUsuario;               


            MinValueToNull(parms);

            // The result of ExecuteNonQuery is discarded, so callers get no row count or new code
            // from this method.
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_inclui, parms);
        }
        /// <summary>
        /// Updates the record identified by Codigo with the other four fields and records
        /// CodigoUsuario as the altering user. All six values are always sent, so a property left
        /// at its default is written as that default.
        /// </summary>
        public void Alterar()
        {
            SqlParameter[] parms = new SqlParameter[6];

            parms[0] = new SqlParameter("@cd_acabamento", SqlDbType.Int);
            parms[0].Value = v_cd_acabamento;

            parms[1] = new SqlParameter("@nr_codigo_acabamento", SqlDbType.VarChar);
            parms[1].Value = v_nr_codigo_acabamento;
            
            parms[2] = new SqlParameter("@ds_acabamento", SqlDbType.VarChar);
            parms[2].Value = v_ds_acabamento;

            parms[3] = new SqlParameter("@Cd_fornecedor", SqlDbType.Int);
            parms[3].Value = v_cd_fornecedor;

            parms[4] = new SqlParameter("@cd_colecao", SqlDbType.Int);
            parms[4].Value = v_cd_colecao;

            parms[5] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            parms[5].Value = CodigoUsuario;

            MinValueToNull(parms);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_altera, parms);
        }
        public void Excluir()
        {
            SqlParameter[] parms = new SqlParameter[2];

            parms[0] = new SqlParameter("@cd_acabamento", SqlDbType.Int);
            parms[0].Value = v_cd_acabamento;

            parms[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            parms[1].Value = CodigoUsuario;

            MinValueToNull(parms);

            // As in the other write methods, the affected-row count is discarded, so this method
            // gives no sign of whether a record was removed.
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_exclui, parms);
        }
    }
}
