using System;
using System.Collections;
using System.Xml;
using System.Data;

using lormero.AcessoDados;

namespace lormero.Negocio
{
	/// <summary>
	/// Componente que acessa os dados da entidade solicitacao_projeto ( solicitacao_projeto ).
	/// </summary>
	public class clsSolicitacaoProjeto : clsBase , lormero.Negocio.Interfaces.IclsSolicitacaoProjeto
	{	
		#region enum

		/// <summary>
		/// Nulo reuses int.MinValue so that an unset choice travels through the same "minimum means
		/// null" path as the other integer fields.
		/// </summary>
		public enum eDolar
		{
			/// <summary>
			/// Cliente and Especial must keep the values 1 and 2. dtDolar lists the same pairs, and
			/// Carregar casts the stored integer directly to this enum.
			/// </summary>
			Cliente = 1,
			Especial = 2,
			Nulo = int.MinValue
		}
		
		#endregion

		#region DataTables

		/// <summary>
		/// A new table is built on every read, so callers can bind or change it without affecting
		/// other reads. The rows must be kept in step with eDolar by hand.
		/// </summary>
		public DataTable dtDolar {
			get {

				DataTable dtResult = new DataTable();

				// ind_dolar and ds_dolar are the column names a caller would bind as value and
				// text.
				dtResult.Columns.Add(new DataColumn("ind_dolar" , typeof (int)));
				dtResult.Columns.Add(new DataColumn("ds_dolar"  , typeof (string)));
				
				DataRow drNewRow;
				
				drNewRow = dtResult.NewRow();
				// The value 1 matches eDolar.Cliente.
				drNewRow[0] = 1;
				drNewRow[1] = "Cliente";
				dtResult.Rows.Add(drNewRow);
				
				drNewRow = dtResult.NewRow();
				// The value 2 matches eDolar.Especial.
				drNewRow[0] = 2;
				drNewRow[1] = "Especial";
				dtResult.Rows.Add(drNewRow);
				
				return dtResult;
			}
		}
		
		#endregion
		
		#region Declarações

		// NOME DAS PROCEDURES.
		protected const string c_pr_exclui = "pr_projeto_solicitacao_exclui";
		/// <summary>
		/// These names are assigned in the constructor rather than declared const, so a derived
		/// class can point them at other procedures. Only the delete procedure is fixed.
		/// </summary>
		protected string c_pr_inclui;
		protected string c_pr_altera;
		protected string c_pr_seleciona;
		protected string c_pr_seleciona_paginada;
		/// <summary>
		/// The development searches with paging use this procedure. The development searches
		/// without paging use c_pr_seleciona.
		/// </summary>
		protected string c_pr_seleciona_desenvolvimento_paginada;		
		
		// OBJETOS PROPERTYS		
		protected clsRastreamento v_obj_Rastreamento;
		
		// PROPRIEDADES LOCAIS.
		protected int  v_cd_projeto_solicitacao ; 
		protected int  v_cd_executivo_conta ; 
		protected int  v_cd_publico_alvo ; 
		protected int  v_cd_cliente ; 
		protected string  v_ds_nome_cliente ;
		protected int  v_cd_cliente_terceirista ; 
		protected string  v_ds_nome_cliente_terceirista;
		protected int  v_cd_endereco ; 
		protected int  v_cd_local_envio ; 
		protected int  v_cd_pessoa ; 
		protected int  v_cd_cargo ; 		
		protected int  v_cd_telefone ; 
		protected int  v_cd_condicao_faturamento ; 
		protected DateTime v_dt_entrada;
		protected DateTime v_dt_retorno_laboratorio;
		protected DateTime v_dt_submissao;
		protected int  v_ind_tipo_solicitacao ; 
		protected int  v_ind_tipo_modelo_projeto_solicitacao ; 
		protected bool v_fg_prioridade_normal ; 
		protected DateTime v_dt_prioridade_urgencia;
		protected string  v_ds_justificativa_urgencia ; 
		protected bool v_fg_fatura_cliente ; 
		protected eDolar v_ind_dolar ; 
		protected decimal v_vlr_dolar ; 
		protected bool v_fg_preco_icms ; 
		protected int  v_ind_forma_entrega ; 
		protected bool v_fg_efetua_dosagem ; 
		protected string  v_ds_observacao ; 
		protected string  v_ds_endereco ; 
		protected string  v_ds_local_envio ; 
		protected string  v_ds_pessoa ; 
		protected string  v_ds_telefone ; 
		protected string  v_ds_pessoa_cargo ; 
		protected string  v_ds_condicao_faturamento ;
		protected bool v_fg_finalizado ; 
		protected bool v_fg_envia_aprovacao ; 
		/// <summary>
		/// Holds clsSolicitacaoProjetoBriefing items. GerarXml casts each element to that type, so
		/// any other type placed here throws while the XML is being written.
		/// </summary>
		protected ArrayList v_solicitacao_projeto_briefing;
		/// <summary>
		/// Never null after construction. GerarXml calls into it unconditionally, so setting the
		/// property to null makes GerarXml throw.
		/// </summary>
		protected clsSolicitacaoProjetoAprova v_solicitacao_projeto_aprovacao;
		/// <summary>
		/// GerarXml reads the cd_concorrente column from each row, so any table assigned here must
		/// contain that column.
		/// </summary>
		protected DataTable v_dt_concorrente;
		
		protected string v_ds_publico_alvo;
		protected string v_ds_executivo_conta;
		
		protected int  v_cd_fornecedor ; 
		protected int  v_cd_endereco_fornecedor ; 
		protected int  v_cd_pessoa_fornecedor ; 
		protected int  v_cd_condicao_faturamento_fornecedor ; 
		protected int  v_cd_telefone_fornecedor ; 

		#endregion 

		#region Propriedades

		/// <summary>
		/// Propriedade que retorna o objeto com os dados para confeccao das anotacoes de auditoria
		/// </summary>
		public clsRastreamento Rastreamento
		{
			get{return v_obj_Rastreamento;}
			set{v_obj_Rastreamento=value;}
		}

		/// <summary>
		/// Propriedade que retorna o nome do Executivo de Conta da Solicitacao de Projeto.
		/// </summary>
		public string ExecutivoConta
		{
			get{ return v_ds_executivo_conta;}
		}

		/// <summary>
		/// Propriedade que retorna o publico alvo de uma solicitacao de projeto
		/// </summary>
		public string DescricaoPublicoAlvo
		{
			get{ return v_ds_publico_alvo;}
		}

		/// <summary>
		/// Propriedade que retorna o codigo da Solicitacao de Projeto.
		/// </summary>
		public int CodigoProjetoSolicitacao { 
			get {  return v_cd_projeto_solicitacao; } 
			set {  v_cd_projeto_solicitacao = value; }
		}

		/// <summary>
		/// Propriedade que retorna o codigo do Executivo de Conta da Solicitacao de Projeto.
		/// </summary>
		public int CodigoExecutivoConta { 
			get {  return v_cd_executivo_conta; } 
			set {  v_cd_executivo_conta = value; }
		}

		/// <summary>
		/// Propriedade que retorna o codigo do Publico Alvo da Solicitacao de Projeto.
		/// </summary>
		public int CodigoPublicoAlvo { 
			get {  return v_cd_publico_alvo; } 
			set {  v_cd_publico_alvo = value; }
		}

		/// <summary>
		/// Propriedade que retorna o codigo do Cliente da Solicitacao de Projeto.
		/// </summary>
		public int CodigoCliente { 
			get {  return v_cd_cliente; } 
			set {  v_cd_cliente = value; }
		}

		/// <summary>
		/// Propriedade que retorna o nome do Cliente da Solicitacao de Projeto.
		/// </summary>
		public string NomeCliente { 
			get {  return v_ds_nome_cliente; } 
			set {  v_ds_nome_cliente = value; }
		}

		/// <summary>
		/// Propriedade que retorna o codigo do Cliente Terceirista da Solicitacao de Projeto.
		/// </summary>
		public int CodigoClienteTerceirista { 
			get {  return v_cd_cliente_terceirista; } 
			set {  v_cd_cliente_terceirista = value; }
		}

		/// <summary>
		/// Propriedade que retorna o nome do Cliente Terceirista da Solicitacao de Projeto.
		/// </summary>
		public string NomeClienteTerceirista { 
			get {  return v_ds_nome_cliente_terceirista; } 
			set {  v_ds_nome_cliente_terceirista = value; }
		}

		/// <summary>
		/// Propriedade que retorna o codigo do Endereco da Solicitacao de Projeto.
		/// </summary>
		public int CodigoEndereco { 
			get {  return v_cd_endereco; } 
			set {  v_cd_endereco = value; }
		}
	
		/// <summary>
		/// Propriedade que retorna o codigo do Local de Envio da Solicitacao de Projeto.
		/// </summary>
		public int CodigoLocalEnvio { 
			get {  return v_cd_local_envio; } 
			set {  v_cd_local_envio = value; }
		}

		/// <summary>
		/// Propriedade que retorna o codigo da Pessoa da Solicitacao de Projeto.
		/// </summary>
		public int CodigoPessoa { 
			get {  return v_cd_pessoa; } 
			set {  v_cd_pessoa = value; }
		}

		/// <summary>
		/// Propriedade que retorna o codigo do Cargo da Pessoa da Solicitacao de Projeto.
		/// </summary>
		public int CodigoPessoaCargo { 
			get {  return v_cd_cargo; } 
			set {  v_cd_cargo = value; }
		}

		/// <summary>
		/// Propriedade que retorna o codigo do Telefone da Solicitacao de Projeto.
		/// </summary>
		public int CodigoTelefone { 
			get {  return v_cd_telefone; } 
			set {  v_cd_telefone = value; }
		}

		/// <summary>
		/// Propriedade que retorna o codigo da Condicao de Faturamento da Solicitacao de Projeto.
		/// </summary>
		public int CodigoCondicaoFaturamento { 
			get {  return v_cd_condicao_faturamento; } 
			set {  v_cd_condicao_faturamento = value; }
		}

		/// <summary>
		/// Propriedade que retorna a data de Entrada da Solicitacao de Projeto.
		/// </summary>
		public DateTime DataEntrada { 
			get {  return v_dt_entrada; } 
			set {  v_dt_entrada = value; }
		}

		/// <summary>
		/// Propriedade que retorna a data de Retorno do Laboratorio da Solicitacao de Projeto.
		/// </summary>
		public DateTime DataRetornoLaboratorio { 
			get {  return v_dt_retorno_laboratorio; } 
			set {  v_dt_retorno_laboratorio = value; }
		}

		/// <summary>
		/// Propriedade que retorna a data de Submissao da Solicitacao de Projeto.
		/// </summary>
		public DateTime DataSubmissao { 
			get {  return v_dt_submissao; } 
			set {  v_dt_submissao = value; }
		}

		/// <summary>
		/// Propriedade que retorna o tipo da Solicitacao de Projeto.
		/// </summary>
		public int TipoSolicitacao { 
			get {  return v_ind_tipo_solicitacao; } 
			set {  v_ind_tipo_solicitacao = value; }
		}

		/// <summary>
		/// Propriedade que retorna o tipo de modelo da Solicitacao de Projeto.
		/// </summary>
		public int TipoMmodeloProjetoSolicitacao { 
			get {  return v_ind_tipo_modelo_projeto_solicitacao; } 
			set {  v_ind_tipo_modelo_projeto_solicitacao = value; }
		}

		/// <summary>
		/// Propriedade que indica se a prioridade da Solicitacao de Projeto e normal.
		/// </summary>
		public bool FlagPrioridadeNormal { 
			get {  return v_fg_prioridade_normal; } 
			set {  v_fg_prioridade_normal = value; }
		}

		/// <summary>
		/// Propriedade que retorna a data de urgencia da Solicitacao de Projeto.
		/// </summary>
		public DateTime DataPrioridadeUrgencia { 
			get {  return v_dt_prioridade_urgencia; } 
			set {  v_dt_prioridade_urgencia = value; }
		}

		/// <summary>
		/// Propriedade que retorna a justificativa de urgencia da Solicitacao de Projeto.
		/// </summary>
		public string JustificativaUrgencia { 
			get {  return v_ds_justificativa_urgencia; } 
			set {  v_ds_justificativa_urgencia = value; }
		}

		/// <summary>
		/// Propriedade que indica se a Solicitacao de Projeto e faturada ao cliente.
		/// </summary>
		public bool FlagFaturaCliente { 
			get {  return v_fg_fatura_cliente; } 
			set {  v_fg_fatura_cliente = value; }
		}

		/// <summary>
		/// Propriedade que retorna o tipo de dolar da Solicitacao de Projeto.
		/// </summary>
		public eDolar Dolar { 
			get {  return v_ind_dolar; } 
			set {  v_ind_dolar = value; }
		}

		/// <summary>
		/// Propriedade que retorna o valor do dolar da Solicitacao de Projeto.
		/// </summary>
		public decimal ValorDolar { 
			get {  return v_vlr_dolar; } 
			set {  v_vlr_dolar = value; }
		}

		/// <summary>
		/// Propriedade que indica se o preco da Solicitacao de Projeto inclui ICMS.
		/// </summary>
		public bool FlagPrecoIcms { 
			get {  return v_fg_preco_icms; } 
			set {  v_fg_preco_icms = value; }
		}

		/// <summary>
		/// Propriedade que retorna a forma de entrega da Solicitacao de Projeto.
		/// </summary>
		public int FormaEntrega { 
			get {  return v_ind_forma_entrega; } 
			set {  v_ind_forma_entrega = value; }
		}

		/// <summary>
		/// Propriedade que indica se a Solicitacao de Projeto efetua dosagem.
		/// </summary>
		public bool FlagEfetuaDosagem { 
			get {  return v_fg_efetua_dosagem; } 
			set {  v_fg_efetua_dosagem = value; }
		}

		/// <summary>
		/// Propriedade que retorna a observacao da Solicitacao de Projeto.
		/// </summary>
		public string Observacao { 
			get {  return v_ds_observacao; } 
			set {  v_ds_observacao = value; }
		}

		/// <summary>
		/// Propriedade que retorna a descricao do Endereco da Solicitacao de Projeto.
		/// </summary>
		public string DescricaoEndereco { 
			get {  return v_ds_endereco; } 
			set {  v_ds_endereco = value; }
		}

		/// <summary>
		/// Propriedade que retorna a descricao do Local de Envio da Solicitacao de Projeto.
		/// </summary>
		public string DescricaoLocalEnvio { 
			get {  return v_ds_local_envio; } 
			set {  v_ds_local_envio = value; }
		}

		/// <summary>
		/// Propriedade que retorna a descricao da Pessoa da Solicitacao de Projeto.
		/// </summary>
		public string DescricaoPessoa { 
			get {  return v_ds_pessoa; } 
			set {  v_ds_pessoa = value; }
		}

		/// <summary>
		/// Propriedade que retorna a descricao do Telefone da Solicitacao de Projeto.
		/// </summary>
		public string DescricaoTelefone { 
			get {  return v_ds_telefone; } 
			set {  v_ds_telefone = value; }
		}

		/// <summary>
		/// Propriedade que retorna a descricao do Cargo da Pessoa da Solicitacao de Projeto.
		/// </summary>
		public string DescricaoPessoaCargo { 
			get {  return v_ds_pessoa_cargo; } 
			set {  v_ds_pessoa_cargo = value; }
		}

		/// <summary>
		/// Propriedade que retorna a descricao da Condicao de Faturamento da Solicitacao de Projeto.
		/// </summary>
		public string DescricaoCondicaoFaturamento { 
			get {  return v_ds_condicao_faturamento; } 
			set {  v_ds_condicao_faturamento = value; }
		}

		/// <summary>
		/// Propriedade que indica se a Solicitacao de Projeto esta finalizada.
		/// </summary>
		public bool Filalizado { 
			get {  return v_fg_finalizado; } 
			set {  v_fg_finalizado = value; }
		}

		/// <summary>
		/// Propriedade que indica se a Solicitacao de Projeto e enviada para aprovacao.
		/// </summary>
		public bool EnviaAprovacao { 
			get {  return v_fg_envia_aprovacao; } 
			set {  v_fg_envia_aprovacao = value; }
		}

		/// <summary>
		/// Propriedade que retorna os briefings da Solicitacao de Projeto.
		/// </summary>
		public ArrayList SolicitacaoProjetoBriefing { 
			get {  return v_solicitacao_projeto_briefing; } 
			set {  v_solicitacao_projeto_briefing = value; }
		}

		/// <summary>
		/// Propriedade que retorna a aprovacao da Solicitacao de Projeto.
		/// </summary>
		public clsSolicitacaoProjetoAprova SolicitacaoProjetoAprovacao { 
			get {  return v_solicitacao_projeto_aprovacao; } 
			set {  v_solicitacao_projeto_aprovacao = value; }
		}

		/// <summary>
		/// Propriedade que retorna os concorrentes da Solicitacao de Projeto.
		/// </summary>
		public DataTable Concorrente { 
			get {  return v_dt_concorrente; } 
			set {  v_dt_concorrente = value; }
		}

		/// <summary>
		/// Propriedade que retorna o codigo do Fornecedor da Solicitacao de Projeto.
		/// </summary>
		public int CodigoFornecedor { 
			get {  return v_cd_fornecedor; } 
			set {  v_cd_fornecedor = value; }
		}

		/// <summary>
		/// Propriedade que retorna o codigo do Endereco do Fornecedor da Solicitacao de Projeto.
		/// </summary>
		public int CodigoEnderecoFornecedor { 
			get {  return v_cd_endereco_fornecedor; } 
			set {  v_cd_endereco_fornecedor = value; }
		}

		/// <summary>
		/// Propriedade que retorna o codigo da Pessoa do Fornecedor da Solicitacao de Projeto.
		/// </summary>
		public int CodigoPessoaFornecedor { 
			get {  return v_cd_pessoa_fornecedor; } 
			set {  v_cd_pessoa_fornecedor = value; }
		}

		/// <summary>
		/// Propriedade que retorna o codigo da Condicao de Faturamento do Fornecedor da Solicitacao de Projeto.
		/// </summary>
		public int CondicaoFaturamentoFornecedor { 
			get {  return v_cd_condicao_faturamento_fornecedor; } 
			set {  v_cd_condicao_faturamento_fornecedor = value; }
		}

		/// <summary>
		/// Propriedade que retorna o codigo do Telefone do Fornecedor da Solicitacao de Projeto.
		/// </summary>
		public int TelefoneFornecedor { 
			get {  return v_cd_telefone_fornecedor; } 
			set {  v_cd_telefone_fornecedor = value; }
		}

		#endregion

		#region Construtores

		/// <summary>
		/// Inicializa uma instancia da classe.
		/// </summary>
		public clsSolicitacaoProjeto()
		{
			c_pr_inclui							= "pr_projeto_solicitacao_inclui";
			c_pr_altera							= "pr_projeto_solicitacao_altera";
			c_pr_seleciona						= "pr_projeto_solicitacao_seleciona";
			c_pr_seleciona_paginada				= "pr_projeto_solicitacao_seleciona_paginada";
			c_pr_seleciona_desenvolvimento_paginada = "pr_projeto_solicitacao_desenvolvimento_seleciona_paginada";

			// Rastreamento is written into every XML by GerarXml, so it is created here to avoid a
			// null there.
			v_obj_Rastreamento = new clsRastreamento();

			v_ds_publico_alvo = string.Empty;
			// Minimum values mark "not informed". MinValueToNull is relied on to send them to the
			// database as null.
			v_cd_projeto_solicitacao	= Int32.MinValue;
			v_cd_executivo_conta	= Int32.MinValue;
			v_cd_publico_alvo	= Int32.MinValue;
			v_cd_cliente	= Int32.MinValue;
			v_ds_nome_cliente = string.Empty;
			v_cd_cliente_terceirista	= Int32.MinValue;
			v_ds_nome_cliente_terceirista = string.Empty;
			v_cd_endereco	= Int32.MinValue;
			v_cd_local_envio	= Int32.MinValue;
			v_cd_pessoa	= Int32.MinValue;
			v_cd_cargo	= Int32.MinValue;
			v_cd_telefone	= Int32.MinValue;
			v_cd_condicao_faturamento	= Int32.MinValue;
			v_dt_entrada	= DateTime.MinValue;
			v_dt_retorno_laboratorio	= DateTime.MinValue;
			v_dt_submissao	= DateTime.MinValue;
			v_ind_tipo_solicitacao	= Int32.MinValue;
			v_ind_tipo_modelo_projeto_solicitacao	= Int32.MinValue;
			v_fg_prioridade_normal	= false;
			v_dt_prioridade_urgencia	= DateTime.MinValue;
			v_ds_justificativa_urgencia	= string.Empty;
			v_fg_fatura_cliente	= false;
			// eDolar.Nulo plays the same "not informed" role as the integer minimum.
			v_ind_dolar	= eDolar.Nulo;
			// decimal.MinValue is the "no value" marker for the exchange rate. Carregar uses the
			// same marker.
			v_vlr_dolar	= decimal.MinValue;
			v_fg_preco_icms	= false;
			v_ind_forma_entrega	= Int32.MinValue;
			v_fg_efetua_dosagem	= false;
			v_ds_observacao	= string.Empty;
			v_ds_endereco	= string.Empty;
			v_ds_local_envio	= string.Empty;
			v_ds_pessoa	= string.Empty;
			v_ds_telefone	= string.Empty;
			v_ds_pessoa_cargo	= string.Empty;
			v_ds_condicao_faturamento	= string.Empty;
			v_fg_finalizado	= false;
			v_fg_envia_aprovacao	= false;
			// The collections start empty, not null, so GerarXml can loop over them on a new
			// instance.
			v_solicitacao_projeto_briefing = new ArrayList();
			v_solicitacao_projeto_aprovacao = new clsSolicitacaoProjetoAprova();
			v_dt_concorrente	= new DataTable();
			v_cd_fornecedor	= Int32.MinValue;
			v_cd_endereco_fornecedor	= Int32.MinValue;
			v_cd_pessoa_fornecedor	= Int32.MinValue;
			v_cd_condicao_faturamento_fornecedor	= Int32.MinValue;
			v_cd_telefone_fornecedor	= Int32.MinValue;
		}

		#endregion

		#region Metodos Publicos

		/// <summary>
		/// Inserir. Metodo do Componente
		/// </summary>
		/// <param name="codigoUsuario">Codigo de Usuario</param>
		/// <returns>int</returns>
		public int Inserir(Int32 codigoUsuario)
		{                                                                                                                            
			// GerarXml runs first, so the briefings, approval and audit data are all in the
			// document at the moment of insertion.
			return Convert.ToInt32(SqlHelper.ExecuteScalar(this.v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario)));
		}
		
		/// <summary>
		/// Alterar. Metodo do Componente
		/// </summary>
		/// <param name="codigoUsuario">Codigo de Usuario</param>
		public void Alterar(int codigoUsuario)
		{
			SqlHelper.ExecuteNonQuery(this.v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
		}
		
		/// <summary>
		/// Gerar Xml. Metodo do Componente
		/// </summary>
		/// <returns>String</returns>
		protected virtual string GerarXml() 
		{
			System.IO.StringWriter objStringWriter = new System.IO.StringWriter();
			System.Xml.XmlWriter objXmlTextWriter = new System.Xml.XmlTextWriter(objStringWriter);
			objXmlTextWriter.WriteStartElement("xml");
			objXmlTextWriter.WriteStartElement("dados_projeto_solicitacao");
			objXmlTextWriter.WriteStartElement("dado_projeto_solicitacao");
			
			// Attributes are written before any child element, because XmlWriter rejects
			// attributes after element content has started. Every clsUtil.EscreverAtributo call
			// must stay above the first loop.
			clsUtil.EscreverAtributo(objXmlTextWriter, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);
			clsUtil.EscreverAtributo(objXmlTextWriter, "cd_executivo_conta", v_cd_executivo_conta);
			clsUtil.EscreverAtributo(objXmlTextWriter, "cd_publico_alvo", v_cd_publico_alvo);
			clsUtil.EscreverAtributo(objXmlTextWriter, "cd_cliente", v_cd_cliente);
			clsUtil.EscreverAtributo(objXmlTextWriter, "cd_cliente_terceirista", v_cd_cliente_terceirista);
			clsUtil.EscreverAtributo(objXmlTextWriter, "cd_endereco", v_cd_endereco);
			clsUtil.EscreverAtributo(objXmlTextWriter, "cd_local_envio", v_cd_local_envio);
			clsUtil.EscreverAtributo(objXmlTextWriter, "cd_pessoa", v_cd_pessoa);
			clsUtil.EscreverAtributo(objXmlTextWriter, "cd_telefone", v_cd_telefone);
			clsUtil.EscreverAtributo(objXmlTextWriter, "cd_condicao_faturamento", v_cd_condicao_faturamento);
			clsUtil.EscreverAtributo(objXmlTextWriter, "dt_entrada", v_dt_entrada);
			clsUtil.EscreverAtributo(objXmlTextWriter, "dt_retorno_laboratorio", v_dt_retorno_laboratorio);
			clsUtil.EscreverAtributo(objXmlTextWriter, "dt_submissao", v_dt_submissao);
			clsUtil.EscreverAtributo(objXmlTextWriter, "ind_tipo_solicitacao", v_ind_tipo_solicitacao);
			// The field is already an int, so this conversion leaves the value unchanged.
			clsUtil.EscreverAtributo(objXmlTextWriter, "ind_tipo_modelo_projeto_solicitacao", Convert.ToInt32(v_ind_tipo_modelo_projeto_solicitacao));
			clsUtil.EscreverAtributo(objXmlTextWriter, "fg_prioridade_normal", v_fg_prioridade_normal);
			clsUtil.EscreverAtributo(objXmlTextWriter, "dt_prioridade_urgencia", v_dt_prioridade_urgencia);
			clsUtil.EscreverAtributo(objXmlTextWriter, "ds_justificativa_urgencia", v_ds_justificativa_urgencia);
			clsUtil.EscreverAtributo(objXmlTextWriter, "fg_fatura_cliente", v_fg_fatura_cliente);
			// The enum is written as its integer value, so Nulo is written as int.MinValue, the
			// same marker the integer fields use.
			clsUtil.EscreverAtributo(objXmlTextWriter, "ind_dolar", Convert.ToInt32(v_ind_dolar));
			clsUtil.EscreverAtributo(objXmlTextWriter, "vlr_dolar", v_vlr_dolar);
			clsUtil.EscreverAtributo(objXmlTextWriter, "fg_preco_icms", v_fg_preco_icms);
			clsUtil.EscreverAtributo(objXmlTextWriter, "ind_forma_entrega", Convert.ToInt32(v_ind_forma_entrega));
			clsUtil.EscreverAtributo(objXmlTextWriter, "fg_efetua_dosagem", v_fg_efetua_dosagem);
			clsUtil.EscreverAtributo(objXmlTextWriter, "ds_observacao", v_ds_observacao);
			clsUtil.EscreverAtributo(objXmlTextWriter, "fg_finalizado", v_fg_finalizado);
			clsUtil.EscreverAtributo(objXmlTextWriter, "fg_envia_aprovacao", v_fg_envia_aprovacao);

			// One child element is written per competitor row, each carrying only cd_concorrente
			// as text. An empty table writes no elements.
			foreach (DataRow drLinha in v_dt_concorrente.Rows) 
			{
				objXmlTextWriter.WriteStartElement("dado_projeto_solicitacao_concorrente");

				clsUtil.EscreverAtributo(objXmlTextWriter, "cd_concorrente", drLinha["cd_concorrente"].ToString());
				
				objXmlTextWriter.WriteEndElement();
			}

			// The cast in foreach throws InvalidCastException if the list holds any other type.
			foreach (clsSolicitacaoProjetoBriefing objSolicitacaoProjetoBriefing in v_solicitacao_projeto_briefing) {
				objSolicitacaoProjetoBriefing.GerarXml(objXmlTextWriter);
			}
			
			// The approval and audit blocks are always written, even for a request that was never
			// sent for approval.
			v_solicitacao_projeto_aprovacao.GerarXml(objXmlTextWriter);
			
			v_obj_Rastreamento.GerarXml(objXmlTextWriter);
			
			// Three closes balance the three WriteStartElement calls above. Adding or removing a
			// wrapper element requires changing both sides.
			objXmlTextWriter.WriteEndElement();
			objXmlTextWriter.WriteEndElement();
			objXmlTextWriter.WriteEndElement();
			
			// The writer is closed before the string is read, so buffered output is flushed into
			// the StringWriter.
			objXmlTextWriter.Close();
			
			return objStringWriter.ToString(); 
		} 
		
		/// <summary>
		/// Excluir. Metodo do Componente
		/// </summary>
		/// <param name="codigoSolicitacaoProjeto">Codigo da Solicitacao de Projeto</param>
		/// <param name="codigoUsuario">Codigo de Usuario</param>
		public void Excluir(int codigoSolicitacaoProjeto, int codigoUsuario)
		{
			SqlHelper.ExecuteNonQuery(this.v_connectionstring, c_pr_exclui, MinValueToNull(codigoSolicitacaoProjeto, codigoUsuario));
		}

		/// <summary>
		/// Pesquisar. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data de Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo de Solicitacao de Projeto</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="bAprovacao">Indica se é aprovado</param>
		/// <returns>DataTable</returns>
		public DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, bool bAprovacao)
		{
			// Only Tables[0] is returned. The other result sets that Carregar uses from the same
			// procedure are discarded.
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, bAprovacao, null, null, null)).Tables[0];
		}

		/// <summary>
		/// Pesquisar. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data de Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo de Solicitacao de Projeto</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="bAprovacao">Indica se é aprovado</param>
		/// <param name="codigoProjetoSolicitacao">Codigo de Projeto Solicitacao</param>
		/// <returns>DataTable</returns>
		public DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, bool bAprovacao, int codigoProjetoSolicitacao)
		{
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, bAprovacao, null, null, codigoProjetoSolicitacao)).Tables[0];
		}

		/// <summary>
		/// Pesquisar. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data da Submissao</param>
		/// <param name="tipoSolicitacao">Tipo da Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo do Projeto de Solicitacao</param>
		/// <param name="bFinalizado">Flag de Finalizado</param>
		/// <param name="codigoProjetoSolicitacao">Codigo do Projeto de Solicitacao</param>
		/// <returns>DataTable</returns>
		public DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, int codigoProjetoSolicitacao)
		{
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, null, null, null, codigoProjetoSolicitacao)).Tables[0];
		}
		
		/// <summary>
		/// Pesquisar. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data de Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo de Modelo de Solicitacao de Projeto</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <returns>DataTable</returns>
		public DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado)
		{
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, null, null, null, null)).Tables[0];
		}

		/// <summary>
		/// Pesquisar. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data de Submissao</param>
		/// <param name="tipoSolicitacao">Tipo da Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo de Projeto</param>
		/// <returns>DataTable</returns>
		public DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao)
		{
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					null, null, null, null, null)).Tables[0];
		}

		/// <summary>
		/// PesquisarPaginada. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data de Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo de Solicitacao de Projeto</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="bAprovacao">Indica se é aprovado</param>
		/// <param name="tipodecisao">Tipo de Decisao</param>
		/// <param name="codigoProjetoSolicitacao">Codigo de Projeto Solicitacao</param>
		/// <param name="pageSize">Total de Registro por Pagina</param>
		/// <param name="pageNumber">Total de Paginação</param>
		/// <param name="strSortExpression">Ordenação da Pesquisa</param>
		public DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, bool bAprovacao, 
			clsSolicitacaoProjetoAprova.eTipoDecisao tipodecisao, int codigoProjetoSolicitacao, int pageSize, int pageNumber, 
			string strSortExpression)
		{
			// The ninth slot carries the decision type as its enum integer.
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_paginada, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, bAprovacao, Convert.ToInt32(tipodecisao), null, codigoProjetoSolicitacao, pageNumber, pageSize, strSortExpression));
		}

		/// <summary>
		/// PesquisarPaginada. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data de Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo de Solicitacao de Projeto</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="bAprovacao">Indica se é aprovado</param>
		/// <param name="codigoProjetoSolicitacao">Codigo de Projeto Solicitacao</param>
		/// <param name="pageSize">Total de Registro por Pagina</param>
		/// <param name="pageNumber">Total de Paginação</param>
		/// <param name="strSortExpression">Ordenação da Pesquisa</param>
		public DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, bool bAprovacao, int codigoProjetoSolicitacao, 
			int pageSize, int pageNumber, string strSortExpression)
		{
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_paginada, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, bAprovacao, null, null, codigoProjetoSolicitacao, pageNumber, pageSize, strSortExpression));
		}
		
		/// <summary>
		/// PesquisarPaginada. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data de Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo de Solicitacao de Projeto</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="codigoProjetoSolicitacao">Codigo do Projeto de Solicitacao</param>
		/// <param name="pageSize">Total de Registro por Pagina</param>
		/// <param name="pageNumber">Total de Paginação</param>
		/// <param name="strSortExpression">Ordenação da Pesquisa</param>
		public DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, int codigoProjetoSolicitacao, 
			int pageSize, int pageNumber, string strSortExpression)
		{
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_paginada, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, null, null, null, codigoProjetoSolicitacao, pageNumber, pageSize, strSortExpression));
		}

		/// <summary>
		/// PesquisarPaginada. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data de Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo de Solicitacao de Projeto</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="bAprovacao">Indica se é aprovado</param>
		/// <param name="pageSize">Total de Registro por Pagina</param>
		/// <param name="pageNumber">Total de Paginação</param>
		/// <param name="strSortExpression">Ordenação da Pesquisa</param>
		public DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, bool bAprovacao, 
			int pageSize, int pageNumber, string strSortExpression)
		{
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_paginada, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, bAprovacao, null, null, null, pageNumber, pageSize, strSortExpression));
		}

		/// <summary>
		/// PesquisarPaginada. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data da Submissao</param>
		/// <param name="tipoSolicitacao">Tipo da Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo do Projeto de Solicitacao</param>
		/// <param name="pageSize">Total de Registro por Pagina</param>
		/// <param name="pageNumber">Total de Paginação</param>
		/// <param name="strSortExpression">Ordenação da Pesquisa</param>
		public DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, int pageSize, int pageNumber, string strSortExpression)
		{
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_paginada, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					null, null, null, null, null, pageNumber, pageSize, strSortExpression));
		}

		/// <summary>
		/// PesquisarPaginada. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data de Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo de Solicitacao de Projeto</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="pageSize">Total de Registro por Pagina</param>
		/// <param name="pageNumber">Total de Paginação</param>
		/// <param name="strSortExpression">Ordenação da Pesquisa</param>
		public DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, 
			int pageSize, int pageNumber, string strSortExpression)
		{
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_paginada, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, null, null, null, null, pageNumber, pageSize, strSortExpression));
		}

		/// <summary>
		/// PesquisarDesenvolvimento. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data da Entrada</param>
		/// <param name="dataSubmissao">Data da Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo de Projeto de Solicitacao</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <returns>DataTable</returns>
		public DataTable PesquisarDesenvolvimento(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao,
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado)
		{
			// The fixed 4 and 1 fill the ninth and tenth slots, which is what separates the
			// development lists from the plain searches using the same procedure.
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, null, 4, 1, null)).Tables[0];
		}
		
		/// <summary>
		/// PesquisarDesenvolvimento. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data da Entrada</param>
		/// <param name="dataSubmissao">Data da Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo de Projeto de Solicitacao</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="codigoProjetoSolicitacao">Codigo do Projeto Solicitacao</param>
		/// <returns>DataTable</returns>
		public DataTable PesquisarDesenvolvimento(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao,
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, int codigoProjetoSolicitacao)
		{
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, null, 4, 1, codigoProjetoSolicitacao)).Tables[0];
		}

		/// <summary>
		/// PesquisarDesenvolvimentoPaginada. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data da Entrada</param>
		/// <param name="dataSubmissao">Data da Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo de Projeto de Solicitacao</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="pageSize">Total de Registro por Pagina</param>
		/// <param name="pageNumber">Total de Paginação</param>
		/// <param name="strSortExpression">Ordenação da Pesquisa</param>
		public DataSet PesquisarDesenvolvimento(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao,
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, 
			int pageSize, int pageNumber, string strSortExpression)
		{
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_desenvolvimento_paginada, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, null, 4, 1, null, pageNumber, pageSize, strSortExpression));
		}
		
		/// <summary>
		/// PesquisarDesenvolvimentoPaginada. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data de Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo de Modelo de Solicitacao de Projeto</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="bPrioridadeNormal">Indica a prioridade normal</param>
		/// <param name="codigoProjetoSolicitacao">Codigo de Projeto Solicitacao</param>
		/// <param name="pageSize">Total de Registro por Pagina</param>
		/// <param name="pageNumber">Total de Paginação</param>
		/// <param name="strSortExpression">Ordenação da Pesquisa</param>
		public DataSet PesquisarDesenvolvimento(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
		    int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, string bPrioridadeNormal, int codigoProjetoSolicitacao, 
		    int pageSize, int pageNumber, string strSortExpression)
		{
			// A null string means "do not filter by priority". Any other value must be "true" or
			// "false", or bool.Parse throws FormatException.
			if (bPrioridadeNormal != null)			
			{
				return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_desenvolvimento_paginada, 
					MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
						dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
						bFinalizado, null, 4, 1, bool.Parse(bPrioridadeNormal), codigoProjetoSolicitacao, pageNumber, pageSize, strSortExpression));
			}
			else
			{
				return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_desenvolvimento_paginada, 
					MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
						dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
						bFinalizado, null, 4, 1, null, codigoProjetoSolicitacao, pageNumber, pageSize, strSortExpression));
			}
		}

		/// <summary>
		/// Carregar. Metodo do Componente
		/// </summary>
		/// <param name="codigoSolicitacaoProjeto">Codigo da Solicitacao de Projeto</param>
		public virtual void Carregar(int codigoSolicitacaoProjeto)
		{
			// Every filter is passed as null so that only the request code, in the eleventh
			// position, narrows the result. The same procedure serves the searches, so the
			// argument count and order must match theirs.
			DataSet dsResult = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, 
				MinValueToNull(null, null, null, null, null, null, null, null, 
				null, null, codigoSolicitacaoProjeto));
			
			// The code is stored before the row check, so the object keeps the requested code even
			// when no row comes back.
			v_cd_projeto_solicitacao		= codigoSolicitacaoProjeto;
			
			// When no row is found, the scalar fields keep whatever values they held before this
			// call, which are the constructor defaults on a new instance.
			if (dsResult.Tables[0].Rows.Count > 0)
			{
				// int.MinValue stands for a null code, matching the constructor and the
				// MinValueToNull convention used when writing.
				v_cd_executivo_conta            = (dsResult.Tables[0].Rows[ 0 ]["cd_executivo_conta"]              == Convert.DBNull)? int.MinValue : Convert.ToInt32(dsResult.Tables[ 0 ].Rows[ 0 ]["cd_executivo_conta"]); 
				v_ds_executivo_conta            = (dsResult.Tables[0].Rows[ 0 ]["ds_nome_executivo_conta"]         == Convert.DBNull)? string.Empty : dsResult.Tables[ 0 ].Rows[ 0 ]["ds_razao_social_executivo_conta"].ToString(); 
				v_cd_publico_alvo               = (dsResult.Tables[0].Rows[ 0 ]["cd_publico_alvo"]                  == Convert.DBNull)? int.MinValue : Convert.ToInt32(dsResult.Tables[ 0 ].Rows[ 0 ]["cd_publico_alvo"]); 
				v_ds_publico_alvo               = (dsResult.Tables[0].Rows[ 0 ]["ds_publico_alvo"]                  == Convert.DBNull)? string.Empty : dsResult.Tables[ 0 ].Rows[ 0 ]["ds_publico_alvo"].ToString(); 
				v_cd_cliente                    = (dsResult.Tables[0].Rows[ 0 ]["cd_cliente"]                       == Convert.DBNull)? int.MinValue : Convert.ToInt32(dsResult.Tables[ 0 ].Rows[ 0 ]["cd_cliente"]); 
				v_ds_nome_cliente               = (dsResult.Tables[0].Rows[ 0 ]["ds_nome_cliente"]                  == Convert.DBNull)? string.Empty : dsResult.Tables[ 0 ].Rows[ 0 ]["ds_nome_cliente"].ToString(); 
				v_cd_cliente_terceirista        = (dsResult.Tables[0].Rows[ 0 ]["cd_cliente_terceirista"]           == Convert.DBNull)? int.MinValue : Convert.ToInt32(dsResult.Tables[ 0 ].Rows[ 0 ]["cd_cliente_terceirista"]); 
				v_ds_nome_cliente_terceirista   = (dsResult.Tables[0].Rows[ 0 ]["ds_nome_cliente_terceirista"]      == Convert.DBNull)? string.Empty : dsResult.Tables[ 0 ].Rows[ 0 ]["ds_nome_cliente_terceirista"].ToString(); 
				v_cd_endereco                   = (dsResult.Tables[0].Rows[ 0 ]["cd_endereco"]                      == Convert.DBNull)? int.MinValue : Convert.ToInt32(dsResult.Tables[ 0 ].Rows[ 0 ]["cd_endereco"]); 
				v_ds_endereco                   = (dsResult.Tables[0].Rows[ 0 ]["ds_endereco"]                      == Convert.DBNull)? string.Empty : dsResult.Tables[ 0 ].Rows[ 0 ]["ds_endereco"].ToString(); 
				v_cd_local_envio                = (dsResult.Tables[0].Rows[ 0 ]["cd_local_envio"]                   == Convert.DBNull)? int.MinValue : Convert.ToInt32(dsResult.Tables[ 0 ].Rows[ 0 ]["cd_local_envio"]); 
				v_ds_local_envio                = (dsResult.Tables[0].Rows[ 0 ]["ds_local_envio"]                   == Convert.DBNull)? string.Empty : dsResult.Tables[ 0 ].Rows[ 0 ]["ds_local_envio"].ToString(); 
				v_cd_pessoa                     = (dsResult.Tables[0].Rows[ 0 ]["cd_pessoa"]                        == Convert.DBNull)? int.MinValue : Convert.ToInt32(dsResult.Tables[ 0 ].Rows[ 0 ]["cd_pessoa"]); 
				v_ds_pessoa                     = (dsResult.Tables[0].Rows[ 0 ]["ds_pessoa"]                        == Convert.DBNull)? string.Empty : dsResult.Tables[ 0 ].Rows[ 0 ]["ds_pessoa"].ToString(); 
				v_cd_cargo                      = (dsResult.Tables[0].Rows[ 0 ]["cd_cargo"]                         == Convert.DBNull)? int.MinValue : Convert.ToInt32(dsResult.Tables[ 0 ].Rows[ 0 ]["cd_cargo"]); 
				v_ds_pessoa_cargo               = (dsResult.Tables[0].Rows[ 0 ]["ds_pessoa_cargo"]                  == Convert.DBNull)? string.Empty : dsResult.Tables[ 0 ].Rows[ 0 ]["ds_pessoa_cargo"].ToString(); 
				v_cd_telefone                   = (dsResult.Tables[0].Rows[ 0 ]["cd_telefone"]                      == Convert.DBNull)? int.MinValue : Convert.ToInt32(dsResult.Tables[ 0 ].Rows[ 0 ]["cd_telefone"]); 
				v_ds_telefone                   = (dsResult.Tables[0].Rows[ 0 ]["ds_telefone"]                      == Convert.DBNull)? string.Empty : dsResult.Tables[ 0 ].Rows[ 0 ]["ds_telefone"].ToString(); 
				v_cd_condicao_faturamento       = (dsResult.Tables[0].Rows[ 0 ]["cd_condicao_faturamento"]          == Convert.DBNull)? int.MinValue : Convert.ToInt32(dsResult.Tables[ 0 ].Rows[ 0 ]["cd_condicao_faturamento"]); 
				v_ds_condicao_faturamento       = (dsResult.Tables[0].Rows[ 0 ]["ds_condicao_faturamento"]          == Convert.DBNull)? string.Empty : dsResult.Tables[ 0 ].Rows[ 0 ]["ds_condicao_faturamento"].ToString(); 
				// DateTime.MinValue stands for a null date here and in the constructor.
				v_dt_entrada                    = (dsResult.Tables[0].Rows[ 0 ]["dt_entrada"]                       == Convert.DBNull)? DateTime.MinValue : Convert.ToDateTime(dsResult.Tables[ 0 ].Rows[ 0 ]["dt_entrada"]); 
				v_dt_retorno_laboratorio        = (dsResult.Tables[0].Rows[ 0 ]["dt_retorno_laboratorio"]           == Convert.DBNull)? DateTime.MinValue : Convert.ToDateTime(dsResult.Tables[ 0 ].Rows[ 0 ]["dt_retorno_laboratorio"]); 
				v_dt_submissao                  = (dsResult.Tables[0].Rows[ 0 ]["dt_submissao"]                     == Convert.DBNull)? DateTime.MinValue : Convert.ToDateTime(dsResult.Tables[ 0 ].Rows[ 0 ]["dt_submissao"]); 
				v_ind_tipo_solicitacao          = (dsResult.Tables[0].Rows[ 0 ]["ind_tipo_solicitacao"]             == Convert.DBNull)? int.MinValue : Convert.ToInt32(dsResult.Tables[ 0 ].Rows[ 0 ]["ind_tipo_solicitacao"]); 
				v_ind_tipo_modelo_projeto_solicitacao = (dsResult.Tables[0].Rows[ 0 ]["ind_tipo_modelo_projeto_solicitacao"] == Convert.DBNull)? int.MinValue : Convert.ToInt32(dsResult.Tables[ 0 ].Rows[ 0 ]["ind_tipo_modelo_projeto_solicitacao"]); 
				// A null bit column reads as false, the same as the constructor default for flags.
				v_fg_prioridade_normal          = (dsResult.Tables[0].Rows[ 0 ]["fg_prioridade_normal"]             != Convert.DBNull && Convert.ToBoolean(dsResult.Tables[ 0 ].Rows[ 0 ]["fg_prioridade_normal"])); 
				v_dt_prioridade_urgencia        = (dsResult.Tables[0].Rows[ 0 ]["dt_prioridade_urgencia"]           == Convert.DBNull)? DateTime.MinValue : Convert.ToDateTime(dsResult.Tables[ 0 ].Rows[ 0 ]["dt_prioridade_urgencia"]); 
				v_ds_justificativa_urgencia     = (dsResult.Tables[0].Rows[ 0 ]["ds_justificativa_urgencia"]        == Convert.DBNull)? string.Empty : dsResult.Tables[ 0 ].Rows[ 0 ]["ds_justificativa_urgencia"].ToString(); 
				v_fg_fatura_cliente             = (dsResult.Tables[0].Rows[ 0 ]["fg_fatura_cliente"]                != Convert.DBNull && Convert.ToBoolean(dsResult.Tables[ 0 ].Rows[ 0 ]["fg_fatura_cliente"])); 
				// The stored integer is cast straight to the enum. Values other than 1 and 2 are
				// kept as unnamed enum values, not rejected.
				v_ind_dolar                     = (dsResult.Tables[0].Rows[ 0 ]["ind_dolar"]                        == Convert.DBNull)? eDolar.Nulo : (eDolar) Convert.ToInt32(dsResult.Tables[ 0 ].Rows[ 0 ]["ind_dolar"]); 
				// decimal.MinValue marks "no value", the same marker the constructor uses, so
				// GerarXml can treat it as absent.
				v_vlr_dolar                     = (dsResult.Tables[0].Rows[ 0 ]["vlr_dolar"]                        == Convert.DBNull)? decimal.MinValue : Convert.ToDecimal(dsResult.Tables[ 0 ].Rows[ 0 ]["vlr_dolar"]); 
				v_fg_preco_icms                 = (dsResult.Tables[0].Rows[ 0 ]["fg_preco_icms"]                    != Convert.DBNull && Convert.ToBoolean(dsResult.Tables[ 0 ].Rows[ 0 ]["fg_preco_icms"])); 
				v_ind_forma_entrega             = (dsResult.Tables[0].Rows[ 0 ]["ind_forma_entrega"]                == Convert.DBNull)? int.MinValue : Convert.ToInt32(dsResult.Tables[ 0 ].Rows[ 0 ]["ind_forma_entrega"]); 
				v_fg_efetua_dosagem             = (dsResult.Tables[0].Rows[ 0 ]["fg_efetua_dosagem"]                != Convert.DBNull && Convert.ToBoolean(dsResult.Tables[ 0 ].Rows[ 0 ]["fg_efetua_dosagem"])); 
				v_ds_observacao                 = (dsResult.Tables[0].Rows[ 0 ]["ds_observacao"]                    == Convert.DBNull)? string.Empty : dsResult.Tables[ 0 ].Rows[ 0 ]["ds_observacao"].ToString(); 
				v_fg_finalizado                 = (dsResult.Tables[0].Rows[ 0 ]["fg_finalizado"]                    != Convert.DBNull && Convert.ToBoolean(dsResult.Tables[ 0 ].Rows[ 0 ]["fg_finalizado"])); 
				v_fg_envia_aprovacao            = (dsResult.Tables[0].Rows[ 0 ]["fg_envia_aprovacao"]               != Convert.DBNull && Convert.ToBoolean(dsResult.Tables[ 0 ].Rows[ 0 ]["fg_envia_aprovacao"])); 
			}
			
			// The procedure returns several result sets in a fixed order: the request,
			// competitors, briefings, briefing details and approval. Indexes 1 to 4 depend on that
			// order and fail if fewer tables come back.
			v_dt_concorrente 						= dsResult.Tables[ 1 ];

			// Each briefing row is built together with the whole fourth table, so the briefing
			// class must pick out its own detail rows from it.
			foreach (DataRow dr in dsResult.Tables[2].Rows) 
			{
				clsSolicitacaoProjetoBriefing objSolicitacaoProject = new clsSolicitacaoProjetoBriefing(dr, dsResult.Tables[3]);
				// Briefings are added to the existing list.
				v_solicitacao_projeto_briefing.Add(objSolicitacaoProject);
			}

			// The approval is replaced only when a row exists; otherwise the instance set earlier
			// stays in place.
			if (dsResult.Tables[4].Rows.Count > 0) {
				v_solicitacao_projeto_aprovacao = new clsSolicitacaoProjetoAprova(dsResult.Tables[4].Rows[ 0 ]);
			}
						
			// The competitor table taken from this DataSet is kept in the field after Dispose, so
			// it must stay usable once the DataSet has been released.
			dsResult.Dispose();
		}

		/// <summary>
		/// PesquisarDesenvolvimento. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data da Entrada</param>
		/// <param name="dataSubmissao">Data da Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo de Projeto de Solicitacao</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="codigoProjetoSolicitacao">Codigo do Projeto Solicitacao</param>
		/// <returns>DataTable</returns>
		public DataTable PesquisarDesenvolvimento(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao,
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, string codigoProjetoSolicitacao)
		{
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, null, 4, 1, codigoProjetoSolicitacao)).Tables[0];
		}

		/// <summary>
		/// PesquisarDesenvolvimentoPaginada. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data de Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo de Modelo de Solicitacao de Projeto</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="bPrioridadeNormal">Indica a prioridade normal</param>
		/// <param name="codigoProjetoSolicitacao">Codigo de Projeto Solicitacao</param>
		/// <param name="pageSize">Total de Registro por Pagina</param>
		/// <param name="pageNumber">Total de Paginação</param>
		/// <param name="strSortExpression">Ordenação da Pesquisa</param>
		/// <param name="nomeProjeto">Nome do Projeto</param>
		public DataSet PesquisarDesenvolvimento(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
		    int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, string bPrioridadeNormal, string codigoProjetoSolicitacao, 
		    int pageSize, int pageNumber, string strSortExpression, string nomeProjeto)
		{
			// Unlike the overload above, this one converts the priority text with Convert.ToInt32.
			// It therefore expects a numeric string such as "0" or "1", and "true" throws
			// FormatException.
			if (bPrioridadeNormal != null)
			{
				return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_desenvolvimento_paginada, 
					MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
						dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
						bFinalizado, null, 4, 1, Convert.ToInt32(bPrioridadeNormal), codigoProjetoSolicitacao, pageNumber, pageSize, strSortExpression, nomeProjeto));
			}
			else
			{
				// When no priority is given, int.MinValue is passed and is expected to become
				// null, the same effect as an explicit null.
				return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_desenvolvimento_paginada, 
					MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
						dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
						bFinalizado, null, 4, 1, int.MinValue, codigoProjetoSolicitacao, pageNumber, pageSize, strSortExpression, nomeProjeto));
			}
		}		

		/// <summary>
		/// PesquisarPaginada. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data de Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo de Modelo de Solicitacao de Projeto</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="bAprovacao">Indica se é aprovado</param>
		/// <param name="tipodecisao">Tipo de Decisao</param>
		/// <param name="codigoProjetoSolicitacao">Codigo de Projeto Solicitacao</param>
		/// <param name="pageSize">Total de Registro por Pagina</param>
		/// <param name="pageNumber">Total de Paginação</param>
		/// <param name="strSortExpression">Ordenação da Pesquisa</param>
		public DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, bool bAprovacao, 
			clsSolicitacaoProjetoAprova.eTipoDecisao tipodecisao, string codigoProjetoSolicitacao, int pageSize, int pageNumber, 
			string strSortExpression)
		{
			// This is the same as the enum-decision overload with an int code, but the code
			// travels as a string.
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_paginada, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, bAprovacao, Convert.ToInt32(tipodecisao), null, codigoProjetoSolicitacao, pageNumber, pageSize, strSortExpression));
		}

		/// <summary>
		/// PesquisarPaginada. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data de Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo de Modelo de Solicitacao de Projeto</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="bAprovacao">Indica se é aprovado</param>
		/// <param name="codigoProjetoSolicitacao">Codigo de Projeto Solicitacao</param>
		/// <param name="pageSize">Total de Registro por Pagina</param>
		/// <param name="pageNumber">Total de Paginação</param>
		/// <param name="strSortExpression">Ordenação da Pesquisa</param>
		public DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, bool bAprovacao, string codigoProjetoSolicitacao, 
			int pageSize, int pageNumber, string strSortExpression)
		{
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_paginada, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, bAprovacao, null, null, codigoProjetoSolicitacao, pageNumber, pageSize, strSortExpression));
		}
		
		/// <summary>
		/// PesquisarPaginada. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data de Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo de Solicitacao de Projeto</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="codigoProjetoSolicitacao">Codigo do Projeto de Solicitacao</param>
		/// <param name="pageSize">Total de Registro por Pagina</param>
		/// <param name="pageNumber">Total de Paginação</param>
		/// <param name="strSortExpression">Ordenação da Pesquisa</param>
		/// <param name="nomeProjeto">Nome do Projeto</param>
		public DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, string codigoProjetoSolicitacao, 
			int pageSize, int pageNumber, string strSortExpression, string nomeProjeto)
		{
			// The project name is appended after the sort expression, and the approval and
			// decision slots are null.
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_paginada, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, null, null, null, codigoProjetoSolicitacao, pageNumber, pageSize, strSortExpression, nomeProjeto));
		}

		/// <summary>
		/// Pesquisar. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data de Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo de Solicitacao de Projeto</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="bAprovacao">Indica se é aprovado</param>
		/// <param name="codigoProjetoSolicitacao">Codigo de Projeto Solicitacao</param>
		/// <returns>DataTable</returns>
		public DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, bool bAprovacao, string codigoProjetoSolicitacao)
		{
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, bAprovacao, null, null, codigoProjetoSolicitacao)).Tables[0];
		}

		/// <summary>
		/// Pesquisar. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data de Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo de Solicitacao de Projeto</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="codigoProjetoSolicitacao">Codigo de Projeto Solicitacao</param>
		/// <returns>DataTable</returns>
		public DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, string codigoProjetoSolicitacao)
		{
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, null, null, null, codigoProjetoSolicitacao)).Tables[0];
		}

		/// <summary>
		/// InserirString. Metodo do Componente
		/// </summary>
		/// <param name="codigoUsuario">Codigo do Usuario</param>
		/// <returns>String</returns>
		public string InserirString(Int32 codigoUsuario)
		{                                                                                                                            
			return SqlHelper.ExecuteScalar(this.v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario)).ToString();
		}

		#endregion

		#region NOVOS METODOS COM NOVOS PARAMETRO.

		/// <summary>
		/// Pesquisar. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data de Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo de Solicitacao de Projeto</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="codigoProjetoSolicitacao">Codigo do Projeto de Solicitacao</param>
		/// <param name="codigoFormulario">Codigo do Formulario</param>
		/// <param name="codigoReceita">Codigo da Receita</param>
		/// <param name="pageSize">Total de Registro por Pagina</param>
		/// <param name="pageNumber">Total de Paginação</param>
		/// <param name="strSortExpression">Ordenação da Pesquisa</param>
		/// <returns>DataSet</returns>
		public DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, string codigoProjetoSolicitacao,
			int codigoFormulario, int codigoReceita, int pageSize, int pageNumber, string strSortExpression)
		{
			return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_paginada, 
				MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
					dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
					bFinalizado, null, null, null, codigoProjetoSolicitacao, codigoFormulario, codigoReceita, pageNumber, pageSize, strSortExpression));
		}

		/// <summary>
		/// PesquisarDesenvolvimentoPaginada. Metodo do Componente
		/// </summary>
		/// <param name="codigoCliente">Codigo do Cliente</param>
		/// <param name="codigoExecutivoConta">Codigo do Executivo de Conta</param>
		/// <param name="dataEntrada">Data de Entrada</param>
		/// <param name="dataSubmissao">Data da Submissao</param>
		/// <param name="tipoSolicitacao">Tipo de Solicitacao</param>
		/// <param name="tipoModeloProjetoSolicitacao">Tipo do Modelo de Projeto de Solicitacao</param>
		/// <param name="bFinalizado">Indica se é finalizado</param>
		/// <param name="bPrioridadeNormal">Indica a prioridade normal</param>
		/// <param name="codigoProjetoSolicitacao">Codigo de Projeto Solicitacao</param>
		/// <param name="codigoFormulario">Codigo do Formulario</param>
		/// <param name="codigoReceita">Codigo da Receita</param>
		/// <param name="pageSize">Total de Registro por Pagina</param>
		/// <param name="pageNumber">Total de Paginação</param>
		/// <param name="strSortExpression">Ordenação da Pesquisa</param>
		/// <param name="nomeProjeto">Nome do Projeto</param>
		/// <returns>DataSet</returns>
		public DataSet PesquisarDesenvolvimento(int codigoCliente, int codigoExecutivoConta, DateTime dataEntrada, DateTime dataSubmissao, 
			int tipoSolicitacao, int tipoModeloProjetoSolicitacao, bool bFinalizado, string bPrioridadeNormal, string codigoProjetoSolicitacao, 
			int codigoFormulario, int codigoReceita, int pageSize, int pageNumber, string strSortExpression, string nomeProjeto)
		{
			// The priority is parsed with bool.Parse, as in the earlier development overload, so
			// only "true" or "false" are accepted.
			if (bPrioridadeNormal != null)
			{
				return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_desenvolvimento_paginada, 
					MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
						dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
						bFinalizado, null, 4, 1, bool.Parse(bPrioridadeNormal), codigoProjetoSolicitacao, codigoFormulario, codigoReceita, pageNumber, pageSize, strSortExpression, nomeProjeto));
			}
			else
			{
				// Null here leaves the priority unfiltered, while the form and recipe codes stay
				// in their slots.
				return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_desenvolvimento_paginada, 
					MinValueToNull(codigoCliente, codigoExecutivoConta, dataEntrada, 
						dataSubmissao, Convert.ToInt32(tipoSolicitacao), Convert.ToInt32(tipoModeloProjetoSolicitacao), 
						bFinalizado, null, 4, 1, null, codigoProjetoSolicitacao, codigoFormulario, codigoReceita, pageNumber, pageSize, strSortExpression, nomeProjeto));
			}
		}

		#endregion
	}
}
