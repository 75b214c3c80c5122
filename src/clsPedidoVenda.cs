/*
 * Holds one sales order in memory and moves it to and from the database through stored procedures
 * whose names sit in the c_pr_* fields. The constructor fills six of those names, creates the item
 * list and four tables, and then resets the scalar fields to "not informed" values through the
 * virtual InicializaVariaveis. Inserir and Alterar turn the header, each item and the
 * billing-condition table into one XML string with GerarXml and send it together with the user
 * code. Carregar runs the selection procedure and refills the header fields and the item list from
 * the first two result tables. PesquisarProd runs the same selection procedure with filters and
 * returns the raw DataSet without touching the object.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Xml;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    /// <summary>
    /// Pedido de venda: base dos pedidos dos segmentos. Grava, altera e carrega pelas procedures
    /// c_pr_*, que cada segmento troca no seu construtor.
    /// </summary>
    [Serializable]
    public class clsPedidoVenda : clsBase, Interfaces.IclsPedidoVenda
    {
        #region Enumeradores

        /// <summary>
        /// Status as stored in ind_status_pedido_venda. GerarXml sends it as its integer, so
        /// Faturado becomes 3. Carregar casts the loaded integer back, so a stored value with no
        /// member here, for example 4, is held as an unnamed enum value without any error.
        /// </summary>
        public enum eStatusPedidoVenda
        {
            /// <summary>
            /// Nulo is int.MinValue, the same "not informed" value the integer fields use, and it
            /// is the status InicializaVariaveis sets.
            /// </summary>
            Nulo = int.MinValue,
            TODOS = 0,
            Analise = 1,
            DisponivelExpedicao = 2,
            Faturado = 3
        }

        /// <summary>
        /// This enum and the four after it that have no other members declare only Nulo. Casting
        /// any other integer to them gives an unnamed value rather than an exception.
        /// </summary>
        public enum eStatusFinanceiroPedidoVenda
        {
            Nulo = int.MinValue
        }

        public enum eStatusTransportePedidoVenda
        {
            Nulo = int.MinValue
        }

        public enum eStatusOrcamento
        {
            Nulo = int.MinValue
        }

        public enum eEcommerce
        {
            Nulo = int.MinValue
        }

        public enum eTipoVenda
        {
            Nulo = int.MinValue
        }

        /// <summary>
        /// Dollar rate chosen for billing. GerarXml writes Cliente, Especial and Medio as 1, 2 and
        /// 3, and Nulo as int.MinValue.
        /// </summary>
        public enum eDolar
        {
            Cliente = 1,
            Especial = 2,
            Medio = 3,
            Nulo = int.MinValue
        }

        #endregion

        #region Procedures

        /// <summary>
        /// Procedure names that Inserir, Alterar, Carregar and PesquisarProd run. The constructor
        /// assigns six of them, and the others stay null unless something else sets them.
        /// </summary>
        protected string c_pr_inclui;
        protected string c_pr_altera;
        protected string c_pr_seleciona;
        protected string c_pr_seleciona_paginada;
        protected string c_pr_seleciona_ajustado;
        protected string c_pr_inclui_reserva;
        protected string c_pr_altera_pre_faturamento;
        protected string c_pr_altera_preco_fixo_produto_pedido_venda;
        protected string c_pr_inclui_reserva_picking_wms;
        protected string c_pr_inclui_reserva_picking_wms_sem_endereco;
        protected string c_pr_consulta_expedicao_pedido_venda;
        protected string c_pr_pedido_venda_altera_packing;
        protected string c_pr_pedido_venda_consulta_PCP;
        protected string c_pr_pedido_venda_envia_PCP;
        protected string c_pr_segmento_tinta_pedido_venda_gera_necessidade_compra;
        protected string c_pr_historico_seleciona;

        #endregion

        #region Campos

        /// <summary>
        /// Items of the order. GerarXml casts every element to Interfaces.IclsPedidoVendaProduto
        /// and Carregar fills it with clsPedidoVendaProduto, so an element of another type makes
        /// GerarXml throw InvalidCastException. Both methods use the list directly, so it must not
        /// be null when they run.
        /// </summary>
        protected ArrayList v_pedido_venda_produto;
        /// <summary>
        /// When non-null, GerarXml writes each row of this table into the XML. When null, that
        /// block is skipped.
        /// </summary>
        protected DataTable v_tb_condicao_faturamento;
        protected DataTable v_tb_condicao_faturamento_parcela;
        protected DataTable v_tb_embalagem;
        protected DataTable v_dt_promocao;
        protected DataTable v_dt_promocao_premio;
        protected DataTable v_dtEvento;
        protected DataTable v_tb_plano_recebimento_exportacao;
        protected DataTable v_dt_categoria;
        /// <summary>
        /// Integer codes use int.MinValue, decimals decimal.MinValue and dates DateTime.MinValue as
        /// their "not informed" value. For example, a fresh order reads CodigoCliente as
        /// -2147483648 until it is set or loaded.
        /// </summary>
        protected int v_cd_pedido_venda;
        protected int v_cd_cliente;
        protected int v_cd_fornecedor;
        protected int v_cd_endereco_cliente;
        protected int v_cd_endereco_entrega;
        protected int v_cd_endereco_compra;
        protected DateTime v_dt_entrega;
        protected DateTime v_dt_inclusao;
        protected int v_nr_dias_entrega;
        protected int v_cd_cliente_paciente;
        protected int v_cd_cliente_hospital;
        protected int v_cd_endereco_hospital;
        protected int v_cd_contato_hospital;
        protected int v_cd_telefone_contato_hospital;
        protected int v_cd_inventario_destino;
        protected int v_ind_cliente_faturamento;
        protected int v_ind_tipo_desconto_cliente;
        protected int v_cd_executivo_conta;
        protected string v_ds_executivo_conta;
        protected int v_cd_condicao_faturamento;
        protected string v_ds_condicao_faturamento;
        protected int v_cd_usuario_alteracao;
        protected int v_cd_usuario_inclusao;
        protected eDolar v_ind_dolar_faturamento;
        protected decimal v_vlr_dolar_faturamento;
        protected decimal v_vlr_encargos_cliente;
        protected decimal v_vlr_markup_venda;
        protected decimal v_nr_perc_markup_venda;
        protected string v_ds_obs_executivo;
        protected string v_ds_obs_comerciais;
        protected string v_ds_obs_producao;
        protected eStatusPedidoVenda v_ind_status_pedido_venda;
        protected decimal v_vlr_comissao;
        protected decimal v_nr_perc_comissao_supervisor_imediato;
        protected decimal v_vlr_total;
        protected decimal v_vlr_total_faturamento_real;
        protected decimal v_vlr_bonificado_faixa;
        protected decimal v_vlr_pago_antecipado;
        protected decimal v_vlr_antecipado_nf;
        protected decimal v_vlr_net;
        protected decimal v_vlr_IPI;
        protected decimal v_vlr_frete;
        protected decimal v_vlr_despesas;
        protected string v_ds_aplicacao;
        protected string v_ds_razao_social_cliente;
        protected string v_ds_nome_fantasia_cliente;
        protected string v_nr_ordem_compra;
        protected decimal v_nr_quantidade_nota_fiscal;
        protected int v_cd_unidade_medida_nota_fiscal;
        protected decimal v_nr_peso_bruto_nota_fiscal;
        protected decimal v_nr_peso_liquido_nota_fiscal;
        protected bool v_fg_liberado;
        protected bool v_fg_liberado_comercial;
        protected bool v_fg_liberado_financeiro;
        protected bool v_fg_liberado_assinatura;
        protected bool v_fg_laudo;
        protected bool v_fg_meia_nota;
        protected int v_cd_produto_comissao;
        protected int v_ind_replicado;
        protected int v_cd_pedido_venda_replicado;
        protected int v_cd_inventario;
        protected int v_cd_centro_custo_pdv;
        protected int v_cd_empresa_admin;
        protected string v_ds_empresa_destino;
        protected int v_cd_modelo_comercial;
        protected string v_nr_codigo_modelo_comercial;
        protected string v_ds_modelo_comercial;
        protected int v_cd_tipo_cliente_modelo_comercial;
        protected string v_ds_tipo_cliente_modelo_comercial;
        protected decimal v_nr_perc_desconto_padrao_modelo_comercial;
        protected bool v_fg_primeira_venda;
        protected bool v_fg_inclui_produto_padrao_primeira_venda;
        protected int v_cd_primeiro_pedido_venda;
        protected int v_nr_quantidade_pedido_realizado_dia;
        protected int v_nr_quantidade_maxima_pedido_venda_por_dia;
        protected int v_nr_quantidade_minima_pontos_por_dia;
        protected int v_nr_quantidade_maxima_pontos_por_dia;
        protected int v_cd_cliente_indicou_novo_cliente;
        protected int v_nr_quantidade_total_ponto_concedido_cliente_pv;
        protected int v_nr_quantidade_total_ponto_concedido_cliente_indicou;
        protected int v_nr_quantidade_maxima_itens_por_dia;
        protected int v_nr_quantidade_minima_itens_por_dia;
        protected int v_cd_plano_recebimento;
        protected string v_ds_plano_recebimento;
        protected decimal v_vlr_desconto_avista;
        protected int v_cd_politica_entrega;
        protected string v_ds_politica_entrega;
        protected bool v_fg_pedido_nao_finalizado;
        protected int v_cd_promocao;
        protected bool v_fg_concessao_ponto;
        protected int v_ind_tipo_pedido_venda;
        protected eTipoVenda v_ind_tipo_venda;
        protected string v_ds_razao_social_transportadora;
        protected int v_cd_transportadora_redespacho;
        protected string v_ds_razao_social_transportadora_redespacho;
        protected bool v_fg_orcamento;
        protected eStatusOrcamento v_ind_aprovacao_orcamento;
        /// <summary>
        /// Typed as object rather than bool, and it starts as null instead of false like the other
        /// fg_ fields.
        /// </summary>
        protected object v_fg_pedido_amostra;
        protected decimal v_vlr_desconto_boleto;
        protected decimal v_nr_perc_desconto_boleto;
        protected int v_cd_orcamento;
        protected bool v_fg_pedido_servico;
        protected bool v_fg_pedido_venda_nfc;
        protected string v_nr_cpf_consumidor;
        protected bool v_fg_teleatendimento;
        protected bool v_fg_intercompany;
        protected bool v_fg_excecao_faturamento_automatico;
        protected string v_nr_referencia;
        protected string v_nr_chave_referenciada;
        /// <summary>
        /// Unlike the other fg_ fields this one is an int. It starts at int.MinValue, and GerarXml
        /// writes it as that int.
        /// </summary>
        protected int v_fg_ecommerce;
        protected eEcommerce v_ind_origem_pedido_ecommerce;
        protected decimal v_vlr_desconto_produto_reais;
        protected int v_ind_incoterms;
        protected decimal v_nr_quantidade_container;
        protected int v_ind_indexado;
        protected int v_cd_banco;
        protected int v_cd_cliente_entrega;
        protected int v_cd_pessoa_entrega;
        protected int v_cd_telefone_entrega;
        protected string v_ds_instrucoes_embarque;
        protected decimal v_nr_peso_limite;
        protected DateTime v_dt_limite_porto;
        protected int v_cd_obra;
        protected string v_nr_entrega;
        protected string v_nr_validade;
        protected int v_cd_orcamento_observacao;
        protected int v_ind_meta_venda;
        protected int v_cd_proposta_comercial;
        protected string v_ds_cno;
        protected decimal v_nr_perc_desconto_pedido;
        protected string lp;
        protected int lq;

        #endregion

        #region Propriedades

        /// <summary>
        /// The properties read and write the fields directly with no checks. A getter returns the
        /// sentinel for a value never set, and a setter can store null in the reference-typed
        /// fields.
        /// </summary>
        public ArrayList PedidoVendaProduto { get { return v_pedido_venda_produto; } set { v_pedido_venda_produto = value; } }
        public int CodigoPedidoVenda { get { return v_cd_pedido_venda; } set { v_cd_pedido_venda = value; } }
        public int CodigoCliente { get { return v_cd_cliente; } set { v_cd_cliente = value; } }
        public int CodigoEnderecoCliente { get { return v_cd_endereco_cliente; } set { v_cd_endereco_cliente = value; } }
        public int CodigoEnderecoEntrega { get { return v_cd_endereco_entrega; } set { v_cd_endereco_entrega = value; } }
        public int CodigoEnderecoCompra { get { return v_cd_endereco_compra; } set { v_cd_endereco_compra = value; } }
        public DateTime DataEntrega { get { return v_dt_entrega; } set { v_dt_entrega = value; } }
        public int CodigoExecutivoConta { get { return v_cd_executivo_conta; } set { v_cd_executivo_conta = value; } }
        public int CodigoCondicaoFaturamento { get { return v_cd_condicao_faturamento; } set { v_cd_condicao_faturamento = value; } }
        public eDolar DolarFaturamento { get { return v_ind_dolar_faturamento; } set { v_ind_dolar_faturamento = value; } }
        public decimal ValorDolarFaturamento { get { return v_vlr_dolar_faturamento; } set { v_vlr_dolar_faturamento = value; } }
        public decimal ValorEncargosCliente { get { return v_vlr_encargos_cliente; } set { v_vlr_encargos_cliente = value; } }
        public string ObservacaoExecutivo { get { return v_ds_obs_executivo; } set { v_ds_obs_executivo = value; } }
        public string ObservacaoComercial { get { return v_ds_obs_comerciais; } set { v_ds_obs_comerciais = value; } }
        public eStatusPedidoVenda StatusPedidoVenda { get { return v_ind_status_pedido_venda; } set { v_ind_status_pedido_venda = value; } }
        public decimal ValorComissao { get { return v_vlr_comissao; } set { v_vlr_comissao = value; } }
        public decimal ValorTotal { get { return v_vlr_total; } set { v_vlr_total = value; } }
        public decimal ValorIPI { get { return v_vlr_IPI; } set { v_vlr_IPI = value; } }
        public decimal ValorFrete { get { return v_vlr_frete; } set { v_vlr_frete = value; } }
        public string RazaoSocialCliente { get { return v_ds_razao_social_cliente; } set { v_ds_razao_social_cliente = value; } }
        public string NomeFantasiaCliente { get { return v_ds_nome_fantasia_cliente; } set { v_ds_nome_fantasia_cliente = value; } }
        public string OrdemCompra { get { return v_nr_ordem_compra; } set { v_nr_ordem_compra = value; } }
        public bool Liberado { get { return v_fg_liberado; } set { v_fg_liberado = value; } }
        public int CodigoCentroCustoPdv { get { return v_cd_centro_custo_pdv; } set { v_cd_centro_custo_pdv = value; } }
        /// <summary>
        /// Setting this to null makes GerarXml leave out the dados_condicao_faturamento element. A
        /// table set here needs the columns cd_tipo_documento, cd_condicao_faturamento and
        /// vlr_condicao_faturamento.
        /// </summary>
        public DataTable CondicoesFaturamento { get { return v_tb_condicao_faturamento; } set { v_tb_condicao_faturamento = value; } }
        /// <summary>
        /// An int, not a bool. It is written to the XML as fg_ecommerce but is not read back by
        /// Carregar.
        /// </summary>
        public int Ecommerce { get { return v_fg_ecommerce; } set { v_fg_ecommerce = value; } }
        public bool Intercompany { get { return v_fg_intercompany; } set { v_fg_intercompany = value; } }
        public string DescricaoPoliticaEntrega { get { return v_ds_politica_entrega; } set { v_ds_politica_entrega = value; } }
        public decimal DescontoPadraoModeloComercial { get { return v_nr_perc_desconto_padrao_modelo_comercial; } set { v_nr_perc_desconto_padrao_modelo_comercial = value; } }
        public decimal DescontoAVista { get { return v_vlr_desconto_avista; } set { v_vlr_desconto_avista = value; } }
        public int TipoPedido { get { return v_ind_tipo_pedido_venda; } set { v_ind_tipo_pedido_venda = value; } }

        #endregion

        #region Construtor

        public clsPedidoVenda()
        {
            // A derived constructor body runs after this one, so any name it assigns replaces the
            // value set here before any method of the object is called.
            c_pr_inclui = "pr_pedido_venda_inclui";
            c_pr_altera = "pr_pedido_venda_altera";
            c_pr_seleciona = "pr_pedido_venda_seleciona";
            c_pr_seleciona_paginada = "pr_pedido_venda_seleciona_paginada";
            c_pr_consulta_expedicao_pedido_venda = "pr_consulta_expedicao_pedido_venda";
            c_pr_pedido_venda_altera_packing = "pr_pedido_venda_altera_packing";

            // The item list and these four tables are created before InicializaVariaveis, which
            // does not touch them. The billing-condition, parcel, packaging and export-plan tables
            // stay null.
            v_pedido_venda_produto = new ArrayList();
            v_dt_promocao = new DataTable();
            v_dt_promocao_premio = new DataTable();
            v_dtEvento = new DataTable();
            v_dt_categoria = new DataTable();

            // This virtual call is made from the base constructor, so an override in a derived
            // class runs before that class's own constructor body has executed.
            InicializaVariaveis();
        }

        /// <summary>
        /// Valores "não informado" (MinValue, vazio) dos campos do pedido.
        /// </summary>
        protected virtual void InicializaVariaveis()
        {
            // Carregar does not call this method. A reused object keeps these starting values, or
            // earlier ones, in every field the load does not read.
            v_cd_pedido_venda = int.MinValue;
            v_cd_cliente = int.MinValue;
            v_cd_fornecedor = int.MinValue;
            v_cd_endereco_cliente = int.MinValue;
            v_cd_endereco_entrega = int.MinValue;
            v_cd_endereco_compra = int.MinValue;
            v_dt_entrega = DateTime.MinValue;
            v_dt_inclusao = DateTime.MinValue;
            v_nr_dias_entrega = int.MinValue;
            v_cd_cliente_paciente = int.MinValue;
            v_cd_cliente_hospital = int.MinValue;
            v_cd_endereco_hospital = int.MinValue;
            v_cd_contato_hospital = int.MinValue;
            v_cd_telefone_contato_hospital = int.MinValue;
            v_cd_inventario_destino = int.MinValue;
            v_ind_cliente_faturamento = int.MinValue;
            v_ind_tipo_desconto_cliente = int.MinValue;
            v_cd_executivo_conta = int.MinValue;
            v_ds_executivo_conta = string.Empty;
            v_cd_condicao_faturamento = int.MinValue;
            v_ds_condicao_faturamento = string.Empty;
            v_cd_usuario_alteracao = int.MinValue;
            v_cd_usuario_inclusao = int.MinValue;
            v_ind_dolar_faturamento = eDolar.Nulo;
            v_vlr_dolar_faturamento = decimal.MinValue;
            v_vlr_encargos_cliente = decimal.MinValue;
            v_vlr_markup_venda = decimal.MinValue;
            v_nr_perc_markup_venda = decimal.MinValue;
            v_ds_obs_executivo = string.Empty;
            v_ds_obs_comerciais = string.Empty;
            v_ds_obs_producao = string.Empty;
            v_ind_status_pedido_venda = eStatusPedidoVenda.Nulo;
            v_vlr_comissao = decimal.MinValue;
            v_nr_perc_comissao_supervisor_imediato = decimal.MinValue;
            v_vlr_total = decimal.MinValue;
            v_vlr_total_faturamento_real = decimal.MinValue;
            v_vlr_bonificado_faixa = decimal.MinValue;
            v_vlr_pago_antecipado = decimal.MinValue;
            v_vlr_antecipado_nf = decimal.MinValue;
            v_vlr_net = decimal.MinValue;
            v_vlr_IPI = decimal.MinValue;
            v_vlr_frete = decimal.MinValue;
            v_vlr_despesas = decimal.MinValue;
            v_ds_aplicacao = string.Empty;
            v_ds_razao_social_cliente = string.Empty;
            v_ds_nome_fantasia_cliente = string.Empty;
            v_nr_ordem_compra = string.Empty;
            v_nr_quantidade_nota_fiscal = decimal.MinValue;
            v_cd_unidade_medida_nota_fiscal = int.MinValue;
            v_nr_peso_bruto_nota_fiscal = decimal.MinValue;
            v_nr_peso_liquido_nota_fiscal = decimal.MinValue;
            v_fg_liberado = false;
            v_fg_liberado_comercial = false;
            v_fg_liberado_financeiro = false;
            v_fg_liberado_assinatura = false;
            v_fg_laudo = false;
            v_fg_meia_nota = false;
            v_cd_produto_comissao = int.MinValue;
            v_ind_replicado = int.MinValue;
            v_cd_pedido_venda_replicado = int.MinValue;
            v_cd_inventario = int.MinValue;
            v_cd_centro_custo_pdv = int.MinValue;
            v_cd_empresa_admin = int.MinValue;
            v_ds_empresa_destino = string.Empty;
            v_cd_modelo_comercial = int.MinValue;
            v_nr_codigo_modelo_comercial = string.Empty;
            v_ds_modelo_comercial = string.Empty;
            v_cd_tipo_cliente_modelo_comercial = int.MinValue;
            v_ds_tipo_cliente_modelo_comercial = string.Empty;
            v_nr_perc_desconto_padrao_modelo_comercial = decimal.MinValue;
            v_fg_primeira_venda = false;
            v_fg_inclui_produto_padrao_primeira_venda = false;
            v_cd_primeiro_pedido_venda = int.MinValue;
            v_nr_quantidade_pedido_realizado_dia = int.MinValue;
            v_nr_quantidade_maxima_pedido_venda_por_dia = int.MinValue;
            v_nr_quantidade_minima_pontos_por_dia = int.MinValue;
            v_nr_quantidade_maxima_pontos_por_dia = int.MinValue;
            v_cd_cliente_indicou_novo_cliente = int.MinValue;
            v_nr_quantidade_total_ponto_concedido_cliente_pv = int.MinValue;
            v_nr_quantidade_total_ponto_concedido_cliente_indicou = int.MinValue;
            v_nr_quantidade_maxima_itens_por_dia = int.MinValue;
            v_nr_quantidade_minima_itens_por_dia = int.MinValue;
            v_cd_plano_recebimento = int.MinValue;
            v_ds_plano_recebimento = string.Empty;
            v_vlr_desconto_avista = decimal.MinValue;
            v_cd_politica_entrega = int.MinValue;
            v_ds_politica_entrega = string.Empty;
            v_fg_pedido_nao_finalizado = false;
            v_cd_promocao = int.MinValue;
            v_fg_concessao_ponto = false;
            v_ind_tipo_pedido_venda = int.MinValue;
            v_ind_tipo_venda = eTipoVenda.Nulo;
            v_ds_razao_social_transportadora = string.Empty;
            v_cd_transportadora_redespacho = int.MinValue;
            v_ds_razao_social_transportadora_redespacho = string.Empty;
            v_fg_orcamento = false;
            v_ind_aprovacao_orcamento = eStatusOrcamento.Nulo;
            v_fg_pedido_amostra = null;
            v_vlr_desconto_boleto = decimal.MinValue;
            v_nr_perc_desconto_boleto = decimal.MinValue;
            v_cd_orcamento = int.MinValue;
            v_fg_pedido_servico = false;
            v_fg_pedido_venda_nfc = false;
            v_nr_cpf_consumidor = string.Empty;
            v_fg_teleatendimento = false;
            v_fg_intercompany = false;
            v_fg_excecao_faturamento_automatico = false;
            v_nr_referencia = string.Empty;
            v_nr_chave_referenciada = string.Empty;
            v_fg_ecommerce = int.MinValue;
            v_ind_origem_pedido_ecommerce = eEcommerce.Nulo;
            v_vlr_desconto_produto_reais = decimal.MinValue;
            v_ind_incoterms = int.MinValue;
            v_nr_quantidade_container = decimal.MinValue;
            v_ind_indexado = int.MinValue;
            v_cd_banco = int.MinValue;
            v_cd_cliente_entrega = int.MinValue;
            v_cd_pessoa_entrega = int.MinValue;
            v_cd_telefone_entrega = int.MinValue;
            v_ds_instrucoes_embarque = string.Empty;
            v_nr_peso_limite = decimal.MinValue;
            v_dt_limite_porto = DateTime.MinValue;
            v_cd_obra = int.MinValue;
            v_nr_entrega = string.Empty;
            v_nr_validade = string.Empty;
            v_cd_orcamento_observacao = int.MinValue;
            v_ind_meta_venda = int.MinValue;
            v_cd_proposta_comercial = int.MinValue;
            v_ds_cno = string.Empty;
            v_nr_perc_desconto_pedido = decimal.MinValue;
            lp = string.Empty;
            lq = int.MinValue;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Inclui o pedido, guarda o código gerado em CodigoPedidoVenda e o devolve.
        /// </summary>
        public int Inserir(int codigoUsuario)
        {
            // The scalar returned by the insert procedure becomes the order code. If that scalar
            // is null, Convert.ToInt32 yields 0 and 0 is stored. If it is DBNull or text that is
            // not a number, the conversion throws and CodigoPedidoVenda keeps its old value.
            v_cd_pedido_venda = Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario)));
            return v_cd_pedido_venda;
        }

        public void Alterar(int codigoUsuario)
        {
            // No separate order code is passed. The code travels only inside the XML as
            // cd_pedido_venda, so CodigoPedidoVenda must already be set by Inserir, Carregar or
            // the setter before this runs.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Builds the XML in memory and returns it as a string with no XML declaration. Overrides
        /// replace the whole document layout, not just extra attributes.
        /// </summary>
        protected virtual string GerarXml()
        {
            StringWriter sw = new StringWriter();
            XmlWriter xml = new XmlTextWriter(sw);

            // The nesting is xml, then dados_pedido_venda, then dado_pedido_venda. Items and
            // billing conditions are written as children of dado_pedido_venda.
            xml.WriteStartElement("xml");
            xml.WriteStartElement("dados_pedido_venda");
            xml.WriteStartElement("dado_pedido_venda");

            // All header attributes must be written before the item loop. XmlWriter throws
            // InvalidOperationException if an attribute is written after a child element has been
            // started.
            clsUtil.EscreverAtributo(xml, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(xml, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(xml, "cd_endereco_cliente", v_cd_endereco_cliente);
            clsUtil.EscreverAtributo(xml, "cd_endereco_entrega", v_cd_endereco_entrega);
            clsUtil.EscreverAtributo(xml, "cd_endereco_compra", v_cd_endereco_compra);
            clsUtil.EscreverAtributo(xml, "dt_entrega", v_dt_entrega);
            clsUtil.EscreverAtributo(xml, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(xml, "cd_condicao_faturamento", v_cd_condicao_faturamento);
            // Enums go out as their integers. For example, eDolar.Medio is written as 3 here and
            // eStatusPedidoVenda.Analise as 1 below.
            clsUtil.EscreverAtributo(xml, "ind_dolar_faturamento", Convert.ToInt32(v_ind_dolar_faturamento));
            clsUtil.EscreverAtributo(xml, "vlr_dolar_faturamento", v_vlr_dolar_faturamento);
            clsUtil.EscreverAtributo(xml, "vlr_encargos_cliente", v_vlr_encargos_cliente);
            clsUtil.EscreverAtributo(xml, "ds_obs_executivo", v_ds_obs_executivo);
            clsUtil.EscreverAtributo(xml, "ds_obs_comerciais", v_ds_obs_comerciais);
            clsUtil.EscreverAtributo(xml, "ds_obs_producao", v_ds_obs_producao);
            clsUtil.EscreverAtributo(xml, "ind_status_pedido_venda", Convert.ToInt32(v_ind_status_pedido_venda));
            clsUtil.EscreverAtributo(xml, "vlr_comissao", v_vlr_comissao);
            clsUtil.EscreverAtributo(xml, "vlr_total", v_vlr_total);
            clsUtil.EscreverAtributo(xml, "vlr_IPI", v_vlr_IPI);
            clsUtil.EscreverAtributo(xml, "vlr_frete", v_vlr_frete);
            clsUtil.EscreverAtributo(xml, "nr_ordem_compra", v_nr_ordem_compra);
            clsUtil.EscreverAtributo(xml, "fg_liberado", v_fg_liberado);
            clsUtil.EscreverAtributo(xml, "cd_centro_custo_pdv", v_cd_centro_custo_pdv);
            clsUtil.EscreverAtributo(xml, "fg_ecommerce", v_fg_ecommerce);
            clsUtil.EscreverAtributo(xml, "fg_intercompany", v_fg_intercompany);
            clsUtil.EscreverAtributo(xml, "ds_politica_entrega", v_ds_politica_entrega);
            clsUtil.EscreverAtributo(xml, "nr_perc_desconto_padrao_modelo_comercial", v_nr_perc_desconto_padrao_modelo_comercial);
            clsUtil.EscreverAtributo(xml, "vlr_desconto_avista", v_vlr_desconto_avista);
            // ind_tipo_pedido_venda is a plain int with int.MinValue as its unset value, and it is
            // written as given.
            clsUtil.EscreverAtributo(xml, "ind_tipo_pedido_venda", v_ind_tipo_pedido_venda);

            // Each item writes its own element into the same writer. The items appear in list
            // order, after the header attributes.
            foreach (Interfaces.IclsPedidoVendaProduto item in v_pedido_venda_produto)
            {
                item.GerarXml(xml);
            }

            // The billing conditions follow the items inside dado_pedido_venda.
            if (v_tb_condicao_faturamento != null)
            {
                xml.WriteStartElement("dados_condicao_faturamento");
                foreach (DataRow dr in v_tb_condicao_faturamento.Rows)
                {
                    xml.WriteStartElement("dado_condicao_faturamento");
                    // Convert.ToInt32 and Convert.ToDecimal throw InvalidCastException on DBNull,
                    // so every row needs all three columns filled.
                    clsUtil.EscreverAtributo(xml, "cd_tipo_documento", Convert.ToInt32(dr["cd_tipo_documento"]));
                    clsUtil.EscreverAtributo(xml, "cd_condicao_faturamento", Convert.ToInt32(dr["cd_condicao_faturamento"]));
                    clsUtil.EscreverAtributo(xml, "vlr_condicao_faturamento", Convert.ToDecimal(dr["vlr_condicao_faturamento"]));
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }

            // These three calls close dado_pedido_venda, dados_pedido_venda and xml, in the
            // reverse order they were opened.
            xml.WriteEndElement();
            xml.WriteEndElement();
            xml.WriteEndElement();
            // Close flushes the pending output into sw and also closes sw. StringWriter.ToString
            // still returns the text after that.
            xml.Close();

            return sw.ToString();
        }

        /// <summary>
        /// Carrega o pedido: cabeçalho na primeira tabela, itens na segunda.
        /// </summary>
        public virtual void Carregar(int codigoPedidoVenda)
        {
            // The order code is the sixth value, the same position PesquisarProd uses for
            // codigoPedidoVenda. The five leading nulls therefore leave the other selection
            // filters empty.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, codigoPedidoVenda));
            // A code with no matching row makes Rows[0] throw IndexOutOfRangeException before any
            // field is changed. The procedure must also return a second table for the items.
            DataRow dr = ds.Tables[0].Rows[0];

            // The code is taken from the argument, not from the result row.
            v_cd_pedido_venda = codigoPedidoVenda;
            v_cd_cliente = CarregaDataRowInt(dr, "cd_cliente");
            v_cd_endereco_cliente = CarregaDataRowInt(dr, "cd_endereco_cliente");
            v_cd_endereco_entrega = CarregaDataRowInt(dr, "cd_endereco_entrega");
            v_dt_entrega = CarregaDataRowDateTime(dr, "dt_entrega");
            v_dt_inclusao = CarregaDataRowDateTime(dr, "dt_inclusao");
            v_cd_executivo_conta = CarregaDataRowInt(dr, "cd_executivo_conta");
            v_cd_condicao_faturamento = CarregaDataRowInt(dr, "cd_condicao_faturamento");
            // A stored value outside 1 to 3 becomes an unnamed eDolar value rather than an error.
            v_ind_dolar_faturamento = (eDolar)CarregaDataRowInt(dr, "ind_dolar_faturamento");
            v_vlr_dolar_faturamento = CarregaDataRowDecimal(dr, "vlr_dolar_faturamento");
            v_vlr_encargos_cliente = CarregaDataRowDecimal(dr, "vlr_encargos_cliente");
            v_ds_obs_executivo = CarregaDataRowString(dr, "ds_obs_executivo");
            v_ds_obs_comerciais = CarregaDataRowString(dr, "ds_obs_comerciais");
            v_ds_obs_producao = CarregaDataRowString(dr, "ds_obs_producao");
            v_ind_status_pedido_venda = (eStatusPedidoVenda)CarregaDataRowInt(dr, "ind_status_pedido_venda");
            v_vlr_comissao = CarregaDataRowDecimal(dr, "vlr_comissao");
            v_vlr_total = CarregaDataRowDecimal(dr, "vlr_total");
            v_vlr_frete = CarregaDataRowDecimal(dr, "vlr_frete");
            v_nr_ordem_compra = CarregaDataRowString(dr, "nr_ordem_compra");
            v_fg_liberado = CarregaDataRowBoolean(dr, "fg_liberado");
            v_cd_centro_custo_pdv = CarregaDataRowInt(dr, "cd_centro_custo_pdv");
            v_fg_intercompany = CarregaDataRowBoolean(dr, "fg_intercompany");
            v_ds_razao_social_cliente = CarregaDataRowString(dr, "ds_razao_social_cliente");
            v_ds_nome_fantasia_cliente = CarregaDataRowString(dr, "ds_nome_fantasia_cliente");
            // Fields not read here, such as cd_endereco_compra, vlr_IPI, fg_ecommerce or
            // ds_politica_entrega, keep their previous values. Saving right after a load writes
            // those previous values back.
            v_ind_tipo_pedido_venda = CarregaDataRowInt(dr, "ind_tipo_pedido_venda");

            // The list is emptied first, so loading twice does not duplicate items.
            v_pedido_venda_produto.Clear();
            foreach (DataRow item in ds.Tables[1].Rows)
            {
                // Every row of the second table becomes one item in row order, and GerarXml later
                // writes them back in that order.
                v_pedido_venda_produto.Add(new clsPedidoVendaProduto(item));
            }

            // The DataSet is released once its rows have been copied into the fields and items.
            ds.Dispose();
        }

        /// <summary>
        /// Pedidos e produtos pela procedure de seleção, sem carregar o objeto.
        /// </summary>
        public virtual DataSet PesquisarProd(int codigoCliente, int codigoExecutivoConta, eStatusPedidoVenda statusPedidoVenda, int codigoCategoriaProduto, int codigoPedidoVendaPesq, int codigoPedidoVenda)
        {
            // Returns the procedure's DataSet as is, and the caller disposes it. The status goes
            // out as its integer, so Nulo passes int.MinValue, the same "not informed" value used
            // for the integer filters.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoCliente, codigoExecutivoConta, Convert.ToInt32(statusPedidoVenda), codigoCategoriaProduto, codigoPedidoVendaPesq, codigoPedidoVenda));
        }

        #endregion
    }
}
