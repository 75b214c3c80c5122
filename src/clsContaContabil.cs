/*
 * Manages conta contábil records through stored procedures. The instance fields act both as the
 * record to insert, change or delete and as filters for the searches. Int fields start at
 * int.MinValue and strings at string.Empty, and every parameter array or object array passes
 * through the inherited MinValueToNull before SqlHelper runs. Some searches rebuild the first
 * result table in tree order: they seed a working table with the result's schema, then call
 * carregaNo once per account type, which appends each top-level row followed depth-first by its
 * descendants. Alterar also turns the centro de custo rows in dtCentroCusto into an XML string for
 * the update procedure.
 */
using System;
using lormero.AcessoDados;
using System.Data;
using System.Data.SqlClient;
using lormero.Negocio.Interfaces;
using System.Xml;
using System.IO;
using System.Web.UI;
using System.Web;

namespace lormero.Negocio
{
    /// <summary>
    /// The type ContaContabil
    /// </summary>
	public class clsContaContabil : clsBase, IclsContaContabil
    {
        #region Variáveis Privadas
        private int v_cd_conta_contabil = int.MinValue;
        private string v_nr_conta_contabil = string.Empty;
        /// <summary>
        /// Parent account number as text. Only Inserir sends it; searches and Alterar use the
        /// integer parent id in v_cd_conta_contabil_pai.
        /// </summary>
        private string v_nr_conta_contabil_pai = string.Empty;
        private string v_ds_conta_contabil = string.Empty;
        private int v_cd_tipo_conta_contabil = int.MinValue;
        private int v_cd_conta_contabil_pai = int.MinValue;
        private int v_cd_grupo_dre = int.MinValue;
        private int v_nr_conta_reduzida = int.MinValue;
        #endregion

        #region Nomes das Stored Procedures
        private const string c_pr_inclui = "pr_conta_contabil_inclui";
        private const string c_pr_altera = "pr_conta_contabil_altera";
        private const string c_pr_exclui = "pr_conta_contabil_exclui";
        private const string c_pr_seleciona = "pr_conta_contabil_seleciona";
        private const string c_pr_seleciona_paginada = "pr_conta_contabil_seleciona_paginada";
        /// <summary>
        /// Used only by PesquisarDRE, which sends none of the account fields with it.
        /// </summary>
        private const string c_pr_seleciona_paginada_DRE = "pr_grupo_dre_seleciona_paginada";
        private const string c_pr_seleciona_orcamento = "pr_conta_contabil_seleciona_orcamento";
        private const string c_pr_tipo_conta_contabil_seleciona_paginada = "pr_tipo_conta_contabil_seleciona_paginada";
        #endregion

		#region Construtores
		/// <summary>
		/// Default Constructor
		/// </summary>
        public clsContaContabil()
        {
            v_cd_conta_contabil = int.MinValue;
            v_nr_conta_contabil = string.Empty;
            v_nr_conta_contabil_pai = string.Empty;
            v_ds_conta_contabil = string.Empty;
            v_cd_tipo_conta_contabil = int.MinValue;
            v_cd_conta_contabil_pai = int.MinValue;
            v_cd_grupo_dre = int.MinValue;
            v_nr_conta_reduzida = int.MinValue;


            // Starts as an empty table with no columns, so Alterar can read Rows.Count without a
            // null check. Alterar throws if the property is later set to null.
            v_fg_movimentacao_entre_contas = false;
            v_dtCentroCusto = new DataTable();

        }
		#endregion
		
		#region Métodos Públicos
        /// <summary>
        /// Sends nine values, including both the numeric and the text form of the parent, and
        /// returns the first table produced by the insert procedure. If the procedure returns no
        /// table, Tables[0] throws.
        /// </summary>
        public DataTable Inserir()
        {
            SqlParameter[] parameters = new SqlParameter[9];
            parameters[0] = new SqlParameter("@ds_conta_contabil", SqlDbType.VarChar);
            parameters[0].Value = v_ds_conta_contabil;
            parameters[1] = new SqlParameter("@cd_tipo_conta_contabil", SqlDbType.Int);
            parameters[1].Value = v_cd_tipo_conta_contabil;
            parameters[2] = new SqlParameter("@cd_conta_contabil_pai", SqlDbType.Int);
            parameters[2].Value = v_cd_conta_contabil_pai;
            parameters[3] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            parameters[3].Value = CodigoUsuario;
            parameters[4] = new SqlParameter("@fg_movimentacao_entre_contas", SqlDbType.Bit);
            parameters[4].Value = v_fg_movimentacao_entre_contas;
            parameters[5] = new SqlParameter("@nr_conta_reduzida", SqlDbType.Int);
            parameters[5].Value = v_nr_conta_reduzida;
            parameters[6] = new SqlParameter("@nr_conta_contabil", SqlDbType.VarChar);
            parameters[6].Value = v_nr_conta_contabil;
            parameters[7] = new SqlParameter("@nr_conta_contabil_pai", SqlDbType.VarChar);
            parameters[7].Value = v_nr_conta_contabil_pai;
            parameters[8] = new SqlParameter("@cd_grupo_dre", SqlDbType.Int);
            parameters[8].Value = v_cd_grupo_dre;
            MinValueToNull(parameters);
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, parameters).Tables[0];
        }

        /// <summary>
        /// Updates the account identified by ID. Type and account number are not sent, so this
        /// method cannot change them.
        /// </summary>
        public void Alterar()
        {
            SqlParameter[] parameters = new SqlParameter[8];
            parameters[0] = new SqlParameter("@cd_conta_contabil", SqlDbType.Int);
            parameters[0].Value = v_cd_conta_contabil;
            parameters[1] = new SqlParameter("@ds_conta_contabil", SqlDbType.VarChar);
            parameters[1].Value = v_ds_conta_contabil;
            parameters[2] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            parameters[2].Value = CodigoUsuario;
            parameters[3] = new SqlParameter("@fg_movimentacao_entre_contas", SqlDbType.Bit);
            parameters[3].Value = v_fg_movimentacao_entre_contas;
            parameters[4] = new SqlParameter("@nr_conta_reduzida", SqlDbType.Int);
            parameters[4].Value = v_nr_conta_reduzida;

            // Stays empty when dtCentroCusto has no rows, so the procedure then receives an empty
            // string rather than an XML document.
            string xmlCentroCusto = string.Empty;
            // Builds an xml root holding a dados_centro_custo container, with one nested
            // dados_centro_custo element per row. The table must have the columns
            // cd_conta_contabil, cd_centro_custo, nr_perc_rateio and vlr_rateio, and a DBNull in
            // any of them makes Convert throw.
            if (v_dtCentroCusto.Rows.Count > 0)
            {
                StringWriter textWriter = new StringWriter();
                XmlWriter writer = new XmlTextWriter(textWriter);
                writer.WriteStartElement("xml");
                writer.WriteStartElement("dados_centro_custo");
                for (int i = 0; i < v_dtCentroCusto.Rows.Count; i++)
                {
                    // Rows whose cost centre is int.MinValue are skipped. With one row for centre
                    // 5 and one for int.MinValue, only one child element is written; if every row
                    // is skipped, the container is written empty.
                    if (Convert.ToInt32(v_dtCentroCusto.Rows[i]["cd_centro_custo"]) != int.MinValue)
                    {
                        writer.WriteStartElement("dados_centro_custo");
                        clsUtil.EscreverAtributo(writer, "cd_conta_contabil", Convert.ToInt32(v_dtCentroCusto.Rows[i]["cd_conta_contabil"]));
                        clsUtil.EscreverAtributo(writer, "cd_centro_custo", Convert.ToInt32(v_dtCentroCusto.Rows[i]["cd_centro_custo"]));
                        clsUtil.EscreverAtributo(writer, "nr_perc_rateio", Convert.ToDecimal(v_dtCentroCusto.Rows[i]["nr_perc_rateio"]));
                        clsUtil.EscreverAtributo(writer, "vlr_rateio", Convert.ToDecimal(v_dtCentroCusto.Rows[i]["vlr_rateio"]));
                        writer.WriteEndElement();
                    }
                }
                // Closes the container and then the root, the reverse of the order they were
                // opened.
                writer.WriteEndElement();
                writer.WriteEndElement();
                xmlCentroCusto = textWriter.ToString();
            }

            parameters[5] = new SqlParameter("@xml_centro_custo", SqlDbType.NText);
            parameters[5].Value = xmlCentroCusto;
            parameters[6] = new SqlParameter("@cd_conta_contabil_pai", SqlDbType.Int);
            parameters[6].Value = v_cd_conta_contabil_pai;
            parameters[7] = new SqlParameter("@cd_grupo_dre", SqlDbType.Int);
            parameters[7].Value = v_cd_grupo_dre;
            MinValueToNull(parameters);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera, parameters);
        }

        public void Excluir()
        {
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter("@cd_conta_contabil", SqlDbType.Int);
            parameters[0].Value = v_cd_conta_contabil;
            parameters[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            parameters[1].Value = CodigoUsuario;

            MinValueToNull(parameters);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_exclui, parameters);
        }

        /// <summary>
        /// Pesquisar os dados na ContaContabil
        /// </summary>
        /// <returns>Retorna um DataSet com os dados</returns>
        public DataSet Pesquisar()
        {
            // Always includes parent accounts by passing true to the overload.
            return Pesquisar(true);
        }
        /// <summary>
        /// Uses no instance field. The values go positionally as pageNumber, pageSize and then the
        /// sort expression, which reverses this method's own first two parameters.
        /// </summary>
        public DataSet PesquisarDRE(int pageSize, int pageNumber, string strSortExpression)
        {
            
            DataSet ds = null;
            ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada_DRE,
                                          MinValueToNull(new object[] { pageNumber, pageSize, strSortExpression }));
            return ds;

        }
        /// <summary>
        /// Filters on the instance fields plus the apresentaPai flag, and returns the DataSet
        /// exactly as the procedure produced it.
        /// </summary>
        public DataSet Pesquisar(bool apresentaPai)
        {
            SqlParameter[] parameters = new SqlParameter[7];
            parameters[0] = new SqlParameter("@cd_conta_contabil", SqlDbType.Int);
            parameters[0].Value = v_cd_conta_contabil;
            parameters[1] = new SqlParameter("@nr_conta_contabil", SqlDbType.VarChar);
            parameters[1].Value = v_nr_conta_contabil;
            parameters[2] = new SqlParameter("@ds_conta_contabil", SqlDbType.VarChar);
            parameters[2].Value = v_ds_conta_contabil;
            parameters[3] = new SqlParameter("@cd_tipo_conta_contabil", SqlDbType.Int);
            parameters[3].Value = v_cd_tipo_conta_contabil;
            parameters[4] = new SqlParameter("@cd_conta_contabil_pai", SqlDbType.Int);
            parameters[4].Value = v_cd_conta_contabil_pai;
            parameters[5] = new SqlParameter("@fg_movimentacao_entre_contas", SqlDbType.Bit);
            parameters[5].Value = v_fg_movimentacao_entre_contas;
            parameters[6] = new SqlParameter("@fg_apresenta_contas_pai", SqlDbType.Bit);
            parameters[6].Value = apresentaPai;
            MinValueToNull(parameters);
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, parameters);
            DataSet dsTemp = new DataSet();
            DataTable dt = new DataTable();
            if (v_cd_conta_contabil_pai != int.MinValue)
                dt = ds.Tables[0].Copy();
            else
                dt = ds.Tables[0].Clone();
            dsTemp.Tables.Add(dt);
            for (int i = 1; i <= 8; i++)
            {
                carregaNo(ds, true, i, dsTemp.Tables[0]);
            }

            return ds;
        }
        /// <summary>
        /// Uses the orcamento procedure with the same filters as Pesquisar(bool), minus the parent
        /// flag. It returns a new DataSet whose single table holds the tree-ordered rows, not the
        /// raw result.
        /// </summary>
        public DataSet PesquisarOrcamento()
        {
            SqlParameter[] parameters = new SqlParameter[6];
            parameters[0] = new SqlParameter("@cd_conta_contabil", SqlDbType.Int);
            parameters[0].Value = v_cd_conta_contabil;
            parameters[1] = new SqlParameter("@nr_conta_contabil", SqlDbType.VarChar);
            parameters[1].Value = v_nr_conta_contabil;
            parameters[2] = new SqlParameter("@ds_conta_contabil", SqlDbType.VarChar);
            parameters[2].Value = v_ds_conta_contabil;
            parameters[3] = new SqlParameter("@cd_tipo_conta_contabil", SqlDbType.Int);
            parameters[3].Value = v_cd_tipo_conta_contabil;
            parameters[4] = new SqlParameter("@cd_conta_contabil_pai", SqlDbType.Int);
            parameters[4].Value = v_cd_conta_contabil_pai;
            parameters[5] = new SqlParameter("@fg_movimentacao_entre_contas", SqlDbType.Bit);
            parameters[5].Value = v_fg_movimentacao_entre_contas;
            MinValueToNull(parameters);
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona_orcamento, parameters);
            DataSet dsTemp = new DataSet();
            DataTable dt = new DataTable();
            // When a parent filter is set, the working table starts as a full Copy of the result,
            // rows included, and the tree rows are appended after them. Otherwise Clone gives the
            // columns only, so the table holds just the tree rows.
            if (v_cd_conta_contabil_pai != int.MinValue)
                dt = ds.Tables[0].Copy();
            else
                dt = ds.Tables[0].Clone();
            dsTemp.Tables.Add(dt);
            // Walks account types 1 through 8 in turn, so each type's tree stays together in the
            // output; rows of any other type are not added.
            for (int i = 1; i <= 8; i++)
            {
                carregaNo(ds, true, i, dsTemp.Tables[0]);
            }

            return dsTemp;
        }
        /// <summary>
        /// Pesquisar os dados na ContaContabil
        /// </summary>
        /// <returns>Retorna um DataSet com os dados</returns>
        public DataSet Pesquisar(int pageSize, int pageNumber, string strSortExpression)
        {
            // Sends only the number, description, type and parent filters, followed by pageNumber,
            // pageSize and the sort expression in that order.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(new object[] {v_nr_conta_contabil, v_ds_conta_contabil, v_cd_tipo_conta_contabil, v_cd_conta_contabil_pai, pageNumber, pageSize, strSortExpression }));
            DataSet dsTemp = new DataSet();
            // Clone copies the schema without rows, so the first table is rebuilt entirely by
            // carregaNo, and only for types 1 through 4.
            dsTemp.Tables.Add(ds.Tables[0].Clone());          
            for (int i = 1; i <= 4; i++)
            {
                carregaNo(ds, true, i, dsTemp.Tables[0]);
                
            }
            // Each table after the first is copied unchanged behind the rebuilt one and keeps its
            // position; a single-table result adds nothing here.
            if (ds.Tables.Count > 1)
            {
                for (int i = 1; i <= ds.Tables.Count-1;i++)
                {
                    dsTemp.Tables.Add(ds.Tables[i].Copy());
                }
            }
            return dsTemp;
        }
        /// <summary>
        /// Appends rows from ds.Tables[0] to dtTemp in tree order. On the first call _iTipo is an
        /// account type; in recursive calls it carries the parent account id and _blnInicial is
        /// false. Each matched row is copied column by column by index, so dtTemp's columns must
        /// line up with the leading columns of ds.Tables[0]. A row is added before its children, so
        /// every parent comes before its subtree.
        /// </summary>
        public void carregaNo(DataSet ds, bool _blnInicial, int _iTipo,DataTable dtTemp)
        {
            Page page = new Page();
            // Reads the session value through a Page instance; a missing entry converts to 0 and
            // so takes the branch that starts only from parentless rows.
            int admin = Convert.ToInt32(page.Session["v_admin_empresa_codigo"]);
            DataRow[] rowNo;
            // For the three listed codes, the first pass takes every row of the type whatever its
            // parent. For any other code it takes only rows with no parent.
            if (_blnInicial == true && (admin == 416 || admin == 552 || admin == 417))
            {
                rowNo = ds.Tables[0].Select("cd_tipo_conta_contabil = " + _iTipo.ToString(), "cd_conta_contabil ASC", DataViewRowState.CurrentRows);
            }
            else
            {
                if (_blnInicial)
                {
                    rowNo = ds.Tables[0].Select("cd_conta_contabil_pai IS NULL AND cd_tipo_conta_contabil = " + _iTipo.ToString(), "cd_conta_contabil ASC", DataViewRowState.CurrentRows);
                }
                else
                {
                    // Recursive pass: takes the children whose parent id equals the account just
                    // added, ordered by cd_conta_contabil.
                    rowNo = ds.Tables[0].Select("cd_conta_contabil_pai = " + _iTipo.ToString(), "cd_conta_contabil ASC", DataViewRowState.CurrentRows);
                }
            }
            if (rowNo.Length > 0)
            {
                for (int i = 0; i <= rowNo.Length - 1; i++)
                {
                    DataRow dr = dtTemp.NewRow();
                    for (int j = 0; j < dtTemp.Columns.Count; j++)
                    {
                        dr[j] = rowNo[i][j];
                    }
                    dtTemp.Rows.Add(dr);

                    // Example: type 1 with root account 10, whose children are 12 and 11, yields
                    // 10, then 11, then 11's own children, then 12, then the next root of type 1.
                    carregaNo(ds, false, Convert.ToInt32(rowNo[i]["cd_conta_contabil"]), dtTemp);
                }
            }
        }
        /// <summary>
        /// Pesquisar os dados na ContaContabil
        /// </summary>
        /// <returns>Retorna um DataSet com os dados</returns>
        public DataSet PesquisarPlanoConta()
        {
            // Uses the same procedure as Pesquisar(bool), but sends @cd_grupo_dre in place of
            // @fg_apresenta_contas_pai and returns the raw DataSet with no tree reordering.
            SqlParameter[] parameters = new SqlParameter[7];
            parameters[0] = new SqlParameter("@cd_conta_contabil", SqlDbType.Int);
            parameters[0].Value = v_cd_conta_contabil;
            parameters[1] = new SqlParameter("@nr_conta_contabil", SqlDbType.VarChar);
            parameters[1].Value = v_nr_conta_contabil;
            parameters[2] = new SqlParameter("@ds_conta_contabil", SqlDbType.VarChar);
            parameters[2].Value = v_ds_conta_contabil;
            parameters[3] = new SqlParameter("@cd_tipo_conta_contabil", SqlDbType.Int);
            parameters[3].Value = v_cd_tipo_conta_contabil;
            parameters[4] = new SqlParameter("@cd_conta_contabil_pai", SqlDbType.Int);
            parameters[4].Value = v_cd_conta_contabil_pai;
            parameters[5] = new SqlParameter("@fg_movimentacao_entre_contas", SqlDbType.Bit);
            parameters[5].Value = v_fg_movimentacao_entre_contas;
            parameters[6] = new SqlParameter("@cd_grupo_dre", SqlDbType.Int);
            parameters[6].Value = v_cd_grupo_dre;
            MinValueToNull(parameters);
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, parameters);
        }
        /// <summary>
        /// Pesquisar os dados na ContaContabil
        /// </summary>
        /// <returns>Retorna um DataSet com os dados</returns>
        public DataSet PesquisarPlanoConta(int pageSize, int pageNumber, string strSortExpression)
        {
            // Uses the same paginated procedure as Pesquisar(int, int, string), with the movement
            // flag, reduced number and DRE group added after the sort expression. The result is
            // returned without rebuilding the first table.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(new object[] { v_nr_conta_contabil, v_ds_conta_contabil, v_cd_tipo_conta_contabil, v_cd_conta_contabil_pai, pageNumber, pageSize, strSortExpression, v_fg_movimentacao_entre_contas, v_nr_conta_reduzida, v_cd_grupo_dre }));
        }

        public DataTable CarregarTipoContaContabil()
        {
            // Passes a null parameter array and returns only the first result table.
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_tipo_conta_contabil_seleciona_paginada, null).Tables[0];
        }
		#endregion
        #region Propriedades

        /// <summary>
        /// Sent as a bit by Inserir, Alterar and most searches. It starts false, so searches send
        /// false unless the property is set.
        /// </summary>
        private bool v_fg_movimentacao_entre_contas;
        private DataTable v_dtCentroCusto;
        /// <summary>
        /// Id da ContaContabil
        /// </summary>
        public int ID
        {
            get { return v_cd_conta_contabil; }
            set { v_cd_conta_contabil = value; }
        }
        /// <summary>
        /// Account number as text. Searches use it as a filter and Inserir sends it; Alterar does
        /// not.
        /// </summary>
        public string Codigo
        {
            get { return v_nr_conta_contabil; }
            set { v_nr_conta_contabil = value; }
        }
        public string CodigoPai
        {
            get { return v_nr_conta_contabil_pai; }
            set { v_nr_conta_contabil_pai = value; }
        }
        /// <summary>
        /// Nome da ContaContabil
        /// </summary>
        public string Descricao
        {
            get { return v_ds_conta_contabil; }
            set { v_ds_conta_contabil = value; }
        }

        public int TipoContaContabil
        {
            get { return v_cd_tipo_conta_contabil; }
            set { v_cd_tipo_conta_contabil = value; }
        }

        /// <summary>
        /// Besides acting as a filter, any value other than int.MinValue makes PesquisarOrcamento
        /// seed its working table with a full copy of the result.
        /// </summary>
        public int IDContaContabilPai
        {
            get { return v_cd_conta_contabil_pai; }
            set { v_cd_conta_contabil_pai = value; }
        }

        public int IDGrupoDRE
        {
            get { return v_cd_grupo_dre; }
            set { v_cd_grupo_dre = value; }
        }

        /// <summary>
        /// Sent by Inserir, Alterar and the paged PesquisarPlanoConta, and by no other search.
        /// </summary>
        public int NrContaReduzida
        {
            get { return v_nr_conta_reduzida; }
            set { v_nr_conta_reduzida = value; }
        }

        public bool MovimentacaoEntreContas
        {
            get { return v_fg_movimentacao_entre_contas; }
            set { v_fg_movimentacao_entre_contas = value; }
        }
        /// <summary>
        /// Read only by Alterar, which expects the four columns named there. It must not be null
        /// when Alterar runs.
        /// </summary>
        public DataTable dtCentroCusto
        {
            get { return v_dtCentroCusto; }
            set { v_dtCentroCusto = value; }
        }


        #endregion
	}
}
