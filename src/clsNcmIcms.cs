/*
 * Carries the ICMS settings of one record keyed by NCM code and origin and destination UF, as a
 * plain data object that the parameterless constructor builds empty and the DataRow constructor
 * fills through Carregar. GerarXml then writes it out as one XML element. Absent values are marked
 * with sentinels, not nulls: int.MinValue, decimal.MinValue, DateTime.MinValue or string.Empty,
 * both when an object starts empty and when a column holds DBNull. Each attribute name GerarXml
 * writes is a column name Carregar reads, so a row and its XML share one set of names. The
 * properties are plain get/set pairs over the fields, except ControladoSystax, which only a row
 * can set.
 */
using System;
using System.Data;
using System.Xml;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
	public class clsNcmIcms:clsBase, IclsNcmIcms
	{
	    /// <summary>
	    /// Each field backs one property. For the numeric, date and text fields, a MinValue or
	    /// string.Empty put here by a constructor or by Carregar means "no value", so readers must
	    /// test for that sentinel, because 0 is a real rate or code.
	    /// </summary>
	    private int v_cd_icms;
        private string v_ds_uf_origem;
        private string v_ds_uf_destino;
        private int v_cd_ncm;
        private int v_cd_situacao_tributaria;
        private int v_cd_icms_modalidade_base_calculo_substituicao;
        private int v_cd_icms_modalidade_base_calculo;
        private decimal v_nr_aliquota_icms;
        private decimal v_nr_aliquota_mva;
        private decimal v_nr_aliquota_reducao_base;
        private decimal v_nr_aliquota_reducao_base_ibs_cbs;
        private string v_nr_IEST;
        private decimal v_nr_aliquota_ST_outra_uf;
        private decimal v_nr_aliquota_icms_frete;
        private decimal v_nr_aliquota_adicao_base;
        /// <summary>
        /// DateTime.MinValue here means no validity date was given, both in an empty object and
        /// when the dt_validade_iva column is DBNull.
        /// </summary>
        private DateTime v_dt_validade_iva;
        private decimal v_nr_perc_icms_nao_contribuinte;
        private bool v_fg_convenio_icms_st;
        private decimal v_nr_aliquota_icms_diferencia_ST;
        private bool v_fg_entrada;
        private bool v_fg_saida;
        private decimal v_nr_aliquota_mva_excessao;
        private decimal v_nr_aliquota_reducao_base_icms_st;
        private decimal v_nr_aliquota_iva_excecao_simples_nacional;
        private decimal v_nr_aliquota_iva_simples_nacional;
        private decimal v_nr_perc_fundo_pobreza;
        /// <summary>
        /// Assigned only in the constructors and in Carregar, because ControladoSystax exposes no
        /// setter.
        /// </summary>
        private bool v_fg_controlado_systax;
        private string v_ds_base_legal;
        private string v_ds_systax_dispositivo_legal;
        private string v_ds_systax_observacoes;
        private string v_ds_systax_informacoes_adicionais;

	    public string DispositivoLegalSystax
	    {
	        get { return v_ds_systax_dispositivo_legal; }
	        set { v_ds_systax_dispositivo_legal = value; }
	    }

	    public string ObservacoesSystax
	    {
	        get { return v_ds_systax_observacoes; }
	        set { v_ds_systax_observacoes = value; }
	    }

	    public string InformacoesAdicionaisSystax
	    {
	        get { return v_ds_systax_informacoes_adicionais; }
	        set { v_ds_systax_informacoes_adicionais = value; }
	    }

	    public decimal PercentualFundoProbreza
	    {
	        get { return v_nr_perc_fundo_pobreza; }
	        set { v_nr_perc_fundo_pobreza = value; }
	    }

        public string BaseLegal
        {
            get { return v_ds_base_legal; }
            set { v_ds_base_legal = value; }
        }

        public decimal AliquotaMVAExcessao
        {
            get { return v_nr_aliquota_mva_excessao; }
            set { v_nr_aliquota_mva_excessao = value; }
        }

        public decimal AliquotaIcmsDiferenciaST
        {
            get { return v_nr_aliquota_icms_diferencia_ST; }
            set { v_nr_aliquota_icms_diferencia_ST = value; }
        }

        public bool ConvenioIcmsST
        {
            get { return v_fg_convenio_icms_st; }
            set { v_fg_convenio_icms_st = value; }
        }

        public decimal AliquotaNaoContribuinte
        {
            get { return v_nr_perc_icms_nao_contribuinte; }
            set { v_nr_perc_icms_nao_contribuinte = value; }
        }

        public decimal AliquotaAdicaoBase
        {
            get { return v_nr_aliquota_adicao_base; }
            set { v_nr_aliquota_adicao_base = value; }
        }

        public decimal AliquotaICMSFrete
        {
            get { return v_nr_aliquota_icms_frete; }
            set { v_nr_aliquota_icms_frete = value; }
        }

        /// <summary>
        /// Reads and writes v_nr_aliquota_ST_outra_uf, which Carregar fills from the
        /// nr_aliquota_ST_outra_uf column and GerarXml writes under that same name.
        /// </summary>
        public decimal AliquotaICMSOutraUF
        {
            get { return v_nr_aliquota_ST_outra_uf; }
            set { v_nr_aliquota_ST_outra_uf = value; }
        }

        /// <summary>
        /// Backed by the value of the nr_inscricao_estadual_ST column. That same name, not IEST, is
        /// the one used in the XML.
        /// </summary>
        public string IEST
        {
            get { return v_nr_IEST; }
            set { v_nr_IEST = value; }
        }

        public int CodigoIcms
        {
            get { return v_cd_icms; }
            set { v_cd_icms = value; }
        }

        public string UfOrigem
        {
            get { return v_ds_uf_origem; }
            set { v_ds_uf_origem = value; }
        }

        public string UfDestino
        {
            get { return v_ds_uf_destino; }
            set { v_ds_uf_destino = value; }
        }

        public int CodigoNcm
        {
            get { return v_cd_ncm; }
            set { v_cd_ncm = value; }
        }

        public int CodigoSituacaoTributaria
        {
            get { return v_cd_situacao_tributaria; }
            set { v_cd_situacao_tributaria = value; }
        }

        public int CodigoIcmsModalidadeBaseCalculoSubstituicao
        {
            get { return v_cd_icms_modalidade_base_calculo_substituicao; }
            set { v_cd_icms_modalidade_base_calculo_substituicao = value; }
        }

        public int CodigoIcmsModalidadeBaseCalculo
        {
            get { return v_cd_icms_modalidade_base_calculo; }
            set { v_cd_icms_modalidade_base_calculo = value; }
        }

        public decimal AliquotaIcms
        {
            get { return v_nr_aliquota_icms; }
            set { v_nr_aliquota_icms = value; }
        }

        public decimal AliquotaMva
        {
            get { return v_nr_aliquota_mva; }
            set { v_nr_aliquota_mva = value; }
        }

        public decimal AliquotaReducaoBase
        {
            get { return v_nr_aliquota_reducao_base; }
            set { v_nr_aliquota_reducao_base = value; }
        }

        public DateTime DataValidadeIva
        {
            get { return v_dt_validade_iva; }
            set { v_dt_validade_iva = value; }
        }

        public bool UtilizacaoEntrada
        {
            get { return v_fg_entrada; }
            set { v_fg_entrada = value; }
        }

        public bool UtilizacaoSaida
        {
            get { return v_fg_saida; }
            set { v_fg_saida = value; }
        }

        public decimal AliquotaReducaoBaseIcmsSt
        {
            get { return v_nr_aliquota_reducao_base_icms_st; }
            set { v_nr_aliquota_reducao_base_icms_st = value; }
        }

        public decimal AliquotaIvaExcecaoSimplesNacional
        {
            get { return v_nr_aliquota_iva_excecao_simples_nacional; }
            set { v_nr_aliquota_iva_excecao_simples_nacional = value; }
        }

        public decimal AliquotaIvaSimplesNacional
        {
            get { return v_nr_aliquota_iva_simples_nacional; }
            set { v_nr_aliquota_iva_simples_nacional = value; }
        }

        /// <summary>
        /// Read-only. The value comes from the fg_controlado_systax column in Carregar, or stays
        /// false for an object built empty. GerarXml does not write it.
        /// </summary>
        public bool ControladoSystax
        {
            get { return v_fg_controlado_systax; }
        }

	    public decimal AliquotaReducaoBaseIbsCbs
	    {
	        get { return v_nr_aliquota_reducao_base_ibs_cbs; }
	        set { v_nr_aliquota_reducao_base_ibs_cbs = value; }
	    }

	    /// <summary>
        /// Construtor da classe clsNcmIcms
        /// </summary>
	    public clsNcmIcms()
	    {
	        // The codes and rates assigned here start at their type's MinValue and the texts at
	        // string.Empty, so an object that has not been filled reads as having no values. A
	        // caller that sets only some properties leaves the rest as sentinels, and GerarXml
	        // passes those on unchanged.
	        v_cd_icms = int.MinValue;
            v_ds_uf_origem = string.Empty;
            v_ds_uf_destino = string.Empty;
            v_cd_ncm = int.MinValue;
            v_cd_situacao_tributaria = int.MinValue;
            v_cd_icms_modalidade_base_calculo_substituicao = int.MinValue;
            v_cd_icms_modalidade_base_calculo = int.MinValue;
            v_nr_aliquota_icms = decimal.MinValue;
            v_nr_aliquota_mva = decimal.MinValue;
            v_nr_aliquota_reducao_base = decimal.MinValue;
            v_nr_aliquota_reducao_base_ibs_cbs = decimal.MinValue;
            v_nr_IEST = string.Empty;
            v_nr_aliquota_ST_outra_uf = decimal.MinValue;
            v_nr_aliquota_icms_frete = decimal.MinValue;
            v_nr_aliquota_adicao_base = decimal.MinValue;
	        v_dt_validade_iva = DateTime.MinValue;
            v_nr_perc_icms_nao_contribuinte = decimal.MinValue;
            v_nr_aliquota_mva_excessao = decimal.MinValue;
            v_nr_aliquota_reducao_base_icms_st = decimal.MinValue;
            v_nr_aliquota_iva_excecao_simples_nacional = decimal.MinValue;
            v_nr_aliquota_iva_simples_nacional = decimal.MinValue;
	        // Set explicitly because ControladoSystax has no setter, so this line and Carregar are
	        // the only places that give the flag a value.
	        v_fg_controlado_systax = false;

            v_ds_base_legal = string.Empty;
            v_ds_systax_dispositivo_legal = string.Empty;
            v_ds_systax_observacoes = string.Empty;
            v_ds_systax_informacoes_adicionais = string.Empty;
	    }

        /// <summary>
        /// Construtor da classe clsNcmIcms
        /// </summary>
        /// <param name="dr">DataRow com as informações do ICMS do NCM</param>
        public clsNcmIcms(DataRow dr)
        {
            // The parameterless constructor is not chained, so every field Carregar assigns
            // depends only on the row. If the row lacks any column that Carregar names, the
            // DataRow indexer throws ArgumentException and no object is produced.
            Carregar(dr);
        }

        /// <summary>
        /// Writes the object as one element, building it only from the fields, so it can be called
        /// any number of times without changing state.
        /// </summary>
        public void GerarXml(XmlWriter writer)
		{
			// Opens and closes its own dado_icms element. The caller must therefore have the
			// writer positioned where an element is allowed, for example inside a parent element,
			// and keeps ownership of it; nothing is flushed or closed here.
			writer.WriteStartElement("dado_icms");
            // Values go to clsUtil.EscreverAtributo as they are, sentinels included, so how an
            // absent code such as int.MinValue appears in the output is decided by that helper.
            clsUtil.EscreverAtributo(writer, "cd_icms", v_cd_icms);
            clsUtil.EscreverAtributo(writer, "ds_uf_origem", v_ds_uf_origem);
            clsUtil.EscreverAtributo(writer, "ds_uf_destino", v_ds_uf_destino);
            clsUtil.EscreverAtributo(writer, "cd_ncm", v_cd_ncm);
            clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria", v_cd_situacao_tributaria);
            clsUtil.EscreverAtributo(writer, "cd_icms_modalidade_base_calculo_substituicao", v_cd_icms_modalidade_base_calculo_substituicao);
            clsUtil.EscreverAtributo(writer, "cd_icms_modalidade_base_calculo", v_cd_icms_modalidade_base_calculo);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_icms", v_nr_aliquota_icms);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_mva", v_nr_aliquota_mva);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_reducao_base", v_nr_aliquota_reducao_base);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_reducao_base_ibs_cbs", v_nr_aliquota_reducao_base_ibs_cbs);
            // The field behind IEST is written under nr_inscricao_estadual_ST, the same name
            // Carregar reads, so a row's column and its XML attribute match.
            clsUtil.EscreverAtributo(writer, "nr_inscricao_estadual_ST", v_nr_IEST);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_ST_outra_uf", v_nr_aliquota_ST_outra_uf);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_icms_frete", v_nr_aliquota_icms_frete);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_adicao_base", v_nr_aliquota_adicao_base);
            // The date goes to the helper as a DateTime, so its text format is set there;
            // DateTime.MinValue is passed when no date was loaded.
            clsUtil.EscreverAtributo(writer, "dt_validade_iva", v_dt_validade_iva);
            clsUtil.EscreverAtributo(writer, "nr_perc_icms_nao_contribuinte", v_nr_perc_icms_nao_contribuinte);
            clsUtil.EscreverAtributo(writer, "fg_convenio_icms_ST", v_fg_convenio_icms_st);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_icms_diferencia_ST", v_nr_aliquota_icms_diferencia_ST);
            clsUtil.EscreverAtributo(writer, "fg_entrada", v_fg_entrada);
            clsUtil.EscreverAtributo(writer, "fg_saida", v_fg_saida);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_mva_excessao", v_nr_aliquota_mva_excessao);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_reducao_base_icms_st", v_nr_aliquota_reducao_base_icms_st);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_iva_excecao_simples_nacional", v_nr_aliquota_iva_excecao_simples_nacional);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_iva_simples_nacional", v_nr_aliquota_iva_simples_nacional);
            clsUtil.EscreverAtributo(writer, "nr_perc_fundo_pobreza", v_nr_perc_fundo_pobreza);

            // The text attributes come after the numeric ones. Empty strings are passed for absent
            // text in the same way that sentinels are passed for numbers.
            clsUtil.EscreverAtributo(writer, "ds_base_legal", v_ds_base_legal);

            clsUtil.EscreverAtributo(writer, "ds_systax_dispositivo_legal", v_ds_systax_dispositivo_legal);
            clsUtil.EscreverAtributo(writer, "ds_systax_observacoes", v_ds_systax_observacoes);
            clsUtil.EscreverAtributo(writer, "ds_systax_informacoes_adicionais", v_ds_systax_informacoes_adicionais);
            writer.WriteEndElement();
		}

        /// <summary>
        /// Método para carregar os dados do ICMS do NCM a partir do DataRow recebido
        /// </summary>
        /// <param name="dr">Objeto DataRow com os dados a serem carregados para a classe</param>
        private void Carregar(DataRow dr)
        {
            // Each inline line compares the cell with DBNull.Value and puts the sentinel in its
            // place; otherwise Convert changes the stored type. For example, a cd_icms cell
            // holding the long 12 or the string "12" both give 12. A string that is not a number
            // throws FormatException, and a value above int.MaxValue throws OverflowException,
            // which stops the load partway.
            v_cd_icms = dr["cd_icms"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_icms"]);
            // Text cells become their ToString() form, so a cell of any type is accepted here;
            // DBNull becomes string.Empty, never null.
            v_ds_uf_origem = dr["ds_uf_origem"] == DBNull.Value ? string.Empty : dr["ds_uf_origem"].ToString();
            v_ds_uf_destino = dr["ds_uf_destino"] == DBNull.Value ? string.Empty : dr["ds_uf_destino"].ToString();
            v_cd_ncm = dr["cd_ncm"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_ncm"]);
            v_cd_situacao_tributaria = dr["cd_situacao_tributaria"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_situacao_tributaria"]);
            v_cd_icms_modalidade_base_calculo_substituicao = dr["cd_icms_modalidade_base_calculo_substituicao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_icms_modalidade_base_calculo_substituicao"]);
            v_cd_icms_modalidade_base_calculo = dr["cd_icms_modalidade_base_calculo"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_icms_modalidade_base_calculo"]);
            // Example: a nr_aliquota_icms cell of 18 gives 18m, and DBNull gives decimal.MinValue.
            // That sentinel is far from any real rate, so it must be checked before it is used in
            // a calculation.
            v_nr_aliquota_icms = dr["nr_aliquota_icms"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_aliquota_icms"]);
            v_nr_aliquota_mva = dr["nr_aliquota_mva"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_aliquota_mva"]);
            v_nr_aliquota_reducao_base = dr["nr_aliquota_reducao_base"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_aliquota_reducao_base"]);
            v_nr_aliquota_reducao_base_ibs_cbs = dr["nr_aliquota_reducao_base_ibs_cbs"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_aliquota_reducao_base_ibs_cbs"]);
            // The IEST property's value is taken from the nr_inscricao_estadual_ST column, not
            // from a column named after the property.
            v_nr_IEST = dr["nr_inscricao_estadual_ST"] == DBNull.Value ? string.Empty : dr["nr_inscricao_estadual_ST"].ToString();
            v_nr_aliquota_ST_outra_uf = dr["nr_aliquota_ST_outra_uf"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_aliquota_ST_outra_uf"]);
            // From here, several columns go through the base-class helpers CarregaDataRowDecimal
            // and CarregaDataRowBoolean instead of an inline DBNull test. What they return for
            // DBNull is defined in those helpers, not here.
            v_nr_aliquota_icms_frete = CarregaDataRowDecimal(dr, "nr_aliquota_icms_frete");
            v_nr_aliquota_adicao_base = CarregaDataRowDecimal(dr, "nr_aliquota_adicao_base");
            // Convert.ToDateTime takes a DateTime cell as it is, but parses a string cell with the
            // current culture, so the same text can read differently under different regional
            // settings.
            v_dt_validade_iva = dr["dt_validade_iva"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["dt_validade_iva"]);
            v_nr_perc_icms_nao_contribuinte = CarregaDataRowDecimal(dr, "nr_perc_icms_nao_contribuinte");
            // The column name keeps its upper-case ST, matching the attribute name GerarXml writes
            // for this flag.
            v_fg_convenio_icms_st = CarregaDataRowBoolean(dr, "fg_convenio_icms_ST");
            v_nr_aliquota_icms_diferencia_ST = CarregaDataRowDecimal(dr, "nr_aliquota_icms_diferencia_ST");
            v_fg_entrada = CarregaDataRowBoolean(dr, "fg_entrada");
            v_fg_saida = CarregaDataRowBoolean(dr, "fg_saida");
            v_nr_aliquota_mva_excessao = CarregaDataRowDecimal(dr, "nr_aliquota_mva_excessao");
            v_nr_aliquota_reducao_base_icms_st = CarregaDataRowDecimal(dr, "nr_aliquota_reducao_base_icms_st");
            // These two rates use the inline DBNull test again, so for them an absent value is
            // certainly decimal.MinValue.
            v_nr_aliquota_iva_excecao_simples_nacional = dr["nr_aliquota_iva_excecao_simples_nacional"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_aliquota_iva_excecao_simples_nacional"]);
            v_nr_aliquota_iva_simples_nacional = dr["nr_aliquota_iva_simples_nacional"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_aliquota_iva_simples_nacional"]);
            v_nr_perc_fundo_pobreza = CarregaDataRowDecimal(dr, "nr_perc_fundo_pobreza");
            // This is the only place that can set ControladoSystax to something other than false
            // after construction.
            v_fg_controlado_systax = CarregaDataRowBoolean(dr, "fg_controlado_systax");
            v_ds_base_legal = dr["ds_base_legal"] == DBNull.Value ? string.Empty : dr["ds_base_legal"].ToString();

            // The three text columns read last are also the last attributes GerarXml writes, and
            // each becomes string.Empty when DBNull.
            v_ds_systax_dispositivo_legal = dr["ds_systax_dispositivo_legal"] == DBNull.Value ? string.Empty : dr["ds_systax_dispositivo_legal"].ToString();
            v_ds_systax_observacoes = dr["ds_systax_observacoes"] == DBNull.Value ? string.Empty : dr["ds_systax_observacoes"].ToString();
            v_ds_systax_informacoes_adicionais = dr["ds_systax_informacoes_adicionais"] == DBNull.Value ? string.Empty : dr["ds_systax_informacoes_adicionais"].ToString();
        }
	}
}
