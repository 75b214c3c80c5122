/*
 * Keeps one competitor record's fields in memory and moves them to and from SQL Server through
 * stored procedures. It relies on the connection string, CodigoUsuario and MinValueToNull
 * inherited from clsBase. Inserir and Alterar turn the fields and the address list into one XML
 * document, sent as a single NText parameter. Excluir and the first Pesquisar send plain typed
 * parameters read from the fields. Callers set the properties first and then call a method. The
 * paged Pesquisar overload takes its filters as arguments and reads no field.
 */
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using lormero.AcessoDados;
using System.Xml;
using System.IO;
using lormero.Negocio.Interfaces;
namespace lormero.Negocio
{
    public class clsConcorrente : clsBase, IclsConcorrente
    {
        #region Constructors
        /// <summary>
        /// Strings start empty and the address list starts empty, so a fresh object can be
        /// serialized without null fields. Codigo starts at int.MinValue rather than zero.
        /// </summary>
        public clsConcorrente()
        {
            v_ds_razao_social = string.Empty;
            v_ds_nome_fantasia = string.Empty;
            v_ds_web_site = string.Empty;
            v_nr_cnpj = string.Empty;
            v_arr_endereco = new ArrayList();
            v_cd_concorrente = int.MinValue;
        }
        #endregion

        #region Pr_Concorrente

        #region variables
        /// <summary>
        /// There is one stored procedure name per operation; the paged search has its own
        /// procedure.
        /// </summary>
        private const string c_pr_inclui = "pr_concorrente_inclui";
        private const string c_pr_altera = "pr_concorrente_altera";
        private const string c_pr_seleciona = "pr_concorrente_seleciona";
        private const string c_pr_seleciona_paginada = "pr_concorrente_seleciona_paginada";
        private const string c_pr_exclui = "pr_concorrente_exclui";

        //Atributos da tabela Concorrente

        string v_ds_razao_social;
        string v_ds_nome_fantasia;
        string v_ds_web_site;
        string v_nr_cnpj;
        ArrayList v_arr_endereco;
        int v_cd_concorrente;
        #endregion

        #region Propriedade

        public string RazaoSocial
        {
            get { return v_ds_razao_social; }
            set { v_ds_razao_social = value; }
        }

        public int Codigo
        {
            get { return v_cd_concorrente; }
            set { v_cd_concorrente = value; }
        }

        public ArrayList Endereco
        {
            get { return v_arr_endereco; }
            set { v_arr_endereco = value; }
        }

        public string NomeFantasia
        {
            get { return v_ds_nome_fantasia; }
            set { v_ds_nome_fantasia = value; }
        }
        public string WebSite
        {
            get { return v_ds_web_site; }
            set { v_ds_web_site = value; }
        }
        public string CNPJ
        {
            get { return v_nr_cnpj; }
            set { v_nr_cnpj = value; }
        }

        #endregion

        #region Metodos

        #region Inserir
        /// <summary>
        /// Builds &lt;xml&gt;&lt;dados_concorrente&gt;&lt;dado_concorrente
        /// .../&gt;…&lt;/dados_concorrente&gt;&lt;/xml&gt;. The competitor element is closed before
        /// GeraXMLEndereco runs, so whatever it writes lands inside dados_concorrente, after
        /// dado_concorrente.
        /// </summary>
        public void Inserir()
        {
            SqlParameter[] arrParam = new SqlParameter[2];
            arrParam[0] = new SqlParameter("@xml_dados_concorrente", SqlDbType.NText);
            StringWriter stringWriter = new StringWriter();
            XmlWriter writer = new XmlTextWriter(stringWriter);
            writer.WriteStartElement("xml");

            //Escreve os dados do concorrente
            writer.WriteStartElement("dados_concorrente");
            writer.WriteStartElement("dado_concorrente");
            clsUtil.EscreverAtributo(writer, "ds_razao_social", v_ds_razao_social);
            clsUtil.EscreverAtributo(writer, "ds_nome_fantasia", v_ds_nome_fantasia);
            clsUtil.EscreverAtributo(writer, "ds_web_site", v_ds_web_site);
            clsUtil.EscreverAtributo(writer, "nr_cnpj", v_nr_cnpj);
            // The code is written even on insert, so a new object sends whatever Codigo holds,
            // int.MinValue unless a caller set it.
            clsUtil.EscreverAtributo(writer, "cd_concorrente", v_cd_concorrente);
            writer.WriteEndElement();

            //Escreve os dados de endereço do concorrente
            clsEndereco.GeraXMLEndereco(writer, v_arr_endereco);

            // These two calls close dados_concorrente first and then the root xml element;
            // dropping one leaves the document unbalanced.
            writer.WriteEndElement();
            writer.WriteEndElement();
            // Closing flushes the XmlTextWriter into stringWriter, which must happen before
            // ToString reads the text below.
            writer.Close();

            arrParam[0].Value = stringWriter.ToString();

            arrParam[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            arrParam[1].Value = CodigoUsuario;

            // It is called after both parameters are filled, because it receives the whole array
            // at once.
            MinValueToNull(arrParam);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, arrParam);
        }
        #endregion

        #region Alterar
        /// <summary>
        /// Sends the same XML layout as Inserir; only the procedure and the user parameter name
        /// differ, so a layout change must be made in both methods.
        /// </summary>
        public void Alterar()
        {
            SqlParameter[] arrParam = new SqlParameter[2];
            arrParam[0] = new SqlParameter("@xml_dados_concorrente", SqlDbType.NText);
            StringWriter stringWriter = new StringWriter();
            XmlWriter writer = new XmlTextWriter(stringWriter);
            writer.WriteStartElement("xml");

            //Escreve os dados do concorrente
            writer.WriteStartElement("dados_concorrente");
            writer.WriteStartElement("dado_concorrente");
            clsUtil.EscreverAtributo(writer, "ds_razao_social", v_ds_razao_social);
            clsUtil.EscreverAtributo(writer, "ds_nome_fantasia", v_ds_nome_fantasia);
            clsUtil.EscreverAtributo(writer, "ds_web_site", v_ds_web_site);
            clsUtil.EscreverAtributo(writer, "nr_cnpj", v_nr_cnpj);
            clsUtil.EscreverAtributo(writer, "cd_concorrente", v_cd_concorrente);
            writer.WriteEndElement();

            //Escreve os dados de endereço do concorrente
            clsEndereco.GeraXMLEndereco(writer, v_arr_endereco);

            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();

            arrParam[0].Value = stringWriter.ToString();

            // The user code goes under @cd_usuario_alteracao here, where Inserir uses
            // @cd_usuario_inclusao.
            arrParam[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            arrParam[1].Value = CodigoUsuario;

            MinValueToNull(arrParam);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera, arrParam);
        }
        #endregion

        #region Excluir
        /// <summary>
        /// Deletes by Codigo alone; no other field is sent.
        /// </summary>
        public void Excluir()
        {
            SqlParameter[] arrParam = new SqlParameter[2];
            arrParam[0] = new SqlParameter("@cd_concorrente", SqlDbType.Int);
            arrParam[0].Value = v_cd_concorrente;

            // The user code goes under @cd_usuario_alteracao, the same name Alterar uses.
            arrParam[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            arrParam[1].Value = CodigoUsuario;

            MinValueToNull(arrParam);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_exclui, arrParam);
        }
        #endregion

        #region Pesquisar
        /// <summary>
        /// Filters by razão social, nome fantasia, web site and code; CNPJ and the addresses are
        /// not sent to the selection procedure.
        /// </summary>
        public DataSet Pesquisar()
        {
            SqlParameter[] arrParam = new SqlParameter[4];
            arrParam[0] = new SqlParameter("@ds_razao_social", SqlDbType.VarChar);
            arrParam[0].Value = v_ds_razao_social;

            arrParam[1] = new SqlParameter("@ds_nome_fantasia", SqlDbType.VarChar);
            arrParam[1].Value = v_ds_nome_fantasia;

            arrParam[2] = new SqlParameter("@ds_web_site", SqlDbType.VarChar);
            arrParam[2].Value = v_ds_web_site;

            arrParam[3] = new SqlParameter("@cd_concorrente", SqlDbType.Int);
            arrParam[3].Value = v_cd_concorrente;

            MinValueToNull(arrParam);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, arrParam);
        }

        /// <summary>
        /// Ignores the object's fields and passes five values as an object array, which SqlHelper
        /// matches to the procedure's parameters by position. pageNumber therefore comes before
        /// pageSize here, unlike in the signature, and reordering the array changes what the
        /// procedure receives.
        /// </summary>
        public DataSet Pesquisar(string ds_razao_social, string ds_nome_fantasia, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(new object[] { ds_razao_social, ds_nome_fantasia, pageNumber, pageSize, strSortExpression }));
        }
        #endregion
        #endregion
        #endregion
    }
}
