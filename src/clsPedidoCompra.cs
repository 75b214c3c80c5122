/*
 * Holds one purchase order in memory and moves it to and from SQL Server stored procedures through
 * SqlHelper, with every procedure name kept in a field that the constructor fills. Writes travel
 * as XML strings: GerarXml serialises the header fields plus the raw-material, product,
 * primary-order, attachment, payment-event and apportionment tables for Inserir and Alterar, while
 * the other builders feed reversal, receipt, backlog, blind-check and apportionment calls. Reads
 * go the other way: Carregar, CarregarEstorno and CarregarMovimentoEstoquePedidoCompra fill fields
 * and tables from result sets, mapping DBNull mostly to the same MinValue or empty sentinels the
 * constructor starts with. Because the builders read instance state, tables and fields must be
 * loaded or assigned before the write method that serialises them is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Xml;
using System.IO;
using System.Data;
using lormero.AcessoDados;
using lormero.Negocio.Segmento.Terceirista;
using lormero.Negocio.Interfaces;
using System.Data.SqlClient;
using clsProdutoKit = lormero.Negocio.Segmento.Autopeca.clsProdutoKit;

namespace lormero.Negocio
{
    /// <summary>
    /// Inherits v_connectionstring, MinValueToNull and the CarregaDataRow helpers from clsBase,
    /// none of which are declared here. Procedure names are protected fields instead of inline
    /// literals, so a derived class can assign other names after this constructor runs and reuse
    /// every method unchanged. The XML builders are virtual for the same kind of override.
    /// </summary>
    public class clsPedidoCompra : clsBase, IclsPedidoCompra
    {
        protected string c_pr_exclui;                                       //Procedure usada para excluir um registro no banco de dados
        protected string c_pr_cancela;                                      //Procedure usada para cancelar um registro no banco de dados
        protected string c_pr_estorno;                                      //Procedure usada para retornar o status do pedido para aberto
        protected string c_pr_inclui;                                       //Procedure usada para incluir um novo registro no banco de dados       
        protected string c_pr_altera;                                       //Procedure usada para alterar os dados de um registro no banco de dados           
        protected string c_pr_seleciona;                                    //Procedure usada para retornar um registro do banco de dados
        /// <summary>
        /// Paginated search procedure; both paginated Pesquisar overloads call it and place
        /// pageNumber before pageSize in the value list.
        /// </summary>
        protected string c_pr_seleciona_paginada;
        /// <summary>
        /// Query behind CarregarMovimentoEstoquePedidoCompra, filtered by order code and forecast
        /// date; its table 0 is the header and table 1 the items.
        /// </summary>
        protected string c_pr_movimento_pedido_compra_consulta;
        /// <summary>
        /// Write side of the receipt: ReceberPedidoCompra calls it with the document from the
        /// parameterless GerarXmlRecebimento.
        /// </summary>
        protected string c_pr_movimento_pedido_compra;
        /// <summary>
        /// Used by every PesquisaraReceber overload; the two longer overloads always send twelve
        /// values in one fixed order.
        /// </summary>
        protected string c_pr_seleciona_a_receber;
        protected string c_pr_pedido_compra_consulta_nota_entrada;          //Procedure usada para consulta as NF entrada para vincular ao pedido de compra
        protected string c_pr_pedido_compra_consulta_nota_condicao_faturamento;//Procedure usada para consulta as condicoes de certas nota fiscal para identificar a liberação para emissão da NF Laboratorio
        protected string c_pr_pedido_compra_consulta_nota_itens;            //Procedure usada para consulta os itens da NF entrada vinculados ao pedido inserido
        /// <summary>
        /// Insert procedure for the rows serialised by GerarXmlBacklog; InserirBacklog converts its
        /// scalar result to int.
        /// </summary>
        protected string c_pr_backlog_estrategico_inclui;
        /// <summary>
        /// Queried by PesquisarBacklogEstrategico with supplier, product and months-of-reserve
        /// filters.
        /// </summary>
        protected string c_pr_pedido_backlog_estrategico_seleciona;

        /// <summary>
        /// Recalculates backlog for one supplier and product over the averaging window and the
        /// out-of-window dates passed to AtualizaBackLogEstrategicoItem.
        /// </summary>
        protected string c_pr_atualiza_backlog_estrategico_item;
        /// <summary>
        /// This procedure and the one below both receive GerarXmlBackLogEstrategico output, but in
        /// opposite argument positions; the callers keep each order.
        /// </summary>
        protected string c_pr_atualiza_backlog_estrategico;
        protected string c_pr_backlog_estrategico_altera;

        protected string c_pr_estoque_movimentacao_pedido_compra_enderecamento;   //Procedure usada para selecionar os itens para o endereçamento
        protected string c_pr_estoque_movimentacao_enderecamento;   //Procedure usada para gravar o endereçamento dos itens

        /// <summary>
        /// Returns the header check in table 0 and the item tables CarregarEstorno keeps for a
        /// later EstornaPedidoCompra.
        /// </summary>
        protected string c_pr_seleciona_estorno;
        protected string c_pr_pedido_compra_nota_fiscal_vincualda_seleciona; //select

        /// <summary>
        /// EDI lookups for sales orders, entry and exit orders, and already linked sales orders;
        /// each calling method returns only the first result table.
        /// </summary>
        protected string c_pr_pedido_compra_carrega_edi;
        protected string c_pr_pedido_compra_carrega_ordem_entrada_saida_edi;
        protected string c_pr_consulta_vinculacao_pedido_venda_edi;

        /// <summary>
        /// Takes an XML string built entirely by the caller of CarregaItensPedidoCompraPrimario.
        /// </summary>
        protected string c_pr_pedido_compra_primario_seleciona;

        /// <summary>
        /// Blind-check update; ConferePedidoCompra sends it two separate XML documents around the
        /// user code.
        /// </summary>
        protected string c_pr_pedido_compra_conferencia_cega_altera;

        protected string c_pr_atualiza_item;

        protected string c_pr_pedido_compra_carrega_pedido_venda_exportacao;
        
        /// <summary>
        /// Apportionment trio: list orders, list one order's items, then confirm with the
        /// GerarXmlRateio document.
        /// </summary>
        protected string c_pr_pedido_compra_rateio_seleciona;
        protected string c_pr_pedido_compra_rateio_itens_seleciona;
        protected string c_pr_pedido_compra_rateio_confirma;
        
        protected int v_cd_pedido_compra;                                   //Atributo que representa o codigo do Pedido de Compra
        protected int v_cd_pessoa;                                          //Atributo que representa o codigo da pessoa Comparador
        protected int v_cd_fornecedor;                                      //Atributo que representa o codigo do fornecedor
        protected int v_cd_fornecedor_entrega;                              //Atributo que representa o codigo do fornecedor de entrega
        protected DateTime v_dt_pedido_compra;                              //Atributo que representa a data do pedido
        protected DataTable v_arr_materia_prima;                             //Atributo que representa as materias-primas
        protected DataTable v_arr_ingrediente;                               //Atributo que representa os ingredientes
        protected DataTable v_dt_evento_pagamento;                               //Atributo que representa os eventos de pagamento
        protected Decimal v_vlr_total_dolar;                                //Atributo que representa o total do pedido em dolar
        protected int v_cd_condicao_faturamento;                            //Atributo que representa a condicao de faturamento
        protected int v_cd_usuario_responsavel;                             //Atributo que representa o codigo do usuario responsavel
        protected string v_ds_observacoes_comerciais;                       //Atributo que representa as observacoes comerciais
        protected string v_ds_nome_responsavel;                             //Atributo que representa o nome do comprador
        protected string v_ds_nome_fornecedor;                              //Atributo que representa o nome do fornecedor
        protected DataSet v_arr_dados_estoque;                              //Atributo que seleciona os dados dos item pra movimentar o estoque
        protected DataSet v_arr_dados_estoque_produto;                              //Atributo que seleciona os dados dos item pra movimentar o estoque
        protected string v_ds_observacoes_recebimento;                      //Atributo que representa as observacoes do recebimento
        protected string v_ds_observacoes_financeiro;                       //Atributo que representa as observacoes do financeiro
        protected int v_ind_entregue;                                       //Atributo que representa se o pedido foi entregue ou nao
        protected ArrayList v_arr_itens_movimentacao;                       //Atributo que representa o array dos itens a serem movimentados
        protected Decimal v_vlr_recebimento;                                //Atributo que auxilia na movimeentacao do estoque
        protected int v_cd_endereco_entrega;                                //Atributo que auxilia na movimeentacao do estoque
        protected int v_cd_proposta_comercial;                                //Atributo que representa o codigo da proposta Comercial
        protected DateTime v_dt_inclusao;
        /// <summary>
        /// Carregar reads ind_tipo_dolar without a DBNull guard, so a null column there raises
        /// InvalidCastException instead of falling back to int.MinValue.
        /// </summary>
        protected int v_ind_tipo_dolar;
        protected decimal v_vlr_dolar;
        /// <summary>
        /// Starts at 1 rather than a sentinel, so a fresh instance is serialised with fg_aprovado 1
        /// until Aprovado or Carregar changes it.
        /// </summary>
        protected int v_fg_aprovado;
        protected decimal v_vlr_total;
        protected decimal v_vlr_ipi;
        protected decimal v_vlr_icms;
        protected decimal v_vlr_aliquota_icms;
        protected string v_ds_condicao_faturamento;
        protected int v_cd_endereco;
        protected int v_cd_operacao_fiscal_recebimento;
        /// <summary>
        /// Only the write-only Ajustado property sets this; GerarXml sends it as ind_ajustado
        /// through Convert.ToInt16, so true goes out as 1 and false as 0.
        /// </summary>
        protected bool v_ind_ajutado;
        protected string v_ds_justificativa;                                //Atributo que representa a descricao da justificativa
        protected string v_ds_usuario_cancelamento;                         //Atributo que representa o usuario que cancelou
        protected string v_dt_cancelamento;                                 //Atributo que representa a data de cancelamento
        protected int v_cd_transportadora;                                      //Atributo que representa o codigo da transportadora
        protected string v_ds_transportadora;                               //Atributo que representa a razao social da transportadora
        protected decimal v_vlr_frete;                                      //Atributo que representa o valor do frete
        protected decimal v_vlr_icmsst;                                       //Atributo que representa o valor do ICMSST
        /// <summary>
        /// Code and description are both filled by the load methods; GerarXml writes back only the
        /// code, and the description is exposed read-only.
        /// </summary>
        private int v_cd_conta_contabil;
        private string v_ds_conta_contabil;
        protected string v_ds_tot;                                          //Atributo que representa o código Tributario do Produto
        /// <summary>
        /// Sent only by the receipt XML. Carregar reads it only when the column exists and maps
        /// DBNull to 0 here, not to int.MinValue as for most codes.
        /// </summary>
        protected int v_cd_faturamento;                                     //Atributo que representa o codigo de faturamento do pedido
        /// <summary>
        /// Product lines of the order. Carregar and CarregarEstorno replace it with result table 2,
        /// and GerarXml requires every column it reads to exist on each row.
        /// </summary>
        private DataTable v_arr_produto;
        private int v_cd_pedido_venda_relacionado;
        protected int v_ind_transporte;
        protected int v_cd_telefone;
        protected DateTime v_dt_previsao_entrega;
        /// <summary>
        /// Neither backlog table is set by the constructor, so both start null; the backlog
        /// builders then emit an empty dados_backlog_estrategico element inside the root.
        /// </summary>
        protected DataTable v_arr_produto_backlog;
        protected DataTable v_arr_produto_backlog_estrategico;
        protected bool v_fg_email;
        protected string v_nr_orcamento;
        private bool v_fg_desconto;
        private decimal v_vlr_desconto;
        private int v_ind_tipo;
        protected string v_ds_nome_obra;
        protected string v_ds_end_obra;
        protected string v_nr_pedido_compra;

        protected string v_nr_codigo_remessa;
        private string v_nr_codigo_pedido_fornecedor;
        protected DateTime v_dt_envio_fornecedor;
        protected int v_cd_cliente;
        protected string v_ds_razao_social_cliente;
        protected string v_nr_referencia;
        protected int v_cd_inventario_destino;
        protected int v_cd_inventario_origem;
        protected string v_nr_nota_fiscal_ordem_saida;
        /// <summary>
        /// Filled from the retorno column of the first row returned by Cancelar or Excluir and read
        /// back through RetornoProc.
        /// </summary>
        protected int v_retorno_proc;
        protected int v_cd_dia_semana_recebimento;
        protected int v_nr_quantidade_dias_recebimento;
        protected int v_ind_situacao;
        /// <summary>
        /// Whole sales orders linked on receipt; written only when v_ind_tipo_vinculo_pedido_venda
        /// is 0, using just the cd_pedido_venda column.
        /// </summary>
        protected DataTable v_arr_pedido_venda;
        /// <summary>
        /// Per-product sales-order links; written for any link type other than 0, and only rows
        /// whose fg_selecionado reads as true go out.
        /// </summary>
        protected DataTable v_arr_pedido_venda_produto;
        /// <summary>
        /// Chooses which of the two tables above reaches the receipt XML; 0 selects whole orders,
        /// every other value the product table.
        /// </summary>
        protected int v_ind_tipo_vinculo_pedido_venda;
        protected DateTime v_dt_recebimento;
        protected DateTime v_dt_ultima_integracao;
        protected bool v_fg_fechar_pedido;
        /// <summary>
        /// Only the cd_pedido_compra column of each row is serialised, nested inside a
        /// dado_pedido_compra_primario wrapper.
        /// </summary>
        protected DataTable v_arr_pedido_compra_primario;
        protected int v_ind_pedido_compra_primario;
        /// <summary>
        /// Set by CarregarMovimentoEstoquePedidoCompra through the public properties; none of the
        /// XML builders in this class writes these two values.
        /// </summary>
        protected decimal v_vlr_pago_antecipado;
        protected int v_cd_conta_pagar_antecipado;
        protected int v_ind_frete;
        protected string v_ds_observacoes_retorno;
        protected string v_ds_observacoes_financeira;
        private int v_cd_pedido_venda_exportacao;
        private int v_cd_pedido_compra_ordem_saida_entrada_edi;
        /// <summary>
        /// Carregar replaces this with result table 4 when the procedure returns it; GerarXml reads
        /// only the ds_anexo column of each row.
        /// </summary>
        protected DataTable v_dt_anexos;
        /// <summary>
        /// Carregar takes result table 5 when present; no builder in this class writes these rows
        /// back.
        /// </summary>
        protected DataTable v_dt_chave;
        private string v_ds_responsavel_aprovacao;
        /// <summary>
        /// Both flags are written by GerarXml and loaded by Carregar with DBNull mapped to false;
        /// they are read without a column check, so the load procedure must always return both
        /// columns.
        /// </summary>
        private bool fg_validado_diretoria;
        private bool fg_movimentacao_executada;
        /// <summary>
        /// Carregar takes this from the first raw-material row, or from the first product row when
        /// there are no raw-material rows.
        /// </summary>
        protected DateTime v_dt_emissao;
        private string v_ds_placa;
        private string v_ds_nome_motorista;
        private string v_ds_rg_motorista;
        private int v_cd_DI;
        private int v_cd_centro_custo;
        /// <summary>
        /// Arrival and departure times are loaded when their columns exist; the receipt check sends
        /// its own values from a caller table instead of these fields.
        /// </summary>
        private DateTime v_dt_horario_chegada;
        private DateTime v_dt_horario_saida;
        private string v_ds_veiculo;
        /// <summary>
        /// Supplier companies for apportionment; GerarXml writes this table only once it carries a
        /// cd_financeiro_empresa column.
        /// </summary>
        protected DataTable v_dt_rateio_empresa;
        /// <summary>
        /// Items to apportion; GerarXmlRateio reads ind_tipo_item, cd_item, cd_inventario and
        /// nr_quantidade from every row.
        /// </summary>
        protected DataTable v_dt_itens_rateio;

        /// <summary>
        /// Rows must carry cd_proposta_pagamento_evento, ds_evento, nr_percentual, vlr_evento and
        /// dt_previsao; GerarXml converts all five without DBNull guards.
        /// </summary>
        public DataTable dtEventoPagamento
        {
            get
            {
                return this.v_dt_evento_pagamento;
            }
            set
            {
                this.v_dt_evento_pagamento = value;
            }
        }
        /// <summary>
        /// Replacing this table changes the attachment list that the next Inserir or Alterar sends.
        /// </summary>
        public DataTable Anexos
        {
            get
            {
                return this.v_dt_anexos;
            }
            set
            {
                this.v_dt_anexos = value;
            }
        }
        public int CodigoEnderecoEntrega
        {
            get
            {
                return this.v_cd_endereco_entrega;
            }
            set
            {
                this.v_cd_endereco_entrega = value;
            }
        }
        public int CodigoProposta
        {
            get
            {
                return this.v_cd_proposta_comercial;
            }
            set
            {
                this.v_cd_proposta_comercial = value;
            }
        }
        public DataTable Chaves
        {
            get
            {
                return this.v_dt_chave;
            }
            set
            {
                this.v_dt_chave = value;
            }
        }
        public string ResponsavelAprovacao
        {
            get
            {
                return this.v_ds_responsavel_aprovacao;
            }
            set
            {
                this.v_ds_responsavel_aprovacao = value;
            }
        }
        public string Placa
        {
            get
            {
                return this.v_ds_placa;
            }
            set
            {
                this.v_ds_placa = value;
            }
        }
        public string NomeMotorista
        {
            get
            {
                return this.v_ds_nome_motorista;
            }
            set
            {
                this.v_ds_nome_motorista = value;
            }
        }
        public string RGMotorista
        {
            get
            {
                return this.v_ds_rg_motorista;
            }
            set
            {
                this.v_ds_rg_motorista = value;
            }
        }
        public int CodigoPedidoCompraOrdemSaidaEntradaEDI
        {
            get
            {
                return this.v_cd_pedido_compra_ordem_saida_entrada_edi;
            }
            set
            {
                this.v_cd_pedido_compra_ordem_saida_entrada_edi = value;
            }
        }

        /// <summary>
        /// Loaded by CarregarMovimentoEstoquePedidoCompra; no method in this class sends it to the
        /// database.
        /// </summary>
        public decimal ValorPagoAntecipado
        {
            get
            {
                return this.v_vlr_pago_antecipado;
            }
            set
            {
                this.v_vlr_pago_antecipado = value;
            }
        }
        public int CodigoContaPagarAntecipado
        {
            get
            {
                return this.v_cd_conta_pagar_antecipado;
            }
            set
            {
                this.v_cd_conta_pagar_antecipado = value;
            }
        }

        public bool FecharPedido
        {
            get
            {
                return this.v_fg_fechar_pedido;
            }
            set
            {
                this.v_fg_fechar_pedido = value;
            }
        }

        public DateTime DataUltimaIntegracaoEDI
        {
            get
            {
                return this.v_dt_ultima_integracao;
            }
            set
            {
                this.v_dt_ultima_integracao = value;
            }
        }
        

        public DateTime EnvioFornecedor
        {
            get
            {
                return this.v_dt_envio_fornecedor;
            }
            set
            {
                this.v_dt_envio_fornecedor = value;
            }
        }

        public string Remessa
        {
            get
            {
                return this.v_nr_codigo_remessa;
            }
            set
            {
                this.v_nr_codigo_remessa = value;
            }
        }

        public string CodigoPedidoFornecedor
        {
            get
            {
                return this.v_nr_codigo_pedido_fornecedor;
            }
            set
            {
                this.v_nr_codigo_pedido_fornecedor = value;
            }
        }
        /// <summary>
        /// Serialised as ind_tipo; Carregar maps a DBNull column to int.MinValue.
        /// </summary>
        public int Tipo
        {
            get
            {
                return this.v_ind_tipo;
            }
            set
            {
                this.v_ind_tipo = value;
            }
        }
        public string NumeroPedidoCompra
        {
            get
            {
                return this.v_nr_pedido_compra;
            }
            set
            {
                this.v_nr_pedido_compra = value;
            }
        }
        public decimal ValorDesconto
        {
            get
            {
                return this.v_vlr_desconto;
            }
            set
            {
                this.v_vlr_desconto = value;
            }
        }
        public bool Desconto
        {
            get
            {
                return this.v_fg_desconto;
            }
            set
            {
                this.v_fg_desconto = value;
            }
        }

        public bool enviaEmail
        {
            get
            {
                return this.v_fg_email;
            }
            set
            {
                this.v_fg_email = value;
            }
        }
        public DataTable ProdutoBacklog
        { 
            get
            {
                return v_arr_produto_backlog;
            }
            set
            {
                v_arr_produto_backlog = value;
            }
        }

        public DataTable ProdutoBacklogEstrategico
        {
            get
            {
                return v_arr_produto_backlog_estrategico;
            }
            set
            {
                v_arr_produto_backlog_estrategico = value;
            }
        }

        /// <summary>
        /// Read-only: only the two load methods set the backing field, which stays null on a fresh
        /// instance because the constructor leaves it out.
        /// </summary>
        public string DescricaoTransportadora
        {
            get
            {
                return this.v_ds_transportadora;
            }
        }
        /// <summary>
        /// Write-only; the value reaches the database only as ind_ajustado inside GerarXml.
        /// </summary>
        public bool Ajustado
        {
            set
            {
                this.v_ind_ajutado = value;
            }
        }
        public int CodigoEndereco
        {
            get
            {
                return this.v_cd_endereco;
            }

            set
            {
                this.v_cd_endereco = value;
            }
        }
        public int CodigoPessoa
        {
            get
            {
                return this.v_cd_pessoa;
            }
            set
            {
                v_cd_pessoa = value;
            }
        }
        public decimal IPI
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
        public decimal ICMS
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
        public decimal AliquotaICMS
        {
            get
            {
                return v_vlr_aliquota_icms;
            }
            set
            {
                v_vlr_aliquota_icms = value;
            }
        }
        public decimal TotalReais
        {
            get
            {
                return this.v_vlr_total;
            }
            set
            {
                v_vlr_total = value;
            }
        }
        public decimal Frete
        {
            get
            {
                return this.v_vlr_frete;
            }
            set
            {
                v_vlr_frete = value;
            }
        }

        /// <summary>
        /// Each element is cast to clsEstoque when the receipt XML is built, so an element of any
        /// other type raises InvalidCastException at that point.
        /// </summary>
        public ArrayList ItensMovimentados
        {
            get
            {
                return this.v_arr_itens_movimentacao;
            }
            set
            {
                this.v_arr_itens_movimentacao = value;
            }
        }

        /// <summary>
        /// CarregarMovimentoEstoquePedidoCompra assigns a new DataSet holding a copy of its item
        /// table here.
        /// </summary>
        public DataSet DadosEstoque
        {
            get
            {
                return v_arr_dados_estoque;
            }
            set
            {
                v_arr_dados_estoque = value;
            }
        }

        public DataSet DadosEstoqueProduto
        {
            get
            {
                return v_arr_dados_estoque_produto;
            }
            set
            {
                v_arr_dados_estoque_produto = value;
            }
        }
        
        public int CodigoPedidoCompra
        {
            get { return v_cd_pedido_compra; }
            set { v_cd_pedido_compra = value; }
        }

        public int CodigoFornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value; }
        }

        public int CodigoFornecedorEntrega
        {
            get { return v_cd_fornecedor_entrega; }
            set { v_cd_fornecedor_entrega = value; }
        }
        public DateTime Data
        {
            get { return v_dt_pedido_compra; }
            set { v_dt_pedido_compra = value; }
        }
        /// <summary>
        /// The constructor creates this table, but no XML builder or load method in this class
        /// reads or replaces it.
        /// </summary>
        public DataTable Ingrediente
        {
            get { return v_arr_ingrediente; }
            set { v_arr_ingrediente = value; }
        }
        
        /// <summary>
        /// Rows must carry every column GerarXml reads; numeric, date and boolean columns other
        /// than cd_ordem_producao must not be DBNull.
        /// </summary>
        public DataTable MateriaPrima
        {
            get { return v_arr_materia_prima; }
            set { v_arr_materia_prima = value; }
        }

        public Decimal TotalDolar
        {
            get { return v_vlr_total_dolar; }
            set { v_vlr_total_dolar = value; }
        }

        public int CondicaoFaturamento
        {
            get { return v_cd_condicao_faturamento; }
            set { v_cd_condicao_faturamento = value; }
        }

        public int UsuarioResponsavel
        {
            get { return v_cd_usuario_responsavel; }
            set { v_cd_usuario_responsavel = value; }
        }

        public int OperacaoFiscal
        {
            get { return v_cd_operacao_fiscal_recebimento; }
            set { v_cd_operacao_fiscal_recebimento = value; }
        }

        public string ObservacoesComerciais
        {
            get { return v_ds_observacoes_comerciais; }
            set { v_ds_observacoes_comerciais = value; }
        }
        
        public string NomeFornecedor
        {
            get { return v_ds_nome_fornecedor; }
            set { v_ds_nome_fornecedor = value; }
        }

        public string NomeResponsavel
        {
            get { return v_ds_nome_responsavel; }
            set { v_ds_nome_responsavel = value; }
        }

        public string ObservacoesRecebimento
        {
            get { return v_ds_observacoes_recebimento; }
            set { v_ds_observacoes_recebimento = value; }
        }

        public string ObservacoesFinanceiro
        {
            get { return v_ds_observacoes_financeiro; }
            set { v_ds_observacoes_financeiro = value; }
        }

        public int Entregue
        {
            get { return v_ind_entregue; }
            set { v_ind_entregue = value; }
        }

        public Decimal ValorRecebido
        {
            get { return v_vlr_recebimento; }
            set { v_vlr_recebimento = value; }
        }

        public DateTime DataInclusao
        {
            get
            {
                return this.v_dt_inclusao;
            }
            set
            {
                this.v_dt_inclusao = value;
            }
        }

        public int TipoDolar
        {
            get
            {
                return this.v_ind_tipo_dolar;
            }
            set
            {
                this.v_ind_tipo_dolar = value;
            }
        }

        public decimal ValorDolar
        {
            get
            {
                return this.v_vlr_dolar;
            }
            set
            {
                this.v_vlr_dolar = value;
            }
        }

        /// <summary>
        /// Defaults to 1; Carregar overwrites it from fg_aprovado without a DBNull guard.
        /// </summary>
        public int Aprovado
        {
            get
            {
                return this.v_fg_aprovado;
            }
            set
            {
                this.v_fg_aprovado = value;
            }
        }
        public string DescricaoCondicaoFaturamento
        {
            get
            {
                return this.v_ds_condicao_faturamento;
            }
            set
            {
                this.v_ds_condicao_faturamento = value;
            }
        }

        public string Justificativa
        {
            get
            {
                return this.v_ds_justificativa;
            }
            set
            {
                this.v_ds_justificativa = value;
            }
        }

        public string UsuarioCancelamento
        {
            get
            {
                return this.v_ds_usuario_cancelamento;
            }
            set
            {
                this.v_ds_usuario_cancelamento = value;
            }
        }

        /// <summary>
        /// Held as text: Carregar stores the column's ToString result, so the stored form follows
        /// that conversion and the current culture, not a fixed date format.
        /// </summary>
        public string DataCancelamento
        {
            get
            {
                return this.v_dt_cancelamento;
            }
            set
            {
                this.v_dt_cancelamento = value;
            }
        }
        public int CodigoTransportadora
        {
            get
            {
                return this.v_cd_transportadora;
            }
            set
            {
                this.v_cd_transportadora = value;
            }
        }

        public decimal ValorICMSST
        {
            get
            {
                return this.v_vlr_icmsst;
            }
            set
            {
                this.v_vlr_icmsst = value;
            }
        }    
        public string CodigoTot
		{
			get
			{
				return this.v_ds_tot;
			}
			set
			{
				this.v_ds_tot = value;
			}
		}
        public int CodigoFaturamento
		{
			get
			{
				return this.v_cd_faturamento;
			}
			set
			{
				this.v_cd_faturamento = value;
			}
		}
        public int CodigoContaContabil
        {
            get
            {
                return this.v_cd_conta_contabil;
            }
            set
            {
                this.v_cd_conta_contabil = value;
            }
        }

        /// <summary>
        /// Read-only; filled by the two load methods and never written back by GerarXml.
        /// </summary>
        public string DescricaoContaContabil
        {
            get
            {
                return this.v_ds_conta_contabil;
            }
        }

        /// <summary>
        /// Carregar and CarregarEstorno replace the table with result table 2, so rows edited
        /// through this property are the ones the next write serialises.
        /// </summary>
        public DataTable Produto
        { 
            get
            {
                return v_arr_produto;
            }
            set
            {
                v_arr_produto = value;
            }
        }
        public int CodigoPedidoVendaRelacionado
        {
            get
            {
                return this.v_cd_pedido_venda_relacionado;
            }
            set
            {
                this.v_cd_pedido_venda_relacionado = value;
            }
        }

        public int TipoTransporte
        {
            get
            {
                return this.v_ind_transporte;
            }
            set
            {
                this.v_ind_transporte = value;
            }
        }
        public int CodigoTelefone
        {
            get
            {
                return this.v_cd_telefone;
            }
            set
            {
                this.v_cd_telefone = value;
            }
        }
        public DateTime PrevisaoEntrega
        {
            get
            {
                return this.v_dt_previsao_entrega;
            }
            set
            {
                this.v_dt_previsao_entrega = value;
            }
        }
        public string CodigoOrcamento
        {
            get
            {
                return this.v_nr_orcamento;
            }
            set
            {
                this.v_nr_orcamento = value;
            }
        }
        public string NomeObra
        {
            get
            {
                return this.v_ds_nome_obra;
            }
            set
            {
                this.v_ds_nome_obra = value;
            }
        }
        public string EnderecoObra
        {
            get
            {
                return this.v_ds_end_obra;
            }
            set
            {
                this.v_ds_end_obra = value;
            }
        }


        public int CodigoCliente
        {
            get
            {
                return this.v_cd_cliente;
            }
            set
            {
                this.v_cd_cliente = value;
            }
        }

        public string NomeCliente
        {
            get
            {
                return this.v_ds_razao_social_cliente;
            }
            set
            {
                this.v_ds_razao_social_cliente = value;
            }
        }

        public int CodigoInventarioDestino
        {
            get
            {
                return this.v_cd_inventario_destino;
            }
            set
            {
                this.v_cd_inventario_destino = value;
            }
        }

        public string NumeroReferencia
        {
            get
            {
                return this.v_nr_referencia;
            }
            set
            {
                this.v_nr_referencia = value;
            }
        }

        public int CodigoInventarioOrigem
        {
            get
            {
                return this.v_cd_inventario_origem;
            }
            set
            {
                this.v_cd_inventario_origem = value;
            }
        }
        public string NotaFiscalOrdemSaida
        {
            get
            {
                return this.v_nr_nota_fiscal_ordem_saida;
            }
            set
            {
                this.v_nr_nota_fiscal_ordem_saida = value;
            }
        }

        /// <summary>
        /// Holds the retorno value of the last Cancelar or Excluir; it starts at Int32.MinValue
        /// until one of them runs.
        /// </summary>
        public int RetornoProc
        {
            get
            {
                return this.v_retorno_proc;
            }
            set
            {
                v_retorno_proc = value;
            }
        }

        public int DiaSemanaRecebimento
        {
            get
            {
                return this.v_cd_dia_semana_recebimento;
            }
            set
            {
                this.v_cd_dia_semana_recebimento = value;
            }
        }

        public int QuantidadeDiasRecebimento
        {
            get
            {
                return this.v_nr_quantidade_dias_recebimento;
            }
            set
            {
                this.v_nr_quantidade_dias_recebimento = value;
            }
        }

        /// <summary>
        /// Carregar maps a DBNull ind_situacao to int.MinValue;
        /// CarregarMovimentoEstoquePedidoCompra reads the same column into Entregue instead.
        /// </summary>
        public int Situacao
        {
            get { return v_ind_situacao; }
            set { v_ind_situacao = value; }
        }

        public DataTable DadosPedidoVenda
        {
            get { return v_arr_pedido_venda; }
            set { v_arr_pedido_venda = value; }
        }

        public DataTable DadosPedidoVendaProduto
        {
            get { return v_arr_pedido_venda_produto; }
            set { v_arr_pedido_venda_produto = value; }
        }

        /// <summary>
        /// Any value other than 0, including the int.MinValue default, makes the receipt XML use
        /// DadosPedidoVendaProduto.
        /// </summary>
        public int TipoVinculoPedidoVenda
        {
            get { return v_ind_tipo_vinculo_pedido_venda; }
            set { v_ind_tipo_vinculo_pedido_venda = value; }
        }
        public DateTime DataRecebimento
        {
            get
            {
                return this.v_dt_recebimento;
            }
            set
            {
                this.v_dt_recebimento = value;
            }
        }

        public DataTable DadosPedidoCompraPrimario
        {
            get { return this.v_arr_pedido_compra_primario; }
            set { this.v_arr_pedido_compra_primario = value; }
        }

        public int PedidoCompraPrimario
        {
            get { return v_ind_pedido_compra_primario; }
            set { v_ind_pedido_compra_primario = value; }
        }

        public int TipoFrete
        {
            get { return this.v_ind_frete; }
            set { this.v_ind_frete = value; }
        }
        public string ObservacoesRetorno
        {
            get { return v_ds_observacoes_retorno; }
            set { v_ds_observacoes_retorno = value; }
        }

        public string ObservacoesFinanceira
        {
            get { return v_ds_observacoes_financeira; }
            set { v_ds_observacoes_financeira = value; }
        }

        public int CodigoPedidoVendaExportacao
        {
            get { return v_cd_pedido_venda_exportacao; }
            set { v_cd_pedido_venda_exportacao = value; }
        }

        public bool ValidacaoDiretoria
        {
            get
            {
                return fg_validado_diretoria;
            }
            set
            {
                fg_validado_diretoria = value;
            }
        }

        public bool MovimentacaoExecutada
        {
            get
            {
                return fg_movimentacao_executada;
            }
            set
            {
                fg_movimentacao_executada = value;
            }
        }

        public DateTime DataEmissao
        {
            get
            {
                return this.v_dt_emissao;
            }
            set
            {
                this.v_dt_emissao = value;
            }
        }
        public int CodigoDI
        {
            get
            {
                return this.v_cd_DI;
            }
            set
            {
                this.v_cd_DI = value;
            }
        }
        public int CodigoCentroCusto
        {
            get
            {
                return this.v_cd_centro_custo;
            }
            set
            {
                this.v_cd_centro_custo = value;
            }
        }
        public DateTime HorarioChegada
        {
            get
            {
                return this.v_dt_horario_chegada;
            }
            set
            {
                this.v_dt_horario_chegada = value;
            }
        }
        public DateTime HorarioSaida
        {
            get
            {
                return this.v_dt_horario_saida;
            }
            set
            {
                this.v_dt_horario_saida = value;
            }
        }
        public string Veiculo
        {
            get
            {
                return this.v_ds_veiculo;
            }
            set
            {
                this.v_ds_veiculo = value;
            }
        }

        public DataTable RateioEmpresa
        {
            get
            {
                return this.v_dt_rateio_empresa;
            }
            set
            {
                this.v_dt_rateio_empresa = value;
            }
        }
        /// <summary>
        /// Must be assigned before ConfirmarRateio, since GerarXmlRateio reads these rows and
        /// nothing here loads them.
        /// </summary>
        public DataTable ItensRateio
        {
            get
            {
                return this.v_dt_itens_rateio;
            }
            set
            {
                this.v_dt_itens_rateio = value;
            }
        }



        /// <summary>
        /// Sets every procedure name, then gives most fields a sentinel: int.MinValue,
        /// Decimal.MinValue or DateTime.MinValue for unset numbers and dates, empty strings for
        /// text and empty DataTables for collections. The same sentinels come back from Carregar
        /// for DBNull columns, so a fresh instance and a loaded one with empty columns serialise
        /// alike.
        /// </summary>
        public clsPedidoCompra()
		{
            c_pr_exclui = "pr_pedido_compra_exclui";
            c_pr_cancela = "pr_pedido_compra_cancela";
            c_pr_estorno = "pr_pedido_compra_estorno";
            c_pr_inclui = "pr_pedido_compra_inclui";
            c_pr_altera = "pr_pedido_compra_altera";
            c_pr_seleciona = "pr_pedido_compra_seleciona";
            c_pr_seleciona_paginada = "pr_pedido_compra_seleciona_paginada";
            c_pr_movimento_pedido_compra_consulta = "pr_estoque_movimentacao_pedido_compra_consulta";
            c_pr_movimento_pedido_compra = "pr_estoque_movimentacao_pedido_compra";
            c_pr_seleciona_a_receber = "pr_pedido_compra_seleciona_recebimento";
            c_pr_pedido_compra_consulta_nota_entrada = "pr_pedido_compra_consulta_nota_entrada_paginada";
            c_pr_pedido_compra_consulta_nota_condicao_faturamento = "pr_pedido_compra_consulta_nota_condicao_faturamento";
            c_pr_pedido_compra_consulta_nota_itens = "pr_pedido_compra_consulta_nota_itens";
            c_pr_backlog_estrategico_inclui = "pr_backlog_estrategico_inclui";
            c_pr_pedido_backlog_estrategico_seleciona = "pr_pedido_backlog_estrategico_seleciona";
            
            c_pr_atualiza_backlog_estrategico_item = "pr_atualiza_backlog_estrategico_item";
            c_pr_atualiza_backlog_estrategico = "pr_atualiza_backlog_estrategico";
            c_pr_backlog_estrategico_altera = "pr_backlog_estrategico_altera";
            c_pr_estoque_movimentacao_pedido_compra_enderecamento = "pr_estoque_movimentacao_pedido_compra_enderecamento";
            c_pr_estoque_movimentacao_enderecamento = "pr_estoque_movimentacao_enderecamento";
            c_pr_seleciona_estorno = "pr_pedido_compra_estorno_seleciona";
            c_pr_pedido_compra_nota_fiscal_vincualda_seleciona = "pr_pedido_compra_nota_fiscal_vincualda_seleciona";

            c_pr_pedido_compra_carrega_edi = "pr_pedido_compra_carrega_edi";
            c_pr_pedido_compra_carrega_ordem_entrada_saida_edi = "pr_pedido_compra_carrega_ordem_entrada_saida_edi";
            c_pr_consulta_vinculacao_pedido_venda_edi = "pr_consulta_vinculacao_pedido_venda_edi";
            c_pr_pedido_compra_primario_seleciona = "pr_pedido_compra_primario_seleciona";

            c_pr_pedido_compra_conferencia_cega_altera = "pr_pedido_compra_conferencia_cega_altera";
            c_pr_atualiza_item = "pr_pedido_compra_atualiza_item";

            c_pr_pedido_compra_carrega_pedido_venda_exportacao = "pr_pedido_compra_carrega_pedido_venda_exportacao";

            c_pr_pedido_compra_rateio_seleciona = "pr_pedido_compra_rateio_seleciona";
            c_pr_pedido_compra_rateio_itens_seleciona = "pr_pedido_compra_rateio_itens_seleciona";
            c_pr_pedido_compra_rateio_confirma = "pr_pedido_compra_rateio_confirma";

            // New tables have no columns and no rows; the builders read columns only inside row
            // loops, so serialising them writes an empty wrapper or no element at all.
            v_arr_produto = new DataTable();
            v_ind_transporte = int.MinValue;
            v_cd_pessoa = int.MinValue;
            v_cd_telefone = int.MinValue;
            v_dt_previsao_entrega = DateTime.MinValue;
            v_cd_operacao_fiscal_recebimento = int.MinValue;
            v_cd_pedido_compra = int.MinValue;
            v_cd_fornecedor = int.MinValue;
            v_cd_fornecedor_entrega = int.MinValue;
            v_dt_pedido_compra = DateTime.MinValue;
            v_arr_materia_prima = new DataTable();
            v_arr_ingrediente = new DataTable();
            v_vlr_total_dolar = Decimal.MinValue;
            v_cd_condicao_faturamento = int.MinValue;
            v_cd_usuario_responsavel = int.MinValue;
            v_ds_observacoes_comerciais = String.Empty;
            v_ds_nome_responsavel = String.Empty;
            v_ds_nome_fornecedor = String.Empty;
            
            
            v_arr_itens_movimentacao = new ArrayList();
            v_dt_inclusao = DateTime.MinValue;
            v_ind_tipo_dolar = int.MinValue;
            v_vlr_dolar = Decimal.MinValue;
            // The one non-sentinel default for a flag code: new orders count as approved unless
            // told otherwise.
            v_fg_aprovado = 1;
            v_vlr_total = Decimal.MinValue;
            v_vlr_ipi = Decimal.MinValue;
            v_vlr_icms = Decimal.MinValue;
            v_vlr_aliquota_icms = Decimal.MinValue;
            v_ds_condicao_faturamento = String.Empty;
            v_cd_endereco = int.MinValue;
            v_ind_ajutado = false;
            v_ds_justificativa = string.Empty;
            v_ds_usuario_cancelamento = String.Empty;
            v_dt_cancelamento = String.Empty;
            v_cd_transportadora = int.MinValue;
            // Fields missing from this list keep language defaults; v_vlr_frete, v_vlr_icmsst,
            // v_cd_inventario_origem, v_cd_conta_contabil and v_cd_pedido_venda_relacionado start
            // at 0 and are serialised as 0 until set.
            v_vlr_desconto = Decimal.MinValue;


            v_fg_email = false;
            v_nr_orcamento = String.Empty;
            v_fg_desconto = false;
            v_ind_tipo = int.MinValue;
            v_nr_pedido_compra = String.Empty;
            v_ds_nome_obra = String.Empty;
            v_ds_end_obra = String.Empty;

            v_nr_codigo_remessa = string.Empty;
            v_nr_codigo_pedido_fornecedor = string.Empty;
            v_dt_envio_fornecedor = DateTime.MinValue;
            v_dt_evento_pagamento = new DataTable();
            v_cd_cliente = int.MinValue;
            v_ds_razao_social_cliente = String.Empty;
            v_cd_inventario_destino = int.MinValue;
            v_nr_referencia = String.Empty;
            v_retorno_proc = Int32.MinValue;
            v_nr_quantidade_dias_recebimento = int.MinValue;
            v_cd_dia_semana_recebimento = int.MinValue;
            v_ind_situacao = Int32.MinValue;

            v_arr_pedido_venda = new DataTable();
            v_arr_pedido_venda_produto = new DataTable();
            // With int.MinValue here the receipt XML takes the per-product branch by default,
            // because only 0 selects whole sales orders.
            v_ind_tipo_vinculo_pedido_venda = Int32.MinValue;
            v_dt_recebimento = DateTime.MinValue;
            v_fg_fechar_pedido = false;
            v_arr_pedido_compra_primario = new DataTable();
            v_ind_pedido_compra_primario = Int32.MinValue;
            v_ind_frete = Int32.MinValue;
            v_ds_observacoes_retorno = String.Empty;
            v_ds_observacoes_financeira = String.Empty;
            v_cd_pedido_venda_exportacao = Int32.MinValue;

            v_cd_pedido_compra_ordem_saida_entrada_edi = Int32.MinValue;

            v_dt_anexos = new DataTable();
            v_dt_chave = new DataTable();
            v_ds_responsavel_aprovacao = String.Empty;

            v_ds_placa = String.Empty;
            v_ds_nome_motorista = String.Empty;
            v_ds_rg_motorista = String.Empty;

            v_cd_endereco_entrega = Int32.MinValue;
            v_cd_proposta_comercial = Int32.MinValue;

            v_cd_DI = Int32.MinValue;
            v_cd_centro_custo = Int32.MinValue;
            v_dt_horario_chegada = DateTime.MinValue;
            v_dt_horario_saida = DateTime.MinValue;
            v_ds_veiculo = string.Empty;

            // This table has no cd_financeiro_empresa column yet, so GerarXml omits the
            // apportionment element until Carregar or RateioEmpresa supplies one.
            v_dt_rateio_empresa = new DataTable();
            v_dt_itens_rateio = new DataTable();
		}

        /// <summary>
        /// Sends the reversal XML built from the instance's code, number and item tables, followed
        /// by the method's own arguments in the order the procedure takes them. The XML carries
        /// v_cd_pedido_compra and v_nr_pedido_compra, while codigoPedido and numeroPedido travel as
        /// separate values; CarregarEstorno is the call that sets both fields and the tables
        /// together.
        /// </summary>
        public void EstornaPedidoCompra(int codigoPedido, string numeroPedido, string notafiscal, int codigoUsuario, string segmento, int tipo)
        {
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, c_pr_estorno, MinValueToNull(GerarXmlEstorna(), codigoPedido, numeroPedido, notafiscal, codigoUsuario, segmento, tipo));
        }

        /// <summary>
        /// Cancela o registro passado no Banco de Dados
        /// </summary>
        public void Cancelar(int codigoPedidoCompra, int codigoUsuario, string descricaoJustificativa)
        {
            // Reads retorno from the first row of the first result table into v_retorno_proc; if
            // the procedure returns no row the Rows[0] access throws IndexOutOfRangeException
            // before anything is stored.
            this.v_retorno_proc = Convert.ToInt32(SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_cancela, MinValueToNull(codigoPedidoCompra, codigoUsuario, descricaoJustificativa)).Tables[0].Rows[0]["retorno"]);
        }

        /// <summary>
        /// Inclui um registro no Banco de Dados
        /// </summary>
        public int Inserir(int codigoUsuario)
        {
            // Returns the procedure's scalar as int; Convert.ToInt32 yields 0 when ExecuteScalar
            // returns null and throws on DBNull. The new code is not stored in v_cd_pedido_compra,
            // so a caller that goes on to Alterar has to assign CodigoPedidoCompra first.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(this.v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario)));
        }

        /// <summary>
        /// Altera os dados de um registro no Banco de Dados
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            // Sends the same document as Inserir; the only order identifier the procedure receives
            // is cd_pedido_compra inside it, taken from v_cd_pedido_compra.
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Gera arquivo XML para enviar para a procedure
        /// </summary>
        public virtual string GerarXml()
        {
            // An XmlTextWriter over a StringWriter with no WriteStartDocument, so the result is a
            // bare fragment rooted at xml with no declaration; Close at the end flushes the writer
            // before ToString reads the text.
            StringWriter stream = new StringWriter();
            XmlWriter xml = new XmlTextWriter(stream);

            xml.WriteStartElement("xml");
            xml.WriteStartElement("dados_pedido_compra");

            // One dado_pedido_compra element carries all header fields as attributes; how sentinel
            // values such as int.MinValue are rendered is left to clsUtil.EscreverAtributo.
            xml.WriteStartElement("dado_pedido_compra");
            clsUtil.EscreverAtributo(xml, "cd_pedido_compra", v_cd_pedido_compra);
            clsUtil.EscreverAtributo(xml, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(xml, "cd_fornecedor_entrega", v_cd_fornecedor_entrega);
            clsUtil.EscreverAtributo(xml, "dt_pedido_compra", v_dt_pedido_compra);
            clsUtil.EscreverAtributo(xml, "vlr_total_dolar", v_vlr_total_dolar);
            clsUtil.EscreverAtributo(xml, "cd_condicao_faturamento", v_cd_condicao_faturamento);
            clsUtil.EscreverAtributo(xml, "cd_usuario_responsavel", v_cd_usuario_responsavel);
            clsUtil.EscreverAtributo(xml, "ds_observacoes_comerciais", v_ds_observacoes_comerciais);
            clsUtil.EscreverAtributo(xml, "cd_operacao_fiscal", v_cd_operacao_fiscal_recebimento);            
            clsUtil.EscreverAtributo(xml, "dt_ultima_integracao", v_dt_ultima_integracao);
            clsUtil.EscreverAtributo(xml, "dt_previsao_entrega", v_dt_previsao_entrega);

            clsUtil.EscreverAtributo(xml, "ind_tipo_dolar", v_ind_tipo_dolar);
            clsUtil.EscreverAtributo(xml, "vlr_dolar", v_vlr_dolar);
            // fg_aprovado is already an int; the conversion leaves the value unchanged, so 1 goes
            // out as 1.
            clsUtil.EscreverAtributo(xml, "fg_aprovado", Convert.ToInt32(this.v_fg_aprovado));
            clsUtil.EscreverAtributo(xml, "vlr_total", v_vlr_total);
            clsUtil.EscreverAtributo(xml, "vlr_icms", v_vlr_icms);
            clsUtil.EscreverAtributo(xml, "vlr_aliquota_icms", v_vlr_aliquota_icms);
            clsUtil.EscreverAtributo(xml, "vlr_ipi", v_vlr_ipi);
            clsUtil.EscreverAtributo(xml, "cd_endereco_fornecedor", v_cd_endereco);
            
            clsUtil.EscreverAtributo(xml, "cd_endereco_entrega", v_cd_endereco_entrega);
            clsUtil.EscreverAtributo(xml, "cd_proposta_comercial", v_cd_proposta_comercial);

            clsUtil.EscreverAtributo(xml, "cd_pessoa", v_cd_pessoa);
            clsUtil.EscreverAtributo(xml, "cd_telefone", v_cd_telefone);
            // fg_email and ind_ajustado go through Convert.ToInt16 while fg_desconto,
            // fg_fechar_pedido and the two diretoria flags are passed as bool, so the two kinds
            // may reach clsUtil.EscreverAtributo through different overloads.
            clsUtil.EscreverAtributo(xml, "ind_ajustado", Convert.ToInt16(v_ind_ajutado));
            clsUtil.EscreverAtributo(xml, "cd_pedido_venda", v_cd_pedido_venda_relacionado);
            clsUtil.EscreverAtributo(xml, "ind_transporte", v_ind_transporte);
            clsUtil.EscreverAtributo(xml, "cd_transportadora", v_cd_transportadora);
            clsUtil.EscreverAtributo(xml, "vlr_frete", v_vlr_frete);
            clsUtil.EscreverAtributo(xml, "vlr_icmsst", v_vlr_icmsst);
            clsUtil.EscreverAtributo(xml, "cd_conta_contabil", v_cd_conta_contabil);

            clsUtil.EscreverAtributo(xml, "fg_email", Convert.ToInt16(this.v_fg_email));
            clsUtil.EscreverAtributo(xml, "nr_orcamento", v_nr_orcamento);
            clsUtil.EscreverAtributo(xml, "vlr_desconto", v_vlr_desconto);
            clsUtil.EscreverAtributo(xml, "fg_desconto", v_fg_desconto);
            clsUtil.EscreverAtributo(xml, "ind_tipo", v_ind_tipo);
            clsUtil.EscreverAtributo(xml, "ds_nome_obra", v_ds_nome_obra);
            clsUtil.EscreverAtributo(xml, "ds_end_obra", v_ds_end_obra);
            clsUtil.EscreverAtributo(xml, "nr_pedido_compra", v_nr_pedido_compra);
            clsUtil.EscreverAtributo(xml, "nr_codigo_remessa", v_nr_codigo_remessa);
            clsUtil.EscreverAtributo(xml, "nr_codigo_pedido_fornecedor", v_nr_codigo_pedido_fornecedor);
            clsUtil.EscreverAtributo(xml, "dt_envio_fornecedor", v_dt_envio_fornecedor);
            clsUtil.EscreverAtributo(xml, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(xml, "cd_inventario_destino", v_cd_inventario_destino);
            clsUtil.EscreverAtributo(xml, "nr_referencia", v_nr_referencia);
            clsUtil.EscreverAtributo(xml, "cd_inventario_origem", v_cd_inventario_origem);
            clsUtil.EscreverAtributo(xml, "cd_dia_semana_recebimento", v_cd_dia_semana_recebimento);
            clsUtil.EscreverAtributo(xml, "nr_quantidade_dias_recebimento", v_nr_quantidade_dias_recebimento);
            clsUtil.EscreverAtributo(xml, "fg_fechar_pedido", this.v_fg_fechar_pedido);
            clsUtil.EscreverAtributo(xml, "ind_pedido_compra_primario", this.v_ind_pedido_compra_primario);
            clsUtil.EscreverAtributo(xml, "ind_frete", v_ind_frete);
            clsUtil.EscreverAtributo(xml, "ds_observacoes_retorno", this.v_ds_observacoes_retorno);
            clsUtil.EscreverAtributo(xml, "ds_observacoes_financeira", v_ds_observacoes_financeira);
            clsUtil.EscreverAtributo(xml, "cd_pedido_venda_exportacao", v_cd_pedido_venda_exportacao);

            clsUtil.EscreverAtributo(xml, "cd_pedido_compra_ordem_saida_entrada_edi", v_cd_pedido_compra_ordem_saida_entrada_edi);

            clsUtil.EscreverAtributo(xml, "fg_validado_diretoria", fg_validado_diretoria);
            clsUtil.EscreverAtributo(xml, "fg_movimentacao_executada", fg_movimentacao_executada);

            clsUtil.EscreverAtributo(xml, "cd_DI", v_cd_DI);
            clsUtil.EscreverAtributo(xml, "cd_centro_custo", v_cd_centro_custo);
            clsUtil.EscreverAtributo(xml, "ds_placa", v_ds_placa);
            xml.WriteEndElement();


            // Each raw-material row becomes a materia_prima element beside the header inside
            // dados_pedido_compra; every listed column must exist on the table.
            if (this.v_arr_materia_prima != null)
            {
                for (int i = 0; i < this.v_arr_materia_prima.Rows.Count; i++)
                {
                    xml.WriteStartElement("materia_prima");
                    clsUtil.EscreverAtributo(xml, "cd_materia_prima", Convert.ToInt32(v_arr_materia_prima.Rows[i]["cd_materia_prima"]));
                    clsUtil.EscreverAtributo(xml, "vlr_materia_prima_dolar", Convert.ToDecimal(v_arr_materia_prima.Rows[i]["vlr_materia_prima_dolar"]));
                    // Quantity and additional value pass through ToString before
                    // Convert.ToDecimal, so the text is parsed with the thread's current culture,
                    // and a DBNull cell becomes an empty string that fails with FormatException.
                    clsUtil.EscreverAtributo(xml, "nr_quantidade", Convert.ToDecimal(v_arr_materia_prima.Rows[i]["nr_quantidade"].ToString()));
                    clsUtil.EscreverAtributo(xml, "vlr_adicional", Convert.ToDecimal(v_arr_materia_prima.Rows[i]["vlr_adicional"].ToString()));
                    // The forecast date also goes through text, so DBNull here raises
                    // FormatException; the product loop below guards this column, this loop does
                    // not.
                    clsUtil.EscreverAtributo(xml, "dt_previsao_entrega", Convert.ToDateTime(v_arr_materia_prima.Rows[i]["dt_previsao_entrega"].ToString()));
                    clsUtil.EscreverAtributo(xml, "fg_entrega_fornecedor", Convert.ToBoolean(v_arr_materia_prima.Rows[i]["fg_entrega_fornecedor"]));
                    clsUtil.EscreverAtributo(xml, "nr_icms", Convert.ToDecimal(v_arr_materia_prima.Rows[i]["nr_icms"]));
                    clsUtil.EscreverAtributo(xml, "nr_ipi", Convert.ToDecimal(v_arr_materia_prima.Rows[i]["nr_ipi"]));
                    // nr_situacao is read as an int and then turned into a bool: 0 becomes false
                    // and any other value, such as 1 or 2, becomes true.
                    clsUtil.EscreverAtributo(xml, "nr_situacao", Convert.ToBoolean(Convert.ToInt32(v_arr_materia_prima.Rows[i]["nr_situacao"])));
                    clsUtil.EscreverAtributo(xml, "fg_laudo_analise", Convert.ToBoolean(v_arr_materia_prima.Rows[i]["fg_laudo_analise"]));
                    clsUtil.EscreverAtributo(xml, "cd_pedido_compra_materia_prima", Convert.ToInt32(v_arr_materia_prima.Rows[i]["cd_pedido_compra_materia_prima"]));
                    clsUtil.EscreverAtributo(xml, "vlr_desconto", Convert.ToDecimal(v_arr_materia_prima.Rows[i]["vlr_desconto"]));
                    clsUtil.EscreverAtributo(xml, "cd_operacao_fiscal", Convert.ToInt32(v_arr_materia_prima.Rows[i]["cd_operacao_fiscal"]));
                    clsUtil.EscreverAtributo(xml, "nr_perc_tolerancia", Convert.ToDecimal(v_arr_materia_prima.Rows[i]["nr_perc_tolerancia"]));
                    clsUtil.EscreverAtributo(xml, "nr_quantidade_por_fora", Convert.ToDecimal(v_arr_materia_prima.Rows[i]["nr_quantidade_por_fora"]));
                    clsUtil.EscreverAtributo(xml, "vlr_total_por_fora", Convert.ToDecimal(v_arr_materia_prima.Rows[i]["vlr_total_por_fora"]));
                    clsUtil.EscreverAtributo(xml, "fg_transformacao", Convert.ToBoolean(v_arr_materia_prima.Rows[i]["fg_transformacao"]));
                    clsUtil.EscreverAtributo(xml, "fg_retorno", Convert.ToBoolean(v_arr_materia_prima.Rows[i]["fg_retorno"]));
                    // A null production order goes out as int.MinValue, the same sentinel as unset
                    // header codes; the object cast lets both branches of the conditional share
                    // one type.
                    clsUtil.EscreverAtributo(xml, "cd_ordem_producao", v_arr_materia_prima.Rows[i]["cd_ordem_producao"] == DBNull.Value ? (object)int.MinValue : Convert.ToInt32(v_arr_materia_prima.Rows[i]["cd_ordem_producao"]));
                    clsUtil.EscreverAtributo(xml, "nr_posicao_ordem_producao", v_arr_materia_prima.Rows[i]["nr_posicao_ordem_producao"].ToString());
                    clsUtil.EscreverAtributo(xml, "nr_lote", v_arr_materia_prima.Rows[i]["nr_lote"].ToString());
                    clsUtil.EscreverAtributo(xml, "ds_enderecamento", v_arr_materia_prima.Rows[i]["ds_enderecamento"].ToString());

                    // Passed as the raw cell object, so its type, DBNull included, is left to
                    // EscreverAtributo to handle.
                    clsUtil.EscreverAtributo(xml, "cd_pedido_venda_edi", v_arr_materia_prima.Rows[i]["cd_pedido_venda_edi"]);


                    // The indexer returns DBNull rather than null for an empty cell, so this block
                    // runs for every row. The cell text is split on commas into one
                    // requisicao_compra child per entry, nested in this materia_prima element:
                    // "12,15" gives children 12 and 15, entries are not trimmed, and an empty cell
                    // gives a single empty entry.
                    if (v_arr_materia_prima.Rows[i]["cd_requisicao_compra"] != null)
                    {

                        string[] codigoRequisicoesCompra;
                        codigoRequisicoesCompra = v_arr_materia_prima.Rows[i]["cd_requisicao_compra"].ToString().Split(Convert.ToChar(","));

                        if (codigoRequisicoesCompra.Length > 0)
                        {
                            for (int j = 0; j < codigoRequisicoesCompra.Length; j++)
                            {
                                xml.WriteStartElement("requisicao_compra");
                                clsUtil.EscreverAtributo(xml, "cd_requisicao_compra", codigoRequisicoesCompra[j].ToString());
                                xml.WriteEndElement();
                            }
                        }
                    }


                    xml.WriteEndElement();
                }
            }
            // Product rows follow the raw-material pattern with more DBNull guards: missing
            // forecast, PSD and invoice dates go out as DateTime.MinValue and a missing
            // cd_pedido_compra_produto as int.MinValue.
            if (this.v_arr_produto != null)
            {
                for (int i = 0; i < this.v_arr_produto.Rows.Count; i++)
                {
                    xml.WriteStartElement("produto");
                    clsUtil.EscreverAtributo(xml, "cd_produto", Convert.ToInt32(v_arr_produto.Rows[i]["cd_produto"]));
                    clsUtil.EscreverAtributo(xml, "vlr_produto_dolar", Convert.ToDecimal(v_arr_produto.Rows[i]["vlr_produto_dolar"]));
                    clsUtil.EscreverAtributo(xml, "nr_quantidade", Convert.ToDecimal(v_arr_produto.Rows[i]["nr_quantidade"].ToString()));
                    clsUtil.EscreverAtributo(xml, "vlr_adicional", Convert.ToDecimal(v_arr_produto.Rows[i]["vlr_adicional"].ToString()));
                    clsUtil.EscreverAtributo(xml, "dt_previsao_entrega", ((v_arr_produto.Rows[i]["dt_previsao_entrega"] == Convert.DBNull) ? DateTime.MinValue : Convert.ToDateTime(v_arr_produto.Rows[i]["dt_previsao_entrega"])));
                    clsUtil.EscreverAtributo(xml, "fg_entrega_fornecedor", Convert.ToBoolean(v_arr_produto.Rows[i]["fg_entrega_fornecedor"]));
                    clsUtil.EscreverAtributo(xml, "nr_icms", Convert.ToDecimal(v_arr_produto.Rows[i]["nr_icms"]));
                    clsUtil.EscreverAtributo(xml, "nr_ipi", Convert.ToDecimal(v_arr_produto.Rows[i]["nr_ipi"]));
                    clsUtil.EscreverAtributo(xml, "nr_situacao", Convert.ToBoolean(Convert.ToInt32(v_arr_produto.Rows[i]["nr_situacao"])));
                    clsUtil.EscreverAtributo(xml, "cd_pedido_compra_produto", ((v_arr_produto.Rows[i]["cd_pedido_compra_produto"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(v_arr_produto.Rows[i]["cd_pedido_compra_produto"])));
                    clsUtil.EscreverAtributo(xml, "vlr_desconto", Convert.ToDecimal(v_arr_produto.Rows[i]["vlr_desconto"]));
                    clsUtil.EscreverAtributo(xml, "cd_operacao_fiscal", Convert.ToInt32(v_arr_produto.Rows[i]["cd_operacao_fiscal"]));
                    clsUtil.EscreverAtributo(xml, "dt_previsao_psd", ((v_arr_produto.Rows[i]["dt_previsao_psd"] == Convert.DBNull) ? DateTime.MinValue : Convert.ToDateTime(v_arr_produto.Rows[i]["dt_previsao_psd"])));
                    
                    // Convert.ToString turns a DBNull invoice into an empty string instead of
                    // throwing, unlike the numeric columns around it.
                    clsUtil.EscreverAtributo(xml, "ds_invoice",Convert.ToString(v_arr_produto.Rows[i]["ds_invoice"]));
                    clsUtil.EscreverAtributo(xml, "dt_faturamento_invoice", ((v_arr_produto.Rows[i]["dt_faturamento_invoice"] == Convert.DBNull) ? DateTime.MinValue : Convert.ToDateTime(v_arr_produto.Rows[i]["dt_faturamento_invoice"])));
                    
                    clsUtil.EscreverAtributo(xml, "nr_perc_tolerancia", Convert.ToDecimal(v_arr_produto.Rows[i]["nr_perc_tolerancia"]));
                    clsUtil.EscreverAtributo(xml, "nr_quantidade_por_fora", Convert.ToDecimal(v_arr_produto.Rows[i]["nr_quantidade_por_fora"]));
                    clsUtil.EscreverAtributo(xml, "vlr_total_por_fora", Convert.ToDecimal(v_arr_produto.Rows[i]["vlr_total_por_fora"]));
                    clsUtil.EscreverAtributo(xml, "fg_transformacao", Convert.ToBoolean(v_arr_produto.Rows[i]["fg_transformacao"]));
                    clsUtil.EscreverAtributo(xml, "fg_retorno", Convert.ToBoolean(v_arr_produto.Rows[i]["fg_retorno"]));
                    clsUtil.EscreverAtributo(xml, "cd_ordem_producao", v_arr_produto.Rows[i]["cd_ordem_producao"] == DBNull.Value ? (object)int.MinValue : Convert.ToInt32(v_arr_produto.Rows[i]["cd_ordem_producao"]));
                    clsUtil.EscreverAtributo(xml, "nr_posicao_ordem_producao", v_arr_produto.Rows[i]["nr_posicao_ordem_producao"].ToString());
                    clsUtil.EscreverAtributo(xml, "nr_lote", v_arr_produto.Rows[i]["nr_lote"].ToString());
                    clsUtil.EscreverAtributo(xml, "ds_enderecamento", Convert.ToString(v_arr_produto.Rows[i]["ds_enderecamento"]));

                    // These three cells are passed as raw objects, so each one's type, DBNull
                    // included, is left to EscreverAtributo.
                    clsUtil.EscreverAtributo(xml, "cd_pedido_venda_edi", v_arr_produto.Rows[i]["cd_pedido_venda_edi"]);
                    clsUtil.EscreverAtributo(xml, "cd_embalagem", v_arr_produto.Rows[i]["cd_embalagem"]);
                    clsUtil.EscreverAtributo(xml, "cd_produto_proposta", v_arr_produto.Rows[i]["cd_produto_proposta"]);
                    

                    // Same requisition handling as for raw materials: one requisicao_compra child
                    // per comma-separated entry, nested inside this produto element.
                    if (v_arr_produto.Rows[i]["cd_requisicao_compra"] != null)
                    {
                       
                            string[] codigoRequisicoesCompra;
                            codigoRequisicoesCompra = v_arr_produto.Rows[i]["cd_requisicao_compra"].ToString().Split(Convert.ToChar(","));

                            if(codigoRequisicoesCompra.Length > 0)
                            {
                                for (int j = 0; j < codigoRequisicoesCompra.Length; j++)
                                {
                                    xml.WriteStartElement("requisicao_compra");
                                    clsUtil.EscreverAtributo(xml, "cd_requisicao_compra", codigoRequisicoesCompra[j].ToString());
                                    xml.WriteEndElement();
                                }
                            }
                    }


                    xml.WriteEndElement();
                }
            }

            // Unlike the item loops, the next three blocks open a wrapper element before
            // iterating, so a fresh instance with empty tables still writes empty primary-order,
            // attachment and payment-event elements.
            if (this.v_arr_pedido_compra_primario != null)
            {
                xml.WriteStartElement("dado_pedido_compra_primario");
                for (int i = 0; i < this.v_arr_pedido_compra_primario.Rows.Count; i++)
                {
                    xml.WriteStartElement("dados_pedido_compra_primario");
                    // Only the primary order's code is sent; other columns in
                    // DadosPedidoCompraPrimario are ignored.
                    clsUtil.EscreverAtributo(xml, "cd_pedido_compra", v_arr_pedido_compra_primario.Rows[i]["cd_pedido_compra"].ToString());
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }

            if (this.v_dt_anexos != null)
            {
                xml.WriteStartElement("dado_pedido_compra_anexo");
                for (int i = 0; i < this.v_dt_anexos.Rows.Count; i++)
                {
                    xml.WriteStartElement("dados_pedido_compra_anexo");
                    clsUtil.EscreverAtributo(xml, "ds_anexo", v_dt_anexos.Rows[i]["ds_anexo"].ToString());
                    
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
            // Every payment-event column is converted without a DBNull guard, so a blank
            // percentage, value or forecast date raises InvalidCastException while the XML is
            // being built.
            if (this.v_dt_evento_pagamento != null)
            {
                xml.WriteStartElement("dados_pedido_compra_evento_pagamento");
                foreach (DataRow ResponsavelPedidoVenda in v_dt_evento_pagamento.Rows)
                {
                    
                    xml.WriteStartElement("dado_pedido_compra_evento_pagamento");
                    clsUtil.EscreverAtributo(xml, "cd_proposta_pagamento_evento", Convert.ToInt32(ResponsavelPedidoVenda["cd_proposta_pagamento_evento"]));
                    clsUtil.EscreverAtributo(xml, "ds_evento", ResponsavelPedidoVenda["ds_evento"].ToString());
                    clsUtil.EscreverAtributo(xml, "nr_percentual", Convert.ToDecimal(ResponsavelPedidoVenda["nr_percentual"]));
                    clsUtil.EscreverAtributo(xml, "vlr_evento", Convert.ToDecimal(ResponsavelPedidoVenda["vlr_evento"]));
                    clsUtil.EscreverAtributo(xml, "dt_previsao", Convert.ToDateTime(ResponsavelPedidoVenda["dt_previsao"]));
                    
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }

            // Written only when the table has a cd_financeiro_empresa column, and rows whose code
            // equals int.MinValue are skipped. Example: rows with codes 7 and int.MinValue give
            // one dado_pedido_compra_rateio_empresa element for 7. The destination name falls back
            // to an empty string when ds_financeiro_empresa is absent, and vlr_rateio must not be
            // DBNull.
            if (v_dt_rateio_empresa !=null && v_dt_rateio_empresa.Columns.Contains("cd_financeiro_empresa"))
            {
                xml.WriteStartElement("dados_pedido_compra_rateio_empresa");
                foreach (DataRow dr in v_dt_rateio_empresa.Rows)
                {
                    if (Convert.ToInt32(dr["cd_financeiro_empresa"])!=Int32.MinValue)
                    {
                        xml.WriteStartElement("dado_pedido_compra_rateio_empresa");
                        clsUtil.EscreverAtributo(xml, "cd_financeiro_empresa", Convert.ToInt32(dr["cd_financeiro_empresa"]));
                        clsUtil.EscreverAtributo(xml, "ds_empresa_destino", v_dt_rateio_empresa.Columns.Contains("ds_financeiro_empresa") ? dr["ds_financeiro_empresa"].ToString() : string.Empty);
                        clsUtil.EscreverAtributo(xml, "vlr_rateio", Convert.ToDecimal(dr["vlr_rateio"]));
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }



            // These two closes end dados_pedido_compra and the xml root; every element opened
            // above has to be closed before them or the nesting shifts.
            xml.WriteEndElement();
            xml.WriteEndElement();

            xml.Close();

            return stream.ToString();
        }
        /// <summary>
        /// Gera um arquivo XML contendo informações do Estorno do Pedido de Compra para enviar para a procedure
        /// </summary>
        public virtual string GerarXmlEstorna()
        {
            // Builds a reduced document with the same root and header element names as GerarXml,
            // holding only the order code and number plus one element per item with its
            // identifying codes; the item tables are the ones CarregarEstorno loads.
            StringWriter stream = new StringWriter();
            XmlWriter xml = new XmlTextWriter(stream);

            xml.WriteStartElement("xml");
            xml.WriteStartElement("dados_pedido_compra");

            xml.WriteStartElement("dado_pedido_compra");
            clsUtil.EscreverAtributo(xml, "cd_pedido_compra", v_cd_pedido_compra);
            clsUtil.EscreverAtributo(xml, "nr_pedido_compra", v_nr_pedido_compra);
            xml.WriteEndElement();

            if (this.v_arr_materia_prima != null)
            {
                for (int i = 0; i < this.v_arr_materia_prima.Rows.Count; i++)
                {
                    xml.WriteStartElement("materia_prima");
                    clsUtil.EscreverAtributo(xml, "cd_materia_prima", Convert.ToInt32(v_arr_materia_prima.Rows[i]["cd_materia_prima"]));
                    clsUtil.EscreverAtributo(xml, "cd_pedido_compra_materia_prima", Convert.ToInt32(v_arr_materia_prima.Rows[i]["cd_pedido_compra_materia_prima"]));
                    
                    xml.WriteEndElement();
                }
            }
            if (this.v_arr_produto != null)
            {
                for (int i = 0; i < this.v_arr_produto.Rows.Count; i++)
                {
                    xml.WriteStartElement("produto");
                    clsUtil.EscreverAtributo(xml, "cd_produto", Convert.ToInt32(v_arr_produto.Rows[i]["cd_materia_prima"]));
                    clsUtil.EscreverAtributo(xml, "cd_pedido_compra_produto", Convert.ToInt32(v_arr_produto.Rows[i]["cd_pedido_compra_materia_prima"]));

                    xml.WriteEndElement();
                }
            }


            xml.WriteEndElement();
            xml.WriteEndElement();

            xml.Close();

            return stream.ToString();
        }

        #region métodos implementados da interface IclsPedidoCompra

        /// <summary>
        /// Exclui o registro passado no Banco de Dados
        /// </summary>
        public void Excluir(int codigoPedidoCompra, int codigoUsuario)
        {
            // Same pattern as Cancelar: retorno from the first returned row is stored in
            // v_retorno_proc, and an empty result throws before the assignment.
            this.v_retorno_proc = Convert.ToInt32(SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_exclui, MinValueToNull(codigoPedidoCompra, codigoUsuario)).Tables[0].Rows[0]["retorno"]);
        }
        public DataTable Pesquisar(int codigoPedido, int codigoFornecedor, int situacao, int aprovado)
        {
            // Filters by order, supplier, status and approval only; the two DateTime.MinValue
            // values fill the procedure's date-range positions so the six-value list matches the
            // dated overload below.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, MinValueToNull(codigoPedido, codigoFornecedor, situacao, aprovado, DateTime.MinValue, DateTime.MinValue)).Tables[0];
        }
        /// <summary>
        /// Pesquisa os registros do Banco de Dados
        /// </summary>
        public DataTable PesquisaraReceber(int codigoPedido, int codigoFornecedor, int situacao, int aprovado, DateTime dt_inicial, DateTime dt_final)
        {
            // The six-value form of the receipt search; the longer overloads further down add
            // client, order number, production order and conference values.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_a_receber, MinValueToNull(codigoPedido, codigoFornecedor, situacao, aprovado, dt_inicial, dt_final)).Tables[0];
        }
        public DataTable Pesquisar(int codigoPedido, int codigoFornecedor, int situacao, int aprovado, DateTime dt_inicial, DateTime dt_final)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, MinValueToNull(codigoPedido, codigoFornecedor, situacao, aprovado, dt_inicial, dt_final)).Tables[0];
        }
        public DataSet Pesquisar(string codigoPedido, int codigoFornecedor, int codigoCliente, int situacao, int aprovado, int tipo, string numeroPedidoCompra, int PesqCategoria, int pageSize, int pageNumber, string strSortExpression, int contemCertificado, int codigoOrdemProducao, int codigoProduto, int codigoMateriaPrima, int aprovadoDiretoria, int codigoProposta, string notaFiscal, string numeroReferencia)
        {
            // Nineteen values go to the paginated procedure. pageNumber is placed before pageSize,
            // the reverse of the method's own parameter list, and it is the list order that
            // reaches the procedure.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codigoPedido, codigoFornecedor, codigoCliente, situacao, aprovado, tipo, numeroPedidoCompra, PesqCategoria, pageNumber, pageSize, strSortExpression, contemCertificado, codigoOrdemProducao, codigoProduto, codigoMateriaPrima, aprovadoDiretoria, codigoProposta, notaFiscal, numeroReferencia));
        }
        /// <summary>
        /// Builds one XML holding the kept attachments and the codes of removed ones, then sends it
        /// with the user code to a procedure named by literal rather than by field. Both tables
        /// must be non-null, since their Rows are enumerated directly.
        /// </summary>
        public void AlterarImagem(DataTable dtImagens, DataTable dtImagensExcluidas, string caminhoImagem, int CodigoUsuarioLogado)
        {
            StringWriter stream = new StringWriter();
            XmlWriter xml = new XmlTextWriter(stream);
            xml.WriteStartElement("xml");

            xml.WriteStartElement("codigos_anexos");
            foreach (DataRow objDataRow in dtImagens.Rows)
            {
                xml.WriteStartElement("codigo_anexo");
                clsUtil.EscreverAtributo(xml, "cd_anexo", objDataRow["cd_anexo"].ToString());
                // Removes every occurrence of caminhoImagem from the stored path, not only a
                // leading one: "/img/pc/a.jpg" with "/img/pc/" becomes "a.jpg". String.Replace
                // throws when caminhoImagem is empty or null.
                clsUtil.EscreverAtributo(xml, "ds_caminho_arquivo", objDataRow["ds_caminho_arquivo"].ToString().Replace(caminhoImagem, ""));
                clsUtil.EscreverAtributo(xml, "cd_pedido_compra", objDataRow["cd_pedido_compra"].ToString());                
                xml.WriteEndElement();
            }
            xml.WriteEndElement();

            // Removed attachments need only cd_anexo; other columns in dtImagensExcluidas are
            // ignored.
            xml.WriteStartElement("codigos_anexos_excluidos");
            foreach (DataRow objDataRow in dtImagensExcluidas.Rows)
            {
                xml.WriteStartElement("codigo_anexo");
                clsUtil.EscreverAtributo(xml, "cd_anexo", objDataRow["cd_anexo"].ToString());
                xml.WriteEndElement();
            }
            xml.WriteEndElement();


            xml.WriteEndElement();
            xml.Close();

            SqlHelper.ExecuteNonQuery(this.v_connectionstring, "pr_segmento_terceirista_pedido_compra_altera_anexos", MinValueToNull(stream.ToString(), CodigoUsuarioLogado));
        }

        public DataTable CarregarAnexos(int CodigoPedidoVenda, string caminhoImagem, string caminhoFisico)
        {
            // Sends the code and both paths in that order and returns the first result table; the
            // value named CodigoPedidoVenda is the first one the procedure receives.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, "pr_segmento_terceirista_pedido_compra_seleciona_anexos", MinValueToNull(CodigoPedidoVenda, caminhoImagem, caminhoFisico)).Tables[0];

        }

        /// <summary>
        /// Loads through the same selection procedure as Pesquisar, with the code and five nulls,
        /// and fills nearly every field from the first row of table 0. Result sets are used by
        /// position: 1 raw materials, 2 products, 3 a row with nr_nota_fiscal, then optionally 4
        /// attachments, 5 keys, 6 payment events and 7 apportionment. When table 0 has no rows
        /// nothing is assigned, so an unknown code leaves the instance as it was.
        /// </summary>
        public virtual void Carregar(int codigoPedido)
        {
            DataSet arrDados = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, MinValueToNull(codigoPedido, null, null, null, null, null));
            
            if(arrDados.Tables[0].Rows.Count > 0)
            { 
                v_cd_pedido_compra = codigoPedido;

                // Optional columns are read only when the procedure returns them; otherwise the
                // field keeps its current value, which on a fresh instance is the constructor
                // default.
                if (arrDados.Tables[0].Columns.Contains("nr_referencia"))
                {
                    v_nr_referencia = arrDados.Tables[0].Rows[0]["nr_referencia"] == Convert.DBNull ? String.Empty : arrDados.Tables[0].Rows[0]["nr_referencia"].ToString();
                }
                if (arrDados.Tables[0].Columns.Contains("cd_faturamento"))
                {
                    // Unlike the other codes, a DBNull cd_faturamento becomes 0 here, not
                    // int.MinValue.
                    v_cd_faturamento = arrDados.Tables[0].Rows[0]["cd_faturamento"] == Convert.DBNull ? 0 : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_faturamento"]);
                }
                v_cd_fornecedor = arrDados.Tables[0].Rows[0]["cd_fornecedor"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_fornecedor"]);
                v_cd_fornecedor_entrega = arrDados.Tables[0].Rows[0]["cd_fornecedor_entrega"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_fornecedor_entrega"]);
                v_dt_pedido_compra = arrDados.Tables[0].Rows[0]["dt_pedido_compra"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(arrDados.Tables[0].Rows[0]["dt_pedido_compra"]);
                v_vlr_total_dolar = arrDados.Tables[0].Rows[0]["vlr_total_dolar"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(arrDados.Tables[0].Rows[0]["vlr_total_dolar"]);
                v_cd_condicao_faturamento = arrDados.Tables[0].Rows[0]["cd_condicao_faturamento"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_condicao_faturamento"]);
                v_cd_usuario_responsavel = arrDados.Tables[0].Rows[0]["cd_usuario_responsavel"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_usuario_responsavel"]);
                v_ds_observacoes_comerciais = arrDados.Tables[0].Rows[0]["ds_observacoes_comerciais"] == Convert.DBNull ? String.Empty : arrDados.Tables[0].Rows[0]["ds_observacoes_comerciais"].ToString();
                v_ds_nome_responsavel = arrDados.Tables[0].Rows[0]["ds_nome"] == Convert.DBNull ? String.Empty : arrDados.Tables[0].Rows[0]["ds_nome"].ToString();
                v_ds_nome_fornecedor = arrDados.Tables[0].Rows[0]["ds_razao_social"] == Convert.DBNull ? String.Empty : arrDados.Tables[0].Rows[0]["ds_razao_social"].ToString();

                v_vlr_dolar = arrDados.Tables[0].Rows[0]["vlr_dolar"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(arrDados.Tables[0].Rows[0]["vlr_dolar"]);
                // ind_tipo_dolar and fg_aprovado are converted without a DBNull check, so a null
                // in either column raises InvalidCastException and stops the load midway.
                v_ind_tipo_dolar = Convert.ToInt32(arrDados.Tables[0].Rows[0]["ind_tipo_dolar"]);
                v_fg_aprovado = Convert.ToInt32(arrDados.Tables[0].Rows[0]["fg_aprovado"]);
                v_vlr_total = arrDados.Tables[0].Rows[0]["vlr_total"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(arrDados.Tables[0].Rows[0]["vlr_total"]);
                v_vlr_ipi = arrDados.Tables[0].Rows[0]["vlr_ipi"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(arrDados.Tables[0].Rows[0]["vlr_ipi"]);
                v_vlr_icms = arrDados.Tables[0].Rows[0]["vlr_icms"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(arrDados.Tables[0].Rows[0]["vlr_icms"]);
                v_vlr_aliquota_icms = arrDados.Tables[0].Rows[0]["vlr_aliquota_icms"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(arrDados.Tables[0].Rows[0]["vlr_aliquota_icms"]);
                v_ds_condicao_faturamento = arrDados.Tables[0].Rows[0]["ds_condicao_faturamento"] == Convert.DBNull ? String.Empty : arrDados.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
                v_cd_endereco = arrDados.Tables[0].Rows[0]["cd_endereco_fornecedor"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_endereco_fornecedor"]);
                v_cd_pessoa = arrDados.Tables[0].Rows[0]["cd_pessoa"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_pessoa"]);
                v_cd_telefone = arrDados.Tables[0].Rows[0]["cd_telefone"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_telefone"]);
                v_cd_pedido_venda_relacionado = arrDados.Tables[0].Rows[0]["cd_pedido_venda"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_pedido_venda"]);
                v_ind_transporte = clsBase.CarregaDataRowInt(arrDados.Tables[0].Rows[0], "ind_transporte");
                // The result tables are kept by reference, so rows edited later through
                // MateriaPrima or Produto are exactly what GerarXml serialises on Alterar.
                v_arr_materia_prima = arrDados.Tables[1];
                v_arr_produto = arrDados.Tables[2];
                v_ds_justificativa = arrDados.Tables[0].Rows[0]["ds_justificativa"] == Convert.DBNull ? String.Empty : arrDados.Tables[0].Rows[0]["ds_justificativa"].ToString();
                v_ds_usuario_cancelamento = arrDados.Tables[0].Rows[0]["ds_nome_cancelamento"] == Convert.DBNull ? String.Empty : arrDados.Tables[0].Rows[0]["ds_nome_cancelamento"].ToString();
                v_dt_cancelamento = arrDados.Tables[0].Rows[0]["dt_cancelamento"] == Convert.DBNull ? String.Empty : arrDados.Tables[0].Rows[0]["dt_cancelamento"].ToString();
                v_cd_transportadora = arrDados.Tables[0].Rows[0]["cd_transportadora"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_transportadora"]);
                v_ds_transportadora = arrDados.Tables[0].Rows[0]["razao_social_transportadora"] == Convert.DBNull ? String.Empty : arrDados.Tables[0].Rows[0]["razao_social_transportadora"].ToString();
                v_vlr_frete = arrDados.Tables[0].Rows[0]["vlr_frete"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(arrDados.Tables[0].Rows[0]["vlr_frete"]);
                v_vlr_icmsst = arrDados.Tables[0].Rows[0]["vlr_icmsst"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(arrDados.Tables[0].Rows[0]["vlr_icmsst"]);
                v_cd_conta_contabil = arrDados.Tables[0].Rows[0]["cd_conta_contabil"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_conta_contabil"]);
                v_ds_conta_contabil = arrDados.Tables[0].Rows[0]["ds_conta_contabil"] == Convert.DBNull ? String.Empty : arrDados.Tables[0].Rows[0]["ds_conta_contabil"].ToString();
                v_nr_orcamento = arrDados.Tables[0].Rows[0]["nr_orcamento"] == Convert.DBNull ? String.Empty : arrDados.Tables[0].Rows[0]["nr_orcamento"].ToString();
                v_fg_email = arrDados.Tables[0].Rows[0]["fg_email"] == Convert.DBNull ? false : Convert.ToBoolean(arrDados.Tables[0].Rows[0]["fg_email"]);
                v_fg_desconto = arrDados.Tables[0].Rows[0]["fg_desconto"] == Convert.DBNull ? false : Convert.ToBoolean(arrDados.Tables[0].Rows[0]["fg_desconto"]);
                v_vlr_desconto = arrDados.Tables[0].Rows[0]["vlr_desconto"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(arrDados.Tables[0].Rows[0]["vlr_desconto"]);
                v_ind_tipo = arrDados.Tables[0].Rows[0]["ind_tipo"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["ind_tipo"]);
                v_cd_operacao_fiscal_recebimento = arrDados.Tables[0].Rows[0]["cd_operacao_fiscal"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_operacao_fiscal"]);
                v_ds_nome_obra = arrDados.Tables[0].Rows[0]["ds_nome_obra"] == Convert.DBNull ? String.Empty : arrDados.Tables[0].Rows[0]["ds_nome_obra"].ToString();
                v_ds_end_obra = arrDados.Tables[0].Rows[0]["ds_end_obra"] == Convert.DBNull ? String.Empty : arrDados.Tables[0].Rows[0]["ds_end_obra"].ToString();
                v_nr_pedido_compra = arrDados.Tables[0].Rows[0]["nr_pedido_compra"] == Convert.DBNull ? string.Empty : arrDados.Tables[0].Rows[0]["nr_pedido_compra"].ToString();
                v_dt_envio_fornecedor = arrDados.Tables[0].Rows[0]["dt_envio_fornecedor"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(arrDados.Tables[0].Rows[0]["dt_envio_fornecedor"].ToString());
                v_nr_codigo_pedido_fornecedor = arrDados.Tables[0].Rows[0]["nr_codigo_pedido_fornecedor"] == Convert.DBNull ? string.Empty : arrDados.Tables[0].Rows[0]["nr_codigo_pedido_fornecedor"].ToString();
                v_nr_codigo_remessa = arrDados.Tables[0].Rows[0]["nr_codigo_remessa"] == Convert.DBNull ? string.Empty : arrDados.Tables[0].Rows[0]["nr_codigo_remessa"].ToString();
                v_cd_cliente = arrDados.Tables[0].Rows[0]["cd_cliente"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_cliente"]);
                v_ds_razao_social_cliente = arrDados.Tables[0].Rows[0]["ds_razao_social_cliente"] == Convert.DBNull ? String.Empty : arrDados.Tables[0].Rows[0]["ds_razao_social_cliente"].ToString();
                v_cd_inventario_destino = arrDados.Tables[0].Rows[0]["cd_inventario_destino"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_inventario_destino"]);
                v_cd_inventario_origem = arrDados.Tables[0].Rows[0]["cd_inventario_origem"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_inventario_origem"]);

                // Table 3 must hold at least one row; an empty table raises
                // IndexOutOfRangeException even though the header row was found.
                v_nr_nota_fiscal_ordem_saida = arrDados.Tables[3].Rows[0]["nr_nota_fiscal"] == Convert.DBNull ? string.Empty : arrDados.Tables[3].Rows[0]["nr_nota_fiscal"].ToString();

                v_cd_dia_semana_recebimento = clsBase.CarregaDataRowInt(arrDados.Tables[0].Rows[0], "cd_dia_semana_recebimento");
                v_nr_quantidade_dias_recebimento = clsBase.CarregaDataRowInt(arrDados.Tables[0].Rows[0], "nr_quantidade_dias_recebimento");
                v_dt_inclusao = clsBase.CarregaDataRowDateTime(arrDados.Tables[0].Rows[0], "dt_inclusao");
                v_ind_situacao = arrDados.Tables[0].Rows[0]["ind_situacao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["ind_situacao"]);
                v_ind_pedido_compra_primario = clsBase.CarregaDataRowInt(arrDados.Tables[0].Rows[0], "ind_pedido_compra_primario");
                v_ind_frete = arrDados.Tables[0].Rows[0]["ind_frete"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["ind_frete"]);
                v_ds_observacoes_retorno = arrDados.Tables[0].Rows[0]["ds_observacoes_retorno"] == Convert.DBNull ? String.Empty : arrDados.Tables[0].Rows[0]["ds_observacoes_retorno"].ToString();
                v_ds_observacoes_financeira = clsBase.CarregaDataRowString(arrDados.Tables[0].Rows[0], "ds_observacoes_financeira");

                if (arrDados.Tables[0].Columns.Contains("ds_responsavel_aprovacao"))
                { 
                    v_ds_responsavel_aprovacao = clsBase.CarregaDataRowString(arrDados.Tables[0].Rows[0], "ds_responsavel_aprovacao");
                }
                
                if (arrDados.Tables[0].Columns.Contains("ds_placa"))
                {
                    v_ds_placa = clsBase.CarregaDataRowString(arrDados.Tables[0].Rows[0], "ds_placa");
                }
                if (arrDados.Tables[0].Columns.Contains("ds_nome_motorista"))
                {
                    v_ds_nome_motorista = clsBase.CarregaDataRowString(arrDados.Tables[0].Rows[0], "ds_nome_motorista");
                }
                if (arrDados.Tables[0].Columns.Contains("ds_rg_motorista"))
                {
                    v_ds_rg_motorista = clsBase.CarregaDataRowString(arrDados.Tables[0].Rows[0], "ds_rg_motorista");
                }
                if (arrDados.Tables[0].Columns.Contains("cd_endereco_entrega"))
                {
                    v_cd_endereco_entrega = (arrDados.Tables[0].Rows[0]["cd_endereco_entrega"] == Convert.DBNull) ? (Int32.MinValue) : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_endereco_entrega"]);
                }

                if (arrDados.Tables[0].Columns.Contains("cd_proposta_comercial"))
                {
                    v_cd_proposta_comercial = (arrDados.Tables[0].Rows[0]["cd_proposta_comercial"] == Convert.DBNull) ? (Int32.MinValue) : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_proposta_comercial"]);
                }
                



                // Tables 4 to 7 are optional: with six result sets, 4 and 5 are taken while
                // payment events and apportionment keep their previous tables, empty ones on a
                // fresh instance.
                if (arrDados.Tables.Count > 4)
                {
                    v_dt_anexos = arrDados.Tables[4];
                }
                
                if (arrDados.Tables.Count > 5)
                {
                    v_dt_chave = arrDados.Tables[5];
                    
                }
                if (arrDados.Tables.Count > 6)
                {
                    v_dt_evento_pagamento = arrDados.Tables[6];
                }
                if (arrDados.Tables.Count > 7)
                {
                    v_dt_rateio_empresa = arrDados.Tables[7];
                }

                // Read without a column check, so the procedure must always return both diretoria
                // flags; DBNull maps to false.
                this.fg_validado_diretoria = arrDados.Tables[0].Rows[0]["fg_validado_diretoria"]==DBNull.Value ? false : Convert.ToBoolean(arrDados.Tables[0].Rows[0]["fg_validado_diretoria"]);
                this.fg_movimentacao_executada = arrDados.Tables[0].Rows[0]["fg_movimentacao_executada"] == DBNull.Value ? false : Convert.ToBoolean(arrDados.Tables[0].Rows[0]["fg_movimentacao_executada"]);

                // Emission and receipt dates come from the first raw-material row when there is
                // one; with no items in either table both dates keep their previous values.
                if (arrDados.Tables[1].Rows.Count > 0) 
                { 
                    if (arrDados.Tables[1].Columns.Contains("dt_emissao"))
                    {
                        v_dt_emissao = arrDados.Tables[1].Rows[0]["dt_emissao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(arrDados.Tables[1].Rows[0]["dt_emissao"].ToString());
                    }
                    if (arrDados.Tables[1].Columns.Contains("dt_recebimento"))
                    {
                        v_dt_recebimento = arrDados.Tables[1].Rows[0]["dt_recebimento"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(arrDados.Tables[1].Rows[0]["dt_recebimento"].ToString());
                    }
                }
                else if (arrDados.Tables[2].Rows.Count > 0)
                {
                    if (arrDados.Tables[1].Columns.Contains("dt_emissao"))
                    {
                        // When the raw-material table is empty, the emission and receipt dates
                        // come from the product table. The column check still looks at table 1,
                        // and the dates are read only when there is at least one product line.
                        v_dt_emissao = arrDados.Tables[2].Rows[0]["dt_emissao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(arrDados.Tables[2].Rows[0]["dt_emissao"].ToString());
                    }
                    if (arrDados.Tables[1].Columns.Contains("dt_recebimento"))
                    {
                        v_dt_recebimento = arrDados.Tables[2].Rows[0]["dt_recebimento"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(arrDados.Tables[2].Rows[0]["dt_recebimento"].ToString());
                    }

                }

                // The optional columns from here on follow the same rule: read only when present,
                // with DBNull mapped to Int32.MinValue, DateTime.MinValue or the helper's result.
                if (arrDados.Tables[0].Columns.Contains("cd_DI"))
                {
                    v_cd_DI = arrDados.Tables[0].Rows[0]["cd_DI"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_DI"]);
                }

                if (arrDados.Tables[0].Columns.Contains("cd_centro_custo"))
                {
                    v_cd_centro_custo = arrDados.Tables[0].Rows[0]["cd_centro_custo"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_centro_custo"]);
                }
                if (arrDados.Tables[0].Columns.Contains("dt_horario_chegada"))
                {
                    v_dt_horario_chegada = arrDados.Tables[0].Rows[0]["dt_horario_chegada"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(arrDados.Tables[0].Rows[0]["dt_horario_chegada"]);
                }
                if (arrDados.Tables[0].Columns.Contains("dt_horario_saida"))
                {
                    v_dt_horario_saida = arrDados.Tables[0].Rows[0]["dt_horario_saida"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(arrDados.Tables[0].Rows[0]["dt_horario_saida"]);
                }
                if (arrDados.Tables[0].Columns.Contains("ds_veiculo"))
                {
                    v_ds_veiculo = clsBase.CarregaDataRowString(arrDados.Tables[0].Rows[0], "ds_veiculo");
                }
                if (arrDados.Tables[0].Columns.Contains("cd_pedido_venda_exportacao"))
                {
                    v_cd_pedido_venda_exportacao = arrDados.Tables[0].Rows[0]["cd_pedido_venda_exportacao"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_pedido_venda_exportacao"]);

                }
                // Disposal happens only on the path where a row was found; the empty path leaves
                // the DataSet to the garbage collector.
                arrDados.Dispose();
            }
        }


        /// <summary>
        /// Loads the header and items a receipt needs through the stock-movement query, filtered by
        /// order code and forecast date, and stores the item rows in DadosEstoque. There is no
        /// empty-result guard: tables 0 and 1 must each return a row, or the first Rows[0] access
        /// throws.
        /// </summary>
        public virtual void CarregarMovimentoEstoquePedidoCompra(int codPedidoCompra, DateTime dataprevisao)
        {
            DataSet arrDados = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_movimento_pedido_compra_consulta, MinValueToNull(codPedidoCompra, dataprevisao));
            v_cd_pedido_compra = codPedidoCompra;
            v_cd_usuario_responsavel = arrDados.Tables[0].Rows[0]["cd_pedido_compra"] == DBNull.Value ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_pedido_compra"]);
            v_ds_nome_responsavel = arrDados.Tables[0].Rows[0]["ds_nome_responsavel"] == DBNull.Value ? string.Empty : arrDados.Tables[0].Rows[0]["ds_nome_responsavel"].ToString();
            v_cd_fornecedor = arrDados.Tables[0].Rows[0]["cd_fornecedor"] == DBNull.Value ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_fornecedor"]);
            v_cd_fornecedor_entrega = arrDados.Tables[0].Rows[0]["cd_fornecedor_entrega"] == DBNull.Value ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_fornecedor_entrega"]);
            v_ds_nome_fornecedor = arrDados.Tables[0].Rows[0]["ds_nome_fornecedor"] == DBNull.Value ? string.Empty : arrDados.Tables[0].Rows[0]["ds_nome_fornecedor"].ToString();
            v_ds_observacoes_comerciais = arrDados.Tables[0].Rows[0]["ds_observacoes_comerciais"] == DBNull.Value ? String.Empty : arrDados.Tables[0].Rows[0]["ds_observacoes_comerciais"].ToString();
            v_ds_observacoes_recebimento = arrDados.Tables[0].Rows[0]["ds_observacoes_recebimento"] == DBNull.Value ? String.Empty : arrDados.Tables[0].Rows[0]["ds_observacoes_recebimento"].ToString();
            v_ds_observacoes_financeiro = arrDados.Tables[0].Rows[0]["ds_observacoes_financeiro"] == DBNull.Value ? String.Empty : arrDados.Tables[0].Rows[0]["ds_observacoes_financeiro"].ToString();
            v_dt_pedido_compra = arrDados.Tables[0].Rows[0]["dt_pedido_compra"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(arrDados.Tables[0].Rows[0]["dt_pedido_compra"]);
            // ind_situacao fills v_ind_entregue here, not Situacao, and DBNull maps to 0 rather
            // than int.MinValue; vlr_dolar likewise falls back to 0.
            v_ind_entregue = arrDados.Tables[0].Rows[0]["ind_situacao"] == DBNull.Value ? Convert.ToInt32(0) : Convert.ToInt32(arrDados.Tables[0].Rows[0]["ind_situacao"]);
            v_vlr_dolar = arrDados.Tables[0].Rows[0]["vlr_dolar"] == DBNull.Value ? Convert.ToDecimal(0) : Convert.ToDecimal(arrDados.Tables[0].Rows[0]["vlr_dolar"]);
            v_ds_condicao_faturamento = arrDados.Tables[0].Rows[0]["ds_condicao_faturamento"] == Convert.DBNull ? String.Empty : arrDados.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
            v_cd_endereco = arrDados.Tables[0].Rows[0]["cd_endereco_fornecedor"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_endereco_fornecedor"]);
            // Unlike Carregar, these two address and proposal columns are read without a
            // Columns.Contains check, so this procedure must return them.
            v_cd_endereco_entrega = arrDados.Tables[0].Rows[0]["cd_endereco_entrega"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_endereco_entrega"]);
            v_cd_proposta_comercial = arrDados.Tables[0].Rows[0]["cd_proposta_comercial"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_proposta_comercial"]);
            v_ind_tipo_dolar = clsBase.CarregaDataRowInt(arrDados.Tables[0].Rows[0], "ind_tipo_dolar");
            v_vlr_frete = clsBase.CarregaDataRowDecimal(arrDados.Tables[0].Rows[0], "vlr_frete");
            v_cd_conta_contabil = arrDados.Tables[0].Rows[0]["cd_conta_contabil"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_conta_contabil"]);
            v_ds_conta_contabil = arrDados.Tables[0].Rows[0]["ds_conta_contabil"] == DBNull.Value ? String.Empty : arrDados.Tables[0].Rows[0]["ds_conta_contabil"].ToString();
            v_ds_nome_obra = arrDados.Tables[0].Rows[0]["ds_nome_obra"] == Convert.DBNull ? String.Empty : arrDados.Tables[0].Rows[0]["ds_nome_obra"].ToString();
            v_ds_end_obra = arrDados.Tables[0].Rows[0]["ds_end_obra"] == Convert.DBNull ? String.Empty : arrDados.Tables[0].Rows[0]["ds_end_obra"].ToString();
            v_nr_pedido_compra = arrDados.Tables[0].Rows[0]["nr_pedido_compra"] == Convert.DBNull ? string.Empty : arrDados.Tables[0].Rows[0]["nr_pedido_compra"].ToString();
            v_dt_inclusao = arrDados.Tables[1].Rows[0]["dt_inclusao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(arrDados.Tables[1].Rows[0]["dt_inclusao"]);
            v_cd_cliente = arrDados.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_cliente"]);
            v_cd_inventario_destino = arrDados.Tables[0].Rows[0]["cd_inventario_destino"] == DBNull.Value ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_inventario_destino"]);
            v_cd_inventario_origem = arrDados.Tables[0].Rows[0]["cd_inventario_origem"] == DBNull.Value ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["cd_inventario_origem"]);
            v_dt_inclusao = clsBase.CarregaDataRowDateTime(arrDados.Tables[0].Rows[0], "dt_inclusao");
            v_ind_frete = clsBase.CarregaDataRowInt(arrDados.Tables[0].Rows[0], "ind_frete");
            v_cd_transportadora = clsBase.CarregaDataRowInt(arrDados.Tables[0].Rows[0], "cd_transportadora");
            v_ds_transportadora = clsBase.CarregaDataRowString(arrDados.Tables[0].Rows[0], "ds_transportadora");
            v_ind_tipo = arrDados.Tables[0].Rows[0]["ind_tipo"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(arrDados.Tables[0].Rows[0]["ind_tipo"]);


            // From here the transport columns are optional, read only when present, matching the
            // checks in Carregar.
            if (arrDados.Tables[0].Columns.Contains("nr_referencia"))
            {
                v_nr_referencia = clsBase.CarregaDataRowString(arrDados.Tables[0].Rows[0], "nr_referencia");
            }
            if (arrDados.Tables[0].Columns.Contains("ds_placa"))
            {
                v_ds_placa = clsBase.CarregaDataRowString(arrDados.Tables[0].Rows[0], "ds_placa");
            }
            if (arrDados.Tables[0].Columns.Contains("ds_nome_motorista"))
            {
                v_ds_nome_motorista = clsBase.CarregaDataRowString(arrDados.Tables[0].Rows[0], "ds_nome_motorista");
            }
            if (arrDados.Tables[0].Columns.Contains("ds_rg_motorista"))
            {
                v_ds_rg_motorista = clsBase.CarregaDataRowString(arrDados.Tables[0].Rows[0], "ds_rg_motorista");
            }
            if (arrDados.Tables[0].Columns.Contains("dt_horario_chegada"))
            {
                v_dt_horario_chegada = clsBase.CarregaDataRowDateTime(arrDados.Tables[0].Rows[0], "dt_horario_chegada");
            }
            if (arrDados.Tables[0].Columns.Contains("dt_horario_saida"))
            {
                v_dt_horario_saida = clsBase.CarregaDataRowDateTime(arrDados.Tables[0].Rows[0], "dt_horario_saida");
            }
            if (arrDados.Tables[0].Columns.Contains("ds_veiculo"))
            {
                v_ds_veiculo = clsBase.CarregaDataRowString(arrDados.Tables[0].Rows[0], "ds_veiculo");
            }

            // Assigned through the public properties; these two values are loaded only by this
            // method.
            this.ValorPagoAntecipado = clsBase.CarregaDataRowDecimal(arrDados.Tables[0].Rows[0], "vlr_pago_antecipado");
            this.CodigoContaPagarAntecipado = clsBase.CarregaDataRowInt(arrDados.Tables[0].Rows[0], "cd_conta_pagar_antecipado");


            // A DataTable can belong to only one DataSet, so table 1 is copied before being added
            // to the new one; the copy also keeps the rows available after arrDados is disposed.
            DataSet arrDadoEstoque = new DataSet();
            arrDadoEstoque.Tables.Add(arrDados.Tables[1].Copy());
            this.v_arr_dados_estoque = arrDadoEstoque;
            arrDados.Dispose();
        }

        /// <summary>
        /// Recebe o pedido de compra inserido, mudando o seu status para recebido e dando
        /// entrada na movimentacaodo item no estoque da loja desejada.
        /// </summary>
        public void ReceberPedidoCompra(int codigoUsuario, string pagamento, string segmentoEmpresa, string pagamentoAdicional)
        {
            // Sends the receipt XML, then the payment string, the user code, the segment and the
            // additional payment string in the procedure's order. The XML reads ItensMovimentados,
            // the sales-order tables and the receipt fields, so all of them have to be set before
            // this call.
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, c_pr_movimento_pedido_compra, MinValueToNull(GerarXmlRecebimento(), pagamento, codigoUsuario, segmentoEmpresa,pagamentoAdicional));

        }
        /// <summary>
        /// Gera arquivo XML para enviar para a procedure de recebimento do pedido
        /// </summary>
        protected virtual string GerarXmlRecebimento()
        {
            // Builds the receipt document: a header with receipt, tax, freight and transport
            // fields, then each stock movement written by clsEstoque.GerarXmlMovimentacao into the
            // same writer, then the linked sales orders.
            StringWriter stream = new StringWriter();
            XmlWriter xml = new XmlTextWriter(stream);

            xml.WriteStartElement("xml");
            xml.WriteStartElement("dados_pedido_compra");
            // Only receipt-related fields are sent here, a small subset of what GerarXml writes;
            // the order is identified by v_cd_pedido_compra.
            xml.WriteStartElement("dado_pedido_compra");
            clsUtil.EscreverAtributo(xml, "cd_pedido_compra", v_cd_pedido_compra);
            clsUtil.EscreverAtributo(xml, "ds_observacoes_recebimento", v_ds_observacoes_recebimento);
            clsUtil.EscreverAtributo(xml, "ds_observacoes_financeiro", v_ds_observacoes_financeiro);
            clsUtil.EscreverAtributo(xml, "cd_operacao_fiscal", v_cd_operacao_fiscal_recebimento);
            clsUtil.EscreverAtributo(xml, "cd_faturamento", v_cd_faturamento);
            clsUtil.EscreverAtributo(xml, "vlr_icms", v_vlr_icms);
            clsUtil.EscreverAtributo(xml, "vlr_ipi", v_vlr_ipi);
            clsUtil.EscreverAtributo(xml, "dt_recebimento", v_dt_recebimento);
            clsUtil.EscreverAtributo(xml, "ds_placa", v_ds_placa);
            clsUtil.EscreverAtributo(xml, "ds_nome_motorista", v_ds_nome_motorista);
            clsUtil.EscreverAtributo(xml, "ds_rg_motorista", v_ds_rg_motorista);
            clsUtil.EscreverAtributo(xml, "vlr_frete", v_vlr_frete);
            clsUtil.EscreverAtributo(xml, "vlr_dolar", v_vlr_dolar);
            clsUtil.EscreverAtributo(xml, "cd_transportadora", v_cd_transportadora);



            xml.WriteEndElement();
            // Each item writes its own movement elements into this writer, so they sit beside the
            // header inside dados_pedido_compra.
            if (this.v_arr_itens_movimentacao != null)
            {
                for (int i = 0; i < this.v_arr_itens_movimentacao.Count; i++)
                {

                    // Tracks whether the parent line has already been written for the current
                    // item, so a kit with several components writes the parent only once.
                    bool fgFilho = false;
                    clsEstoque objEstoqueMovimento = (clsEstoque)this.v_arr_itens_movimentacao[i];

                    // Reads the company code from session through a newly constructed Page, so
                    // this path depends on the current request's session. Kit expansion applies
                    // only when that code equals one of the three listed values; in every other
                    // case each item is written exactly once.
                    System.Web.UI.Page objPage = new System.Web.UI.Page();
                    if (objPage.Session["v_admin_empresa_codigo"] != null)
                    {

                        if (objPage.Session["v_admin_empresa_codigo"].ToString() == "595" || objPage.Session["v_admin_empresa_codigo"].ToString() == "596" || objPage.Session["v_admin_empresa_codigo"].ToString() == "597")
                        {
                            // Only lines with both a product-line code and a product code are
                            // checked for kits; lines missing either are written unchanged.
                            if (objEstoqueMovimento.CodigoPedidoCompraProduto != Int32.MinValue && objEstoqueMovimento.CodigoProduto != Int32.MinValue)
                            {
                                clsProduto objProduto = new clsProduto();
                                // Loads the full product just to learn whether it is a kit and
                                // which components it has; this costs one extra load per product
                                // line.
                                objProduto.Carregar(objEstoqueMovimento.CodigoProduto);
                                if (objProduto.ProdutoKit)
                                {
                                    if (objProduto.ProdutoKitVarios.Count > 0)
                                    {
                                        foreach (KeyValuePair<int, clsProdutoKit> objProdutoKitVarios in objProduto.ProdutoKitVarios)
                                        {
                                            // The parent movement is written before its first
                                            // component, then each component follows as a cloned
                                            // movement with its own product, quantity and unit
                                            // value.
                                            if (!fgFilho)
                                            {
                                                objEstoqueMovimento.GerarXmlMovimentacao(xml);
                                                fgFilho = true;

                                            }
                                            // The fresh clsEstoque is replaced straight away by
                                            // the clone, which inherits every movement field from
                                            // the parent before the three overrides below.
                                            clsEstoque objEstoqueMovimentoFilho = new clsEstoque();
                                            objEstoqueMovimentoFilho = objEstoqueMovimento.Clone();

                                            int CodigoProdutoKit = objProdutoKitVarios.Value.CodigoProduto;
                                            // Component quantity is the kit percentage times the
                                            // parent quantity, or 1 when the percentage is unset
                                            // or 0. Example: parent quantity 10 and percentage 0.5
                                            // give 5; with no percentage it is 1.
                                            decimal qtdQuantidade = objProdutoKitVarios.Value.PorcentagemKit == Decimal.MinValue || objProdutoKitVarios.Value.PorcentagemKit == 0 ? 1 : objProdutoKitVarios.Value.PorcentagemKit * objEstoqueMovimento.Quantidade;
                                            // Unit value keeps the parent's total over the
                                            // component quantity, rounded to 10 decimals: parent
                                            // 10 units at 5 gives total 50, so 5 component units
                                            // cost 10 each, or 50 when quantity is 1. A parent
                                            // quantity of 0 with a set percentage makes the
                                            // divisor 0 and throws DivideByZeroException.
                                            decimal qtdValorUnitario = Math.Round(((objEstoqueMovimento.ValorUnitario * objEstoqueMovimento.Quantidade) / qtdQuantidade), 10);

                                            objEstoqueMovimentoFilho.Quantidade = qtdQuantidade;
                                            objEstoqueMovimentoFilho.ValorUnitario = qtdValorUnitario;
                                            objEstoqueMovimentoFilho.CodigoProduto = CodigoProdutoKit;
                                            objEstoqueMovimentoFilho.GerarXmlMovimentacao(xml);

                                        }
                                    }
                                    else
                                    {
                                        // A kit flagged as such but with no components is written
                                        // as a single ordinary movement.
                                        objEstoqueMovimento.GerarXmlMovimentacao(xml);
                                    }
                                }
                                else
                                {
                                    objEstoqueMovimento.GerarXmlMovimentacao(xml);
                                }
                            }
                            else
                            {
                                objEstoqueMovimento.GerarXmlMovimentacao(xml);
                            }
                        }
                        else
                        {
                            objEstoqueMovimento.GerarXmlMovimentacao(xml);
                        }
                    }
                    else
                    {
                        objEstoqueMovimento.GerarXmlMovimentacao(xml);
                    }
                }
            }
            // Link type 0 sends whole sales orders; any other value, including the int.MinValue
            // default, sends only the selected product rows.
            if (this.v_ind_tipo_vinculo_pedido_venda == 0)
            {
                if (this.v_arr_pedido_venda != null)
                {
                    xml.WriteStartElement("dado_pedido_compra_pedido_venda");
                    for (int i = 0; i < this.v_arr_pedido_venda.Rows.Count; i++)
                    {
                        xml.WriteStartElement("dados_pedido_compra_pedido_venda");
                        clsUtil.EscreverAtributo(xml, "cd_pedido_venda", v_arr_pedido_venda.Rows[i]["cd_pedido_venda"].ToString());
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                }
            }
            else
            {
                if (this.v_arr_pedido_venda_produto != null)
                {
                    xml.WriteStartElement("dado_pedido_compra_pedido_venda_produto");
                    for (int i = 0; i < this.v_arr_pedido_venda_produto.Rows.Count; i++)
                    {
                        // Comparison is on upper-cased text, so a bool true, whose text is "True",
                        // matches "TRUE"; 1 or "yes" do not and the row is skipped.
                        if (this.v_arr_pedido_venda_produto.Rows[i]["fg_selecionado"].ToString().ToUpper() == "TRUE")
                        {
                            xml.WriteStartElement("dados_pedido_compra_pedido_venda_produto");
                            clsUtil.EscreverAtributo(xml, "cd_pedido_venda", v_arr_pedido_venda_produto.Rows[i]["cd_pedido_venda"].ToString());
                            clsUtil.EscreverAtributo(xml, "cd_produto", v_arr_pedido_venda_produto.Rows[i]["cd_produto"].ToString());
                            clsUtil.EscreverAtributo(xml, "fg_servico", v_arr_pedido_venda_produto.Rows[i]["fg_servico"].ToString());
                            xml.WriteEndElement();
                        }
                    }
                    xml.WriteEndElement();
                }
            }

            xml.WriteEndElement();
            xml.WriteEndElement();

            xml.Close();

            return stream.ToString();
        }
        /// <summary>
        /// Pesquisa os registros do Banco de Dados
        /// </summary>
        public DataSet Pesquisar(string codigoPedido, int codigoFornecedor, int situacao, int aprovado, int pageSize, int pageNumber, string strSortExpression)
        {
            // Older seven-value form of the paginated search; pageNumber again comes before
            // pageSize in the list.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(codigoPedido, codigoFornecedor, situacao, aprovado, pageNumber, pageSize, strSortExpression));
        }
        /// <summary>
        /// Pesquisa os registros do Banco de Dados
        /// </summary>
        public DataTable PesquisaraReceber(int codigoPedido, int codigoFornecedor, int situacao, int aprovado, DateTime dt_inicial, DateTime dt_final, int codigoCliente, string NumeroPedidoCompra, int codigoOrdemProducao,int codigoNF ,string codigoReferencia)
        {
            // Fills the pedidoConferido position with false, so this overload always searches as
            // not conferred, and adds the note and reference filters.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_a_receber, MinValueToNull(codigoPedido, codigoFornecedor, situacao, aprovado, dt_inicial, dt_final, codigoCliente, NumeroPedidoCompra, codigoOrdemProducao, false, codigoNF,codigoReferencia)).Tables[0];
        }
        public DataTable PesquisaraReceber(int codigoPedido, int codigoFornecedor, int situacao, int aprovado, DateTime dt_inicial, DateTime dt_final, int codigoCliente, string NumeroPedidoCompra, int codigoOrdemProducao, bool pedidoConferido)
        {
            // Sends int.MinValue and String.Empty in the note and reference positions so the list
            // keeps the same twelve slots as the overload above.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_a_receber, MinValueToNull(codigoPedido, codigoFornecedor, situacao, aprovado, dt_inicial, dt_final, codigoCliente, NumeroPedidoCompra, codigoOrdemProducao, pedidoConferido, int.MinValue, String.Empty)).Tables[0];
        }
        public DataSet Pesquisar(string chave, int pageSize, int pageNumber, string strSortExpression, int cd_fornecedor, int cd_cliente, int cd_nota_fiscal)
        {
            // Paginated note-entry search; as in the other paginated calls, pageNumber precedes
            // pageSize in the value list.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_pedido_compra_consulta_nota_entrada, MinValueToNull(chave, pageNumber, pageSize, strSortExpression, cd_fornecedor, cd_cliente, cd_nota_fiscal));
        }

        public DataSet Pesquisar(string nota, string chave, int codigoPedido)
        {
            // Sends note, key and order code in that order and returns every result set to the
            // caller.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_pedido_compra_consulta_nota_itens, MinValueToNull(nota, chave, codigoPedido));
        }
        /// <summary>
        /// Responsavel por atualizar os dados b backlog estrategico
        /// </summary>
        public void AtualizaBackLogEstrategicoItem(int cd_fornecedor, int cd_produto, int CodigoUsuarioLogado, DateTime dataInicialMedia, DateTime dataFinalMedia, DateTime dataInicialForaJanela, DateTime dataFinalForaJanela)
        {
            // Uses ExecuteDataset only to run the procedure; the returned DataSet is discarded.
            SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_atualiza_backlog_estrategico_item, MinValueToNull(cd_fornecedor, cd_produto, CodigoUsuarioLogado, dataInicialMedia, dataFinalMedia, dataInicialForaJanela, dataFinalForaJanela));
        }

        public DataSet PesquisarCondicaoFaturamentoNota(int cd_faturamento)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_pedido_compra_consulta_nota_condicao_faturamento, MinValueToNull(cd_faturamento));
        }

        public void AtualizaBackLogEstrategico(int CodigoUsuarioLogado)
        {
            // User code first, then the XML; AlteraBackLogEstrategico below sends the same XML in
            // the first position instead, matching each procedure's parameter order.
            SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_atualiza_backlog_estrategico, MinValueToNull(CodigoUsuarioLogado, GerarXmlBackLogEstrategico()));
        }
        public void AlteraBackLogEstrategico(int CodigoUsuarioLogado)
        {
            // Also discards the returned DataSet; the rows come from ProdutoBacklogEstrategico,
            // which must be assigned first or an empty document is sent.
            SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_backlog_estrategico_altera, MinValueToNull(this.GerarXmlBackLogEstrategico(), CodigoUsuarioLogado));
        }

        public DataTable PesquisarBacklogEstrategico(int codigoFornecedor, int CodigoProduto, int QdtMesesReserva)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_pedido_backlog_estrategico_seleciona, MinValueToNull(codigoFornecedor, CodigoProduto, QdtMesesReserva)).Tables[0];
        }

        public DataSet CarregarColetor(int codigoPedido, string dsNota)
        {
            // Returns every result set of the addressing query, filtered by order code and note
            // text.
            DataSet arrDados = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_estoque_movimentacao_pedido_compra_enderecamento, MinValueToNull(codigoPedido, dsNota));
            return arrDados;

        }
        public void AtualizaLocalEstoque(string xmlLocal)
        {
            // The caller builds the addressing XML; this method passes it through unchanged.
            SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_estoque_movimentacao_enderecamento, MinValueToNull(xmlLocal));
        }
        #endregion

        public int InserirBacklog(int codigoUsuario)
        {
            // Inserts the backlog rows from ProdutoBacklog and returns the scalar as int, 0 when
            // the procedure returns no row.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(this.v_connectionstring, c_pr_backlog_estrategico_inclui, MinValueToNull(GerarXmlBacklog(),codigoUsuario)));
        }

        /// <summary>
        /// Gera arquivo XML para enviar para a procedure
        /// </summary>
        public virtual string GerarXmlBacklog()
        {
            // Passes the four cells as raw objects, so their types, DBNull included, are left to
            // EscreverAtributo; a null ProdutoBacklog produces an empty container.
            StringWriter stream = new StringWriter();
            XmlWriter xml = new XmlTextWriter(stream);

            xml.WriteStartElement("xml");
            xml.WriteStartElement("dados_backlog_estrategico");
            if (this.v_arr_produto_backlog != null)
            {
                for (int i = 0; i < this.v_arr_produto_backlog.Rows.Count; i++)
                {
                    xml.WriteStartElement("backlog_estrategico");
                    clsUtil.EscreverAtributo(xml, "nr_codigo_produto", v_arr_produto_backlog.Rows[i]["nr_codigo_produto"]);
                    clsUtil.EscreverAtributo(xml, "nr_pedido", v_arr_produto_backlog.Rows[i]["nr_pedido"]);
                    clsUtil.EscreverAtributo(xml, "vlr_media", v_arr_produto_backlog.Rows[i]["vlr_media"]);
                    clsUtil.EscreverAtributo(xml, "nr_quantidade_meses_reserva", v_arr_produto_backlog.Rows[i]["nr_quantidade_meses_reserva"]);
                    
                    xml.WriteEndElement();
                }
            }
            xml.WriteEndElement();
            xml.WriteEndElement();

            xml.Close();

            return stream.ToString();
        }

        /// <summary>
        /// Gera XML para Atualizacao do backlog estrategico
        /// </summary>
        public virtual string GerarXmlBackLogEstrategico()
        {
            // Every numeric and date column is converted, so a DBNull in any of them raises
            // InvalidCastException while building; ds_observacoes goes through Convert.ToString,
            // which turns DBNull into an empty string.
            StringWriter stream = new StringWriter();
            XmlWriter xml = new XmlTextWriter(stream);

            xml.WriteStartElement("xml");
            xml.WriteStartElement("dados_backlog_estrategico");
            if (this.v_arr_produto_backlog_estrategico != null)
            {
                for (int i = 0; i < this.v_arr_produto_backlog_estrategico.Rows.Count; i++)
                {
                    xml.WriteStartElement("backlog_estrategico");
                    clsUtil.EscreverAtributo(xml, "cd_fornecedor", Convert.ToInt32(v_arr_produto_backlog_estrategico.Rows[i]["cd_fornecedor"]));
                    clsUtil.EscreverAtributo(xml, "cd_produto", Convert.ToInt32(v_arr_produto_backlog_estrategico.Rows[i]["cd_produto"]));
                    clsUtil.EscreverAtributo(xml, "nr_quantidade_local", Convert.ToDecimal(v_arr_produto_backlog_estrategico.Rows[i]["nr_quantidade_local"]));
                    clsUtil.EscreverAtributo(xml, "nr_quantidade_import", Convert.ToDecimal(v_arr_produto_backlog_estrategico.Rows[i]["nr_quantidade_import"]));
                    clsUtil.EscreverAtributo(xml, "nr_quantidade_fob", Convert.ToDecimal(v_arr_produto_backlog_estrategico.Rows[i]["nr_quantidade_fob"]));
                    clsUtil.EscreverAtributo(xml, "nr_quantidade_transito", Convert.ToDecimal(v_arr_produto_backlog_estrategico.Rows[i]["nr_quantidade_transito"]));
                    clsUtil.EscreverAtributo(xml, "dt_ultima_analise", Convert.ToDateTime(v_arr_produto_backlog_estrategico.Rows[i]["dt_ultima_analise"]));
                    
                    clsUtil.EscreverAtributo(xml, "nr_quantidade_media_venda_mensal", Convert.ToDecimal(v_arr_produto_backlog_estrategico.Rows[i]["nr_quantidade_media_venda_mensal"]));
                    clsUtil.EscreverAtributo(xml, "nr_quantidade_pedido", Convert.ToDecimal(v_arr_produto_backlog_estrategico.Rows[i]["nr_quantidade_pedido"]));
                    clsUtil.EscreverAtributo(xml, "nr_meses_reserva", Convert.ToDecimal(v_arr_produto_backlog_estrategico.Rows[i]["nr_meses_reserva"]));

                    clsUtil.EscreverAtributo(xml, "dt_follow_up", Convert.ToDateTime(v_arr_produto_backlog_estrategico.Rows[i]["dt_follow_up"]));
                    clsUtil.EscreverAtributo(xml, "ds_observacoes", Convert.ToString(v_arr_produto_backlog_estrategico.Rows[i]["ds_observacoes"]));
                    clsUtil.EscreverAtributo(xml, "dt_inicio_media", Convert.ToDateTime(v_arr_produto_backlog_estrategico.Rows[i]["dt_inicio_media"]));
                    clsUtil.EscreverAtributo(xml, "dt_final_media", Convert.ToDateTime(v_arr_produto_backlog_estrategico.Rows[i]["dt_final_media"]));

                    clsUtil.EscreverAtributo(xml, "dt_inicio_fora_janela", Convert.ToDateTime(v_arr_produto_backlog_estrategico.Rows[i]["dt_inicio_fora_janela"]));
                    clsUtil.EscreverAtributo(xml, "dt_final_fora_janela", Convert.ToDateTime(v_arr_produto_backlog_estrategico.Rows[i]["dt_final_fora_janela"]));
                    clsUtil.EscreverAtributo(xml, "nr_meses_reserva_simulacao", Convert.ToDecimal(v_arr_produto_backlog_estrategico.Rows[i]["nr_meses_reserva_simulacao"]));

                    xml.WriteEndElement();
                }
            }
            xml.WriteEndElement();
            xml.WriteEndElement();

            xml.Close();

            return stream.ToString();
        }

        /// <summary>
        /// Keeps only the code, the number taken from the argument, and item tables 1 and 2, which
        /// GerarXmlEstorna then reads. When table 0 is empty nothing is assigned, so the instance
        /// keeps whatever item tables it held before.
        /// </summary>
        public virtual void CarregarEstorno(int codigoPedido, string numeroPedido)
        {
            DataSet arrDados = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_estorno, MinValueToNull(codigoPedido, numeroPedido));

            if (arrDados.Tables[0].Rows.Count > 0)
            {
                v_cd_pedido_compra = codigoPedido;
                v_nr_pedido_compra = numeroPedido;
                v_arr_materia_prima = arrDados.Tables[1];
                v_arr_produto = arrDados.Tables[2];

                arrDados.Dispose();
            }
        }

        /// <summary>
        /// Looks up data by key and returns every result set; no instance field is changed.
        /// </summary>
        public DataSet CarregaDadosNotaFiscalVinculada(string chave)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_pedido_compra_nota_fiscal_vincualda_seleciona, MinValueToNull(chave));
        }


        public DataTable CarregarPedidoVenda(int codigoEmpresa, int codigoPedidoVenda, int codigoFornecedor, int codigoPedidoCompra)
        {

            // Passes the four filters in order and returns only the first result table of the EDI
            // sales-order query.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_pedido_compra_carrega_edi, MinValueToNull(codigoEmpresa, codigoPedidoVenda, codigoFornecedor, codigoPedidoCompra)).Tables[0];

        }

        public DataTable CarregarPedidoCompraOrdemEntradaSaida(int codigoEmpresa, int codigoPedidoCompra, int codigoFornecedorCliente, bool flagCliente)
        {
            
            // flagCliente travels as a plain value, so the same code argument can refer to a
            // supplier or a client.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_pedido_compra_carrega_ordem_entrada_saida_edi, MinValueToNull(codigoEmpresa, codigoPedidoCompra, codigoFornecedorCliente, flagCliente)).Tables[0];
           
        }

        public DataTable CarregarPedidoVendaExportacao(int codigoPedidoVenda)
        {

            // Single-filter lookup returning only the first result table.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_pedido_compra_carrega_pedido_venda_exportacao,MinValueToNull(codigoPedidoVenda)).Tables[0];

        }
        public DataTable ConsultarPedidosVendaVinculados(int codigoEmpresa, int codigoPedidoCompra, int codigoPedidoVenda)
        {
            // Returns only the first table of links between this purchase order and sales orders
            // for the given company.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_consulta_vinculacao_pedido_venda_edi, MinValueToNull(codigoEmpresa, codigoPedidoCompra, codigoPedidoVenda)).Tables[0];
        }
        public DataSet CarregaItensPedidoCompraPrimario(string xml)
        {
            // Passes the caller's XML unchanged and returns the whole DataSet.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_pedido_compra_primario_seleciona, MinValueToNull(xml));
        }

        public void ConferePedidoCompra(DataTable dtConferencia,int codigoPedidoCompra,int codigoUsuario,DataTable dtConferenciaRecebimento)
        {
            // Builds two documents, the item check and the transport data, and places the user
            // code between them, in the order the procedure takes.
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, c_pr_pedido_compra_conferencia_cega_altera, MinValueToNull(GerarXmlConfe(dtConferencia, codigoPedidoCompra), codigoUsuario,GerarXmlRecebimento(dtConferenciaRecebimento)));
        }
        public void AtualizaItem(int codigoPedido,int codigoProduto,int codigoMateriaPrima,int codigoUsuario)
        {
            // Sends order, product, raw material and user codes in that fixed order.
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, c_pr_atualiza_item, MinValueToNull(codigoPedido, codigoProduto, codigoMateriaPrima, codigoUsuario));
        }
        /// <summary>
        /// Gera arquivo XML para enviar para a procedure
        /// </summary>
        public string GerarXmlConfe(DataTable dtConferencia,int codigoPedidoCompra)
        {
            // Builds one dado_conferencia element per checked line, each carrying the order code
            // from the argument rather than from the table.
            StringWriter stream = new StringWriter();
            XmlWriter xml = new XmlTextWriter(stream);

            xml.WriteStartElement("xml");
            xml.WriteStartElement("dados_conferencia");
            if (dtConferencia != null)
            {
                for (int i = 0; i < dtConferencia.Rows.Count; i++)
                {
                    xml.WriteStartElement("dado_conferencia");
                    clsUtil.EscreverAtributo(xml, "cd_pedido_compra", codigoPedidoCompra);

                    // ind_tipo is compared as text: "1" sends the code as
                    // cd_pedido_compra_materia_prima, anything else as cd_pedido_compra_produto,
                    // both read from the same column. Example: type "1" with code 42 gives
                    // cd_pedido_compra_materia_prima 42, type "2" gives cd_pedido_compra_produto
                    // 42.
                    if (dtConferencia.Rows[i]["ind_tipo"].ToString()=="1")
                    {
                        clsUtil.EscreverAtributo(xml, "cd_pedido_compra_materia_prima", Convert.ToInt32(dtConferencia.Rows[i]["cd_pedido_compra_materia_prima"]));
                    }
                    else
                    {
                        clsUtil.EscreverAtributo(xml, "cd_pedido_compra_produto", Convert.ToInt32(dtConferencia.Rows[i]["cd_pedido_compra_materia_prima"]));
                    }
                    clsUtil.EscreverAtributo(xml, "nr_quantidade_realizada", Convert.ToDecimal(dtConferencia.Rows[i]["nr_quantidade_realizada"]));
                    clsUtil.EscreverAtributo(xml, "nr_lote", dtConferencia.Rows[i]["nr_lote"].ToString());
                    // Manufacturing and expiry dates are converted without a guard, so every
                    // checked line must carry both dates.
                    clsUtil.EscreverAtributo(xml, "dt_fabricacao", Convert.ToDateTime(dtConferencia.Rows[i]["dt_fabricacao"]));
                    clsUtil.EscreverAtributo(xml, "dt_validade", Convert.ToDateTime(dtConferencia.Rows[i]["dt_validade"]));

                    xml.WriteEndElement();
                }
            }
            xml.WriteEndElement();
            xml.WriteEndElement();

            xml.Close();

            return stream.ToString();
        }
        /// <summary>
        /// Public overload, separate from the protected parameterless one: it reads only the table
        /// passed in, not instance fields, and produces the dados_conferencia_recebimento document
        /// used by ConferePedidoCompra.
        /// </summary>
        public string GerarXmlRecebimento( DataTable dtConferenciaRecebimento)
        {
            StringWriter stream = new StringWriter();
            XmlWriter xml = new XmlTextWriter(stream);

            xml.WriteStartElement("xml");
            xml.WriteStartElement("dados_conferencia_recebimento");
            if (dtConferenciaRecebimento != null)
            {
                for (int i = 0; i < dtConferenciaRecebimento.Rows.Count; i++)
                {
                    // Elements here are also named dado_conferencia, as in GerarXmlConfe, but sit
                    // under a different parent, which is what tells the two documents apart.
                    xml.WriteStartElement("dado_conferencia");
                    clsUtil.EscreverAtributo(xml, "cd_pedido_compra", Convert.ToInt32(dtConferenciaRecebimento.Rows[i]["cd_pedido_compra"]));
                    clsUtil.EscreverAtributo(xml, "dt_horario_chegada", Convert.ToDateTime(dtConferenciaRecebimento.Rows[i]["dt_horario_chegada"]));
                    clsUtil.EscreverAtributo(xml, "dt_horario_saida", Convert.ToDateTime(dtConferenciaRecebimento.Rows[i]["dt_horario_saida"]));
                    clsUtil.EscreverAtributo(xml, "ds_nome_motorista", Convert.ToString(dtConferenciaRecebimento.Rows[i]["ds_nome_motorista"]));
                    clsUtil.EscreverAtributo(xml, "ds_placa", Convert.ToString(dtConferenciaRecebimento.Rows[i]["ds_placa"]));
                    clsUtil.EscreverAtributo(xml, "ds_veiculo", Convert.ToString(dtConferenciaRecebimento.Rows[i]["ds_veiculo"]));
                    // The carrier code is converted without a guard, so a DBNull value raises
                    // InvalidCastException.
                    clsUtil.EscreverAtributo(xml, "cd_transportadora",Convert.ToInt32(dtConferenciaRecebimento.Rows[i]["cd_transportadora"]));
                    xml.WriteEndElement();
                }
            }
            xml.WriteEndElement();
            xml.WriteEndElement();

            xml.Close();

            return stream.ToString();
        }

        public DataTable PesquisarRateio()
        {
            // The null is cast to SqlParameter[] to pick that MinValueToNull overload, so the
            // procedure is called without any parameters.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_pedido_compra_rateio_seleciona, MinValueToNull((SqlParameter[])null)).Tables[0];
        }
        public DataTable PesquisarItensRateio(int codigoPedidoCompra)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_pedido_compra_rateio_itens_seleciona, MinValueToNull(codigoPedidoCompra)).Tables[0];
        }
        public void ConfirmarRateio(int codigoUsuario,string segmentoEmpresa)
        {
            // Sends the instance's order code before the apportionment XML, so CodigoPedidoCompra
            // and ItensRateio must both be set first.
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, c_pr_pedido_compra_rateio_confirma, MinValueToNull(this.v_cd_pedido_compra, GerarXmlRateio(), codigoUsuario, segmentoEmpresa));
        }
        /// <summary>
        /// GERA ARQUIVO XML PARA ENVIAR PRA PROCEDURE QUE GRAVA O RATEIO DA RECEITA NAS DEMAIS EMPRESAS
        /// </summary>
        public virtual string GerarXmlRateio()
        {
            // Writes one dado_rateio per row of ItensRateio; a null table yields an empty
            // dados_rateio element.
            StringWriter stream = new StringWriter();
            XmlWriter xml = new XmlTextWriter(stream);

            xml.WriteStartElement("xml");
            xml.WriteStartElement("dados_rateio");


            if (this.v_dt_itens_rateio != null)
            {
                foreach (DataRow ResponsavelPedidoVenda in v_dt_itens_rateio.Rows)
                {

                    xml.WriteStartElement("dado_rateio");
                    // The item type goes out as text while the codes and quantity are converted,
                    // so only the last three columns raise on DBNull.
                    clsUtil.EscreverAtributo(xml, "ind_tipo_item", ResponsavelPedidoVenda["ind_tipo_item"].ToString());
                    clsUtil.EscreverAtributo(xml, "cd_item", Convert.ToInt32(ResponsavelPedidoVenda["cd_item"]));
                    clsUtil.EscreverAtributo(xml, "cd_inventario", Convert.ToInt32(ResponsavelPedidoVenda["cd_inventario"]));
                    clsUtil.EscreverAtributo(xml, "nr_quantidade", Convert.ToDecimal(ResponsavelPedidoVenda["nr_quantidade"]));
                    

                    xml.WriteEndElement();
                }
            }

            xml.WriteEndElement();
            xml.WriteEndElement();

            xml.Close();

            return stream.ToString();
        }
    }
}
