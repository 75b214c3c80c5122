/*
 * Keeps one map area record in memory (its code, description, cargo code and a list of address
 * items) and moves it to and from the database through stored procedures named by the constants
 * below. For saving, Inserir and Alterar first call GerarXml, which packs the fields and every
 * address item into one XML string, and then pass that string with the user code to the procedure.
 * Carregar fills the fields from a query result. Pesquisar and Excluir work only on the values
 * they are given and do not touch the object's fields.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Xml;
using System.IO;
using lormero.AcessoDados;


namespace lormero.Negocio
{
    public class clsAreaMapa : clsBase
    {

        const string c_pr_exclui = "pr_area_mapa_exclui";
        const string c_pr_inclui = "pr_area_mapa_inclui";
        const string c_pr_seleciona_paginada = "pr_area_mapa_seleciona_paginada";
        const string c_pr_altera = "pr_area_mapa_altera";
        const string c_pr_seleciona = "pr_area_mapa_seleciona";


        /// <summary>
        /// Both codes start at int.MinValue in the constructor and are passed through
        /// MinValueToNull whenever they are sent to the database.
        /// </summary>
        private Int32 v_cd_area_mapa;
        private string v_ds_area_mapa;
        private Int32 v_cd_cargo;
        /// <summary>
        /// Every item must be a clsAreaMapaEndereco, because GerarXml casts each one to that type
        /// in its foreach and throws on any other type.
        /// </summary>
        private ArrayList v_arrayListAreaMapaEndereco;

        public Int32 CodigoCargo
        {
            get { return v_cd_cargo; }
            set { v_cd_cargo = value; }
        }
        
        public string DescricaoAreaMapa
        {
            get { return v_ds_area_mapa; }
            set { v_ds_area_mapa = value; }
        }

        public Int32 CodigoAreaMapa
        {
            get { return v_cd_area_mapa; }
            set { v_cd_area_mapa = value; }
        }

        public ArrayList AlMapaEndereco
        {
            get { return v_arrayListAreaMapaEndereco; }
            set { v_arrayListAreaMapaEndereco = value; }
        } 

        public clsAreaMapa()
        {
            v_cd_area_mapa = int.MinValue;
            v_ds_area_mapa = string.Empty;
            v_arrayListAreaMapaEndereco = new ArrayList();
            v_cd_cargo = int.MinValue;
        }

        /// <summary>
        /// Builds the XML in this shape: xml, then dados_area_mapa, then dado_area_mapa. The three
        /// fields become attributes of dado_area_mapa, and each address item writes its own XML
        /// inside that same element.
        /// </summary>
        protected string GerarXml()
        {
            StringWriter stringWriter = new StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(stringWriter);

            xmlWriter.WriteStartElement("xml");
            xmlWriter.WriteStartElement("dados_area_mapa");
            xmlWriter.WriteStartElement("dado_area_mapa");
            
            
            clsUtil.EscreverAtributo(xmlWriter, "cd_area_mapa", v_cd_area_mapa);
            clsUtil.EscreverAtributo(xmlWriter, "ds_area_mapa", v_ds_area_mapa);
            clsUtil.EscreverAtributo(xmlWriter, "cd_cargo", v_cd_cargo);
          

            foreach (clsAreaMapaEndereco clsAreaMapaEndereco in v_arrayListAreaMapaEndereco)
            {
                clsAreaMapaEndereco.GerarXml(xmlWriter);
            }

            // The end elements close in reverse order, innermost dado_area_mapa first.
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            // Closing the writer flushes any pending output into the StringWriter before its text
            // is read.
            xmlWriter.Close();

            return stringWriter.ToString();
        }

        public Int32 Inserir(Int32 codigoUsuario)
        {
            string xmlDados = GerarXml();
            // The insert procedure must return at least one row, because the first column of the
            // first row is taken as the new code.
            Int32 codigo = Convert.ToInt32(SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui, MinValueToNull(xmlDados, codigoUsuario)).Tables[0].Rows[0][0]);
            return codigo;
        }

        public DataTable Pesquisar(int codigoAreaMapa, string DescricaoAreaMapa, int pageNumber, int pageCount)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codigoAreaMapa, DescricaoAreaMapa, pageNumber, pageCount)).Tables[0];

        }

        public void Alterar(int CodigoUsuario)
        {
            string xmlDados = GerarXml();
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(xmlDados, CodigoUsuario));
        }

        public void Carregar(int CodigoAreaMapa)
        {
            DataSet Ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(CodigoAreaMapa));
            // A code that matches no record leaves the first table with no rows, and this index
            // then throws.
            v_cd_area_mapa = CarregaDataRowInt(Ds.Tables[0].Rows[0], "cd_area_mapa");
            v_ds_area_mapa = CarregaDataRowString(Ds.Tables[0].Rows[0], "ds_area_mapa");
            v_cd_cargo = CarregaDataRowInt(Ds.Tables[0].Rows[0], "cd_cargo");


            // ADO.NET names the second result set Table1, so address rows are read only when the
            // procedure returns that second set.
            if (Ds.Tables.Contains("Table1"))
            {
                clsAreaMapaEndereco cEndereco;
                foreach (DataRow drEndereco in Ds.Tables[1].Rows)
                {
                    cEndereco = new clsAreaMapaEndereco(drEndereco);
                    // Loaded items are added to whatever the list already holds.
                    v_arrayListAreaMapaEndereco.Add(cEndereco);
                }
            }
        }

        public void Excluir(int CodigoAreaMapa, int CodigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(CodigoAreaMapa, CodigoUsuario));

        }

    }
}
