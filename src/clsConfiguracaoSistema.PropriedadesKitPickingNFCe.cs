/*
 * Exposes one block of system configuration values on clsConfiguracaoSistema as public properties,
 * each reading and writing a single field. The values cover kits and picking, boleto penalty and
 * discount numbers, purchase-receipt tolerances, CFOP defaults for returns and samples, ledger
 * account codes, intercompany settings, and NFC-e, NFS-e and e-mail marketing endpoints. No
 * property here validates, converts or persists anything, so a value set is the value read back
 * until other code in the class overwrites the field. Several description and QR-code URL
 * properties have getters only, so only code inside the class can change their fields. Related
 * flags are independent in this code: setting one never clears or forces another.
 */
namespace lormero.Negocio
{
    #region Using's
    using System.Data.SqlClient;
    using lormero.Negocio.Interfaces;
    #endregion

    public partial class clsConfiguracaoSistema : clsBase, IclsConfiguracaoSistema
    {
        /// <summary>
        /// Utilizado na tela de pedido de venda para desabilitar a inclusão do kit diretamente
        /// </summary>
        public bool UtilizaInlcusaoKitOuItensKitePedidoVenda
        {
            // The getter and setter touch only this one field, so turning it on does not change
            // ControlaKitSeparadoFaturamento or any other kit flag.
            get { return v_fg_utiliza_inclusao_kit_ou_itens_kit_pedido_venda; }
            set { this.v_fg_utiliza_inclusao_kit_ou_itens_kit_pedido_venda = value; }
        }

        /// <summary>
        /// This holds only the on/off choice for boleto interest and penalty. The percentage itself
        /// is in NumeroPercentualMultaBoleto, and that value is kept whatever this flag says.
        /// </summary>
        public bool UtilizaPoliticaJurosMultaPagBoleto
        {
            get { return v_fg_utiliza_politica_jurosmulta_pagamento_boleto; }
            set { this.v_fg_utiliza_politica_jurosmulta_pagamento_boleto = value; }
        }

        /// <summary>
        /// A false value does not reset any day count. This part holds only the permission flag.
        /// </summary>
        public bool PermiteCadQtdeDiasValidadeBoleto
        {
            get { return v_fg_permite_cadastro_qtde_dias_validade_boleto; }
            set { this.v_fg_permite_cadastro_qtde_dias_validade_boleto = value; }
        }

        /// <summary>
        /// Kit billing control and kit-accessory billing control are separate fields. The accessory
        /// flag can be true while this one is false, and nothing here enforces a link between them.
        /// </summary>
        public bool ControlaKitSeparadoFaturamento 
        {
            get { return v_fg_controla_kit_separado_faturamento; }
            set { this.v_fg_controla_kit_separado_faturamento = value; }
        }
        public bool ControlaAcessorioKitSeparadoFaturamento {
            get { return v_fg_controla_acessorio_kit_separado_faturamento; }
            set { this.v_fg_controla_acessorio_kit_separado_faturamento = value; }
        }
        public bool ApresentaAcessorioEmbalagemPV 
        {
            get { return v_fg_apresenta_acessorio_embalagem_pedido_venda; }
            set { this.v_fg_apresenta_acessorio_embalagem_pedido_venda = value; }
        }
        /// <summary>
        /// The value is stored unchanged, with no range or sign check, so a negative number or one
        /// above 100 passes through. The property also does not fix whether 2 means two percent or
        /// is a 0.02 fraction.
        /// </summary>
        public decimal NumeroPercentualMultaBoleto 
        {
            get { return v_nr_percentual_multa_boleto; }
            set { this.v_nr_percentual_multa_boleto = value; }
        }

        /// <summary>
        /// This backs the financial due-date discount field directly. Like the penalty percentage,
        /// it accepts any decimal, zero included.
        /// </summary>
        public decimal DescontoBoletoVencimento 
        {
            get { return v_nr_financeiro_desconto_vencimento; }
            set { this.v_nr_financeiro_desconto_vencimento = value; }
        }
        /// <summary>
        /// Define se o sistema deverá importar a lista de contatos do cadastro de clientes
        /// </summary>
        public bool ImportaListaContatoEmailMarketing
        {
            // This flag is independent of the URL, user and password below, so it can be true
            // while those strings were never set.
            get { return v_fg_importa_lista_contato_ws_email_marketing; }
            set { this.v_fg_importa_lista_contato_ws_email_marketing = value; }
        }

        /// <summary>
        /// The password is kept as an ordinary string and returned exactly as set. This property
        /// does no masking or encoding.
        /// </summary>
        public string SenhaAcessoEmailMarketing
        {
            get { return v_ds_senha_acesso_ws_email_marketing; }
            set { this.v_ds_senha_acesso_ws_email_marketing = value; }
        }
        public string UsuarioAcessoEmailMarketing
        {
            get { return v_ds_usuario_acesso_ws_email_marketing; }
            set { this.v_ds_usuario_acesso_ws_email_marketing = value; }
        }
        /// <summary>
        /// The URL comes back exactly as assigned, with no trimming or format check. A trailing
        /// slash or a missing scheme reaches the caller unchanged.
        /// </summary>
        public string UrlWsEmailMarketing
        {
            get { return v_ds_url_ws_email_marketing; }
            set { this.v_ds_url_ws_email_marketing = value; }
        }
        /// <summary>
        /// There are three expedition kit flags, each in its own field. Grouping kit items
        /// (AgrupaItemKitExpedicao) and billing control (ControlaKitExpedicaoFaturamento) are not
        /// gated by this flag in this code.
        /// </summary>
        public bool ControlaItensKitExpedicao
        {
            get { return this.v_fg_controla_itens_kit_expedicao; }
            set { this.v_fg_controla_itens_kit_expedicao = value; }
        }
        public bool AgrupaItemKitExpedicao
        {
            get { return this.v_fg_agrupa_itens_kit_expedicao; }
            set { this.v_fg_agrupa_itens_kit_expedicao = value; }
        }
        public bool ControlaKitExpedicaoFaturamento
        {
            get { return this.v_fg_controla_kit_expedicao_faturamento; }
            set { this.v_fg_controla_kit_expedicao_faturamento = value; }
        }

        public bool PermiteTransportadoraARetirar
        {
            get { return this.v_fg_permite_cadastro_transportadora_a_retirar; }
            set { this.v_fg_permite_cadastro_transportadora_a_retirar = value; }
        }


        /// <summary>
        /// Permite a inclusão dinamica de produtos no pedido de venda
        /// </summary>
        public bool InclusaoDinamicaProdutoPedidoVenda
        {
            // Only the flag is kept here, and it has no link to MostrarProdutosPrecoNaoZerado
            // below.
            get { return this.v_fg_inclusao_dinamica_pedido_venda; }
            set { this.v_fg_inclusao_dinamica_pedido_venda = value; }
        }
        public bool MostrarProdutosPrecoNaoZerado
        {
            get { return this.v_fg_trazer_produtos_preco_nao_zerado; }
            set { this.v_fg_trazer_produtos_preco_nao_zerado = value; }
        }

        /// <summary>
        /// This records only the choice about incoming ICMS on purchase orders. The receipt-side
        /// PIS, COFINS and Simples ICMS cost flags further down are separate fields.
        /// </summary>
        public bool ExpurgaIcmsEntradaPedidoCompra
        {
            get { return this.v_fg_expurga_icms_entrada_pedido_compra; }
            set { this.v_fg_expurga_icms_entrada_pedido_compra = value; }
        }
        public bool LiberarPedidoProducao
        {
            get { return this.v_fg_libera_pedido_producao; }
            set { this.v_fg_libera_pedido_producao = value; }
        }
        /// <summary>
        /// This is a separate field from LiberarPedidoProducao, so partial production orders can be
        /// allowed while release to production is off.
        /// </summary>
        public bool PermiteOrdemProducaoParcialPedidoVenda
        {
            get { return this.v_fg_permite_ordem_producao_parcial_no_pedido_venda ; }
            set { this.v_fg_permite_ordem_producao_parcial_no_pedido_venda = value; }
        }
        /// <summary>
        /// The block setting is only stored. This property performs no stock check of its own.
        /// </summary>
        public bool BloqueiaPVcomProdutoSemEstoque
        {
            get { return this.v_fg_bloqueia_pedido_venda_produto_sem_estoque; }
            set { this.v_fg_bloqueia_pedido_venda_produto_sem_estoque = value; }
        }
        public bool ReplicaEnderecoOBSFaturamento
        {
            get { return this.v_fg_replica_endereco_faturamento; }
            set { this.v_fg_replica_endereco_faturamento = value; }
        }
        public bool GravaOrdemDigitacaoPedidoVenda
        {
            get { return this.v_fg_ordem_pedido_digitacao; }
            set { this.v_fg_ordem_pedido_digitacao = value; }
        }
        public bool PermitePromocaoMultipla
        {
            get { return this.v_fg_permite_promocao_multipla; }
            set { this.v_fg_permite_promocao_multipla = value; }
        }
        /// <summary>
        /// The industrialized-goods return CFOPs come as an in-state and interstate pair. Each is a
        /// plain int with no format check, so 0 or any other number is kept as given.
        /// </summary>
        public int CFOPMercadoriaIndusDentroEstado
        {
            get { return this.v_cd_operacao_fiscal_devolucao_mercadoria_industrializada_estadual; }
            set {this.v_cd_operacao_fiscal_devolucao_mercadoria_industrializada_estadual = value;}
        }
        public int CFOPMercadoriaIndusForaEstado
        {
            get { return this.v_cd_operacao_fiscal_devolucao_mercadoria_industrializada_interestadual; }
            set { this.v_cd_operacao_fiscal_devolucao_mercadoria_industrializada_interestadual = value; }
        }
        /// <summary>
        /// The purchase-return defaults use the same in-state and interstate split as the pair
        /// above. Each is held in its own field, so one can be changed without the other.
        /// </summary>
        public int CFOPDevolucaoComprasPadraoEstadual
        {
            get { return this.v_cd_operacao_fiscal_devolucao_compras_estadual; }
            set { this.v_cd_operacao_fiscal_devolucao_compras_estadual = value; }
        }
        public int CFOPDevolucaoComprasPadraoInterestadual
        {
            get { return this.v_cd_operacao_fiscal_devolucao_compras_interestadual; }
            set { this.v_cd_operacao_fiscal_devolucao_compras_interestadual = value; }
        }

        /// <summary>
        /// Trabalha com inverso dos outros campos de:
        /// CFOP de DENTRO do estado trazer na nota de devolucao como:   FORA DO ESTADO
        /// Isto, como padrão pois é esta a necessidade na maioria das empresas
        /// </summary>
        public int CFOPMercadoriaNaoIndusDentroEstado
        {
            get { return this.v_cd_operacao_fiscal_devolucao_mercadoria_nao_industrializada_estadual; }
            set { this.v_cd_operacao_fiscal_devolucao_mercadoria_nao_industrializada_estadual = value; }
        }
        public int CFOPMercadoriaNaoIndusForaEstado
        {
            // This is the out-of-state counterpart of the field above. Neither setter touches the
            // other, so keeping the inverse pairing described above depends on whoever assigns
            // both values.
            get { return this.v_cd_operacao_fiscal_devolucao_mercadoria_nao_industrializada_interestadual; }
            set { this.v_cd_operacao_fiscal_devolucao_mercadoria_nao_industrializada_interestadual = value; }
        }
        /// <summary>
        /// This is a single default code for merchandise return, with no in-state or interstate
        /// split and no range check.
        /// </summary>
        public int CFOPRetornoMercadoriaPadrao
        {
            get { return this.v_cd_operacao_fiscal_retorno_mercadoria; }
            set { this.v_cd_operacao_fiscal_retorno_mercadoria = value; }
        }

        /// <summary>
        /// Utiliza o tipo do codigo do pedido de venda PDV
        /// 1 = Id do pedido
        /// 2 = Código da empresa + id do pedido
        /// 3 = Código do caixa + id do pedido
        /// 4 = Código da empresa + código do caixa + id do pedido
        /// 5 = Código da empresa + código do caixa
        /// </summary>
        public int TipoCodigoPedidoVendaPdv
        {
            // The setter stores any int without checking it against codes 1 to 5. A 0 or a 6 is
            // kept as is.
            get { return v_ind_tipo_codigo_pedido_venda_pdv; }
            set { v_ind_tipo_codigo_pedido_venda_pdv = value; }
        }
        public bool UtilizaValorMaoDeObra
        {
            // Labour value use is a standalone flag, with no link to any price or cost field in
            // this part.
            get { return this.v_fg_utiliza_valor_mao_de_obra_produto ; }
            set { this.v_fg_utiliza_valor_mao_de_obra_produto = value; }
        }
        public bool UtilizaPedidoVendaVinculadoOrdemEntrada
        {
            get { return this.v_fg_utiliza_pedido_venda_vinculado_ordem_entrada ; }
            set { this.v_fg_utiliza_pedido_venda_vinculado_ordem_entrada = value; }
        }
        /// <summary>
        /// This property reads the receipt-value tolerance field. It is one of three tolerance
        /// switches: overall value, per supplier and per product.
        /// </summary>
        public bool UtilizaToleranciaValorPedidoCompra
        {
            get { return this.v_fg_utiliza_tolerancia_no_valor_do_recebimento ; }
            set { this.v_fg_utiliza_tolerancia_no_valor_do_recebimento = value; }
        }
        /// <summary>
        /// The per-supplier and per-product tolerance switches are their own fields. They can be on
        /// while the overall switch is off, and this code sets no precedence between them.
        /// </summary>
        public bool UtilizaToleranciaPorFornecedor
        {
            get { return this.v_fg_utiliza_tolerancia_fornecedor ; }
            set { this.v_fg_utiliza_tolerancia_fornecedor = value; }
        }
        public bool UtilizaToleranciaPorProduto
        {
            get { return this.v_fg_utiliza_tolerancia_produto_pedido_compra ; }
            set { this.v_fg_utiliza_tolerancia_produto_pedido_compra = value; }
        }
        
        public bool PermiteReceberItensSemNota
        {
            get { return this.v_fg_permite_receber_itens_sem_nota ; }
            set { this.v_fg_permite_receber_itens_sem_nota = value; }
        }
        /// <summary>
        /// This is an int selector with no range check, so any int is stored and returned.
        /// </summary>
        public int TipoPesquisaProdutoPedidoCompra
        {
            get { return this.v_ind_tipo_pesquisa_produto_pedido_compra; }
            set { this.v_ind_tipo_pesquisa_produto_pedido_compra = value; }
        }
        public bool IgnoraAlcadaEnviaPedidoCompraAprovacao
        {
            get { return this.v_fg_ignora_alcada_envia_pedido_compra_aprovacao; }
            set { this.v_fg_ignora_alcada_envia_pedido_compra_aprovacao = value; }
        }
        /// <summary>
        /// The name is negative: true means finished-product quality control is not used. Read it
        /// as a disable switch, not an enable switch.
        /// </summary>
        public bool NaoUtilizaCQProdutoAcabado
        {
            get { return this.v_fg_nao_utiliza_controle_qualidade_produto_acabado; }
            set { this.v_fg_nao_utiliza_controle_qualidade_produto_acabado = value; }
        }
        public bool BloqueiaExpedicaoPedido
        {
            get { return this.v_fg_bloqueia_expedicao; }
            set { this.v_fg_bloqueia_expedicao = value; }
        }

        /// <summary>
        /// Showing packaging on production orders and on labelling are two separate flags, so
        /// either can be set alone.
        /// </summary>
        public bool ApresentaEmbalagemOrdemProducao
        {
            get { return this.v_fg_apresenta_embalagem_ordem_producao; }
            set { this.v_fg_apresenta_embalagem_ordem_producao = value; }
        }
        public bool ApresentaEmbalagemRotulagem
        {
            get { return this.v_fg_apresenta_embalagem_rotulagem; }
            set { this.v_fg_apresenta_embalagem_rotulagem = value; }
        }
        public bool OcularPercentualImpressaoOp
        {
            get { return this.v_fg_ocultar_percentual_impressao_op; }
            set { this.v_fg_ocultar_percentual_impressao_op = value; }
        }
        /// <summary>
        /// This covers only IPI on freight. PIS and COFINS on freight are in
        /// CalculaPISCOFINSSobreFrete, so the two choices can differ.
        /// </summary>
        public bool CalculaIPISobreFrete
        {
            get { return this.v_fg_calcula_IPI_sobre_frete; }
            set { this.v_fg_calcula_IPI_sobre_frete = value; }
        }
        /// <summary>
        /// The default VTEX category identifier is held as an int. Nothing here ties it to
        /// UtilizarServicoIntegracaoEcommerce, so it is kept even when that flag is false.
        /// </summary>
        public int CodigoCategoriaVtex
        {
            get { return this.v_nr_codigo_identificador_categoria_padrao_vtex; }
            set { this.v_nr_codigo_identificador_categoria_padrao_vtex = value; }
        }

        public bool UtilizarServicoIntegracaoEcommerce
        {
            get { return this.v_fg_utiliza_servico_integracao_ecommerce; }
            set { this.v_fg_utiliza_servico_integracao_ecommerce = value; }
        }


        
        public int CodigoPlanoRecebimento
        {
            get { return this.v_cd_plano_recebimento; }
            set { this.v_cd_plano_recebimento = value; }
        }
        /// <summary>
        /// This is only the switch for adding apportioned freight to raw-material cost. The freight
        /// ledger account is ContaContabilFrete, a different field.
        /// </summary>
        public bool ConsiderarRateioFrete
        {
            get { return this.v_fg_considerar_rateio_frete_custo_materia_prima; }
            set { this.v_fg_considerar_rateio_frete_custo_materia_prima = value; }
        }
        
        public bool RecebimentoCreditaIcmsstCusto
        {
            // The four receipt cost flags (ICMS-ST credit and PIS, COFINS and Simples ICMS
            // expurgation) are independent fields, so any combination of them can be set.
            get { return this.v_fg_recebimento_creditar_icmsst_custo; }
            set { this.v_fg_recebimento_creditar_icmsst_custo = value; }
        }
        public bool RecebimentoExpurgaPisCusto
        {
            get { return this.v_fg_recebimento_expurgar_pis_custo; }
            set { this.v_fg_recebimento_expurgar_pis_custo = value; }
        }
        public bool RecebimentoExpurgaCofinsCusto
        {
            get { return this.v_fg_recebimento_expurgar_cofins_custo; }
            set { this.v_fg_recebimento_expurgar_cofins_custo = value; }
        }

        public bool RecebimentoExpurgaIcmsSimplesCusto
        {
            get { return this.v_fg_recebimento_expurgar_icms_simples_custo; }
            set { this.v_fg_recebimento_expurgar_icms_simples_custo = value; }
        }
        public bool ImprimeMarca
        {
            get { return this.v_fg_imprime_marca; }
            set { this.v_fg_imprime_marca = value; }
        }
        /// <summary>
        /// Requiring the receipt invoice to be linked to a purchase order is a separate flag from
        /// editing or linking the unit price below.
        /// </summary>
        public bool ObrigaVincularNotaRecebimentoPedidoCompra
        {
            get { return this.v_fg_obriga_vincular_nota_recebimento_pedido_compra; }
            set { this.v_fg_obriga_vincular_nota_recebimento_pedido_compra = value; }
        }
        public bool PermiteEditarValorUnitarioRecebimento
        {
            get { return this.v_fg_permite_editar_valor_unitario_recebimento; }
            set { this.v_fg_permite_editar_valor_unitario_recebimento = value; }
        }
        /// <summary>
        /// Editing and linking the unit price are two fields. Both can be true at once, and this
        /// code decides no precedence between them.
        /// </summary>
        public bool VincularValorUnitarioRecebimento
        {
            get { return this.v_fg_vincula_valor_unitario_recebimento; }
            set { this.v_fg_vincula_valor_unitario_recebimento = value; }
        }

        public bool ImprimeAcessoriosPedidoVenda
        {
            get { return this.v_fg_imprime_acessorios_pedido_venda; }
            set { this.v_fg_imprime_acessorios_pedido_venda = value; }
        }
        /// <summary>
        /// Adding accessory value into the product value on the order is independent of whether
        /// accessories are printed, which is ImprimeAcessoriosPedidoVenda.
        /// </summary>
        public bool SomaValorAcessorioProduto
        {
            get { return this.v_fg_soma_valor_acessorio_valor_produto_pv; }
            set { this.v_fg_soma_valor_acessorio_valor_produto_pv = value; }
        }
        /// <summary>
        /// Trazer o número da OP referente ao produto ou componente do pedido de venda
        /// </summary>
        public bool ImprimeNumeroOpPedidoVenda
        {
            get { return this.v_fg_imprime_numero_op_pedido_venda; }
            set { this.v_fg_imprime_numero_op_pedido_venda = value; }
        }
        public bool UtilizaOrcamentoPedidoVenda
        {
            get { return this.v_fg_utiliza_orcamento_pedido_venda; }
            set { this.v_fg_utiliza_orcamento_pedido_venda = value; }
        }
        /// <summary>
        /// The budget-viewing flag and EfetivarOrcamentoItensComEstoque keep their values even when
        /// UtilizaOrcamentoPedidoVenda is false. None of the three flags checks another.
        /// </summary>
        public bool PermiteVisualizarOrcamentoAbertoExecutivoConta
        {
            get { return this.v_fg_permite_visualizar_orcamento_aberto_ec; }
            set { this.v_fg_permite_visualizar_orcamento_aberto_ec = value; }
        }
        public bool EfetivarOrcamentoItensComEstoque
        {
            get { return this.v_fg_efetivar_orcamento_itens_com_estoque; }
            set { this.v_fg_efetivar_orcamento_itens_com_estoque = value; }
        }
        /// <summary>
        /// This is a category code as a plain int, with no check that it names an existing
        /// category.
        /// </summary>
        public int CategoriaMateriaPrimaAcessorios
        {
            get { return this.v_cd_categoria_materia_prima_acessorio; }
            set { this.v_cd_categoria_materia_prima_acessorio = value; }
        }
        /// <summary>
        /// This is reservation on the picking sheet. Pre-picking reservation is
        /// UtilizaReservaPrePicking, a different field.
        /// </summary>
        public bool UtilizaReservaProdutoPicking
        {
            get { return this.v_fg_utiliza_reserva_produto_folha_picking; }
            set { this.v_fg_utiliza_reserva_produto_folha_picking = value; }
        }
        /// <summary>
        /// This is a raw decimal with no range check. The property does not say whether 10 means
        /// ten percent or a tenfold factor.
        /// </summary>
        public decimal PercentualCalculoPesoBruto
        {
            get { return this.v_nr_perc_calculo_peso_bruto_picking; }
            set { this.v_nr_perc_calculo_peso_bruto_picking = value; }
        }
        ///Variável para controlar se a operação fiscal
        ///No pedido de venda será de Exportação. Deve cobrar o ICMSST
        ///Em operações de VENDA para consumo
        public bool CobrarSTVendaConsumoNaoContribuinte
        {
            // This is stored independently of OperacaoFiscalOutraUF below. Enabling ST collection
            // does not select a fiscal operation.
            get { return this.v_fg_cobra_st_venda_consumo_nao_contribuinte; }
            set { this.v_fg_cobra_st_venda_consumo_nao_contribuinte = value; }
        }
        public int OperacaoFiscalOutraUF
        {
            get { return this.v_cd_operacao_fiscal_outra_uf; }
            set { this.v_cd_operacao_fiscal_outra_uf = value; }
        }
        public bool ApuraSpedRecebimentoEmissao
        {
            get { return this.v_fg_apuracao_sped_recebimento_emissao; }
            set { this.v_fg_apuracao_sped_recebimento_emissao = value; }
        }
        /// <summary>
        /// Reduced account codes and accounting integration are separate switches.
        /// UtilizaContaReduzida can be true while integration is off.
        /// </summary>
        public bool UtilizaContaReduzida
        {
            get { return this.v_fg_utiliza_conta_reduzida; }
            set { this.v_fg_utiliza_conta_reduzida = value; }
        }
        public bool UtilizaIntegracaoContabil
        {
            get { return this.v_fg_utiliza_integracao_contabil; }
            set { this.v_fg_utiliza_integracao_contabil = value; }
        }

        public bool PermiteFechamentoMensalBanco
        {
            get { return this.v_fg_permite_fechamento_mensal_banco; }
            set { this.v_fg_permite_fechamento_mensal_banco = value; }
        }
        /// <summary>
        /// Setting the code does not update DescContaContabilMulta, which has no setter. After a
        /// set, the two can disagree until code inside the class updates the description field.
        /// </summary>
        public int ContaContabilMulta
        {
            get { return this.v_cd_conta_contabil_multa; }
            set { this.v_cd_conta_contabil_multa = value; }
        }

        /// <summary>
        /// This is read-only from outside. Only code within clsConfiguracaoSistema can change the
        /// description field.
        /// </summary>
        public string DescContaContabilMulta
        {
            get { return this.v_ds_conta_contabil_multa; }
        }

        /// <summary>
        /// This follows the same pattern as the penalty account: changing the interest code leaves
        /// DescContaContabilJuros as it was.
        /// </summary>
        public int ContaContabilJuros
        {
            get { return this.v_cd_conta_contabil_juros; }
            set { this.v_cd_conta_contabil_juros = value; }
        }
        public string DescContaContabilJuros
        {
            get { return this.v_ds_conta_contabil_juros; }
        }

        /// <summary>
        /// Changing the discount account code does not touch DescContaContabilDesconto, whose field
        /// has no public setter.
        /// </summary>
        public int ContaContabilDesconto
        {
            get { return this.v_cd_conta_contabil_desconto; }
            set { this.v_cd_conta_contabil_desconto = value; }
        }
        public string DescContaContabilDesconto
        {
            get { return this.v_ds_conta_contabil_desconto; }
        }
        /// <summary>
        /// The freight description is exposed further down as DescContaContabilFrete, also without
        /// a setter, so it does not follow a set of this code.
        /// </summary>
        public int ContaContabilFrete
        {
            get { return this.v_cd_conta_contabil_frete; }
            set { this.v_cd_conta_contabil_frete = value; }
        }

        /// <summary>
        /// This is the advance-payment account code as a plain int, with no paired description
        /// property in this part.
        /// </summary>
        public int ContaContabilLancamentoPagamentoAntecipacao
        {
            get { return this.v_cd_financeiro_conta_contabil_antecipacao; }
            set { this.v_cd_financeiro_conta_contabil_antecipacao = value; }
        }

        public bool LancaFretePrimeiraParcela
        {
            get { return this.v_fg_pedido_venda_lanca_frete_primeira_parcela; }
            set { this.v_fg_pedido_venda_lanca_frete_primeira_parcela = value; }
        }
        /// <summary>
        /// Pre-picking, its reservation and its stock debit are three independent fields. Turning
        /// PrePicking off leaves UtilizaReservaPrePicking and DebitaEstoquePrePicking as they were.
        /// </summary>
        public bool PrePicking
        {
            get { return this.v_fg_expedicao_pre_picking; }
            set { this.v_fg_expedicao_pre_picking = value; }
        }
        public bool UtilizaReservaPrePicking
        {
            get { return this.v_fg_utiliza_reserva_pre_picking; }
            set { this.v_fg_utiliza_reserva_pre_picking = value; }
        }
        public bool DebitaEstoquePrePicking
        {
            get { return this.v_fg_estoque_prepicking_debita_estoque; }
            set { this.v_fg_estoque_prepicking_debita_estoque = value; }
        }
        public bool ProducaoRelacionaFasesPadrao
        {
            get { return this.v_fg_producao_relaciona_fases_padrao; }
            set { this.v_fg_producao_relaciona_fases_padrao = value; }
        }

        public bool ApresentaLogoRomaneio
        {
            get { return this.v_fg_apresenta_logo_romaneio; }
            set { this.v_fg_apresenta_logo_romaneio = value; }
        }
        /// <summary>
        /// Validation on confirmation is only stored here. No picking data is checked by this
        /// property.
        /// </summary>
        public bool ValidaPickingConfirmacao
        {
            get { return this.v_fg_valida_dados_picking_confirmacao; }
            set { this.v_fg_valida_dados_picking_confirmacao = value; }
        }
        public bool ApresentaEnderecoClienteFolhaPicking
        {
            get { return this.v_fg_apresenta_endereco_cliente_folha_picking; }
            set { this.v_fg_apresenta_endereco_cliente_folha_picking = value; }
        }
        public bool ApresentaFolhaPickingPedidoVenda
        {
            get { return this.v_fg_apresenta_folha_picking_pedido_venda; }
            set { this.v_fg_apresenta_folha_picking_pedido_venda = value; }
        }
        /// <summary>
        /// Packing use is a standalone flag. It does not depend on PrePicking or on any
        /// picking-sheet flag in this code.
        /// </summary>
        public bool UtilizaPacking
        {
            get { return this.v_fg_utiliza_packing; }
            set { this.v_fg_utiliza_packing = value; }
        }
        public bool PickingCelularEnviaFaturamento
        {
            get { return this.v_fg_picking_celular_envia_faturamento; }
            set { this.v_fg_picking_celular_envia_faturamento = value; }
        }
        public bool PvAjustadoQtdeExpedida
        {
            get { return this.v_fg_pedido_venda_quantidade_expedida; }
            set { this.v_fg_pedido_venda_quantidade_expedida = value; }
        }
        public bool PVFaturamentoPartilhadoClientes
        {
            get { return this.v_fg_pedido_venda_faturamento_partilhado_clientes; }
            set { this.v_fg_pedido_venda_faturamento_partilhado_clientes = value; }
        }

        /// <summary>
        /// This is the getter-only partner of ContaContabilFrete. Its field changes only from code
        /// inside the class.
        /// </summary>
        public string DescContaContabilFrete
        {
            get { return this.v_ds_conta_contabil_frete; }
        }
        public bool PermiteFaturamentoAutomaticoPicking
        {
            get { return v_fg_permite_faturamento_automatico_picking; }
            set { this.v_fg_permite_faturamento_automatico_picking = value; }
        }
               
        /// <summary>
        /// The intercompany bill-sign-sync flag does not require
        /// PermiteFaturamentoAutomaticoPicking to be true in this code. The two are separate
        /// fields.
        /// </summary>
        public bool PermiteFaturaAssinaSincronizaAutomaticoPickingPVIntercompany
        {
            get { return v_fg_permite_fatura_assina_sincroniza_automatico_picking_pv_intercompany; }
            set { this.v_fg_permite_fatura_assina_sincroniza_automatico_picking_pv_intercompany = value; }
        }
       
        /// <summary>
        /// The target database name is free text, returned unchanged with no trimming and no check
        /// that such a database exists.
        /// </summary>
        public string DataBaseIntercompanyDestino
        {
            get { return v_ds_database_destino_intercompany; }
            set { this.v_ds_database_destino_intercompany = value; }
        }
                            
        /// <summary>
        /// It is typed int like the other ind-prefixed fields here, such as
        /// TipoCodigoPedidoVendaPdv, so it carries a code rather than an amount. Any int is
        /// accepted.
        /// </summary>
        public int ValorUnitarioIntercompany
        {
            get { return v_ind_valor_unitario_intercompany; }
            set { this.v_ind_valor_unitario_intercompany = value; }
        }

        /// <summary>
        /// The backing field is the automatic margin release flag. The threshold is in
        /// PorcentagemMinimaLiberacaoAutomaticaPV, which is kept even when this flag is false.
        /// </summary>
        public bool LiberacaoAutomaticaPV
        {
            get { return this.v_fg_liberacao_automatica_margem; }
            set { this.v_fg_liberacao_automatica_margem = value; }
        }

        /// <summary>
        /// This is a raw decimal with no range check. This property makes no comparison against any
        /// margin itself.
        /// </summary>
        public decimal PorcentagemMinimaLiberacaoAutomaticaPV
        {
            get { return this.v_nr_porcentagem_minima_liberacao_pedido_automatico; }
            set { this.v_nr_porcentagem_minima_liberacao_pedido_automatico = value; }
        }

        /// <summary>
        /// This is an int situation code, stored with no check against a list of valid values.
        /// </summary>
        public int SituacaoTransportePV
        {
            get { return this.v_ind_situacao_transporte_pv; }
            set { this.v_ind_situacao_transporte_pv = value; }
        }

        public bool PermiteCalcularPedidoCompra
        {
            get { return this.v_fg_permite_calcular_pedido_compra; }
            set { this.v_fg_permite_calcular_pedido_compra = value; }
        }

        public bool PermiteIncluirPedidoCompraDeOutrosPedidos
        {
            get { return this.v_fg_permite_incluir_pedido_compra_de_outros_pedidos; }
            set { this.v_fg_permite_incluir_pedido_compra_de_outros_pedidos = value; }
        }

       
        /// <summary>
        /// Permitting blind conference and requiring it are separate fields. The requirement below
        /// can be true while permission is false, and nothing here rejects that combination.
        /// </summary>
        public bool PermiteUtilizarConferenciaCega
        {
            get { return this.v_fg_permite_utilizar_conferencia_cega; }
            set { this.v_fg_permite_utilizar_conferencia_cega = value; }
        }

        public bool ObrigaRecebimentoConferenciaCega
        {
            get { return this.v_fg_obriga_recebimento_conferencia_cega; }
            set { this.v_fg_obriga_recebimento_conferencia_cega = value; }
        }
            
        public bool PermiteUtilizarProdutoPlano
        {
            get { return this.v_fg_permite_utilizar_produto_plano; }
            set { this.v_fg_permite_utilizar_produto_plano = value; }
        }

        public bool CalculaImpostoSemDescontoPedidoVenda
        {
            get { return this.v_fg_calcula_impostos_sem_desconto_pedido_venda; }
            set { this.v_fg_calcula_impostos_sem_desconto_pedido_venda = value; }
        }

        /// <summary>
        /// The sample-order flag and the two sample CFOP codes below are independent, so the codes
        /// are kept when the flag is off.
        /// </summary>
        public bool UtilizaPedidoAmostra
        {
            get { return this.v_fg_utiliza_pedido_amostra; }
            set { this.v_fg_utiliza_pedido_amostra = value; }
        }

        public bool PermiteDecimaisPedidoVenda
        {
            get { return this.v_fg_permite_decimais_pedido_venda; }
            set { this.v_fg_permite_decimais_pedido_venda = value; }
        }
        public bool PermiteMultiplasCodicacaoFaturamentoPV
        {
            get { return this.v_fg_permite_multiplas_codicacao_faturamento_pv; }
            set { this.v_fg_permite_multiplas_codicacao_faturamento_pv = value; }
        }
        public bool PermiteRateioContasPagarReceber
        {
            get { return this.v_fg_permite_rateio_contas_pagar_receber; }
            set { this.v_fg_permite_rateio_contas_pagar_receber = value; }
        }
        public bool PermiteConcederDescontoBoleto
        {
            get { return this.v_fg_permite_conceder_desconto_boleto; }
            set { this.v_fg_permite_conceder_desconto_boleto = value; }
        }
        public bool PermiteConcederDescontoTotalPV
        {
            get { return this.v_fg_permite_conceder_desconto_total_pv; }
            set { this.v_fg_permite_conceder_desconto_total_pv = value; }
        }
        public int OperacaoFiscalAmostraEstadual
        {
            get { return this.v_cd_operacao_fiscal_amostra_estadual; }
            set { this.v_cd_operacao_fiscal_amostra_estadual = value; }
        }
        /// <summary>
        /// This is the interstate partner of OperacaoFiscalAmostraEstadual. It is an int set alone,
        /// with no check that it differs from the in-state code.
        /// </summary>
        public int OperacaoFiscalAmostraInterstadual
        {
            get { return this.v_cd_operacao_fiscal_amostra_interestadual; }
            set { this.v_cd_operacao_fiscal_amostra_interestadual = value; }
        }
        public bool SelecionaProdutosBonificadosExpedicao
        {
            get { return this.v_fg_seleciona_produtos_bonificados_expedicao; }
            set { this.v_fg_seleciona_produtos_bonificados_expedicao = value; }
        }

        public bool UtilizaVencimentoNota
        {
            get { return this.v_fg_utiliza_vencimento_nota_entrada_recebimento_pedido_compra; }
            set { this.v_fg_utiliza_vencimento_nota_entrada_recebimento_pedido_compra = value; }
        }
        public bool UtilizaProgramaAfiliado
        {
            get { return this.v_fg_utiliza_programa_afiliado; }
            set { this.v_fg_utiliza_programa_afiliado = value; }
        }



        /// <summary>
        /// Unlike its neighbours, this property uses a lowercase underscored name, so callers must
        /// reference it exactly as permite_formulacao_maior.
        /// </summary>
        public bool permite_formulacao_maior
        {
            get { return this.v_fg_permite_formulacao_maior; }
            set { this.v_fg_permite_formulacao_maior = value; }
        }

        /// <summary>
        /// The in-state and interstate affiliate default codes are separate ints. Each is stored
        /// regardless of UtilizaProgramaAfiliado.
        /// </summary>
        public int CodigoOperacaoFiscalPadraoProgramaAfiliado
        {
            get { return this.v_cd_operacao_fiscal_padrao_programa_afiliado; }
            set { this.v_cd_operacao_fiscal_padrao_programa_afiliado = value; }
        }

        public int CodigoOperacaoFiscalPadraoProgramaAfiliadoInterestadual
        {
            get { return this.v_cd_operacao_fiscal_padrao_programa_afiliado_interestadual; }
            set { this.v_cd_operacao_fiscal_padrao_programa_afiliado_interestadual = value; }
        }
        public bool UtilizaNFC
        {
            get { return this.v_fg_utiliza_nfc; }
            set { this.v_fg_utiliza_nfc = value; }
        }
        /// <summary>
        /// NFC-e with CPF is its own flag and is not forced off when UtilizaNFC is false.
        /// </summary>
        public bool UtilizaNFCCpf
        {
            get { return this.v_fg_utiliza_nfc_cpf; }
            set { this.v_fg_utiliza_nfc_cpf = value; }
        }
        /// <summary>
        /// The CSC token and its description are two strings set separately. Neither setter checks
        /// the other, so a token can be stored without a description.
        /// </summary>
        public string TokenCSC
        {
            get { return this.v_nr_token_codigo_seguranca_contribuinte; }
            set { this.v_nr_token_codigo_seguranca_contribuinte = value; }
        }
        public string DescCSC
        {
            get { return this.v_ds_codigo_seguranca_contribuinte; }
            set { this.v_ds_codigo_seguranca_contribuinte = value; }
        }
        /// <summary>
        /// The production and homologation QR-code query URLs have getters only, unlike the
        /// endpoints below. Callers cannot change them through these properties.
        /// </summary>
        public string WSSefazNFCConsultaQRCode
        {
            get { return this.v_ds_webservice_producao_consulta_qrcode_nfc; }
        }
        public string WSHomolNFCConsultaQRCode
        {
            get { return this.v_ds_webservice_homol_consulta_qrcode_nfc; }
        }


        /// <summary>
        /// Each NFC-e SEFAZ endpoint (status, reception, query, disablement, authorization and its
        /// return) is a separate string stored as given. These properties do not choose between
        /// environments.
        /// </summary>
        public string WSprodNFCNfceStatusServico
        {
            get { return this.v_ds_ws_nfce_prod_sefaz_NfceStatusServico; }
            set { this.v_ds_ws_nfce_prod_sefaz_NfceStatusServico = value; }
        }
        /// <summary>
        /// The NFS-e endpoints follow the same pattern. The homologation-send URL sits in a
        /// prod-prefixed field like the others, so that prefix alone does not mark the environment.
        /// </summary>
        public string WSprodNFSeStatusServico
        {
            get { return this.v_ds_ws_nfse_prod_prefeitura_NfseStatusServico; }
            set { this.v_ds_ws_nfse_prod_prefeitura_NfseStatusServico = value; }
        }
        public string WSprodNFSeEnvioProducao
        {
            get { return this.v_ds_ws_nfse_prod_prefeitura_NfseEnvioProducao; }
            set { this.v_ds_ws_nfse_prod_prefeitura_NfseEnvioProducao = value; }
        }
        public string WSprodNFSeEnvioHomologacao
        {
            get { return this.v_ds_ws_nfse_prod_prefeitura_NfseEnvioHomologacao; }
            set { this.v_ds_ws_nfse_prod_prefeitura_NfseEnvioHomologacao = value; }
        }
        public string WSprodNFSeCancelamento
        {
            get { return this.v_ds_ws_nfse_prod_prefeitura_NfseCancelamento; }
            set { this.v_ds_ws_nfse_prod_prefeitura_NfseCancelamento = value; }
        }
        /// <summary>
        /// The production and homologation key URLs are kept as two fields. Nothing here picks one
        /// by environment.
        /// </summary>
        public string UrlChaveNFCeProd
        {
            get { return this.v_ds_url_prod_chave_nfce; }
            set { this.v_ds_url_prod_chave_nfce = value; }
        }
        public string UrlChaveNFCeHom
        {
            get { return this.v_ds_url_hom_chave_nfce; }
            set { this.v_ds_url_hom_chave_nfce = value; }
        }
        public string WSprodNFCNfceRecepcao
        {
            get { return this.v_ds_ws_nfce_prod_sefaz_NfceRecepcao; }
            set { this.v_ds_ws_nfce_prod_sefaz_NfceRecepcao = value; }
        }
        public string WSprodNFCnfceConsultaNF
        {
            get { return this.v_ds_ws_nfce_prod_sefaz_nfceConsultaNF; }
            set { this.v_ds_ws_nfce_prod_sefaz_nfceConsultaNF = value; }
        }
        public string WSprodNFCNfceInutilizacao
        {
            get { return this.v_ds_ws_nfce_prod_sefaz_NfceInutilizacao; }
            set { this.v_ds_ws_nfce_prod_sefaz_NfceInutilizacao = value; }
        }
        public string WSprodNFCNFceRetAutorizacao
        {
            get { return this.v_ds_ws_nfce_prod_sefaz_NFceRetAutorizacao; }
            set { this.v_ds_ws_nfce_prod_sefaz_NFceRetAutorizacao = value; }
        }
        public string WSprodNFCNFceAutorizacao
        {
            get { return this.v_ds_ws_nfce_prod_sefaz_NFceAutorizacao; }
            set { this.v_ds_ws_nfce_prod_sefaz_NFceAutorizacao = value; }
        }
        public bool DANFEnfcCompleta
        {
            get { return this.v_fg_danfe_nfc_completa; }
            set { this.v_fg_danfe_nfc_completa = value; }
        }
        /// <summary>
        /// This is independent of CalculaIPISobreFrete above, so PIS and COFINS on freight can be
        /// on while IPI on freight is off.
        /// </summary>
        public bool CalculaPISCOFINSSobreFrete
        {
            get { return this.v_fg_calcula_PIS_COFINS_sobre_frete; }
            set { this.v_fg_calcula_PIS_COFINS_sobre_frete = value; }
        }
        /// <summary>
        /// This is free text stored exactly as given, with no length limit or trimming in this
        /// property.
        /// </summary>
        public string ObservacaoOrcamentoPedidoVenda
        {
            get { return this.v_ds_observacao_orcamento_pedido_venda; }
            set { this.v_ds_observacao_orcamento_pedido_venda = value; }
        }
        /// <summary>
        /// The property name is spelled Utliza while the field is spelled utiliza. Callers must use
        /// the property spelling as it stands.
        /// </summary>
        public bool UtlizaRateioAutomaticoEntradaPedidoCompra
        {
            get { return this.v_fg_utiliza_rateio_automatico_entrada_pedido_compra; }
            set { this.v_fg_utiliza_rateio_automatico_entrada_pedido_compra = value; }
        }
        /// <summary>
        /// This is a cost centre code as a plain int, with no check that the centre exists.
        /// </summary>
        public int CentroCustoTransferencia
        {
            get { return this.v_cd_centro_custo_transferencia; }
            set { this.v_cd_centro_custo_transferencia = value; }
        }

    }
}
