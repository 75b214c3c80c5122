/*
 * Builds, sends and records fiscal-document XML. It wraps an NF-e and its protocol response into
 * one nfeProc file. It queries and submits CT-e documents to the remote web service through
 * ConexaoNova.Conexao. It builds cancellation and number-voiding requests that are schema-checked
 * and inserted as pending records, and it deletes records. The methods share instance state:
 * HasValidXML is cleared before every Validate call and read right after it. Properties such as
 * Xml, ChaveAcesso, the situation and the type are overwritten before Inserir or Alterar persists
 * them, and the cancellation methods must call Carregar before they read this.Xml.
 */
using System;
using System.Data;
using lormero.AcessoDados;
using System.Xml;
using System.Xml.Schema;
using System.Configuration;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml.XPath;
using System.Linq;

namespace lormero.Negocio
{
    public partial class clsNotaFiscalEletronica : clsBase, Interfaces.IclsNotaFiscalEletronica
    {
        #region Métodos
        /// <summary>
        /// Writes an nfeProc file that holds the NF-e in xml followed by xmlResposta inside a
        /// protNFe element. The path is plain concatenation, so caminho must already end with a
        /// separator: "C:\\notas\\" plus "a.xml" gives "C:\\notas\\a.xml".
        /// </summary>
        public void gerarXmlCompleto(string xml, string xmlResposta, string caminho, string arq_completo)
        {
            // A null XmlResolver stops the loader from fetching external resources such as DTDs
            // referenced by the input.
            var doc = new XmlDocument { XmlResolver = null };

            XPathNodeIterator nodeEmit;
            XPathNavigator xPathN_emit;
            XmlNamespaceManager nsmgrEmit;

            string versao = "";
            doc.LoadXml(xml);
            xPathN_emit = doc.CreateNavigator();
            nsmgrEmit = new XmlNamespaceManager(xPathN_emit.NameTable);
            // The NF-e elements sit in a default namespace, and XPath only matches namespaced
            // elements through a prefix, so "nfe" is bound here for the query below.
            nsmgrEmit.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");

            nodeEmit = xPathN_emit.Select("//nfe:NFe/nfe:infNFe", nsmgrEmit);

            nodeEmit.MoveNext();

            // The versao of the first infNFe found is reused on both the nfeProc and protNFe
            // wrappers, so the wrappers always carry the invoice's own version.
            versao = nodeEmit.Current.GetAttribute("versao", "");

            // StreamWriter with a path creates or overwrites the file and, by default, writes
            // UTF-8 without a byte-order mark, which matches the declaration written below.
            var arq = new StreamWriter(caminho + arq_completo);
            // Sizes the stream to the character count of the wrapper pieces plus the response. The
            // Write below also writes xml, so the stream grows beyond this length as the content
            // is written from position zero.
            arq.BaseStream.SetLength(Convert.ToString("<?xml version=\"1.0\" encoding=\"utf-8\" ?><nfeProc versao=\"" + versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >").Length + Convert.ToString("<protNFe versao=\"" + versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >").Length + xmlResposta.Length + Convert.ToString("</protNFe></nfeProc>").Length);
            // The Replace removes only the exact spelling <?xml version="1.0" encoding="utf-8"?>
            // with no space before ?>. The input's declaration must match it, so that the result
            // keeps a single declaration at the top.
            arq.Write("<?xml version=\"1.0\" encoding=\"utf-8\" ?><nfeProc versao=\"" + versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >" + xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "") + "<protNFe versao=\"" + versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >" + xmlResposta + "</protNFe></nfeProc>");
            // Flush pushes the buffered text to the file before Dispose closes the handle.
            arq.Flush();
            arq.Dispose();
        }

        /// <summary>
        /// Sends a consSitCTe query for the CT-e with access key chave and prints a message when
        /// the service answers with code 107. It returns nothing and changes no instance state. It
        /// throws when the certificate file is missing.
        /// </summary>
        public void VerificarSituacaoCTE(string chave)
        {
            var doc = new XmlDocument { XmlResolver = null };
            var objConn = new ConexaoNova.Conexao();
            var objConfig = new clsConfiguracaoSistema();
            
            // objConfig.CodigoEmpresa is read for the next call only after Carregar has run, so
            // the two calls must keep this order.
            objConfig.Carregar();
            objConfig.CarregarParametrosNFe(objConfig.CodigoEmpresa);

            // The root is created in the CTe namespace with versao 4.00. Its children are appended
            // in the order tpAmb, xServ, chCTe, and that is the order the schema check sees.
            var consSitElmt = doc.CreateElement("consSitCTe", "http://www.portalfiscal.inf.br/cte");
            var versaoAttr = doc.CreateAttribute("versao");
            versaoAttr.Value = "4.00";
            consSitElmt.Attributes.Append(versaoAttr);

            var tpAmbElmt = doc.CreateElement("tpAmb", "http://www.portalfiscal.inf.br/cte");
            // tpAmb is "2" when the configuration says homologation and "1" otherwise.
            tpAmbElmt.InnerText = objConfig.UtilizandoHomologacao ? "2" : "1";

            consSitElmt.AppendChild(tpAmbElmt);

            var xServElmt = doc.CreateElement("xServ", "http://www.portalfiscal.inf.br/cte");
            xServElmt.InnerText = "CONSULTAR";

            consSitElmt.AppendChild(xServElmt);

            var consStatChCTe = doc.CreateElement("chCTe", "http://www.portalfiscal.inf.br/cte");
            consStatChCTe.InnerText = chave;
            consSitElmt.AppendChild(consStatChCTe);
            doc.AppendChild(consSitElmt);
            var strRetSoap = string.Empty;

            var consWsdl = objConfig.WSCTeSefazCteConsultaCT;

            // The schema path is the configured physical folder plus a fixed Windows-style
            // relative path, so the setting must end with a separator.
            var file = v_appSettings.GetValue("lormero.nfe.caminho.fisico", typeof(string)).ToString() + "xsd\\cte\\4.00\\consSitCTe_v4.00.xsd";

            // The schema is registered only when the file exists. With no schema loaded,
            // XmlDocument.Validate throws instead of validating.
            if (File.Exists(file))
                doc.Schemas.Add("http://www.portalfiscal.inf.br/cte", file);


            ValidationEventHandler eventHandler = new ValidationEventHandler(ValidationEventHandler);

            // HasValidXML is instance state read after every validation in this class. It is
            // cleared here so that only messages from this Validate call can stop the request.
            HasValidXML = string.Empty;

            doc.Validate(eventHandler);

            // If validation left a message, or Versao310 is not "4.00", the method ends here
            // without contacting the service and without raising an error.
            if (HasValidXML == string.Empty && objConfig.Versao310 == "4.00")
            {
                var appSettings = new AppSettingsReader();

                // The certificate is looked up as physical folder + PastaEmpresa +
                // "\\CERTIFICADO.pfx". A missing file raises the exception in the else branch
                // below.
                if (File.Exists(appSettings.GetValue("lormero.caminho.fisico", typeof(string)).ToString() + objConfig.PastaEmpresa + "\\CERTIFICADO.pfx"))
                {
                    // The request is posted to the consultation address held in consWsdl.
                    doc.LoadXml(objConn.ConsultaCTe("YOUR_SERVICE_KEY", doc.OuterXml,
                        appSettings.GetValue("lormero.caminho.fisico", typeof(string)).ToString() + objConfig.PastaEmpresa + "\\CERTIFICADO.pfx",
                        objConfig.senhaCertificadoDigital, consWsdl).OuterXml);

                    // The response replaced doc, so a new namespace manager is built over its name
                    // table. The "//" queries take the first cStat and xMotivo anywhere in the
                    // SOAP envelope.
                    var nsmgr = new XmlNamespaceManager(doc.NameTable);
                    nsmgr.AddNamespace("soap", "http://www.w3.org/2003/05/soap-envelope");
                    nsmgr.AddNamespace("wsdl", "http://www.portalfiscal.inf.br/cte/wsdl/CTeStatusServicoV4");
                    nsmgr.AddNamespace("cte", "http://www.portalfiscal.inf.br/cte");

                    var cStatRetorno = doc.SelectSingleNode("//cte:cStat", nsmgr);
                    var xMotivoRetorno = doc.SelectSingleNode("//cte:xMotivo", nsmgr);

                    // Convert.ToInt32 throws a FormatException when cStat is not numeric.
                    var RetornoWS = new NFeRetorno(Convert.ToInt32(cStatRetorno.InnerText), xMotivoRetorno.InnerText);

                    // Only code 107 produces output. Any other code is ignored.
                    if (RetornoWS.intCodigo == 107)
                    {
                        Console.WriteLine("Serviço funcionando");
                    }
                }
                else
                    throw new Exception("Certificado não encontrado!");
            }
        }

        /// <summary>
        /// Checks the CT-e status service and then submits the CT-e in xml to the reception
        /// service. The outcome is recorded on this instance and persisted with Alterar. The other
        /// parameters are not read in this body.
        /// </summary>
        public void RetornoResultadoLoteCTE(int codigoEmpresaAdmin, string ProtocoloEspecifico, int tpAmb, int codigoUsuario, int tipoNF, string xml)
        {
            var doc = new XmlDocument { XmlResolver = null };
            var objConn = new ConexaoNova.Conexao();
            var objConfig = new clsConfiguracaoSistema();

            objConfig.Carregar();
            objConfig.CarregarParametrosNFe(objConfig.CodigoEmpresa);

            // The status request carries tpAmb, cUF and xServ "STATUS", in that order, in the CTe
            // namespace with versao 4.00.
            var consSitElmt = doc.CreateElement("consStatServCTe", "http://www.portalfiscal.inf.br/cte");
            var versaoAttr = doc.CreateAttribute("versao");
            versaoAttr.Value = "4.00";
            consSitElmt.Attributes.Append(versaoAttr);

            var tpAmbElmt = doc.CreateElement("tpAmb", "http://www.portalfiscal.inf.br/cte");
            tpAmbElmt.InnerText = objConfig.UtilizandoHomologacao ? "2" : "1";

            consSitElmt.AppendChild(tpAmbElmt);

            var cUFElmt = doc.CreateElement("cUF", "http://www.portalfiscal.inf.br/cte");
            // cUF is the code RetornaCodUF gives for the company's UF from the configuration.
            cUFElmt.InnerText = RetornaCodUF(objConfig.UFEmpresa);

            consSitElmt.AppendChild(cUFElmt);

            var xServElmt = doc.CreateElement("xServ", "http://www.portalfiscal.inf.br/cte");
            xServElmt.InnerText = "STATUS";

            consSitElmt.AppendChild(xServElmt);

            doc.AppendChild(consSitElmt);
            var strRetSoap = string.Empty;

            var consWsdl = objConfig.WSCTeSefazCteStatusServico;

            var file = v_appSettings.GetValue("lormero.nfe.caminho.fisico", typeof(string)).ToString() + "xsd\\cte\\4.00\\consStatServCTe_v4.00.xsd";

            if (File.Exists(file))
                doc.Schemas.Add("http://www.portalfiscal.inf.br/cte", file);

            ValidationEventHandler eventHandler = new ValidationEventHandler(ValidationEventHandler);

            HasValidXML = string.Empty;

            doc.Validate(eventHandler);

            // When validation fails or Versao310 is not "4.00", the status check is skipped, but
            // the submission below still runs.
            if (HasValidXML == string.Empty && objConfig.Versao310 == "4.00")
            {
                var appSettings = new AppSettingsReader();

                if (File.Exists(appSettings.GetValue("lormero.caminho.fisico", typeof(string)).ToString() + objConfig.PastaEmpresa + "\\CERTIFICADO.pfx"))
                {
                    doc.LoadXml(objConn.StatusServicoParamCTe("YOUR_SERVICE_KEY", doc.OuterXml,
                        appSettings.GetValue("lormero.caminho.fisico", typeof(string)).ToString() + objConfig.PastaEmpresa + "\\CERTIFICADO.pfx",
                        objConfig.senhaCertificadoDigital, objConfig.WSCTeSefazCteStatusServico).OuterXml);

                    var nsmgr = new XmlNamespaceManager(doc.NameTable);
                    nsmgr.AddNamespace("soap", "http://www.w3.org/2003/05/soap-envelope");
                    nsmgr.AddNamespace("wsdl", "http://www.portalfiscal.inf.br/cte/wsdl/CTeStatusServicoV4");
                    nsmgr.AddNamespace("cte", "http://www.portalfiscal.inf.br/cte");

                    var cStatRetorno = doc.SelectSingleNode("//cte:cStat", nsmgr);
                    var xMotivoRetorno = doc.SelectSingleNode("//cte:xMotivo", nsmgr);

                    var RetornoWS = new NFeRetorno(Convert.ToInt32(cStatRetorno.InnerText), xMotivoRetorno.InnerText);

                    // Any answer other than 107 returns here, before the CT-e is sent. This is the
                    // only early exit that follows a successful status call.
                    if (RetornoWS.intCodigo == 107)
                    {
                        Console.WriteLine("Serviço funcionando");
                    }
                    else
                        return;

                }
                else
                    throw new Exception("Certificado não encontrado!");
            }

            // A fresh document is loaded from the caller's xml and a new connection is created, so
            // nothing from the status exchange carries into the submission.
            doc = new XmlDocument { XmlResolver = null };

            doc.LoadXml(xml);
            objConn = new ConexaoNova.Conexao();

            // The CTE call receives the XmlDocument itself and the reception address. Its response
            // document replaces doc for the parsing below.
            doc.LoadXml(objConn.CTE("YOUR_SERVICE_KEY", doc, objConfig.WSCTeSefazCteRecepcao).OuterXml);

            var nsmgrR = new XmlNamespaceManager(doc.NameTable);
            nsmgrR.AddNamespace("soap", "http://www.w3.org/2003/05/soap-envelope");
            nsmgrR.AddNamespace("wsdl", "http://www.portalfiscal.inf.br/cte/wsdl/CTeRecepcaoSincV4");
            nsmgrR.AddNamespace("cte", "http://www.portalfiscal.inf.br/cte");

            // cStat and xMotivo are taken only from retCTe, and dhRecbto only from
            // retCTe/protCTe/infProt. Nodes outside these paths are not read.
            var cStatRetornoR = doc.SelectSingleNode("//cte:retCTe/cte:cStat", nsmgrR);
            var xMotivoRetornoR = doc.SelectSingleNode("//cte:retCTe/cte:xMotivo", nsmgrR);
            var dataRetornoR = doc.SelectSingleNode("//cte:retCTe/cte:protCTe/cte:infProt/cte:dhRecbto", nsmgrR);

            var infResposta = doc.SelectSingleNode("//cte:infProt", nsmgrR);

            // XmlResposta is set whenever an infProt exists, even if the check below later finds
            // cStat or xMotivo missing.
            if (infResposta != null)
                this.XmlResposta = infResposta.OuterXml;

            // Both nodes must exist. Otherwise no response fields or situation are written and
            // Alterar is not called.
            if (cStatRetornoR != null && xMotivoRetornoR != null)
            {
                var codResposta = Convert.ToInt32(cStatRetornoR.InnerText);
                var descResposta = xMotivoRetornoR.InnerText;

                CodigoResposta = codResposta;
                DescricaoResposta = descResposta;

                // An empty or absent dhRecbto falls back to the local clock. DateTime.Parse
                // converts a timestamp that carries an offset to local time.
                if (dataRetornoR != null && dataRetornoR.InnerText != "")
                    DataResposta = DateTime.Parse(dataRetornoR.InnerText);
                else
                    DataResposta = DateTime.Now;

                // The code picks the situation: 100 gives Processado and stores nProt, 301 or 302
                // gives UsoDenegado, and any other code, such as 204, gives Recusado.
                if (codResposta == 100)
                {
                    var protocol = doc.SelectSingleNode("//cte:protCTe/cte:infProt/cte:nProt", nsmgrR);
                    CodigoNotaFiscalEletronicaSituacao = Situacao.Processado;
                    ProtocoloAutorizacao = protocol.InnerText;
                }
                else if (codResposta == 302 || codResposta == 301)
                    CodigoNotaFiscalEletronicaSituacao = Situacao.UsoDenegado;
                else
                    CodigoNotaFiscalEletronicaSituacao = Situacao.Recusado;

                // Alterar runs after every property above is set, so the stored record gets the
                // code, the description, the date, the situation and, for 100, the protocol
                // together.
                Alterar(codigoUsuario);
            }
        }

        /// <summary>
        /// Builds a cancNFe request for the stored invoice with code codigoNotaFiscalEletronica.
        /// The request replaces this.Xml, is validated against the unsigned schema and is inserted
        /// as a pending cancellation record. Every failure surfaces as an Exception with a
        /// Portuguese prefix.
        /// </summary>
        public void CancelarNota(int codigoEmpresaAdmin, int codigoNotaFiscalEletronica, int codigoUsuario, string Justificativa)
        {
            var objConfigEAdmin = new clsConfiguracaoSistema();

            // Here the NF-e parameters load before Carregar, the reverse of the order used by the
            // CT-e methods above.
            objConfigEAdmin.CarregarParametrosNFe(codigoEmpresaAdmin);
            objConfigEAdmin.Carregar();

            // Carregar fills this instance from the stored record. Xml, ChaveAcesso and
            // ProtocoloAutorizacao, all used below, come from it.
            Carregar(codigoEmpresaAdmin, codigoNotaFiscalEletronica);

            var doc = new XmlDocument();
            doc.LoadXml(this.Xml);

            var xpathN = doc.CreateNavigator();
            var nsmgr = new XmlNamespaceManager(xpathN.NameTable);
            nsmgr.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");
            // The path is absolute, so the stored XML must have NFe as its document element. tpAmb
            // is taken from the original invoice, not from the current configuration, so the
            // cancellation targets the same environment.
            var nodeIde = xpathN.Select("/nfe:NFe/nfe:infNFe/nfe:ide/nfe:tpAmb", nsmgr);

            nodeIde.MoveNext();

            var tpamb = Convert.ToInt32(nodeIde.Current.Value);

            var _strwriter = new StringWriter();
            XmlWriter obj_writer = new XmlTextWriter(_strwriter);

            obj_writer.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\"");
            obj_writer.WriteStartElement("cancNFe");

            clsUtil.EscreverAtributo(obj_writer, "xmlns", "http://www.portalfiscal.inf.br/nfe");

            // A configured version of "1.10" is written as "1.07". Every other version is written
            // as configured.
            if (objConfigEAdmin.VersaoNFe == "1.10")
                clsUtil.EscreverAtributo(obj_writer, "versao", "1.07");
            else
                clsUtil.EscreverAtributo(obj_writer, "versao", objConfigEAdmin.VersaoNFe);

            obj_writer.WriteStartElement("infCanc");
            // The Id is "ID" followed by the 44-digit access key, giving 46 characters.
            clsUtil.EscreverAtributo(obj_writer, "Id", "ID" + this.ChaveAcesso);

            obj_writer.WriteElementString("tpAmb", tpamb.ToString());
            obj_writer.WriteElementString("xServ", "CANCELAR");
            obj_writer.WriteElementString("chNFe", this.ChaveAcesso);
            obj_writer.WriteElementString("nProt", ProtocoloAutorizacao);
            obj_writer.WriteElementString("xJust", Justificativa);

            obj_writer.WriteEndElement();
            obj_writer.WriteEndElement();
            // The instance is switched to the cancellation XML, unsigned, type Cancelamento and
            // situation Pendente before validation. If validation fails, the instance keeps these
            // values even though nothing was inserted.
            this.Xml = _strwriter.ToString();
            this.XmlAssinado = false;
            this.CodigoNotaFiscalEletronicaTipo = Tipo.Cancelamento;
            this.CodigoNotaFiscalEletronicaSituacao = Situacao.Pendente;

            try
            {
                var doc_schema = new XmlDocument();

                doc_schema.LoadXml(_strwriter.ToString());

                // The schema is loaded from the xsdSemAssinatura folder, because the request has
                // no signature yet. Its version folder follows the same 1.10-to-1.07 rule as the
                // versao attribute.
                if (objConfigEAdmin.VersaoNFe == "1.10")
                    doc_schema.Schemas.Add("http://www.portalfiscal.inf.br/nfe", this.v_caminhoFisicaoNFe + "xsdSemAssinatura\\cancNFe_v1.07.xsd");
                else
                    doc_schema.Schemas.Add("http://www.portalfiscal.inf.br/nfe", this.v_caminhoFisicaoNFe + "xsdSemAssinatura\\" + objConfigEAdmin.VersaoNFe + "\\cancNFe_v" + objConfigEAdmin.VersaoNFe + ".xsd");

                ValidationEventHandler eventHandler = new ValidationEventHandler(ValidationEventHandler);

                HasValidXML = string.Empty;

                doc_schema.Validate(eventHandler);

                if (HasValidXML == string.Empty)
                {
                    // Inserir is reached only when validation produced no message.
                    Inserir(codigoUsuario);
                }
                else
                    throw new Exception("Falha registrando o cancelamento da NF-e (validação do XML): " + HasValidXML);
            }
            catch (Exception ex)
            {
                // Every error is rewrapped, so a validation failure reads "Falha registrando o
                // cancelamento da NF-e: Falha registrando o cancelamento da NF-e (validação do
                // XML): " followed by the messages.
                throw new Exception("Falha registrando o cancelamento da NF-e: " + ex.Message);
            }
        }

        /// <summary>
        /// This differs from the code-based overload in that it looks the invoice up by number;
        /// the inserted record is likewise marked pending.
        /// </summary>
        public void CancelarNota(int codigoEmpresaAdmin, int NumeroNFe, string Justificativa, int codigoUsuario)
        {
            var objConfigEAdmin = new clsConfiguracaoSistema();

            objConfigEAdmin.CarregarParametrosNFe(codigoEmpresaAdmin);
            objConfigEAdmin.Carregar();

            // This lookup passes the invoice number and true to Carregar, where the other overload
            // passes the record code.
            Carregar(codigoEmpresaAdmin, NumeroNFe, true);
            // The situation is set to Pendente right after loading. If reading the stored XML
            // fails, the instance is already marked pending.
            this.CodigoNotaFiscalEletronicaSituacao = Situacao.Pendente;

            var doc = new XmlDocument();
            doc.LoadXml(this.Xml);

            var xpathN = doc.CreateNavigator();
            var nsmgr = new XmlNamespaceManager(xpathN.NameTable);
            nsmgr.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");
            // As in the other overloads, tpAmb comes from the stored NFe root, so the stored XML
            // must not be wrapped in another element.
            var nodeIde = xpathN.Select("/nfe:NFe/nfe:infNFe/nfe:ide/nfe:tpAmb", nsmgr);

            nodeIde.MoveNext();

            var tpamb = Convert.ToInt32(nodeIde.Current.Value);

            var _strwriter = new StringWriter();
            XmlWriter obj_writer = new XmlTextWriter(_strwriter);

            obj_writer.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\"");
            obj_writer.WriteStartElement("cancNFe");

            clsUtil.EscreverAtributo(obj_writer, "xmlns", "http://www.portalfiscal.inf.br/nfe");

            if (objConfigEAdmin.VersaoNFe == "1.10")
                clsUtil.EscreverAtributo(obj_writer, "versao", "1.07");
            else
                clsUtil.EscreverAtributo(obj_writer, "versao", objConfigEAdmin.VersaoNFe);

            obj_writer.WriteStartElement("infCanc");
            clsUtil.EscreverAtributo(obj_writer, "Id", "ID" + ChaveAcesso);

            obj_writer.WriteElementString("tpAmb", tpamb.ToString());
            obj_writer.WriteElementString("xServ", "CANCELAR");
            obj_writer.WriteElementString("chNFe", this.ChaveAcesso);
            obj_writer.WriteElementString("nProt", ProtocoloAutorizacao);
            obj_writer.WriteElementString("xJust", Justificativa);

            obj_writer.WriteEndElement();
            obj_writer.WriteEndElement();

            // Only Xml, XmlAssinado and the type are set here, because the situation was already
            // set after Carregar.
            this.Xml = _strwriter.ToString();
            this.XmlAssinado = false;
            this.CodigoNotaFiscalEletronicaTipo = Tipo.Cancelamento;

            try
            {
                var doc_schema = new XmlDocument();

                doc_schema.LoadXml(_strwriter.ToString());

                if (objConfigEAdmin.VersaoNFe == "1.10")
                    doc_schema.Schemas.Add("http://www.portalfiscal.inf.br/nfe", this.v_caminhoFisicaoNFe + "xsdSemAssinatura\\cancNFe_v1.07.xsd");
                else
                    doc_schema.Schemas.Add("http://www.portalfiscal.inf.br/nfe", this.v_caminhoFisicaoNFe + "xsdSemAssinatura\\" + objConfigEAdmin.VersaoNFe + "\\cancNFe_v" + objConfigEAdmin.VersaoNFe + ".xsd");

                ValidationEventHandler eventHandler = new ValidationEventHandler(ValidationEventHandler);

                HasValidXML = string.Empty;

                doc_schema.Validate(eventHandler);

                if (HasValidXML == string.Empty)
                {
                    Inserir(codigoUsuario);
                }
                else
                    throw new Exception("Falha registrando o cancelamento da NF-e (validação do XML): " + HasValidXML);
            }
            catch (Exception ex)
            {
                // Validation messages reach the caller with both prefixes, as in the overload
                // above.
                throw new Exception("Falha registrando o cancelamento da NF-e: " + ex.Message);
            }
        }

        /// <summary>
        /// Same flow as the number-based overload, but Serie also goes to Carregar, so equal
        /// numbers in different series resolve to different records.
        /// </summary>
        public void CancelarNota(int codigoEmpresaAdmin, int NumeroNFe, string Justificativa, int codigoUsuario, int Serie)
        {
            var objConfigEAdmin = new clsConfiguracaoSistema();

            objConfigEAdmin.CarregarParametrosNFe(codigoEmpresaAdmin);
            objConfigEAdmin.Carregar();

            // The situation is again set to Pendente before the stored XML is parsed.
            Carregar(codigoEmpresaAdmin, NumeroNFe, true, Serie);
            this.CodigoNotaFiscalEletronicaSituacao = Situacao.Pendente;

            var doc = new XmlDocument();
            doc.LoadXml(this.Xml);

            var xpathN = doc.CreateNavigator();
            var nsmgr = new XmlNamespaceManager(xpathN.NameTable);
            nsmgr.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");
            var nodeIde = xpathN.Select("/nfe:NFe/nfe:infNFe/nfe:ide/nfe:tpAmb", nsmgr);

            nodeIde.MoveNext();

            var tpamb = Convert.ToInt32(nodeIde.Current.Value);

            var _strwriter = new StringWriter();
            XmlWriter obj_writer = new XmlTextWriter(_strwriter);

            obj_writer.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\"");
            obj_writer.WriteStartElement("cancNFe");

            clsUtil.EscreverAtributo(obj_writer, "xmlns", "http://www.portalfiscal.inf.br/nfe");

            if (objConfigEAdmin.VersaoNFe == "1.10")
                clsUtil.EscreverAtributo(obj_writer, "versao", "1.07");
            else
                clsUtil.EscreverAtributo(obj_writer, "versao", objConfigEAdmin.VersaoNFe);

            obj_writer.WriteStartElement("infCanc");
            clsUtil.EscreverAtributo(obj_writer, "Id", "ID" + ChaveAcesso);

            obj_writer.WriteElementString("tpAmb", tpamb.ToString());
            obj_writer.WriteElementString("xServ", "CANCELAR");
            obj_writer.WriteElementString("chNFe", this.ChaveAcesso);
            obj_writer.WriteElementString("nProt", ProtocoloAutorizacao);
            obj_writer.WriteElementString("xJust", Justificativa);

            obj_writer.WriteEndElement();
            obj_writer.WriteEndElement();

            // The instance holds the cancellation XML from here on, whether or not the insert
            // below succeeds.
            this.Xml = _strwriter.ToString();
            this.XmlAssinado = false;
            this.CodigoNotaFiscalEletronicaTipo = Tipo.Cancelamento;

            try
            {
                var doc_schema = new XmlDocument();

                doc_schema.LoadXml(_strwriter.ToString());

                if (objConfigEAdmin.VersaoNFe == "1.10")
                    doc_schema.Schemas.Add("http://www.portalfiscal.inf.br/nfe", this.v_caminhoFisicaoNFe + "xsdSemAssinatura\\cancNFe_v1.07.xsd");
                else
                    doc_schema.Schemas.Add("http://www.portalfiscal.inf.br/nfe", this.v_caminhoFisicaoNFe + "xsdSemAssinatura\\" + objConfigEAdmin.VersaoNFe + "\\cancNFe_v" + objConfigEAdmin.VersaoNFe + ".xsd");

                ValidationEventHandler eventHandler = new ValidationEventHandler(ValidationEventHandler);

                HasValidXML = string.Empty;

                doc_schema.Validate(eventHandler);

                if (HasValidXML == string.Empty)
                {
                    Inserir(codigoUsuario);
                }
                else
                    throw new Exception("Falha registrando o cancelamento da NF-e (validação do XML): " + HasValidXML);
            }
            catch (Exception ex)
            {
                // A failure anywhere in validation or insertion surfaces with this single outer
                // prefix.
                throw new Exception("Falha registrando o cancelamento da NF-e: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds and inserts an inutNFe request voiding the numbers from nNFIni to nNFFin. The ano
        /// argument is written to both the body and the Id.
        /// </summary>
        public void InutilizarNota(string ano,
                                   string CNPJ,
                                   string mod,
                                   string serie,
                                   string nNFIni,
                                   string nNFFin,
                                   string xJust,
                                   int codigoUsuario,
                                   int codigoEmpresaAdmin)
        {
            // The configuration for the admin company supplies the UF code, the environment and
            // the version used in both the Id and the body.
            var objConfigEAdmin = new clsConfiguracaoSistema();

            objConfigEAdmin.CarregarParametrosNFe(codigoEmpresaAdmin);
            objConfigEAdmin.Carregar();

            // strID is built from the unpadded arguments. The Substring keeps only the rightmost 3
            // or 9 characters, so a longer value is cut: serie "1234" becomes "0001234", and
            // Substring(4) gives "234". A shorter value is padded: nNFIni "45" gives "000000045".
            var strID = "";
            // The Id is "ID" + UF code + ano + CNPJ + mod + serie padded to 3 +
            // start and end numbers padded to 9. For example, serie "1" becomes "001" and nNFIni
            // "45" becomes "000000045". Values longer than the pad width are kept whole, because
            // the Substring takes from the right of a longer string.
            strID = "ID" + RetornaCodUF(objConfigEAdmin.UFEmpresa).ToString() + ano + CNPJ + mod + Convert.ToString("000" + serie).Substring(Convert.ToString("000" + serie).Length - 3) + Convert.ToString("000000000" + nNFIni).Substring(Convert.ToString("000000000" + nNFIni).Length - 9) + Convert.ToString("000000000" + nNFFin).Substring(Convert.ToString("000000000" + nNFFin).Length - 9);
            var _strwriter = new StringWriter();
            XmlWriter obj_writer = new XmlTextWriter(_strwriter);

            obj_writer.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\"");
            obj_writer.WriteStartElement("inutNFe");
            clsUtil.EscreverAtributo(obj_writer, "xmlns", "http://www.portalfiscal.inf.br/nfe");

            // Three-way version choice: "1.10" becomes "1.07", an empty Versao310 falls back to
            // VersaoNFe, and any other Versao310 wins. The schema choice below must stay in step
            // with this.
            if (objConfigEAdmin.VersaoNFe == "1.10")
                clsUtil.EscreverAtributo(obj_writer, "versao", "1.07");
            else if (objConfigEAdmin.Versao310 == string.Empty)
                clsUtil.EscreverAtributo(obj_writer, "versao", objConfigEAdmin.VersaoNFe);
            else
                clsUtil.EscreverAtributo(obj_writer, "versao", objConfigEAdmin.Versao310);

            obj_writer.WriteStartElement("infInut");

            clsUtil.EscreverAtributo(obj_writer, "Id", strID);


            // Unlike cancellation, voiding takes tpAmb from the configuration, because there is no
            // stored invoice to read it from.
            obj_writer.WriteElementString("tpAmb", objConfigEAdmin.UtilizandoHomologacao ? "2" : "1");
            obj_writer.WriteElementString("xServ", "INUTILIZAR");

            obj_writer.WriteElementString("cUF", RetornaCodUF(objConfigEAdmin.UFEmpresa).ToString());
            obj_writer.WriteElementString("ano", ano);
            obj_writer.WriteElementString("CNPJ", CNPJ);
            obj_writer.WriteElementString("mod", mod);
            // The body carries serie, nNFIni and nNFFin exactly as passed, while the Id uses their
            // padded forms.
            obj_writer.WriteElementString("serie", serie);
            obj_writer.WriteElementString("nNFIni", nNFIni);
            obj_writer.WriteElementString("nNFFin", nNFFin);
            obj_writer.WriteElementString("xJust", xJust);

            obj_writer.WriteEndElement();
            obj_writer.WriteEndElement();

            this.Xml = _strwriter.ToString();
            // ChaveAcesso stores the whole Id, including its "ID" prefix.
            this.ChaveAcesso = strID;
            // The backing fields are set directly. The response, batch and date fields are reset
            // so that values left from an earlier record on this instance do not reach Inserir,
            // and tpEmissao is fixed at 1.
            this.v_fg_xml_assinado = false;
            this.v_cd_nota_fiscal_eletronica_situacao = Situacao.Pendente;
            this.v_cd_nota_fiscal_eletronica_tipo = Tipo.Inutilizacao;
            this.v_dt_emissao = DateTime.MinValue;
            this.v_dt_resposta = DateTime.MinValue;
            this.v_ds_xml_resposta = string.Empty;
            this.v_cd_nota_fiscal_eletronica_lote = Int32.MinValue;
            this.v_cd_empresa_admin = codigoEmpresaAdmin;
            this.v_nr_tpemissao = 1;

            try
            {
                var doc_schema = new XmlDocument();

                doc_schema.LoadXml(_strwriter.ToString());

                // The schema file is picked by the same three-way rule as the versao attribute, so
                // the document is checked against the version it declares.
                if (objConfigEAdmin.VersaoNFe == "1.10")
                    doc_schema.Schemas.Add("http://www.portalfiscal.inf.br/nfe", this.v_caminhoFisicaoNFe + "xsdSemAssinatura\\inutNFe_v1.07.xsd");
                else if (objConfigEAdmin.Versao310 == string.Empty)
                    doc_schema.Schemas.Add("http://www.portalfiscal.inf.br/nfe", this.v_caminhoFisicaoNFe + "xsdSemAssinatura\\" + objConfigEAdmin.VersaoNFe + "\\inutNFe_v" + objConfigEAdmin.VersaoNFe + ".xsd");
                else
                    doc_schema.Schemas.Add("http://www.portalfiscal.inf.br/nfe", this.v_caminhoFisicaoNFe + "xsdSemAssinatura\\" + objConfigEAdmin.Versao310 + "\\inutNFe_v" + objConfigEAdmin.Versao310 + ".xsd");

                ValidationEventHandler eventHandler = new ValidationEventHandler(ValidationEventHandler);

                HasValidXML = string.Empty;

                doc_schema.Validate(eventHandler);
                if (HasValidXML == string.Empty)
                {
                    Inserir(codigoUsuario);
                }
                else
                    throw new Exception("(1)Falha registrando a inutilização de NF-e: " + HasValidXML);
            }
            catch (Exception ex)
            {
                // A validation failure is thrown inside the try and caught here, so it reaches the
                // caller as "(2)Falha registrando a inutilização de NF-e: (1)Falha registrando a
                // inutilização de NF-e: " followed by the messages.
                throw new Exception("(2)Falha registrando a inutilização de NF-e: " + ex.Message);
            }
        }

        /// <summary>
        /// Runs c_pr_exclui with the given record code and user. The values pass through
        /// clsBase.MinValueToNull first.
        /// </summary>
        public void Excluir(int codigoNFEletronica, int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(base.v_connectionstring, c_pr_exclui, clsBase.MinValueToNull(new object[] { codigoNFEletronica, codigoUsuario }));
        }

        /// <summary>
        /// Uses this instance's CodigoNotaFiscalEletronica, so a record must have been loaded or
        /// the code set before calling.
        /// </summary>
        public void Excluir(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(base.v_connectionstring, c_pr_exclui, clsBase.MinValueToNull(new object[] { CodigoNotaFiscalEletronica, codigoUsuario }));
        }

        /// <summary>
        /// Forwards to the three-argument EnviarLote with 1 as the last argument.
        /// </summary>
        public void EnviarLote(int codigoEmpresaAdmin, int codigoUsuario)
        {
            this.EnviarLote(codigoEmpresaAdmin, codigoUsuario, 1);
        }
        #endregion
    }
}
