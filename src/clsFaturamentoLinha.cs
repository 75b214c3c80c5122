/*
 * Holds one billing line as a flat set of tax and amount fields. The parameterless constructor
 * fills most of them with int.MinValue, decimal.MinValue or an empty string as a no-value marker.
 * The DataRow constructor fills them through Carregar, and GerarXml writes them out as one
 * dado_faturamento_linha element. Each public property only reads or writes its backing field, so
 * no amount, base or rate is derived here: ICMS, IPI, PIS, COFINS, ISS, retention and IBS/CBS/IS
 * values arrive already computed. GerarXml hands the raw fields to clsUtil.EscreverAtributo and
 * turns the marker into 0 for only three of them.
 */
using System;
using System.Data;
using System.Xml;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// The fields declared in this class are all int, decimal, bool or string, so every value,
    /// including the no-value markers, travels with the object when it is serialized.
    /// </summary>
    [Serializable]
    public class clsFaturamentoLinha : clsBase, IclsFaturamentoLinha
    {
        #region ICMS Pobreza
        /// <summary>
        /// The ten fields of this region are private, so subclasses reach them only through the
        /// properties below. The parameterless constructor sets all ten to decimal.MinValue.
        /// Carregar reads none of them, so they hold values only after a setter runs.
        /// </summary>
        private decimal v_vlr_base_calculo_ICMS_UF_destino;
        private decimal v_nr_perc_aliquota_icms_pobreza;
        private decimal v_vlr_base_calculo_icms_pobreza;
        private decimal v_vlr_ICMS_pobreza;
        private decimal v_vlr_base_calculo_icms_pobrezaST;
        private decimal v_vlr_ICMS_pobrezaST;
        private decimal v_nr_perc_aliquota_icms_interestadual;
        private decimal v_nr_perc_aliquota_icms_partilha_destino;
        private decimal v_vlr_ICMS_destino;
        private decimal v_vlr_ICMS_remetente;
        /// <summary>
        /// Remetente and destino amounts are stored separately. Nothing here splits a total between
        /// them or checks that they add up, so the caller assigns both.
        /// </summary>
        public decimal ValorICMSremetente
        {
            get { return v_vlr_ICMS_remetente; }
            set { v_vlr_ICMS_remetente = value; }
        }
        public decimal ValorICMSdestino
        {
            get { return v_vlr_ICMS_destino; }
            set { v_vlr_ICMS_destino = value; }
        }
        public decimal ValorICMSpobreza
        {
            get { return v_vlr_ICMS_pobreza; }
            set { v_vlr_ICMS_pobreza = value; }
        }
        /// <summary>
        /// GerarXml writes this base as 0 while it still holds decimal.MinValue. ValorICMSpobreza,
        /// by contrast, is passed to EscreverAtributo raw.
        /// </summary>
        public decimal ValorBaseCalculoICMSpobreza
        {
            get { return v_vlr_base_calculo_icms_pobreza; }
            set { v_vlr_base_calculo_icms_pobreza = value; }
        }
        public decimal PercentualICMSpobreza
        {
            get { return v_nr_perc_aliquota_icms_pobreza; }
            set { v_nr_perc_aliquota_icms_pobreza = value; }
        }
        /// <summary>
        /// Like its base below, this ST amount is turned from decimal.MinValue into 0 when GerarXml
        /// writes it.
        /// </summary>
        public decimal ValorICMSpobrezaST
        {
            get { return v_vlr_ICMS_pobrezaST; }
            set { v_vlr_ICMS_pobrezaST = value; }
        }
        public decimal ValorBaseCalculoICMSpobrezaST
        {
            get { return v_vlr_base_calculo_icms_pobrezaST; }
            set { v_vlr_base_calculo_icms_pobrezaST = value; }
        }
        /// <summary>
        /// The partilha and interstate rates are kept as plain numbers. No rate here is applied to
        /// ValorBaseCalculorICMSufDestino to produce ValorICMSdestino or ValorICMSremetente.
        /// </summary>
        public decimal PercentualICMSpartilhaDestino
        {
            get { return v_nr_perc_aliquota_icms_partilha_destino; }
            set { v_nr_perc_aliquota_icms_partilha_destino = value; }
        }
        public decimal PercentualICMSinterestadual
        {
            get { return v_nr_perc_aliquota_icms_interestadual; }
            set { v_nr_perc_aliquota_icms_interestadual = value; }
        }
        /// <summary>
        /// Backed by v_vlr_base_calculo_ICMS_UF_destino, which GerarXml passes to EscreverAtributo
        /// without any marker conversion.
        /// </summary>
        public decimal ValorBaseCalculorICMSufDestino
        {
            get { return v_vlr_base_calculo_ICMS_UF_destino; }
            set { v_vlr_base_calculo_ICMS_UF_destino = value; }
        }
        #endregion


        #region Propriedades

        /// <summary>
        /// This field is protected, so a subclass can assign it directly. It starts at
        /// decimal.MinValue, Carregar never reads it, and it is kept apart from
        /// v_nr_perc_reducao_BC_ICMS, the non-ST reduction.
        /// </summary>
        protected decimal v_nr_perc_reducao_base_ICMS_ST;

        public decimal PercentualReducaoBaseICMSST
        {
            get { return v_nr_perc_reducao_base_ICMS_ST; }
            set { v_nr_perc_reducao_base_ICMS_ST = value; }
        }

        /// <summary>
        /// The lot data behind Lote, Fabricacao, Validade and QuantidadeLote is held as strings,
        /// including the dates and the quantity. No parsing or format check happens here, and
        /// neither constructor assigns these fields, so they start as null.
        /// </summary>
        public string Lote
        {
            get
            {
                return v_nr_lote;
            }
            set
            {
                v_nr_lote = value;
            }
        }

        public string Fabricacao
        {
            get
            {
                return v_dt_fabricacao;
            }
            set
            {
                v_dt_fabricacao = value;
            }
        }

        public string Validade
        {
            get
            {
                return v_dt_validade;
            }
            set
            {
                v_dt_validade = value;
            }
        }

        public string QuantidadeLote
        {
            get
            {
                return v_nr_quantidade_lote;
            }
            set
            {
                v_nr_quantidade_lote = value;
            }
        }

        /// <summary>
        /// Stored as text, while CodigoOrdemServico below is an int. GerarXml writes both, under
        /// nr_posicao_ordem_servico and cd_ordem_servico.
        /// </summary>
        public string PosicaoOrdemServico
        {
            get
            {
                return v_nr_posicao_ordem_servico;
            }
            set
            {
                v_nr_posicao_ordem_servico = value;
            }
        }

        /// <summary>
        /// v_cd_ordem_servico gets no int.MinValue marker from the constructor, so an unset value
        /// reaches GerarXml as 0 rather than the marker.
        /// </summary>
        public int CodigoOrdemServico
        {
            get
            {
                return v_cd_ordem_servico;
            }
            set
            {
                v_cd_ordem_servico = value;
            }
        }

        /// <summary>
        /// The PIS ST and COFINS ST base and rate fields and v_vlr_PISST are assigned by neither
        /// constructor, so they start at 0. Of this ST group only v_vlr_COFINSST receives
        /// decimal.MinValue.
        /// </summary>
        protected decimal v_vlr_base_PISST;
        protected decimal v_nr_aliquota_PISST;
        protected decimal v_vlr_base_COFINSST;
        protected decimal v_nr_aliquota_COFINSST;
        protected decimal v_vlr_PISST;
        protected decimal v_vlr_COFINSST;
        /// <summary>
        /// The retained ST base and amount are loaded by Carregar from vlr_base_calculo_st_retido
        /// and vlr_icms_st_retido and written back under the same names.
        /// </summary>
        protected decimal v_vlr_base_calculo_st_retido;
        protected decimal v_vlr_icms_st_retido;
        /// <summary>
        /// The Simples credit percentage and amount start at decimal.MinValue. They are not read by
        /// Carregar and are written as nr_perc_credito_icms_simples and vlr_credito_icms_simples.
        /// </summary>
        protected decimal v_nr_perc_credito_icms_simples;
        protected decimal v_vlr_credito_icms_simples;
        /// <summary>
        /// Freight starts at decimal.MinValue and is written as vlr_frete. It changes only through
        /// ValorFrete, since Carregar does not assign it.
        /// </summary>
        protected decimal v_vlr_frete;
        /// <summary>
        /// Filled by Carregar from the vlr_despesa column and exposed through OutrasDespeas.
        /// </summary>
        protected decimal v_vlr_despesas;
        /// <summary>
        /// Insurance, IOF and the customs expense start at 0 because the constructor does not
        /// assign them. Carregar reads only insurance, from vlr_seguro.
        /// </summary>
        protected decimal v_vlr_seguro;
        protected decimal v_IOF;
        protected decimal v_vlr_despesa_aduaneira;

        /// <summary>
        /// Starts at 0 when built by the parameterless constructor. Carregar loads it from
        /// vlr_desconto.
        /// </summary>
        protected decimal v_vlr_desconto;

        /// <summary>
        /// The PIS ST and COFINS ST properties below are pass-throughs. A rate set on AliquotaPISST
        /// does not update ValorPISST.
        /// </summary>
        public decimal ValorBasePISST
        {
            get
            {
                return v_vlr_base_PISST;
            }
            set
            {
                v_vlr_base_PISST = value;
            }
        }

        public decimal AliquotaPISST
        {
            get
            {
                return v_nr_aliquota_PISST;
            }
            set
            {
                v_nr_aliquota_PISST = value;
            }
        }

        public decimal ValorBaseCOFINSST
        {
            get
            {
                return v_vlr_base_COFINSST;
            }
            set
            {
                v_vlr_base_COFINSST = value;
            }
        }

        public decimal AliquotaCOFINSST
        {
            get
            {
                return v_nr_aliquota_COFINSST;
            }
            set
            {
                v_nr_aliquota_COFINSST = value;
            }
        }

        public decimal ValorPISST
        {
            get
            {
                return v_vlr_PISST;
            }
            set
            {
                v_vlr_PISST = value;
            }
        }

        /// <summary>
        /// Despite the short name, this returns the COFINS ST amount in v_vlr_COFINSST, written by
        /// GerarXml as vlr_COFINSST.
        /// </summary>
        public decimal COFINSST
        {
            get
            {
                return v_vlr_COFINSST;
            }
            set
            {
                v_vlr_COFINSST = value;
            }
        }

        /// <summary>
        /// Retained ST values, loaded from the row and written back unchanged.
        /// </summary>
        public decimal ValorBaseCalculoICMSSTRetido
        {
            get
            {
                return v_vlr_base_calculo_st_retido;
            }
            set
            {
                v_vlr_base_calculo_st_retido = value;
            }
        }

        public decimal ValorICMSSTRetido
        {
            get
            {
                return v_vlr_icms_st_retido;
            }
            set
            {
                v_vlr_icms_st_retido = value;
            }
        }

        /// <summary>
        /// The percentage and ValorCreditoSimples are independent fields. Changing one leaves the
        /// other as it was, for example a percentage of 2.5 with the amount still at
        /// decimal.MinValue.
        /// </summary>
        public decimal PercentualCreditoSimples
        {
            get
            {
                return v_nr_perc_credito_icms_simples;
            }
            set
            {
                v_nr_perc_credito_icms_simples = value;
            }
        }

        public decimal ValorCreditoSimples
        {
            get
            {
                return v_vlr_credito_icms_simples;
            }
            set
            {
                v_vlr_credito_icms_simples = value;
            }
        }

        public decimal ValorFrete
        {
            get
            {
                return v_vlr_frete;
            }
            set
            {
                v_vlr_frete = value;
            }
        }

        /// <summary>
        /// Reads and writes v_vlr_despesas, the field Carregar fills from the vlr_despesa column
        /// and GerarXml writes as vlr_despesa.
        /// </summary>
        public decimal OutrasDespeas
        {
            get
            {
                return v_vlr_despesas;
            }
            set
            {
                v_vlr_despesas = value;
            }
        }

        /// <summary>
        /// Backs onto v_vlr_despesa_aduaneira, which GerarXml writes as vlr_despesa_aduaneira.
        /// Carregar does not assign this field, so it keeps its prior value or 0.
        /// </summary>
        public decimal ValorDespesaAduaneira
        {
            get
            {
                return v_vlr_despesa_aduaneira;
            }
            set
            {
                v_vlr_despesa_aduaneira = value;
            }
        }

        /// <summary>
        /// The field v_IOF is written under the attribute vlr_IOF. It starts at 0, and this setter
        /// is the only assignment in this class.
        /// </summary>
        public decimal ValorIOF
        {
            get
            {
                return v_IOF;
            }
            set
            {
                v_IOF = value;
            }
        }

        /// <summary>
        /// The discount is stored as given. No amount in this class is reduced by it.
        /// </summary>
        public decimal ValorDesconto
        {
            get
            {
                return v_vlr_desconto;
            }
            set
            {
                v_vlr_desconto = value;
            }
        }

        /// <summary>
        /// CodigoProduto, CodigoMateriaPrima and the write-only CodigoIngrediente start at
        /// int.MinValue. Carregar loads none of them, and GerarXml writes all three plus
        /// cd_produto_kit.
        /// </summary>
        public int CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        public int CodigoMateriaPrima
        {
            get { return v_cd_materia_prima; }
            set { v_cd_materia_prima = value; }
        }
        /// <summary>
        /// Write-only: the value leaves the object only through the cd_ingrediente attribute in
        /// GerarXml.
        /// </summary>
        public int CodigoIngrediente
        {
            set { v_cd_ingrediente = value; }
        }



        /// <summary>
        /// Loaded from the cd_faturamento column and written back under the same attribute name. It
        /// stays int.MinValue until set.
        /// </summary>
        protected int v_cd_faturamento;
        protected string v_nr_codigo_item;
        /// <summary>
        /// Carregar does not read nr_ordem_item, so the item order comes from OrdemItem or stays at
        /// int.MinValue.
        /// </summary>
        protected int v_nr_ordem_item;
        protected string v_ds_descricao_item;
        /// <summary>
        /// The spelling clasificao is shared by the field, the property, the column Carregar reads
        /// and the attribute GerarXml writes. Renaming one side alone breaks the column or
        /// attribute match.
        /// </summary>
        protected string v_ds_clasificao_fiscal;
        protected string v_ds_situacao_tributaria;
        protected string v_ds_unidade;
        /// <summary>
        /// Quantity, unit value and total are independent. With Quantidade 3 and ValorUnitario
        /// 10.50 stored, ValorTotal stays whatever was assigned, such as decimal.MinValue, not
        /// 31.50.
        /// </summary>
        protected decimal v_nr_quantidade;
        protected decimal v_vlr_unitario;
        protected decimal v_vlr_total;
        protected decimal v_nr_perc_icms;
        protected decimal v_nr_perc_ipi;
        protected decimal v_vlr_ipi;
        /// <summary>
        /// Integer indicator loaded from ind_tipo. It starts at int.MinValue.
        /// </summary>
        protected int v_ind_tipo;
        protected int v_cd_produto;
        protected int v_cd_materia_prima;
        protected int v_cd_ingrediente;
        protected string v_ds_codigo_barras;
        /// <summary>
        /// The CFOP is held as an int, loaded from nr_codigo_cfop and written back as a number.
        /// </summary>
        protected int v_nr_codigo_cfop;
        /// <summary>
        /// Loaded only when the row has a vlr_custo_unitario column. Otherwise it keeps its earlier
        /// value.
        /// </summary>
        protected decimal v_vlr_custo_unitario;
        protected int v_nr_origem_mercadoria;
        /// <summary>
        /// Modalidade fields for the ICMS base and the ST base are separate ints, loaded from
        /// nr_modalidade_BC and ind_modalidade_BC_substituicao_tributaria.
        /// </summary>
        protected int v_nr_modalidade_BC;
        protected decimal v_vlr_base_calculo_icms;
        protected decimal v_vlr_icms;
        protected int v_ind_modalidade_BC_substituicao_tributaria;
        /// <summary>
        /// The ST margin, the base reduction, the ST base, the ST rate and the ST amount are each
        /// kept as given. No ST base is computed from the margin.
        /// </summary>
        protected decimal v_nr_perc_margem_valor_adicionado_ST;
        protected decimal v_nr_perc_reducao_BC_ICMS;
        protected decimal v_vlr_base_calculo_ICMS_ST;
        protected decimal v_nr_perc_aliquota_icms_ST;
        protected decimal v_vlr_ICMS_ST;
        /// <summary>
        /// The tax situation codes for IPI, PIS and COFINS are held as strings and start empty.
        /// </summary>
        protected string v_ds_situacao_tributaria_IPI;
        protected decimal v_vlr_base_calculo_ipi;
        protected string v_ds_situacao_tributaria_PIS;
        protected decimal v_vlr_base_calculo_PIS;
        protected decimal v_nr_aliquota_PIS;
        protected decimal v_vlr_PIS;
        protected string v_ds_situacao_tributaria_COFINS;
        protected decimal v_vlr_base_calculo_COFINS;
        protected decimal v_nr_aliquota_COFINS;
        protected decimal v_vlr_COFINS;
        /// <summary>
        /// Import tax base, amount and rate, loaded from vlr_base_calculo_II, vlr_II and
        /// nr_aliquota_II.
        /// </summary>
        protected decimal v_vlr_base_calculo_II;
        protected decimal v_vlr_II;
        protected decimal v_nr_aliquota_II;
        /// <summary>
        /// ISS rate and amount. v_nr_valor_ISS holds the amount and is read from and written to
        /// vlr_ISS.
        /// </summary>
        protected decimal v_nr_aliquota_ISS;
        protected decimal v_nr_valor_ISS;
        protected int v_cd_servico;

        /// <summary>
        /// Loaded by Carregar from the vlr_despesas column and exposed through Despesas. The
        /// constructor does not assign it, so it starts at 0.
        /// </summary>
        protected decimal v_despesas_aduaneira;
        /// <summary>
        /// Starts at decimal.MinValue and changes only through ValorTotalTributo.
        /// </summary>
        protected decimal v_vlr_total_tributo;
        /// <summary>
        /// Text field that starts empty, set through NumeroFCI and written as nr_fci.
        /// </summary>
        protected string v_nr_fci;
        /// <summary>
        /// Integer reason code that starts at int.MinValue, set through MotivoDesoneracaoIcms.
        /// </summary>
        protected int v_ind_motivo_desoneracao_icms;
        /// <summary>
        /// Only the SUFRAMA rate receives the decimal.MinValue marker. The value and the private
        /// base start at 0 and are written as such unless set.
        /// </summary>
        protected decimal v_nr_aliquota_icms_suframa;
        protected decimal v_vlr_icms_suframa;
        private decimal v_vlr_base_calculo_icms_suframa;
        protected string v_nr_lote;
        protected string v_dt_fabricacao;
        protected string v_dt_validade;
        protected string v_nr_quantidade_lote;
        protected string v_nr_posicao_ordem_servico;
        protected int v_cd_ordem_servico;
        /// <summary>
        /// Service classification code, loaded from cd_classificacao_servico.
        /// </summary>
        protected int v_cd_classificacao_servico;
        /// <summary>
        /// Retention fields for PIS, COFINS, IRRF, CSLL and previdencia start at decimal.MinValue.
        /// Carregar loads them from lower-case column names such as vlr_retencao_pis.
        /// </summary>
        protected decimal v_vlr_retencao_PIS;
        protected decimal v_vlr_retencao_COFINS;
        protected decimal v_vlr_base_calculo_IRRF;
        protected decimal v_vlr_IRRF;
        protected decimal v_vlr_retencao_CSLL;
        protected decimal v_vlr_base_calculo_retencao_previdencia;
        protected decimal v_vlr_retencao_previdencia;
        /// <summary>
        /// Deferral percentage, loaded from nr_perc_diferimento.
        /// </summary>
        protected decimal v_nr_perc_diferimento;

        /// <summary>
        /// Kit product code. It starts at int.MinValue and is set only through CodigoProdutoKit.
        /// </summary>
        protected int v_cd_produto_kit;

        /// <summary>
        /// Starts at int.MinValue and is written as cd_operacao_fiscal.
        /// </summary>
        protected int v_cd_operacao_fiscal;
        /// <summary>
        /// This flag and v_fg_servico_industrializacao start false. Neither is read by Carregar nor
        /// written by GerarXml, so they live only in memory and in serialization.
        /// </summary>
        protected bool v_fg_item_calculado;
        /// <summary>
        /// Both additional-information texts start empty and are written as ds_informacao_adicional
        /// and ds_informacao_adicional_produto.
        /// </summary>
        protected string v_ds_informacao_adicional;
        protected bool v_fg_servico_industrializacao;
        protected string v_ds_informacao_adicional_produto;
        /// <summary>
        /// IBS, CBS and IS rates. Carregar reads each only when its column exists in the row.
        /// </summary>
        protected decimal v_nr_aliquota_cbs;
        protected decimal v_nr_aliquota_ibs;
        protected decimal v_nr_aliquota_is;
        /// <summary>
        /// Classification code for the IBS/CBS/IS group, held as text and loaded only when its
        /// column is present.
        /// </summary>
        protected string v_nr_codigo_rt_class_trib;
        /// <summary>
        /// Base, amount and classification text for IS, IBS and CBS. Every one is loaded only under
        /// a Columns.Contains guard.
        /// </summary>
        protected decimal v_vlr_base_calculo_is;
        protected decimal v_vlr_is;
        protected string v_ds_classificacao_tributaria_IS;
        protected decimal v_vlr_base_calculo_ibs;
        protected decimal v_vlr_ibs;
        protected string v_ds_classificacao_tributaria_IBS;
        protected decimal v_vlr_base_calculo_cbs;
        protected decimal v_vlr_cbs;
        protected string v_ds_classificacao_tributaria_CBS;
        /// <summary>
        /// Unlike its neighbours, this is read without a column guard, from nr_codigo_beneficiario,
        /// and is written back under that name.
        /// </summary>
        protected string v_codigo_beneficiario;
        /// <summary>
        /// A shared IBS/CBS reduction percentage plus separate reduced rates. The rates map to the
        /// columns nr_ibs_reducao_aliquota and nr_cbs_reducao_aliquota.
        /// </summary>
        protected decimal v_nr_perc_reducao_ibs_cbs;
        protected decimal v_nr_aliquota_reducao_ibs;
        protected decimal v_nr_aliquota_reducao_cbs;
        /// <summary>
        /// Reference key text and item number, both read only when their columns exist.
        /// </summary>
        protected string v_nr_chave_referencia;
        protected int v_nr_item_referencia;

        /// <summary>
        /// Identifier of the row this line is loaded from; see v_cd_faturamento.
        /// </summary>
        public int CodigoFaturamento
        {
            get
            {
                return v_cd_faturamento;
            }
            set
            {
                v_cd_faturamento = value;
            }
        }

        public string CodigoItem
        {
            get
            {
                return v_nr_codigo_item;
            }
            set
            {
                v_nr_codigo_item = value;
            }
        }

        public int OrdemItem
        {
            get
            {
                return v_nr_ordem_item;
            }
            set
            {
                v_nr_ordem_item = value;
            }
        }

        public string DescricaoItem
        {
            get
            {
                return v_ds_descricao_item;
            }
            set
            {
                v_ds_descricao_item = value;
            }
        }

        /// <summary>
        /// Pass-through for the classification text, with the same spelling as its column.
        /// </summary>
        public string ClasificaoFiscal
        {
            get
            {
                return v_ds_clasificao_fiscal;
            }
            set
            {
                v_ds_clasificao_fiscal = value;
            }
        }

        public string SituacaoTributaria
        {
            get
            {
                return v_ds_situacao_tributaria;
            }
            set
            {
                v_ds_situacao_tributaria = value;
            }
        }

        public string Unidade
        {
            get
            {
                return v_ds_unidade;
            }
            set
            {
                v_ds_unidade = value;
            }
        }

        /// <summary>
        /// Returns decimal.MinValue until assigned. Multiplying two unset values, for example
        /// Quantidade * ValorUnitario, throws OverflowException because decimal arithmetic is
        /// always checked.
        /// </summary>
        public decimal Quantidade
        {
            get
            {
                return v_nr_quantidade;
            }
            set
            {
                v_nr_quantidade = value;
            }
        }

        public decimal ValorUnitario
        {
            get
            {
                return v_vlr_unitario;
            }
            set
            {
                v_vlr_unitario = value;
            }
        }

        /// <summary>
        /// Holds whatever total was set or loaded. Read it directly rather than expecting it to
        /// follow Quantidade and ValorUnitario.
        /// </summary>
        public decimal ValorTotal
        {
            get
            {
                return v_vlr_total;
            }
            set
            {
                v_vlr_total = value;
            }
        }

        public decimal PorcentagemIcms
        {
            get
            {
                return v_nr_perc_icms;
            }
            set
            {
                v_nr_perc_icms = value;
            }
        }

        public decimal PorcentagemIpi
        {
            get
            {
                return v_nr_perc_ipi;
            }
            set
            {
                v_nr_perc_ipi = value;
            }
        }

        public decimal ValorIpi
        {
            get
            {
                return v_vlr_ipi;
            }
            set
            {
                v_vlr_ipi = value;
            }
        }

        /// <summary>
        /// Integer indicator loaded from ind_tipo.
        /// </summary>
        public int Tipo
        {
            get
            {
                return v_ind_tipo;
            }
            set
            {
                v_ind_tipo = value;
            }
        }

        public string CodigoBarras
        {
            get
            {
                return v_ds_codigo_barras;
            }
            set
            {
                v_ds_codigo_barras = value;
            }
        }

        public int CodigoCfop
        {
            get
            {
                return v_nr_codigo_cfop;
            }
            set
            {
                v_nr_codigo_cfop = value;
            }
        }

        /// <summary>
        /// Set only by callers or by Carregar when the column exists.
        /// </summary>
        public decimal ValorCustoUnitario
        {
            get
            {
                return v_vlr_custo_unitario;
            }
            set
            {
                v_vlr_custo_unitario = value;
            }
        }

        public int OrigemMercadoria
        {
            get
            {
                return v_nr_origem_mercadoria;
            }
            set
            {
                v_nr_origem_mercadoria = value;
            }
        }

        public int ModalidadeBC
        {
            get
            {
                return v_nr_modalidade_BC;
            }
            set
            {
                v_nr_modalidade_BC = value;
            }
        }

        /// <summary>
        /// No computation links base, rate and value. With base 100.00 and PorcentagemIcms 18,
        /// ValorIcms is not set to 18.00 here, and the caller assigns it.
        /// </summary>
        public decimal ValorBaseCalculoIcms
        {
            get
            {
                return v_vlr_base_calculo_icms;
            }
            set
            {
                v_vlr_base_calculo_icms = value;
            }
        }

        public decimal ValorIcms
        {
            get
            {
                return v_vlr_icms;
            }
            set
            {
                v_vlr_icms = value;
            }
        }

        public int ModalidadeBCSubstituicaoTributaria
        {
            get
            {
                return v_ind_modalidade_BC_substituicao_tributaria;
            }
            set
            {
                v_ind_modalidade_BC_substituicao_tributaria = value;
            }
        }

        public decimal PercMargemValorAdicionadoST
        {
            get
            {
                return v_nr_perc_margem_valor_adicionado_ST;
            }
            set
            {
                v_nr_perc_margem_valor_adicionado_ST = value;
            }
        }

        /// <summary>
        /// The non-ST base reduction. The ST reduction is PercentualReducaoBaseICMSST, a different
        /// field.
        /// </summary>
        public decimal PercReducaoBCICMS
        {
            get
            {
                return v_nr_perc_reducao_BC_ICMS;
            }
            set
            {
                v_nr_perc_reducao_BC_ICMS = value;
            }
        }

        /// <summary>
        /// ST base, rate and amount are stored as given, with the same caller-computed pattern as
        /// the ICMS trio.
        /// </summary>
        public decimal ValorBaseCalculoICMSST
        {
            get
            {
                return v_vlr_base_calculo_ICMS_ST;
            }
            set
            {
                v_vlr_base_calculo_ICMS_ST = value;
            }
        }

        public decimal PercAliquotaIcmsST
        {
            get
            {
                return v_nr_perc_aliquota_icms_ST;
            }
            set
            {
                v_nr_perc_aliquota_icms_ST = value;
            }
        }

        public decimal ValorICMSST
        {
            get
            {
                return v_vlr_ICMS_ST;
            }
            set
            {
                v_vlr_ICMS_ST = value;
            }
        }

        public string SituacaoTributariaIPI
        {
            get
            {
                return v_ds_situacao_tributaria_IPI;
            }
            set
            {
                v_ds_situacao_tributaria_IPI = value;
            }
        }

        /// <summary>
        /// IPI base, stored apart from PorcentagemIpi and ValorIpi.
        /// </summary>
        public decimal ValorBaseCalculoIpi
        {
            get
            {
                return v_vlr_base_calculo_ipi;
            }
            set
            {
                v_vlr_base_calculo_ipi = value;
            }
        }

        public string SituacaoTributariaPIS
        {
            get
            {
                return v_ds_situacao_tributaria_PIS;
            }
            set
            {
                v_ds_situacao_tributaria_PIS = value;
            }
        }

        public decimal ValorBaseCalculoPIS
        {
            get
            {
                return v_vlr_base_calculo_PIS;
            }
            set
            {
                v_vlr_base_calculo_PIS = value;
            }
        }

        /// <summary>
        /// Rate and amount for PIS are independent fields. Setting AliquotaPIS does not touch
        /// ValorPIS.
        /// </summary>
        public decimal AliquotaPIS
        {
            get
            {
                return v_nr_aliquota_PIS;
            }
            set
            {
                v_nr_aliquota_PIS = value;
            }
        }

        public decimal ValorPIS
        {
            get
            {
                return v_vlr_PIS;
            }
            set
            {
                v_vlr_PIS = value;
            }
        }

        public string SituacaoTributariaCOFINS
        {
            get
            {
                return v_ds_situacao_tributaria_COFINS;
            }
            set
            {
                v_ds_situacao_tributaria_COFINS = value;
            }
        }

        public decimal ValorBaseCalculoCOFINS
        {
            get
            {
                return v_vlr_base_calculo_COFINS;
            }
            set
            {
                v_vlr_base_calculo_COFINS = value;
            }
        }

        /// <summary>
        /// Same rule as for PIS: the COFINS rate and amount are set separately.
        /// </summary>
        public decimal AliquotaCOFINS
        {
            get
            {
                return v_nr_aliquota_COFINS;
            }
            set
            {
                v_nr_aliquota_COFINS = value;
            }
        }

        public decimal ValorCOFINS
        {
            get
            {
                return v_vlr_COFINS;
            }
            set
            {
                v_vlr_COFINS = value;
            }
        }

        public decimal ValorBaseCalculoII
        {
            get
            {
                return v_vlr_base_calculo_II;
            }
            set
            {
                v_vlr_base_calculo_II = value;
            }
        }

        public decimal ValorII
        {
            get
            {
                return v_vlr_II;
            }
            set
            {
                v_vlr_II = value;
            }
        }

        public decimal AliquotaII
        {
            get
            {
                return v_nr_aliquota_II;
            }
            set
            {
                v_nr_aliquota_II = value;
            }
        }



        //  ------------  Campos Referente a Nota de Serviço ---------------------------/

        public decimal AliquotaISS
        {
            get
            {
                return v_nr_aliquota_ISS;
            }
            set
            {
                v_nr_aliquota_ISS = value;
            }
        }

        /// <summary>
        /// Returns v_nr_valor_ISS, the amount loaded from and written to vlr_ISS.
        /// </summary>
        public decimal ValorISS
        {
            get
            {
                return v_nr_valor_ISS;
            }
            set
            {
                v_nr_valor_ISS = value;
            }
        }

        /// <summary>
        /// Service code that starts at int.MinValue. Carregar does not assign it.
        /// </summary>
        public int CodigoServico
        {
            get
            {
                return v_cd_servico;
            }
            set
            {
                v_cd_servico = value;
            }
        }

        

        /// <summary>
        /// Purchase code text. It starts as null, because the constructor omits it, and is loaded
        /// from cod_compra.
        /// </summary>
        protected string v_cod_compra;
        public string CodigoCompra
        {
            get
            {
                return v_cod_compra;
            }
            set
            {
                v_cod_compra = value;
            }
        }

       

        /// <summary>
        /// Insurance value, loaded from vlr_seguro and written under the same name.
        /// </summary>
        public decimal Seguro
        {
            get
            {
                return v_vlr_seguro;
            }
            set
            {
                v_vlr_seguro = value;
            }
        }

        /// <summary>
        /// Returns v_despesas_aduaneira, the field Carregar fills from the vlr_despesas column.
        /// </summary>
        public decimal Despesas
        {
            get
            {
                return v_despesas_aduaneira;
            }
            set
            {
                v_despesas_aduaneira = value;
            }
        }

        /// <summary>
        /// Total tax value. It starts at decimal.MinValue and is set only here.
        /// </summary>
        public decimal ValorTotalTributo
        {
            get
            {
                return v_vlr_total_tributo;
            }
            set
            {
                v_vlr_total_tributo = value;
            }
        }

        public string NumeroFCI
        {
            get
            {
                return v_nr_fci;
            }
            set
            {
                v_nr_fci = value;
            }
        }

        public int MotivoDesoneracaoIcms
        {
            get { return v_ind_motivo_desoneracao_icms; }
            set { v_ind_motivo_desoneracao_icms = value; }
        }

        /// <summary>
        /// Rate starts at the marker, while ValorIcmsSuframa and ValorBaseCalculoIcmsSuframa start
        /// at 0.
        /// </summary>
        public decimal AliquotaIcmsSuframa
        {
            get { return v_nr_aliquota_icms_suframa; }

            set { v_nr_aliquota_icms_suframa = value; }

        }

        public decimal ValorIcmsSuframa
        {
            get { return v_vlr_icms_suframa; }

            set { v_vlr_icms_suframa = value; }

        }

        /// <summary>
        /// Backed by a private field, so subclasses must use this property to change it.
        /// </summary>
        public decimal ValorBaseCalculoIcmsSuframa
        {
            get { return v_vlr_base_calculo_icms_suframa; }
            set { v_vlr_base_calculo_icms_suframa = value; }
        }

        public int CodigoClassificacaoServico
        {
            get { return v_cd_classificacao_servico; }
            set { v_cd_classificacao_servico = value; }
        }

        /// <summary>
        /// Retention pass-throughs. Each value is loaded from its own lower-case column in
        /// Carregar.
        /// </summary>
        public decimal ValorRetencaoPIS
        {
            get { return v_vlr_retencao_PIS; }
            set { v_vlr_retencao_PIS = value; }
        }

        public decimal ValorRetencaoCOFINS
        {
            get { return v_vlr_retencao_COFINS; }
            set { v_vlr_retencao_COFINS = value; }
        }

        public decimal ValorBaseCalculoIRRF
        {
            get { return v_vlr_base_calculo_IRRF; }
            set { v_vlr_base_calculo_IRRF = value; }
        }
        public decimal ValorIRRF
        {
            get { return v_vlr_IRRF; }
            set { v_vlr_IRRF = value; }
        }
        public decimal ValorRetencaoCSLL
        {
            get { return v_vlr_retencao_CSLL; }
            set { v_vlr_retencao_CSLL = value; }

        }
        public decimal ValorBaseCalculoPrevidencia
        {
            get { return v_vlr_base_calculo_retencao_previdencia; }
            set { v_vlr_base_calculo_retencao_previdencia = value; }
        }

        public decimal ValorRetencaoPrevidencia
        {
            get { return v_vlr_retencao_previdencia; }
            set { v_vlr_retencao_previdencia = value; }
        }

        public decimal PercentualDiferimento
        {
            get { return v_nr_perc_diferimento; }
            set { v_nr_perc_diferimento = value; }

        }

        /// <summary>
        /// Kit product code, written by GerarXml as cd_produto_kit.
        /// </summary>
        public int CodigoProdutoKit
        {
            get
            {
                return v_cd_produto_kit;
            }
            set
            {
                v_cd_produto_kit = value;
            }
        }

        public int CodigoOperacaoFiscal
        {
            get { return v_cd_operacao_fiscal; }
            set { v_cd_operacao_fiscal = value; }
        }

        /// <summary>
        /// Pure in-memory flag, false by default. Neither Carregar nor GerarXml touches it.
        /// </summary>
        public bool ItemCalculado
        {
            get { return v_fg_item_calculado; }
            set { v_fg_item_calculado = value; }
        }

        public string InformacaoAdicional
        {
            get { return v_ds_informacao_adicional; }
            set { v_ds_informacao_adicional = value; }
        }

        /// <summary>
        /// Pure in-memory flag, false by default, kept like ItemCalculado.
        /// </summary>
        public bool ServicoIndustrializacao
        {
            get { return v_fg_servico_industrializacao; }
            set { v_fg_servico_industrializacao = value; }
        }

        public string InformacaoAdicionalProduto
        {
            get { return v_ds_informacao_adicional_produto; }
            set { v_ds_informacao_adicional_produto = value; }
        }

        public decimal AliquotaCBS
        {
            get { return v_nr_aliquota_cbs; }
            set { v_nr_aliquota_cbs = value; }
        }

        public decimal AliquotaIBS
        {
            get { return v_nr_aliquota_ibs; }
            set { v_nr_aliquota_ibs = value; }
        }

        public decimal AliquotaIS
        {
            get { return v_nr_aliquota_is; }
            set { v_nr_aliquota_is = value; }
        }

        /// <summary>
        /// Text code for the IBS/CBS/IS classification, written as nr_codigo_rt_class_trib.
        /// </summary>
        public string CodigoRTClassificacaoTributaria
        {
            get { return v_nr_codigo_rt_class_trib; }
            set { v_nr_codigo_rt_class_trib = value; }
        }

        public decimal ValorBaseCalculoIS
        {
            get { return v_vlr_base_calculo_is; }
            set { v_vlr_base_calculo_is = value; }
        }

        public decimal ValorIS
        {
            get { return v_vlr_is; }
            set { v_vlr_is = value; }
        }

        /// <summary>
        /// Classification text for IS, loaded only when its column exists.
        /// </summary>
        public string ClassificacaoTriburariaIS
        {
            get { return v_ds_classificacao_tributaria_IS; }
            set { v_ds_classificacao_tributaria_IS = value; }
        }

        public decimal ValorBaseCalculoIBS
        {
            get { return v_vlr_base_calculo_ibs; }
            set { v_vlr_base_calculo_ibs = value; }
        }

        public decimal ValorIBS
        {
            get { return v_vlr_ibs; }
            set { v_vlr_ibs = value; }
        }

        public string ClassificacaoTriburariaIBS
        {
            get { return v_ds_classificacao_tributaria_IBS; }
            set { v_ds_classificacao_tributaria_IBS = value; }
        }

        public decimal ValorBaseCalculoCBS
        {
            get { return v_vlr_base_calculo_cbs; }
            set { v_vlr_base_calculo_cbs = value; }
        }

        public decimal ValorCBS
        {
            get { return v_vlr_cbs; }
            set { v_vlr_cbs = value; }
        }

        public string ClassificacaoTriburariaCBS
        {
            get { return v_ds_classificacao_tributaria_CBS; }
            set { v_ds_classificacao_tributaria_CBS = value; }
        }

        public string CodigoBeneficiario
        {
            get { return v_codigo_beneficiario; }
            set { v_codigo_beneficiario = value; }
        }

        /// <summary>
        /// Shared reduction percentage for IBS and CBS. The reduced rates sit in AliquotaReducaoIBS
        /// and AliquotaReducaoCBS.
        /// </summary>
        public decimal ReducaoIBSCBS
        {
            get { return v_nr_perc_reducao_ibs_cbs; }
            set { v_nr_perc_reducao_ibs_cbs = value; }
        }

        public decimal AliquotaReducaoIBS
        {
            get { return v_nr_aliquota_reducao_ibs; }
            set { v_nr_aliquota_reducao_ibs = value; }
        }

        public decimal AliquotaReducaoCBS
        {
            get { return v_nr_aliquota_reducao_cbs; }
            set { v_nr_aliquota_reducao_cbs = value; }
        }

        /// <summary>
        /// Reference key and item number, both written to XML and loaded only when present in the
        /// row.
        /// </summary>
        public string ChaveReferenciaItem
        {
            get { return v_nr_chave_referencia; }
            set { v_nr_chave_referencia = value; }
        }

        public int NumeroItemReferencia
        {
            get { return v_nr_item_referencia; }
            set { v_nr_item_referencia = value; }
        }


        #endregion

        //Construtor
        public clsFaturamentoLinha()
        {
            // Assigns the no-value markers field by field: int.MinValue for codes and indicators,
            // decimal.MinValue for amounts, rates and bases, string.Empty for text, and false for
            // the two flags. GerarXml compares against decimal.MinValue for three pobreza
            // attributes, so those rely on this exact marker.
            v_cd_produto = int.MinValue;
            v_cd_materia_prima = int.MinValue;
            v_cd_ingrediente = int.MinValue;
            v_cd_faturamento = int.MinValue;
            // Text fields start as string.Empty, not null, so string properties on a fresh object
            // return empty text.
            v_nr_codigo_item = string.Empty;
            v_nr_ordem_item = int.MinValue;
            v_ds_descricao_item = string.Empty;
            v_ds_clasificao_fiscal = string.Empty;
            v_ds_situacao_tributaria = string.Empty;
            v_ds_unidade = string.Empty;
            // Quantity, unit value and total start at decimal.MinValue, which GerarXml passes on
            // unchanged if they are never set.
            v_nr_quantidade = decimal.MinValue;
            v_vlr_unitario = decimal.MinValue;
            v_vlr_total = decimal.MinValue;
            v_nr_perc_icms = decimal.MinValue;
            v_nr_perc_ipi = decimal.MinValue;
            v_vlr_ipi = decimal.MinValue;
            v_ind_tipo = int.MinValue;
            v_ds_codigo_barras = string.Empty;
            v_nr_codigo_cfop = int.MinValue;
            v_vlr_custo_unitario = decimal.MinValue;
            v_nr_origem_mercadoria = int.MinValue;
            v_nr_modalidade_BC = int.MinValue;
            v_vlr_base_calculo_icms = decimal.MinValue;
            v_vlr_icms = decimal.MinValue;
            v_ind_modalidade_BC_substituicao_tributaria = int.MinValue;
            v_nr_perc_margem_valor_adicionado_ST = decimal.MinValue;
            v_nr_perc_reducao_BC_ICMS = decimal.MinValue;
            v_vlr_base_calculo_ICMS_ST = decimal.MinValue;
            v_nr_perc_aliquota_icms_ST = decimal.MinValue;
            v_vlr_ICMS_ST = decimal.MinValue;
            v_ds_situacao_tributaria_IPI = string.Empty;
            v_vlr_base_calculo_ipi = decimal.MinValue;
            v_ds_situacao_tributaria_PIS = string.Empty;
            v_vlr_base_calculo_PIS = decimal.MinValue;
            v_nr_aliquota_PIS = decimal.MinValue;
            v_vlr_PIS = decimal.MinValue;
            v_ds_situacao_tributaria_COFINS = string.Empty;
            v_vlr_base_calculo_COFINS = decimal.MinValue;
            v_nr_aliquota_COFINS = decimal.MinValue;
            v_vlr_COFINS = decimal.MinValue;
            v_vlr_base_calculo_II = decimal.MinValue;
            v_vlr_II = decimal.MinValue;
            v_nr_aliquota_II = decimal.MinValue;
            v_nr_aliquota_ISS = decimal.MinValue;
            v_nr_valor_ISS = decimal.MinValue;
            v_cd_servico = int.MinValue;
            // The Simples credit, freight, expense and retained ST fields receive the
            // decimal.MinValue marker here as well.
            v_nr_perc_credito_icms_simples = decimal.MinValue;
            v_vlr_credito_icms_simples = decimal.MinValue;
            v_vlr_frete = decimal.MinValue;
            v_vlr_despesas = decimal.MinValue;
            v_vlr_base_calculo_st_retido = decimal.MinValue;
            v_vlr_icms_st_retido = decimal.MinValue;
            v_vlr_COFINSST = decimal.MinValue;
            v_vlr_PIS = decimal.MinValue;
            // Only the ST base reduction receives the marker, while v_vlr_base_PISST and the other
            // PIS/COFINS ST inputs are left at 0.
            v_nr_perc_reducao_base_ICMS_ST = decimal.MinValue;
            v_vlr_total_tributo = decimal.MinValue;
            v_nr_fci = string.Empty;
            v_ind_motivo_desoneracao_icms = int.MinValue;
            v_nr_aliquota_icms_suframa = decimal.MinValue;
            v_cd_classificacao_servico = int.MinValue;
            v_vlr_retencao_PIS = decimal.MinValue;
            v_vlr_retencao_COFINS = decimal.MinValue;
            v_vlr_base_calculo_IRRF = decimal.MinValue;
            v_vlr_IRRF = decimal.MinValue;
            v_vlr_retencao_CSLL = decimal.MinValue;
            v_vlr_base_calculo_retencao_previdencia = decimal.MinValue;
            v_vlr_retencao_previdencia = decimal.MinValue;
            v_nr_perc_diferimento = decimal.MinValue;

            v_cd_produto_kit = int.MinValue;

            // All ten pobreza and interstate fields start at decimal.MinValue, and only the
            // pobreza base, pobreza ST base and pobreza ST amount are turned back into 0 on
            // output.
            v_vlr_base_calculo_ICMS_UF_destino = decimal.MinValue;
            v_nr_perc_aliquota_icms_pobreza = decimal.MinValue;
            v_vlr_base_calculo_icms_pobreza = decimal.MinValue;
            v_vlr_ICMS_pobreza = decimal.MinValue;
            v_vlr_base_calculo_icms_pobrezaST = decimal.MinValue;
            v_vlr_ICMS_pobrezaST = decimal.MinValue;
            v_nr_perc_aliquota_icms_interestadual = decimal.MinValue;
            v_nr_perc_aliquota_icms_partilha_destino = decimal.MinValue;
            v_vlr_ICMS_destino = decimal.MinValue;
            v_vlr_ICMS_remetente = decimal.MinValue;
            v_cd_operacao_fiscal = int.MinValue; 
            // Both flags start false, as does the CLR default for bool.
            v_fg_item_calculado = false;
            v_ds_informacao_adicional = string.Empty;
            v_fg_servico_industrializacao = false;
            v_ds_informacao_adicional_produto = string.Empty;
            // IBS, CBS and IS rates, bases and amounts start at the marker, and their texts start
            // empty. Carregar keeps these values when the matching column is absent.
            v_nr_aliquota_cbs = decimal.MinValue;
            v_nr_aliquota_ibs = decimal.MinValue;
            v_nr_aliquota_is = decimal.MinValue;
            v_nr_codigo_rt_class_trib = string.Empty;
            v_vlr_base_calculo_is = decimal.MinValue;
            v_vlr_is = decimal.MinValue;
            v_ds_classificacao_tributaria_IS = string.Empty;
            v_vlr_base_calculo_ibs = decimal.MinValue;
            v_vlr_ibs = decimal.MinValue;
            v_ds_classificacao_tributaria_IBS = string.Empty;
            v_vlr_base_calculo_cbs = decimal.MinValue;
            v_vlr_cbs = decimal.MinValue;
            v_ds_classificacao_tributaria_CBS = string.Empty;
            v_codigo_beneficiario = string.Empty;
            v_nr_perc_reducao_ibs_cbs = decimal.MinValue;
            v_nr_aliquota_reducao_ibs = decimal.MinValue;
            v_nr_aliquota_reducao_cbs = decimal.MinValue;
            v_nr_chave_referencia = string.Empty;
            // Fields not named in this constructor keep the CLR default of 0 or null: the
            // PIS/COFINS ST bases and rates, PIS ST value, insurance, IOF, customs expense,
            // discount, v_despesas_aduaneira, the SUFRAMA value and base, the lot and
            // service-order fields, and v_cod_compra.
            v_nr_item_referencia = int.MinValue;            
        }

        #region Construtor
        /// <summary>
        /// Runs Carregar on the row without running the parameterless constructor's assignments, so
        /// fields Carregar does not assign hold 0, null or false instead of the markers.
        /// </summary>
        public clsFaturamentoLinha(DataRow dr)
        {
            // A null row cannot complete: Carregar dereferences dr.Table for its column checks.
            Carregar(dr);
        }
        #endregion

        #region GerarXml
        /// <summary>
        /// Writes one element for this line and closes it. A caller can call this once per line
        /// inside its own parent element, with the writer positioned where a start element is
        /// allowed.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {

            // Every EscreverAtributo call below sits between this start and the WriteEndElement at
            // the end, so all of them target this element.
            writer.WriteStartElement("dado_faturamento_linha");

            // The output follows the order of these calls. Most attribute names are the field name
            // without its v_ prefix and match the column names Carregar reads.
            clsUtil.EscreverAtributo(writer, "cd_faturamento", v_cd_faturamento);
            clsUtil.EscreverAtributo(writer, "cd_ingrediente", v_cd_ingrediente);
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "cd_materia_prima", v_cd_materia_prima);
            clsUtil.EscreverAtributo(writer, "cd_produto_kit", v_cd_produto_kit);
            clsUtil.EscreverAtributo(writer, "nr_codigo_item", v_nr_codigo_item);
            clsUtil.EscreverAtributo(writer, "nr_ordem_item", v_nr_ordem_item);
            clsUtil.EscreverAtributo(writer, "ds_descricao_item", v_ds_descricao_item);
            clsUtil.EscreverAtributo(writer, "ds_clasificao_fiscal", v_ds_clasificao_fiscal);
            clsUtil.EscreverAtributo(writer, "ds_situacao_tributaria", v_ds_situacao_tributaria);
            clsUtil.EscreverAtributo(writer, "ds_unidade", v_ds_unidade);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "vlr_unitario", v_vlr_unitario);
            clsUtil.EscreverAtributo(writer, "vlr_total", v_vlr_total);
            clsUtil.EscreverAtributo(writer, "nr_perc_icms", v_nr_perc_icms);
            // The SUFRAMA base and value are written even when they are 0 because they were never
            // assigned.
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_icms_suframa", v_vlr_base_calculo_icms_suframa);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_icms_suframa", v_nr_aliquota_icms_suframa);
            clsUtil.EscreverAtributo(writer, "vlr_icms_suframa", v_vlr_icms_suframa);
            clsUtil.EscreverAtributo(writer, "nr_perc_ipi", v_nr_perc_ipi);
            clsUtil.EscreverAtributo(writer, "vlr_ipi", v_vlr_ipi);
            clsUtil.EscreverAtributo(writer, "ind_tipo", v_ind_tipo);
            clsUtil.EscreverAtributo(writer, "ds_codigo_barras", v_ds_codigo_barras);
            clsUtil.EscreverAtributo(writer, "nr_codigo_cfop", v_nr_codigo_cfop);
            clsUtil.EscreverAtributo(writer, "vlr_custo_unitario", v_vlr_custo_unitario);
            clsUtil.EscreverAtributo(writer, "nr_origem_mercadoria", v_nr_origem_mercadoria);
            clsUtil.EscreverAtributo(writer, "nr_modalidade_BC", v_nr_modalidade_BC);
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_icms", v_vlr_base_calculo_icms);
            clsUtil.EscreverAtributo(writer, "vlr_icms", v_vlr_icms);
            clsUtil.EscreverAtributo(writer, "ind_modalidade_BC_substituicao_tributaria", v_ind_modalidade_BC_substituicao_tributaria);
            clsUtil.EscreverAtributo(writer, "nr_perc_margem_valor_adicionado_ST", v_nr_perc_margem_valor_adicionado_ST);
            clsUtil.EscreverAtributo(writer, "nr_perc_reducao_BC_ICMS", v_nr_perc_reducao_BC_ICMS);
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_ICMS_ST", v_vlr_base_calculo_ICMS_ST);
            clsUtil.EscreverAtributo(writer, "nr_perc_aliquota_icms_ST", v_nr_perc_aliquota_icms_ST);
            clsUtil.EscreverAtributo(writer, "vlr_ICMS_ST", v_vlr_ICMS_ST);
            clsUtil.EscreverAtributo(writer, "ds_situacao_tributaria_IPI", v_ds_situacao_tributaria_IPI);
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_ipi", v_vlr_base_calculo_ipi);
            clsUtil.EscreverAtributo(writer, "ds_situacao_tributaria_PIS", v_ds_situacao_tributaria_PIS);
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_PIS", v_vlr_base_calculo_PIS);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_PIS", v_nr_aliquota_PIS);
            clsUtil.EscreverAtributo(writer, "vlr_PIS", v_vlr_PIS);
            clsUtil.EscreverAtributo(writer, "ds_situacao_tributaria_COFINS", v_ds_situacao_tributaria_COFINS);
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_COFINS", v_vlr_base_calculo_COFINS);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_COFINS", v_nr_aliquota_COFINS);
            clsUtil.EscreverAtributo(writer, "vlr_COFINS", v_vlr_COFINS);
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_II", v_vlr_base_calculo_II);
            clsUtil.EscreverAtributo(writer, "vlr_II", v_vlr_II);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_II", v_nr_aliquota_II);
            // The field v_IOF goes out as vlr_IOF, so the attribute name does not follow the field
            // name here.
            clsUtil.EscreverAtributo(writer, "vlr_IOF", v_IOF);
            clsUtil.EscreverAtributo(writer, "vlr_desconto", v_vlr_desconto);
            clsUtil.EscreverAtributo(writer, "vlr_despesa_aduaneira", v_vlr_despesa_aduaneira);
            // v_nr_valor_ISS is written as vlr_ISS, the same name Carregar reads it from.
            clsUtil.EscreverAtributo(writer, "vlr_ISS", v_nr_valor_ISS);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_ISS", v_nr_aliquota_ISS);
            clsUtil.EscreverAtributo(writer, "cd_servico", v_cd_servico);
            clsUtil.EscreverAtributo(writer, "nr_perc_credito_icms_simples", v_nr_perc_credito_icms_simples);
            clsUtil.EscreverAtributo(writer, "vlr_credito_icms_simples", v_vlr_credito_icms_simples);
            clsUtil.EscreverAtributo(writer, "vlr_frete", v_vlr_frete);
            // v_vlr_despesas is written as vlr_despesa, matching the column Carregar fills it
            // from.
            clsUtil.EscreverAtributo(writer, "vlr_despesa", v_vlr_despesas);
            clsUtil.EscreverAtributo(writer, "vlr_seguro", v_vlr_seguro);
            clsUtil.EscreverAtributo(writer, "vlr_icms_st_retido", v_vlr_icms_st_retido);
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_st_retido", v_vlr_base_calculo_st_retido);
            clsUtil.EscreverAtributo(writer, "cod_compra", v_cod_compra);
            clsUtil.EscreverAtributo(writer, "vlr_despesas", v_vlr_despesas);
            clsUtil.EscreverAtributo(writer, "vlr_base_PISST", v_vlr_base_PISST);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_PISST", v_nr_aliquota_PISST);
            clsUtil.EscreverAtributo(writer, "vlr_PISST", v_vlr_PISST);
            clsUtil.EscreverAtributo(writer, "vlr_base_COFINSST", v_vlr_base_COFINSST);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_COFINSST", v_nr_aliquota_COFINSST);
            clsUtil.EscreverAtributo(writer, "vlr_COFINSST", v_vlr_COFINSST);
            clsUtil.EscreverAtributo(writer, "nr_perc_reducao_base_ICMS_ST", v_nr_perc_reducao_base_ICMS_ST);
            clsUtil.EscreverAtributo(writer, "ind_motivo_desoneracao_icms", v_ind_motivo_desoneracao_icms);
            clsUtil.EscreverAtributo(writer, "nr_lote", v_nr_lote);
            clsUtil.EscreverAtributo(writer, "dt_fabricacao", v_dt_fabricacao);
            clsUtil.EscreverAtributo(writer, "dt_validade", v_dt_validade);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_lote", v_nr_quantidade_lote);
            clsUtil.EscreverAtributo(writer, "nr_posicao_ordem_servico", v_nr_posicao_ordem_servico);
            clsUtil.EscreverAtributo(writer, "cd_ordem_servico", v_cd_ordem_servico);
            clsUtil.EscreverAtributo(writer, "cd_classificacao_servico", v_cd_classificacao_servico);
            clsUtil.EscreverAtributo(writer, "vlr_retencao_pis", v_vlr_retencao_PIS);
            clsUtil.EscreverAtributo(writer, "vlr_retencao_cofins", v_vlr_retencao_COFINS);
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_irrf", v_vlr_base_calculo_IRRF);
            clsUtil.EscreverAtributo(writer, "vlr_irrf", v_vlr_IRRF);
            clsUtil.EscreverAtributo(writer, "vlr_retencao_csll", v_vlr_retencao_CSLL);
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_retencao_previdencia", v_vlr_base_calculo_retencao_previdencia);
            clsUtil.EscreverAtributo(writer, "vlr_retencao_previdencia", v_vlr_retencao_previdencia);
            clsUtil.EscreverAtributo(writer, "nr_perc_diferimento", v_nr_perc_diferimento);

            // The ICMS UF destino base is passed raw, so an unset value reaches EscreverAtributo
            // as decimal.MinValue.
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_ICMS_UF_destino", v_vlr_base_calculo_ICMS_UF_destino);
            clsUtil.EscreverAtributo(writer, "nr_perc_aliquota_icms_pobreza", v_nr_perc_aliquota_icms_pobreza);
            // The conditional maps the marker to 0. Its int literal is converted to decimal, so
            // the decimal overload is still called: an unset base goes out as 0, and 42.10 goes
            // out as 42.10.
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_icms_pobreza", v_vlr_base_calculo_icms_pobreza == decimal.MinValue ? 0 : v_vlr_base_calculo_icms_pobreza);
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_icms_pobrezaST", v_vlr_base_calculo_icms_pobrezaST == decimal.MinValue ? 0 : v_vlr_base_calculo_icms_pobrezaST);
            // The pobreza amount is passed raw, unlike its base and the ST amount on either side.
            clsUtil.EscreverAtributo(writer, "vlr_ICMS_pobreza", v_vlr_ICMS_pobreza);
            // Same marker-to-0 mapping as the two bases above.
            clsUtil.EscreverAtributo(writer, "vlr_ICMS_pobrezaST", v_vlr_ICMS_pobrezaST == decimal.MinValue ? 0 : v_vlr_ICMS_pobrezaST);
            clsUtil.EscreverAtributo(writer, "nr_perc_aliquota_icms_interestadual", v_nr_perc_aliquota_icms_interestadual);
            clsUtil.EscreverAtributo(writer, "nr_perc_aliquota_icms_partilha_destino", v_nr_perc_aliquota_icms_partilha_destino);
            clsUtil.EscreverAtributo(writer, "vlr_ICMS_destino", v_vlr_ICMS_destino);
            clsUtil.EscreverAtributo(writer, "vlr_ICMS_remetente", v_vlr_ICMS_remetente);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", v_cd_operacao_fiscal);
            
            // Text attributes pass their current string, which is empty on a fresh object.
            clsUtil.EscreverAtributo(writer, "nr_fci", v_nr_fci);
            clsUtil.EscreverAtributo(writer, "ds_informacao_adicional", v_ds_informacao_adicional);            
            clsUtil.EscreverAtributo(writer, "ds_informacao_adicional_produto", v_ds_informacao_adicional_produto);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_cbs", v_nr_aliquota_cbs);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_ibs", v_nr_aliquota_ibs);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_is", v_nr_aliquota_is);
            clsUtil.EscreverAtributo(writer, "nr_codigo_rt_class_trib", v_nr_codigo_rt_class_trib);
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_is", v_vlr_base_calculo_is);
            clsUtil.EscreverAtributo(writer, "vlr_is", v_vlr_is);
            clsUtil.EscreverAtributo(writer, "ds_classificacao_tributaria_IS", v_ds_classificacao_tributaria_IS);
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_ibs", v_vlr_base_calculo_ibs);
            clsUtil.EscreverAtributo(writer, "vlr_ibs", v_vlr_ibs);
            clsUtil.EscreverAtributo(writer, "ds_classificacao_tributaria_IBS", v_ds_classificacao_tributaria_IBS);
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_cbs", v_vlr_base_calculo_cbs);
            clsUtil.EscreverAtributo(writer, "vlr_cbs", v_vlr_cbs);
            clsUtil.EscreverAtributo(writer, "ds_classificacao_tributaria_CBS", v_ds_classificacao_tributaria_CBS);
            // The field v_codigo_beneficiario is written under nr_codigo_beneficiario, the column
            // name Carregar uses.
            clsUtil.EscreverAtributo(writer, "nr_codigo_beneficiario", v_codigo_beneficiario);
            clsUtil.EscreverAtributo(writer, "nr_perc_reducao_ibs_cbs", v_nr_perc_reducao_ibs_cbs);
            // The reduced rates use the names nr_ibs_reducao_aliquota and nr_cbs_reducao_aliquota,
            // the same as the columns Carregar checks.
            clsUtil.EscreverAtributo(writer, "nr_ibs_reducao_aliquota", v_nr_aliquota_reducao_ibs);
            clsUtil.EscreverAtributo(writer, "nr_cbs_reducao_aliquota", v_nr_aliquota_reducao_cbs);
            clsUtil.EscreverAtributo(writer, "nr_chave_referencia", v_nr_chave_referencia);
            clsUtil.EscreverAtributo(writer, "nr_item_referencia", v_nr_item_referencia);

            // Closes dado_faturamento_linha. Omitting it would leave the caller's writer inside
            // this element.
            writer.WriteEndElement();
        }
        #endregion

        #region Carregar
        /// <summary>
        /// Copies column values into the fields by name through clsBase helpers. It is protected,
        /// so a subclass can reload a row into an existing object. Fields it does not read, such as
        /// the pobreza group, the lot data and the product codes, keep whatever value they already
        /// held.
        /// </summary>
        protected void Carregar(DataRow dr)
        {
            // These reads have no column check, so the row's table is expected to contain each
            // named column.
            v_cd_faturamento = clsBase.CarregaDataRowInt(dr, "cd_faturamento");
            v_nr_codigo_item = clsBase.CarregaDataRowString(dr, "nr_codigo_item");
            v_ds_descricao_item = clsBase.CarregaDataRowString(dr, "ds_descricao_item");
            v_ds_clasificao_fiscal = clsBase.CarregaDataRowString(dr, "ds_clasificao_fiscal");
            v_ds_situacao_tributaria = clsBase.CarregaDataRowString(dr, "ds_situacao_tributaria");
            v_ds_unidade = clsBase.CarregaDataRowString(dr, "ds_unidade");
            v_nr_quantidade = clsBase.CarregaDataRowDecimal(dr, "nr_quantidade");
            v_vlr_unitario = clsBase.CarregaDataRowDecimal(dr, "vlr_unitario");
            v_vlr_total = clsBase.CarregaDataRowDecimal(dr, "vlr_total");
            v_nr_perc_icms = clsBase.CarregaDataRowDecimal(dr, "nr_perc_icms");
            v_nr_perc_ipi = clsBase.CarregaDataRowDecimal(dr, "nr_perc_ipi");
            v_vlr_ipi = clsBase.CarregaDataRowDecimal(dr, "vlr_ipi");
            v_ind_tipo = clsBase.CarregaDataRowInt(dr, "ind_tipo");
            v_ds_codigo_barras = clsBase.CarregaDataRowString(dr, "ds_codigo_barras");
            v_nr_codigo_cfop = clsBase.CarregaDataRowInt(dr, "nr_codigo_cfop");

            // Checks the column first so rows from queries without vlr_custo_unitario still load,
            // with the field left as it was.
            if (dr.Table.Columns.Contains("vlr_custo_unitario"))
            {
                v_vlr_custo_unitario = clsBase.CarregaDataRowDecimal(dr, "vlr_custo_unitario");
            }

            v_nr_origem_mercadoria = clsBase.CarregaDataRowInt(dr, "nr_origem_mercadoria");
            v_nr_modalidade_BC = clsBase.CarregaDataRowInt(dr, "nr_modalidade_BC");
            v_vlr_base_calculo_icms = clsBase.CarregaDataRowDecimal(dr, "vlr_base_calculo_icms");
            v_vlr_icms = clsBase.CarregaDataRowDecimal(dr, "vlr_icms");
            v_ind_modalidade_BC_substituicao_tributaria = clsBase.CarregaDataRowInt(dr, "ind_modalidade_BC_substituicao_tributaria");
            v_nr_perc_margem_valor_adicionado_ST = clsBase.CarregaDataRowDecimal(dr, "nr_perc_margem_valor_adicionado_ST");
            v_nr_perc_reducao_BC_ICMS = clsBase.CarregaDataRowDecimal(dr, "nr_perc_reducao_BC_ICMS");
            v_vlr_base_calculo_ICMS_ST = clsBase.CarregaDataRowDecimal(dr, "vlr_base_calculo_ICMS_ST");
            v_nr_perc_aliquota_icms_ST = clsBase.CarregaDataRowDecimal(dr, "nr_perc_aliquota_icms_ST");
            v_vlr_ICMS_ST = clsBase.CarregaDataRowDecimal(dr, "vlr_ICMS_ST");
            v_ds_situacao_tributaria_IPI = clsBase.CarregaDataRowString(dr, "ds_situacao_tributaria_IPI");
            v_vlr_base_calculo_ipi = clsBase.CarregaDataRowDecimal(dr, "vlr_base_calculo_ipi");
            v_ds_situacao_tributaria_PIS = clsBase.CarregaDataRowString(dr, "ds_situacao_tributaria_PIS");
            v_vlr_base_calculo_PIS = clsBase.CarregaDataRowDecimal(dr, "vlr_base_calculo_PIS");
            v_nr_aliquota_PIS = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_PIS");
            v_vlr_PIS = clsBase.CarregaDataRowDecimal(dr, "vlr_PIS");
            v_ds_situacao_tributaria_COFINS = clsBase.CarregaDataRowString(dr, "ds_situacao_tributaria_COFINS");
            v_vlr_base_calculo_COFINS = clsBase.CarregaDataRowDecimal(dr, "vlr_base_calculo_COFINS");
            v_nr_aliquota_COFINS = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_COFINS");
            v_vlr_COFINS = clsBase.CarregaDataRowDecimal(dr, "vlr_COFINS");
            v_vlr_base_calculo_II = clsBase.CarregaDataRowDecimal(dr, "vlr_base_calculo_II");
            v_vlr_II = clsBase.CarregaDataRowDecimal(dr, "vlr_II");
            v_nr_aliquota_II = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_II");
            // The discount, ISS and retained ST values are loaded without guards. The ISS amount
            // comes from the vlr_ISS column.
            v_vlr_desconto = clsBase.CarregaDataRowDecimal(dr, "vlr_desconto");
            v_nr_valor_ISS = clsBase.CarregaDataRowDecimal(dr, "vlr_ISS");
            v_nr_aliquota_ISS = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_ISS");
            v_vlr_icms_st_retido = clsBase.CarregaDataRowDecimal(dr, "vlr_icms_st_retido");
            v_vlr_base_calculo_st_retido = clsBase.CarregaDataRowDecimal(dr, "vlr_base_calculo_st_retido");
            v_cod_compra = clsBase.CarregaDataRowString(dr, "cod_compra");
            v_vlr_seguro = clsBase.CarregaDataRowDecimal(dr, "vlr_seguro");
            // Two near-identical column names feed different fields: vlr_despesa fills
            // v_vlr_despesas (OutrasDespeas), and vlr_despesas fills v_despesas_aduaneira
            // (Despesas).
            v_vlr_despesas = clsBase.CarregaDataRowDecimal(dr, "vlr_despesa");
            v_despesas_aduaneira = clsBase.CarregaDataRowDecimal(dr, "vlr_despesas");

            // Service classification and retention values are read unguarded, from lower-case
            // column names.
            v_cd_classificacao_servico = clsBase.CarregaDataRowInt(dr, "cd_classificacao_servico");
            v_vlr_retencao_PIS = clsBase.CarregaDataRowDecimal(dr, "vlr_retencao_pis");
            v_vlr_retencao_COFINS = clsBase.CarregaDataRowDecimal(dr, "vlr_retencao_cofins");
            v_vlr_base_calculo_IRRF = clsBase.CarregaDataRowDecimal(dr, "vlr_base_calculo_irrf");
            v_vlr_IRRF = clsBase.CarregaDataRowDecimal(dr, "vlr_irrf");
            v_vlr_retencao_CSLL = clsBase.CarregaDataRowDecimal(dr, "vlr_retencao_csll");
            v_vlr_base_calculo_retencao_previdencia = clsBase.CarregaDataRowDecimal(dr, "vlr_base_calculo_retencao_previdencia");
            v_vlr_retencao_previdencia = clsBase.CarregaDataRowDecimal(dr, "vlr_retencao_previdencia");
            v_nr_perc_diferimento = clsBase.CarregaDataRowDecimal(dr, "nr_perc_diferimento");

            // Each IBS/CBS/IS column is checked with Columns.Contains before reading, so rows
            // without these columns still load and the fields keep their previous values.
            if (dr.Table.Columns.Contains("nr_aliquota_cbs"))
            {
                v_nr_aliquota_cbs = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_cbs");
            }
            if (dr.Table.Columns.Contains("nr_aliquota_ibs"))
            {
                v_nr_aliquota_ibs = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_ibs");
            }
            if (dr.Table.Columns.Contains("nr_aliquota_is"))
            {
                v_nr_aliquota_is = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_is");
            }
            if (dr.Table.Columns.Contains("nr_codigo_rt_class_trib"))
            {
                v_nr_codigo_rt_class_trib = clsBase.CarregaDataRowString(dr, "nr_codigo_rt_class_trib");
            }            
            if (dr.Table.Columns.Contains("vlr_base_calculo_is"))
            {
                v_vlr_base_calculo_is = clsBase.CarregaDataRowDecimal(dr, "vlr_base_calculo_is");
            }
            if (dr.Table.Columns.Contains("vlr_is"))
            {
                v_vlr_is = clsBase.CarregaDataRowDecimal(dr, "vlr_is");
            }
            if (dr.Table.Columns.Contains("ds_classificacao_tributaria_IS"))
            {
                v_ds_classificacao_tributaria_IS = clsBase.CarregaDataRowString(dr, "ds_classificacao_tributaria_IS");
            }
            if (dr.Table.Columns.Contains("vlr_base_calculo_ibs"))
            {
                v_vlr_base_calculo_ibs = clsBase.CarregaDataRowDecimal(dr, "vlr_base_calculo_ibs");
            }
            if (dr.Table.Columns.Contains("vlr_ibs"))
            {
                v_vlr_ibs = clsBase.CarregaDataRowDecimal(dr, "vlr_ibs");
            }
            if (dr.Table.Columns.Contains("ds_classificacao_tributaria_IBS"))
            {
                v_ds_classificacao_tributaria_IBS = clsBase.CarregaDataRowString(dr, "ds_classificacao_tributaria_IBS");
            }
            if (dr.Table.Columns.Contains("vlr_base_calculo_cbs"))
            {
                v_vlr_base_calculo_cbs = clsBase.CarregaDataRowDecimal(dr, "vlr_base_calculo_cbs");
            }
            if (dr.Table.Columns.Contains("vlr_cbs"))
            {
                v_vlr_cbs = clsBase.CarregaDataRowDecimal(dr, "vlr_cbs");
            }
            if (dr.Table.Columns.Contains("ds_classificacao_tributaria_CBS"))
            {
                v_ds_classificacao_tributaria_CBS = clsBase.CarregaDataRowString(dr, "ds_classificacao_tributaria_CBS");
            }
            // This read has no column guard, so nr_codigo_beneficiario must be in the row even
            // though the surrounding columns are optional.
            v_codigo_beneficiario = clsBase.CarregaDataRowString(dr, "nr_codigo_beneficiario");
            // The reduction percentage and both reduced rates are each read only when present.
            if (dr.Table.Columns.Contains("nr_perc_reducao_ibs_cbs"))
            {
                v_nr_perc_reducao_ibs_cbs = clsBase.CarregaDataRowDecimal(dr, "nr_perc_reducao_ibs_cbs");
            }
            if (dr.Table.Columns.Contains("nr_ibs_reducao_aliquota"))
            {
                v_nr_aliquota_reducao_ibs = clsBase.CarregaDataRowDecimal(dr, "nr_ibs_reducao_aliquota");
            }
            if (dr.Table.Columns.Contains("nr_cbs_reducao_aliquota"))
            {
                v_nr_aliquota_reducao_cbs = clsBase.CarregaDataRowDecimal(dr, "nr_cbs_reducao_aliquota");
            }
            // Reference key and item number are optional columns, and nr_item_referencia is read
            // as an int.
            if (dr.Table.Columns.Contains("nr_chave_referencia"))
            {
                v_nr_chave_referencia = clsBase.CarregaDataRowString(dr, "nr_chave_referencia");
            }
            if (dr.Table.Columns.Contains("nr_item_referencia"))
            {
                v_nr_item_referencia = clsBase.CarregaDataRowInt(dr, "nr_item_referencia");
            }
        }
        #endregion
    }
}
