/*
 * Holds a large set of system configuration settings as read/write properties, each mapped
 * one-to-one onto its own backing field of the class. Every getter returns its field as stored.
 * Every property except DescContaContabilEcommerce has a setter that writes the assigned value
 * straight into the field, with no validation, conversion, side effect or persistence. Related
 * settings, such as a code and its description or a master flag and its sub-flags, live in
 * separate fields, so nothing here keeps them consistent; callers must set each one themselves.
 */
using lormero.Paginas;
using lormero.Negocio.Interfaces;
using System.Xml.Serialization;
using System.Data.Common;

namespace lormero.Negocio
{
    public partial class clsConfiguracaoSistema : clsBase, IclsConfiguracaoSistema
    {
        /// <summary>
        /// The merchant number is kept as a string exactly as assigned. There is no trimming or
        /// digit check, so leading zeros, spaces or an empty string all survive a round trip.
        /// </summary>
        public string EstabelecimentoMatrizRedeCard
        {
            get { return v_nr_estabelecimento_matriz_rede_card; }
            set { v_nr_estabelecimento_matriz_rede_card = value; }
        }

        /// <summary>
        /// Stored separately from the RedeCard and Stone establishment numbers; assigning one of
        /// the three never changes the other two.
        /// </summary>
        public string EstabelecimentoMatrizAmex
        {
            get { return v_nr_estabelecimento_matriz_amex; }
            set { v_nr_estabelecimento_matriz_amex = value; }
        }

        /// <summary>
        /// Like the other two establishment numbers, this is a raw string with no format rule
        /// enforced here.
        /// </summary>
        public string EstabelecimentoMatrizStone
        {
            get { return v_nr_estabelecimento_matriz_stone; }
            set { v_nr_estabelecimento_matriz_stone = value; }
        }

        /// <summary>
        /// The backing field here is fg_calcula_automaticamente_valor_saida_mercadoria_para_fci,
        /// without the v_ prefix the neighbouring fields use, so search for that exact name when
        /// tracing where the flag is read or loaded.
        /// </summary>
        public bool CalculaFCI
        {
            get { return fg_calcula_automaticamente_valor_saida_mercadoria_para_fci; }
            set { fg_calcula_automaticamente_valor_saida_mercadoria_para_fci = value; }
        }

        /// <summary>
        /// A plain flag; the setter stores true or false and triggers nothing else.
        /// </summary>
        public bool CaixaFracionada
        {
            get { return v_fg_caixa_fracionada_para_produtos; }
            set { v_fg_caixa_fracionada_para_produtos = value; }
        }
        /// <summary>
        /// Only records the choice; turning it off here does nothing to data already held per lot.
        /// </summary>
        public bool UtilizaLote
        {
            get { return v_fg_utiliza_lote; }
            set { v_fg_utiliza_lote = value; }
        }

        /// <summary>
        /// Independent of the customer and supplier relation flags below; each flag is read and
        /// written on its own.
        /// </summary>
        public bool RepresentanteComercial
        {
            get { return v_fg_representante_comercial; }
            set { v_fg_representante_comercial = value; }
        }

        /// <summary>
        /// Stored on its own field; setting it does not affect RelacionarProdutoFornecedor.
        /// </summary>
        public bool RelacionarClienteFornecedor
        {
            get { return v_fg_relacionar_cliente_fornecedor; }
            set { v_fg_relacionar_cliente_fornecedor = value; }
        }

        /// <summary>
        /// The counterpart for products; like the flag above, the setter writes only its own field.
        /// </summary>
        public bool RelacionarProdutoFornecedor
        {
            get { return v_fg_relacionar_produto_fornecedor; }
            set { v_fg_relacionar_produto_fornecedor = value; }
        }


        /// <summary>
        /// A plain boolean with no dependency on other product settings in this class.
        /// </summary>
        public bool ClassificarProdutoPorColecao
        {
            get { return v_fg_classificar_produto_por_colecao; }
            set { v_fg_classificar_produto_por_colecao = value; }
        }

        /// <summary>
        /// Only the flag is kept here; no account list or count is tied to it in these properties.
        /// </summary>
        public bool UtilizaMultiplasContasContabeis
        {
            get { return v_fg_utiliza_multiplas_contas_contabeis; }
            set { v_fg_utiliza_multiplas_contas_contabeis = value; }
        }

        /// <summary>
        /// The path is stored verbatim. Nothing checks that it exists, that it is absolute, or how
        /// it ends, so code that combines it with file names must handle a missing or trailing
        /// separator itself.
        /// </summary>
        public string CaminhoInfoSuite
        {
            get { return v_ds_caminho_infosuite; }
            set { v_ds_caminho_infosuite = value; }
        }

        /// <summary>
        /// Independent of SegmentoEmpresa; enabling this flag does not require or fill in a segment
        /// description.
        /// </summary>
        public bool DefinirTipoSegmento
        {
            get { return v_fg_define_tipo_segmento; }
            set { v_fg_define_tipo_segmento = value; }
        }

        /// <summary>
        /// Flags for quotations; each one below is its own field, so enabling partial approval does
        /// not enable new-product inclusion or the reverse.
        /// </summary>
        public bool PermiteInclusaoNovosProdutosOrcamento
        {
            get { return v_fg_permite_inclusao_novos_produtos_orcamento; }
            set { v_fg_permite_inclusao_novos_produtos_orcamento = value; }
        }

        public bool PermiteAprovacaoParcialOrcamento
        {
            get { return v_fg_permitir_aprovacao_parcial_orcamento; }
            set { v_fg_permitir_aprovacao_parcial_orcamento = value; }
        }

        /// <summary>
        /// Backed by a field whose name differs from the property; search the field name when
        /// tracing persistence.
        /// </summary>
        public bool PermiteInformarOrdemCompraClienteOrcamentoAprovado
        {
            get { return v_fg_permite_informar_oc_cliente_orcamento_aprovado; }
            set { v_fg_permite_informar_oc_cliente_orcamento_aprovado = value; }
        }

        /// <summary>
        /// The search-filter flags that follow come in groups by screen (quotation, sales order,
        /// service order, purchase requisition). Each one is a separate boolean, so a screen reads
        /// only the flags it needs, and setting one filter never toggles another.
        /// </summary>
        public bool LiberaFiltroPesquisaCodigoPedidoVendaOrcamento
        {
            get { return v_fg_libera_filtro_pesquisa_codigo_pedido_venda_orcamento; }
            set { v_fg_libera_filtro_pesquisa_codigo_pedido_venda_orcamento = value; }
        }

        public bool LiberaFiltroPesquisaOrdemServicoOrcamento
        {
            get { return v_fg_libera_filtro_pesquisa_ordem_servico_orcamento; }
            set { v_fg_libera_filtro_pesquisa_ordem_servico_orcamento = value; }
        }

        public bool LiberaFiltroPesquisaSegmentoOrcamento
        {
            get { return v_fg_libera_filtro_pesquisa_segmento_orcamento; }
            set { v_fg_libera_filtro_pesquisa_segmento_orcamento = value; }
        }

        /// <summary>
        /// Only stores the choice; no service order is created by setting this property.
        /// </summary>
        public bool GeraAutomaticoOrdemServico
        {
            get { return v_fg_gera_automatico_ordem_servico; }
            set { v_fg_gera_automatico_ordem_servico = value; }
        }

        /// <summary>
        /// The property name and the backing field name diverge,
        /// v_fg_visualizar_codigos_pv_os_oc_item, so use the field name when searching.
        /// </summary>
        public bool VisualizarCodigosPedidoVendaOrdemServicoOrdemCompra
        {
            get { return v_fg_visualizar_codigos_pv_os_oc_item; }
            set { v_fg_visualizar_codigos_pv_os_oc_item = value; }
        }

        /// <summary>
        /// Belongs to the sales-order filter group together with the two flags that follow.
        /// </summary>
        public bool LiberaFiltroPesquisaOrcamentoPedidoVenda
        {
            get { return v_fg_libera_filtro_pesquisa_codigo_orcamento_pedido_venda; }
            set { v_fg_libera_filtro_pesquisa_codigo_orcamento_pedido_venda = value; }
        }

        public bool LiberaFiltroPesquisaOrdemCompraPedidoVenda
        {
            get { return v_fg_libera_filtro_pesquisa_ordem_compra_pedido_venda; }
            set { v_fg_libera_filtro_pesquisa_ordem_compra_pedido_venda = value; }
        }

        public bool LiberaFiltroPesquisaOrdemServicoPedidoVenda
        {
            get { return v_fg_libera_filtro_pesquisa_ordem_servico_pedido_venda; }
            set { v_fg_libera_filtro_pesquisa_ordem_servico_pedido_venda = value; }
        }

        /// <summary>
        /// A display flag stored on its own; it has no link to the service-order filter flags
        /// around it.
        /// </summary>
        public bool VisualizarCodigoOrdemServicoStatusParaProduto
        {
            get { return v_fg_visualizar_os_status_para_produto; }
            set { v_fg_visualizar_os_status_para_produto = value; }
        }

        /// <summary>
        /// Start of the service-order filter group, which runs through
        /// LiberaFiltroPesquisaSegmentoOrdemServico; each flag is independent.
        /// </summary>
        public bool LiberaFiltroPesquisaCodigoPedidoVendaOrdemServico
        {
            get { return v_fg_libera_filtro_pesquisa_codigo_pedido_venda_ordem_servico; }
            set { v_fg_libera_filtro_pesquisa_codigo_pedido_venda_ordem_servico = value; }
        }

        public bool LiberaFiltroPesquisaCodigoOrcamentoOrdemServico
        {
            get { return v_fg_libera_filtro_pesquisa_codigo_orcamento_ordem_servico; }
            set { v_fg_libera_filtro_pesquisa_codigo_orcamento_ordem_servico = value; }
        }

        public bool LiberaFiltroPesquisaCodigoDesenhoClienteOrdemServico
        {
            get { return v_fg_libera_filtro_pesquisa_codigo_desenho_cliente_ordem_servico; }
            set { v_fg_libera_filtro_pesquisa_codigo_desenho_cliente_ordem_servico = value; }
        }

        public bool LiberaFiltroPesquisaCodigoOrdemCompraOrdemServico
        {
            get { return v_fg_libera_filtro_pesquisa_codigo_ordem_compra_ordem_servico; }
            set { v_fg_libera_filtro_pesquisa_codigo_ordem_compra_ordem_servico = value; }
        }

        public bool LiberaFiltroPesquisaSegmentoOrdemServico
        {
            get { return v_fg_libera_filtro_pesquisa_segmento_ordem_servico; }
            set { v_fg_libera_filtro_pesquisa_segmento_ordem_servico = value; }
        }

        /// <summary>
        /// Backed by a long field name for materials and procedures structures; setting it only
        /// changes the flag.
        /// </summary>
        public bool GeraNovaEstruturaMatProcProdutoOrdemServico
        {
            get { return v_fg_gera_nova_estrutura_materiais_procedimentos_produto_ordem_servico; }
            set { v_fg_gera_nova_estrutura_materiais_procedimentos_produto_ordem_servico = value; }
        }

        /// <summary>
        /// Start of the purchase-requisition filter group: service order code, sales order code and
        /// period, each a separate flag.
        /// </summary>
        public bool LiberaFiltroPesquisaCodigoOrdemServicoRequisicaoCompra
        {
            get { return v_fg_libera_filtro_pesquisa_codigo_ordem_servico_requisicao_compra; }
            set { v_fg_libera_filtro_pesquisa_codigo_ordem_servico_requisicao_compra = value; }
        }

        public bool LiberaFiltroPesquisaCodigoPedidoVendaRequisicaoCompra
        {
            get { return v_fg_libera_filtro_pesquisa_codigo_pedido_venda_requisicao_compra; }
            set { v_fg_libera_filtro_pesquisa_codigo_pedido_venda_requisicao_compra = value; }
        }

        public bool LiberaFiltroPesquisaPeriodoRequisicaoCompra
        {
            get { return v_fg_libera_filtro_pesquisa_periodo_requisicao_compra; }
            set { v_fg_libera_filtro_pesquisa_periodo_requisicao_compra = value; }
        }

        /// <summary>
        /// Only records whether the change is allowed; no requisition state is touched here.
        /// </summary>
        public bool PermiteAlterarSituacaoRequisicao
        {
            get { return v_fg_permite_alterar_situacao_requisicao; }
            set { v_fg_permite_alterar_situacao_requisicao = value; }
        }

        /// <summary>
        /// The property name is much shorter than its field,
        /// v_fg_permite_visualizar_grid_os_posicao_desc_especificacao_dimensao_valor, which gives
        /// the specific grid columns involved.
        /// </summary>
        public bool PermiteVisualizarOutrosCamposGrid
        {
            get { return v_fg_permite_visualizar_grid_os_posicao_desc_especificacao_dimensao_valor; }
            set { v_fg_permite_visualizar_grid_os_posicao_desc_especificacao_dimensao_valor = value; }
        }

        /// <summary>
        /// The spelling in the property matches its backing field, so keep both as written when
        /// referencing them.
        /// </summary>
        public bool PermiteAdptarRequisicaoCompraLancCotacaoGeracaoAutoPedidoCompra
        {
            get { return v_fg_permite_adptar_requisicao_compra_lanc_cotacao_geracao_auto_pedido_compra; }
            set { v_fg_permite_adptar_requisicao_compra_lanc_cotacao_geracao_auto_pedido_compra = value; }
        }

        /// <summary>
        /// Independent of PermiteVincularOSPosicaoRecebimento; a consultation flag and a linking
        /// flag are set separately.
        /// </summary>
        public bool PermiteVisualizarOSPosicaoConsultaPedidoCompra
        {
            get { return v_fg_permite_visualizar_os_posicao_consulta_pedido_compra; }
            set { v_fg_permite_visualizar_os_posicao_consulta_pedido_compra = value; }
        }

        public bool PermiteVincularOSPosicaoRecebimento
        {
            get { return v_fg_permite_vincular_os_posicao_recebimento; }
            set { v_fg_permite_vincular_os_posicao_recebimento = value; }
        }

        /// <summary>
        /// Separate from DebitaEstoqueEstrutura; enabling one stock behaviour does not enable the
        /// other.
        /// </summary>
        public bool ControlaEstoqueProdutoMateriaPrimaOSPosicao
        {
            get { return v_fg_controla_estoque_produto_materiaprima_os_posicao; }
            set { v_fg_controla_estoque_produto_materiaprima_os_posicao = value; }
        }

        public bool DebitaEstoqueEstrutura
        {
            get { return v_fg_debita_estoque_estrutura; }
            set { v_fg_debita_estoque_estrutura = value; }
        }

        /// <summary>
        /// A free-text string stored as assigned; there is no list of allowed segments checked
        /// here.
        /// </summary>
        public string SegmentoEmpresa
        {
            get { return v_ds_segmento_empresa; }
            set { v_ds_segmento_empresa = value; }
        }
        
        /// <summary>
        /// Customer-registration flags; each is a standalone boolean.
        /// </summary>
        public bool ControlaClienteIndicouNovoCliente
        {
            get { return v_fg_controla_cliente_indicou_novo_cliente; }
            set { v_fg_controla_cliente_indicou_novo_cliente = value; }
        }

        public bool DefineTipoClienteMultiplo
        {
            get { return v_fg_define_tipo_cliente_multiplo; }
            set { v_fg_define_tipo_cliente_multiplo = value; }
        }

        /// <summary>
        /// The five policy flags that follow use fields suffixed captacao_pedido_venda. They are
        /// independent of one another and of the quantity/value policy flags further down
        /// (PromocaoProdutoQuantidade and the rest).
        /// </summary>
        public bool UtilizaPoliticaModeloComercial
        {
            get { return v_fg_utiliza_politica_modelo_comercial_captacao_pedido_venda; }
            set { v_fg_utiliza_politica_modelo_comercial_captacao_pedido_venda = value; }
        }

        public bool UtilizaPoliticaPromocao
        {
            get { return v_fg_utiliza_politica_promocao_captacao_pedido_venda; }
            set { v_fg_utiliza_politica_promocao_captacao_pedido_venda = value; }
        }

        public bool UtilizaPoliticaPlanoRecebimento
        {
            get { return v_fg_utiliza_politica_plano_recebimento_captacao_pedido_venda; }
            set { v_fg_utiliza_politica_plano_recebimento_captacao_pedido_venda = value; }
        }

        public bool UtilizaPoliticaEntrega
        {
            get { return v_fg_utiliza_politica_entrega_captacao_pedido_venda; }
            set { v_fg_utiliza_politica_entrega_captacao_pedido_venda = value; }
        }

        public bool UtilizaPoliticaProgramaMilha
        {
            get { return v_fg_utiliza_politica_programa_milha_captacao_pedido_venda; }
            set { v_fg_utiliza_politica_programa_milha_captacao_pedido_venda = value; }
        }

        /// <summary>
        /// The default scope code for each policy registration is an int stored as given; no range
        /// or existence check happens here, so zero or a negative value is kept.
        /// </summary>
        public int CodigoTipoAbrangenciaPadraoCadastroModeloComercial
        {
            get { return v_cd_tipo_abrangencia_padrao_cadastro_modelo_comercial; }
            set { v_cd_tipo_abrangencia_padrao_cadastro_modelo_comercial = value; }
        }

        public int CodigoTipoAbrangenciaPadraoCadastroPromocao
        {
            get { return v_cd_tipo_abrangencia_padrao_cadastro_promocao; }
            set { v_cd_tipo_abrangencia_padrao_cadastro_promocao = value; }
        }

        public int CodigoTipoAbrangenciaPadraoCadastroPlanoRecebimento
        {
            get { return v_cd_tipo_abrangencia_padrao_cadastro_plano_recebimento; }
            set { v_cd_tipo_abrangencia_padrao_cadastro_plano_recebimento = value; }
        }

        public int CodigoTipoAbrangenciaPadraoCadastroPoliticaEntrega
        {
            get { return v_cd_tipo_abrangencia_padrao_cadastro_politica_entrega; }
            set { v_cd_tipo_abrangencia_padrao_cadastro_politica_entrega = value; }
        }

        public int CodigoTipoAbrangenciaPadraoCadastroProgramaMilha
        {
            get { return v_cd_tipo_abrangencia_padrao_cadastro_programa_milha; }
            set { v_cd_tipo_abrangencia_padrao_cadastro_programa_milha = value; }
        }

        /// <summary>
        /// Each description is a separate field from its matching code. Setting
        /// CodigoTipoAbrangenciaPadraoCadastroPromocao does not update this text, so a caller
        /// changing the code must also set the description, or the two will disagree.
        /// </summary>
        public string DescricaoTipoAbrangenciaPadraoCadastroPromocao
        {
            get { return v_ds_tipo_abrangencia_padrao_cadastro_promocao; }
            set { v_ds_tipo_abrangencia_padrao_cadastro_promocao = value; }
        }

        public string DescricaoTipoAbrangenciaPadraoCadastroPlanoRecebimento
        {
            get { return v_ds_tipo_abrangencia_padrao_cadastro_plano_recebimento; }
            set { v_ds_tipo_abrangencia_padrao_cadastro_plano_recebimento = value; }
        }

        public string DescricaoTipoAbrangenciaPadraoCadastroPoliticaEntrega
        {
            get { return v_ds_tipo_abrangencia_padrao_cadastro_politica_entrega; }
            set { v_ds_tipo_abrangencia_padrao_cadastro_politica_entrega = value; }
        }

        public string DescricaoTipoAbrangenciaPadraoCadastroProgramaMilha
        {
            get { return v_ds_tipo_abrangencia_padrao_cadastro_programa_milha; }
            set { v_ds_tipo_abrangencia_padrao_cadastro_programa_milha = value; }
        }

        /// <summary>
        /// The modelo comercial description sits last in the group but pairs with
        /// CodigoTipoAbrangenciaPadraoCadastroModeloComercial; as with the others, nothing syncs
        /// the two.
        /// </summary>
        public string DescricaoTipoAbrangenciaPadraoCadastroModeloComercial
        {
            get { return v_ds_tipo_abrangencia_padrao_cadastro_modelo_comercial; }
            set { v_ds_tipo_abrangencia_padrao_cadastro_modelo_comercial = value; }
        }
     
        /// <summary>
        /// An int despite the date-like name, backed by v_ind_data_previsao; any integer is
        /// accepted unchanged.
        /// </summary>
        public int DataPrevisao
        {
            get { return v_ind_data_previsao; }
            set { v_ind_data_previsao = value; }
        }

        public bool ControleABIFRA
        {
            get { return v_fg_controle_abifra; }
            set { v_fg_controle_abifra = value; }
        }

        /// <summary>
        /// Only controls a flag; printing logic reads it elsewhere in the system.
        /// </summary>
        public bool OrdemProducaoImprimePrevisaoMateriais
        {
            get { return v_fg_ordem_producao_imprime_previsao_materiais; }
            set { v_fg_ordem_producao_imprime_previsao_materiais = value; }
        }
        /// <summary>
        /// Backed by v_fg_utiliza_pagamento_evento; use that spelling when searching for the stored
        /// value.
        /// </summary>
        public bool UtilizaPagementoEvento
        {
            get { return v_fg_utiliza_pagamento_evento; }
            set { v_fg_utiliza_pagamento_evento = value; }
        }

        /// <summary>
        /// Stored independently of the other financial settings such as the cheque types.
        /// </summary>
        public bool CanhotoBoleto
        {
            get { return v_fg_financeiro_canhoto_boleto; }
            set { v_fg_financeiro_canhoto_boleto = value; }
        }
        /// <summary>
        /// Backed by v_fg_utiliza_carga_tributaria_media_mg, so searches for where this setting is
        /// loaded or used should use that field name.
        /// </summary>
        public bool UtilizaCargaTributariaMediaMt { 
            get { return v_fg_utiliza_carga_tributaria_media_mg;} 
            set { v_fg_utiliza_carga_tributaria_media_mg = value;} 
        }
        /// <summary>
        /// Replication settings: this flag plus the destination code and description below are
        /// three separate fields, and enabling replication does not require a destination to be set
        /// here.
        /// </summary>
        public bool ReplicaPedidoVendaMatriz
        {
            get { return v_fg_replica_pedido_venda_matriz; }
            set { v_fg_replica_pedido_venda_matriz = value; }
        }

        /// <summary>
        /// The description is not derived from CodigoBaseDestinoPedidoVendaReplicado; both must be
        /// assigned to stay in step.
        /// </summary>
        public string DescBaseDestinoPedidoVendaReplicado {
            get { return v_ds_base_destino_pedido_venda_replicado; }
            set { v_ds_base_destino_pedido_venda_replicado = value; }
        }

        /// <summary>
        /// An int code stored as given; zero is accepted like any other value.
        /// </summary>
        public int CodigoBaseDestinoPedidoVendaReplicado
        {
            get { return v_cd_base_destino_pedido_venda_replicado; }
            set { v_cd_base_destino_pedido_venda_replicado = value; }
        }

        /// <summary>
        /// Separate from LiberaFiltroPesquisaCodigoOrdemServicoRequisicaoCompra; one controls
        /// linking and the other filtering.
        /// </summary>
        public bool PermiteVincularOSnaRequisicao
        {
            get { return v_fg_permite_vincular_codigo_os_requisicao_compra; }
            set { v_fg_permite_vincular_codigo_os_requisicao_compra = value; }
        }

        /// <summary>
        /// Paging flags for raw materials and for products are separate fields.
        /// </summary>
        public bool PermiteAumentarLinhasPaginadaMateriaPrima
        {
            get { return v_fg_permite_aumentar_linhas_paginacao_materia_prima; }
            set { v_fg_permite_aumentar_linhas_paginacao_materia_prima = value; }
        }

        public bool PermiteAumentarLinhasPaginadaProduto
        {
            get { return v_fg_permite_aumentar_linhas_paginacao_produto; }
            set { v_fg_permite_aumentar_linhas_paginacao_produto = value; }
        }

        /// <summary>
        /// Delivery flags: day-of-week and default day count are set independently, so both may be
        /// true at once.
        /// </summary>
        public bool PermiteDiaSemanaEntrega
        {
            get { return v_fg_permite_dia_semana_entrega; }
            set { v_fg_permite_dia_semana_entrega = value; }
        }

        public bool PermiteQtdeDiasPadraoEntrega
        {
            get { return v_fg_permite_qtde_dias_padrao_entrega; }
            set { v_fg_permite_qtde_dias_padrao_entrega = value; }
        }

        public bool PermiteAnexarArquivosProduto
        {
            get { return v_fg_permite_anexar_arquivos_produto; }
            set { v_fg_permite_anexar_arquivos_produto = value; }
        }

        /// <summary>
        /// The related window size and deadline settings are in
        /// QuantidadeDiasJanelaNecessidadeCompra and PermiteDataPrazoNecessidadeCompra; none of
        /// them depend on this flag in the setters.
        /// </summary>
        public bool PermiteGerarNecessidadeCompra
        {
            get { return v_fg_permite_gerar_necessidade_compra; }
            set { v_fg_permite_gerar_necessidade_compra = value; }
        }



        /// <summary>
        /// No range check: zero or a negative day count is stored as assigned, so any code using it
        /// as a window length must handle those cases itself.
        /// </summary>
        public int QuantidadeDiasJanelaNecessidadeCompra
        {
            get { return v_nr_quantidade_dias_janela_necessidade_compra; }
            set { v_nr_quantidade_dias_janela_necessidade_compra = value; }
        }

        /// <summary>
        /// Stored verbatim with no address format check; it is paired with
        /// PermiteAlertaFaltaEstruturaProduto, but neither setter requires the other.
        /// </summary>
        public string EmailAvisoFaltaEstruturaProduto
        {
            get { return v_ds_email_aviso_falta_estrutura_produto; }
            set { v_ds_email_aviso_falta_estrutura_produto = value; }
        }

        public bool PermiteAlertaFaltaEstruturaProduto
        {
            get { return v_fg_permite_alerta_falta_estrutura_produto; }
            set { v_fg_permite_alerta_falta_estrutura_produto = value; }
        }

        /// <summary>
        /// A plain flag; no receivable is generated by setting it.
        /// </summary>
        public bool GeraContasReceberEmissaoNFS
        {
            get { return v_fg_gera_contas_receber_emissao_nfs; }
            set { v_fg_gera_contas_receber_emissao_nfs = value; }
        }

        public bool PermiteVisualizarGridMPCampoValorMO
        {
            get { return v_fg_permite_visualizar_grid_mp_campo_valor_mo; }
            set { v_fg_permite_visualizar_grid_mp_campo_valor_mo = value; }
        }

        /// <summary>
        /// NF-e load flags for suppliers and for products are separate fields.
        /// </summary>
        public bool PermiteInclusaoFornecedorCargaNFe
        {
            get { return v_fg_permite_inclusao_fornecedor_carga_nfe; }
            set { v_fg_permite_inclusao_fornecedor_carga_nfe = value; }
        }

        public bool PermiteInclusaoProdutoCargaNFe
        {
            get { return v_fg_permite_inclusao_produto_carga_nfe; }
            set { v_fg_permite_inclusao_produto_carga_nfe = value; }
        }

        public bool PermiteProdutoInterno
        {
            get { return v_fg_permite_produto_interno; }
            set { v_fg_permite_produto_interno = value; }
        }

        /// <summary>
        /// Backed by v_fg_permite_data_prazo_compra; the property name adds the purchase-need
        /// context.
        /// </summary>
        public bool PermiteDataPrazoNecessidadeCompra
        {
            get { return v_fg_permite_data_prazo_compra; }
            set { v_fg_permite_data_prazo_compra = value; }
        }

        /// <summary>
        /// Backed by v_fg_requisicao_compra_carrega_ultimo_valor.
        /// </summary>
        public bool RequisicaoUltimoValorCompra
        {
            get { return v_fg_requisicao_compra_carrega_ultimo_valor; }
            set { v_fg_requisicao_compra_carrega_ultimo_valor = value; }
        }

        /// <summary>
        /// PDV flags: automatic sign-and-sync, automatic billing and the fair model are independent
        /// booleans.
        /// </summary>
        public bool AssinaSincronizaAutomaticoPedidoPDV
        {
            get { return v_fg_assina_sincroniza_automatico_pedido_venda_pdv; }
            set { v_fg_assina_sincroniza_automatico_pedido_venda_pdv = value; }
        }

        public bool FaturamentoAutomaticoPedidoPDV
        {
            get { return v_fg_faturamento_automatico_pedido_venda_pdv; }
            set { v_fg_faturamento_automatico_pedido_venda_pdv = value; }
        }

        public bool UtilizarPDVModeloFeira
        {
            get { return v_fg_utilizar_modelo_pdv_feira; }
            set { v_fg_utilizar_modelo_pdv_feira = value; }
        }

        /// <summary>
        /// The default inventory for PDV is an int code stored unchanged; no lookup validates it.
        /// </summary>
        public int InventarioPadraoPDV
        {
            get { return v_cd_inventario_padrao_pdv; }
            set { v_cd_inventario_padrao_pdv = value; }
        }

        /// <summary>
        /// The state and interstate operation codes are separate ints, so each must be set on its
        /// own; neither defaults to the other.
        /// </summary>
        public int CodigoOperacaoFiscalNFeConjugadaEstadual
        {
            get { return v_cd_operacao_fiscal_nfe_conjugada_estadual; }
            set { v_cd_operacao_fiscal_nfe_conjugada_estadual = value; }
        }

        public int CodigoOperacaoFiscalNFeConjugadaInterestadual
        {
            get { return v_cd_operacao_fiscal_nfe_conjugada_interestadual; }
            set { v_cd_operacao_fiscal_nfe_conjugada_interestadual = value; }
        }

        /// <summary>
        /// An int code; nothing here checks that it refers to an existing record.
        /// </summary>
        public int ExecutivoContaOrcamento
        {
            get { return v_cd_executivo_conta_orcamento; }
            set { v_cd_executivo_conta_orcamento = value; }
        }

        /// <summary>
        /// Product and packaging volume flags are separate and may both be true.
        /// </summary>
        public bool DefineCubagemProduto
        {
            get { return v_fg_cubagem_produto; }
            set { v_fg_cubagem_produto = value; }
        }

        public bool DefineCubagemEmbalagem
        {
            get { return v_fg_cubagem_embalagem; }
            set { v_fg_cubagem_embalagem = value; }
        }

        /// <summary>
        /// Held as a string, unlike most code settings here, so it keeps exactly what is assigned,
        /// including leading zeros or letters.
        /// </summary>
        public string CodigoProdutoPadrao
        {
            get { return v_nr_codigo_produto_padrao; }
            set { v_nr_codigo_produto_padrao = value; }
        }
        /// <summary>
        /// The cheque settings are four separate int codes: document type, default status, status
        /// when used for payment, and third-party document type. None is derived from another.
        /// </summary>
        public int TipoDocumentoCheque
        {
            get { return v_cd_tipo_documento_cheque; }
            set { v_cd_tipo_documento_cheque = value; }
        }

        public int TipoSituacaoCheque
        {
            get { return v_cd_financeiro_cheque_situacao_padrao; }
            set { v_cd_financeiro_cheque_situacao_padrao = value; }
        }

        public int TipoSituacaoChequeUsoPagamento
        {
            get { return v_cd_financeiro_cheque_situacao_uso_pagamento; }
            set { v_cd_financeiro_cheque_situacao_uso_pagamento = value; }
        }
        public int TipoDocumentoChequeTerceiros
        {
            get { return v_cd_tipo_documento_cheque_terceiros; }
            set { v_cd_tipo_documento_cheque_terceiros = value; }
        }
        /// <summary>
        /// The PIS and COFINS retention rates are decimals stored with no rounding or range check.
        /// Whatever scale callers use, for example 0.65 or 0.0065, is kept as given, so all readers
        /// must agree on it.
        /// </summary>
        public decimal AliquotaPisRetencao
        {
            get { return v_nr_aliquota_pis_retencao; }
            set { v_nr_aliquota_pis_retencao = value; }
        }

        public decimal AliquotaCofinsRetencao
        {
            get { return v_nr_aliquota_cofins_retencao; }
            set { v_nr_aliquota_cofins_retencao = value; }
        }

        /// <summary>
        /// Purchasing and pricing flags; each is its own field.
        /// </summary>
        public bool PermiteCustoFornecedor
        {
            get { return v_fg_permite_incluir_custo_por_fornecedor; }
            set { v_fg_permite_incluir_custo_por_fornecedor = value; }
        }

        public bool UtilizaPrecoVendaFormulacao
        {
            get { return v_fg_utiliza_preco_formulacao; }
            set { v_fg_utiliza_preco_formulacao = value; }
        }

        /// <summary>
        /// The supplier, category and subcategory selection flags are independent; enabling
        /// subcategory selection does not enable category selection.
        /// </summary>
        public bool PermiteSelecionarFornecedor
        {
            get { return v_fg_seleciona_fornecedor; }
            set { v_fg_seleciona_fornecedor = value; }
        }

        public bool PermiteSelecionarCategoria
        {
            get { return v_fg_seleciona_categoria; }
            set { v_fg_seleciona_categoria = value; }
        }

        public bool PermiteSelecionarSubCategoria
        {
            get { return v_fg_seleciona_subcategoria; }
            set { v_fg_seleciona_subcategoria = value; }
        }

        /// <summary>
        /// Only stores the choice; no account is settled when it is set.
        /// </summary>
        public bool BaixaContaAutomaticoPDV
        {
            get { return v_fg_baixa_conta_automatico_pdv; }
            set { v_fg_baixa_conta_automatico_pdv = value; }
        }

        public bool AlertaEmailFollowup
        {
            get { return v_fg_alerta_email_followup; }
            set { v_fg_alerta_email_followup = value; }
        }

        /// <summary>
        /// Backed by v_fg_utiliza_tabela_preco_executivo_representante.
        /// </summary>
        public bool TabelaPrecoExecutivoRepresentante
        {
            get { return v_fg_utiliza_tabela_preco_executivo_representante; }
            set { v_fg_utiliza_tabela_preco_executivo_representante = value; }
        }
        /// <summary>
        /// The attachment path is stored verbatim; existence and separators are not checked here.
        /// </summary>
        public string CaminhoAnexoPedidoCompra
        {
            get { return v_ds_caminho_arquivo_anexo_pedido_compra; }
            set { v_ds_caminho_arquivo_anexo_pedido_compra = value; }
        }
        /// <summary>
        /// Separate from PermiteAnexarArquivosProduto; attachments for raw materials and for
        /// products are enabled separately.
        /// </summary>
        public bool PermiteAnexarArquivoMateriaPrima
        {
            get { return v_fg_permite_anexar_arquivos_materia_prima; }
            set { v_fg_permite_anexar_arquivos_materia_prima = value; }
        }
        /// <summary>
        /// WMS settings: UsarWMS is not a master switch in these setters. Setting it false leaves
        /// the cubage, category, route, expedition and address flags with whatever values they had.
        /// </summary>
        public bool DefineWMScubagemEndereco
        {
            get { return v_fg_wms_cubagem_endereco; }
            set { v_fg_wms_cubagem_endereco = value; }
        }
        public bool PermitirWMSSelecionarCategoria
        {
            get { return v_fg_wms_selecionar_categoria; }
            set { v_fg_wms_selecionar_categoria = value; }
        }

        /// <summary>
        /// An int route type from a v_ind_ field; any integer is accepted.
        /// </summary>
        public int TipoRotaWMS
        {
            get { return v_ind_wms_tipo_rota; }
            set { v_ind_wms_tipo_rota = value; }
        }

        public bool UsarWMS
        {
            get { return v_fg_usar_wms; }
            set { v_fg_usar_wms = value; }
        }

        public bool ExpedicaoWms
        {
            get { return v_fg_expedicao_wms; }
            set { v_fg_expedicao_wms = value; }
        }

        public bool EnderecoWmsProdutoMp
        {
            get { return v_fg_apresenta_endereco_wms_produto_mp; }
            set { v_fg_apresenta_endereco_wms_produto_mp = value; }
        }
        /// <summary>
        /// An int address code stored as given; no check that the address exists.
        /// </summary>
        public int EnderecoTransitorioPadrao
        {
            get { return v_cd_endereco_transitorio_padrao; }
            set { v_cd_endereco_transitorio_padrao = value; }
        }

        /// <summary>
        /// Reads and writes v_nr_versao_nfe_2 as a string; no version format is enforced here.
        /// </summary>
        public string Versao310
        {
            get { return v_nr_versao_nfe_2; }
            set { v_nr_versao_nfe_2 = value; }
        }

        /// <summary>
        /// Customer and supplier code-entry flags are separate fields.
        /// </summary>
        public bool PermiteInformarCodigoCliente
        {
            get { return v_fg_permite_informar_codigo_cliente; }
            set { v_fg_permite_informar_codigo_cliente = value; }
        }

        public bool PermiteInformarCodigoFornecedor
        {
            get { return v_fg_permite_informar_codigo_fornecedor; }
            set { v_fg_permite_informar_codigo_fornecedor = value; }
        }

        /// <summary>
        /// Setting the code does not update DescContaContabilEcommerce, which has no setter here;
        /// the description keeps whatever value its field holds.
        /// </summary>
        public int CodigoContaContabilEcommerce
        {
            get { return v_cd_conta_contabil_ecommerce; }
            set { v_cd_conta_contabil_ecommerce = value; }
        }

        /// <summary>
        /// The only read-only property in this set; its field must be filled by other code of the
        /// class, since no setter exists here.
        /// </summary>
        public string DescContaContabilEcommerce
        {
            get { return v_ds_conta_contabil_ecommerce; }
        }

        public bool PermiteImprimeEmbalagensImpressaoOP
        {
            get { return v_fg_imprime_embalagens_impressao_op; }
            set { v_fg_imprime_embalagens_impressao_op = value; }
        }

        public bool NomeMateriaPrimaRomaneio
        {
            get { return v_fg_nome_materia_prima_romaneio_pesagem; }
            set { v_fg_nome_materia_prima_romaneio_pesagem = value; }
        }
        /// <summary>
        /// Written with block bodies but it behaves like the other properties: a direct read and
        /// write of v_fg_EfetuaCalculoMateriaPrimaPedidoVenda.
        /// </summary>
        public bool EfetuaCalculoMateriaPrimaPedidoVenda
        {
            get
            {
                return v_fg_EfetuaCalculoMateriaPrimaPedidoVenda;
            }

            set
            {
                v_fg_EfetuaCalculoMateriaPrimaPedidoVenda = value;
            }
        }
        public bool UtilizaFrete
        {
            get { return v_fg_utiliza_frete; }
            set { v_fg_utiliza_frete = value; }
        }

        /// <summary>
        /// These quantity/value policy flags are separate from the UtilizaPolitica* flags above;
        /// enabling a policy there does not switch on its quantity variant here.
        /// </summary>
        public bool PromocaoProdutoQuantidade
        {
            get { return v_fg_utiliza_politica_promocao_produto_quantidade; }
            set { v_fg_utiliza_politica_promocao_produto_quantidade = value; }
        }

        public bool PlanoEntregaQuantidade
        {
            get { return v_fg_utiliza_politica_entrega_quantidade; }
            set { v_fg_utiliza_politica_entrega_quantidade = value; }
        }

        public bool PlanoRecebimentoQuantidade
        {
            get { return v_fg_utiliza_politica_plano_recebimento_quantidade; }
            set { v_fg_utiliza_politica_plano_recebimento_quantidade = value; }
        }

        public bool ProgramaMilhasValor
        {
            get { return v_fg_utiliza_politica_programa_milhas_valor; }
            set { v_fg_utiliza_politica_programa_milhas_valor = value; }
        }

        /// <summary>
        /// An int day count with no range check; zero or negative values are stored unchanged.
        /// </summary>
        public int NumeroDiasValidadeCredito
        {
            get { return v_nr_dias_validade_credito; }
            set { v_nr_dias_validade_credito = value; }
        }

        /// <summary>
        /// An int type code, stored as given.
        /// </summary>
        public int TipoClienteSac
        {
            get { return v_cd_tipo_cliente_sac; }
            set { v_cd_tipo_cliente_sac = value; }
        }

        public bool ContabilizaComissaoFaixaValores
        {
            get { return v_fg_contabiliza_comissao_faixa_valores; }
            set { v_fg_contabiliza_comissao_faixa_valores = value; }
        }

        /// <summary>
        /// A plain flag for sales order type models.
        /// </summary>
        public bool UtilizaModeloTipoPedidoVenda
        {
            get { return v_fg_utiliza_modelo_tipo_pedido_venda; }
            set { v_fg_utiliza_modelo_tipo_pedido_venda = value; }
        }

        /// <summary>
        /// The recipient, subject and body for e-mail are three free strings stored verbatim;
        /// nothing here fills placeholders or checks that they are non-empty.
        /// </summary>
        public string EmailAlertaEstoqueMinimo
        {
            get { return v_ds_email_envio_alerta_estoque_minimo; }
            set { v_ds_email_envio_alerta_estoque_minimo = value; }
        }

        public string AssuntoEmailPersonalizado
        {
            get { return v_ds_assunto_email_personalizado; }
            set { v_ds_assunto_email_personalizado = value; }
        }

        public string CorpoEmailPersonalizado
        {
            get { return v_ds_corpo_email_personalizado; }
            set { v_ds_corpo_email_personalizado = value; }
        }

        /// <summary>
        /// Setting this flag does not check that EmailAlertaEstoqueMinimo has a value, so a caller
        /// enabling alerts should make sure a recipient is set.
        /// </summary>
        public bool AlertaEstoqueMinimo
        {
            get { return v_fg_permite_alerta_estoque_minimo; }
            set { v_fg_permite_alerta_estoque_minimo = value; }
        }

        /// <summary>
        /// The tracking and sales order return alert flags are independent booleans.
        /// </summary>
        public bool EnviaTrackingPedidos
        {
            get { return v_fg_alertar_tracking; }
            set { v_fg_alertar_tracking = value; }
        }

        public bool EnviaAvisoRetornoPV
        {
            get { return v_fg_alertar_retorno_pv; }
            set { v_fg_alertar_retorno_pv = value; }
        }
    }
}
