/*
 * Exposes one slice of the system configuration held by this partial class as public read/write
 * properties, each mapped to a private field declared elsewhere in the class. Nearly every
 * accessor is a plain pass-through: the getter returns the field and the setter overwrites it with
 * no validation, conversion or change notification. Because the properties and the fields are the
 * same state, any code in the class that fills or persists those fields sees every change made
 * here, and no call order is needed. The one exception is the certificate password property, whose
 * setter stores a transformed value instead of the one it was given.
 */
using System.Collections;
using System.Data.SqlClient;
using lormero.Negocio.Interfaces;
using System.Net.Mail;
using System.Web.UI.WebControls;
using System.Web;

namespace lormero.Negocio
{
    public partial class clsConfiguracaoSistema : clsBase, IclsConfiguracaoSistema
    {
        /// <summary>
        /// In this group, as in most of the file, reading a property right after setting it returns
        /// exactly the value that was set, and nothing else in the object changes.
        /// </summary>
        public bool ApresentaLoteFornecedor { get { return v_fg_pedido_compra_apresenta_lote_fornecedor; } set { v_fg_pedido_compra_apresenta_lote_fornecedor = value; } }
        public bool PedidoCompraAssumeQtdeValor { get { return v_fg_pedido_compra_assume_valor_qtde_recebimento; } set { v_fg_pedido_compra_assume_valor_qtde_recebimento = value; } }
        public bool NaoConsideraExpurgoIcmsComprasST { get { return v_fg_pedido_compra_st_sem_expurgo_icms; } set { v_fg_pedido_compra_st_sem_expurgo_icms = value; } }
        public bool GeraRelatorioSaldoSemFechamentoMes { get { return v_fg_relatorio_saldo_sem_fechamento_mes; } set { v_fg_relatorio_saldo_sem_fechamento_mes = value; } }
        /// <summary>
        /// Decimal settings are stored unrounded and unchecked, so a negative, zero or very large
        /// value is kept exactly as given.
        /// </summary>
        public decimal ToleranciaMaximaPermitidaExpedicao { get { return v_nr_tolerancia_maxima_permitida_expedicao; } set { v_nr_tolerancia_maxima_permitida_expedicao = value; } }
        public decimal PorcentagemDescontoPV { get { return v_nr_desconto_pedido_venda; } set { v_nr_desconto_pedido_venda = value; } }

        /// <summary>
        /// String settings accept null or empty text unchanged, so anything that reads them later
        /// must handle those cases itself.
        /// </summary>
        public string AssuntoCobranca { get { return v_ds_cobranca_assunto; } set { v_ds_cobranca_assunto = value; } }
        public string TextoCobranca { get { return v_ds_cobranca_texto; } set { v_ds_cobranca_texto = value; } }
        /// <summary>
        /// The day counts are independent ints. The setters do not require the first, second and
        /// third values to follow any order, and they do not reject zero or negative numbers.
        /// </summary>
        public int PrimeiroEmailAntecedencia { get { return v_nr_cobranca_dias_antecedencia_1; } set { v_nr_cobranca_dias_antecedencia_1 = value; } }
        public int SegundoEmailAntecedencia { get { return v_nr_cobranca_dias_antecedencia_2; } set { v_nr_cobranca_dias_antecedencia_2 = value; } }
        public int TerceiroEmailAntecedencia { get { return v_nr_cobranca_dias_antecedencia_3; } set { v_nr_cobranca_dias_antecedencia_3 = value; } }
        public int PrimeiroEmailAtraso { get { return v_nr_cobranca_dias_posterior_1; } set { v_nr_cobranca_dias_posterior_1 = value; } }
        /// <summary>
        /// This property sits among the collection settings but uses its own separate field and
        /// shares no state with the properties around it.
        /// </summary>
        public int NumeroLinhasMateriaPrima { get { return v_nr_linhas_materia_prima; } set { v_nr_linhas_materia_prima = value; } }
        public int DemaisEmailAtraso { get { return v_nr_cobranca_dias_posterior_2; } set { v_nr_cobranca_dias_posterior_2 = value; } }

        public bool ApresentaPrevisoesProducaoReposicaoInterna { get { return v_fg_apresenta_previsoes_producao_reposicao_interna; } set { v_fg_apresenta_previsoes_producao_reposicao_interna = value; } }
        /// <summary>
        /// This setting is typed as int rather than bool, so the field can hold any integer, and
        /// callers decide which values mean something.
        /// </summary>
        public int TipoInclusaoPacking { get { return v_ind_packing_selecao_produto; } set { v_ind_packing_selecao_produto = value; } }

        public bool ProjetoMetodoCusteio { get { return v_fg_projeto_metodo_custeio; } set { v_fg_projeto_metodo_custeio = value; } }
        public bool PedidoVendaPdfLiberacao { get { return v_fg_pedido_venda_abre_pdf_liberacao; } set { v_fg_pedido_venda_abre_pdf_liberacao = value; } }
        public bool PedidoVendaTrocaPedido { get { return v_fg_pedido_venda_pedido_troca; } set { v_fg_pedido_venda_pedido_troca = value; } }

        /// <summary>
        /// Grid row counts are stored exactly as given. A zero or negative count is not replaced
        /// with a default here.
        /// </summary>
        public int QuantidadeLinhasGridContasReceber { get { return v_nr_financeiro_receber_linhas_grid; } set { v_nr_financeiro_receber_linhas_grid = value; } }
        public int DiasAlertaDocumento { get { return v_nr_alert_documentos_dias_antecedencia; } set { v_nr_alert_documentos_dias_antecedencia = value; } }
        public int QuantidadeLinhasGridContasPagar { get { return v_nr_financeiro_pagar_linhas_grid; } set { v_nr_financeiro_pagar_linhas_grid = value; } }

        public bool BloqueiaPedidoAnaliseCredito { get { return v_fg_financeiro_bloqueio_pedido_analise_credito; } set { v_fg_financeiro_bloqueio_pedido_analise_credito = value; } }

        /// <summary>
        /// Account settings are plain int codes. The setter does not check that a code refers to
        /// anything, and 0 is stored like any other value.
        /// </summary>
        public int ContaContabilPis { get { return v_cd_financeiro_conta_contabil_pis; } set { v_cd_financeiro_conta_contabil_pis = value; } }
        public int ContaContabilCofins { get { return v_cd_financeiro_conta_contabil_cofins; } set { v_cd_financeiro_conta_contabil_cofins = value; } }
        public int ContaContabilCSLL { get { return v_cd_financeiro_conta_contabil_csll; } set { v_cd_financeiro_conta_contabil_csll = value; } }
        public int ContaContabilIRRF { get { return v_cd_financeiro_conta_contabil_irrf; } set { v_cd_financeiro_conta_contabil_irrf = value; } }
        public int ContaContabilINSS { get { return v_cd_financeiro_conta_contabil_inss; } set { v_cd_financeiro_conta_contabil_inss = value; } }
        public int ContaContabilISS { get { return v_cd_financeiro_conta_contabil_iss; } set { v_cd_financeiro_conta_contabil_iss = value; } }
        public int ContaContabilPaiVenda { get { return v_cd_financeiro_conta_contabil_pai_vendas; } set { v_cd_financeiro_conta_contabil_pai_vendas = value; } }

        public bool FinanceiroBoletoDestacavel { get { return v_fg_financeiro_boleto_destacavel; } set { v_fg_financeiro_boleto_destacavel = value; } }
        public bool PedidoCompraPagarSTIndividual { get { return v_fg_pedido_compra_st_pagar_individual; } set { v_fg_pedido_compra_st_pagar_individual = value; } }
        public bool PedidoVendaUtilizaTipo { get { return v_fg_pedido_venda_utiliza_tipo; } set { v_fg_pedido_venda_utiliza_tipo = value; } }
        /// <summary>
        /// Each security setting has its own field. Setting TrocaSenha leaves DiasTrocaSenha as it
        /// was, and the reverse is also true, so the two must be kept consistent by whoever sets
        /// them.
        /// </summary>
        public bool ManterLogado { get { return v_fg_seguranca_manter_logado; } set { v_fg_seguranca_manter_logado = value; } }
        public bool SenhaComplexa { get { return v_fg_seguranca_senha_complexa; } set { v_fg_seguranca_senha_complexa = value; } }
        public int DiasTrocaSenha { get { return v_nr_seguranca_prazo_troca; } set { v_nr_seguranca_prazo_troca = value; } }
        public bool TrocaSenha { get { return v_fg_seguranca_troca_senha; } set { v_fg_seguranca_troca_senha = value; } }

        /// <summary>
        /// The text is stored exactly as set. It is not split, parsed or checked for address format
        /// here.
        /// </summary>
        public string EmailEstoqueVencimento { get { return v_ds_estoque_emails_estoque_vencer; } set { v_ds_estoque_emails_estoque_vencer = value; } }
        public int DiasAlertaEstoqueVencimento { get { return v_nr_estoque_alerta_qtde_dias_a_vencer; } set { v_nr_estoque_alerta_qtde_dias_a_vencer = value; } }
        public bool ProducaoCalculaQtdeEmbalada { get { return v_fg_producao_calcula_qtde_embalada; } set { v_fg_producao_calcula_qtde_embalada = value; } }
        public bool UtilizaIF { get { return v_fg_producao_utiliza_if; } set { v_fg_producao_utiliza_if = value; } }
        public bool SugerirProdutosOPdeOS { get { return v_fg_producao_op_produto_semi_acabado; } set { v_fg_producao_op_produto_semi_acabado = value; } }
        public bool ConsiderarCustosMarginaisCompra { get { return v_fg_compra_custos_marginais; } set { v_fg_compra_custos_marginais = value; } }
        public bool ImportacaoRastreabilidade { get { return v_fg_importacao_rastreabilidade; } set { v_fg_importacao_rastreabilidade = value; } }

        /// <summary>
        /// The document and approval flags below are independent booleans. Turning one on does not
        /// affect any other property in this class.
        /// </summary>
        public bool CadastroImpressaoDocumentos { get { return v_fg_cadastro_impressao_docs; } set { v_fg_cadastro_impressao_docs = value; } }
        public bool CadastroQualidadeImpressaoDocumentos { get { return v_fg_qualidade_impressao_docs; } set { v_fg_qualidade_impressao_docs = value; } }
        public bool CadastroAnexosPrazoDocumentos { get { return v_fg_cadastro_anexos_prazo_documentos; } set { v_fg_cadastro_anexos_prazo_documentos = value; } }
        public string CorpoEmailEnvioDocumentos { get { return v_ds_corpo_email_envio_documentos; } set { v_ds_corpo_email_envio_documentos = value; } }
        public bool CadastroClienteAprovacao { get { return v_fg_cadastro_cliente_passa_aprovacao; } set { v_fg_cadastro_cliente_passa_aprovacao = value; } }
        public bool BloqueiaEmpresasGrupo { get { return v_fg_cliente_bloqueio_credito_grupo; } set { v_fg_cliente_bloqueio_credito_grupo = value; } }
        public bool CadastroFornecedorAprovacao { get { return v_fg_cadastro_fornecedor_passa_aprovacao; } set { v_fg_cadastro_fornecedor_passa_aprovacao = value; } }

        public bool BloqueiaVendaItensVencidos { get { return v_fg_qualidade_itens_vencidos; } set { v_fg_qualidade_itens_vencidos = value; } }

        public bool QualidadeUsoGarantia { get { return v_fg_qualidade_uso_garantia; } set { v_fg_qualidade_uso_garantia = value; } }
        public bool ApontamentoSeparado { get { return v_fg_utiliza_apontamento_separado_controle_qualidade; } set { v_fg_utiliza_apontamento_separado_controle_qualidade = value; } }
        public bool ApontamentoVendaMultiplos { get { return v_fg_pedido_venda_multiplos; } set { v_fg_pedido_venda_multiplos = value; } }
        public bool ReservaLotePv { get { return v_fg_pedido_venda_efetua_reserva; } set { v_fg_pedido_venda_efetua_reserva = value; } }
        public bool DiluicaoVenda { get { return v_fg_pedido_venda_diluicao; } set { v_fg_pedido_venda_diluicao = value; } }
        public bool FichaSegurancaProduto { get { return v_fg_produto_ficha_seguranca; } set { v_fg_produto_ficha_seguranca = value; } }
        public bool CalculaPesoVolume { get { return v_fg_produto_calculo_peso_volume; } set { v_fg_produto_calculo_peso_volume = value; } }
        public bool PesquisaProdutoCliente { get { return v_fg_cadastro_pesquisa_codigo_cliente; } set { v_fg_cadastro_pesquisa_codigo_cliente = value; } }
        public bool RequisicaoCompraControleAprovacao { get { return v_fg_requisicao_compra_controle_aprovacao; } set { v_fg_requisicao_compra_controle_aprovacao = value; } }
        public bool RequisicaoCompraApresentarImposto { get { return v_fg_requisicao_compra_apresentar_imposto; } set { v_fg_requisicao_compra_apresentar_imposto = value; } }
        public bool RequisicaoCompraAprovacaoManual { get { return v_fg_req_compra_aprovacao; } set { v_fg_req_compra_aprovacao = value; } }
        public bool PedidoCompraRecebimentoApresentaRastro { get { return v_fg_pedido_compra_recebimento_apresentar_rastro; } set { v_fg_pedido_compra_recebimento_apresentar_rastro = value; } }
        public bool PedidoCompraRateioItens { get { return v_fg_pedido_compra_rateio_itens; } set { v_fg_pedido_compra_rateio_itens = value; } }
        public bool PedidoCompraRateioDebitaEstoque { get { return v_fg_pedido_compra_rateio_debita_estoque; } set { v_fg_pedido_compra_rateio_debita_estoque = value; } }

        /// <summary>
        /// The getter returns the same ArrayList instance that is stored, so adding or removing
        /// items through that reference changes the configuration directly. The setter replaces the
        /// reference and accepts null.
        /// </summary>
        public ArrayList CategoriasVendas { get { return v_arr_categorias_vendas; } set { v_arr_categorias_vendas = value; } }

        public bool ContaPagarAssociaDI { get { return v_fg_conta_pagar_associa_di; } set { v_fg_conta_pagar_associa_di = value; } }

        public bool ControlePlacaVeiculo { get { return v_fg_cadastro_controle_placa; } set { v_fg_cadastro_controle_placa = value; } }

        public bool PedidoCompraCustosMarginaisMomento { get { return v_fg_pedido_compra_custos_marginais_momento; } set { v_fg_pedido_compra_custos_marginais_momento = value; } }

        public bool PedidoVendaImportacaoCalculo { get { return v_fg_pedido_venda_importacao_calculo; } set { v_fg_pedido_venda_importacao_calculo = value; } }
        /// <summary>
        /// Both import credentials are stored and returned as given, with no transformation on set.
        /// </summary>
        public string ImportacaoChaveClientID { get { return v_ds_importacao_chave_client_id; } set { v_ds_importacao_chave_client_id = value; } }
        public string ImportacaoSenhaClientSecret { get { return v_ds_importacao_senha_client_secret; } set { v_ds_importacao_senha_client_secret = value; } }

        /// <summary>
        /// The setter does not store the text it receives. It stores the result of Encrypt called
        /// with that text, a fixed key string and true, while the getter returns the field
        /// directly. After a set, reading the property gives the Encrypt output and not the
        /// original text. Writing the property back to itself, as in
        /// x.SenhaCertificadoDigitalDespachante = x.SenhaCertificadoDigitalDespachante, therefore
        /// encrypts an already-encrypted value a second time.
        /// </summary>
        public string SenhaCertificadoDigitalDespachante { get { return v_ds_senha_certificado_digital_despachante; } set { v_ds_senha_certificado_digital_despachante = Encrypt(value, "ENCRYPTION_KEY_PLACEHOLDER", true); } }
        public bool SelecaoItensVendidos { get { return v_fg_pv_selecao_itens_vendidos; } set { v_fg_pv_selecao_itens_vendidos = value; } }

        /// <summary>
        /// Fiscal operation codes are passed through as ints with no lookup or range check.
        /// </summary>
        public int OperacaoFiscalIndustrializacao { get { return v_cd_operacao_fiscal_industrializacao; } set { v_cd_operacao_fiscal_industrializacao = value; } }
        public int OperacaoFiscalIndustrializacaoInterstadual { get { return v_cd_operacao_fiscal_industrializacao_interestadual; } set { v_cd_operacao_fiscal_industrializacao_interestadual = value; } }

        /// <summary>
        /// This property is a pass-through like the one-line properties, written with full accessor
        /// blocks, and it behaves identically.
        /// </summary>
        public bool ExpurgaDespesas
        {
            get
            {
                return v_fg_comissao_expurgar_despesas;
            }
            set
            {
                v_fg_comissao_expurgar_despesas = value;
            }
        }

        /// <summary>
        /// The percentage is independent of ExpurgaDespesas. It is kept even while that flag is
        /// false, and the setter does not limit it to any range such as 0 to 100.
        /// </summary>
        public decimal PercentualExpurgaDespesas
        {
            get
            {
                return v_nr_comissao_percentual_despesa;
            }
            set
            {
                v_nr_comissao_percentual_despesa = value;
            }
        }

        /// <summary>
        /// The expression-bodied accessors read and write the field exactly as the block-bodied
        /// accessors above do.
        /// </summary>
        public bool PermiteRateioPedidoCompraEmpresasGrupo { get => v_fg_pedido_compra_rateio_empresa;
            set => v_fg_pedido_compra_rateio_empresa = value; 
        }
    }
}
