/*
 * Keeps one fornecedor (supplier) record: registration, banking, tax, contract, quality and
 * licence data sit in fields exposed as properties, with int.MinValue, DateTime.MinValue, -1 or an
 * empty string marking a value as unset. Inserir and Alterar turn the whole object into one XML
 * string through GerarXml. They pass that string and the user code to a stored procedure via
 * SqlHelper, using the inherited v_connectionstring and MinValueToNull. Carregar reads one code's
 * result tables, copying the first row of the first table into the scalar fields and the later
 * tables into addresses, raw materials, products and NCM rows, so a loaded object can be edited
 * and sent back through Alterar. The Pesquisar overloads and Excluir work only from their
 * arguments, and Carregar and CarregarApp append to their lists rather than replacing them.
 */
using System;
using System.Xml;
using System.IO;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using lormero.AcessoDados;

namespace lormero.Negocio
{
	/// <summary>
	///		Classe que retorna informações de fornecedor
	/// </summary>
	public class clsFornecedor : clsBase, Interfaces.IclsFornecedor
	{
		/// <summary>
		/// Nome da procedure para inclusão de fornecedor no banco de dados
		/// </summary>
		private const string c_pr_inclui = "pr_fornecedor_inclui";
		/// <summary>
		/// Nome da procedure para alteração de fornecedor no banco de dados
		/// </summary>
		private const string c_pr_altera = "pr_fornecedor_altera";
		/// <summary>
		/// Nome da procedure para seleção de fornecedor no banco de dados
		/// </summary>
		private const string c_pr_seleciona = "pr_fornecedor_seleciona";
		/// <summary>
		/// Nome da procedure para seleção paginada de fornecedor no banco de dados
		/// </summary>
		private const string c_pr_seleciona_paginada = "pr_fornecedor_seleciona_paginada";
		/// <summary>
		/// Nome da procedure para exclusão de fornecedor no banco de dados
		/// </summary>
		private const string c_pr_exclui = "pr_fornecedor_exclui";
		/// <summary>
		/// Nome da procedure para seleção de fornecedor do respectivo executivo
		/// </summary>
		protected string c_pr_executivo_seleciona = "pr_fornecedor_executivo_seleciona";

		/// <summary>
		/// These fields have no initializer; the constructor gives each of them its unset value
		/// (empty string, new empty ArrayList, int.MinValue or DateTime.MinValue).
		/// </summary>
		string v_ds_razao_social;
		string v_ds_nome_fantasia;
		string v_ds_web_site;
		string v_ds_nome_contato;
		string v_nr_ie;     
		string v_nr_cnpj;     
		string v_nr_cpf;    
		ArrayList v_arr_endereco;
		int v_cd_fornecedor;
		int v_cd_conta_contabil;
		DateTime v_dt_cadastro;
		/// <summary>
		/// int.MinValue means no cost centre; Carregar sets it from cd_centro_custo, or back to
		/// int.MinValue when that column is null.
		/// </summary>
		protected int v_cd_centro_custo = int.MinValue;
		protected string v_ds_centro_custo = string.Empty;
		string v_ds_conta_contabil;
		bool v_fg_aceita_pix = false;
		/// <summary>
		/// -1 is the unset marker for this percentage, both here and when Carregar finds
		/// nr_perc_dolar null; GerarXml writes the -1 as it is.
		/// </summary>
		decimal v_nr_perc_dolar = -1;
		protected string v_ds_observacoes = string.Empty;
		/// <summary>
		/// No initializer and not set in the constructor, so a new object holds the enum's zero
		/// value, LucroPresumido, not Nulo, until a caller or Carregar sets it.
		/// </summary>
		protected ApuracaoFiscal v_ind_apuracao_fiscal;
		/// <summary>
		/// GerarXml turns each row into a dados_materia_prima_fornecedor element and reads the
		/// columns cd_materia_prima, materia_prima, vlr_materia_prima, cd_icms_origem_mercadoria,
		/// dt_referencia and nr_codigo_materia_prima_fornecedor, so a table assigned through
		/// MateriaPrima must carry all of them.
		/// </summary>
		protected DataTable v_dt_materia_prima = new DataTable();
		/// <summary>
		/// GerarXml turns each row into a dados_produto_fornecedor element and needs cd_produto,
		/// ds_produto, vlr_produto, cd_icms_origem_mercadoria, ind_indexado_fornecedor,
		/// dt_referencia and nr_codigo_produto_fornecedor; vlr_custo_fornecedor is read only when
		/// the column exists.
		/// </summary>
		protected DataTable v_dt_produto = new DataTable();
		protected int v_cd_condicao_faturamento = int.MinValue;
		protected string v_ds_condicacao_faturamento = string.Empty;
		protected int v_ind_transporte = int.MinValue;
		bool v_fg_qualidade_assegurada = false;
		/// <summary>
		/// Neither an initializer nor the constructor sets this, so it starts at 0, not
		/// int.MinValue; Carregar fills it only when the result has a
		/// cd_conta_contabil_antecipacao_fornecedor column.
		/// </summary>
		private int v_cd_conta_contabil_antecipacao_fornecedor;
		private int v_cd_pais = int.MinValue;
		private int v_ind_atividade = int.MinValue;
		/// <summary>
		/// These bank strings and the numbered sets below have no initializer and are not set by
		/// the constructor, so they stay null until assigned or until Carregar reads nr_banco,
		/// nr_agencia, nr_conta and their 1 and 2 variants.
		/// </summary>
		protected string v_nr_banco;
		protected string v_nr_agencia;
		protected string v_nr_conta;
		protected int v_fg_tipo_fornecedor = int.MinValue;
		protected bool v_fg_isento_ipi = false;
		protected string v_nr_certificado_reg_cadastral = string.Empty;
		/// <summary>
		/// -1 means no tolerance is set; Carregar restores -1 when the column is null.
		/// </summary>
		protected decimal v_nr_tolerancia_maxima_permitida_recebimento = -1; 
		protected bool v_fg_invoice = false;
		protected string v_nr_codigo_empresa_fornecedor = string.Empty;
		/// <summary>
		/// These receipt settings use int.MinValue for unset, and GerarXml writes them unchanged.
		/// </summary>
		protected int v_cd_dia_semana_recebimento = int.MinValue;
		protected int v_nr_quantidade_dias_recebimento = int.MinValue;
		protected int v_nr_dias_janela_PSD = int.MinValue;
		protected string v_nr_banco1;
		protected string v_nr_agencia1;
		protected string v_nr_conta1;
		protected string v_nr_banco2;
		protected string v_nr_agencia2;
		protected string v_nr_conta2;
		protected int v_cd_dia_semana_faturamento = int.MinValue;
		/// <summary>
		/// A new object carries 100 here, but Carregar sets -1 when nr_perc_recebimento is null. A
		/// loaded record can therefore hold -1 where a fresh one holds 100.
		/// </summary>
		protected decimal v_nr_perc_recebimento = 100.00m;
		protected int v_nr_codigo_fornecedor_edi = int.MinValue;
		protected int v_cd_banco = int.MinValue;
		protected string v_nr_vat_number = string.Empty;
		protected int v_cd_tipo_fornecedor = int.MinValue;
		/// <summary>
		/// Product codes added by CarregarApp as boxed ints; GerarXml does not write this list.
		/// </summary>
		protected ArrayList v_arr_produto_associado;
		/// <summary>
		/// Backed by v_vlr_mensal_contrato, declared further down with a default of 100 that
		/// Carregar replaces with -1 when vlr_mensal_contrato is null.
		/// </summary>
		public decimal ValorMensalContrato
		{
			get { return v_vlr_mensal_contrato; }
			set { v_vlr_mensal_contrato = value; }
		}
		/// <summary>
		/// DateTime.MinValue in this property and in DataTermino marks an unset contract date.
		/// </summary>
		public DateTime DataInicioContrato
		{
			get { return v_dt_inicio_contrato; }
			set { v_dt_inicio_contrato = value; }
		}
		public DateTime DataTermino
		{
			get { return v_dt_termino; }
			set { v_dt_termino = value; }
		}
		public bool AceitaPix
		{
			get { return v_fg_aceita_pix; }
			set { v_fg_aceita_pix = value; }
		}
		public string VatNumber
		{
			get { return v_nr_vat_number; }
			set { v_nr_vat_number = value; }
		}
		/// <summary>
		/// Holds cd_tipo_fornecedor, a separate value from TipoFornecedor, which holds
		/// fg_tipo_fornecedor; GerarXml writes both.
		/// </summary>
		public int CodigoTipoFornecedor
		{
			get { return v_cd_tipo_fornecedor; }
			set { v_cd_tipo_fornecedor = value; }
		}
		public string CodigoEmpresaFornecedor
		{
			get { return v_nr_codigo_empresa_fornecedor; }
			set { v_nr_codigo_empresa_fornecedor = value; }
		}
		public bool Invoice
		{
			get { return v_fg_invoice; }
			set { v_fg_invoice = value; }
		}
		public int CodigoCondicaoFaturamento
		{
			get { return v_cd_condicao_faturamento; }
			set { v_cd_condicao_faturamento = value; }
		}
		public int DiaSemanaRecebimento
		{
			get { return v_cd_dia_semana_recebimento; }
			set { v_cd_dia_semana_recebimento = value; }
		}
		public int QuantidadeDiasRecebimento
		{
			get { return v_nr_quantidade_dias_recebimento; }
			set { v_nr_quantidade_dias_recebimento = value; }
		}
		public string DescricaoCondicaoFaturamento
		{
			get { return v_ds_condicacao_faturamento; }
			set { v_ds_condicacao_faturamento = value; }
		}
		public int TipoTransporte
		{
			get { return v_ind_transporte; }
			set { v_ind_transporte = value; }
		}
		/// <summary>
		/// Replacing this table changes which raw material rows GerarXml emits; the columns it
		/// needs are listed on v_dt_materia_prima.
		/// </summary>
		public DataTable MateriaPrima
		{
			get { return v_dt_materia_prima; }
			set { v_dt_materia_prima = value; }
		}
		public DataTable Produto
		{
			get { return v_dt_produto; }
			set { v_dt_produto = value; }
		}
		public string Observacoes
		{
			get { return v_ds_observacoes; }
			set { v_ds_observacoes = value; }
		}
		public decimal PercentualDolar
		{
			get { return v_nr_perc_dolar; }
			set { v_nr_perc_dolar = value; }
		}
		/// <summary>
		/// Carregar fills this from dt_inclusao; GerarXml does not write it, so setting it has no
		/// effect on Inserir or Alterar.
		/// </summary>
		public DateTime DataCadastro
		{
			get { return v_dt_cadastro; }
			set { v_dt_cadastro = value; }
		}
		public string RazaoSocial
		{
			get { return v_ds_razao_social; }
			set { v_ds_razao_social = value; }
		}
		public int Codigo
		{
			get { return v_cd_fornecedor; }
			set { v_cd_fornecedor = value; }
		}
		public int ContaContabil
		{
			get { return v_cd_conta_contabil; }
			set { v_cd_conta_contabil = value; }
		}
		/// <summary>
		/// Holds clsEndereco objects; Carregar appends one per address row, and GerarXml passes the
		/// whole list to clsEndereco.GeraXMLEndereco.
		/// </summary>
		public ArrayList Endereco
		{
			get { return v_arr_endereco; }
			set { v_arr_endereco = value; }
		}
		public string NomeFantasia
		{
			get { return v_ds_nome_fantasia; }
			set { v_ds_nome_fantasia = value; }
		}
		public string WebSite
		{
			get { return v_ds_web_site; }
			set { v_ds_web_site = value; }
		}
		public string NomeContato
		{
			get { return v_ds_nome_contato; }
			set { v_ds_nome_contato = value; }
		}
		public string CNPJ
		{
			get { return v_nr_cnpj; }
			set { v_nr_cnpj = value; }
		}
		public string CPF
		{
			get { return v_nr_cpf; }
			set { v_nr_cpf = value; }
		}
		public string IE
		{
			get { return v_nr_ie; }
			set { v_nr_ie = value; }
		}
		/// <summary>
		/// Read-only; only Carregar sets the backing field, from ds_conta_contabil, and GerarXml
		/// does not send it.
		/// </summary>
		public string DescricaoContaContabil
		{
			get { return v_ds_conta_contabil; }
		}
		/// <summary>
		/// Returns -1 when no tolerance has been set or when Carregar found the column null.
		/// </summary>
		public decimal ToleranciaMaximaPermitidaRecebimento
		{
			get { return v_nr_tolerancia_maxima_permitida_recebimento; }
			set { v_nr_tolerancia_maxima_permitida_recebimento = value; }
		}
		/// <summary>
		/// The value goes into the XML as its underlying integer, for example LucroReal as 1.
		/// </summary>
		public ApuracaoFiscal ModeloApuracaoFiscal
		{
			get { return v_ind_apuracao_fiscal; }
			set { v_ind_apuracao_fiscal = value; }
		}
		public bool QualidadeAssegurada
		{
			get { return v_fg_qualidade_assegurada; }
			set { v_fg_qualidade_assegurada = value; }
		}
		public int CodigoContaContabilAntecipacao
		{
			get { return v_cd_conta_contabil_antecipacao_fornecedor; }
			set { v_cd_conta_contabil_antecipacao_fornecedor = value; }
		}
		public int CodigoPais
		{
			get { return v_cd_pais; }
			set { v_cd_pais = value; }
		}
		public int TipoAtividade
		{
			get { return v_ind_atividade; }
			set { v_ind_atividade = value; }
		}
		public string Banco
		{
			get { return v_nr_banco; }
			set { v_nr_banco = value; }
		}
		public string Agencia
		{
			get { return v_nr_agencia; }
			set { v_nr_agencia = value; }
		}
		public string Conta
		{
			get { return v_nr_conta; }
			set { v_nr_conta = value; }
		}
		public string Banco1
		{
			get { return v_nr_banco1; }
			set { v_nr_banco1 = value; }
		}
		public string Agencia1
		{
			get { return v_nr_agencia1; }
			set { v_nr_agencia1 = value; }
		}
		public string Conta1
		{
			get { return v_nr_conta1; }
			set { v_nr_conta1 = value; }
		}
		public string Banco2
		{
			get { return v_nr_banco2; }
			set { v_nr_banco2 = value; }
		}
		public string Agencia2
		{
			get { return v_nr_agencia2; }
			set { v_nr_agencia2 = value; }
		}
		public string Conta2
		{
			get { return v_nr_conta2; }
			set { v_nr_conta2 = value; }
		}
		/// <summary>
		/// Holds fg_tipo_fornecedor, a different field from CodigoTipoFornecedor.
		/// </summary>
		public int TipoFornecedor
		{
			get { return v_fg_tipo_fornecedor; }
			set { v_fg_tipo_fornecedor = value; }
		}
		public bool isento_ipi
		{
			get { return v_fg_isento_ipi; }
			set { v_fg_isento_ipi = value; }
		}
		public string NumCertificadoRegCadastral
		{
			get { return v_nr_certificado_reg_cadastral; }
			set { v_nr_certificado_reg_cadastral = value; }
		}
		public int DiasJanelaPSD
		{
			get { return v_nr_dias_janela_PSD; }
			set { v_nr_dias_janela_PSD = value; }
		}
		/// <summary>
		/// Backed by v_cd_dia_semana_faturamento and written to the XML as
		/// cd_dia_semana_faturamento.
		/// </summary>
		public int DiaSemanaPagamento
		{
			get { return v_cd_dia_semana_faturamento; }
			set { v_cd_dia_semana_faturamento = value; }
		}
		/// <summary>
		/// Holds 100 on a new object and -1 after Carregar reads a null nr_perc_recebimento.
		/// </summary>
		public decimal PercRecebimento
		{
			get { return v_nr_perc_recebimento; }
			set { v_nr_perc_recebimento = value; }
		}
		public int CodigoFornecedorEdi
		{
			get { return v_nr_codigo_fornecedor_edi; }
			set { v_nr_codigo_fornecedor_edi = value; }
		}
		public int CentroCusto
		{
			get { return v_cd_centro_custo; }
			set { v_cd_centro_custo = value; }
		}

		public string DescricaoCentroCusto
		{
			get { return v_ds_centro_custo; }
			set { v_ds_centro_custo = value; }
		}
		public int CodigoBanco
		{
			get { return v_cd_banco; }
			set { v_cd_banco = value; }
		}
		/// <summary>
		/// CarregarApp fills this list, Carregar does not, and GerarXml never writes it.
		/// </summary>
		public ArrayList ListaProdutosAssociados
		{
			get { return v_arr_produto_associado; }
			set { v_arr_produto_associado = value; }
		}
		private DateTime v_dt_inicio_contrato;
		private DateTime v_dt_termino;
		protected decimal v_vlr_mensal_contrato = 100.00m;
		/// <summary>
		/// The numbers are what the class reads and writes as ind_apuracao_fiscal. No member has
		/// the value 4, and Nulo equals the int.MinValue marker the class uses for unset integers.
		/// Casting a number that has no member, such as 4, still gives a value of this type.
		/// </summary>
		public enum ApuracaoFiscal
		{
			LucroPresumido = 0,
			LucroReal = 1,
			Simples = 2,
			SuperSimples = 3,
			PessoaFisica = 5,
			Nulo = int.MinValue,
		}
		/// <summary>
		/// Used for v_ind_aprovacao_fornecedor, whose zero default means EmAnalise.
		/// </summary>
		public enum TipoStatusFornecedor
		{
			EmAnalise = 0,
			Aprovado = 1,
			Reprovado = 2,
		}
		/// <summary>
		/// Plain int status sent as ind_status_fornecedor. It is separate from
		/// ModeloStatusFornecedor, which uses TipoStatusFornecedor and is sent as
		/// ind_aprovacao_fornecedor.
		/// </summary>
		private int v_ind_status_fornecedor = int.MinValue;
		public int StatusFornecedor
		{
			get { return v_ind_status_fornecedor; }
			set { v_ind_status_fornecedor = value; }
		}
		private string v_ds_observacao_qualidade = string.Empty;
		public string ObservacaoQualidade
		{
			get { return v_ds_observacao_qualidade; }
			set { v_ds_observacao_qualidade = value; }
		}
		private int v_cd_tipo_certificacao = int.MinValue;
		public int TipoCertificacao
		{
			get { return v_cd_tipo_certificacao; }
			set { v_cd_tipo_certificacao = value; }
		}
		/// <summary>
		/// An empty string and DateTime.MinValue mark a missing licence and a missing validity
		/// date, for each of the three licences.
		/// </summary>
		private string v_ds_licenca_policia_civil = string.Empty;
		private string v_ds_licenca_policia_federal = string.Empty;
		private string v_ds_licenca_exercito = string.Empty;
		private DateTime v_dt_validade_licenca_policia_civil = DateTime.MinValue;
		private DateTime v_dt_validade_licenca_policia_federal = DateTime.MinValue;
		private DateTime v_dt_validade_licenca_exercito = DateTime.MinValue;
		/// <summary>
		/// NCM rows for GerarXml, which reads cd_ncm and ds_ncm from each row; Carregar puts the
		/// fifth result table here when there is one.
		/// </summary>
		protected DataTable v_dt_ncm = new DataTable();
		public string LicencaPoliciaCivil
		{
			get { return v_ds_licenca_policia_civil; }
			set { v_ds_licenca_policia_civil = value; }
		}
		public string LicencaPoliciaFederal
		{
			get { return v_ds_licenca_policia_federal; }
			set { v_ds_licenca_policia_federal = value; }
		}
		public string LicencaExercito
		{
			get { return v_ds_licenca_exercito; }
			set { v_ds_licenca_exercito = value; }
		}
		public DateTime ValidadeLicencaPoliciaCivil
		{
			get { return v_dt_validade_licenca_policia_civil; }
			set { v_dt_validade_licenca_policia_civil = value; }
		}
		public DateTime ValidadeLicencaPoliciaFederal
		{
			get { return v_dt_validade_licenca_policia_federal; }
			set { v_dt_validade_licenca_policia_federal = value; }
		}
		public DateTime ValidadeLicencaExercito
		{
			get { return v_dt_validade_licenca_exercito; }
			set { v_dt_validade_licenca_exercito = value; }
		}
		/// <summary>
		/// Assigning a table here changes the NCM rows GerarXml sends; the table needs cd_ncm and
		/// ds_ncm columns.
		/// </summary>
		public DataTable Ncm
		{
			get { return v_dt_ncm; }
			set { v_dt_ncm = value; }
		}

		/// <summary>
		/// int.MinValue means no key type; GerarXml sends 0 in that case instead of the marker.
		/// </summary>
		protected int v_ind_tipo_pix = int.MinValue;
		/// <summary>
		/// Reads back int.MinValue when unset, even though GerarXml sends 0 for that case.
		/// </summary>
		public int TipoChavePix
		{
			get { return v_ind_tipo_pix; }
			set { v_ind_tipo_pix = value; }
		}

		private string v_ds_chave_pix = string.Empty;
		public string ChavePix
		{
			get { return v_ds_chave_pix; }
			set { v_ds_chave_pix = value; }
		}


		DateTime v_dt_validade_qualificacao = DateTime.MinValue;
		int v_cd_qualificacao_fornecedor = Int32.MinValue;
		/// <summary>
		/// No initializer, so the zero default EmAnalise applies until the value is set or loaded;
		/// Carregar reads it only when the ind_aprovacao_fornecedor column exists.
		/// </summary>
		TipoStatusFornecedor v_ind_aprovacao_fornecedor;
		private bool v_fg_localizacao_fornecedor;
		private bool v_fg_inss_patronal;
		/// <summary>
		/// -1 marks an unset AliquotaINSSPatronal, next to the false flag above.
		/// </summary>
		private decimal v_nr_perc_patronal = -1;

		public DateTime DataValidadeQualificacao
		{
			get { return v_dt_validade_qualificacao; }
			set { v_dt_validade_qualificacao = value; }
		}
		public int CodigoQualificacaoFornecedor
		{
			get { return v_cd_qualificacao_fornecedor; }
			set { v_cd_qualificacao_fornecedor = value; }
		}
		/// <summary>
		/// Enum form of the approval value; StatusFornecedor is a separate integer status.
		/// </summary>
		public TipoStatusFornecedor ModeloStatusFornecedor
		{
			get { return v_ind_aprovacao_fornecedor; }
			set { v_ind_aprovacao_fornecedor = value; }
		}

		public bool LocalizacaoFornecedor
		{
			get { return v_fg_localizacao_fornecedor; }
			set { v_fg_localizacao_fornecedor = value; }
		}

		public bool INSSPatronal
		{
			get { return v_fg_inss_patronal; }
			set { v_fg_inss_patronal = value; }
		}
		/// <summary>
		/// Returns -1 when unset; Carregar reads it only when nr_perc_patronal is in the result.
		/// </summary>
		public decimal AliquotaINSSPatronal
		{
			get { return v_nr_perc_patronal; }
			set { v_nr_perc_patronal = value; }
		}


		/// <summary>
		/// Construtor da classe.
		/// </summary>
		public clsFornecedor()
		{
			// Each assignment here repeats a field initializer or gives an unset value to a field
			// that lacks one. v_ind_apuracao_fiscal, v_ind_aprovacao_fornecedor,
			// v_cd_conta_contabil_antecipacao_fornecedor and the bank, agency and account strings
			// are not assigned, so they keep their language defaults.
			v_cd_centro_custo = int.MinValue;
						v_ds_centro_custo = string.Empty;

			v_fg_aceita_pix = false;
			v_nr_perc_dolar = -1;
			v_ds_conta_contabil = string.Empty;
			v_cd_conta_contabil = int.MinValue;
			v_ds_razao_social = string.Empty;
			v_ds_nome_fantasia = string.Empty;
			v_ds_web_site = string.Empty;
			v_ds_nome_contato = string.Empty;
			v_nr_ie = string.Empty;
			v_nr_cnpj = string.Empty;
			v_nr_cpf = string.Empty;
			v_arr_endereco = new ArrayList();
			v_cd_fornecedor = int.MinValue;
			v_dt_cadastro = DateTime.MinValue;
			v_ds_observacoes = string.Empty;
			v_dt_materia_prima = new DataTable();
			v_dt_produto = new DataTable();
			v_cd_condicao_faturamento = int.MinValue;
			v_ds_condicacao_faturamento = string.Empty;
			v_ind_transporte = int.MinValue;
			v_cd_pais = int.MinValue;
			v_ind_atividade = int.MinValue;
			v_nr_certificado_reg_cadastral = string.Empty;
			v_nr_tolerancia_maxima_permitida_recebimento = -1;
			v_fg_invoice = false;
			v_nr_codigo_empresa_fornecedor = string.Empty;
			v_nr_quantidade_dias_recebimento = int.MinValue;
			v_cd_dia_semana_recebimento = int.MinValue;
			v_nr_dias_janela_PSD = int.MinValue;
			v_cd_dia_semana_faturamento = int.MinValue;
			v_nr_perc_recebimento = 100.00m;
			v_nr_codigo_fornecedor_edi = int.MinValue;
			v_cd_centro_custo = int.MinValue;
			v_ds_centro_custo = string.Empty;
			v_cd_banco = int.MinValue;
			v_nr_vat_number = string.Empty;
			v_cd_tipo_fornecedor = int.MinValue;
			v_arr_produto_associado = new ArrayList();
			v_dt_inicio_contrato = DateTime.MinValue;
			v_dt_termino = DateTime.MinValue;
			v_vlr_mensal_contrato = 100.00m;
			v_ind_status_fornecedor = int.MinValue;
			v_ds_observacao_qualidade = string.Empty;
			v_cd_tipo_certificacao = int.MinValue;
			v_ds_licenca_policia_civil = string.Empty;
			v_ds_licenca_policia_federal = string.Empty;
			v_ds_licenca_exercito = string.Empty;
			v_dt_validade_licenca_policia_civil = DateTime.MinValue;
			v_dt_validade_licenca_policia_federal = DateTime.MinValue;
			v_dt_validade_licenca_exercito = DateTime.MinValue;
			v_dt_ncm = new DataTable();
			v_ind_tipo_pix = int.MinValue;
			v_ds_chave_pix = string.Empty;
			v_dt_validade_qualificacao = DateTime.MinValue;
			v_cd_qualificacao_fornecedor = Int32.MinValue;
			v_fg_localizacao_fornecedor = false;
			v_fg_inss_patronal = false;
			v_nr_perc_patronal = -1;
		}

		/// <summary>
		/// Inclui os dados do fornecedor no banco de dados
		/// </summary>
		public void Inserir(int codigoUsuario)
		{
			// The whole object goes out as one XML string built by GerarXml, together with the
			// user code. cd_fornecedor is part of that XML, and on a new object it still holds
			// int.MinValue unless Codigo was set.
			SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario));
		}

		/// <summary>
		/// Altera os dados do fornecedor no banco de dados
		/// </summary>
		public void Alterar(int codigoUsuario)
		{
			// Sends the same XML as Inserir, so every field is included. Fields the caller never
			// touched go out with whatever marker or default they hold.
			SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
		}


		/// <summary>
		/// Gera o XML com os dados do fornecedor
		/// </summary>
		private string GerarXml()
		{
			// The root element xml holds one dados_fornecedor element. Inside it come a single
			// dado_fornecedor element with the supplier values, then whatever
			// clsEndereco.GeraXMLEndereco writes, then one element per product, raw material and
			// NCM row. For example, two product rows and empty raw material and NCM tables give
			// dado_fornecedor, the address output and two dados_produto_fornecedor elements, in
			// that order.
			StringWriter xmlOut = new StringWriter();
			XmlWriter writer = new XmlTextWriter(xmlOut);
			// There is no WriteStartDocument call, so the string has no XML declaration and begins
			// with the element named xml.
			writer.WriteStartElement("xml");
			writer.WriteStartElement("dados_fornecedor");
			writer.WriteStartElement("dado_fornecedor");

			// Each value is handed to clsUtil.EscreverAtributo under its database column name, so
			// renaming a key here changes what the stored procedures receive.
			clsUtil.EscreverAtributo(writer, "nr_codigo_fornecedor_edi", v_nr_codigo_fornecedor_edi);
			clsUtil.EscreverAtributo(writer, "ds_razao_social", v_ds_razao_social);
			clsUtil.EscreverAtributo(writer, "ds_nome_fantasia", v_ds_nome_fantasia);
			clsUtil.EscreverAtributo(writer, "ds_web_site", v_ds_web_site);
			clsUtil.EscreverAtributo(writer, "cd_conta_contabil", v_cd_conta_contabil);
			clsUtil.EscreverAtributo(writer, "nr_inscricao_estadual", v_nr_ie);
			clsUtil.EscreverAtributo(writer, "nr_cnpj", v_nr_cnpj);
			clsUtil.EscreverAtributo(writer, "nr_cpf", v_nr_cpf);
			clsUtil.EscreverAtributo(writer, "cd_fornecedor", v_cd_fornecedor);
			clsUtil.EscreverAtributo(writer, "nr_perc_dolar", v_nr_perc_dolar);
			clsUtil.EscreverAtributo(writer, "ds_observacoes", v_ds_observacoes);
			// Convert.ToInt32 of the enum gives its underlying number; for example Simples gives 2
			// and Nulo gives int.MinValue.
			clsUtil.EscreverAtributo(writer, "ind_apuracao_fiscal", Convert.ToInt32(v_ind_apuracao_fiscal));
			clsUtil.EscreverAtributo(writer, "cd_condicao_faturamento", v_cd_condicao_faturamento);
			clsUtil.EscreverAtributo(writer, "ind_transporte", v_ind_transporte);
			clsUtil.EscreverAtributo(writer, "fg_qualidade_assegurada", v_fg_qualidade_assegurada);
			clsUtil.EscreverAtributo(writer, "cd_conta_contabil_antecipacao_fornecedor", v_cd_conta_contabil_antecipacao_fornecedor);
			clsUtil.EscreverAtributo(writer, "cd_pais", v_cd_pais);
			clsUtil.EscreverAtributo(writer, "ind_atividade", v_ind_atividade);
			clsUtil.EscreverAtributo(writer, "nr_banco", v_nr_banco);
			clsUtil.EscreverAtributo(writer, "nr_agencia", v_nr_agencia);
			clsUtil.EscreverAtributo(writer, "nr_conta", v_nr_conta);
			clsUtil.EscreverAtributo(writer, "fg_tipo_fornecedor", v_fg_tipo_fornecedor);
			clsUtil.EscreverAtributo(writer, "fg_isento_ipi", v_fg_isento_ipi);
			clsUtil.EscreverAtributo(writer, "nr_certificado_reg_cadastral", v_nr_certificado_reg_cadastral);
			clsUtil.EscreverAtributo(writer, "nr_tolerancia_maxima_permitida_recebimento", v_nr_tolerancia_maxima_permitida_recebimento);
			clsUtil.EscreverAtributo(writer, "fg_invoice", v_fg_invoice);
			clsUtil.EscreverAtributo(writer, "fg_aceita_pix", v_fg_aceita_pix);
			clsUtil.EscreverAtributo(writer, "nr_codigo_empresa_fornecedor", v_nr_codigo_empresa_fornecedor);
			clsUtil.EscreverAtributo(writer, "cd_dia_semana_recebimento", v_cd_dia_semana_recebimento);
			clsUtil.EscreverAtributo(writer, "nr_quantidade_dias_recebimento", v_nr_quantidade_dias_recebimento);
			clsUtil.EscreverAtributo(writer, "nr_dias_janela_PSD", v_nr_dias_janela_PSD);
			clsUtil.EscreverAtributo(writer, "nr_vat_number", v_nr_vat_number);
			clsUtil.EscreverAtributo(writer, "cd_tipo_fornecedor", v_cd_tipo_fornecedor);
			clsUtil.EscreverAtributo(writer, "nr_banco1", v_nr_banco1);
			clsUtil.EscreverAtributo(writer, "nr_agencia1", v_nr_agencia1);
			clsUtil.EscreverAtributo(writer, "nr_conta1", v_nr_conta1);
			clsUtil.EscreverAtributo(writer, "nr_banco2", v_nr_banco2);
			clsUtil.EscreverAtributo(writer, "nr_agencia2", v_nr_agencia2);
			clsUtil.EscreverAtributo(writer, "nr_conta2", v_nr_conta2);
			clsUtil.EscreverAtributo(writer, "cd_dia_semana_faturamento", v_cd_dia_semana_faturamento);
			clsUtil.EscreverAtributo(writer, "nr_perc_recebimento", v_nr_perc_recebimento);
			clsUtil.EscreverAtributo(writer, "cd_centro_custo", v_cd_centro_custo);
			clsUtil.EscreverAtributo(writer, "dt_inicio_contrato", v_dt_inicio_contrato);
			clsUtil.EscreverAtributo(writer, "dt_termino", v_dt_termino);
			clsUtil.EscreverAtributo(writer, "vlr_mensal_contrato", v_vlr_mensal_contrato);
			clsUtil.EscreverAtributo(writer, "cd_banco", v_cd_banco);
			clsUtil.EscreverAtributo(writer, "ind_status_fornecedor", v_ind_status_fornecedor);
			clsUtil.EscreverAtributo(writer, "ds_observacao_qualidade", v_ds_observacao_qualidade);
			clsUtil.EscreverAtributo(writer, "cd_tipo_certificacao", v_cd_tipo_certificacao);
			clsUtil.EscreverAtributo(writer, "ds_licenca_policia_civil", v_ds_licenca_policia_civil);
			clsUtil.EscreverAtributo(writer, "ds_licenca_policia_federal", v_ds_licenca_policia_federal);
			clsUtil.EscreverAtributo(writer, "ds_licenca_exercito", v_ds_licenca_exercito);
			clsUtil.EscreverAtributo(writer, "dt_validade_licenca_policia_civil", v_dt_validade_licenca_policia_civil);
			clsUtil.EscreverAtributo(writer, "dt_validade_licenca_policia_federal", v_dt_validade_licenca_policia_federal);
			clsUtil.EscreverAtributo(writer, "dt_validade_licenca_exercito", v_dt_validade_licenca_exercito);
			// The only value remapped before writing: int.MinValue becomes 0, and any other key
			// type passes through unchanged.
			clsUtil.EscreverAtributo(writer, "ind_tipo_pix", v_ind_tipo_pix == Int32.MinValue ? 0 : v_ind_tipo_pix);
			clsUtil.EscreverAtributo(writer, "ds_chave_pix", v_ds_chave_pix);
			clsUtil.EscreverAtributo(writer, "dt_validade_qualificacao", v_dt_validade_qualificacao);
			clsUtil.EscreverAtributo(writer, "cd_qualificacao_fornecedor ", v_cd_qualificacao_fornecedor);
			// Cast to int, so EmAnalise, Aprovado and Reprovado go out as 0, 1 and 2.
			clsUtil.EscreverAtributo(writer, "ind_aprovacao_fornecedor", (int)v_ind_aprovacao_fornecedor);
			clsUtil.EscreverAtributo(writer, "fg_localizacao_fornecedor", v_fg_localizacao_fornecedor);
			clsUtil.EscreverAtributo(writer, "fg_inss_patronal", v_fg_inss_patronal);
			clsUtil.EscreverAtributo(writer, "nr_perc_patronal", v_nr_perc_patronal);

			// Closes dado_fornecedor, so the address, product, raw material and NCM elements below
			// become its siblings inside dados_fornecedor.
			writer.WriteEndElement();

			// The addresses come from the Endereco list. Each extra Carregar call on the same
			// object adds its addresses again, so they are written again here.
			clsEndereco.GeraXMLEndereco(writer, v_arr_endereco);
			// cd_fornecedor on each row comes from the object, not from the table, so every row is
			// sent under this object's current code.
			for (int i = 0; i < v_dt_produto.Rows.Count; i++)
			{
				writer.WriteStartElement("dados_produto_fornecedor");

				clsUtil.EscreverAtributo(writer, "cd_produto", v_dt_produto.Rows[i]["cd_produto"]);
				clsUtil.EscreverAtributo(writer, "cd_fornecedor", v_cd_fornecedor);
				clsUtil.EscreverAtributo(writer, "ds_descricao", v_dt_produto.Rows[i]["ds_produto"]);
				clsUtil.EscreverAtributo(writer, "vlr_produto", v_dt_produto.Rows[i]["vlr_produto"]);
				clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_dt_produto.Rows[i]["cd_icms_origem_mercadoria"]);
				clsUtil.EscreverAtributo(writer, "ind_indexado_fornecedor", v_dt_produto.Rows[i]["ind_indexado_fornecedor"]);
				// DBNull.ToString() gives an empty string, so a null reference date becomes
				// DateTime.MinValue. Any other text goes through Convert.ToDateTime, which parses
				// with the current culture and throws on text it cannot read.
				clsUtil.EscreverAtributo(writer, "dt_referencia", (v_dt_produto.Rows[i]["dt_referencia"].ToString() == string.Empty ? DateTime.MinValue : Convert.ToDateTime(v_dt_produto.Rows[i]["dt_referencia"].ToString())));
				clsUtil.EscreverAtributo(writer, "nr_codigo_produto_fornecedor", v_dt_produto.Rows[i]["nr_codigo_produto_fornecedor"]);
				// vlr_custo_fornecedor is optional and is skipped for tables without it. Every
				// other column above is read directly, and a missing one makes the row indexer
				// throw.
				if (v_dt_produto.Columns.Contains("vlr_custo_fornecedor"))
				{
					clsUtil.EscreverAtributo(writer, "vlr_custo_fornecedor", v_dt_produto.Rows[i]["vlr_custo_fornecedor"]);
				}

				writer.WriteEndElement();
			}
			for (int i = 0; i < v_dt_materia_prima.Rows.Count; i++)
			{
				writer.WriteStartElement("dados_materia_prima_fornecedor");

				clsUtil.EscreverAtributo(writer, "cd_materia_prima", v_dt_materia_prima.Rows[i]["cd_materia_prima"]);
				clsUtil.EscreverAtributo(writer, "cd_fornecedor", v_cd_fornecedor);
				// The description comes from the column named materia_prima, unlike the products
				// loop, which reads ds_produto.
				clsUtil.EscreverAtributo(writer, "ds_descricao", v_dt_materia_prima.Rows[i]["materia_prima"]);
				clsUtil.EscreverAtributo(writer, "vlr_materia_prima", v_dt_materia_prima.Rows[i]["vlr_materia_prima"]);
				clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_dt_materia_prima.Rows[i]["cd_icms_origem_mercadoria"]);
				// Same rule as for products: an empty value becomes DateTime.MinValue and any
				// other text is parsed.
				clsUtil.EscreverAtributo(writer, "dt_referencia", (v_dt_materia_prima.Rows[i]["dt_referencia"].ToString() == string.Empty ? DateTime.MinValue : Convert.ToDateTime(v_dt_materia_prima.Rows[i]["dt_referencia"].ToString())));
				clsUtil.EscreverAtributo(writer, "nr_codigo_materia_prima_fornecedor", v_dt_materia_prima.Rows[i]["nr_codigo_materia_prima_fornecedor"]);


				writer.WriteEndElement();
			}
			// One dados_fornecedor_ncm element per NCM row, carrying only the code and the
			// description.
			for (int i = 0; i < v_dt_ncm.Rows.Count; i++)
			{
				writer.WriteStartElement("dados_fornecedor_ncm");

				clsUtil.EscreverAtributo(writer, "cd_ncm", v_dt_ncm.Rows[i]["cd_ncm"]);
				clsUtil.EscreverAtributo(writer, "ds_ncm", v_dt_ncm.Rows[i]["ds_ncm"]);
				
				writer.WriteEndElement();
			}

			// Closes dados_fornecedor; the next call closes the xml root.
			writer.WriteEndElement();

			writer.WriteEndElement();

			// Close flushes the writer into xmlOut; it has to run before ToString so the closing
			// tags are in the returned text.
			writer.Close();

			return xmlOut.ToString();
		}

		/// <summary>
		/// Exclui os dados do fornecedor no banco de dados
		/// </summary>
		public void Excluir(int codigoFornecedor, int codigoUsuario)
		{
			// Uses the code argument, not v_cd_fornecedor, so the object does not need to be
			// loaded first.
			SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoFornecedor, codigoUsuario));
		}

		/// <summary>
		/// Pesquisa os dados do fornecedor no banco de dados
		/// </summary>
		public DataSet Pesquisar( bool bit_filtra_executivo)
		{
			// The procedure name comes from the protected, non-constant c_pr_executivo_seleciona,
			// so a derived class can point this overload at another procedure. The flag is the
			// only argument.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_executivo_seleciona, MinValueToNull(bit_filtra_executivo));
		}

		/// <summary>
		/// Pesquisa os dados do fornecedor no banco de dados
		/// </summary>
		public DataTable Pesquisar(string razaoSocial, string nomeFantasia, string nomeContato, string numeroCNPJ, string numeroCPF)
		{
			// The sixth value, null here, is the slot in which Carregar passes a supplier code;
			// only the first result table is returned.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(razaoSocial, nomeFantasia, nomeContato, numeroCNPJ, numeroCPF, null)).Tables[0];
		}

		/// <summary>
		/// Pesquisa os dados do fornecedor no banco de dados paginados
		/// </summary>
		public DataSet Pesquisar(int codigoFornecedor, string razaoSocial, string nomeFantasia, 
			string numeroCNPJ, string numeroCPF, int pageSize, int pageNumber, string strSortExpression, int tipoFornecedor)
		{
			// The thirteen values are positional. The procedure receives pageNumber before
			// pageSize, the reverse of this method's parameter order. The last four slots take
			// codigoCliente, codigoUF, codContaContabil and codigoTipoFornecedor, filled here with
			// int.MinValue, string.Empty, int.MinValue and int.MinValue.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, 
				MinValueToNull(codigoFornecedor, razaoSocial, nomeFantasia, numeroCNPJ, numeroCPF, pageNumber, pageSize, strSortExpression, tipoFornecedor, int.MinValue , string.Empty, int.MinValue, int.MinValue));
		}

		/// <summary>
		/// Pesquisa os dados do fornecedor no banco de dados paginados
		/// </summary>
		public DataSet Pesquisar(int codigoFornecedor, string razaoSocial, string nomeFantasia,
			string numeroCNPJ, string numeroCPF, int pageSize, int pageNumber, string strSortExpression, int tipoFornecedor, int codigoCliente, int codigoTipoFornecedor)
		{
			// Same call with codigoCliente in the tenth slot and codigoTipoFornecedor in the
			// thirteenth; the UF and account slots keep their unset values.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
				MinValueToNull(codigoFornecedor, razaoSocial, nomeFantasia, numeroCNPJ, numeroCPF, pageNumber, pageSize, strSortExpression, tipoFornecedor, codigoCliente, string.Empty, int.MinValue, codigoTipoFornecedor));
		}


		public DataSet Pesquisar(int codigoFornecedor, string razaoSocial, string nomeFantasia,
			string numeroCNPJ, string numeroCPF, int pageSize, int pageNumber, string strSortExpression, int tipoFornecedor, string codigoUF, int codContaContabil)
		{
			// Same call with codigoUF in the eleventh slot and codContaContabil in the twelfth;
			// the client and type slots keep int.MinValue.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
				MinValueToNull(codigoFornecedor, razaoSocial, nomeFantasia, numeroCNPJ, numeroCPF, pageNumber, pageSize, strSortExpression, tipoFornecedor, int.MinValue, codigoUF, codContaContabil, int.MinValue));
		}

		/// <summary>
		/// Carrega os dados do fornecedor a partir da base
		/// </summary>
		public void Carregar(int codigoFornecedor)
		{
			// The five nulls leave the text filters empty, and the code picks one supplier.
			// Rows[0] of the first table is read without a check, so a code with no row ends in an
			// IndexOutOfRangeException before any field changes.
			DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, codigoFornecedor));

			// Taken from the argument, not read from the row.
			v_cd_fornecedor = codigoFornecedor;
			v_nr_codigo_fornecedor_edi = (clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0],"nr_codigo_fornecedor_edi"));
			v_ds_nome_fantasia = ds.Tables[0].Rows[0]["ds_nome_fantasia"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_fantasia"].ToString();
			v_ds_web_site = (clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_web_site"));
			v_ds_razao_social = ds.Tables[0].Rows[0]["ds_razao_social"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_razao_social"].ToString();
			// Explicit DBNull checks and the clsBase.CarregaDataRow helpers are mixed. The
			// explicit checks give int.MinValue, string.Empty, DateTime.MinValue or -1 for a null
			// column, and convert a non-null value through its string form.
			v_cd_conta_contabil = ds.Tables[0].Rows[0]["cd_conta_contabil"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_conta_contabil"].ToString());
			v_nr_ie = ds.Tables[0].Rows[0]["nr_inscricao_estadual"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_inscricao_estadual"].ToString();
			v_nr_cnpj = ds.Tables[0].Rows[0]["nr_cnpj"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_cnpj"].ToString();
			v_nr_cpf = ds.Tables[0].Rows[0]["nr_cpf"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_cpf"].ToString();
			v_dt_cadastro = ds.Tables[0].Rows[0]["dt_inclusao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_inclusao"].ToString());
			v_ds_conta_contabil = ds.Tables[0].Rows[0]["ds_conta_contabil"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_conta_contabil"].ToString();
			v_nr_perc_dolar = ds.Tables[0].Rows[0]["nr_perc_dolar"] == Convert.DBNull ? -1 : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_perc_dolar"].ToString());
			v_dt_inicio_contrato = ds.Tables[0].Rows[0]["dt_inicio_contrato"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_inicio_contrato"].ToString());
			v_dt_termino = ds.Tables[0].Rows[0]["dt_termino"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_termino"].ToString());
			// A null gives -1 here and on the next line, while the constructor default for both is
			// 100. For example, a supplier with no vlr_mensal_contrato loads as -1, and Alterar
			// then writes -1 back.
			v_vlr_mensal_contrato = ds.Tables[0].Rows[0]["vlr_mensal_contrato"] == Convert.DBNull ? -1 : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_mensal_contrato"].ToString());
			v_nr_perc_recebimento = ds.Tables[0].Rows[0]["nr_perc_recebimento"] == Convert.DBNull ? -1 : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_perc_recebimento"].ToString());
			v_ds_observacoes = (clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_observacoes"));
			// The stored integer is cast straight to ApuracaoFiscal, so a number without a member
			// is kept as an unnamed value.
			v_ind_apuracao_fiscal = (ApuracaoFiscal)(clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_apuracao_fiscal"));
			v_fg_qualidade_assegurada = (clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_qualidade_assegurada"));
			v_nr_tolerancia_maxima_permitida_recebimento = ds.Tables[0].Rows[0]["nr_tolerancia_maxima_permitida_recebimento"] == Convert.DBNull ? -1 : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_tolerancia_maxima_permitida_recebimento"].ToString());
			v_cd_condicao_faturamento = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_condicao_faturamento");
			v_ds_condicacao_faturamento = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_condicao_faturamento");
			v_ind_transporte = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_transporte");
			v_cd_pais = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_pais");
			v_ind_atividade = ds.Tables[0].Rows[0]["ind_atividade"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_atividade"].ToString());
			v_nr_banco = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_banco");
			v_nr_agencia = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_agencia");
			v_nr_conta = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_conta");
			v_fg_tipo_fornecedor = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "fg_tipo_fornecedor");
			v_fg_isento_ipi = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_isento_ipi");
			v_nr_certificado_reg_cadastral = ds.Tables[0].Rows[0]["nr_certificado_reg_cadastral"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_certificado_reg_cadastral"].ToString();
			v_fg_invoice = (clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_invoice"));
			v_fg_aceita_pix = (clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_aceita_pix"));
			v_nr_codigo_empresa_fornecedor = ds.Tables[0].Rows[0]["nr_codigo_empresa_fornecedor"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_codigo_empresa_fornecedor"].ToString();
			v_cd_dia_semana_recebimento = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_dia_semana_recebimento");
			v_nr_quantidade_dias_recebimento = (clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_dias_recebimento"));
			// A column-guarded read keeps the field's current value when the result lacks the
			// column; on a new object that is the constructor's int.MinValue.
			if (ds.Tables[0].Columns.Contains("nr_dias_janela_PSD"))
			{
				v_nr_dias_janela_PSD = (clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_dias_janela_PSD"));
			}
			v_nr_vat_number = (clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_vat_number"));
			v_cd_tipo_fornecedor = (clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_tipo_fornecedor"));
			v_nr_banco1 = (clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_banco1"));
			v_nr_agencia1 = (clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_agencia1"));
			v_nr_conta1 = (clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_conta1"));
			v_nr_banco2 = (clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_banco2"));
			v_nr_agencia2 = (clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_agencia2"));
			v_nr_conta2 = (clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_conta2"));
			v_cd_dia_semana_faturamento = (clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_dia_semana_faturamento"));
			v_cd_centro_custo = ds.Tables[0].Rows[0]["cd_centro_custo"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_centro_custo"].ToString());
			v_cd_banco = (clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_banco"));
			v_ind_status_fornecedor = (clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_status_fornecedor"));
			v_ds_observacao_qualidade = (clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_observacao_qualidade"));
			v_cd_tipo_certificacao = (clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_tipo_certificacao"));
			v_ds_licenca_policia_civil = (clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_licenca_policia_civil"));
			v_ds_licenca_policia_federal = (clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_licenca_policia_federal"));
			v_ds_licenca_exercito = (clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_licenca_exercito"));
			v_dt_validade_licenca_policia_civil = ds.Tables[0].Rows[0]["dt_validade_licenca_policia_civil"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_validade_licenca_policia_civil"].ToString());
			v_dt_validade_licenca_policia_federal = ds.Tables[0].Rows[0]["dt_validade_licenca_policia_federal"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_validade_licenca_policia_federal"].ToString());
			v_dt_validade_licenca_exercito = ds.Tables[0].Rows[0]["dt_validade_licenca_exercito"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_validade_licenca_exercito"].ToString());

			// From here on, each field is read only if its column is present. A missing column
			// leaves the previous value; for example, v_cd_conta_contabil_antecipacao_fornecedor
			// stays 0 on a new object.
			if (ds.Tables[0].Columns.Contains("ind_tipo_pix"))
			{
				v_ind_tipo_pix = (clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_tipo_pix"));
			}
			if (ds.Tables[0].Columns.Contains("ds_chave_pix"))
			{
				v_ds_chave_pix = ds.Tables[0].Rows[0]["ds_chave_pix"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_chave_pix"].ToString();
			}
			if (ds.Tables[0].Columns.Contains("dt_validade_qualificacao"))
			{
				v_dt_validade_qualificacao = (clsBase.CarregaDataRowDateTime(ds.Tables[0].Rows[0], "dt_validade_qualificacao"));
			}
			if (ds.Tables[0].Columns.Contains("cd_qualificacao_fornecedor"))
			{
				v_cd_qualificacao_fornecedor = (clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_qualificacao_fornecedor"));
			}
			if (ds.Tables[0].Columns.Contains("cd_conta_contabil_antecipacao_fornecedor"))
			{
				v_cd_conta_contabil_antecipacao_fornecedor = (clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_conta_contabil_antecipacao_fornecedor"));
			}
			if (ds.Tables[0].Columns.Contains("ind_aprovacao_fornecedor"))
			{
				v_ind_aprovacao_fornecedor = (TipoStatusFornecedor)(clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_aprovacao_fornecedor"));
			}
			if (ds.Tables[0].Columns.Contains("fg_localizacao_fornecedor"))
			{
				v_fg_localizacao_fornecedor = (clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_localizacao_fornecedor"));
			}
			if (ds.Tables[0].Columns.Contains("fg_inss_patronal"))
			{
				v_fg_inss_patronal = (clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_inss_patronal"));
			}
			if (ds.Tables[0].Columns.Contains("nr_perc_patronal"))
			{
				v_nr_perc_patronal = (clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_perc_patronal"));
			}

			// The second table supplies address codes, and each one is loaded by its own
			// clsEndereco.Carregar call. The results are appended to the existing list without
			// clearing it.
			if (ds.Tables.Count > 1)
			{
				clsEndereco oEndereco;
				foreach (DataRow dr in ds.Tables[1].Rows)
				{
					oEndereco = new clsEndereco();
					oEndereco.Carregar(Convert.ToInt32(dr["cd_endereco"]));

					v_arr_endereco.Add(oEndereco);
				}
			}
			// The table positions are fixed: index 2 raw materials, 3 products, 4 NCM. A missing
			// table leaves the field as it was; a present one replaces the field's table rather
			// than merging into it.
			if (ds.Tables.Count > 2)
			{
				v_dt_materia_prima = ds.Tables[2];
			}
			if (ds.Tables.Count > 3)
			{
				v_dt_produto = ds.Tables[3];
			}
			if (ds.Tables.Count > 4)
			{
				v_dt_ncm = ds.Tables[4];
			}
			ds.Dispose();

			

		}

		/// <summary>
		/// Carrega os dados do fornecedor a partir da base
		/// </summary>
		public void CarregarApp(int codigoFornecedor)
		{
			// Loads only the trade name and the product codes, which go into ListaProdutosAssociados;
			// every other field keeps whatever value it had.
			DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(null, null, null, null, null, codigoFornecedor));

			// As in Carregar, Rows[0] of the first table is read without a check, and the code is
			// taken from the argument.
			v_cd_fornecedor = codigoFornecedor;
			v_ds_nome_fantasia = ds.Tables[0].Rows[0]["ds_nome_fantasia"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_fantasia"].ToString();
			// Reads the fourth result table, the same one Carregar places in v_dt_produto.
			if (ds.Tables.Count > 3)
			{
				foreach (DataRow dr in ds.Tables[3].Rows)
				{
					// Product codes from the fourth result table are appended as boxed ints; every
					// call adds to whatever the list already holds.
					v_arr_produto_associado.Add(Convert.ToInt32(dr["cd_produto"]));
				}
			}
			ds.Dispose();
		}
	}
}
