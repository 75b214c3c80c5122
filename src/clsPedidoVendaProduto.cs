/*
 * Holds one product line of a sales order as a mutable record. Its fields cover prices,
 * quantities, discount and tax figures, product classification codes and lot data, all exposed
 * through plain properties. A new instance marks most numeric fields as absent with int.MinValue
 * or decimal.MinValue and most strings as empty. The DataRow constructor instead fills fields
 * through Carregar, which reads some columns always and others only when the row's table has them.
 * GerarXml writes the line as one dado_pedido_venda_produto element with the product's own XML
 * nested inside it, and consultaHistoricoPedidoVendaProduto runs a stored procedure for a client
 * and a product and returns its first result table.
 */
using System;
using System.Data;
using System.Xml;
using System.Data.Common;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// Marked serializable, so binary serialization walks every field, including whatever object
    /// v_produto references at runtime; any product assigned through Produto must be serializable
    /// as well.
    /// </summary>
    [Serializable()]
    public class clsPedidoVendaProduto : clsBase, IclsPedidoVendaProduto
    {
        #region Constantes
        protected const string c_pr_inclui = "";

        protected const string c_pr_altera = "";

        protected const string c_pr_seleciona = "";

        protected const string c_pr_exclui = "";
        
        /// <summary>
        /// Stored procedure run by consultaHistoricoPedidoVendaProduto.
        /// </summary>
        protected const string c_pr_consulta_historico_pedido_venda_produto = "pr_consulta_historico_pedido_venda_produto";
        #endregion

        #region Campos

        /// <summary>
        /// Product of this line. InicializaVariaveis fills it through newClsProduto, while Carregar
        /// replaces it with a clsProduto built from the same DataRow, so the product columns and
        /// the line columns come from one query row.
        /// </summary>
        protected IclsProduto v_produto;
        protected int v_cd_pedido_venda;
        /// <summary>
        /// Backs CodigoPedidoCompraEDI and maps to the cd_pedido_compra_edi column and XML
        /// attribute, not to a name matching the field.
        /// </summary>
        protected int v_cd_pedido_compra;        
        protected decimal v_vlr_produto;
        protected decimal v_vlr_unitario;
        protected decimal v_nr_quantidade;
        protected decimal v_nr_quantidade_prepicking;
        protected decimal v_vlr_preco_venda_completo;
        protected decimal v_vlr_preco_euro;
        /// <summary>
        /// Backs PesoImportacao and travels as the nr_peso column and attribute.
        /// </summary>
        protected decimal v_nr_peso;
        protected decimal v_vlr_adicional;
        protected decimal v_vlr_desconto_uf;
        protected decimal v_nr_icms;
        protected decimal v_nr_ipi;
        protected decimal v_vlr_preco_tabela;
        protected decimal v_vlr_custo_total;
        protected decimal v_nr_perc_desconto;
        protected decimal v_nr_quantidade_atendida;
        /// <summary>
        /// InicializaVariaveis does not set this field, so a new instance starts at 0 rather than
        /// the decimal.MinValue marker that most other decimals get. Carregar reads it from
        /// nr_perc_comissao.
        /// </summary>
        protected decimal v_nr_perc_comissao;
        protected string v_nr_codigo_requisicao_compra;

        protected bool v_fg_excecao_ipi;
        protected string v_nr_codigo_fornecedor;

        protected int v_cd_artigo;
        protected string v_ds_artigo;

        protected int v_cd_nomenclatura;
        protected string v_ds_nomenclatura;

        protected int v_cd_cores;
        protected string v_ds_cores;

        protected int v_cd_acabamento;
        protected string v_ds_acabamento;                

        /// <summary>
        /// Both discount percentages here are also left at 0 by InicializaVariaveis and are filled
        /// only by Carregar or their properties.
        /// </summary>
        protected decimal v_nr_perc_desconto_cliente;
        protected decimal v_nr_perc_desconto_adicional;

        protected int v_nr_quantidade_ponto_unitario_modelo_comercial;
        protected bool v_fg_produto_padrao_obrigatorio_modelo_comercial;
        protected bool v_fg_resgate_ponto_programa_milha;

        protected bool v_fg_brinde;
        protected bool v_fg_servico;
        protected decimal v_vlr_taxa_servico;
        protected decimal v_vlr_mao_de_obra_servico;

        protected int v_cd_categoria;
        protected int v_cd_subcategoria;
        /// <summary>
        /// None of these forecast tax fields, down to v_vlr_pis, is read by Carregar or written by
        /// GerarXml. They move only through their properties, so a value set on them never appears
        /// in the XML and is never filled from a row.
        /// </summary>
        protected decimal v_vlr_previsao_st;
        protected decimal v_vlr_previsao_bc_st;
        protected decimal v_nr_previsao_aliquota_mva;
        protected decimal v_nr_previsao_aliquota_ipi;
        protected decimal v_nr_previsao_aliquota_ii;
        protected decimal v_nr_previsao_aliquota_cofins;
        protected decimal v_vlr_previsao_cofins;
        protected decimal v_vlr_bc_cofins;
        protected decimal v_vlr_bc_icms;
        protected decimal v_vlr_previsao_ipi;
        protected decimal v_nr_previsao_aliquota_icms;

        protected decimal v_vlr_pis;

        /// <summary>
        /// These fields back Custo and Margem. Only ci_nr_margem reaches the XML, as
        /// nr_perc_margem, and Carregar reads neither of them.
        /// </summary>
        protected decimal ci_vlr_custo;
        protected decimal ci_nr_margem;
        protected int v_cd_produto_kit;
        protected bool v_fg_carrega_completo;
        protected decimal v_nr_situacao_tributaria;
        protected decimal v_vlr_previsao_pobrezast;
        protected decimal v_nr_diluicao;
        protected int v_nr_sequencia_digitacao;
        protected int v_cd_tipo_cliente_tabela;
        protected string v_ds_lote;

        /// <summary>
        /// Exposed read-only through StatusPickingWMS and QuantidadeReservadaPickingWMS. Neither
        /// InicializaVariaveis nor Carregar assigns these two fields, so they read as 0 unless a
        /// subclass sets them.
        /// </summary>
        protected int v_ind_picking_wms;
        protected decimal v_nr_quantidade_reserva_wms;
        protected decimal v_nr_perc_desconto_pedido;

        /// <summary>
        /// Lot and validity are kept as strings that are empty when absent. Validity holds whatever
        /// Convert.ToString returns for the column value, so for a date column the text follows the
        /// current culture.
        /// </summary>
        protected string v_nr_lote_produto;
        protected string v_dt_validade_produto;
        protected decimal v_vlr_unitario_original;
        #endregion

        #region Propriedades
        /// <summary>
        /// The setter accepts any IclsProduto, but GerarXml casts the value to clsProduto.
        /// Assigning any other implementation therefore makes XML generation throw
        /// InvalidCastException.
        /// </summary>
        public IclsProduto Produto
        {
            get { return v_produto; }
            set { v_produto = value; }
        }
        /// <summary>
        /// Separate from LoteProduto. InicializaVariaveis sets this field to empty, but Carregar
        /// never loads it and GerarXml never writes it, so after the DataRow constructor it is
        /// null.
        /// </summary>
        public string Lote
        {
            get { return v_ds_lote; }
            set { v_ds_lote = value; }
        }

        public int CodigoPedidoCompraEDI
        {
            get { return v_cd_pedido_compra; }
            set { v_cd_pedido_compra = value; }
        }

        public string CodigoRequisicaoCompra
        {
            get { return v_nr_codigo_requisicao_compra; }
            set { v_nr_codigo_requisicao_compra = value; }
        }

        public int CodigoPedidoVenda
        {
            get { return v_cd_pedido_venda; }
            set { v_cd_pedido_venda = value; }
        }

        public decimal ValorProduto
        {
            get { return v_vlr_produto ; }
            set { v_vlr_produto  = value ; }
        }

        public decimal ValorUnitario
        {
            get { return v_vlr_unitario; }
            set { v_vlr_unitario = value; }
        }

        public decimal ValorCustoTotal
        {
            get { return v_vlr_custo_total; }
            set { v_vlr_custo_total = value; }
        }

        public decimal Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }

        public decimal QuantidadePrePicking
        {
            get { return v_nr_quantidade_prepicking; }
            set { v_nr_quantidade_prepicking = value; }
        }

        public decimal ValorPrecoVendaCompleto
        {
            get { return v_vlr_preco_venda_completo; }
            set { v_vlr_preco_venda_completo = value; }
        }

        public decimal ValorPrecoEuro
        {
            get { return v_vlr_preco_euro; }
            set { v_vlr_preco_euro = value; }
        }

        public decimal PesoImportacao
        {
            get { return v_nr_peso; }
            set { v_nr_peso = value; }
        }

        /// <summary>
        /// The getter turns the absent marker into 0 and stores that 0 back, so reading the
        /// property changes the field. Example: on a new instance v_vlr_adicional is
        /// decimal.MinValue; the first get returns 0 and leaves the field at 0, after which
        /// GerarXml writes vlr_adicional from 0 instead of from the marker.
        /// </summary>
        public decimal ValorAdicional
        {
            get 
            {
                if (v_vlr_adicional == decimal.MinValue)
                { v_vlr_adicional = 0; }

                return v_vlr_adicional; 
            }
            set { v_vlr_adicional = value; }
        }

        /// <summary>
        /// Applies the same read-time replacement as ValorAdicional. When the row lacks
        /// vlr_desconto_uf, the DataRow constructor leaves the field at 0 because
        /// InicializaVariaveis does not run, so the getter returns 0 in both cases.
        /// </summary>
        public decimal ValorDescontoUF
        {
            get
            {
                if (v_vlr_desconto_uf == decimal.MinValue)
                { v_vlr_desconto_uf = 0; }

                return v_vlr_desconto_uf;
            }
            set { v_vlr_desconto_uf = value; }
        }

        public decimal AliquotaIcms
        {
            get { return v_nr_icms; }
            set { v_nr_icms = value; }
        }

        public decimal AliquotaIpi
        {
            get { return v_nr_ipi; }
            set { v_nr_ipi = value; }
        }

        public decimal ValorPrecoTabela
        {
            get { return v_vlr_preco_tabela; }
            set { v_vlr_preco_tabela = value; }
        }

        public decimal PercentualDesconto
        {
            get { return v_nr_perc_desconto; }
            set { v_nr_perc_desconto = value; }
        }

        public decimal PercentualDescontoPedido
        {
            get { return v_nr_perc_desconto_pedido; }
            set { v_nr_perc_desconto_pedido = value; }
        }

        /// <summary>
        /// This field is not set to the marker, not loaded by Carregar and not written to XML, so
        /// it stays at 0 until assigned.
        /// </summary>
        public decimal QuantidadeAtendida
        {
            get { return v_nr_quantidade_atendida; }
            set { v_nr_quantidade_atendida = value; }
        }

        public decimal PercentualComissao
        {
            get { return v_nr_perc_comissao; }
            set { v_nr_perc_comissao = value; }
        }

        /// <summary>
        /// Defaults to false. Carregar never loads this flag and GerarXml never writes it, and the
        /// same holds for the other boolean flags in this class.
        /// </summary>
        public bool ExcecaoIPI
        {
            get { return v_fg_excecao_ipi; }
            set { v_fg_excecao_ipi = value; }
        }

        public string NumeroCodigoFornecedor
        {
            get { return v_nr_codigo_fornecedor; }
            set { v_nr_codigo_fornecedor = value; }
        }


        /// <summary>
        /// Carregar loads all four code and description pairs (artigo, nomenclatura, cores,
        /// acabamento), but GerarXml writes only the four codes and leaves out the descriptions.
        /// </summary>
        public int CodigoArtigo
        {
            get { return v_cd_artigo; }
            set { v_cd_artigo = value; }
        }

        public string DescricaoArtigo
        {
            get { return v_ds_artigo; }
            set { v_ds_artigo = value; }
        }

        public int CodigoNomenclatura
        {
            get { return v_cd_nomenclatura; }
            set { v_cd_nomenclatura = value; }
        }
        
        public string DescricaoNomenclatura
        {
            get { return v_ds_nomenclatura; }
            set { v_ds_nomenclatura = value; }
        }
        
        public int CodigoCores
        {
            get { return v_cd_cores; }
            set { v_cd_cores = value; }
        }
        
        public string DescricaoCores
        {
            get { return v_ds_cores; }
            set { v_ds_cores = value; }
        }
        
        public int CodigoAcabamento
        {
            get { return v_cd_acabamento; }
            set { v_cd_acabamento = value; }
        }

        public string DescricaoAcabamento
        {
            get { return v_ds_acabamento; }
            set { v_ds_acabamento = value; }
        }

        public decimal PercentualDescontoCliente
        {
            get { return v_nr_perc_desconto_cliente; }
            set { v_nr_perc_desconto_cliente = value; }
        }

        public decimal PercentualDescontoAdicional
        {
            get { return v_nr_perc_desconto_adicional; }
            set { v_nr_perc_desconto_adicional = value; }
        }

        public int QuantidadePontoUnitarioModeloComercial
        {
            get { return v_nr_quantidade_ponto_unitario_modelo_comercial; }
            set { v_nr_quantidade_ponto_unitario_modelo_comercial = value; }
        }

        public bool ProdutoPadraoObrigatorioModeloComercial
        {
            get { return v_fg_produto_padrao_obrigatorio_modelo_comercial; }
            set { v_fg_produto_padrao_obrigatorio_modelo_comercial = value; }
        }

        public bool ResgatePontoProgramaMilha
        {
            get { return v_fg_resgate_ponto_programa_milha; }
            set { v_fg_resgate_ponto_programa_milha = value; }
        }

        public bool Brinde
        {
            get { return v_fg_brinde; }
            set { v_fg_brinde = value; }
        }

        public bool Servico
        {
            get { return v_fg_servico; }
            set { v_fg_servico = value; }
        }

        public decimal ValorTaxaServico
        {
            get { return v_vlr_taxa_servico; }
            set { v_vlr_taxa_servico = value; }
        }

        public decimal ValorMaoDeObraServico
        {
            get { return v_vlr_mao_de_obra_servico; }
            set { v_vlr_mao_de_obra_servico = value; }
        }

        public int CodigoCategoria
        {
            get { return v_cd_categoria; }
            set { v_cd_categoria = value; }
        }

        public int CodigoSubCategoria
        {
            get { return v_cd_subcategoria; }
            set { v_cd_subcategoria = value; }
        }

        public decimal PrevisaoIpi
        {
            get { return v_vlr_previsao_ipi; }
            set { v_vlr_previsao_ipi = value; }
        }

        public decimal PrevisaoAliquotaII
        {
            get { return v_nr_previsao_aliquota_ii; }
            set { v_nr_previsao_aliquota_ii = value; }
        }

        public decimal PrevisaoAliquotaCofins
        {
            get { return v_nr_previsao_aliquota_cofins; }
            set { v_nr_previsao_aliquota_cofins = value; }
        }

        public decimal PrevisaoCofins
        {
            get { return v_vlr_previsao_cofins; }
            set { v_vlr_previsao_cofins = value; }
        }

        public decimal PrevisaoBaseCalculoCofins
        {
            get { return v_vlr_bc_cofins; }
            set { v_vlr_bc_cofins = value; }
        }

        /// <summary>
        /// Base de cálculo ICMS calculado
        /// </summary>
        public decimal PrevisaoBaseCalculoIcms
        {
            get { return v_vlr_bc_icms; }
            set { v_vlr_bc_icms = value; }
        }

        public decimal PrevisaoAliquotaIpi
        {
            get { return v_nr_previsao_aliquota_ipi; }
            set { v_nr_previsao_aliquota_ipi = value; }
        }

        public decimal PrevisaoAliquotaMva
        {
            get { return v_nr_previsao_aliquota_mva; }
            set { v_nr_previsao_aliquota_mva = value; }
        }

        public decimal PrevisaoBaseCalculoSt
        {
            get { return v_vlr_previsao_bc_st; }
            set { v_vlr_previsao_bc_st = value; }
        }
        
        public decimal PrevisaoIcmsSt
        {
            get { return v_vlr_previsao_st; }
            set { v_vlr_previsao_st = value; }
        }

        /// <summary>
        /// Backed by v_nr_previsao_aliquota_icms, which InicializaVariaveis does not set, so a new
        /// instance reads 0 here. In contrast, the COFINS, base and PIS forecast fields start at
        /// decimal.MinValue.
        /// </summary>
        public decimal PrevisaoIcms
        {
            get { return v_nr_previsao_aliquota_icms; }
            set { v_nr_previsao_aliquota_icms = value; }
        }

        public decimal PrevisaoPis
        {
            get { return v_vlr_pis; }
            set { v_vlr_pis = value; }
        }

        public decimal Custo
        {
            get { return ci_vlr_custo ; }
            set { ci_vlr_custo  = value ; }
        }

        public decimal Margem
        {
            get { return ci_nr_margem; }
            set { ci_nr_margem = value; }
        }

        public int CodigoProdutoKit
        {
            get { return v_cd_produto_kit; }
            set { v_cd_produto_kit = value; }
        }

        public decimal SituacaoTributaria
        {
            get { return v_nr_situacao_tributaria; }
            set { v_nr_situacao_tributaria = value; }
        }

        public decimal PrevisaoPobrezaST
        {
            get
            {
                return v_vlr_previsao_pobrezast;
            }
            set
            {
                v_vlr_previsao_pobrezast = value;
            }
        }

        public decimal Diluicao
        {
            get
            {
                return v_nr_diluicao;
            }
            set
            {
                v_nr_diluicao = value;
            }
        }

        public int SequenciaDigitacao
        {
            get
            {
                return v_nr_sequencia_digitacao;
            }
            set
            {
                v_nr_sequencia_digitacao = value;
            }
        }

        /// <summary>
        /// Tipo da tabela de preços utilizada na venda.
        /// </summary>
        public int TipoTabela
        {
            get { return v_cd_tipo_cliente_tabela; }
            set { v_cd_tipo_cliente_tabela = value; }
        }

        public int StatusPickingWMS
        {
            get { return v_ind_picking_wms; }
        }

        public decimal QuantidadeReservadaPickingWMS
        {
            get { return v_nr_quantidade_reserva_wms; }
        }

        public string LoteProduto
        {
            get { return v_nr_lote_produto; }
            set { v_nr_lote_produto = value; }
        }

        public string ValidadeProduto
        {
            get { return v_dt_validade_produto; }
            set { v_dt_validade_produto = value; }
        }

        /// <summary>
        /// Kept apart from ValorUnitario. Carregar loads it only when the row has
        /// vlr_unitario_original, while GerarXml always writes it as its own attribute.
        /// </summary>
        public decimal ValorUnitarioOriginal
        {
            get { return v_vlr_unitario_original; }
            set { v_vlr_unitario_original = value; }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// Runs InicializaVariaveis, so this form starts each listed numeric field at its MinValue
        /// marker and each listed string at empty, and builds a product through newClsProduto.
        /// </summary>
        public clsPedidoVendaProduto()
        {
            InicializaVariaveis();
        }

        /// <summary>
        /// Only the fields assigned here receive markers or empty strings; any field missing from
        /// this list keeps its type default of 0, false or null. Because a constructor calls this
        /// virtual method, an override runs before the derived constructor's body and cannot rely
        /// on anything that body sets.
        /// </summary>
        protected virtual void InicializaVariaveis()
        {
            v_ds_lote = string.Empty;

            // Calls the virtual factory rather than constructing clsProduto directly, so a
            // subclass can supply its own product object. That object must still be a clsProduto
            // for the cast in GerarXml to succeed.
            v_produto = newClsProduto();
            v_cd_pedido_venda = int.MinValue;
            v_vlr_produto = decimal.MinValue;
            v_vlr_unitario = decimal.MinValue;
            v_nr_quantidade = decimal.MinValue;
            v_nr_quantidade_prepicking = decimal.MinValue;
            v_vlr_preco_venda_completo = decimal.MinValue;
            v_vlr_preco_euro = decimal.MinValue;
            v_nr_peso = decimal.MinValue;
            v_vlr_adicional = decimal.MinValue;
            v_vlr_desconto_uf = decimal.MinValue;
            v_nr_icms = decimal.MinValue;
            v_nr_ipi  = decimal.MinValue;
            v_vlr_preco_tabela = decimal.MinValue;
            v_vlr_custo_total = decimal.MinValue;
            v_nr_perc_desconto = decimal.MinValue;
            v_nr_codigo_requisicao_compra = string.Empty;

            v_nr_codigo_fornecedor = string.Empty;
            v_fg_excecao_ipi = false;

            v_cd_artigo = int.MinValue;
            v_ds_artigo = string.Empty;

            v_cd_nomenclatura = int.MinValue;
            v_ds_nomenclatura = string.Empty;

            v_cd_cores = int.MinValue;
            v_ds_cores = string.Empty;

            v_cd_acabamento = int.MinValue;
            v_ds_acabamento = string.Empty;

            v_nr_quantidade_ponto_unitario_modelo_comercial = int.MinValue;
            v_fg_produto_padrao_obrigatorio_modelo_comercial = false;

            v_fg_resgate_ponto_programa_milha = false;

            v_fg_brinde = false;
            v_fg_servico = false;
            v_vlr_taxa_servico = decimal.MinValue;
            v_vlr_mao_de_obra_servico = decimal.MinValue;

            v_cd_categoria = int.MinValue;
            v_cd_subcategoria = int.MinValue;
            v_nr_previsao_aliquota_cofins = decimal.MinValue;
            v_vlr_previsao_cofins = decimal.MinValue;
            v_vlr_bc_cofins = decimal.MinValue;
            v_vlr_bc_icms = decimal.MinValue;
            v_vlr_pis = decimal.MinValue;
            ci_vlr_custo = decimal.MinValue;
            ci_nr_margem = decimal.MinValue;
            v_cd_produto_kit = int.MinValue;
            v_fg_carrega_completo = false;
            v_nr_situacao_tributaria = decimal.MinValue;
            v_nr_perc_desconto_pedido = decimal.MinValue;

            v_nr_lote_produto = string.Empty;
            v_dt_validade_produto = string.Empty;
            v_vlr_unitario_original = decimal.MinValue;
        }

        /// <summary>
        /// Does not call InicializaVariaveis. Any field that Carregar skips, whether its optional
        /// column is absent or it is never read, keeps its type default rather than a marker.
        /// Example: for a row without nr_peso, PesoImportacao returns 0, while new
        /// clsPedidoVendaProduto() returns decimal.MinValue. Carregar is virtual, so an override
        /// runs before any derived constructor body.
        /// </summary>
        public clsPedidoVendaProduto(DataRow dr)
        {
            Carregar(dr);
        }

        #endregion
        #region Métodos Públicos
        /// <summary>
        /// The caller owns the writer and the enclosing document. This method opens and closes
        /// exactly one element, so calls for several lines can follow one another inside a parent
        /// element. Absent markers are passed unchanged to clsUtil.EscreverAtributo, which decides
        /// how they are rendered.
        /// </summary>
        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_pedido_venda_produto");

            // Every attribute call for the line comes before the nested product output. If these
            // calls write XML attributes, XmlWriter accepts them only before this element gets
            // child content, so any new attribute belongs above the product call.
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", this.v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra_edi", this.v_cd_pedido_compra);
            clsUtil.EscreverAtributo(writer, "vlr_produto", this.v_vlr_produto);
            clsUtil.EscreverAtributo(writer, "vlr_unitario", this.v_vlr_unitario);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", this.v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_prepicking", this.v_nr_quantidade_prepicking);
            clsUtil.EscreverAtributo(writer, "vlr_preco_venda_completo", this.v_vlr_preco_venda_completo);
            clsUtil.EscreverAtributo(writer, "vlr_preco_euro", this.v_vlr_preco_euro);
            clsUtil.EscreverAtributo(writer, "nr_peso", this.v_nr_peso);
            clsUtil.EscreverAtributo(writer, "vlr_adicional", this.v_vlr_adicional);
            clsUtil.EscreverAtributo(writer, "vlr_desconto_uf", this.v_vlr_desconto_uf);
            clsUtil.EscreverAtributo(writer, "nr_icms", this.v_nr_icms);
            clsUtil.EscreverAtributo(writer, "nr_ipi", this.v_nr_ipi);            
            clsUtil.EscreverAtributo(writer, "vlr_preco_tabela", this.v_vlr_preco_tabela);
            clsUtil.EscreverAtributo(writer, "vlr_custo_total", this.v_vlr_custo_total);
            clsUtil.EscreverAtributo(writer, "nr_perc_comissao", this.v_nr_perc_comissao);
            clsUtil.EscreverAtributo(writer, "nr_codigo_requisicao_compra", this.v_nr_codigo_requisicao_compra);
            clsUtil.EscreverAtributo(writer, "nr_perc_desconto", this.v_nr_perc_desconto);
            clsUtil.EscreverAtributo(writer, "nr_perc_desconto_adicional", this.v_nr_perc_desconto_adicional);
            clsUtil.EscreverAtributo(writer, "nr_perc_desconto_cliente", this.v_nr_perc_desconto_cliente);
            clsUtil.EscreverAtributo(writer, "nr_perc_desconto_pedido", this.v_nr_perc_desconto_pedido);        
            clsUtil.EscreverAtributo(writer, "nr_codigo_fornecedor", this.v_nr_codigo_fornecedor);
            clsUtil.EscreverAtributo(writer, "cd_artigo", this.v_cd_artigo);
            clsUtil.EscreverAtributo(writer, "cd_nomenclatura", this.v_cd_nomenclatura);
            clsUtil.EscreverAtributo(writer, "cd_cores", this.v_cd_cores);
            clsUtil.EscreverAtributo(writer, "cd_acabamento", this.v_cd_acabamento);           
            clsUtil.EscreverAtributo(writer, "nr_perc_margem", this.ci_nr_margem);

            clsUtil.EscreverAtributo(writer, "nr_lote_produto", this.v_nr_lote_produto);
            clsUtil.EscreverAtributo(writer, "dt_validade_produto", this.v_dt_validade_produto);
            clsUtil.EscreverAtributo(writer, "vlr_unitario_original", this.v_vlr_unitario_original);
            
            ((clsProduto)v_produto).GerarXml(writer);
            
            // Closing the element only after the product's XML keeps that output nested inside
            // dado_pedido_venda_produto.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Builds the product from the same row first and then copies the line columns. A column
        /// read through dr[...] without a Contains check must exist in the row's table, or the
        /// DataRow indexer throws ArgumentException; a column inside a Contains check is optional.
        /// In both cases DBNull becomes the absent marker: int.MinValue, decimal.MinValue or
        /// string.Empty.
        /// </summary>
        protected virtual void Carregar(DataRow dr)
        {
            v_produto = new clsProduto(dr);

            v_cd_pedido_venda = (dr["cd_pedido_venda"] == DBNull.Value) ? int.MinValue : Convert.ToInt32(dr["cd_pedido_venda"]);
            v_vlr_produto = (dr["vlr_produto"] == DBNull.Value) ? decimal.MinValue : Convert.ToDecimal(dr["vlr_produto"]);

            // This column and the three percentage columns below go through CarregaDataRowInt and
            // CarregaDataRowDecimal rather than the inline DBNull test, so the helper decides what
            // a null or missing column yields.
            v_cd_pedido_compra = CarregaDataRowInt(dr, "cd_pedido_compra_edi");

            v_vlr_unitario = (dr["vlr_unitario"] == DBNull.Value) ? decimal.MinValue : Convert.ToDecimal(dr["vlr_unitario"]);
            v_nr_quantidade = (dr["nr_quantidade"] == DBNull.Value) ? decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade"]);
            v_vlr_adicional = (dr["vlr_adicional"] == DBNull.Value) ? decimal.MinValue : Convert.ToDecimal(dr["vlr_adicional"]);

            // Optional column. When the row's table has no vlr_desconto_uf, the field is left
            // untouched, which after the DataRow constructor means 0 and not decimal.MinValue.
            if (dr.Table.Columns.Contains("vlr_desconto_uf"))
            {
                v_vlr_desconto_uf = (dr["vlr_desconto_uf"] == DBNull.Value) ? decimal.MinValue : Convert.ToDecimal(dr["vlr_desconto_uf"]);
            }

            v_nr_icms = (dr["nr_icms"] == DBNull.Value) ? decimal.MinValue : Convert.ToDecimal(dr["nr_icms"]);
            v_nr_ipi = (dr["nr_ipi"] == DBNull.Value) ? decimal.MinValue : Convert.ToDecimal(dr["nr_ipi"]);      
            v_nr_perc_comissao = CarregaDataRowDecimal(dr, "nr_perc_comissao");
            // Text columns map DBNull to string.Empty rather than null. Fields that Carregar never
            // reaches can still be null, as Lote shows.
            v_nr_codigo_requisicao_compra = (dr["nr_codigo_requisicao_compra"] == DBNull.Value) ? string.Empty : Convert.ToString(dr["nr_codigo_requisicao_compra"]);           
            v_nr_perc_desconto = CarregaDataRowDecimal(dr, "nr_perc_desconto");
            v_nr_perc_desconto_adicional = CarregaDataRowDecimal(dr, "nr_perc_desconto_adicional");
            v_nr_perc_desconto_cliente = CarregaDataRowDecimal(dr, "nr_perc_desconto_cliente");
            v_nr_codigo_fornecedor = (dr["nr_codigo_fornecedor"] == DBNull.Value) ? string.Empty : Convert.ToString(dr["nr_codigo_fornecedor"]);
            v_cd_artigo = (dr["cd_artigo"] == DBNull.Value) ? int.MinValue : Convert.ToInt32(dr["cd_artigo"]);
            v_ds_artigo = (dr["ds_artigo"] == DBNull.Value) ? string.Empty : Convert.ToString(dr["ds_artigo"]);
            v_cd_nomenclatura = (dr["cd_nomenclatura"] == DBNull.Value) ? int.MinValue : Convert.ToInt32(dr["cd_nomenclatura"]);
            v_ds_nomenclatura = (dr["ds_nomenclatura"] == DBNull.Value) ? string.Empty : Convert.ToString(dr["ds_nomenclatura"]);
            v_cd_cores = (dr["cd_cores"] == DBNull.Value) ? int.MinValue : Convert.ToInt32(dr["cd_cores"]);
            v_ds_cores = (dr["ds_cores"] == DBNull.Value) ? string.Empty : Convert.ToString(dr["ds_cores"]);
            v_cd_acabamento = (dr["cd_acabamento"] == DBNull.Value) ? int.MinValue : Convert.ToInt32(dr["cd_acabamento"]);
            v_ds_acabamento = (dr["ds_acabamento"] == DBNull.Value) ? string.Empty : Convert.ToString(dr["ds_acabamento"]);

            // Every column from here to the end of the method is optional and follows the same
            // pattern: checked with Columns.Contains, DBNull mapped to the marker, any other value
            // converted. A query that omits one of these columns leaves its field at the type
            // default.
            if (dr.Table.Columns.Contains("nr_quantidade_prepicking"))
            {
                v_nr_quantidade_prepicking = (dr["nr_quantidade_prepicking"] == DBNull.Value) ? decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade_prepicking"]);
            }

            if (dr.Table.Columns.Contains("vlr_preco_venda_completo"))
            {
                v_vlr_preco_venda_completo = (dr["vlr_preco_venda_completo"] == DBNull.Value) ? decimal.MinValue : Convert.ToDecimal(dr["vlr_preco_venda_completo"]);
            }

            if (dr.Table.Columns.Contains("vlr_preco_euro"))
            {
                v_vlr_preco_euro = (dr["vlr_preco_euro"] == DBNull.Value) ? decimal.MinValue : Convert.ToDecimal(dr["vlr_preco_euro"]);
            }

            if (dr.Table.Columns.Contains("nr_peso"))
            {
                v_nr_peso = (dr["nr_peso"] == DBNull.Value) ? decimal.MinValue : Convert.ToDecimal(dr["nr_peso"]);
            }

            if (dr.Table.Columns.Contains("nr_perc_desconto_pedido"))
            {
                v_nr_perc_desconto_pedido = (dr["nr_perc_desconto_pedido"] == DBNull.Value) ? decimal.MinValue : Convert.ToDecimal(dr["nr_perc_desconto_pedido"]);
            }

            if (dr.Table.Columns.Contains("nr_lote_produto"))
            {
                v_nr_lote_produto = (dr["nr_lote_produto"] == DBNull.Value) ? string.Empty : Convert.ToString(dr["nr_lote_produto"]);
            }

            if (dr.Table.Columns.Contains("dt_validade_produto"))
            {
                v_dt_validade_produto = (dr["dt_validade_produto"] == DBNull.Value) ? string.Empty : Convert.ToString(dr["dt_validade_produto"]);
            }

            if (dr.Table.Columns.Contains("vlr_unitario_original"))
            {
                v_vlr_unitario_original = (dr["vlr_unitario_original"] == DBNull.Value) ? decimal.MinValue : Convert.ToDecimal(dr["vlr_unitario_original"]);
            }
        }

        /// <summary>
        /// Only InicializaVariaveis calls this factory. Carregar constructs clsProduto directly
        /// from the row, so overriding the factory has no effect on lines loaded from a DataRow.
        /// </summary>
        protected virtual IclsProduto newClsProduto()
        {
            return new clsProduto();
        }

        /// <summary>
        /// Runs the history procedure on v_connectionstring, passing the client code and then the
        /// product code through MinValueToNull as the parameter values. ExecuteDataset fills a
        /// DataSet and only its first table is returned, so any further result sets are dropped. If
        /// the procedure returns no result set, Tables[0] throws IndexOutOfRangeException. No other
        /// instance field is used.
        /// </summary>
        public DataTable consultaHistoricoPedidoVendaProduto(int codigoCliente, int codigoProduto)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_consulta_historico_pedido_venda_produto
                , MinValueToNull(codigoCliente, codigoProduto)).Tables[0];
        }
        #endregion
    }
}
