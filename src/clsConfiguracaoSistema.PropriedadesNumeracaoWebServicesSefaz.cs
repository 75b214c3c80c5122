/*
 * Holds the system configuration values of clsConfiguracaoSistema, which derives from clsBase and
 * implements IclsConfiguracaoSistema, as public properties. Each property is a plain accessor over
 * one backing field: reading returns exactly what was last stored, and writing stores the value
 * with no validation, conversion, rounding or side effect. Most properties can be read and
 * written. The WS web service address getters, UtilizandoHomologacao and
 * DescricaoSituacaoTributaria have no setter, so outside code can only read them and their fields
 * change only inside the class. No accessor touches any field but its own, so related values stay
 * consistent only if callers set each one: a code and its description, a flag and its rate, or a
 * group of credentials.
 */
using System.Web;
using System.Data;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public partial class clsConfiguracaoSistema : clsBase, IclsConfiguracaoSistema
    {
        #region Propriedades

        /// <summary>
        /// The getter returns the stored string as is, with no trimming, masking or null check, so
        /// a null or empty key reaches the caller unchanged; ConsumerSecretWoocommerce below works
        /// the same way with its own field.
        /// </summary>
        public string ConsumerKeyWoocommerce
        {
            get { return v_ds_consumer_key_woocommerce; }
            set { v_ds_consumer_key_woocommerce = value; }
        }

        public string ConsumerSecretWoocommerce
        {
            get { return v_ds_consumer_secret_woocommerce; }
            set { v_ds_consumer_secret_woocommerce = value; }
        }

        /// <summary>
        /// appKeyDLojaVirtual, LoginDLojaVirtual, SenhaDLojaVirtual and URLDLojaVirtual each keep
        /// their own field, so assigning only some of them leaves the rest with their earlier
        /// values and can produce a mixed credential set.
        /// </summary>
        public string appKeyDLojaVirtual
        {
            get { return v_ds_app_key_D_loja_virtual; }
            set { v_ds_app_key_D_loja_virtual = value; }
        }

        public string LoginDLojaVirtual
        {
            get { return v_ds_login_D_loja_virtual; }
            set { v_ds_login_D_loja_virtual = value; }
        }

        public string SenhaDLojaVirtual
        {
            get { return v_ds_senha_D_loja_virtual; }
            set { v_ds_senha_D_loja_virtual = value; }
        }

        /// <summary>
        /// The address is kept as plain text with no URI parsing, so malformed or relative text is
        /// stored and returned exactly as assigned.
        /// </summary>
        public string URLDLojaVirtual
        {
            get { return v_ds_url_D_loja_virtual; }
            set { v_ds_url_D_loja_virtual = value; }
        }

        /// <summary>
        /// TipoPlataformaEcommerceLojaIntegrada and TipoPlataformaEcommerceDLojaVirtual are
        /// independent flags; nothing here keeps them exclusive, so both can be true or both false,
        /// and code that picks a platform has to handle either case.
        /// </summary>
        public bool TipoPlataformaEcommerceLojaIntegrada
        {
            get { return v_fg_tipo_plataforma_ecommerce_loja_integrada; }
            set { v_fg_tipo_plataforma_ecommerce_loja_integrada = value; }
        }

        public bool TipoPlataformaEcommerceDLojaVirtual
        {
            get { return v_fg_tipo_plataforma_ecommerce_D_loja_virtual; }
            set { v_fg_tipo_plataforma_ecommerce_D_loja_virtual = value; }
        }

        /// <summary>
        /// Setting this flag only assigns v_fg_ordem_producao_permite_lote_manual; it does not
        /// change any other production setting.
        /// </summary>
        public bool OrdemProducaoPermiteLoteManual
        {
            get
            {
                return v_fg_ordem_producao_permite_lote_manual;
            }
            set
            {
                v_fg_ordem_producao_permite_lote_manual = value;
            }
        }

        /// <summary>
        /// A count of decimal places stored as an int with no range check, so zero, negative or
        /// very large values are accepted; any consumer that rounds with it gets the stored number
        /// unchanged.
        /// </summary>
        public int OrdemProducaoCasasDecimaisFormula
        {
            get
            {
                return v_nr_ordem_producao_quantidade_casas_decimais_formula;
            }
            set
            {
                v_nr_ordem_producao_quantidade_casas_decimais_formula = value;
            }
        }

        /// <summary>
        /// Reads and writes v_nr_faturamento_manual_quantidade_casas_decimais; the field name
        /// carries "manual" and the property name does not, but both refer to the same value.
        /// </summary>
        public int FaturamentoQuantidadeCasasDecimais
        {
            get
            {
                return v_nr_faturamento_manual_quantidade_casas_decimais;
            }
            set
            {
                v_nr_faturamento_manual_quantidade_casas_decimais = value;
            }
        }

        /// <summary>
        /// A flag held apart from the decimal-place counts; turning it on or off leaves
        /// FaturamentoQuantidadeCasasDecimais and the production counts as they were.
        /// </summary>
        public bool UtilizaCasasDecimaisImpressaoNFe
        {
            get
            {
                return v_fg_utiliza_casas_decimais_impressao_nfe;
            }
            set
            {
                v_fg_utiliza_casas_decimais_impressao_nfe = value;
            }
        }

        /// <summary>
        /// Held in its own field, apart from OrdemProducaoCasasDecimaisFormula, so the two can
        /// differ: for example, 4 stored for formulas and 2 for cost, with each getter returning
        /// its own number.
        /// </summary>
        public int OrdemProducaoCasasDecimaisCusto
        {
            get
            {
                return v_nr_ordem_producao_quantidade_casas_decimais_custo;
            }
            set
            {
                v_nr_ordem_producao_quantidade_casas_decimais_custo = value;
            }
        }

    
        /// <summary>
        /// The property says Emite while its field is
        /// v_fg_etiqueta_transportadora_imprime_quantidade_total; both names refer to one bool.
        /// </summary>
        public bool EtiquetaTransportadoraEmiteQuantidadeTotal
        {
            get
            {
                return v_fg_etiqueta_transportadora_imprime_quantidade_total;
            }
            set
            {
                v_fg_etiqueta_transportadora_imprime_quantidade_total = value;
            }
        }

        /// <summary>
        /// Independent of EfetuaCalculoFiscalProdutoPedidoVenda below; setting one never changes
        /// the other.
        /// </summary>
        public bool EfetuaCalculoFiscalnoPedidoVenda
        {
            get
            {
                return v_fg_efetua_calculo_fiscal_pedido_venda;
            }
            set
            {
                v_fg_efetua_calculo_fiscal_pedido_venda = value;
            }
        }

        /// <summary>
        /// Despite the "Efetua" in its name, this reads and writes
        /// v_fg_apresenta_calculo_fiscal_produto_pedido_venda, so it stores the "apresenta" flag.
        /// </summary>
        public bool EfetuaCalculoFiscalProdutoPedidoVenda
        {
            get
            {
                return v_fg_apresenta_calculo_fiscal_produto_pedido_venda;
            }
            set
            {
                v_fg_apresenta_calculo_fiscal_produto_pedido_venda = value;
            }
        }

        /// <summary>
        /// An int indicator with no enum type or range check in its accessors; any int, including 0
        /// or negatives, is stored and returned.
        /// </summary>
        public int Consolidacao
        {
            get
            {
                return v_ind_consolidacao;
            }
            set
            {
                v_ind_consolidacao = value;
            }
        }

        /// <summary>
        /// Stored as decimal exactly as assigned, without rounding, so a value such as 0.4567 comes
        /// back with all its digits; BloquearFaturamentoFci is a separate flag that this value does
        /// not affect.
        /// </summary>
        public decimal CoefiCienteFci
        {
            get
            {
                return v_coeficiente_fci;
            }
            set
            {
                v_coeficiente_fci = value;
            }
        }

        /// <summary>
        /// Backed by v_fg_controla_kit_separado; the property name and field name describe the same
        /// bool.
        /// </summary>
        public bool ControlaKitComoItemIndividual
        {
            get
            {
                return v_fg_controla_kit_separado;
            }
            set
            {
                v_fg_controla_kit_separado = value;
            }
        }

        public bool SegmentoTerceiristaPermiteSemiAcabado
        {
            get
            {
                return v_fg_segmento_terceirista_permite_semiacabado;
            }
            set
            {
                v_fg_segmento_terceirista_permite_semiacabado = value;
            }
        }

        /// <summary>
        /// Setting this flag only assigns its field; no product data is touched by the accessor.
        /// </summary>
        public bool AtualizaProdutoCliente
        {
            get
            {
                return v_fg_atualiza_produto_cliente;
            }
            set
            {
                v_fg_atualiza_produto_cliente = value;
            }
        }

        /// <summary>
        /// A bool stored in v_fg_utiliza_tabela_preco_diferenciada that says whether the feature is
        /// used; it does not hold a price table itself.
        /// </summary>
        public bool TabelaPrecoDiferenciada
        {
            get
            {
                return v_fg_utiliza_tabela_preco_diferenciada;
            }
            set
            {
                v_fg_utiliza_tabela_preco_diferenciada = value;
            }
        }

        /// <summary>
        /// AtualizaPrecoMateriaPrima, AtualizaPrecoMateriaPrimaEncargos and
        /// AtualizaPrecoMateriaPrimaIpi are three separate flags; clearing this one does not clear
        /// the other two, so code that tests a sub-flag alone may see it true while this one is
        /// false.
        /// </summary>
        public bool AtualizaPrecoMateriaPrima
        {
            get
            {
                return v_fg_atualiza_preco_materia_prima;
            }
            set
            {
                v_fg_atualiza_preco_materia_prima = value;
            }
        }

        /// <summary>
        /// An int indicator kept in v_ind_expedicao with no validation of which values are allowed.
        /// </summary>
        public int TipoExpedicao
        {
            get
            {
                return v_ind_expedicao;
            }
            set
            {
                v_ind_expedicao = value;
            }
        }

        /// <summary>
        /// A plain flag over v_fg_ordena_picking_endreco_wms; the field is used under that name.
        /// </summary>
        public bool OrdenaPickingEnderecoWMS
        {
            get
            {
                return v_fg_ordena_picking_endreco_wms;
            }
            set
            {
                v_fg_ordena_picking_endreco_wms = value;
            }
        }

        /// <summary>
        /// ExpedicaoCodigoBarraUnitario, ExpedicaoCodigoBarraDUN14 and ExpedicaoCodigoBarraCaixa
        /// are independent flags; nothing here requires at least one or at most one of them to be
        /// true.
        /// </summary>
        public bool ExpedicaoCodigoBarraUnitario
        {
            get
            {
                return v_fg_expedicao_codigo_barra_unitario;
            }
            set
            {
                v_fg_expedicao_codigo_barra_unitario = value;
            }
        }

        public bool ExpedicaoCodigoBarraDUN14
        {
            get
            {
                return v_fg_expedicao_codigo_barra_dun14;
            }
            set
            {
                v_fg_expedicao_codigo_barra_dun14 = value;
            }
        }

        /// <summary>
        /// Reads and writes v_fg_expedicao_codigo_barra_ean_caixa; the field name adds "ean", which
        /// the property name leaves out.
        /// </summary>
        public bool ExpedicaoCodigoBarraCaixa
        {
            get
            {
                return v_fg_expedicao_codigo_barra_ean_caixa;
            }
            set
            {
                v_fg_expedicao_codigo_barra_ean_caixa = value;
            }
        }

        public bool AtualizaPrecoMateriaPrimaEncargos
        {
            get
            {
                return v_fg_atualiza_preco_materia_prima_encargos;
            }
            set
            {
                v_fg_atualiza_preco_materia_prima_encargos = value;
            }
        }

        public bool AtualizaPrecoMateriaPrimaIpi
        {
            get
            {
                return v_fg_atualiza_preco_materia_prima_ipi;
            }
            set
            {
                v_fg_atualiza_preco_materia_prima_ipi = value;
            }
        }

        /// <summary>
        /// Backed by v_fg_utiliza_servico_pedido_compra, so true means the option is in use.
        /// </summary>
        public bool ServicoPedidoCompra
        {
            get
            {
                return v_fg_utiliza_servico_pedido_compra;
            }
            set
            {
                v_fg_utiliza_servico_pedido_compra = value;
            }
        }

        public bool AtualizaCustoMateriaPrimaPedidoCompra
        {
            get
            {
                return v_fg_atualiza_custo_materia_prima_pedido_compra;
            }
            set
            {
                v_fg_atualiza_custo_materia_prima_pedido_compra = value;
            }
        }

        /// <summary>
        /// Independent of AtualizaCustoMateriaPrimaPedidoCompra; each purchase-order update option
        /// has its own field.
        /// </summary>
        public bool AtualizaPrecoProdutoPedidoCompraIcmsst
        {
            get
            {
                return v_fg_atualiza_preco_produto_pedido_compra_icmsst;
            }
            set
            {
                v_fg_atualiza_preco_produto_pedido_compra_icmsst = value;
            }
        }

        /// <summary>
        /// InventarioPedidoVenda, InventarioFaturamento and InventarioOrdemProducao are three
        /// separate flags, one per flow, and setting one leaves the others unchanged.
        /// </summary>
        public bool InventarioPedidoVenda
        {
            get
            {
                return v_fg_inventario_pedido_venda;
            }
            set
            {
                v_fg_inventario_pedido_venda = value;
            }
        }

        public bool InventarioFaturamento
        {
            get
            {
                return v_fg_inventario_faturamento;
            }
            set
            {
                v_fg_inventario_faturamento = value;
            }
        }

        public bool InventarioOrdemProducao
        {
            get
            {
                return v_fg_inventario_ordem_producao;
            }
            set
            {
                v_fg_inventario_ordem_producao = value;
            }
        }

        /// <summary>
        /// The tolerance value is stored apart from PermiteToleranciaRecebimento; nothing here
        /// zeroes it when that flag is false, so a reader has to check the flag before applying the
        /// value.
        /// </summary>
        public decimal ToleranciaMaximaPermitidaRecebimento
        {
            get
            {
                return v_nr_tolerancia_maxima_permitida_recebimento;
            }
            set
            {
                v_nr_tolerancia_maxima_permitida_recebimento = value;
            }
        }

        /// <summary>
        /// An int indicator held as assigned; no check limits it to known numbering modes.
        /// </summary>
        public int NumeracaoPedidoCompra
        {
            get
            {
                return v_ind_numeracao_pedido_compra;
            }
            set
            {
                v_ind_numeracao_pedido_compra = value;
            }
        }

        public bool PermiteToleranciaRecebimento
        {
            get
            {
                return v_fg_permite_tolerancia_recebimento;
            }
            set
            {
                v_fg_permite_tolerancia_recebimento = value;
            }
        }

        /// <summary>
        /// Reads and writes v_fg_repete_data_entrega, a field named for repeating the delivery
        /// date, under the property name ReplicaDataPedidoCompra.
        /// </summary>
        public bool ReplicaDataPedidoCompra
        {
            get
            {
                return v_fg_repete_data_entrega;
            }
            set
            {
                v_fg_repete_data_entrega = value;
            }
        }

        public bool VerificaSaidaVeiculo
        {
            get
            {
                return v_fg_verifica_saida_veiculo;
            }
            set
            {
                v_fg_verifica_saida_veiculo = value;
            }
        }

        /// <summary>
        /// Returns the int in v_cd_perfil_motorista, a profile code held the same way as
        /// PerfilConferentePesagem below.
        /// </summary>
        public int Motorista
        {
            get
            {
                return v_cd_perfil_motorista;
            }
            set
            {
                v_cd_perfil_motorista = value;
            }
        }

        public int PerfilConferentePesagem
        {
            get
            {
                return v_cd_perfil_conferente_pesagem;
            }
            set
            {
                v_cd_perfil_conferente_pesagem = value;
            }
        }

        public bool VisualizarUnidadeMedidaPedidoCompra
        {
            get
            {
                return v_fg_visualizar_unidade_medida_pedido_compra;
            }
            set
            {
                v_fg_visualizar_unidade_medida_pedido_compra = value;
            }
        }

        /// <summary>
        /// The differential rate, UtilizaIcmsDiferencialImportados and
        /// AtualizaIcmsDiferencialAutomatico are independent; the rate stays stored even when the
        /// use flag is false.
        /// </summary>
        public decimal AliquotaIcmsDiferencialImportados
        {
            get
            {
                return v_nr_aliquota_icms_diferencial_importados;
            }
            set
            {
                v_nr_aliquota_icms_diferencial_importados = value;
            }
        }

        public bool UtilizaIcmsDiferencialImportados
        {
            get
            {
                return v_fg_icms_diferencial_importados;
            }
            set
            {
                v_fg_icms_diferencial_importados = value;
            }
        }

        public bool AtualizaIcmsDiferencialAutomatico
        {
            get
            {
                return v_fg_atualiza_icms_diferencial_automatico;
            }
            set
            {
                v_fg_atualiza_icms_diferencial_automatico = value;
            }
        }

        public bool BloquearFaturamentoFci
        {
            get
            {
                return v_fg_bloquear_faturamento_fci;
            }
            set
            {
                v_fg_bloquear_faturamento_fci = value;
            }
        }

        /// <summary>
        /// Plain flag; assigning it only updates v_fg_carrega_categoria.
        /// </summary>
        public bool CarregaCategoria
        {
            get
            {
                return v_fg_carrega_categoria;
            }
            set
            {
                v_fg_carrega_categoria = value;
            }
        }

        /// <summary>
        /// Backed by v_fg_obriga_data_recebimento: the property name says "validade" and the field
        /// name says "data" for the same bool.
        /// </summary>
        public bool ObrigaValidadeRecebimento
        {
            get
            {
                return v_fg_obriga_data_recebimento;
            }
            set
            {
                v_fg_obriga_data_recebimento = value;
            }
        }

        /// <summary>
        /// Reads v_fg_utiliza_cfop_especifico_por_item_pedido_compra; the field name places the
        /// setting at purchase-order item level, which the property name shortens to product.
        /// </summary>
        public bool UtilizaCFOPEspecificoProduto
        {
            get
            {
                return v_fg_utiliza_cfop_especifico_por_item_pedido_compra;
            }
            set
            {
                v_fg_utiliza_cfop_especifico_por_item_pedido_compra = value;
            }
        }
        
        /// <summary>
        /// Observacao1 to Observacao8 are eight separate string slots, each with its own field;
        /// nothing here joins them, limits their length or replaces null.
        /// </summary>
        public string Observacao1
        {
            get
            {
                return v_ds_observacao1;
            }
            set
            {
                v_ds_observacao1 = value;
            }
        }

        public string Observacao2
        {
            get
            {
                return v_ds_observacao2;
            }
            set
            {
                v_ds_observacao2 = value;
            }
        }

        public string Observacao3
        {
            get
            {
                return v_ds_observacao3;
            }
            set
            {
                v_ds_observacao3 = value;
            }
        }

        public string Observacao4
        {
            get
            {
                return v_ds_observacao4;
            }
            set
            {
                v_ds_observacao4 = value;
            }
        }

        public string Observacao5
        {
            get
            {
                return v_ds_observacao5;
            }
            set
            {
                v_ds_observacao5 = value;
            }
        }

        public string Observacao6
        {
            get
            {
                return v_ds_observacao6;
            }
            set
            {
                v_ds_observacao6 = value;
            }
        }

        public string Observacao7
        {
            get
            {
                return v_ds_observacao7;
            }
            set
            {
                v_ds_observacao7 = value;
            }
        }

        public string Observacao8
        {
            get
            {
                return v_ds_observacao8;
            }
            set
            {
                v_ds_observacao8 = value;
            }
        }

        /// <summary>
        /// Backed by v_fg_controle_qualidade_replica_analise, a field named under quality control.
        /// </summary>
        public bool ReplicaAnalise
        {
            get
            {
                return v_fg_controle_qualidade_replica_analise;
            }
            set
            {
                v_fg_controle_qualidade_replica_analise = value;
            }
        }

        /// <summary>
        /// RelatorioPedidoVendaOcCliente, BaseDolar, FormaPagamento, Vencimentos and InformacaoKit
        /// are five independent flags, each with its own field, so any combination can be stored.
        /// </summary>
        public bool RelatorioPedidoVendaOcCliente
        {
            get
            {
                return v_fg_relatorio_pedido_venda_oc_cliente;
            }
            set
            {
                v_fg_relatorio_pedido_venda_oc_cliente = value;
            }
        }

        public bool RelatorioPedidoVendaBaseDolar
        {
            get
            {
                return v_fg_relatorio_pedido_venda_base_dolar;
            }
            set
            {
                v_fg_relatorio_pedido_venda_base_dolar = value;
            }
        }

        public bool RelatorioPedidoVendaFormaPagamento
        {
            get
            {
                return v_fg_relatorio_pedido_venda_forma_pagamento;
            }
            set
            {
                v_fg_relatorio_pedido_venda_forma_pagamento = value;
            }
        }

        public bool RelatorioPedidoVendaVencimentos
        {
            get
            {
                return v_fg_relatorio_pedido_venda_vencimentos;
            }
            set
            {
                v_fg_relatorio_pedido_venda_vencimentos = value;
            }
        }

        public bool RelatorioPedidoVendaInformacaoKit
        {
            get
            {
                return v_fg_relatorio_pedido_venda_informacao_kit;
            }
            set
            {
                v_fg_relatorio_pedido_venda_informacao_kit = value;
            }
        }

        /// <summary>
        /// Plain flag over v_fg_gera_orcamento_sem_itens.
        /// </summary>
        public bool GerarOrcamentoSemItens
        {
            get
            {
                return v_fg_gera_orcamento_sem_itens;
            }
            set
            {
                v_fg_gera_orcamento_sem_itens = value;
            }
        }

        /// <summary>
        /// Reads v_fg_mrp_utiliza_lote_sa_para_pa; the property uses the same words in a different
        /// order.
        /// </summary>
        public bool UtilizaLoteSAparaPAMRP
        {
            get
            {
                return v_fg_mrp_utiliza_lote_sa_para_pa;
            }
            set
            {
                v_fg_mrp_utiliza_lote_sa_para_pa = value;
            }
        }

        /// <summary>
        /// Backed by v_fg_forca_venda_bloqueio_financeiro, a field whose name refers to forcing a
        /// sale under a financial block, while the property is named FinanceiroBloqueioPendencia.
        /// </summary>
        public bool FinanceiroBloqueioPendencia
        {
            get
            {
                return v_fg_forca_venda_bloqueio_financeiro;
            }
            set
            {
                v_fg_forca_venda_bloqueio_financeiro = value;
            }
        }

        /// <summary>
        /// Reads and writes v_fg_mrp_ops_semiacabadoautomatico.
        /// </summary>
        public bool MRPOpsSAAuto
        {
            get
            {
                return v_fg_mrp_ops_semiacabadoautomatico;
            }
            set
            {
                v_fg_mrp_ops_semiacabadoautomatico = value;
            }
        }

        
        /// <summary>
        /// Turning this flag on does not check that UsuarioSIGEP, SenhaSIGEP, CartaoPostagem,
        /// NumeroContrato, CodAdministrativo and CodigoServico are filled; each keeps its own
        /// value.
        /// </summary>
        public bool UtilizaCorreiosSIGEP
        {
            get
            {
                return v_fg_utiliza_correios_sigep;
            }
            set
            {
                v_fg_utiliza_correios_sigep = value;
            }
        }

        /// <summary>
        /// InformarCienciaAutomaticaNFe and ConfirmarOperacaoAutomaticaNFe are separate flags;
        /// nothing here makes one depend on the other.
        /// </summary>
        public bool InformarCienciaAutomaticaNFe
        {
            get
            {
                return v_fg_nfe_informar_ciencia;
            }
            set
            {
                v_fg_nfe_informar_ciencia = value;
            }
        }
        
        public bool ConfirmarOperacaoAutomaticaNFe
        {
            get
            {
                return v_fg_nfe_confirmar_operacao_automaticamente;
            }
            set
            {
                v_fg_nfe_confirmar_operacao_automaticamente = value;
            }
        }

        /// <summary>
        /// A single string over v_ds_nfe_emails_notificacao_manifestacao; nothing here splits or
        /// checks addresses, so whatever separator callers use is kept as stored.
        /// </summary>
        public string EmailAutomaticoNFeManifestacao
        {
            get
            {
                return v_ds_nfe_emails_notificacao_manifestacao;
            }
            set
            {
                v_ds_nfe_emails_notificacao_manifestacao = value;
            }
        }

        public string UsuarioSIGEP
        {
            get
            {
                return v_ds_sigep_usuario_SIGEP;
            }
            set
            {
                v_ds_sigep_usuario_SIGEP = value;
            }
        }

        /// <summary>
        /// Reads v_ds_logistica_roteirizador_chave_maps; the key is returned exactly as stored,
        /// with no trimming.
        /// </summary>
        public string ChaveGoogleMaps
        {
            get
            {
                return v_ds_logistica_roteirizador_chave_maps;
            }
            set
            {
                v_ds_logistica_roteirizador_chave_maps = value;
            }

        }

        /// <summary>
        /// Stored apart from ChaveGoogleMaps, so the key and the e-mail can be changed one at a
        /// time.
        /// </summary>
        public string EmailGoogleMaps
        {
            get
            {
                return v_ds_logistica_email_google_maps;
            }
            set
            {
                v_ds_logistica_email_google_maps = value;
            }
        }

        /// <summary>
        /// Returned in the same form it was assigned; nothing in this accessor encodes or hides it.
        /// </summary>
        public string SenhaSIGEP
        {
            get
            {
                return v_ds_sigep_senha_SIGEP;
            }
            set
            {
                v_ds_sigep_senha_SIGEP = value;
            }
        }

        /// <summary>
        /// CartaoPostagem, NumeroContrato, CodAdministrativo and CodigoServico are strings, so
        /// leading zeros or other formatting are kept exactly as given.
        /// </summary>
        public string CartaoPostagem
        {
            get
            {
                return v_ds_sigep_cartao_postagem;
            }
            set
            {
                v_ds_sigep_cartao_postagem = value;
            }
        }

        public string NumeroContrato
        {
            get
            {
                return v_ds_sigep_numero_contrato;
            }
            set
            {
                v_ds_sigep_numero_contrato = value;
            }
        }

        public string CodAdministrativo
        {
            get
            {
                return v_ds_sigep_cod_administrativo;
            }
            set
            {
                v_ds_sigep_cod_administrativo = value;
            }
        }

        public string CodigoServico
        {
            get
            {
                return v_ds_sigep_codigo_servico;
            }
            set
            {
                v_ds_sigep_codigo_servico = value;
            }
        }

        /// <summary>
        /// A bool despite the "Codigo" prefix; it reads v_fg_cd_contrato_automatico.
        /// </summary>
        public bool CodigoContratoAutomatico
        {
            get
            {
                return v_fg_cd_contrato_automatico;
            }
            set
            {
                v_fg_cd_contrato_automatico = value;
            }
        }

        /// <summary>
        /// ComissaoSemDescontoAdicional and ComissaoDividida are independent flags with separate
        /// fields.
        /// </summary>
        public bool ComissaoSemDescontoAdicional
        {
            get
            {
                return v_fg_comissao_valor_sem_desconto_adicional;
            }
            set
            {
                v_fg_comissao_valor_sem_desconto_adicional = value;
            }
        }

        public bool ComissaoDividida
        {
            get
            {
                return v_fg_comissao_dividida;
            }
            set
            {
                v_fg_comissao_dividida = value;
            }
        }

        /// <summary>
        /// CodigoProduto through CodigoProduto4 map to v_cd_produto_especial through
        /// v_cd_produto_especial4, four separate int codes; CodigoProduto is the first of these,
        /// not a general product code.
        /// </summary>
        public int CodigoProduto
        {
            get
            {
                return v_cd_produto_especial;
            }
            set
            {
                v_cd_produto_especial = value;
            }
        }

        public int CodigoProduto2
        {
            get
            {
                return v_cd_produto_especial2;
            }
            set
            {
                v_cd_produto_especial2 = value;
            }
        }

        public int CodigoProduto3
        {
            get
            {
                return v_cd_produto_especial3;
            }
            set
            {
                v_cd_produto_especial3 = value;
            }
        }

        public int CodigoProduto4
        {
            get
            {
                return v_cd_produto_especial4;
            }
            set
            {
                v_cd_produto_especial4 = value;
            }
        }

        /// <summary>
        /// An int held in v_nr_numero_recebimento and returned as stored; the accessor neither
        /// increments it nor checks it.
        /// </summary>
        public int NumeroRecebimento
        {
            get
            {
                return v_nr_numero_recebimento;
            }
            set
            {
                v_nr_numero_recebimento = value;
            }
        }

        /// <summary>
        /// Held as a string over v_nr_numero_sequencial, so any formatting, such as leading zeros,
        /// is kept exactly as assigned.
        /// </summary>
        public string NumeroSequencial
        {
            get 
            { 
                return v_nr_numero_sequencial; 
            }
            set 
            {
                v_nr_numero_sequencial = value;
            }
        }

        /// <summary>
        /// Reads v_fg_retorna_faturamento_automatico; CondFaturamentoAutomatico below is a separate
        /// int kept in v_condicao_fatutamento_automatico.
        /// </summary>
        public bool UltimoFaturamentoAutomatico
        {
            get
            {
                return v_fg_retorna_faturamento_automatico;
            }
            set
            {
                v_fg_retorna_faturamento_automatico = value;
            }
        }
        public int CondFaturamentoAutomatico
        {
            get
            {
                return v_condicao_fatutamento_automatico;
            }
            set
            {
                v_condicao_fatutamento_automatico = value;
            }
        }

        /// <summary>
        /// NumeroSerieNotaFiscal and NumeroSerieNfce have separate fields, so they can hold the
        /// same or different series numbers.
        /// </summary>
        public int NumeroSerieNotaFiscal
        {
            get
            {
                return v_nr_serie_nota_fiscal;
            }
            set
            {
                v_nr_serie_nota_fiscal = value;
            }
        }

        public int NumeroSerieNfce
        {
            get
            {
                return v_nr_serie_nfce;
            }
            set
            {
                v_nr_serie_nfce = value;
            }
        }

        public bool RetemISS
        {
            get
            {
                return v_fg_retem_iss;
            }
            set
            {
                v_fg_retem_iss = value;
            }
        }

        /// <summary>
        /// NumeroRPS and NumeroSerieRPS are plain ints; nothing here advances the number after use.
        /// </summary>
        public int NumeroRPS
        {
            get
            {
                return v_nr_nota_fiscal_Rps;
            }
            set
            {
                v_nr_nota_fiscal_Rps = value;
            }
        }

        public int NumeroSerieRPS
        {
            get
            {
                return v_nr_serie_nota_fiscal_Rps;
            }
            set
            {
                v_nr_serie_nota_fiscal_Rps = value;
            }
        }

        /// <summary>
        /// The boleto amount is stored apart from CobrancaBoleto and is kept even when that flag is
        /// false.
        /// </summary>
        public decimal ValorBoleto
        {
            get
            {
                return v_vlr_boleto;
            }
            set
            {
                v_vlr_boleto = value;
            }
        }

        public bool CobrancaBoleto
        {
            get
            {
                return v_cobranca_boleto;
            }
            set
            {
                v_cobranca_boleto = value;
            }
        }

        /// <summary>
        /// Beneficiadora and Beneficiada are independent flags; nothing here stops both from being
        /// true at once.
        /// </summary>
        public bool Beneficiadora
        {
            get
            {
                return v_fg_beneficiadora;
            }
            set
            {
                v_fg_beneficiadora = value;
            }
        }

        public bool Beneficiada
        {
            get
            {
                return v_fg_beneficiada;
            }
            set
            {
                v_fg_beneficiada = value;
            }
        }

        /// <summary>
        /// An int indicator over v_ind_ordenacao_faturamento, stored without a range check.
        /// </summary>
        public int OrdenacaoFaturamento
        {
            get
            {
                return v_ind_ordenacao_faturamento;
            }
            set
            {
                v_ind_ordenacao_faturamento = value;
            }
        }

        /// <summary>
        /// A negative-sense flag: true means the automatic calculation is disabled.
        /// </summary>
        public bool DesabilitaCalculoAutomaticoDANFe
        {
            get
            {
                return v_fg_desabilita_calculo_automatico_danfe;
            }
            set
            {
                v_fg_desabilita_calculo_automatico_danfe = value;
            }
        }

        /// <summary>
        /// Reads and writes v_fg_utiliza_pcp.
        /// </summary>
        public bool UtilizaModeloPCP
        {
            get
            {
                return v_fg_utiliza_pcp;
            }
            set
            {
                v_fg_utiliza_pcp = value;
            }
        }

        /// <summary>
        /// Backed by v_fg_modelo_danfe, whose name gives no orientation; only the property name
        /// ties true to Retrato.
        /// </summary>
        public bool ModeloDANFeRetrato
        {
            get
            {
                return v_fg_modelo_danfe;
            }
            set
            {
                v_fg_modelo_danfe = value;
            }
        }

        /// <summary>
        /// This and the other emailAviso properties are plain strings with no address check; null
        /// or empty values are stored as given.
        /// </summary>
        public string emailAvisoCoordenacaoProjeto
        {
            get
            {
                return v_ds_email_coordenacao_projeto;
            }
            set
            {
                v_ds_email_coordenacao_projeto = value;
            }
        }

        public bool ComissaoSobreFaturamento
        {
            get
            {
                return v_fg_comissao_sobre_faturamento;
            }
            set
            {
                v_fg_comissao_sobre_faturamento = value;
            }
        }

        public bool DisparaEmails
        {
            get
            {
                return v_fg_dispara_emails;
            }
            set
            {
                v_fg_dispara_emails = value;
            }
        }

        public bool ImprimeLotenaOPAberta
        {
            get
            {
                return v_fg_imprime_lotes_op_aberta;
            }
            set
            {
                v_fg_imprime_lotes_op_aberta = value;
            }
        }

        public string emailAvisoFinanceiro
        {
            get
            {
                return v_ds_email_aviso_financeiro;
            }
            set
            {
                v_ds_email_aviso_financeiro = value;
            }
        }

        public string emailAvisoPCP
        {
            get
            {
                return v_ds_email_aviso_pcp;
            }
            set
            {
                v_ds_email_aviso_pcp = value;
            }
        }

        /// <summary>
        /// Reads v_ds_email_faturamento; unlike the other e-mail fields, this name has no "aviso".
        /// </summary>
        public string emailAvisoFaturamento
        {
            get
            {
                return v_ds_email_faturamento;
            }
            set
            {
                v_ds_email_faturamento = value;
            }
        }

        /// <summary>
        /// The code and DescricaoContaContabilExcessao are separate fields; assigning a code does
        /// not load its description, so callers set both.
        /// </summary>
        public int CodigoContacontabilExcessao
        {
            get 
            {
                return v_cd_conta_contabil_excessao; 
            }
            set 
            {
                v_cd_conta_contabil_excessao = value; 
            }
        }

        public string DescricaoContaContabilExcessao
        {
            get
            {
                return v_ds_conta_contabil_excessao;
            }
            set
            {
                v_ds_conta_contabil_excessao = value;
            }
        }

        /// <summary>
        /// Backed by v_fg_contabiliza_receita_padrao_relatorio_orcamento; the property name adds
        /// "Apenas".
        /// </summary>
        public bool ContabilizaApenasReceitaPadraoRelatorioOrcamento
        {
            get
            {
                return v_fg_contabiliza_receita_padrao_relatorio_orcamento;
            }
            set
            {
                v_fg_contabiliza_receita_padrao_relatorio_orcamento = value;
            }
        }

        public string emailAvisoProducao
        {
            get
            {
                return v_ds_email_aviso_producao;
            }
            set
            {
                v_ds_email_aviso_producao = value;
            }
        }

        /// <summary>
        /// Reads and writes v_fg_backlog.
        /// </summary>
        public bool UtilizaBackLog
        {
            get
            {
                return v_fg_backlog;
            }
            set
            {
                v_fg_backlog = value;
            }
        }

        /// <summary>
        /// Stored as decimal with no scaling, so 18 and 0.18 are both accepted and returned exactly
        /// as given; the caller sets the convention.
        /// </summary>
        public decimal AliquotaICMSSimples
        {
            get
            {
                return v_nr_aliquota_icms_simples;
            }
            set
            {
                v_nr_aliquota_icms_simples = value;
            }
        }

        /// <summary>
        /// Typed as ApuracaoFiscal rather than int, unlike the other indicator properties here, so
        /// callers work with that type directly.
        /// </summary>
        public ApuracaoFiscal RegimeApuracaoFiscal
        {
            get
            {
                return v_ind_regime_fiscal;
            }
            set
            {
                v_ind_regime_fiscal = value;
            }
        }

        /// <summary>
        /// Stored exactly as assigned, with no conversion between percent and fraction.
        /// </summary>
        public decimal AliquotaIOF
        {
            get
            {
                return v_nr_aliquota_IOF;
            }
            set 
            { 
                v_nr_aliquota_IOF = value; 
            }
        }

        /// <summary>
        /// Returns the same DataTable instance that is stored, so rows a caller adds or removes
        /// change the table held here; the setter replaces the reference and accepts null.
        /// </summary>
        public DataTable dtApiBanco
        {
            get
            {
                return v_dt_api_banco;
            }
            set 
            { 
                v_dt_api_banco = value; 
            }
        }

        /// <summary>
        /// Reads v_nr_perc_juros: the field name marks a percentage, the property name a monthly
        /// rate, and the value is kept as given.
        /// </summary>
        public decimal JurosMensal
        {
            get
            {
                return v_nr_perc_juros;
            }   
            set 
            {   
                v_nr_perc_juros = value; 
            }
        }

        /// <summary>
        /// CodigoInventario and DescricaoInventario are separate fields; changing the code leaves
        /// the description unchanged.
        /// </summary>
        public int CodigoInventario
        {
            get
            {
                return v_cd_inventario;
            }
            set 
            { 
                v_cd_inventario = value; 
            }
        }

        public string DescricaoInventario
        {
            get
            {
                return v_ds_inventario;
            }
            set
            {
                v_ds_inventario = value;
            }
        }

        /// <summary>
        /// An int day count with no lower bound in the accessor, so zero or negative values are
        /// stored.
        /// </summary>
        public int DiasBloqueioCliente
        {
            get
            {
                return v_nr_dias_bloqueio_cliente;
            }
            set 
            {
                v_nr_dias_bloqueio_cliente = value; 
            }
        }

        public decimal PercentualExtraEmVenda
        {
            get
            {
                return v_nr_perc_extra_venda;
            }
            set 
            { 
                v_nr_perc_extra_venda = value; 
            }
        }

        /// <summary>
        /// Read-only: the WS address properties have no setter, so their fields can change only
        /// inside the class; WSSecEnvia and WSSecConsulta form their own pair.
        /// </summary>
        public string WSSecEnvia
        {
            get { return v_ws_nfe_sec_envia; }
        }

        public string WSSecConsulta
        {
            get { return v_ws_nfe_sec_consulta; }
        }

        /// <summary>
        /// The Scan group has eight getters, from recepção through status, each returning its own
        /// field.
        /// </summary>
        public string WSScanNFeRecepcao
        {
            get { return v_ws_nfe_scan_NfeRecepcao; }
        }

        public string WSScanNFeRetRecepcao
        {
            get { return v_ws_nfe_scan_NfeRetRecepcao; }
        }

        public string WSScanNFeAutorizacao
        {
            get { return v_ws_nfe_scan_NFeAutorizacao; }
        }

        public string WSScanNFeRetAutorizacao
        {
            get { return v_ws_nfe_scan_NFeRetAutorizacao; }
        }

        public string WSScanNFeCancelamento
        {
            get { return v_ws_nfe_scan_NfeCancelamento; }
        }

        public string WSScanNFeInutilizacao
        {
            get { return v_ws_nfe_scan_NfeInutilizacao; }
        }

        public string WSScanNFeConsultaNF
        {
            get { return v_ws_nfe_scan_nfeConsultaNF; }
        }

        public string WSScanStatusServico
        {
            get { return v_ws_nfe_scan_NfeStatusServico; }
        }

        /// <summary>
        /// The CTe group has five getters, each returning its own stored address.
        /// </summary>
        public string WSCTeSefazCteRecepcao
        {
            get { return v_ws_cte_sefaz_CteRecepcao; }
        }

        public string WSCTeSefazCteQrCode
        {
            get { return v_ws_cte_sefaz_CteQrCode; }
        }

        public string WSCTeSefazCteConsultaCT
        {
            get { return v_ws_cte_sefaz_CteConsultaCT; }
        }

        public string WSCTeSefazCteEvento
        {
            get { return v_ws_cte_sefaz_CteEvento; }
        }

        public string WSCTeSefazCteStatusServico
        {
            get { return v_ws_cte_sefaz_CteStatusServico; }
        }

        /// <summary>
        /// The Sefaz NFe group has nine getters, one more than the Scan group:
        /// WSSefazNFeConsultaCadastro has no Scan counterpart.
        /// </summary>
        public string WSSefazNFeRecepcao
        {
            get { return v_ws_nfe_sefaz_NfeRecepcao; }
        }

        public string WSSefazNFeRetRecepcao
        {
            get { return v_ws_nfe_sefaz_NfeRetRecepcao; }
        }

        public string WSSefazNFeAutorizacao
        {
            get { return v_ws_nfe_sefaz_NFeAutorizacao; }
        }

        public string WSSefazNFeRetAutorizacao
        {
            get { return v_ws_nfe_sefaz_NFeRetAutorizacao; }
        }

        public string WSSefazNFeCancelamento
        {
            get { return v_ws_nfe_sefaz_NfeCancelamento; }
        }

        public string WSSefazNFeInutilizacao
        {
            get { return v_ws_nfe_sefaz_NfeInutilizacao; }
        }

        /// <summary>
        /// Named without the "NF" suffix that its Scan counterpart has, but it reads
        /// v_ws_nfe_sefaz_nfeConsultaNF.
        /// </summary>
        public string WSSefazNFeConsulta
        {
            get { return v_ws_nfe_sefaz_nfeConsultaNF; }
        }

        public string WSSefazNFeStatusServico
        {
            get { return v_ws_nfe_sefaz_NfeStatusServico; }
        }

        /// <summary>
        /// Reads v_ws_nfe_sefaz_NFeCadconsultaCadastro.
        /// </summary>
        public string WSSefazNFeConsultaCadastro
        {
            get { return v_ws_nfe_sefaz_NFeCadconsultaCadastro; }
        }

        /// <summary>
        /// Read-only flag; the address getters above do not consult it, so they return whatever
        /// addresses are held whatever its value.
        /// </summary>
        public bool UtilizandoHomologacao
        {
            get
            {
                return v_fg_homologacao;
            }
        }

        /// <summary>
        /// CodigoCargoEnvioNFe has a matching description property, while CodigoCargoEnvioCliente
        /// has none; each code is a separate int.
        /// </summary>
        public int CodigoCargoEnvioNFe
        {
            get
            {
                return v_cd_cargo_envio_nfe;
            }
            set
            {
                v_cd_cargo_envio_nfe = value;
            }
        }

        public int CodigoCargoEnvioCliente
        {
            get
            {
                return v_cd_cargo_envio_cliente;
            }
            set
            {
                v_cd_cargo_envio_cliente = value;
            }
        }

        public string DescricaoCargoEnvioNFe
        {
            get
            {
                return v_ds_cargo_envio_nfe;
            }
            set
            {
                v_ds_cargo_envio_nfe = value;
            }
        }

        /// <summary>
        /// A bool despite the "Codigo" prefix; it reads v_fg_materia_prima_fornecedor.
        /// </summary>
        public bool CodigoMateriaPrimaFornecedor
        {
            get
            {
                return v_fg_materia_prima_fornecedor;
            }
            set
            {
                v_fg_materia_prima_fornecedor = value;
            }
        }

        /// <summary>
        /// A decimal percentage stored as assigned, with no range check, so values above 100 are
        /// accepted.
        /// </summary>
        public decimal PercentualAlcadaPedidoCompra
        {
            get
            {
                return v_nr_perc_alcada_pedido_compra;
            }
            set
            {
                v_nr_perc_alcada_pedido_compra = value;
            }
        }

        /// <summary>
        /// Reads v_cd_dominio_categoria_produto, while the similarly named CategoriaMpEmbalagem
        /// reads v_cd_dominio_categoria_mp_embalagem; these are two separate fields that can hold
        /// different values.
        /// </summary>
        public int CategoriaMateriaPrimaEmbalagem
        {
            get 
            {
                return v_cd_dominio_categoria_produto;
            }
            set 
            {
                v_cd_dominio_categoria_produto = value;
            }
        }

        public int CategoriaMpEmbalagem
        {
            get
            {
                return v_cd_dominio_categoria_mp_embalagem;
            }
           set 
            {
                v_cd_dominio_categoria_mp_embalagem = value;
            } 
        }

        /// <summary>
        /// The code can be set from outside, but DescricaoSituacaoTributaria has only a getter, so
        /// assigning a code here does not change the description returned.
        /// </summary>
        public int CodigoSituacaoTributaria
        {
            get
            {
                return v_cd_situacao_tributaria;
            }
            set 
            {
                v_cd_situacao_tributaria = value; 
            }
        }

        public string DescricaoSituacaoTributaria
        {
            get
            {
                return v_ds_situacao_tributaria;
            }
        }

        /// <summary>
        /// CodigoUnidadeMedida and DescricaoUnidadeMedida are both settable and independent, so
        /// callers keep them consistent.
        /// </summary>
        public int CodigoUnidadeMedida
        {
            get
            {
                return v_cd_unidade_medida;
            }
            set 
            { 
                v_cd_unidade_medida = value; 
            }
        }

        public string DescricaoUnidadeMedida
        {
            get
            {
                return v_ds_unidade_medida;
            }
            set 
            {
                v_ds_unidade_medida = value; 
            }
        }

        /// <summary>
        /// PercentualReducaoBaseICMS and PercentualIVA are decimals stored as given; no range check
        /// or rounding is applied.
        /// </summary>
        public decimal PercentualReducaoBaseICMS
        {
            get
            {
                return v_nr_perc_reducao_base_icms;
            }
            set 
            {
                 v_nr_perc_reducao_base_icms = value; 
            }
        }

        public decimal PercentualIVA
        {
            get
            {
                return v_nr_perc_iva;
            }
            set 
            { 
                v_nr_perc_iva = value; 
            }
        }

        /// <summary>
        /// Reads the int v_nr_origem; the accessor does not limit it to any set of origin codes.
        /// </summary>
        public int OrigemMercadoriaPadrao
        {
            get
            {
                return v_nr_origem;
            }
            set
            {
                v_nr_origem = value;
            }
        }

        /// <summary>
        /// SituacaoTributariaIPI, COFINS and PIS are strings over v_nr_ fields, so codes with
        /// leading zeros keep them.
        /// </summary>
        public string SituacaoTributariaIPI
        {
            get
            {
                return v_nr_ST_IPI;
            }
            set
            {
                v_nr_ST_IPI = value;
            }
        }

        public string SituacaoTributariaCOFINS
        {
            get
            {
                return v_nr_ST_COFINS;
            }
            set
            {
                v_nr_ST_COFINS = value;
            }
        }

        public string SituacaoTributariaPIS
        {
            get
            {
                return v_nr_ST_PIS;
            }
            set
            {
                v_nr_ST_PIS = value;
            }
        }

        /// <summary>
        /// A plain flag over v_fg_utiliza_formulario_seguranca.
        /// </summary>
        public bool UtilizaFormularioSegurancaNFe
        {
            get { return v_fg_utiliza_formulario_seguranca; }
            set { v_fg_utiliza_formulario_seguranca = value; }
        }
        #endregion

        /// <summary>
        /// Declared outside the Propriedades region but built the same way: a plain get/set over
        /// v_ds_nome_fantasia.
        /// </summary>
        public string NomeFantasia
        {
            get { return v_ds_nome_fantasia; }
            set { v_ds_nome_fantasia = value; }
        }


        /// <summary>
        /// The salary account code and its description are separate fields; setting the code does
        /// not update the description.
        /// </summary>
        public int CodigoContaContabilSalario 
        {
            get { return v_cd_conta_contabil_salario; }
            set { v_cd_conta_contabil_salario = value; }
        } 

        public string DescricaoContaContabilSalario
        {

            get { return v_ds_conta_contabil_salario; }
            set { v_ds_conta_contabil_salario = value; }
        }

        /// <summary>
        /// Restricao1 to Restricao3 are three code and description pairs, six fields in all, each
        /// set and read on its own.
        /// </summary>
        public int CodigoContaContabilRestricao1
        {
            get { return v_cd_conta_contabil_restricao1; }
            set { v_cd_conta_contabil_restricao1 = value; }
        }

        public string DescricaoContaContabilRestricao1
        {
            get { return v_ds_conta_contabil_restricao1; }
            set { v_ds_conta_contabil_restricao1 = value; }
        }

        public int CodigoContaContabilRestricao2
        {
            get { return v_cd_conta_contabil_restricao2; }
            set { v_cd_conta_contabil_restricao2 = value; }
        }

        public string DescricaoContaContabilRestricao2
        {
            get { return v_ds_conta_contabil_restricao2; }
            set { v_ds_conta_contabil_restricao2 = value; }
        }

        public int CodigoContaContabilRestricao3
        {
            get { return v_cd_conta_contabil_restricao3; }
            set { v_cd_conta_contabil_restricao3 = value; }
        }

        public string DescricaoContaContabilRestricao3
        {
            get { return v_ds_conta_contabil_restricao3; }
            set { v_ds_conta_contabil_restricao3 = value; }
        }

        /// <summary>
        /// Stored as decimal exactly as assigned; nothing here converts between percent and
        /// fraction.
        /// </summary>
        public decimal AliquotaPIS
        {
            get { return v_nr_aliquota_pis; }
            set { v_nr_aliquota_pis = value; }
        }
    }
}
