/*
 * Exposes company configuration settings as public properties of the partial
 * clsConfiguracaoSistema class. Each property reads and writes one v_-prefixed backing field of
 * the same class. Most are direct pass-throughs with no validation, so a value is stored exactly
 * as given and read back unchanged. The exceptions are PastaEmpresa and DataMaximaSQLServer, which
 * have only getters; UtilizaInstituicaoEnsino and UtilizaApiCobranca, whose getters go through
 * Convert.ToBoolean; three secret strings whose getters call ToString; and
 * senhaCertificadoDigital, whose setter stores the result of clsBase.Encrypt rather than the value
 * it receives. The properties share state only through these fields, and they impose no call order
 * among themselves.
 */
namespace lormero.Negocio
{
    using System;
    using System.Xml.Serialization;

    public partial class clsConfiguracaoSistema : clsBase, lormero.Negocio.Interfaces.IclsConfiguracaoSistema
    {
        /// <summary>
        /// Read-only from outside: with no setter here, v_ds_pasta can change only when another
        /// member of the class assigns the field directly. The string is returned exactly as
        /// stored, with no path normalisation and no separator appended.
        /// </summary>
        public string PastaEmpresa
        {
            get { return v_ds_pasta; }
        }

        /// <summary>
        /// Acessor para v_fg_utiliza_filtro_picking_list_impressa
        /// </summary>
        public bool UtilizaFiltroPickingListImpressa
        {
            // Like most flags in this class, this accessor has no side effects. Toggling it does
            // not reset or recompute any other setting, so any behaviour that depends on it has to
            // read the flag at the point of use.
            get { return v_fg_utiliza_filtro_picking_list_impressa; }
            set { v_fg_utiliza_filtro_picking_list_impressa = value; }
        }

        /// <summary>
        /// Acessor para v_fg_apresenta_perda_individual_formulacao
        /// </summary>
        public bool ApresentaPerdaIndividualFormulacao
        {
            get { return v_fg_apresenta_perda_individual_formulacao; }
            set { v_fg_apresenta_perda_individual_formulacao = value; }
        }

        /// <summary>
        /// Acessor para v_fg_ordem_producao_dinamica
        /// </summary>
        public bool UtilizaProcessoDinamico
        {
            // The property name and the backing field name differ here (UtilizaProcessoDinamico
            // versus v_fg_ordem_producao_dinamica). A search for usages therefore has to cover
            // both names.
            get { return v_fg_ordem_producao_dinamica; }
            set { v_fg_ordem_producao_dinamica = value; }
        }

        /// <summary>
        /// Acessor para v_fg_imprime_etiqueta_logistica_formato_zpl
        /// </summary>
        public bool ImprimeEtiquetaFormatoZPL
        {
            // The property name leaves out the "logistica" part of the field name. This flag and
            // ApresentaEtiquetaTela are separate fields, and nothing here makes them exclusive, so
            // both can be true at the same time.
            get { return v_fg_imprime_etiqueta_logistica_formato_zpl; }
            set { v_fg_imprime_etiqueta_logistica_formato_zpl = value; }
        }

        /// <summary>
        /// Acessor para v_fg_apresenta_etiqueta_tela
        /// </summary>
        public bool ApresentaEtiquetaTela
        {
            get { return v_fg_apresenta_etiqueta_tela; }
            set { v_fg_apresenta_etiqueta_tela = value; }
        }

        /// <summary>
        /// Acessor para v_fg_imprime_etiqueta_ecommerce_automaticamente_picking
        /// </summary>
        public bool ImprimeEtiquetaEcommerceAutoPicking
        {
            // Maps to v_fg_imprime_etiqueta_ecommerce_automaticamente_picking. The property
            // shortens "automaticamente" to "Auto" and drops no other part of the meaning carried
            // by the field name.
            get { return v_fg_imprime_etiqueta_ecommerce_automaticamente_picking; }
            set { v_fg_imprime_etiqueta_ecommerce_automaticamente_picking = value; }
        }

        /// <summary>
        /// Acessor para v_fg_forca_venda_apresenta_tabela_preco
        /// </summary>
        public bool ApresentaTabelaPrecoVenda
        {
            // The property name drops the "forca_venda" prefix of
            // v_fg_forca_venda_apresenta_tabela_preco. It is a separate field from
            // PermiteUtilizarTabelaPrecoPDV, so setting one leaves the other unchanged.
            get { return v_fg_forca_venda_apresenta_tabela_preco; }
            set { v_fg_forca_venda_apresenta_tabela_preco = value; }
        }

        /// <summary>
        /// Acessor para v_fg_nao_gera_valor_frete_DANFe
        /// </summary>
        public bool NaoGeraValorFreteDANFeSimples
        {
            // "Simples" appears only in the property name, not in v_fg_nao_gera_valor_frete_DANFe.
            // The flag is worded in the negative, so true stores the "nao gera" case named by the
            // field, and callers should not invert it when reading.
            get { return v_fg_nao_gera_valor_frete_DANFe; }
            set { v_fg_nao_gera_valor_frete_DANFe = value; }
        }

        /// <summary>
        /// Acessor para v_fg_DANFe_omite_valor_produto_detalhado
        /// </summary>
        public bool DANFeSimplesOmiteValorProdutoDetalhe
        {
            // The property reorders the words of v_fg_DANFe_omite_valor_produto_detalhado. This
            // flag and NaoGeraValorFreteDANFeSimples are independent fields: each can be set
            // without affecting the other.
            get { return v_fg_DANFe_omite_valor_produto_detalhado; }
            set { v_fg_DANFe_omite_valor_produto_detalhado = value; }
        }

        /// <summary>
        /// Acessor para v_fg_quebra_linha_emissao_nfe_lote
        /// </summary>
        public bool QuebraLinhaEmissaoNfeLote
        {
            // Plain flag pass-through. The property name and the field name match word for word
            // apart from capitalisation.
            get { return v_fg_quebra_linha_emissao_nfe_lote; }
            set { v_fg_quebra_linha_emissao_nfe_lote = value; }
        }

        /// <summary>
        /// Acessor para v_fg_assinar_notas_separadamente
        /// </summary>
        public bool AssinarNotasSeparadamente
        {
            // Independent of QuebraLinhaEmissaoNfeLote even though both sound like note-issuing
            // options. Assigning one never touches the other's field.
            get { return v_fg_assinar_notas_separadamente; }
            set { v_fg_assinar_notas_separadamente = value; }
        }

        /// <summary>
        /// "PV" in the property name corresponds to "pedido_venda" in
        /// v_fg_pedido_venda_apresenta_modo_geracao_financeiro. The property name also drops
        /// "modo", which helps when searching for related code.
        /// </summary>
        public bool ApresentaGeracaoFinanceiroPV
        {
            get { return v_fg_pedido_venda_apresenta_modo_geracao_financeiro; }
            set { v_fg_pedido_venda_apresenta_modo_geracao_financeiro = value; }
        }

        /// <summary>
        /// Acessor para v_ds_observacao_pv
        /// </summary>
        public string ObservacaoPV
        {
            // The string is stored as given, so null, empty and whitespace-only values pass
            // straight through. No trimming or length check is done here.
            get { return v_ds_observacao_pv; }
            set { v_ds_observacao_pv = value; }
        }
        /// <summary>
        /// Backed by v_fg_faturamento_bonificacao_compra. It is a separate flag from
        /// UtilizaValorCustoParaBonificados and UtilizaBrindeNoProdutoDoKit, so each of the three
        /// can be set on its own.
        /// </summary>
        public bool BonificacaoCompra
        {
            get { return v_fg_faturamento_bonificacao_compra; }
            set { v_fg_faturamento_bonificacao_compra = value; }
        }

        /// <summary>
        /// Acessor para v_fg_expurga_piscofins_base_icms
        /// </summary>
        public bool ExpurgaPisCofins
        {
            // The field name carries the suffix "_base_icms", which the property name
            // ExpurgaPisCofins leaves out.
            get { return v_fg_expurga_piscofins_base_icms; }
            set { v_fg_expurga_piscofins_base_icms = value; }
        }

        /// <summary>
        /// Stores an int code in v_cd_tipo_anexo_pipefy with no check against a list of valid
        /// codes. Zero or a negative number is therefore stored as is; for example, assigning -1
        /// reads back as -1.
        /// </summary>
        public int TipoAnexo
        {
            get { return v_cd_tipo_anexo_pipefy; }
            set { v_cd_tipo_anexo_pipefy = value; }
        }

        /// <summary>
        /// Acessor para v_fg_nao_permitir_abertura_op_sem_materiais
        /// </summary>
        public bool NaoPermitieAberturaOPsemMaterial
        {
            // The property keeps the spelling NaoPermitieAberturaOPsemMaterial, which does not
            // match the field's "nao_permitir". Any reference to the property has to use that
            // exact name.
            get { return v_fg_nao_permitir_abertura_op_sem_materiais; }
            set { v_fg_nao_permitir_abertura_op_sem_materiais = value; }
        }

        /// <summary>
        /// Acessor para v_fg_utiliza_boleto_proprio
        /// </summary>
        public bool UtilizaBoletoProprio
        {
            get { return v_fg_utiliza_boleto_proprio; }
            set { v_fg_utiliza_boleto_proprio = value; }
        }

        /// <summary>
        /// Acessor para v_fg_instituicao_ensino
        /// </summary>
        public bool UtilizaInstituicaoEnsino
        {
            // The getter passes the field through Convert.ToBoolean instead of returning it
            // directly, while the setter stores the incoming bool unchanged. For a bool field the
            // conversion returns the same value, so writing true reads back true.
            get { return Convert.ToBoolean(v_fg_instituicao_ensino); }
            set { v_fg_instituicao_ensino = value; }
        }

        /// <summary>
        /// Acessor para v_fg_wms_nao_controla_lote
        /// </summary>
        public bool NaoControlaLoteWMS
        {
            // The property reorders the words of v_fg_wms_nao_controla_lote, moving "WMS" to the
            // end. The flag is negative: true means the field's "nao controla" case.
            get { return v_fg_wms_nao_controla_lote; }
            set { v_fg_wms_nao_controla_lote = value; }
        }

        /// <summary>
        /// Follows the same pattern as UtilizaInstituicaoEnsino: Convert.ToBoolean on read, a plain
        /// bool assignment on write. Code that expects one of these two accessors to behave like
        /// the others should keep that read path in mind.
        /// </summary>
        public bool UtilizaApiCobranca
        {
            get { return Convert.ToBoolean(v_fg_utiliza_api_cobranca); }
            set { v_fg_utiliza_api_cobranca = value; }
        }

        /// <summary>
        /// Acessor para v_ds_token_integracao
        /// </summary>
        public string TokenIntegracaoAPIlormeRo
        {
            // The token string is returned exactly as stored, with no masking or trimming, so
            // anything that logs this property outputs the full value.
            get { return v_ds_token_integracao; }
            set { v_ds_token_integracao = value; }
        }

        /// <summary>
        /// Acessor para v_ds_token_enotas
        /// </summary>
        public string TokeneNotas
        {
            // TokeneNotas and secretKeyEnotas are backed by different fields. Setting the token
            // does not set the secret key, so callers that need both must assign each one.
            get { return v_ds_token_enotas; }
            set { v_ds_token_enotas = value; }
        }

        /// <summary>
        /// Acessor para v_ds_secret_key_enotas
        /// </summary>
        public string secretKeyEnotas
        {
            // The getter returns the field's ToString(). For a string field that is the same text,
            // so the value round-trips. Unlike senhaCertificadoDigital, the setter stores the
            // value without passing it through Encrypt.
            get { return v_ds_secret_key_enotas.ToString(); }
            set { v_ds_secret_key_enotas = value; }
        }

        /// <summary>
        /// Acessor para v_ds_secret_key_salesforce
        /// </summary>
        public string secretKeySalesforce
        {
            // Same read path as secretKeyEnotas, ToString() on the stored field, with a plain
            // assignment on write. It is kept apart from SenhaSalesForce and TokenSalesForce,
            // which use their own fields.
            get { return v_ds_secret_key_salesforce.ToString(); }
            set { v_ds_secret_key_salesforce = value; }
        }

        /// <summary>
        /// Acessor para v_ds_senha_certificado_digital
        /// </summary>
        public string senhaCertificadoDigital
        {
            // The getter returns whatever the setter stored, which is the output of
            // clsBase.Encrypt, not the text originally assigned. Code that needs the value
            // actually passed in cannot get it back from this getter alone.
            get { return v_ds_senha_certificado_digital.ToString(); }
            // The incoming value is passed to clsBase.Encrypt with a fixed key string and a true
            // flag, and the result is stored. Assigning this property's own getter result back to
            // it sends already-processed text through Encrypt a second time, so copies between
            // configuration objects should assign the field directly rather than go through this
            // property.
            set { v_ds_senha_certificado_digital = clsBase.Encrypt(value, "<chave-secreta>", true); }
        }

        /// <summary>
        /// Acessor para v_fg_gerar_creditos_cheques_recebidos_maior_que_parcela
        /// </summary>
        public bool GerarCreditosComChequeresRecebidosComValorMaiorQueParcela
        {
            // Plain flag pass-through. The property name uses "Chequeres" and "Com" where the
            // field uses "cheques" and "maior_que", so searches need the exact spelling.
            get { return v_fg_gerar_creditos_cheques_recebidos_maior_que_parcela; }
            set { v_fg_gerar_creditos_cheques_recebidos_maior_que_parcela = value; }
        }

        /// <summary>
        /// v_fg_estorna_conta_receber_nf_devolucao
        /// </summary>
        public bool EstornaContaReceberViaNFeDevolucao
        {
            // Independent of LiberarPedidoBaixaTitulo and the other receivables flags; no setter
            // in this class cascades a change from one to another.
            get { return v_fg_estorna_conta_receber_nf_devolucao; }
            set { v_fg_estorna_conta_receber_nf_devolucao = value; }
        }
        /// <summary>
        /// v_fg_remessa_pagamento_utiliza_alcada_aprovacao
        /// </summary>
        public bool RemessaPagamentoUtilizaAlcadaAprovacao
        {
            // This flag and RemessaPagamentoUtilizaDuplaAlcadaAprovacao are separate fields.
            // Setting the double-approval flag does not turn this one on, and turning this one off
            // does not clear the other.
            get { return v_fg_remessa_pagamento_utiliza_alcada_aprovacao; }
            set { v_fg_remessa_pagamento_utiliza_alcada_aprovacao = value; }
        }

        public bool RemessaPagamentoUtilizaDuplaAlcadaAprovacao
        {
            // Nothing here ties this flag to RemessaPagamentoUtilizaAlcadaAprovacao. A
            // configuration with this flag true and the single-approval flag false is accepted and
            // stored as is.
            get { return v_fg_remessa_pagamento_utiliza_dupla_alcada_aprovacao; }
            set { v_fg_remessa_pagamento_utiliza_dupla_alcada_aprovacao = value; }
        }

        public decimal RemessaPagamentoValorAprovacaoDiaria
        {
            // Decimal value with no range check, so zero or a negative amount is accepted. It
            // keeps its value even when both approval flags are false; for example, 5000 stays
            // 5000 after both flags are cleared.
            get { return v_vlr_remessa_pagamento_aprovacao_diaria; }
            set { v_vlr_remessa_pagamento_aprovacao_diaria = value; }
        }

        /// <summary>
        /// v_fg_financeiro_canhoto_assinatura_cliente
        /// </summary>
        public bool CanhotoAssinaturaCliente
        {
            get { return v_fg_financeiro_canhoto_assinatura_cliente; }
            set { v_fg_financeiro_canhoto_assinatura_cliente = value; }
        }

        /// <summary>
        /// v_fg_financeiro_restringe_acesso_banco
        /// </summary>
        public bool FinanceiroRestringeBanco
        {
            get { return v_fg_financeiro_restringe_acesso_banco; }
            set { v_fg_financeiro_restringe_acesso_banco = value; }
        }

        /// <summary>
        /// v_fg_financeiro_ficha_analitica_aberto
        /// </summary>
        public bool FichaAnaliticaItensAberto
        {
            // Maps to v_fg_financeiro_ficha_analitica_aberto. The property name adds "Itens",
            // which does not appear in the field name.
            get { return v_fg_financeiro_ficha_analitica_aberto; }
            set { v_fg_financeiro_ficha_analitica_aberto = value; }
        }

        /// <summary>
        /// v_fg_utilizar_casas_decimais_no_item_do_kit
        /// </summary>
        public bool UtilizarCasasDecimaisNosItensDoKit
        {
            // Plain pass-through. It is unrelated to UtilizaBrindeNoProdutoDoKit and
            // UtilizaAcessoriosOpcionaisKit despite the shared "Kit" wording: each has its own
            // field.
            get { return v_fg_utilizar_casas_decimais_no_item_do_kit; }
            set { v_fg_utilizar_casas_decimais_no_item_do_kit = value; }
        }

        /// <summary>
        /// v_fg_utiliza_valor_custo_para_bonificado
        /// </summary>
        public bool UtilizaValorCustoParaBonificados
        {
            get { return v_fg_utiliza_valor_custo_para_bonificado; }
            set { v_fg_utiliza_valor_custo_para_bonificado = value; }
        }

        /// <summary>
        /// v_fg_utiliza_comissao_pelo_produto
        /// </summary>
        public bool UtilizaComissaoPeloProduto
        {
            get { return v_fg_utiliza_comissao_pelo_produto; }
            set { v_fg_utiliza_comissao_pelo_produto = value; }
        }

        /// <summary>
        /// v_fg_utiliza_brinde_produto_do_kit
        /// </summary>
        public bool UtilizaBrindeNoProdutoDoKit
        {
            get { return v_fg_utiliza_brinde_produto_do_kit; }
            set { v_fg_utiliza_brinde_produto_do_kit = value; }
        }

        /// <summary>
        /// v_fg_permite_situacao_tributaria_nao_contribuinte
        /// </summary>
        public bool PermiteSituacaoTributariaNaoContribuinte
        {
            get { return v_fg_permite_situacao_tributaria_nao_contribuinte; }
            set { v_fg_permite_situacao_tributaria_nao_contribuinte = value; }
        }

        /// <summary>
        /// v_fg_informar_fase_op_no_procedimento
        /// </summary>
        public bool InformarFaseDaOpNoProcedimento
        {
            get { return v_fg_informar_fase_op_no_procedimento; }
            set { v_fg_informar_fase_op_no_procedimento = value; }
        }

        /// <summary>
        /// v_fg_carrega_fci_pelo_recebimento
        /// </summary>
        public bool CarregaFciPeloRecebimento
        {
            get { return v_fg_carrega_fci_pelo_recebimento; }
            set { v_fg_carrega_fci_pelo_recebimento = value; }
        }

        /// <summary>
        /// v_fg_consolida_diluicao_ordem_producao
        /// </summary>
        public bool ConsolidaDiluicaoOrdemProducao
        {
            // ConsolidaDiluicaoOrdemProducao and UtilizaDiluicaoExplicito are separate flags. Both
            // can be true together, and nothing here enforces a dependency between them.
            get { return v_fg_consolida_diluicao_ordem_producao; }
            set { v_fg_consolida_diluicao_ordem_producao = value; }
        }

        /// <summary>
        /// v_fg_utiliza_diluicao_explicito
        /// </summary>
        public bool UtilizaDiluicaoExplicito
        {
            get { return v_fg_utiliza_diluicao_explicito; }
            set { v_fg_utiliza_diluicao_explicito = value; }
        }

        /// <summary>
        /// v_fg_permite_EDI_ordem_saida_ordem_entrada
        /// </summary>
        public bool PermiteEDIOrdemSaidaOrdemEntrada
        {
            get { return v_fg_permite_EDI_ordem_saida_ordem_entrada; }
            set { v_fg_permite_EDI_ordem_saida_ordem_entrada = value; }
        }

        /// <summary>
        /// v_fg_utilizar_cadastro_digito_logistica_dun14_produto
        /// </summary>
        public bool UtilizarCadastroDUN14
        {
            // The property name shortens v_fg_utilizar_cadastro_digito_logistica_dun14_produto to
            // UtilizarCadastroDUN14.
            get { return v_fg_utilizar_cadastro_digito_logistica_dun14_produto; }
            set { v_fg_utilizar_cadastro_digito_logistica_dun14_produto = value; }
        }

        /// <summary>
        /// v_fg_calcula_mao_obra_sem_desconto_adicional
        /// </summary>
        public bool CalculaMaoObraSemDescontoAdicional
        {
            get { return v_fg_calcula_mao_obra_sem_desconto_adicional; }
            set { v_fg_calcula_mao_obra_sem_desconto_adicional = value; }
        }

        /// <summary>
        /// v_fg_considerar_apenas_saldo_pendente_intercompany
        /// </summary>
        public bool ConsideraApenasSaldoPendenteIntercompany
        {
            // Plain flag. It is unrelated at this level to TipoClienteIntercompany, an int code
            // stored in a different field.
            get { return v_fg_considerar_apenas_saldo_pendente_intercompany; }
            set { v_fg_considerar_apenas_saldo_pendente_intercompany = value; }
        }

        /// <summary>
        /// v_fg_permitir_pagamento_antecipado_fornecedor
        /// </summary>
        public bool PagAntecipadoFornec
        {
            // The property name abbreviates the field heavily (PagAntecipadoFornec for
            // v_fg_permitir_pagamento_antecipado_fornecedor). TipoDocumentoAntecipado and
            // PermitirBoletoAntecipado are separate settings with their own fields.
            get { return v_fg_permitir_pagamento_antecipado_fornecedor; }
            set { v_fg_permitir_pagamento_antecipado_fornecedor = value; }
        }

        /// <summary>
        /// v_fg_utiliza_icms_compartilhado_vendas_nao_contribuinte
        /// </summary>
        public bool UtilizaIcmsComparVendasNaoContrib
        {
            // The two percentage properties below are independent of this flag. They keep their
            // values when it is false, so whether those percentages are applied depends only on
            // how callers read this flag.
            get { return v_fg_utiliza_icms_compartilhado_vendas_nao_contribuinte; }
            set { v_fg_utiliza_icms_compartilhado_vendas_nao_contribuinte = value; }
        }

        /// <summary>
        /// v_nr_perc_cobranca_icms_nao_contribuinte_origem
        /// </summary>
        public decimal PercCobranIcmsNaoContribOrigem
        {
            // Decimal stored as given, with no range check and no link to
            // PercCobranIcmsNaoContribDestino. For example, setting origin to 40 leaves
            // destination at whatever it held, and nothing rescales the pair to add up to 100.
            get { return v_nr_perc_cobranca_icms_nao_contribuinte_origem; }
            set { v_nr_perc_cobranca_icms_nao_contribuinte_origem = value; }
        }

        /// <summary>
        /// v_nr_perc_cobranca_icms_nao_contribuinte_destino
        /// </summary>
        public decimal PercCobranIcmsNaoContribDestino
        {
            // Mirror of PercCobranIcmsNaoContribOrigem for the destination side. It accepts any
            // decimal, including values above 100 or below 0.
            get { return v_nr_perc_cobranca_icms_nao_contribuinte_destino; }
            set { v_nr_perc_cobranca_icms_nao_contribuinte_destino = value; }
        }

        /// <summary>
        /// v_fg_utilizar_leitor_cheques
        /// </summary>
        public bool UtilizarLeitorCheques
        {
            get { return v_fg_utilizar_leitor_cheques; }
            set { v_fg_utilizar_leitor_cheques = value; }
        }

        /// <summary>
        /// v_fg_bloqueia_pagamento_cheque_situacao_paga
        /// </summary>
        public bool BloqueiaPagamentoChequeSituacaoPaga
        {
            get { return v_fg_bloqueia_pagamento_cheque_situacao_paga; }
            set { v_fg_bloqueia_pagamento_cheque_situacao_paga = value; }
        }

        /// <summary>
        /// v_cd_situacao_cheque_devolvido
        /// </summary>
        public int SituacaoChequeDevolvido
        {
            // An int code with no validation. Nothing prevents SituacaoChequeDevolvido and
            // SituacaoChequePago from being given the same number; both would store it as is.
            get { return v_cd_situacao_cheque_devolvido; }
            set { v_cd_situacao_cheque_devolvido = value; }
        }

        /// <summary>
        /// v_cd_situacao_cheque_pago
        /// </summary>
        public int SituacaoChequePago
        {
            // Same rule as SituacaoChequeDevolvido: any int is accepted, and the two cheque-status
            // codes are not checked against each other.
            get { return v_cd_situacao_cheque_pago; }
            set { v_cd_situacao_cheque_pago = value; }
        }
        /// <summary>
        /// v_cd_tipo_documento_antecipado
        /// </summary>
        public int TipoDocumentoAntecipado
        {
            // This document-type code and TipoDocumentoImpostos and DocumentoCartaoCredito are
            // independent ints. Assigning one code to more than one of them is not detected here.
            get { return v_cd_tipo_documento_antecipado; }
            set { v_cd_tipo_documento_antecipado = value; }
        }

        /// <summary>
        /// v_cd_financeiro_tipo_documento_impostos
        /// </summary>
        public int TipoDocumentoImpostos
        {
            get { return v_cd_financeiro_tipo_documento_impostos; }
            set { v_cd_financeiro_tipo_documento_impostos = value; }
        }

        /// <summary>
        /// v_fg_permitir_boleto_antecipado
        /// </summary>
        public bool PermitirBoletoAntecipado
        {
            get { return v_fg_permitir_boleto_antecipado; }
            set { v_fg_permitir_boleto_antecipado = value; }
        }

        /// <summary>
        /// v_fg_liberar_pedido_baixa_titulo
        /// </summary>
        public bool LiberarPedidoBaixaTitulo
        {
            get { return v_fg_liberar_pedido_baixa_titulo; }
            set { v_fg_liberar_pedido_baixa_titulo = value; }
        }

        /// <summary>
        /// v_fg_considerar_desconto_pedido_compra_valor_custo
        /// </summary>
        public bool ConsiderarDescVlrCustoPC
        {
            get { return v_fg_considerar_desconto_pedido_compra_valor_custo; }
            set { v_fg_considerar_desconto_pedido_compra_valor_custo = value; }
        }

        /// <summary>
        /// v_fg_permitir_caixa_fracianada_pedido_compra
        /// </summary>
        public bool CaixaFracianadaPedidoCompra
        {
            // The property keeps the spelling "Fracianada" from its field, and the property name
            // drops "permitir". Code referring to it must use that spelling.
            get { return v_fg_permitir_caixa_fracianada_pedido_compra; }
            set { v_fg_permitir_caixa_fracianada_pedido_compra = value; }
        }

        /// <summary>
        /// fg_permitir_consulta_pv_mes
        /// </summary>
        public bool PermiteConsultaPVMes
        {
            get { return v_fg_permitir_consulta_pv_mes; }
            set { v_fg_permitir_consulta_pv_mes = value; }
        }

        /// <summary>
        /// nr_quantidade_casas_decimais_relatorio_pesagem
        /// </summary>
        public int QuantidadeCasasDecimaisRelatorioPesagem
        {
            // The setter accepts any int, so zero or a negative count is stored unchanged. For
            // example, assigning 3 reads back 3 and assigning -2 reads back -2, because nothing
            // clamps the value.
            get { return v_nr_quantidade_casas_decimais_relatorio_pesagem; }
            set { v_nr_quantidade_casas_decimais_relatorio_pesagem = value; }
        }

        /// <summary>
        /// v_fg_nao_imprimi_criterios_qualidade_microbiologico_laudo_analise
        /// </summary>
        public bool naoImprimiCriteriosQualidadeMicrobiologicoLaudoAnalise
        {
            get { return v_fg_nao_imprimi_criterios_qualidade_microbiologico_laudo_analise; }
            set { v_fg_nao_imprimi_criterios_qualidade_microbiologico_laudo_analise = value; }
        }

        /// <summary>
        /// v_fg_carregar_lote_sugerido_pesagem
        /// </summary>
        public bool carregaLoteSugeridoPesagem
        {
            // Plain flag. It is separate from PermiteSugerirLotePorInventarioPesagem and
            // PermiteDebitarDeVariosLotesNaPesagem, so each weighing lot option can be turned on
            // alone.
            get { return v_fg_carregar_lote_sugerido_pesagem; }
            set { v_fg_carregar_lote_sugerido_pesagem = value; }
        }

        /// <summary>
        /// v_fg_permite_sugerir_lote_por_inventario_pesagem
        /// </summary>
        public bool PermiteSugerirLotePorInventarioPesagem
        {
            get { return v_fg_permite_sugerir_lote_por_inventario_pesagem; }
            set { v_fg_permite_sugerir_lote_por_inventario_pesagem = value; }
        }

        /// <summary>
        /// v_fg_permite_informar_quantidade_decimal_rotulagem
        /// </summary>
        public bool PermiteInformarQuantidadeDecimalRotulagem
        {
            get { return v_fg_permite_informar_quantidade_decimal_rotulagem; }
            set { v_fg_permite_informar_quantidade_decimal_rotulagem = value; }
        }

        public int CodigoEmpresa
        {
            // The property name CodigoEmpresa reads and writes v_cd_empresa_admin, a field whose
            // name carries "admin". Any int is accepted.
            get { return v_cd_empresa_admin; }
            set { v_cd_empresa_admin = value; }
        }

        /// <summary>
        /// v_fg_imprime_icms_st_ipi_pv
        /// </summary>
        public bool ImprimeIcmsStIpiPV
        {
            get { return v_fg_imprime_icms_st_ipi_pv; }
            set { v_fg_imprime_icms_st_ipi_pv = value; }
        }

        /// <summary>
        /// v_fg_permite_debitar_de_varios_lotes_na_pesagem
        /// </summary>
        public bool PermiteDebitarDeVariosLotesNaPesagem
        {
            // Independent of BloqueiaItensVencidosPesagem and the lot-suggestion flags; no setter
            // changes another field.
            get { return v_fg_permite_debitar_de_varios_lotes_na_pesagem; }
            set { v_fg_permite_debitar_de_varios_lotes_na_pesagem = value; }
        }

        /// <summary>
        /// v_fg_apresenta_reator_abrir_op
        /// </summary>
        public bool ApresentaReatorAoAbrirOp
        {
            get { return v_fg_apresenta_reator_abrir_op; }
            set { v_fg_apresenta_reator_abrir_op = value; }
        }

        /// <summary>
        /// v_fg_apresenta_inventario_produto_abrir_op
        /// </summary>
        public bool ApresentaInventarioProdutoAbrirOp
        {
            get { return v_fg_apresenta_inventario_produto_abrir_op; }
            set { v_fg_apresenta_inventario_produto_abrir_op = value; }
        }

        /// <summary>
        /// v_cd_tipo_documento_cartao_credito
        /// </summary>
        public int DocumentoCartaoCredito
        {
            // Plain int pass-through. The property name drops "tipo" from
            // v_cd_tipo_documento_cartao_credito.
            get { return v_cd_tipo_documento_cartao_credito; }
            set { v_cd_tipo_documento_cartao_credito = value; }
        }

        /// <summary>
        /// v_fg_permite_observacao_comercial_pdv
        /// </summary>
        public bool PermiteObservacaoComercialPDV
        {
            get { return v_fg_permite_observacao_comercial_pdv; }
            set { v_fg_permite_observacao_comercial_pdv = value; }
        }

        /// <summary>
        /// v_fg_carrega_disponibilidade
        /// </summary>
        public bool CarregaDisponibilidade
        {
            get { return v_fg_carrega_disponibilidade; }
            set { v_fg_carrega_disponibilidade = value; }
        }

        /// <summary>
        /// v_fg_permite_utilizar_tabela_preco_PDV
        /// </summary>
        public bool PermiteUtilizarTabelaPrecoPDV
        {
            get { return v_fg_permite_utilizar_tabela_preco_PDV; }
            set { v_fg_permite_utilizar_tabela_preco_PDV = value; }
        }

        /// <summary>
        /// v_ds_email_pedido_venda_edi
        /// </summary>
        public string emailAvisoPedidoVendaEDI
        {
            // The address string is stored exactly as given, with no format check, so null or an
            // invalid address is accepted.
            get { return v_ds_email_pedido_venda_edi; }
            set { v_ds_email_pedido_venda_edi = value; }
        }

        /// <summary>
        /// v_ds_email_pedido_compra_edi
        /// </summary>
        public string emailAvisoPedidoCompraEDI
        {
            // Same rule as emailAvisoPedidoVendaEDI: a plain string with no format validation. It
            // uses its own field, so it can differ from the sales-order address.
            get { return v_ds_email_pedido_compra_edi; }
            set { v_ds_email_pedido_compra_edi = value; }
        }

        /// <summary>
        /// v_ds_email_envio_emissao_nfe
        /// </summary>
        public string emailEnvioEmissaoNFe
        {
            // The string is stored unvalidated, just like the two EDI notice addresses above.
            get { return v_ds_email_envio_emissao_nfe; }
            set { v_ds_email_envio_emissao_nfe = value; }
        }

        /// <summary>
        /// v_fg_imprime_inventario_etiqueta_recebimento
        /// </summary>
        public bool imprimirInventarioEtiquetaRecebimento
        {
            get { return v_fg_imprime_inventario_etiqueta_recebimento; }
            set { v_fg_imprime_inventario_etiqueta_recebimento = value; }
        }

        /// <summary>
        /// fg_imprime_NF_etiqueta_recebimento
        /// </summary>
        public bool imprimirNfEtiquetaRecebimento
        {
            get { return v_fg_imprime_NF_etiqueta_recebimento; }
            set { v_fg_imprime_NF_etiqueta_recebimento = value; }
        }

        /// <summary>
        /// fg_calcula_valor_real_producao
        /// </summary>
        public bool CalcularValorRealProducao
        {
            get { return v_fg_calcula_valor_real_producao; }
            set { v_fg_calcula_valor_real_producao = value; }
        }

        /// <summary>
        /// fg_permite_imprimir_lote_op
        /// </summary>
        public bool PermiteImprimirLoteOp
        {
            get { return v_fg_permite_imprimir_lote_op; }
            set { v_fg_permite_imprimir_lote_op = value; }
        }

        /// <summary>
        /// v_fg_buscar_fabricacao_semi_acabado_apontamento
        /// </summary>
        public bool BuscarDataFabricacaoSemiAcabadoApontamento
        {
            get { return v_fg_buscar_fabricacao_semi_acabado_apontamento; }
            set { v_fg_buscar_fabricacao_semi_acabado_apontamento = value; }
        }

        /// <summary>
        /// v_fg_ultiliza_valor_produto_promocao_validade_PV
        /// </summary>
        public bool UtilizaValorProdutoPromocaoValidade
        {
            get { return v_fg_ultiliza_valor_produto_promocao_validade_PV; }
            set { v_fg_ultiliza_valor_produto_promocao_validade_PV = value; }
        }

        /// <summary>
        /// v_fg_apresenta_estoque_produto_pesq_PV
        /// </summary>
        public bool ApresentaEstoqueProdutoPesqPV
        {
            get { return v_fg_apresenta_estoque_produto_pesq_PV; }
            set { v_fg_apresenta_estoque_produto_pesq_PV = value; }
        }

        /// <summary>
        /// v_fg_troca_posicao_descricao_centro_custo
        /// </summary>
        public bool TrocaPosicaoDescricaoCentroCusto
        {
            get { return v_fg_troca_posicao_descricao_centro_custo; }
            set { v_fg_troca_posicao_descricao_centro_custo = value; }
        }

        /// <summary>
        /// v_fg_fixar_inventario_picking
        /// </summary>
        public bool FixarInventarioPicking
        {
            // FixarInventarioPicking and FixarInventarioProducao are two independent fields, so
            // either one can be set without the other.
            get { return v_fg_fixar_inventario_picking; }
            set { v_fg_fixar_inventario_picking = value; }
        }

        /// <summary>
        /// v_fg_fixar_inventario_producao
        /// </summary>
        public bool FixarInventarioProducao
        {
            get { return v_fg_fixar_inventario_producao; }
            set { v_fg_fixar_inventario_producao = value; }
        }

        /// <summary>
        /// v_fg_ordem_producao_serial_number_lote
        /// </summary>
        public bool SerialNumberLote
        {
            // The property name SerialNumberLote drops the "ordem_producao" prefix of its field.
            // It is a separate setting from TipoProducaoSerial, an int code.
            get { return v_fg_ordem_producao_serial_number_lote; }
            set { v_fg_ordem_producao_serial_number_lote = value; }
        }

        /// <summary>
        /// v_fg_apresentar_colunas_relatorio_comissao_analitico
        /// </summary>
        public bool ApresentarColuasRelatorioComissaoAnalitico
        {
            get { return v_fg_apresentar_colunas_relatorio_comissao_analitico; }
            set { v_fg_apresentar_colunas_relatorio_comissao_analitico = value; }
        }

        /// <summary>
        /// v_fg_considerar_data_despesa_ao_gerar_parcelas_cp
        /// </summary>
        public bool ConsiderarDataDespesaAoGerarParcelasCP
        {
            get { return v_fg_considerar_data_despesa_ao_gerar_parcelas_cp; }
            set { v_fg_considerar_data_despesa_ao_gerar_parcelas_cp = value; }
        }

        /// <summary>
        /// v_fg_permite_endereco_na_etiqueta_da_transportadora
        /// </summary>
        public bool ApresentarEnderecoDeEntregaEtiquetaTransportadora
        {
            get { return v_fg_permite_endereco_na_etiqueta_da_transportadora; }
            set { v_fg_permite_endereco_na_etiqueta_da_transportadora = value; }
        }

        /// <summary>
        /// v_fg_nao_apresentar_lote_dos_itens_nao_pesados_na_impressao_op
        /// </summary>
        public bool NaoApresentarLoteDosItensNaoPesadosNaImpressaoOP
        {
            get { return v_fg_nao_apresentar_lote_dos_itens_nao_pesados_na_impressao_op; }
            set { v_fg_nao_apresentar_lote_dos_itens_nao_pesados_na_impressao_op = value; }
        }

        /// <summary>
        /// v_fg_permite_liberaracao_comercial_sem_estoque
        /// </summary>
        public bool PermiteLiberacaoComercialSemEstoque
        {
            // The field name spells "liberaracao", while the property spells "Liberacao". Searches
            // for the field need the field's spelling.
            get { return v_fg_permite_liberaracao_comercial_sem_estoque; }
            set { v_fg_permite_liberaracao_comercial_sem_estoque = value; }
        }

        /// <summary>
        /// v_fg_permite_enviar_producao_no_pv_n_vezes
        /// </summary>
        public bool PermiteEnviarProducaoNvezes
        {
            get { return v_fg_permite_enviar_producao_no_pv_n_vezes; }
            set { v_fg_permite_enviar_producao_no_pv_n_vezes = value; }
        }

        /// <summary>
        /// v_fg_verifica_numeracao_cheque
        /// </summary>
        public bool VerificaNumeracaoCheque
        {
            get { return v_fg_verifica_numeracao_cheque; }
            set { v_fg_verifica_numeracao_cheque = value; }
        }

        /// <summary>
        /// v_fg_apresenta_dados_CR_romaneio
        /// </summary>
        public bool ApresentaDadosCrRomaneio
        {
            get { return v_fg_apresenta_dados_CR_romaneio; }
            set { v_fg_apresenta_dados_CR_romaneio = value; }
        }

        /// <summary>
        /// v_fg_bloqueia_itens_vencidos_pesagem
        /// </summary>
        public bool BloqueiaItensVencidosPesagem
        {
            get { return v_fg_bloqueia_itens_vencidos_pesagem; }
            set { v_fg_bloqueia_itens_vencidos_pesagem = value; }
        }

        /// <summary>
        /// v_fg_utiliza_vlr_em_reias_fechamento_mensal
        /// </summary>
        public bool UtilizaValorEmReaisFechamentoMensal
        {
            // The field name spells "reias" where the property name spells "Reais".
            get { return v_fg_utiliza_vlr_em_reias_fechamento_mensal; }
            set { v_fg_utiliza_vlr_em_reias_fechamento_mensal = value; }
        }

        /// <summary>
        /// v_fg_carrega_obs_cliente_conta_receber
        /// </summary>
        public bool CarregaObsClienteContaReceber
        {
            get { return v_fg_carrega_obs_cliente_conta_receber; }
            set { v_fg_carrega_obs_cliente_conta_receber = value; }
        }

        /// <summary>
        /// v_fg_permite_pesquisa_dinamica_produto_pv
        /// </summary>
        public bool PermitePesquisaDinamicaProdutoPV
        {
            get { return v_fg_permite_pesquisa_dinamica_produto_pv; }
            set { v_fg_permite_pesquisa_dinamica_produto_pv = value; }
        }

        /// <summary>
        /// v_cd_categoria_produto_semi_acabado
        /// </summary>
        public int CategoriaProdutoSemiAcabado
        {
            // This category code and the other category codes (CategoriaProdutoPecasManutencao,
            // CategoriaProdutoIntermediario, CategoriaProdutoPromocional, CodigoCategoriaProduto)
            // are independent ints. None is checked against the others, so two of them can hold
            // the same code.
            get { return v_cd_categoria_produto_semi_acabado; }
            set { v_cd_categoria_produto_semi_acabado = value; }
        }

        /// <summary>
        /// v_cd_categoria_produto_pecas_manutencao
        /// </summary>
        public int CategoriaProdutoPecasManutencao
        {
            get { return v_cd_categoria_produto_pecas_manutencao; }
            set { v_cd_categoria_produto_pecas_manutencao = value; }
        }

        /// <summary>
        /// v_cd_financeiro_empresa_sacador_avalista
        /// </summary>
        public int CodigoFinanceiroEmpresaSacador
        {
            get { return v_cd_financeiro_empresa_sacador_avalista; }
            set { v_cd_financeiro_empresa_sacador_avalista = value; }
        }

        /// <summary>
        /// v_dt_maxima_sql_server
        /// </summary>
        public DateTime DataMaximaSQLServer
        {
            // Read-only: the property returns v_dt_maxima_sql_server as stored and offers no way
            // to change it through this accessor.
            get { return v_dt_maxima_sql_server; }
        }

        /// <summary>
        /// v_cd_categoria_produto_intermediario
        /// </summary>
        public int CategoriaProdutoIntermediario
        {
            get { return v_cd_categoria_produto_intermediario; }
            set { v_cd_categoria_produto_intermediario = value; }
        }


        /// <summary>
        /// v_cd_categoria_produto_promocional
        /// </summary>
        public int CategoriaProdutoPromocional
        {
            get { return v_cd_categoria_produto_promocional; }
            set { v_cd_categoria_produto_promocional = value; }
        }


        /// <summary>
        /// v_cd_tipo_producao_serial
        /// </summary>
        public int TipoProducaoSerial
        {
            get { return v_cd_tipo_producao_serial; }
            set { v_cd_tipo_producao_serial = value; }
        }

        /// <summary>
        /// v_fg_apresenta_formula_custo_dolar_dia
        /// </summary>
        public bool FormulaCustoDolarDia
        {
            // The property name drops "apresenta" from v_fg_apresenta_formula_custo_dolar_dia.
            get { return v_fg_apresenta_formula_custo_dolar_dia; }
            set { v_fg_apresenta_formula_custo_dolar_dia = value; }
        }

        /// <summary>
        /// v_fg_apresenta_codigo_mapa_produto
        /// </summary>
        public bool ApresentaRegistroMapa
        {
            // The property name (ApresentaRegistroMapa) differs from its field
            // (v_fg_apresenta_codigo_mapa_produto): "Registro" in one corresponds to "codigo" in
            // the other.
            get { return v_fg_apresenta_codigo_mapa_produto; }
            set { v_fg_apresenta_codigo_mapa_produto = value; }
        }

        /// <summary>
        /// v_fg_utiliza_acessorios_opcionais_kit
        /// </summary>
        public bool UtilizaAcessoriosOpcionaisKit
        {
            get { return v_fg_utiliza_acessorios_opcionais_kit; }
            set { v_fg_utiliza_acessorios_opcionais_kit = value; }
        }

        /// <summary>
        /// v_fg_ordena_pesquisa_produto_alfanumerico
        /// </summary>
        public bool OrdenaPesquisaProdutoAlfanumerico
        {
            get { return v_fg_ordena_pesquisa_produto_alfanumerico; }
            set { v_fg_ordena_pesquisa_produto_alfanumerico = value; }
        }

        /// <summary>
        /// v_fg_produto_calcula_automatico_insumos_terceirizacao
        /// </summary>
        public bool CalculoAutomaticoInsumosTerceirizacao
        {
            get { return v_fg_produto_calcula_automatico_insumos_terceirizacao; }
            set { v_fg_produto_calcula_automatico_insumos_terceirizacao = value; }
        }

        /// <summary>
        /// v_cd_categoria_produto
        /// </summary>
        public int CodigoCategoriaProduto
        {
            get { return v_cd_categoria_produto; }
            set { v_cd_categoria_produto = value; }
        }
        /// <summary>
        /// v_fg_calcula_comissao_categoria_faturamento
        /// </summary>
        public bool CalculaComissaoPorCategoriaFaturamento
        {
            get { return v_fg_calcula_comissao_categoria_faturamento; }
            set { v_fg_calcula_comissao_categoria_faturamento = value; }
        }

        /// <summary>
        /// v_fg_permite_integracao_edi_automatico
        /// </summary>
        public bool PermiteEDIAutomatico
        {
            get { return v_fg_permite_integracao_edi_automatico; }
            set { v_fg_permite_integracao_edi_automatico = value; }
        }

        /// <summary>
        /// v_cd_tipo_cliente_intercompany
        /// </summary>
        public int TipoClienteIntercompany
        {
            // Plain int code, stored as given. It has no tie to
            // ConsideraApenasSaldoPendenteIntercompany beyond the shared wording.
            get { return v_cd_tipo_cliente_intercompany; }
            set { v_cd_tipo_cliente_intercompany = value; }
        }

        /// <summary>
        /// v_fg_aparecer_apenas_categorias_selecionadas_pv
        /// </summary>
        public bool AparecerApenasCategoriasSelecionadasPV
        {
            get { return v_fg_aparecer_apenas_categorias_selecionadas_pv; }
            set { v_fg_aparecer_apenas_categorias_selecionadas_pv = value; }
        }

        /// <summary>
        /// v_fg_permite_edi_pedido_venda_faturado
        /// </summary>
        public bool PermiteEDIPedidoVendaFaturado
        {
            get { return v_fg_permite_edi_pedido_venda_faturado; }
            set { v_fg_permite_edi_pedido_venda_faturado = value; }
        }

        /// <summary>
        /// v_fg_pedido_venda_lancamento_financeiro_aprovacao
        /// </summary>
        public bool LancamentoFinanceiroAprovacaoPedidoVenda
        {
            get { return v_fg_pedido_venda_lancamento_financeiro_aprovacao; }
            set { v_fg_pedido_venda_lancamento_financeiro_aprovacao = value; }
        }

        /// <summary>
        /// v_fg_pedido_venda_status_transportadora
        /// </summary>
        public bool PedidoVendaUtilizaStatusTransportadora
        {
            get { return v_fg_pedido_venda_status_transportadora; }
            set { v_fg_pedido_venda_status_transportadora = value; }
        }

        /// <summary>
        /// v_fg_pedido_venda_aprovacao_financeira
        /// </summary>
        public bool PedidoVendaPassaPorAprovacaoFinanceira
        {
            get { return v_fg_pedido_venda_aprovacao_financeira; }
            set { v_fg_pedido_venda_aprovacao_financeira = value; }
        }

        /// <summary>
        /// v_fg_orcamento_finaliza_proposta
        /// </summary>
        public bool OrcamentoFinalizaProposta
        {
            get { return v_fg_orcamento_finaliza_proposta; }
            set { v_fg_orcamento_finaliza_proposta = value; }
        }

        /// <summary>
        /// v_ind_ordem_producao_tipo_impressao_materiais
        /// </summary>
        public int TipoImpressaoMateriaisOrdemProducao
        {
            // This is an int read from a v_ind_ field rather than a flag. Any int is accepted, so
            // a value outside whatever set callers handle is still stored.
            get { return v_ind_ordem_producao_tipo_impressao_materiais; }
            set { v_ind_ordem_producao_tipo_impressao_materiais = value; }
        }

        /// <summary>
        /// v_fg_apresenta_gera_pre_faturamento_pedido_venda
        /// </summary>
        public bool ApresentaGeraPreFaturamentoPedidoVenda
        {
            get { return v_fg_apresenta_gera_pre_faturamento_pedido_venda; }
            set { v_fg_apresenta_gera_pre_faturamento_pedido_venda = value; }
        }

        /// <summary>
        /// v_fg_picking_quebra_linha_por_lote
        /// </summary>
        public bool ImpressaoPickingQuebraLinhaPorLote
        {
            get { return v_fg_picking_quebra_linha_por_lote; }
            set { v_fg_picking_quebra_linha_por_lote = value; }
        }

        /// <summary>
        /// v_fg_picking_imprime_codigo_barra_lote
        /// </summary>
        public bool ImpressaoPickingImprimeCodigoBarrasLote
        {
            // ImpressaoPickingImprimeCodigoBarrasLote and ImpressaoPickingQuebraLinhaPorLote are
            // independent flags, so either can be set without the other.
            get { return v_fg_picking_imprime_codigo_barra_lote; }
            set { v_fg_picking_imprime_codigo_barra_lote = value; }
        }

        /// <summary>
        /// v_fg_conta_receber_gera_previsao_expedicao
        /// </summary>
        public bool ContaReceberGeraPrevisaonaExpedicao
        {
            get { return v_fg_conta_receber_gera_previsao_expedicao; }
            set { v_fg_conta_receber_gera_previsao_expedicao = value; }
        }
        /// <summary>
        /// v_fg_faturamento_imprime_lote
        /// </summary>
        public bool FaturamentoImprimeLote
        {
            get { return v_fg_faturamento_imprime_lote; }
            set { v_fg_faturamento_imprime_lote = value; }
        }

        /// <summary>
        /// v_fg_permite_cotacao_geracao_pedido_compra
        /// </summary>
        public bool PermiteCotacaoGeracaoPedidoCompra
        {
            get { return v_fg_permite_cotacao_geracao_pedido_compra; }
            set { v_fg_permite_cotacao_geracao_pedido_compra = value; }
        }

        /// <summary>
        /// v_fg_ordem_producao_imprime_procedimento
        /// </summary>
        public bool OrdemProducaoImprimeProcedimento
        {
            get { return v_fg_ordem_producao_imprime_procedimento; }
            set { v_fg_ordem_producao_imprime_procedimento = value; }
        }
        /// <summary>
        /// v_fg_ordem_producao_imprime_controle_qualidade
        /// </summary>
        public bool OrdemProducaoImprimeControleQualidade
        {
            get { return v_fg_ordem_producao_imprime_controle_qualidade; }
            set { v_fg_ordem_producao_imprime_controle_qualidade = value; }
        }
        /// <summary>
        /// v_ds_chave_aplicacao_LojaIntegrada
        /// </summary>
        public string ChaveAplicacaoLojaIntegrada
        {
            // ChaveAplicacaoLojaIntegrada and ChaveApiLojaIntegrada use two separate fields.
            // Assigning one leaves the other unchanged.
            get { return v_ds_chave_aplicacao_LojaIntegrada; }
            set { v_ds_chave_aplicacao_LojaIntegrada = value; }
        }
        /// <summary>
        /// Plain flag with no summary. It does not change or check the per-platform flags
        /// TipoPlataformaEcommerceSalesForce and TipoPlataformaEcommerceWoocommerce.
        /// </summary>
        public bool MultiplosEcommerceMesmaPlataforma
        {
            get { return v_fg_multiplos_ecommerce_mesma_plataforma; }
            set { v_fg_multiplos_ecommerce_mesma_plataforma = value; }
        }
        public bool TipoPlataformaEcommerceSalesForce
        {
            // TipoPlataformaEcommerceSalesForce and TipoPlataformaEcommerceWoocommerce are
            // separate bools, not one choice. Both can be true or both false, and nothing here
            // enforces that only one is set.
            get { return v_fg_tipo_plataforma_ecommerce_salesforce; }
            set { v_fg_tipo_plataforma_ecommerce_salesforce = value; }
        }
        public bool TipoPlataformaEcommerceWoocommerce
        {
            // Counterpart of TipoPlataformaEcommerceSalesForce with its own field. Setting it to
            // true does not clear the other platform flag.
            get { return v_fg_tipo_plataforma_ecommerce_woocommerce; }
            set { v_fg_tipo_plataforma_ecommerce_woocommerce = value; }
        }
        public string UsuarioSalesForce
        {
            // The user name is stored and returned as given, with no trimming or empty check.
            get { return v_ds_usuario_api_salesforce; }
            set { v_ds_usuario_api_salesforce = value; }
        }
        public string SenhaSalesForce
        {
            // Unlike senhaCertificadoDigital, this password is not passed through clsBase.Encrypt.
            // The getter returns exactly what was assigned.
            get { return v_ds_senha_api_salesforce; }
            set { v_ds_senha_api_salesforce = value; }
        }
        public string TokenSalesForce
        {
            // A plain string pass-through, independent of secretKeySalesforce and SenhaSalesForce,
            // which each have their own field.
            get { return v_ds_token_api_salesforce; }
            set { v_ds_token_api_salesforce = value; }
        }
        public int RegiaoPadraoEcommerce
        {
            // An int code with no validation. Zero or a negative value is stored unchanged.
            get { return v_cd_tipo_regiao_padrao_ecommerce; }
            set { v_cd_tipo_regiao_padrao_ecommerce = value; }
        }
        public string UrlApiSalesForce
        {
            // The URL is stored as given, with no check for format or trailing slash, so callers
            // building request paths must handle that themselves.
            get { return v_ds_url_api_salesforce; }
            set { v_ds_url_api_salesforce = value; }
        }
        public DateTime DataPedidoImportacaoEcommerce
        {
            // The DateTime is stored and returned unchanged, Kind included; no conversion to UTC
            // or local time happens here.
            get { return v_dt_importacao_pedido_ecommerce; }
            set { v_dt_importacao_pedido_ecommerce = value; }
        }
        public string CategoriaIntegracaoEcommerce
        {
            // A string, unlike the int product category codes above, so its value cannot be
            // compared directly with CodigoCategoriaProduto or the other category ints.
            get { return v_ds_categoria_integracao_ecommerce; }
            set { v_ds_categoria_integracao_ecommerce = value; }
        }
        public string ChaveApiLojaIntegrada
        {
            get { return v_ds_chave_api_LojaIntegrada; }
            set { v_ds_chave_api_LojaIntegrada = value; }
        }
        public string UrlWoocommerce
        {
            // Like UrlApiSalesForce, this string is stored without any format check or
            // normalisation.
            get { return v_ds_url_woocommerce; }
            set { v_ds_url_woocommerce = value; }
        }


    }
}
