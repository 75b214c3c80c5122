/*
 * Holds one bidding record in memory and moves it to and from the database through the stored
 * procedures named in the PageProcedure fields. Inserir and Alterar serialize the current fields
 * with GerarXmlLicitacao and pass that XML plus the user code through MinValueToNull to SqlHelper.
 * Carregar fills the fields from the first row of a select. int.MinValue and DateTime.MinValue
 * mark an unset field: the constructor starts every numeric and date field there, and Carregar
 * maps DBNull back to them, so a fresh object and a loaded null column look alike.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    /// <summary>
    /// Classe de Licitacao
    /// </summary>
    public class clsLicitacao : clsBase
    {
        #region Atributos

        #region V_CD_LICITACAO
        protected int v_cd_licitacao;

        /// <summary>
        /// Sets or gets v_cd_licitacao - 
        /// </summary>
        public int CodigoLicitacao
        {
            get { return v_cd_licitacao; }
            set { v_cd_licitacao = value; }
        }
        #endregion

        #region V_NR_LICITACAO
        protected int v_nr_licitacao;

        /// <summary>
        /// Sets or gets v_nr_licitacao - 
        /// </summary>
        public int NumeroLicitacao
        {
            get { return v_nr_licitacao; }
            set { v_nr_licitacao = value; }
        }
        #endregion

        #region V_CD_CLIENTE
        protected int v_cd_cliente;

        /// <summary>
        /// Sets or gets v_cd_cliente - 
        /// </summary>
        public int CodigoCliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }
        #endregion

        #region V_CD_FORNECEDOR
        protected int v_cd_fornecedor;

        /// <summary>
        /// Sets or gets v_cd_fornecedor - 
        /// </summary>
        public int CodigoFornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value; }
        }
        #endregion

        #region V_DS_RAZAO_SOCIAL
        protected string v_ds_razao_social;

        /// <summary>
        /// Sets or gets v_ds_razao_social - 
        /// </summary>
        public string RazaoSocial
        {
            get { return v_ds_razao_social; }
            set { v_ds_razao_social = value; }
        }
        #endregion

        #region V_DT_LICITACAO
        protected DateTime v_dt_licitacao;

        /// <summary>
        /// Sets or gets v_dt_licitacao - 
        /// </summary>
        public DateTime DataLicitacao
        {
            get { return v_dt_licitacao; }
            set { v_dt_licitacao = value; }
        }
        #endregion

        #region V_IND_STATUS
        protected int v_ind_status;

        /// <summary>
        /// Sets or gets v_ind_status - 
        /// </summary>
        public int Status
        {
            get { return v_ind_status; }
            set { v_ind_status = value; }
        }
        #endregion

        #endregion

        #region PageProcedure
        /// <summary>
        /// These are instance fields rather than constants, so a subclass can point a method at
        /// another procedure by reassigning one before the call.
        /// </summary>
        protected string c_pr_inclui = "pr_licitacao_inclui";
        protected string c_pr_altera = "pr_licitacao_altera";
        protected string c_pr_seleciona_licitacao_paginada = "pr_licitacao_seleciona_paginada";
        protected string c_pr_licitacao_seleciona = "pr_licitacao_seleciona";
        protected string c_pr_exclui = "pr_licitacao_exclui";
        #endregion

        #region CLASS Licitacao
        /// <summary>
        /// RazaoSocial is left null here, while Carregar sets it to string.Empty for a DBNull
        /// column, so the string field is the only one whose unset state differs between a new and
        /// a loaded object.
        /// </summary>
        public clsLicitacao()
        {
            v_cd_licitacao = int.MinValue;
            v_nr_licitacao = int.MinValue;
            v_cd_cliente = int.MinValue;
            v_cd_fornecedor = int.MinValue;
            v_dt_licitacao = DateTime.MinValue;
            v_ind_status = int.MinValue;
        }
        #endregion

        #region Métodos Gerais

        /// <summary>
        /// Inserir and Alterar build identical arguments and differ only in the procedure called.
        /// The result of ExecuteNonQuery is discarded, so a key created by the insert is not read
        /// back into CodigoLicitacao.
        /// </summary>
        public void Inserir(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXmlLicitacao(), codigoUsuario));
        }

        public void Alterar(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXmlLicitacao(), codigoUsuario));
        }

        /// <summary>
        /// Uses only its two arguments and ignores the loaded fields, so it works on a fresh
        /// instance without calling Carregar first.
        /// </summary>
        public void Excluir(int codigoLicitacao, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoLicitacao, codigoUsuario));
        }

        /// <summary>
        /// Filters reach the procedure in the same order as this parameter list, from nrLicitacao
        /// through pageNumber.
        /// </summary>
        public DataSet Pesquisar(int nrLicitacao, int cdCliente, int cdFornecedor, DateTime dtLicitacao, string fornecedorCliente, int indStatus, int pageSize, int pageNumber, string strSortExpression)
        {
            // The last procedure argument is strSortExpression.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_licitacao_paginada, MinValueToNull(nrLicitacao, cdCliente, cdFornecedor, dtLicitacao, fornecedorCliente, indStatus, pageSize, pageNumber, strSortExpression));
        }

        /// <summary>
        /// Only the first row of the first table is read, and an empty result makes Rows[0] throw
        /// IndexOutOfRangeException before any field changes. Each column is compared with
        /// DBNull.Value first because Convert.ToInt32 and Convert.ToDateTime throw
        /// InvalidCastException on DBNull.
        /// </summary>
        public void Carregar(int cdLicitacao)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_licitacao_seleciona, MinValueToNull(cdLicitacao));

            v_cd_licitacao = ds.Tables[0].Rows[0]["cd_licitacao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_licitacao"]);
            v_nr_licitacao = ds.Tables[0].Rows[0]["nr_licitacao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_licitacao"]);
            v_cd_cliente = ds.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
            v_cd_fornecedor = ds.Tables[0].Rows[0]["cd_fornecedor"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_fornecedor"]);
            v_ds_razao_social = ds.Tables[0].Rows[0]["ds_razao_social"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_razao_social"].ToString();
            v_dt_licitacao = ds.Tables[0].Rows[0]["dt_licitacao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_licitacao"]);
            v_ind_status = ds.Tables[0].Rows[0]["ind_status"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_status"]);
        }

        /// <summary>
        /// Nests a licitacao element inside an xml root, with one EscreverAtributo call per field
        /// except RazaoSocial, which Inserir and Alterar therefore never send. Fields still at
        /// their MinValue marker are passed as they are.
        /// </summary>
        public string GerarXmlLicitacao()
        {
            StringWriter mySW = new StringWriter();
            XmlWriter myWriter = new XmlTextWriter(mySW);

            myWriter.WriteStartElement("xml");
            myWriter.WriteStartElement("licitacao");

            // campos do atributo
            clsUtil.EscreverAtributo(myWriter, "cd_licitacao", v_cd_licitacao);
            clsUtil.EscreverAtributo(myWriter, "nr_licitacao", v_nr_licitacao);
            clsUtil.EscreverAtributo(myWriter, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(myWriter, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(myWriter, "dt_licitacao", v_dt_licitacao);
            clsUtil.EscreverAtributo(myWriter, "ind_status", v_ind_status);

            myWriter.WriteEndElement();
            myWriter.WriteEndElement();

            // Close flushes any buffered output into mySW, so the string read below holds the
            // complete document.
            myWriter.Close();

            return mySW.ToString();
        }
        #endregion
    }
}
