/*
 * Keeps a raw material's quotation (material code, quotation date and a table of supplier rows)
 * and moves it to and from the database through two stored procedures. Carregar fills the three
 * fields from the first table the select procedure returns. Alterar serializes the fields with
 * GerarXml and sends that XML, with the user code, to the update procedure, so callers load or set
 * the fields before altering.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public class clsMateriaPrimaOrcamento: clsBase, IclsMateriaPrimaOrcamento
    {
        #region Atributos
        /// <summary>
        /// Both key fields start at MinValue until they are set or loaded.
        /// </summary>
        protected int v_cd_materia_prima = int.MinValue;
        protected DataTable v_dt_fornecedor = new DataTable();
        protected DateTime v_dt_orcamento = DateTime.MinValue;

        protected string c_pr_altera = "pr_materia_prima_orcamento_altera";
        protected string c_pr_seleciona = "pr_materia_prima_orcamento_seleciona";
        #endregion

        #region Propriedades
        public int IDMateriaPrima
        {
            get { return v_cd_materia_prima; }
            set { v_cd_materia_prima = value; }
        }

        public DataTable Fornecedor
        {
            get { return v_dt_fornecedor; }
            set { v_dt_fornecedor = value; }
        }

        public DateTime DataOrcamento
        {
            get { return v_dt_orcamento; }
            set { v_dt_orcamento = value; }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Alterar o orçamento da materia prima
        /// </summary>
        public void Alterar(int codigoUsuario)
        {

            // GerarXml runs before the call, so a Fornecedor table with rows but without the
            // cd_fornecedor, vlr_orcamento or ds_observacao column throws before anything reaches
            // the database.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera
               , MinValueToNull(GerarXml(), codigoUsuario)); //Parâmetros
        }

        public virtual string GerarXml()
        {
            StringWriter ss = new StringWriter();
            XmlWriter writer = new XmlTextWriter(ss);

            writer.WriteStartElement("xml");

            // Two supplier rows give two dado_materia_prima_orcamento children inside this
            // element, all under the xml root; an empty table leaves only the date and material
            // code.
            writer.WriteStartElement("dados_materia_prima_orcamento");

            clsUtil.EscreverAtributo(writer, "dt_orcamento", v_dt_orcamento);
            clsUtil.EscreverAtributo(writer, "cd_materia_prima", v_cd_materia_prima);

            //Dados dos fornecedores
            for (int i = 0; i < v_dt_fornecedor.Rows.Count; i++)
            {
                writer.WriteStartElement("dado_materia_prima_orcamento");

                clsUtil.EscreverAtributo(writer, "cd_fornecedor", v_dt_fornecedor.Rows[i]["cd_fornecedor"]);
                clsUtil.EscreverAtributo(writer, "vlr_orcamento", v_dt_fornecedor.Rows[i]["vlr_orcamento"]);
                clsUtil.EscreverAtributo(writer, "ds_observacao", v_dt_fornecedor.Rows[i]["ds_observacao"]);

                writer.WriteEndElement();
            }

            // The end calls must match the starts: this one closes the header element and the next
            // closes the root.
            writer.WriteEndElement();

            writer.WriteEndElement();

            // Closing the writer flushes it into the StringWriter before ToString reads it.
            writer.Close();

            return ss.ToString();
        }

        /// <summary>
        /// Carregar o orçamento
        /// </summary>
        public virtual void Carregar(int codigoMateriaPrima, DateTime dataOrcamento)    
        {
            DataSet ds_orcamento = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona
               , MinValueToNull(codigoMateriaPrima, dataOrcamento)); //Parâmetros

            // The fields are assigned only after the query returns, so a failing query leaves the
            // previous quotation in place.
            v_cd_materia_prima = codigoMateriaPrima;
            v_dt_orcamento = dataOrcamento;
            v_dt_fornecedor = ds_orcamento.Tables[0];
            
            ds_orcamento.Dispose();
        }
        #endregion
    }
}
