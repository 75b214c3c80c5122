/*
 * Holds one row of a points table: a band of order quantities, a band of sale-order values and a
 * number of points. Carregar fills each field from a DataRow by column name. GerarXml writes the
 * band bounds and the points as attributes of one "ponto" element, on a writer that the caller
 * supplies and keeps owning. Fields that are never loaded keep the constructor's sentinels:
 * int.MinValue for integers and -1 for decimals.
 */
using System;
using System.Data;
using System.Xml;

namespace lormero.Negocio
{
    /// <summary>
    /// Implements IclsProgramaMilhaPonto and inherits the row-reading helpers CarregaDataRowInt and
    /// CarregaDataRowDecimal from clsBase.
    /// </summary>
    [Serializable]
    public class clsProgramaMilhaPonto : clsBase, IclsProgramaMilhaPonto        
    {
        #region Variaveis.

        /// <summary>
        /// Key of the row; Carregar reads it, but GerarXml does not write it, so it does not appear
        /// in the "ponto" element.
        /// </summary>
        protected int v_cd_programa_milha_ponto;
        protected int v_nr_quantidade_pedido_faixa_inicial;
        protected int v_nr_quantidade_pedido_faixa_final;
        protected decimal v_vlr_pedido_venda_faixa_inicial;
        protected decimal v_vlr_pedido_venda_faixa_final;
        protected int v_nr_quantidade_ponto;
        
        #endregion

        #region get/set
        public int CodigoProgramaMilhaPonto
        {
            get { return v_cd_programa_milha_ponto; }
            set { v_cd_programa_milha_ponto = value; }
        }

        public int QuantidadePedidoFaixaInicial
        {
            get { return v_nr_quantidade_pedido_faixa_inicial; }
            set { v_nr_quantidade_pedido_faixa_inicial = value; }
        }

        public int QuantidadePedidoFaixaFinal
        {
            get { return v_nr_quantidade_pedido_faixa_final; }
            set { v_nr_quantidade_pedido_faixa_final = value; }
        }

        public decimal ValorPedidoVendaFaixaInicial
        {
            get { return v_vlr_pedido_venda_faixa_inicial; }
            set { v_vlr_pedido_venda_faixa_inicial = value; }
        }
        
        public decimal ValorPedidoVendaFaixaFinal
        {
            get { return v_vlr_pedido_venda_faixa_final; }
            set { v_vlr_pedido_venda_faixa_final = value; }
        }
  
        public int QuantidadePontos
        {
            get { return v_nr_quantidade_ponto; }
            set { v_nr_quantidade_ponto = value; }
        }
        #endregion

        #region Construtor
        /// <summary>
        /// Sets every field to a sentinel so that an instance never loaded can be told apart from
        /// one holding real values: -1 for the two decimal bounds and int.MinValue for the rest.
        /// </summary>
        public clsProgramaMilhaPonto()
            : base ()
        {
            v_cd_programa_milha_ponto = int.MinValue;
            v_nr_quantidade_pedido_faixa_inicial = int.MinValue;
            v_nr_quantidade_pedido_faixa_final = int.MinValue;
            v_vlr_pedido_venda_faixa_inicial = -1;
            v_vlr_pedido_venda_faixa_final = -1;
            v_nr_quantidade_ponto = int.MinValue;
        }
        #endregion

        #region Métodos Publicos
        /// <summary>
        /// Opens and closes its own element, so it can be called repeatedly inside a parent element
        /// the caller has already started; the attributes appear in the output in the order written
        /// here.
        /// </summary>
        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("ponto");

            clsUtil.EscreverAtributo(writer, "nr_quantidade_pedido_faixa_inicial", v_nr_quantidade_pedido_faixa_inicial);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_pedido_faixa_final", v_nr_quantidade_pedido_faixa_final);
            clsUtil.EscreverAtributo(writer, "vlr_pedido_venda_faixa_inicial", v_vlr_pedido_venda_faixa_inicial);
            clsUtil.EscreverAtributo(writer, "vlr_pedido_venda_faixa_final", v_vlr_pedido_venda_faixa_final);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_ponto", v_nr_quantidade_ponto);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Each column name must match the row's schema. How absent or null values are converted is
        /// left to the clsBase helpers, which are called once per field.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            v_cd_programa_milha_ponto        = clsBase.CarregaDataRowInt(dr, "cd_programa_milha_ponto");
            v_nr_quantidade_pedido_faixa_inicial = clsBase.CarregaDataRowInt(dr, "nr_quantidade_pedido_faixa_inicial");
            v_nr_quantidade_pedido_faixa_final   = clsBase.CarregaDataRowInt(dr, "nr_quantidade_pedido_faixa_final");
            v_vlr_pedido_venda_faixa_inicial     = clsBase.CarregaDataRowDecimal(dr, "vlr_pedido_venda_faixa_inicial");
            v_vlr_pedido_venda_faixa_final       = clsBase.CarregaDataRowDecimal(dr, "vlr_pedido_venda_faixa_final");
            v_nr_quantidade_ponto                = clsBase.CarregaDataRowInt(dr, "nr_quantidade_ponto");
        }
        #endregion
    }
}
