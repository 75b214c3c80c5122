namespace lormero.Negocio.Segmento.Tinta
{
    #region USING
    using System;
    using System.Data;
    using System.Xml;
    using lormero.Negocio.Interfaces;
    #endregion

    /// <summary>
    /// Classe para os dados do pedido de venda matéria-prima do segmento tinta
    /// </summary>
    public class clsPedidoVendaMateriaPrima : lormero.Negocio.clsPedidoVendaMateriaPrima, IclsPedidoVendaMateriaPrima
    {
        #region PROPRIEDADES PÚBLICAS
        private string v_nr_ordem_compra;

        public string OrdemCompra
        {
            get { return this.v_nr_ordem_compra; }
            set { this.v_nr_ordem_compra = value; }
        } 
        #endregion

        #region CONSTRUTORES
        /// <summary>
        /// Both constructors leave v_materia_prima holding a clsMateriaPrima, and the cast in
        /// GerarXml depends on that.
        /// </summary>
        public clsPedidoVendaMateriaPrima()
        {
            this.v_materia_prima = new clsMateriaPrima();

            this.v_nr_ordem_compra = String.Empty;
        }

        /// <summary>
        /// No defaults are set here. Every field, the purchase-order number included, comes from
        /// Carregar.
        /// </summary>
        public clsPedidoVendaMateriaPrima(DataRow dr)
        {
            this.Carregar(dr);
        }  
        #endregion

        #region MÉTODOS
        /// <summary>
        /// Gera o xml dos dados de pedido de venda de matéria-prima
        /// </summary>
        /// <param name="writer">the <see cref="XmlWriter"/> para receber os dados</param>
        public override void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_pedido_venda_materia_prima");

            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", this.v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "vlr_unitario", this.v_vlr_unitario);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", this.v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "nr_ipi", this.v_nr_ipi);
            clsUtil.EscreverAtributo(writer, "nr_icms", this.v_nr_icms);
            clsUtil.EscreverAtributo(writer, "vlr_total", this.v_vlr_total);
            // nr_ordem_compra is the attribute this segment adds. The raw-material element is
            // written nested inside this one, after all the attributes.
            clsUtil.EscreverAtributo(writer, "nr_ordem_compra", this.v_nr_ordem_compra);

            ((clsMateriaPrima)this.v_materia_prima).GerarXmlMateriaPrima(writer);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Carrega os dados do pedido de venda matéria-prima a partir de um DataRow
        /// </summary>
        /// <param name="dr">the <see cref="DataRow"/> com os dados que serão carregados para o objeto</param>
        protected override void Carregar(DataRow dr)
        {
            this.v_materia_prima = new clsMateriaPrima();
            // cd_materia_prima has no DBNull check, so a null value makes Convert.ToInt32 throw
            // InvalidCastException. Every row must name a raw material. A new clsMateriaPrima is
            // created first so a reload never keeps the previous material.
            this.v_materia_prima.Carregar(Convert.ToInt32(dr["cd_materia_prima"]));
            // Null numeric columns become int.MinValue or decimal.MinValue rather than zero, so a
            // missing quantity or tax rate is not mistaken for 0.
            this.v_cd_pedido_venda = dr["cd_pedido_venda"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_pedido_venda"]);
            this.v_vlr_unitario = dr["vlr_unitario"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_unitario"]);
            this.v_nr_quantidade = dr["nr_quantidade"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade"]);
            this.v_nr_icms = dr["nr_icms"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_icms"]);
            this.v_nr_ipi = dr["nr_ipi"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_ipi"]);
            this.v_vlr_total = dr["vlr_total"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_total"]);
            // A null purchase-order number becomes an empty string, the same as the parameterless
            // constructor.
            this.v_nr_ordem_compra = dr["nr_ordem_compra"] == DBNull.Value ? string.Empty : dr["nr_ordem_compra"].ToString();
        }

        #endregion
    }
}
