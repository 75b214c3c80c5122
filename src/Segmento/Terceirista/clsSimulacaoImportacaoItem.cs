/*
 * Terceirista version of the import simulation item: it reuses the base class's loading and
 * defaults and supplies the XML output that the base leaves empty, one
 * dado_simulacao_importacao_item element per item.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Data.SqlClient;
using System.Xml.Schema;
using System.Xml.XPath;


namespace lormero.Negocio.Segmento.Terceirista
{
    public class clsSimulacaoImportacaoItem : lormero.Negocio.clsSimulacaoImportacaoItem, Interfaces.IclsSimulacaoImportacaoItem
    {
        /// <summary>
        /// The implicit base constructor runs first and sets the MinValue and empty defaults, then
        /// CarregarDataRow overwrites every field from the row.
        /// </summary>
        public clsSimulacaoImportacaoItem(DataRow dr)
        {
            CarregarDataRow(dr);
        }

        /// <summary>
        /// The implicit base constructor already calls InicializarVariaveis, so the defaults are
        /// assigned twice, with the same result.
        /// </summary>
        public clsSimulacaoImportacaoItem()
        {
            InicializarVariaveis();
        }

        /// <summary>
        /// Método para obter as informações deste objeto em XML
        /// </summary>
        public override void GerarXml(XmlWriter writer)
        {
            // Writes one element carrying all fifteen fields as attributes, named like the columns
            // CarregarDataRow reads; the caller must already have a parent element open and ends
            // it afterwards.
            writer.WriteStartElement("dado_simulacao_importacao_item");
            clsUtil.EscreverAtributo(writer, "nr_index", v_nr_index);
            clsUtil.EscreverAtributo(writer, "cd_ncm", v_cd_ncm);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", v_cd_operacao_fiscal);
            clsUtil.EscreverAtributo(writer, "vlr_unitario", v_vlr_unitario);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "ds_descricao", v_ds_descricao);
            clsUtil.EscreverAtributo(writer, "vlr_total", v_vlr_total);
            clsUtil.EscreverAtributo(writer, "vlr_unitario_pis", v_vlr_unitario_pis);
            clsUtil.EscreverAtributo(writer, "vlr_unitario_ipi", v_vlr_unitario_ipi);
            clsUtil.EscreverAtributo(writer, "vlr_unitario_icms", v_vlr_unitario_icms);
            clsUtil.EscreverAtributo(writer, "vlr_unitario_st", v_vlr_unitario_st);
            clsUtil.EscreverAtributo(writer, "vlr_unitario_cofins", v_vlr_unitario_cofins);
            clsUtil.EscreverAtributo(writer, "vlr_unitario_ipi_st", v_vlr_unitario_ipi_st);
            clsUtil.EscreverAtributo(writer, "vlr_unitario_euro", v_vlr_unitario_euro);
            clsUtil.EscreverAtributo(writer, "nr_peso", v_nr_peso);  

            writer.WriteEndElement(); 
        }
    }
}
