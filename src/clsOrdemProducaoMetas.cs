/*
 * Manages monthly production-order targets through stored procedures for paginated selection,
 * insert, update and delete. Each method builds a SqlParameter array from its arguments or the
 * instance fields, hands it to the inherited MinValueToNull, and then runs the procedure through
 * SqlHelper with the inherited connection string. Inserir, Alterar and Excluir read the fields
 * instead of taking arguments. The caller therefore sets Quantidade and DataMetaMensal before
 * Inserir, and sets Codigo as well before Alterar or Excluir.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsOrdemProducaoMetas : clsBase, Interfaces.IclsOrdemProducaoMetas
    {
        private const string v_pr_seleciona = "pr_ordem_producao_metas_seleciona";
        private const string v_pr_inclui = "pr_ordem_producao_metas_inclui";
        private const string v_pr_altera = "pr_ordem_producao_metas_altera";
        private const string v_pr_exclui = "pr_ordem_producao_metas_exclui";
        private const string v_pr_seleciona_paginada = "pr_ordem_producao_metas_seleciona_paginada";

        /// <summary>
        /// These fields start at MinValue here and again in the constructor, so a field that is
        /// never set reaches MinValueToNull as MinValue rather than as zero.
        /// </summary>
        private DateTime v_dt_meta_mensal = DateTime.MinValue;
        private int v_cd_codigo = int.MinValue;
        private int v_nr_quantidade = int.MinValue;
        
        public int Codigo
        {
            get { return v_cd_codigo;  }
            set { v_cd_codigo = value; }
        }

        public int Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }

        public DateTime DataMetaMensal
        {
            get { return v_dt_meta_mensal; }
            set { v_dt_meta_mensal = value; }
        }
        
        public clsOrdemProducaoMetas()
        {
            v_nr_quantidade = System.Int32.MinValue;
            v_cd_codigo = Int32.MinValue;
            v_dt_meta_mensal = System.DateTime.MinValue;
        }

        public System.Data.DataSet Pesquisar(System.DateTime dataMetaAnual, int pageSize, int pageNumber, string strSortExpression)
        {
            SqlParameter[] parms = new SqlParameter[4]; 
                      
            parms[0] = new SqlParameter("@dt_meta_anual", SqlDbType.DateTime);
            parms[0].Value = dataMetaAnual;

            parms[1] = new SqlParameter("@PAGE", SqlDbType.Int);
            parms[1].Value = (pageNumber);

            parms[2] = new SqlParameter("@PAGECOUNT", SqlDbType.Int);
            parms[2].Value = (pageSize);

            parms[3] = new SqlParameter("@SORTEXPRESSION", SqlDbType.VarChar);
            parms[3].Value = (strSortExpression);

            // Called only after every parameter is filled, so it sees the final values.
            MinValueToNull(parms);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_seleciona_paginada, parms);
        }

        /// <summary>
        /// Reuses the paginated selection procedure with only a null annual date and the monthly
        /// date, and sends no paging or sort parameters. It returns true when the first returned
        /// table has at least one row.
        /// </summary>
        public bool Exists(DateTime dataMetaMensal)
        {
            SqlParameter[] parms = new SqlParameter[2];

            parms[0] = new SqlParameter("@dt_meta_anual", SqlDbType.DateTime);
            parms[0].Value = null;

            parms[1] = new SqlParameter("@dt_meta_mensal", SqlDbType.DateTime);
            parms[1].Value = dataMetaMensal;

            MinValueToNull(parms);

            return (SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_seleciona_paginada, parms).Tables[0].Rows.Count > 0);
        }

        /// <summary>
        /// Sends the quantity, the monthly date and the inherited CodigoUsuario as the creating
        /// user. No code is passed in, and none is read back into v_cd_codigo.
        /// </summary>
        public void Inserir()
        {
            SqlParameter[] parms = new SqlParameter[3];

            parms[0] = new SqlParameter("@nr_quantidade", SqlDbType.Int);
            parms[0].Value = v_nr_quantidade;

            parms[1] = new SqlParameter("@dt_meta_mensal", SqlDbType.DateTime);
            parms[1].Value = v_dt_meta_mensal;

            parms[2] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            parms[2].Value = CodigoUsuario;

            MinValueToNull(parms);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_inclui, parms);
        }

        /// <summary>
        /// Updates the record identified by Codigo with the current quantity and monthly date, and
        /// records CodigoUsuario as the user who changed it.
        /// </summary>
        public void Alterar()
        {
            SqlParameter[] parms = new SqlParameter[4];

            parms[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            parms[0].Value = v_cd_codigo;

            parms[1] = new SqlParameter("@nr_quantidade", SqlDbType.VarChar);
            parms[1].Value = v_nr_quantidade;

            parms[2] = new SqlParameter("@dt_meta_mensal", SqlDbType.DateTime);
            parms[2].Value = v_dt_meta_mensal;

            parms[3] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            parms[3].Value = CodigoUsuario;

            MinValueToNull(parms);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_altera, parms);
        }

        public void Excluir()
        {
            SqlParameter[] parms = new SqlParameter[2];

            parms[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            parms[0].Value = v_cd_codigo;

            parms[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            parms[1].Value = CodigoUsuario;

            MinValueToNull(parms);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_exclui, parms);
        }
    }
}
