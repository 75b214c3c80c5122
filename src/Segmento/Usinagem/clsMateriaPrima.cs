/*
 * Extends the shared raw-material record with machining data: hardness and conductivity ranges,
 * diameter as inch text and as millimetres, and weight per metre. The constructor marks every new
 * field as unset and points the inherited procedure-name fields at the machining procedures.
 * Carregar runs the select procedure and fills the inherited fields, the new fields and three
 * related tables (categories, types, suppliers) from one result set. GerarXml turns the same
 * fields and those three tables into one XML string, so it needs the tables to be assigned first,
 * as Carregar does.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Usinagem
{
    /// <summary>
    /// Inherits the general raw-material fields (v_cd_materia_prima, v_vlr_custo, the related
    /// tables and so on), which both GerarXml and Carregar read and write directly.
    /// </summary>
    public class clsMateriaPrima : Negocio.clsMateriaPrima, IclsMateriaPrima
    {
        /// <summary>
        /// For these four int fields, int.MinValue means "no value". The constructor sets it, and
        /// Carregar sets it again when the column is DBNull.
        /// </summary>
        private int v_nr_dureza_maxima;
        private int v_nr_dureza_minima;
        private int v_nr_condutividade_maxima;
        private int v_nr_condutividade_minima;
        /// <summary>
        /// Diameter in inches is kept as free text, and string.Empty means absent.
        /// </summary>
        private string v_nr_diametro_polegada;
        /// <summary>
        /// For this decimal field and v_vlr_peso_metro, decimal.MinValue means "no value", the same
        /// as for the int fields above.
        /// </summary>
        private decimal v_nr_diamento_mm;
        private decimal v_vlr_peso_metro;

        public int DurezaMaxima
        {
            get { return v_nr_dureza_maxima; }
            set { v_nr_dureza_maxima = value; }
        }

        public int DurezaMinima
        {
            get { return v_nr_dureza_minima; }
            set { v_nr_dureza_minima = value; }
        }

        public int CondutividadeMaxima
        {
            get { return v_nr_condutividade_maxima; }
            set { v_nr_condutividade_maxima = value; }
        }

        public int CondutividadeMinima
        {
            get { return v_nr_condutividade_minima; }
            set { v_nr_condutividade_minima = value; }
        }

        public string DiametroPolegadas
        {
            get { return v_nr_diametro_polegada; }
            set { v_nr_diametro_polegada = value; }
        }

        public decimal DiametroMM
        {
            get { return v_nr_diamento_mm; }
            set { v_nr_diamento_mm = value; }
        }

        public decimal ValorPesoPorMetro
        {
            get { return v_vlr_peso_metro; }
            set { v_vlr_peso_metro = value; }
        }
        
        /// <summary>
        /// Runs the base constructor first and then overwrites its procedure names. Carregar uses
        /// c_pr_seleciona, and the other three names go into fields declared by the base class.
        /// </summary>
        public clsMateriaPrima() : base()
        {
            v_nr_dureza_maxima = int.MinValue;
            v_nr_dureza_minima = int.MinValue;
            v_nr_condutividade_maxima = int.MinValue;
            v_nr_condutividade_minima = int.MinValue;
            v_nr_diametro_polegada = string.Empty;
            v_nr_diamento_mm = decimal.MinValue;
            v_vlr_peso_metro = decimal.MinValue;

            c_pr_inclui = "pr_segmento_usinagem_materia_prima_inclui";
            c_pr_altera = "pr_segmento_usinagem_materia_prima_altera";
            c_pr_seleciona = "pr_segmento_usinagem_materia_prima_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_usinagem_materia_prima_seleciona_paginada";
        }

        /// <summary>
        /// Writes to an in-memory StringWriter. The nesting is xml &gt; dados_materia_prima &gt;
        /// dado_materia_prima, which carries every scalar as an attribute. The Categoria, tipo and
        /// fornecedor elements follow as siblings of dado_materia_prima. For example, two category
        /// rows and one supplier row give two Categoria elements and one fornecedor element after
        /// dado_materia_prima.
        /// </summary>
        public override string GerarXml()
        {
            StringWriter sw = new StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(sw);

            xmlWriter.WriteStartElement("xml");
            xmlWriter.WriteStartElement("dados_materia_prima");
            xmlWriter.WriteStartElement("dado_materia_prima");

            clsUtil.EscreverAtributo(xmlWriter, "cd_materia_prima", v_cd_materia_prima);
            clsUtil.EscreverAtributo(xmlWriter, "cd_unidade_medida", v_cd_unidade_medida);
            clsUtil.EscreverAtributo(xmlWriter, "ds_materia_prima", v_ds_materia_prima);
            clsUtil.EscreverAtributo(xmlWriter, "ds_codigo_barras", v_ds_codigo_barras);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_preco_venda", v_vlr_preco_venda);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_custo", v_vlr_custo);
            clsUtil.EscreverAtributo(xmlWriter, "nr_icms", v_nr_icms);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_minima_estoque", v_nr_quantidade_minima_estoque);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_maxima_estoque", v_nr_quantidade_maxima_estoque);
            clsUtil.EscreverAtributo(xmlWriter, "nr_ipi", v_nr_ipi);
            clsUtil.EscreverAtributo(xmlWriter, "nr_codigo_materia_prima", v_nr_codigo_materia_prima);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_encargos", v_vlr_encargos);
            // The flag is written as an integer: true becomes 1 and false becomes 0.
            clsUtil.EscreverAtributo(xmlWriter, "fg_insumo_interno", Convert.ToInt32(v_fg_insumo_interno));
            // Unset values are passed on as their int.MinValue or decimal.MinValue sentinels, with
            // no conversion here.
            clsUtil.EscreverAtributo(xmlWriter, "nr_dureza_maxima", Convert.ToInt32(v_nr_dureza_maxima));
            clsUtil.EscreverAtributo(xmlWriter, "nr_dureza_minima", Convert.ToInt32(v_nr_dureza_minima));
            clsUtil.EscreverAtributo(xmlWriter, "nr_condutividade_maxima", Convert.ToInt32(v_nr_condutividade_maxima));
            clsUtil.EscreverAtributo(xmlWriter, "nr_condutividade_minima", Convert.ToInt32(v_nr_condutividade_minima));
            clsUtil.EscreverAtributo(xmlWriter, "nr_diametro_polegada", v_nr_diametro_polegada);
            clsUtil.EscreverAtributo(xmlWriter, "nr_diamento_mm", Convert.ToDecimal(v_nr_diamento_mm));
            clsUtil.EscreverAtributo(xmlWriter, "vlr_peso_metro", Convert.ToDecimal(v_vlr_peso_metro));

            // Closes only dado_materia_prima, so the loops below write into dados_materia_prima.
            xmlWriter.WriteEndElement();

            // Writes one element per row and none for an empty table. A null table throws here.
            for (int i = 0; i < this.v_dt_categoria_produto.Rows.Count; i++)
            {
                xmlWriter.WriteStartElement("Categoria");
                clsUtil.EscreverAtributo(xmlWriter, "cd_categoria_produto", this.v_dt_categoria_produto.Rows[i]["cd_categoria_produto"]);
                xmlWriter.WriteEndElement();
            }

            for (int j = 0; j < this.v_dt_tipo_produto.Rows.Count; j++)
            {
                xmlWriter.WriteStartElement("tipo");
                clsUtil.EscreverAtributo(xmlWriter, "cd_tipo_produto", this.v_dt_tipo_produto.Rows[j]["cd_tipo_produto"]);
                xmlWriter.WriteEndElement();
            }

            for (int k = 0; k < this.v_dt_fornecedor.Rows.Count; k++)
            {
                xmlWriter.WriteStartElement("fornecedor");
                clsUtil.EscreverAtributo(xmlWriter, "cd_fornecedor", this.v_dt_fornecedor.Rows[k]["cd_fornecedor"]);
                xmlWriter.WriteEndElement();
            }               

            // Closes dados_materia_prima and then xml. Removing either call would leave the
            // document unbalanced.
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
                        
            // Close flushes the writer's pending output into sw, so ToString returns the whole
            // document.
            xmlWriter.Close();

            return sw.ToString();
        }

        /// <summary>
        /// Fills this object from the select procedure. The result set must hold four tables: a
        /// main row first, then categories, types and suppliers.
        /// </summary>
        public override void Carregar(int codigoMateriaPrima)
        {
            // The array has one slot per procedure parameter, in order. Only slot 5, the
            // raw-material code, is set, and the other nine stay null.
            object[] parametros = new object[10];
            parametros[5] = codigoMateriaPrima;

            // If the procedure returns no main row, the Rows[0] reads below throw
            // IndexOutOfRangeException before any field is changed after v_cd_materia_prima.
            DataSet dtsResultado = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(parametros));

            // The code comes from the argument, not from the returned row.
            this.v_cd_materia_prima = codigoMateriaPrima;

            // Each nullable column follows the same rule: DBNull becomes the type's sentinel, and
            // any other value is converted. Several of them go through ToString and then Convert,
            // which parse under the current culture. A culture with a comma decimal writes and
            // reads back "12,5" consistently.
            this.v_cd_unidade_medida = (dtsResultado.Tables[0].Rows[0]["cd_unidade_medida"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(dtsResultado.Tables[0].Rows[0]["cd_unidade_medida"].ToString());
            this.v_ds_materia_prima = (dtsResultado.Tables[0].Rows[0]["ds_materia_prima"] == Convert.DBNull) ? string.Empty : dtsResultado.Tables[0].Rows[0]["ds_materia_prima"].ToString();
            this.v_ds_codigo_barras = (dtsResultado.Tables[0].Rows[0]["ds_codigo_barras"] == Convert.DBNull) ? string.Empty : dtsResultado.Tables[0].Rows[0]["ds_codigo_barras"].ToString();
            this.v_vlr_preco_venda = (dtsResultado.Tables[0].Rows[0]["vlr_preco_venda"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dtsResultado.Tables[0].Rows[0]["vlr_preco_venda"].ToString());
            this.v_vlr_custo = (dtsResultado.Tables[0].Rows[0]["vlr_custo"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dtsResultado.Tables[0].Rows[0]["vlr_custo"].ToString());
            this.v_nr_icms = (dtsResultado.Tables[0].Rows[0]["nr_icms"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dtsResultado.Tables[0].Rows[0]["nr_icms"].ToString());
            this.v_nr_quantidade_minima_estoque = (dtsResultado.Tables[0].Rows[0]["nr_quantidade_minima_estoque"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dtsResultado.Tables[0].Rows[0]["nr_quantidade_minima_estoque"].ToString());
            this.v_nr_quantidade_maxima_estoque = (dtsResultado.Tables[0].Rows[0]["nr_quantidade_maxima_estoque"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dtsResultado.Tables[0].Rows[0]["nr_quantidade_maxima_estoque"].ToString());
            this.v_nr_ipi = (dtsResultado.Tables[0].Rows[0]["nr_ipi"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dtsResultado.Tables[0].Rows[0]["nr_ipi"].ToString());
            this.v_nr_codigo_materia_prima = (dtsResultado.Tables[0].Rows[0]["nr_codigo_materia_prima"] == Convert.DBNull) ? string.Empty : dtsResultado.Tables[0].Rows[0]["nr_codigo_materia_prima"].ToString();
            this.v_dt_ultima_entrada = (dtsResultado.Tables[0].Rows[0]["dt_ultima_entrada"] == Convert.DBNull) ? DateTime.MinValue : Convert.ToDateTime(dtsResultado.Tables[0].Rows[0]["dt_ultima_entrada"]);
            this.v_vlr_encargos = (dtsResultado.Tables[0].Rows[0]["vlr_encargos"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dtsResultado.Tables[0].Rows[0]["vlr_encargos"].ToString());
            // This column has no DBNull check, so a null flag throws InvalidCastException and
            // stops the load partway.
            this.v_fg_insumo_interno = Convert.ToBoolean(dtsResultado.Tables[0].Rows[0]["fg_insumo_interno"]);
            this.v_nr_dureza_maxima = (dtsResultado.Tables[0].Rows[0]["nr_dureza_maxima"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(dtsResultado.Tables[0].Rows[0]["nr_dureza_maxima"]);
            this.v_nr_dureza_minima = (dtsResultado.Tables[0].Rows[0]["nr_dureza_minima"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(dtsResultado.Tables[0].Rows[0]["nr_dureza_minima"]);
            this.v_nr_condutividade_maxima = (dtsResultado.Tables[0].Rows[0]["nr_condutividade_maxima"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(dtsResultado.Tables[0].Rows[0]["nr_condutividade_maxima"]);
            this.v_nr_condutividade_minima = (dtsResultado.Tables[0].Rows[0]["nr_condutividade_minima"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(dtsResultado.Tables[0].Rows[0]["nr_condutividade_minima"]);
            this.v_nr_diametro_polegada = (dtsResultado.Tables[0].Rows[0]["nr_diametro_polegada"] == Convert.DBNull) ? string.Empty : dtsResultado.Tables[0].Rows[0]["nr_diametro_polegada"].ToString();
            this.v_nr_diamento_mm = (dtsResultado.Tables[0].Rows[0]["nr_diamento_mm"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dtsResultado.Tables[0].Rows[0]["nr_diamento_mm"]);
            this.v_vlr_peso_metro = (dtsResultado.Tables[0].Rows[0]["vlr_peso_metro"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dtsResultado.Tables[0].Rows[0]["vlr_peso_metro"]);

            // These two descriptions come from the same main row, next to the codes already read.
            this.v_ds_tipo_produto = (dtsResultado.Tables[0].Rows[0]["ds_tipo_produto"] == Convert.DBNull) ? string.Empty : dtsResultado.Tables[0].Rows[0]["ds_tipo_produto"].ToString();
            this.v_ds_unidade_medida = (dtsResultado.Tables[0].Rows[0]["ds_unidade_medida"] == Convert.DBNull) ? string.Empty : dtsResultado.Tables[0].Rows[0]["ds_unidade_medida"].ToString();

            // The tables are stored by reference and replace any earlier ones. GerarXml later
            // turns their rows into the Categoria, tipo and fornecedor elements.
            this.v_dt_categoria_produto = dtsResultado.Tables[1];
            this.v_dt_tipo_produto = dtsResultado.Tables[2];
            this.v_dt_fornecedor = dtsResultado.Tables[3];

            // Last increase date and last price are read after the tables, with the same sentinel
            // rule.
            this.v_dt_ultimo_aumento = (dtsResultado.Tables[0].Rows[0]["dt_ultimo_aumento"] == Convert.DBNull) ? DateTime.MinValue : Convert.ToDateTime(dtsResultado.Tables[0].Rows[0]["dt_ultimo_aumento"]);
            this.v_vlr_ultimo_preco = (dtsResultado.Tables[0].Rows[0]["vlr_ultimo_preco"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(dtsResultado.Tables[0].Rows[0]["vlr_ultimo_preco"]);

            // The three DataTables stay referenced by this object after the DataSet is disposed.
            dtsResultado.Dispose();
        }
    }
}
