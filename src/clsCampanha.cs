/*
 * Holds one campaign (code, name, start and end dates, and a list of campaign products) and moves
 * it to and from the database through the stored procedures named in the constants. Inserir and
 * Alterar both serialize the whole object, products included, with GerarXml, and send that single
 * XML string plus the user code. Carregar goes the other way: it fills the fields from the first
 * result table and the products from the second. Pesquisar and Excluir work from their arguments
 * alone and do not touch the instance fields. Every call goes through SqlHelper with the
 * connection string inherited from clsBase, after its arguments pass through MinValueToNull.
 */
using System;
using System.Collections;
using lormero.AcessoDados;
using System.Data;
using System.Xml;
using System.IO;
using System.Web;

namespace lormero.Negocio
{
    public class clsCampanha : lormero.Negocio.clsBase
    {
        /// <summary>
        /// Stored procedure names, each passed to SqlHelper as the command to run by the data
        /// methods below.
        /// </summary>
        private const string c_pr_exclui = "pr_campanha_exclui";
        private const string c_pr_inclui = "pr_campanha_inclui";
        private const string c_pr_seleciona_paginada = "pr_campanha_seleciona_paginada";
        private const string c_pr_altera = "pr_campanha_altera";
        private const string c_pr_seleciona = "pr_campanha_seleciona";

        private int v_cd_campanha;
        private string v_ds_campanha;
        private DateTime v_dt_inicio;
        private DateTime v_dt_fim;
        /// <summary>
        /// GerarXml casts each element to clsCampanhaProduto, so any other object placed here
        /// through AlCampanhaProduto makes serialization throw InvalidCastException.
        /// </summary>
        private ArrayList v_arrayListCampanhaProduto;
       

        #region Propriedades
        public DateTime DataFim
        {
            get { return v_dt_fim; }
            set { v_dt_fim = value; }
        }
        public DateTime DataInicio
        {
            get { return v_dt_inicio; }
            set { v_dt_inicio = value; }
        }
        public string NomeCampanha
        {
            get { return v_ds_campanha; }
            set { v_ds_campanha = value; }
        }
        public int CodigoCampanha
        {
            get { return v_cd_campanha; }
            set { v_cd_campanha = value; }
        }
        public ArrayList AlCampanhaProduto
        {
            get { return v_arrayListCampanhaProduto; }
            set { v_arrayListCampanhaProduto = value; }
        }
        #endregion

        #region construtor
        public clsCampanha()
        {
            // Fields start at their type's MinValue rather than zero, and these are the values
            // handed to MinValueToNull when an unset campaign is serialized.
            v_cd_campanha = int.MinValue;
            v_ds_campanha = string.Empty;
            v_dt_inicio = v_dt_fim = DateTime.MinValue;
            v_arrayListCampanhaProduto = new ArrayList();
        }
        #endregion

        #region Métodos

        
        #region GerarXml
        /// <summary>
        /// Gerar XML para insert ou update
        /// </summary>
        /// <returns></returns>
        protected string GerarXml()
        {
            // Escreve o xml
            StringWriter stringWriter = new System.IO.StringWriter();
            // The XML is built in memory over the StringWriter and returned as text; no file or
            // stream outside this method is involved.
            XmlWriter xmlWriter = new XmlTextWriter(stringWriter);

            // Produces the nesting xml > dados_campanha > dado_campanha. The four campaign values
            // are written before the product loop, so whatever each product emits lands after them
            // inside dado_campanha.
            xmlWriter.WriteStartElement("xml");

            xmlWriter.WriteStartElement("dados_campanha");
            xmlWriter.WriteStartElement("dado_campanha");

            clsUtil.EscreverAtributo(xmlWriter, "cd_campanha", v_cd_campanha);
            clsUtil.EscreverAtributo(xmlWriter, "ds_campanha", v_ds_campanha);
            clsUtil.EscreverAtributo(xmlWriter, "dt_inicio", v_dt_inicio);
            clsUtil.EscreverAtributo(xmlWriter, "dt_fim", v_dt_fim);
            foreach (clsCampanhaProduto campproduto in v_arrayListCampanhaProduto)
            {
                campproduto.GerarXml(xmlWriter);
            }
            // The three WriteEndElement calls close dado_campanha, dados_campanha and xml, in that
            // order.
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();

            // Close flushes the writer, so the StringWriter holds the complete text before
            // ToString reads it.
            xmlWriter.Close();

            return stringWriter.ToString();

        }
        #endregion

        /// <summary>
        /// Inserir nova campanha 
        /// </summary>
        /// <param name="codigoUsuario">Código do usuário logado</param>
        /// <returns>Código da nova campanha</returns>
        /// 
        public int Inserir(int codigoUsuario)
        {

            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_inclui,
                MinValueToNull(GerarXml(), codigoUsuario));

            // The new campaign code is read from the first column of the first row of the first
            // result table; an empty result throws here.
            return Convert.ToInt32(ds.Tables[0].Rows[0][0]);

        }

        /// <summary>
        /// Pesquisar campanha
        /// </summary>
        /// <param name="CodigoCampanha">Código da campanha</param>
        /// <param name="NomeCampanha">Nome da campanha</param>
        /// <param name="pageNumber">Página que está sendo visualizada no grid</param>
        /// <param name="pageCount">Quantidade de registros por página</param>
        /// <returns>Dataset com os registros da pesquisa</returns>
        /// 
        public DataTable Pesquisar(int CodigoCampanha, string NomeCampanha, int pageNumber, int pageCount)
        {
            // Only the first result table is returned; pageNumber and pageCount are forwarded
            // unchanged.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                MinValueToNull(CodigoCampanha, NomeCampanha, pageNumber, pageCount)).Tables[0];

        }

        /// <summary>
        /// Alterar campanha 
        /// </summary>
        /// <param name="CodigoUsuario">Código do usuário</param>
        /// 
        public void Alterar(int CodigoUsuario)
        {

            // Uses the same XML as Inserir, so the campaign code travels inside the XML as
            // cd_campanha rather than as a separate argument; no result is read.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull( GerarXml(), CodigoUsuario));


        }


        /// <summary>
        /// Carregar dados da campanha
        /// </summary>
        /// <param name="CodigoCampanha">Codigo da campanha</param>
        /// 
        public void Carregar(int CodigoCampanha)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                MinValueToNull(CodigoCampanha));

            DataTable dtCampanha = ds.Tables[0];

            // Only row 0 is read, so a code with no matching campaign throws
            // IndexOutOfRangeException.
            v_cd_campanha = CarregaDataRowInt(dtCampanha.Rows[0], "cd_campanha");
            v_ds_campanha = CarregaDataRowString(dtCampanha.Rows[0], "ds_campanha");
            v_dt_inicio = CarregaDataRowDateTime(dtCampanha.Rows[0], "dt_inicio");
            v_dt_fim = CarregaDataRowDateTime(dtCampanha.Rows[0], "dt_fim");
            // A second result table gets the default name Table1, so this check skips product
            // loading when the procedure returns only the campaign row.
            if (ds.Tables.Contains("Table1"))
            {
                
                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    clsCampanhaProduto camp = new clsCampanhaProduto(dr);
                    // Each product is appended to whatever the list already holds.
                    v_arrayListCampanhaProduto.Add(camp);
                }
            }
        }


        /// <summary>
        /// Excluir campanha
        /// </summary>
        /// <param name="CodigoCampanha">Código da campanha a ser excluída</param>
        /// <param name="CodigoUsuario">Código do usuário logado</param>
        /// 
        public void Excluir(int CodigoCampanha, int CodigoUsuario)
        {

            // Both codes are sent as-is; nothing on the instance is read or changed.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui,
                MinValueToNull(CodigoCampanha, CodigoUsuario));

           
        }

        #endregion

    }
}
