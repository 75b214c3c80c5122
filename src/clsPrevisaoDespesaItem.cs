/*
 * Holds one expense forecast line: an account, a year and a cost center, with a planned amount for
 * each of the twelve months. Every field starts at its type's MinValue, which serves as the unset
 * value, and the properties read and write the fields directly with no checks. GerarXML appends
 * the line as a single dado_previsao element to a writer the caller supplies, so several items can
 * be written into one document.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public class clsPrevisaoDespesaItem : clsBase, IclsPrevisaoDespesaItem
    {
        private int v_cd_previsao_despesa;
        private int v_cd_conta_contabil;
        private int v_nr_ano;
        private int v_cd_centro_custo;
        /// <summary>
        /// Planned amounts, one per month from jan to dez. Each field maps to the vlr_previsto_
        /// attribute with the same suffix in GerarXML.
        /// </summary>
        private decimal v_vlr_previsto_jan;
        private decimal v_vlr_previsto_fev;
        private decimal v_vlr_previsto_mar;
        private decimal v_vlr_previsto_abr;
        private decimal v_vlr_previsto_mai;
        private decimal v_vlr_previsto_jun;
        private decimal v_vlr_previsto_jul;
        private decimal v_vlr_previsto_ago;
        private decimal v_vlr_previsto_set;
        private decimal v_vlr_previsto_out;
        private decimal v_vlr_previsto_nov;
        private decimal v_vlr_previsto_dez;

        /// <summary>
        /// Sets all sixteen fields to MinValue, with the cost center assigned last. An item written
        /// out before any property is set passes MinValue for every attribute to
        /// clsUtil.EscreverAtributo.
        /// </summary>
        public clsPrevisaoDespesaItem()
		{
            v_cd_previsao_despesa = Int32.MinValue;
            v_cd_conta_contabil = Int32.MinValue;
            v_nr_ano = Int32.MinValue;
            v_vlr_previsto_jan = Decimal.MinValue;
            v_vlr_previsto_fev = Decimal.MinValue;
            v_vlr_previsto_mar = Decimal.MinValue;
            v_vlr_previsto_abr = Decimal.MinValue;
            v_vlr_previsto_mai = Decimal.MinValue;
            v_vlr_previsto_jun = Decimal.MinValue;
            v_vlr_previsto_jul = Decimal.MinValue;
            v_vlr_previsto_ago = Decimal.MinValue;
            v_vlr_previsto_set = Decimal.MinValue;
            v_vlr_previsto_out = Decimal.MinValue;
            v_vlr_previsto_nov = Decimal.MinValue;
            v_vlr_previsto_dez = Decimal.MinValue;
            v_cd_centro_custo = Int32.MinValue;
		}

        /// <summary>
        /// Written as the cd_previsao_despesa attribute.
        /// </summary>
        public int CodigoPrevisao
        {
            get { return v_cd_previsao_despesa; }
            set { v_cd_previsao_despesa = value; }
        }	

        public int ContaContabil
        {
            get { return v_cd_conta_contabil; }
            set { v_cd_conta_contabil = value; }
        }	

        /// <summary>
        /// All twelve monthly properties follow this pattern. Each is a plain read and write of one
        /// month field, with no rounding or range check, so a negative or MinValue amount reaches
        /// GerarXML as it is.
        /// </summary>
        public decimal PrevisaoJaneiro
        {
            get { return v_vlr_previsto_jan; }
            set { v_vlr_previsto_jan = value; }
        }

        public decimal PrevisaoFevereiro
        {
            get { return v_vlr_previsto_fev; }
            set { v_vlr_previsto_fev = value; }
        }

        public decimal PrevisaoMarco
        {
            get { return v_vlr_previsto_mar; }
            set { v_vlr_previsto_mar = value; }
        }

        public decimal PrevisaoAbril
        {
            get { return v_vlr_previsto_abr; }
            set { v_vlr_previsto_abr = value; }
        }

        public decimal PrevisaoMaio
        {
            get { return v_vlr_previsto_mai; }
            set { v_vlr_previsto_mai = value; }
        }

        public decimal PrevisaoJunho
        {
            get { return v_vlr_previsto_jun; }
            set { v_vlr_previsto_jun = value; }
        }

        public decimal PrevisaoJulho
        {
            get { return v_vlr_previsto_jul; }
            set { v_vlr_previsto_jul = value; }
        }

        public decimal PrevisaoAgosto
        {
            get { return v_vlr_previsto_ago; }
            set { v_vlr_previsto_ago = value; }
        }

        public decimal PrevisaoSetembro
        {
            get { return v_vlr_previsto_set; }
            set { v_vlr_previsto_set = value; }
        }

        public decimal PrevisaoOutubro
        {
            get { return v_vlr_previsto_out; }
            set { v_vlr_previsto_out = value; }
        }

        public decimal PrevisaoNovembro
        {
            get { return v_vlr_previsto_nov; }
            set { v_vlr_previsto_nov = value; }
        }

        public decimal PrevisaoDezembro
        {
            get { return v_vlr_previsto_dez; }
            set { v_vlr_previsto_dez = value; }
        }

        /// <summary>
        /// Year of the forecast; it stays at Int32.MinValue unless it is set.
        /// </summary>
        public int Ano
        {
            get { return v_nr_ano; }
            set { v_nr_ano = value; }
        }

        /// <summary>
        /// Cost center code, written as the last attribute of dado_previsao.
        /// </summary>
        public int CentroCusto
        {
            get { return v_cd_centro_custo; }
            set { v_cd_centro_custo = value; }
        }
        
        /// <summary>
        /// Writes only the start and end of its own dado_previsao element. It does not open or
        /// close any enclosing element or the writer, so the caller owns both. Attributes always
        /// follow a fixed order: the two codes, the year, the twelve months from January to
        /// December, and then the cost center. Every attribute is passed through
        /// clsUtil.EscreverAtributo whether or not the matching property was set.
        /// </summary>
        public void GerarXML(XmlWriter writer)
        {
            writer.WriteStartElement("dado_previsao");
            clsUtil.EscreverAtributo(writer, "cd_previsao_despesa", this.v_cd_previsao_despesa);
            clsUtil.EscreverAtributo(writer, "cd_conta_contabil", this.v_cd_conta_contabil);
            clsUtil.EscreverAtributo(writer, "nr_ano", this.v_nr_ano);
            clsUtil.EscreverAtributo(writer, "vlr_previsto_jan", this.v_vlr_previsto_jan);
            clsUtil.EscreverAtributo(writer, "vlr_previsto_fev", this.v_vlr_previsto_fev);
            clsUtil.EscreverAtributo(writer, "vlr_previsto_mar", this.v_vlr_previsto_mar);
            clsUtil.EscreverAtributo(writer, "vlr_previsto_abr", this.v_vlr_previsto_abr);
            clsUtil.EscreverAtributo(writer, "vlr_previsto_mai", this.v_vlr_previsto_mai);
            clsUtil.EscreverAtributo(writer, "vlr_previsto_jun", this.v_vlr_previsto_jun);
            clsUtil.EscreverAtributo(writer, "vlr_previsto_jul", this.v_vlr_previsto_jul);
            clsUtil.EscreverAtributo(writer, "vlr_previsto_ago", this.v_vlr_previsto_ago);
            clsUtil.EscreverAtributo(writer, "vlr_previsto_set", this.v_vlr_previsto_set);
            clsUtil.EscreverAtributo(writer, "vlr_previsto_out", this.v_vlr_previsto_out);
            clsUtil.EscreverAtributo(writer, "vlr_previsto_nov", this.v_vlr_previsto_nov);
            clsUtil.EscreverAtributo(writer, "vlr_previsto_dez", this.v_vlr_previsto_dez);
            clsUtil.EscreverAtributo(writer, "cd_centro_custo", this.v_cd_centro_custo);
            writer.WriteEndElement();
        }
    }
}
