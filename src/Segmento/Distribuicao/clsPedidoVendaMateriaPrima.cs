/*
 * Extends the base sales-order raw-material line with a purchase-order number, filled from a
 * DataRow and written back out as XML. Carregar replaces the raw-material object, loads it by its
 * own code, and fills each numeric field from its column, using Int32.MinValue or Decimal.MinValue
 * where the column is DBNull. GerarXml writes those fields as attributes of one element and then
 * lets the raw material write its own XML inside that element.
 */
using System;
using System.Data;
using System.Xml;
using lormero.AcessoDados;
namespace lormero.Negocio.Segmento.Distribuicao
{
    public class clsPedidoVendaMateriaPrima : lormero.Negocio.clsPedidoVendaMateriaPrima, lormero.Negocio.Interfaces.IclsPedidoVendaMateriaPrima
    {
        #region Variáveis

        /// <summary>
        /// Purchase-order number; after either constructor it is String.Empty rather than null when
        /// no value is known, because Carregar maps DBNull to String.Empty.
        /// </summary>
        private string v_nr_ordem_compra;

        #endregion

        #region Propriedades
        public string OrdemCompra
        {
            get { return v_nr_ordem_compra; }
            set { v_nr_ordem_compra = value; }
        }

        #endregion

        #region Construtores

        public clsPedidoVendaMateriaPrima()
        {
            // GerarXml casts v_materia_prima to clsMateriaPrima, so it must hold that type before
            // XML is generated.
            v_materia_prima = new clsMateriaPrima();
            v_nr_ordem_compra = String.Empty;
        }

        public clsPedidoVendaMateriaPrima(DataRow dr)
        {
            // No defaults are set here because Carregar creates the raw material and assigns every
            // field declared in this class.
            Carregar(dr);
        }

        #endregion

        #region Métodos Públicos
        public override void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_pedido_venda_materia_prima");

            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "vlr_unitario", v_vlr_unitario);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "nr_ipi", v_nr_ipi);
            clsUtil.EscreverAtributo(writer, "nr_icms", v_nr_icms);
            clsUtil.EscreverAtributo(writer, "vlr_total", v_vlr_total);
            clsUtil.EscreverAtributo(writer, "nr_ordem_compra", v_nr_ordem_compra);
            ((clsMateriaPrima)v_materia_prima).GerarXmlMateriaPrima(writer);
            // The element is closed only after the raw material has written its XML, so that
            // output ends up nested inside dado_pedido_venda_materia_prima.
            writer.WriteEndElement();
        }
        #endregion

        #region Métodos Privados
        protected override void Carregar(DataRow dr)
        {
            v_materia_prima = new clsMateriaPrima();
            // cd_materia_prima is converted without a DBNull check, so the row must carry a
            // non-null raw-material code or Convert.ToInt32 throws.
            v_materia_prima.Carregar(Convert.ToInt32(dr["cd_materia_prima"]));
            // DBNull becomes the MinValue sentinel for the field's type; the columns below follow
            // the same pattern.
            v_cd_pedido_venda = dr["cd_pedido_venda"] == System.DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_pedido_venda"]);
            v_vlr_unitario = dr["vlr_unitario"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_unitario"]);
            v_nr_quantidade = dr["nr_quantidade"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade"]);
            v_nr_icms = dr["nr_icms"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["nr_icms"]);
            v_nr_ipi = dr["nr_ipi"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["nr_ipi"]);
            v_vlr_total = dr["vlr_total"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_total"]);
            v_nr_ordem_compra = dr["nr_ordem_compra"] == System.DBNull.Value ? string.Empty : dr["nr_ordem_compra"].ToString();
        }
        #endregion

    }
}
