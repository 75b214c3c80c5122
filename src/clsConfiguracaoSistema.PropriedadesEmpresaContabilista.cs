/*
 * Exposes the company-wide configuration as public properties over private fields that live in
 * other parts of the same partial class. It covers tax rates, company and accountant address data,
 * accounting accounts, cost centers, document numbering, commission rules and feature flags.
 * Callers read and write these properties, while loading, saving and filling the read-only
 * descriptions happen in the other parts, so a value set here reaches storage only when that code
 * runs. Codes and their description texts sit in separate fields, so changing a code leaves any
 * stored description as it was until the class refills it.
 */
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public partial class clsConfiguracaoSistema : clsBase, IclsConfiguracaoSistema
    {
    #region Criar Propriedade Publicas

        /// <summary>
        /// Public face of the company-wide settings. Every property here reads or writes a private
        /// field declared in another part of this partial class, with no check, conversion or side
        /// effect, so ranges and defaults are whatever the loading and saving code in the other
        /// parts enforces.
        /// </summary>
        public decimal AliquotaCOFINS
        {
            get { return v_nr_aliquota_cofins; }
            set { v_nr_aliquota_cofins = value; }
        }

        /// <summary>
        /// Complement and number are strings, so a house number with letters or separators fits as
        /// typed. Nothing here trims the text or requires a value, so an empty string is stored as
        /// given.
        /// </summary>
        public string EnderecoComplemento
        {
            get { return v_ds_complemento; }
            set { v_ds_complemento = value; }
        }

        public string EnderecoNumero
        {
            get { return v_nr_numero; }
            set { v_nr_numero = value; }
        }

        /// <summary>
        /// Like the other registration numbers in this class, this is text, so leading zeros, dots
        /// and slashes are kept exactly as they were set.
        /// </summary>
        public string IEsubstitutoTributario
        {
            get { return v_nr_IEST; }
            set { v_nr_IEST = value; }
        }

        public string InscricaoMunicipal
        {
            get { return v_nr_IM; }
            set { v_nr_IM = value; }
        }

        /// <summary>
        /// A string rather than an int, so a code entered with separators or leading zeros comes
        /// back unchanged. Two spellings of the same code count as different values.
        /// </summary>
        public string CNAEFiscal
        {
            get { return v_nr_CNAE; }
            set { v_nr_CNAE = value; }
        }

        public bool NFeImprimeVerso
        {
            get { return v_fg_nfe_imprime_verso; }
            set { v_fg_nfe_imprime_verso = value; }
        }

        /// <summary>
        /// Read-only from outside. The municipality code can only be assigned by code inside this
        /// class, so callers cannot change it through this object.
        /// </summary>
        public int CodigoMunicipio
        {
            get { return v_nr_codigo_municipio; }
        }

        /// <summary>
        /// Unlike the read-only Desc* properties further down, this cost-center description has its
        /// own public setter. A caller can overwrite the text without touching the code, and the
        /// other way round.
        /// </summary>
        public int CentroCustoFaturamento
        {
            get { return v_cd_centro_custo_faturamento; }
            set { v_cd_centro_custo_faturamento = value; }
        }

        public int CentroCustoMateriaPrima
        {
            get { return v_cd_centro_custo_materia_prima; }
            set { v_cd_centro_custo_materia_prima = value; }
        }

        public string DescricaoCentroCustoFaturamento
        {
            get { return v_ds_centro_custo_faturamento; }
            set { v_ds_centro_custo_faturamento = value; }
        }

        public string DescricaoCentroCustoMateriaPrima
        {
            get { return v_ds_centro_custo_materia_prima; }
            set { v_ds_centro_custo_materia_prima = value; }
        }

        /// <summary>
        /// An int, so only whole units can be stored. A fractional value must be rounded by the
        /// caller before it is assigned.
        /// </summary>
        public int FloatingBancario
        {
            get { return v_nr_floating_bancario; }
            set { v_nr_floating_bancario = value; }
        }

        /// <summary>
        /// The X and Y values are independent decimals. Setting one never changes the other, and
        /// zero or negative values are stored as given.
        /// </summary>
        public decimal FatorDivisivelPicX
        {
            get { return v_nr_divisivel_pic_x; }
            set { v_nr_divisivel_pic_x = value; }
        }

        public decimal FatorDivisivelPicY
        {
            get { return v_nr_divisivel_pic_y; }
            set { v_nr_divisivel_pic_y = value; }
        }

        /// <summary>
        /// The Desc* properties are read-only. Their text is filled inside the class, so setting
        /// the matching code property, such as CargoPedidoCompra, does not refresh the description
        /// on this instance.
        /// </summary>
        public string DescCargoPedidoCompra
        {
            get { return v_ds_cargo_pedido_compra; }
        }

        public string DescCargoEnvioTracking
        {
            get { return v_ds_cargo_envio_tracking; }
        }

        /// <summary>
        /// A decimal keeps a fraction such as 2.5 exactly. No range is enforced, so a negative
        /// margin is accepted as well.
        /// </summary>
        public decimal MargemAnalise
        {
            get { return v_nr_margem_analise; }
            set { v_nr_margem_analise = value; }
        }

        public int CargoPedidoCompra
        {
            get { return v_cd_cargo_pedido_compra; }
            set { v_cd_cargo_pedido_compra = value; }
        }

        /// <summary>
        /// Follows the same split as the purchase-order pair. After a loaded code 2 is overwritten
        /// with 7, DescCargoEnvioTracking still returns the text that was loaded for 2.
        /// </summary>
        public int CargoEnvioTracking
        {
            get { return v_cd_cargo_envio_tracking; }
            set { v_cd_cargo_envio_tracking = value; }
        }

        /// <summary>
        /// The two tare values are separate from the FatorDivisivelPic pair, and each of the four
        /// decimals changes only through its own setter.
        /// </summary>
        public decimal TaraPicX
        {
            get { return v_nr_tara_pic_x; }
            set { v_nr_tara_pic_x = value; }
        }

        public decimal TaraPicY
        {
            get { return v_nr_tara_pic_y; }
            set { v_nr_tara_pic_y = value; }
        }

        /// <summary>
        /// Held as an int, so it cannot carry leading zeros: 0123 and 123 are the same value here,
        /// and any padding must be added when the value is shown.
        /// </summary>
        public int CRQ
        {
            get { return v_nr_crq; }
            set { v_nr_crq = value; }
        }

        /// <summary>
        /// The three expense descriptions below have no setters. They change only when the class
        /// itself fills the fields.
        /// </summary>
        public string DescContaContabilDespOperacionais
        {
            get { return v_ds_conta_contabil_desp_operacionais; }
        }

        public string DescContaContabilDespVendas
        {
            get { return v_ds_conta_contabil_desp_vendas; }
        }

        /// <summary>
        /// The property name is spelled Trbiturarias while its field is desc_tributarias. Callers
        /// must use the name exactly as written.
        /// </summary>
        public string DescContaContabilDespTrbiturarias
        {
            get { return v_ds_conta_contabil_desp_tributarias; }
        }

        /// <summary>
        /// ContaContabilDespVendas and ContaContabilDespesaVendas are backed by different fields:
        /// v_cd_conta_contabil_desp_vendas here and v_cd_conta_contabil_despesa_vendas below.
        /// Writing one does not change the other.
        /// </summary>
        public int ContaContabilDespOperacionais 
        {
            get { return v_cd_conta_contabil_desp_operacionais; }
            set { v_cd_conta_contabil_desp_operacionais = value; }
        }

        public int ContaContabilDespVendas
        {
            get { return v_cd_conta_contabil_desp_vendas; }
            set { v_cd_conta_contabil_desp_vendas = value; }
        }

        /// <summary>
        /// Shares the desp_tributarias stem with DescContaContabilDespTrbiturarias. That
        /// description is read-only, so it keeps its loaded text when a new code is set here.
        /// </summary>
        public int ContaContabilDespTributarias
        {
            get { return v_cd_conta_contabil_desp_tributarias; }
            set { v_cd_conta_contabil_desp_tributarias = value; }
        }

        /// <summary>
        /// A writable code paired with the read-only DescContaContabilComissao. The code can change
        /// while the text stays as it was loaded.
        /// </summary>
        public int ContaContabilComissao
        {
            get { return v_cd_conta_contabil_comissao; }
            set { v_cd_conta_contabil_comissao = value; }
        }

        /// <summary>
        /// Any int is accepted here, including 0 or values above 31. This setter applies no range
        /// check.
        /// </summary>
        public int DiaPagamentoComissao
        {
            get { return v_nr_dia_pagto_comissao; }
            set { v_nr_dia_pagto_comissao = value; }
        }

        /// <summary>
        /// Paired with the read-only DescTipoDocumentoComissao, in the same pattern as the billing,
        /// receiving and expense document types further down.
        /// </summary>
        public int TipoDocumentoComissao
        {
            get { return v_cd_tipo_documento_comissao; }
            set { v_cd_tipo_documento_comissao = value; }
        }

        /// <summary>
        /// Bank code with the read-only DescBanco as its text. The separate
        /// PermiteSelecaoBancoPorParcela flag is not consulted when this value is read or written.
        /// </summary>
        public int Banco
        {
            get { return v_cd_banco; }
            set { v_cd_banco = value; }
        }

        /// <summary>
        /// Shares the tipo_endereco_entrega_padrao stem with CodigoTipoEnderecoEntregaPadrao, not
        /// with TipoEnderecoEntrega, so it describes the default delivery type.
        /// </summary>
        public string DescTipoEnderecoEntregaPadrao
        {
            get { return v_ds_tipo_endereco_entrega_padrao; }            
        }

        /// <summary>
        /// Each of the four document-type descriptions is read-only and matches its code by field
        /// stem. For example, tipo_documento_faturamento goes with TipoDocumentoFaturamento.
        /// </summary>
        public string DescTipoDocumentoFaturamento
        {
            get { return v_ds_tipo_documento_faturamento; }
        }

        public string DescTipoDocumentoRecebimento
        {
            get { return v_ds_tipo_documento_recebimento; }
        }

        public string DescTipoDocumentoDespesa
        {
            get { return v_ds_tipo_documento_despesa; }
        }

        public string DescTipoDocumentoComissao
        {
            get { return v_ds_tipo_documento_comissao; }
        }

        public string DescBanco
        {
            get { return v_ds_banco; }
        }

        /// <summary>
        /// Read-only text for ContaContabilCliente. Like the other account descriptions, it keeps
        /// its loaded value when the code changes through the setter.
        /// </summary>
        public string DescContaContabilCliente
        {
            get { return v_ds_conta_contabil_cliente; }
        }

        /// <summary>
        /// This description reads the despesa_vendas field, so it pairs with
        /// ContaContabilDespesaVendas and not with ContaContabilDespVendas.
        /// </summary>
        public string DescContaContabilDespesa
        {
            get { return v_ds_conta_contabil_despesa_vendas; }
        }

        /// <summary>
        /// The raw-material, fuel and internal-input account texts are read-only and match their
        /// codes by field stem. The insumo_interno text belongs to
        /// CodigoContaContabilInsumoInterno, even though that property name follows a different
        /// pattern.
        /// </summary>
        public string DescContaContabilMateriaPrima
        {
            get { return v_ds_conta_contabil_materia_prima; }
        }

        public string DescContaContabilGasolina
        {
            get { return v_ds_conta_contabil_gasolina; }
        }

        public string DescContaContabilInsumoInterno
        {
            get { return v_ds_conta_contabil_insumo_interno; }
        }

        public string DescContaContabilComissao
        {
            get { return v_ds_conta_contabil_comissao; }
        }

        /// <summary>
        /// Only the A and C limits are stored. No B limit is kept in this class.
        /// </summary>
        public decimal LimiteCurvaABC_A
        {
            get { return v_vlr_curva_limite_a; }
            set { v_vlr_curva_limite_a = value; }
        }

        /// <summary>
        /// Nothing here keeps the A and C limits in order. For example, A = 50000 and C = 80000 are
        /// both accepted, so code that classifies by these limits must handle either order.
        /// </summary>
        public decimal LimiteCurvaABC_C
        {
            get { return v_vlr_curva_limite_c; }
            set { v_vlr_curva_limite_c = value; }
        }

        public int CodigoContaContabilInsumoInterno
        {
            get { return v_cd_conta_contabil_insumo_interno; }
            set { v_cd_conta_contabil_insumo_interno = value;  }
        }

        /// <summary>
        /// The code and the name of the technical responsible are two independent fields. Setting
        /// one leaves the other as it was.
        /// </summary>
        public int CodigoResponsavelTecnico
        {
            get { return v_cd_usuario_resp_tecnico; }
            set { v_cd_usuario_resp_tecnico = value; }
        }

        public string ResponsavelTecnico
        {
            get { return v_ds_usuario_resp_tecnico; }
            set { v_ds_usuario_resp_tecnico = value; }
        }

        /// <summary>
        /// A count of days held as an int. Negative counts are not rejected by this setter.
        /// </summary>
        public int DiasPagamentoDespesa
        {
            get { return v_nr_dias_pagamento_despesa; }
            set { v_nr_dias_pagamento_despesa = value;  }
        }

        /// <summary>
        /// The property name is lower-case. Reflection or data binding must use markup exactly,
        /// because C# member names are case sensitive.
        /// </summary>
        public decimal markup
        {
            get { return v_nr_markup; }
            set { v_nr_markup = value; }
        }

        /// <summary>
        /// A decimal stored with no scaling. Whether it means a percentage or a fraction depends on
        /// the code that applies it, since nothing here converts it.
        /// </summary>
        public decimal Comissao
        {
            get { return v_nr_comissao; }
            set { v_nr_comissao = value; }
        }

        /// <summary>
        /// IPI, ISS and INSS each have their own decimal field and none is derived from another, so
        /// changing IPI leaves ISS, INSS and ICMS untouched.
        /// </summary>
        public decimal IPI
        {
            get { return v_nr_IPI; }
            set { v_nr_IPI = value; }
        }

        public decimal ISS
        {
            get { return v_nr_ISS; }
            set { v_nr_ISS = value; }
        }

        public decimal INSS
        {
            get { return v_nr_INSS; }
            set { v_nr_INSS = value; }
        }

        /// <summary>
        /// Stored without scaling, so the code that writes it and the code that reads it must agree
        /// on whether 10 or 0.10 means ten percent.
        /// </summary>
        public decimal PercentualAdicionalMO
        {
            get { return v_nr_adicional_mao_obra; }
            set { v_nr_adicional_mao_obra = value; }
        }

        /// <summary>
        /// The property is named for payment, but it is backed by v_cd_dia_semana_faturamento. Any
        /// other code that reads that field sees the same value.
        /// </summary>
        public int DiaSemanaPagamento
        {
            get { return v_cd_dia_semana_faturamento; }
            set { v_cd_dia_semana_faturamento = value; }
        }

        /// <summary>
        /// An integer minimum. Zero and negative values are accepted, because nothing here enforces
        /// a lower bound.
        /// </summary>
        public int NumeroMinimoIngrediente
        {
            get { return v_nr_minimo_ingrediente; }
            set { v_nr_minimo_ingrediente = value; }
        }

        /// <summary>
        /// Validity in whole days held as an int. A fraction of a day cannot be represented.
        /// </summary>
        public int QtdeDiasValidadeProduto
        {
            get { return v_nr_dias_validade; }
            set { v_nr_dias_validade = value; }
        }

        public bool ExcluiParcelaDebitaComissao
        {
            get { return v_ind_exclusao_parcela_debita_comissao; }
            set { v_ind_exclusao_parcela_debita_comissao = value; }
        }

        public bool DesativarFragranciaPorCliente
        {
            get { return v_ind_desativar_fragrancia_por_cliente; }
            set { v_ind_desativar_fragrancia_por_cliente = value; }
        }

        /// <summary>
        /// QuantidadeBloqueio and Expiracao are separate integer counts. Neither setter reads or
        /// adjusts the other.
        /// </summary>
        public int QuantidadeBloqueio
        {
            get { return v_nr_qtde_bloqueio; }
            set { v_nr_qtde_bloqueio = value; }
        }

        /// <summary>
        /// The property name mentions a reference code, but it is backed by
        /// v_fg_seguranca_codigo_referencia. Both names refer to the same flag.
        /// </summary>
        public bool UtilizaCodigoReferencia
        {
            get { return v_fg_seguranca_codigo_referencia; }
            set { v_fg_seguranca_codigo_referencia = value; }
        }

        public int Expiracao
        {
            get { return v_nr_qtde_expiracao; }
            set { v_nr_qtde_expiracao = value; }
        }

        public int ContaContabilCliente
        {
            get { return v_cd_conta_contabil_cliente; }
            set { v_cd_conta_contabil_cliente = value; }
        }

        public int ContaContabilMateriaPrima
        {
            get { return v_cd_conta_contabil_materia_prima; }
            set { v_cd_conta_contabil_materia_prima = value; }
        }

        public int ContaContabilDespesaVendas
        {
            get { return v_cd_conta_contabil_despesa_vendas; }
            set { v_cd_conta_contabil_despesa_vendas = value; }
        }

        public int QuantidadeDiasRetornoLab
        {
            get { return v_nr_qtde_dias_retorno_lab; }
            set { v_nr_qtde_dias_retorno_lab = value; }
        }

        public int ContaContabilGasolina
        {
            get { return v_cd_conta_contabil_gasolina; }
            set { v_cd_conta_contabil_gasolina = value; }
        }

        /// <summary>
        /// The three Alcada amounts are independent decimals. None caps, defaults to or copies
        /// another, so each must be set on its own.
        /// </summary>
        public decimal AlcadaPedidoCompra
        {
            get { return v_vlr_alcada_pedido_compra; }
            set { v_vlr_alcada_pedido_compra = value; }
        }

        public decimal AlcadaOrdemEntrada
        {
            get { return v_vlr_alcada_ordem_entrada; }
            set { v_vlr_alcada_ordem_entrada = value; }
        }

        public decimal AlcadaOrdemSaida
        {
            get { return v_vlr_alcada_ordem_saida; }
            set { v_vlr_alcada_ordem_saida = value; }
        }

        /// <summary>
        /// Starting numbers for document numbering. This class only stores them, and no increment
        /// happens here.
        /// </summary>
        public int NumeroInicialNotaFiscal
        {
            get { return v_nr_inicial_nota_fiscal; }
            set { v_nr_inicial_nota_fiscal = value; }
        }

        /// <summary>
        /// The NF-e and NFC-e starting numbers are separate fields, so one can be changed without
        /// shifting the other's sequence.
        /// </summary>
        public int NumeroInicialNFCE
        {
            get { return v_nr_inicial_nfce; }
            set { v_nr_inicial_nfce = value; }
        }

        /// <summary>
        /// The ICMS rate is kept apart from ModalidadeBCIcms, which holds an integer mode code
        /// rather than a rate.
        /// </summary>
        public decimal ICMS
        {
            get { return v_nr_icms; }
            set { v_nr_icms = value; }
        }

        public decimal EncargosFinanceiros
        {
            get { return v_nr_encargos_financeiros; }
            set { v_nr_encargos_financeiros = value; }
        }

        /// <summary>
        /// A decimal with no sign or range check. Zero and negative values are both kept as given.
        /// </summary>
        public decimal Tolerancia 
        {
            get { return v_nr_tolerancia; }
            set { v_nr_tolerancia = value; }
        }

        /// <summary>
        /// The code is writable, while its text comes from the read-only
        /// DescTipoDocumentoFaturamento. The receiving and expense types below follow the same
        /// split.
        /// </summary>
        public int TipoDocumentoFaturamento
        {
            get { return v_cd_tipo_documento_faturamento; }
            set { v_cd_tipo_documento_faturamento = value;  }
        }

        public int TipoDocumentoRecebimento
        {
            get { return v_cd_tipo_documento_recebimento; }
            set { v_cd_tipo_documento_recebimento = value;  }
        }

        public int TipoDocumentoDespesa
        {
            get { return v_cd_tipo_documento_despesa; }
            set { v_cd_tipo_documento_despesa = value;  }
        }

        /// <summary>
        /// The company name and address setters store whatever string is passed, null included.
        /// Readers of these properties may therefore see null as well as empty text.
        /// </summary>
        public string RazaoSocialEmpresa
        {
            get { return v_ds_razao_social; }
            set { v_ds_razao_social = value; }

        }

        /// <summary>
        /// A single string rather than a collection, so any list of group companies it carries must
        /// be split by the code that reads it, not here.
        /// </summary>
        public string CodigoEmpresasGrupo
        {
            get { return v_ds_codigo_empresas_grupo; }
            set { v_ds_codigo_empresas_grupo = value;  }
        }

        public string EnderecoEmpresa
        {
            get { return v_ds_endereco; }
            set { v_ds_endereco = value; }
        }

        public string BairroEmpresa
        {
            get { return v_ds_bairro; }
            set { v_ds_bairro = value; }
        }

        public string CidadeEmpresa
        {
            get { return v_ds_cidade; }
            set { v_ds_cidade = value;  }
        }

        /// <summary>
        /// The state is free text with no length or case rule, so "sp" and "SP" are stored as
        /// different values.
        /// </summary>
        public string UFEmpresa
        {
            get { return v_ds_UF; }
            set { v_ds_UF = value; }
        }

        /// <summary>
        /// The postal code is held as a string, so a code that starts with 0 keeps that zero and
        /// any hyphen exactly as set.
        /// </summary>
        public string CEPEmpresa
        {
            get { return v_nr_cep; }
            set { v_nr_cep = value;  }
        }

        public string TelefoneEmpresa
        {
            get { return v_ds_telefone; }
            set { v_ds_telefone = value; }
        }

        /// <summary>
        /// The CNPJ is text, so a punctuated form and a digits-only form are both stored unchanged
        /// and compare as different strings.
        /// </summary>
        public string NumeroCnpj
        {
            get { return v_nr_cnpj; }
            set { v_nr_cnpj = value;  }
        }

        public string NumeroInscricaoEstadual
        {
            get { return v_nr_ie; }
            set { v_nr_ie = value; }
        }

        /// <summary>
        /// The property and its field share the spelling Classificao, and any reference must use
        /// that spelling exactly.
        /// </summary>
        public string NumeroClassificaoFiscalPadrao
        {
            get { return v_nr_classificao_fiscal_padrao; }
            set { v_nr_classificao_fiscal_padrao = value; }
        }

        /// <summary>
        /// CodigoTipoEnderecoEntregaPadrao and TipoEnderecoEntrega are held in separate fields and
        /// can differ.
        /// </summary>
        public int CodigoTipoEnderecoEntregaPadrao
        {
            get { return v_cd_tipo_endereco_entrega_padrao; }
            set { v_cd_tipo_endereco_entrega_padrao = value; }
        }

        public bool RestricaoProdutoCliente
        {
            get { return v_ind_restricao_produto_cliente; }
            set { v_ind_restricao_produto_cliente = value; }
        }

        /// <summary>
        /// Sales, purchase and Suframa fiscal operations each have their own field, and none falls
        /// back to another.
        /// </summary>
        public int OperacaoFiscal
        {
            get { return v_cd_operacao_fiscal; }
            set { v_cd_operacao_fiscal = value; }
        }

        public int OperacaoFiscalCompra
        {
            get { return v_cd_operacao_fiscal_compra; }
            set { v_cd_operacao_fiscal_compra = value; }
        }

        public int OperacaoFiscalSuframa
        {
            get { return v_cd_operacao_fiscal_suframa; }
            set { v_cd_operacao_fiscal_suframa = value; }
        }

        /// <summary>
        /// Each cost-center code is paired with a settable description in a separate field. The two
        /// are not kept in sync here, so anyone who changes a code should also update its
        /// description.
        /// </summary>
        public int CentroCustoComissao
        {
            get { return v_cd_centro_custo_comissao; }
            set { v_cd_centro_custo_comissao = value; }
        }

        public string DescricaoCentroCustoComissao
        {
            get { return v_ds_centro_custo_comissao; }
            set { v_ds_centro_custo_comissao = value; }
        }

        public int CentroCustoLancamentosFinanceiros
        {
            get { return v_cd_centro_custo_lancamentos_financeiros; }
            set { v_cd_centro_custo_lancamentos_financeiros = value; }
        }

        public string DescricaoCentroCustoLancamentosFinanceiros
        {
            get { return v_ds_centro_custo_lancamentos_financeiros; }
            set { v_ds_centro_custo_lancamentos_financeiros = value; }
        }

        public int CentroCustoPdv
        {
            get { return v_cd_centro_custo_pdv; }
            set { v_cd_centro_custo_pdv = value; }
        }

        public string DescricaoCentroCustoPdv
        {
            get { return v_ds_centro_custo_pdv; }
            set { v_ds_centro_custo_pdv = value; }
        }

        public int CentroCustoEcommerce
        {
            get { return v_cd_centro_custo_ecommerce; }
            set { v_cd_centro_custo_ecommerce = value; }
        }

        public string DescricaoCentroCustoEcommerce
        {
            get { return v_ds_centro_custo_ecommerce; }
            set { v_ds_centro_custo_ecommerce = value; }
        }

        /// <summary>
        /// Address strings are passed through unchanged, with no format check on this object.
        /// </summary>
        public string EmailComprador
        {
            get { return v_ds_email_comprador; }
            set { v_ds_email_comprador = value; }
        }

        public string EmailTransferencia
        {
            get { return v_ds_email_envio_alerta_aviso_transferencia; }
            set { v_ds_email_envio_alerta_aviso_transferencia = value; }
        }

        public string EmailDocumentosVencer
        {
            get { return v_ds_email_alerta_documentos_vencer; }
            set { v_ds_email_alerta_documentos_vencer = value; }
        }

        /// <summary>
        /// An integer mode code. The property does not restrict it to any fixed set of values.
        /// </summary>
        public int ModalidadeBCIcms
        {
            get { return v_nr_modalidade_BC_ICMS; }
            set { v_nr_modalidade_BC_ICMS = value; }
        }

        /// <summary>
        /// The four Ponto flags are independent booleans. Any combination, such as both bank-hours
        /// flags true with DSR false, can be stored, and no rule between them is enforced here.
        /// </summary>
        public bool PontoHorasExtrasBancoHoras
        {
            get { return v_ind_horas_extras_banco_horas; }
            set { v_ind_horas_extras_banco_horas = value; }
        }

        public bool PontoCalculaDSR
        {
            get { return v_ind_calcula_dsr; }
            set { v_ind_calcula_dsr = value; }
        }

        public bool PontoBancoHorasLiquidadoMes
        {
            get { return v_ind_banco_horas_liquidado_mes; }
            set { v_ind_banco_horas_liquidado_mes = value; }
        }

        public bool PontoSaldoHorasCartaoPonto
        {
            get { return v_ind_saldo_horas_cartao_ponto; }
            set { v_ind_saldo_horas_cartao_ponto = value; }
        }

        public bool UtilizaFci
        {
            get { return v_fg_utiliza_fci; }
            set { v_fg_utiliza_fci = value; }
        }

        /// <summary>
        /// FaturamentoAutomatico and TipoFaturamento are separate fields. Switching the
        /// TipoFaturamento flag does not turn automatic billing on or off.
        /// </summary>
        public bool FaturamentoAutomatico
        {
            get { return v_fg_faturamento_automatico; }
            set { v_fg_faturamento_automatico = value; }
        }

        public bool UtilizaModeloEnvase
        {
            get { return v_fg_modelo_envase; }
            set { v_fg_modelo_envase = value; }
        }

        public bool UtilizaPedidoCompraCodigoBarra
        {
            get { return v_fg_pedido_compra_codigo_barra; }
            set { v_fg_pedido_compra_codigo_barra = value; }
        }

        public bool SelecaoMultiplaProdutosFaturamento
        {
            get { return v_fg_selecao_multipla_produtos_fat; }
            set { v_fg_selecao_multipla_produtos_fat = value; }
        }

        public bool ContabilizaComissaoProduto
        {
            get { return v_fg_contabiliza_comissao_produto; }
            set { v_fg_contabiliza_comissao_produto = value; }
        }

        public bool VpcPorCliente
        {
            get { return v_fg_vpc_por_cliente; }
            set { v_fg_vpc_por_cliente = value; }
        }

        public bool VerificarCreditoPedidoVenda
        {
            get { return v_fg_verificar_credito_pedido_venda; }
            set { v_fg_verificar_credito_pedido_venda = value; }
        }

        public bool VerificarCreditoIva
        {
            get { return v_fg_verificar_credito_iva; }
            set { v_fg_verificar_credito_iva = value; }
        }

        /// <summary>
        /// PercentualVpc is stored whatever the value of VpcPorCliente. The flag neither clears nor
        /// hides the percentage on this object.
        /// </summary>
        public decimal PercentualVpc
        {
            get { return v_nr_percentual_vpc; }
            set { v_nr_percentual_vpc = value; }
        }

        /// <summary>
        /// Each Expurga flag reads and writes only its own field, so any mix of the six can be
        /// stored, for example IPI and ICMS set while the rest stay clear.
        /// </summary>
        public bool ComissaoExpurgaIPI
        {
            get { return v_fg_comissao_expurgar_ipi; }
            set { v_fg_comissao_expurgar_ipi = value; }
        }

        public bool ComissaoExpurgaICMSST
        {
            get { return v_fg_comissao_expurgar_icms_st; }
            set { v_fg_comissao_expurgar_icms_st = value; }
        }

        public bool ComissaoExpurgaICMS
        {
            get { return v_fg_comissao_expurgar_icms; }
            set { v_fg_comissao_expurgar_icms = value; }
        }

        public bool ComissaoExpurgaPIS
        {
            get { return v_fg_comissao_expurgar_pis; }
            set { v_fg_comissao_expurgar_pis = value; }
        }

        public bool ComissaoExpurgaCofins
        {
            get { return v_fg_comissao_expurgar_cofins; }
            set { v_fg_comissao_expurgar_cofins = value; }
        }

        public bool ComissaoExpurgaDescontoNotaFiscal
        {
            get { return v_fg_comissao_expurgar_desconto_nf; }
            set { v_fg_comissao_expurgar_desconto_nf = value; }
        }

        public bool MotivoRetornoPedidoVenda
        {
            get { return v_fg_pedido_venda_motivo_retorno; }
            set { v_fg_pedido_venda_motivo_retorno = value; }
        }

        /// <summary>
        /// Kept apart from the IPI rate, so a non-zero IPI and IsentaIPI = true can exist together
        /// on this object.
        /// </summary>
        public bool IsentaIPI
        {
            get { return v_fg_isenta_ipi; }
            set { v_fg_isenta_ipi = value; }
        }

        public bool PermiteRecebimentoParcial
        {
            get { return v_fg_permite_recebimento_parcial; }
            set { v_fg_permite_recebimento_parcial = value; }
        }
        
        public bool NotaFiscalConjugada
        {
            get { return v_fg_nota_fiscal_conjugada; }
            set { v_fg_nota_fiscal_conjugada = value; }
        }

        /// <summary>
        /// Held as a number, unlike the NSU values, which are kept as strings.
        /// </summary>
        public int NumeroNotaFiscalServico
        {
            get { return v_nr_nota_fiscal_servico; }
            set { v_nr_nota_fiscal_servico = value; }
        }

        /// <summary>
        /// The IRRF and CSLL rates sit beside AliquotaCOFINS as plain decimals, with no shared
        /// total or cap across them.
        /// </summary>
        public decimal Aliquota_IRRF
        {
            get { return v_nr_aliquota_irrf; }
            set { v_nr_aliquota_irrf = value; }
        }

        public decimal Aliquota_CSLL
        {
            get { return v_nr_aliquota_csll; }
            set { v_nr_aliquota_csll = value; }
        }

        /// <summary>
        /// The Suframa registration is text and is separate from OperacaoFiscalSuframa, so filling
        /// one does not set the other.
        /// </summary>
        public string InscricaoSuframa
        {
            get { return v_ds_suframa; }
            set { v_ds_suframa = value; }
        }

        /// <summary>
        /// Perfil_Fiscal and Tipo_Atividade are stored as raw integers. Their meaning is
        /// interpreted outside this class.
        /// </summary>
        public int Perfil_Fiscal
        {
            get { return v_ind_perfil; }
            set { v_ind_perfil = value; }
        }

        public int Tipo_Atividade
        {
            get { return v_ind_atividade; }
            set { v_ind_atividade = value; }
        }

        /// <summary>
        /// The accountant block mirrors the company address block but uses its own fields, so
        /// editing the company address never touches these.
        /// </summary>
        public string NomeContabilista
        {
            get { return v_ds_nome_contabilista; }
            set { v_ds_nome_contabilista = value; }
        }

        /// <summary>
        /// The accountant's CPF, CRC and CNPJ are all strings with public setters. Nothing here
        /// stops both CPF and CNPJ from being filled, or both from being empty.
        /// </summary>
        public string CpfContabilista
        {
            get { return v_nr_cpf_contabilista; }
            set { v_nr_cpf_contabilista = value; }
        }

        public string CrcContabilista
        {
            get { return v_nr_crc_contabilista; }
            set { v_nr_crc_contabilista = value; }
        }

        public string CnpjContabilista
        {
            get { return v_nr_cnpj_contabilista; }
            set { v_nr_cnpj_contabilista = value; }
        }

        public string BairroContabilista
        {
            get { return v_ds_bairro_contabilista; }
            set { v_ds_bairro_contabilista = value; }
        }

        public string CepContabilista
        {
            get { return v_nr_cep_contabilista; }
            set { v_nr_cep_contabilista = value; }
        }

        public string EnderecoContabilista
        {
            get { return v_ds_endereco_contabilista; }
            set { v_ds_endereco_contabilista = value; }
        }

        public string NumeroContabilista
        {
            get { return v_nr_numero_contabilista; }
            set { v_nr_numero_contabilista = value; }
        

        }

        public string ComplementoContabilista
        {
            get { return v_ds_complemento_contabilista; }
            set { v_ds_complemento_contabilista = value; }
        }

        public string TelefoneContabilista
        {
            get { return v_nr_telefone_contabilista; }
            set { v_nr_telefone_contabilista = value; }
        }

        public string FaxContabilista
        {
            get { return v_nr_fax_contabilista; }
            set { v_nr_fax_contabilista = value; }
        }

        public string EmailContabilista
        {
            get { return v_ds_email_contabilista; }
            set { v_ds_email_contabilista = value; }
        }

        /// <summary>
        /// Unlike the company's read-only CodigoMunicipio, this municipality code can be changed by
        /// any caller.
        /// </summary>
        public int CodigoMunicipioContabilista
        {
            get { return v_nr_codigo_municipio_contabilista; }
            set { v_nr_codigo_municipio_contabilista = value; }
        }

        public string UFEmpresaContabilista
        {
            get { return v_ds_UF_contabilista; }
            set { v_ds_UF_contabilista = value; }
        }

        public string CidadeEmpresaContabilista
        {
            get { return v_ds_cidade_contabilista; }
            set { v_ds_cidade_contabilista = value; }
        }

        /// <summary>
        /// Held as an int, so a code written with a leading zero keeps no zero here.
        /// </summary>
        public int NumeroCSOSN
        {
            get { return v_nr_CSOSN; }
            set { v_nr_CSOSN = value; }
        }

        public string MarcaPadrao
        {
            get { return v_ds_marca_padrao; }
            set { v_ds_marca_padrao = value; }
        }

        /// <summary>
        /// Backed by the boolean v_fg_produto_st. Despite Valor in its name, the property holds a
        /// flag, not an amount.
        /// </summary>
        public bool ValorProdutoST
        {
            get { return v_fg_produto_st; }
            set { v_fg_produto_st = value; }
        }

        public bool EmiteLotenaNF
        {
            get { return v_fg_imprime_lote_nf; }
            set { v_fg_imprime_lote_nf = value; }
        }

        public bool CargaAutomaticaNotas
        {
            get { return v_fg_fiscal_carga_automatica_notas; }
            set { v_fg_fiscal_carga_automatica_notas = value; }
        }

        /// <summary>
        /// The CT-e series and number are separate fields. NumeroAtualCTe is backed by
        /// v_nr_inicial_cte, so "current" and "initial" refer to the same value.
        /// </summary>
        public int SerieAtualCTe
        {
            get { return v_nr_serie_cte; }
            set { v_nr_serie_cte = value; }
        }

        public int NumeroAtualCTe
        {
            get { return v_nr_inicial_cte ; }
            set { v_nr_inicial_cte = value; }
        }

        /// <summary>
        /// NSU values are kept as strings, so they are compared and stored as text here. Any
        /// numeric handling happens elsewhere.
        /// </summary>
        public string NumeroMaximoNSU
        {
            get { return v_nr_maximo_nsu; }
            set { v_nr_maximo_nsu = value; }
        }

        /// <summary>
        /// CT-e NSU values have their own last and maximum fields, separate from the
        /// NumeroUltimoNSU and NumeroMaximoNSU pair.
        /// </summary>
        public string CTeNumeroUltimoNSU
        {
            get { return v_nr_ultimo_nsu_cte ; }
            set { v_nr_ultimo_nsu_cte = value; }
        }

        public string CTeNumeroMaximoNSU
        {
            get { return v_nr_maximo_nsu_cte; }
            set { v_nr_maximo_nsu_cte = value; }
        }

        /// <summary>
        /// Because the NSU values are text, ordinal comparison ranks "9" above "10". Code comparing
        /// the last NSU with the maximum NSU must convert both to numbers first.
        /// </summary>
        public string NumeroUltimoNSU
        {
            get { return v_nr_ultimo_nsu; }
            set { v_nr_ultimo_nsu = value; }
        }

        public bool DebitaEstoquenaExpedicao
        {
            get { return v_fg_debita_estoque_expedicao; }
            set { v_fg_debita_estoque_expedicao = value; }
        }

        /// <summary>
        /// The contract and delivery address types are two independent codes, and neither has a
        /// description property in this class.
        /// </summary>
        public int TipoEnderecoContrato
        {
            get { return v_cd_tipo_endereco_contrato; }
            set { v_cd_tipo_endereco_contrato = value; }
        }

        public int TipoEnderecoEntrega
        {
            get { return v_cd_tipo_endereco_entrega; }
            set { v_cd_tipo_endereco_entrega = value; }
        }

        /// <summary>
        /// Read-only. The NF-e version is set only inside the class.
        /// </summary>
        public string VersaoNFe
        {
            get { return v_nr_versao_nfe; }
        }

        public bool PermiteSelecaoBancoPorParcela
        {
            get { return v_fg_banco_por_parcela; }
            set { v_fg_banco_por_parcela = value; }
        }

        public int DiasProtesto
        {
            get { return v_nr_dias_protesto; }
            set { v_nr_dias_protesto = value; }
        }

        public int DiasMulta
        {
            get { return v_nr_financeiro_qtde_dias_multa; }
            set { v_nr_financeiro_qtde_dias_multa = value; }
        }

        /// <summary>
        /// DiasMulta counts days as an int, while Multa holds an amount as a decimal. A Multa of 2
        /// with DiasMulta 0 is a valid state here, because nothing links them.
        /// </summary>
        public decimal Multa
        {
            get { return v_vlr_multa; }
            set { v_vlr_multa = value; }
        }

        /// <summary>
        /// The name is lower-case with an underscore, unlike its neighbours. Bindings and
        /// reflection must use montagem_carga exactly.
        /// </summary>
        public decimal montagem_carga
        {
            get { return v_vlr_montagem_carga; }
            set { v_vlr_montagem_carga = value; }
        }

        /// <summary>
        /// TipoFaturamento and TipoNFSe are two-state flags held as bool, so only two modes can be
        /// represented.
        /// </summary>
        public bool TipoFaturamento
        {
            get { return v_fg_tipo_faturamento; }
            set { v_fg_tipo_faturamento = value; }
        }

        public bool TipoNFSe
        {
            get { return v_fg_tipo_nfse; }
            set { v_fg_tipo_nfse = value; }
        }

        /// <summary>
        /// The commission base is stored as an integer code. The meaning of each value is decided
        /// by the commission calculation, not here.
        /// </summary>
        public int BaseCalculoComissao
        {
            get 
            {
                return v_ind_base_calculo_comissao; 
            }

            set
            {
                v_ind_base_calculo_comissao = value;
            }
        }

        /// <summary>
        /// The supervisor base is a separate field from BaseCalculoComissao and is not derived from
        /// it.
        /// </summary>
        public int BaseCalculoComissaoSupervisor
        {
            get
            {
                return v_ind_base_calculo_comissao_supervisor;
            }

            set
            {
                v_ind_base_calculo_comissao_supervisor = value;
            }
        }

        public bool ApresentaEmpresaRelatoriosComissao
        {
            get
            {
                return v_fg_apresenta_nome_empresa_relatorios_comissao;
            }

            set
            {
                v_fg_apresenta_nome_empresa_relatorios_comissao = value;
            }
        }

        /// <summary>
        /// The property name adds Base, which its field
        /// v_fg_permite_selecionar_tipo_comissao_executivo does not have, so searches by one name
        /// will not find the other.
        /// </summary>
        public bool PermiteSelecionarTipoBaseComissaoExecutivo
        {
            get
            {
                return v_fg_permite_selecionar_tipo_comissao_executivo;
            }

            set
            {
                v_fg_permite_selecionar_tipo_comissao_executivo = value;
            }
        }

        /// <summary>
        /// The commission settlement mode is an integer code and is interpreted elsewhere.
        /// </summary>
        public int ApuracaoComissao
        {
            get { return v_ind_apuracao_comissao; }
            set { v_ind_apuracao_comissao = value; }
        }

        /// <summary>
        /// This flag is kept apart from BaseCalculoComissaoSupervisor, so clearing it does not
        /// reset the stored supervisor base.
        /// </summary>
        public bool ComissaoSupervisor
        {
            get { return v_fg_comissao_supervisor; }
            set { v_fg_comissao_supervisor = value; }
        }

        public bool GeraContasPagarComissao
        {
            get { return v_fg_gera_contas_pagar_comissao; }
            set { v_fg_gera_contas_pagar_comissao = value; }
        }

        /// <summary>
        /// Free text with no length limit or trimming applied by this setter.
        /// </summary>
        public string InstrucaoCaixa
        {
            get { return v_ds_instrucao_caixa; }
            set { v_ds_instrucao_caixa = value; }
        }

        public bool RequisicaoAtendida
        {
            get { return v_fg_requisicao_atendida; }
            set { v_fg_requisicao_atendida = value; }
        }

        public bool CalcularLote
        {
            get { return v_fg_calcular_lote; }
            set { v_fg_calcular_lote = value; }
        }

        public bool UtilizaKit
        {
            get { return v_fg_utiliza_kit; }
            set { v_fg_utiliza_kit = value; }
        }

        /// <summary>
        /// This value is stored even when UtilizaKit is false. The two kit flags are not tied
        /// together in this class.
        /// </summary>
        public bool PermitePesquisaMultiplaProdutoKit
        {
            get { return v_fg_permite_pesquisa_multipla_produto_kit; }
            set { v_fg_permite_pesquisa_multipla_produto_kit = value; }
        }

        public bool NumeracaoCodigoProduto
        {
            get { return v_fg_numeracao_codigo_produto; }
            set { v_fg_numeracao_codigo_produto = value; }
        }

        public bool UtilizaPrefixoProduto
        {
            get { return v_fg_utiliza_prefixo_produto; }
            set { v_fg_utiliza_prefixo_produto = value; }
        }

        public bool PesquisaPalavraChaveProduto
        {
            get { return v_fg_pesquisa_palavra_chave_produto; }
            set { v_fg_pesquisa_palavra_chave_produto = value; }
        }

        /// <summary>
        /// The product and raw-material prefix flags are separate, so one kind of item can use a
        /// prefix while the other does not.
        /// </summary>
        public bool UtilizaPrefixoMateriaPrima
        {
            get { return v_fg_utiliza_prefixo_materia_prima; }
            set { v_fg_utiliza_prefixo_materia_prima = value; }
        }

        public bool ApresentaFormulacaoMp
        {
            get { return v_fg_apresenta_formulacao_mp; }
            set { v_fg_apresenta_formulacao_mp = value; }
        }

    #endregion
    }
}
