/*
 * Represents one client record and persists it through stored procedures. Inserir and Alterar do
 * not pass fields one by one. Instead, GerarXml serializes every field, the address list and the
 * executive table into a single XML string, which is the procedure's only data argument besides
 * CodigoUsuario. carregar follows the reverse path from a DataSet whose first table holds the
 * client row, the second the address codes and the third the executives. The Pesquisar overloads
 * build positional argument lists for the plain, executive and paged search procedures, filling
 * unused filter slots with null or int.MinValue.
 */
using System;
using System.Xml;
using System.IO;
using System.Data;
using System.Collections;
using lormero.AcessoDados;

namespace lormero.Negocio
{
	/// <summary>
	///		Classe que retorna informações de cliente
	/// </summary>
	public class clsCliente : clsBase, Interfaces.IclsCliente
	{
		/// <summary>
		/// Nome da procedure para inclusão de cliente no banco de dados
		/// </summary>
		private const string c_pr_inclui = "pr_cliente_inclui";
		/// <summary>
		/// Nome da procedure para alteração de cliente no banco de dados
		/// </summary>
		private const string c_pr_altera = "pr_cliente_altera";
		/// <summary>
		/// Nome da procedure para exclusão de cliente no banco de dados
		/// </summary>
		private const string c_pr_exclui = "pr_cliente_exclui";
		/// <summary>
		/// Nome da procedure para seleção de cliente no banco de dados
		/// </summary>
		private const string c_pr_seleciona = "pr_cliente_seleciona";
		/// <summary>
		/// Nome da procedure para seleção paginada de cliente no banco de dados
		/// </summary>
		private const string c_pr_seleciona_paginada = "pr_cliente_seleciona_paginada";
		/// <summary>
		/// Nome da procedure para seleção de cliente do respectivo executivo
		/// </summary>
		private const string c_pr_executivo_seleciona = "pr_cliente_executivo_seleciona";
		/// <summary>
		/// Nome da procedure para seleção dos pedidos de projeto do cliente
		/// </summary>
		private const string c_pr_pedido_projeto_seleciona = "pr_cliente_pedido_projeto_seleciona";

		/// <summary>
		/// Stored as ind_apuracao_fiscal. The numbers are written to XML and read back as plain
		/// ints, so changing a member's value changes what is persisted.
		/// </summary>
		public enum ApuracaoFiscal
		{
			LucroPresumido = 0,
			LucroReal = 1,
			Simples = 2,
			SuperSimples = 3,
			PessoFisica = 5,
			/// <summary>
			/// Equals int.MinValue, the sentinel every unset int field in this class uses, and is
			/// the default of the field below.
			/// </summary>
			Nulo = int.MinValue,
		}

		public enum Tipo
		{
			Interno = 1,
		}

		public enum Pais
		{
			Brasil = 1058,
		}

		/// <summary>
		/// Every int code starts at int.MinValue, every string at empty and every number at its
		/// type's MinValue. A new client carries these sentinels into GerarXml until they are set.
		/// </summary>
		int v_cd_cliente = int.MinValue;
		string v_ds_razao_social = string.Empty;
		string v_ds_nome_fantasia = string.Empty;
		string v_ds_web_site = string.Empty;
		string v_nr_cnpj = string.Empty;
		string v_nr_cpf = string.Empty;
		string v_nr_inscricao_estadual = string.Empty;
		string v_nr_inscricao_municipal = string.Empty;
		string v_nr_inscricao_suframa = string.Empty;
		string v_ds_observacoes = string.Empty;
		string v_nr_fornecimento = string.Empty;
		int v_cd_transportadora = int.MinValue;
		int v_cd_regiao = int.MinValue;
		int v_cd_tipo_cliente = int.MinValue;
		string v_ds_tipo_cliente = string.Empty;
		int v_cd_grupo_cliente = int.MinValue;
		string v_ds_grupo_cliente = string.Empty;
		int v_cd_condicao_faturamento = int.MinValue;
		int v_ind_tipo_dolar = int.MinValue;
		int v_nr_dia_faturamento = int.MinValue;
		int v_cd_banco = int.MinValue;
		int v_cd_pais = int.MinValue;
		int v_nr_cnae = int.MinValue;
		int v_cd_bandeira = int.MinValue;
		int v_ind_tipo = int.MinValue;
		int v_ind_indexado = int.MinValue;
		int v_ind_atividade = int.MinValue;
		int v_cd_conta_contabil = int.MinValue;
		/// <summary>
		/// vlr_dolar alone is a double and is read with CarregaDataRowDouble; the other amounts are
		/// decimal.
		/// </summary>
		double v_vlr_dolar = double.MinValue;
		decimal v_vlr_encargos = decimal.MinValue;
		decimal v_nr_perc_desconto = decimal.MinValue;
		decimal v_nr_perc_desconto_ate_vencimento = decimal.MinValue;
		bool v_fg_terceirista = false;
		bool v_fg_isento_ipi = false;
		bool v_fg_isento_icms = false;
		bool v_fg_credito_verificado = false;
		bool v_fg_credito_aprovado = false;
		bool v_fg_gera_boleto_bancario = false;
		bool v_fg_utiliza_estoque_terceirista = false;
		bool v_fg_puxada = false;
		bool v_fg_retencao = false;
		bool v_fg_laudo = false;
		bool v_fg_pre_faturamento = false;
		bool v_fg_tipo_frete = false;
		bool v_fg_venda_consumo = false;
		bool v_fg_faturamento_mes_subsequente = false;
		bool v_fg_nao_contribuinte_icms = false;
		/// <summary>
		/// Unlike the other flags, a new client starts active.
		/// </summary>
		bool v_fg_ativo = true;
		bool v_fg_efetua_desconto_st_ipi = false;
		bool v_fg_envia_protesto = false;
		bool v_fg_utiliza_controle_b2b = false;
		ApuracaoFiscal v_ind_apuracao_fiscal = ApuracaoFiscal.Nulo;
		/// <summary>
		/// Holds clsEndereco instances; GerarXml hands the list unchanged to
		/// clsEndereco.GeraXMLEndereco.
		/// </summary>
		ArrayList v_arr_endereco = new ArrayList();
		/// <summary>
		/// Starts as an empty table with no columns, so GerarXml writes no executivo_conta elements
		/// until one is assigned or loaded. Any assigned table with rows needs a cd_executivo_conta
		/// column.
		/// </summary>
		DataTable v_dt_executivo_conta = new DataTable();

		public int Codigo { get { return v_cd_cliente; } set { v_cd_cliente = value; } }
		public string RazaoSocial { get { return v_ds_razao_social; } set { v_ds_razao_social = value; } }
		public string NomeFantasia { get { return v_ds_nome_fantasia; } set { v_ds_nome_fantasia = value; } }
		public string WebSite { get { return v_ds_web_site; } set { v_ds_web_site = value; } }
		public string CNPJ { get { return v_nr_cnpj; } set { v_nr_cnpj = value; } }
		public string CPF { get { return v_nr_cpf; } set { v_nr_cpf = value; } }
		public string InscricaoEstadual { get { return v_nr_inscricao_estadual; } set { v_nr_inscricao_estadual = value; } }
		public string InscricaoMunicipal { get { return v_nr_inscricao_municipal; } set { v_nr_inscricao_municipal = value; } }
		public string InscricaoSUFRAMA { get { return v_nr_inscricao_suframa; } set { v_nr_inscricao_suframa = value; } }
		public string Observacoes { get { return v_ds_observacoes; } set { v_ds_observacoes = value; } }
		public string NumeroFornecimento { get { return v_nr_fornecimento; } set { v_nr_fornecimento = value; } }
		public int CodigoTransportadora { get { return v_cd_transportadora; } set { v_cd_transportadora = value; } }
		public int CodigoRegiao { get { return v_cd_regiao; } set { v_cd_regiao = value; } }
		public int TipoCliente { get { return v_cd_tipo_cliente; } set { v_cd_tipo_cliente = value; } }
		public string DescTipoCliente { get { return v_ds_tipo_cliente; } set { v_ds_tipo_cliente = value; } }
		public int GrupoCliente { get { return v_cd_grupo_cliente; } set { v_cd_grupo_cliente = value; } }
		public string DescGrupoCliente { get { return v_ds_grupo_cliente; } set { v_ds_grupo_cliente = value; } }
		public int CondicaoFaturamento { get { return v_cd_condicao_faturamento; } set { v_cd_condicao_faturamento = value; } }
		public int TipoDolar { get { return v_ind_tipo_dolar; } set { v_ind_tipo_dolar = value; } }
		public int DiaFaturamento { get { return v_nr_dia_faturamento; } set { v_nr_dia_faturamento = value; } }
		public int CodigoBanco { get { return v_cd_banco; } set { v_cd_banco = value; } }
		public int CodigoPais { get { return v_cd_pais; } set { v_cd_pais = value; } }
		public int CNAE { get { return v_nr_cnae; } set { v_nr_cnae = value; } }
		public int CodigoBadeira { get { return v_cd_bandeira; } set { v_cd_bandeira = value; } }
		public int IndTipo { get { return v_ind_tipo; } set { v_ind_tipo = value; } }
		public int Indexado { get { return v_ind_indexado; } set { v_ind_indexado = value; } }
		public int TipoAtividade { get { return v_ind_atividade; } set { v_ind_atividade = value; } }
		public int CodigoContaContabil { get { return v_cd_conta_contabil; } set { v_cd_conta_contabil = value; } }
		public double ValorDolar { get { return v_vlr_dolar; } set { v_vlr_dolar = value; } }
		public decimal ValorEncargos { get { return v_vlr_encargos; } set { v_vlr_encargos = value; } }
		public decimal PercentualDesconto { get { return v_nr_perc_desconto; } set { v_nr_perc_desconto = value; } }
		public decimal DescontoAteVencimento { get { return v_nr_perc_desconto_ate_vencimento; } set { v_nr_perc_desconto_ate_vencimento = value; } }
		public bool Terceirista { get { return v_fg_terceirista; } set { v_fg_terceirista = value; } }
		public bool IsentoIPI { get { return v_fg_isento_ipi; } set { v_fg_isento_ipi = value; } }
		public bool IsentoICMS { get { return v_fg_isento_icms; } set { v_fg_isento_icms = value; } }
		public bool CreditoVerificado { get { return v_fg_credito_verificado; } set { v_fg_credito_verificado = value; } }
		public bool CreditoAprovado { get { return v_fg_credito_aprovado; } set { v_fg_credito_aprovado = value; } }
		public bool GeraBoletoBancario { get { return v_fg_gera_boleto_bancario; } set { v_fg_gera_boleto_bancario = value; } }
		public bool UtilizaEstoqueTerceirista { get { return v_fg_utiliza_estoque_terceirista; } set { v_fg_utiliza_estoque_terceirista = value; } }
		public bool Puxada { get { return v_fg_puxada; } set { v_fg_puxada = value; } }
		public bool Retencao { get { return v_fg_retencao; } set { v_fg_retencao = value; } }
		public bool Laudo { get { return v_fg_laudo; } set { v_fg_laudo = value; } }
		public bool PreFaturamento { get { return v_fg_pre_faturamento; } set { v_fg_pre_faturamento = value; } }
		public bool TipoFrete { get { return v_fg_tipo_frete; } set { v_fg_tipo_frete = value; } }
		public bool VendaConsumo { get { return v_fg_venda_consumo; } set { v_fg_venda_consumo = value; } }
		public bool FaturamentoMesSubsequente { get { return v_fg_faturamento_mes_subsequente; } set { v_fg_faturamento_mes_subsequente = value; } }
		public bool NaoContribuinteICMS { get { return v_fg_nao_contribuinte_icms; } set { v_fg_nao_contribuinte_icms = value; } }
		public bool Ativo { get { return v_fg_ativo; } set { v_fg_ativo = value; } }
		public bool EfetuaDescontoSTeIPI { get { return v_fg_efetua_desconto_st_ipi; } set { v_fg_efetua_desconto_st_ipi = value; } }
		public bool EnviaProtesto { get { return v_fg_envia_protesto; } set { v_fg_envia_protesto = value; } }
		public bool UtilizaControleB2B { get { return v_fg_utiliza_controle_b2b; } set { v_fg_utiliza_controle_b2b = value; } }
		public ApuracaoFiscal ModeloApuracaoFiscal { get { return v_ind_apuracao_fiscal; } set { v_ind_apuracao_fiscal = value; } }
		/// <summary>
		/// Lista de clsEndereco do cliente
		/// </summary>
		public ArrayList Endereco { get { return v_arr_endereco; } set { v_arr_endereco = value; } }
		/// <summary>
		/// Executivos do cliente: colunas cd_executivo_conta, ds_nome_executivo_conta, nr_perc_comissao
		/// </summary>
		public DataTable ExecutivosConta { get { return v_dt_executivo_conta; } set { v_dt_executivo_conta = value; } }

		/// <summary>
		/// All defaults come from the field initializers above.
		/// </summary>
		public clsCliente()
		{
		}

		/// <summary>
		/// Inclui o cliente com endereços e executivos; devolve o código gerado
		/// </summary>
		public int Inserir()
		{
			// The generated code is only returned and Codigo keeps its previous value, so callers
			// that reuse the instance must set it from the result. Convert.ToInt32 gives 0 for a
			// null scalar and throws on DBNull.
			return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), CodigoUsuario)));
		}

		/// <summary>
		/// Altera o cliente (Codigo) com endereços e executivos
		/// </summary>
		public void Alterar()
		{
			// Sends the whole XML, so the record is identified by the cd_cliente attribute written
			// from Codigo inside it.
			SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), CodigoUsuario));
		}

		/// <summary>
		/// Exclui o cliente (Codigo)
		/// </summary>
		public void Excluir()
		{
			// Sends only the code and the user; addresses and executives are not serialized here.
			SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(v_cd_cliente, CodigoUsuario));
		}

		/// <summary>
		/// Returns &lt;xml&gt;&lt;dados_cliente&gt;&lt;dado_cliente .../&gt; addresses
		/// executivo_conta... &lt;/dados_cliente&gt;&lt;/xml&gt; as one string. The insert and
		/// alter procedures receive exactly this text, so renaming or renesting any element changes
		/// what reaches the database.
		/// </summary>
		private string GerarXml()
		{
			StringWriter xmlOut = new StringWriter();
			// No WriteStartDocument call is made, so the string begins directly with the xml
			// element and carries no declaration.
			XmlWriter writer = new XmlTextWriter(xmlOut);
			writer.WriteStartElement("xml");
			writer.WriteStartElement("dados_cliente");
			writer.WriteStartElement("dado_cliente");

			// Codigo is written even for a new client, where it still holds int.MinValue.
			clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
			clsUtil.EscreverAtributo(writer, "ds_razao_social", v_ds_razao_social);
			clsUtil.EscreverAtributo(writer, "ds_nome_fantasia", v_ds_nome_fantasia);
			clsUtil.EscreverAtributo(writer, "ds_web_site", v_ds_web_site);
			clsUtil.EscreverAtributo(writer, "nr_cnpj", v_nr_cnpj);
			clsUtil.EscreverAtributo(writer, "nr_cpf", v_nr_cpf);
			clsUtil.EscreverAtributo(writer, "nr_inscricao_estadual", v_nr_inscricao_estadual);
			clsUtil.EscreverAtributo(writer, "nr_inscricao_municipal", v_nr_inscricao_municipal);
			clsUtil.EscreverAtributo(writer, "nr_inscricao_suframa", v_nr_inscricao_suframa);
			clsUtil.EscreverAtributo(writer, "ds_observacoes", v_ds_observacoes);
			clsUtil.EscreverAtributo(writer, "nr_fornecimento", v_nr_fornecimento);
			clsUtil.EscreverAtributo(writer, "cd_transportadora", v_cd_transportadora);
			clsUtil.EscreverAtributo(writer, "cd_regiao", v_cd_regiao);
			clsUtil.EscreverAtributo(writer, "cd_tipo_cliente", v_cd_tipo_cliente);
			clsUtil.EscreverAtributo(writer, "cd_grupo_cliente", v_cd_grupo_cliente);
			clsUtil.EscreverAtributo(writer, "cd_condicao_faturamento", v_cd_condicao_faturamento);
			clsUtil.EscreverAtributo(writer, "ind_tipo_dolar", v_ind_tipo_dolar);
			clsUtil.EscreverAtributo(writer, "nr_dia_faturamento", v_nr_dia_faturamento);
			clsUtil.EscreverAtributo(writer, "cd_banco", v_cd_banco);
			clsUtil.EscreverAtributo(writer, "cd_pais", v_cd_pais);
			clsUtil.EscreverAtributo(writer, "nr_cnae", v_nr_cnae);
			clsUtil.EscreverAtributo(writer, "cd_bandeira", v_cd_bandeira);
			clsUtil.EscreverAtributo(writer, "ind_tipo", v_ind_tipo);
			clsUtil.EscreverAtributo(writer, "ind_indexado", v_ind_indexado);
			clsUtil.EscreverAtributo(writer, "ind_atividade", v_ind_atividade);
			clsUtil.EscreverAtributo(writer, "cd_conta_contabil", v_cd_conta_contabil);
			clsUtil.EscreverAtributo(writer, "vlr_dolar", v_vlr_dolar);
			clsUtil.EscreverAtributo(writer, "vlr_encargos", v_vlr_encargos);
			clsUtil.EscreverAtributo(writer, "nr_perc_desconto", v_nr_perc_desconto);
			clsUtil.EscreverAtributo(writer, "nr_perc_desconto_ate_vencimento", v_nr_perc_desconto_ate_vencimento);
			// The enum goes out as its int value, so Nulo is written as int.MinValue, like any
			// unset int field.
			clsUtil.EscreverAtributo(writer, "ind_apuracao_fiscal", (int)v_ind_apuracao_fiscal);
			clsUtil.EscreverAtributo(writer, "fg_terceirista", v_fg_terceirista);
			clsUtil.EscreverAtributo(writer, "fg_isento_ipi", v_fg_isento_ipi);
			clsUtil.EscreverAtributo(writer, "fg_isento_icms", v_fg_isento_icms);
			clsUtil.EscreverAtributo(writer, "fg_credito_verificado", v_fg_credito_verificado);
			clsUtil.EscreverAtributo(writer, "fg_credito_aprovado", v_fg_credito_aprovado);
			clsUtil.EscreverAtributo(writer, "fg_gera_boleto_bancario", v_fg_gera_boleto_bancario);
			clsUtil.EscreverAtributo(writer, "fg_utiliza_estoque_terceirista", v_fg_utiliza_estoque_terceirista);
			clsUtil.EscreverAtributo(writer, "fg_puxada", v_fg_puxada);
			clsUtil.EscreverAtributo(writer, "fg_retencao", v_fg_retencao);
			clsUtil.EscreverAtributo(writer, "fg_laudo", v_fg_laudo);
			clsUtil.EscreverAtributo(writer, "fg_pre_faturamento", v_fg_pre_faturamento);
			clsUtil.EscreverAtributo(writer, "fg_tipo_frete", v_fg_tipo_frete);
			clsUtil.EscreverAtributo(writer, "fg_venda_consumo", v_fg_venda_consumo);
			clsUtil.EscreverAtributo(writer, "fg_faturamento_mes_subsequente", v_fg_faturamento_mes_subsequente);
			clsUtil.EscreverAtributo(writer, "fg_nao_contribuinte_icms", v_fg_nao_contribuinte_icms);
			clsUtil.EscreverAtributo(writer, "fg_ativo", v_fg_ativo);
			clsUtil.EscreverAtributo(writer, "fg_efetua_desconto_st_ipi", v_fg_efetua_desconto_st_ipi);
			clsUtil.EscreverAtributo(writer, "fg_envia_protesto", v_fg_envia_protesto);
			clsUtil.EscreverAtributo(writer, "fg_utiliza_controle_b2b", v_fg_utiliza_controle_b2b);

			// Closes dado_cliente before the addresses and executives, so those become its
			// siblings under dados_cliente rather than its children.
			writer.WriteEndElement();

			// Address elements are written at this point, between the client element and the
			// executives.
			clsEndereco.GeraXMLEndereco(writer, v_arr_endereco);

			// Writes one executivo_conta element per row of ExecutivosConta, in row order;
			// duplicate rows are written twice.
			for (int i = 0; i < v_dt_executivo_conta.Rows.Count; i++)
			{
				writer.WriteStartElement("executivo_conta");
				clsUtil.EscreverAtributo(writer, "cd_executivo_conta", v_dt_executivo_conta.Rows[i]["cd_executivo_conta"]);
				// Tables assigned by callers may lack the commission column; the element then
				// carries only the executive code.
				if (v_dt_executivo_conta.Columns.Contains("nr_perc_comissao"))
				{
					clsUtil.EscreverAtributo(writer, "nr_perc_comissao", v_dt_executivo_conta.Rows[i]["nr_perc_comissao"]);
				}
				writer.WriteEndElement();
			}

			// These close dados_cliente and then the outer xml element, balancing the three starts
			// above.
			writer.WriteEndElement();
			writer.WriteEndElement();
			// Pushes any buffered output into the StringWriter before its text is taken.
			writer.Flush();
			return xmlOut.ToString();
		}

		/// <summary>
		/// Carrega o cliente com endereços (tabela 1) e executivos (tabela 2)
		/// </summary>
		public void carregar(int CodigoCliente)
		{
			// Expects table 0 to hold the client row. When it has no rows, Rows[0] throws
			// IndexOutOfRangeException before any field changes.
			DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(CodigoCliente));
			DataRow dr = ds.Tables[0].Rows[0];

			// Codigo comes from the argument, not from the row.
			v_cd_cliente = CodigoCliente;
			v_ds_razao_social = CarregaDataRowString(dr, "ds_razao_social");
			v_ds_nome_fantasia = CarregaDataRowString(dr, "ds_nome_fantasia");
			v_ds_web_site = CarregaDataRowString(dr, "ds_web_site");
			v_nr_cnpj = CarregaDataRowString(dr, "nr_cnpj");
			v_nr_cpf = CarregaDataRowString(dr, "nr_cpf");
			v_nr_inscricao_estadual = CarregaDataRowString(dr, "nr_inscricao_estadual");
			v_nr_inscricao_municipal = CarregaDataRowString(dr, "nr_inscricao_municipal");
			v_nr_inscricao_suframa = CarregaDataRowString(dr, "nr_inscricao_suframa");
			v_ds_observacoes = CarregaDataRowString(dr, "ds_observacoes");
			v_nr_fornecimento = CarregaDataRowString(dr, "nr_fornecimento");
			v_cd_transportadora = CarregaDataRowInt(dr, "cd_transportadora");
			v_cd_regiao = CarregaDataRowInt(dr, "cd_regiao");
			v_cd_tipo_cliente = CarregaDataRowInt(dr, "cd_tipo_cliente");
			// ds_tipo_cliente and ds_grupo_cliente are loaded for display only; GerarXml never
			// writes them back.
			v_ds_tipo_cliente = CarregaDataRowString(dr, "ds_tipo_cliente");
			v_cd_grupo_cliente = CarregaDataRowInt(dr, "cd_grupo_cliente");
			v_ds_grupo_cliente = CarregaDataRowString(dr, "ds_grupo_cliente");
			v_cd_condicao_faturamento = CarregaDataRowInt(dr, "cd_condicao_faturamento");
			v_ind_tipo_dolar = CarregaDataRowInt(dr, "ind_tipo_dolar");
			v_nr_dia_faturamento = CarregaDataRowInt(dr, "nr_dia_faturamento");
			v_cd_banco = CarregaDataRowInt(dr, "cd_banco");
			v_cd_pais = CarregaDataRowInt(dr, "cd_pais");
			v_nr_cnae = CarregaDataRowInt(dr, "nr_cnae");
			v_cd_bandeira = CarregaDataRowInt(dr, "cd_bandeira");
			v_ind_tipo = CarregaDataRowInt(dr, "ind_tipo");
			v_ind_indexado = CarregaDataRowInt(dr, "ind_indexado");
			v_ind_atividade = CarregaDataRowInt(dr, "ind_atividade");
			v_cd_conta_contabil = CarregaDataRowInt(dr, "cd_conta_contabil");
			v_vlr_dolar = CarregaDataRowDouble(dr, "vlr_dolar");
			v_vlr_encargos = CarregaDataRowDecimal(dr, "vlr_encargos");
			v_nr_perc_desconto = CarregaDataRowDecimal(dr, "nr_perc_desconto");
			v_nr_perc_desconto_ate_vencimento = CarregaDataRowDecimal(dr, "nr_perc_desconto_ate_vencimento");
			// The cast keeps any int, including one with no matching member, because C# enum casts
			// are unchecked.
			v_ind_apuracao_fiscal = (ApuracaoFiscal)CarregaDataRowInt(dr, "ind_apuracao_fiscal");
			v_fg_terceirista = CarregaDataRowBoolean(dr, "fg_terceirista");
			v_fg_isento_ipi = CarregaDataRowBoolean(dr, "fg_isento_ipi");
			v_fg_isento_icms = CarregaDataRowBoolean(dr, "fg_isento_icms");
			v_fg_credito_verificado = CarregaDataRowBoolean(dr, "fg_credito_verificado");
			v_fg_credito_aprovado = CarregaDataRowBoolean(dr, "fg_credito_aprovado");
			v_fg_gera_boleto_bancario = CarregaDataRowBoolean(dr, "fg_gera_boleto_bancario");
			v_fg_utiliza_estoque_terceirista = CarregaDataRowBoolean(dr, "fg_utiliza_estoque_terceirista");
			v_fg_puxada = CarregaDataRowBoolean(dr, "fg_puxada");
			v_fg_retencao = CarregaDataRowBoolean(dr, "fg_retencao");
			v_fg_laudo = CarregaDataRowBoolean(dr, "fg_laudo");
			v_fg_pre_faturamento = CarregaDataRowBoolean(dr, "fg_pre_faturamento");
			v_fg_tipo_frete = CarregaDataRowBoolean(dr, "fg_tipo_frete");
			v_fg_venda_consumo = CarregaDataRowBoolean(dr, "fg_venda_consumo");
			v_fg_faturamento_mes_subsequente = CarregaDataRowBoolean(dr, "fg_faturamento_mes_subsequente");
			v_fg_nao_contribuinte_icms = CarregaDataRowBoolean(dr, "fg_nao_contribuinte_icms");
			v_fg_ativo = CarregaDataRowBoolean(dr, "fg_ativo");
			v_fg_efetua_desconto_st_ipi = CarregaDataRowBoolean(dr, "fg_efetua_desconto_st_ipi");
			v_fg_envia_protesto = CarregaDataRowBoolean(dr, "fg_envia_protesto");
			v_fg_utiliza_controle_b2b = CarregaDataRowBoolean(dr, "fg_utiliza_controle_b2b");

			// The address list is always replaced, so a result without table 1 leaves the client
			// with no addresses.
			v_arr_endereco = new ArrayList();
			if (ds.Tables.Count > 1)
			{
				foreach (DataRow row in ds.Tables[1].Rows)
				{
					clsEndereco oEndereco = new clsEndereco();
					// Only cd_endereco is taken from table 1; each address is filled by its own
					// clsEndereco.Carregar call, one per row.
					oEndereco.Carregar(Convert.ToInt32(row["cd_endereco"]));
					v_arr_endereco.Add(oEndereco);
				}
			}
			// Unlike the addresses, executives are replaced only when table 2 exists; otherwise
			// the previous table stays.
			if (ds.Tables.Count > 2)
			{
				v_dt_executivo_conta = ds.Tables[2];
			}
			ds.Dispose();
		}

		/// <summary>
		/// Callers also pass only the first six or seven filters.
		/// </summary>
		public DataSet Pesquisar(int _cd_cliente, string _ds_razao_social, string _ds_nome_fantasia, string _ds_nome_contato, string _nr_cpf, string _nr_cnpj, int _cd_tipo_cliente = int.MinValue, bool _ind_terceirista = false)
		{
			// Callers passing six filters get int.MinValue for the client type and false for
			// terceirista. The executive code is then filled with int.MinValue, so both overloads
			// reach the same procedure with nine positional values.
			return Pesquisar(_cd_cliente, _ds_razao_social, _ds_nome_fantasia, _ds_nome_contato, _nr_cpf, _nr_cnpj, _cd_tipo_cliente, _ind_terceirista, int.MinValue);
		}

		public DataSet Pesquisar(int _cd_cliente, string _ds_razao_social, string _ds_nome_fantasia, string _ds_nome_contato, string _nr_cpf, string _nr_cnpj, int _cd_tipo_cliente, bool _ind_terceirista, int _cd_executivo_conta)
		{
			// Values go to pr_cliente_seleciona in exactly this order; reordering them misaligns
			// every filter after the change.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(_cd_cliente, _ds_razao_social, _ds_nome_fantasia, _ds_nome_contato, _nr_cpf, _nr_cnpj, _cd_tipo_cliente, _ind_terceirista, _cd_executivo_conta));
		}

		public DataSet Pesquisar(bool bit_filtra_executivo)
		{
			// Passes the flag with the inherited CodigoUsuario, so the results depend on which
			// user the instance carries.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_executivo_seleciona, MinValueToNull(bit_filtra_executivo, CodigoUsuario));
		}

		public DataSet Pesquisar(string _ds_razao_social, string _ds_nome_fantasia, string _ds_nome_contato, string _nr_cpf, string _nr_cnpj, int _cd_tipo_cliente, bool _ind_terceirista, int _cd_executivo_conta, int _cd_cliente, int _ind_tipo, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION)
		{
			// All three paged overloads send the same 18 positional slots: the filters, fg_ativo,
			// cd_cliente, ind_tipo, ds_rg, client range from and to, identification, then page,
			// page count and sort. This one leaves fg_ativo, ds_rg and identification null and
			// both range ends at int.MinValue.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(_ds_razao_social, _ds_nome_fantasia, _ds_nome_contato, _nr_cpf, _nr_cnpj, _cd_tipo_cliente, _ind_terceirista, _cd_executivo_conta, null, _cd_cliente, _ind_tipo, null, int.MinValue, int.MinValue, null, _PAGE, _PAGECOUNT, _SORTEXPRESSION));
		}

		public DataSet Pesquisar(string _ds_razao_social, string _ds_nome_fantasia, string _ds_nome_contato, string _nr_cpf, string _nr_cnpj, int _cd_tipo_cliente, bool _ind_terceirista, int _cd_executivo_conta, int _cd_cliente, int _ind_tipo, int cd_clinte_de, int cd_cliente_ate, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION, string _ds_identificacao)
		{
			// Same layout, but fills the client range and the identification while fg_ativo and
			// ds_rg stay null. For example, cd_clinte_de 100 and cd_cliente_ate 200 land in slots
			// 13 and 14.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(_ds_razao_social, _ds_nome_fantasia, _ds_nome_contato, _nr_cpf, _nr_cnpj, _cd_tipo_cliente, _ind_terceirista, _cd_executivo_conta, null, _cd_cliente, _ind_tipo, null, cd_clinte_de, cd_cliente_ate, _ds_identificacao, _PAGE, _PAGECOUNT, _SORTEXPRESSION));
		}

		public DataSet Pesquisar(string _ds_razao_social, string _ds_nome_fantasia, string _ds_nome_contato, string _nr_cpf, string _nr_cnpj, int _cd_tipo_cliente, bool _ind_terceirista, int _cd_executivo_conta, bool _fg_ativo, int _cd_cliente, int _ind_tipo, string _ds_rg, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION)
		{
			// Same layout, but fills fg_ativo and ds_rg, leaving the range at int.MinValue and the
			// identification null.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(_ds_razao_social, _ds_nome_fantasia, _ds_nome_contato, _nr_cpf, _nr_cnpj, _cd_tipo_cliente, _ind_terceirista, _cd_executivo_conta, _fg_ativo, _cd_cliente, _ind_tipo, _ds_rg, int.MinValue, int.MinValue, null, _PAGE, _PAGECOUNT, _SORTEXPRESSION));
		}

		public DataTable PesquisarPedidoProjeto(int codigoCliente, DateTime dataInicial, DateTime dataFinal, int tipoPesquisa)
		{
			// Only the first table of the result is returned.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pedido_projeto_seleciona, MinValueToNull(codigoCliente, dataInicial, dataFinal, tipoPesquisa)).Tables[0];
		}
	}
}
