/*
 * Saves and loads a customer's fragrance product forecasts through two stored procedures. Produtos
 * must hold a table before Atualiza runs: GerarXML turns its rows into one XML string, which goes
 * to the update procedure with the customer and user codes. Pesquisar only reads by customer code
 * and does not use Produtos.
 */
#region namespaces
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using lormero.AcessoDados;
using System.Data.Common;
using System.Security.Cryptography;
using System.IO;
using lormero.Negocio;
using System.Xml;
using lormero.Negocio.Interfaces;
#endregion

namespace lormero.Negocio.Segmento.Fragrancia
{
    public class clsProdutoCliente : lormero.Negocio.clsBase, IclsProdutoCliente
    {
        private const string c_pr_atualiza = "pr_segmento_fragrancia_cliente_produto_atualiza";
        private const string c_pr_consulta = "pr_segmento_fragrancia_cliente_produto_seleciona";
        #region Propriedades

        /// <summary>
        /// Must have the columns cd_produto, nr_quantidade, ind_periodo and vlr_comissao, with no
        /// DBNull values, because GerarXML converts each value with Convert.
        /// </summary>
        private DataTable v_dt_produtos;
         public DataTable Produtos
        {
            get { return v_dt_produtos; }
            set { v_dt_produtos = value; }
        }
        #endregion

        #region Métodos
        public void Atualiza(int codigoCliente, int codigoUsuario)
        {

            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_atualiza, 
                MinValueToNull(GerarXML(), 
                codigoCliente, 
                codigoUsuario));

        }

        /// <summary>
        /// Returns the result sets that the query procedure produces for the given customer code.
        /// </summary>
        public DataSet Pesquisar(int cliente)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_consulta,
                MinValueToNull(
                cliente));
        }

        private string GerarXML()
        {
            StringWriter strWriter = new StringWriter();
            XmlWriter writer = new XmlTextWriter(strWriter);
            writer.WriteStartElement("xml");
            // Each row becomes one cliente_produto_previsao element with four attributes. An empty
            // table produces only an empty xml root element.
            for (int i = 0; i < v_dt_produtos.Rows.Count; i++)
            {
                writer.WriteStartElement("cliente_produto_previsao");
                clsUtil.EscreverAtributo(writer, "cd_produto", Convert.ToInt32(v_dt_produtos.Rows[i]["cd_produto"]));
                clsUtil.EscreverAtributo(writer, "nr_quantidade", Convert.ToDecimal(v_dt_produtos.Rows[i]["nr_quantidade"]));
                clsUtil.EscreverAtributo(writer, "ind_periodo", Convert.ToInt32(v_dt_produtos.Rows[i]["ind_periodo"]));
                clsUtil.EscreverAtributo(writer, "vlr_comissao", Convert.ToDecimal(v_dt_produtos.Rows[i]["vlr_comissao"]));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            // Closing the writer flushes it, so the StringWriter holds the complete document
            // before ToString is called.
            writer.Close();
            return strWriter.ToString();
        }
        #endregion
    }
}
