/*
 * Keeps one quote's header fields, product items, event rows and billing-condition rows in memory,
 * and moves them to and from the database through stored procedures named in the c_pr_* fields.
 * Carregar fills the object from a four-table result set: the header row, the product rows, the
 * event rows and the billing-condition rows. Inserir and Alterar go the other way: GerarXml turns
 * the whole object into one XML string, which is sent with the user code to the insert or update
 * procedure. Unset numbers and dates are held as MinValue sentinels and unset enums as Nulo; the
 * constructor sets these, and Carregar restores them from database nulls. Pesquisar,
 * PesquisarPedidosCarteira, Excluir and HistoricoSeleciona call procedures directly and leave the
 * object's fields alone. Subclasses can replace the product type through newClsOrcamentoProduto
 * and add setup through InicializaVariaveis.
 */
using System;
using System.Xml;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Collections;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
using System.Data;

namespace lormero.Negocio
{
    /// <summary>
    /// The state lives in protected fields, and Carregar never resets them. Loading a second quote
    /// into the same instance therefore keeps anything the new result does not overwrite, including
    /// earlier products. The connection string v_connectionstring is used here unqualified, so it
    /// is inherited from the base chain.
    /// </summary>
    public class clsOrcamento : clsBase, IclsOrcamento
    {
        #region Constantes
        /// <summary>
        /// The four CRUD procedure names are instance fields. The constructor first blanks them and
        /// then gives them their final names, so a subclass constructor, which runs after it, can
        /// point them at other procedures.
        /// </summary>
        protected string c_pr_inclui;
        protected string c_pr_altera;
        protected string c_pr_seleciona;
        protected string c_pr_exclui;

        /// <summary>
        /// Paged search procedure shared by both Pesquisar overloads. Both overloads send their
        /// filter values as one positional array.
        /// </summary>
        protected string c_pr_seleciona_paginada;
        /// <summary>
        /// Used only by PesquisarPedidosCarteira. The constructor sets it once and never changes
        /// it.
        /// </summary>
        protected string c_pr_consulta_pedidos_carteira;
        /// <summary>
        /// Static and set at declaration, unlike the other names, so that the static
        /// HistoricoSeleciona can reach it without an instance.
        /// </summary>
        protected static string c_pr_historico_seleciona_paginada = "pr_orcamento_historico_seleciona_paginada";
        /// <summary>
        /// Procedure used by the two-argument Carregar overload, which loads one stored version of
        /// a quote instead of the current one.
        /// </summary>
        protected string c_pr_historico_seleciona;
        #endregion

        #region Atributos do Objeto
        // Orçamento
        protected int v_cd_orcamento;                                    // int       | cd_orcamento
        protected int v_cd_cliente;                                      // int       | cd_cliente
        protected int v_cd_endereco_cliente;                             // int       | cd_endereco_cliente
        protected DateTime v_dt_entrega;                                 // DateTime  | dt_entrega
        protected int v_cd_executivo_conta;                              // int       | cd_executivo_conta
        protected int v_cd_condicao_faturamento;                         // int       | cd_condicao_faturamento
        protected int v_cd_usuario_alteracao;                            // int       | cd_usuario_alteracao
        protected int v_cd_usuario_inclusao;                             // int       | cd_usuario_inclusao
        /// <summary>
        /// Starts as eStatusOrcamento.Nulo, whose value is Int32.MinValue. Carregar also maps a
        /// null column to Int32.MinValue and casts it, so a database null comes back as Nulo too.
        /// </summary>
        protected eStatusOrcamento v_ind_status_orcamento;               // eStatus   | ind_status_orcamento
        /// <summary>
        /// Follows the same Nulo convention as the status field. Carregar assigns it only when the
        /// result has an fg_gera_versao column.
        /// </summary>
        protected eVersao v_fg_gera_versao;                              // eVersao   | fg_gera_versao
        /// <summary>
        /// Not set in the constructor, so it stays null until IndVersao or Carregar assigns it.
        /// GerarXml writes it as nr_versao_atual.
        /// </summary>
        protected string v_nr_versao_atual;                              // string    | nr_versao_atual
        protected decimal v_vlr_comissao;                                // decimal   | vlr_comissao
        protected decimal v_vlr_total;                                   // decimal   | vlr_total
        /// <summary>
        /// GerarXml enumerates this list as IclsOrcamentoProduto. Any item that does not implement
        /// that interface makes the foreach cast throw InvalidCastException.
        /// </summary>
        protected ArrayList v_orcamento_produto;                         // ArrayList | OrcamentoProduto
        /// <summary>
        /// Display-only: Carregar fills it, but GerarXml never writes it, so changing it has no
        /// effect on Inserir or Alterar.
        /// </summary>
        protected string v_ds_razao_social_cliente;                      // string    | ds_razao_social_cliente
        protected string v_ds_nome_fantasia_cliente;                     // string    | ds_nome_fantasia_cliente
        /// <summary>
        /// Filled only by Carregar, from ds_condicao_faturamento, and exposed read-only as
        /// DescCondicaoFaturamento. The code sent on save is v_cd_condicao_faturamento.
        /// </summary>
        protected string v_ds_condicao_faturamento;
        /// <summary>
        /// Filled only by Carregar, from the ds_nome_executivo_conta column, and read-only through
        /// NomeExecutivoConta. It is not part of the saved XML.
        /// </summary>
        protected string v_ds_executivo_conta;
        /// <summary>
        /// In this class only the constructor assigns it, twice to DateTime.MinValue. Neither
        /// Carregar nor GerarXml touches it, so DataInclusao reads MinValue unless a subclass sets
        /// it.
        /// </summary>
        protected DateTime v_dt_inclusao;                                // DateTime  | dt_inclusao
        /// <summary>
        /// The column name and the XML attribute use this exact spelling, ds_prazo_enrega. A rename
        /// must keep both strings as they are.
        /// </summary>
        protected string v_ds_prazo_enrega;                              // string    | ds_prazo_enrega
        protected int v_cd_telefone;                                     // int       | cd_telefone
        protected int v_cd_pessoa;                                       // int       | cd_pessoa
        protected int v_cd_tipo_documento;                               // int       | cd_tipo_documento
        /// <summary>
        /// Loaded for display through DescricaoFormaPagto. Only the code, cd_tipo_documento, is
        /// written by GerarXml.
        /// </summary>
        protected string v_ds_tipo_documento;                            // string    | ds_tipo_documento
        protected string v_ds_obs_comerciais;                            // string    | ds_obs_comerciais
        protected string v_nr_versao;                                    // string    | nr_versao
        /// <summary>
        /// Backs ResposavelOrcamento. It is read from the ds_nome column but has no XML attribute,
        /// so it is never saved through Inserir or Alterar.
        /// </summary>
        protected string v_ds_nome;                                      // string    | ds_nome
        protected string v_ds_arquivo;                                   // string    | ds_arquivo
        protected int v_cd_tipo_servico;                                 // int       | cd_tipo_servico
        protected string v_ds_briefing;                                  // string    | ds_briefing
        protected string v_ds_obra;                                      // string    | ds_obra
        protected string v_ds_endereco_obra;                             // string    | ds_endereco_obra
        protected decimal v_nr_lucratividade_minima;                     // decimal   | nr_lucratividade_minima
        protected string v_nr_orcamento;                                 // string    | nr_orcamento
        /// <summary>
        /// A plain bool with false as its default. Unlike the int fields, it has no sentinel to
        /// mark "not set".
        /// </summary>
        protected bool v_ind_frete;                                      // bool      | ind_frete
        protected int v_cd_tipo_segmento;                                // int       | cd_tipo_segmento
        protected string v_nr_ordem_compra;                              // string    | nr_ordem_compra
        protected int v_cd_fornecedor;                                   // int       | cd_fornecedor
        /// <summary>
        /// Display-only. It is loaded from ds_nome_fantasia_fornecedor but never serialized, so
        /// only cd_fornecedor reaches the save procedures.
        /// </summary>
        protected string v_ds_nome_fantasia_fornecedor;                  // string    | ds_nome_fantasia_fornecedor
        protected string v_cd_proposta_fornecedor;                       // string    | cd_proposta_fornecedor
        /// <summary>
        /// When it has rows, it needs the columns cd_orcamento_condicao_recebimento, nr_percentual,
        /// nr_valor and ds_evento, because GerarXml reads each by name. Carregar replaces it with
        /// result table 2.
        /// </summary>
        protected DataTable v_dtEvento;                                  // DataTable | Itens da grid de eventos
        protected string v_ds_previsao_entrega;                          // string    | ds_previsao_entrega
        /// <summary>
        /// Defaults to 0, not Int32.MinValue. An unset object therefore sends 0 for
        /// ind_tipo_previsao.
        /// </summary>
        protected int v_ind_tipo_previsao;                               // int       | ind_tipo_previsao
        protected int v_ind_todos_itens_ordem_servico;                   // int       | ind_todos_itens_ordem_servico
        protected int v_ind_incoterms;                                   // int       | ind_incoterms
        protected decimal v_nr_quantidade_container;                     // decimal   | nr_quantidade_container
        protected decimal v_nr_peso_limite;                              // decimal   | nr_peso_limite
        /// <summary>
        /// Defaults to 0. The Indexado getter also turns a stored Int32.MinValue into 0, so the
        /// property never returns the sentinel.
        /// </summary>
        protected int v_ind_indexado;                                    // int       | ind_indexado
        private decimal v_vlr_preco_acordado;                            //decimal | vlr_preco_acordado
        private string v_ds_observacoes;
        /// <summary>
        /// Not set in the constructor, so it is null until AssuntoOrcamento or Carregar assigns it.
        /// GerarXml still writes it as ds_assunto_orcamento.
        /// </summary>
        private string v_ds_assunto_orcamento;
        private string v_ds_obs_pedido;
        private string v_ds_orcamentista;
        protected string v_ds_porto_saida;
        protected string v_ds_porto_destino;
        protected string v_ds_termo_pagamento;
        protected bool v_fg_teleatendimento;
        private decimal v_vlr_dolar;
        /// <summary>
        /// Sent and loaded under the name ind_tipo_orcamento. The current-quote Carregar reads it
        /// only when that column exists.
        /// </summary>
        private int v_tipo_orcamento;

        #endregion
        #region Atributos da Classe
        /// <summary>
        /// Billing-condition rows serialized as dado_orcamento_condicao_faturamento elements.
        /// InicializaVariaveis creates it empty, and Carregar replaces it with result table 3.
        /// </summary>
        protected DataTable dtPedidoVendaCondFaturamento;
        #endregion

        /// <summary>
        /// Backed by v_vlr_total_icms_st, declared further down. Both loaders fill it only when the
        /// result has the matching column; otherwise it keeps decimal.MinValue from the
        /// constructor.
        /// </summary>
        public decimal ValorIcmsST { 
            get{ return v_vlr_total_icms_st;  } set {v_vlr_total_icms_st = value;} 
        }

        /// <summary>
        /// Total ICMS value, written as vlr_total_icms. Like the other tax totals, it is loaded
        /// only when the column is present.
        /// </summary>
        public decimal ValorIcms { 
            get{ return v_vlr_total_icms ; } set{v_vlr_total_icms = value;} 
        }

        /// <summary>
        /// Total IPI value, written as vlr_total_ipi. It keeps the decimal.MinValue sentinel until
        /// set or loaded.
        /// </summary>
        public decimal ValorIpi { 
            get{ return v_vlr_total_ipi; }  set {v_vlr_total_ipi = value; }
        }

        private int v_cd_versao;
        private int v_cd_obra;
        /// <summary>
        /// Names differ by direction. Carregar reads this value from the cd_observacao column, but
        /// GerarXml writes it as the attribute orcamento_observacao.
        /// </summary>
        public int CodigoOrcamentoObservacao { get{ return v_cd_orcamento_observacao; } set { v_cd_orcamento_observacao = value;} }

        private string v_nr_entrega;
        /// <summary>
        /// Backed by v_nr_validade. Both loaders fill it only inside the block guarded by the
        /// cd_obra column.
        /// </summary>
        public string NumeroValidade 
        { 
            get{ return v_nr_validade; }
            set { v_nr_validade = value;}
        }
        private string v_nr_validade;
        /// <summary>
        /// Backed by v_nr_entrega, written as nr_entrega. It is loaded in the same cd_obra-guarded
        /// block as NumeroValidade.
        /// </summary>
        public string NumeroEntrega
        {
            get { return v_nr_entrega; }
            set { v_nr_entrega = value;}
        }

        private int v_cd_orcamento_observacao;
        private decimal v_vlr_total_ipi;
        private decimal v_vlr_total_icms;
        private decimal v_vlr_total_icms_st;

        /// <summary>
        /// Written as cd_obra. The presence of the cd_obra column in the loaded row decides whether
        /// all five fields of its block are read.
        /// </summary>
        public int CodigoObra
        {
            get { 
                return v_cd_obra; 
            }
            set {
                v_cd_obra = value;
            }
        }

        private int v_ind_tipo_dolar;
        /// <summary>
        /// Numeric version code, cd_versao. It is separate from NumeroVersao (nr_versao) and
        /// IndVersao (nr_versao_atual), which are strings with their own columns and attributes.
        /// </summary>
        public int Versao
        {
            get { return v_cd_versao; } 
            set { v_cd_versao = value; }
        }


        public string NumeroOrcamento
        {
            get { return v_nr_orcamento; }
            set { v_nr_orcamento = value; }
        }

        public int TipoServico
        {
            get { return v_cd_tipo_servico; }
            set { v_cd_tipo_servico = value; }
        }

        public string Briefing
        {
            get { return v_ds_briefing; }
            set { v_ds_briefing = value; }
        }

        public string Arquivo
        {
            get { return v_ds_arquivo; }
            set { v_ds_arquivo = value; }
        }

        /// <summary>
        /// Read-only, and within this class always DateTime.MinValue, since no method here loads
        /// v_dt_inclusao.
        /// </summary>
        public DateTime DataInclusao
        {
            get { return v_dt_inclusao; }
        }

        /// <summary>
        /// Read-only text that Carregar fills. Setting the billing condition for a save goes
        /// through CodigoCondicaoFaturamento.
        /// </summary>
        public string DescCondicaoFaturamento
        {
            get { return v_ds_condicao_faturamento; }
        }

        /// <summary>
        /// Read-only name that Carregar fills. CodigoExecutivoConta is the value actually sent on
        /// save.
        /// </summary>
        public string NomeExecutivoConta
        {
            get { return v_ds_executivo_conta; }
        }
        #region Propriedades do Objeto
        /// <summary>
        /// Carregar sets this from its argument, not from the result row. Excluir ignores it and
        /// takes its own code argument.
        /// </summary>
        public int CodigoOrcamento
        {
            get { return v_cd_orcamento; }
            set { v_cd_orcamento = value; }
        }

        public int CodigoCliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }

        public int CodigoEnderecoCliente
        {
            get { return v_cd_endereco_cliente; }
            set { v_cd_endereco_cliente = value; }
        }

        public DateTime DataEntrega
        {
            get { return v_dt_entrega; }
            set { v_dt_entrega = value; }
        }

        public int CodigoExecutivoConta
        {
            get { return v_cd_executivo_conta; }
            set { v_cd_executivo_conta = value; }
        }

        public int CodigoCondicaoFaturamento
        {
            get { return v_cd_condicao_faturamento; }
            set { v_cd_condicao_faturamento = value; }
        }

        public string ObservacaoComercial
        {
            get { return v_ds_obs_comerciais; }
            set { v_ds_obs_comerciais = value; }
        }

        public string NumeroVersao
        {
            get { return v_nr_versao; }
            set { v_nr_versao = value; }
        }

        /// <summary>
        /// Nome do Responsavel do Orçamento
        /// </summary>
        public string ResposavelOrcamento
        {
            // Stored in v_ds_nome, which GerarXml does not write. A value set here is shown after
            // a load but not saved.
            get { return this.v_ds_nome; }
            set { this.v_ds_nome = value; }
        }

        /// <summary>
        /// Observações gerais às empresas que será emitido o pedido de venda
        /// </summary>
        public string ObservacaoPedido
        {
            get { return v_ds_obs_pedido; }
            set { v_ds_obs_pedido = value; }
        }


        /// <summary>
        /// Assunto que é exibido na tela do site do orçamento
        /// </summary>
        public string AssuntoOrcamento
        {
            get { return v_ds_assunto_orcamento; }
            set { v_ds_assunto_orcamento = value; }
        }

        /// <summary>
        /// Observações do orçamentista
        /// </summary>
        public string ObservacaoOrcamentista
        {
            get { return v_ds_orcamentista; }
            set { v_ds_orcamentista = value; }
        }

        /// <summary>
        /// Casting eStatusOrcamento to int in GerarXml sends 0 to 4 for the named states and
        /// Int32.MinValue for Nulo.
        /// </summary>
        public eStatusOrcamento StatusOrcamento
        {
            get { return v_ind_status_orcamento; }
            set { v_ind_status_orcamento = value; }
        }

        public eVersao GeraVersao
        {
            get { return v_fg_gera_versao; }
            set { v_fg_gera_versao = value; }
        }

        /// <summary>
        /// Maps to nr_versao_atual, which Carregar reads only when the result has that column.
        /// </summary>
        public string IndVersao
        {
            get { return v_nr_versao_atual; }
            set { v_nr_versao_atual = value; }
        }

        public decimal ValorComissao
        {
            get { return v_vlr_comissao; }
            set { v_vlr_comissao = value; }
        }

        public decimal ValorTotal
        {
            get { return v_vlr_total; }
            set { v_vlr_total = value; }
        }

        /// <summary>
        /// The setter replaces the list outright. Setting it to null makes GerarXml throw
        /// NullReferenceException at its product loop.
        /// </summary>
        public ArrayList OrcamentoProduto
        {
            get { return v_orcamento_produto; }
            set { v_orcamento_produto = value; }
        }

        public string RazaoSocialCliente
        {
            get { return v_ds_razao_social_cliente; }
            set { v_ds_razao_social_cliente = value; }
        }

        public string NomeFantasiaCliente
        {
            get { return v_ds_nome_fantasia_cliente; }
            set { v_ds_nome_fantasia_cliente = value; }
        }

        /// <summary>
        /// Payment method code, stored in v_cd_tipo_documento and sent as the cd_tipo_documento
        /// attribute.
        /// </summary>
        public int CodigoFormaPagto
        {
            get { return v_cd_tipo_documento; }
            set { v_cd_tipo_documento = value; }
        }

        public string DescricaoFormaPagto
        {
            get { return v_ds_tipo_documento; }
            set { v_ds_tipo_documento = value; }
        }

        public int CodigoPessoa
        {
            get { return v_cd_pessoa; }
            set { v_cd_pessoa = value; }
        }

        public int CodigoTelefone
        {
            get { return v_cd_telefone; }
            set { v_cd_telefone = value; }
        }

        public string PrazoEntrega
        {
            get { return v_ds_prazo_enrega; }
            set { v_ds_prazo_enrega = value; }
        }

        public string Obra
        {
            get { return v_ds_obra; }
            set { v_ds_obra = value; }
        }

        public string EnderecoObra
        {
            get { return v_ds_endereco_obra; }
            set { v_ds_endereco_obra = value; }
        }

        public decimal LucratividadeMinima
        {
            get { return v_nr_lucratividade_minima; }
            set { v_nr_lucratividade_minima = value; }
        }

        /// <summary>
        /// Boolean backing ind_frete. Carregar reads it through clsBase.CarregaDataRowBoolean.
        /// </summary>
        public bool TipoFrete
        {
            get { return v_ind_frete; }
            set { v_ind_frete = value; }
        }

        public int TipoSegmento
        {
            get { return v_cd_tipo_segmento; }
            set { v_cd_tipo_segmento = value; }
        }

        public string OrdemCompra
        {
            get { return v_nr_ordem_compra; }
            set { v_nr_ordem_compra = value; }
        }

        public int CodigoFornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value; }
        }

        public string NomeFantasiaFornecedor
        {
            get { return v_ds_nome_fantasia_fornecedor; }
            set { v_ds_nome_fantasia_fornecedor = value; }
        }

        public string CodigoPropostaFornecedor
        {
            get { return v_cd_proposta_fornecedor; }
            set { v_cd_proposta_fornecedor = value; }
        }

        /// <summary>
        /// Replaces the event table. A null value makes GerarXml throw when it reads Rows.Count,
        /// and a table missing one of the four expected columns throws when a row is read.
        /// </summary>
        public DataTable dtEvento
        {
            get { return v_dtEvento; }
            set { v_dtEvento = value; }
        }

        public string PrevisaoEntregaTexto
        {
            get { return v_ds_previsao_entrega; }
            set { v_ds_previsao_entrega = value; }
        }

        public int TipoPrevisao
        {
            get { return v_ind_tipo_previsao; }
            set { v_ind_tipo_previsao = value; }
        }

        /// <summary>
        /// Integer flag written as ind_todos_itens_ordem_servico. Carregar does not read it, so
        /// after a load it keeps the value from construction or a setter.
        /// </summary>
        public int TodosItensOrdemSerivo
        {
            get { return v_ind_todos_itens_ordem_servico; }
            set { v_ind_todos_itens_ordem_servico = value; }
        }

        public decimal PesoLimite
        {
            get { return v_nr_peso_limite; }
            set { v_nr_peso_limite = value; }
        }

        public decimal QuantidadeContainer
        {
            get { return v_nr_quantidade_container; }
            set { v_nr_quantidade_container = value; }
        }

        public int Incoterms
        {
            get { return v_ind_incoterms; }
            set { v_ind_incoterms = value; }
        }

        public decimal PrecoAcordado
        {
            get { return v_vlr_preco_acordado; }
            set { v_vlr_preco_acordado = value; }
        }

        /// <summary>
        /// The getter writes back as well as reads. For example, after Indexado = Int32.MinValue,
        /// the first read stores 0 in the field and returns 0. Until that read happens, GerarXml
        /// still sends Int32.MinValue, because it uses the field directly.
        /// </summary>
        public int Indexado
        {
            get {
                if (v_ind_indexado == Int32.MinValue)
                {
                    v_ind_indexado = 0;
                }

                return v_ind_indexado; 
            }
            set { v_ind_indexado = value;}
        }

        public string Observacoes
        {
            get { return v_ds_observacoes; }
            set { v_ds_observacoes = value; }
        }

        public string PortoDestino
        {
            get { return v_ds_porto_destino;  }
            set { v_ds_porto_destino = value;  }
        }

        public string PortoSaida
        {
            get { return v_ds_porto_saida; }
            set { v_ds_porto_saida = value;}
        }

        public string TermoPagamento
        {
            get { return v_ds_termo_pagamento; }
            set { v_ds_termo_pagamento = value ;}
        }

        public bool Teleatendimento
        {
            get { return v_fg_teleatendimento; }
            set { v_fg_teleatendimento = value; }
        }

        public int TipoDolar
        {
            get { return v_ind_tipo_dolar;  }
            set { v_ind_tipo_dolar = value; }
        }

        public decimal ValorDolar
        {
            get { return v_vlr_dolar; }
            set { v_vlr_dolar = value; }
        }

        public int TipoOrcamento
        {
            get { return this.v_tipo_orcamento; }
            set { v_tipo_orcamento = value; }
        }

        #endregion
        #region Métodos do Objeto

        /// <summary>
        /// Exposes the billing-condition table. When it has rows, they must include cd_orcamento,
        /// cd_condicao_faturamento, cd_tipo_documento and vlr_condicao_faturamento, which GerarXml
        /// reads by name.
        /// </summary>
        public DataTable CondicoesFaturamento
        {
            get { return this.dtPedidoVendaCondFaturamento; }
            set {
                this.dtPedidoVendaCondFaturamento = value;  
            }
        }
        /// <summary>
        /// Sets every field to its unset value and the procedure names to their final values. It
        /// then calls the virtual InicializaVariaveis, so the object is fully filled before any
        /// subclass constructor body runs.
        /// </summary>
        public clsOrcamento()
        {
            // These blanks are overwritten a few lines below with the real procedure names. Only
            // the last assignment counts.
            c_pr_inclui = "";
            c_pr_altera = "";
            c_pr_seleciona = "";
            c_pr_exclui = "";
            c_pr_seleciona_paginada = "";
            c_pr_consulta_pedidos_carteira = "pr_consulta_pedidos_carteira";
            c_pr_historico_seleciona = "pr_orcamento_historico_seleciona";

            v_ds_condicao_faturamento = String.Empty;
            v_ds_executivo_conta = String.Empty;

            // Int32.MinValue, decimal.MinValue and DateTime.MinValue are the "not set" markers
            // used throughout. Carregar writes the same values back when a column holds a database
            // null.
            v_cd_orcamento = Int32.MinValue;
            v_cd_cliente = Int32.MinValue;
            v_cd_endereco_cliente = Int32.MinValue;
            v_dt_entrega = DateTime.MinValue;
            v_cd_executivo_conta = Int32.MinValue;
            v_cd_condicao_faturamento = Int32.MinValue;
            v_cd_usuario_alteracao = Int32.MinValue;
            v_cd_usuario_inclusao = Int32.MinValue;
            // Both enums define Nulo as Int32.MinValue, so this matches the integer sentinel used
            // for the other fields.
            v_ind_status_orcamento = clsOrcamento.eStatusOrcamento.Nulo;
            v_fg_gera_versao = clsOrcamento.eVersao.Nulo;
            v_vlr_comissao = Decimal.MinValue;
            v_vlr_total = Decimal.MinValue;
            // Starts empty. Carregar appends to this same list, so a new instance is what
            // guarantees a product list holding only the loaded quote's items.
            v_orcamento_produto = new ArrayList();
            v_ds_razao_social_cliente = String.Empty;
            v_ds_nome_fantasia_cliente = String.Empty;
            v_dt_inclusao = DateTime.MinValue;
            v_cd_telefone = Int32.MinValue;
            v_cd_pessoa = Int32.MinValue;
            v_ds_prazo_enrega = String.Empty;
            v_cd_tipo_documento = Int32.MinValue; ;
            v_ds_tipo_documento = String.Empty;
            v_dt_inclusao = DateTime.MinValue;
            v_ds_obs_comerciais = String.Empty;
            v_ds_arquivo = String.Empty;
            v_nr_orcamento = String.Empty;
            v_ds_briefing = String.Empty;
            v_cd_tipo_servico = Int32.MinValue;
            v_ds_obra = String.Empty;
            v_ds_endereco_obra = String.Empty;
            v_nr_lucratividade_minima = Decimal.MinValue;
            v_ind_frete = false;
            v_cd_tipo_segmento = Int32.MinValue;
            v_nr_ordem_compra = String.Empty;
            v_cd_fornecedor = Int32.MinValue;
            v_ds_nome_fantasia_fornecedor = String.Empty;
            v_cd_proposta_fornecedor = String.Empty;
            // An empty table with no columns. Because it has no rows, GerarXml's event loop runs
            // zero times and never looks up the missing columns.
            v_dtEvento = new DataTable();
            v_ds_previsao_entrega = String.Empty;
            // Uses 0 instead of the MinValue sentinel, like v_ind_indexado below. An unloaded
            // object sends 0 for these attributes.
            v_ind_tipo_previsao = 0;
            v_ind_todos_itens_ordem_servico = Int32.MinValue;
            v_nr_peso_limite = Decimal.MinValue;
            v_nr_quantidade_container = Decimal.MinValue; 
            v_ind_incoterms = Int32.MinValue;
            v_ind_indexado = 0;
            v_vlr_preco_acordado = Decimal.MinValue;
            v_ds_observacoes = String.Empty;
            v_ds_obs_pedido = String.Empty;
            v_ds_orcamentista = String.Empty;
            v_ds_porto_destino = String.Empty;
            v_ds_porto_saida = String.Empty;
            v_ds_termo_pagamento = String.Empty;
            v_fg_teleatendimento = false;
            v_vlr_dolar = Decimal.MinValue;
            v_tipo_orcamento = int.MinValue;
            v_ind_tipo_dolar = Int32.MinValue;

            // The final CRUD procedure names, which Carregar, Inserir, Alterar, Excluir and
            // Pesquisar run.
            c_pr_inclui = "pr_orcamento_inclui";
            c_pr_altera = "pr_orcamento_altera";
            c_pr_seleciona = "pr_orcamento_seleciona";
            c_pr_exclui = "pr_orcamento_exclui";

            c_pr_seleciona_paginada = "pr_orcamento_seleciona_paginada";

            this.v_cd_obra = Int32.MinValue;
            this.v_cd_versao = Int32.MinValue;

            this.v_nr_entrega = string.Empty;
            this.v_nr_validade = string.Empty;
            this.v_cd_orcamento_observacao = int.MinValue;

            // The chained assignment gives all three tax totals decimal.MinValue.
            this.v_vlr_total_icms =  this.v_vlr_total_icms_st = this.v_vlr_total_ipi = decimal.MinValue;

            // A virtual call made from a constructor runs the most derived override before that
            // subclass's own constructor body. An override therefore cannot rely on fields the
            // subclass constructor sets.
            InicializaVariaveis();
        }
        /// <summary>
        /// Default setup creates an empty billing-condition table, so GerarXml's second loop sees
        /// zero rows rather than null.
        /// </summary>
        protected virtual void InicializaVariaveis() {
            this.dtPedidoVendaCondFaturamento = new DataTable();
        }

        /// <summary>
        /// Builds one XML document, as a string, holding the entire quote. It has a single
        /// dado_orcamento element with the header values, followed by children for the products,
        /// events and billing conditions. Both Inserir and Alterar send this string as their first
        /// procedure argument.
        /// </summary>
        protected virtual string GerarXml()
        {
            StringWriter sw = new StringWriter();
            // XmlTextWriter writes into the StringWriter, and the finished text is read back with
            // sw.ToString() once the writer is closed.
            XmlWriter xtw = new XmlTextWriter(sw);

            // Opens the nesting xml > dados_orcamento > dado_orcamento. The three WriteEndElement
            // calls at the end close them in reverse order.
            xtw.WriteStartElement("xml");
            xtw.WriteStartElement("dados_orcamento");
            xtw.WriteStartElement("dado_orcamento");

            // Each name here is the attribute name that reaches the insert or update procedure
            // inside the XML. New header values belong in this run of calls, before the product
            // loop opens child elements, because an XmlWriter accepts attributes only while an
            // element's start tag is still open.
            clsUtil.EscreverAtributo(xtw, "cd_orcamento", v_cd_orcamento);
            clsUtil.EscreverAtributo(xtw, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(xtw, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(xtw, "cd_condicao_faturamento", v_cd_condicao_faturamento);
            clsUtil.EscreverAtributo(xtw, "ds_obs_comerciais", v_ds_obs_comerciais);
            clsUtil.EscreverAtributo(xtw, "nr_versao", v_nr_versao);
            // The enum is passed as its integer value. For example, Aprovado becomes 2 and an
            // unset status becomes Int32.MinValue.
            clsUtil.EscreverAtributo(xtw, "ind_status_orcamento", Convert.ToInt32(v_ind_status_orcamento));
            clsUtil.EscreverAtributo(xtw, "fg_gera_versao", Convert.ToInt32(v_fg_gera_versao));
            clsUtil.EscreverAtributo(xtw, "nr_versao_atual", v_nr_versao_atual);
            clsUtil.EscreverAtributo(xtw, "vlr_total", v_vlr_total);
            clsUtil.EscreverAtributo(xtw, "cd_endereco_cliente", v_cd_endereco_cliente);
            clsUtil.EscreverAtributo(xtw, "dt_entrega", v_dt_entrega);
            clsUtil.EscreverAtributo(xtw, "cd_pessoa", v_cd_pessoa);
            clsUtil.EscreverAtributo(xtw, "cd_telefone", v_cd_telefone);
            clsUtil.EscreverAtributo(xtw, "ds_prazo_enrega", v_ds_prazo_enrega);
            clsUtil.EscreverAtributo(xtw, "cd_tipo_documento", v_cd_tipo_documento);
            clsUtil.EscreverAtributo(xtw, "ds_arquivo", v_ds_arquivo);
            clsUtil.EscreverAtributo(xtw, "cd_tipo_servico", v_cd_tipo_servico);
            clsUtil.EscreverAtributo(xtw, "ds_briefing", v_ds_briefing);
            clsUtil.EscreverAtributo(xtw, "ds_obra", v_ds_obra);
            clsUtil.EscreverAtributo(xtw, "ds_endereco_obra", v_ds_endereco_obra);
            clsUtil.EscreverAtributo(xtw, "nr_lucratividade_minima", v_nr_lucratividade_minima);
            clsUtil.EscreverAtributo(xtw, "nr_orcamento", v_nr_orcamento);
            // Passed as a bool, unlike the integer flags around it.
            clsUtil.EscreverAtributo(xtw, "ind_frete", v_ind_frete);
            clsUtil.EscreverAtributo(xtw, "cd_tipo_segmento", v_cd_tipo_segmento);
            clsUtil.EscreverAtributo(xtw, "nr_ordem_compra", v_nr_ordem_compra);
            clsUtil.EscreverAtributo(xtw, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(xtw, "cd_proposta_fornecedor", v_cd_proposta_fornecedor);
            clsUtil.EscreverAtributo(xtw, "ds_previsao_entrega", v_ds_previsao_entrega);
            clsUtil.EscreverAtributo(xtw, "ind_tipo_previsao", v_ind_tipo_previsao);
            clsUtil.EscreverAtributo(xtw, "ind_todos_itens_ordem_servico", v_ind_todos_itens_ordem_servico);
            clsUtil.EscreverAtributo(xtw, "ind_incoterms", v_ind_incoterms);
            clsUtil.EscreverAtributo(xtw, "nr_quantidade_container", v_nr_quantidade_container);
            clsUtil.EscreverAtributo(xtw, "nr_peso_limite", v_nr_peso_limite);
            // Writes the field directly, not through the Indexado getter, so Int32.MinValue is
            // sent as is if it was never read.
            clsUtil.EscreverAtributo(xtw, "ind_indexado", v_ind_indexado);
            clsUtil.EscreverAtributo(xtw, "vlr_preco_acordado", v_vlr_preco_acordado);
            clsUtil.EscreverAtributo(xtw, "ds_observacoes", v_ds_observacoes);
            clsUtil.EscreverAtributo(xtw, "ds_obs_pedido", v_ds_obs_pedido);
            clsUtil.EscreverAtributo(xtw, "ds_assunto_orcamento", v_ds_assunto_orcamento);
            clsUtil.EscreverAtributo(xtw, "ds_orcamentista", v_ds_orcamentista);
            clsUtil.EscreverAtributo(xtw, "ds_porto_destino", v_ds_porto_destino);
            clsUtil.EscreverAtributo(xtw, "ds_porto_saida", v_ds_porto_saida);
            clsUtil.EscreverAtributo(xtw, "ds_termo_pagamento", v_ds_termo_pagamento);
            clsUtil.EscreverAtributo(xtw, "fg_teleatendimento", v_fg_teleatendimento);
            clsUtil.EscreverAtributo(xtw, "ind_tipo_dolar", v_ind_tipo_dolar);
            clsUtil.EscreverAtributo(xtw, "vlr_dolar", v_vlr_dolar);
            clsUtil.EscreverAtributo(xtw, "ind_tipo_orcamento", v_tipo_orcamento);

            // This group, nr_entrega through orcamento_observacao, matches the cd_obra-guarded
            // block in both Carregar overloads.
            clsUtil.EscreverAtributo(xtw, "nr_entrega", v_nr_entrega);
            clsUtil.EscreverAtributo(xtw, "nr_validade", v_nr_validade);
            clsUtil.EscreverAtributo(xtw, "cd_obra", v_cd_obra);
            clsUtil.EscreverAtributo(xtw, "cd_versao", v_cd_versao);
            // The attribute name is orcamento_observacao, while the load side reads the
            // cd_observacao column.
            clsUtil.EscreverAtributo(xtw, "orcamento_observacao", v_cd_orcamento_observacao);

            clsUtil.EscreverAtributo(xtw, "vlr_total_icms", v_vlr_total_icms);
            clsUtil.EscreverAtributo(xtw, "vlr_total_icms_st", v_vlr_total_icms_st);
            clsUtil.EscreverAtributo(xtw, "vlr_total_ipi", v_vlr_total_ipi);

            // Each product writes its own XML through the shared writer while dado_orcamento is
            // open. The document stays well formed only if every product closes each element it
            // opens.
            foreach (IclsOrcamentoProduto obj in v_orcamento_produto)
            {
                obj.GerarXml(xtw);
            }

            // One dado_orcamento_evento element per event row, each opened and closed inside the
            // loop. With zero rows, nothing is written.
            for (int contador = 0; contador < v_dtEvento.Rows.Count; contador++)
            {
                xtw.WriteStartElement("dado_orcamento_evento");

                // Reading a column by name throws ArgumentException if the table lacks it, so a
                // dtEvento assigned by a caller must carry all four names.
                clsUtil.EscreverAtributo(xtw, "cd_orcamento_condicao_recebimento", v_dtEvento.Rows[contador]["cd_orcamento_condicao_recebimento"]);
                clsUtil.EscreverAtributo(xtw, "nr_percentual", v_dtEvento.Rows[contador]["nr_percentual"]);
                clsUtil.EscreverAtributo(xtw, "nr_valor", v_dtEvento.Rows[contador]["nr_valor"]);
                clsUtil.EscreverAtributo(xtw, "ds_evento", v_dtEvento.Rows[contador]["ds_evento"]);

                xtw.WriteEndElement();
            }

            // One dado_orcamento_condicao_faturamento element per row of the billing-condition
            // table. The empty table from InicializaVariaveis adds nothing.
            for (int contador = 0; contador < this.dtPedidoVendaCondFaturamento.Rows.Count; contador++)
            {
                xtw.WriteStartElement("dado_orcamento_condicao_faturamento");

                clsUtil.EscreverAtributo(xtw, "cd_orcamento", this.dtPedidoVendaCondFaturamento.Rows[contador]["cd_orcamento"]);
                clsUtil.EscreverAtributo(xtw, "cd_condicao_faturamento", this.dtPedidoVendaCondFaturamento.Rows[contador]["cd_condicao_faturamento"]);
                clsUtil.EscreverAtributo(xtw, "cd_tipo_documento", this.dtPedidoVendaCondFaturamento.Rows[contador]["cd_tipo_documento"]);
                clsUtil.EscreverAtributo(xtw, "vlr_condicao_faturamento", this.dtPedidoVendaCondFaturamento.Rows[contador]["vlr_condicao_faturamento"]);

                xtw.WriteEndElement();
            }

            

            // These close dado_orcamento, dados_orcamento and xml, in that order, matching the
            // three start calls above.
            xtw.WriteEndElement();
            xtw.WriteEndElement();
            xtw.WriteEndElement();

            // Close flushes the XML writer into the StringWriter, so the string returned next
            // holds the complete document.
            xtw.Close();
            return sw.ToString();
        }

        /// <summary>
        /// Loads the current quote through c_pr_seleciona. The result must have at least four
        /// tables, with at least one row in the first; otherwise the Tables or Rows indexer throws.
        /// Columns are read from the first row only.
        /// </summary>
        public virtual void Carregar(int codigoOrcamento)
        {
            DataSet dsOrcamentos =
                SqlHelper.ExecuteDataset(
                v_connectionstring,
                c_pr_seleciona,
                clsBase.MinValueToNull(new object[] { codigoOrcamento })
            );

            // The code comes from the argument rather than from the row, so the object keeps the
            // requested code even if the row holds another.
            v_cd_orcamento = codigoOrcamento;
            // A database null becomes the matching sentinel, Int32.MinValue, decimal.MinValue,
            // DateTime.MinValue or String.Empty, the same values the constructor uses.
            v_cd_cliente = dsOrcamentos.Tables[0].Rows[0]["cd_cliente"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsOrcamentos.Tables[0].Rows[0]["cd_cliente"]);
            v_ds_razao_social_cliente = dsOrcamentos.Tables[0].Rows[0]["ds_razao_social_cliente"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_razao_social_cliente"].ToString();
            v_ds_nome_fantasia_cliente = dsOrcamentos.Tables[0].Rows[0]["ds_nome_fantasia_cliente"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_nome_fantasia_cliente"].ToString();
            v_cd_executivo_conta = dsOrcamentos.Tables[0].Rows[0]["cd_executivo_conta"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsOrcamentos.Tables[0].Rows[0]["cd_executivo_conta"]);
            v_ds_executivo_conta = dsOrcamentos.Tables[0].Rows[0]["ds_nome_executivo_conta"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_nome_executivo_conta"].ToString();
            v_cd_condicao_faturamento = dsOrcamentos.Tables[0].Rows[0]["cd_condicao_faturamento"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsOrcamentos.Tables[0].Rows[0]["cd_condicao_faturamento"]);
            v_ds_condicao_faturamento = dsOrcamentos.Tables[0].Rows[0]["ds_condicao_faturamento"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
            v_ds_obs_comerciais = dsOrcamentos.Tables[0].Rows[0]["ds_obs_comerciais"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_obs_comerciais"].ToString();
            // A null status becomes Int32.MinValue before the cast, which lands on
            // eStatusOrcamento.Nulo. A number outside the enum is cast without any check.
            v_ind_status_orcamento = (eStatusOrcamento)(dsOrcamentos.Tables[0].Rows[0]["ind_status_orcamento"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsOrcamentos.Tables[0].Rows[0]["ind_status_orcamento"]));
            v_vlr_total = dsOrcamentos.Tables[0].Rows[0]["vlr_total"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dsOrcamentos.Tables[0].Rows[0]["vlr_total"]);
            v_cd_endereco_cliente = dsOrcamentos.Tables[0].Rows[0]["cd_endereco_cliente"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsOrcamentos.Tables[0].Rows[0]["cd_endereco_cliente"]);
            v_dt_entrega = dsOrcamentos.Tables[0].Rows[0]["dt_entrega"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(dsOrcamentos.Tables[0].Rows[0]["dt_entrega"]);
            v_cd_pessoa = dsOrcamentos.Tables[0].Rows[0]["cd_pessoa"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsOrcamentos.Tables[0].Rows[0]["cd_pessoa"]);
            v_cd_telefone = dsOrcamentos.Tables[0].Rows[0]["cd_telefone"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsOrcamentos.Tables[0].Rows[0]["cd_telefone"]);
            v_ds_prazo_enrega = dsOrcamentos.Tables[0].Rows[0]["ds_prazo_enrega"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_prazo_enrega"].ToString();
            // From here many columns go through clsBase.CarregaDataRow* helpers instead of the
            // inline DBNull test above.
            v_cd_tipo_documento = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "cd_tipo_documento");
            v_ds_tipo_documento = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_tipo_documento");
            v_ds_arquivo = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_arquivo");
            v_ds_briefing = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_briefing");
            v_cd_tipo_servico = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "cd_tipo_servico");
            v_ds_obra = dsOrcamentos.Tables[0].Rows[0]["ds_obra"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_obra"].ToString();
            v_ds_endereco_obra = dsOrcamentos.Tables[0].Rows[0]["ds_endereco_obra"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_endereco_obra"].ToString();
            v_nr_lucratividade_minima = dsOrcamentos.Tables[0].Rows[0]["nr_lucratividade_minima"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dsOrcamentos.Tables[0].Rows[0]["nr_lucratividade_minima"]);
            v_nr_orcamento = dsOrcamentos.Tables[0].Rows[0]["nr_orcamento"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["nr_orcamento"].ToString();
            v_ind_frete =  clsBase.CarregaDataRowBoolean(dsOrcamentos.Tables[0].Rows[0], "ind_frete");
            v_cd_tipo_segmento = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "cd_tipo_segmento");
            v_cd_fornecedor = dsOrcamentos.Tables[0].Rows[0]["cd_fornecedor"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsOrcamentos.Tables[0].Rows[0]["cd_fornecedor"]);
            v_ds_nome_fantasia_fornecedor = dsOrcamentos.Tables[0].Rows[0]["ds_nome_fantasia_fornecedor"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_nome_fantasia_fornecedor"].ToString();
            v_cd_proposta_fornecedor = dsOrcamentos.Tables[0].Rows[0]["cd_proposta_fornecedor"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["cd_proposta_fornecedor"].ToString();
            v_ds_previsao_entrega = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_previsao_entrega");
            v_ind_tipo_previsao = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "ind_tipo_previsao");
            v_ind_incoterms = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "ind_incoterms");
            v_nr_peso_limite = clsBase.CarregaDataRowDecimal(dsOrcamentos.Tables[0].Rows[0], "nr_peso_limite");
            v_nr_quantidade_container = clsBase.CarregaDataRowDecimal(dsOrcamentos.Tables[0].Rows[0], "nr_quantidade_container");
            v_ind_indexado = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "ind_indexado");
            v_vlr_preco_acordado = clsBase.CarregaDataRowDecimal(dsOrcamentos.Tables[0].Rows[0], "vlr_preco_acordado");
            v_ds_observacoes = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_observacoes");
            // Columns read inside a Contains guard are optional in the result. When a column is
            // absent, the field keeps its earlier value: the constructor default on a fresh
            // object, or the previously loaded value on a reused one.
            if (dsOrcamentos.Tables[0].Columns.Contains("ds_obs_pedido"))
            {
                v_ds_obs_pedido = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_obs_pedido");
            }
            v_ds_assunto_orcamento = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_assunto_orcamento");
            v_ds_orcamentista = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_orcamentista");
            v_ds_porto_destino = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_porto_destino");
            v_ds_porto_saida = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_porto_saida");
            v_ds_termo_pagamento = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_termo_pagamento");
            v_fg_teleatendimento = clsBase.CarregaDataRowBoolean(dsOrcamentos.Tables[0].Rows[0], "fg_teleatendimento");
            v_ind_tipo_dolar = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "ind_tipo_dolar");
            v_vlr_dolar = clsBase.CarregaDataRowDecimal(dsOrcamentos.Tables[0].Rows[0], "vlr_dolar");

            v_ds_nome = dsOrcamentos.Tables[0].Rows[0]["ds_nome"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_nome"].ToString();

            // ind_tipo_orcamento is optional here but read without a guard in the versioned
            // overload.
            if (dsOrcamentos.Tables[0].Columns.Contains("ind_tipo_orcamento"))
            {
                v_tipo_orcamento = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "ind_tipo_orcamento");
            }

            // Like the status, a null version flag becomes Int32.MinValue and is cast to
            // eVersao.Nulo.
            if (dsOrcamentos.Tables[0].Columns.Contains("fg_gera_versao"))
            {
                v_fg_gera_versao = (eVersao)(dsOrcamentos.Tables[0].Rows[0]["fg_gera_versao"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsOrcamentos.Tables[0].Rows[0]["fg_gera_versao"]));
            }
            if (dsOrcamentos.Tables[0].Columns.Contains("nr_versao_atual"))
            {
                v_nr_versao_atual = dsOrcamentos.Tables[0].Rows[0]["nr_versao_atual"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["nr_versao_atual"].ToString();
            }
            if (dsOrcamentos.Tables[0].Columns.Contains("nr_versao"))
            {
                v_nr_versao = dsOrcamentos.Tables[0].Rows[0]["nr_versao"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["nr_versao"].ToString();
            }
            if (dsOrcamentos.Tables[0].Columns.Contains("vlr_total_icms"))
            {
                v_vlr_total_icms = clsBase.CarregaDataRowDecimal(dsOrcamentos.Tables[0].Rows[0], "vlr_total_icms");
            }
            if (dsOrcamentos.Tables[0].Columns.Contains("vlr_total_icms_st"))
            {
                v_vlr_total_icms_st = clsBase.CarregaDataRowDecimal(dsOrcamentos.Tables[0].Rows[0], "vlr_total_icms_st");
            }
            if (dsOrcamentos.Tables[0].Columns.Contains("vlr_total_ipi"))
            {
                v_vlr_total_ipi = clsBase.CarregaDataRowDecimal(dsOrcamentos.Tables[0].Rows[0], "vlr_total_ipi");
            }
            // Only cd_obra is checked, yet all five fields are read inside. The result must
            // therefore also contain nr_validade, nr_entrega, cd_versao and cd_observacao whenever
            // it contains cd_obra.
            if (dsOrcamentos.Tables[0].Columns.Contains("cd_obra")) {
                this.v_nr_validade = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "nr_validade");
                this.v_nr_entrega = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "nr_entrega");
                this.v_cd_versao = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "cd_versao");
                this.v_cd_obra = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "cd_obra");
                this.v_cd_orcamento_observacao = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "cd_observacao");
            }

            // Each row of table 1 becomes a product through the overridable factory. The product
            // is appended to v_orcamento_produto, which is not cleared first.
            foreach (DataRow dr in dsOrcamentos.Tables[1].Rows)
            {
                // The factory result is cast to clsOrcamentoProduto. An override that returns
                // another IclsOrcamentoProduto implementation not derived from that class makes
                // this cast throw InvalidCastException.
                clsOrcamentoProduto obj = (clsOrcamentoProduto)newClsOrcamentoProduto(dr);
                v_orcamento_produto.Add(obj);
            }
            // Tables 2 and 3 are kept as the event and billing-condition tables, replacing the
            // ones the object held, and are used later by GerarXml.
            v_dtEvento = dsOrcamentos.Tables[2];

            this.dtPedidoVendaCondFaturamento = dsOrcamentos.Tables[3];
            dsOrcamentos.Dispose();
        }

        /// <summary>
        /// Loads a stored version of a quote through c_pr_historico_seleciona, passing both the
        /// quote code and the version code. It fills the same fields and expects the same
        /// four-table shape as the one-argument overload.
        /// </summary>
        public virtual void Carregar(int codigoOrcamento, int cd_versao)
        {
            DataSet dsOrcamentos =
                SqlHelper.ExecuteDataset(
                v_connectionstring,
                c_pr_historico_seleciona,
                clsBase.MinValueToNull(new object[]{ codigoOrcamento, cd_versao })
            );
            // As in the current-quote load, the code comes from the argument. cd_versao is not
            // stored here and is set only if the cd_obra block below runs.
            v_cd_orcamento = codigoOrcamento;
            v_cd_cliente = dsOrcamentos.Tables[0].Rows[0]["cd_cliente"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsOrcamentos.Tables[0].Rows[0]["cd_cliente"]);
            v_ds_razao_social_cliente = dsOrcamentos.Tables[0].Rows[0]["ds_razao_social_cliente"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_razao_social_cliente"].ToString();
            v_ds_nome_fantasia_cliente = dsOrcamentos.Tables[0].Rows[0]["ds_nome_fantasia_cliente"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_nome_fantasia_cliente"].ToString();
            v_cd_executivo_conta = dsOrcamentos.Tables[0].Rows[0]["cd_executivo_conta"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsOrcamentos.Tables[0].Rows[0]["cd_executivo_conta"]);
            v_ds_executivo_conta = dsOrcamentos.Tables[0].Rows[0]["ds_nome_executivo_conta"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_nome_executivo_conta"].ToString();
            v_cd_condicao_faturamento = dsOrcamentos.Tables[0].Rows[0]["cd_condicao_faturamento"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsOrcamentos.Tables[0].Rows[0]["cd_condicao_faturamento"]);
            v_ds_condicao_faturamento = dsOrcamentos.Tables[0].Rows[0]["ds_condicao_faturamento"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
            v_ds_obs_comerciais = dsOrcamentos.Tables[0].Rows[0]["ds_obs_comerciais"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_obs_comerciais"].ToString();
            v_ind_status_orcamento = (eStatusOrcamento)(dsOrcamentos.Tables[0].Rows[0]["ind_status_orcamento"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsOrcamentos.Tables[0].Rows[0]["ind_status_orcamento"]));
            v_vlr_total = dsOrcamentos.Tables[0].Rows[0]["vlr_total"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dsOrcamentos.Tables[0].Rows[0]["vlr_total"]);
            v_cd_endereco_cliente = dsOrcamentos.Tables[0].Rows[0]["cd_endereco_cliente"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsOrcamentos.Tables[0].Rows[0]["cd_endereco_cliente"]);
            v_dt_entrega = dsOrcamentos.Tables[0].Rows[0]["dt_entrega"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(dsOrcamentos.Tables[0].Rows[0]["dt_entrega"]);
            v_cd_pessoa = dsOrcamentos.Tables[0].Rows[0]["cd_pessoa"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsOrcamentos.Tables[0].Rows[0]["cd_pessoa"]);
            v_cd_telefone = dsOrcamentos.Tables[0].Rows[0]["cd_telefone"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsOrcamentos.Tables[0].Rows[0]["cd_telefone"]);
            v_ds_prazo_enrega = dsOrcamentos.Tables[0].Rows[0]["ds_prazo_enrega"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_prazo_enrega"].ToString();
            v_cd_tipo_documento = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "cd_tipo_documento");
            v_ds_tipo_documento = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_tipo_documento");
            v_ds_arquivo = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_arquivo");
            v_ds_briefing = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_briefing");
            v_cd_tipo_servico = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "cd_tipo_servico");
            v_ds_obra = dsOrcamentos.Tables[0].Rows[0]["ds_obra"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_obra"].ToString();
            v_ds_endereco_obra = dsOrcamentos.Tables[0].Rows[0]["ds_endereco_obra"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_endereco_obra"].ToString();
            v_nr_lucratividade_minima = dsOrcamentos.Tables[0].Rows[0]["nr_lucratividade_minima"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dsOrcamentos.Tables[0].Rows[0]["nr_lucratividade_minima"]);
            v_nr_orcamento = dsOrcamentos.Tables[0].Rows[0]["nr_orcamento"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["nr_orcamento"].ToString();
            v_ind_frete = clsBase.CarregaDataRowBoolean(dsOrcamentos.Tables[0].Rows[0], "ind_frete");
            v_cd_tipo_segmento = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "cd_tipo_segmento");
            v_cd_fornecedor = dsOrcamentos.Tables[0].Rows[0]["cd_fornecedor"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsOrcamentos.Tables[0].Rows[0]["cd_fornecedor"]);
            v_ds_nome_fantasia_fornecedor = dsOrcamentos.Tables[0].Rows[0]["ds_nome_fantasia_fornecedor"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_nome_fantasia_fornecedor"].ToString();
            v_cd_proposta_fornecedor = dsOrcamentos.Tables[0].Rows[0]["cd_proposta_fornecedor"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["cd_proposta_fornecedor"].ToString();
            v_ds_previsao_entrega = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_previsao_entrega");
            v_ind_tipo_previsao = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "ind_tipo_previsao");
            v_ind_incoterms = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "ind_incoterms");
            v_nr_peso_limite = clsBase.CarregaDataRowDecimal(dsOrcamentos.Tables[0].Rows[0], "nr_peso_limite");
            v_nr_quantidade_container = clsBase.CarregaDataRowDecimal(dsOrcamentos.Tables[0].Rows[0], "nr_quantidade_container");
            v_ind_indexado = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "ind_indexado");
            v_vlr_preco_acordado = clsBase.CarregaDataRowDecimal(dsOrcamentos.Tables[0].Rows[0], "vlr_preco_acordado");
            v_ds_observacoes = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_observacoes");
            // This overload reads ds_obs_pedido and, further down, ind_tipo_orcamento without a
            // Contains check. The versioned result must always have those columns, because
            // indexing a missing column throws ArgumentException.
            v_ds_obs_pedido = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_obs_pedido");
            v_ds_assunto_orcamento = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_assunto_orcamento");
            v_ds_orcamentista = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_orcamentista");
            v_ds_porto_destino = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_porto_destino");
            v_ds_porto_saida = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_porto_saida");
            v_ds_termo_pagamento = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "ds_termo_pagamento");
            v_fg_teleatendimento = clsBase.CarregaDataRowBoolean(dsOrcamentos.Tables[0].Rows[0], "fg_teleatendimento");
            v_ind_tipo_dolar = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "ind_tipo_dolar");
            v_vlr_dolar = clsBase.CarregaDataRowDecimal(dsOrcamentos.Tables[0].Rows[0], "vlr_dolar");
            v_tipo_orcamento = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "ind_tipo_orcamento");


            v_ds_nome = dsOrcamentos.Tables[0].Rows[0]["ds_nome"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["ds_nome"].ToString();

            // The tax totals, version flags and version strings are optional columns, read only
            // when present, in the same way as the one-argument overload.
            if (dsOrcamentos.Tables[0].Columns.Contains("vlr_total_icms"))
            {
                v_vlr_total_icms = clsBase.CarregaDataRowDecimal(dsOrcamentos.Tables[0].Rows[0], "vlr_total_icms");
            }

            if (dsOrcamentos.Tables[0].Columns.Contains("fg_gera_versao"))
            {
                v_fg_gera_versao = (eVersao)(dsOrcamentos.Tables[0].Rows[0]["fg_gera_versao"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dsOrcamentos.Tables[0].Rows[0]["fg_gera_versao"]));
            }
            if (dsOrcamentos.Tables[0].Columns.Contains("nr_versao_atual"))
            {
                v_nr_versao_atual = dsOrcamentos.Tables[0].Rows[0]["nr_versao_atual"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["nr_versao_atual"].ToString();
            }
            if (dsOrcamentos.Tables[0].Columns.Contains("nr_versao"))
            {
                v_nr_versao = dsOrcamentos.Tables[0].Rows[0]["nr_versao"] == Convert.DBNull ? String.Empty : dsOrcamentos.Tables[0].Rows[0]["nr_versao"].ToString();
            }
            if (dsOrcamentos.Tables[0].Columns.Contains("vlr_total_icms_st"))
            {
                v_vlr_total_icms_st = clsBase.CarregaDataRowDecimal(dsOrcamentos.Tables[0].Rows[0], "vlr_total_icms_st");
            }
            if (dsOrcamentos.Tables[0].Columns.Contains("vlr_total_ipi"))
            {
                v_vlr_total_ipi = clsBase.CarregaDataRowDecimal(dsOrcamentos.Tables[0].Rows[0], "vlr_total_ipi");
            }

            // The same five-field block guarded by cd_obra, with the same expectation that the
            // other four columns come with it.
            if (dsOrcamentos.Tables[0].Columns.Contains("cd_obra"))
            {
                this.v_nr_validade = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "nr_validade");
                this.v_nr_entrega = clsBase.CarregaDataRowString(dsOrcamentos.Tables[0].Rows[0], "nr_entrega");
                this.v_cd_versao = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "cd_versao");
                this.v_cd_obra = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "cd_obra");
                this.v_cd_orcamento_observacao = clsBase.CarregaDataRowInt(dsOrcamentos.Tables[0].Rows[0], "cd_observacao");
            }

            // Products are appended to the existing list, just as in the current-quote load.
            foreach (DataRow dr in dsOrcamentos.Tables[1].Rows)
            {
                clsOrcamentoProduto obj = (clsOrcamentoProduto)newClsOrcamentoProduto(dr);
                v_orcamento_produto.Add(obj);
            }
            v_dtEvento = dsOrcamentos.Tables[2];

            this.dtPedidoVendaCondFaturamento = dsOrcamentos.Tables[3];
            dsOrcamentos.Dispose();
        }

        /// <summary>
        /// Factory hook used by both Carregar overloads for each product row. A subclass can return
        /// a derived product type, but that type must still be castable to clsOrcamentoProduto.
        /// </summary>
        protected virtual IclsOrcamentoProduto newClsOrcamentoProduto(DataRow dr) {
            return new clsOrcamentoProduto(dr);
        }

        /// <summary>
        /// Short search form that calls the same paged procedure as the full overload. The five
        /// filters it lacks are sent as int.MinValue (order, segment and service-order codes) and
        /// null (purchase order number), and it sends only 12 values against the full overload's
        /// 19.
        /// </summary>
        public DataSet Pesquisar(
            int codigoCliente, 
            int codigoExecutivoConta,
            eStatusOrcamento statusOrcamento,
            int codigoOrcamento,
            string nrOrcamento,
            int pageSize,
            int pageNumber,
            string strSortExpression)
        {
            // In the array, pageNumber comes before pageSize, the reverse of the parameter order,
            // and both overloads keep that array order. The status enum is passed as its integer
            // value, so Nulo goes out as Int32.MinValue.
            return SqlHelper.ExecuteDataset(
                v_connectionstring,
                c_pr_seleciona_paginada,
                clsBase.MinValueToNull(new object[] { 
                    codigoCliente, 
                    codigoExecutivoConta,
                    Convert.ToInt32(statusOrcamento),
                    codigoOrcamento,
                    nrOrcamento,
                    int.MinValue,
                    int.MinValue,
                    int.MinValue,
                    null,
                    pageNumber, 
                    pageSize, 
                    strSortExpression
                })
            );
        }
        /// <summary>
        /// Full paged search with 19 positional values. The array order, not the parameter names,
        /// decides what each value means, so reordering either list changes which filter gets which
        /// value.
        /// </summary>
        public DataSet Pesquisar(
            int codigoCliente,
            int codigoExecutivoConta,
            eStatusOrcamento statusOrcamento,
            int codigoOrcamento,
            string nrOrcamento,
            int codigoPedidoVenda,
            int tipoSegmento,
            int codigoOrdemServico,
            string nrOrdemCompra,
            int pageSize,
            int pageNumber,
            string strSortExpression,
            int codigoFornecedor,
            string codigoPropostaFornecedor,
            DateTime periodoinicial,
            DateTime periodofinal,
            bool teleatendimentoOrcamento,
            int CodigoCategoria,
            int CodigoProduto)
        {
            // Returns the procedure's DataSet unchanged, with no mapping into objects and no
            // change to this instance's fields.
            return SqlHelper.ExecuteDataset(
                v_connectionstring,
                c_pr_seleciona_paginada,
                clsBase.MinValueToNull(new object[] {
                    codigoCliente, 
                    codigoExecutivoConta,
                    Convert.ToInt32(statusOrcamento),
                    codigoOrcamento,
                    nrOrcamento,
                    codigoPedidoVenda,
                    tipoSegmento,
                    codigoOrdemServico,
                    nrOrdemCompra,
                    pageNumber, 
                    pageSize, 
                    strSortExpression,
                    codigoFornecedor,
                    codigoPropostaFornecedor,
                    periodoinicial,
                    periodofinal,
                    teleatendimentoOrcamento,
                    CodigoCategoria,
                    CodigoProduto
                })
            );
        }

        /// <summary>
        /// Runs the order-book procedure with two filters, the client code and the supplier code,
        /// and returns its DataSet as is.
        /// </summary>
        public DataSet PesquisarPedidosCarteira(int codigoCliente, int codigoFornecedor)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_consulta_pedidos_carteira,
                clsBase.MinValueToNull(new object[] { 
                   codigoCliente, 
                   codigoFornecedor
               }));
        }
        /// <summary>
        /// Creates the quote from the current fields and returns the procedure's scalar as an int.
        /// Convert.ToInt32 gives 0 for a null scalar and throws InvalidCastException for a database
        /// null, so the procedure must return a value.
        /// </summary>
        public int Inserir(int codigoUsuario)
        {
            // GerarXml runs here, so the XML reflects the fields at the moment Inserir is called.
            // The returned code is not stored back into v_cd_orcamento.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui,
                clsBase.MinValueToNull(new object[] { 
                   GerarXml(),
                   codigoUsuario 
                })));
        }

        /// <summary>
        /// Saves the current fields through c_pr_altera. It returns the first cell of the first
        /// result table, or Int32.MinValue when that cell is a database null.
        /// </summary>
        public int Alterar(int codigoUsuario)
        {
            string xml = GerarXml();
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_altera,
                clsBase.MinValueToNull(new object[] {
                   xml,
                   codigoUsuario 
                })
            );
            // Requires at least one table with one row; otherwise Tables[0] or Rows[0] throws. For
            // example, a first cell of DBNull returns -2147483648, and a first cell of 15 returns
            // 15.
            if (ds.Tables[0].Rows[0][0] == System.DBNull.Value)
                return Int32.MinValue;

            return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// Deletes by the codigoOrcamento argument, not by this object's v_cd_orcamento. It returns
        /// nothing and leaves the object's fields unchanged.
        /// </summary>
        public void Excluir(int codigoOrcamento, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(
                v_connectionstring,
                c_pr_exclui,
                clsBase.MinValueToNull(new object[] {
                    codigoOrcamento,
                    codigoUsuario,
            })
            );
        }

        /// <summary>
        /// Static, so it uses clsBase.v_static_connectionstring and the static procedure name. It
        /// passes only the quote code and returns just the first table of the result.
        /// </summary>
        public static DataTable HistoricoSeleciona(int cd_orcamento)
        {
            return SqlHelper.ExecuteDataset(
                clsBase.v_static_connectionstring,
                c_pr_historico_seleciona_paginada,
                clsBase.MinValueToNull(new object[] { cd_orcamento })
            ).Tables[0];
        }

        /// <summary>
        /// The integer values are what GerarXml sends and what Carregar casts back. Changing a
        /// number here changes what is stored and read.
        /// </summary>
        public enum eStatusOrcamento
        {
            Aberto = 0,
            Perdido = 1,
            Aprovado = 2,
            AprovadoParcialmente = 3,
            AprovacaoInterna = 4,
            /// <summary>
            /// Int32.MinValue, the same value used as the "not set" sentinel for the int fields.
            /// Carregar produces it from a null status.
            /// </summary>
            Nulo = Int32.MinValue
        }

        /// <summary>
        /// Generate-version flag: 1 for Sim, 0 for Nao. It is sent as fg_gera_versao by way of
        /// Convert.ToInt32.
        /// </summary>
        public enum eVersao
        {
            Sim = 1,
            Nao = 0,
            /// <summary>
            /// Default before loading, and the result whenever fg_gera_versao is null in the loaded
            /// row.
            /// </summary>
            Nulo = Int32.MinValue
        }

        #endregion
    }
}
