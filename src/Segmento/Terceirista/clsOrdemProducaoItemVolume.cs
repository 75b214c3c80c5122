/*
 * Holds one weighed volume row of a production-order item. The parameterless constructor fills it
 * with starting values, and the DataRow constructor reads each field by column name. GerarXml
 * writes it back as one XML element whose attribute names repeat those column names.
 */
using System.Data;
using System.Xml;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Terceirista
{
    /// <summary>
    /// One weighed volume of a Terceirista production-order item: its number, raw material, gross weight, tare,
    /// lot and quantity.
    /// </summary>
    public class clsOrdemProducaoItemVolume : clsBase, IclsOrdemProducaoItemVolume
    {
        protected int v_cd_ordem_producao_item;
        protected int v_nr_volume;
        protected int v_cd_materia_prima;
        protected decimal v_nr_peso;
        protected decimal v_nr_tara;
        protected string v_nr_lote;
        protected decimal v_nr_quantidade;

        public int CodigoOrdemProducaoItem { get { return v_cd_ordem_producao_item; } set { v_cd_ordem_producao_item = value; } }
        public int Volume { get { return v_nr_volume; } set { v_nr_volume = value; } }
        public int CodigoMateriaPrima { get { return v_cd_materia_prima; } set { v_cd_materia_prima = value; } }
        public decimal Peso { get { return v_nr_peso; } set { v_nr_peso = value; } }
        public decimal Tara { get { return v_nr_tara; } set { v_nr_tara = value; } }
        public string Lote { get { return v_nr_lote; } set { v_nr_lote = value; } }
        public decimal Quantidade { get { return v_nr_quantidade; } set { v_nr_quantidade = value; } }

        /// <summary>
        /// Every number starts at its type's MinValue and the lot at an empty string. A volume that
        /// was never loaded therefore shows MinValue rather than a zero weight or quantity.
        /// </summary>
        public clsOrdemProducaoItemVolume()
        {
            v_cd_ordem_producao_item = int.MinValue;
            v_nr_volume = int.MinValue;
            v_cd_materia_prima = int.MinValue;
            v_nr_peso = decimal.MinValue;
            v_nr_tara = decimal.MinValue;
            v_nr_lote = string.Empty;
            v_nr_quantidade = decimal.MinValue;
        }

        /// <summary>
        /// Each field is read by the same column name that GerarXml later writes as the attribute
        /// name. Renaming a column in the query means changing both places.
        /// </summary>
        public clsOrdemProducaoItemVolume(DataRow dr)
        {
            v_cd_ordem_producao_item = CarregaDataRowInt(dr, "cd_ordem_producao_item");
            v_nr_volume = CarregaDataRowInt(dr, "nr_volume");
            v_cd_materia_prima = CarregaDataRowInt(dr, "cd_materia_prima");
            v_nr_peso = CarregaDataRowDecimal(dr, "nr_peso");
            v_nr_tara = CarregaDataRowDecimal(dr, "nr_tara");
            v_nr_lote = CarregaDataRowString(dr, "nr_lote");
            v_nr_quantidade = CarregaDataRowDecimal(dr, "nr_quantidade");
        }

        /// <summary>
        /// Opens and closes its own element, so the caller only needs to position the writer inside
        /// the parent element. The seven attributes go out in field order, and no child content is
        /// written.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_ordem_producao_item_volume");
            // A field still at MinValue is handed to clsUtil.EscreverAtributo as it is; what that
            // value becomes in the XML is decided there.
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", v_cd_ordem_producao_item);
            clsUtil.EscreverAtributo(writer, "nr_volume", v_nr_volume);
            clsUtil.EscreverAtributo(writer, "cd_materia_prima", v_cd_materia_prima);
            clsUtil.EscreverAtributo(writer, "nr_peso", v_nr_peso);
            clsUtil.EscreverAtributo(writer, "nr_tara", v_nr_tara);
            clsUtil.EscreverAtributo(writer, "nr_lote", v_nr_lote);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            writer.WriteEndElement();
        }
    }
}
