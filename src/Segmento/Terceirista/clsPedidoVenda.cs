/*
 * Holds the data of one sales order for this segment on top of the inherited order class. It keeps
 * many protected and private fields, most exposed through properties that only read or write the
 * field with no checks, plus a set of pr_ name strings. The constructor lets base() run first. It
 * then overwrites those name fields with this segment's names. It gives most numeric fields
 * int.MinValue or Decimal.MinValue and most strings string.Empty, so a value never assigned
 * differs from a real 0 or blank. Fields the constructor skips keep the language defaults of 0,
 * false or null, as noted below.
 */
using System;
using System.Data;

namespace lormero.Negocio.Segmento.Terceirista
{
    /// <summary>
    /// Observação: Entidade que representa a clsPedidoVenda do Sistema.
    /// </summary>
    [Serializable]
    public partial class clsPedidoVenda : lormero.Negocio.clsPedidoVenda, Interfaces.IclsPedidoVenda
    {
        #region Variaveis Privadas

        /// <summary>
        /// The c_pr_ fields hold pr_ name strings; they get their text only in the constructor and
        /// have no property, so subclasses reach these protected ones directly.
        /// </summary>
        protected string c_pr_altera_status_meli;
        protected string c_pr_pesquisa_pedido_di;
        protected string c_pr_pesquisa_produtos_remessa;
        protected string c_pr_altera_impressao;
        /// <summary>
        /// These strings start as string.Empty, not null, so CnpjPv, CpfPv, TicketAprovacao,
        /// CodigoTID and CodigoNSU can be read and compared on a new order without a null check.
        /// </summary>
        protected string v_nr_cnpj_pv;
        protected string v_nr_cpf_pv;
        protected string v_nr_codigo_aprovacao_cartao;
        protected string v_nr_codigo_tid;
        protected string v_nr_nsu;
        protected int v_ind_tipo_desconto;
        /// <summary>
        /// A field with no access modifier is private, so subclasses reach it only through its
        /// property, here PrazoEntrega.
        /// </summary>
        String v_ds_prazo_enrega;
        protected int v_cd_telefone;
        protected int v_cd_pessoa;
        /// <summary>
        /// The constructor creates no table for this field or for v_tb_reserva_expedicao, so
        /// EmbalagensExpedicao and ReservaExpedicao return null until a caller assigns one, unlike
        /// the importacao tables.
        /// </summary>
        protected DataTable v_tb_embalagens_expedicao;
        /// <summary>
        /// Created empty in the constructor, as are the next table and the DataSet below; that
        /// DataSet starts with no tables at all, so indexing ClientesProdutosFaturamento.Tables[0]
        /// on a new order fails until a table is added.
        /// </summary>
        protected DataTable v_dt_importacao;
        protected DataTable v_dt_calculo_importacao;
        protected DataTable v_dt_despesas_importacao;
        protected DataTable v_tb_reserva_expedicao;
        protected DataSet v_ds_clientes_produtos_faturamento;
        protected Boolean v_fg_item_pendente;
        protected Boolean v_fg_pedido_terceirizacao;
        String v_nr_nota_fiscal_logistica;
        protected int v_nr_volume_quantidade;
        protected int v_cd_volume_embalagem;
        /// <summary>
        /// v_ind_frete and v_cd_transportadora are not assigned in the constructor, so TipoFrete
        /// and CodigoTransportadora start at 0 instead of the int.MinValue most codes here start
        /// at; a test for int.MinValue will not treat them as unset.
        /// </summary>
        protected int v_ind_frete;
        /// <summary>
        /// This string and v_ds_transportadora start null, not string.Empty, because the
        /// constructor leaves them alone.
        /// </summary>
        protected string v_nr_codigo_requisicao;
        protected int v_cd_transportadora;
        protected string v_ds_transportadora;
        protected Boolean v_fg_erro_separacao;
        protected Boolean v_fg_envio_selo;
        /// <summary>
        /// Also left null by the constructor, while EnviaSelo starts false by default.
        /// </summary>
        protected String v_ds_lista_cor_selo;
        /// <summary>
        /// This value and the six below all start at Decimal.MinValue, about -7.9e28. A total built
        /// from them before they are set is wrong or fails: Decimal.MinValue + 100 stays near
        /// -7.9e28, and Decimal.MinValue + (-1) throws OverflowException.
        /// </summary>
        protected Decimal v_vlr_previsao_icms;
        protected Decimal v_vlr_previsao_ipi;
        protected Decimal v_vlr_previsao_icms_st;
        protected Decimal v_vlr_previsao_pis;
        protected Decimal v_nr_perc_desconto_ate_vencimento;
        protected Decimal v_vlr_previsao_cofins;
        protected Decimal v_vlr_previsao_fundo_pobreza;
        protected Int32 v_cd_tipo_documento;
        protected String v_ds_tipo_documento;
        protected Boolean v_fg_pedido_pdv;
        Boolean v_fg_partilha;
        /// <summary>
        /// Starts at int.MinValue and is exposed as the Int32 GeraPreFaturamento, not as a Boolean.
        /// </summary>
        protected int v_ind_pre_faturamento;
        protected Boolean v_fg_utiliza_preco_fixo;

        /// <summary>
        /// These pr_ names are private and have no property, so only code inside this class,
        /// including its other partial parts, can read them.
        /// </summary>
        String c_pr_altera_pdv;
        String c_pr_recarrega_produto_premio_promocao;
        String c_pr_pedido_venda_consulta_plano_recebimento;
        String c_pr_pedido_venda_consulta_plano_entrega;
        String c_pr_pedido_venda_consulta_programa_milha;
        String c_pr_pedido_venda_consulta_tabela_seletiva;
        String c_pr_seleciona_paginada_aplicativo;
        /// <summary>
        /// The enum is the nested type of the base clsPedidoVenda, in scope here without
        /// qualification; neither status field is set in the constructor, so each starts at its
        /// default, the value 0.
        /// </summary>
        protected eStatusFinanceiroPedidoVenda v_ind_status_financeiro;
        /// <summary>
        /// Both flags start false by default and are independent of StatusFinanceiro; each property
        /// writes only its own field, so keeping them consistent is up to the caller.
        /// </summary>
        protected bool v_fg_liberado_financeiro;
        protected bool v_fg_liberado_comercial;
        protected eStatusTransportePedidoVenda v_ind_status_transporte;
        protected DataTable v_tb_notas_retorno_mercadoria;
        Int32 v_ind_tipo_loja;
        Int32 v_cd_aplicativo;
        /// <summary>
        /// The presente fields are plain holders: TemPresente starts false, and setting it neither
        /// fills nor clears the codes, contact, message, address or phone below.
        /// </summary>
        bool v_fg_tem_presente;
        Int32 v_cd_endereco_presente;
        /// <summary>
        /// Created as new objects in the constructor, so EnderecoPresente and TelefonePresente are
        /// not null on a new order. Because the class is [Serializable], these types must be
        /// serializable too, or serializing the order fails.
        /// </summary>
        clsEndereco v_endereco_presente;
        clsTelefone v_telefone_presente;
        Int32 v_cd_telefone_presente;
        String v_ds_contatoPresente;
        String v_ds_mensagem;
        private Int32 v_cd_plataforma_integracao;
        private String v_cd_pedido_venda_site;

        private Int32 v_ind_destinacao;
        private Decimal v_vlr_desconto_faixa;
        private Int32 v_ind_modo_lancamento_financeiro;
        private Boolean v_fg_dias_restantes;
        /// <summary>
        /// Not assigned in the constructor, so DataInicioRestanteDias starts at default(DateTime),
        /// which equals DateTime.MinValue, and UtilizaDiasRestantes starts false.
        /// </summary>
        private DateTime v_dt_inicio_restante_dias;
        private Int32 v_ind_tipo_logistica;
        private Int32 v_ind_status_pedido_MLB;
        private Boolean v_fg_picking_list_impresso;
        private Boolean v_fg_impresso;
        private Boolean v_fg_expedicao_parcial;
        private Boolean v_fg_reserva_pre_picking;
        private Boolean v_fg_pre_picking;
        /// <summary>
        /// Left at 0 by the constructor, so CodigoEnderecoWms reads 0, not int.MinValue, on a new
        /// order.
        /// </summary>
        private int v_cd_wms_endereco;
        private Decimal v_nr_peso_bruto_pedido;
        /// <summary>
        /// Both marketplace strings start null, since the constructor does not set them.
        /// </summary>
        private String v_nr_cnpj_marketplace;
        private String v_ds_loja_marketplace;
        private Boolean v_fg_feira;
        private Int32 v_ind_impressao_feira;
        /// <summary>
        /// The credit and simulacao cotacao values behind these properties all start at
        /// Decimal.MinValue.
        /// </summary>
        public Decimal ValorCreditoUtilizado { get { return v_vlr_credito_utilizado; } set { v_vlr_credito_utilizado = value; } }
        public Decimal ValorLucroPerc { get { return v_vlr_lucro_percentual; } set { v_vlr_lucro_percentual = value; } }
        public Decimal ValorDolarSimulacaoCotacao { get { return v_vlr_dolar_simulacao_cotacao; } set { v_vlr_dolar_simulacao_cotacao = value; } }

        public Decimal ValorLucroReal { get { return v_vlr_lucro_reais; } set { v_vlr_lucro_reais = value; } }

        public Decimal FreteSimulacaoCotacao { get { return v_vlr_frete_simulacao_cotacao; } set { v_vlr_frete_simulacao_cotacao = value; } }

        public Decimal DespAduaneirasSimulacaoCotacao { get { return v_vlr_despesas_aduaneiras_simulacao_cotacao; } set { v_vlr_despesas_aduaneiras_simulacao_cotacao = value; } }

        public Decimal MargemSimulacaoCotacao { get { return v_vlr_margem_simulacao_cotacao; } set { v_vlr_margem_simulacao_cotacao = value; } }

        public Decimal SiscomexSimulacaoCotacao { get { return v_vlr_siscomex_simulacao_cotacao; } set { v_vlr_siscomex_simulacao_cotacao = value; } }

        /// <summary>
        /// Its field v_ind_status_picking_wms is not set in the constructor, so StatusPickingWMS
        /// starts at 0.
        /// </summary>
        public Int32 StatusPickingWMS { get { return v_ind_status_picking_wms; } set { v_ind_status_picking_wms = value; } }
        protected int v_ind_status_picking_wms;
        protected decimal v_vlr_lucro_percentual;
        protected decimal v_vlr_dolar_simulacao_cotacao;
        protected decimal v_vlr_lucro_reais;

        protected decimal v_vlr_frete_simulacao_cotacao;
        protected decimal v_vlr_despesas_aduaneiras_simulacao_cotacao;
        protected decimal v_vlr_margem_simulacao_cotacao;
        protected decimal v_vlr_siscomex_simulacao_cotacao;
        protected decimal v_vlr_credito_utilizado;
        /// <summary>
        /// No setter, and the private field is left at 0 by the constructor, so outside code reads
        /// 0 unless code inside this class, including its other partial parts, writes
        /// v_nr_peso_bruto_pedido.
        /// </summary>
        public Decimal PesoBrutoPedido { get { return v_nr_peso_bruto_pedido; } }
        public Boolean Impresso { get { return v_fg_impresso; } set { v_fg_impresso = value; } }
        /// <summary>
        /// Gets or Sets o atributo v_fg_expedicao_parcial.
        /// </summary>
        public Boolean ApresentaReserva { get { return v_fg_expedicao_parcial; } set { v_fg_expedicao_parcial = value; } }
        public Boolean ReservaPrePicking { get { return v_fg_reserva_pre_picking; } set { v_fg_reserva_pre_picking = value; } }
        public Boolean PrePicking { get { return v_fg_pre_picking; } set { v_fg_pre_picking = value; } }
        public Boolean PickingListImpressa { get { return v_fg_picking_list_impresso; } set { v_fg_picking_list_impresso = value; } }
        /// <summary>
        /// Backed by v_ind_status_pedido_MLB, which starts at int.MinValue.
        /// </summary>
        public int StatusPedidoMELI { get { return v_ind_status_pedido_MLB; } set { v_ind_status_pedido_MLB = value; } }
        public Int32 TipoLogistica { get { return v_ind_tipo_logistica; } set { v_ind_tipo_logistica = value; } }
        public DateTime DataInicioRestanteDias { get { return v_dt_inicio_restante_dias; } set { v_dt_inicio_restante_dias = value; } }
        public Boolean UtilizaDiasRestantes { get { return v_fg_dias_restantes; } set { v_fg_dias_restantes = value; } }
        public Int32 ModoLancamentoFinanceiro { get { return v_ind_modo_lancamento_financeiro; } set { v_ind_modo_lancamento_financeiro = value; } }
        public Decimal ValorFundoPobreza { get { return v_vlr_previsao_fundo_pobreza; } set { v_vlr_previsao_fundo_pobreza = value; } }
        public Int32 CodigoDestinacao { get { return v_ind_destinacao; } set { v_ind_destinacao = value; } }
        public Decimal ValorDescontoFaixa { get { return v_vlr_desconto_faixa; } set { v_vlr_desconto_faixa = value; } }
        public Int32 CdAplicativo { get { return v_cd_aplicativo; } set { v_cd_aplicativo = value; } }
        /// <summary>
        /// Same enum type as the field, written with the full base-class path.
        /// </summary>
        public lormero.Negocio.clsPedidoVenda.eStatusFinanceiroPedidoVenda StatusFinanceiro { get { return v_ind_status_financeiro; } set { v_ind_status_financeiro = value; } }
        public Int32 TipoDesconto { get { return v_ind_tipo_desconto; } set { v_ind_tipo_desconto = value; } }
        public String TicketAprovacao { get { return v_nr_codigo_aprovacao_cartao; } set { v_nr_codigo_aprovacao_cartao = value; } }
        public String CpfPv { get { return v_nr_cpf_pv; } set { v_nr_cpf_pv = value; } }
        public String CnpjPv { get { return v_nr_cnpj_pv; } set { v_nr_cnpj_pv = value; } }
        public String CodigoTID { get { return v_nr_codigo_tid; } set { v_nr_codigo_tid = value; } }
        public String CodigoNSU { get { return v_nr_nsu; } set { v_nr_nsu = value; } }
        public bool LiberadoFinanceiro { get { return v_fg_liberado_financeiro; } set { v_fg_liberado_financeiro = value; } }
        public bool LiberadoComercial { get { return v_fg_liberado_comercial; } set { v_fg_liberado_comercial = value; } }
        public lormero.Negocio.clsPedidoVenda.eStatusTransportePedidoVenda StatusTransporte { get { return v_ind_status_transporte; } set { v_ind_status_transporte = value; } }
        public Int32 CodigoTipoDocumento { get { return v_cd_tipo_documento; } set { v_cd_tipo_documento = value; } }
        public String DescricaoTipoDocumento { get { return v_ds_tipo_documento; } set { v_ds_tipo_documento = value; } }
        public Int32 TipoFrete { get { return v_ind_frete; } set { v_ind_frete = value; } }

        public String CnpjMarketplace { get { return v_nr_cnpj_marketplace; } set { v_nr_cnpj_marketplace = value; } }

        public String LojaMarketplace { get { return v_ds_loja_marketplace; } set { v_ds_loja_marketplace = value; } }

        public Int32 CodigoTransportadora { get { return v_cd_transportadora; } set { v_cd_transportadora = value; } }
        public String NomeTransportadora { get { return v_ds_transportadora; } set { v_ds_transportadora = value; } }
        public String CodigoRequisicao { get { return v_nr_codigo_requisicao; } set { v_nr_codigo_requisicao = value; } }
        /// <summary>
        /// QtdeVolumes and CodigoEmbalagem start at int.MinValue.
        /// </summary>
        public Int32 QtdeVolumes { get { return v_nr_volume_quantidade; } set { v_nr_volume_quantidade = value; } }
        public Int32 CodigoEmbalagem { get { return v_cd_volume_embalagem; } set { v_cd_volume_embalagem = value; } }
        public Boolean ItemPendente { get { return v_fg_item_pendente; } set { v_fg_item_pendente = value; } }
        public Boolean PedidoTerceirizacao { get { return v_fg_pedido_terceirizacao; } set { v_fg_pedido_terceirizacao = value; } }
        public String NumeroNFLogistica { get { return v_nr_nota_fiscal_logistica; } set { v_nr_nota_fiscal_logistica = value; } }
        /// <summary>
        /// The table properties hand out the field's own reference, not a copy: rows a caller adds
        /// through DespesasImportacao land in this order's table, and the setter swaps the whole
        /// table, null included.
        /// </summary>
        public DataTable DespesasImportacao { get { return v_dt_despesas_importacao; } set { v_dt_despesas_importacao = value; } }
        public DataTable Importacao { get { return v_dt_importacao; } set { v_dt_importacao = value; } }
        public DataTable CalculoImportacao { get { return v_dt_calculo_importacao; } set { v_dt_calculo_importacao = value; } }
        public DataTable EmbalagensExpedicao { get { return v_tb_embalagens_expedicao; } set { v_tb_embalagens_expedicao = value; } }
        public DataTable ReservaExpedicao { get { return v_tb_reserva_expedicao; } set { v_tb_reserva_expedicao = value; } }
        /// <summary>
        /// Same sharing as the tables: the returned DataSet is the order's own instance.
        /// </summary>
        public DataSet ClientesProdutosFaturamento { get { return v_ds_clientes_produtos_faturamento; } set { v_ds_clientes_produtos_faturamento = value; } }
        public Int32 CodigoPessoa { get { return v_cd_pessoa; } set { v_cd_pessoa = value; } }
        public Int32 CodigoTelefone { get { return v_cd_telefone; } set { v_cd_telefone = value; } }
        /// <summary>
        /// Reads and writes v_ds_prazo_enrega, which starts as string.Empty.
        /// </summary>
        public String PrazoEntrega { get { return v_ds_prazo_enrega; } set { v_ds_prazo_enrega = value; } }
        public Boolean ErroSeparacao { get { return v_fg_erro_separacao; } set { v_fg_erro_separacao = value; } }
        public Boolean EnviaSelo { get { return v_fg_envio_selo; } set { v_fg_envio_selo = value; } }
        public String ListaEnvioSelo { get { return v_ds_lista_cor_selo; } set { v_ds_lista_cor_selo = value; } }
        public Decimal ValorPrevisaoICMS { get { return v_vlr_previsao_icms; } set { v_vlr_previsao_icms = value; } }
        public Decimal ValorPrevisaoIPI { get { return v_vlr_previsao_ipi; } set { v_vlr_previsao_ipi = value; } }
        public Decimal ValorPrevisaoICMSST { get { return v_vlr_previsao_icms_st; } set { v_vlr_previsao_icms_st = value; } }
        public Decimal ValorPrevisaoPIS { get { return v_vlr_previsao_pis; } set { v_vlr_previsao_pis = value; } }
        public Decimal DescontoAteVencimento { get { return v_nr_perc_desconto_ate_vencimento; } set { v_nr_perc_desconto_ate_vencimento = value; } }
        public Decimal ValorPrevisaoCofins { get { return v_vlr_previsao_cofins; } set { v_vlr_previsao_cofins = value; } }
        public Int32 GeraPreFaturamento { get { return v_ind_pre_faturamento; } set { v_ind_pre_faturamento = value; } }
        /// <summary>
        /// Created empty in the constructor, so it is not null on a new order.
        /// </summary>
        public DataTable NotasRetornoMercadoria { get { return v_tb_notas_retorno_mercadoria; } set { v_tb_notas_retorno_mercadoria = value; } }
        public Boolean PedidoVendaPDV { get { return v_fg_pedido_pdv; } set { v_fg_pedido_pdv = value; } }
        public Boolean PartilhaClientes { get { return v_fg_partilha; } set { v_fg_partilha = value; } }
        /// <summary>
        /// Wraps v_fg_permite_nfce, declared further down and set false in the constructor.
        /// </summary>
        public Boolean PermitePedidoVendaNFCE { get { return v_fg_permite_nfce; } set { v_fg_permite_nfce = value; } }
        public Boolean PedidoVendaNFC { get { return v_fg_pedido_venda_nfc; } set { v_fg_pedido_venda_nfc = value; } }



        public Int32 TipoLoja { get { return v_ind_tipo_loja; } set { v_ind_tipo_loja = value; } }
        public String MensagemPresente { get { return v_ds_mensagem; } set { v_ds_mensagem = value; } }
        public String ContatoPresente { get { return v_ds_contatoPresente; } set { v_ds_contatoPresente = value; } }
        public Int32 CodigoTelefonePresente { get { return v_cd_telefone_presente; } set { v_cd_telefone_presente = value; } }
        public Int32 CodigoEnderecoPresente { get { return v_cd_endereco_presente; } set { v_cd_endereco_presente = value; } }
        public Boolean TemPresente { get { return v_fg_tem_presente; } set { v_fg_tem_presente = value; } }
        public Boolean Feira { get { return v_fg_feira; } set { v_fg_feira = value; } }

        public Int32 ImpressaoFeira { get { return v_ind_impressao_feira; } set { v_ind_impressao_feira = value; } }
        public clsEndereco EnderecoPresente { get { return v_endereco_presente; } set { v_endereco_presente = value; } }
        public clsTelefone TelefonePresente { get { return v_telefone_presente; } set { v_telefone_presente = value; } }
        /// <summary>
        /// Backed by private fields that start at Int32.MinValue and string.Empty.
        /// </summary>
        public Int32 codigoPlataformaIntegracao { get { return v_cd_plataforma_integracao; } set { v_cd_plataforma_integracao = value; } }
        public String codigoPedidoVendaSite { get { return v_cd_pedido_venda_site; } set { v_cd_pedido_venda_site = value; } }

        public Int32 CodigoEnderecoWms { get { return v_cd_wms_endereco; } set { v_cd_wms_endereco = value; } }
        /// <summary>
        /// Read-only: there is no setter and the constructor does not assign the protected field,
        /// so it reads false until this class or a subclass writes v_fg_utiliza_preco_fixo.
        /// </summary>
        public Boolean UtilizaPrecoFixo { get { return v_fg_utiliza_preco_fixo; } }

        #endregion

        /// <summary>
        /// The troca and encerra expedicao flags start false, and v_cd_motivo_retorno_pv starts at
        /// Int32.MinValue.
        /// </summary>
        protected Boolean v_fg_pedido_venda_troca;
        protected Boolean v_fg_pedido_venda_encerra_expedicao;
        protected int v_cd_motivo_retorno_pv;
        protected Boolean v_fg_permite_nfce;
        public Boolean PedidoVendaTroca { get { return v_fg_pedido_venda_troca; } set { v_fg_pedido_venda_troca = value; } }
        public Boolean EncerraExpedicao { get { return v_fg_pedido_venda_encerra_expedicao; } set { v_fg_pedido_venda_encerra_expedicao = value; } }

        public int CodigoMotivoRetornoPV { get { return v_cd_motivo_retorno_pv; } set { v_cd_motivo_retorno_pv = value; } }

        #region TIPO PEDIDO EXPORTAÇÃO
        /// <summary>
        /// Every field in this region gets a value in the constructor: codes and amounts
        /// Int32.MinValue or Decimal.MinValue, strings string.Empty, so TipoPedidoVenda reads
        /// int.MinValue, not 0, when no type was chosen.
        /// </summary>
        protected int v_cd_tipo_pedido_venda;
        protected string v_nr_DI;

        /// <summary>
        /// v_nr_perc_venda and v_nr_perc_margem start at Decimal.MinValue like the amounts, so
        /// multiplying one before it is set can overflow: Decimal.MinValue * 2 throws
        /// OverflowException.
        /// </summary>
        protected decimal v_nr_perc_venda;
        protected decimal v_vlr_total_ii;
        protected decimal v_vlr_total_taxa_armazenagem;
        protected string v_ds_pais_origem;
        protected string v_ds_responsavel;
        protected string v_ds_prescritor;
        protected decimal v_vlr_despachante;
        protected decimal v_vlr_corretagem;
        protected decimal v_vlr_cool_box;
        protected string v_ds_paciente;
        protected decimal v_nr_perc_margem;
        protected decimal v_vlr_frete_nacional_internacional;



        /// <summary>
        /// These properties accept any value, including negatives and the Decimal.MinValue starting
        /// value, without checks.
        /// </summary>
        public int TipoPedidoVenda { get { return v_cd_tipo_pedido_venda; } set { v_cd_tipo_pedido_venda = value; } }
        public string NumeroDI { get { return v_nr_DI; } set { v_nr_DI = value; } }
        public decimal PercentualVenda { get { return v_nr_perc_venda; } set { v_nr_perc_venda = value; } }
        public decimal ValorII { get { return v_vlr_total_ii; } set { v_vlr_total_ii = value; } }
        public decimal ValorTotalTaxaArmazenagem { get { return v_vlr_total_taxa_armazenagem; } set { v_vlr_total_taxa_armazenagem = value; } }
        public string PaisOrigem { get { return v_ds_pais_origem; } set { v_ds_pais_origem = value; } }
        public string Responsavel { get { return v_ds_responsavel; } set { v_ds_responsavel = value; } }
        public string Prescritor { get { return v_ds_prescritor; } set { v_ds_prescritor = value; } }
        public decimal ValorDespachante { get { return v_vlr_despachante; } set { v_vlr_despachante = value; } }

        public decimal ValorCorretagem { get { return v_vlr_corretagem; } set { v_vlr_corretagem = value; } }
        public decimal ValorCoolBox { get { return v_vlr_cool_box; } set { v_vlr_cool_box = value; } }
        public string Paciente { get { return v_ds_paciente; } set { v_ds_paciente = value; } }
        public decimal Margem { get { return v_nr_perc_margem; } set { v_nr_perc_margem = value; } }
        public decimal ValorFreteNacionalInternacional { get { return v_vlr_frete_nacional_internacional; } set { v_vlr_frete_nacional_internacional = value; } }

        #endregion
        #region Construtores

        /// <summary>
        /// Takes no arguments, so an order built here holds only starting values until its
        /// properties are filled.
        /// </summary>
        public clsPedidoVenda()
            : base()
        {
            // The document type code starts at int.MinValue and its description at string.Empty,
            // so both read as unset together.
            v_cd_tipo_documento = int.MinValue;
            v_ds_tipo_documento = string.Empty;
            this.v_vlr_previsao_icms = Decimal.MinValue;
            v_vlr_previsao_ipi = Decimal.MinValue;
            v_vlr_previsao_icms_st = Decimal.MinValue;
            v_vlr_previsao_pis = Decimal.MinValue;
            v_nr_perc_desconto_ate_vencimento = Decimal.MinValue;
            v_vlr_previsao_cofins = Decimal.MinValue;
            v_vlr_previsao_fundo_pobreza = Decimal.MinValue;
            v_cd_telefone = int.MinValue;
            v_cd_pessoa = int.MinValue;
            lp = string.Empty;
            v_ds_prazo_enrega = string.Empty;
            // The name fields set here replace any names set by base(), so code reading
            // c_pr_inclui, c_pr_altera or c_pr_seleciona on this object gets these texts.
            c_pr_inclui = "pr_segmento_terceirista_pedido_venda_inclui";
            c_pr_altera = "pr_segmento_terceirista_pedido_venda_altera";
            c_pr_inclui_reserva = "pr_reserva_expedicao_inclui";
            c_pr_altera_pre_faturamento = "pr_segmento_terceirista_pedido_venda_atualiza_pre_faturamento";
            c_pr_seleciona = "pr_segmento_terceirista_pedido_venda_seleciona";
            c_pr_seleciona_paginada_aplicativo = "pr_pedido_venda_seleciona_paginada_aplicativo";
            c_pr_seleciona_paginada = "pr_segmento_terceirista_pedido_venda_seleciona_paginada";
            c_pr_seleciona_ajustado = "pr_segmento_terceirista_pedido_venda_seleciona_ajustado_PCP";
            c_pr_altera_pdv = "pr_segmento_Distribuicao_pedido_venda_pdv_altera";
            c_pr_recarrega_produto_premio_promocao = "pr_recarrega_produto_premio_promocao";
            c_pr_pedido_venda_consulta_plano_recebimento = "pr_pedido_venda_consulta_plano_recebimento";
            c_pr_pedido_venda_consulta_plano_entrega = "pr_pedido_venda_consulta_plano_entrega";
            c_pr_pedido_venda_consulta_programa_milha = "pr_pedido_venda_consulta_programa_milha";
            c_pr_pedido_venda_consulta_tabela_seletiva = "pr_pedido_venda_consulta_tabela_seletiva";
            c_pr_altera_status_meli = "pr_segmento_terceirista_atualiza_status_pedido_venda_Meli";
            c_pr_pesquisa_pedido_di = "pr_segmento_terceirista_pesquisa_pedido_di";
            c_pr_pesquisa_produtos_remessa = "pr_segmento_terceirista_pesquisa_produtos_remessa";
            c_pr_altera_impressao = "pr_segmento_terceirista_atualiza_impresso_pedido_venda";
            // c_pr_inclui_reserva and these picking_wms names carry no segment prefix, unlike most
            // names in this list.
            this.c_pr_altera_preco_fixo_produto_pedido_venda = "pr_segmento_terceirista_atualiza_preco_fixo_produto";
            this.c_pr_inclui_reserva_picking_wms = "pr_reserva_expedicao_inclui_picking_wms";
            this.c_pr_inclui_reserva_picking_wms_sem_endereco = "pr_reserva_expedicao_inclui_picking_wms_sem_endereco";
            // Each new order gets its own empty DataTable and DataSet instances here, so two
            // orders share a table only if a setter makes them.
            v_dt_despesas_importacao = new DataTable();
            v_ds_clientes_produtos_faturamento = new DataSet();
            v_dt_importacao = new DataTable();
            v_dt_calculo_importacao = new DataTable();
            v_nr_volume_quantidade = int.MinValue;
            v_cd_volume_embalagem = int.MinValue;
            // Flags are set to false explicitly; that equals their default, so these lines do not
            // change the starting state.
            v_fg_item_pendente = false;
            v_fg_pedido_terceirizacao = false;
            v_nr_nota_fiscal_logistica = string.Empty;
            v_fg_liberado = false;
            v_fg_erro_separacao = false;
            v_ind_replicado = int.MinValue;
            v_cd_pedido_venda_replicado = int.MinValue;
            v_ind_pre_faturamento = int.MinValue;
            v_tb_notas_retorno_mercadoria = new DataTable();
            v_fg_pedido_pdv = false;
            v_fg_partilha = false;
            v_ind_tipo_desconto = int.MinValue;
            v_nr_codigo_aprovacao_cartao = string.Empty;
            v_nr_cpf_pv = string.Empty;
            v_nr_cnpj_pv = string.Empty;
            v_nr_codigo_tid = string.Empty;
            v_nr_nsu = string.Empty;
            v_ind_tipo_loja = Int32.MinValue;
            // The boleto discount value and percent both start at Decimal.MinValue.
            v_vlr_desconto_boleto = Decimal.MinValue;
            v_nr_perc_desconto_boleto = Decimal.MinValue;
            v_fg_pedido_venda_nfc = false;
            v_nr_cpf_consumidor = string.Empty;
            v_vlr_despesas = Decimal.MinValue;
            v_fg_teleatendimento = false;
            lq = Int32.MinValue;
            v_fg_tem_presente = false;
            v_cd_endereco_presente = Int32.MinValue;
            v_cd_telefone_presente = Int32.MinValue;
            v_ds_contatoPresente = string.Empty;
            v_ds_mensagem = string.Empty;
            v_endereco_presente = new clsEndereco();
            v_telefone_presente = new clsTelefone();
            v_ind_destinacao = Int32.MinValue;
            v_vlr_desconto_faixa = Decimal.MinValue;
            v_cd_plataforma_integracao = Int32.MinValue;
            v_cd_pedido_venda_site = string.Empty;
            v_ind_modo_lancamento_financeiro = Int32.MinValue;
            v_ind_tipo_logistica = Int32.MinValue;
            v_ind_status_pedido_MLB = Int32.MinValue;
            v_fg_impresso = false;
            v_fg_expedicao_parcial = false;
            v_fg_reserva_pre_picking = false;
            v_fg_pre_picking = false;
            // The referencia strings start as string.Empty, not null.
            v_nr_referencia = string.Empty;
            v_nr_chave_referenciada = string.Empty;
            v_fg_feira = false;
            v_ind_impressao_feira = Int32.MinValue;
            v_fg_pedido_venda_troca = false;
            v_fg_pedido_venda_encerra_expedicao = false;

            // From here on, amounts start at Decimal.MinValue and codes at Int32.MinValue, the
            // same starting values used throughout this constructor.
            this.v_vlr_credito_utilizado = Decimal.MinValue;
            this.v_cd_motivo_retorno_pv = Int32.MinValue;
            this.v_vlr_lucro_percentual = Decimal.MinValue;
            this.v_vlr_dolar_simulacao_cotacao = Decimal.MinValue;
            this.v_vlr_lucro_reais = Decimal.MinValue;
            this.v_vlr_frete_simulacao_cotacao = Decimal.MinValue;
            this.v_vlr_despesas_aduaneiras_simulacao_cotacao = Decimal.MinValue;
            this.v_vlr_margem_simulacao_cotacao = Decimal.MinValue;
            this.v_vlr_siscomex_simulacao_cotacao = Decimal.MinValue;
            v_fg_permite_nfce = false;
            this.v_cd_tipo_pedido_venda = Int32.MinValue;
            this.v_nr_DI = string.Empty;
            this.v_nr_perc_venda = Decimal.MinValue;
            this.v_vlr_total_ii = Decimal.MinValue;
            this.v_vlr_total_taxa_armazenagem = Decimal.MinValue;
            this.v_ds_pais_origem = string.Empty;
            this.v_ds_responsavel = string.Empty;
            this.v_ds_prescritor = string.Empty;
            this.v_vlr_despachante = Decimal.MinValue;
            this.v_vlr_corretagem = Decimal.MinValue;
            this.v_vlr_cool_box = Decimal.MinValue;
            this.v_ds_paciente = string.Empty;
            this.v_nr_perc_margem = Decimal.MinValue;
            this.v_vlr_frete_nacional_internacional = Decimal.MinValue;

        }

        #endregion




    }
}
