/*
 * Runs stored procedures through SqlHelper to read and approve expense records, passing every
 * parameter list through clsBase.MinValueToNull. Seleciona returns query results straight to the
 * caller, either plain or paginated. Carrega instead keeps the first result table and four summary
 * values from the second table's first row, which the read-only properties expose. Those summary
 * fields hold -1 until Carrega runs, and again whenever a column comes back as DBNull. Aprova runs
 * the approval procedure and returns nothing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// Summary description for clsDespesa
    /// </summary>
  
    public class clsDespesa : clsBase, IclsDespesa
    {
        /// <summary>
        /// Seleciona and Carrega both call this procedure and differ only in the fifth argument
        /// they pass, 1 or 0.
        /// </summary>
        private const string c_pr_seleciona = "pr_despesa_seleciona";
        private const string c_pr_seleciona_paginada = "pr_despesa_seleciona_paginada";
        private const string c_pr_aprova = "pr_despesa_aprova";

        /// <summary>
        /// Stays an empty table until Carrega replaces it with Tables[0].
        /// </summary>
        private DataTable v_dt_despesas;
        
        /// <summary>
        /// In these four fields, -1 means either not loaded yet or a DBNull result.
        /// </summary>
        private decimal v_valor_gasto;
        private decimal v_qtde_litros;
        private decimal v_qtde_kms;
        private decimal v_vlr_media;


        public clsDespesa()
        {
            v_dt_despesas = new DataTable();
            v_valor_gasto = -1;
            v_qtde_litros = -1;
            v_qtde_kms = -1;
            v_vlr_media = -1;
        }

        #region Propriedades

        public DataTable Despesas
        {
            get { return v_dt_despesas; }
        }

        public decimal ValorGastroGasolina
        {
            get { return v_valor_gasto; }
        }

        public decimal QuantidadeLitros
        {
            get { return v_qtde_litros; }
        }

        public decimal QuantidadeKMs
        {
            get { return v_qtde_kms; }
        }

        public decimal MediaKMs
        {
            get { return v_vlr_media; }
        }


        #endregion Propriedades

        #region Metodos

        /// <summary>
        /// Only Tables[0] is returned, and no instance field changes.
        /// </summary>
        public DataTable Seleciona(string data_inicial,string data_final,bool ind_aprovado,int cd_executivo_conta)
        {
            
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(data_inicial, data_final, ind_aprovado, cd_executivo_conta, 1)).Tables[0];
        }



        /// <summary>
        /// The procedure receives pageNumber before pageSize, the reverse of this signature's
        /// order, and the whole DataSet is returned.
        /// </summary>
        public DataSet Seleciona(string data_inicial, string data_final, bool ind_aprovado, int cd_executivo_conta, int pageSize, int pageNumber, string strSortExpression)
        {
            DataSet l_dados;
            l_dados = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_paginada,
                                                              MinValueToNull(data_inicial, data_final, ind_aprovado, cd_executivo_conta, 1, pageNumber, pageSize, strSortExpression));
            return l_dados;
        }


        /// <summary>
        /// The procedure must return at least two tables, with at least one row in the second.
        /// v_dt_despesas is assigned before the summary reads, so a missing Tables[1] throws after
        /// the table is replaced, leaving the old summary values.
        /// </summary>
        public void Carrega(string data_inicial, string data_final, bool ind_aprovado, int cd_executivo_conta)
        {
            DataSet l_dt = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(data_inicial, data_final, ind_aprovado, cd_executivo_conta, 0));
            v_dt_despesas = l_dt.Tables[0];

            // For example, a DBNull "valor" gives -1, while 125.50 stays 125.50.
            v_valor_gasto = l_dt.Tables[1].Rows[0]["valor"]    == DBNull.Value ? -1 : Convert.ToDecimal(l_dt.Tables[1].Rows[0]["valor"]);
            v_qtde_litros = l_dt.Tables[1].Rows[0]["litros"]   == DBNull.Value ? -1 : Convert.ToDecimal(l_dt.Tables[1].Rows[0]["litros"]);
            v_qtde_kms    = l_dt.Tables[1].Rows[0]["kms"]      == DBNull.Value ? -1 : Convert.ToDecimal(l_dt.Tables[1].Rows[0]["kms"]);
            v_vlr_media   = l_dt.Tables[1].Rows[0]["media"]    == DBNull.Value ? -1 : Convert.ToDecimal(l_dt.Tables[1].Rows[0]["media"]);
        }

        /// <summary>
        /// Instance state is unchanged, so Carrega must run again to see approved data.
        /// </summary>
        public void Aprova(string data_inicial, string data_final, int cd_executivo_conta, string dadospagamento, int codigousuario)
        {
           SqlHelper.ExecuteNonQuery(this.v_connectionstring, c_pr_aprova, clsBase.MinValueToNull(data_inicial, data_final, cd_executivo_conta, dadospagamento, codigousuario));
        }
        #endregion Metodos

    }
}
