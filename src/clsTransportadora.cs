/*
 * Holds one carrier record in memory and moves it to and from the database through stored
 * procedures. Writes go through GerarXml, which turns every field plus the address, freight,
 * plate, driver and NCM collections into one XML string; Inserir and Alterar send that string with
 * the user code. Carregar reads the select procedure's multi-table result back into the fields and
 * collections, and the Pesquisar overloads return the raw result sets. The MinValue of each type,
 * or an empty string, marks a field with no value, both in the constructor and when Carregar meets
 * a database null.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using System.Collections;
using lormero.AcessoDados;
using System.Data.SqlClient;


namespace lormero.Negocio {
	public class clsTransportadora : clsBase, Interfaces.IclsTransportadora {
		public string Observacao {
			get { return v_ds_observacao; }
			set { v_ds_observacao = value; }
		}

		public decimal NumeroCubagemComprimento {
			get { return v_nr_cubagem_comprimento; }
			set { v_nr_cubagem_comprimento = value; }
		}

		public decimal NumeroCubagemLargura {
			get { return v_nr_cubagem_largura; }
			set { v_nr_cubagem_largura = value; }
		}

		public decimal NumeroCubagemAltura {
			get { return v_nr_cubagem_altura; }
			set { v_nr_cubagem_altura = value; }
		}

		public decimal CargaMaxima {
			get { return v_nr_carga_maxima; }
			set { v_nr_carga_maxima = value; }
		}

		public string Placa {
			get { return v_ds_placa; }
			set { v_ds_placa = value; }
		}

		public bool Caminhao {
			get { return v_fg_caminhao; }
			set { v_fg_caminhao = value; }
		}

		public string UFPlaca {
			get { return v_ds_placa_uf; }
			set { v_ds_placa_uf = value; }
		}

		public string eMail {
			get { return v_ds_email; }
			set { v_ds_email = value; }
		}

		public int DDD1 {
			get { return v_nr_ddd_1; }
			set { v_nr_ddd_1 = value; }
		}

		public int DDD2 {
			get { return v_nr_ddd_2; }
			set { v_nr_ddd_2 = value; }
		}

		public string Telefone1 {
			get { return v_nr_telefone_1; }
			set { v_nr_telefone_1 = value; }
		}

		public string Telefone2 {
			get { return v_nr_telefone_2; }
			set { v_nr_telefone_2 = value; }
		}

		public DateTime DataCadastro {
			get { return v_dt_cadastro; }
			set { v_dt_cadastro = value; }
		}
		public string RazaoSocial {
			get { return this.v_ds_razao_social; }
			set { this.v_ds_razao_social = value; }
		}
		public int Codigo {
			get { return this.v_cd_transportadora; }
			set { this.v_cd_transportadora = value; }
		}
		public ArrayList Endereco {
			get { return this.v_arr_endereco; }
			set { this.v_arr_endereco = value; }
		}
		public string NomeFantasia {
			get { return this.v_ds_nome_fantasia; }
			set { this.v_ds_nome_fantasia = value; }
		}
		public String CNPJ {
			get { return this.v_nr_cnpj; }
			set { this.v_nr_cnpj = value; }
		}
		public String CPF {
			get { return this.v_nr_cpf; }
			set { this.v_nr_cpf = value; }
		}
		public String IE {
			get { return this.v_nr_ie; }
			set { this.v_nr_ie = value; }
		}
		public string Contato {
			get { return v_ds_nome_contato; }
			set { v_ds_nome_contato = value; }
		}
		public string RNTC {
			get { return v_nr_rntc; }
			set { v_nr_rntc = value; }
		}
		public int CodigoPais {
			get { return v_cd_pais; }
			set { v_cd_pais = value; }
		}
		public ArrayList TransportadoraFrete {
			get { return v_arr_transportefrete; }
			set { v_arr_transportefrete = value; }
		}

		/// <summary>
		/// Carregar fills this from the fifth result table, and GerarXml reads columns cd_ncm and
		/// ds_ncm from each row.
		/// </summary>
		public DataTable Ncm {
			get { return v_dt_ncm; }
			set { v_dt_ncm = value; }
		}

		public DataTable dtPlaca {
			get { return v_dt_placa; }
			set { v_dt_placa = value; }
		}

		/// <summary>
		/// Carregar fills this from the sixth result table, and GerarXml writes a driver only when
		/// ds_nome_motorista is non-empty.
		/// </summary>
		public DataTable Motoristas {
			get { return v_dt_motorista; }
			set { v_dt_motorista = value; }
		}

		public string LicencaPoliciaCivil {
			get { return v_ds_licenca_policia_civil; }
			set { v_ds_licenca_policia_civil = value; }
		}

		public string LicencaPoliciaFederal {
			get { return v_ds_licenca_policia_federal; }
			set { v_ds_licenca_policia_federal = value; }
		}

		public string LicencaExercito {
			get { return v_ds_licenca_exercito; }
			set { v_ds_licenca_exercito = value; }
		}

		public DateTime ValidadeLicencaPoliciaCivil {
			get { return v_dt_validade_licenca_policia_civil; }
			set { v_dt_validade_licenca_policia_civil = value; }
		}

		public DateTime ValidadeLicencaPoliciaFederal {
			get { return v_dt_validade_licenca_policia_federal; }
			set { v_dt_validade_licenca_policia_federal = value; }
		}

		public DateTime ValidadeLicencaExercito {
			get { return v_dt_validade_licenca_exercito; }
			set { v_dt_validade_licenca_exercito = value; }
		}
		
		/// <summary>
		/// Every text field starts empty and every number and date starts at its type's MinValue,
		/// the no-value marker that Carregar also uses for database nulls. The DDD and phone fields
		/// are not set here, so they start at 0 and null instead.
		/// </summary>
		public clsTransportadora() {
			this.v_ds_nome_contato = string.Empty;
			this.v_nr_rntc = string.Empty;
			this.v_ds_razao_social = string.Empty;
			this.v_ds_nome_fantasia = string.Empty;
			this.v_nr_ie = string.Empty;
			this.v_nr_cnpj = string.Empty;
			this.v_nr_cpf = string.Empty;
			this.v_arr_endereco = new ArrayList();
			this.v_cd_transportadora = int.MinValue;
			this.v_dt_cadastro = DateTime.MinValue;
			this.v_cd_pais = int.MinValue;
			this.v_ds_email = string.Empty;
			this.v_ds_placa = string.Empty;
			this.v_fg_caminhao = false;
			this.v_ds_placa_uf = string.Empty;
			this.v_arr_transportefrete = new ArrayList();
			this.v_ds_observacao = string.Empty;
			this.v_dt_placa = new System.Data.DataTable();
			this.v_dt_motorista = new System.Data.DataTable();
			this.v_nr_cubagem_comprimento = decimal.MinValue;
			this.v_nr_cubagem_largura = decimal.MinValue;
			this.v_nr_cubagem_altura = decimal.MinValue;
			this.v_nr_carga_maxima = decimal.MinValue;
			this.v_ds_licenca_policia_civil = string.Empty;
			this.v_ds_licenca_policia_federal = string.Empty;
			this.v_ds_licenca_exercito = string.Empty;
			this.v_dt_validade_licenca_policia_civil = DateTime.MinValue;
			this.v_dt_validade_licenca_policia_federal = DateTime.MinValue;
			this.v_dt_validade_licenca_exercito = DateTime.MinValue;

			this.v_dt_ncm = new System.Data.DataTable();
		}
		#region Campos
		/// <summary>
		/// These are the stored procedures called through SqlHelper. The select procedure serves
		/// both the searches and Carregar, which pass the record code as its fifth positional
		/// argument.
		/// </summary>
		private const string c_pr_inclui = "pr_transportadora_inclui";
		private const string c_pr_altera = "pr_transportadora_altera";
		private const string c_pr_seleciona = "pr_transportadora_seleciona";
		private const string c_pr_seleciona_paginada = "pr_transportadora_seleciona_paginada";
		private const string c_pr_exclui = "pr_transportadora_exclui";

		private string v_ds_razao_social;
		private string v_ds_nome_fantasia;
		private string v_nr_ie;// INSCRICAO ESTADUAL
		private string v_nr_cnpj;
		private string v_nr_cpf;
		private ArrayList v_arr_endereco;
		private int v_cd_transportadora;
		private DateTime v_dt_cadastro;
		private int v_nr_ddd_1;
		private int v_nr_ddd_2;
		private string v_nr_telefone_1;
		private string v_nr_telefone_2;
		private string v_ds_nome_contato;
		private string v_nr_rntc;
		private int v_cd_pais;
		private ArrayList v_arr_transportefrete;
		protected bool v_fg_caminhao;
		protected string v_ds_placa;
		protected string v_ds_placa_uf;
		protected string v_ds_email;
		protected string v_ds_observacao;
		private System.Data.DataTable v_dt_placa;
		private System.Data.DataTable v_dt_motorista;
		protected decimal v_nr_cubagem_comprimento;
		protected decimal v_nr_cubagem_largura;
		protected decimal v_nr_cubagem_altura;
		protected decimal v_nr_carga_maxima;
		private string v_ds_licenca_policia_civil;
		private string v_ds_licenca_policia_federal;
		private string v_ds_licenca_exercito;
		private DateTime v_dt_validade_licenca_policia_civil;
		private DateTime v_dt_validade_licenca_policia_federal;
		private DateTime v_dt_validade_licenca_exercito;
		protected System.Data.DataTable v_dt_ncm;

		#endregion

		/// <summary>
		/// Sends the whole XML from GerarXml and the user code to the insert procedure. Alterar
		/// makes the same call against the update procedure, so both depend on GerarXml covering
		/// every field.
		/// </summary>
		public void Inserir(int codigoUsuario) {
			SqlHelper.ExecuteNonQuery(
				v_connectionstring, 
				c_pr_inclui,
				clsTransportadora.MinValueToNull(this.GerarXml(), codigoUsuario));
		}


		/// <summary>
		/// Returns the first table of the plate select procedure's result for the given carrier
		/// code.
		/// </summary>
		public DataTable PesquisaPlaca(int codigoTransportadora) {
			return SqlHelper.ExecuteDataset(v_connectionstring, "pr_transportadora_placa_seleciona",
				clsTransportadora.MinValueToNull(codigoTransportadora)).Tables[0];
		}

		public void Alterar(int codigoUsuario) {
			SqlHelper.ExecuteNonQuery(
				v_connectionstring,
				c_pr_altera,
				clsTransportadora.MinValueToNull(this.GerarXml(), codigoUsuario));
		}
		#region GerarXml
		/// <summary>
		/// Builds &lt;xml&gt;&lt;dados_transportadora&gt;&lt;dado_transportadora .../&gt;, followed
		/// by the address, freight, plate, driver and NCM elements, all inside
		/// dados_transportadora. Each WriteEndElement closes the most recently opened element, so
		/// start and end calls must stay paired when elements are added or moved.
		/// </summary>
		private string GerarXml() {
			StringWriter stringWriter = new StringWriter();
			XmlWriter xmlWriter = new XmlTextWriter(stringWriter);

			xmlWriter.WriteStartElement("xml");
			// Dados da Transportadora
			xmlWriter.WriteStartElement("dados_transportadora");
			xmlWriter.WriteStartElement("dado_transportadora");
			// Dados Gerais
			clsUtil.EscreverAtributo(xmlWriter, "ds_razao_social", v_ds_razao_social);
			clsUtil.EscreverAtributo(xmlWriter, "ds_nome_fantasia", v_ds_nome_fantasia);
			clsUtil.EscreverAtributo(xmlWriter, "nr_inscricao_estadual", v_nr_ie);
			clsUtil.EscreverAtributo(xmlWriter, "nr_cnpj", v_nr_cnpj);
			clsUtil.EscreverAtributo(xmlWriter, "nr_cpf", v_nr_cpf);
			clsUtil.EscreverAtributo(xmlWriter, "cd_transportadora", v_cd_transportadora);
			clsUtil.EscreverAtributo(xmlWriter, "nr_ddd_1", v_nr_ddd_1);
			clsUtil.EscreverAtributo(xmlWriter, "nr_ddd_2", v_nr_ddd_2);
			clsUtil.EscreverAtributo(xmlWriter, "nr_telefone_1", v_nr_telefone_1);
			clsUtil.EscreverAtributo(xmlWriter, "nr_telefone_2", v_nr_telefone_2);
			clsUtil.EscreverAtributo(xmlWriter, "ds_nome_contato", v_ds_nome_contato);
			clsUtil.EscreverAtributo(xmlWriter, "nr_rntc", v_nr_rntc);
			clsUtil.EscreverAtributo(xmlWriter, "cd_pais", v_cd_pais);
			clsUtil.EscreverAtributo(xmlWriter, "fg_caminhao", v_fg_caminhao);
			clsUtil.EscreverAtributo(xmlWriter, "ds_placa", v_ds_placa);
			clsUtil.EscreverAtributo(xmlWriter, "ds_placa_uf", v_ds_placa_uf);
			clsUtil.EscreverAtributo(xmlWriter, "ds_email", v_ds_email);
			clsUtil.EscreverAtributo(xmlWriter, "ds_observacao", v_ds_observacao);
			// Dados de cubagem
			clsUtil.EscreverAtributo(xmlWriter, "nr_cubagem_comprimento", v_nr_cubagem_comprimento);
			clsUtil.EscreverAtributo(xmlWriter, "nr_cubagem_largura", v_nr_cubagem_largura);
			clsUtil.EscreverAtributo(xmlWriter, "nr_cubagem_altura", v_nr_cubagem_altura);
			clsUtil.EscreverAtributo(xmlWriter, "nr_carga_maxima", v_nr_carga_maxima);
			// Dados das licencas
			clsUtil.EscreverAtributo(xmlWriter, "ds_licenca_policia_civil", this.v_ds_licenca_policia_civil);
			clsUtil.EscreverAtributo(xmlWriter, "ds_licenca_policia_federal", this.v_ds_licenca_policia_federal);
			clsUtil.EscreverAtributo(xmlWriter, "ds_licenca_exercito", this.v_ds_licenca_exercito);
			clsUtil.EscreverAtributo(xmlWriter, "dt_validade_licenca_policia_civil", 
				this.v_dt_validade_licenca_policia_civil);
			clsUtil.EscreverAtributo(xmlWriter, "dt_validade_licenca_policia_federal", 
				this.v_dt_validade_licenca_policia_federal);
			clsUtil.EscreverAtributo(xmlWriter, "dt_validade_licenca_exercito", 
				this.v_dt_validade_licenca_exercito);
			// Closes dado_transportadora, so the collections that follow become its siblings
			// rather than its children.
			xmlWriter.WriteEndElement();
			// clsEndereco writes the addresses into the still-open dados_transportadora element.
			clsEndereco.GeraXMLEndereco(xmlWriter, v_arr_endereco);
			// Gera XML de frete
			if (v_arr_transportefrete != null) {
				// Cria tag frete
				xmlWriter.WriteStartElement("dados_transportadora_frete");
				// Escreve cada item que estŠ na lista
				foreach (clsTransportadoraFrete fretetransp in v_arr_transportefrete) {
					// The foreach casts each list item to clsTransportadoraFrete, so any other
					// object type in the list throws InvalidCastException. Each item writes its
					// own XML.
					fretetransp.GerarXml(xmlWriter);
				}
				// Fecha tag frete
				xmlWriter.WriteEndElement();
			}

			// Geracao do XML de placas e uf
			foreach (DataRow dr in this.v_dt_placa.Rows) {
				// A dados_placa element is written for every row, but it gets attributes only when
				// ds_placa is non-empty, so a blank row yields an empty element. A database null
				// in ds_placa converts to an empty string and counts as blank.
				xmlWriter.WriteStartElement("dados_placa");
				if (dr["ds_placa"].ToString() != string.Empty){
					clsUtil.EscreverAtributo(xmlWriter, "ds_placa", dr["ds_placa"].ToString());
					clsUtil.EscreverAtributo(xmlWriter, "ds_uf", dr["ds_uf"].ToString());
					clsUtil.EscreverAtributo(xmlWriter, "nr_rntc", dr["nr_rntc"].ToString());
				}
				xmlWriter.WriteEndElement();
			}
			
			// Geracao do XML de motoristas
			foreach (DataRow dr in this.v_dt_motorista.Rows) { 
				// Unlike plates, a row with no driver name writes nothing at all.
				if (dr["ds_nome_motorista"].ToString() != string.Empty) {
					xmlWriter.WriteStartElement("dados_motoristas");
					clsUtil.EscreverAtributo(xmlWriter, "ds_nome_motorista", dr["ds_nome_motorista"].ToString());
					clsUtil.EscreverAtributo(xmlWriter, "ds_email", dr["ds_email"].ToString());
					// A phone part is skipped when its text is empty, as for a database null, or
					// when it equals int.MinValue printed as "-2147483648", the no-value marker. A
					// value such as "11" is written as is.
					if (dr["nr_ddd_1"].ToString() != int.MinValue.ToString() && dr["nr_ddd_1"].ToString() != string.Empty) {
						clsUtil.EscreverAtributo(xmlWriter, "nr_ddd_1", dr["nr_ddd_1"].ToString());
					}
					if (dr["nr_telefone_1"].ToString() != int.MinValue.ToString() && dr["nr_telefone_1"].ToString() != string.Empty) {
						clsUtil.EscreverAtributo(xmlWriter, "nr_telefone_1", dr["nr_telefone_1"].ToString());
					}
					if (dr["nr_ddd_2"].ToString() != int.MinValue.ToString() && dr["nr_ddd_2"].ToString() != string.Empty) {
						clsUtil.EscreverAtributo(xmlWriter, "nr_ddd_2", dr["nr_ddd_2"].ToString());
					}
					if (dr["nr_telefone_2"].ToString() != int.MinValue.ToString() && dr["nr_telefone_2"].ToString() != string.Empty) {
						clsUtil.EscreverAtributo(xmlWriter, "nr_telefone_2", dr["nr_telefone_2"].ToString());
					}
					xmlWriter.WriteEndElement();
				}
			}
			//Dados de NCM
			for(int i = 0; i < this.v_dt_ncm.Rows.Count; i++){
				xmlWriter.WriteStartElement("dados_transportadora_ncm");
				// The raw cell objects are passed, so EscreverAtributo receives whatever type the
				// NCM columns hold.
				clsUtil.EscreverAtributo(xmlWriter, "cd_ncm", this.v_dt_ncm.Rows[i]["cd_ncm"]);
				clsUtil.EscreverAtributo(xmlWriter, "ds_ncm", this.v_dt_ncm.Rows[i]["ds_ncm"]);
				xmlWriter.WriteEndElement();
			}
			
			// These two end calls close dados_transportadora and then the root xml element.
			xmlWriter.WriteEndElement();
			xmlWriter.WriteEndElement();
			// Close flushes the writer's pending output into stringWriter, and this must happen
			// before ToString reads it.
			xmlWriter.Close();

			return stringWriter.ToString();
		}
		#endregion

		/// <summary>
		/// Calls the delete procedure with the given record code and user code.
		/// </summary>
		public void Excluir(int codigoFornecedor, int codigoUsuario) {
			SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, clsTransportadora.MinValueToNull(codigoFornecedor, codigoUsuario));
		}

		/// <summary>
		/// Arguments are positional: the name, trade name and CNPJ fill the first three slots, and
		/// the last two are left null. The record-code overload below fills only the fifth slot.
		/// </summary>
		public DataTable Pesquisar(string razaoSocial, string nomeFantasia, string numeroCNPJ) {
			return SqlHelper.ExecuteDataset(
				v_connectionstring, c_pr_seleciona,
				clsTransportadora.MinValueToNull(
					razaoSocial,
					nomeFantasia,
					numeroCNPJ,
					null,
					null
					)
				).Tables[0];
		}

		public DataSet Pesquisar(
			string razaoSocial,
			string nomeFantasia,
			string numeroCNPJ,
			string numeroCPF,
			int pageSize, int pageNumber,
			string strSortExpression,
			string codigoTransp)
		{
			// pageNumber is passed ahead of pageSize, the reverse of this method's parameter
			// order. Because the procedure reads its arguments by position, swapping them here
			// would change which value is used as the page size.
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
				clsTransportadora.MinValueToNull(
				razaoSocial,
				nomeFantasia,
				numeroCNPJ,
				numeroCPF,
				pageNumber,
				pageSize,
				strSortExpression,
				codigoTransp));

		}

		public DataSet Pesquisar(int codigoFornecedor) {
			return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
				clsTransportadora.MinValueToNull(null, null, null, null, codigoFornecedor));
		}
		#region Metodo Carregar
		/// <summary>
		/// Fills this object from the select procedure's result, which must hold six tables when a
		/// row is found: 0 is the main row, 1 the address codes, 2 the freight rows, 3 the plates,
		/// 4 NCM and 5 the drivers. The address and freight lists are appended to without being
		/// cleared, so a freshly constructed object is expected. A code of int.MinValue, or a code
		/// with no row, leaves every field unchanged.
		/// </summary>
		public void Carregar(int codigoFornecedor) {
			if (codigoFornecedor != int.MinValue) {
				DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
					clsTransportadora.MinValueToNull(null, null, null, null, codigoFornecedor));

				//nÒo colocar row[..] nos ifs, pq o endereco pode ser nulo.
				if (ds.Tables.Count > 0 &&
					ds.Tables[0].Rows.Count > 0) {
					this.v_cd_transportadora = codigoFornecedor;
					// Each column is compared with DBNull and mapped to an empty string or
					// MinValue, the same markers the constructor uses, so a loaded record and a
					// new one look alike wherever data is missing.
					this.v_ds_nome_fantasia = ds.Tables[0].Rows[0]["ds_nome_fantasia"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_fantasia"].ToString();
					this.v_ds_razao_social = ds.Tables[0].Rows[0]["ds_razao_social"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_razao_social"].ToString();
					this.v_nr_ie = ds.Tables[0].Rows[0]["nr_inscricao_estadual"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_inscricao_estadual"].ToString();
					this.v_nr_cnpj = ds.Tables[0].Rows[0]["nr_cnpj"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_cnpj"].ToString();
					this.v_nr_cpf = ds.Tables[0].Rows[0]["nr_cpf"] == System.Convert.DBNull ?
						string.Empty : ds.Tables[0].Rows[0]["nr_cpf"].ToString();
					// Dates and decimals pass through ToString and then back through Convert, so
					// the text is parsed under the current culture.
					this.v_dt_cadastro = ds.Tables[0].Rows[0]["dt_inclusao"] == System.Convert.DBNull ?
						DateTime.MinValue : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_inclusao"].ToString());
					this.v_nr_ddd_1 = ds.Tables[0].Rows[0]["nr_ddd_1"] == System.Convert.DBNull ?
						int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["nr_ddd_1"]);
					this.v_nr_ddd_2 = ds.Tables[0].Rows[0]["nr_ddd_2"] == System.Convert.DBNull ?
						int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["nr_ddd_2"]);
					this.v_nr_telefone_1 = CarregaDataRowString(ds.Tables[0].Rows[0], "nr_telefone_1");
					this.v_nr_telefone_2 = CarregaDataRowString(ds.Tables[0].Rows[0], "nr_telefone_2");
					this.v_ds_nome_contato = ds.Tables[0].Rows[0]["ds_nome_contato"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_contato"].ToString();
					this.v_nr_rntc = ds.Tables[0].Rows[0]["nr_rntc"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_rntc"].ToString();
					this.v_cd_pais = CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_pais");
					this.v_nr_cubagem_comprimento = ds.Tables[0].Rows[0]["nr_cubagem_comprimento"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_cubagem_comprimento"].ToString());
					this.v_nr_cubagem_largura = ds.Tables[0].Rows[0]["nr_cubagem_largura"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_cubagem_largura"].ToString());
					this.v_nr_cubagem_altura = ds.Tables[0].Rows[0]["nr_cubagem_altura"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_cubagem_altura"].ToString());
					this.v_nr_carga_maxima = ds.Tables[0].Rows[0]["nr_carga_maxima"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_carga_maxima"].ToString());

					this.v_ds_licenca_policia_civil = ds.Tables[0].Rows[0]["ds_licenca_policia_civil"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_licenca_policia_civil"].ToString();
					this.v_ds_licenca_policia_federal = ds.Tables[0].Rows[0]["ds_licenca_policia_federal"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_licenca_policia_federal"].ToString();
					this.v_ds_licenca_exercito = ds.Tables[0].Rows[0]["ds_licenca_exercito"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_licenca_exercito"].ToString();

					this.v_dt_validade_licenca_policia_civil = ds.Tables[0].Rows[0]["dt_validade_licenca_policia_civil"] == System.Convert.DBNull ? DateTime.MinValue : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_validade_licenca_policia_civil"].ToString());
					this.v_dt_validade_licenca_policia_federal = ds.Tables[0].Rows[0]["dt_validade_licenca_policia_federal"] == System.Convert.DBNull ? DateTime.MinValue : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_validade_licenca_policia_federal"].ToString());
					this.v_dt_validade_licenca_exercito = ds.Tables[0].Rows[0]["dt_validade_licenca_exercito"] == System.Convert.DBNull ? DateTime.MinValue : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_validade_licenca_exercito"].ToString());

					// A stored plate state of "--" becomes an empty string; any other value is
					// kept as CarregaDataRowString returns it.
					this.v_ds_placa_uf = (CarregaDataRowString(ds.Tables[0].Rows[0], "ds_placa_uf")) == "--" ? string.Empty : CarregaDataRowString(ds.Tables[0].Rows[0], "ds_placa_uf");
					this.v_ds_placa = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_placa");
					this.v_ds_email = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_email");
					this.v_ds_observacao = CarregaDataRowString(ds.Tables[0].Rows[0], "ds_observacao");
					//verifica se a tabela de caminhao existe
					if (ds.Tables[0].Columns.Contains("fg_caminhao"))
						this.v_fg_caminhao = CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_caminhao");
					
					// The NCM table is taken as is, so GerarXml later writes back whatever rows it
					// holds.
					this.v_dt_ncm = ds.Tables[4];
					
					foreach (System.Data.DataRow row in ds.Tables[1].Rows) { // adicona lista de enderecos
						clsEndereco endereco = new clsEndereco();
						// Each address row supplies only cd_endereco, and clsEndereco.Carregar
						// loads the rest of the address.
						endereco.Carregar(System.Convert.ToInt32(row["cd_endereco"]));
						v_arr_endereco.Add(endereco);
					}
					foreach (DataRow row in ds.Tables[2].Rows) { // adicona lista de frete
						// Each freight row is handed whole to clsTransportadoraFrete's
						// constructor.
						clsTransportadoraFrete fretetransp = new clsTransportadoraFrete(row);
						v_arr_transportefrete.Add(fretetransp);
					}

					// Plates are replaced only when rows exist; otherwise the empty, column-less
					// table from the constructor is kept.
					if (ds.Tables[3].Rows.Count > 0) {
						this.v_dt_placa = ds.Tables[3];
					}

					// Like the NCM table, the driver table is taken even when it is empty.
					this.v_dt_motorista = ds.Tables[5];

				}
				ds.Dispose();
				this.dtPlaca.Dispose();
			}
		}

		#endregion

	}
}
