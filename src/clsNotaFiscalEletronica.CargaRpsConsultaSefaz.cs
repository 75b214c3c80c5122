/*
 * Loads one stored electronic invoice into this object's fields, reads a cancellation status, and
 * queries SEFAZ web services for an invoice's situation or for the service status. Each
 * web-service method loads clsConfiguracaoSistema for the company and gets the client certificate
 * from RetornaCertificado. It then builds a consSitNFe or consStatServ message in the portalfiscal
 * namespace and chooses a URL from tpConexao and the state code. Finally it reads the answer by
 * child position. RetornaCodUF turns state abbreviations into the two-digit codes that are
 * compared with the first two digits of the access key and sent as cUF.
 */
using System;
using System.Data;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

namespace lormero.Negocio
{
	public partial class clsNotaFiscalEletronica : clsBase, lormero.Negocio.Interfaces.IclsNotaFiscalEletronica
	{
		#region Metódos

		/// <summary>
		/// Fills every instance field from the first row that c_pr_seleciona returns for a company
		/// and RPS number. The same field mapping is repeated in the key-based overload, so a new
		/// column must be added to both.
		/// </summary>
		public void Carregar(int cd_empresa_admin, int nr_rps, int nr_serie)
		{
			// The procedure takes a positional array of seven values. Here slot one holds the
			// company, slot three is an empty key, slot five is fixed at 1, slot seven holds
			// nr_rps, and the other slots are int.MinValue. Every value goes through
			// clsBase.MinValueToNull before the call.
			DataSet ds = lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(new object[] { cd_empresa_admin, int.MinValue, string.Empty, int.MinValue, 1, int.MinValue, nr_rps }));
			// Only the first row is read. An empty result throws on Rows[0] before any field is
			// assigned.
			DataRow Linha = ds.Tables[0].Rows[0];

			// A database null becomes a sentinel for each field type: int.MinValue for numbers,
			// string.Empty for text, DateTime.MinValue for dates and false for flags. Callers test
			// for these sentinels.
			this.v_cd_nota_fiscal_eletronica = Linha["cd_nota_fiscal_eletronica"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(Linha["cd_nota_fiscal_eletronica"]);
			// The XML columns are read as byte arrays and decoded as UTF-8. The cast requires a
			// binary column.
			this.v_ds_xml_resposta = Linha["ds_xml_resposta"] == Convert.DBNull ? string.Empty : Encoding.UTF8.GetString((byte[])Linha["ds_xml_resposta"]);
			// A null type code is cast to the enum as int.MinValue, which gives an enum value that
			// matches none of its named members.
			this.v_cd_nota_fiscal_eletronica_tipo = (clsNotaFiscalEletronica.Tipo)(Linha["cd_nota_fiscal_eletronica_tipo"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(Linha["cd_nota_fiscal_eletronica_tipo"]));
			this.v_cd_nota_fiscal_eletronica_lote = Linha["cd_nota_fiscal_eletronica_lote"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(Linha["cd_nota_fiscal_eletronica_lote"]);
			this.v_cd_empresa_admin = Linha["cd_empresa_admin"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(Linha["cd_empresa_admin"]);
			this.v_ds_xml = Linha["ds_xml"] == Convert.DBNull ? string.Empty : Encoding.UTF8.GetString((byte[])Linha["ds_xml"]);
			this.v_fg_xml_assinado = Linha["fg_xml_assinado"] != Convert.DBNull && Convert.ToBoolean(Linha["fg_xml_assinado"]);
			this.v_dt_inclusao = Linha["dt_inclusao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(Linha["dt_inclusao"]);
			this.v_dt_emissao = Linha["dt_emissao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(Linha["dt_emissao"]);
			this.v_dt_resposta = Linha["dt_resposta"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(Linha["dt_resposta"]);
			this.v_cd_nota_fiscal_eletronica_situacao = (clsNotaFiscalEletronica.Situacao)(Linha["cd_nota_fiscal_eletronica_situacao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(Linha["cd_nota_fiscal_eletronica_situacao"]));
			this.v_fg_danf_gerada = Linha["fg_danf_gerada"] != Convert.DBNull && Convert.ToBoolean(Linha["fg_danf_gerada"]);
			this.v_nr_chave = Linha["nr_chave"] == Convert.DBNull ? string.Empty : Linha["nr_chave"].ToString();
			this.v_nr_protocolo_autorizacao = Linha["nr_protocolo_autorizacao"] == Convert.DBNull ? string.Empty : Linha["nr_protocolo_autorizacao"].ToString();
			this.v_nr_nota_fiscal_eletronica = Linha["nr_nota_fiscal_eletronica"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(Linha["nr_nota_fiscal_eletronica"]);
			this.v_ds_email_destinatario = Linha["ds_email_destinatario"] == Convert.DBNull ? string.Empty : Linha["ds_email_destinatario"].ToString();
			// These flags go through ToString before Convert.ToBoolean, so the text must parse as
			// "True" or "False". A numeric text such as "1" throws a FormatException.
			this.v_fg_entrada = Linha["fg_entrada"] != Convert.DBNull && Convert.ToBoolean(Linha["fg_entrada"].ToString());
			this.v_fg_cancela_contingenciado = Linha["fg_cancela_contingenciado"] != Convert.DBNull && Convert.ToBoolean(Linha["fg_cancela_contingenciado"].ToString());
			this.v_nr_tpemissao = Linha["nr_tpemissao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(Linha["nr_tpemissao"].ToString());
			this.v_cd_nota_fiscal_eletronica_contingenciada = Linha["cd_nota_fiscal_eletronica_contingenciada"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(Linha["cd_nota_fiscal_eletronica_contingenciada"].ToString());
			this.v_fg_selecionado = Linha["fg_selecionado"] != Convert.DBNull && Convert.ToBoolean(Linha["fg_selecionado"]);
			this.v_nr_rps = Linha["nr_rps"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(Linha["nr_rps"]);

			// The DataSet is disposed only after all fields are copied out of the row.
			ds.Dispose();
		}

		/// <summary>
		/// Same field mapping as the RPS overload, but the record is looked up by access key. The
		/// pending-only choice is passed in the fifth slot.
		/// </summary>
		public void Carregar(int codigoEmpresaAdmin, string chave, bool somentePendente)
		{
			// somentePendente becomes 1 or 0 in the fifth slot, which the RPS overload always
			// fixes at 1. The RPS slot is left at int.MinValue.
			DataSet ds = lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(new object[] { codigoEmpresaAdmin, int.MinValue, chave, int.MinValue, Convert.ToInt32(somentePendente), int.MinValue, int.MinValue }));
			DataRow Linha = ds.Tables[0].Rows[0];

			this.v_cd_nota_fiscal_eletronica = Linha["cd_nota_fiscal_eletronica"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(Linha["cd_nota_fiscal_eletronica"]);
			this.v_ds_xml_resposta = Linha["ds_xml_resposta"] == Convert.DBNull ? string.Empty : Encoding.UTF8.GetString((byte[])Linha["ds_xml_resposta"]);
			this.v_cd_nota_fiscal_eletronica_tipo = (clsNotaFiscalEletronica.Tipo)(Linha["cd_nota_fiscal_eletronica_tipo"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(Linha["cd_nota_fiscal_eletronica_tipo"]));
			this.v_cd_nota_fiscal_eletronica_lote = Linha["cd_nota_fiscal_eletronica_lote"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(Linha["cd_nota_fiscal_eletronica_lote"]);
			this.v_cd_empresa_admin = Linha["cd_empresa_admin"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(Linha["cd_empresa_admin"]);
			this.v_ds_xml = Linha["ds_xml"] == Convert.DBNull ? string.Empty : Encoding.UTF8.GetString((byte[])Linha["ds_xml"]);
			this.v_fg_xml_assinado = Linha["fg_xml_assinado"] != Convert.DBNull && Convert.ToBoolean(Linha["fg_xml_assinado"]);
			this.v_dt_inclusao = Linha["dt_inclusao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(Linha["dt_inclusao"]);
			this.v_dt_emissao = Linha["dt_emissao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(Linha["dt_emissao"]);
			this.v_dt_resposta = Linha["dt_resposta"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(Linha["dt_resposta"]);
			this.v_cd_nota_fiscal_eletronica_situacao = (clsNotaFiscalEletronica.Situacao)(Linha["cd_nota_fiscal_eletronica_situacao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(Linha["cd_nota_fiscal_eletronica_situacao"]));
			this.v_fg_danf_gerada = Linha["fg_danf_gerada"] != Convert.DBNull && Convert.ToBoolean(Linha["fg_danf_gerada"]);
			this.v_nr_chave = Linha["nr_chave"] == Convert.DBNull ? string.Empty : Linha["nr_chave"].ToString();
			this.v_nr_protocolo_autorizacao = Linha["nr_protocolo_autorizacao"] == Convert.DBNull ? string.Empty : Linha["nr_protocolo_autorizacao"].ToString();
			this.v_nr_nota_fiscal_eletronica = Linha["nr_nota_fiscal_eletronica"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(Linha["nr_nota_fiscal_eletronica"]);
			this.v_ds_email_destinatario = Linha["ds_email_destinatario"] == Convert.DBNull ? string.Empty : Linha["ds_email_destinatario"].ToString();
			this.v_fg_entrada = Linha["fg_entrada"] != Convert.DBNull && Convert.ToBoolean(Linha["fg_entrada"].ToString());
			this.v_fg_cancela_contingenciado = Linha["fg_cancela_contingenciado"] != Convert.DBNull && Convert.ToBoolean(Linha["fg_cancela_contingenciado"].ToString());
			this.v_nr_tpemissao = Linha["nr_tpemissao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(Linha["nr_tpemissao"].ToString());
			this.v_cd_nota_fiscal_eletronica_contingenciada = Linha["cd_nota_fiscal_eletronica_contingenciada"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(Linha["cd_nota_fiscal_eletronica_contingenciada"].ToString());
			this.v_fg_selecionado = Linha["fg_selecionado"] != Convert.DBNull && Convert.ToBoolean(Linha["fg_selecionado"]);
			this.v_nr_rps = Linha["nr_rps"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(Linha["nr_rps"]);

			ds.Dispose();
		}

		/// <summary>
		/// Sets v_cd_status_cancelamento from the first row of the cancellation query for a company
		/// and an RPS number given as text.
		/// </summary>
		public void CarregarStatusCancelamento(int codigoEmpresaAdmin, string NumeroRPS)
		{
			// A non-numeric string throws a FormatException here. A null string gives 0.
			int NumeroRPSConvertido = Convert.ToInt32(NumeroRPS);

			// Only two parameters go to this procedure: the company and the converted RPS number.
			DataSet ds = lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_nota_fiscal_eletronica_seleciona_cancelamento, clsBase.MinValueToNull(new object[] { codigoEmpresaAdmin, NumeroRPSConvertido }));
			this.v_cd_status_cancelamento = Convert.ToInt32(ds.Tables[0].Rows[0]["cd_status_cancelamento"]);

			ds.Dispose();
		}

		/// <summary>
		/// Maps a two-letter state abbreviation to its two-digit code, for example "PR" to "41".
		/// The match is case-sensitive.
		/// </summary>
		protected string RetornaCodUF(string UF)
		{
			switch (UF)
			{
				case "AC": return "12";
				case "AL": return "27";
				case "AM": return "13";
				case "AP": return "16";
				case "BA": return "29";
				case "CE": return "23";
				case "DF": return "53";
				case "ES": return "32";
				case "GO": return "52";
				case "MA": return "21";
				case "MT": return "51";
				case "MS": return "50";
				case "MG": return "31";
				case "PA": return "15";
				case "PB": return "25";
				case "PR": return "41";
				case "PE": return "26";
				case "PI": return "22";
				case "RJ": return "33";
				case "RS": return "43";
				case "RN": return "24";
				case "RO": return "11";
				case "RR": return "14";
				case "SC": return "42";
				case "SP": return "35";
				case "SE": return "28";
				case "TO": return "17";
			}

			// Any value not listed, including lowercase or empty input, returns "35", the same
			// code as "SP".
			return "35";
		}

		/// <summary>
		/// Asks the consultation service for the situation of the invoice with access key ChaveNFe
		/// and returns a status code as an integer. tpConexao 1 selects the normal URL and 3
		/// selects the SCAN URL. Any other value leaves Url as the proxy sets it when the key's
		/// state matches the company's state.
		/// </summary>
		public int consultaNFeSefaz(string ChaveNFe, int tpConexao, int codigoEmpresaAdmin)
		{
			// Both loading calls run before any Conf property is read. The version, environment,
			// state and URLs below all come from them.
			clsConfiguracaoSistema Conf = new clsConfiguracaoSistema();
			Conf.CarregarParametrosNFe(codigoEmpresaAdmin);
			Conf.Carregar();

			string Retorno = string.Empty;
			// The same certificate is attached to whichever proxy gets used.
			X509Certificate Certificado = RetornaCertificado();
			XmlDocument xmlDoc = new XmlDocument();

			// Version "1.10" takes the older string-built message and returns from inside this
			// block. Every other version string goes on to the 2.00-style path.
			if (Conf.VersaoNFe == "1.10")
			{
				#region Consulta NFe 1.10
				StringBuilder cabecMsgCons = new StringBuilder();
				cabecMsgCons.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
				cabecMsgCons.Append("<cabecMsg xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"1.02\">");
				cabecMsgCons.Append("<versaoDados>1.07</versaoDados>");
				cabecMsgCons.Append("</cabecMsg>");

				StringBuilder DadosCons = new StringBuilder();
				DadosCons.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
				DadosCons.Append("<consSitNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"1.07\">");
				// tpAmb is "2" when the homologation setting is on and "1" otherwise. The same
				// rule is used in every message in this file.
				DadosCons.Append("<tpAmb>" + (Conf.UtilizandoHomologacao ? "2" : "1") + "</tpAmb>");
				DadosCons.Append("<xServ>CONSULTAR</xServ>");
				DadosCons.Append("<chNFe>" + ChaveNFe + "</chNFe>");
				DadosCons.Append("</consSitNFe>");

				lormero.Negocio.nfeConsulta.NfeConsulta Consulta = new lormero.Negocio.nfeConsulta.NfeConsulta();
				// The proxy's client certificate collection gets the certificate before any call
				// is made.
				Consulta.ClientCertificates.Add(Certificado);

				//A UF da chave define o web service que será consultado
				if (ChaveNFe.Substring(0, 2) == RetornaCodUF(Conf.UFEmpresa))
				{
					// Used when the first two digits of the key equal the company's state code.
					// For a company in "PR" with a key starting "41", the configured URL is used.
					if (tpConexao == 1) { Consulta.Url = Conf.WSSefazNFeConsulta; }
					else if (tpConexao == 3) { Consulta.Url = Conf.WSScanNFeConsultaNF; }
				}
				else
				{
					// For a key from another state, the state domain table supplies a consultation
					// URL per state.
					clsDominioBase Dominio = new clsDominioBase(clsDominioBase.Tipodominio.UF);
					DataTable TabelaUF = Dominio.Pesquisar().Tables[0];

					for (int i = 0; i < TabelaUF.Rows.Count; i++)
					{
						// The first row whose cd_uf maps to the key's prefix wins. A row whose
						// cd_uf is not in RetornaCodUF also maps to "35" and can match keys that
						// start with 35. If no row matches, Url is not changed.
						if (ChaveNFe.Substring(0, 2) == RetornaCodUF(TabelaUF.Rows[i]["cd_uf"].ToString()))
						{
							Consulta.Url = TabelaUF.Rows[i]["ds_web_service_consulta"].ToString();
							break;
						}
					}
				}

				// The header and body are passed as separate XML strings.
				Retorno = Consulta.nfeConsultaNF(cabecMsgCons.ToString(), DadosCons.ToString());
				xmlDoc.LoadXml(Retorno);

				// The answer's situation code is read as the third child of the first infProt
				// element in retConsSitNFe. A missing element or non-numeric text throws, because
				// this branch has no catch.
				return Convert.ToInt32(xmlDoc["retConsSitNFe"].GetElementsByTagName("infProt").Item(0).ChildNodes[2].InnerText);
				#endregion
			}

			#region Consulta NFe 2.00
			// In the 2.00 path the header is an object whose cUF starts as the company's state and
			// may be replaced below.
			lormero.Negocio.nfeConsulta2.nfeCabecMsg cabecMsg2 = new lormero.Negocio.nfeConsulta2.nfeCabecMsg();
			cabecMsg2.cUF = RetornaCodUF(Conf.UFEmpresa);
			// Configuration value "2.00" is sent as "2.01". Any other version, such as "3.10", is
			// sent unchanged.
			cabecMsg2.versaoDados = Conf.VersaoNFe == "2.00" ? "2.01" : Conf.VersaoNFe;

			lormero.Negocio.nfeConsulta2.NfeConsulta2 Consulta2 = new lormero.Negocio.nfeConsulta2.NfeConsulta2();
			Consulta2.nfeCabecMsgValue = cabecMsg2;
			Consulta2.ClientCertificates.Add(Certificado);

			// The state routing is the same as in the 1.10 branch, but here the header's cUF also
			// follows the matched state.
			if (ChaveNFe.Substring(0, 2) == RetornaCodUF(Conf.UFEmpresa))
			{
				if (tpConexao == 1) { Consulta2.Url = Conf.WSSefazNFeConsulta; }
				else if (tpConexao == 3) { Consulta2.Url = Conf.WSScanNFeConsultaNF; }
			}
			else
			{
				clsDominioBase Dominio2 = new clsDominioBase(clsDominioBase.Tipodominio.UF);
				DataTable TabelaUF2 = Dominio2.Pesquisar().Tables[0];

				for (int j = 0; j < TabelaUF2.Rows.Count; j++)
				{
					if (ChaveNFe.Substring(0, 2) == RetornaCodUF(TabelaUF2.Rows[j]["cd_uf"].ToString()))
					{
						Consulta2.Url = TabelaUF2.Rows[j]["ds_web_service_consulta"].ToString();
						// The header cUF is updated to the key's state, so that the header matches
						// the other state's service selected on the line above.
						cabecMsg2.cUF = RetornaCodUF(TabelaUF2.Rows[j]["cd_uf"].ToString());
						break;
					}
				}
			}

			// The message is built as nodes owned by xmlDoc. That document is then reloaded with
			// the response.
			XmlNode consSitNFe = xmlDoc.CreateNode(XmlNodeType.Element, "consSitNFe", "http://www.portalfiscal.inf.br/nfe");
			XmlAttribute versao = xmlDoc.CreateAttribute("versao");
			versao.InnerText = Conf.VersaoNFe == "2.00" ? "2.01" : Conf.VersaoNFe;
			consSitNFe.Attributes.Append(versao);

			XmlNode tpAmb = xmlDoc.CreateNode(XmlNodeType.Element, "tpAmb", "http://www.portalfiscal.inf.br/nfe");
			tpAmb.InnerText = Conf.UtilizandoHomologacao ? "2" : "1";
			consSitNFe.AppendChild(tpAmb);

			XmlNode xServ = xmlDoc.CreateNode(XmlNodeType.Element, "xServ", "http://www.portalfiscal.inf.br/nfe");
			xServ.InnerText = "CONSULTAR";
			consSitNFe.AppendChild(xServ);

			XmlNode chNFe = xmlDoc.CreateNode(XmlNodeType.Element, "chNFe", "http://www.portalfiscal.inf.br/nfe");
			chNFe.InnerText = ChaveNFe;
			consSitNFe.AppendChild(chNFe);

			// The proxy takes the consSitNFe node and returns the response as an XmlNode. Its
			// OuterXml replaces the contents of xmlDoc.
			XmlNode Resposta = Consulta2.nfeConsultaNF2(consSitNFe);
			xmlDoc.LoadXml(Resposta.OuterXml);

			// In this layout the code is read from the seventh child of infProt rather than the
			// third.
			try
			{
				return Convert.ToInt32(xmlDoc["retConsSitNFe"].GetElementsByTagName("infProt").Item(0).ChildNodes[6].InnerText);
			}
			catch
			{
				// Any failure while reading the code, such as a missing infProt or fewer than
				// seven children, returns -1 instead of throwing.
				return -1;
			}
			#endregion
		}

		/// <summary>
		/// Sends the same situation query as consultaNFeSefaz but returns the raw response XML as
		/// text. The URL always comes from the company's own configuration and never from the state
		/// table, whatever the key's state.
		/// </summary>
		public string consultaNFeSefazXML(string ChaveNFe, int tpConexao, int codigoEmpresaAdmin)
		{
			clsConfiguracaoSistema Conf = new clsConfiguracaoSistema();
			Conf.CarregarParametrosNFe(codigoEmpresaAdmin);
			Conf.Carregar();

			string Retorno = string.Empty;
			X509Certificate Certificado = RetornaCertificado();

			// tpConexao 3 also selects the 1.10 message layout, even when the configured version
			// is "2.00" or later.
			if (Conf.VersaoNFe == "1.10" || tpConexao == 3)
			{
				#region Consulta NFe 1.10
				StringBuilder cabecMsgCons = new StringBuilder();
				cabecMsgCons.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
				cabecMsgCons.Append("<cabecMsg xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"1.02\">");
				cabecMsgCons.Append("<versaoDados>1.07</versaoDados>");
				cabecMsgCons.Append("</cabecMsg>");

				StringBuilder DadosCons = new StringBuilder();
				DadosCons.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
				DadosCons.Append("<consSitNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"1.07\">");
				DadosCons.Append("<tpAmb>" + (Conf.UtilizandoHomologacao ? "2" : "1") + "</tpAmb>");
				DadosCons.Append("<xServ>CONSULTAR</xServ>");
				DadosCons.Append("<chNFe>" + ChaveNFe + "</chNFe>");
				DadosCons.Append("</consSitNFe>");

				lormero.Negocio.nfeConsulta.NfeConsulta Consulta = new lormero.Negocio.nfeConsulta.NfeConsulta();
				Consulta.ClientCertificates.Add(Certificado);

				// With tpConexao other than 1 or 3, Url is left as the proxy sets it.
				if (tpConexao == 1) { Consulta.Url = Conf.WSSefazNFeConsulta; }
				else if (tpConexao == 3) { Consulta.Url = Conf.WSScanNFeConsultaNF; }

				Retorno = Consulta.nfeConsultaNF(cabecMsgCons.ToString(), DadosCons.ToString());
				return Retorno;
				#endregion
			}

			#region Consulta NFe 2.00
			// This document only owns the request nodes and is never loaded with a response.
			XmlDocument xmlDoc = new XmlDocument();

			lormero.Negocio.nfeConsulta2.nfeCabecMsg cabecMsg2 = new lormero.Negocio.nfeConsulta2.nfeCabecMsg();
			cabecMsg2.cUF = RetornaCodUF(Conf.UFEmpresa);
			// As in consultaNFeSefaz, configuration value "2.00" is sent as "2.01"; the versao
			// attribute below takes the same mapping.
			cabecMsg2.versaoDados = Conf.VersaoNFe == "2.00" ? "2.01" : Conf.VersaoNFe;

			lormero.Negocio.nfeConsulta2.NfeConsulta2 Consulta2 = new lormero.Negocio.nfeConsulta2.NfeConsulta2();
			Consulta2.nfeCabecMsgValue = cabecMsg2;
			Consulta2.ClientCertificates.Add(Certificado);

			if (tpConexao == 1) { Consulta2.Url = Conf.WSSefazNFeConsulta; }
			else if (tpConexao == 3) { Consulta2.Url = Conf.WSScanNFeConsultaNF; }

			XmlNode consSitNFe = xmlDoc.CreateNode(XmlNodeType.Element, "consSitNFe", "http://www.portalfiscal.inf.br/nfe");
			XmlAttribute versao = xmlDoc.CreateAttribute("versao");
			versao.InnerText = Conf.VersaoNFe == "2.00" ? "2.01" : Conf.VersaoNFe;
			consSitNFe.Attributes.Append(versao);

			XmlNode tpAmb = xmlDoc.CreateNode(XmlNodeType.Element, "tpAmb", "http://www.portalfiscal.inf.br/nfe");
			tpAmb.InnerText = Conf.UtilizandoHomologacao ? "2" : "1";
			consSitNFe.AppendChild(tpAmb);

			XmlNode xServ = xmlDoc.CreateNode(XmlNodeType.Element, "xServ", "http://www.portalfiscal.inf.br/nfe");
			xServ.InnerText = "CONSULTAR";
			consSitNFe.AppendChild(xServ);

			XmlNode chNFe = xmlDoc.CreateNode(XmlNodeType.Element, "chNFe", "http://www.portalfiscal.inf.br/nfe");
			chNFe.InnerText = ChaveNFe;
			consSitNFe.AppendChild(chNFe);

			// Returns the response node's OuterXml without reading any element from it.
			return Consulta2.nfeConsultaNF2(consSitNFe).OuterXml;
			#endregion
		}

		/// <summary>
		/// Queries the status service for the company's state and returns the status code and its
		/// text as an NFeRetorno. Both proxy types are created up front, and the branches below
		/// decide which one is configured and called.
		/// </summary>
		public clsNotaFiscalEletronica.NFeRetorno AtualizaStatus(int CodigoEmpresaAdmin, int tpConexao)
		{
			clsConfiguracaoSistema Conf = new clsConfiguracaoSistema();
			Conf.CarregarParametrosNFe(CodigoEmpresaAdmin);
			Conf.Carregar();

			// Both proxies may receive this certificate, but only the branch that is taken
			// attaches it.
			X509Certificate Certificado = RetornaCertificado();
			XmlDocument xmlDoc = new XmlDocument();

			lormero.Negocio.nfeStatusServicoNF2.NfeStatusServico2 Status2 = new lormero.Negocio.nfeStatusServicoNF2.NfeStatusServico2();
			lormero.Negocio.nfeStatusServicoNF2.nfeCabecMsg cabecMsgStatus2 = new lormero.Negocio.nfeStatusServicoNF2.nfeCabecMsg();

			lormero.Negocio.nfeStatusServicoNF3pr.NfeStatusServico3 Status3 = new lormero.Negocio.nfeStatusServicoNF3pr.NfeStatusServico3();
			lormero.Negocio.nfeStatusServicoNF3pr.nfeCabecMsg cabecMsgStatus3 = new lormero.Negocio.nfeStatusServicoNF3pr.nfeCabecMsg();

			#region Definição do web service, dependendo da UF e do tipo de conexão
			// Code "41" is "PR" in RetornaCodUF. Every other state uses the NfeStatusServico2
			// proxy, with tpConexao 1, 3 and 4 choosing the normal, SCAN or NFC-e URL.
			if (RetornaCodUF(Conf.UFEmpresa) != "41")
			{
				cabecMsgStatus2.versaoDados = Conf.Versao310 == string.Empty ? Conf.VersaoNFe : Conf.Versao310;
				cabecMsgStatus2.cUF = RetornaCodUF(Conf.UFEmpresa);
				Status2.nfeCabecMsgValue = cabecMsgStatus2;
				Status2.ClientCertificates.Add(Certificado);

				if (tpConexao == 1) { Status2.Url = Conf.WSSefazNFeStatusServico; }
				else if (tpConexao == 3) { Status2.Url = Conf.WSScanStatusServico; }
				else if (tpConexao == 4) { Status2.Url = Conf.WSprodNFCNfceStatusServico; }
			}
			else if (tpConexao == 1 || tpConexao == 4)
			{
				// For "PR" with tpConexao 1 or 4, the NfeStatusServico3 proxy is used. An empty
				// Versao310 falls back to VersaoNFe.
				cabecMsgStatus3.versaoDados = Conf.Versao310 == string.Empty ? Conf.VersaoNFe : Conf.Versao310;
				cabecMsgStatus3.cUF = RetornaCodUF(Conf.UFEmpresa);

				// The Url of Status3 is set from the configuration only in homologation, except
				// that tpConexao 4 always sets the NFC-e URL on the next line.
				if (Conf.UtilizandoHomologacao) { Status3.Url = Conf.WSSefazNFeStatusServico; }
				// This check runs after the homologation check, so for tpConexao 4 the NFC-e URL
				// replaces any URL set above.
				if (tpConexao == 4) { Status3.Url = Conf.WSprodNFCNfceStatusServico; }

				Status3.nfeCabecMsgValue = cabecMsgStatus3;
				Status3.ClientCertificates.Add(Certificado);
			}
			else if (tpConexao == 3)
			{
				// "PR" with tpConexao 3 goes back to the NfeStatusServico2 proxy and the SCAN URL.
				cabecMsgStatus2.versaoDados = Conf.Versao310 == string.Empty ? Conf.VersaoNFe : Conf.Versao310;
				cabecMsgStatus2.cUF = RetornaCodUF(Conf.UFEmpresa);
				Status2.nfeCabecMsgValue = cabecMsgStatus2;
				Status2.ClientCertificates.Add(Certificado);
				Status2.Url = Conf.WSScanStatusServico;
			}
			#endregion

			#region Montagem da Tag consStatServ
			XmlNode consStatServ = xmlDoc.CreateNode(XmlNodeType.Element, "consStatServ", "http://www.portalfiscal.inf.br/nfe");
			XmlAttribute versao = xmlDoc.CreateAttribute("versao");
			// The versao attribute uses the same fallback as the headers: Versao310 when it is not
			// empty, otherwise VersaoNFe.
			versao.InnerText = Conf.Versao310 == string.Empty ? Conf.VersaoNFe : Conf.Versao310;
			consStatServ.Attributes.Append(versao);

			XmlNode tpAmb = xmlDoc.CreateNode(XmlNodeType.Element, "tpAmb", "http://www.portalfiscal.inf.br/nfe");
			tpAmb.InnerText = Conf.UtilizandoHomologacao ? "2" : "1";
			consStatServ.AppendChild(tpAmb);

			XmlNode cUF = xmlDoc.CreateNode(XmlNodeType.Element, "cUF", "http://www.portalfiscal.inf.br/nfe");
			cUF.InnerText = RetornaCodUF(Conf.UFEmpresa);
			consStatServ.AppendChild(cUF);

			XmlNode xServ = xmlDoc.CreateNode(XmlNodeType.Element, "xServ", "http://www.portalfiscal.inf.br/nfe");
			xServ.InnerText = "STATUS";
			consStatServ.AppendChild(xServ);
			#endregion

			#region Consumo do WebServices de Status do Serviço
			// When Versao310 is "4.00", the request goes through ConexaoNova.Conexao instead, and
			// the Status2 and Status3 proxies set up above are not called.
			if (Conf.Versao310 == "4.00")
			{
				string Url = string.Empty;
				lormero.Negocio.ConexaoNova.Conexao con = new lormero.Negocio.ConexaoNova.Conexao();

				if (tpConexao == 1) { Url = Conf.WSSefazNFeStatusServico; }
				else if (tpConexao == 3) { Url = Conf.WSScanStatusServico; }
				else if (tpConexao == 4) { Url = Conf.WSprodNFCNfceStatusServico; }

				// The URL is chosen only from tpConexao, with no "PR" special case.
				// StatusServicoParam gets a fixed string, the URL and the consStatServ node, and
				// returns text that is loaded into xmlDoc.
				xmlDoc.LoadXml(con.StatusServicoParam("y27pPVCjIIcviH0Cz4DZAg==", Url, consStatServ));
			}
			else
			{
				XmlNode Resposta;

				// The proxy choice follows the same state and tpConexao rules as the setup region
				// above, so each call goes to a proxy that was configured there.
				if (RetornaCodUF(Conf.UFEmpresa) != "41") { Resposta = Status2.nfeStatusServicoNF2(consStatServ); }
				else if (tpConexao == 1 || tpConexao == 4) { Resposta = Status3.nfeStatusServicoNF(consStatServ); }
				else if (tpConexao == 3) { Resposta = Status2.nfeStatusServicoNF2(consStatServ); }
				else { Resposta = null; }

				xmlDoc.LoadXml(Resposta.OuterXml);
			}
			#endregion

			// The code and text are read by position: the third and fourth children of the
			// document's first node. The third child must parse as an integer.
			return new clsNotaFiscalEletronica.NFeRetorno(Convert.ToInt32(xmlDoc.ChildNodes[0].ChildNodes[2].InnerText), xmlDoc.ChildNodes[0].ChildNodes[3].InnerText);
		}

		/// <summary>
		/// Delegates to the five-argument overload and passes 1 as the last argument.
		/// </summary>
		public void RetornoResultadoLote(int codigoEmpresaAdmin, string ProtocoloEspecifico, int tpAmb, int codigoUsuario)
		{
			RetornoResultadoLote(codigoEmpresaAdmin, ProtocoloEspecifico, tpAmb, codigoUsuario, 1);
		}

		#endregion
	}
}
