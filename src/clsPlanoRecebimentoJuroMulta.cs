/*
 * Represents one late-payment band of a proposal's payment plan: an order number, a range of
 * overdue periods from initial to final, and the fine and interest percentages for that range.
 * Every field starts at int.MinValue or decimal.MinValue, which Carregar does not reset for
 * columns it reads. Carregar fills it from one DataRow through the clsBase helpers, and GerarXml
 * writes it as a juromulta element.
 */
using System;
using System.Data;
using System.Xml;

namespace lormero.Negocio
{
    /// <summary>
    /// Classe de manipulação das taxas do plano de recebimento de uma proposta
    /// </summary>
    [Serializable()]
    public class clsPlanoRecebimentoJuroMulta : clsBase, IclsPlanoRecebimentoJuroMulta
    {
        #region Atributos
        /// <summary>
        /// Order of this band among the plan's bands, written as nr_ordem.
        /// </summary>
        protected int v_nr_ordem;
        protected int v_nr_periodo_atraso_inicial;
        protected int v_nr_periodo_atraso_final;
        protected decimal v_nr_percentual_multa;
        protected decimal v_nr_percentual_juro;
        #endregion

        #region Construtores
        public clsPlanoRecebimentoJuroMulta()
        {
            this.v_nr_ordem = int.MinValue;
            this.v_nr_periodo_atraso_inicial = int.MinValue;
            this.v_nr_periodo_atraso_final = int.MinValue;
            this.v_nr_percentual_multa = decimal.MinValue;
            this.v_nr_percentual_juro = decimal.MinValue;

        }
        #endregion

        #region Propriedades
        public int Ordem
        {
            set { this.v_nr_ordem = value; }
            get { return this.v_nr_ordem; }
        }

        public int PeriodoAtrasoInicial
        {
            set { this.v_nr_periodo_atraso_inicial = value; }
            get { return this.v_nr_periodo_atraso_inicial; }
        }

        public int PeriodoAtrasoFinal
        {
            set { this.v_nr_periodo_atraso_final = value; }
            get { return this.v_nr_periodo_atraso_final; }
        }

        public decimal PercentualMulta
        {
            set { this.v_nr_percentual_multa = value; }
            get { return this.v_nr_percentual_multa; }
        }

        public decimal PercentualJuros
        {
            set { this.v_nr_percentual_juro = value; }
            get { return this.v_nr_percentual_juro; }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Writes one self-closing juromulta element with its five attributes on a writer the
        /// caller owns; the caller provides the parent element.
        /// </summary>
        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("juromulta");

            clsUtil.EscreverAtributo(writer, "nr_ordem", this.v_nr_ordem);
            clsUtil.EscreverAtributo(writer, "nr_periodo_atraso_inicial", this.v_nr_periodo_atraso_inicial);
            clsUtil.EscreverAtributo(writer, "nr_periodo_atraso_final", this.v_nr_periodo_atraso_final);
            clsUtil.EscreverAtributo(writer, "nr_percentual_multa", this.v_nr_percentual_multa);
            clsUtil.EscreverAtributo(writer, "nr_percentual_juro", this.v_nr_percentual_juro);

            writer.WriteEndElement();
        }

        /// <summary>
        /// All five columns are read on every call, with no Columns.Contains check, so the row's
        /// table must define every one of them.
        /// </summary>
        public virtual void Carregar(DataRow dr)
        {
            this.v_nr_ordem = CarregaDataRowInt(dr, "nr_ordem"); 
            this.v_nr_periodo_atraso_inicial = CarregaDataRowInt(dr, "nr_periodo_atraso_inicial");
            this.v_nr_periodo_atraso_final = CarregaDataRowInt(dr, "nr_periodo_atraso_final");
            this.v_nr_percentual_multa = CarregaDataRowDecimal(dr, "nr_percentual_multa");
            this.v_nr_percentual_juro = CarregaDataRowDecimal(dr, "nr_percentual_juro");
            
        }
        #endregion
    }
}
