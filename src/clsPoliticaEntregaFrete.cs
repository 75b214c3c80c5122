/*
 * Holds one freight rule with two bands, plus an order number: a value band (start, end, freight)
 * and a quantity band with its own freight. Carregar fills the fields from a DataRow, and GerarXml
 * writes them back as attributes of one frete element. The column names and attribute names match,
 * so the two stay aligned. Both go through helpers on clsBase and clsUtil, and the class stores
 * band limits as given, with no check that a start lies below its end.
 */
namespace lormero.Negocio
{
    using System;
    using System.Xml;
    using System.Data;

    [Serializable]
    public class clsPoliticaEntregaFrete : clsBase, IclsPoliticaEntregaFrete
    {
        protected int v_nr_ordem;
        protected decimal v_vlr_faixa_inicial;
        protected decimal v_vlr_faixa_final;
        protected decimal v_vlr_frete;
        protected decimal v_vlr_faixa_inicial_qtde;
        protected decimal v_vlr_faixa_final_qtde;
        protected decimal v_vlr_frete_qtde;

        public clsPoliticaEntregaFrete()
        {
            // Every field starts at its type's MinValue, so a field that was never set holds
            // MinValue rather than zero and can be told apart from a real zero freight.
            v_nr_ordem = Int32.MinValue;
            v_vlr_faixa_inicial = Decimal.MinValue;
            v_vlr_faixa_final = Decimal.MinValue;
            v_vlr_frete = Decimal.MinValue;
            v_vlr_faixa_inicial_qtde = Decimal.MinValue;
            v_vlr_faixa_final_qtde = Decimal.MinValue;
            v_vlr_frete_qtde = Decimal.MinValue;
        }
        
        #region métodos de acesso
        public int Ordem
        {
            get => v_nr_ordem;
            set => v_nr_ordem = value;
        }

        public decimal ValorFaixaInicial
        {
            get => v_vlr_faixa_inicial;
            set => v_vlr_faixa_inicial = value;
        }

        public decimal ValorFaixaFinal
        {
            get => v_vlr_faixa_final;
            set => v_vlr_faixa_final = value;
        }

        public decimal ValorFrete
        {
            get => v_vlr_frete;
            set => v_vlr_frete = value;
        }

        public decimal ValorFaixaInicialQtde
        {
            get => v_vlr_faixa_inicial_qtde;
            set => v_vlr_faixa_inicial_qtde = value;
        }

        public decimal ValorFaixaFinalQtde
        {
            get => v_vlr_faixa_final_qtde;
            set => v_vlr_faixa_final_qtde = value;
        }

        public decimal ValorFreteQtde
        {
            get => v_vlr_frete_qtde;
            set => v_vlr_frete_qtde = value;
        }
        #endregion

        /// <summary>
        /// Writes one frete element whose attribute names match the column names read in Carregar.
        /// The caller owns the writer and must have it where a child element is allowed, and the
        /// element is closed here before returning.
        /// </summary>
        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("frete");
            clsUtil.EscreverAtributo(writer, "nr_ordem", v_nr_ordem);
            clsUtil.EscreverAtributo(writer, "vlr_faixa_inicial", v_vlr_faixa_inicial);
            clsUtil.EscreverAtributo(writer, "vlr_faixa_final", v_vlr_faixa_final);
            clsUtil.EscreverAtributo(writer, "vlr_frete", v_vlr_frete);

            clsUtil.EscreverAtributo(writer, "vlr_faixa_inicial_qtde", v_vlr_faixa_inicial_qtde);
            clsUtil.EscreverAtributo(writer, "vlr_faixa_final_qtde", v_vlr_faixa_final_qtde);
            clsUtil.EscreverAtributo(writer, "vlr_frete_qtde", v_vlr_frete_qtde);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Overwrites every field from the named columns of dr, replacing the MinValue defaults;
        /// column lookup and conversion are left to the clsBase helpers.
        /// </summary>
        public virtual void Carregar(DataRow dr)
        {
            v_nr_ordem = CarregaDataRowInt(dr, "nr_ordem");
            v_vlr_faixa_inicial = CarregaDataRowDecimal(dr, "vlr_faixa_inicial");
            v_vlr_faixa_final = CarregaDataRowDecimal(dr, "vlr_faixa_final");
            v_vlr_frete = CarregaDataRowDecimal(dr, "vlr_frete");
            v_vlr_faixa_inicial_qtde = CarregaDataRowDecimal(dr, "vlr_faixa_inicial_qtde");
            v_vlr_faixa_final_qtde = CarregaDataRowDecimal(dr, "vlr_faixa_final_qtde");
            v_vlr_frete_qtde = CarregaDataRowDecimal(dr, "vlr_frete_qtde");
        }
    }
}
