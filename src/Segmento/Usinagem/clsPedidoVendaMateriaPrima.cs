/*
 * Represents one raw-material line of a sales order for this segment, extending the shared line
 * with a purchase-order number. That number is read from the same row and written into the same
 * XML element as the inherited values. Building from a DataRow runs the base parameterless
 * constructor and then this class's Carregar override, which also replaces the raw-material object
 * and loads it by its code.
 */
using System;
using System.Data;
using System.Xml;

namespace lormero.Negocio.Segmento.Usinagem
{
    public class clsPedidoVendaMateriaPrima : lormero.Negocio.clsPedidoVendaMateriaPrima, Interfaces.IclsPedidoVendaMateriaPrima
    {
        /// <summary>
        /// Empty string rather than null when unset, both after the parameterless constructor and
        /// when the nr_ordem_compra column is null.
        /// </summary>
        private string v_nr_ordem_compra;

        public string OrdemCompra
        {
            get { return this.v_nr_ordem_compra; }
            set { this.v_nr_ordem_compra = value; }
        }

        public clsPedidoVendaMateriaPrima()
        {
            this.v_materia_prima = new clsMateriaPrima();
            this.v_nr_ordem_compra = string.Empty;
        }

        /// <summary>
        /// The base parameterless constructor runs first; this call loads the line and its raw
        /// material once.
        /// </summary>
        public clsPedidoVendaMateriaPrima(DataRow dr)
        {
            this.Carregar(dr);
        }

        /// <summary>
        /// Replaces the base output rather than extending it: the inherited attributes are
        /// rewritten here, nr_ordem_compra is added, and the raw material is emitted through
        /// GerarXmlMateriaPrima instead of GerarXml. The cast throws InvalidCastException if
        /// MateriaPrima was set to an object that is not a clsMateriaPrima.
        /// </summary>
        public override void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_pedido_venda_materia_prima");
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", this.v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "vlr_unitario", this.v_vlr_unitario);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", this.v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "nr_ipi", this.v_nr_ipi);
            clsUtil.EscreverAtributo(writer, "nr_icms", this.v_nr_icms);
            clsUtil.EscreverAtributo(writer, "vlr_total", this.v_vlr_total);
            clsUtil.EscreverAtributo(writer, "nr_ordem_compra", this.v_nr_ordem_compra);
            ((clsMateriaPrima)this.v_materia_prima).GerarXmlMateriaPrima(writer);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Overrides the base loader in full, so the base Carregar(int) also lands here. The row
        /// must hold a non-null cd_materia_prima, since Convert.ToInt32 throws on DBNull; other
        /// null columns become MinValue or an empty string.
        /// </summary>
        protected override void Carregar(DataRow dr)
        {
            this.v_materia_prima = new clsMateriaPrima();
            this.v_materia_prima.Carregar(Convert.ToInt32(dr["cd_materia_prima"]));
            this.v_cd_pedido_venda = dr["cd_pedido_venda"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_pedido_venda"]);
            this.v_vlr_unitario = dr["vlr_unitario"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_unitario"]);
            this.v_nr_quantidade = dr["nr_quantidade"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade"]);
            this.v_nr_icms = dr["nr_icms"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_icms"]);
            this.v_nr_ipi = dr["nr_ipi"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_ipi"]);
            this.v_vlr_total = dr["vlr_total"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_total"]);
            this.v_nr_ordem_compra = dr["nr_ordem_compra"] == DBNull.Value ? string.Empty : dr["nr_ordem_compra"].ToString();
        }
    }
}
