/*
 * Saves and reads quote observations through five stored procedures. Carregar fills the fields
 * from a row, and GerarXml turns them into XML. Incluir and Alterar send that XML plus the user
 * code, and differ only in the procedure they call. Excluir and both Pesquisar overloads are
 * static: they use v_static_connectionstring and need no loaded instance. Carregar, Incluir and
 * Alterar use the instance's v_connectionstring. Every call passes its values through
 * MinValueToNull without parameter names, so their order is what ties each value to a procedure
 * input.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsOrcamentoObservacao : clsBase
    {
        #region [ procedures ]
        protected const string c_pr_inclui = "pr_orcamento_observacao_incluir";
        protected const string c_pr_seleciona_paginada = "pr_orcamento_observacao_paginada";
        protected const string c_pr_seleciona = "pr_orcamento_observacao_seleciona";
        protected const string c_pr_excluir = "pr_orcamento_observacao_excluir";
        protected const string c_pr_altera = "pr_orcamento_observacao_altera";
        #endregion

        #region [ declaracao de variaveis ]
        /// <summary>
        /// Carregar sets the code, date, text and flag fields, while GerarXml serializes only the
        /// code and the text.
        /// </summary>
        private int v_cd_orcamento_observacao;
        private DateTime v_dt_data_inclusao;
        private int v_cd_usuario_inclusao;
        private int v_cd_usuario_alteracao;
        private string v_ds_observacao;
        private bool v_fg_excluido;
        #endregion

        #region [ propriedades ]
        public int CodigoOrcamentoObservacao
        {
            get { return v_cd_orcamento_observacao; }
            set { v_cd_orcamento_observacao = value; }
        }
        public string Observacao
        {
            get { return v_ds_observacao; }
            set { v_ds_observacao = value; }
        }
        /// <summary>
        /// Reads and writes v_cd_usuario_alteracao; neither Carregar nor GerarXml touches that
        /// field.
        /// </summary>
        public int MyProperty
        {
            get { return v_cd_usuario_alteracao; }
            set { v_cd_usuario_alteracao = value; }
        }
        public int UsuarioInclusao
        {
            get { return v_cd_usuario_inclusao; }
            set { v_cd_usuario_inclusao = value; }
        }
        public DateTime DataInclusao
        {
            get { return v_dt_data_inclusao; }
            set { v_dt_data_inclusao = value; }
        }
        public bool Excluido
        {
            get { return v_fg_excluido; }
            set { v_fg_excluido = value; }
        }
        #endregion

        #region [ metodos ]

        public void Incluir(int codigoUsuario)
        {
            // Only the code and the observation text reach the procedure, inside the XML;
            // DataInclusao, UsuarioInclusao and Excluido are not serialized.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
        }
        public void Alterar(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
        }
        public static void Excluir(int Codigo)
        {
            SqlHelper.ExecuteNonQuery(v_static_connectionstring, c_pr_excluir, MinValueToNull(Codigo));
        }
        public static DataSet Pesquisar(int Codigo, string strSortExpression, int pageNumber, int pageSize)
        {
            // Returns the whole DataSet from the paged procedure, while the overload below returns
            // only the first table of the plain one.
            return SqlHelper.ExecuteDataset(v_static_connectionstring, c_pr_seleciona_paginada, MinValueToNull(Codigo, strSortExpression, pageNumber, pageSize));
        }
        public static DataTable Pesquisar(int Codigo)
        {
            return SqlHelper.ExecuteDataset(v_static_connectionstring, c_pr_seleciona, MinValueToNull(Codigo)).Tables[0];
        }
        public void Carregar(int Codigo)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(Codigo));
            // With no matching row the method returns at once, so every field,
            // CodigoOrcamentoObservacao included, keeps its earlier value.
            if (ds.Tables[0].Rows.Count == 0)
                return;

            this.v_cd_orcamento_observacao = Codigo;

            // Only the first row is read. A DBNull date becomes DateTime.MinValue, a DBNull text
            // becomes an empty string and a DBNull flag reads as false. User codes are not read
            // from the row.
            this.v_dt_data_inclusao = ds.Tables[0].Rows[0]["dt_data_inclusao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_data_inclusao"]);
            this.v_ds_observacao = ds.Tables[0].Rows[0]["ds_observacao"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["ds_observacao"]);
            this.v_fg_excluido = (ds.Tables[0].Rows[0]["fg_excluido"] != DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_excluido"]));
        }
        protected string GerarXml()
        {
            System.IO.StringWriter stringWriter = new System.IO.StringWriter();
            System.Xml.XmlWriter writer = new System.Xml.XmlTextWriter(stringWriter);

            // Builds an xml root element that wraps observacao, which wraps a single dados
            // element. WriteStartDocument is never called, so the text has no XML declaration.
            writer.WriteStartElement("xml");
            GerarXml(writer);
            writer.WriteEndElement();
            // Close flushes the writer into stringWriter, so the ToString below returns the
            // finished text.
            writer.Close();

            return stringWriter.ToString();
        }
        private void GerarXml(XmlWriter writer)
        {            
            writer.WriteStartElement("observacao");
                writer.WriteStartElement("dados");
                    // Both attributes are written through clsUtil.EscreverAtributo on the dados
                    // element.
                    clsUtil.EscreverAtributo(writer, "cd_orcamento_observacao", v_cd_orcamento_observacao);
                    clsUtil.EscreverAtributo(writer, "ds_observacao", v_ds_observacao);
                writer.WriteEndElement();
            writer.WriteEndElement();
        }
        #endregion
    }
}
