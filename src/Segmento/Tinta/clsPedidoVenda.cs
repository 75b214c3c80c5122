/*
 * Holds a paint-segment sales order as protected fields and DataTables, loads it from
 * stored-procedure results and turns it into one XML string through the GerarXml override. The
 * constructor points the inherited procedure names at paint-segment procedures and then resets the
 * fields to their empty markers: int.MinValue, -1, string.Empty, DateTime.MinValue or a new table.
 * The Carregar overloads each run a select procedure and pass the DataSet to the private Carregar.
 * That method reads table 0 as the header and the later tables as products, packaging, events,
 * payment plans and billing. Pesquisar and the remaining methods are thin positional wrappers over
 * other procedures.
 */
#region Métodos do namespace System
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Collections.Generic;
using System.Web.UI;
using lormero.AcessoDados;
using lormero.Paginas;
#endregion

namespace lormero.Negocio.Segmento.Tinta
{
    /// <summary>
    /// Classe que representa o objeto de acesso aos dados do PedidoVenda
    /// </summary>
    public class clsPedidoVenda : lormero.Negocio.clsPedidoVenda, lormero.Negocio.Interfaces.IclsPedidoVenda
    {
        #region "Variáveis Internas"

        #region Campos exportacao
        /// <summary>
        /// Written to the XML as ds_prazo_enrega and read by Carregar from a column of that same
        /// name. The spelling has to match the procedure's result, because indexing a DataRow by a
        /// missing column name throws ArgumentException.
        /// </summary>
        protected string v_ds_prazo_enrega;
        /// <summary>
        /// Reset to int.MinValue, the same value Carregar gives this field when column cd_telefone
        /// is null. It is written to the XML as cd_telefone.
        /// </summary>
        protected int v_cd_telefone;
        #endregion

        /// <summary>
        /// Exposed as CodigoPessoa. Carregar reads it from column cd_pessoa of table 0, mapping
        /// DBNull to int.MinValue.
        /// </summary>
        protected int v_cd_pessoa;
        #region Frete
        /// <summary>
        /// Freight fields. Codes start at int.MinValue and descriptions at string.Empty. GerarXml
        /// writes only the two codes, ind_frete and ind_tipo_entrega. Carregar loads the two
        /// descriptions from columns ds_tipo_documento and nome_transportadora.
        /// </summary>
        protected int v_cd_transportadora;
        protected string v_ds_transportadora;
        protected int v_cd_tipo_documento;
        protected string v_ds_tipo_documento;
        /// <summary>
        /// ind_frete is an int indicator and ind_tipo_entrega is a string one. Carregar reads
        /// ind_tipo_entrega only when the column exists; otherwise the field keeps the value it had
        /// before the load.
        /// </summary>
        protected int v_ind_frete;
        protected string v_ind_tipo_entrega;
        #endregion

        // varáveis 
        protected int v_cd_endereco_entrega;
        /// <summary>
        /// Both address codes are loaded through CarregaDataRowInt and written back as
        /// cd_endereco_entrega and cd_endereco_cobranca.
        /// </summary>
        protected int v_cd_endereco_cobranca;
        // Campos embalagem
        protected DataTable v_tb_embalagens;

        /// <summary>
        /// Indexa as medidas informadas para cada produto(Tinta,Espessura,Largura,Comprimento,MetroQuadrado) do PV 
        /// </summary>
        protected Dictionary<int, DataSet> v_dic_medidas;

        /// <summary>
        /// Valor descontado adicionalmente no Pedido de Venda
        /// </summary>
        protected decimal v_vlr_desconto_adicional_pv;

        /// <summary>
        /// Flag que informa se o valor do pedido deve ser par excelencia para impressao.
        /// </summary>
        protected bool v_fg_desconto_adicional_pv;

        /// <summary>
        /// Tabela com as informações de embalagens de expedição
        /// </summary>
        protected DataTable v_tb_embalagens_expedicao;

        /// <summary>
        /// Data de previsão da comercial
        /// </summary>
        protected DateTime v_dt_prevista_comercial;

        /// <summary>
        /// Data de previsão do PCP
        /// </summary>
        protected DateTime v_dt_pcp;

        /// <summary>
        /// Código de requisição gerado para a fábrica
        /// </summary>
        protected string v_nr_codigo_requisicao;

        /// <summary>
        /// Quantidade de volumes empacotamento informado na tela de FaturamentoEspecial
        /// </summary>
        protected int v_nr_volume_quantidade;

        /// <summary>
        /// Código da embalagem ou forma de empacotamento padrão
        /// </summary>
        protected int v_cd_volume_embalagem;

        /// <summary>
        /// Set to false here and again in InicializaVariaveis. Carregar loads it from
        /// fg_item_pendente and GerarXml writes it under that same name.
        /// </summary>
        protected bool v_fg_item_pendente = false;

        #region Brasil
        /// <summary>
        /// Flag para informar se ocorreu erro na separação
        /// </summary>
        protected bool v_fg_erro_separacao;

        /// <summary>
        /// Código do produto associado a comissão
        /// </summary>
        protected int v_cd_produto_comissao;

        /// <summary>
        /// Flag para definir que a consulta pra impressao do documento esta sendo feito pelo Picking.
        /// </summary>
        private int v_consulta_especifica_picking = 0;

        /// <summary>
        /// Tabela com os Produtos usados pelo Picking
        /// </summary>
        public DataTable v_tb_produtos_picking = new DataTable();

        /// <summary>
        /// Dataset com as medidas do produto do PV
        /// </summary>
        public DataSet v_ds_medidas = new DataSet();

        /// <summary>
        /// Codigo da Empresa Administrativa (Fabrica que gerenciou o PV)
        /// </summary>
        private int v_cd_empresa_admin = int.MinValue;

        /// <summary>
        /// Código de Destinação
        /// </summary>
        private int v_ind_destinacao;
        #endregion

        #region Exportacao
        /// <summary>
        /// Nome da Obra
        /// </summary>
        protected string v_ds_nome_obra;
        /// <summary>
        /// Starts as string.Empty. It is loaded from column ds_end_obra and written back under that
        /// same attribute name.
        /// </summary>
        protected string v_ds_end_obra;
        #endregion

        /// <summary>
        /// Unlike the other header fields, this comes from the first row of table 5. It falls back
        /// to int.MinValue when that table has no rows.
        /// </summary>
        protected int v_cd_orcamento;
        /// <summary>
        /// Loaded from column cd_tipo_segmento and written to the XML as cd_tipo_segmento. The
        /// public property is CodigoSegmento.
        /// </summary>
        protected int v_cd_segmento;
        /// <summary>
        /// The three tax forecasts start at -1. Carregar overwrites each one only when its column
        /// is present in table 0, so a result set without them keeps the earlier values.
        /// </summary>
        protected decimal v_vlr_previsao_icms;
        protected decimal v_vlr_previsao_icms_st;
        protected decimal v_vlr_previsao_ipi;
        /// <summary>
        /// Set by Carregar only when table 0 has a fg_intercompany column. InicializaVariaveis does
        /// not assign it, so it starts at the bool default of false.
        /// </summary>
        protected bool v_fg_intercompany;

        /// <summary>
        /// Both integration codes start at int.MinValue. Carregar adds their columns to table 0
        /// when they are absent and then reads them, so a missing column also gives int.MinValue.
        /// </summary>
        private int v_cd_plataforma_integracao;
        private int v_cd_pedido_venda_site;
        #endregion

        #region Propriedades

        /// <summary>
        /// The public name is spelled ItemPedente. It reads and writes v_fg_item_pendente directly,
        /// with no check.
        /// </summary>
        public bool ItemPedente
        {
            get { return v_fg_item_pendente; }
            set { v_fg_item_pendente = value; }
        }

        /// <summary>
        /// -1 is this class's empty marker for decimals, the same value Carregar gives to null
        /// decimal columns. InicializaVariaveis sets it back to -1. Carregar overwrites it only
        /// when table 0 has a vlr_credito_utilizado column.
        /// </summary>
        protected decimal v_vlr_credito_utilizado = -1;
        public decimal ValorCreditoUtilizado
        {
            get { return v_vlr_credito_utilizado; }
            set { v_vlr_credito_utilizado = value; }
        }

        /// <summary>
        /// Quantidade de volumes empacotamento informado na tela de FaturamentoEspecial
        /// </summary>
        public int QtdeVolumes
        {
            // Written as nr_volume_quantidade. The private Carregar never reads it, so after a
            // load it keeps whatever was assigned before, or int.MinValue after a reset.
            get { return v_nr_volume_quantidade; }
            set { v_nr_volume_quantidade = value; }
        }

        /// <summary>
        /// Código da embalagem ou forma de empacotamento padrão
        /// </summary>
        public int CodigoEmbalagem
        {
            // Written as cd_volume_embalagem. Like the volume count, Carregar does not load it.
            get { return v_cd_volume_embalagem; }
            set { v_cd_volume_embalagem = value; }
        }

        /// <summary>
        /// Código da Requisicao Fabrica
        /// </summary>
        public string CodigoRequisicao
        {
            // Loaded from nr_codigo_requisicao through CarregaDataRowString and written back under
            // the same name.
            get { return v_nr_codigo_requisicao; }
            set { v_nr_codigo_requisicao = value; }
        }

        /// <summary>
        /// Data de Previsão informada pela comercial para a produção
        /// </summary>
        public DateTime DataPrevistaComercial
        {
            // Loaded from dt_prevista_comercial through CarregaDataRowDateTime and written to the
            // XML under the same name.
            get { return v_dt_prevista_comercial; }
            set { v_dt_prevista_comercial = value; }
        }

        /// <summary>
        /// Data informada pela produção.
        /// </summary>
        public DateTime DataPcp
        {
            // Written as dt_pcp. It is neither loaded by the private Carregar nor assigned in
            // InicializaVariaveis. It therefore holds default(DateTime), which equals
            // DateTime.MinValue, until a caller sets it.
            get { return v_dt_pcp; }
            set { v_dt_pcp = value; }
        }

        /// <summary>
        /// Plain accessors with no validation or conversion. A caller that wants the reset state
        /// back must assign int.MinValue or string.Empty itself.
        /// </summary>
        public int CodigoTransportadora
        {
            get { return v_cd_transportadora; }
            set { v_cd_transportadora = value; }
        }

        /// <summary>
        /// Filled by Carregar from column nome_transportadora. GerarXml writes only the carrier
        /// code, never this name.
        /// </summary>
        public string NomeTransportadora
        {
            get { return v_ds_transportadora; }
            set { v_ds_transportadora = value; }
        }
        
        /// <summary>
        /// CodigoFormaPagto and DescricaoFormaPagto map to the tipo_documento fields. Only the code
        /// reaches the XML, as cd_tipo_documento.
        /// </summary>
        public int CodigoFormaPagto
        {
            get { return this.v_cd_tipo_documento; }
            set { this.v_cd_tipo_documento = value; }
        }
        
        public string DescricaoFormaPagto
        {
            get { return this.v_ds_tipo_documento; }
            set { this.v_ds_tipo_documento = value; }
        }

        /// <summary>
        /// Stored as an int and written as ind_frete. Carregar loads it through CarregaDataRowInt.
        /// </summary>
        public int TipoFrete
        {
            get { return v_ind_frete; }
            set { v_ind_frete = value; }
        }

        /// <summary>
        /// A string indicator written as ind_tipo_entrega. It survives a load unchanged when the
        /// result set lacks that column.
        /// </summary>
        public string TipoEntrega
        {
            get { return v_ind_tipo_entrega; }
            set { v_ind_tipo_entrega = value; }
        }

        public int CodigoEnderecoEntrega
        {
            // Delivery and billing address codes, loaded and written under the same column names
            // as their fields.
            get { return v_cd_endereco_entrega; }
            set { v_cd_endereco_entrega = value; }
        }

        public int CodigoEnderecoCobranca
        {
            get { return v_cd_endereco_cobranca; }
            set { v_cd_endereco_cobranca = value; }
        }

        /// <summary>
        /// Campos embalagem
        /// </summary>
        public DataTable Embalagens
        {
            // Replacing this table changes what GerarXml writes under dados_embalagem. The table
            // needs columns cd_produto, cd_materia_prima, nr_quantidade and vlr_embalagem. The
            // columns cd_produto_embalagem, nr_codigo_materia_prima, fg_selecionado and fg_brinde
            // are optional.
            get { return v_tb_embalagens; }
            set { v_tb_embalagens = value; }
        }

        /// <summary>
        /// Indexa as medidas informadas para cada produto(Tinta,Espessura,Largura,Comprimento,MetroQuadrado) do PV 
        /// </summary>
        public Dictionary<int, DataSet> DicMedidas
        {
            // GerarXml skips the measures block when this dictionary is null or empty. The int
            // keys are never written; only the tables inside each DataSet are.
            get { return v_dic_medidas; }
            set { v_dic_medidas = value; }
        }

        /// <summary>
        /// Valor descontado adicionalmente no Pedido de Venda
        /// </summary>
        public decimal ValorDescontoAdicionalPV
        {
            // Starts at -1. Carregar overwrites it only when table 0 has a
            // vlr_desconto_adicional_pv column.
            get { return v_vlr_desconto_adicional_pv; }
            set { v_vlr_desconto_adicional_pv = value; }
        }

        /// <summary>
        /// Flag que informa se o valor do pedido deve ser par excelencia para impressao.
        /// </summary>
        public bool DescontoAdicional
        {
            // Written as fg_desconto_adicional_pv. The private Carregar does not load it, so it
            // keeps its prior value across loads.
            get { return v_fg_desconto_adicional_pv; }
            set { v_fg_desconto_adicional_pv = value; }
        }

        /// <summary>
        /// Tabela com as informações de embalagens de expedição
        /// </summary>
        public DataTable EmbalagensExpedicao
        {
            // GerarXml reads Rows from this table with no null check, so it must always hold a
            // table. An empty table only omits the dados_embalagem_expedicao block.
            get { return v_tb_embalagens_expedicao; }
            set { v_tb_embalagens_expedicao = value; }
        }

        /// <summary>
        /// Codigo da Pessoa associado ao PedidoVenda para INVOICE
        /// </summary>
        public int CodigoPessoa
        {
            // Written as cd_pessoa. Carregar loads it with DBNull mapped to int.MinValue.
            get { return v_cd_pessoa; }
            set { v_cd_pessoa = value; }
        }

        /// <summary>
        /// Codigo do Telefone associado ao PedidoVenda para INVOICE
        /// </summary>
        public int CodigoTelefone
        {
            // Written as cd_telefone and loaded the same way as CodigoPessoa.
            get { return v_cd_telefone; }
            set { v_cd_telefone = value; }
        }

        /// <summary>
        /// Campo prazo da entrega descrito nas Observações do PedidoVenda
        /// </summary>
        public string PrazoEntrega
        {
            // Backs the ds_prazo_enrega attribute and column.
            get { return v_ds_prazo_enrega; }
            set { v_ds_prazo_enrega = value; }
        }

        /// <summary>
        /// Código do produto associado a comissão
        /// </summary>
        public int CodigoProdutoComissao
        {
            // Written as cd_produto_comissao. The private Carregar does not read it.
            get { return v_cd_produto_comissao; }
            set { v_cd_produto_comissao = value; }
        }

        /// <summary>
        /// Flag para informar se ocorreu erro na separação
        /// </summary>
        protected bool ErroSeparacao
        {
            get { return v_fg_erro_separacao; }
            set { v_fg_erro_separacao = value; }
        }

        /// <summary>
        /// Flag para definir que a consulta pra impressao do documento esta sendo feito pelo Picking.
        /// </summary>
        protected int ConsultaEspecificaPicking
        {
            // With 0, Carregar takes products from table 1. Any other value makes it use table 4,
            // unless the session kit condition sends it back to table 1.
            get { return v_consulta_especifica_picking; }
            set { v_consulta_especifica_picking = value; }
        }

        /// <summary>
        /// Tabela com os Produtos usados pelo Picking
        /// </summary>
        public DataTable ProdutosPicking
        {
            // Carregar replaces this table with table 4 unless table 4 has exactly one column; in
            // that case the previous table is kept.
            get { return v_tb_produtos_picking; }
            set { v_tb_produtos_picking = value; }
        }

        /// <summary>
        /// Dataset com as medidas do produto do PV
        /// </summary>
        public DataSet Medidas
        {
            // Filled by CarregarMedidas. GerarXml does not read it; measures in the XML come from
            // DicMedidas instead.
            get { return v_ds_medidas; }
            set { v_ds_medidas = value; }
        }

        /// <summary>
        /// Codigo da Empresa Administrativa (Fabrica que gerenciou o PV)
        /// </summary>
        public int CodigoEmpresa
        {
            // Starts at int.MinValue, both at its declaration and in InicializaVariaveis.
            get { return v_cd_empresa_admin; }
            set { v_cd_empresa_admin = value; }
        }

        /// <summary>
        /// Código de Destinação
        /// </summary>
        public int CodigoDestinacao
        {
            // Loaded from ind_destinacao and written back under that name.
            get { return this.v_ind_destinacao; }
            set { this.v_ind_destinacao = value; }
        }

        /// <summary>
        /// Nome da Obra
        /// </summary>
        public string NomeObra
        {
            // Loaded from ds_nome_obra through CarregaDataRowString and written back as
            // ds_nome_obra.
            get { return this.v_ds_nome_obra; }
            set { this.v_ds_nome_obra = value; }
        }
        
        /// <summary>
        /// Endereco da Obra
        /// </summary>
        public string EnderecoObra
        {
            get { return this.v_ds_end_obra; }
            set { this.v_ds_end_obra = value; }
        }

        public int CodigoOrcamento
        {
            // Assigned only from table 5 during a load, or through this setter.
            get { return this.v_cd_orcamento; }
            set { this.v_cd_orcamento = value; }
        }

        public int CodigoSegmento
        {
            // Maps to cd_tipo_segmento in both directions.
            get { return this.v_cd_segmento; }
            set { this.v_cd_segmento = value; }
        }

        public decimal ValorPrevisaoICMS
        {
            // The three ICMS and IPI forecast properties read and write the -1-initialized
            // forecast fields as they stand.
            get { return this.v_vlr_previsao_icms; }
            set { this.v_vlr_previsao_icms = value; }
        }

        public decimal ValorPrevisaoICMSST
        {
            get { return this.v_vlr_previsao_icms_st; }
            set { this.v_vlr_previsao_icms_st = value; }
        }

        public decimal ValorPrevisaoIPI
        {
            get { return this.v_vlr_previsao_ipi; }
            set { this.v_vlr_previsao_ipi = value; }
        }

        /// <summary>
        /// Lower-case property names. They expose the two integration codes that Carregar reads
        /// from columns it adds when they are missing.
        /// </summary>
        public int codigoPlataformaIntegracao
        {
            get { return this.v_cd_plataforma_integracao; }
            set { this.v_cd_plataforma_integracao = value; }
        }

        public int codigoPedidoVendaSite
        {
            get { return this.v_cd_pedido_venda_site; }
            set { this.v_cd_pedido_venda_site = value; }
        }
        #endregion

        #region Construtor
        /// <summary>
        /// Construtor 
        /// </summary>
        public clsPedidoVenda()
        {
            // Procedimentos do banco de dados
            c_pr_inclui = "pr_segmento_tinta_pedido_venda_inclui";
            // These assignments replace the procedure names inherited from the base class. Every
            // later select, paged search, PCP and purchase-needs call then targets the
            // paint-segment procedures. c_pr_historico_seleciona is pointed at a budget-history
            // procedure.
            c_pr_altera = "pr_segmento_tinta_pedido_venda_altera";
            c_pr_seleciona = "pr_segmento_tinta_pedido_venda_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_tinta_pedido_venda_seleciona_paginada";
            c_pr_pedido_venda_consulta_PCP = "pr_segmento_tinta_pedido_venda_consulta_PCP";
            c_pr_pedido_venda_envia_PCP = "pr_segmento_tinta_pedido_venda_envia_PCP";
            c_pr_seleciona_ajustado = "pr_segmento_tinta_pedido_venda_seleciona_ajustado_PCP";
            c_pr_segmento_tinta_pedido_venda_gera_necessidade_compra = "pr_segmento_tinta_pedido_venda_gera_necessidade_compra";
            c_pr_historico_seleciona = "pr_orcamento_historico_seleciona";
            // Runs after the names are set. It resolves to the override below, which resets this
            // class's fields before calling base.InicializaVariaveis.
            InicializaVariaveis();
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Inicializa as variáveis protegidas da classe.
        /// </summary>
        protected override void InicializaVariaveis()
        {
            // Variáveis
            v_vlr_credito_utilizado = -1;
            // Resets this class's fields and several inherited ones, such as the order number,
            // replication, export and release flags. Each gets the class's empty marker:
            // int.MinValue for codes, -1 for decimals, string.Empty for text, DateTime.MinValue
            // for dates.
            v_nr_ordem_compra = string.Empty;
            v_ds_prazo_enrega = string.Empty;
            v_cd_telefone = int.MinValue;
            v_cd_pessoa = int.MinValue;
            v_cd_transportadora = int.MinValue;
            v_ds_transportadora = string.Empty;
            v_cd_tipo_documento = int.MinValue;
            v_ds_tipo_documento = string.Empty;
            v_ind_frete = int.MinValue;
            v_ind_tipo_entrega = string.Empty;
            v_cd_endereco_entrega = int.MinValue;
            v_cd_endereco_cobranca = int.MinValue;
            // New tables and a new dictionary replace the old references. Tables handed out
            // earlier through properties are not cleared; they simply stop being linked to this
            // object.
            v_tb_embalagens = new DataTable();
            v_dic_medidas = new Dictionary<int, DataSet>();
            v_tb_embalagens_expedicao = new DataTable();
            v_dt_prevista_comercial = DateTime.MinValue;
            v_nr_codigo_requisicao = string.Empty;
            v_nr_volume_quantidade = int.MinValue;
            v_cd_volume_embalagem = int.MinValue;
            v_fg_item_pendente = false;
            v_fg_erro_separacao = false;
            v_cd_produto_comissao = int.MinValue;
            // Setting 0 restores table 1 as the product source for the next Carregar.
            v_consulta_especifica_picking = 0;
            v_tb_produtos_picking = new DataTable();
            v_ds_medidas = new DataSet();
            v_cd_empresa_admin = int.MinValue;
            v_ind_destinacao = int.MinValue;
            v_ds_nome_obra = string.Empty;
            v_ds_end_obra = string.Empty;
            v_cd_orcamento = int.MinValue;
            v_cd_segmento = int.MinValue;
            v_ind_replicado = int.MinValue;
            v_cd_pedido_venda_replicado = int.MinValue;
            // nr_quantidade_container and nr_peso_limite use -1, while ind_indexado uses 0. These
            // inherited fields therefore do not share a single empty marker.
            v_nr_quantidade_container = -1;
            v_ind_indexado = 0;
            v_cd_banco = int.MinValue;
            v_ind_incoterms = int.MinValue;
            v_cd_cliente_entrega = int.MinValue;
            v_cd_pessoa_entrega = int.MinValue;
            v_cd_telefone_entrega = int.MinValue;
            v_ds_instrucoes_embarque = string.Empty;
            v_nr_peso_limite = -1;
            v_dt_limite_porto = DateTime.MinValue;
            v_fg_liberado_assinatura = false;
            // Tax forecasts and the additional discount start at -1, matching the value Carregar
            // gives null decimals.
            v_vlr_previsao_icms = -1;
            v_vlr_previsao_icms_st = -1;
            v_vlr_previsao_ipi = -1;
            v_vlr_desconto_adicional_pv = -1;
            v_fg_desconto_adicional_pv = false;
            v_fg_liberado = false;
            v_fg_liberado_comercial = false;
            v_fg_liberado_financeiro = false;
            v_cd_plataforma_integracao = int.MinValue;
            v_cd_pedido_venda_site = int.MinValue;
            // Called last, so any field the base method also assigns ends up with the base's
            // value.
            base.InicializaVariaveis();
        }

        /// <summary>
        /// Gera o XML com os dados do Pedido de Venda
        /// </summary>
        /// <returns></returns>
        protected override string GerarXml()
        {

            // The writer targets a StringWriter, so the XML is built in memory and returned as
            // text. No XML declaration is emitted, because WriteStartDocument is never called.
            StringWriter sw = new StringWriter();

            XmlWriter xtw = new XmlTextWriter(sw);
            // Nesting is xml > dados_pedido_venda > dado_pedido_venda. Every section below is
            // written inside dado_pedido_venda until the three closing calls at the end.
            xtw.WriteStartElement("xml");
            xtw.WriteStartElement("dados_pedido_venda");

            xtw.WriteStartElement("dado_pedido_venda");

            // Header attributes are written in a fixed order from the fields through
            // clsUtil.EscreverAtributo.
            clsUtil.EscreverAtributo(xtw, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(xtw, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(xtw, "cd_endereco_cliente", v_cd_endereco_cliente);
            clsUtil.EscreverAtributo(xtw, "cd_pessoa", v_cd_pessoa);
            clsUtil.EscreverAtributo(xtw, "cd_telefone", v_cd_telefone);
            clsUtil.EscreverAtributo(xtw, "dt_entrega", v_dt_entrega);
            clsUtil.EscreverAtributo(xtw, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(xtw, "cd_condicao_faturamento", v_cd_condicao_faturamento);
            clsUtil.EscreverAtributo(xtw, "cd_usuario_alteracao", v_cd_usuario_alteracao);
            clsUtil.EscreverAtributo(xtw, "cd_usuario_inclusao", v_cd_usuario_inclusao);
            // Enum fields go through Convert.ToInt32, so the numeric value is written and not the
            // member name. The same applies to the status and budget-approval fields below.
            clsUtil.EscreverAtributo(xtw, "ind_dolar_faturamento", Convert.ToInt32(v_ind_dolar_faturamento));
            clsUtil.EscreverAtributo(xtw, "vlr_dolar_faturamento", v_vlr_dolar_faturamento);
            clsUtil.EscreverAtributo(xtw, "vlr_encargos_cliente", v_vlr_encargos_cliente);
            clsUtil.EscreverAtributo(xtw, "vlr_markup_venda", v_vlr_markup_venda);
            clsUtil.EscreverAtributo(xtw, "nr_perc_markup_venda", v_nr_perc_markup_venda);
            clsUtil.EscreverAtributo(xtw, "ds_obs_executivo", v_ds_obs_executivo);
            clsUtil.EscreverAtributo(xtw, "ds_obs_comerciais", v_ds_obs_comerciais);
            clsUtil.EscreverAtributo(xtw, "ds_obs_producao", v_ds_obs_producao);
            clsUtil.EscreverAtributo(xtw, "ind_status_pedido_venda", Convert.ToInt32(v_ind_status_pedido_venda));
            clsUtil.EscreverAtributo(xtw, "vlr_comissao", v_vlr_comissao);
            clsUtil.EscreverAtributo(xtw, "vlr_total", v_vlr_total);
            clsUtil.EscreverAtributo(xtw, "vlr_total_faturamento_real", v_vlr_total_faturamento_real);
            clsUtil.EscreverAtributo(xtw, "vlr_net", v_vlr_net);
            clsUtil.EscreverAtributo(xtw, "ds_aplicacao", v_ds_aplicacao);
            clsUtil.EscreverAtributo(xtw, "nr_ordem_compra", v_nr_ordem_compra);
            // The attribute keeps the ds_prazo_enrega spelling that Carregar reads back.
            clsUtil.EscreverAtributo(xtw, "ds_prazo_enrega", v_ds_prazo_enrega);
            clsUtil.EscreverAtributo(xtw, "nr_quantidade_nota_fiscal", v_nr_quantidade_nota_fiscal);
            clsUtil.EscreverAtributo(xtw, "cd_unidade_medida_nota_fiscal", v_cd_unidade_medida_nota_fiscal);
            clsUtil.EscreverAtributo(xtw, "nr_peso_bruto_nota_fiscal", v_nr_peso_bruto_nota_fiscal);
            clsUtil.EscreverAtributo(xtw, "nr_peso_liquido_nota_fiscal", v_nr_peso_liquido_nota_fiscal);
            clsUtil.EscreverAtributo(xtw, "cd_endereco_entrega", v_cd_endereco_entrega);
            clsUtil.EscreverAtributo(xtw, "cd_endereco_cobranca", v_cd_endereco_cobranca);
            clsUtil.EscreverAtributo(xtw, "cd_tipo_documento", v_cd_tipo_documento);
            clsUtil.EscreverAtributo(xtw, "cd_transportadora", v_cd_transportadora);
            clsUtil.EscreverAtributo(xtw, "ind_frete", v_ind_frete);
            clsUtil.EscreverAtributo(xtw, "ind_tipo_entrega", v_ind_tipo_entrega);
            clsUtil.EscreverAtributo(xtw, "vlr_frete", v_vlr_frete);
            clsUtil.EscreverAtributo(xtw, "nr_codigo_requisicao", v_nr_codigo_requisicao);
            clsUtil.EscreverAtributo(xtw, "dt_prevista_comercial", v_dt_prevista_comercial);
            clsUtil.EscreverAtributo(xtw, "dt_pcp", v_dt_pcp);
            clsUtil.EscreverAtributo(xtw, "nr_volume_quantidade", v_nr_volume_quantidade);
            clsUtil.EscreverAtributo(xtw, "cd_volume_embalagem", v_cd_volume_embalagem);
            clsUtil.EscreverAtributo(xtw, "fg_item_pendente", v_fg_item_pendente);
            clsUtil.EscreverAtributo(xtw, "cd_produto_comissao", v_cd_produto_comissao);
            clsUtil.EscreverAtributo(xtw, "ds_nome_obra", this.v_ds_nome_obra);
            clsUtil.EscreverAtributo(xtw, "ds_end_obra", this.v_ds_end_obra);
            clsUtil.EscreverAtributo(xtw, "cd_orcamento", this.v_cd_orcamento);
            // v_cd_segmento is written as cd_tipo_segmento, the same name Carregar reads it from.
            clsUtil.EscreverAtributo(xtw, "cd_tipo_segmento", this.v_cd_segmento);
            clsUtil.EscreverAtributo(xtw, "cd_inventario", v_cd_inventario);
            clsUtil.EscreverAtributo(xtw, "ind_replicado", v_ind_replicado);
            clsUtil.EscreverAtributo(xtw, "cd_pedido_venda_replicado", v_cd_pedido_venda_replicado);
            clsUtil.EscreverAtributo(xtw, "nr_peso_limite", v_nr_peso_limite);
            clsUtil.EscreverAtributo(xtw, "ind_incoterms", v_ind_incoterms);
            clsUtil.EscreverAtributo(xtw, "nr_quantidade_container", v_nr_quantidade_container);
            clsUtil.EscreverAtributo(xtw, "ind_indexado", v_ind_indexado);
            clsUtil.EscreverAtributo(xtw, "cd_banco", v_cd_banco);
            clsUtil.EscreverAtributo(xtw, "cd_cliente_entrega", v_cd_cliente_entrega);
            clsUtil.EscreverAtributo(xtw, "cd_pessoa_entrega", v_cd_pessoa_entrega);
            clsUtil.EscreverAtributo(xtw, "cd_telefone_entrega", v_cd_telefone_entrega);
            clsUtil.EscreverAtributo(xtw, "ds_instrucoes_embarque", v_ds_instrucoes_embarque);
            clsUtil.EscreverAtributo(xtw, "dt_limite_porto", v_dt_limite_porto);
            clsUtil.EscreverAtributo(xtw, "fg_liberado_assinatura", v_fg_liberado_assinatura);
            clsUtil.EscreverAtributo(xtw, "vlr_desconto_adicional_pv", v_vlr_desconto_adicional_pv);
            clsUtil.EscreverAtributo(xtw, "fg_desconto_adicional_pv", v_fg_desconto_adicional_pv);
            clsUtil.EscreverAtributo(xtw, "vlr_previsao_icms", v_vlr_previsao_icms);
            clsUtil.EscreverAtributo(xtw, "vlr_previsao_icms_st", v_vlr_previsao_icms_st);
            clsUtil.EscreverAtributo(xtw, "vlr_previsao_ipi", v_vlr_previsao_ipi);
            clsUtil.EscreverAtributo(xtw, "fg_orcamento", v_fg_orcamento);
            clsUtil.EscreverAtributo(xtw, "ind_aprovacao_orcamento", Convert.ToInt32(v_ind_aprovacao_orcamento));
            clsUtil.EscreverAtributo(xtw, "cd_obra", v_cd_obra);
            clsUtil.EscreverAtributo(xtw, "nr_entrega", v_nr_entrega);
            clsUtil.EscreverAtributo(xtw, "nr_validade", v_nr_validade);
            clsUtil.EscreverAtributo(xtw, "cd_orcamento_observacao", v_cd_orcamento_observacao);
            clsUtil.EscreverAtributo(xtw, "fg_liberado", v_fg_liberado);
            clsUtil.EscreverAtributo(xtw, "fg_liberado_comercial", v_fg_liberado_comercial);
            clsUtil.EscreverAtributo(xtw, "fg_liberado_financeiro", v_fg_liberado_financeiro);
            clsUtil.EscreverAtributo(xtw, "ind_destinacao", v_ind_destinacao);
            clsUtil.EscreverAtributo(xtw, "ind_meta_venda", v_ind_meta_venda);
            clsUtil.EscreverAtributo(xtw, "cd_plataforma_integracao", v_cd_plataforma_integracao);
            clsUtil.EscreverAtributo(xtw, "cd_pedido_venda_site", v_cd_pedido_venda_site);
            clsUtil.EscreverAtributo(xtw, "fg_excecao_faturamento_automatico", v_fg_excecao_faturamento_automatico);
            clsUtil.EscreverAtributo(xtw, "cd_proposta_comercial", v_cd_proposta_comercial);
            clsUtil.EscreverAtributo(xtw, "ds_cno", v_ds_cno);
            // Written even at its -1 reset value. Reading it back only happens when the load
            // result has that column.
            clsUtil.EscreverAtributo(xtw, "vlr_credito_utilizado", v_vlr_credito_utilizado);
            clsUtil.EscreverAtributo(xtw, "nr_perc_desconto_pedido", v_nr_perc_desconto_pedido);

            // Grava os produtos associados ao PV
            foreach (clsPedidoVendaProduto pv_produto in v_pedido_venda_produto)
            {
                // Each product is given the open writer while dado_pedido_venda is the current
                // element. Product output therefore sits directly inside it, with no wrapper, in
                // the order of v_pedido_venda_produto.
                pv_produto.GerarXml(xtw);
            }
            // Grava os registros dos planos de recebimento de exportacao
            if (v_tb_plano_recebimento_exportacao != null)
            {
                // The export payment-plan block appears only when the table is non-null. Carregar
                // sets the table to null when its result has no rows, so such an order omits the
                // block entirely.
                xtw.WriteStartElement("dados_plano_recebimento_exportacao");

                foreach (DataRow drPlano in v_tb_plano_recebimento_exportacao.Rows)
                {
                    xtw.WriteStartElement("dado_plano_recebimento_exportacao");
                    // cd_pedido_venda is omitted while the order code is still int.MinValue. The
                    // packaging rows below use the same check.
                    if (v_cd_pedido_venda != int.MinValue)
                    {
                        clsUtil.EscreverAtributo(xtw, "cd_pedido_venda", v_cd_pedido_venda);
                    }
                    clsUtil.EscreverAtributo(xtw, "cd_plano_recebimento_exportacao", Convert.ToInt32(drPlano["cd_plano_recebimento_exportacao"]));
                    // If the column holds a fraction, Convert.ToInt32 rounds to the nearest
                    // integer with halves going to the even neighbour. For example, 12.5 becomes
                    // 12 and 13.5 becomes 14.
                    clsUtil.EscreverAtributo(xtw, "nr_perc_plano_recebimento", Convert.ToInt32(drPlano["nr_perc_plano_recebimento"]));

                    xtw.WriteEndElement();

                }

                xtw.WriteEndElement();

            }

            // dados_embalagem is always written, even with zero rows, unlike the expedition and
            // payment-plan blocks.
            xtw.WriteStartElement("dados_embalagem");
            foreach (DataRow dr in v_tb_embalagens.Rows)
            {
                xtw.WriteStartElement("dado_embalagem");
                if (v_cd_pedido_venda != int.MinValue)
                {
                    clsUtil.EscreverAtributo(xtw, "cd_pedido_venda", v_cd_pedido_venda);
                }
                clsUtil.EscreverAtributo(xtw, "cd_produto", Convert.ToInt32(dr["cd_produto"]));
                // A null raw-material code becomes int.MinValue instead of failing. cd_produto,
                // nr_quantidade and vlr_embalagem are converted directly, so DBNull in any of them
                // throws InvalidCastException.
                clsUtil.EscreverAtributo(xtw, "cd_materia_prima", dr["cd_materia_prima"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_materia_prima"]));
                clsUtil.EscreverAtributo(xtw, "nr_quantidade", Convert.ToInt32(dr["nr_quantidade"]));
                clsUtil.EscreverAtributo(xtw, "vlr_embalagem", Convert.ToDecimal(dr["vlr_embalagem"]));
                // Optional columns are checked with Columns.Contains before indexing, because
                // reading a missing column by name throws. Each one is written only when it is
                // present and not null.
                if (v_tb_embalagens.Columns.Contains("cd_produto_embalagem") && dr["cd_produto_embalagem"] != DBNull.Value)
                    clsUtil.EscreverAtributo(xtw, "cd_produto_embalagem", Convert.ToInt32(dr["cd_produto_embalagem"]));
                if (v_tb_embalagens.Columns.Contains("nr_codigo_materia_prima") && dr["nr_codigo_materia_prima"] != DBNull.Value)
                    clsUtil.EscreverAtributo(xtw, "nr_codigo_materia_prima", dr["nr_codigo_materia_prima"]);
                if (v_tb_embalagens.Columns.Contains("fg_selecionado") && dr["fg_selecionado"] != DBNull.Value)
                    clsUtil.EscreverAtributo(xtw, "fg_selecionado", (bool) dr["fg_selecionado"]);
                if (v_tb_embalagens.Columns.Contains("fg_brinde") && dr["fg_brinde"] != DBNull.Value)
                    clsUtil.EscreverAtributo(xtw, "fg_brinde", (bool)dr["fg_brinde"]);
                xtw.WriteEndElement();
            }
            xtw.WriteEndElement();
            #region Embalagens de Expedicao
            // Rows is read with no null check, so v_tb_embalagens_expedicao must hold a table. An
            // empty table skips the whole block.
            if (v_tb_embalagens_expedicao.Rows.Count > 0)
            {
                xtw.WriteStartElement("dados_embalagem_expedicao");
                for (int i = 0; i < v_tb_embalagens_expedicao.Rows.Count; i++)
                {
                    // A row is written when either code is present and either code is different
                    // from int.MinValue. A code that is DBNull counts as int.MinValue in the second
                    // check.
                    if (v_tb_embalagens_expedicao.Rows[i]["cd_materia_prima"] != DBNull.Value || v_tb_embalagens_expedicao.Rows[i]["cd_produto"] != DBNull.Value)
                    {
                        if ((v_tb_embalagens_expedicao.Rows[i]["cd_materia_prima"] != DBNull.Value && Convert.ToInt32(v_tb_embalagens_expedicao.Rows[i]["cd_materia_prima"]) != int.MinValue) || (v_tb_embalagens_expedicao.Rows[i]["cd_produto"] != DBNull.Value && Convert.ToInt32(v_tb_embalagens_expedicao.Rows[i]["cd_produto"]) != int.MinValue))
                        {
                            xtw.WriteStartElement("dado_embalagem_expedicao");
                            // Unlike the packaging loop, these values are passed as raw row
                            // objects without conversion. A DBNull in a column that passed the
                            // filter above is handed to clsUtil.EscreverAtributo as DBNull.
                            clsUtil.EscreverAtributo(xtw, "cd_materia_prima", v_tb_embalagens_expedicao.Rows[i]["cd_materia_prima"]);
                            clsUtil.EscreverAtributo(xtw, "nr_quantidade", v_tb_embalagens_expedicao.Rows[i]["nr_quantidade"]);
                            // A null volume number is replaced, so the row is written with
                            // nr_volume 1.
                            if (v_tb_embalagens_expedicao.Rows[i]["nr_volume"] == DBNull.Value)
                            {
                                clsUtil.EscreverAtributo(xtw, "nr_volume", 1);
                            }
                            else
                            {
                                clsUtil.EscreverAtributo(xtw, "nr_volume", v_tb_embalagens_expedicao.Rows[i]["nr_volume"]);
                            }
                            clsUtil.EscreverAtributo(xtw, "cd_produto", v_tb_embalagens_expedicao.Rows[i]["cd_produto"]);
                            // Every column named here must exist in the table, since indexing a
                            // missing column name throws ArgumentException. Only fg_brinde is
                            // guarded with Columns.Contains.
                            clsUtil.EscreverAtributo(xtw, "nr_lote", v_tb_embalagens_expedicao.Rows[i]["nr_lote"]);
                            clsUtil.EscreverAtributo(xtw, "cd_produto_kit", v_tb_embalagens_expedicao.Rows[i]["cd_produto_kit"]);
                            clsUtil.EscreverAtributo(xtw, "nr_item", v_tb_embalagens_expedicao.Rows[i]["nr_item"]);
                            clsUtil.EscreverAtributo(xtw, "nr_caixa", v_tb_embalagens_expedicao.Rows[i]["nr_caixa"]);
                            clsUtil.EscreverAtributo(xtw, "nr_largura", v_tb_embalagens_expedicao.Rows[i]["nr_largura"]);
                            clsUtil.EscreverAtributo(xtw, "nr_comprimento", v_tb_embalagens_expedicao.Rows[i]["nr_comprimento"]);
                            clsUtil.EscreverAtributo(xtw, "nr_metro_quadrado", v_tb_embalagens_expedicao.Rows[i]["nr_metro_quadrado"]);
                            clsUtil.EscreverAtributo(xtw, "nr_espessura", v_tb_embalagens_expedicao.Rows[i]["nr_espessura"]);
                            clsUtil.EscreverAtributo(xtw, "nr_peso_bruto", v_tb_embalagens_expedicao.Rows[i]["nr_peso_bruto"]);
                            clsUtil.EscreverAtributo(xtw, "nr_peso_liquido", v_tb_embalagens_expedicao.Rows[i]["nr_peso_liquido"]);
                            if (v_tb_embalagens_expedicao.Columns.Contains("fg_brinde") && v_tb_embalagens_expedicao.Rows[i]["fg_brinde"] != DBNull.Value)
                                clsUtil.EscreverAtributo(xtw, "fg_brinde", v_tb_embalagens_expedicao.Rows[i]["fg_brinde"]);
                            xtw.WriteEndElement();
                        }
                    }
                }
                xtw.WriteEndElement();
            }
            #endregion
            #region Eventos pedido de venda
            // Each event row becomes a dado_pedido_venda_evento element placed directly inside
            // dado_pedido_venda, with no enclosing element. v_dtEvento is read with no null check.
            for (int count = 0; count < v_dtEvento.Rows.Count; count++)
            {
                xtw.WriteStartElement("dado_pedido_venda_evento");
                clsUtil.EscreverAtributo(xtw, "cd_pedido_venda_condicao_recebimento", v_dtEvento.Rows[count]["cd_pedido_venda_condicao_recebimento"]);
                clsUtil.EscreverAtributo(xtw, "nr_percentual", v_dtEvento.Rows[count]["nr_percentual"]);
                clsUtil.EscreverAtributo(xtw, "nr_valor", v_dtEvento.Rows[count]["nr_valor"]);
                clsUtil.EscreverAtributo(xtw, "ds_evento", v_dtEvento.Rows[count]["ds_evento"]);
                xtw.WriteEndElement();
            }
            #endregion

            #region Condicoes de Faturamento

            // The billing block appears only when v_tb_condicao_faturamento is non-null. Carregar
            // assigns that table only when the result set has more than eight tables.
            if (v_tb_condicao_faturamento != null)
            {
                xtw.WriteStartElement("dados_condicao_faturamento");

                foreach (DataRow drFatura in v_tb_condicao_faturamento.Rows)
                {
                    xtw.WriteStartElement("dado_condicao_faturamento");
                    // A row without cd_pedido_venda_condicao_faturamento is still written, just
                    // without that attribute. Document type, condition and value are converted
                    // directly and must not be null.
                    if (v_tb_condicao_faturamento.Columns.Contains("cd_pedido_venda_condicao_faturamento") && drFatura["cd_pedido_venda_condicao_faturamento"] != DBNull.Value)
                    {
                        clsUtil.EscreverAtributo(xtw, "cd_pedido_venda_condicao_faturamento", Convert.ToInt32(drFatura["cd_pedido_venda_condicao_faturamento"]));
                    }
                    clsUtil.EscreverAtributo(xtw, "cd_tipo_documento", Convert.ToInt32(drFatura["cd_tipo_documento"]));
                    clsUtil.EscreverAtributo(xtw, "cd_condicao_faturamento", Convert.ToInt32(drFatura["cd_condicao_faturamento"]));
                    clsUtil.EscreverAtributo(xtw, "vlr_condicao_faturamento", Convert.ToDecimal(drFatura["vlr_condicao_faturamento"]));

                    xtw.WriteEndElement();

                }

                // The installment wrapper is opened inside dados_condicao_faturamento, after the
                // condition rows. It is written even when the installment table is null, which
                // leaves an empty element.
                xtw.WriteStartElement("dados_condicao_faturamento_parcela");

                if (v_tb_condicao_faturamento_parcela != null)
                {
                    foreach (DataRow drFatura in v_tb_condicao_faturamento_parcela.Rows)
                    {
                        xtw.WriteStartElement("dado_condicao_faturamento_parcela");
                        // Installment rows link back through cd_pedido_venda_condicao_faturamento.
                        // That code, the due date and the value are all converted directly, so
                        // none may be null.
                        clsUtil.EscreverAtributo(xtw, "cd_pedido_venda_condicao_faturamento", Convert.ToInt32(drFatura["cd_pedido_venda_condicao_faturamento"]));
                        clsUtil.EscreverAtributo(xtw, "dt_vencimento", Convert.ToDateTime(drFatura["dt_vencimento"]));
                        clsUtil.EscreverAtributo(xtw, "vlr_parcela", Convert.ToDecimal(drFatura["vlr_parcela"]));

                        xtw.WriteEndElement();

                    }
                }

                // Closes the installment wrapper; the next call closes dados_condicao_faturamento,
                // keeping both inside the billing branch.
                xtw.WriteEndElement();

                xtw.WriteEndElement();
            }
            #endregion

            #region Medidas
            //Relembrando dicionario é a variável que está usando para índexar as medidas do produto
            if (v_dic_medidas != null && v_dic_medidas.Count > 0)
            {
                // Writes one dados_medidas element per dictionary entry, in the dictionary's
                // enumeration order. The int key is not written.
                foreach (KeyValuePair<int, System.Data.DataSet> kpDados in v_dic_medidas)
                {
                    xtw.WriteStartElement("dados_medidas");
                    System.Data.DataSet dsPercorreMedidas = kpDados.Value;
                    // Each table in the entry's DataSet becomes a dado_medida_produto element, and
                    // each of its rows a dado_medida_produto_especificacao element.
                    foreach (System.Data.DataTable dt in dsPercorreMedidas.Tables)
                    {
                        xtw.WriteStartElement("dado_medida_produto");

                        foreach (System.Data.DataRow drRow in dt.Rows)
                        {
                            xtw.WriteStartElement("dado_medida_produto_especificacao");
                            // cd_pedido_venda is written here even when it is int.MinValue, unlike
                            // the packaging rows, which skip it.
                            clsUtil.EscreverAtributo(xtw, "cd_pedido_venda", v_cd_pedido_venda);
                            // These columns go through ToString and Parse, so they must not be
                            // null. DBNull.ToString() is empty, and int.Parse or bool.Parse then
                            // throws FormatException. bool.Parse accepts only text such as True or
                            // false, so a 0/1 column also throws.
                            clsUtil.EscreverAtributo(xtw, "cd_produto", int.Parse(drRow["cd_produto"].ToString()));
                            clsUtil.EscreverAtributo(xtw, "cd_produto_kit", int.Parse(drRow["cd_produto_kit"].ToString()));
                            clsUtil.EscreverAtributo(xtw, "fg_brinde", bool.Parse(drRow["fg_brinde"].ToString()));
                            clsUtil.EscreverAtributo(xtw, "fg_servico", bool.Parse(drRow["fg_servico"].ToString()));
                            
                            // Length and height are the only lenient values. An empty or null
                            // value becomes -1; otherwise decimal.Parse reads the ToString text in
                            // the same current culture, so a decimal column round-trips. For
                            // example, a null nr_altura gives -1 and 12.5 gives 12.5.
                            clsUtil.EscreverAtributo(xtw, "nr_comprimento", drRow["nr_comprimento"].ToString() == string.Empty
                                                     ? -1
                                                     : decimal.Parse(drRow["nr_comprimento"].ToString()));
                            clsUtil.EscreverAtributo(xtw, "nr_altura", drRow["nr_altura"].ToString() == string.Empty
                                                     ? -1
                                                     : decimal.Parse(drRow["nr_altura"].ToString()));
                            clsUtil.EscreverAtributo(xtw, "ind_especificacao", int.Parse(drRow["ind_especificacao"].ToString()));
                            clsUtil.EscreverAtributo(xtw, "ind_posicao", int.Parse(drRow["ind_posicao"].ToString()));
                            // Finish description and finish type are optional and are written only
                            // when the column exists and holds a value.
                            if (drRow.Table.Columns.Contains("ds_acabamento") && drRow["ds_acabamento"] != DBNull.Value)
                            {
                                clsUtil.EscreverAtributo(xtw, "ds_acabamento", drRow["ds_acabamento"].ToString());
                            }
                            if (drRow.Table.Columns.Contains("ind_tipo_acabamento") && drRow["ind_tipo_acabamento"] != DBNull.Value)
                            {
                                clsUtil.EscreverAtributo(xtw, "ind_tipo_acabamento", int.Parse(drRow["ind_tipo_acabamento"].ToString()));
                            }

                            xtw.WriteEndElement();
                        }
                        xtw.WriteEndElement();
                    }
                    xtw.WriteEndElement();
                }
            }
            #endregion

            //Fecha os elementos do Pedido de Venda
            xtw.WriteEndElement();
            xtw.WriteEndElement();
            xtw.WriteEndElement();
            // Close flushes the writer into the StringWriter, so the text must be read only after
            // this call to be complete.
            xtw.Close();

            return sw.ToString();
        }

        /// <summary>
        /// Método que seleciona as medidas de um produto no banco a partir de um código do Pedido de Venda e um código do Produto.
        /// </summary>
        /// <param name="codigoPv">Código Pedido de Venda</param>
        /// <param name="codigoProd">Código do Produto do Kit</param>
        public void CarregarMedidas(int codigoPv, int codigoProd)
        {
            // Passes the order code and the product code to the measures procedure in that
            // positional order. The whole result replaces v_ds_medidas; the earlier DataSet is
            // dropped, not merged, and DicMedidas is left untouched.
            DataSet dsDados = SqlHelper.ExecuteDataset(v_connectionstring, "pr_segmento_autopeca_pedido_venda_seleciona_medidas_produto",
                                                       MinValueToNull(new object[] { codigoPv, codigoProd }));

            v_ds_medidas = dsDados;
        }

        /// <summary>
        /// Carrega os dados de um Pedido de Venda a partir de um DataSet De dados
        /// </summary>
        /// <param name="dsDados"></param>
        private void Carregar(DataSet dsDados)
        {
            // Table 0 must have at least one row, since Rows[0] on an empty table throws
            // IndexOutOfRangeException; only that first row is read. Null columns map to the empty
            // markers: int.MinValue for codes, -1 for decimals, string.Empty for text and
            // DateTime.MinValue for dates.
            v_cd_pedido_venda =  dsDados.Tables[0].Rows[0]["cd_pedido_venda"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_pedido_venda"]);
            v_cd_cliente = dsDados.Tables[0].Rows[0]["cd_cliente"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_cliente"]);
            v_cd_endereco_cliente = dsDados.Tables[0].Rows[0]["cd_endereco_cliente"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_endereco_cliente"]);
            v_cd_pessoa = dsDados.Tables[0].Rows[0]["cd_pessoa"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_pessoa"]);
            v_cd_telefone = dsDados.Tables[0].Rows[0]["cd_telefone"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_telefone"]);
            v_dt_entrega = dsDados.Tables[0].Rows[0]["dt_entrega"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(dsDados.Tables[0].Rows[0]["dt_entrega"]);
            v_cd_executivo_conta = dsDados.Tables[0].Rows[0]["cd_executivo_conta"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_executivo_conta"]);
            v_cd_condicao_faturamento = dsDados.Tables[0].Rows[0]["cd_condicao_faturamento"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_condicao_faturamento"]);
            // A null ind_dolar_faturamento casts int.MinValue into the eDolar enum. C# allows any
            // int in an enum field, so the field then holds that raw number.
            v_ind_dolar_faturamento = (clsPedidoVenda.eDolar)(dsDados.Tables[0].Rows[0]["ind_dolar_faturamento"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsDados.Tables[0].Rows[0]["ind_dolar_faturamento"]));
            v_vlr_dolar_faturamento = dsDados.Tables[0].Rows[0]["vlr_dolar_faturamento"] == Convert.DBNull ? -1 : Convert.ToDecimal(dsDados.Tables[0].Rows[0]["vlr_dolar_faturamento"]);
            v_vlr_markup_venda = dsDados.Tables[0].Rows[0]["vlr_markup_venda"] == Convert.DBNull ? -1 : Convert.ToDecimal(dsDados.Tables[0].Rows[0]["vlr_markup_venda"]);
            v_nr_perc_markup_venda = dsDados.Tables[0].Rows[0]["nr_perc_markup_venda"] == Convert.DBNull ? -1 : Convert.ToDecimal(dsDados.Tables[0].Rows[0]["nr_perc_markup_venda"]);
            v_ds_obs_executivo = dsDados.Tables[0].Rows[0]["ds_obs_executivo"] == Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_obs_executivo"].ToString();
            v_ds_obs_comerciais = dsDados.Tables[0].Rows[0]["ds_obs_comerciais"] == Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_obs_comerciais"].ToString();
            v_ds_obs_producao = dsDados.Tables[0].Rows[0]["ds_obs_producao"] == Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_obs_producao"].ToString();
            v_ind_status_pedido_venda = (clsPedidoVenda.eStatusPedidoVenda)(dsDados.Tables[0].Rows[0]["ind_status_pedido_venda"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsDados.Tables[0].Rows[0]["ind_status_pedido_venda"]));
            v_vlr_comissao = dsDados.Tables[0].Rows[0]["vlr_comissao"] == Convert.DBNull ? -1 : Convert.ToDecimal(dsDados.Tables[0].Rows[0]["vlr_comissao"]);
            v_vlr_total = dsDados.Tables[0].Rows[0]["vlr_total"] == Convert.DBNull ? -1 : Convert.ToDecimal(dsDados.Tables[0].Rows[0]["vlr_total"]);
            v_vlr_total_faturamento_real = dsDados.Tables[0].Rows[0]["vlr_total_faturamento_real"] == Convert.DBNull ? -1 : Convert.ToDecimal(dsDados.Tables[0].Rows[0]["vlr_total_faturamento_real"]);
            v_vlr_net = dsDados.Tables[0].Rows[0]["vlr_net"] == Convert.DBNull ? -1 : Convert.ToDecimal(dsDados.Tables[0].Rows[0]["vlr_net"]);
            v_ds_aplicacao = dsDados.Tables[0].Rows[0]["ds_aplicacao"] == Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_aplicacao"].ToString();
            // These client, billing-condition and executive names are filled from table 0, but
            // GerarXml writes none of them.
            v_ds_razao_social_cliente = dsDados.Tables[0].Rows[0]["ds_razao_social_cliente"] == Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_razao_social_cliente"].ToString();
            v_ds_nome_fantasia_cliente = dsDados.Tables[0].Rows[0]["ds_nome_fantasia_cliente"] == Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_nome_fantasia_cliente"].ToString();
            v_ds_condicao_faturamento = dsDados.Tables[0].Rows[0]["ds_condicao_faturamento"] == Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
            // The field v_ds_executivo_conta is filled from column ds_nome_executivo_conta, so a
            // rename on either side must be matched on the other.
            v_ds_executivo_conta = dsDados.Tables[0].Rows[0]["ds_nome_executivo_conta"] == Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_nome_executivo_conta"].ToString();
            v_nr_ordem_compra = dsDados.Tables[0].Rows[0]["nr_ordem_compra"] == Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["nr_ordem_compra"].ToString();
            v_ds_prazo_enrega = dsDados.Tables[0].Rows[0]["ds_prazo_enrega"] == Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_prazo_enrega"].ToString();
            // Read here with no guard and read again near the end only if the column exists. That
            // later CarregaDataRowDecimal read overwrites this value.
            v_nr_quantidade_nota_fiscal = dsDados.Tables[0].Rows[0]["nr_quantidade_nota_fiscal"] == Convert.DBNull ? -1 : Convert.ToDecimal(dsDados.Tables[0].Rows[0]["nr_quantidade_nota_fiscal"]);
            v_cd_unidade_medida_nota_fiscal = dsDados.Tables[0].Rows[0]["cd_unidade_medida_nota_fiscal"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_unidade_medida_nota_fiscal"]);
            // From here, most columns go through the CarregaDataRow helpers instead of the inline
            // DBNull checks above.
            v_cd_endereco_entrega = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_endereco_entrega");
            v_cd_endereco_cobranca = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_endereco_cobranca");
            v_cd_tipo_documento = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_tipo_documento");
            v_cd_transportadora = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_transportadora");
            v_ind_destinacao = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "ind_destinacao");
            v_ind_replicado = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "ind_replicado");
            v_cd_pedido_venda_replicado = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_pedido_venda_replicado");
            v_ds_tipo_documento = CarregaDataRowString(dsDados.Tables[0].Rows[0], "ds_tipo_documento");
            // The carrier name comes from column nome_transportadora, not from ds_transportadora.
            v_ds_transportadora = CarregaDataRowString(dsDados.Tables[0].Rows[0], "nome_transportadora");
            v_ind_frete = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "ind_frete");
            // Guarded with Columns.Contains, so a result set without ind_tipo_entrega leaves the
            // field as it was before this load.
            if (dsDados.Tables[0].Columns.Contains("ind_tipo_entrega"))
            {
                v_ind_tipo_entrega = dsDados.Tables[0].Rows[0]["ind_tipo_entrega"] == Convert.DBNull
                                         ? string.Empty
                                         : dsDados.Tables[0].Rows[0]["ind_tipo_entrega"].ToString();
            }
            v_vlr_frete = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_frete");
            v_dt_prevista_comercial = CarregaDataRowDateTime(dsDados.Tables[0].Rows[0], "dt_prevista_comercial");
            v_dt_inclusao = CarregaDataRowDateTime(dsDados.Tables[0].Rows[0], "dt_inclusao");
            v_nr_codigo_requisicao = CarregaDataRowString(dsDados.Tables[0].Rows[0], "nr_codigo_requisicao");
            v_fg_item_pendente = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_item_pendente");
            v_ds_nome_obra = CarregaDataRowString(dsDados.Tables[0].Rows[0], "ds_nome_obra");
            v_ds_end_obra = CarregaDataRowString(dsDados.Tables[0].Rows[0], "ds_end_obra");
            // The column is added to table 0 only when missing, so a result set that does
            // not already carry it gets a new all-null column and the field falls back to
            // int.MinValue; a column the procedure already returns is read as it stands.
            if (!dsDados.Tables[0].Columns.Contains("cd_plataforma_integracao"))
                dsDados.Tables[0].Columns.Add("cd_plataforma_integracao", typeof(int));
            v_cd_plataforma_integracao = dsDados.Tables[0].Rows[0]["cd_plataforma_integracao"] == Convert.DBNull
                                            ? int.MinValue
                                            : Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_plataforma_integracao"]);
            // Same pattern as cd_plataforma_integracao: the added column reads as DBNull, giving
            // int.MinValue, and a column already present is read as it stands.
            if (!dsDados.Tables[0].Columns.Contains("cd_pedido_venda_site"))
                dsDados.Tables[0].Columns.Add("cd_pedido_venda_site", typeof(int));
            v_cd_pedido_venda_site = dsDados.Tables[0].Rows[0]["cd_pedido_venda_site"] == Convert.DBNull
                                            ? int.MinValue
                                            : Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_pedido_venda_site"]);

            #region Tabela[5] -> Dados da obras
            // Only cd_orcamento from the first row of table 5 is used. An empty table resets the
            // field to int.MinValue, so a value from an earlier load does not remain.
            if (dsDados.Tables[5].Rows.Count > 0)
            {
                v_cd_orcamento = CarregaDataRowInt(dsDados.Tables[5].Rows[0], "cd_orcamento");
            }
            else
            {
                v_cd_orcamento = int.MinValue;
            }
            #endregion
            v_cd_segmento = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_tipo_segmento");
            v_nr_peso_limite = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "nr_peso_limite");
            v_ind_incoterms = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "ind_incoterms");
            v_nr_quantidade_container = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "nr_quantidade_container");
            v_ind_indexado = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "ind_indexado");
            v_cd_banco = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_banco");
            v_cd_cliente_entrega = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_cliente_entrega");
            v_cd_pessoa_entrega = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_pessoa_entrega");
            v_cd_telefone_entrega = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_telefone_entrega");
            v_ds_instrucoes_embarque = CarregaDataRowString(dsDados.Tables[0].Rows[0], "ds_instrucoes_embarque");
            v_dt_limite_porto = CarregaDataRowDateTime(dsDados.Tables[0].Rows[0], "dt_limite_porto");
            v_fg_liberado_assinatura = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_liberado_assinatura");

            #region Liberações
            // Each guarded block below keeps the field's current value when its column is missing.
            // The result therefore depends on both the procedure's columns and any earlier load or
            // assignment.
            if (dsDados.Tables[0].Columns.Contains("fg_liberado"))
            {
                v_fg_liberado = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_liberado");
            }
            if (dsDados.Tables[0].Columns.Contains("fg_liberado_comercial"))
            {
                v_fg_liberado_comercial = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_liberado_comercial");
            }
            if (dsDados.Tables[0].Columns.Contains("fg_liberado_financeiro"))
            {
                v_fg_liberado_financeiro = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_liberado_financeiro");
            }
            #endregion

            #region Orçamento
            if (dsDados.Tables[0].Columns.Contains("fg_orcamento"))
            {
                v_fg_orcamento = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_orcamento");
            }
            if (dsDados.Tables[0].Columns.Contains("ind_aprovacao_orcamento"))
            {
                // As with the dollar indicator, a null value casts int.MinValue into
                // eStatusOrcamento.
                v_ind_aprovacao_orcamento = (clsPedidoVenda.eStatusOrcamento)(dsDados.Tables[0].Rows[0]["ind_aprovacao_orcamento"] == Convert.DBNull ? int.MinValue
                                                                 : Convert.ToInt32(dsDados.Tables[0].Rows[0]["ind_aprovacao_orcamento"]));
            }
            #endregion

            #region Previsão de Preço
            if (dsDados.Tables[0].Columns.Contains("vlr_previsao_icms"))
            {
                v_vlr_previsao_icms = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_previsao_icms");
            }
            if (dsDados.Tables[0].Columns.Contains("vlr_desconto_adicional_pv"))
            {
                v_vlr_desconto_adicional_pv = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_desconto_adicional_pv");
            }
            if (dsDados.Tables[0].Columns.Contains("vlr_previsao_icms_st"))
            {
                v_vlr_previsao_icms_st = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_previsao_icms_st");
            }
            if (dsDados.Tables[0].Columns.Contains("vlr_previsao_ipi"))
            {
                v_vlr_previsao_ipi = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_previsao_ipi");
            }
            #endregion
            if (dsDados.Tables[0].Columns.Contains("fg_intercompany"))
            {
                v_fg_intercompany = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_intercompany");
            }
            
            if (dsDados.Tables[0].Columns.Contains("cd_obra"))
            {
                v_cd_obra = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_obra");
            }

            if (dsDados.Tables[0].Columns.Contains("nr_entrega"))
            {
                v_nr_entrega = CarregaDataRowString(dsDados.Tables[0].Rows[0], "nr_entrega");
            }

            if (dsDados.Tables[0].Columns.Contains("nr_validade"))
            {
                v_nr_validade = CarregaDataRowString(dsDados.Tables[0].Rows[0], "nr_validade");
            }
            if (dsDados.Tables[0].Columns.Contains("cd_orcamento_observacao"))
            {
                v_cd_orcamento_observacao = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_orcamento_observacao");
            }
            if (dsDados.Tables[0].Columns.Contains("cd_proposta_comercial"))
            {
                v_cd_proposta_comercial = dsDados.Tables[0].Rows[0]["cd_proposta_comercial"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_proposta_comercial"]);
            }
            if (dsDados.Tables[0].Columns.Contains("ds_cno"))
            {
                v_ds_cno = dsDados.Tables[0].Rows[0]["ds_cno"] == Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_cno"].ToString();
            }
            if (dsDados.Tables[0].Columns.Contains("vlr_credito_utilizado"))
            {
                v_vlr_credito_utilizado = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_credito_utilizado");
            }
            // Carrega as condições de faturamento e suas parcelas
            if (dsDados.Tables.Count > 8)
                v_tb_condicao_faturamento = dsDados.Tables[8];

            // Tables 8 and 9 are optional. With eight tables both billing tables keep their
            // previous values; with nine, only the conditions are replaced.
            if (dsDados.Tables.Count > 9)
                v_tb_condicao_faturamento_parcela = dsDados.Tables[9];

            // A new Ipadraopagina is created on each load and cast to Page only to reach Session
            // for the kit check below.
            Ipadraopagina v_ohPage = new Ipadraopagina();

            // Carrega os dados dos produtos.
            v_pedido_venda_produto.Clear();
            // Table 1 is used when no picking value is set. With a picking value, table 1 is still
            // used when session flag FG_CONTROLA_KIT_SEPARADO is true and the segment folder,
            // upper-cased, is AUTOPECA; otherwise table 4. For example, picking 2 with the flag
            // false gives table 4. Because of &&, the folder key is read only when the flag is
            // true.
            if ((v_consulta_especifica_picking == 0) || (Convert.ToBoolean(((Page)v_ohPage).Session["FG_CONTROLA_KIT_SEPARADO"]) && ((Page)v_ohPage).Session["v_admin_empresa_segmento_pasta"].ToString().ToUpper() == "AUTOPECA"))
            {
                // Products are appended to v_pedido_venda_produto after it is cleared, so
                // calling any Carregar overload twice on the same instance keeps only the items
                // of the last load.
                foreach (System.Data.DataRow dr in dsDados.Tables[1].Rows)
                {
                    // The virtual factory's result is cast to clsPedidoVendaProduto. An override
                    // that returns another implementation of the interface makes this cast throw
                    // InvalidCastException.
                    clsPedidoVendaProduto pv_produto = (clsPedidoVendaProduto) newClsPedidoVendaProduto(dr);
                    v_pedido_venda_produto.Add(pv_produto);
                }
            }
            else
            {
                foreach (System.Data.DataRow dr in dsDados.Tables[4].Rows)
                {
                    clsPedidoVendaProduto pv_produto = (clsPedidoVendaProduto) newClsPedidoVendaProduto(dr);
                    v_pedido_venda_produto.Add(pv_produto);
                }  
            }

            // Tables 2 and 3 replace the packaging tables by reference. Disposing the DataSet at
            // the end does not empty its DataTables, so these references stay usable afterwards.
            v_tb_embalagens = dsDados.Tables[2];
            v_tb_embalagens_expedicao = dsDados.Tables[3];

            // Table 4 replaces the picking products unless it has exactly one column; in that case
            // the previous ProdutosPicking table is kept.
            if (dsDados.Tables[4].Columns.Count != 1)
                v_tb_produtos_picking = dsDados.Tables[4];

            // Events are always replaced; the export payment plan is replaced when its table has
            // rows and cleared otherwise, so GerarXml never writes rows from an earlier load.
            v_dtEvento = dsDados.Tables[6];

            if (dsDados.Tables[7].Rows.Count > 0)
                v_tb_plano_recebimento_exportacao = dsDados.Tables[7];
            else
                v_tb_plano_recebimento_exportacao = null;

            #region

            // These guarded reads refresh gross weight, quantity and net weight when their columns
            // exist. Net weight uses an inline check that gives -1 for null.
            if (dsDados.Tables[0].Columns.Contains("nr_peso_bruto_nota_fiscal"))
            {
                v_nr_peso_bruto_nota_fiscal = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "nr_peso_bruto_nota_fiscal");
            }

            if (dsDados.Tables[0].Columns.Contains("nr_quantidade_nota_fiscal"))
            {
                v_nr_quantidade_nota_fiscal = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "nr_quantidade_nota_fiscal");
            }

            if (dsDados.Tables[0].Columns.Contains("nr_peso_liquido_nota_fiscal"))
            {
                v_nr_peso_liquido_nota_fiscal = dsDados.Tables[0].Rows[0]["nr_peso_liquido_nota_fiscal"] == Convert.DBNull ? -1 : Convert.ToDecimal(dsDados.Tables[0].Rows[0]["nr_peso_liquido_nota_fiscal"]);
            }
            if (dsDados.Tables[0].Columns.Contains("nr_perc_desconto_pedido"))
            {
                v_nr_perc_desconto_pedido = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "nr_perc_desconto_pedido");
            }

            #endregion     

            // Runs only after every table the object keeps has been assigned to a field.
            dsDados.Dispose();
        }

        /// <summary>
        /// Método que seleciona o PV a partir do Comando Padrao
        /// </summary>
        /// <param name="codigoPedidoVenda"></param>
        public override void Carregar(int codigoPedidoVenda)
        {
            // Sends six positional arguments: five nulls and then the order code. The picking flag
            // used by the private Carregar is whatever a previous Carregar(int, int) call or
            // InicializaVariaveis left on this instance.
            DataSet dsDados = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                                                       MinValueToNull(new object[] { null, null, null, null, null, codigoPedidoVenda }));
            
            // The result must have the table layout the private Carregar indexes: at least eight
            // tables, with the header row in table 0.
            Carregar(dsDados);
        }

        /// <summary>
        /// Método que recupera os dados dos históricos de um Orçamento
        /// </summary>
        /// <param name="codigoPedidoVenda"></param>
        /// <param name="codigoVersao"></param>
        public void CarregarHistorico(int codigoPedidoVenda,int codigoVersao)
        {
            // The history procedure receives the order code and the version. Its result goes
            // through the same private Carregar, so it must return the same table layout as the
            // select procedure.
            DataSet dsDados = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_historico_seleciona,
                                                       MinValueToNull(new object[] { codigoPedidoVenda, codigoVersao }));

            Carregar(dsDados);
        }

        /// <summary>
        /// Método que carrega o PV informando o tipo de consulta específica
        /// </summary>
        /// <param name="codigoPedidoVenda"></param>
        /// <param name="parametro"></param>
        public void Carregar(int codigoPedidoVenda, int parametro)
        {
            // The flag stays set after this call, so later Carregar(int) calls on the same
            // instance use the same product source.
            v_consulta_especifica_picking = parametro;
            DataSet dsDados = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                                                       MinValueToNull(new object[] { null, null, null, null, null, codigoPedidoVenda }));

            Carregar(dsDados);
        }

        /// <summary>
        /// Método que carrega um Pedido de Venda com ajuste de PCP
        /// </summary>
        /// <param name="codigoPedidoVenda"></param>
        public void CarregarAjustado(int codigoPedidoVenda)
        {
            // The PCP-adjusted select takes only the order code and feeds the same private loader.
            DataSet dsDados = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_ajustado,
                                                       MinValueToNull(new object[] { codigoPedidoVenda }));

            Carregar(dsDados);
        }


        public DataTable carregarDisponibilidades(int codigoPedido)
        {
            // Returns only the first table of the expedition report result; any other tables are
            // discarded.
            return  SqlHelper.ExecuteDataset(v_connectionstring, "pr_segmento_autopeca_relatorio_expedicao",
                                                       MinValueToNull(new object[] { codigoPedido })).Tables[0];
        }
        /// <summary>
        /// Each Pesquisar overload sends the same 23-element positional array to
        /// c_pr_seleciona_paginada; they differ only in which slots they fill. Slot 7 is null and
        /// slot 10 string.Empty in every overload, and pageNumber goes before pageSize. This
        /// overload adds atualizaStatus and leaves the budget flag false, the situation null and
        /// the delivery dates DateTime.MinValue.
        /// </summary>
        public DataSet Pesquisar(int codigoCliente, string codigoOrdemCompraCliente, string codigoProposta, int codigoExecutivoConta, clsPedidoVenda.eStatusPedidoVenda statusPedidoVenda, int codigoCategoriaProduto, int codigoPedidoVendaPesq, DateTime dataInclusao, DateTime dataInclusaoFinal, bool atualizaStatus, int pageSize, int pageNumber, string strSortExpression)
        {
            // The status enum is sent as its int value through Convert.ToInt32.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                                            MinValueToNull(new object[] { 
                                                                        codigoCliente,
                                                                        codigoOrdemCompraCliente,
                                                                        codigoProposta,
                                                                        codigoExecutivoConta,
                                                                        Convert.ToInt32(statusPedidoVenda),
                                                                        codigoCategoriaProduto,
                                                                        codigoPedidoVendaPesq, 
                                                                        null,
                                                                        dataInclusao,
                                                                        dataInclusaoFinal,
                                                                        string.Empty,
                                                                        int.MinValue,
                                                                        int.MinValue,
                                                                        int.MinValue,
                                                                        int.MinValue,
                                                                        atualizaStatus,
                                                                        false,
                                                                        null,
                                                                        DateTime.MinValue,
                                                                        DateTime.MinValue,
                                                                        pageNumber,
                                                                        pageSize,
                                                                        strSortExpression
                                            }));
        }

        /// <summary>
        /// Efetua a pesquisa dos Pedidos de vendas
        /// </summary>
        /// <param name="codigoCliente">Código do Cliente</param>
        /// <param name="codigoOrdemCompraCliente">N° ordem de Compra do Cliente</param>
        /// <param name="codigoProposta">Código da proposta</param>
        /// <param name="codigoExecutivoConta">Código do Executivo da Conta</param>
        /// <param name="statusPedidoVenda">Flag de Status do pedido de venda</param>
        /// <param name="codigoCategoriaProduto">Código da Categoria do Produto</param>
        /// <param name="codigoPedidoVendaPesq">Código do Pedido de Venda da pesquisa</param>
        /// <param name="dataInclusao">Data Inicial do Cadastro</param>
        /// <param name="dataInclusaoFinal">Data Final do Cadastro</param>
        /// <param name="atualizaStatus">Flag para marcar se deve atualizar o status do Pedido de Venda para Somente Leitura</param>
        /// <param name="flagOrcamento">Flag que informa que o pedido de venda é um orçamento</param>
        /// <param name="indSituacao">Status do orçamento</param>
        /// <param name="dataInicialEntrega">Data inicial da entrega</param>
        /// <param name="dataFinalEntrega">Data final da esntrega</param>
        /// <param name="pageSize">Tamanho da página do dataset</param>
        /// <param name="pageNumber">Número da página atual</param>
        /// <param name="strSortExpression">Campo de ordenação do Pedido de Venda</param>
        /// <returns></returns>
        public DataSet Pesquisar(int codigoCliente, string codigoOrdemCompraCliente, string codigoProposta, int codigoExecutivoConta, clsPedidoVenda.eStatusPedidoVenda statusPedidoVenda, int codigoCategoriaProduto, int codigoPedidoVendaPesq, DateTime dataInclusao, DateTime dataInclusaoFinal, bool atualizaStatus, bool flagOrcamento, int indSituacao, DateTime dataInicialEntrega, DateTime dataFinalEntrega, int pageSize, int pageNumber, string strSortExpression)
        {
            // Fills the budget flag, situation and delivery-date slots that the shorter overload
            // leaves at false, null and DateTime.MinValue.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                                            MinValueToNull(new object[] { 
                                                                        codigoCliente,
                                                                        codigoOrdemCompraCliente,
                                                                        codigoProposta,
                                                                        codigoExecutivoConta,
                                                                        Convert.ToInt32(statusPedidoVenda),
                                                                        codigoCategoriaProduto,
                                                                        codigoPedidoVendaPesq, 
                                                                        null,
                                                                        dataInclusao,
                                                                        dataInclusaoFinal,
                                                                        string.Empty,
                                                                        int.MinValue,
                                                                        int.MinValue,
                                                                        int.MinValue,
                                                                        int.MinValue,
                                                                        atualizaStatus,
                                                                        flagOrcamento,
                                                                        indSituacao,
                                                                        dataInicialEntrega,
                                                                        dataFinalEntrega,
                                                                        pageNumber,
                                                                        pageSize,
                                                                        strSortExpression
                                            }));
        }

        /// <summary>
        /// Efetua a pesquisa dos Pedidos de vendas
        /// </summary>
        /// <param name="codigoCliente">Código do Cliente</param>
        /// <param name="codigoOrdemCompraCliente">N° ordem de Compra do Cliente</param>
        /// <param name="codigoProposta">Código da proposta</param>
        /// <param name="codigoExecutivoConta">Código do Executivo da Conta</param>
        /// <param name="statusPedidoVenda">Flag de Status do pedido de venda</param>
        /// <param name="codigoCategoriaProduto">Código da Categoria do Produto</param>
        /// <param name="codigoPedidoVendaPesq">Código do Pedido de Venda da pesquisa</param>
        /// <param name="dataInclusao">Data Inicial do Cadastro</param>
        /// <param name="dataInclusaoFinal">Data Final do Cadastro</param>
        /// <param name="codigoOrcamento">Código do orçamento</param>
        /// <param name="codigoOrdemServico">Código da ordem de servico</param>
        /// <param name="atualizaStatus">Flag para marcar se deve atualizar o status do Pedido de Venda para Somente Leitura</param>
        /// <param name="dataEntregaInicial">Data inicial da entrega</param>
        /// <param name="dataEntregaFinal">Data final da entrega</param>
        /// <param name="pageSize">Tamanho da página do dataset</param>
        /// <param name="pageNumber">Número da página atual</param>
        /// <param name="strSortExpression">Campo de ordenação do Pedido de Venda</param>
        /// <returns></returns>
        public DataSet Pesquisar(int codigoCliente, string codigoOrdemCompraCliente, string codigoProposta, int codigoExecutivoConta, clsPedidoVenda.eStatusPedidoVenda statusPedidoVenda, int codigoCategoriaProduto, int codigoPedidoVendaPesq, DateTime dataInclusao, DateTime dataInclusaoFinal, int codigoOrcamento, int codigoOrdemServico, bool atualizaStatus, DateTime dataEntregaInicial, DateTime dataEntregaFinal, int pageSize, int pageNumber, string strSortExpression)
        {
            // Places the budget code in slot 12 and the service-order code in slot 13. Supplier
            // and order type stay int.MinValue, and the budget flag and situation stay false and
            // null.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                                            MinValueToNull(new object[] { 
                                                                        codigoCliente,
                                                                        codigoOrdemCompraCliente,
                                                                        codigoProposta,
                                                                        codigoExecutivoConta,
                                                                        Convert.ToInt32(statusPedidoVenda),
                                                                        codigoCategoriaProduto,
                                                                        codigoPedidoVendaPesq, 
                                                                        null,
                                                                        dataInclusao,
                                                                        dataInclusaoFinal,
                                                                        string.Empty,
                                                                        int.MinValue,
                                                                        codigoOrcamento,
                                                                        codigoOrdemServico,
                                                                        int.MinValue,
                                                                        atualizaStatus,
                                                                        false,
                                                                        null,
                                                                        dataEntregaInicial,
                                                                        dataEntregaFinal,
                                                                        pageNumber,
                                                                        pageSize,
                                                                        strSortExpression
                                            }));
        }

        /// <summary>
        /// Efetua a pesquisa dos Pedidos de vendas
        /// </summary>
        /// <param name="codigoCliente">Código do Cliente</param>
        /// <param name="codigoOrdemCompraCliente">N° ordem de Compra do Cliente</param>
        /// <param name="codigoProposta">Código da proposta</param>
        /// <param name="codigoExecutivoConta">Código do Executivo da Conta</param>
        /// <param name="statusPedidoVenda">Flag de Status do pedido de venda</param>
        /// <param name="codigoCategoriaProduto">Código da Categoria do Produto</param>
        /// <param name="codigoPedidoVendaPesq">Código do Pedido de Venda da pesquisa</param>
        /// <param name="dataInclusao">Data Inicial do Cadastro</param>
        /// <param name="dataInclusaoFinal">Data Final do Cadastro</param>
        /// <param name="codigoFornecedor">Código do Fornecedor</param>
        /// <param name="codigoOrdemServico">Código da ordem de servico</param>
        /// <param name="ind_tipo_pedido_venda">Tipo do pedido de venda</param>
        /// <param name="codigoOrcamento">Código do orçameno</param>
        /// <param name="pageSize">Tamanho da página do dataset</param>
        /// <param name="pageNumber">Número da página atual</param>
        /// <param name="strSortExpression">Campo de ordenação do Pedido de Venda</param>
        /// <returns></returns>
        public DataSet Pesquisar(int codigoCliente, string codigoOrdemCompraCliente, string codigoProposta, int codigoExecutivoConta, clsPedidoVenda.eStatusPedidoVenda statusPedidoVenda, int codigoCategoriaProduto, int codigoPedidoVendaPesq, DateTime dataInclusao, DateTime dataInclusaoFinal, int codigoFornecedor, int codigoOrdemServico, int ind_tipo_pedido_venda, int codigoOrcamento, int pageSize, int pageNumber, string strSortExpression)
        {
            // This overload sends the same 23 arguments as the others, passing false for
            // atualizaStatus and the budget flag, and no situation or delivery dates.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                                            MinValueToNull(new object[] { 
                                                                        codigoCliente,
                                                                        codigoOrdemCompraCliente,
                                                                        codigoProposta,
                                                                        codigoExecutivoConta,
                                                                        Convert.ToInt32(statusPedidoVenda),
                                                                        codigoCategoriaProduto,
                                                                        codigoPedidoVendaPesq, 
                                                                        null,
                                                                        dataInclusao,
                                                                        dataInclusaoFinal,
                                                                        string.Empty,
                                                                        codigoFornecedor,
                                                                        codigoOrcamento,
                                                                        codigoOrdemServico,
                                                                        ind_tipo_pedido_venda,
                                                                        false,
                                                                        false,
                                                                        null,
                                                                        DateTime.MinValue,
                                                                        DateTime.MinValue,
                                                                        pageNumber,
                                                                        pageSize,
                                                                        strSortExpression
                                            }));
        }

        /// <summary>
        /// Unlike the overload that takes atualizaStatus, this one sends false for it. Supplier,
        /// budget, service order, order type and the delivery dates stay at their empty values.
        /// </summary>
        public DataSet Pesquisar(int codigoCliente, string codigoOrdemCompraCliente, string codigoProposta, int codigoExecutivoConta, clsPedidoVenda.eStatusPedidoVenda statusPedidoVenda, int codigoCategoriaProduto, int codigoPedidoVendaPesq, DateTime dataInclusao, DateTime dataInclusaoFinal, int pageSize, int pageNumber, string strSortExpression)
        {
            // This overload sends the start and end dates with the same 23 arguments as the
            // others.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                                            MinValueToNull(new object[] { 
                                                                        codigoCliente,
                                                                        codigoOrdemCompraCliente,
                                                                        codigoProposta,
                                                                        codigoExecutivoConta,
                                                                        Convert.ToInt32(statusPedidoVenda),
                                                                        codigoCategoriaProduto,
                                                                        codigoPedidoVendaPesq, 
                                                                        null,
                                                                        dataInclusao,
                                                                        dataInclusaoFinal,
                                                                        string.Empty,
                                                                        int.MinValue,
                                                                        int.MinValue,
                                                                        int.MinValue,
                                                                        int.MinValue,
                                                                        false,
                                                                        false,
                                                                        null,
                                                                        DateTime.MinValue,
                                                                        DateTime.MinValue,
                                                                        pageNumber,
                                                                        pageSize,
                                                                        strSortExpression
                                            }));
        }

        /// <summary>
        /// Called by the private Carregar for every product row taken from table 1 or table 4.
        /// </summary>
        protected virtual lormero.Negocio.Interfaces.IclsPedidoVendaProduto newClsPedidoVendaProduto(DataRow dr)
        {
            return new clsPedidoVendaProduto(dr);
        }

        #endregion

        #region Novas

        /// <summary>
        /// Método que gera as necessidades de compra a partir de um código de Pedido de Venda
        /// </summary>
        /// <param name="codigoPedidoVenda"></param>
        public void GeraNecessidadeCompra(int codigoPedidoVenda)
        {
            // Runs the purchase-needs procedure with only the order code and returns nothing.
            // There is no catch here, so a database error propagates to the caller.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_segmento_tinta_pedido_venda_gera_necessidade_compra, MinValueToNull(new object[] { codigoPedidoVenda }));
        }

        public int verificaPedidoNumerario(int codigoPedidoVenda)
        {
            // Reads column retorno from the first row of the first table. An empty result throws
            // IndexOutOfRangeException at Rows[0].
            DataSet dsg = SqlHelper.ExecuteDataset(v_connectionstring, "pr_verifica_pedido_numerario",MinValueToNull(new object[] { codigoPedidoVenda }));
            return CarregaDataRowInt(dsg.Tables[0].Rows[0], "retorno");
        }

        public void AtualizaPreFaturamento(int codigoPedidoVenda, bool fgPreFaturamento, int codigoUsuario)
        {
            // Sends the order code, the pre-billing flag and the user code, in that positional
            // order, to the pre-billing procedure. Nothing is returned.
            SqlHelper.ExecuteNonQuery(v_connectionstring, "pr_segmento_terceirista_pedido_venda_atualiza_pre_faturamento", MinValueToNull(new object[] { codigoPedidoVenda, fgPreFaturamento, codigoUsuario }));
        }

        #endregion

    }
}
