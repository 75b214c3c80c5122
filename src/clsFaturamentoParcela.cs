/*
 * Holds one instalment's fields, which are filled either by the DataRow constructor through
 * Carregar or by the property setters. GerarXml then writes them as one element to an XmlWriter
 * supplied by the caller.
 */
using System;
using System.Data;
using System.Xml;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// One instalment of a billing: its number (the invoice's duplicate number), due date and value.
    /// Written into the billing's XML as dado_faturamento_parcela and read back from its rows.
    /// </summary>
    [Serializable]
    public class clsFaturamentoParcela : clsBase, IclsFaturamentoParcela
    {
        protected int v_cd_faturamento_parcela;
        protected int v_cd_faturamento;
        protected decimal v_vlr_parcela;
        protected DateTime v_dt_parcela;
        protected string v_nr_nota_fiscal;

        public clsFaturamentoParcela()
        {
            // The MinValue sentinels for numbers and dates, and an empty string for the note
            // number, mark fields that have not been assigned.
            v_cd_faturamento_parcela = int.MinValue;
            v_cd_faturamento = int.MinValue;
            v_vlr_parcela = decimal.MinValue;
            v_dt_parcela = DateTime.MinValue;
            v_nr_nota_fiscal = string.Empty;
        }

        /// <summary>
        /// The sentinel defaults are never set on this path, because every field comes straight
        /// from the row's columns.
        /// </summary>
        public clsFaturamentoParcela(DataRow dr)
        {
            Carregar(dr);
        }

        public int CodigoFaturamentoParcela
        {
            get { return v_cd_faturamento_parcela; }
            set { v_cd_faturamento_parcela = value; }
        }

        public int CodigoFaturamento
        {
            get { return v_cd_faturamento; }
            set { v_cd_faturamento = value; }
        }

        public decimal ValorParcela
        {
            get { return v_vlr_parcela; }
            set { v_vlr_parcela = value; }
        }

        public DateTime DataParcela
        {
            get { return v_dt_parcela; }
            set { v_dt_parcela = value; }
        }

        public string NumeroNotaFiscal
        {
            get { return v_nr_nota_fiscal; }
            set { v_nr_nota_fiscal = value; }
        }

        protected void Carregar(DataRow dr)
        {
            // Reads five columns, one per field. cd_faturamento_parcela is loaded here, although
            // GerarXml does not write it.
            v_cd_faturamento_parcela = clsBase.CarregaDataRowInt(dr, "cd_faturamento_parcela");
            v_cd_faturamento = clsBase.CarregaDataRowInt(dr, "cd_faturamento");
            v_vlr_parcela = clsBase.CarregaDataRowDecimal(dr, "vlr_parcela");
            v_dt_parcela = clsBase.CarregaDataRowDateTime(dr, "dt_parcela");
            v_nr_nota_fiscal = clsBase.CarregaDataRowString(dr, "nr_nota_fiscal");
        }

        public void GerarXml(XmlWriter writer)
        {
            // The start and end are paired within this call, so each call appends one complete
            // child element wherever the writer currently is.
            writer.WriteStartElement("dado_faturamento_parcela");
            // Only four attributes are written, and the instalment's own code stays out of the
            // element.
            clsUtil.EscreverAtributo(writer, "cd_faturamento", v_cd_faturamento);
            clsUtil.EscreverAtributo(writer, "vlr_parcela", v_vlr_parcela);
            clsUtil.EscreverAtributo(writer, "dt_parcela", v_dt_parcela);
            clsUtil.EscreverAtributo(writer, "nr_nota_fiscal", v_nr_nota_fiscal);
            writer.WriteEndElement();
        }
    }
}
