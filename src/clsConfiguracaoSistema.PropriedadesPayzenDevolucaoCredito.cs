
/*
 * Exposes a block of clsConfiguracaoSistema settings as public properties, each a get/set pair
 * over exactly one v_-prefixed field of the same class. No property calls another, so there is no
 * required call order. A value assigned through one property is what that property's getter
 * returns next, and no other property in this block reads the same field. The fields are the only
 * shared state: mostly bool flags, plus some int codes, decimal amounts and strings. Nothing here
 * loads, saves, converts or announces a change, so persistence and the meaning of each value
 * belong to the code that fills and reads these fields.
 */
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public partial class clsConfiguracaoSistema : clsBase,IclsConfiguracaoSistema
    {
        /// <summary>
        /// Every property here passes its value straight to and from its backing field, with no
        /// range, null or format check, so whatever a caller assigns is what later readers get.
        /// </summary>
        public bool UtilizaDezCasasDecimaisPedidoCompra
        {
            get { return v_fg_utiliza_dez_casas_decimais_pedido_compra; }
            set { v_fg_utiliza_dez_casas_decimais_pedido_compra = value; }
        }

        /// <summary>
        /// Reads v_fg_projeto_calcula_st, which is a separate field from those behind
        /// CalculaStTipoAtividadeCliente, UtilizaCalculoSTModificada and
        /// UtilizaCalculoDIFALSTModificado, so switching this one leaves the other ST-related flags
        /// exactly as they were.
        /// </summary>
        public bool ProjetoCalculaST
        {
            get { return v_fg_projeto_calcula_st; }
            set { v_fg_projeto_calcula_st = value; }
        }

        /// <summary>
        /// The backing field is v_fg_projeto_apresenta_operadores; the property name leaves out the
        /// projeto part, which matters when matching this property to its field by name.
        /// </summary>
        public bool ApresentaOperadores
        {
            get { return v_fg_projeto_apresenta_operadores; }
            set { v_fg_projeto_apresenta_operadores = value; }
        }

        public bool ApresentaMateriaPrimaPedidoCompra
        {
            get { return v_fg_apresenta_materia_prima_pedido_compra; }
            set { v_fg_apresenta_materia_prima_pedido_compra = value; }
        }

        /// <summary>
        /// The seven UtilizaDezCasasDecimais properties each own a separate field. Setting the
        /// sales-order flag to true therefore leaves the purchase-order, raw-material, product,
        /// project, stock and production flags unchanged; any rule that keeps them in step must
        /// live in callers.
        /// </summary>
        public bool UtilizaDezCasasDecimaisPedidoVenda
        {
            get { return v_fg_utiliza_dez_casas_decimais_pedido_venda; }
            set { v_fg_utiliza_dez_casas_decimais_pedido_venda = value; }
        }

        public bool UtilizaDezCasasDecimaisMateriaPrima
        {
            get { return v_fg_utiliza_dez_casas_decimais_materia_prima; }
            set { v_fg_utiliza_dez_casas_decimais_materia_prima = value; }
        }

        public bool UtilizaDezCasasDecimaisProduto
        {
            get { return v_fg_utiliza_dez_casas_decimais_produto; }
            set { v_fg_utiliza_dez_casas_decimais_produto = value; }
        }

        public bool UtilizaDezCasasDecimaisProjetos
        {
            get { return v_fg_utiliza_dez_casas_decimais_projetos; }
            set { v_fg_utiliza_dez_casas_decimais_projetos = value; }
        }

        public bool UtilizaDezCasasDecimaisEstoque
        {
            get { return v_fg_utiliza_dez_casas_decimais_estoque; }
            set { v_fg_utiliza_dez_casas_decimais_estoque = value; }
        }

        /// <summary>
        /// The property name ends in Producao, but the field it reads is
        /// v_fg_utiliza_dez_casas_decimais_ordem_producao; search for that field name when tracing
        /// this flag.
        /// </summary>
        public bool UtilizaDezCasasDecimaisProducao
        {
            get { return v_fg_utiliza_dez_casas_decimais_ordem_producao; }
            set { v_fg_utiliza_dez_casas_decimais_ordem_producao = value; }
        }

        public bool InformaTipoLojaPesquisaPedidoVenda
        {
            get { return v_fg_informa_tipo_loja_pesquisa_pedido_venda; }
            set { v_fg_informa_tipo_loja_pesquisa_pedido_venda = value; }
        }

        public bool EfetuaExpedicaoPedidoVendaRelacionado
        {
            get { return v_fg_efetua_expedicao_pedido_venda_relacionado; }
            set { v_fg_efetua_expedicao_pedido_venda_relacionado = value; }
        }

        /// <summary>
        /// This reads and writes the load-assembly weight flag, v_fg_logistica_montagem_carga_peso.
        /// </summary>
        public bool ValidaSomentePesoCarga
        {
            get { return v_fg_logistica_montagem_carga_peso; }
            set { v_fg_logistica_montagem_carga_peso = value; }
        }

        public bool AssinaSincronizaAutomatico
        {
            get { return v_fg_assina_sincroniza_automatico; }
            set { v_fg_assina_sincroniza_automatico = value; }
        }

        /// <summary>
        /// Although the name starts with Valor, this holds only true or false, read from
        /// v_fg_vlr_produto_bcimcs_difal; it carries no amount.
        /// </summary>
        public bool ValorProdutoBaseCalculoIMCSDifal
        {
            get { return v_fg_vlr_produto_bcimcs_difal; }
            set { v_fg_vlr_produto_bcimcs_difal = value; }
        }

        /// <summary>
        /// This is independent of ValorProdutoBaseCalculoIMCSDifal; the two flags can be set in any
        /// combination, and neither one changes the other when assigned.
        /// </summary>
        public bool IntegraPobrezaPercDifal
        {
            get { return v_fg_integra_pobreza_perc_difal; }
            set { v_fg_integra_pobreza_perc_difal = value; }
        }

        /// <summary>
        /// InformarDadosProdutosFaturamentoPedidoVenda and ExibeProdutosFaturamentoPedidoVenda use
        /// different fields. For example, this one can be true while the display flag is false;
        /// nothing here requires one to imply the other.
        /// </summary>
        public bool InformarDadosProdutosFaturamentoPedidoVenda
        {
            get { return v_fg_informar_dados_produtos_faturamento_pedido_venda; }
            set { v_fg_informar_dados_produtos_faturamento_pedido_venda = value; }
        }

        public bool ExibeProdutosFaturamentoPedidoVenda
        {
            get { return v_fg_exibe_produtos_faturamento_pedido_venda; }
            set { v_fg_exibe_produtos_faturamento_pedido_venda = value; }
        }

        /// <summary>
        /// UtilizaExportacao and UtilizaConsignacao are plain independent flags; assigning one
        /// never touches the other or any export- or consignment-related code values.
        /// </summary>
        public bool UtilizaExportacao
        {
            get { return v_fg_utiliza_exportacao; }
            set { v_fg_utiliza_exportacao = value; }
        }

        public bool UtilizaConsignacao
        {
            get { return v_fg_utiliza_consignacao; }
            set { v_fg_utiliza_consignacao = value; }
        }

        public bool PermiteAlterarApresentacaoImpostoRecolhidoSubstituicao
        {
            get { return v_fg_permite_alterar_apresentacao_imposto_recolhido_substituicao; }
            set { v_fg_permite_alterar_apresentacao_imposto_recolhido_substituicao = value; }
        }

        public bool ImprimeDescricaoClienteItensRetorno
        {
            get { return v_fg_imprime_descricao_cliente_itens_retorno; }
            set { v_fg_imprime_descricao_cliente_itens_retorno = value; }
        }

        /// <summary>
        /// Three kit-price flags sit together here, each with its own field. Setting
        /// PermiteInformarPrecosIntensKit to false leaves this flag and
        /// PermiteInformarPrecosIntensKitProduto at whatever they held, so any rule that the
        /// general flag gates the other two must be applied where they are read.
        /// </summary>
        public bool PermiteInformarTabelaPrecoValoresItensKit
        {
            get { return v_fg_permite_informar_tabela_preco_valores_itens_kit; }
            set { v_fg_permite_informar_tabela_preco_valores_itens_kit = value; }
        }

        public bool PermiteInformarPrecosIntensKitProduto
        {
            get { return v_fg_permite_informar_precos_itens_kit_por_produto; }
            set { v_fg_permite_informar_precos_itens_kit_por_produto = value; }
        }

        public bool PermiteInformarPrecosIntensKit
        {
            get { return v_fg_permite_informar_precos_itens_kit ; }
            set { v_fg_permite_informar_precos_itens_kit = value; }
        }

        /// <summary>
        /// The stored text is returned unchanged; an empty string or null is not turned into a
        /// default address.
        /// </summary>
        public string EmailAvisoAprovacaoPedidoCompra
        {
            get { return v_ds_email_aviso_aprovacao_pedido_compra; }
            set { v_ds_email_aviso_aprovacao_pedido_compra = value; }
        }

        public bool AdicionaNumeroNotaDocumentoValorAdicional
        {
            get { return v_fg_adiciona_numero_nota_documento_valor_adicional; }
            set { v_fg_adiciona_numero_nota_documento_valor_adicional = value; }
        }

        /// <summary>
        /// GeraContaPagarFrete and GeraContaPagarApartirDoXML are separate fields, so both can be
        /// true at once; nothing here decides which takes precedence.
        /// </summary>
        public bool GeraContaPagarFrete
        {
            get { return v_fg_gera_conta_pagar_frete; }
            set { v_fg_gera_conta_pagar_frete = value; }
        }

        public bool FgUtilizaGnre
        {
            get { return v_fg_utiliza_gnre; }
            set { v_fg_utiliza_gnre = value; }
        }

        public bool UtilizaCheckListOrdemProducao
        {
            get { return v_fg_utiliza_check_list_ordem_producao; }
            set { v_fg_utiliza_check_list_ordem_producao = value; }
        }

        /// <summary>
        /// The site text is returned exactly as stored, including surrounding spaces, a missing
        /// scheme or null. Code that builds a link from it receives the raw value.
        /// </summary>
        public string Site
        {
            get { return v_ds_site; }
            set { v_ds_site = value; }
        }

        /// <summary>
        /// This is held as one string with no splitting on separators, so text containing several
        /// addresses stays a single value when read back.
        /// </summary>
        public string EmailEmpresa
        {
            get { return v_ds_email_empresa; }
            set { v_ds_email_empresa = value; }
        }

        public bool PermiteGerarCodigoProdutoEspecificacaoTecnica
        {
            get { return v_fg_permite_gerar_codigo_produto_especificacao_tecnica; }
            set { v_fg_permite_gerar_codigo_produto_especificacao_tecnica = value; }
        }

        public bool PermitePartilharOrdemProducao
        {
            get { return v_fg_permite_partilhar_ordem_producao; }
            set { v_fg_permite_partilhar_ordem_producao = value; }
        }

        public bool UtilizaEncapsulamento
        {
            get { return v_fg_utiliza_encapsulamento; }
            set { v_fg_utiliza_encapsulamento = value; }
        }

        /// <summary>
        /// Point-of-sale behaviour is spread over several independent flags in this class (this
        /// one, ApresentaEstoqueProdutoPDV, IncluiPDVComCaixaAberto, UtilizaTabelaPrecoComumPDV);
        /// none of them sets or clears the others.
        /// </summary>
        public bool CarregarClienteBalcaoAutomaticoPDV
        {
            get { return v_fg_carregar_cliente_balcao_automatico_pdv; }
            set { v_fg_carregar_cliente_balcao_automatico_pdv = value; }
        }

        /// <summary>
        /// Automatic release of sales orders is only a stored switch here; the setter does not
        /// check or change the credit-verification flags that follow.
        /// </summary>
        public bool UtilizaLiberacaoAutomaticaPedidoVenda
        {
            get { return v_fg_utiliza_liberacao_automatica_pedido_venda; }
            set { v_fg_utiliza_liberacao_automatica_pedido_venda = value; }
        }

        /// <summary>
        /// UtilizaVerificacaoCreditoCliente, UtilizaVerificarFidelidadeComercial,
        /// BloqueiaPVClienteInadimplente and the later credit flags are independent bools. Clearing
        /// this one does not turn the blocking flags off, so a caller reading
        /// BloqueiaPVClienteInadimplente gets its own stored value regardless.
        /// </summary>
        public bool UtilizaVerificacaoCreditoCliente
        {
            get { return v_fg_utiliza_verificacao_credito_cliente; }
            set { v_fg_utiliza_verificacao_credito_cliente = value; }
        }

        /// <summary>
        /// The property says Verificar while the field is
        /// v_fg_utiliza_verificacao_fidelidade_comercial; both refer to the same single flag.
        /// </summary>
        public bool UtilizaVerificarFidelidadeComercial
        {
            get { return v_fg_utiliza_verificacao_fidelidade_comercial; }
            set { v_fg_utiliza_verificacao_fidelidade_comercial = value; }
        }

        public bool BloqueiaPVClienteInadimplente
        {
            get { return v_fg_bloqueia_pv_cliente_inadimplente; }
            set { v_fg_bloqueia_pv_cliente_inadimplente = value; }
        }

        public bool PermiteDuplicarLinhaOrdemProducao
        {
            get { return v_fg_permite_duplicar_linha_ordem_producao; }
            set { v_fg_permite_duplicar_linha_ordem_producao = value; }
        }

        /// <summary>
        /// This client-activity ST flag is independent of ProjetoCalculaST; both may be true
        /// together, and the order in which callers consult them is decided outside these
        /// properties.
        /// </summary>
        public bool CalculaStTipoAtividadeCliente
        {
            get { return v_fg_calcula_st_tipo_atividade_cliente; }
            set { v_fg_calcula_st_tipo_atividade_cliente = value; }
        }

        /// <summary>
        /// RetornoPedidoVendaOrdemProducaoPendente and RetornaPvStatusRetornado use different
        /// fields, so setting one has no effect on the other.
        /// </summary>
        public bool RetornoPedidoVendaOrdemProducaoPendente
        {
            get { return v_fg_retorno_pedido_venda_ordem_producao_pendente; }
            set { v_fg_retorno_pedido_venda_ordem_producao_pendente = value; }
        }

        /// <summary>
        /// Despite CFOP in the name, this is a bool switch, not an operation code; the int CFOP
        /// values are held by the CFOPOrcamento properties further down.
        /// </summary>
        public bool CFOPRetornoMercadoriaContaOrdem
        {
            get { return v_fg_cfop_retorno_mercadoria_conta_ordem; }
            set { v_fg_cfop_retorno_mercadoria_conta_ordem = value; }
        }

        /// <summary>
        /// The setter accepts any int, including zero and negative values; no limit on the number
        /// of days is applied here.
        /// </summary>
        public int QuantidadeDiasCapturaPayzen
        {
            get { return v_nr_quantidade_dias_captura_payzen; }
            set { v_nr_quantidade_dias_captura_payzen = value; }
        }

        /// <summary>
        /// Body and subject are two unrelated strings: one can be assigned while the other stays
        /// null or empty. Line breaks and markup in the body are kept as assigned, with no escaping
        /// here.
        /// </summary>
        public string CorpoEmailPayzen
        {
            get { return v_ds_corpo_email_payzen; }
            set { v_ds_corpo_email_payzen = value; }
        }

        public string AssuntoEmailPayzen
        {
            get { return v_ds_assunto_email_payzen; }
            set { v_ds_assunto_email_payzen = value; }
        }

        /// <summary>
        /// Being a bool, this can represent only two capture modes; it is stored independently of
        /// QuantidadeDiasCapturaPayzen, so changing the mode leaves the day count untouched.
        /// </summary>
        public bool ModoCapturaPayzen
        {
            get { return v_fg_modo_captura_payzen; }
            set { v_fg_modo_captura_payzen = value; }
        }

        /// <summary>
        /// This is free text with no check against a fixed list of environments, so a misspelled
        /// value is stored as given.
        /// </summary>
        public string AmbientePayzen
        {
            get { return v_ds_ambiente_payzen; }
            set { v_ds_ambiente_payzen = value; }
        }

        /// <summary>
        /// The store code is held as a decimal, not an int, so callers that need an integer must
        /// convert it themselves.
        /// </summary>
        public decimal CodigoLojaPayzen
        {
            // Being a decimal, a value such as 1234.7 is kept with its fraction. A caller
            // converting with an (int) cast gets 1234, because the cast truncates, while
            // Convert.ToInt32 rounds to 1235.
            get { return v_cd_loja_payzen; }
            set { v_cd_loja_payzen = value; }
        }

        public bool PagamentoRoyalties
        {
            get { return v_fg_pagamento_royalties; }
            set { v_fg_pagamento_royalties = value; }
        }

        /// <summary>
        /// Commission flags here (AtribuiComissaoTabelaPreco, DevolucaoEstornoComissao,
        /// PermiteContabilizarComissaoExecutivoRepresentante) each have their own field and do not
        /// affect one another.
        /// </summary>
        public bool AtribuiComissaoTabelaPreco
        {
            get { return v_fg_atribui_comissao_tabela_preco; }
            set { v_fg_atribui_comissao_tabela_preco = value; }
        }

        /// <summary>
        /// Despite the "Apenas" in the name, this maps to v_fg_utiliza_razao_social; there is no
        /// separate "only" flag behind it.
        /// </summary>
        public bool UtilizaApenasRazaoSocial
        {
            get { return v_fg_utiliza_razao_social; }
            set { v_fg_utiliza_razao_social = value; }
        }

        /// <summary>
        /// The certificate text is stored as one string with no parsing or validation at assignment
        /// time.
        /// </summary>
        public string CertificadoPayzen
        {
            get { return v_ds_certificado_payzen; }
            set { v_ds_certificado_payzen = value; }
        }

        /// <summary>
        /// The field carries the same name as the property in snake case; this flag is independent
        /// of the two print flags for return items.
        /// </summary>
        public bool ApenasInventarioClienteRetornoMercadoria
        {
            get { return v_fg_apenas_inventario_cliente_retorno_mercadoria; }
            set { v_fg_apenas_inventario_cliente_retorno_mercadoria = value; }
        }

        public bool AssociaTodosExecutivoCliente
        {
            get { return v_fg_associa_todos_executivo_cliente; }
            set { v_fg_associa_todos_executivo_cliente = value; }
        }

        public bool GerarPrevisaoPagamentoPedidoCompra
        {
            get { return v_fg_gerar_previsao_pagamento_pedido_compra; }
            set { v_fg_gerar_previsao_pagamento_pedido_compra = value; }
        }

        public bool BloqueiaPedidoVendaCliente
        {
            get { return v_fg_bloqueia_pedido_venda_cliente; }
            set { v_fg_bloqueia_pedido_venda_cliente = value; }
        }

        /// <summary>
        /// The field is v_fg_apresenta_estoque_produto_pesq_PDV; the property name drops the pesq
        /// part, so match by field name when tracing it.
        /// </summary>
        public bool ApresentaEstoqueProdutoPDV
        {
            get { return v_fg_apresenta_estoque_produto_pesq_PDV; }
            set { v_fg_apresenta_estoque_produto_pesq_PDV = value; }
        }

        /// <summary>
        /// ImprimeDescricaoClienteItensRetorno and ImprimeCodigoClienteItensRetorno are separate,
        /// so both may be true and a caller may print both the client description and the client
        /// code.
        /// </summary>
        public bool ImprimeCodigoClienteItensRetorno
        {
            get { return v_fg_imprime_codigo_cliente_itens_retorno; }
            set { v_fg_imprime_codigo_cliente_itens_retorno = value; }
        }

        public bool ExibirTodasParcelasImpressaoNFe
        {
            get { return v_fg_exibir_todas_parcelas_impressao_nfe; }
            set { v_fg_exibir_todas_parcelas_impressao_nfe = value; }
        }

        public bool RastreamentoLoteNFe
        {
            get { return v_fg_rastreamento_lote_nfe; }
            set { v_fg_rastreamento_lote_nfe = value; }
        }

        /// <summary>
        /// Each Devolucao setting is its own field. For example, DevolucaoTroca and
        /// DevolucaoCreditoPosterior can both be true at once; nothing here makes the return
        /// options mutually exclusive.
        /// </summary>
        public bool DevolucaoTroca
        {
            get { return v_fg_devolucao_troca; }
            set { v_fg_devolucao_troca = value; }
        }

        /// <summary>
        /// DevolucaoCreditoPosterior is independent of GerenciaCreditoCliente further down; setting
        /// this to true does not enable client credit management.
        /// </summary>
        public bool DevolucaoCreditoPosterior
        {
            get { return v_fg_devolucao_credito_posterior; }
            set { v_fg_devolucao_credito_posterior = value; }
        }

        public bool DevolucaoCancelamentoContasReceber
        {
            get { return v_fg_devolucao_cancelamento_contas_receber; }
            set { v_fg_devolucao_cancelamento_contas_receber = value; }
        }

        public bool DevolucaoValor
        {
            get { return v_fg_devolucao_valor; }
            set { v_fg_devolucao_valor = value; }
        }

        public bool DevolucaoEstornoComissao
        {
            get { return v_fg_devolucao_estorno_comissao; }
            set { v_fg_devolucao_estorno_comissao = value; }
        }

        /// <summary>
        /// Approval for returns is one more independent bool; it does not change the stock-movement
        /// indicator or any other Devolucao value.
        /// </summary>
        public bool DevolucaoAprovacao
        {
            get { return v_fg_devolucao_aprovacao; }
            set { v_fg_devolucao_aprovacao = value; }
        }

        /// <summary>
        /// This is an int indicator rather than a bool, so it can hold more than two stock-movement
        /// modes; which values are meaningful is not enforced here.
        /// </summary>
        public int DevolucaoMovimentacaoEstoque
        {
            get { return v_ind_devolucao_movimentacao_estoque; }
            set { v_ind_devolucao_movimentacao_estoque = value; }
        }

        /// <summary>
        /// A single switch; it does not read or set the credit-score thresholds or the automatic
        /// blocking flag.
        /// </summary>
        public bool GerenciaCreditoCliente
        {
            get { return v_fg_gerencia_credito_cliente; }
            set { v_fg_gerencia_credito_cliente = value; }
        }


        /// <summary>
        /// The field is v_fg_contabiliza_valor_por_caixa; the property name leaves out the por
        /// part.
        /// </summary>
        public bool ContabilizaValorCaixa
        {
            get { return v_fg_contabiliza_valor_por_caixa; }
            set { v_fg_contabiliza_valor_por_caixa = value; }
        }

        /// <summary>
        /// The name says "includes", but the backing field is v_fg_incluir_PDV_apenas_caixa_aberto,
        /// meaning inclusion only while the cash register is open.
        /// </summary>
        public bool IncluiPDVComCaixaAberto
        {
            get { return v_fg_incluir_PDV_apenas_caixa_aberto; }
            set { v_fg_incluir_PDV_apenas_caixa_aberto = value; }
        }

        /// <summary>
        /// UtilizaTabelaPrecoComumPDV and PermiteAlterarTabelaPrecoPV are different fields, so a
        /// shared price table can be in use while changing the table on orders is still allowed.
        /// </summary>
        public bool UtilizaTabelaPrecoComumPDV
        {
            get { return v_fg_utiliza_tabela_preco_comum_pdv; }
            set { v_fg_utiliza_tabela_preco_comum_pdv = value; }
        }

        /// <summary>
        /// This is a string even though the field has an nr_ prefix, so leading zeros and non-digit
        /// characters are kept as entered.
        /// </summary>
        public string CodigoPostagem
        {
            get { return v_nr_codigo_postagem; }
            set { v_nr_codigo_postagem = value; }
        }

        public bool LoteExpedicaoBebida
        {
            get { return v_fg_lote_expedicao_bebida; }
            set { v_fg_lote_expedicao_bebida = value; }
        }

        public bool PermiteTransferenciaInventarioTerceiros
        {
            get { return v_fg_permite_transferencia_inventario_terceiros; }
            set { v_fg_permite_transferencia_inventario_terceiros = value; }
        }

        /// <summary>
        /// The field is v_fg_estoque_lote_prefixo_categoria; the property name omits estoque and
        /// categoria, so search by the field when tracing lot-prefix behaviour.
        /// </summary>
        public bool UtilizaPrefixoLote
        {
            get { return v_fg_estoque_lote_prefixo_categoria; }
            set { v_fg_estoque_lote_prefixo_categoria = value; }
        }

        /// <summary>
        /// Despite Cfop in the name, this holds only true or false from
        /// v_fg_estoque_inventario_cfop; no operation code is stored here.
        /// </summary>
        public bool CfopPorInventario
        {
            get { return v_fg_estoque_inventario_cfop; }
            set { v_fg_estoque_inventario_cfop = value; }
        }

        public bool AlertaEstoqueMinimoPV
        {
            get { return v_fg_estoque_alerta_minimo_pv; }
            set { v_fg_estoque_alerta_minimo_pv = value; }
        }

        public bool UtilizaNotaServico
        {
            get { return v_fg_utiliza_nota_servico; }
            set { v_fg_utiliza_nota_servico = value; }
        }

        public bool MostraDescricaoCQ
        {
            get { return v_fg_mostra_descricao_CQ; }
            set { v_fg_mostra_descricao_CQ = value; }
        }

        public bool CriaLinhasMaoDeObraAutomaticoTerceirizacao
        {
            get { return v_fg_cria_linha_mao_de_obra_automatico_tercerizacao; }
            set { v_fg_cria_linha_mao_de_obra_automatico_tercerizacao = value; }
        }

        /// <summary>
        /// This is stored as a string, so any formatting characters in the CNPJ are kept and no
        /// check digits are verified here.
        /// </summary>
        public string CNPJAdicionalXML
        {
            get { return v_nr_cnpj_adicional_xml;          }
            set { v_nr_cnpj_adicional_xml = value;         }
        }
              
        /// <summary>
        /// The field is v_fg_apresenta_valor_cfop_observacoes_nf; the property name leaves out the
        /// observacoes part.
        /// </summary>
        public bool ApresentaValorCFOPNF
        {
            get { return v_fg_apresenta_valor_cfop_observacoes_nf;          }
            set { v_fg_apresenta_valor_cfop_observacoes_nf = value;         }
        }
        
        public bool ApresentaDescricaoAdicionalProdutoNF
        {
            get { return v_fg_apresenta_descricao_adicional_produto_nf;          }
            set { v_fg_apresenta_descricao_adicional_produto_nf = value;         }
        }
             
        public bool EnviaEmailOrcamentoPedidoCompra
        {
            get { return v_fg_email_orcamento_pedido_compra;          }
            set { v_fg_email_orcamento_pedido_compra = value;         }
        }

        /// <summary>
        /// These two lot flags are separate. For example, PermiteSugerirLoteOrdemSaida can be false
        /// while BloqueiaSugestaoLoteVencidoOrdemSaida is true, and both values are stored as given
        /// with nothing linking them.
        /// </summary>
        public bool PermiteSugerirLoteOrdemSaida
        {
            get { return v_fg_permite_sugerir_lotes_ordem_saida;          }
            set { v_fg_permite_sugerir_lotes_ordem_saida = value;         }
        }

        public bool BloqueiaSugestaoLoteVencidoOrdemSaida
        {
            get { return v_fg_bloqueia_sugestao_lote_vencido;          }
            set { v_fg_bloqueia_sugestao_lote_vencido = value;         }
        }

        public bool PermiteSomarFreteDestinatarioTotalRecebimento
        {
            get { return v_fg_soma_frete_destinatario_total_recebimento;          }
            set { v_fg_soma_frete_destinatario_total_recebimento = value;         }
        }

        public bool UtilizaCookiesExpedicao
        {
            get { return v_fg_utiliza_cookies_expedicao;          }
            set { v_fg_utiliza_cookies_expedicao = value;         }
        }

        public bool CalculaQtdeCaixasAutomaicoPicking
        {
            get { return v_fg_calcula_caixas_automaico_picking;          }
            set { v_fg_calcula_caixas_automaico_picking = value;         }
        }

        public bool CalculaTempoSeparacaoConferencia
        {
            get { return v_fg_calcula_tempo_separacao_conferencia;          }
            set { v_fg_calcula_tempo_separacao_conferencia = value;         }
        }

        /// <summary>
        /// The field is v_fg_utiliza_checkin_checkout_rota; the property name omits rota.
        /// </summary>
        public bool UtilizaCheckInCheckOut
        {
            get { return v_fg_utiliza_checkin_checkout_rota;          }
            set { v_fg_utiliza_checkin_checkout_rota = value;         }
        }

        /// <summary>
        /// This is a code for the external client type used by the app; any int is accepted,
        /// including zero.
        /// </summary>
        public int TipoClienteExterno
        {
            get { return v_cd_tipo_cliente_externo_app;          }
            set { v_cd_tipo_cliente_externo_app = value;         }
        }

        /// <summary>
        /// This flag and TipoClienteExterno both concern the app but are independent; setting the
        /// client type to any value leaves this flag unchanged.
        /// </summary>
        public bool DisponibilizaInformacoesFinanceirasApp
        {
            get { return v_fg_informacoes_financeiras_app;          }
            set { v_fg_informacoes_financeiras_app = value;         }
        }

        public bool GeraContaPagarApartirDoXML
        {
            get { return v_fg_gera_conta_pagar_xml;          }
            set { v_fg_gera_conta_pagar_xml  = value;        }
        }

        public bool ExibeEmbalagemConferencia
        {
            get { return v_fg_exibe_embalagem_conferencia;          }
            set { v_fg_exibe_embalagem_conferencia = value;         }
        }

        /// <summary>
        /// The interstate and in-state operation codes for gift products are separate values; each
        /// is read only through its own property.
        /// </summary>
        public int CodigoOperacaoFiscalPresenteInterestadual
        {
            get { return v_cd_operacao_fiscal_presente_interestadual; }
            set { v_cd_operacao_fiscal_presente_interestadual = value; }
        }

        public int CodigoOperacaoFiscalPresenteEstadual
        {
            get { return v_cd_operacao_fiscal_presente_estadual; }
            set { v_cd_operacao_fiscal_presente_estadual = value; }
        }

        /// <summary>
        /// The gift-product switch is stored apart from the two gift operation codes above; setting
        /// it to false does not reset those codes to zero.
        /// </summary>
        public bool UtilizaProdutoPresente
        {
            get { return v_fg_utilizar_produto_presente; }
            set { v_fg_utilizar_produto_presente = value; }
        }

        public bool UtilizaCotacaoNoPedidoDeVenda
        {
            get { return v_fg_utiliza_cotacao_pedido_venda; }
            set { v_fg_utiliza_cotacao_pedido_venda = value; }
        }

        /// <summary>
        /// UtilizaCalculoSTModificada and UtilizaCalculoDIFALSTModificado have separate fields, so
        /// either calculation mode can be enabled without the other.
        /// </summary>
        public bool UtilizaCalculoSTModificada
        {
            get { return v_fg_utiliza_calculo_ST_modificada; }
            set { v_fg_utiliza_calculo_ST_modificada = value; }
        }

        public bool UtilizaCalculoDIFALSTModificado
        {
            get { return v_fg_utiliza_calculo_Difal_ST_modificado; }
            set { v_fg_utiliza_calculo_Difal_ST_modificado = value; }
        }

        public bool ExibicaoEspecificaAcessorioKit
        {
            get { return v_fg_exibicao_especifica_acessorio_kit; }
            set { v_fg_exibicao_especifica_acessorio_kit = value; }
        }

        public bool ImprimeUnidadeOP
        {
            get { return v_fg_imprime_unidade_op; }
            set { v_fg_imprime_unidade_op = value; }
        }

        public bool ImprimeFichaPesagemManual
        {
            get { return v_fg_imprime_ficha_pesagem_manual; }
            set { v_fg_imprime_ficha_pesagem_manual = value; }
        }

        public bool UtilizaModuloProdutoPV
        {
            get { return v_fg_utiliza_modulo_produto_pv; }
            set { v_fg_utiliza_modulo_produto_pv = value; }
        }

        /// <summary>
        /// Receivable and payable discount modes are independent; enabling multiple discounts for
        /// receivables leaves the payables flag as it was.
        /// </summary>
        public bool UtilizaMultiplosDescontosContaReceber
        {
            get { return v_fg_utiliza_multiplos_descontos_conta_receber; }
            set { v_fg_utiliza_multiplos_descontos_conta_receber = value; }
        }

        public bool UtilizaMultiplosDescontosContaPagar
        {
            get { return v_fg_utiliza_multiplos_descontos_conta_pagar; }
            set { v_fg_utiliza_multiplos_descontos_conta_pagar = value; }
        }

        public bool ExibeQuantidadeItensCategoriaPV
        {
            get { return v_fg_exibe_quantidade_itens_categoria_pv; }
            set { v_fg_exibe_quantidade_itens_categoria_pv = value; }
        }

        public bool ExibeCondFatFormPagClientePV
        {
            get { return v_fg_exibe_cond_fat_form_pag_cliente_pv; }
            set { v_fg_exibe_cond_fat_form_pag_cliente_pv = value; }
        }

        /// <summary>
        /// The backing field is v_retorna_pv_status_retornado, without the fg_ part that its
        /// neighbours carry, which matters when searching by field name.
        /// </summary>
        public bool RetornaPvStatusRetornado
        {
            get { return v_retorna_pv_status_retornado; }
            set { v_retorna_pv_status_retornado = value; }
        }

        public bool PermiteAlterarTabelaPrecoPV
        {
            get { return v_fg_permite_alterar_tabela_preco_pv; }
            set { v_fg_permite_alterar_tabela_preco_pv = value; }
        }

        public bool VencimentoApenasDiasUteis
        {
            get { return v_fg_vencimento_apenas_dias_uteis; }
            set { v_fg_vencimento_apenas_dias_uteis = value; }
        }

        /// <summary>
        /// The field is v_fg_considerar_ordem_cronologica_cheque_conta_receber_pagar; one flag
        /// covers both receivables and payables.
        /// </summary>
        public bool OrdemCronologicaChequeContaReceberPagar
        {
            get { return v_fg_considerar_ordem_cronologica_cheque_conta_receber_pagar; }
            set { v_fg_considerar_ordem_cronologica_cheque_conta_receber_pagar = value; }
        }

        public bool EnviaBoletoAutomaticamenteFaturamento
        {
            get { return v_fg_financeiro_boleto_automatico_faturamento; }
            set { v_fg_financeiro_boleto_automatico_faturamento = value; }
        }

        public bool UtilizaSacadorAvalista
        {
            get { return v_fg_financeiro_sacadoravalista; }
            set { v_fg_financeiro_sacadoravalista = value; }
        }

        /// <summary>
        /// This verification switch is separate from BloqueioAutomaticoCreditoCliente and from the
        /// score and risk numbers below; none of them is checked or changed when it is set.
        /// </summary>
        public bool UtilizaVerificacaoCreditoProcob
        {
            get { return v_fg_utiliza_verificacao_credito_procob; }
            set { v_fg_utiliza_verificacao_credito_procob = value; }
        }

        public bool BloqueioAutomaticoCreditoCliente
        {
            get { return v_fg_bloqueio_automatico_credito_cliente; }
            set { v_fg_bloqueio_automatico_credito_cliente = value; }
        }

        /// <summary>
        /// The minimum score for individuals (PF) is an int, while the related percentage below is
        /// a decimal, so the two are not interchangeable.
        /// </summary>
        public int NumeroScoreMinimoAprovacaoCreditoPf
        {
            get { return v_nr_score_minimo_aprovacao_credito_pf; }
            set { v_nr_score_minimo_aprovacao_credito_pf = value; }
        }

        /// <summary>
        /// Being a decimal, a value such as 12.50 keeps both its fraction and its scale, so
        /// ToString returns "12.50"; the getter applies no rounding.
        /// </summary>
        public decimal NumeroPercentualScoreMinimoAprovacaoCreditoPf
        {
            get { return v_nr_perc_score_minimo_aprovacao_credito_pf; }
            set { v_nr_perc_score_minimo_aprovacao_credito_pf = value; }
        }

        /// <summary>
        /// The risk classification for companies (PJ) is an int, and the default index beside it is
        /// a decimal; neither is bounded here.
        /// </summary>
        public int NumeroClassificacaoRiscoCreditoPj
        {
            get { return v_nr_classificacao_risco_credito_pj; }
            set { v_nr_classificacao_risco_credito_pj = value; }
        }

        public decimal IndiceInadiplenciaPj
        {
            get { return v_ind_inadimplencia_pj; }
            set { v_ind_inadimplencia_pj = value; }
        }

        /// <summary>
        /// The authentication text is held in memory as a plain string exactly as assigned.
        /// </summary>
        public string AutenticacaoProcob
        {
            get { return v_ds_autenticacao_procob; }
            set { v_ds_autenticacao_procob = value; }
        }

        /// <summary>
        /// The weight per box is a decimal with no lower bound; zero or negative values are stored
        /// as given.
        /// </summary>
        public decimal PesoPorCaixa
        {
            // A decimal keeps the scale it was given, so assigning 2.50 and reading it back yields
            // 2.50, not 2.5, when formatted.
            get { return v_nr_peso_por_caixa; }
            set { v_nr_peso_por_caixa = value; }
        }

        public bool BloqueiaCondicaoFaturamentoNoPedido
        {
            get { return v_fg_bloqueia_condicao_faturamento_pedido; }
            set { v_fg_bloqueia_condicao_faturamento_pedido = value; }
        }

        /// <summary>
        /// AberturaAutomaticaOPSemiAcabado and OPSemiAcabadoIndividual read different permite
        /// fields, so automatic opening and individual opening can both be on together.
        /// </summary>
        public bool AberturaAutomaticaOPSemiAcabado
        {
            get { return v_fg_permite_abertura_automatica_op_semiacabado; }
            set { v_fg_permite_abertura_automatica_op_semiacabado = value; }
        }

        public bool OPSemiAcabadoIndividual
        {
            get { return v_fg_permite_abertura_op_semiacabado_individual; }
            set { v_fg_permite_abertura_op_semiacabado_individual = value; }
        }

        public bool InformaUsuarioConferentePesagem
        {
            get { return v_fg_permite_informar_usuario_conferente_pesagem; }
            set { v_fg_permite_informar_usuario_conferente_pesagem = value; }
        }

        public bool UtilizaOPControleProducaoTerceiros
        {
            get { return v_fg_utiliza_op_para_controle_producao_terceiros; }
            set { v_fg_utiliza_op_para_controle_producao_terceiros = value; }
        }

        /// <summary>
        /// This int selects the document type used when issuing a bank slip; no allowed set of
        /// values is enforced here.
        /// </summary>
        public int TipoDocumentoEmissaoBoleto
        {
            get { return v_cd_tipo_documento_emissao_boleto; }
            set { v_cd_tipo_documento_emissao_boleto = value; }
        }

        public bool UtilizaSkiplote
        {
            get { return v_fg_utiliza_skip_lote; }
            set { v_fg_utiliza_skip_lote = value; }
        }

        public bool UtilizaRetencao
        {
            get { return v_fg_utiliza_retencao; }
            set { v_fg_utiliza_retencao = value; }
        }

        /// <summary>
        /// The field name contains tipo, but as a bool it can select only between two
        /// stock-calculation choices; which one true means is decided where it is read.
        /// </summary>
        public bool MrpEstoqueCalculo
        {
            get { return v_fg_mrp_tipo_estoque_calculo; }
            set { v_fg_mrp_tipo_estoque_calculo = value; }
        }

        /// <summary>
        /// This reads the field v_fg_mrp_considera_mrp_aberto, while ConsideraMrpAberto below reads
        /// v_fg_mrp_considera_requisicoes_aberto; the names cross over, so choose the property by
        /// its field.
        /// </summary>
        public bool MrpAbertoCalculoDemanda
        {
            get { return v_fg_mrp_considera_mrp_aberto; }
            set { v_fg_mrp_considera_mrp_aberto = value; }
        }

        /// <summary>
        /// The backing field here is the one for open requisitions, not open MRP runs.
        /// </summary>
        public bool ConsideraMrpAberto
        {
            get { return v_fg_mrp_considera_requisicoes_aberto; }
            set { v_fg_mrp_considera_requisicoes_aberto = value; }
        }

        /// <summary>
        /// As a bool, this can hold only two states; whether true selects percentage or reais is
        /// decided by the code that reads it.
        /// </summary>
        public bool UtilizaDescontoClientePercentualReais
        {
            get { return v_fg_desconto_cliente_percentual_reais; }
            set { v_fg_desconto_cliente_percentual_reais = value; }
        }

        /// <summary>
        /// UtilizaWMSExpedicao and TipoSelecaoWMSExpedicao are independent, so turning WMS shipping
        /// off leaves the stored selection mode as it was.
        /// </summary>
        public bool UtilizaWMSExpedicao
        {
            get { return v_fg_utiliza_WMS_expedicao; }
            set { v_fg_utiliza_WMS_expedicao = value; }
        }

        /// <summary>
        /// This is an int selection mode for WMS shipping; only the value is stored, and the
        /// meaning of each number lives with its callers.
        /// </summary>
        public int TipoSelecaoWMSExpedicao
        {
            get { return v_ind_tipo_selecao_wms; }
            set { v_ind_tipo_selecao_wms = value; }
        }

        /// <summary>
        /// There are four budget CFOP codes, covering in-state and interstate sales, each with and
        /// without ST; each property maps to its own field.
        /// </summary>
        public int CFOPOrcamentoDentroEstado
        {
            get { return v_cd_operacao_fiscal_orcamento_estadual; }
            set { v_cd_operacao_fiscal_orcamento_estadual = value; }
        }

        public int CFOPOrcamentoForaEstado
        {
            get { return v_cd_operacao_fiscal_orcamento_interestadual; }
            set { v_cd_operacao_fiscal_orcamento_interestadual = value; }
        }

        public int CFOPOrcamentoComSTDentroEstado
        {
            get { return v_cd_operacao_fiscal_orcamento_estadual_ST; }
            set { v_cd_operacao_fiscal_orcamento_estadual_ST = value; }
        }

        public int CFOPOrcamentoComSTForaEstado
        {
            get { return v_cd_operacao_fiscal_orcamento_interestadual_ST; }
            set { v_cd_operacao_fiscal_orcamento_interestadual_ST = value; }
        }

        /// <summary>
        /// Whether budgets generate receivables is a standalone switch; it does not read the four
        /// budget CFOP codes above.
        /// </summary>
        public bool OrcamentoGeraContasReceber
        {
            get { return v_fg_orcamento_gera_contas_receber; }
            set { v_fg_orcamento_gera_contas_receber = value; }
        }

        /// <summary>
        /// The backing field is v_fg_permite_destacar_desconto_nota_fiscal, meaning the discount is
        /// shown separately on the invoice.
        /// </summary>
        public bool ConsideraDescontoPedidoNotaFiscal
        {
            get { return v_fg_permite_destacar_desconto_nota_fiscal; }
            set { v_fg_permite_destacar_desconto_nota_fiscal = value; }
        }

        public bool PermiteContabilizarComissaoExecutivoRepresentante
        {
            get { return v_fg_permite_contabilizar_comissao_executivo_representante; }
            set { v_fg_permite_contabilizar_comissao_executivo_representante = value; }
        }

        /// <summary>
        /// The field is v_fg_importacao_desoneracao; this flag is separate from DadosEuroDI.
        /// </summary>
        public bool DesoneracaoNFImportacao
        {
            get { return v_fg_importacao_desoneracao; }
            set { v_fg_importacao_desoneracao = value; }
        }

        public bool DadosEuroDI
        {
            get { return v_fg_dados_euro_di; }
            set { v_fg_dados_euro_di = value; }
        }

        /// <summary>
        /// The property starts with Permite, while the field is v_fg_envia_cobranca_automatica;
        /// both refer to the same single flag.
        /// </summary>
        public bool PermiteEnviarCobracaAutomatica
        {
            get { return v_fg_envia_cobranca_automatica; }
            set { v_fg_envia_cobranca_automatica = value; }
        }

        /// <summary>
        /// The backing field is v_fg_pedido_compra_escolha_empresa; match by that name when tracing
        /// this flag.
        /// </summary>
        public bool SelecionaEmpresaPC
        {
            get { return v_fg_pedido_compra_escolha_empresa; }
            set { v_fg_pedido_compra_escolha_empresa = value; }
        }
    }
}
