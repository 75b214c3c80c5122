/*
 * Holds one kit product row of the beverage segment: the DataRow constructor copies six columns
 * into private fields, mapping DBNull to int.MinValue, Decimal.MinValue or an empty string, and
 * GerarXml writes those same fields out as attributes of one XML element. The properties only read
 * and write the fields, so the same sentinels reach callers and the XML writer unchanged.
 */
using System;
using System.Data;
using System.Xml;


namespace lormero.Negocio.Segmento.Bebida
{
    [Serializable]
    public class clsProdutoKit : clsBase
    {
        /// <summary>
        /// Both constructors start every field at a sentinel (MinValue or an empty string) that
        /// stands for no value.
        /// </summary>
        private int v_cd_produto_kit;
        private String v_nr_codigo_produto;
        private String v_ds_produto;
        private Decimal v_vlr_preco_venda;
        private Decimal v_vlr_custo_total;
        private Decimal v_nr_perc_kit;

        public int CodigoProduto
        {
            get { return v_cd_produto_kit; }
            set { v_cd_produto_kit = value; }
        }

        public String NumeroCodigoProduto
        {
            get { return v_nr_codigo_produto; }
            set { v_nr_codigo_produto = value; }
        }

        public String NomeProduto
        {
            get { return v_ds_produto; }
            set { v_ds_produto = value; }
        }

        public Decimal ValorTotal
        {
            get { return v_vlr_custo_total; }
            set { v_vlr_custo_total = value; }
        }

        /// <summary>
        /// ValorCusto reads and writes the field loaded from the vlr_preco_venda column and written
        /// back under that attribute name, while ValorTotal maps to vlr_custo_total.
        /// </summary>
        public Decimal ValorCusto
        {
            get { return v_vlr_preco_venda; }
            set { v_vlr_preco_venda = value; }
        }

        public Decimal PorcentagemKit
        {
            get { return v_nr_perc_kit; }
            set { v_nr_perc_kit = value; }
        }


        public clsProdutoKit()
        {
            v_cd_produto_kit = int.MinValue;
            v_nr_codigo_produto = String.Empty;
            v_ds_produto = String.Empty;
            v_vlr_preco_venda = Decimal.MinValue;
            v_vlr_custo_total = Decimal.MinValue;
            v_nr_perc_kit = Decimal.MinValue;

        }

        public clsProdutoKit(DataRow dr)
        {
            v_cd_produto_kit = int.MinValue;
            v_nr_codigo_produto = String.Empty;
            v_ds_produto = String.Empty;
            v_vlr_preco_venda = Decimal.MinValue;
            v_vlr_custo_total = Decimal.MinValue;
            v_nr_perc_kit = Decimal.MinValue;
            

            // Each column is compared with DBNull before converting, because Convert.ToInt32 or
            // ToDecimal on DBNull throws; a null cd_produto_kit therefore stays int.MinValue.
            v_cd_produto_kit = (dr["cd_produto_kit"] == System.Convert.DBNull) ? int.MinValue : System.Convert.ToInt32(dr["cd_produto_kit"]);
            v_nr_codigo_produto = (dr["nr_codigo_produto"] == System.Convert.DBNull) ? String.Empty : dr["nr_codigo_produto"].ToString();
            v_ds_produto = (dr["ds_produto"] == System.Convert.DBNull) ? String.Empty : dr["ds_produto"].ToString();
            v_vlr_preco_venda = (dr["vlr_preco_venda"] == System.Convert.DBNull) ? Decimal.MinValue : System.Convert.ToDecimal(dr["vlr_preco_venda"]);
            v_vlr_custo_total = (dr["vlr_custo_total"] == System.Convert.DBNull) ? Decimal.MinValue : System.Convert.ToDecimal(dr["vlr_custo_total"]);
            // The percentage is loaded through the base-class helper instead of the inline DBNull
            // check used for the other columns.
            v_nr_perc_kit = CarregaDataRowDecimal(dr, "nr_perc_kit");

        }

        public void GerarXml(XmlWriter writer)
        {
            // The element is opened and closed here, so the writer must be at a point where a
            // child element is allowed; the attribute names match the source column names.
            writer.WriteStartElement("dado_segmento_bebida_produto_kit");
                clsUtil.EscreverAtributo(writer, "cd_produto_kit", v_cd_produto_kit);
                clsUtil.EscreverAtributo(writer, "nr_codigo_produto", v_nr_codigo_produto);
                clsUtil.EscreverAtributo(writer, "ds_produto", v_ds_produto);
                clsUtil.EscreverAtributo(writer, "vlr_preco_venda", v_vlr_preco_venda);
                clsUtil.EscreverAtributo(writer, "vlr_custo_total", v_vlr_custo_total);
                clsUtil.EscreverAtributo(writer, "nr_perc_kit", v_nr_perc_kit);
            writer.WriteEndElement();
        }
       
    }
}
