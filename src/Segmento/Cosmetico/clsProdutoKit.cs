/*
 * Holds one kit component row: an integer code, a product number string, a description and a
 * decimal quantity. It is built either empty, with Int32.MinValue, Decimal.MinValue and
 * String.Empty as "no value" sentinels, or from a DataRow through the clsBase loaders. GerarXml
 * writes it as one dado_produto_kit element into a caller-supplied XmlWriter.
 */
using System;
using System.Xml;
using System.Web;
using System.Data;


namespace lormero.Negocio.Segmento.Cosmetico
{
    [Serializable]
    public class clsProdutoKit : clsBase {

        /// <summary>
        /// Backing fields use the database column names, and GerarXml reuses those names as XML
        /// attribute names, so renaming a column means changing both the loader and the writer.
        /// </summary>
        private int v_cd_produto_kit;
        private string v_nr_codigo_produto;
        private string v_ds_produto;
        private decimal v_nr_perc_kit;

        public int CodigoProduto
        {
            get { return v_cd_produto_kit; }
            set { v_cd_produto_kit = value; }
        }

        public string NumeroCodigoProduto
        {
            get { return v_nr_codigo_produto; }
            set { v_nr_codigo_produto = value; }
        }

        public string NomeProduto
        {
            get { return v_ds_produto; }
            set { v_ds_produto = value; }
        }

        /// <summary>
        /// Quantidade reads and writes v_nr_perc_kit, the nr_perc_kit column, not a separate
        /// quantity field.
        /// </summary>
        public decimal Quantidade
        {
            get { return v_nr_perc_kit; }
            set { v_nr_perc_kit = value; }
        }

        public clsProdutoKit()
        {
            // MinValue and String.Empty mark unset values; the same sentinels appear in the
            // DataRow constructor and are what EscreverAtributo receives when nothing was loaded.
            v_cd_produto_kit = Int32.MinValue;
            v_nr_codigo_produto = String.Empty;
            v_ds_produto = String.Empty;
            v_nr_perc_kit = Decimal.MinValue;
        }

        public clsProdutoKit(DataRow dr)
        {
            v_cd_produto_kit = Int32.MinValue;
            v_nr_codigo_produto = String.Empty;
            v_ds_produto = String.Empty;
            v_nr_perc_kit = Decimal.MinValue;

            // The sentinel assignments above only matter if the loaders leave a field untouched;
            // each loader call here overwrites its field with whatever clsBase returns for that
            // column.
            v_cd_produto_kit = clsBase.CarregaDataRowInt(dr, "cd_produto_kit");
            v_nr_codigo_produto = clsBase.CarregaDataRowString(dr, "nr_codigo_produto");
            v_ds_produto = clsBase.CarregaDataRowString(dr, "ds_produto");
            v_nr_perc_kit = clsBase.CarregaDataRowDecimal(dr, "nr_perc_kit");
        }
        
        public void GerarXml(XmlWriter writer)
        {
            // Writes an element without opening or closing any parent, so the caller must already
            // have a document or parent element open on the writer.
            writer.WriteStartElement("dado_produto_kit");
            clsUtil.EscreverAtributo(writer, "cd_produto_kit", v_cd_produto_kit);
            clsUtil.EscreverAtributo(writer, "nr_codigo_produto", v_nr_codigo_produto);
            clsUtil.EscreverAtributo(writer, "ds_produto", v_ds_produto);
            clsUtil.EscreverAtributo(writer, "nr_perc_kit", v_nr_perc_kit);
            writer.WriteEndElement();
        }

    }
}
