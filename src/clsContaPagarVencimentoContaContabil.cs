/*
 * Holds one row that links a payable installment to an accounting account, with its amount and
 * installment number. The row is filled either with sentinel values or from a DataRow, and is
 * written out as a single XML element. Carregar reads the same column names that GerarXml uses as
 * attribute names, so a row that is loaded and then serialized keeps its keys.
 */
using System;
using System.Data;
using System.Xml;

namespace lormero.Negocio
{
    [Serializable]
    public class clsContaPagarVencimentoContaContabil : clsBase
    {
        private Int32 v_cd_conta_contabil;
        private Decimal v_nr_valor_parcela_conta_contabil;
        private Int32 v_nr_numero_parcela;
        private Int32 v_cd_conta_pagar_parcela;


        public Int32 CodigoParcela
        {
            get { return v_cd_conta_pagar_parcela; }
            set { v_cd_conta_pagar_parcela = value; }
        }

        public Int32 CodigoConta
        {
            get { return v_cd_conta_contabil; }
            set { v_cd_conta_contabil = value; }
        }

        public Decimal ValorParcela
        {
            get { return v_nr_valor_parcela_conta_contabil; }
            set { v_nr_valor_parcela_conta_contabil = value; }
        }

        public Int32 NumeroParcela
        {
            get { return v_nr_numero_parcela; }
            set { v_nr_numero_parcela = value; }
        }

        /// <summary>
        /// The parameterless form marks the account, amount and installment number as unset with
        /// MinValue. The installment code is not assigned here and keeps its default of 0.
        /// </summary>
        public clsContaPagarVencimentoContaContabil()
        {
            v_cd_conta_contabil = Int32.MinValue;
            v_nr_valor_parcela_conta_contabil = Decimal.MinValue;
            v_nr_numero_parcela = Int32.MinValue;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so every value comes from Carregar
        /// alone.
        /// </summary>
        public clsContaPagarVencimentoContaContabil(DataRow dr)
        {
            Carregar(dr);
        }

        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_conta_pagar_parcela_conta_contabil");
            clsUtil.EscreverAtributo(writer, "cd_conta_pagar_parcela", v_cd_conta_pagar_parcela);
            clsUtil.EscreverAtributo(writer, "cd_conta_contabil", v_cd_conta_contabil);
            clsUtil.EscreverAtributo(writer, "nr_valor_conta_contabil", v_nr_valor_parcela_conta_contabil);
            clsUtil.EscreverAtributo(writer, "nr_parcela", v_nr_numero_parcela);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Each of the four columns must exist in the row's table, or the DataRow indexer throws. A
        /// DBNull column becomes MinValue, and a value that Convert cannot turn into the target
        /// type throws.
        /// </summary>
        private void Carregar(DataRow dr)
        {
            v_cd_conta_pagar_parcela = dr["cd_conta_pagar_parcela"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_conta_pagar_parcela"]);
            v_cd_conta_contabil = dr["cd_conta_contabil"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_conta_contabil"]);
            v_nr_valor_parcela_conta_contabil = dr["nr_valor_conta_contabil"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["nr_valor_conta_contabil"]);
            v_nr_numero_parcela = dr["nr_parcela"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["nr_parcela"]);
        }
    }
}
