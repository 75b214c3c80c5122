/*
 * Holds one auto-parts product record on top of the general product class and moves it between
 * stored procedures and XML. Carregar runs a selection procedure, hands the first row to
 * CarregarDados for the scalar fields and fills the child collections and tables from the other
 * result sets; CarregarDesenvolvimento does the same from a data set the caller supplies. GerarXml
 * writes the same state back out as a dado_produto element with nested client, kit, supplier,
 * quality, formula, specification and box elements. The search methods only pass filters to
 * procedures and return raw tables. Unset fields hold int.MinValue, decimal.MinValue,
 * DateTime.MinValue or an empty string, and every procedure argument goes through
 * clsBase.MinValueToNull.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using System.IO;

using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Autopeca
{
	/// <summary>
	/// For binary serialization of an instance to succeed, every field type must be serializable,
	/// including the child classes held in the dictionaries and whatever the base class declares.
	/// </summary>
	[Serializable()]
	public class clsProduto : lormero.Negocio.clsProduto, IclsProduto
	{
		/// <summary>
		/// Used only by SelecionaImagemProduto; it is a private constant, so subclasses cannot swap
		/// the image procedure the way they can swap the protected procedure fields.
		/// </summary>
		private const string c_pr_produto_seleciona_imagem = "pr_segmento_autopeca_produto_seleciona_imagem";
		private string v_nr_codigo_produto;		
		private string v_ds_produto;	
		/// <summary>
		/// Box rows supplied through the Logistica property. When it is non-null with at least one
		/// row, GerarXml writes these rows as caixa_embalagem elements and ignores the base list
		/// v_nr_cd_embalagem_caixa.
		/// </summary>
		protected DataTable v_dt_logistica;
		private string v_cd_codigo_barras;
		private decimal v_vlr_preco_custo;
		private decimal v_vlr_markup;
		private decimal v_vlr_preco_venda;
		private decimal v_vlr_preco_venda_tabela;
		private decimal v_vlr_peso_especifico;
		private int v_cd_unidade_medida;
		/// <summary>
		/// Filled only by CarregarDados or CarregarDesenvolvimento and exposed through a getter
		/// with no setter, so callers cannot set it before saving.
		/// </summary>
		protected int v_cd_projeto_solicitacao;
		protected int v_cd_projeto_solicitacao_briefing;
		private int v_cd_origem_mercadoria;
		private int v_cd_ncm;
		protected string v_ds_ncm;
		private int v_cd_tipo_de_producao;
		private string v_ds_tipo_de_producao;
		/// <summary>
		/// Kept as a decimal although the name reads like a number; CarregarDesenvolvimento loads
		/// it twice from the same column, so both loads give the same value.
		/// </summary>
		private decimal v_nr_produto_reciclado;
		private bool v_fg_estufar;
		private string v_ds_cor;
		private int v_nr_cavidades;
		private decimal v_nr_estoque_minimo;
		private decimal v_nr_estoque_maximo;
		private string v_nr_molde;
		private string v_ds_arq_imagem;
		private int v_cd_icms_origem_mercadoria;
		private string v_ds_icms_origem_mercadoria;
		private int v_cd_projeto_desenvolvimento;
		private int v_cd_produto;
		private DateTime v_dt_desenvolvimento;
		private int v_cd_cliente_pesq;
		private string v_ds_cliente_pesq;
		protected string v_nr_codigo_projeto_solicitacao;
		/// <summary>
		/// Each of these dictionaries is keyed 0, 1, 2 and so on in the order its rows arrive from
		/// the loading methods. GerarXml writes the entries in the dictionary's enumeration order.
		/// </summary>
		private System.Collections.Generic.Dictionary<int, clsProdutoCliente> v_produto_cliente;
		private System.Collections.Generic.Dictionary<int, clsQualidadeItem> v_qualidade_item;
		private System.Collections.Generic.Dictionary<int, clsDesenvolvimentoProjetoFormulaIngrediente> v_desenvolvimento_projeto_formula_ingrediente;
		private System.Collections.Generic.Dictionary<int, clsDesenvolvimentoProjetoFormulaMaquina> v_desenvolvimento_projeto_formula_maquina;
		private System.Collections.Generic.Dictionary<int, clsProdutoKit> v_produto_kit;
		protected decimal v_nr_peso_produto_bruto;
		protected decimal v_nr_peso_produto;
		protected int v_cd_produto_grupo;
		protected int v_cd_dominio_categoria_produto;
		protected string v_ds_dominio_categoria_produto;
		/// <summary>
		/// Created only in the parameterless constructor, not in InicializaVariaveis. GerarXml
		/// reads its Rows without a null check. After Carregar it points at the same DataTable
		/// object as v_dt_fornecedor.
		/// </summary>
		protected DataTable v_dt_arq_fornecedores;
		protected string v_ds_maquinas_producao;
		/// <summary>
		/// Distinct from v_nr_cavidades: this one is the cd_cavidades_ativas column behind the
		/// Cavidades property, while v_nr_cavidades is nr_cavidades_peca behind CavidadesPeca.
		/// </summary>
		protected int v_cavidades_ativas;
		/// <summary>
		/// Not set by InicializaVariaveis. CarregarDados assigns it from tipo_produto and then
		/// again from fg_produto_kit, so the second value is the one kept. GerarXml writes it as
		/// the fg_produto_kit attribute.
		/// </summary>
		private bool v_tipo_produto;
		private System.Collections.Generic.Dictionary<int, clsClienteProduto> v_cliente_produto;
		protected int v_cd_inventario;
		protected string v_ds_enderecamento;
		private string v_ds_observacao;
		private bool v_fg_existe_diretorio;
		private bool v_fg_insumo_interno;
		private bool v_fg_disponivel_site;
		protected decimal v_nr_cubagem_comprimento;
		protected decimal v_nr_cubagem_largura;
		protected decimal v_nr_cubagem_altura;
		protected decimal v_vlr_preco_venda_dolar;
		private decimal v_vlr_preco_venda_euro;
		private int v_cd_tipo_produto;
		private string v_ds_tipo_produto;
		private int v_nr_quantidade_maxima_producao;
		/// <summary>
		/// Rows are expected to carry cd_especificacao_tecnica and cd_sub_especificacao_tecnica;
		/// GerarXml skips rows whose code is int.MinValue.
		/// </summary>
		private DataTable v_dt_especificacao_tecnica;
		protected int v_cd_operacao_fiscal_padrao_nao_contribuinte_outra_uf;
		protected int v_cd_categoria_produto;
		/// <summary>
		/// Exposed as NomeArquivoImagem and written as ds_caminho_arquivo, separately from
		/// v_ds_arq_imagem, which ArquivoImagem exposes and which is written as ds_arq_imagem.
		/// </summary>
		protected string v_ds_caminho_arquivo;
		protected int v_ind_tipo;

		#region Propriedades
		/// <summary>
		/// Integer product-type code, written as cd_tipo_produto. It is separate from the boolean
		/// TipoProduto.
		/// </summary>
		public int CodigoTipoProduto
		{
			get { return v_cd_tipo_produto; }
			set { v_cd_tipo_produto = value; }
		}
		/// <summary>
		/// Read-only; only CarregarDados sets the description, from ds_tipo_produto.
		/// </summary>
		public string DescricaoTipoProduto
		{
			get { return v_ds_tipo_produto; }
		}
		public decimal PesoProdutoLiquido
		{
			get { return v_nr_peso_produto; }
			set { v_nr_peso_produto = value; }
		}
		public decimal PesoProdutoBruto
		{
			get { return v_nr_peso_produto_bruto; }
			set { v_nr_peso_produto_bruto = value; }
		}
		public int CodigoProduto
		{
			get { return this.v_cd_produto; }
			set { this.v_cd_produto = value; }
		}
		
		public System.Collections.Generic.Dictionary<int, clsQualidadeItem> QualidadeItem
		{
			get { return this.v_qualidade_item; }
			set { this.v_qualidade_item = value; }
		}
		public System.Collections.Generic.Dictionary<int, clsProdutoCliente> ProdutoCliente
		{
			get { return this.v_produto_cliente; }
			set { this.v_produto_cliente = value; }
		}
		public System.Collections.Generic.Dictionary<int, clsProdutoKit> ProdutoKit
		{
			get { return this.v_produto_kit; }
			set { this.v_produto_kit = value; }
		}
		public int CodClientePesq
		{
			get { return this.v_cd_cliente_pesq; }
			set { this.v_cd_cliente_pesq = value; }
		}
		public string DescClientePesq
		{
			get { return this.v_ds_cliente_pesq; }
			set { this.v_ds_cliente_pesq = value; }
		}
		/// <summary>
		/// Assigning a table with rows here makes GerarXml take its boxes from this table instead
		/// of the base box list.
		/// </summary>
		public DataTable Logistica
		{
			get { return this.v_dt_logistica; }
			set { this.v_dt_logistica = value; }
		}
		public string NumeroCodigoProduto
		{
			get { return this.v_nr_codigo_produto; }
			set { this.v_nr_codigo_produto = value; }
		}
		public string DescricaoProduto
		{
			get { return this.v_ds_produto; }
			set { this.v_ds_produto = value; }
		}
		public int CodigoNcm
		{
			get { return this.v_cd_ncm; }
			set { this.v_cd_ncm = value; }
		}
		public string DescricaoNcm
		{
			get { return this.v_ds_ncm; }
			set { this.v_ds_ncm = value; }
		}
		public string ArquivoImagem
		{
			get { return this.v_ds_arq_imagem; }
			set { this.v_ds_arq_imagem = value; }
		}
		public string CodigoBarras
		{
			get { return this.v_cd_codigo_barras; }
			set { this.v_cd_codigo_barras = value; }
		}
		public decimal PrecoCusto
		{
			get { return this.v_vlr_preco_custo; }
			set { this.v_vlr_preco_custo = value; }
		}
		public decimal PrecoVenda
		{
			get { return this.v_vlr_preco_venda; }
			set { this.v_vlr_preco_venda = value; }
		}
		public decimal PrecoVendaTabela
		{
			get { return this.v_vlr_preco_venda_tabela; }
			set { this.v_vlr_preco_venda_tabela = value; }
		}
		public decimal Markup
		{
			get { return this.v_vlr_markup; }
			set { this.v_vlr_markup = value; }
		}
		public string Cor
		{
			get { return this.v_ds_cor; }
			set { this.v_ds_cor = value; }
		}
		public int CodigoIcmsOrigemMercadoria
		{
			get { return this.v_cd_icms_origem_mercadoria; }
			set { this.v_cd_icms_origem_mercadoria = value; }
		}
		public string DescricaoIcmsOrigemMercadoria
		{
			get { return this.v_ds_icms_origem_mercadoria; }
			set { this.v_ds_icms_origem_mercadoria = value; }
		}
		/// <summary>
		/// UnidadeMedida and CodigoUnidadeMedida read and write the same field, so setting either
		/// one changes both.
		/// </summary>
		public int UnidadeMedida
		{
			get { return v_cd_unidade_medida; }
			set { v_cd_unidade_medida = value; }
		}
		public decimal NumeroEstoqueMinimo
		{
			get { return this.v_nr_estoque_minimo; }
			set { this.v_nr_estoque_minimo = value; }
		}
		public decimal NumeroEstoqueMaximo
		{
			get { return this.v_nr_estoque_maximo; }
			set { this.v_nr_estoque_maximo = value; }
		}
		public decimal PesoEspecifico
		{
			get { return this.v_vlr_peso_especifico; }
			set { this.v_vlr_peso_especifico = value; }
		}
		public int CavidadesPeca
		{
			get { return this.v_nr_cavidades; }
			set { this.v_nr_cavidades = value; }
		}
		public string NumeroMolde
		{
			get { return this.v_nr_molde; }
			set { this.v_nr_molde = value; }
		}
		public int TipoProducao
		{
			get { return this.v_cd_tipo_de_producao; }
			set { this.v_cd_tipo_de_producao = value; }
		}
		public string DescricaoTipoProducao
		{
			get { return this.v_ds_tipo_de_producao; }
			set { this.v_ds_tipo_de_producao = value; }
		}
		public decimal ProdutoReciclado
		{
			get { return this.v_nr_produto_reciclado; }
			set { this.v_nr_produto_reciclado = value; }
		}
		public bool Estufar
		{
			get { return this.v_fg_estufar; }
			set { this.v_fg_estufar = value; }
		}
		/// <summary>
		/// Backed by a base-class field that InicializaVariaveis sets to true, so a new product
		/// counts as active until loading or the caller says otherwise.
		/// </summary>
		public bool Ativo
		{
			get { return this.v_fg_ativo; }
			set { this.v_fg_ativo = value; }
		}
		public int CodigoUnidadeMedida
		{
			get { return this.v_cd_unidade_medida; }
			set { this.v_cd_unidade_medida = value; }
		}
		public string DescricaoUnidadeMedida
		{
			get { return this.v_ds_unidade_medida; }
			set { this.v_ds_unidade_medida = value; }
		}
		/// <summary>
		/// Read-only; filled from nr_codigo_projeto_solicitacao by either loading method.
		/// </summary>
		public string CodigoNumeroProjetoSolicitacao
		{
			get { return v_nr_codigo_projeto_solicitacao; }
		}
		public System.Collections.Generic.Dictionary<int, clsDesenvolvimentoProjetoFormulaMaquina> DesenvolvimentoProjetoFormulaMaquina
		{
			get { return this.v_desenvolvimento_projeto_formula_maquina; }
			set { this.v_desenvolvimento_projeto_formula_maquina = value; }
		}
		public System.Collections.Generic.Dictionary<int, clsDesenvolvimentoProjetoFormulaIngrediente> DesenvolvimentoProjetoFormulaIngrediente
		{
			get { return this.v_desenvolvimento_projeto_formula_ingrediente; }
			set { this.v_desenvolvimento_projeto_formula_ingrediente = value; }
		}
		/// <summary>
		/// Read-only; it is written into no XML attribute, so it flows only from the database into
		/// the object.
		/// </summary>
		public int CodigoProjetoSolicitacao
		{
			get { return v_cd_projeto_solicitacao; }
		}
		/// <summary>
		/// Read-only, like CodigoProjetoSolicitacao, and also left out of the generated XML.
		/// </summary>
		public int CodigoProjetoSolicitacaoBriefing
		{
			get { return v_cd_projeto_solicitacao_briefing; }
		}
		public int CodigoProjetoDesenvolvimento
		{
			get { return v_cd_projeto_desenvolvimento; }
			set { v_cd_projeto_desenvolvimento = value; }
		}
		public string DescCategoriaProduto
		{
			get { return this.v_ds_dominio_categoria_produto; }
			set { this.v_ds_dominio_categoria_produto = value; }
		}
		/// <summary>
		/// Backed by the cd_dominio_categoria_produto column; CodigoCategoriaProduto further down
		/// is a separate field written as cd_categoria_produto.
		/// </summary>
		public int CategoriaProduto
		{
			get { return this.v_cd_dominio_categoria_produto; }
			set { this.v_cd_dominio_categoria_produto = value; }
		}
		public int GrupoProduto
		{
			get { return this.v_cd_produto_grupo; }
			set { this.v_cd_produto_grupo = value; }
		}
		public DataTable ArquivosFornecedores
		{
			get { return this.v_dt_arq_fornecedores; }
			set { this.v_dt_arq_fornecedores = value; }
		}
		public DateTime DataDesenvolvimento
		{
			get { return this.v_dt_desenvolvimento; }
			set { this.v_dt_desenvolvimento = value; }
		}
		public string MaquinasProducao
		{
			get { return this.v_ds_maquinas_producao; }
			set { this.v_ds_maquinas_producao = value; }
		}
		/// <summary>
		/// Reads the active-cavities field, not the one behind CavidadesPeca.
		/// </summary>
		public int Cavidades
		{
			get { return this.v_cavidades_ativas; }
			set { this.v_cavidades_ativas = value; }
		}
		/// <summary>
		/// Boolean kit marker; GerarXml writes it as fg_produto_kit.
		/// </summary>
		public bool TipoProduto
		{
			get { return this.v_tipo_produto; }
			set { this.v_tipo_produto = value; }
		}
		public System.Collections.Generic.Dictionary<int, clsClienteProduto> ClienteProduto
		{
			get { return this.v_cliente_produto; }
			set { this.v_cliente_produto = value; }
		}
		/// <summary>
		/// Backed by a base-class field that both loading methods fill from vlr_custo_total.
		/// </summary>
		public decimal CustoTotal
		{
			get { return v_vlr_custo_total; }
			set { v_vlr_custo_total = value; }
		}
		public int CodigoInventario
		{
			get { return this.v_cd_inventario; }
			set { this.v_cd_inventario = value; }
		}
		public string Observacoes
		{
			get { return this.v_ds_observacao; }
			set { this.v_ds_observacao = value; }
		}
		public string LocalizacaoEstoque
		{
			get { return this.v_ds_enderecamento; }
			set { this.v_ds_enderecamento = value; }
		}
		public bool ExisteDiretorio
		{
			get { return this.v_fg_existe_diretorio; }
			set { this.v_fg_existe_diretorio = value; }
		}
		public bool InsumoInterno
		{
			get { return this.v_fg_insumo_interno; }
			set { this.v_fg_insumo_interno = value; }
		}
		public bool DisponivelSite
		{
			get { return this.v_fg_disponivel_site; }
			set { this.v_fg_disponivel_site = value; }
		}
		public decimal NumeroCubagemComprimento
		{
			get { return this.v_nr_cubagem_comprimento; }
			set { this.v_nr_cubagem_comprimento = value; }
		}
		public decimal NumeroCubagemLargura
		{
			get { return this.v_nr_cubagem_largura; }
			set { this.v_nr_cubagem_largura = value; }
		}
		public decimal NumeroCubagemAltura
		{
			get { return this.v_nr_cubagem_altura; }
			set { this.v_nr_cubagem_altura = value; }
		}
		public decimal ValorVendaEuro
		{
			get { return this.v_vlr_preco_venda_euro; }
			set { this.v_vlr_preco_venda_euro = value; }
		}
		public decimal ValorVendaDolar
		{
			get { return this.v_vlr_preco_venda_dolar; }
			set { this.v_vlr_preco_venda_dolar = value; }
		}
		public DataTable EspecificacaoTecnica
		{
			get { return v_dt_especificacao_tecnica; }
			set { v_dt_especificacao_tecnica = value; }
		}
		/// <summary>
		/// The field behind this property is also written as
		/// cd_operacao_fiscal_padrao_nao_contribuinte_outra_uf.
		/// </summary>
		public int OperacaoFiscalNaoContribuinteOutraUF
		{
			get { return v_cd_operacao_fiscal_padrao_nao_contribuinte_outra_uf; }
			set { v_cd_operacao_fiscal_padrao_nao_contribuinte_outra_uf = value; }
		}
		/// <summary>
		/// Despite the name, it returns the ds_caminho_arquivo path field rather than the
		/// ds_arq_imagem image name.
		/// </summary>
		public string NomeArquivoImagem
		{
			get { return v_ds_caminho_arquivo; }
			set { v_ds_caminho_arquivo = value; }
		}
		public int CodigoCategoriaProduto
		{
			get { return this.v_cd_categoria_produto; }
			set { this.v_cd_categoria_produto = value; }
		}
		/// <summary>
		/// Backed by a base-class field that this class neither loads nor writes to XML.
		/// </summary>
		public bool GeraCreditoBonificacao
		{
			get { return this.v_fg_gera_credito_bonificacao; }
			set { this.v_fg_gera_credito_bonificacao = value; }
		}
		public int QuantidadeMaximaProducao
		{
			get { return v_nr_quantidade_maxima_producao; }
			set { v_nr_quantidade_maxima_producao = value; }
		}
		/// <summary>
		/// Loaded only when the source row has an ind_tipo column; otherwise it stays int.MinValue
		/// from InicializaVariaveis.
		/// </summary>
		public int Ind_Tipo
		{
			get { return v_ind_tipo; }
			set { v_ind_tipo = value; }
		}
		#endregion
		#region Stored Procedures
		/// <summary>
		/// Declares its own c_pr_exclui, which hides the base member of the same name. Excluir uses
		/// this supplier-file procedure, and the constructor sets the product deletion procedure
		/// through base.c_pr_exclui.
		/// </summary>
		protected string c_pr_exclui = "pr_materia_prima_arquivo_fornecedor_exclui";
		protected string c_pr_seleciona_arquivos = "pr_materia_prima_arquivo_fornecedor_seleciona";
		/// <summary>
		/// Shared by both PesquisarMultiplo overloads, which pass their arguments by position.
		/// </summary>
		protected string c_pr_seleciona_multiplo_paginada = "pr_segmento_cosmetico_produto_multiplo_seleciona_paginada";
		/// <summary>
		/// Takes no arguments; PesquisarCaixas calls it with an empty argument array.
		/// </summary>
		protected string c_pr_seleciona_tipo_caixa = "pr_segmento_terceirista_tipo_caixa_seleciona";
		/// <summary>
		/// Takes a single product code; PesquisarCaixasProduto uses it.
		/// </summary>
		protected string c_pr_seleciona_tipo_caixa_produto = "pr_segmento_terceirista_tipo_caixa_produto_seleciona";
		#endregion	
		#region Construtor
		/// <summary>
		/// Creates the supplier-file table first, because GerarXml reads its Rows unconditionally.
		/// It then points the base procedure fields at the auto-parts procedures and resets every
		/// field to its unset marker.
		/// </summary>
		public clsProduto () : base()
		{
			this.v_dt_arq_fornecedores = new DataTable( );
			// Stored Procedures
			this.c_pr_inclui = "pr_segmento_autopeca_produto_inclui";
			this.c_pr_altera = "pr_segmento_autopeca_produto_altera";
			this.c_pr_seleciona = "pr_segmento_autopeca_produto_seleciona";
			this.c_pr_seleciona_paginada = "pr_segmento_autopeca_produto_seleciona_paginada";
			// The base qualifier is needed here because a bare c_pr_exclui would refer to this
			// class's own supplier-file field declared above.
			base.c_pr_exclui = "pr_segmento_autopeca_produto_exclui";
			// Inicializa Variáveis
			this.InicializaVariaveis ();
		}
		/// <summary>
		/// Builds a product from one row without touching the database. Unlike the parameterless
		/// constructor, it does not assign the auto-parts procedure names and does not create
		/// v_dt_arq_fornecedores.
		/// </summary>
		public clsProduto (DataRow dr) : base()
		{
			this.InicializaVariaveis ();
			this.CarregarDados (dr);
		}
		/// <summary>
		/// Gives every field its unset marker: int.MinValue and decimal.MinValue for numbers,
		/// DateTime.MinValue for dates, empty strings for text, false for most flags, and new empty
		/// collections. The later MinValueToNull calls rely on these markers. For example, a
		/// product with no cost still holds decimal.MinValue when serialized.
		/// </summary>
		private void InicializaVariaveis ()
		{
			this.v_cd_produto							= int.MinValue;
			this.v_nr_codigo_produto					= string.Empty;	
			this.v_ds_produto							= string.Empty;		
			// The only flag that starts true; every other flag set here starts false.
			this.v_fg_ativo								= true;
			this.v_nr_ordem_interna						= int.MinValue;
			this.v_nr_ordem_logistica					= int.MinValue;
			this.v_cd_codigo_barras						= string.Empty;
			this.v_vlr_preco_custo						= decimal.MinValue;
			this.v_vlr_markup							= decimal.MinValue;
			this.v_vlr_preco_venda						= decimal.MinValue;
			this.v_vlr_preco_venda_tabela				= decimal.MinValue;
			this.v_vlr_peso_especifico					= decimal.MinValue;
			this.v_cd_unidade_medida					= int.MinValue;
			this.v_ds_unidade_medida					= string.Empty;
			this.v_cd_icms_origem_mercadoria			= int.MinValue;
			this.v_ds_icms_origem_mercadoria			= string.Empty;
			this.v_cd_ncm								= int.MinValue;
			this.v_ds_ncm								= string.Empty;
			this.v_cd_tipo_de_producao					= int.MinValue;
			this.v_ds_tipo_de_producao					= string.Empty;
			this.v_nr_produto_reciclado					= decimal.MinValue;
			this.v_fg_estufar							= false;
			this.v_ds_cor								= string.Empty;
			this.v_nr_cavidades							= int.MinValue;
			this.v_nr_estoque_minimo					= decimal.MinValue;
			this.v_nr_estoque_maximo					= decimal.MinValue;
			this.v_nr_molde								= string.Empty;
			// New dictionaries are created here; the loading methods add to them without clearing,
			// so they must exist and be empty before the first load.
			this.v_produto_cliente 						= new System.Collections.Generic.Dictionary<int, clsProdutoCliente>();
			this.v_qualidade_item 						= new System.Collections.Generic.Dictionary<int, clsQualidadeItem>();
			this.v_desenvolvimento_projeto_formula_maquina 		= new System.Collections.Generic.Dictionary<int, clsDesenvolvimentoProjetoFormulaMaquina>();
			this.v_desenvolvimento_projeto_formula_ingrediente 	= new System.Collections.Generic.Dictionary<int, clsDesenvolvimentoProjetoFormulaIngrediente>();
			this.v_produto_kit 							= new System.Collections.Generic.Dictionary<int, clsProdutoKit>();
			this.v_nr_codigo_projeto_solicitacao 		= string.Empty;
			this.v_cd_projeto_desenvolvimento 			= int.MinValue;
			this.v_nr_peso_produto_bruto 				= decimal.MinValue;
			this.v_nr_peso_produto 						= decimal.MinValue;
			this.v_fg_qualidade 						= false;
			this.v_ds_maquinas_producao 				= string.Empty;
			this.v_dt_desenvolvimento 					= DateTime.MinValue;
			this.v_cavidades_ativas 					= int.MinValue;
			this.v_cliente_produto 						= new System.Collections.Generic.Dictionary<int, clsClienteProduto>();
			this.v_vlr_base_calculo_ST 					= decimal.MinValue;
			this.v_vlr_icms_St 							= decimal.MinValue;
			this.v_vlr_custo_total 						= decimal.MinValue;
			this.v_ds_enderecamento 					= string.Empty;
			this.v_ds_observacao 						= string.Empty;
			this.v_fg_existe_diretorio 					= false;
			this.v_fg_insumo_interno 					= false;
			this.v_fg_disponivel_site 					= false;
			this.v_ds_descricao_produto_ingles 			= string.Empty;
			this.v_ds_descricao_produto_espanhol 		= string.Empty;
			this.v_nr_cubagem_altura 					= decimal.MinValue;
			this.v_nr_cubagem_comprimento  				= decimal.MinValue;
			this.v_nr_cubagem_largura 					= decimal.MinValue;
			this.v_vlr_preco_venda_euro 				= decimal.MinValue;    
			this.v_vlr_preco_venda_dolar  				= decimal.MinValue;   
			this.v_cd_tipo_produto 						= int.MinValue;
			this.v_ds_tipo_produto 						= string.Empty;
			this.v_nr_quantidade_maxima_producao 		= int.MinValue;
			// Starts as an empty table rather than null, so a new product passes GerarXml's null
			// check and writes no specification elements.
			this.v_dt_especificacao_tecnica 			= new DataTable();
			this.v_cd_operacao_fiscal_padrao_nao_contribuinte_outra_uf = int.MinValue;
			this.v_cd_operacao_fiscal_exportacao_bonificacao = int.MinValue;
			this.v_cd_operacao_fiscal_exportacao 				= int.MinValue;
			this.v_cd_operacao_fiscal_consignado 				= int.MinValue;
			this.v_cd_operacao_fiscal_consignado_interestadual  = int.MinValue;
			this.v_cd_operacao_fiscal_demonstracao 				= int.MinValue;
			this.v_cd_operacao_fiscal_demonstracao_interestadual = int.MinValue;
			this.v_cd_categoria_produto 						= int.MinValue ;
			this.v_ind_tipo											= int.MinValue ;
		}
		#endregion
		#region Gerar XML
		/// <summary>
		/// Wraps the product element in an xml root and returns the text; the nested element comes
		/// from the public overload below.
		/// </summary>
		protected override string GerarXml ()
		{
			StringWriter stringWriter = new StringWriter ();
			XmlWriter writer = new XmlTextWriter (stringWriter);
			writer.WriteStartElement ( "xml" );
			
			this.GerarXml (writer);
			writer.WriteEndElement ();
			// Closing the writer flushes everything it has buffered into the StringWriter, so
			// ToString on the next line returns the full document.
			writer.Close ();
			return stringWriter.ToString();
		}
		/// <summary>
		/// Writes one dado_produto element. First come the scalar attributes of this class and the
		/// base, then child elements in this order: product clients, kits, suppliers, supplier
		/// files, quality items, formula machines, formula ingredients, technical specifications
		/// and boxes. The element is closed at the end of the method, so all children nest inside
		/// it.
		/// </summary>
		public override void GerarXml (XmlWriter writer)
		{
			writer.WriteStartElement ( "dado_produto" );
			// Each attribute value goes to clsUtil.EscreverAtributo as it stands, unset markers
			// included, so what reaches the XML for an unset field depends on that helper.
			clsUtil.EscreverAtributo ( writer, "cd_produto", this.v_cd_produto);
			clsUtil.EscreverAtributo ( writer, "nr_codigo_produto", this.v_nr_codigo_produto );
			clsUtil.EscreverAtributo ( writer, "ds_produto", this.v_ds_produto );
			clsUtil.EscreverAtributo ( writer, "ds_descricao_produto_espanhol", this.v_ds_descricao_produto_espanhol );
			clsUtil.EscreverAtributo ( writer, "ds_descricao_produto_ingles", this.v_ds_descricao_produto_ingles );
			clsUtil.EscreverAtributo ( writer, "vlr_preco_custo", this.v_vlr_preco_custo );
			clsUtil.EscreverAtributo ( writer, "vlr_preco_venda", this.v_vlr_preco_venda );
			clsUtil.EscreverAtributo ( writer, "vlr_preco_venda_tabela", this.v_vlr_preco_venda_tabela );
			clsUtil.EscreverAtributo ( writer, "fg_ativo", this.v_fg_ativo );
			clsUtil.EscreverAtributo ( writer, "ds_codigo_barra", this.v_cd_codigo_barras );
			clsUtil.EscreverAtributo ( writer, "nr_estoque_minimo", this.v_nr_estoque_minimo );
			clsUtil.EscreverAtributo ( writer, "nr_estoque_maximo", this.v_nr_estoque_maximo );
			clsUtil.EscreverAtributo ( writer, "cd_ncm", this.v_cd_ncm );
			clsUtil.EscreverAtributo ( writer, "nr_peso_especifico", this.v_vlr_peso_especifico );
			clsUtil.EscreverAtributo ( writer, "cd_unidade_medida", this.v_cd_unidade_medida );
			clsUtil.EscreverAtributo ( writer, "cd_icms_origem_mercadoria", this.v_cd_icms_origem_mercadoria );
			clsUtil.EscreverAtributo ( writer, "ds_cor", this.v_ds_cor );
			clsUtil.EscreverAtributo ( writer, "nr_perc_markup", this.v_vlr_markup );
			clsUtil.EscreverAtributo ( writer, "ds_arq_imagem", this.v_ds_arq_imagem );
			clsUtil.EscreverAtributo ( writer, "nr_molde", this.v_nr_molde);
			clsUtil.EscreverAtributo ( writer, "nr_cavidades_peca", this.v_nr_cavidades );
			clsUtil.EscreverAtributo ( writer, "nr_produto_reciclado", this.v_nr_produto_reciclado );
			clsUtil.EscreverAtributo ( writer, "cd_tipo_de_producao", this.v_cd_tipo_de_producao );
			clsUtil.EscreverAtributo ( writer, "fg_estufar", this.v_fg_estufar );
			clsUtil.EscreverAtributo ( writer, "nr_peso_produto_bruto", this.v_nr_peso_produto_bruto );
			clsUtil.EscreverAtributo ( writer, "nr_peso_produto", this.v_nr_peso_produto );
			clsUtil.EscreverAtributo ( writer, "fg_qualidade", this.v_fg_qualidade );
			clsUtil.EscreverAtributo ( writer, "cd_dominio_categoria_produto", this.v_cd_dominio_categoria_produto );
			clsUtil.EscreverAtributo ( writer, "cd_produto_grupo", this.v_cd_produto_grupo );
			clsUtil.EscreverAtributo ( writer, "ds_maquinas_producao",this.v_ds_maquinas_producao );
			clsUtil.EscreverAtributo ( writer, "nr_perc_diferimento", this.v_nr_perc_diferimento );
			clsUtil.EscreverAtributo ( writer, "cd_cavidades_ativas", this.v_cavidades_ativas );
			clsUtil.EscreverAtributo ( writer, "vlr_base_calculo_ST", this.v_vlr_base_calculo_ST );
			clsUtil.EscreverAtributo ( writer, "vlr_icms_St", this.v_vlr_icms_St );
			clsUtil.EscreverAtributo ( writer, "nr_conteudo_imp_enviado", this.cd_conteudo_imp_enviado);
			clsUtil.EscreverAtributo ( writer, "nr_conteudo_imp_atual", this.cd_conteudo_imp_atual);  
			clsUtil.EscreverAtributo ( writer, "nr_fci", this.nr_numero_fci);
			clsUtil.EscreverAtributo ( writer, "vlr_parcela_imp_exterior", this.v_vlr_parcela_imp_exterior);
			clsUtil.EscreverAtributo ( writer, "vlr_custo_total", this.v_vlr_custo_total);
			clsUtil.EscreverAtributo ( writer, "ds_enderecamento   ", this.v_ds_enderecamento);
			clsUtil.EscreverAtributo ( writer, "ds_observacao", this.v_ds_observacao);
			clsUtil.EscreverAtributo ( writer, "fg_existe_diretorio", this.v_fg_existe_diretorio);
			clsUtil.EscreverAtributo ( writer, "fg_insumo_interno", this.v_fg_insumo_interno);
			clsUtil.EscreverAtributo ( writer, "fg_disponivel_site", this.v_fg_disponivel_site);
			clsUtil.EscreverAtributo ( writer, "nr_cubagem_largura", this.v_nr_cubagem_largura);
			clsUtil.EscreverAtributo ( writer, "nr_cubagem_comprimento", this.v_nr_cubagem_comprimento);
			clsUtil.EscreverAtributo ( writer, "nr_cubagem_altura", this.v_nr_cubagem_altura);
			clsUtil.EscreverAtributo ( writer, "vlr_preco_venda_dolar", this.v_vlr_preco_venda_dolar);
			clsUtil.EscreverAtributo ( writer, "vlr_preco_venda_euro", this.v_vlr_preco_venda_euro);
			clsUtil.EscreverAtributo ( writer, "cd_tipo_produto", this.v_cd_tipo_produto);
			// The boolean behind the TipoProduto property goes out under the kit attribute name.
			clsUtil.EscreverAtributo ( writer, "fg_produto_kit", this.v_tipo_produto );
			clsUtil.EscreverAtributo ( writer, "fg_excecao_ipi", this.v_fg_excecao_ipi );
			clsUtil.EscreverAtributo ( writer, "fg_excessao_fiscal", this.v_fg_excessao_fiscal );
			clsUtil.EscreverAtributo ( writer, "cd_operacao_fiscal", this.v_cd_operacao_fiscal );
			clsUtil.EscreverAtributo ( writer, "cd_operacao_fiscal_outra_uf", this.v_cd_operacao_fiscal_outra_uf );
			clsUtil.EscreverAtributo ( writer, "cd_operacao_fiscal_padrao_st_outra_uf", this.v_cd_operacao_fiscal_padrao_st_outra_uf );
			clsUtil.EscreverAtributo ( writer, "cd_operacao_fiscal_padrao_st", this.v_cd_operacao_fiscal_padrao_st );
			clsUtil.EscreverAtributo ( writer, "cd_operacao_fiscal_padrao_industrializacao_estadual", this.v_cd_operacao_fiscal_padrao_industrializacao_estadual );
			clsUtil.EscreverAtributo ( writer, "cd_operacao_fiscal_padrao_industrializacao_outra_UF", this.v_cd_operacao_fiscal_padrao_industrializacao_outra_UF );
			clsUtil.EscreverAtributo ( writer, "cd_operacao_fiscal_padrao_brinde_bonificacao_doacao", this.v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao );
			clsUtil.EscreverAtributo ( writer, "cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF", this.v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF );
			clsUtil.EscreverAtributo ( writer, "cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_ST", this.v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_ST );
			clsUtil.EscreverAtributo ( writer, "cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF_ST", this.v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF_ST );
			clsUtil.EscreverAtributo ( writer, "cd_operacao_fiscal_padrao_nao_contribuinte_outra_uf", this.v_cd_operacao_fiscal_padrao_nao_contribuinte_outra_uf );
			clsUtil.EscreverAtributo ( writer, "cd_operacao_fiscal_exportacao", this.v_cd_operacao_fiscal_exportacao );
			clsUtil.EscreverAtributo ( writer, "cd_operacao_fiscal_exportacao_bonificacao", this.v_cd_operacao_fiscal_exportacao_bonificacao );
			clsUtil.EscreverAtributo ( writer, "cd_operacao_fiscal_consignado", this.v_cd_operacao_fiscal_consignado );
			clsUtil.EscreverAtributo ( writer, "cd_operacao_fiscal_consignado_interestadual", this.v_cd_operacao_fiscal_consignado_interestadual );
			clsUtil.EscreverAtributo ( writer, "cd_operacao_fiscal_demonstracao", this.v_cd_operacao_fiscal_demonstracao );
			clsUtil.EscreverAtributo ( writer, "cd_operacao_fiscal_demonstracao_interestadual", this.v_cd_operacao_fiscal_demonstracao_interestadual );
			clsUtil.EscreverAtributo (writer, "nr_ordem_interna", this.v_nr_ordem_interna );
			clsUtil.EscreverAtributo (writer, "nr_ordem_logistica", this.v_nr_ordem_logistica );
			clsUtil.EscreverAtributo ( writer, "cd_categoria_produto", this.v_cd_categoria_produto );
			clsUtil.EscreverAtributo ( writer, "ds_atributo1",this.v_ds_atributo1 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo2",this.v_ds_atributo2 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo3",this.v_ds_atributo3 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo4",this.v_ds_atributo4 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo5",this.v_ds_atributo5 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo6",this.v_ds_atributo6 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo7",this.v_ds_atributo7 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo8",this.v_ds_atributo8 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo9",this.v_ds_atributo9 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo10",this.v_ds_atributo10 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo11",this.v_ds_atributo11 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo12",this.v_ds_atributo12 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo13",this.v_ds_atributo13 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo14",this.v_ds_atributo14 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo15",this.v_ds_atributo15 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo16",this.v_ds_atributo16 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo17",this.v_ds_atributo17 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo18",this.v_ds_atributo18 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo19",this.v_ds_atributo19 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo20",this.v_ds_atributo20 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo21",this.v_ds_atributo21 );
			clsUtil.EscreverAtributo ( writer, "ds_atributo22",this.v_ds_atributo22 );
			clsUtil.EscreverAtributo ( writer, "ds_caminho_arquivo", this.v_ds_caminho_arquivo);
			clsUtil.EscreverAtributo ( writer, "ind_indexado", this.v_ind_indexado);
			clsUtil.EscreverAtributo ( writer, "nr_quantidade_maxima_producao", this.v_nr_quantidade_maxima_producao);
			clsUtil.EscreverAtributo ( writer, "ind_tipo", this.v_ind_tipo);
			clsUtil.EscreverAtributo ( writer, "cd_servico", this.v_cd_servico_string);
			clsUtil.EscreverAtributo ( writer, "ds_servico", this.v_ds_servico);
			clsUtil.EscreverAtributo ( writer, "vlr_aliquota", this.v_vlr_aliquota);
			clsUtil.EscreverAtributo ( writer, "cd_classificacao_servico", this.v_cd_classificacao_servico_string);
			clsUtil.EscreverAtributo ( writer, "nr_aliquota_ir", this.v_nr_perc_aliquota_ir);
			clsUtil.EscreverAtributo ( writer, "fg_prestacao_servico_local", this.v_fg_prestacao_servico_local);
			clsUtil.EscreverAtributo ( writer, "fg_prestacao_servico_retencao_federal", this.v_fg_prestacao_servico_retencao_federal);
			clsUtil.EscreverAtributo ( writer, "fg_prestacao_servico_retencao_ir", this.v_fg_prestacao_servico_retencao_ir);
			clsUtil.EscreverAtributo ( writer, "cd_conta_contabil", this.v_cd_conta_contabil);
			
			// Each child object writes its own element into the same writer, so its markup lands
			// inside dado_produto.
			foreach ( System.Collections.Generic.KeyValuePair<int, clsProdutoCliente> lt in this.v_produto_cliente )
			{
				lt.Value.GerarXml(writer);
			}
			foreach ( System.Collections.Generic.KeyValuePair<int, clsProdutoKit> lt in v_produto_kit )
			{
				lt.Value.GerarXml(writer);
			}
			// One fornecedor element per row of the base supplier table; after Carregar that table
			// is result set 7.
			for ( int i = 0; i < this.v_dt_fornecedor.Rows.Count; i++)
			{
				writer.WriteStartElement ("fornecedor" );
				clsUtil.EscreverAtributo ( writer, "cd_fornecedor", this.v_dt_fornecedor.Rows[i]["cd_fornecedor"] );
				clsUtil.EscreverAtributo ( writer, "ds_observacao", this.v_dt_fornecedor.Rows[i]["ds_observacao"] );
				// Convert.ToDateTime throws InvalidCastException on a DBNull cell, so every
				// supplier row needs a dt_referencia value for the XML to be produced.
				clsUtil.EscreverAtributo ( writer, "dt_referencia", Convert.ToDateTime(this.v_dt_fornecedor.Rows[i]["dt_referencia"] ));
				clsUtil.EscreverAtributo ( writer, "vlr_produto", this.v_dt_fornecedor.Rows[i]["vlr_produto"] );
				clsUtil.EscreverAtributo ( writer, "ds_descricao", this.v_dt_fornecedor.Rows[i]["ds_descricao"] );
				clsUtil.EscreverAtributo ( writer, "cd_icms_origem_mercadoria", this.v_dt_fornecedor.Rows[i]["cd_icms_origem_mercadoria"] );
				clsUtil.EscreverAtributo ( writer, "nr_lead_time", this.v_dt_fornecedor.Rows[i]["nr_lead_time"] );
				writer.WriteEndElement ();
			}
			// Reads the supplier-file table, which after Carregar is the same object as the
			// supplier table above, so the same rows are walked a second time here and must also
			// have the file columns.
			string v_ds_arq_fispq = "";
			string v_ds_arq_ficha = "";
			for ( int i = 0; i < v_dt_arq_fornecedores.Rows.Count; i++)
			{
				v_ds_arq_fispq = v_dt_arq_fornecedores.Rows[i]["ds_arq_fispq"].ToString();
				v_ds_arq_ficha = v_dt_arq_fornecedores.Rows[i]["ds_arq_ficha"].ToString();
				writer.WriteStartElement ("arq_fornecedor");
				clsUtil.EscreverAtributo ( writer, "cd_fornecedor", v_dt_arq_fornecedores.Rows[i]["cd_fornecedor"] );
				clsUtil.EscreverAtributo(writer, "ds_session_id_fispq", v_dt_arq_fornecedores.Rows[i]["ds_session_id_fispq"] );
				// A DBNull cell also gives an empty ToString(), so DBNull and empty text both take
				// the else branch and reach EscreverAtributo as string.Empty rather than as the
				// raw cell value.
				if (v_ds_arq_fispq != "")
				{
					clsUtil.EscreverAtributo(writer, "ds_arq_fispq", v_dt_arq_fornecedores.Rows[i]["ds_arq_fispq"] );
				}
				else
				{
					clsUtil.EscreverAtributo(writer, "ds_arq_fispq", string.Empty);
				}
				clsUtil.EscreverAtributo(writer, "ds_session_id_ficha", v_dt_arq_fornecedores.Rows[i]["ds_session_id_ficha"] );
				// Same rule for the technical-sheet file as for the FISPQ file above.
				if (v_ds_arq_ficha != "")
				{
					clsUtil.EscreverAtributo(writer, "ds_arq_ficha", v_dt_arq_fornecedores.Rows[i]["ds_arq_ficha"] );
				}
				else
				{
					clsUtil.EscreverAtributo(writer, "ds_arq_ficha", string.Empty);
				}
				writer.WriteEndElement();
			}
			foreach ( System.Collections.Generic.KeyValuePair<int, clsQualidadeItem> lt in this.v_qualidade_item )
			{
				lt.Value.GerarXml(writer);
			}
			foreach ( System.Collections.Generic.KeyValuePair<int, clsDesenvolvimentoProjetoFormulaMaquina> lt in this.v_desenvolvimento_projeto_formula_maquina )
			{
				lt.Value.GerarXml(writer);
			}
			foreach ( System.Collections.Generic.KeyValuePair<int, clsDesenvolvimentoProjetoFormulaIngrediente> lt in this.v_desenvolvimento_projeto_formula_ingrediente )
			{
				lt.Value.GerarXml(writer);
			}
			// The table can be null only if a caller assigns null through EspecificacaoTecnica;
			// the constructors and Carregar always leave a table.
			if ( this.v_dt_especificacao_tecnica != null )
			{
				for ( int i = 0; i < this.v_dt_especificacao_tecnica.Rows.Count; i++ )
				{
					// Rows coded int.MinValue are skipped. For example, rows coded 12 and
					// int.MinValue produce one element, for 12. A DBNull code makes
					// Convert.ToInt32 throw.
					if ( Convert.ToInt32( this.v_dt_especificacao_tecnica.Rows[i]["cd_especificacao_tecnica"] ) != int.MinValue )
					{
						writer.WriteStartElement ("dados_especificacao_tecnica");
						clsUtil.EscreverAtributo ( writer, "cd_especificacao_tecnica", this.v_dt_especificacao_tecnica.Rows[i]["cd_especificacao_tecnica"].ToString() );
						clsUtil.EscreverAtributo ( writer, "cd_sub_especificacao_tecnica", this.v_dt_especificacao_tecnica.Rows[i]["cd_sub_especificacao_tecnica"].ToString() );
						writer.WriteEndElement(); 
					}
				}
			}
			// Gerando XML de logística com os dados vindos da pagina.
			System.Web.UI.Page Page = new System.Web.UI.Page();
			// Chooses between the page-supplied box table and the base list. A table with zero
			// rows counts as absent, so the base list is used.
			if ( v_dt_logistica != null && v_dt_logistica.Rows.Count >= 1 )
			{
				for ( int i = 0; i < v_dt_logistica.Rows.Count; i ++ )
				{
					writer.WriteStartElement("caixa_embalagem");
					// Only cd_embalagem, nr_digito_logistica and ds_codigo_barra_caixa are
					// optional columns; each is written only when the table carries it.
					if ( v_dt_logistica.Columns.Contains("cd_embalagem") ) 
						clsUtil.EscreverAtributo(writer, "cd_embalagem", this.v_dt_logistica.Rows[i]["cd_embalagem"]);
					// Every box element is stamped with the CodigoUsuario session value; if that
					// entry is missing, ToString on null throws and no XML is returned.
					clsUtil.EscreverAtributo(writer, "cd_usuario_inclusao",Page.Session["CodigoUsuario"].ToString());
					if ( v_dt_logistica.Columns.Contains("nr_digito_logistica") ) 
						clsUtil.EscreverAtributo(writer, "nr_digito_logistica", this.v_dt_logistica.Rows[i]["nr_digito_logistica"]);
					if ( v_dt_logistica.Columns.Contains("ds_codigo_barra_caixa") ) 
						clsUtil.EscreverAtributo(writer, "ds_codigo_barra_caixa", this.v_dt_logistica.Rows[i]["ds_codigo_barra_caixa"]);
					writer.WriteEndElement();
				}
			}
			else
			{
				// Fallback path: each entry of the base list becomes one box with only its code
				// and the session user code.
				for ( int i = 0; i < v_nr_cd_embalagem_caixa.Count; i ++ )
				{
					// A failure while writing one box is passed on to the caller, so no partial
					// document is produced.
					try
					{
						writer.WriteStartElement("caixa_embalagem");
						clsUtil.EscreverAtributo(writer, "cd_embalagem", v_nr_cd_embalagem_caixa[i].ToString());
						clsUtil.EscreverAtributo(writer, "cd_usuario_inclusao",Page.Session["CodigoUsuario"].ToString());
						writer.WriteEndElement();
					}
					catch{ throw; }
				}
			}

			// Closes dado_produto.
			writer.WriteEndElement();
		}
		#endregion
		#region Métodos
		/// <summary>
		/// Returns the first table of the box-type procedure; no filter is passed.
		/// </summary>
		public DataTable PesquisarCaixas()
		{
			return SqlHelper.ExecuteDataset( v_connectionstring, this.c_pr_seleciona_tipo_caixa, new object[0]).Tables[0];
		}
		/// <summary>
		/// Lists boxes for one product; int.MinValue goes through MinValueToNull like every other
		/// unset argument.
		/// </summary>
		public DataTable PesquisarCaixasProduto(int codigoProduto)
		{
			return SqlHelper.ExecuteDataset( v_connectionstring, this.c_pr_seleciona_tipo_caixa_produto, clsBase.MinValueToNull(codigoProduto) ).Tables[0];
		}
		/// <summary>
		/// Same shape as PesquisarCaixasProduto, but calls the private image procedure constant.
		/// </summary>
		public DataTable SelecionaImagemProduto(int codigoProduto)
		{
			return SqlHelper.ExecuteDataset( v_connectionstring, c_pr_produto_seleciona_imagem, clsBase.MinValueToNull(codigoProduto) ).Tables[0];
		}
		/// <summary>
		/// Fills the object from a development data set laid out as: table 0 the product row (row 0
		/// must exist), table 1 formula ingredients, table 2 formula machines, table 3 quality
		/// items. This order differs from the one Carregar expects. The dictionaries are not
		/// cleared first, so loading into an instance that already holds entries makes Add throw on
		/// key 0.
		/// </summary>
		public virtual void CarregarDesenvolvimento ( DataSet dsDesenvolvimento )
		{
			// Throws IndexOutOfRangeException when the first table has no rows.
			DataRow dr = dsDesenvolvimento.Tables[0].Rows[0];
			// Dados do produto.
			this.v_cd_produto						  							= clsBase.CarregaDataRowInt 	 	( dr, "cd_produto" );
			this.v_nr_codigo_produto					  						= clsBase.CarregaDataRowString	 	( dr, "nr_codigo_produto" );
			this.v_ds_produto						  							= clsBase.CarregaDataRowString	 	( dr, "ds_produto" );
			this.v_ds_descricao_produto_ingles									= clsBase.CarregaDataRowString		( dr, "ds_descricao_produto_ingles" );
			this.v_ds_descricao_produto_espanhol								= clsBase.CarregaDataRowString		( dr, "ds_descricao_produto_espanhol" );
			this.v_cd_codigo_barras												= clsBase.CarregaDataRowString		( dr, "ds_codigo_barra" );
			this.v_fg_ativo											 			= clsBase.CarregaDataRowBoolean     ( dr, "fg_ativo" );
			this.v_vlr_preco_custo												= clsBase.CarregaDataRowDecimal	    ( dr, "vlr_preco_custo" );
			this.v_vlr_preco_venda												= clsBase.CarregaDataRowDecimal	    ( dr, "vlr_preco_venda" );
			this.v_vlr_preco_venda_tabela										= clsBase.CarregaDataRowDecimal	    ( dr, "vlr_preco_venda_tabela" );
			this.v_nr_estoque_minimo 						  					= clsBase.CarregaDataRowDecimal	    ( dr, "nr_estoque_minimo" );
			this.v_nr_estoque_maximo 						  					= clsBase.CarregaDataRowDecimal	    ( dr, "nr_estoque_maximo" );
			this.v_cd_ncm													  	= clsBase.CarregaDataRowInt		    ( dr, "cd_ncm" );
			this.v_ds_ncm													  	= clsBase.CarregaDataRowString	    ( dr, "ds_ncm" );
			this.v_cd_icms_origem_mercadoria								  	= clsBase.CarregaDataRowInt		    ( dr, "cd_icms_origem_mercadoria" );
			this.v_ds_arq_imagem											  	= clsBase.CarregaDataRowString	    ( dr, "ds_arq_imagem" );
			this.v_vlr_markup												  	= clsBase.CarregaDataRowDecimal	    ( dr, "nr_perc_markup" );
			this.v_vlr_peso_especifico										  	= clsBase.CarregaDataRowDecimal	    ( dr, "nr_peso_especifico" );
			this.v_cd_unidade_medida										  	= clsBase.CarregaDataRowInt		    ( dr, "cd_unidade_medida" );
			this.v_ds_cor													  	= clsBase.CarregaDataRowString	    ( dr, "ds_cor" );
			this.v_fg_estufar												  	= clsBase.CarregaDataRowBoolean	    ( dr, "fg_estufar" );
			this.v_nr_produto_reciclado										  	= clsBase.CarregaDataRowDecimal		( dr, "nr_produto_reciclado" );
			// Read straight from the row instead of through CarregaDataRowString, so the nr_molde
			// column must exist in the source table or the indexer throws.
			this.v_nr_molde													  	= Convert.ToString				    ( dr["nr_molde"]);
			this.v_nr_cavidades												  	= clsBase.CarregaDataRowInt		    ( dr, "nr_cavidades_peca" );
			this.v_cd_tipo_de_producao										  	= clsBase.CarregaDataRowInt		    ( dr, "cd_tipo_de_producao" );
			this.v_cd_projeto_solicitacao		 							  	= clsBase.CarregaDataRowInt		    ( dr, "cd_projeto_solicitacao" );
			this.v_cd_projeto_desenvolvimento		 							= clsBase.CarregaDataRowInt		    ( dr, "cd_projeto_desenvolvimento" );
			this.v_cd_projeto_solicitacao_briefing		 							= clsBase.CarregaDataRowInt		    ( dr, "cd_projeto_solicitacao_briefing" );
			this.v_nr_codigo_projeto_solicitacao								= clsBase.CarregaDataRowString	    ( dr, "nr_codigo_projeto_solicitacao" );
			this.v_nr_peso_produto_bruto										= clsBase.CarregaDataRowDecimal		( dr, "nr_peso_produto_bruto" );
			this.v_nr_peso_produto												= clsBase.CarregaDataRowDecimal		( dr, "nr_peso_produto" );
			this.v_fg_qualidade													= clsBase.CarregaDataRowBoolean		( dr, "fg_qualidade" );
			this.v_cavidades_ativas												= clsBase.CarregaDataRowInt			( dr, "cd_cavidades_ativas" );
			this.v_vlr_custo_total												= clsBase.CarregaDataRowDecimal		( dr, "vlr_custo_total" );
			this.v_ds_enderecamento												= clsBase.CarregaDataRowString		( dr, "ds_enderecamento" );
			this.v_ds_observacao												= clsBase.CarregaDataRowString		( dr, "ds_observacao" );
			this.v_fg_existe_diretorio											= clsBase.CarregaDataRowBoolean		( dr, "fg_existe_diretorio" );
			this.v_fg_insumo_interno											= clsBase.CarregaDataRowBoolean		( dr, "fg_insumo_interno" );
			this.v_nr_cubagem_altura											= clsBase.CarregaDataRowDecimal		( dr, "nr_cubagem_altura" );
			this.v_nr_cubagem_comprimento										= clsBase.CarregaDataRowDecimal		( dr, "nr_cubagem_comprimento" );
			this.v_nr_cubagem_largura											= clsBase.CarregaDataRowDecimal		( dr, "nr_cubagem_largura" );
			this.v_vlr_preco_venda_euro											= clsBase.CarregaDataRowDecimal		( dr, "vlr_preco_venda_euro" );
			this.v_vlr_preco_venda_dolar										= clsBase.CarregaDataRowDecimal		( dr, "vlr_preco_venda_dolar" );
			// Dados de Qualidade do Item.
			int i = 0;
			// Keys restart at 0 for each collection. With three quality rows, for example, the
			// keys are 0, 1 and 2.
			foreach ( System.Data.DataRow drQualidadeItem in dsDesenvolvimento.Tables[3].Rows )
			{
				v_qualidade_item.Add ( i++, new clsQualidadeItem ( drQualidadeItem ) );
			}
			// Dados de Formula de Maquina do Desenvolvimento.
			i = 0;
			foreach ( System.Data.DataRow drDesenvolvimentoProjetoFormulaMaquina in dsDesenvolvimento.Tables[2].Rows )
			{
				v_desenvolvimento_projeto_formula_maquina.Add ( i++, new clsDesenvolvimentoProjetoFormulaMaquina ( drDesenvolvimentoProjetoFormulaMaquina ) );
			}
			// Dados de Formula de Ingredientes do Desenvolvimento.
			i = 0;
			foreach ( System.Data.DataRow drDesenvolvimentoProjetoFormulaIngrediente  in dsDesenvolvimento.Tables[1].Rows )
			{
				v_desenvolvimento_projeto_formula_ingrediente.Add ( i++, new clsDesenvolvimentoProjetoFormulaIngrediente ( drDesenvolvimentoProjetoFormulaIngrediente ) );
			}
			// codigo do reciclado.
			v_nr_produto_reciclado = clsBase.CarregaDataRowDecimal			 	    ( dr, "nr_produto_reciclado" );
			// Dados das maquinas
			v_ds_maquinas_producao = clsBase.CarregaDataRowString	 	    ( dr, "ds_maquinas_producao" );
			// Disposes the data set the caller passed in, so the caller must not rely on it after
			// this call.
			dsDesenvolvimento.Dispose();	
		}
		public System.Data.DataSet  	Pesquisar (
			string NumeroCodigoProduto, string CodigoProdutoCliente,string NomeProduto,decimal CustoProduto, 
			int CodigoCliente, int rdbSituacao, int CategoriaProduto, 
			int pageSize, int pageNumber, string strSortExpression, 
			int rblTipoProduto, 
			int CodigoInventario )
		{
			// The array size must match the number of parameters filled below; an unfilled slot
			// would be a null entry in the array.
			SqlParameter[] parametros = new SqlParameter[14];
			parametros[0] = new SqlParameter ( "@nr_codigo_produto",  System.Data.SqlDbType.VarChar	) ;
			parametros[0].Value = clsBase.MinValueToNull(NumeroCodigoProduto);
			
			parametros[1] = new SqlParameter ( "@nr_codigo_produto_cliente",  System.Data.SqlDbType.VarChar	) ;
			parametros[1].Value = clsBase.MinValueToNull(CodigoProdutoCliente);

			parametros[2] = new SqlParameter ( "@ds_produto",  System.Data.SqlDbType.VarChar	) ;
			parametros[2].Value = clsBase.MinValueToNull(NomeProduto);

			parametros[3] = new SqlParameter ( "@vlr_custo_total",  System.Data.SqlDbType.Decimal ) ;
			parametros[3].Value = clsBase.MinValueToNull(CustoProduto);

			parametros[4] = new SqlParameter ( "@cd_cliente",  System.Data.SqlDbType.Int) ;
			parametros[4].Value = clsBase.MinValueToNull(CodigoCliente);

			parametros[5] = new SqlParameter ( "@fg_ativo",  System.Data.SqlDbType.Int ) ;
			parametros[5].Value = clsBase.MinValueToNull(rdbSituacao);

			parametros[6] = new SqlParameter ( "@ind_tipo",  System.Data.SqlDbType.Int ) ;
			parametros[6].Value = clsBase.MinValueToNull(rblTipoProduto);
			
			parametros[7] = new SqlParameter ( "@ds_especificacao_tecnica",  System.Data.SqlDbType.Int ) ;
			parametros[7].Value = clsBase.MinValueToNull(string.Empty);

			parametros[8] = new SqlParameter ( "@ds_valor_padrao",  System.Data.SqlDbType.Int ) ;
			parametros[8].Value = clsBase.MinValueToNull(string.Empty);
			
			// pageNumber goes to @page and pageSize to @pagecount; the argument order of this
			// method is pageSize, pageNumber, so swapping the call arguments is easy to miss.
			parametros[9] = new SqlParameter ( "@page",  System.Data.SqlDbType.Int ) ;
			parametros[9].Value = clsBase.MinValueToNull(pageNumber);

			parametros[10] = new SqlParameter ( "@pagecount",  System.Data.SqlDbType.Int ) ;
			parametros[10].Value = clsBase.MinValueToNull(pageSize);

			parametros[11] = new SqlParameter ( "@sortexpression",  System.Data.SqlDbType.VarChar ) ;
			parametros[11].Value = clsBase.MinValueToNull(strSortExpression);

			parametros[12] = new SqlParameter ( "@cd_dominio_categoria_produto",  System.Data.SqlDbType.Int ) ;
			parametros[12].Value = clsBase.MinValueToNull(CategoriaProduto);	

			parametros[13] = new SqlParameter ( "@cd_inventario",  System.Data.SqlDbType.Int ) ;
			parametros[13].Value = clsBase.MinValueToNull(CodigoInventario);
			
			return SqlHelper.ExecuteDataset( v_connectionstring, System.Data.CommandType.StoredProcedure,this.c_pr_seleciona_paginada,parametros);
		}
		public System.Data.DataSet  	Pesquisar (
			string NumeroCodigoProduto, string CodigoProdutoCliente,string NomeProduto,decimal CustoProduto, 
			int CodigoCliente, int rdbSituacao, int CategoriaProduto, int ind_tipo, 
			int pageSize, int pageNumber, string strSortExpression, int rblTipoProduto )
		{
			SqlParameter[] parametros = new SqlParameter[15];
			parametros[0] = new SqlParameter ( "@nr_codigo_produto",  System.Data.SqlDbType.VarChar	) ;
			parametros[0].Value = clsBase.MinValueToNull(NumeroCodigoProduto);
			
			parametros[1] = new SqlParameter ( "@nr_codigo_produto_cliente",  System.Data.SqlDbType.VarChar	) ;
			parametros[1].Value = clsBase.MinValueToNull(CodigoProdutoCliente);

			parametros[2] = new SqlParameter ( "@ds_produto",  System.Data.SqlDbType.VarChar	) ;
			parametros[2].Value = clsBase.MinValueToNull(NomeProduto);

			parametros[3] = new SqlParameter ( "@vlr_custo_total",  System.Data.SqlDbType.Decimal ) ;
			parametros[3].Value = clsBase.MinValueToNull(CustoProduto);

			parametros[4] = new SqlParameter ( "@cd_cliente",  System.Data.SqlDbType.Int) ;
			parametros[4].Value = clsBase.MinValueToNull(CodigoCliente);

			parametros[5] = new SqlParameter ( "@fg_ativo",  System.Data.SqlDbType.Int ) ;
			parametros[5].Value = clsBase.MinValueToNull(rdbSituacao);

			parametros[6] = new SqlParameter ( "@ind_tipo",  System.Data.SqlDbType.Int ) ;
			parametros[6].Value = clsBase.MinValueToNull(ind_tipo);
			
			parametros[7] = new SqlParameter ( "@ds_especificacao_tecnica",  System.Data.SqlDbType.Int ) ;
			parametros[7].Value = clsBase.MinValueToNull(string.Empty);

			parametros[8] = new SqlParameter ( "@ds_valor_padrao",  System.Data.SqlDbType.Int ) ;
			parametros[8].Value = clsBase.MinValueToNull(string.Empty);

			parametros[9] = new SqlParameter ( "@page",  System.Data.SqlDbType.Int ) ;
			parametros[9].Value = clsBase.MinValueToNull(pageNumber);

			parametros[10] = new SqlParameter ( "@pagecount",  System.Data.SqlDbType.Int ) ;
			parametros[10].Value = clsBase.MinValueToNull(pageSize);

			parametros[11] = new SqlParameter ( "@sortexpression",  System.Data.SqlDbType.VarChar ) ;
			parametros[11].Value = clsBase.MinValueToNull(strSortExpression);

			parametros[12] = new SqlParameter ( "@cd_dominio_categoria_produto",  System.Data.SqlDbType.Int ) ;
			parametros[12].Value = clsBase.MinValueToNull(CategoriaProduto);	

			parametros[13] = new SqlParameter ( "@cd_inventario",  System.Data.SqlDbType.Int ) ;
			// The inventory filter is fixed at the unset marker here; callers who need to filter
			// by inventory must use the other overload.
			parametros[13].Value = clsBase.MinValueToNull(int.MinValue);
			
			// Declared as Int although the name reads like a flag; the value is the caller's
			// rblTipoProduto integer.
			parametros[14] = new SqlParameter ( "@fg_produto_kit",  System.Data.SqlDbType.Int ) ;
			parametros[14].Value = clsBase.MinValueToNull(rblTipoProduto);
			
			return SqlHelper.ExecuteDataset( v_connectionstring, System.Data.CommandType.StoredProcedure,this.c_pr_seleciona_paginada,parametros);
		}
		/// <summary>
		/// Copies one result row into this object's and the base class's scalar fields; child
		/// collections are not touched. Columns wrapped in Columns.Contains are optional: when
		/// absent, the field keeps whatever it held before. After InicializaVariaveis that is
		/// usually int.MinValue, so rows from narrower procedures can still be loaded.
		/// </summary>
		public void CarregarDados(DataRow dr )
		{
			// Dados do produto.
			this.v_ds_atributo1															= clsBase.CarregaDataRowString	 ( dr, "ds_atributo1" );
			this.v_ds_atributo2															= clsBase.CarregaDataRowString	 ( dr, "ds_atributo2" );
			this.v_ds_atributo3															= clsBase.CarregaDataRowString	 ( dr, "ds_atributo3" );
			this.v_ds_atributo4															= clsBase.CarregaDataRowString	 ( dr, "ds_atributo4" );
			this.v_ds_atributo5															= clsBase.CarregaDataRowString	 ( dr, "ds_atributo5" );
			this.v_ds_atributo6															= clsBase.CarregaDataRowString	 ( dr, "ds_atributo6" );
			this.v_ds_atributo7															= clsBase.CarregaDataRowString	 ( dr, "ds_atributo7" );
			this.v_ds_atributo8															= clsBase.CarregaDataRowString	 ( dr, "ds_atributo8" );
			this.v_ds_atributo9															= clsBase.CarregaDataRowString	 ( dr, "ds_atributo9" );
			this.v_ds_atributo10														= clsBase.CarregaDataRowString	 ( dr, "ds_atributo10" );
			this.v_ds_atributo11														= clsBase.CarregaDataRowString	 ( dr, "ds_atributo11" );
			this.v_ds_atributo12														= clsBase.CarregaDataRowString	 ( dr, "ds_atributo12" );
			this.v_ds_atributo13														= clsBase.CarregaDataRowString	 ( dr, "ds_atributo13" );
			this.v_ds_atributo14														= clsBase.CarregaDataRowString	 ( dr, "ds_atributo14" );
			this.v_ds_atributo15														= clsBase.CarregaDataRowString	 ( dr, "ds_atributo15" );
			this.v_ds_atributo16														= clsBase.CarregaDataRowString	 ( dr, "ds_atributo16" );
			this.v_ds_atributo17														= clsBase.CarregaDataRowString	 ( dr, "ds_atributo17" );
			this.v_ds_atributo18														= clsBase.CarregaDataRowString	 ( dr, "ds_atributo18" );
			this.v_ds_atributo19														= clsBase.CarregaDataRowString	 ( dr, "ds_atributo19" );
			this.v_ds_atributo20														= clsBase.CarregaDataRowString	 ( dr, "ds_atributo20" );
			this.v_ds_atributo21														= clsBase.CarregaDataRowString	 ( dr, "ds_atributo21" );
			this.v_ds_atributo22														= clsBase.CarregaDataRowString	 ( dr, "ds_atributo22" );
			this.v_ds_caminho_arquivo													= clsBase.CarregaDataRowString	 ( dr, "ds_caminho_arquivo" );
			this.v_cd_produto						  									= clsBase.CarregaDataRowInt 	 	( dr, "cd_produto" );
			this.v_nr_codigo_produto					  								= clsBase.CarregaDataRowString	 	( dr, "nr_codigo_produto" );
			this.v_ds_produto						  									= clsBase.CarregaDataRowString	 	( dr, "ds_produto" );
			this.v_ds_descricao_produto_ingles											= clsBase.CarregaDataRowString 	 	( dr, "ds_descricao_produto_ingles" );
			this.v_ds_descricao_produto_espanhol										= clsBase.CarregaDataRowString 	 	( dr, "ds_descricao_produto_espanhol" );
			this.v_cd_codigo_barras														= clsBase.CarregaDataRowString		( dr, "ds_codigo_barra" );
			this.v_fg_ativo											 					= clsBase.CarregaDataRowBoolean     ( dr, "fg_ativo" );
			this.v_vlr_preco_custo														= clsBase.CarregaDataRowDecimal	    ( dr, "vlr_preco_custo" );
			this.v_vlr_preco_venda														= clsBase.CarregaDataRowDecimal	    ( dr, "vlr_preco_venda" );
			this.v_vlr_preco_venda_tabela												= clsBase.CarregaDataRowDecimal	    ( dr, "vlr_preco_venda_tabela" );
			this.v_nr_estoque_minimo 						  							= clsBase.CarregaDataRowDecimal	    ( dr, "nr_estoque_minimo" );
			this.v_nr_estoque_maximo 						  							= clsBase.CarregaDataRowDecimal	    ( dr, "nr_estoque_maximo" );
			this.v_cd_ncm													  			= clsBase.CarregaDataRowInt		    ( dr, "cd_ncm" );
			this.v_ds_ncm													  			= clsBase.CarregaDataRowString	    ( dr, "ds_ncm" );
			this.v_cd_icms_origem_mercadoria								  			= clsBase.CarregaDataRowInt		    ( dr, "cd_icms_origem_mercadoria" );
			this.v_ds_arq_imagem											  			= clsBase.CarregaDataRowString	    ( dr, "ds_arq_imagem" );
			this.v_vlr_markup												  			= clsBase.CarregaDataRowDecimal	    ( dr, "nr_perc_markup" );
			this.v_vlr_peso_especifico										  			= clsBase.CarregaDataRowDecimal	    ( dr, "nr_peso_especifico" );
			this.v_cd_unidade_medida										  			= clsBase.CarregaDataRowInt		    ( dr, "cd_unidade_medida" );
			this.v_ds_cor													  			= clsBase.CarregaDataRowString	    ( dr, "ds_cor" );
			this.v_fg_estufar												  			= clsBase.CarregaDataRowBoolean	    ( dr, "fg_estufar" );
			this.v_nr_produto_reciclado										  			= clsBase.CarregaDataRowDecimal		( dr, "nr_produto_reciclado" );
			this.v_nr_molde													  			= clsBase.CarregaDataRowString	    ( dr, "nr_molde");
			this.v_nr_cavidades												  			= clsBase.CarregaDataRowInt		    ( dr, "nr_cavidades_peca" );
			this.v_cd_tipo_de_producao										  			= clsBase.CarregaDataRowInt		    ( dr, "cd_tipo_de_producao" );
			this.v_nr_codigo_projeto_solicitacao										= clsBase.CarregaDataRowString	    ( dr, "nr_codigo_projeto_solicitacao" );
			this.v_cd_projeto_solicitacao		 							  			= clsBase.CarregaDataRowInt		    ( dr, "cd_projeto_solicitacao" );
			this.v_cd_projeto_solicitacao_briefing		 							  			= clsBase.CarregaDataRowInt		    ( dr, "cd_projeto_solicitacao_briefing" );
			this.v_cd_projeto_desenvolvimento		 									= clsBase.CarregaDataRowInt		    ( dr, "cd_projeto_desenvolvimento" );
			this.v_nr_peso_produto_bruto												= clsBase.CarregaDataRowDecimal		( dr, "nr_peso_produto_bruto" );
			this.v_nr_peso_produto														= clsBase.CarregaDataRowDecimal		( dr, "nr_peso_produto" );
			this.v_fg_qualidade															= clsBase.CarregaDataRowBoolean		( dr, "fg_qualidade" );
			this.v_cd_dominio_categoria_produto											= clsBase.CarregaDataRowInt			( dr, "cd_dominio_categoria_produto" );
			// Optional column. InicializaVariaveis does not reset v_cd_produto_grupo, so when the
			// column is missing the field keeps whatever it held before.
			if ( dr.Table.Columns.Contains("cd_produto_grupo") )
				this.v_cd_produto_grupo													= clsBase.CarregaDataRowInt			( dr, "cd_produto_grupo" );
			this.v_ds_dominio_categoria_produto											= clsBase.CarregaDataRowString		( dr, "ds_dominio_categoria_produto" );
			this.v_ds_tipo_de_producao													= clsBase.CarregaDataRowString		( dr, "ds_tipo_producao" );
			this.v_ds_maquinas_producao													= clsBase.CarregaDataRowString		( dr, "ds_maquinas_producao" );
			this.v_dt_desenvolvimento													= clsBase.CarregaDataRowDateTime	( dr, "dt_desenvolvimento" );
			this.v_nr_perc_diferimento													= clsBase.CarregaDataRowDecimal		( dr, "nr_perc_diferimento" );
			this.v_vlr_ultimo_preco														= clsBase.CarregaDataRowDecimal		( dr, "vlr_ultimo_preco" );
			// The date is turned into text with Convert.ToString, so its format follows the
			// current culture.
			this.v_dt_ultimo_aumento													= Convert.ToString ( clsBase.CarregaDataRowDateTime ( dr, "dt_ultimo_aumento" ) );
			this.v_cd_pedido_venda														= clsBase.CarregaDataRowInt			( dr, "cd_pedido_venda" );
			this.v_dt_inclusao_pedido_venda												= clsBase.CarregaDataRowDateTime	( dr, "dt_inclusao_pedido_venda" );
			this.v_cavidades_ativas														= clsBase.CarregaDataRowInt			( dr, "cd_cavidades_ativas" );
			this.v_tipo_produto															= clsBase.CarregaDataRowBoolean		( dr, "tipo_produto" );
			this.v_vlr_base_calculo_ST													= clsBase.CarregaDataRowDecimal		( dr, "vlr_base_calculo_ST" );
			this.v_vlr_icms_St															= clsBase.CarregaDataRowDecimal		( dr, "vlr_icms_St" );
			// Optional column. When it is absent, QuantidadeMaximaProducao stays int.MinValue
			// after InicializaVariaveis.
			if ( dr.Table.Columns.Contains("nr_quantidade_maxima_producao"))
			this.v_nr_quantidade_maxima_producao										= clsBase.CarregaDataRowInt			( dr, "nr_quantidade_maxima_producao" );
			this.cd_conteudo_imp_enviado												= clsBase.CarregaDataRowDecimal		( dr, "nr_conteudo_imp_enviado");
			this.cd_conteudo_imp_atual													= clsBase.CarregaDataRowDecimal		( dr, "nr_conteudo_imp_atual");
			this.nr_numero_fci															= clsBase.CarregaDataRowString		( dr, "nr_fci");
			this.v_vlr_parcela_imp_exterior												= clsBase.CarregaDataRowDecimal		( dr, "vlr_parcela_imp_exterior");
			this.v_vlr_preco_custo														= clsBase.CarregaDataRowDecimal		( dr, "vlr_preco_custo");
			this.v_ds_unidade_medida 													= clsBase.CarregaDataRowString		( dr, "ds_unidade_medida");
			this.v_vlr_custo_total														= clsBase.CarregaDataRowDecimal		( dr, "vlr_custo_total");
			this.v_ds_enderecamento 													= clsBase.CarregaDataRowString		( dr, "ds_enderecamento");
			this.v_ds_observacao														= clsBase.CarregaDataRowString		( dr, "ds_observacao");
			this.v_fg_existe_diretorio													= clsBase.CarregaDataRowBoolean		( dr, "fg_existe_diretorio");
			this.v_fg_insumo_interno													= clsBase.CarregaDataRowBoolean		( dr, "fg_insumo_interno");
			this.v_nr_conversao															= clsBase.CarregaDataRowDecimal		( dr, "nr_conversao");
			this.v_ind_indexado															= clsBase.CarregaDataRowInt			( dr, "ind_indexado");
			this.v_nr_onu																= clsBase.CarregaDataRowString		( dr, "nr_onu");
			this.v_fg_disponivel_site													= clsBase.CarregaDataRowBoolean		( dr, "fg_disponivel_site");
			this.v_nr_cubagem_altura													= clsBase.CarregaDataRowDecimal		( dr, "nr_cubagem_altura");
			this.v_nr_cubagem_comprimento												= clsBase.CarregaDataRowDecimal		( dr, "nr_cubagem_comprimento");
			this.v_nr_cubagem_largura													= clsBase.CarregaDataRowDecimal		( dr, "nr_cubagem_largura");
			this.v_vlr_preco_venda_euro													= clsBase.CarregaDataRowDecimal		( dr, "vlr_preco_venda_euro");
			this.v_vlr_preco_venda_dolar												= clsBase.CarregaDataRowDecimal		( dr, "vlr_preco_venda_dolar");
			this.v_cd_tipo_produto														= clsBase.CarregaDataRowInt			( dr, "cd_tipo_produto");
			this.v_ds_tipo_produto														= clsBase.CarregaDataRowString		( dr, "ds_tipo_produto");
			// Overwrites the value read from tipo_produto a few lines above, so fg_produto_kit
			// decides TipoProduto whenever both columns exist.
			this.v_tipo_produto															= clsBase.CarregaDataRowBoolean		( dr, "fg_produto_kit");
			this.v_fg_excecao_ipi												 		= clsBase.CarregaDataRowBoolean		( dr, "fg_excecao_ipi" );
			this.v_fg_excessao_fiscal													= clsBase.CarregaDataRowBoolean		( dr, "fg_excessao_fiscal" );
			this.v_cd_operacao_fiscal											 		= clsBase.CarregaDataRowInt 		( dr, "cd_operacao_fiscal"  );
			this.v_cd_operacao_fiscal_outra_uf								 			= clsBase.CarregaDataRowInt 		( dr, "cd_operacao_fiscal_outra_uf"  );
			this.v_cd_operacao_fiscal_padrao_st_outra_uf						 		= clsBase.CarregaDataRowInt 		( dr, "cd_operacao_fiscal_padrao_st_outra_uf"  );
			this.v_cd_operacao_fiscal_padrao_st									 		= clsBase.CarregaDataRowInt 		( dr, "cd_operacao_fiscal_padrao_st"  );
			this.v_cd_operacao_fiscal_padrao_industrializacao_estadual			 		= clsBase.CarregaDataRowInt 		( dr, "cd_operacao_fiscal_padrao_industrializacao_estadual");
			this.v_cd_operacao_fiscal_padrao_industrializacao_outra_UF			 		= clsBase.CarregaDataRowInt 		( dr, "cd_operacao_fiscal_padrao_industrializacao_outra_UF");
			this.v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao			 		= clsBase.CarregaDataRowInt 		( dr, "cd_operacao_fiscal_padrao_brinde_bonificacao_doacao");
			this.v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF	 		= clsBase.CarregaDataRowInt 		( dr, "cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF");
			this.v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_ST		 		= clsBase.CarregaDataRowInt 		( dr, "cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_ST");
			this.v_cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF_ST 		= clsBase.CarregaDataRowInt 		( dr, "cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF_ST");
			this.v_cd_operacao_fiscal_padrao_nao_contribuinte_outra_uf			 		= clsBase.CarregaDataRowInt 		( dr, "cd_operacao_fiscal_padrao_nao_contribuinte_outra_uf");
			this.v_cd_operacao_fiscal_exportacao								 		= clsBase.CarregaDataRowInt 		( dr, "cd_operacao_fiscal_exportacao" );
			this.v_cd_operacao_fiscal_exportacao_bonificacao					 		= clsBase.CarregaDataRowInt 		( dr, "cd_operacao_fiscal_exportacao_bonificacao" );
			// The consignment and demonstration fiscal-operation codes are optional; without their
			// columns they keep the int.MinValue set by InicializaVariaveis.
			if ( dr.Table.Columns.Contains("cd_operacao_fiscal_consignado") )
			this.v_cd_operacao_fiscal_consignado								 		= clsBase.CarregaDataRowInt 		( dr, "cd_operacao_fiscal_consignado" );
			if ( dr.Table.Columns.Contains("cd_operacao_fiscal_consignado_interestadual") )
			this.v_cd_operacao_fiscal_consignado_interestadual					 		= clsBase.CarregaDataRowInt 		( dr, "cd_operacao_fiscal_consignado_interestadual" );
			if ( dr.Table.Columns.Contains("cd_operacao_fiscal_demonstracao") )
			this.v_cd_operacao_fiscal_demonstracao								 		= clsBase.CarregaDataRowInt 		( dr, "cd_operacao_fiscal_demonstracao" );
			if ( dr.Table.Columns.Contains("cd_operacao_fiscal_demonstracao_interestadual") )
			this.v_cd_operacao_fiscal_demonstracao_interestadual				 		= clsBase.CarregaDataRowInt 		( dr, "cd_operacao_fiscal_demonstracao_interestadual" );
			if ( dr.Table.Columns.Contains("ind_tipo") )
			this.v_ind_tipo																= clsBase.CarregaDataRowInt 		( dr, "ind_tipo" );
			if ( dr.Table.Columns.Contains("cd_servico") )
			this.v_cd_servico_string													= clsBase.CarregaDataRowString 		( dr, "cd_servico" );
			if ( dr.Table.Columns.Contains("ds_servico") )
			this.v_ds_servico															= clsBase.CarregaDataRowString 		( dr, "ds_servico" );
			// Unlike the service columns around it, these two order columns are read without a
			// Contains check.
			this.v_nr_ordem_interna														= clsBase.CarregaDataRowInt 		( dr, "nr_ordem_interna" );
			this.v_nr_ordem_logistica													= clsBase.CarregaDataRowInt 		( dr, "nr_ordem_logistica" );
			if ( dr.Table.Columns.Contains("vlr_aliquota") )
			this.v_vlr_aliquota															= clsBase.CarregaDataRowDecimal		( dr, "vlr_aliquota" );
			if ( dr.Table.Columns.Contains("cd_classificacao_servico") )
			this.v_cd_classificacao_servico_string										= clsBase.CarregaDataRowString 		( dr, "cd_classificacao_servico" );
			this.v_cd_categoria_produto													= clsBase.CarregaDataRowInt 		( dr, "cd_categoria_produto" );
			if ( dr.Table.Columns.Contains("nr_aliquota_ir") )
			this.v_nr_perc_aliquota_ir													= clsBase.CarregaDataRowDecimal 	( dr, "nr_aliquota_ir" );
			if ( dr.Table.Columns.Contains("fg_prestacao_servico_local") )
			this.v_fg_prestacao_servico_local											= clsBase.CarregaDataRowBoolean 	( dr, "fg_prestacao_servico_local" );
			if ( dr.Table.Columns.Contains("fg_prestacao_servico_retencao_federal") )
			this.v_fg_prestacao_servico_retencao_federal								= clsBase.CarregaDataRowBoolean 	( dr, "fg_prestacao_servico_retencao_federal" );
			if ( dr.Table.Columns.Contains("fg_prestacao_servico_retencao_ir") )
			this.v_fg_prestacao_servico_retencao_ir										= clsBase.CarregaDataRowBoolean 	( dr, "fg_prestacao_servico_retencao_ir" );
			if ( dr.Table.Columns.Contains("cd_conta_contabil") )
			this.v_cd_conta_contabil													= clsBase.CarregaDataRowInt 		( dr, "cd_conta_contabil" );
			if ( dr.Table.Columns.Contains("ds_conta_contabil") )
			this.v_ds_conta_contabil													= clsBase.CarregaDataRowString		( dr, "ds_conta_contabil" );
		}

		/// <summary>
		/// Loads one product with its related data from the selection procedure. The result sets
		/// are: 0 product row, 1 product clients, 2 formula ingredients, 3 formula machines, 4
		/// quality items, 5 kits, 6 technical specification, 7 suppliers, 8 client products. The
		/// dictionaries are not cleared, so loading into an instance that already holds entries
		/// makes Add throw on a repeated key.
		/// </summary>
		public override void Carregar( int codigoProduto )
		{			
			DataSet dsProduto						 =  SqlHelper.ExecuteDataset		 ( v_connectionstring, this.c_pr_seleciona,clsBase.MinValueToNull(codigoProduto));
			// A code with no matching product leaves table 0 empty, and Rows[0] throws
			// IndexOutOfRangeException.
			DataRow dr								 = dsProduto.Tables[0].Rows[0];
			this.CarregarDados( dr );
			// Dados de clientes aos quais o produto é associado.
			int i = 0;
			// Keys count from 0 in result-set order, the same keying that CarregarDesenvolvimento
			// uses.
			foreach ( System.Data.DataRow drProdutoCliente in dsProduto.Tables[1].Rows )
			{ 
				v_produto_cliente.Add ( i++, new clsProdutoCliente ( drProdutoCliente ) );
			}
			//Dados de kit ao qual o produto pertence
			i = 0;
			foreach ( System.Data.DataRow drProdutoKit in dsProduto.Tables[5].Rows )
			{ 
				v_produto_kit.Add ( i++, new clsProdutoKit ( drProdutoKit ) );
			}
			//Dados de Especificação Técnica configurada para o produto
			v_dt_especificacao_tecnica = dsProduto.Tables[6];
			// The specification table is taken by reference from the data set, not copied, so
			// later changes to it show in the data set's table too.
			i = 0;
			// Dados de Qualidade do Item.
			foreach ( System.Data.DataRow drQualidadeItem in dsProduto.Tables[4].Rows )
			{
				v_qualidade_item.Add ( i++, new clsQualidadeItem ( drQualidadeItem ) );
			}
			// Dados de Formula de Maquina do Desenvolvimento.
			i = 0;
			foreach ( System.Data.DataRow drDesenvolvimentoProjetoFormulaMaquina in dsProduto.Tables[3].Rows )
			{
				v_desenvolvimento_projeto_formula_maquina.Add ( i++, new clsDesenvolvimentoProjetoFormulaMaquina ( drDesenvolvimentoProjetoFormulaMaquina ) );
			}
			// Dados de Formula de Ingredientes do Desenvolvimento.
			i = 0;
			foreach ( System.Data.DataRow drDesenvolvimentoProjetoFormulaIngrediente  in dsProduto.Tables[2].Rows )
			{
				v_desenvolvimento_projeto_formula_ingrediente.Add ( i++, new clsDesenvolvimentoProjetoFormulaIngrediente ( drDesenvolvimentoProjetoFormulaIngrediente ) );
			}
			// Dados de fornecedores do produto.
			v_dt_fornecedor = dsProduto.Tables[7];
			// Both fields point at the same DataTable, so GerarXml writes the same rows once as
			// fornecedor elements and once as arq_fornecedor elements.
			v_dt_arq_fornecedores = dsProduto.Tables[7];
			// Dados de Cliente de produto.
			if ( dsProduto.Tables[8].Columns.Count > 1 )
			{			
				// This block runs only when table 8 has more than one column; a single-column
				// table 8 adds no client-product entries. For example, a table with only one
				// column and five rows leaves ClienteProduto empty.
				i = 0;
				foreach ( System.Data.DataRow drClienteProduto in dsProduto.Tables[8].Rows )
				{
					v_cliente_produto.Add ( i++, new clsClienteProduto ( drClienteProduto ) );
				}
			}			
			// The tables stored above still belong to this DataSet; Dispose leaves their rows
			// readable through the fields that hold them.
			dsProduto.Dispose();	
		}	
		/// <summary>
		/// Calls this class's own supplier-file procedure, not the product deletion procedure
		/// stored in the base, passing the three codes by position.
		/// </summary>
		public void Excluir(int codigoFornecedor, int codigoMateriaPrima, int codigoTipoArquivo)
		{
			SqlHelper.ExecuteNonQuery  (v_connectionstring
				, this.c_pr_exclui
				, clsBase.MinValueToNull(codigoFornecedor)
				, clsBase.MinValueToNull(codigoMateriaPrima)
				, clsBase.MinValueToNull(codigoTipoArquivo));
		}
		/// <summary>
		/// Both codes go by position through MinValueToNull; returns the whole DataSet, not just
		/// its first table.
		/// </summary>
		public System.Data.DataSet PesquisarArquivosFornecedores ( int codigoFornecedor, int codigoProduto )
		{
			return SqlHelper.ExecuteDataset  (v_connectionstring, 
				this.c_pr_seleciona_arquivos, 
				clsBase.MinValueToNull ( codigoFornecedor ), 
				clsBase.MinValueToNull ( codigoProduto ) );
		}
		/// <summary>
		/// Paged multi-product search whose last positional argument is the constant 0. The
		/// arguments are bound by position, so pageNumber comes before pageSize and the order must
		/// match the procedure's parameter list.
		/// </summary>
		public virtual System.Data.DataSet PesquisarMultiplo ( 
			string numeroCodigoProduto, int codigoCliente, 
			int pageSize, int pageNumber, string strSortExpression, int codigoExecutivo,
			int fg_ativo, int ind_tipo ) 
		{
			return SqlHelper.ExecuteDataset  (
				v_connectionstring, 
				this.c_pr_seleciona_multiplo_paginada, 
				clsBase.MinValueToNull(numeroCodigoProduto) , 
				clsBase.MinValueToNull(codigoCliente), 
				clsBase.MinValueToNull(pageNumber) , 
				clsBase.MinValueToNull(pageSize), 
				clsBase.MinValueToNull(strSortExpression) , 
				clsBase.MinValueToNull(codigoExecutivo),
				clsBase.MinValueToNull(fg_ativo),
				clsBase.MinValueToNull(ind_tipo),
				clsBase.MinValueToNull(0) );
		}
		/// <summary>
		/// Same call as the other overload, except that the last positional argument carries
		/// fg_produto_kit instead of the constant 0.
		/// </summary>
		public virtual System.Data.DataSet PesquisarMultiplo ( string numeroCodigoProduto, int codigoCliente, 
			int pageSize, int pageNumber, string strSortExpression, int codigoExecutivo,
			int fg_ativo, int ind_tipo, bool fg_produto_kit  ) 
		{
			return SqlHelper.ExecuteDataset  (
				v_connectionstring, 
				this.c_pr_seleciona_multiplo_paginada, 
				clsBase.MinValueToNull(numeroCodigoProduto) , 
				clsBase.MinValueToNull(codigoCliente), 
				clsBase.MinValueToNull(pageNumber) , 
				clsBase.MinValueToNull(pageSize), 
				clsBase.MinValueToNull(strSortExpression) , 
				clsBase.MinValueToNull(codigoExecutivo),
				clsBase.MinValueToNull(fg_ativo),
				clsBase.MinValueToNull(ind_tipo),
				clsBase.MinValueToNull(fg_produto_kit) );
		}
		#endregion
	}
}
