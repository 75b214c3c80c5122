/*
 * Reads and saves a client's price table through two stored procedures. Carregar returns the
 * client's rows without storing them, so a caller must put the table to save into Produtos first.
 * Atualiza then turns every row of Produtos into one XML string with GerarXml and sends it along
 * with the client and user codes.
 */
using lormero.AcessoDados;
using System.Data;
using System.Web;
using System.Xml;
using System.IO;

namespace lormero.Negocio.Empresas.QuasaZa
{
    public class clsTabelaPreco : clsBase
    {
        #region variaveis
        private const string c_pr_seleciona = "pr_empresa_QuasaZa_tabela_preco_seleciona";
        private const string c_pr_atualiza = "pr_empresa_QuasaZa_tabela_atualiza";
        private DataTable v_dt_dados;
        #endregion

        #region propriedades
        public DataTable Produtos
        {
            get { return v_dt_dados; }
            set { v_dt_dados = value; }
        }
        #endregion

        public clsTabelaPreco()
        {
            v_dt_dados = new DataTable();
        }

        #region metodos privados
        /// <summary>
        /// Builds an xml root holding a tabela_preco element, with one item element per row. Every
        /// row needs cd_produto, vlr_preco and ds_observacao columns, or the DataRow indexer
        /// throws. An empty table yields only the two wrapper elements.
        /// </summary>
        protected string GerarXml()
        {
            StringWriter writer = new StringWriter();
            XmlWriter xmlw = new XmlTextWriter(writer);

            xmlw.WriteStartElement("xml");
            xmlw.WriteStartElement("tabela_preco");

            for (int i = 0; i < v_dt_dados.Rows.Count; i++)
            {
                xmlw.WriteStartElement("item");

                clsUtil.EscreverAtributo(xmlw, "cd_produto", v_dt_dados.Rows[i]["cd_produto"]);

                clsUtil.EscreverAtributo(xmlw, "vlr_preco", v_dt_dados.Rows[i]["vlr_preco"]);

                clsUtil.EscreverAtributo(xmlw, "ds_observacao", v_dt_dados.Rows[i]["ds_observacao"]);

                xmlw.WriteEndElement();
            }

            xmlw.WriteEndElement();

            xmlw.WriteEndElement();

            // Closing completes the open elements and flushes the output before the StringWriter's
            // text is read.
            xmlw.Close();

            return writer.ToString();
        }
        #endregion
        
        #region metodos publicos
        public DataTable Carregar(int codigoCliente)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                MinValueToNull(codigoCliente)
            ).Tables[0];
        }

        /// <summary>
        /// Arguments are positional, so the client code, the XML and the user code must stay in the
        /// procedure's parameter order.
        /// </summary>
        public void Atualiza(int codigoCliente, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_atualiza,
                MinValueToNull
                (
                    codigoCliente,
                    GerarXml(),
                    codigoUsuario
                )
            );
        }
        #endregion
    }
}
