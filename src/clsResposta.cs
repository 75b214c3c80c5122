/*
 * Keeps one answer record and moves it to and from the database through stored procedures. Insert
 * and update send the fields as an XML fragment built by GerarXml, while search, load and delete
 * pass separate arguments. Every argument array first goes through MinValueToNull. Int32.MinValue
 * marks an unset code, and Carregar fills the fields from the first row returned.
 */
namespace lormero.Negocio
{
    using System;
    using System.Xml;
    using System.Data;
    using System.IO;
    using System.Data.SqlClient;
    using lormero.AcessoDados;

    public class clsResposta : clsBase
    {
        #region Atributos

        private int v_cd_resposta;
        private int v_cd_cliente;
        private int v_cd_pergunta;
        private int v_cd_versao_pergunta;
        private string v_ds_resposta;
        private int v_cd_aplicativo;


        public int CdAplicativo
        {
            get { return v_cd_aplicativo; }
            set { v_cd_aplicativo = value; }
        }

        public int CdResposta
        {
            get { return v_cd_resposta; }
            set { v_cd_resposta = value; }
        }

        public int CdCliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }

        public int CdPergunta
        {
            get { return v_cd_pergunta; }
            set { v_cd_pergunta = value; }
        }

        public int CdVersaoPergunta
        {
            get { return v_cd_versao_pergunta; }
            set { v_cd_versao_pergunta = value; }
        }
        public string DsResposta
        {
            get { return v_ds_resposta; }
            set { v_ds_resposta = value; }
        }
        #endregion

        #region Construtores

        /// <summary>
        /// Codes start at Int32.MinValue and the text starts empty, so an object that was never
        /// loaded or set carries these markers into GerarXml and the procedures.
        /// </summary>
        public clsResposta()
        {
            v_cd_resposta = Int32.MinValue;
            v_cd_cliente = Int32.MinValue;
            v_cd_pergunta = Int32.MinValue;
            v_cd_versao_pergunta = Int32.MinValue;
            v_ds_resposta = String.Empty;
        }


        #endregion

        #region Métodos Protegidos

        /// <summary>
        /// Produces one element nested as xml &gt; dados_resposta &gt; dado_resposta, with each
        /// field written as an attribute by clsUtil.EscreverAtributo.
        /// </summary>
        protected string GerarXml()
        {
            StringWriter writer = new StringWriter();

            XmlWriter xmlWriter = new XmlTextWriter(writer);
            xmlWriter.WriteStartElement("xml");
            xmlWriter.WriteStartElement("dados_resposta");
            xmlWriter.WriteStartElement("dado_resposta");

            clsUtil.EscreverAtributo(xmlWriter, "cd_resposta", v_cd_resposta);
            clsUtil.EscreverAtributo(xmlWriter, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(xmlWriter, "cd_pergunta", v_cd_pergunta);
            clsUtil.EscreverAtributo(xmlWriter, "cd_versao_pergunta", v_cd_versao_pergunta);
            clsUtil.EscreverAtributo(xmlWriter, "ds_resposta", v_ds_resposta);

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            // Closing flushes the XmlTextWriter into the StringWriter; reading the string before
            // this could return incomplete XML.
            xmlWriter.Close();

            return writer.ToString();
        }

        #endregion

        /// <summary>
        /// The procedure names are protected fields, so a derived class can point these same
        /// methods at other procedures.
        /// </summary>
        protected string c_pr_inclui = "pr_resposta_inclui";
        protected string c_pr_altera = "pr_resposta_altera";
        protected string c_pr_seleciona = "pr_resposta_seleciona";
        protected string c_pr_seleciona_paginada = "pr_resposta_seleciona_paginada";
        protected string c_pr_exclui = "pr_resposta_exclui";

        public int Inserir(int codigoUsuario)
        {
            // The values carry no names, so the XML must stay first and the user code second to
            // line up with the procedure's parameters.
            DataSet cds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, MinValueToNull(new object[]
				{
                    GerarXml()
					,codigoUsuario
				}));

            // The result is the first cell of the first row; an empty result set makes Rows[0]
            // throw.
            return Convert.ToInt32(cds.Tables[0].Rows[0][0]);
        }

        public DataTable Pesquisar(int CodigoResposta, int CodigoCliente, int CodigoPergunta, string DsResposta, int pageNumber, int pageCount)
        {
            // The argument order must stay the same as the procedure's parameter order, because
            // only position ties each value to a parameter.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(new object[]{
                 CodigoResposta
                ,CodigoCliente
                ,CodigoPergunta 
                ,DsResposta 
                ,pageNumber
                ,pageCount})).Tables[0];
        }

        public void Alterar(int CodigoUsuario)
        {
            // The whole current field set is sent as XML, so fields still at their markers are
            // sent that way too.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(new object[]{
                GerarXml(),
                CodigoUsuario}));
        }

        public void Carregar(int CodigoResposta)
        {
            DataTable dt = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[]{
                CodigoResposta})).Tables[0];

            // Only the first row is read; if the procedure returns no row, Rows[0] throws before
            // any field changes.
            v_cd_resposta = CarregaDataRowInt(dt.Rows[0], "cd_resposta");
            v_cd_cliente = CarregaDataRowInt(dt.Rows[0], "cd_cliente");
            v_cd_pergunta = CarregaDataRowInt(dt.Rows[0], "cd_pergunta");
            v_cd_versao_pergunta = CarregaDataRowInt(dt.Rows[0], "cd_versao_pergunta");
            v_ds_resposta = CarregaDataRowString(dt.Rows[0], "ds_resposta");
        }

        public void Excluir(int CodigoResposta, int CodigoUsuario)
        {
            // Deletion uses the CodigoResposta argument rather than the loaded CdResposta, so the
            // object does not need to be loaded first.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(new object[]{
                 CodigoResposta
                ,CodigoUsuario}));
        }
    }
}
