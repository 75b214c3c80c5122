/*
 * Holds one ICMS exception rule that ties an operação fiscal, an NCM code and a situação
 * tributária together, along with the regime, activity type and base-reduction flag read with it.
 * An instance is filled either through the three settable codes or all at once from a DataRow, and
 * GerarXml then writes it as a single element into a writer the caller owns. The number,
 * description, regime, activity and flag values have no setters, so only the DataRow constructor
 * ever fills them.
 */
using lormero.Negocio.Interfaces;
using System.Data;
using System.Xml;

namespace lormero.Negocio
{
    public class clsOperacaoFiscalExcessaoICMS : clsBase, IclsOperacaoFiscalExcessaoICMS
    {
        #region Variáveis

        protected int v_cd_operacao_fiscal;
        protected int v_cd_ncm;
        protected int v_cd_situacao_tributaria;
        protected string v_nr_situacao_tributaria;
        protected string v_ds_situacao_tributaria;

        protected string v_ds_regime_tributario;
        protected string v_ds_tipo_atividade;
        protected bool v_fg_reduz_bcicms_independente_cst;

        #endregion Variáveis

        #region Propriedades

        public int CodigoOperacaoFiscal
        {
            get { return v_cd_operacao_fiscal; }
            set { v_cd_operacao_fiscal = value; }
        }

        public int CodigoNCM
        {
            get { return v_cd_ncm; }
            set { v_cd_ncm = value; }
        }

        public int CodigoSituacaoTributaria
        {
            get { return v_cd_situacao_tributaria; }
            set { v_cd_situacao_tributaria = value; }
        }

        public string NumeroSituacaoTributaria
        {
            get { return v_nr_situacao_tributaria; }
        }

        public string DescricaoSituacaoTributaria
        {
            get { return v_ds_situacao_tributaria; }
        }

        public string RegimeTributario
        {
            get { return v_ds_regime_tributario; }
        }

        public string TipoAtividade
        {
            get { return v_ds_tipo_atividade; }
        }

        public bool ReduzBCICMSIndependenteCST
        {
            get { return v_fg_reduz_bcicms_independente_cst; }
        }

        #endregion Propriedades

        #region Construtores

        /// <summary>
        /// The three codes start at int.MinValue and the two situação strings at empty. Regime and
        /// activity stay null and the reduction flag stays false, because nothing is loaded here.
        /// </summary>
        public clsOperacaoFiscalExcessaoICMS()
        {
            this.v_cd_operacao_fiscal = int.MinValue;
            this.v_cd_ncm = int.MinValue;
            this.v_cd_situacao_tributaria = int.MinValue;
            this.v_nr_situacao_tributaria = string.Empty;
            this.v_ds_situacao_tributaria = string.Empty;
        }

        public clsOperacaoFiscalExcessaoICMS(DataRow dr)
        {
            Carregar(dr);
        }

        #endregion Construtores

        #region Metodos
        /// <summary>
        /// Writes one "excessao_icms" element with six attributes. The caller must have the writer
        /// positioned where an element may start, and the writer stays open afterwards. The
        /// situação number and description are loaded but are not among the attributes written.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("excessao_icms");

            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", this.v_cd_operacao_fiscal);
            clsUtil.EscreverAtributo(writer, "cd_ncm", this.v_cd_ncm);
            clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria", this.v_cd_situacao_tributaria);
            clsUtil.EscreverAtributo(writer, "ds_regime_tributario", this.v_ds_regime_tributario);
            clsUtil.EscreverAtributo(writer, "ds_tipo_atividade", this.v_ds_tipo_atividade);
            clsUtil.EscreverAtributo(writer, "fg_reduz_bcicms_independente_cst", this.v_fg_reduz_bcicms_independente_cst);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Each column is read through the clsBase loader for its type, so the row must carry all
        /// eight named columns.
        /// </summary>
        private void Carregar(DataRow dr)
        {
            this.v_cd_operacao_fiscal = clsBase.CarregaDataRowInt(dr, "cd_operacao_fiscal");
            this.v_cd_ncm = clsBase.CarregaDataRowInt(dr, "cd_ncm");
            this.v_cd_situacao_tributaria = clsBase.CarregaDataRowInt(dr, "cd_situacao_tributaria");
            this.v_nr_situacao_tributaria = clsBase.CarregaDataRowString(dr, "nr_situacao_tributaria");
            this.v_ds_situacao_tributaria = clsBase.CarregaDataRowString(dr, "ds_situacao_tributaria");
            this.v_ds_regime_tributario = clsBase.CarregaDataRowString(dr, "ds_regime_tributario");
            this.v_ds_tipo_atividade = clsBase.CarregaDataRowString(dr, "ds_tipo_atividade");
            this.v_fg_reduz_bcicms_independente_cst = clsBase.CarregaDataRowBoolean(dr, "fg_reduz_bcicms_independente_cst");
        }

        #endregion Metodos
    }
}
