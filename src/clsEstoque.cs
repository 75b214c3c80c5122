/*
 * Records and queries stock movements by running stored procedures through SqlHelper with the
 * inherited connection string. A single movement is built by setting properties, serialized by
 * GerarXml and GerarXmlMovimentacao into an xml element wrapping dados_estoque_movimentacao, and
 * sent by Movimenta or MovimentaNovo. Batch movements are written from DataTable rows by
 * GerarXmlEstoque and sent by MovimentaEstoque, while Transfere builds its own transfer document
 * from table rows. The query methods pass their arguments through MinValueToNull and return either
 * the first result table or the whole DataSet. In the constructor most numeric and date fields
 * start at their type's MinValue and most strings at the empty string, marking them as not filled.
 */
using System;
using System.Linq;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Xml;
using System.Web.UI.WebControls;
using lormero.AcessoDados;
using System.Web.UI;
using lormero.Paginas;
using System.Web.UI.HtmlControls;
using lormero.Web.Controls;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// Serves both as the data holder for one stock movement and as the entry point for stock
    /// queries. Instances keep state between calls, because the batch XML writer overwrites the
    /// date and location fields as it goes.
    /// </summary>
    public class clsEstoque : clsBase, IclsEstoque
    {
        #region Atributos Nao Persistidos
        /// <summary>
        /// Names of the stored procedures the methods run, assigned in the constructor. They are
        /// protected instance fields, so a subclass can replace a name after base construction and
        /// the shared method will then run the other procedure.
        /// </summary>
        protected string c_pr_movimentacao;
        protected string c_pr_movimentacao_estoque;
        protected string c_pr_estoque_valida_estoque;
        protected string c_pr_consulta;
        protected string c_pr_segmento_distribuicao_consulta;
        protected string c_pr_consulta_movimentacao;
        protected string c_pr_consulta_pedido_venda;
        protected string c_pr_consulta_formulacao_pedido_venda;
        protected string c_pr_consulta_pedido_venda_produto_quantidade;
        protected string c_pr_transferencia;
        protected string c_pr_consulta_pedido_venda_produto;
        protected string c_pr_consulta_reserva_pedido_venda_produto;
        protected string c_pr_consulta_reserva_expedicao_produto;
        /// <summary>
        /// Used by the string overload of PesquisarEstoquePainel; the int overloads use
        /// c_pr_consulta_painel_estoque_produto instead.
        /// </summary>
        protected string c_pr_consulta_painel_estoque;
        protected string c_pr_estoque_consulta_pedidos_em_aberto;
        /// <summary>
        /// Run by PesquisarLote for lookups by product, raw material and lot number.
        /// </summary>
        protected string c_pr_estoque_consulta_lote;
        protected string c_pr_consulta_painel_estoque_produto;
        protected string c_pr_estoque_movimentacao_novo;
        protected string c_pr_estoque_pontual_consulta;
        protected string c_pr_consulta_estoque_terceirista;
        #endregion

        #region Atributos
        /// <summary>
        /// Movement data that GerarXmlMovimentacao writes as one attribute each. Because the
        /// constructor sets most of them to a not-filled marker, a caller only needs to set the
        /// properties that apply to the movement at hand.
        /// </summary>
        protected int v_cd_produto;
        protected int v_cd_materia_prima;
        protected int v_cd_pedido_compra;
        protected int v_cd_pedido_venda;
        protected int v_cd_requisicao_almoxarifado;
        protected int v_ind_movimentacao;
        protected decimal v_nr_quantidade;
        protected decimal v_vlr_valor_unitario;
        protected decimal v_vlr_custo_unitario;
        protected string v_ds_NF;
        protected string v_nr_lote;
        protected string v_nr_codigo_if;
        protected string v_ds_laudo;
        /// <summary>
        /// Lot dates; the looping GerarXmlMovimentacaoEstoque overload reuses these as running
        /// values across rows, overwriting them whenever a row carries a date other than
        /// DateTime.MinValue.
        /// </summary>
        protected DateTime v_dt_fabricacao;
        protected DateTime v_dt_validade;
        protected decimal v_nr_analise_densidade_maxima;
        protected decimal v_nr_analise_densidade_minima;
        protected decimal v_nr_analise_densidade_resultado;
        protected decimal v_nr_analise_refracao_minima;
        protected decimal v_nr_analise_refracao_maxima;
        protected decimal v_nr_analise_refracao_resultado;
        protected string v_ds_analise_ctrl_olfativo_resultado;
        protected string v_ds_observacoes;
        protected string v_ds_codigo_barras;
        protected int v_cd_ordem_producao;
        protected int v_cd_ordem_producao_item;
        protected int v_cd_cores;
        protected int v_cd_reserva_materia_prima;
        protected bool v_fg_amostra;
        protected int v_cd_ingrediente;
        protected string v_nr_classificacao_fiscal;
        protected string v_nr_situacao_tributaria;
        /// <summary>
        /// Quality release flag. Movimenta sets it to true for every company code except 37 and 40
        /// before serializing, so a value assigned by the caller only survives Movimenta for those
        /// two codes.
        /// </summary>
        protected bool v_ind_movimentacao_quantidade_liberada_qualidade;
        protected int v_cd_pedido_compra_materia_prima;
        protected decimal v_vlr_frete;
        protected int v_cd_cliente;
        /// <summary>
        /// Storage location; the constructor does not set it, so it starts as null and is filled
        /// only through the Local property or from a row's ds_local in the looping batch writer.
        /// </summary>
        protected string v_ds_local;
        protected bool v_fg_segregado;
        /// <summary>
        /// Client name read by NomeCliente; no property or method in this class assigns it.
        /// </summary>
        protected string v_ds_cliente;
        protected decimal v_nr_saldo;
        protected bool v_fg_ecommerce;
        protected int v_cd_fornecedor;
        protected int v_cd_pedido_compra_produto;
        protected decimal v_nr_icmsst;
        protected decimal v_vlr_basecalculo_icmsst;
        protected int v_cd_inventario;
        protected int v_cd_inventario_origem;
        protected int v_cd_inventario_destino;
        protected string v_nr_codigo_materia_prima_fornecedor;
        protected string v_ds_materia_prima_fornecedor;
        protected int v_ind_servico;
        protected int v_cd_operacao_fiscal;
        protected string v_ds_produto;
        protected string v_nr_codigo_produto;
        protected int v_cd_icms_origem_mercadoria;
        protected decimal v_nr_icms;
        protected bool v_fg_ativo;
        /// <summary>
        /// Report flag; rather than going into the movement XML, it is sent as the last argument of
        /// the five-parameter PesquisarEstoquePedidoVendaProdutoQtde.
        /// </summary>
        protected bool v_fg_relatorio;
        protected int v_cd_ordem_servico;
        /// <summary>
        /// Service-order position, written by GerarXmlMovimentacao under the attribute name
        /// nr_posicao_ordem_producao.
        /// </summary>
        protected int v_nr_posicao_os;
        protected string v_nr_codigo_certificado;
        /// <summary>
        /// Unit of measure description and code are left out of the constructor, so they start as
        /// null and 0 rather than the empty-string and MinValue markers the other fields use.
        /// </summary>
        protected string v_ds_unidade_medida;
        protected int v_cd_unidade_medida;
        protected decimal v_nr_ipi;
        protected decimal v_vlr_icms;
        protected decimal v_vlr_ipi;
        protected int v_cd_wms_endereco;
        protected string v_ds_fase;
        /// <summary>
        /// Starts as eMovimentacaoProducao.Nulo, whose value equals int.MinValue and so matches the
        /// marker used by the integer fields.
        /// </summary>
        protected eMovimentacaoProducao v_ind_movimentacao_producao;
        #endregion
        
        #region Propriedades
        public int CodigoPedidoCompraProduto
        {
            get { return v_cd_pedido_compra_produto; }
            set { v_cd_pedido_compra_produto = value; }
        }

        public string CodigoMateriaPrimaFornecedor
        {
            get { return v_nr_codigo_materia_prima_fornecedor; }
            set { v_nr_codigo_materia_prima_fornecedor = value; }
        }

        public string DescricaoMateriaPrimaFornecedor
        {
            get { return v_ds_materia_prima_fornecedor; }
            set { v_ds_materia_prima_fornecedor = value; }
        }

        public int OrigemMercadoriaIcms
        {
            get { return v_cd_icms_origem_mercadoria; }
            set { v_cd_icms_origem_mercadoria = value; }
        }

        public string DescricaoProduto
        {
            get { return v_ds_produto; }
            set { v_ds_produto = value; }
        }

        public string NumeroProduto
        {
            get { return v_nr_codigo_produto; }
            set { v_nr_codigo_produto = value; }
        }

        /// <summary>
        /// Read-only. When the stored name is exactly the empty string, it falls back to the
        /// session value v_admin_empresa_nome of the current request; a null field is returned as
        /// null, and a missing session key makes ToString throw NullReferenceException.
        /// </summary>
        public string NomeCliente
        {
            get
            {
                Page p = new Page();
                if (v_ds_cliente == "")
                {
                    return p.Session["v_admin_empresa_nome"].ToString();
                }
                else
                {
                    return v_ds_cliente;
                }
            }
        }

        public decimal Saldo
        {
            get { return v_nr_saldo; }
            set { v_nr_saldo = value; }
        }

        public int Servico
        {
            get { return v_ind_servico; }
            set { v_ind_servico = value; }
        }

        public bool EstoqueSegregado
        {
            get { return v_fg_segregado; }
            set { v_fg_segregado = value; }
        }

        public string Local
        {
            get { return v_ds_local; }
            set { v_ds_local = value; }
        }

        public int CodigoCliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }

        public bool LiberaMovimentacaoQualidade
        {
            get { return v_ind_movimentacao_quantidade_liberada_qualidade; }
            set { v_ind_movimentacao_quantidade_liberada_qualidade = value; }
        }

        public string SituacaoTributaria
        {
            get { return v_nr_situacao_tributaria; }
            set { v_nr_situacao_tributaria = value; }
        }

        public string ClassificacaoFiscal
        {
            get { return v_nr_classificacao_fiscal; }
            set { v_nr_classificacao_fiscal = value; }
        }

        public int CodigoIngrediente
        {
            get { return v_cd_ingrediente; }
            set { v_cd_ingrediente = value; }
        }

        public bool Amostra
        {
            get { return v_fg_amostra; }
            set { v_fg_amostra = value; }
        }

        public int CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        public int CodigoMateriaPrima
        {
            get { return v_cd_materia_prima; }
            set { v_cd_materia_prima = value; }
        }

        public int PedidoCompra
        {
            get { return v_cd_pedido_compra; }
            set { v_cd_pedido_compra = value; }
        }

        public int PedidoVenda
        {
            get { return v_cd_pedido_venda; }
            set { v_cd_pedido_venda = value; }
        }

        public int RequisicaoAlmoxarifado
        {
            get { return v_cd_requisicao_almoxarifado; }
            set { v_cd_requisicao_almoxarifado = value; }
        }

        public int CodigoOperacaoFiscal
        {
            get { return v_cd_operacao_fiscal; }
            set { v_cd_operacao_fiscal = value; }
        }

        public decimal Aliquotaicms
        {
            get { return v_nr_icms; }
            set { v_nr_icms = value; }
        }

        public int TipoMovimentacao
        {
            get { return v_ind_movimentacao; }
            set { v_ind_movimentacao = value; }
        }

        public decimal Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }

        public decimal ValorUnitario
        {
            get { return v_vlr_valor_unitario; }
            set { v_vlr_valor_unitario = value; }
        }

        public decimal ValorCusto
        {
            get { return v_vlr_custo_unitario; }
            set { v_vlr_custo_unitario = value; }
        }

        public string NumeroNF
        {
            get { return v_ds_NF; }
            set { v_ds_NF = value; }
        }

        public string NumeroLote
        {
            get { return v_nr_lote; }
            set { v_nr_lote = value; }
        }

        public string NumeroIf
        {
            get { return v_nr_codigo_if; }
            set { v_nr_codigo_if = value; }
        }

        public string NumeroLaudo
        {
            get { return v_ds_laudo; }
            set { v_ds_laudo = value; }
        }

        public DateTime DataFabricacao
        {
            get { return v_dt_fabricacao; }
            set { v_dt_fabricacao = value; }
        }

        public DateTime DataValidade
        {
            get { return v_dt_validade; }
            set { v_dt_validade = value; }
        }

        public decimal DensidadeMaxima
        {
            get { return v_nr_analise_densidade_maxima; }
            set { v_nr_analise_densidade_maxima = value; }
        }

        public decimal DensidadeMinima
        {
            get { return v_nr_analise_densidade_minima; }
            set { v_nr_analise_densidade_minima = value; }
        }

        public decimal DensidadeResultado
        {
            get { return v_nr_analise_densidade_resultado; }
            set { v_nr_analise_densidade_resultado = value; }
        }

        public decimal RefracaoMinima
        {
            get { return v_nr_analise_refracao_minima; }
            set { v_nr_analise_refracao_minima = value; }
        }

        public decimal RefracaoMaxima
        {
            get { return v_nr_analise_refracao_maxima; }
            set { v_nr_analise_refracao_maxima = value; }
        }

        public decimal RefracaoResultado
        {
            get { return v_nr_analise_refracao_resultado; }
            set { v_nr_analise_refracao_resultado = value; }
        }

        public string ResultadoControleOlfativo
        {
            get { return v_ds_analise_ctrl_olfativo_resultado; }
            set { v_ds_analise_ctrl_olfativo_resultado = value; }
        }

        public string Observacoes
        {
            get { return v_ds_observacoes; }
            set { v_ds_observacoes = value; }
        }

        public string CodigoBarras
        {
            get { return v_ds_codigo_barras; }
            set { v_ds_codigo_barras = value; }
        }

        public int CodigoOrdemProducao
        {
            get { return v_cd_ordem_producao; }
            set { v_cd_ordem_producao = value; }
        }

        public int CodigoOrdemProducaoItem
        {
            get { return v_cd_ordem_producao_item; }
            set { v_cd_ordem_producao_item = value; }
        }

        public int Cor
        {
            get { return v_cd_cores; }
            set { v_cd_cores = value; }
        }

        public int CodigoReserva
        {
            get { return v_cd_reserva_materia_prima; }
            set { v_cd_reserva_materia_prima = value; }
        }

        public int CodigoPedidoCompraMateriaPrima
        {
            get { return v_cd_pedido_compra_materia_prima; }
            set { v_cd_pedido_compra_materia_prima = value; }
        }

        public decimal ValorFrete
        {
            get { return v_vlr_frete; }
            set { v_vlr_frete = value; }
        }

        public bool Ecommerce
        {
            get { return v_fg_ecommerce; }
            set { v_fg_ecommerce = value; }
        }

        public int CodigoFornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value; }
        }

        public decimal ICMSST
        {
            get { return v_nr_icmsst; }
            set { v_nr_icmsst = value; }
        }

        public decimal BaseCalculoIcmsSt
        {
            get { return v_vlr_basecalculo_icmsst; }
            set { v_vlr_basecalculo_icmsst = value; }
        }

        public int CodigoInventarioOrigem
        {
            get { return v_cd_inventario_origem; }
            set { v_cd_inventario_origem = value; }
        }

        public int CodigoInventarioDestino
        {
            get { return v_cd_inventario_destino; }
            set { v_cd_inventario_destino = value; }
        }

        public int CodigoInventario
        {
            get { return v_cd_inventario; }
            set { v_cd_inventario = value; }
        }

        /// <summary>
        /// Maps to the active flag v_fg_ativo, which the constructor sets to false.
        /// </summary>
        public bool ProdutoSituacao
        {
            get { return v_fg_ativo; }
            set { v_fg_ativo = value; }
        }

        /// <summary>
        /// Must be set before calling the five-argument PesquisarEstoquePedidoVendaProdutoQtde,
        /// which reads the field at call time.
        /// </summary>
        public bool ValidacaoRelatorio
        {
            get { return v_fg_relatorio; }
            set { v_fg_relatorio = value; }
        }

        public int CodigoOrdemServico
        {
            get { return v_cd_ordem_servico; }
            set { v_cd_ordem_servico = value; }
        }

        public int PosicaoOrdemServico
        {
            get { return v_nr_posicao_os; }
            set { v_nr_posicao_os = value; }
        }

        public string CodigoCertificado {
            get { return v_nr_codigo_certificado; }
            set { v_nr_codigo_certificado = value; }
        }

        public string UnidadeMedida
        {
            get { return v_ds_unidade_medida; }
            set { v_ds_unidade_medida = value; }
        }

        public int CodigoUnidadeMedida
        {
            get { return v_cd_unidade_medida; }
            set { v_cd_unidade_medida = value; }
        }

        public decimal AliquotaIPI
        {
            get { return v_nr_ipi; }
            set { v_nr_ipi = value; }
        }

        public decimal ICMS
        {
            get { return v_vlr_icms; }
            set { v_vlr_icms = value; }
        }

        public decimal IPI
        {
            get { return v_vlr_ipi; }
            set { v_vlr_ipi = value; }
        }

        public int CodigoWMSEndereco
        {
            get { return v_cd_wms_endereco; }
            set { v_cd_wms_endereco = value; }
        }

        public string Fase
        {
            get { return v_ds_fase; }
            set { v_ds_fase = value; }
        }

        public eMovimentacaoProducao MovimentacaoProducao
        {
            get { return v_ind_movimentacao_producao; }
            set { v_ind_movimentacao_producao = value; }
        }

        #endregion

        /// <summary>
        /// Assigns the procedure names first, then resets the movement fields to their not-filled
        /// markers; the boolean flags start as false.
        /// </summary>
        public clsEstoque()
            : base()
        {
            c_pr_movimentacao = "pr_estoque_movimentacao";
            c_pr_movimentacao_estoque = "pr_estoque_movimentacao_multipla";
            c_pr_estoque_valida_estoque = "pr_estoque_valida_lote_quantidade";
            c_pr_consulta = "pr_estoque_consulta";
            c_pr_segmento_distribuicao_consulta = "pr_segmento_distribuicao_estoque_consulta";
            c_pr_consulta_movimentacao = "pr_estoque_movimentacao_consulta";
            c_pr_consulta_pedido_venda = "pr_estoque_consulta_pedido_venda";
            c_pr_consulta_formulacao_pedido_venda = "pr_estoque_formulacao_consulta_pedido_venda";
            c_pr_consulta_pedido_venda_produto_quantidade = "pr_estoque_consulta_pedido_venda_produto_quantidade";
            c_pr_transferencia = "pr_estoque_transferencia";
            c_pr_consulta_pedido_venda_produto = "pr_estoque_consulta_pedido_venda_produto";
            c_pr_consulta_reserva_pedido_venda_produto = "pr_estoque_consulta_reserva_pedido_venda_produto";
            c_pr_consulta_reserva_expedicao_produto = "pr_consulta_reserva_expedicao_produto";
            c_pr_consulta_painel_estoque = "pr_painel_estoque";
            c_pr_estoque_consulta_pedidos_em_aberto = "pr_estoque_consulta_pedidos_em_aberto";
            c_pr_estoque_consulta_lote = "pr_segmento_autopeca_lote_seleciona";
            c_pr_consulta_painel_estoque_produto = "pr_painel_estoque_produto";
            c_pr_estoque_movimentacao_novo = "pr_estoque_movimentacao_novo";
            c_pr_estoque_pontual_consulta = "pr_estoque_pontual_consulta";
            c_pr_consulta_estoque_terceirista = "pr_segmento_terceirista_estoque_consulta";

            // The string fields set here begin empty rather than null, so the XML writers receive
            // an empty value for them when they are never filled.
            v_nr_classificacao_fiscal = string.Empty;
            v_nr_situacao_tributaria = string.Empty;
            v_ds_codigo_barras = string.Empty;
            v_cd_produto = int.MinValue;
            v_cd_materia_prima = int.MinValue;
            v_cd_pedido_compra = int.MinValue;
            v_cd_pedido_venda = int.MinValue;
            v_cd_requisicao_almoxarifado = int.MinValue;
            v_ind_movimentacao = int.MinValue;
            v_nr_quantidade = decimal.MinValue;
            v_vlr_valor_unitario = decimal.MinValue;
            v_vlr_custo_unitario = decimal.MinValue;
            v_ds_NF = string.Empty;
            v_nr_lote = string.Empty;
            v_nr_codigo_if = string.Empty;
            v_ds_laudo = string.Empty;
            v_ds_produto = string.Empty;
            v_dt_fabricacao = DateTime.MinValue;
            v_dt_validade = DateTime.MinValue;
            v_nr_analise_densidade_maxima = decimal.MinValue;
            v_nr_analise_densidade_minima = decimal.MinValue;
            v_nr_analise_densidade_resultado = decimal.MinValue;
            v_nr_analise_refracao_minima = decimal.MinValue;
            v_nr_analise_refracao_maxima = decimal.MinValue;
            v_nr_analise_refracao_resultado = decimal.MinValue;
            v_ds_analise_ctrl_olfativo_resultado = string.Empty;
            v_ds_observacoes = string.Empty;
            v_cd_ordem_producao = int.MinValue;
            v_cd_ordem_producao_item = int.MinValue;
            v_cd_cores = int.MinValue;
            v_cd_reserva_materia_prima = int.MinValue;
            v_fg_amostra = false;
            v_cd_ingrediente = int.MinValue;
            v_ind_movimentacao_quantidade_liberada_qualidade = false;
            v_cd_pedido_compra_materia_prima = int.MinValue;
            v_nr_saldo = decimal.MinValue;
            v_vlr_frete = decimal.MinValue;
            v_fg_ecommerce = false;
            v_cd_fornecedor = int.MinValue;
            v_cd_cliente = int.MinValue;
            v_cd_pedido_compra_produto = int.MinValue;
            v_cd_inventario_origem = int.MinValue;
            v_cd_inventario_destino = int.MinValue;
            v_cd_inventario = int.MinValue;
            v_nr_codigo_materia_prima_fornecedor = string.Empty;
            v_ds_materia_prima_fornecedor = string.Empty;
            v_cd_operacao_fiscal = int.MinValue;
            v_ind_servico = int.MinValue;
            v_cd_icms_origem_mercadoria = int.MinValue;
            v_nr_codigo_produto = string.Empty;
            v_fg_ativo = false;
            v_fg_relatorio = false;
            v_cd_ordem_servico = int.MinValue;
            v_nr_posicao_os = int.MinValue;
            v_nr_codigo_certificado = string.Empty;
            v_nr_ipi = decimal.MinValue;
            v_vlr_ipi = decimal.MinValue;
            v_vlr_icms = decimal.MinValue;
            v_cd_wms_endereco = int.MinValue;
            v_ds_fase = string.Empty;
            v_ind_movimentacao_producao = eMovimentacaoProducao.Nulo;
        }

        /// <summary>
        /// Returns a shallow copy. The fields declared here are value types, strings and an enum,
        /// so setting properties on the copy leaves the original's fields unchanged.
        /// </summary>
        public clsEstoque Clone()
        {
            return (clsEstoque)this.MemberwiseClone();
        }

        /// <summary>
        /// Sends this object's single movement to pr_estoque_movimentacao, passing DBNull first,
        /// then the XML from GerarXml, then the user code. The method is virtual, so a subclass can
        /// change how the movement is sent.
        /// </summary>
        public virtual void Movimenta(int codigoUsuario)
        {
            Page p = new Page();
            // The session company code is compared as a string, and a missing key makes ToString
            // throw NullReferenceException. The flag must be set before GerarXml runs, because
            // GerarXml reads it when writing the ind_movimentacao_quantidade_liberada_qualidade
            // attribute; the change also stays on the object after the call.
            if (p.Session["v_admin_empresa_codigo"].ToString() != "37" && p.Session["v_admin_empresa_codigo"].ToString() != "40")
            {
                this.v_ind_movimentacao_quantidade_liberada_qualidade = true;
            }
            
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_movimentacao, MinValueToNull(DBNull.Value, GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Same serialization as Movimenta, but it runs pr_estoque_movimentacao_novo and leaves the
        /// quality release flag exactly as the caller set it.
        /// </summary>
        public void MovimentaNovo(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_estoque_movimentacao_novo, MinValueToNull(DBNull.Value, GerarXml(), codigoUsuario));
        }

        /// <summary>
        /// Runs the lot and quantity validation procedure with the six arguments in signature order
        /// and returns the first result table. The quantity is an int here, so fractional
        /// quantities cannot be passed.
        /// </summary>
        public DataTable EstoqueValidaLoteQuantidade(int codigoProduto, string numeroLote, int utilizaLote, int quantidade, int codigoInventario, int codigoMateriaPrima)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_estoque_valida_estoque,
                                                  MinValueToNull(codigoProduto, numeroLote, utilizaLote, quantidade, codigoInventario, codigoMateriaPrima));
            return ds.Tables[0];
        }

        /// <summary>
        /// Builds a document whose xml root holds dados_estoque_movimentacao, which in turn holds
        /// the single movement element written by the virtual GerarXmlMovimentacao. An override of
        /// that method therefore changes what both Movimenta and MovimentaNovo send.
        /// </summary>
        public string GerarXml()
        {
            StringWriter stringWriter = new StringWriter();
            // WriteStartDocument is never called, so the resulting string carries no XML
            // declaration.
            XmlWriter writer = new XmlTextWriter(stringWriter);

            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_estoque_movimentacao");

            GerarXmlMovimentacao(writer);

            writer.WriteEndElement();
            writer.WriteEndElement();
            // Closing the writer flushes its buffered output into the StringWriter; reading the
            // StringWriter before Close could return an incomplete document.
            writer.Close();

            return stringWriter.ToString();
        }

        /// <summary>
        /// Uses the same envelope as GerarXml, but the inner elements come from the rows of dt, one
        /// per row, through the looping GerarXmlMovimentacaoEstoque overload. Because that overload
        /// updates the date and location fields, calling this changes the object's state. An empty
        /// table produces an envelope with no movement elements.
        /// </summary>
        public string GerarXmlEstoque(DataTable dt, string obs)
        {
            StringWriter stringWriter = new StringWriter();
            XmlWriter writer = new XmlTextWriter(stringWriter);

            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_estoque_movimentacao");

            GerarXmlMovimentacaoEstoque(writer, dt, obs);

            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();

            return stringWriter.ToString();
        }

        /// <summary>
        /// Writes one movement element for row i of dt. Product, movement type, quantity, unit
        /// value, lot, nr_codigo_if, observation and quality flag come from the row; dates,
        /// location, sample, segregation, client, supplier and WMS address come from this object's
        /// fields. The caller must open and close the enclosing elements and pass an index that
        /// lies within dt.Rows.
        /// </summary>
        public void GerarXmlMovimentacaoEstoque(XmlWriter writer, DataTable dt, string obs, int i)
        {
            writer.WriteStartElement("dado_estoque_movimentacao");

            clsUtil.EscreverAtributo(writer, "cd_produto", dt.Rows[i]["cd_produto"].ToString());
            clsUtil.EscreverAtributo(writer, "ind_movimentacao", dt.Rows[i]["ind_movimentacao"].ToString());
            // The decimal is turned into text using the current culture. With a comma decimal
            // separator, 12,5 becomes 12.5 after the Replace, so the XML always carries the dot
            // form.
            clsUtil.EscreverAtributo(writer, "nr_quantidade", dt.Rows[i]["nr_quantidade"].ToString().Replace(",", "."));
            clsUtil.EscreverAtributo(writer, "vlr_valor_unitario", dt.Rows[i]["vlr_valor_unitario"].ToString().Replace(",", "."));
            clsUtil.EscreverAtributo(writer, "nr_lote", dt.Rows[i]["nr_lote"].ToString());
            clsUtil.EscreverAtributo(writer, "nr_codigo_if", dt.Rows[i]["nr_codigo_if"].ToString());
            clsUtil.EscreverAtributo(writer, "dt_fabricacao", v_dt_fabricacao);
            clsUtil.EscreverAtributo(writer, "dt_validade", v_dt_validade);
            clsUtil.EscreverAtributo(writer, "ds_local", v_ds_local);
            // The source column is named ds_observacao while the attribute is ds_observacoes; a
            // table without that column makes the indexer throw ArgumentException.
            clsUtil.EscreverAtributo(writer, "ds_observacoes", dt.Rows[i]["ds_observacao"].ToString());
            clsUtil.EscreverAtributo(writer, "fg_amostra", Convert.ToInt32(v_fg_amostra));
            clsUtil.EscreverAtributo(writer, "ind_movimentacao_quantidade_liberada_qualidade", dt.Rows[i]["ind_movimentacao_quantidade_liberada_qualidade"].ToString());
            clsUtil.EscreverAtributo(writer, "fg_segregado", v_fg_segregado);
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(writer, "cd_wms_endereco", v_cd_wms_endereco);

            writer.WriteEndElement();
        }


        /// <summary>
        /// Writes one movement element per row of dt. The columns nr_codigo_if, dt_fabricacao,
        /// dt_validade and ds_local are optional. When a row has a usable value, it is stored in
        /// the matching field; otherwise the field keeps the value from the previous row or from
        /// before the call. For example, rows with ds_local A, empty and B are written as A, A and
        /// B, and v_ds_local ends as B.
        /// </summary>
        public void GerarXmlMovimentacaoEstoque(XmlWriter writer, DataTable dt, string obs)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                writer.WriteStartElement("dado_estoque_movimentacao");


                // ind_tipo_material decides which attribute receives the cd_produto column: 0
                // writes it as cd_produto, and any other value writes it as cd_materia_prima. A
                // DBNull in this column makes Convert.ToInt32 throw.
                if (Convert.ToInt32(dt.Rows[i]["ind_tipo_material"]) == 0)
                {
                    clsUtil.EscreverAtributo(writer, "cd_produto", dt.Rows[i]["cd_produto"].ToString());
                }
                else
                {
                    clsUtil.EscreverAtributo(writer, "cd_materia_prima", dt.Rows[i]["cd_produto"].ToString());
                }

                clsUtil.EscreverAtributo(writer, "vlr_valor_unitario", dt.Rows[i]["vlr_valor_unitario"].ToString().Replace(",", "."));
                clsUtil.EscreverAtributo(writer, "ind_movimentacao", dt.Rows[i]["ind_movimentacao"].ToString());                
                clsUtil.EscreverAtributo(writer, "nr_quantidade", dt.Rows[i]["nr_quantidade"].ToString().Replace(",", "."));
                clsUtil.EscreverAtributo(writer, "nr_lote", dt.Rows[i]["nr_lote"].ToString());

                // The value goes into v_nr_codigo_if and stays there after the loop, where a later
                // GerarXmlMovimentacao call would serialize it.
                if (dt.Columns.Contains("nr_codigo_if"))
                {
                    if (!string.IsNullOrEmpty(CarregaDataRowString(dt.Rows[i], "nr_codigo_if")))
                    {
                        v_nr_codigo_if = CarregaDataRowString(dt.Rows[i], "nr_codigo_if");
                    }
                      
                }
               
                if (dt.Columns.Contains("dt_fabricacao"))
                {
                // A value equal to DateTime.MinValue, as returned by CarregaDataRowDateTime,
                // counts as empty, and the previously stored date is reused.
                if (CarregaDataRowDateTime(dt.Rows[i], "dt_fabricacao") != DateTime.MinValue)
                    {
                        v_dt_fabricacao = CarregaDataRowDateTime(dt.Rows[i], "dt_fabricacao");
                    }
                   
                }
                
                // Written after the update, so each row carries its own date, the last non-empty
                // date from an earlier row, or the value the field held before the call.
                clsUtil.EscreverAtributo(writer, "dt_fabricacao", v_dt_fabricacao);

                if (dt.Columns.Contains("dt_validade"))
                {
                    if (CarregaDataRowDateTime(dt.Rows[i], "dt_validade") != DateTime.MinValue)
                    {
                        v_dt_validade = CarregaDataRowDateTime(dt.Rows[i], "dt_validade");
                    }
                    
                }
                
                clsUtil.EscreverAtributo(writer, "dt_validade", v_dt_validade);

                if (dt.Columns.Contains("ds_local"))
                {
                    // Only a non-empty location replaces the stored one, so an empty or missing
                    // ds_local repeats the previous row's location.
                    if (!string.IsNullOrEmpty(CarregaDataRowString(dt.Rows[i], "ds_local")))
                    {
                        v_ds_local = CarregaDataRowString(dt.Rows[i], "ds_local");
                    }
                      

                }
                 
                clsUtil.EscreverAtributo(writer, "ds_local", v_ds_local);

                clsUtil.EscreverAtributo(writer, "ds_observacoes", dt.Rows[i]["ds_observacao"].ToString());
                // Sample and segregation flags come from the object and do not change inside the
                // loop, so every row in one call shares them.
                clsUtil.EscreverAtributo(writer, "fg_amostra", Convert.ToInt32(v_fg_amostra));
                clsUtil.EscreverAtributo(writer, "ind_movimentacao_quantidade_liberada_qualidade", dt.Rows[i]["ind_movimentacao_quantidade_liberada_qualidade"].ToString());

                clsUtil.EscreverAtributo(writer, "fg_segregado", v_fg_segregado);
                // The client is copied from the row as text; a DBNull cell becomes the empty
                // string through ToString.
                clsUtil.EscreverAtributo(writer, "cd_cliente", dt.Rows[i]["cd_cliente"].ToString());
                // DBNull inventory and adjustment reason values become int.MinValue, the
                // not-filled marker, because Convert.ToInt32 cannot convert DBNull.
                clsUtil.EscreverAtributo(writer, "cd_inventario", dt.Rows[i]["cd_inventario"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dt.Rows[i]["cd_inventario"]));
                clsUtil.EscreverAtributo(writer, "cd_motivo_ajuste_inventario", dt.Rows[i]["cd_motivo_ajuste_inventario"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dt.Rows[i]["cd_motivo_ajuste_inventario"]));                
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Sends an already built batch document, such as the one GerarXmlEstoque returns, to
        /// pr_estoque_movimentacao_multipla. The arguments are DBNull, the XML, the user code and a
        /// lot flag of 1 or 0. The flag is read from the system configuration on each call through
        /// clsConfiguracaoSistema.Carregar, so a configuration change takes effect on the next
        /// call.
        /// </summary>
        public virtual void MovimentaEstoque(int codigoUsuario, string Xml)
        {
            clsConfiguracaoSistema p = new clsConfiguracaoSistema();
            int utilizaLote = 0;
            p.Carregar();
            // Turns the boolean setting into the integer the procedure receives: true gives 1 and
            // false gives 0.
            if (p.UtilizaLote == true)
            {
                utilizaLote = 1;//sim
            }
            else
            {
                utilizaLote = 0;//não
            }
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_movimentacao_estoque, MinValueToNull(
             DBNull.Value, Xml, codigoUsuario, utilizaLote));
        }

        /// <summary>
        /// Writes one dado_estoque_movimentacao element with one attribute per movement field, in
        /// this order. Unset fields are handed to clsUtil.EscreverAtributo with their MinValue or
        /// empty marker as they are. The method is virtual, so a subclass can write more or
        /// different attributes while GerarXml keeps the envelope.
        /// </summary>
        public virtual void GerarXmlMovimentacao(XmlWriter writer)
        {
            writer.WriteStartElement("dado_estoque_movimentacao");

            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "cd_materia_prima", v_cd_materia_prima);
            clsUtil.EscreverAtributo(writer, "ds_codigo_barras", v_ds_codigo_barras);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra", v_cd_pedido_compra);
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "cd_requisicao_almoxarifado", v_cd_requisicao_almoxarifado);
            clsUtil.EscreverAtributo(writer, "ind_movimentacao", v_ind_movimentacao);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "nr_saldo", v_nr_saldo);
            clsUtil.EscreverAtributo(writer, "vlr_valor_unitario", v_vlr_valor_unitario);
            clsUtil.EscreverAtributo(writer, "vlr_custo_unitario", v_vlr_custo_unitario);
            clsUtil.EscreverAtributo(writer, "ds_NF", v_ds_NF);
            clsUtil.EscreverAtributo(writer, "nr_lote", v_nr_lote);
            clsUtil.EscreverAtributo(writer, "nr_codigo_if", v_nr_codigo_if);
            clsUtil.EscreverAtributo(writer, "ds_laudo", v_ds_laudo);
            clsUtil.EscreverAtributo(writer, "dt_fabricacao", v_dt_fabricacao);
            clsUtil.EscreverAtributo(writer, "dt_validade", v_dt_validade);
            clsUtil.EscreverAtributo(writer, "nr_analise_densidade_maxima", v_nr_analise_densidade_maxima);
            clsUtil.EscreverAtributo(writer, "nr_analise_densidade_minima", v_nr_analise_densidade_minima);
            clsUtil.EscreverAtributo(writer, "nr_analise_densidade_resultado", v_nr_analise_densidade_resultado);
            clsUtil.EscreverAtributo(writer, "nr_analise_refracao_minima", v_nr_analise_refracao_minima);
            clsUtil.EscreverAtributo(writer, "nr_analise_refracao_maxima", v_nr_analise_refracao_maxima);
            clsUtil.EscreverAtributo(writer, "nr_analise_refracao_resultado", v_nr_analise_refracao_resultado);
            clsUtil.EscreverAtributo(writer, "ds_analise_ctrl_olfativo_resultado", v_ds_analise_ctrl_olfativo_resultado);
            clsUtil.EscreverAtributo(writer, "ds_observacoes", v_ds_observacoes);
            clsUtil.EscreverAtributo(writer, "cd_ingrediente", v_cd_ingrediente);
            clsUtil.EscreverAtributo(writer, "nr_codigo_materia_prima_fornecedor", v_nr_codigo_materia_prima_fornecedor);
            clsUtil.EscreverAtributo(writer, "ds_materia_prima_fornecedor", v_ds_materia_prima_fornecedor);
            clsUtil.EscreverAtributo(writer, "nr_classificacao_fiscal", v_nr_classificacao_fiscal);
            clsUtil.EscreverAtributo(writer, "nr_situacao_tributaria", v_nr_situacao_tributaria);
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao", v_cd_ordem_producao);
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", v_cd_ordem_producao_item);
            clsUtil.EscreverAtributo(writer, "cd_cores", v_cd_cores);
            clsUtil.EscreverAtributo(writer, "cd_reserva_materia_prima", v_cd_reserva_materia_prima);
            // The sample flag is written as 0 or 1 through Convert.ToInt32, whereas the quality
            // release and ecommerce flags are passed as bool.
            clsUtil.EscreverAtributo(writer, "fg_amostra", Convert.ToInt32(v_fg_amostra));
            clsUtil.EscreverAtributo(writer, "ind_movimentacao_quantidade_liberada_qualidade", v_ind_movimentacao_quantidade_liberada_qualidade);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra_materia_prima", v_cd_pedido_compra_materia_prima);
            clsUtil.EscreverAtributo(writer, "vlr_frete", v_vlr_frete);
            clsUtil.EscreverAtributo(writer, "fg_ecommerce", v_fg_ecommerce);
            clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", v_cd_operacao_fiscal);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra_produto", v_cd_pedido_compra_produto);
            clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_cd_icms_origem_mercadoria);
            clsUtil.EscreverAtributo(writer, "nr_icms", v_nr_icms);
            clsUtil.EscreverAtributo(writer, "nr_ipi", v_nr_ipi);
            clsUtil.EscreverAtributo(writer, "vlr_ipi", v_vlr_ipi);
            clsUtil.EscreverAtributo(writer, "vlr_icms", v_vlr_icms);
            clsUtil.EscreverAtributo(writer, "cd_inventario_origem", v_cd_inventario_origem);
            clsUtil.EscreverAtributo(writer, "cd_inventario_destino", v_cd_inventario_destino);
            clsUtil.EscreverAtributo(writer, "cd_inventario", v_cd_inventario);
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(writer, "cd_ordem_servico", v_cd_ordem_servico);
            clsUtil.EscreverAtributo(writer, "nr_posicao_ordem_producao", v_nr_posicao_os);
            clsUtil.EscreverAtributo(writer, "nr_codigo_certificado", v_nr_codigo_certificado);
            clsUtil.EscreverAtributo(writer, "cd_unidade_medida", v_cd_unidade_medida);
            clsUtil.EscreverAtributo(writer, "ds_unidade_medida", v_ds_unidade_medida);
            // The enum is cast to its integer value, so Normal is written as 0 and Nulo as
            // int.MinValue.
            clsUtil.EscreverAtributo(writer, "ind_movimentacao_producao", (int)v_ind_movimentacao_producao);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Unlike the instance c_pr_ fields, this procedure name is static, because
        /// PesquisarPaginada is static and uses the static connection string.
        /// </summary>
        protected static string c_pr_estoque_consulta_paginada = "pr_estoque_consulta_paginada";
        /// <summary>
        /// Needs no instance. It passes null as the sole argument to MinValueToNull and returns the
        /// first table.
        /// </summary>
        public static DataTable PesquisarPaginada()
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_static_connectionstring,
                                                  c_pr_estoque_consulta_paginada, MinValueToNull(null));
            return ds.Tables[0];
        }

        /// <summary>
        /// The stock query overloads run pr_estoque_consulta, except the one taking the ecommerce
        /// flag. The barcode comes first in the method signature but is sent fourth, after product,
        /// raw material and supplier, and the sample flag is sent as 0 or 1.
        /// </summary>
        public DataTable Pesquisar(string codBarras, int cd_produto, int cd_materiaprima, int cd_fornecedor, bool amostra, int codigoingrediente, bool formulaProduto, bool apresentarLotes)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta,
                                                  MinValueToNull(cd_produto, cd_materiaprima, cd_fornecedor, codBarras, Convert.ToInt32(amostra), codigoingrediente, formulaProduto, apresentarLotes));
            return ds.Tables[0];
        }

        /// <summary>
        /// Adds the inventory code as the ninth argument.
        /// </summary>
        public DataTable Pesquisar(string codBarras, int cd_produto, int cd_materiaprima, int cd_fornecedor, bool amostra, int codigoingrediente, bool formulaProduto, bool apresentarLotes, int CodigoInventario)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta,
                                                  MinValueToNull(cd_produto, cd_materiaprima, cd_fornecedor, codBarras, Convert.ToInt32(amostra), codigoingrediente, formulaProduto, apresentarLotes, CodigoInventario));
            return ds.Tables[0];
        }

        /// <summary>
        /// Appends PesquisaTudo after the inventory code.
        /// </summary>
        public DataTable Pesquisar(string codBarras, int cd_produto, int cd_materiaprima, int cd_fornecedor, bool amostra, int codigoingrediente, bool formulaProduto, bool apresentarLotes, int CodigoInventario, bool PesquisaTudo)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta,
                                                  MinValueToNull(cd_produto, cd_materiaprima, cd_fornecedor, codBarras, Convert.ToInt32(amostra), codigoingrediente, formulaProduto, apresentarLotes, CodigoInventario, PesquisaTudo));
            return ds.Tables[0];
        }

        /// <summary>
        /// Sends the supplier and client filters before the inventory, so in this overload the
        /// inventory is the eleventh argument rather than the ninth.
        /// </summary>
        public DataTable Pesquisar(string codBarras, int cd_produto, int cd_materiaprima, int cd_fornecedor, bool amostra, int codigoingrediente, bool formulaProduto, bool apresentarLotes, int cd_fornecedor_consulta, int cd_cliente_consulta, int CodigoInventario)
        {

            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta,
                                                  MinValueToNull(cd_produto, cd_materiaprima, cd_fornecedor, codBarras, Convert.ToInt32(amostra), codigoingrediente, formulaProduto, apresentarLotes, cd_fornecedor_consulta, cd_cliente_consulta, CodigoInventario));
            return ds.Tables[0];
        }

        /// <summary>
        /// Runs the distribution segment procedure instead of pr_estoque_consulta, with the
        /// ecommerce flag appended as 0 or 1.
        /// </summary>
        public DataTable Pesquisar(string codBarras, int cd_produto, int cd_materiaprima, int cd_fornecedor, bool amostra, int codigoingrediente, bool formulaProduto, bool apresentarLotes, bool ecommerce)
        {

            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_segmento_distribuicao_consulta,
                                                  MinValueToNull(cd_produto, cd_materiaprima, cd_fornecedor, codBarras, Convert.ToInt32(amostra), codigoingrediente, formulaProduto, apresentarLotes, Convert.ToInt32(ecommerce)));
            return ds.Tables[0];
        }

        /// <summary>
        /// Lists the movements of one stock record, filtered by movement type, date range, lot and
        /// inventory, with the arguments sent in signature order.
        /// </summary>
        public DataTable PesquisarMovimentacao(int codigoEstoque, int indTipo, DateTime inicial, DateTime final, string lote, int inventario)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta_movimentacao,
                                                  MinValueToNull(codigoEstoque, indTipo, inicial, final, lote, inventario));
            return ds.Tables[0];
        }

        public DataTable PesquisarEstoquePedidoVenda(int codigoPedidoVenda)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta_pedido_venda,
                                                  MinValueToNull(codigoPedidoVenda));
            return ds.Tables[0];
        }

        /// <summary>
        /// Returns the whole DataSet, so the caller can read every result set of the formulation
        /// query rather than only the first.
        /// </summary>
        public DataSet PesquisarEstoquePedidoVendaMP(int codigoPedidoVenda, int tipoPesquisa, decimal quantidade)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta_formulacao_pedido_venda,
                                                  MinValueToNull(codigoPedidoVenda, tipoPesquisa, quantidade));
            return ds;
        }

        /// <summary>
        /// The short form sends only product and quantity to the quantity procedure.
        /// </summary>
        public DataTable PesquisarEstoquePedidoVendaProdutoQtde(int cd_produto, decimal quantidade)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta_pedido_venda_produto_quantidade,
                                                  MinValueToNull(cd_produto, quantidade));
            return ds.Tables[0];
        }
         
        /// <summary>
        /// Also sends inventory, the own-inventory flag and version, followed by v_fg_relatorio
        /// read from this object.
        /// </summary>
        public DataTable PesquisarEstoquePedidoVendaProdutoQtde(int cd_produto, decimal quantidade, int codigoInventario, bool utilizaInventarioProprio, int Versao)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta_pedido_venda_produto_quantidade,
                                                  MinValueToNull(cd_produto, quantidade, codigoInventario, utilizaInventarioProprio, Versao, v_fg_relatorio));
            return ds.Tables[0];
        }

        /// <summary>
        /// Passes int.MinValue, the not-filled marker used throughout this class, as the product
        /// argument.
        /// </summary>
        public DataTable PesquisarEstoquePedidoVendaProduto(int codigoPedidoVenda)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta_pedido_venda_produto,
                                                  MinValueToNull(codigoPedidoVenda, int.MinValue, 0));//fg_ProducaoVELROVEL 0 ja que aqui só faz select
            return ds.Tables[0];
        }

        public DataTable PesquisarEstoquePedidoVendaProduto(int codigoPedidoVenda, int codigoProduto)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta_pedido_venda_produto,
                                                  MinValueToNull(codigoPedidoVenda, codigoProduto, 0));//fg_ProducaoVELROVEL 0 ja que aqui só faz select

            return ds.Tables[0];
        }

        public DataTable PesquisarReservaPedidoVendaProduto(int codigoPedidoVenda, int codigoProduto)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta_reserva_pedido_venda_produto,
                                                  MinValueToNull(codigoPedidoVenda, codigoProduto, 0));//fg_ProducaoVELROVEL 0 ja que aqui só faz select

            return ds.Tables[0];
        }

        /// <summary>
        /// Returns the entire DataSet of the expedition reservation query.
        /// </summary>
        public DataSet PesquisarReservaExpedicao(int codigoPedidoVenda, int codigoProduto)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta_reserva_expedicao_produto,
                                                  MinValueToNull(codigoPedidoVenda, codigoProduto));

            return ds;
        }

        /// <summary>
        /// Runs the same procedure as PesquisarEstoquePedidoVendaProduto, but lets the caller
        /// choose the third argument, which the other two overloads fix at 0.
        /// </summary>
        public DataTable PesquisarEstoquePedidoVendaProdutoVELROVEL(int codigoPedidoVenda, int codigoProduto, int fgProducaoVELROVEL)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta_pedido_venda_produto,
                                                  MinValueToNull(codigoPedidoVenda, codigoProduto,fgProducaoVELROVEL));
            return ds.Tables[0];
        }

        /// <summary>
        /// Searches by raw-material code and current quantity through pr_painel_estoque; the int
        /// overloads use the product panel procedure instead.
        /// </summary>
        public DataTable PesquisarEstoquePainel(string nr_codigo_materia_prima, decimal quantidade_atual)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta_painel_estoque,
                                                  MinValueToNull(nr_codigo_materia_prima, quantidade_atual));
            return ds.Tables[0];
        }

        /// <summary>
        /// Sends int.MinValue as the inventory, which is the same as calling the two-argument int
        /// overload with that value.
        /// </summary>
        public DataTable PesquisarEstoquePainel(int nr_codigo_produto)
        {
           
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta_painel_estoque_produto,
                                                  MinValueToNull(nr_codigo_produto, int.MinValue));
            return ds.Tables[0];
        }
       
        public DataTable PesquisarEstoquePainel(int nr_codigo_produto, int codigoInventario)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta_painel_estoque_produto,
                                                  MinValueToNull(nr_codigo_produto, codigoInventario));
            return ds.Tables[0];
        }

        /// <summary>
        /// The base version returns decimal.MinValue without running a query. A subclass override
        /// supplies the real quantity; without one, callers receive the not-filled marker.
        /// </summary>
        public virtual decimal PesquisarEstoqueQuantidadeProduto(int cd_produto)
        {
            return decimal.MinValue;
        }

        /// <summary>
        /// Same as PesquisarEstoqueQuantidadeProduto: the base class answers decimal.MinValue for
        /// any raw-material code.
        /// </summary>
        public virtual decimal PesquisarEstoqueQuantidadeMateriaPrima(int cd_materia_prima)
        {
            return decimal.MinValue;
        }

        public virtual decimal PesquisarEstoqueQuantidadeMateriaPrima(int cd_materia_prima, int cd_inventario)
        {
            return decimal.MinValue;
        }

        /// <summary>
        /// Returns the first table of the open-orders query for one product.
        /// </summary>
        public DataTable PesquisarEstoquePedidoEmAberto(int cd_produto)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_estoque_consulta_pedidos_em_aberto,
                                                  MinValueToNull(cd_produto));
            return ds.Tables[0];
        }

        /// <summary>
        /// Sends the client code as the eighth argument, the position where the other overloads
        /// send the lot display flag.
        /// </summary>
        public DataTable Pesquisar(string codBarras, int cd_produto, int cd_materiaprima, int cd_fornecedor, bool amostra, int codigoingrediente, bool formulaProduto, int codigoCliente)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta,
                                                  MinValueToNull(cd_produto, cd_materiaprima, cd_fornecedor, codBarras, Convert.ToInt32(amostra), codigoingrediente, formulaProduto, codigoCliente));
            return ds.Tables[0];
        }

        /// <summary>
        /// Ends the argument list with an explicit null after the inventory code.
        /// </summary>
        public DataTable Pesquisar(string codBarras, int cd_produto, int cd_materiaprima, int cd_fornecedor, bool amostra, int codigoingrediente, bool formulaProduto, int codigoCliente, bool ApresentaLotes, int CodigoInventario)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta,
                                                  MinValueToNull(cd_produto, cd_materiaprima, cd_fornecedor, codBarras, Convert.ToInt32(amostra), codigoingrediente, formulaProduto, codigoCliente, ApresentaLotes, CodigoInventario, null));
            return ds.Tables[0];
        }

        public DataTable PesquisarLote(int cd_produto, int cd_materia_prima, string nr_lote)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_estoque_consulta_lote,
                                                  MinValueToNull(cd_produto, cd_materia_prima, nr_lote));
            return ds.Tables[0];
        }

        /// <summary>
        /// Runs the same procedure with the same arguments as PesquisarEstoqueEmpenho, but returns
        /// only the first table.
        /// </summary>
        public DataTable PesquisarEstoque(string codBarras, int cd_produto, int cd_materiaprima, int cd_fornecedor, bool amostra, int codigoingrediente, bool formulaProduto, int codigoCliente, bool ApresentaLotes, int CodigoInventario, int CodOrdemProducao)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta_estoque_terceirista,
                                                  MinValueToNull(cd_produto, cd_materiaprima, cd_fornecedor, codBarras, Convert.ToInt32(amostra), codigoingrediente, formulaProduto, codigoCliente, ApresentaLotes, CodigoInventario, CodOrdemProducao));
            return ds.Tables[0];
        }

        //Busca o estoque para o módulo de Empenho
        public DataSet PesquisarEstoqueEmpenho(string codBarras, int cd_produto, int cd_materiaprima, int cd_fornecedor, bool amostra, int codigoingrediente, bool formulaProduto, int codigoCliente, bool ApresentaLotes, int CodigoInventario, int CodOrdemProducao)
        {
            // Returns the whole DataSet rather than only its first table, unlike PesquisarEstoque.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_consulta_estoque_terceirista,
                                                  MinValueToNull(cd_produto, cd_materiaprima, cd_fornecedor, codBarras, Convert.ToInt32(amostra), codigoingrediente, formulaProduto, codigoCliente, ApresentaLotes, CodigoInventario, CodOrdemProducao));
            return ds;
        }




        /// <summary>
        /// Transfers with no destination company and no production order, passing int.MinValue for
        /// both.
        /// </summary>
        public void Transfere(int InventarioOrigem, int InventarioDestino, DataTable dt, int codigoUsuario, string segmentoEmpresa, bool fgMateriaPrima)
        {
            Transfere(InventarioOrigem, InventarioDestino, dt, codigoUsuario, segmentoEmpresa, fgMateriaPrima, int.MinValue, int.MinValue);
        }

        // v58 - Incluido parametros por conta das Transferencias Inter Empresa
        public void Transfere(int InventarioOrigem, int InventarioDestino, DataTable dt, int codigoUsuario, string segmentoEmpresa, bool fgMateriaPrima, int cdEmpresaDestino, int codOrdemProducao)
        {
            // Builds the transfer document: an xml root holding dados_transferencia, which
            // contains one dado_transferencia per transferable row. Each element repeats the
            // origin and destination inventories and the destination company.
            StringWriter stringWriter = new StringWriter();
            XmlWriter writer = new XmlTextWriter(stringWriter);

            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_transferencia");



            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // The columns of dt, not each individual row, choose the mode. If cd_produto
                // exists, every row is read as a product and cd_materia_prima is ignored; only a
                // table without cd_produto is read as raw material. A table with neither column
                // yields an empty dados_transferencia.
                if (dt.Columns.Contains("cd_produto"))
                {
                    // Rows whose code equals int.MinValue, the not-filled marker, are skipped; a
                    // DBNull code makes Convert.ToInt32 throw.
                    if (Convert.ToInt32(dt.Rows[i]["cd_produto"]) != int.MinValue)
                    {
                        writer.WriteStartElement("dado_transferencia");

                        clsUtil.EscreverAtributo(writer, "cd_inventario_origem", InventarioOrigem);
                        clsUtil.EscreverAtributo(writer, "cd_inventario_destino", InventarioDestino);
                        clsUtil.EscreverAtributo(writer, "cd_produto", Convert.ToInt32(dt.Rows[i]["cd_produto"]));
                        clsUtil.EscreverAtributo(writer, "nr_quantidade", Convert.ToDecimal(dt.Rows[i]["nr_quantidade"]));
                        clsUtil.EscreverAtributo(writer, "nr_lote", dt.Rows[i]["nr_lote"]);
                        clsUtil.EscreverAtributo(writer, "cd_empresa_destino", cdEmpresaDestino);
                        writer.WriteEndElement();
                    }
                }
                else
                {
                    if (dt.Columns.Contains("cd_materia_prima"))
                    {
                        if (Convert.ToInt32(dt.Rows[i]["cd_materia_prima"]) != int.MinValue)
                        {
                            writer.WriteStartElement("dado_transferencia");

                            clsUtil.EscreverAtributo(writer, "cd_inventario_origem", InventarioOrigem);
                            clsUtil.EscreverAtributo(writer, "cd_inventario_destino", InventarioDestino);
                            // The raw-material code is written under the cd_produto attribute, and
                            // the purchase order is read from cd_pedido_compra_materia_prima, so
                            // raw-material tables need that column.
                            clsUtil.EscreverAtributo(writer, "cd_produto", Convert.ToInt32(dt.Rows[i]["cd_materia_prima"]));
                            clsUtil.EscreverAtributo(writer, "nr_quantidade", Convert.ToDecimal(dt.Rows[i]["nr_quantidade"]));
                            clsUtil.EscreverAtributo(writer, "nr_lote", dt.Rows[i]["nr_lote"]);
                            clsUtil.EscreverAtributo(writer, "cd_empresa_destino", cdEmpresaDestino);
                            clsUtil.EscreverAtributo(writer, "cd_pedido_compra", Convert.ToInt32(dt.Rows[i]["cd_pedido_compra_materia_prima"]));
                            writer.WriteEndElement();
                        }
                    }
                }

            }

            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();

            // Sends the XML as the first argument, followed by user, segment, raw-material flag
            // and production order. The destination company travels only inside the XML.
            SqlHelper.ExecuteNonQuery(v_connectionstring,
                                      c_pr_transferencia,
                                      MinValueToNull(stringWriter.ToString(), codigoUsuario, segmentoEmpresa, fgMateriaPrima, codOrdemProducao));
        }

        /// <summary>
        /// Reads one transfer by its code and returns the first result table.
        /// </summary>
        public DataTable consultaTransferencia(int cdTransferencia)
        {

            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                     "pr_transferencia_seleciona",
                                                     MinValueToNull(cdTransferencia));

            return ds.Tables[0];
        }

        /// <summary>
        /// Returns the first cell of the first row of the lot suggestion procedure as text, with
        /// false as the fifth argument. An empty result table makes the row access throw
        /// IndexOutOfRangeException, and a DBNull cell becomes the empty string. SugereLote parses
        /// this string.
        /// </summary>
        public string consultaDisponibilidadeEstoque(int cd_produto, int cd_materia_prima, decimal nr_quantidade, int cd_inventario)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  "pr_retornar_estoque_movimentacao_sugestao_lotes",
                                                  MinValueToNull(cd_produto, cd_materia_prima, nr_quantidade, cd_inventario, false));

            return ds.Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// Same as consultaDisponibilidadeEstoque but on the DI procedure, with cd_DI sent after
        /// the false flag.
        /// </summary>
        public string consultaDisponibilidadeEstoqueDI(int cd_produto, int cd_materia_prima, decimal nr_quantidade, int cd_inventario, int cd_DI)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  "pr_retornar_estoque_movimentacao_sugestao_lotes_DI",
                                                  MinValueToNull(cd_produto, cd_materia_prima, nr_quantidade, cd_inventario, false,cd_DI));

            return ds.Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// Runs the point-in-time stock procedure with the caller's product XML and turns the first
        /// result table into a new XML string. The root is dadoProduto, with one dadosProduto per
        /// row holding code, product number, description and current quantity as child elements.
        /// With no rows, it writes a single dadosProduto carrying erro 0 and a not-found message in
        /// place of product data.
        /// </summary>
        public string ConsultaEstoquePontual(string xmlProdutos)
        {

            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  c_pr_estoque_pontual_consulta,
                                                  MinValueToNull(xmlProdutos));

            StringWriter stringWriter = new StringWriter();
            XmlWriter writer = new XmlTextWriter(stringWriter);

            writer.WriteStartElement("dadoProduto");

            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    writer.WriteStartElement("dadosProduto");
                    clsUtil.EscreverElemento(writer, "cd_produto", ds.Tables[0].Rows[i]["cd_produto"].ToString());
                    clsUtil.EscreverElemento(writer, "nr_codigo_produto", ds.Tables[0].Rows[i]["nr_codigo_produto"].ToString());
                    clsUtil.EscreverElemento(writer, "ds_produto", ds.Tables[0].Rows[i]["ds_produto"].ToString());
                    // Convert.ToDecimal throws on DBNull, so the procedure must return a quantity
                    // for every row.
                    clsUtil.EscreverElemento(writer, "nr_quantidade_atual", Convert.ToDecimal(ds.Tables[0].Rows[i]["nr_quantidade_atual"]));
                    writer.WriteEndElement();
                }
            }
            else
            {
                writer.WriteStartElement("dadosProduto");
                clsUtil.EscreverElemento(writer, "erro", "0");
                clsUtil.EscreverElemento(writer, "msg", "Não foi encontrado produto");
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
            writer.Close();
            return stringWriter.ToString();
        }

        /// <summary>
        /// This parameterless form uses the CommandType overload of SqlHelper and returns the raw
        /// first table rather than XML.
        /// </summary>
        public DataTable ConsultaEstoquePontual()
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                      CommandType.StoredProcedure,
                                                      c_pr_estoque_pontual_consulta);
            return ds.Tables[0];
        }

        /// <summary>
        /// Updates the unit cost of one movement and lot, sending movement code, lot and cost in
        /// that order.
        /// </summary>
        public void AtualizaCustoMovimentacao(int codigoEstoqueMovimentacao, string lote, decimal custoUnitario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring.ToString(),
                                      "pr_empresa_dradedor_atualiza_custo_estoque_movimentacao",
                                      MinValueToNull(codigoEstoqueMovimentacao, lote, custoUnitario));
        }

        /// <summary>
        /// Returns the first cell of the first row, as consultaDisponibilidadeEstoque does, and
        /// throws IndexOutOfRangeException in the same way when no row comes back.
        /// </summary>
        public string VerificaLoteRelatorio(int cd_item, string nr_codigo_item, decimal quantidade)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring,
                                                  "pr_retornar_estoque_sugestao_lotes_relatorio",
                                                  MinValueToNull(cd_item, nr_codigo_item, quantidade));

            return ds.Tables[0].Rows[0][0].ToString();
        }



        /// <summary>
        /// Formats the lot suggestion as a sequence of entries of the form Lt: lot - Qtde:
        /// quantity, each ending in a semicolon. The raw string is split into entries on '#', and
        /// each entry is split on '**' for the TERCEIRISTA segment folder or on '|' otherwise; part
        /// 0 is the lot and part 2 the quantity. For example, 'A|x|3#B|y|5' gives 'Lt: A - Qtde:
        /// 3;Lt: B - Qtde: 5;'.
        /// </summary>
        public string SugereLote(int cd_produto, int cd_materia_prima, decimal nr_quantidade_necessaria, int inventario)
        {
            string resultadoxxx = string.Empty;
            string saidaLote = string.Empty;

            resultadoxxx = consultaDisponibilidadeEstoque(cd_produto, cd_materia_prima, nr_quantidade_necessaria, inventario);
            
            // An empty suggestion skips the loop and returns the empty string. A trailing '#'
            // leaves an empty final entry, which is written as 'Lt: ;'.
            if (resultadoxxx != string.Empty)
            {
                string[] lotes = resultadoxxx.Split('#');
                foreach (string lote in lotes)
                {
                    string[] vetorLote = null;
                    Ipadraopagina p = new Ipadraopagina();

                    // The segment is read from the session for every entry and compared after
                    // ToUpper, so the case of the folder name does not matter; a missing session
                    // key throws NullReferenceException.
                    if (((Page)p).Session["v_admin_empresa_segmento_pasta"].ToString().ToUpper() == "TERCEIRISTA")
                    {
                        vetorLote = lote.Split(new string[] { "**" }, StringSplitOptions.None);
                    }
                    else
                    {
                        vetorLote = lote.Split('|');
                    }

                    saidaLote = saidaLote + "Lt: " + vetorLote[0];
                    // An entry with more than one part and a non-empty lot must have at least
                    // three parts, because part 2 is read; a two-part entry throws
                    // IndexOutOfRangeException. An entry with a single part gets only the lot.
                    if (vetorLote.Length > 1)
                    {
                        if (vetorLote[0].ToString() != string.Empty)
                        {
                            saidaLote = saidaLote + " - Qtde: " + vetorLote[2];
                        }
                    }
                    saidaLote = saidaLote + ";";
                }
            }
            return saidaLote;
        }

        /// <summary>
        /// Production movement kind, written as the ind_movimentacao_producao attribute. Nulo
        /// shares int.MinValue with the not-filled marker used for the integer fields.
        /// </summary>
        public enum eMovimentacaoProducao
        {
            Normal = 0,
            NaoPrevisto = 1,
            Bombonas = 2,
            Nulo = int.MinValue
        }
    }
}
