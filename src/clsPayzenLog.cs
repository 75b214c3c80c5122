/*
 * Holds one log record (a code, a response XML text and an error message) and saves or loads it
 * through the three stored procedures named in the constants, using SqlHelper and the connection
 * string and helpers from clsBase. Inserir and Alterar first turn the fields into an XML string
 * with GerarXml, then pass it to the procedure along with the user code. Carregar does the
 * reverse: it fills the fields from the first row the select procedure returns.
 */
using System;
using System.Data;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.IO;

using lormero.AcessoDados;

namespace lormero.Negocio
{
   [Serializable()]
    public class clsPayzenLog : clsBase
    {
        protected const string c_pr_inclui = "pr_log_payzen_inclui";
        protected const string c_pr_seleciona = "pr_log_payzen_seleciona";
        protected const string c_pr_altera = "pr_log_payzen_altera";

        private int v_cd_log;
        private string v_ds_xml_resposta;
        private string v_ds_mensagem_erro;

        #region Propriedades
        public int CodigoLog
        {
            get { return v_cd_log; }
            set { v_cd_log = value; }
        }

        public string XmlResposta
        {
            get { return v_ds_xml_resposta; }
            set { v_ds_xml_resposta = value; }
        }

        public string MensagemErro
        {
            get { return v_ds_mensagem_erro; }
            set { v_ds_mensagem_erro = value; }
        }

        #endregion

        #region Construtor
        /// <summary>
        /// The log code starts at int.MinValue to mark it as not yet set. The two text fields start
        /// empty, not null.
        /// </summary>
        public clsPayzenLog()
            : base()
        {
            // Defalt construtor do pai é executado automaticamente.
            v_cd_log = int.MinValue;
            v_ds_xml_resposta = string.Empty;
            v_ds_mensagem_erro = string.Empty;
        }
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Returns the first column of the first row of the first table. An empty result throws on
        /// Rows[0], and a DBNull cell throws in Convert.ToInt32.
        /// </summary>
        public int Inserir(int codigoUsuario)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                          c_pr_inclui,
                                          MinValueToNull(GerarXml(),
                                          codigoUsuario));
            return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// Sends the same XML as Inserir but ignores any result.
        /// </summary>
        public void Alterar(int CodigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring,
                                      c_pr_altera,
                                      MinValueToNull(GerarXml(),
                                      CodigoUsuario));
        }

        /// <summary>
        /// Only the first returned row is read, and an empty result throws. Fields not named in the
        /// row readers keep their current values.
        /// </summary>
        public void Carregar(int CodigoArvore)
        {
            DataTable dt = SqlHelper.ExecuteDataset(v_connectionstring,
                                                c_pr_seleciona,
                                                MinValueToNull(CodigoArvore)).Tables[0];
            v_cd_log = CarregaDataRowInt(dt.Rows[0], "cd_log");
            v_ds_xml_resposta = CarregaDataRowString(dt.Rows[0], "ds_xml_resposta");
            v_ds_mensagem_erro = CarregaDataRowString(dt.Rows[0], "ds_mensagem_erro");
        }
        #endregion

        #region XML

        /// <summary>
        /// For example, the defaults yield a single dado_log element inside dados_log inside xml,
        /// carrying the three attributes.
        /// </summary>
        protected string GerarXml()
        {
            StringWriter stringWriter = new StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(stringWriter);

            xmlWriter.WriteStartElement("xml");   // Inicia xml
            xmlWriter.WriteStartElement("dados_log");     // Inicia dados_log
            xmlWriter.WriteStartElement("dado_log");     // Inicia dado_log

            clsUtil.EscreverAtributo(xmlWriter, "cd_log", v_cd_log);
            clsUtil.EscreverAtributo(xmlWriter, "ds_xml_resposta", v_ds_xml_resposta);
            clsUtil.EscreverAtributo(xmlWriter, "ds_mensagem_erro", v_ds_mensagem_erro);

            xmlWriter.WriteEndElement();    // Fecha dado_log
            xmlWriter.WriteEndElement();    // Fecha dados_log
            xmlWriter.WriteEndElement();    // Fecha xml

            // Closing flushes the writer, so the StringWriter holds the whole document before
            // ToString is called.
            xmlWriter.Close();

            return stringWriter.ToString();
        }
        #endregion
    }
}
