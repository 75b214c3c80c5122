/*
 * Partial e-commerce helpers, a dashboard class and a sales-order project-control class share one
 * pattern: each inherits clsBase, keeps its state in private fields and reaches the database only
 * through stored procedures run by AcessoDados.SqlHelper. Unset values are marked with
 * int.MinValue, DateTime.MinValue or string.Empty, and MinValueToNull from the base class is
 * applied to the parameters before each call. The dashboard and project-control writers serialize
 * their state into an XML string sent as a single NText parameter. The e-commerce part also adds a
 * generic list-to-DataTable converter, queue removal with logging, a credential lookup and JSON
 * mapping types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using Newtonsoft.Json;

namespace lormero.Negocio
{
	public partial class clsECommerce
		: clsBase
	{
		/// <summary>
		/// Codes start at 0 and run without gaps up to 8.
		/// </summary>
		public enum e_commerce
		{
			condicoes_faturamento = 0,
			unidades_medida = 1,
			uf_cidades = 2,
			marcas_produto = 3,
			grupos_produto = 4,
			clientes = 5,
			produtos = 6,
			quantidade_produtos = 7,
			status_pedidos = 8
		}
		/// <summary>
		/// Builds a DataTable with one column per property of T and one row per list item, in list
		/// order; an empty list yields the columns with no rows.
		/// </summary>
		public DataTable ToDataTable<T>(IList<T> data)
		{
			// TypeDescriptor reports properties only, so public fields (such as the v_ fields of
			// Tabela below) never become columns.
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(T));
			DataTable table = new DataTable();
			// DataColumn cannot take a Nullable type, so an int? property becomes an int column;
			// its null values are then stored as DBNull by the row loop.
			foreach (PropertyDescriptor prop in props)
				table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
			foreach (T item in data)
			{
				DataRow row = table.NewRow();
				foreach (PropertyDescriptor prop in props)
					row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
				table.Rows.Add(row);
			}
			return table;
		}
		/// <summary>
		/// Sends a one-item removal request for the queue entry idQueue; idOrder is used only in
		/// log and exception texts.
		/// </summary>
		public void RemoveOrderQueue(int idQueue, string idOrder, JetAPI.PedidoService PedidoService,clsSystax objLog)
		{
			JetAPI.QueueItem item = new JetAPI.QueueItem();
			item.IdQueue = idQueue;
			List<JetAPI.QueueItem> list = new List<JetAPI.QueueItem>();
			list.Add(item);
			// The list always holds exactly one item, so only the first entry of the response is
			// inspected below.
			var response = PedidoService.Remover(list);
			if (response != null)
			{
				// A null response or an empty Response list both throw; a non-empty one is logged
				// instead of thrown, even when it reports an error.
				if (response.Response.Count > 0)
				{
					// Success is recognised only by this Portuguese substring in the status text;
					// any other text is logged as a failure with level 1 and the message itself as
					// detail.
					if (response.Response[0].StatusMessage.Contains("processado com sucesso"))
					{ 
						objLog.RegistraLog("ECOMMERCE Jet", 0, DateTime.Now, "Remoção de pedido da fila de pedidos", "OK", "Atualização da fila de pedidos, remoção realizada com sucesso", string.Empty,
							"Código do pedido no e-Commerce: " + idOrder);
					}
					else 
					{ 
						objLog.RegistraLog("ECOMMERCE Jet", 1, DateTime.Now, "Remoção de pedido da fila de pedidos", "NOK", "Erro ao remover pedido da fila", response.Response[0].StatusMessage, 
							"Código do pedido no e-Commerce: " + idOrder);
					}
				}
				else
					throw new Exception("Falha ao remover pedido: " + idOrder + " da fila de pedidos.");
			}
			else
				throw new Exception("Falha ao remover pedido: " + idOrder + " da fila de pedidos.");
		}
		/// <summary>
		/// The four arguments go through MinValueToNull and the result is used as the procedure's
		/// parameter values; only the first result table is returned.
		/// </summary>
		public DataTable ConsultaEmpresasVAN(int codigoEmpresaAdmin,Boolean Extrato,Boolean Cobranca,Boolean Pagamento)
		{
			DataTable v_tb_credenciais = AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring_admin,c_pr_admin_seleciona_van,
				MinValueToNull(codigoEmpresaAdmin,Extrato,Cobranca,Pagamento)).Tables[0];
			return v_tb_credenciais;
		}
		/// <summary>
		/// Nulo reuses int.MinValue, the same unset marker as the other fields in these classes;
		/// the remaining members are numbered 1 to 10.
		/// </summary>
		public enum eEcommerce
		{
			Nulo = int.MinValue,
			Interno = 1,
			Magento = 2,
			Vtex = 3,
			Tray = 4,
			LojaIntegrada = 5,
			SalesForce = 6,
			Woocommerce = 7,
			DLojaVirtual = 8,
			TrayCorp = 9,
			NuvemShop=10
		}
		/// <summary>
		/// Returns a variable-length array: { false } when data is missing, otherwise { true,
		/// credentials, web-service table }, so callers must test element 0 before reading elements
		/// 1 and 2.
		/// </summary>
		public object[] BuscarCredenciasShopee()
		{
			ShopeeAPI.CredenciaisShopee autorizacao = new ShopeeAPI.CredenciaisShopee();
			// These two calls run before the reads of DadosWebService and PlataformasEcommerce
			// below.
			CarregaDadosWebService(int.MinValue);

			CarregaPlataformas();
			// Picks the platform row by the fixed code 14; no row means the platform is not
			// configured.
			DataRow[] rowPlataforma = PlataformasEcommerce.Select("cd_plataforma_ecommerce = 14");

			DataTable dtcomunicacao = DadosWebService;

			// Three cases give false: no platform row, an empty ds_parceiro_code, or a
			// DadosWebService table without rows.
			if ((rowPlataforma.Length == 0) || (rowPlataforma[0]["ds_parceiro_code"].ToString() == string.Empty) || (dtcomunicacao.Rows.Count == 0))
			{ 
				return new object[] { false };
			}
			// PartnerId comes from ds_parceiro_id, but only ds_parceiro_code is checked above, so
			// this conversion relies on the id being filled whenever the code is.
			autorizacao.PartnerId = Convert.ToInt32(rowPlataforma[0]["ds_parceiro_id"]);
			autorizacao.PartnerKey = rowPlataforma[0]["ds_parceiro_code"].ToString();

			return new object[] { true, autorizacao, dtcomunicacao};
		}
		/// <summary>
		/// Reads from the admin connection string, not the per-company one, and returns only the
		/// first table.
		/// </summary>
		public virtual DataTable PesquisaEmpresasComDadosMeli() {
			return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring_admin,CommandType.StoredProcedure,
				"pr_seleciona_empresa_mercado_livre").Tables[0];
		}
		public virtual DataTable pesquisaEmpresasComDadosShopee() {
			return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring_admin, CommandType.StoredProcedure,
				"pr_seleciona_empresa_shopee").Tables[0];
		}
		/// <summary>
		/// JSON mapping for one row of the first table; each JsonProperty name equals the column
		/// name, and each property simply wraps the public v_ field of the same name.
		/// </summary>
		public class Tabela
		{
			public int v_cd_dados_integracao_ecommerce;

			[JsonProperty("cd_dados_integracao_ecommerce")]
			public int cd_dados_integracao_ecommerce
			{
				get { return v_cd_dados_integracao_ecommerce; }
				set { v_cd_dados_integracao_ecommerce = value; }
			}
			public string v_ds_url_webservice;

			[JsonProperty("ds_url_webservice")]
			public string ds_url_webservice
			{
				get { return v_ds_url_webservice; }
				set { v_ds_url_webservice = value; }
			}
			public string v_ds_login_webservice;

			[JsonProperty("ds_login_webservice")]
			public string ds_login_webservice
			{
				get { return v_ds_login_webservice; }
				set { v_ds_login_webservice = value; }
			}
			public string v_ds_chave_webservice;

			[JsonProperty("ds_chave_webservice")]
			public string ds_chave_webservice
			{
				get { return v_ds_chave_webservice; }
				set { v_ds_chave_webservice = value; }
			}
			public string v_ds_indentificador_webservice;

			[JsonProperty("ds_indentificador_webservice")]
			public string ds_indentificador_webservice
			{
				get { return v_ds_indentificador_webservice; }
				set { v_ds_indentificador_webservice = value; }
			}
			public int v_cd_plataforma_ecommerce;

			[JsonProperty("cd_plataforma_ecommerce")]
			public int cd_plataforma_ecommerce
			{
				get { return v_cd_plataforma_ecommerce; }
				set { v_cd_plataforma_ecommerce = value; }
			}
			public int v_cd_centro_custo;

			[JsonProperty("cd_centro_custo")]
			public int cd_centro_custo
			{
				get { return v_cd_centro_custo; }
				set { v_cd_centro_custo = value; }
			}
			public string v_ds_nome_integracao;

			[JsonProperty("ds_nome_integracao")]
			public string ds_nome_integracao
			{
				get { return v_ds_nome_integracao; }
				set { v_ds_nome_integracao = value; }
			}
			public string v_ds_refresh_token;

			[JsonProperty("ds_refresh_token")]
			public string ds_refresh_token
			{
				get { return v_ds_refresh_token; }
				set { v_ds_refresh_token = value; }
			}
		}

		/// <summary>
		/// JSON mapping for one row of the second table, linking cd_produto to its code on a
		/// platform.
		/// </summary>
		public class Tabela1
		{
			public int v_cd_produto;

			[JsonProperty("cd_produto")]
			public int cd_produto
			{
				get { return v_cd_produto; }
				set { v_cd_produto = value; }
			}
			public string v_cd_codigo_produto_plataforma;

			[JsonProperty("cd_codigo_produto_plataforma")]
			public string cd_codigo_produto_plataforma
			{
				get { return v_cd_codigo_produto_plataforma; }
				set { v_cd_codigo_produto_plataforma = value; }
			}
			public int v_cd_plataforma_ecommerce;

			[JsonProperty("cd_plataforma_ecommerce")]
			public int cd_plataforma_ecommerce
			{
				get { return v_cd_plataforma_ecommerce; }
				set { v_cd_plataforma_ecommerce = value; }
			}
		}

		/// <summary>
		/// Keys Table and Table1 match how Json.NET serializes a DataSet whose tables keep the
		/// default names, so JSON produced from such a DataSet deserializes into these two lists.
		/// </summary>
		public class Root
		{
			public List<Tabela> v_tabela;

			[JsonProperty("Table")]
			public List<Tabela> Tabela
			{
				get { return v_tabela; }
				set { v_tabela = value; }
			}
			public List<Tabela1> v_tabela1;

			[JsonProperty("Table1")]
			public List<Tabela1> Tabela1
			{
				get { return v_tabela1; }
				set { v_tabela1 = value; }
			}
		}
	}
}

namespace lormero.Negocio
{
	/// <summary>
	/// Wraps one dashboard record: name, code and a list of integer codes that Inserir and Alterar
	/// send as XML.
	/// </summary>
	public class clsDashboard
		: clsBase
	{
		#region Atributos

		/// <summary>
		/// Empty string and int.MinValue are the unset markers; the constructor sets the same
		/// values again.
		/// </summary>
		private string v_ds_dashboard = string.Empty;
		/// <summary>
		/// Untyped list; every entry must be convertible with Convert.ToInt32 or the XML building
		/// throws.
		/// </summary>
		private ArrayList v_arr_dashboards = new ArrayList();
		private int v_cd_dashboard = int.MinValue;

		#endregion

		#region Propriedades

		public string DashBoard
		{
			get { return v_ds_dashboard; }
			set { v_ds_dashboard = value; }
		}
		public int CodigoDashBoard
		{
			get { return v_cd_dashboard; }
			set { v_cd_dashboard = value; }
		}
		public ArrayList Dashboards
		{
			get { return v_arr_dashboards; }
			set { v_arr_dashboards = value; }
		}

		#endregion

		#region Construtores

		/// <summary>
		/// O construtor da classe deve inicializar as suas propriedades.
		/// </summary>
		public clsDashboard()
		{
			v_ds_dashboard = string.Empty;
			v_arr_dashboards = new ArrayList();
			v_cd_dashboard = int.MinValue;
		}

		#endregion

		#region Métodos

		/// <summary>
		/// Método responsável por inserir os valores setados pelas propriedades no banco de dados .
		/// </summary>
		public void Inserir()
		{
			// With no codes in the list nothing is inserted and no error is raised.
			if (v_arr_dashboards.Count == 0)
				return;
			SqlParameter[] v_parms = new SqlParameter[3];
			v_parms[0] = new SqlParameter("@ds_dashboard", SqlDbType.VarChar);
			v_parms[0].Value = v_ds_dashboard;

			// Example: Dashboards {3, 7} gives <xml><funcionalidades> with two funcionalidade
			// elements, written by clsUtil.EscreverAtributo with cd_funcionalidade 3 and 7.
			v_parms[1] = new SqlParameter("@xml_dashboards", SqlDbType.NText);

			StringWriter v_sw;
			XmlWriter v_xml;

			v_sw = new StringWriter();
			v_xml = new XmlTextWriter(v_sw);
			v_xml.WriteStartElement("xml");
			v_xml.WriteStartElement("funcionalidades");
			// WriteFullEndElement emits an explicit closing tag instead of a self-closing one.
			for (int i = 0; i <= v_arr_dashboards.Count - 1; i++)
			{
				v_xml.WriteStartElement("funcionalidade");
				clsUtil.EscreverAtributo(v_xml, "cd_funcionalidade", Convert.ToInt32(v_arr_dashboards[i]));
				v_xml.WriteFullEndElement();
			}
			v_xml.WriteEndElement();
			v_xml.WriteEndElement();
			// Closing the writer flushes it, so the StringWriter holds the complete document
			// before it is read on the next line.
			v_xml.Close();
			v_parms[1].Value = v_sw.ToString();

			v_parms[2] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
			v_parms[2].Value = CodigoUsuario;

			MinValueToNull(v_parms);

			AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring,
								CommandType.StoredProcedure, c_pr_inclui, v_parms);
		}

		/// <summary>
		/// Método responsável por alterar os valores setados pelas propriedades no banco de dados.
		/// </summary>
		public void Alterar()
		{
			// Unlike Inserir there is no empty-list check here, so an empty Dashboards list still
			// sends an empty usuarios element.
			SqlParameter[] v_parms = new SqlParameter[4];
			v_parms[0] = new SqlParameter("@cd_dashboard", SqlDbType.Int);
			v_parms[0].Value = v_cd_dashboard;

			v_parms[1] = new SqlParameter("@ds_dashboard", SqlDbType.VarChar);
			v_parms[1].Value = v_ds_dashboard;

			// The same list is written under usuarios/usuario with cd_usuario attributes, not as
			// funcionalidade elements.
			v_parms[2] = new SqlParameter("@xml_usuarios", SqlDbType.NText);

			StringWriter v_sw;
			XmlWriter v_xml;

			v_sw = new StringWriter();
			v_xml = new XmlTextWriter(v_sw);
			v_xml.WriteStartElement("xml");
			v_xml.WriteStartElement("usuarios");
			for (int i = 0; i <= v_arr_dashboards.Count - 1; i++)
			{
				v_xml.WriteStartElement("usuario");
				clsUtil.EscreverAtributo(v_xml, "cd_usuario", Convert.ToInt32(v_arr_dashboards[i]));
				v_xml.WriteFullEndElement();
			}
			v_xml.WriteEndElement();
			v_xml.WriteEndElement();
			v_xml.Close();
			v_parms[2].Value = v_sw.ToString();

			v_parms[3] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
			v_parms[3].Value = CodigoUsuario;

			MinValueToNull(v_parms);

			AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring,
								CommandType.StoredProcedure, c_pr_altera, v_parms);
		}

		/// <summary>
		/// Método responsável por excluir no banco de dados. A exclusão dos dados será feita de
		/// acordo com os valores setados nas propriedades quando forem maiores do que int.minvalue,
		/// </summary>
		public void Excluir()
		{
			SqlParameter[] v_parms = new SqlParameter[2];
			v_parms[0] = new SqlParameter("@cd_dashboard", SqlDbType.Int);
			v_parms[0].Value = v_cd_dashboard;

			v_parms[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
			v_parms[1].Value = CodigoUsuario;

			MinValueToNull(v_parms);

			AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring,
								CommandType.StoredProcedure, c_pr_exclui, v_parms);
		}

		/// <summary>
		/// Returns the whole DataSet rather than a single table; name and code are both sent, so
		/// the procedure receives whatever filters are set.
		/// </summary>
		public DataSet Selecionar()
		{
			SqlParameter[] v_parms = new SqlParameter[2];
			v_parms[0] = new SqlParameter("@cd_dashboard", SqlDbType.Int);
			v_parms[0].Value = v_cd_dashboard;

			v_parms[1] = new SqlParameter("@ds_dashboard", SqlDbType.VarChar);
			v_parms[1].Value = v_ds_dashboard;

			MinValueToNull(v_parms);

			return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring,
								CommandType.StoredProcedure, c_pr_seleciona, v_parms);
		}

		/// <summary>
		/// Takes no parameters; the cast picks the SqlParameter[] overload of ExecuteDataset, and
		/// only the first table is returned.
		/// </summary>
		public DataTable CarregarTodasFuncionalidades()
		{
			return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure,
					c_pr_funcionalidades, (SqlParameter[])null).Tables[0];
		}
		#endregion

		#region Constantes

		/// <summary>
		/// Nome da Stored Procedure de Alteração
		/// </summary>
		private const string c_pr_altera = "pr_dashboard_altera";

		/// <summary>
		/// Nome da Stored Procedure de Exclusão
		/// </summary>
		private const string c_pr_exclui = "pr_dashboard_exclui";

		/// <summary>
		/// Nome da Stored Procedure de Inclusão
		/// </summary>
		private const string c_pr_inclui = "pr_dashboard_inclui";

		/// <summary>
		/// Nome da Stored Procedure de Seleção
		/// </summary>
		private const string c_pr_seleciona = "pr_dashboard_seleciona";

		/// <summary>
		/// Nome da Stored Procedure de Funcionalides Seleciona
		/// </summary>
		private const string c_pr_funcionalidades = "pr_funcionalidades_seleciona";

		#endregion

	}
}

namespace lormero.Negocio
{
	/// <summary>
	/// One project-control record per sales order and product pair; Carregar and Selecionar look
	/// records up by that pair.
	/// </summary>
	public class clsControleProjetoPedidoVenda
		: clsBase
	{
		#region Enums

		/// <summary>
		/// Nulo is int.MinValue, the unset value given by InicializaVariaveis.
		/// </summary>
		public enum StatusProjeto
		{
			Aberto = 0,
			EmAndamento = 1,
			Fechado = 2,

			/// <summary>
			/// undefined
			/// </summary>
			Nulo = int.MinValue
		}

		#endregion

		#region Constantes

		/// <summary>
		/// Nome da Stored Procedure de Inclusão
		/// </summary>
		private const string c_pr_inclui = "pr_controle_projeto_pedido_venda_inclui";

		/// <summary>
		/// Nome da Stored Procedure de Alteração
		/// </summary>
		private const string c_pr_altera = "pr_controle_projeto_pedido_venda_altera";

		/// <summary>
		/// Nome da Stored Procedure de Seleção
		/// </summary>
		private const string c_pr_seleciona = "pr_controle_projeto_pedido_venda_seleciona";

		/// <summary>
		/// Nome da Stored Procedure de Seleção Paginada
		/// </summary>
		private const string c_pr_seleciona_paginada = "pr_controle_projeto_pedido_venda_seleciona_paginada";

		#endregion

		#region Atributos

		private int v_cd_pedido_venda;
		private int v_cd_cliente;
		private string v_nr_projeto;
		private StatusProjeto v_ind_status_projeto;
		private int v_cd_usuario_projetista;
		private DateTime v_dt_previsao_entrega_projeto;
		private DateTime v_dt_fechamento_projeto;
		private string v_ds_observacao_projeto;
		private int v_cd_produto;
		private int v_nr_ordem_projeto;

		#endregion

		#region Propriedades

		public int PedidoVenda
		{
			get { return v_cd_pedido_venda; }
			set { v_cd_pedido_venda = value; }
		}

		public int Cliente
		{
			get { return v_cd_cliente; }
			set { v_cd_cliente = value; }
		}

		public string NumeroProjeto
		{
			get { return v_nr_projeto; }
			set { v_nr_projeto = value; }
		}

		public StatusProjeto StatusAtual
		{
			get { return v_ind_status_projeto; }
			set { v_ind_status_projeto = value; }
		}

		public int Projetista
		{
			get { return v_cd_usuario_projetista; }
			set { v_cd_usuario_projetista = value; }
		}

		public DateTime PrevisaoEntrega
		{
			get { return v_dt_previsao_entrega_projeto; }
			set { v_dt_previsao_entrega_projeto = value; }
		}

		public DateTime Fechamento
		{
			get { return v_dt_fechamento_projeto; }
			set { v_dt_fechamento_projeto = value; }
		}

		public string Observacao
		{
			get { return v_ds_observacao_projeto; }
			set { v_ds_observacao_projeto = value; }
		}

		public int CodigoProduto
		{
			get { return v_cd_produto; }
			set { v_cd_produto = value; }
		}

		public int OrdemItem
		{
			get { return v_nr_ordem_projeto; }
			set { v_nr_ordem_projeto = value; }
		}

		#endregion

		#region Construtores

		/// <summary>
		/// O construtor da classe deve inicializar as suas variáveis.
		/// </summary>
		public clsControleProjetoPedidoVenda() { InicializaVariaveis(); }

		/// <summary>
		/// Resets every field first, so any field not filled by Carregar keeps its unset marker
		/// when no row is found.
		/// </summary>
		public clsControleProjetoPedidoVenda(int cdPedidoVenda, int cdProduto)
		{
			InicializaVariaveis();
			Carregar(cdPedidoVenda, cdProduto);
		}

		#endregion

		#region Métodos

		/// <summary>
		/// Método responsável por inicializar as variáveis de classe.
		/// </summary>
		private void InicializaVariaveis()
		{
			// These markers are what MinValueToNull and the XML writer receive for fields the
			// caller never set.
			v_cd_pedido_venda = int.MinValue;
			v_cd_cliente = int.MinValue;
			v_nr_projeto = string.Empty;
			v_ind_status_projeto = StatusProjeto.Nulo;
			v_cd_usuario_projetista = int.MinValue;
			v_dt_previsao_entrega_projeto = DateTime.MinValue;
			v_dt_fechamento_projeto = DateTime.MinValue;
			v_ds_observacao_projeto = string.Empty;
			v_cd_produto = int.MinValue;
			v_nr_ordem_projeto = int.MinValue;
		}

		/// <summary>
		/// Método responsável por inserir no banco de dados.
		/// </summary>
		public virtual int Inserir()
		{
			// All record data travels in one XML parameter; only the user code is passed
			// separately.
			SqlParameter[] v_parms = new SqlParameter[2];
			v_parms[0] = new SqlParameter("@xml_dados_controle_projeto", SqlDbType.NText);
			v_parms[0].Value = GerarXml();
			v_parms[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
			v_parms[1].Value = CodigoUsuario;

			MinValueToNull(v_parms);
			// Reads cd_controle_projeto from the first row of the first table, so the procedure
			// must return at least one row or Rows[0] throws.
			return CarregaDataRowInt(AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring,
				CommandType.StoredProcedure, c_pr_inclui, v_parms).Tables[0].Rows[0], "cd_controle_projeto");
		}

		/// <summary>
		/// Método responsável por alterar no banco de dados de acordo com as propriedades setadas.
		/// </summary>
		public virtual void Alterar()
		{
			// Sends the same XML as Inserir; the pedido and produto codes inside it are the only
			// identifying data passed.
			SqlParameter[] v_parms = new SqlParameter[2];
			v_parms[0] = new SqlParameter("@xml_dados_controle_projeto", SqlDbType.NText);
			v_parms[0].Value = GerarXml();
			v_parms[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
			v_parms[1].Value = CodigoUsuario;

			MinValueToNull(v_parms);
			AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring,
				CommandType.StoredProcedure, c_pr_altera, v_parms);
		}

		/// <summary>
		/// Método responsável por gerar um xml contendo os dados do controle de projeto.
		/// </summary>
		/// <returns>Retorna um xml contendo os dados do controle de projeto.</returns>
		protected virtual string GerarXml()
		{
			// Builds <xml> holding one dado_controle_projeto_pedido_venda element with every field
			// written by clsUtil.EscreverAtributo.
			StringWriter v_sw = new StringWriter();
			XmlWriter v_xml = new XmlTextWriter(v_sw);
			v_xml.WriteStartElement("xml");

			v_xml.WriteStartElement("dado_controle_projeto_pedido_venda");
			clsUtil.EscreverAtributo(v_xml, "cd_pedido_venda", v_cd_pedido_venda);
			clsUtil.EscreverAtributo(v_xml, "cd_cliente", v_cd_cliente);
			clsUtil.EscreverAtributo(v_xml, "nr_projeto", v_nr_projeto);
			// The enum is written as its number, e.g. Aberto as 0, Fechado as 2, Nulo as
			// int.MinValue.
			clsUtil.EscreverAtributo(v_xml, "ind_status_projeto", Convert.ToInt32(v_ind_status_projeto));
			clsUtil.EscreverAtributo(v_xml, "cd_usuario_projetista", v_cd_usuario_projetista);
			clsUtil.EscreverAtributo(v_xml, "dt_previsao_entrega_projeto", v_dt_previsao_entrega_projeto);
			clsUtil.EscreverAtributo(v_xml, "dt_fechamento_projeto", v_dt_fechamento_projeto);
			clsUtil.EscreverAtributo(v_xml, "ds_observacao_projeto", v_ds_observacao_projeto);
			clsUtil.EscreverAtributo(v_xml, "cd_produto", v_cd_produto);
			clsUtil.EscreverAtributo(v_xml, "nr_ordem_projeto", v_nr_ordem_projeto);
			v_xml.WriteEndElement();
			v_xml.WriteEndElement();

			// Close flushes the writer before the StringWriter text is taken.
			v_xml.Close();
			return v_sw.ToString();
		}

		/// <summary>
		/// Método responsável por carregar os dados a partir do Código da classe.
		/// </summary>
		public virtual void Carregar(int cdPedidoVenda, int cdProduto)
		{
			v_cd_pedido_venda = cdPedidoVenda;
			v_cd_produto = cdProduto;
			Carregar();
		}

		/// <summary>
		/// Método responsável por carregar os dados a partir do Código das propriedades.
		/// </summary>
		public virtual void Carregar()
		{
			// Selects with the current pedido and produto fields; when no row comes back every
			// field stays as it was.
			DataTable dtbl = Selecionar();
			if (dtbl.Rows.Count > 0)
			{
				v_cd_pedido_venda = CarregaDataRowInt(dtbl.Rows[0], "cd_pedido_venda");
				v_cd_cliente = CarregaDataRowInt(dtbl.Rows[0], "cd_cliente");
				v_nr_projeto = CarregaDataRowString(dtbl.Rows[0], "nr_projeto");
				// The cast accepts any integer, so a value outside 0 to 2 is kept as an unnamed
				// StatusProjeto without error.
				v_ind_status_projeto = (StatusProjeto) CarregaDataRowInt(dtbl.Rows[0], "ind_status_projeto");
				v_cd_usuario_projetista = CarregaDataRowInt(dtbl.Rows[0], "cd_usuario_projetista");
				v_dt_previsao_entrega_projeto = CarregaDataRowDateTime(dtbl.Rows[0], "dt_previsao_entrega_projeto");
				v_dt_fechamento_projeto = CarregaDataRowDateTime(dtbl.Rows[0], "dt_fechamento_projeto");
				v_ds_observacao_projeto = CarregaDataRowString(dtbl.Rows[0], "ds_observacao_projeto");
				v_cd_produto = CarregaDataRowInt(dtbl.Rows[0], "cd_produto");
				v_nr_ordem_projeto = CarregaDataRowInt(dtbl.Rows[0], "nr_ordem_projeto");
			}
		}

		/// <summary>
		/// Overwrites the two key fields as a side effect, so a later Inserir, Alterar or Carregar
		/// uses these values.
		/// </summary>
		public virtual DataTable Selecionar(int cdPedidoVenda, int cdProduto)
		{
			v_cd_pedido_venda = cdPedidoVenda;
			v_cd_produto = cdProduto;
			return Selecionar();
		}

		/// <summary>
		/// Método responsável por selecionar no banco de dados. A seleção dos dados será feita de
		/// acordo com os valores setados nas propriedades quando forem diferentes do mínimo valor do integer.
		/// </summary>
		public virtual DataTable Selecionar()
		{
			// Only the pedido and produto codes are sent; the other fields do not filter the
			// selection.
			SqlParameter[] v_parms = new SqlParameter[2];
			v_parms[0] = new SqlParameter("@cd_pedido_venda", SqlDbType.Int);
			v_parms[0].Value = v_cd_pedido_venda;
			v_parms[1] = new SqlParameter("@cd_produto", SqlDbType.Int);
			v_parms[1].Value = v_cd_produto;

			MinValueToNull(v_parms);
			return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring,
								CommandType.StoredProcedure, c_pr_seleciona, v_parms).Tables[0];
		}

		#endregion
	}
}
