/*
 * Sends and cancels electronic fiscal documents and builds their event XML: signed service-invoice
 * lots go to a web service client, a service invoice is cancelled with an HTTP DELETE, a taxpayer
 * registry is queried, and correction and cancellation events are written for NF-e and CT-e. Each
 * public method that needs settings calls clsConfiguracaoSistema.CarregarParametrosNFe and then
 * Carregar before reading any of them. The lot sender reads rows from the database, validates each
 * one against an XSD and posts it. It then records the reply through Alterar on a freshly loaded
 * record and through clsFaturamento. The event builders fill this instance's fields and call
 * Inserir with the status set to Pendente, and every XSD check shares the HasValidXML field.
 */
using System;
using System.Text;
using System.Data;
using System.Xml;
using System.IO;
using System.Xml.Schema;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using lormero.Negocio.Interfaces;
using lormero.AcessoDados;
using lormero.Paginas;
using lormero.Negocio.consultaCadastro;
using lormero.Negocio.ConexaoNova;
using System.Security.Cryptography;
using System.Xml.Serialization.Advanced;
using System.Web;
using System.Net;
using Newtonsoft.Json.Linq;
namespace lormero.Negocio {
    public partial class clsNotaFiscalEletronica : clsBase, IclsNotaFiscalEletronica {
        /// <summary>
        /// Processes each signed lot returned for the service-invoice type, one row at a time. Any
        /// exception inside a row is rethrown, so the loop stops there and the later rows wait for
        /// the next call.
        /// </summary>
        public void EnvioNFeServico(int codigoEmpresaAdmin, string ProtocoloEspecifico, int tpAmb, int codigoUsuario) {
            var objConfig = new clsConfiguracaoSistema();
            objConfig.CarregarParametrosNFe(codigoEmpresaAdmin);
            objConfig.Carregar();
            //Carregando documentos a processar
            DataSet ds = null;

            // The procedure gets the admin company code and the NFServico type as an int. Its
            // first table drives the loop and must carry the columns
            // cd_nota_fiscal_eletronica_tipo, ds_xml and cd_nota_fiscal_eletronica.
            ds = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_nota_fiscal_eletronica_assinada_lote_seleciona, clsBase.MinValueToNull(new object[] { codigoEmpresaAdmin, Convert.ToInt32(Tipo.NFServico) }));
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
                for (Int32 i = 0; i < ds.Tables[0].Rows.Count; i++) {
                    //Capturando variáveis para registro
                    var numeroProtocolo = int.MinValue;
                    // int.MinValue marks a number not yet known. On a refused RPS, numeroNfse is
                    // still int.MinValue when it is passed to AtualizarStatusNFSe.
                    var numeroNfse = int.MinValue;
                    var authToken = string.Empty;

                    //Geração do objeto XML
                    XmlDocument objDadosCab = new XmlDocument();
                    // Rows whose type column is not "6" are sent as RPS through EnvioRPS, and rows
                    // with "6" go to CancelamentoNFe. Both branches validate, send, reload the
                    // record and store the reply in the same order.
                    if (ds.Tables[0].Rows[i]["cd_nota_fiscal_eletronica_tipo"].ToString() != "6") {
                        objDadosCab.LoadXml(ds.Tables[0].Rows[i]["ds_xml"].ToString());
                        // The schema folder is chosen by the company city after RetiraEspeciais,
                        // under xsd/Servico. If the file is not there, Schemas.Add throws before
                        // anything is sent.
                        objDadosCab.Schemas.Add(objConfig.CabecalhoXml, v_caminhoFisicaoNFe + "xsd/Servico/" + this.RetiraEspeciais(objConfig.CidadeEmpresa) + "/PedidoEnvioRPS_v01.xsd");
                        ValidationEventHandler eventHandler = new ValidationEventHandler(ValidationEventHandler);
                        // Cleared right before Validate so that only messages raised for this
                        // document are seen. Any text left afterwards aborts the whole run with
                        // the collected message.
                        this.HasValidXML = string.Empty;
                        objDadosCab.Validate(eventHandler);
                        if (this.HasValidXML != string.Empty) {
                            throw new Exception("Falha no envio da RPS, validação XSD: " + this.HasValidXML);
                        }
                        //Geração do objeto XML
                        XmlDocument objDadosSchema = new XmlDocument();
                        // Everything in this try, database writes included, is wrapped into one
                        // exception with the reply text. So a failure after Alterar also stops the
                        // loop.
                        try {
                            lormero.Negocio.NFeServico.LoteNFe ws = new lormero.Negocio.NFeServico.LoteNFe();
                            // The certificate from RetornaCertificado goes on the client. The
                            // configured URL replaces the client's default only when it is set.
                            ws.ClientCertificates.Add(this.RetornaCertificado());
                            if (!string.IsNullOrEmpty(objConfig.WSNotaServicoEnvio)) {
                                ws.Url = objConfig.WSNotaServicoEnvio;
                            }
                            // The RPS number is read from the request itself before sending,
                            // because the billing update is keyed by it on both outcomes.
                            numeroProtocolo = Convert.ToInt32(objDadosCab.GetElementsByTagName("NumeroRPS").Item(0).ChildNodes[0].InnerText);
                            objDadosSchema.LoadXml(ws.EnvioRPS(1, objDadosCab.OuterXml));
                            clsFaturamento objFaturamento = new clsFaturamento();
                            // A separate instance is loaded for the row, so this object's own
                            // fields stay as they are while the reply is recorded.
                            clsNotaFiscalEletronica objNotaFiscalEletronica = new clsNotaFiscalEletronica();
                            objNotaFiscalEletronica.Carregar(codigoEmpresaAdmin, Convert.ToInt32(ds.Tables[0].Rows[i]["cd_nota_fiscal_eletronica"]));
                            objNotaFiscalEletronica.XmlResposta = objDadosSchema.OuterXml;

                            //Status Code
                            if (!Convert.ToBoolean(objDadosSchema.GetElementsByTagName("Cabecalho").Item(0).ChildNodes[0].InnerText)) {
                                objNotaFiscalEletronica.CodigoResposta = Convert.ToInt32(objDadosSchema.GetElementsByTagName("Erro").Item(0).ChildNodes[0].InnerText);
                                objNotaFiscalEletronica.DescricaoResposta = objDadosSchema.GetElementsByTagName("Descricao").Item(0).ChildNodes[0].InnerText.ToString();
                                objNotaFiscalEletronica.DataResposta = DateTime.Now;
                                objNotaFiscalEletronica.CodigoNotaFiscalEletronicaSituacao = clsNotaFiscalEletronica.Situacao.Recusado;
                                // The stored access key is passed as the token to the billing
                                // update. Status code 3 is sent on refusal and 2 on authorisation.
                                authToken = objNotaFiscalEletronica.ChaveAcesso;
                                objNotaFiscalEletronica.Alterar(codigoUsuario);
                                objFaturamento.AtualizarStatusNFSe(numeroProtocolo, numeroNfse, 3, codigoUsuario, authToken);
                            } else {
                                // When an Alerta element exists and its first child has text, the
                                // description joins that alert and the Descricao text: alert A and
                                // description D give "Autorizado o uso da NFS-e - A - D".
                                // Otherwise only the fixed authorisation text is stored.
                                if (objDadosSchema.GetElementsByTagName("Alerta").Count != 0) {
                                    if (objDadosSchema.GetElementsByTagName("Alerta").Item(0).ChildNodes[0].InnerText != "") {
                                        objNotaFiscalEletronica.DescricaoResposta = "Autorizado o uso da NFS-e - " + objDadosSchema.GetElementsByTagName("Alerta").Item(0).ChildNodes[0].InnerText.ToString() + " - " + objDadosSchema.GetElementsByTagName("Descricao").Item(0).ChildNodes[0].InnerText.ToString();
                                    } else {
                                        objNotaFiscalEletronica.DescricaoResposta = "Autorizado o uso da NFS-e";
                                    }
                                } else {
                                    objNotaFiscalEletronica.DescricaoResposta = "Autorizado o uso da NFS-e";
                                }
                                objNotaFiscalEletronica.DataResposta = DateTime.Now;
                                objNotaFiscalEletronica.CodigoNotaFiscalEletronicaSituacao = clsNotaFiscalEletronica.Situacao.Processado;
                                // NumeroNFe from the reply becomes the record's invoice number. It
                                // feeds both the billing update and AtualizaNumeroNFS, which runs
                                // only on this success path.
                                objNotaFiscalEletronica.NumeroNF = Convert.ToInt32(objDadosSchema.GetElementsByTagName("NumeroNFe").Item(0).ChildNodes[0].InnerText);
                                authToken = objNotaFiscalEletronica.ChaveAcesso;
                                numeroNfse = objNotaFiscalEletronica.NumeroNF;
                                // CodigoVerificacao from the reply is kept as the authorisation
                                // protocol.
                                objNotaFiscalEletronica.ProtocoloAutorizacao = objDadosSchema.GetElementsByTagName("CodigoVerificacao").Item(0).ChildNodes[0].InnerText;
                                objNotaFiscalEletronica.DataEmissao = DateTime.Now;
                                objNotaFiscalEletronica.Alterar(codigoUsuario);
                                objFaturamento.AtualizarStatusNFSe(numeroProtocolo, numeroNfse, 2, codigoUsuario, authToken);
                                objConfig.AtualizaNumeroNFS(numeroNfse, codigoUsuario);
                            }
                        } catch (Exception ex) {
                            // objDadosSchema is still empty here when the failure happened before
                            // the reply was loaded.
                            throw new Exception("Falha enviando informações de RPS: " + ex.ToString() + "\nXML: " + objDadosSchema.InnerText);
                        }
                    } else {
                        objDadosCab.LoadXml(ds.Tables[0].Rows[i]["ds_xml"].ToString());
                        objDadosCab.Schemas.Add(objConfig.CabecalhoXml, v_caminhoFisicaoNFe + "xsd/Servico/" + this.RetiraEspeciais(objConfig.CidadeEmpresa) + "/PedidoCancelamentoNFe_v01.xsd");
                        ValidationEventHandler eventHandler = new ValidationEventHandler(ValidationEventHandler);
                        this.HasValidXML = string.Empty;
                        objDadosCab.Validate(eventHandler);
                        if (this.HasValidXML != string.Empty) {
                            throw new Exception("Falha no envio da RPS, validação XSD: " + this.HasValidXML);
                        }
                        //Geração do objeto XML
                        XmlDocument objDadosSchema = new XmlDocument();
                        try {
                            lormero.Negocio.NFeServico.LoteNFe ws = new lormero.Negocio.NFeServico.LoteNFe();
                            ws.ClientCertificates.Add(this.RetornaCertificado());
                            // In the cancellation branch, the invoice number comes from the
                            // request's NumeroNFe. Billing is updated through AtualizarStatusNFe
                            // with v_fgNfc rather than through AtualizarStatusNFSe.
                            numeroNfse = Convert.ToInt32(objDadosCab.GetElementsByTagName("NumeroNFe").Item(0).ChildNodes[0].InnerText);
                            objDadosSchema.LoadXml(ws.CancelamentoNFe(1, objDadosCab.OuterXml));
                            clsFaturamento objFaturamento = new clsFaturamento();
                            clsNotaFiscalEletronica objNotaFiscalEletronica = new clsNotaFiscalEletronica();
                            objNotaFiscalEletronica.Carregar(codigoEmpresaAdmin, Convert.ToInt32(ds.Tables[0].Rows[i]["cd_nota_fiscal_eletronica"]));
                            objNotaFiscalEletronica.XmlResposta = objDadosSchema.OuterXml;
                            //Status Code
                            if (!Convert.ToBoolean(objDadosSchema.GetElementsByTagName("Cabecalho").Item(0).ChildNodes[0].InnerText)) {
                                objNotaFiscalEletronica.CodigoResposta = Convert.ToInt32(objDadosSchema.GetElementsByTagName("Erro").Item(0).ChildNodes[0].InnerText);
                                // On a refused cancellation, the error code is copied into
                                // Protocolo as text. The second child of Erro supplies the
                                // description, whereas the send branch reads Descricao.
                                objNotaFiscalEletronica.Protocolo = objNotaFiscalEletronica.CodigoResposta.ToString();
                                objNotaFiscalEletronica.DescricaoResposta = objDadosSchema.GetElementsByTagName("Erro").Item(0).ChildNodes[1].InnerText;
                                authToken = objNotaFiscalEletronica.ChaveAcesso;
                                objNotaFiscalEletronica.DataResposta = DateTime.Now;
                                objNotaFiscalEletronica.CodigoNotaFiscalEletronicaSituacao = clsNotaFiscalEletronica.Situacao.Recusado;
                                objNotaFiscalEletronica.Alterar(codigoUsuario);
                                objFaturamento.AtualizarStatusNFe(numeroNfse, 3, codigoUsuario, authToken, v_fgNfc);
                            } else {
                                // A successful cancellation stores a fixed description and sends
                                // status 4 to billing; nothing else is read from the reply.
                                objNotaFiscalEletronica.CodigoNotaFiscalEletronicaSituacao = clsNotaFiscalEletronica.Situacao.Processado;
                                authToken = objNotaFiscalEletronica.ChaveAcesso;
                                objNotaFiscalEletronica.DataEmissao = DateTime.Now;
                                objNotaFiscalEletronica.DataResposta = DateTime.Now;
                                objNotaFiscalEletronica.DescricaoResposta = "Cancelamento de NFS-e homologado";
                                objNotaFiscalEletronica.Alterar(codigoUsuario);
                                objFaturamento.AtualizarStatusNFe(numeroNfse, 4, codigoUsuario, authToken, v_fgNfc);
                            }
                        } catch (Exception ex) {
                            throw new Exception("Falha enviando informações de RPS: " + ex.ToString() + "\nXML: " + objDadosSchema.InnerText);
                        }
                    }
                }
            }
        }

        public void RetornarNFSe(int NumeroNFSe, int codigoUsuario) {

            // Runs c_pr_retornar_nfse with the NFS-e number and the user code, passed through
            // MinValueToNull like the other procedure calls here; nothing is read back.
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, c_pr_retornar_nfse, clsBase.MinValueToNull(new object[] { NumeroNFSe, codigoUsuario }));

        }

        /// <summary>
        /// Método que faz o cancelamento da NFSE
        /// </summary>
        /// <param name="codigoEmpresaAdmin">Código da Empresa Admin</param>
        /// <param name="codigoUsuario">Código do Usuário</param>
        /// <param name="codigoNotaFiscalEletronica">Código da Nota Fiscal</param>
        /// <param name="motivoCancelamento">Motivo do cancelamento</param>
        public void GeraCancelamentoNFSE(string authToken, int codigoEmpresaAdmin, int codigoUsuario, int codigoNotaFiscalEletronica, String motivoCancelamento) {
            // Loads the invoice first, because the URL is built from its ChaveAcesso and the later
            // Inserir reuses the loaded fields.
            this.Carregar(codigoEmpresaAdmin, codigoNotaFiscalEletronica);
            var objConfig = new clsConfiguracaoSistema();
            objConfig.CarregarParametrosNFe(codigoEmpresaAdmin);
            objConfig.Carregar();
            // Joins the company token from the settings with the stored access key. An empty
            // ChaveAcesso ends the URL at /nfes/.
            string url = "https://api.enotasgw.com.br/v1/empresas/" + objConfig.TokeneNotas + "/nfes/" + this.ChaveAcesso;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "DELETE";  // Comando que, na API, atualmente realiza o cancelamento de uma RPS.

            // authToken is sent exactly as given after "Basic ", so the caller passes credentials
            // that are already encoded.
            request.Headers.Add("Authorization", "Basic " + authToken);

            // GetResponse throws WebException for error status codes, and the explicit check also
            // rejects non-200 success codes such as 204. Both paths end in the same wrapped
            // exception, and the method stops before any database write.
            try {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse()) {
                    if (response.StatusCode.Equals(HttpStatusCode.OK)) {
                        using (StreamReader sr = new StreamReader(response.GetResponseStream())) {
                            // The body is read to the end and thrown away; only the status code
                            // decides the outcome.
                            sr.ReadToEnd();
                        }
                    } else {
                        throw new Exception("Erro na solicitação de cancelamento.");
                    }
                }
            } catch (Exception ex) {
                throw new Exception("Erro na solicitação de cancelamento: " + ex.Message);
            }

            // Once the API accepts the request, the loaded record is reused as a pending
            // cancellation entry: type CancelamentoNFS, a new emission time and the reply cleared.
            // A "1" is appended to the key, so key K becomes K1.
            this.v_cd_nota_fiscal_eletronica_situacao = clsNotaFiscalEletronica.Situacao.Pendente;
            this.v_cd_nota_fiscal_eletronica_tipo = clsNotaFiscalEletronica.Tipo.CancelamentoNFS;
            this.v_dt_emissao = System.DateTime.Now;
            this.v_dt_resposta = System.DateTime.MinValue;
            this.v_ds_xml_resposta = string.Empty;
            this.v_cd_empresa_admin = codigoEmpresaAdmin;
            this.v_nr_tpemissao = 1;
            this.v_nr_chave += "1";
            try {
                this.Inserir(codigoUsuario);
            } catch (Exception ex) {
                throw new Exception("Falha gravando o cancelamento da NFS-e: " + ex.Message);
            }
            // After Inserir, the code is set to int.MinValue and the status to Processado with a
            // fixed return text. The second write, Alterar, runs with these values rather than the
            // loaded ones.
            this.v_cd_nota_fiscal_eletronica = int.MinValue;
            this.v_cd_nota_fiscal_eletronica_situacao = clsNotaFiscalEletronica.Situacao.Processado;
            this.v_ds_retorno = "Cancelamento registrado";
            try {
                this.Alterar(codigoUsuario);
            } catch (Exception ex) {
                throw new Exception("Falha gravando o cancelamento da NFS-e: " + ex.Message);
            }
        }

        /// <summary>
        /// Queries a taxpayer registry for the given UF and returns the reply XML as a string.
        /// Versao310 decides whether the answer comes from Conexao or from the consultaCadastro2
        /// web service client.
        /// </summary>
        public string ConsultaContribuinte(int codigoEmpresaAdmin, string IE, string CNPJ, string CPF, Int32 tpConexao, string codigoUF) {
            var objConfig = new clsConfiguracaoSistema();
            objConfig.CarregarParametrosNFe(codigoEmpresaAdmin);
            objConfig.Carregar();
            X509Certificate2 x509 = null;
            clsConfiguracaoSistema objStaticConfig = clsStaticConfiguracaoSistema.objConfig;
            string nomePastaDaEmpresa = string.Empty;

            AppSettingsReader AppConfig = new AppSettingsReader();
            // The certificate folder is the lormero.caminho.fisico app setting joined by plain
            // concatenation with the company folder, and the PFX file is looked up directly inside
            // it.
            nomePastaDaEmpresa = AppConfig.GetValue("lormero.caminho.fisico", typeof(System.String)).ToString() + objConfig.PastaEmpresa;
            if (!File.Exists(nomePastaDaEmpresa + "\\" + "CERTIFICADO.PFX")) {
                throw new Exception("Certificado digital não encontrado carregado no e-Gestão. Favor verificar para continuar com a consulta na base de emitentes de NF-e da Sefaz.");
            }
            StreamReader sr = new StreamReader(nomePastaDaEmpresa + "\\" + "CERTIFICADO.PFX");
            // The password comes from the static configuration object, not from objConfig, and is
            // decrypted only when the certificate is built.
            string passwd = objStaticConfig.senhaCertificadoDigital;

            if (passwd == string.Empty) {
                throw new Exception("Senha do certificado digital não encontrada. Favor verificar para continuar com a consulta no SINTEGRA.");
            }
            //Inicialização do Objeto que será responsável pelo Certificado
            x509 = new X509Certificate2(nomePastaDaEmpresa + "\\" + "CERTIFICADO.pfx", clsBase.Decrypt(passwd, "<chave-secreta>", true));
            // GetExpirationDateString gives the date in the current culture's format, and
            // Convert.ToDateTime parses it with that same culture. An expired certificate stops
            // the query before any network call.
            if (Convert.ToDateTime(x509.GetExpirationDateString()) < DateTime.Now) {
                throw new Exception("Certificado digital expirado. Favor verificar para continuar com a consulta no SINTEGRA.");
            }
            nfeCabecMsg _Header = new lormero.Negocio.consultaCadastro.nfeCabecMsg();
            // The header carries the numeric UF code from RetornaCodUF and the configured layout
            // version.
            _Header.cUF = this.RetornaCodUF(codigoUF);
            _Header.versaoDados = objConfig.VersaoNFe;
            lormero.Negocio.consultaCadastro.CadConsultaCadastro2 ws = new lormero.Negocio.consultaCadastro.CadConsultaCadastro2();
            ws.nfeCabecMsgValue = _Header;
            //Carregando a url com base no valor da UF
            clsDominioBase objDominio = new clsDominioBase(clsDominioBase.Tipodominio.UF);
            objDominio.Descricao = codigoUF;
            DataSet dsUF = new DataSet();
            dsUF = objDominio.Pesquisar();

            if (dsUF.Tables[0].Rows[0]["ds_web_service_consulta_cadastro"].ToString() == "") {
                throw new Exception("WebService inexistente ou não cadastrado para a UF informada.");
            }

            // Only connection types 1 and 3 set the client's URL, both to the same UF URL. Any
            // other value keeps the client's default.
            if (tpConexao == 1) {
                ws.Url = dsUF.Tables[0].Rows[0]["ds_web_service_consulta_cadastro"].ToString();
            } else if (tpConexao == 3) {
                ws.Url = dsUF.Tables[0].Rows[0]["ds_web_service_consulta_cadastro"].ToString();
            }
            XmlDocument objRoot = new XmlDocument();
            // CreateNode builds ConsCad without appending it to objRoot, so it stays a detached
            // element that is later used through OuterXml.
            XmlNode objConsCad = objRoot.CreateNode(XmlNodeType.Element, "ConsCad", "http://www.portalfiscal.inf.br/nfe");

            //Versão Layout
            XmlAttribute objConsCad_versao = objRoot.CreateAttribute("versao");
            objConsCad_versao.InnerText = objConfig.VersaoNFe;
            objConsCad.Attributes.Append(objConsCad_versao);
            //Delarando o Namespace da mensagem
            XmlAttribute objConsCad_xmlns = objRoot.CreateAttribute("xmlns");
            objConsCad_xmlns.InnerText = "http://www.portalfiscal.inf.br/nfe";
            objConsCad.Attributes.Append(objConsCad_xmlns);
            //infConsta - entrada para a consulta
            XmlNode objinfCons = objRoot.CreateNode(XmlNodeType.Element, "infCons", "http://www.portalfiscal.inf.br/nfe");
            objConsCad.AppendChild(objinfCons);
            //xServ - nó da operação 
            XmlNode objxServ = objRoot.CreateNode(XmlNodeType.Element, "xServ", "http://www.portalfiscal.inf.br/nfe");
            objxServ.InnerText = "CONS-CAD";
            objinfCons.AppendChild(objxServ);
            //UF - estado onde será feita a consulta
            XmlNode objUF = objRoot.CreateNode(XmlNodeType.Element, "UF", "http://www.portalfiscal.inf.br/nfe");
            objUF.InnerText = codigoUF;
            objinfCons.AppendChild(objUF);
            // Each identifier is added only when non-empty, after dots, slashes and hyphens are
            // removed: 12.345.678/0001-00 becomes 12345678000100. With none given, infCons holds
            // only xServ and UF.
            if (!string.IsNullOrEmpty(IE)) {
                XmlNode oBinfCons = objRoot.CreateNode(XmlNodeType.Element, "IE", "http://www.portalfiscal.inf.br/nfe");
                oBinfCons.InnerText = IE.Replace(".", "").Replace("/", "").Replace("-", "");
                objinfCons.AppendChild(oBinfCons);
            }
            if (!string.IsNullOrEmpty(CNPJ)) {
                XmlNode oBinfCons = objRoot.CreateNode(XmlNodeType.Element, "CNPJ", "http://www.portalfiscal.inf.br/nfe");
                oBinfCons.InnerText = CNPJ.Replace(".", "").Replace("/", "").Replace("-", "");
                objinfCons.AppendChild(oBinfCons);
            }
            if (!string.IsNullOrEmpty(CPF)) {
                XmlNode oBinfCons = objRoot.CreateNode(XmlNodeType.Element, "CPF", "http://www.portalfiscal.inf.br/nfe");
                oBinfCons.InnerText = CPF.Replace(".", "").Replace("/", "").Replace("-", "");
                objinfCons.AppendChild(oBinfCons);
            }

            // The element is copied into its own document because schema validation needs one.
            // Version 1.10 uses the flat schema file; any other version uses a versioned
            // subfolder, so 2.00 gives xsd\2.00\consCad_v2.00.xsd.
            XmlDocument objConsCadXML = new XmlDocument();
            objConsCadXML.LoadXml(objConsCad.OuterXml);
            if (objConfig.VersaoNFe == "1.10") {
                objConsCadXML.Schemas.Add("http://www.portalfiscal.inf.br/nfe", v_caminhoFisicaoNFe + @"xsd\consCad_v1.10.xsd");
            } else {
                objConsCadXML.Schemas.Add("http://www.portalfiscal.inf.br/nfe", v_caminhoFisicaoNFe + @"xsd\" + objConfig.VersaoNFe + @"\consCad_v" + objConfig.VersaoNFe + ".xsd");
            }
            // XSD validation runs only when Versao310 is not 4.00; the 4.00 path sends without it.
            if (objConfig.Versao310 != "4.00") {
                /* Validação do XML com o XSD */
                ValidationEventHandler eventHandler = new ValidationEventHandler(ValidationEventHandler);
                this.HasValidXML = string.Empty;
                objConsCadXML.Validate(eventHandler);
                if (this.HasValidXML != string.Empty) {
                    throw new Exception("Falha consultando cadastro, validação XSD: " + this.HasValidXML);
                }
            }
            // On the 4.00 path, the request root, the UF URL, the certificate folder and the
            // configured password go to ConsultaCadastroParam. Its reply replaces the content of
            // objConsCadXML and is returned.
            if (objConfig.Versao310 == "4.00") {
                Conexao conexaoNova = new Conexao();
                objConsCadXML.LoadXml(conexaoNova.ConsultaCadastroParam("CHAVE_CONSULTA_PLACEHOLDER", dsUF.Tables[0].Rows[0]["ds_web_service_consulta_cadastro"].ToString(), objConsCadXML.ChildNodes[0], nomePastaDaEmpresa, objConfig.senhaCertificadoDigital));
                return objConsCadXML.OuterXml;
            }

            // Other versions send the detached ConsCad element through the web service client with
            // the header set above.
            return ws.consultaCadastro2(objConsCad).OuterXml;
        }

        /// <summary>
        /// Builds a correction-letter event for the note with key chaveNfe and stores it as a
        /// pending, unsigned record. CarregarDadosNotaParaCCe must run first, because
        /// CodigoNotaFiscalEletronicaTipo picks the CT-e or NF-e layout throughout.
        /// </summary>
        public void GerarCartaCorrecaoEletronica(string idLote, int quantidade_correcao, string chaveNfe, string xRetificacao, int codigoUsuario, int codigoEmpresaAdmin, int nr_nota_fiscal_eletronica, System.Data.DataTable dtRetificacoes) {
            this.CarregarDadosNotaParaCCe(chaveNfe);

            var objConfig = new clsConfiguracaoSistema();
            objConfig.CarregarParametrosNFe(codigoEmpresaAdmin);
            objConfig.Carregar();

            // Sempre que houver uma retificação é necessária a geração da CC-e com o
            //aumento do número sequencial.
            var seq = (quantidade_correcao + 1).ToString();
            // The sequence is the count of earlier corrections plus one, padded to two digits: 0
            // gives 01, 9 gives 10, and 99 gives 100 with no padding.
            if (seq.Length == 1) { seq = "0" + seq; }

            // CT-e uses the fixed sequence 000 both in the Id and in nSeqEvento.
            if (this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe) {
                seq = "000";
            }

            string idLote1;
            string tpEvento = "110110";
            string id = "";

            idLote1 = tpEvento;

            // The Id is "ID", then the event type code, the key and the sequence. For NF-e key K
            // with one earlier correction this gives ID110110K02.
            id = "ID" + idLote1 + chaveNfe + seq;

            System.IO.StringWriter textWriter = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xmlWriter = new System.Xml.XmlTextWriter(textWriter);
            
            // Writing the declaration by hand sets the encoding to utf-8. WriteStartDocument would
            // take it from the StringWriter, which reports UTF-16.
            xmlWriter.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\"");

            if (this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe) {
                xmlWriter.WriteStartElement("eventoCTe");
            } else {
                xmlWriter.WriteStartElement("evento");
            }

            if (this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe) {
                clsUtil.EscreverAtributo(xmlWriter, "xmlns", "http://www.portalfiscal.inf.br/cte");
                clsUtil.EscreverAtributo(xmlWriter, "versao", "4.00");
            } else {
                clsUtil.EscreverAtributo(xmlWriter, "xmlns", "http://www.portalfiscal.inf.br/nfe");
                clsUtil.EscreverAtributo(xmlWriter, "versao", objConfig.VersaoCCe);
            }

            xmlWriter.WriteStartElement("infEvento");

            clsUtil.EscreverAtributo(xmlWriter, "Id", id);

            xmlWriter.WriteElementString("cOrgao", RetornaCodUF(objConfig.UFEmpresa));
            // tpAmb is 2 in homologation and 1 otherwise. The CNPJ loses its dots, slashes and
            // hyphens.
            xmlWriter.WriteElementString("tpAmb", (objConfig.UtilizandoHomologacao) ? "2" : "1");
            xmlWriter.WriteElementString("CNPJ", objConfig.NumeroCnpj.Replace(".", "").Replace("/", "").Replace("-", ""));
            xmlWriter.WriteElementString(this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe ? "chCTe" : "chNFe", chaveNfe);

            DateTime myDateTime = DateTime.Now;
            // DateTime.Now has local kind, so the K specifier appends the local UTC offset, such
            // as -03:00.
            xmlWriter.WriteElementString("dhEvento", myDateTime.ToString("yyyy-MM-ddTHH:mm:ssK"));

            xmlWriter.WriteElementString("tpEvento", tpEvento);
            // NF-e writes the count plus one without padding, so 0 earlier corrections gives 1
            // while the Id has 01; CT-e writes 000.
            xmlWriter.WriteElementString("nSeqEvento", this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe ? seq : Convert.ToString(quantidade_correcao + 1));

            if (this.CodigoNotaFiscalEletronicaTipo != Tipo.CTe) {
                xmlWriter.WriteElementString("verEvento", objConfig.VersaoCCe);
            }

            xmlWriter.WriteStartElement("detEvento");
            clsUtil.EscreverAtributo(xmlWriter, this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe ? "versaoEvento" : "versao",  this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe ? "4.00" : objConfig.VersaoCCe);

            // CT-e nests its content in evCCeCTe inside detEvento. The extra conditional
            // WriteEndElement at the end closes the outer element that this extra level displaces.
            if (this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe) {
                xmlWriter.WriteStartElement("evCCeCTe");
            }
            xmlWriter.WriteElementString("descEvento", "Carta de Correcao");

            string setencaQueSeraReplicada;

            if (this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe) {
                setencaQueSeraReplicada = "A Carta de Correcao e disciplinada pelo Art. 58-B do CONVENIO/SINIEF 06/89: Fica permitida a utilizacao de carta de correcao, para regularizacao de erro ocorrido na emissao de documentos fiscais relativos a prestacao de servico de transporte, desde que o erro nao esteja relacionado com: I - as variaveis que determinam o valor do imposto tais como: base de calculo, aliquota, diferenca de preco, quantidade, valor da prestacao;II - a correcao de dados cadastrais que implique mudanca do emitente, tomador, remetente ou do destinatario;III - a data de emissao ou de saida.";

                // Writes one infCorrecao per row of dtRetificacoes, and none for an empty table.
                // The item number is written only when the column is neither empty nor the text
                // -2147483648 of Int32.MinValue.
                foreach (DataRow dr in dtRetificacoes.Rows) {
                    xmlWriter.WriteStartElement("infCorrecao");
                    xmlWriter.WriteElementString("grupoAlterado", dr["ds_grupo_xml"].ToString());
                    xmlWriter.WriteElementString("campoAlterado", dr["ds_campo_xml"].ToString());
                    xmlWriter.WriteElementString("valorAlterado", dr["ds_novo_valor_xml"].ToString());
                    if (dr["ds_numero_item_xml"].ToString() != String.Empty) {
                        if (dr["ds_numero_item_xml"].ToString() != Int32.MinValue.ToString()) {
                            xmlWriter.WriteElementString("nroItemAlterado", dr["ds_numero_item_xml"].ToString());
                        }
                    }
                    xmlWriter.WriteEndElement();
                }
            } else {
                setencaQueSeraReplicada = "A Carta de Correcao e disciplinada pelo paragrafo 1o-A do art. 7o do Convenio S/N, de 15 de dezembro de 1970 e pode ser utilizada para regularizacao de erro ocorrido na emissao de documento fiscal, desde que o erro nao esteja relacionado com: I - as variaveis que determinam o valor do imposto tais como: base de calculo, aliquota, diferenca de preco, quantidade, valor da operacao ou da prestacao; II - a correcao de dados cadastrais que implique mudanca do remetente ou do destinatario; III - a data de emissao ou de saida.";

                // NF-e takes the free-text correction, trimmed and passed through
                // RetiraEspeciaisCCe, instead of structured rows.
                xmlWriter.WriteElementString("xCorrecao", RetiraEspeciaisCCe(xRetificacao.Trim()));
            }
            xmlWriter.WriteElementString("xCondUso", setencaQueSeraReplicada);
            // For NF-e these three calls close detEvento, infEvento and evento. For CT-e they
            // close evCCeCTe, detEvento and infEvento, and the conditional call below closes
            // eventoCTe.
            xmlWriter.WriteEndElement();
            
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            if (this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe) {
                xmlWriter.WriteEndElement();
            }

            // The serialised event becomes the record's XML, unsigned and Pendente, with type
            // EventoCTe or EventoCCe. It is written through Inserir with no message wrapping,
            // unlike the cancellation methods.
            this.Xml = textWriter.ToString();
            this.ChaveAcesso = chaveNfe;
            this.v_fg_xml_assinado = false;
            this.v_cd_nota_fiscal_eletronica_situacao = clsNotaFiscalEletronica.Situacao.Pendente;
            this.v_cd_nota_fiscal_eletronica_tipo = (this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe ? Tipo.EventoCTe : Tipo.EventoCCe);
            this.v_dt_emissao = System.DateTime.Now;
            this.v_dt_resposta = System.DateTime.MinValue;
            this.v_ds_xml_resposta = string.Empty;
            this.v_cd_empresa_admin = codigoEmpresaAdmin;
            this.Inserir(codigoUsuario);
        }

        /// <summary>
        /// Builds a cancellation event for a stored NF-e or CT-e and stores it as a pending,
        /// unsigned record. Carregar runs first because the key, the type and the authorisation
        /// protocol come from the loaded record.
        /// </summary>
        public void CancelarNfeComoEvento(int codigoEmpresaAdmin, int codigoNotaFiscalEletronica, int codigoUsuario, String Justificativa) {
            this.Carregar(codigoEmpresaAdmin, codigoNotaFiscalEletronica);
            var objConfig = new clsConfiguracaoSistema();
            objConfig.CarregarParametrosNFe(codigoEmpresaAdmin);
            objConfig.Carregar();
            // Every call uses sequence 01 in the NF-e Id with nSeqEvento 1, or 000 for CT-e. So
            // repeated calls for one document build the same Id.
            var seq = "01";
            if (this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe) {
                seq = "000";
            }

            string tpEvento = "110111";
            string id = "";

            id = "ID" + tpEvento + this.ChaveAcesso + seq;
            
            #region Nota Fiscal Eletrônica

            System.IO.StringWriter textWriter = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xmlWriter = new System.Xml.XmlTextWriter(textWriter);

            xmlWriter.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\"");

            if (this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe) {
                xmlWriter.WriteStartElement("eventoCTe");
            } else {
                xmlWriter.WriteStartElement("evento");
            }

            if (this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe) {
                clsUtil.EscreverAtributo(xmlWriter, "xmlns", "http://www.portalfiscal.inf.br/cte");
                clsUtil.EscreverAtributo(xmlWriter, "versao", "4.00");
            } else {
                clsUtil.EscreverAtributo(xmlWriter, "xmlns", "http://www.portalfiscal.inf.br/nfe");
                clsUtil.EscreverAtributo(xmlWriter, "versao", objConfig.VersaoCancNfe.ToString());
            }

            xmlWriter.WriteStartElement("infEvento");

            clsUtil.EscreverAtributo(xmlWriter, "Id", id);

            xmlWriter.WriteElementString("cOrgao", RetornaCodUF(objConfig.UFEmpresa));
            xmlWriter.WriteElementString("tpAmb", (objConfig.UtilizandoHomologacao) ? "2" : "1");
            xmlWriter.WriteElementString("CNPJ", objConfig.NumeroCnpj.Replace(".", "").Replace("/", "").Replace("-", ""));
            xmlWriter.WriteElementString(this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe ? "chCTe" : "chNFe", this.ChaveAcesso);

            DateTime myDateTime = DateTime.Now;
            xmlWriter.WriteElementString("dhEvento", myDateTime.ToString("yyyy-MM-ddTHH:mm:ssK"));

            xmlWriter.WriteElementString("tpEvento", tpEvento);
            xmlWriter.WriteElementString("nSeqEvento", this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe ? seq : Convert.ToString(1));

            if (this.CodigoNotaFiscalEletronicaTipo != Tipo.CTe) {
                xmlWriter.WriteElementString("verEvento", this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe ? "4.00" : objConfig.VersaoCancNfe.ToString());
            }
            xmlWriter.WriteStartElement("detEvento");

            clsUtil.EscreverAtributo(xmlWriter, this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe ? "versaoEvento" : "versao",  this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe ? "4.00" : objConfig.VersaoCancNfe.ToString());
            if (this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe) {
                xmlWriter.WriteStartElement("evCancCTe");
            }
            xmlWriter.WriteElementString("descEvento", "Cancelamento");

            // When ProtocoloAutorizacao reads "NFC-e Sincrona", the protocol comes from the stored
            // reply XML. Its bytes are decoded as UTF-8, and the first nfe:nProt anywhere in the
            // document is used.
            if (ProtocoloAutorizacao.ToString() == "NFC-e Sincrona") {

                // c_pr_seleciona gets the company and record codes, with empty or int.MinValue
                // values for its other parameters. ds_xml_resposta in the first row holds the
                // reply as bytes.
                DataSet dsXml = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona,
                    clsBase.MinValueToNull(new object[] { codigoEmpresaAdmin, codigoNotaFiscalEletronica, 
                        string.Empty, int.MinValue, 0, int.MinValue, int.MinValue }));
                string dsXmlResposta = dsXml.Tables[0].Rows[0]["ds_xml_resposta"] == Convert.DBNull ? string.Empty : Encoding.UTF8.GetString((byte[])dsXml.Tables[0].Rows[0]["ds_xml_resposta"]);
                string nProtNumero = string.Empty;

                if (!string.IsNullOrEmpty(dsXmlResposta)) {
                    XmlDocument xmlResposta = new XmlDocument();
                    try {
                        xmlResposta.LoadXml(dsXmlResposta);
                        XmlNamespaceManager ns = new XmlNamespaceManager(xmlResposta.NameTable);
                        ns.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");
                        System.Xml.XmlNode nNProtNumero = xmlResposta.SelectSingleNode("//nfe:nProt", ns);
                        // A null column, a missing nProt node or unparsable XML all leave nProt
                        // empty, and the event is still written with an empty nProt element.
                        if (nNProtNumero != null) {
                            nProtNumero = nNProtNumero.InnerText;
                        }
                    } catch (XmlException) {
                        ;
                    }
                }

                xmlWriter.WriteElementString("nProt", nProtNumero);
            } else {
                xmlWriter.WriteElementString("nProt", ProtocoloAutorizacao.ToString());
            }
            // The justification is trimmed and passed through RetiraEspeciaisCCe, like the
            // correction text.
            xmlWriter.WriteElementString("xJust", RetiraEspeciaisCCe(Justificativa.Trim()));

            // For NF-e these calls close detEvento, infEvento and evento. For CT-e they close
            // evCancCTe, detEvento and infEvento, and the conditional call closes eventoCTe.
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            if (this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe) {
                xmlWriter.WriteEndElement();
            }

            // The type becomes CancelamentoCTe or Cancelamento depending on the loaded type, and
            // v_nr_tpemissao is set to 1 before Inserir. An insert failure is rethrown with a
            // cancellation-specific message.
            this.Xml = textWriter.ToString();
            this.v_fg_xml_assinado = false;
            this.v_cd_nota_fiscal_eletronica_situacao = clsNotaFiscalEletronica.Situacao.Pendente;
            if (this.CodigoNotaFiscalEletronicaTipo == Tipo.CTe) {
                this.v_cd_nota_fiscal_eletronica_tipo = clsNotaFiscalEletronica.Tipo.CancelamentoCTe;
            } else {
                this.v_cd_nota_fiscal_eletronica_tipo = clsNotaFiscalEletronica.Tipo.Cancelamento;
            }
            this.v_dt_emissao = System.DateTime.Now;
            this.v_dt_resposta = System.DateTime.MinValue;
            this.v_ds_xml_resposta = string.Empty;
            this.v_cd_empresa_admin = codigoEmpresaAdmin;
            this.v_nr_tpemissao = 1;
            try {
                this.Inserir(codigoUsuario);
            } catch (Exception ex) {
                throw new Exception("Falha gravando o cancelamento da NF-e: " + ex.Message);
            }

            #endregion

        }

    }

}
