/*
 * Imports received NF-e and CT-e XML and sends recipient manifestation events (Ciência,
 * Confirmação and the others) for NF-e access keys. GravarXmlCompleto parses the incoming document
 * and takes one of three branches: a CT-e, a complete NF-e, or an NF-e summary (resNFe). Each
 * branch first makes sure a search-table row exists for the key, then passes the document to the
 * lormeRoNFe service or logs it. For summaries, when configuration allows, it calls
 * WebServiceManifestoDestinatario, downloads the full XML and updates the row.
 * WebServiceManifestoDestinatario builds and signs an evento, EnviarLoteManifest wraps it in a
 * SOAP envEvento batch, validates and sends it, and GetDescricaoStatus turns the returned cStat
 * into text; the company code and folder come from the current request's session.
 */
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web.UI;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;

namespace lormero.Negocio
{
    public partial class clsNotaFiscalEletronica : clsBase, Interfaces.IclsNotaFiscalEletronica
    {
        #region Metodos Públicos

        /// <summary>
        /// Efetua a gravação do Xml, nos moldes conhecidos (Protocolado - com o nó nfeProc), desde que existir os dois 
        /// </summary>
        /// <param name="xmlCompleto"></param>
        public void GravarXmlCompleto(string xmlCompleto)
        {
            // Capturando dados da confiuguração
            var cConfig = new clsConfiguracaoSistema();
            // Configuration is loaded once, up front; only the summary branch reads it, through
            // the automatic Ciência and Confirmação flags.
            cConfig.Carregar();

            // Shared by all three branches: Carregar on it serves as an existence check for the
            // access key, and in the summary branch the same instance is later filled and saved.
            var objNotaFiscalEBusca = new NotaFiscalBusca.clsNotaFiscalEletronicaBusca();
            // Becomes true when the issuer CNPJ matches a registered supplier (or, for NF-e, a
            // client); it is passed to the import call, and for NF-e it also selects which success
            // log is written.
            bool empresadePara = false;

            // Carregando ximl enviado do serviço
            var xmlAtual = new XmlDocument();
            // With no resolver, external entities and DTD references in the received XML are not
            // fetched while loading.
            xmlAtual.XmlResolver = null;
            xmlAtual.LoadXml(xmlCompleto);
            var navigator = xmlAtual.CreateNavigator();
            // These prefixes exist only for XPath: "nfe" and "cteProc" bind the two portal
            // namespaces, so every query below must use them even though the documents use default
            // namespaces.
            var namespaces = new XmlNamespaceManager(navigator.NameTable);
            namespaces.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");
            namespaces.AddNamespace("cteProc", "http://www.portalfiscal.inf.br/cte");

            //Criando navigators de acordo com os nodes encontrados
            if (xmlAtual.SelectNodes("//cteProc:CTe", namespaces).Count > 0)
            {
                #region CTE

                // Only the first CTe and the first protCTe are taken, each as a complete XML
                // string; the import call receives the document and its protocol separately.
                string xmlCTe = xmlAtual.SelectNodes("//cteProc:CTe", namespaces).Item(0).OuterXml;
                string xmlCTePropocolado = xmlAtual.SelectNodes("//cteProc:protCTe", namespaces).Item(0).OuterXml;

                // The issuer CNPJ and the key from the protocol block (infProt/chCTe) come from
                // the first match of each path; the key is reused in every log line of this
                // branch.
                XmlNode cnpjR = xmlAtual.SelectSingleNode("//cteProc:emit/cteProc:CNPJ", namespaces);
                string cTeCnpj = cnpjR.InnerText;
                XmlNode chCTe = xmlAtual.SelectSingleNode("//cteProc:infProt/cteProc:chCTe", namespaces);
                string cteChave = chCTe.InnerText;

                /*Verifica se existe Fornecedor*/
                if (!string.IsNullOrEmpty(cTeCnpj))
                {
                    var objFornecedor = new clsFornecedor();
                    // The CNPJ goes in the fourth argument; any returned row counts as a match, so
                    // the number of matches makes no difference.
                    var dtb = objFornecedor.Pesquisar(string.Empty, string.Empty, string.Empty, cTeCnpj, string.Empty);
                    if (dtb.Rows.Count > 0)
                    {
                        empresadePara = true;
                    }
                }


                // Carregar is expected to throw when the key is not in the search table; the catch
                // treats that as not yet registered and creates the row from the whole received
                // XML.
                try
                {
                    // Caso ja exista a busca não passa por essa etapa
                    objNotaFiscalEBusca.Carregar(cteChave);
                }
                catch
                {
                    // Se não mandou processa o registro na busca
                    PreencheObjBuscaCte(xmlCompleto);
                }

                var nfeEntrada = new NFe.lormeRoNFe();
                var cLog = new lormero.Negocio.lormeRoLog.lormeRoIntegracaoSystax();
                // A new Page is created only to reach Session, which reads the session of the
                // current request; the company code stored under "v_admin_empresa_codigo" is taken
                // from there for every service and log call.
                var page = new Page();


                try
                {
                    // Any exception from this import, the record update or the success log is
                    // caught below and logged at level 2 instead of leaving the method.
                    nfeEntrada.CarregaCteRespostaCargaAutomatica(Convert.ToInt32(page.Session["v_admin_empresa_codigo"]), xmlCTe,
                       xmlCTePropocolado, cteChave, cTeCnpj, empresadePara, "<CHAVE_SERVICO_NFE>");

                    #region salva log de retorno
                    var cNfe = new clsNotaFiscalEletronica();
                    // Substring(3) drops the three-letter prefix of the infCte Id, so "CTe"
                    // followed by the key leaves only the key; the record is then marked as an
                    // incoming note answered now, given the CT-e XML, and saved through
                    // Alterar(-1).
                    cNfe.Carregar(xmlAtual.GetElementsByTagName("CTe").Item(0)["infCte"].Attributes["Id"].Value.Substring(3));
                    cNfe.DataResposta = DateTime.Now;
                    cNfe.NFEntrada = true;
                    cNfe.XmlResposta = xmlCTe;
                    cNfe.Alterar(-1);
                    // Salvando log
                    cLog.RegistroLogServico("<CHAVE_LOG_SERVICO>", Convert.ToInt32(page.Session["v_admin_empresa_codigo"]), "Carga NF", 1, DateTime.Now, "(CT-e) Importação de CTE Realizada com sucesso.", string.Empty, string.Empty, "CTE Importada sem vinculo com Fornecedor", "Chave de CTE: " + cteChave);
                    #endregion


                }
                catch (Exception errConverterCTE)
                {
                    // Salvando log
                    cLog.RegistroLogServico("<CHAVE_LOG_SERVICO>", Convert.ToInt32(page.Session["v_admin_empresa_codigo"]), "Carga NF", 2, DateTime.Now, "(CT-e) Falha ao incluir CT-e no eGestão.", string.Empty, string.Empty, "Erro: " + errConverterCTE.Message, "Chave de acesso: " + chCTe.InnerText);
                }
                #endregion
            }
            else if (xmlAtual.SelectNodes("//nfe:NFe", namespaces).Count > 0)
            {
                #region NFE completo
                // Only the first NFe element is taken; xmlNFEPropocolado stays empty when there is
                // no protNFe, and the import call then receives an empty protocol string.
                string xmlNFE = xmlAtual.SelectNodes("//nfe:NFe", namespaces).Item(0).OuterXml;
                string xmlNFEPropocolado = string.Empty;

                string DestCnpj = String.Empty;
                // DestCnpj is filled from emit/CNPJ, the issuer's CNPJ; MoveNext positions the
                // iterator on the first match before Current is read.
                XPathNodeIterator xpath = navigator.Select("//nfe:NFe/nfe:infNFe/nfe:emit/nfe:CNPJ", namespaces); xpath.MoveNext();
                DestCnpj = xpath.Current.Value;

                if (xmlAtual.SelectNodes("//nfe:protNFe", namespaces).Count > 0)
                {
                    xmlNFEPropocolado = xmlAtual.SelectNodes("//nfe:protNFe", namespaces).Item(0).OuterXml;
                }

                // Identificando chave
                XPathNodeIterator id = navigator.Select("//nfe:NFe/nfe:infNFe", namespaces); id.MoveNext();
                // The infNFe Id is "NFe" followed by the 44-digit access key, so Substring(3)
                // leaves the key itself.
                string chavenfe = id.Current.GetAttribute("Id", "").Substring(3);

                try
                {
                    // Caso ja exista a busca completa não passa por essa etapa; um resumo guardado fica completo
                    objNotaFiscalEBusca.Carregar(chavenfe);
                    // A row that exists but holds only a summary (XmlCompleto false) is refilled
                    // from this full XML; a complete row is left untouched, and a missing row
                    // (Carregar throws) is created in the catch.
                    if (!objNotaFiscalEBusca.XmlCompleto) PreencheObjBusca(xmlCompleto);
                }
                catch
                {
                    // Se não mandou processa o registro na busca
                    PreencheObjBusca(xmlCompleto);
                }
                /*Verifica se existe Fornecedor ou cliente*/
                if (!string.IsNullOrEmpty(DestCnpj))
                {
                    // Both lookups share one try with an empty catch, so a failing query leaves
                    // empresadePara as it was and the import still runs; a match in either table
                    // sets the flag.
                    try
                    {
                        var objFornecedor = new clsFornecedor();
                        var dtb = objFornecedor.Pesquisar(string.Empty, string.Empty, string.Empty, DestCnpj, string.Empty);
                        if (dtb.Rows.Count > 0)
                        {
                            empresadePara = true;
                        }

                        var objCliente = new clsCliente();
                        // Only the sixth argument carries a value, the CNPJ; this search returns a
                        // DataSet, so its first table is the one checked.
                        var dtbCli = objCliente.Pesquisar(int.MinValue, string.Empty, string.Empty, string.Empty, string.Empty, DestCnpj, int.MinValue, false);
                        if (dtbCli.Tables[0].Rows.Count > 0)
                        {
                            empresadePara = true;
                        }
                    }
                    catch
                    {
                    }
                }

                var nfeEntrada = new NFe.lormeRoNFe();
                var cLog = new lormero.Negocio.lormeRoLog.lormeRoIntegracaoSystax();
                var page = new Page();
                try
                {
                    string enderecopath = string.Empty;
                    // The endpoint is picked by looking for one of two host names in the
                    // uppercased ApplicationPath setting; when neither appears, nfeEntrada keeps
                    // the Url it was constructed with.
                    enderecopath = v_appSettings.GetValue("ApplicationPath", typeof(string)).ToString();
                    if (enderecopath.ToUpper().Contains("WWW.APPHOST.EXAMPLE"))
                    {
                        nfeEntrada.Url = "https://www.apphost.example/sistema/nfe/serviconfe.asmx";
                    }
                    else if (enderecopath.ToUpper().Contains("HOMOLOGACAO.APPHOST.EXAMPLE"))
                    {
                        nfeEntrada.Url = "https://homologacao.apphost.example/sistema/nfe/serviconfe.asmx";
                    }

                    // On success the log level is 0 when a supplier or client matched and 1
                    // otherwise; any exception from the call or the logging is logged at level 2.
                    nfeEntrada.CarregaNFEntradaRespostaSemValidacaoXSD(Convert.ToInt32(page.Session["v_admin_empresa_codigo"]), xmlNFE,
                        xmlNFEPropocolado, chavenfe, DestCnpj, empresadePara, "<CHAVE_SERVICO_NFE>");
                    if (empresadePara)
                    {
                        cLog.RegistroLogServico("<CHAVE_LOG_SERVICO>", Convert.ToInt32(page.Session["v_admin_empresa_codigo"]), "Carga NF", 0, DateTime.Now, "(NF-e) Importação de NFe Realizada com sucesso.", string.Empty, string.Empty, string.Empty, "Chave de NFe: " + chavenfe);
                    }
                    else
                    {
                        cLog.RegistroLogServico("<CHAVE_LOG_SERVICO>", Convert.ToInt32(page.Session["v_admin_empresa_codigo"]), "Carga NF", 1, DateTime.Now, "(NF-e) Importação de NFe Realizada com sucesso.", string.Empty, string.Empty, "NFe Importada sem vinculo com Fornecedor", "Chave de NFe: " + chavenfe);
                    }
                }
                catch (Exception errConverterNFE)
                {
                    // Salvando log
                    cLog.RegistroLogServico("<CHAVE_LOG_SERVICO>", Convert.ToInt32(page.Session["v_admin_empresa_codigo"]), "Carga NF", 2, DateTime.Now, "(NF-e) Falha ao incluir NFe no eGestão.", string.Empty, string.Empty, "Erro: " + errConverterNFE.Message, "Chave de acesso: " + chavenfe);
                }
                #endregion

            }
            else if (xmlAtual.SelectNodes("//nfe:resNFe", namespaces).Count > 0)
            {
                #region NFE Resumido
                var cLog = new lormero.Negocio.lormeRoLog.lormeRoIntegracaoSystax();
                var page = new Page();

                // The key is the text child of the first chNFe element anywhere in the document,
                // matched by tag name without regard to namespace.
                string chavenfe = xmlAtual.GetElementsByTagName("chNFe").Item(0).LastChild.Value;
                try
                {
                    // The log entry is written before Carregar, so it is recorded whether or not
                    // the key already exists; if Carregar throws, the row is created from the
                    // summary so it can be manifested later.
                    cLog.RegistroLogServico("<CHAVE_LOG_SERVICO>", Convert.ToInt32(page.Session["v_admin_empresa_codigo"]), "Carga NF", 0, DateTime.Now, "(NF-e) Localizado Resumo de NFe.", string.Empty, string.Empty, "Registro inserido na tb_nota_fiscal_eletronica_busca", "Chave de NFe: " + chavenfe);
                    objNotaFiscalEBusca.Carregar(chavenfe);

                }
                catch
                {
                    // Se não mandou pesquisa, incluir na bsuca para possivel manifesto
                    PreencheObjBuscaResumido(xmlCompleto);
                }

                //Verifica se preencere automatico
                if (cConfig.InformarCienciaAutomaticaNFe)
                {
                    string retorno = string.Empty;
                    // manifestado stays false if the Ciência call throws, for example when no
                    // certificate password is configured; the download and row update below depend
                    // on it.
                    bool manifestado = false;
                    try
                    {
                        // Ciência da Operação is sent first; only when it returns true (cStat 135)
                        // and ConfirmarOperacaoAutomaticaNFe is on is Confirmação sent, and that
                        // second call's result and exceptions are ignored.
                        manifestado = WebServiceManifestoDestinatario(chavenfe, NotaFiscalBusca.clsNotaFiscalEletronicaBusca.ManifestacaoDestinatario.CienciaDaOperacao, string.Empty, out retorno);
                        //Manifesta Confirmada em seguida
                        if (manifestado && cConfig.ConfirmarOperacaoAutomaticaNFe)
                        {
                            try
                            {
                                string retConfirma;
                                WebServiceManifestoDestinatario(chavenfe, NotaFiscalBusca.clsNotaFiscalEletronicaBusca.ManifestacaoDestinatario.ConfirmacaoDaOperacao, string.Empty, out retConfirma);
                            }
                            catch { }
                        }
                    }
                    catch { }

                    //Caso tenha manifestado baixa XML compelto e caso confira originalmente tbm salva la
                    if (manifestado)
                    {
                        // With Ciência registered, the full document is requested by access key,
                        // and the result is passed to GravarXmlCompleto so the complete NF-e is
                        // imported through its own branch before the search row is updated here.
                        var xmldocfull = sendRequestSearchAllNFe(TypeSearchSefaz.ChaveNFE, chavenfe);
                        GravarXmlCompleto(xmldocfull);

                        try
                        {
                            // The first docZip node holds the compressed document;
                            // DescompactarRetorno expands its text and the result replaces
                            // xmlAtual, which is why the navigator and namespace manager are
                            // rebuilt against the new content.
                            var errorDocFull = xmldocfull.GetElementsByTagName("docZip");
                            var errorNode = errorDocFull[0];
                            xmlAtual.LoadXml(DescompactarRetorno(errorNode.InnerText));

                            navigator = xmlAtual.CreateNavigator();
                            namespaces = new XmlNamespaceManager(navigator.NameTable);
                            namespaces.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");
                            namespaces.AddNamespace("cteProc", "http://www.portalfiscal.inf.br/cte");

                            // Identificando chave de acesso
                            string chNFe = "";
                            // The same Id-prefix stripping as above; the search row is reloaded by
                            // the key found in the full document.
                            XPathNodeIterator noderesult1 = navigator.Select("//nfe:NFe/nfe:infNFe", namespaces); noderesult1.MoveNext();
                            chNFe = noderesult1.Current.GetAttribute("Id", "").Substring(3);


                            objNotaFiscalEBusca.Carregar(chNFe);

                            string NFModFiscalSerie = "";
                            XPathNodeIterator noderesult2 = navigator.Select("//nfe:NFe/nfe:infNFe/nfe:ide/nfe:serie", namespaces); noderesult2.MoveNext();
                            NFModFiscalSerie = noderesult2.Current.Value;

                            string NFModFiscalNumero = "";
                            XPathNodeIterator noderesult3 = navigator.Select("//nfe:NFe/nfe:infNFe/nfe:ide/nfe:nNF", namespaces); noderesult3.MoveNext();
                            NFModFiscalNumero = noderesult3.Current.Value;

                            string enderEmitUF = "";
                            XPathNodeIterator noderesult4 = navigator.Select("//nfe:NFe/nfe:infNFe/nfe:emit/nfe:enderEmit/nfe:UF", namespaces); noderesult4.MoveNext();
                            enderEmitUF = noderesult4.Current.Value;

                            // Series and number go through Int32.Parse, so non-numeric text
                            // throws; like any failure in this block it lands in the empty catch
                            // and the row is not saved.
                            objNotaFiscalEBusca.Serie = Int32.Parse(NFModFiscalSerie);
                            objNotaFiscalEBusca.NumeroNotaFiscal = Int32.Parse(NFModFiscalNumero);
                            objNotaFiscalEBusca.UfOrigem = enderEmitUF;
                            // Marks the row complete, records the Ciência time, and saves it with
                            // the decompressed XML passed as the second argument to Alterar.
                            objNotaFiscalEBusca.XmlCompleto = true;
                            objNotaFiscalEBusca.DataRealizacaoCiencia = DateTime.Now;
                            objNotaFiscalEBusca.Alterar(-1, xmlAtual.OuterXml);
                        }
                        catch
                        {
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Method that will call get the manifest XML and receive the result
        /// </summary>
        /// <param name="chaveNFeRes"></param>
        /// <param name="action"></param>
        /// <param name="justificativa"></param>
        /// <param name="retornoMensagem"></param>
        /// <returns></returns>
        public static bool WebServiceManifestoDestinatario(string chaveNFeRes, NotaFiscalBusca.clsNotaFiscalEletronicaBusca.ManifestacaoDestinatario action, string justificativa, out string retornoMensagem)
        {
            // Assigned first so the out parameter is empty on every return path where no status
            // text is obtained.
            retornoMensagem = string.Empty;

            var objNotaFiscalEBusca = new NotaFiscalBusca.clsNotaFiscalEletronicaBusca();
            var cConfig = new clsConfiguracaoSistema();
            cConfig.Carregar();
            try
            {
                // A missing row is ignored here; the status update after a 135 reply is applied to
                // whatever this object holds.
                objNotaFiscalEBusca.Carregar(chaveNFeRes);
            }
            catch { }

            var page = new Page();

            var cLog = new lormero.Negocio.lormeRoLog.lormeRoIntegracaoSystax();

            bool returnBool = false;

            // The enum's integer value is used directly as tpEvento, both in the element and in
            // the Id, so each enum member's value must be its event type code.
            var manifestoSelected = (int)action;

            // This text goes into descEvento and all log messages; further down it also decides
            // whether xJust is written.
            string explicacaoEventType = string.Empty;
            switch (action)
            {
                case NotaFiscalBusca.clsNotaFiscalEletronicaBusca.ManifestacaoDestinatario.CienciaDaOperacao:
                    explicacaoEventType = "Ciencia da Operacao";
                    break;
                case NotaFiscalBusca.clsNotaFiscalEletronicaBusca.ManifestacaoDestinatario.ConfirmacaoDaOperacao:
                    explicacaoEventType = "Confirmacao da Operacao";
                    break;
                case NotaFiscalBusca.clsNotaFiscalEletronicaBusca.ManifestacaoDestinatario.DesconhecimentoDaOperacao:
                    explicacaoEventType = "Desconhecimento da Operacao";
                    break;
                case NotaFiscalBusca.clsNotaFiscalEletronicaBusca.ManifestacaoDestinatario.OperacaoNaoRealizada:
                    explicacaoEventType = "Operacao nao Realizada";
                    break;
                default:
                    explicacaoEventType = "Desconhecido";
                    break;
            }

            const string nSeqEvento = "01";
            var sTpManifestacao = manifestoSelected.ToString();
            // The Id is "ID", tpEvento, the access key and the two-digit sequence "01" joined in
            // that order; status 572 in GetDescricaoStatus is the rejection for an Id that does
            // not match this concatenation, so the parts must agree with the elements written
            // below.
            var idManifestacao = "ID" + sTpManifestacao + chaveNFeRes + nSeqEvento;

            // Build XML
            var tw = new StringWriter();
            // No WriteStartDocument call is made, so the writer produces a bare evento element
            // without an XML declaration, which is the form EnviarLoteManifest appends inside
            // envEvento.
            XmlWriter writer = new XmlTextWriter(tw);
            var cNfe = new clsNotaFiscalEletronica();

            #region XmlEvento

            writer.WriteStartElement("evento");
            // The portal namespace and versao are written as attributes of evento; detEvento
            // repeats them below.
            clsUtil.EscreverAtributo(writer, "xmlns", "http://www.portalfiscal.inf.br/nfe");
            clsUtil.EscreverAtributo(writer, "versao", "1.00");

            #region TagEvento
            writer.WriteStartElement("infEvento");
            clsUtil.EscreverAtributo(writer, "Id", idManifestacao);
            // cOrgao "91" and tpAmb "1" are fixed for every event this method sends.
            writer.WriteElementString("cOrgao", "91");
            writer.WriteElementString("tpAmb", "1");
            // Punctuation is stripped from the configured CNPJ, so "12.345.678/0001-90" becomes
            // "12345678000190".
            writer.WriteElementString("CNPJ", cConfig.NumeroCnpj.Replace(".", "").Replace("/", "").Replace("-", ""));
            writer.WriteElementString("chNFe", chaveNFeRes);
            // The K specifier appends the local UTC offset, such as "-03:00", after the seconds.
            writer.WriteElementString("dhEvento", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ssK"));
            writer.WriteElementString("tpEvento", sTpManifestacao);
            // The element carries the sequence unpadded (1), while the Id above uses the two-digit
            // form "01".
            writer.WriteElementString("nSeqEvento", Convert.ToString(1));   
            writer.WriteElementString("verEvento", "1.00");
            writer.WriteStartElement("detEvento");
            clsUtil.EscreverAtributo(writer, "xmlns", "http://www.portalfiscal.inf.br/nfe");
            clsUtil.EscreverAtributo(writer, "versao", "1.00");
            writer.WriteElementString("descEvento", explicacaoEventType);
            // xJust is added only for Operação não Realizada, recognised by the description string
            // set in the switch.
            if (explicacaoEventType == "Operacao nao Realizada")
            {
                writer.WriteElementString("xJust", justificativa);
            }
            // Closes detEvento; the next two calls close infEvento and then evento.
            writer.WriteEndElement();

            #endregion

            #endregion

            writer.WriteEndElement();
            writer.WriteEndElement();

            string modSenhaCert = cConfig.senhaCertificadoDigital;
            // An empty password throws before any signing or sending, outside every try in this
            // method, so the exception reaches the caller.
            if (modSenhaCert == string.Empty)
            {
                throw new Exception("Senha do certificado digital não encontrada.");
            }

            var AppR = new AppSettingsReader();
            // The certificate is CERTIFICADO.pfx inside the company folder named in the session,
            // under the physical path from the lormero.caminho.fisico setting; the stored password
            // is decrypted first, and loading failures also propagate to the caller.
            var x509cert = new X509Certificate2(AppR.GetValue("lormero.caminho.fisico", typeof(String)).ToString() + page.Session["v_admin_empresa_pasta"].ToString() + "\\CERTIFICADO.pfx", Decrypt(modSenhaCert, "<chave-secreta>", true));

            XmlDocument assinarXML = new XmlDocument();
            string resultAssinatura = string.Empty;
            string xmlAssinado = string.Empty;
            // Assinatura signs the infEvento element with the certificate; when it fails, a
            // level-2 log is written and false is returned without calling the service.
            if (Assinatura(tw.ToString(), "infEvento", x509cert, out resultAssinatura, out xmlAssinado, out assinarXML))
            {
                try
                {
                    cNfe = new clsNotaFiscalEletronica();
                    // EnviarLoteManifest returns the event's cStat as text, or "0" when the reply
                    // held no event result.
                    string result = cNfe.EnviarLoteManifest(Convert.ToInt32(page.Session["v_admin_empresa_codigo"]), xmlAssinado);

                    // Only 135 ("Evento registrado e vinculado à NF-e") counts as success; 136, 0
                    // and every rejection go to the failure branch.
                    if (result == "135")
                    {
                        cLog.RegistroLogServico("<CHAVE_LOG_SERVICO>", Convert.ToInt32(page.Session["v_admin_empresa_codigo"]), "Carga NF", 0, DateTime.Now, "(NF-e) " + explicacaoEventType + " - Operação realizada com sucesso.", string.Empty, string.Empty, string.Empty, "Chave de acesso: " + chaveNFeRes);
                        // Ciência sets the status without marking the manifestation conclusive;
                        // Confirmação, Desconhecimento and Operação não Realizada also set
                        // ManifestacaoConclusiva to true.
                        switch (action)
                        {
                            case NotaFiscalBusca.clsNotaFiscalEletronicaBusca.ManifestacaoDestinatario.CienciaDaOperacao:
                                objNotaFiscalEBusca.StatusDaManifestacao = NotaFiscalBusca.clsNotaFiscalEletronicaBusca.StatusManifestacao.CienciaDaOperacao;
                                break;
                            case NotaFiscalBusca.clsNotaFiscalEletronicaBusca.ManifestacaoDestinatario.ConfirmacaoDaOperacao:
                                objNotaFiscalEBusca.StatusDaManifestacao = NotaFiscalBusca.clsNotaFiscalEletronicaBusca.StatusManifestacao.OperacaoConfirmada;
                                objNotaFiscalEBusca.ManifestacaoConclusiva = true;
                                break;
                            case NotaFiscalBusca.clsNotaFiscalEletronicaBusca.ManifestacaoDestinatario.DesconhecimentoDaOperacao:
                                objNotaFiscalEBusca.StatusDaManifestacao = NotaFiscalBusca.clsNotaFiscalEletronicaBusca.StatusManifestacao.OperacaoDesconhecida;
                                objNotaFiscalEBusca.ManifestacaoConclusiva = true;
                                break;
                            case NotaFiscalBusca.clsNotaFiscalEletronicaBusca.ManifestacaoDestinatario.OperacaoNaoRealizada:
                                objNotaFiscalEBusca.StatusDaManifestacao = NotaFiscalBusca.clsNotaFiscalEletronicaBusca.StatusManifestacao.OperacaoNegada;
                                objNotaFiscalEBusca.ManifestacaoConclusiva = true;
                                break;
                        }

                        // Saves the updated row; returnBool becomes true only after this save
                        // completes without an exception.
                        objNotaFiscalEBusca.Alterar(-1);
                        returnBool = true;
                    }
                    else
                    {
                        cLog.RegistroLogServico("<CHAVE_LOG_SERVICO>", Convert.ToInt32(page.Session["v_admin_empresa_codigo"]), "Carga NF", 2, DateTime.Now, "(NF-e) Falha na realização de: " + explicacaoEventType, string.Empty, string.Empty, "Falha: " + GetDescricaoStatus(Int32.Parse(result)), "Chave de acesso: " + chaveNFeRes);
                        returnBool = false;
                    }

                    // Runs for both success and rejection; a non-numeric result makes Int32.Parse
                    // throw into the catch below, which logs the message and returns false with
                    // retornoMensagem still empty.
                    retornoMensagem = GetDescricaoStatus(Int32.Parse(result));
                }
                catch (Exception Err)
                {
                    cLog.RegistroLogServico("<CHAVE_LOG_SERVICO>", Convert.ToInt32(page.Session["v_admin_empresa_codigo"]), "Carga NF", 2, DateTime.Now, "(NF-e) Falha na realização de: " + explicacaoEventType, string.Empty, string.Empty, "Falha: " + Err.Message, "Chave de acesso: " + chaveNFeRes);
                    returnBool = false;
                }
            }
            else
            {
                cLog.RegistroLogServico("<CHAVE_LOG_SERVICO>", Convert.ToInt32(page.Session["v_admin_empresa_codigo"]), "Carga NF", 2, DateTime.Now, "(NF-e) Falha na assinatura para realização de: " + explicacaoEventType, string.Empty, string.Empty, "", "Chave de acesso: " + chaveNFeRes);
                returnBool = false;
            }

            return returnBool;
        }

        /// <summary>
        /// Web Service Method that will send the XML to SEFAZ and receive the event status (135) or Error from SEFAZ
        /// </summary>
        /// <param name="codigoEmpresaAdmin"></param>
        /// <param name="xml_saida"></param>
        /// <returns></returns>
        public string EnviarLoteManifest(int codigoEmpresaAdmin, string xml_saida)
        {
            var page = new Page();
            var cLog = new lormero.Negocio.lormeRoLog.lormeRoIntegracaoSystax();
            var cConfigSistema = new clsConfiguracaoSistema();

            // The company's NF-e parameters are loaded before the general configuration;
            // VersaoCancNfe from it selects the XSD file used below.
            cConfigSistema.CarregarParametrosNFe(codigoEmpresaAdmin);
            cConfigSistema.Carregar();

            // The single event is put into a one-row table, so the loop below runs exactly once
            // and the method either returns from inside it or falls through to "0".
            var ds = new System.Data.DataSet();
            var dtb = new System.Data.DataTable();
            dtb.Columns.Add("ds_xml");

            System.Data.DataRow dr = dtb.NewRow();
            dr["ds_xml"] = xml_saida;
            dtb.Rows.Add(dr);
            ds.Tables.Add(dtb);

            var vNFeEmLote = new int();

            if (ds.Tables.Count > 0)
            {
                foreach (System.Data.DataRow dro in ds.Tables[0].Rows)
                {
                    StringBuilder sbTest = new StringBuilder();
                    sbTest.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                    sbTest.Append("<soap12:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\">");
                    sbTest.Append("<soap12:Body>");
                    sbTest.Append("<nfeDadosMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/NFeRecepcaoEvento4\">");
                    sbTest.Append("<envEvento xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"1.00\">");
                    // A new batch number is obtained from RetornaLote for each envelope built.
                    vNFeEmLote = RetornaLote(codigoEmpresaAdmin, -1); // idLote
                    // PadLeft's argument is the total width, so for batch 42 it is 15 - 2 = 13 and
                    // the result is "0000000000042".
                    string lote = vNFeEmLote.ToString().PadLeft(15 - vNFeEmLote.ToString().Length, '0');
                    sbTest.Append("<idLote>" + lote.ToString() + "</idLote>");
                    // The signed evento from WebServiceManifestoDestinatario is spliced in as raw
                    // text, so it must not carry an XML declaration of its own.
                    sbTest.Append(dro["ds_xml"].ToString());
                    sbTest.Append("</envEvento>");
                    sbTest.Append("</nfeDadosMsg>");
                    sbTest.Append("</soap12:Body>");
                    sbTest.Append("</soap12:Envelope>");

                    try
                    {
                        var xmlResult = new XmlDocument();
                        xmlResult.XmlResolver = null;
                        xmlResult.LoadXml(sbTest.ToString());
                        // The schema is registered for the portal namespace, under the
                        // xsdSemAssinatura folder, with a file name of "envConfRecebto_v" plus the
                        // configured version.
                        xmlResult.Schemas.Add("http://www.portalfiscal.inf.br/nfe", v_caminhoFisicaoNFe + @"xsdSemAssinatura\envConfRecebto_v" + cConfigSistema.VersaoCancNfe + ".xsd");
                        ValidationEventHandler eventHandler = new ValidationEventHandler(ValidationEventHandler);

                        // HasValidXML is cleared before validation and read after it, so
                        // validation messages reach it through ValidationEventHandler; any
                        // non-empty text aborts the send before the service is called.
                        HasValidXML = string.Empty;
                        xmlResult.Validate(eventHandler);

                        if (HasValidXML != string.Empty)
                        {
                            throw new Exception("Falha ao validar o XML de envio. validação XSD: " + HasValidXML);
                        }

                        var cConexao = new ConexaoNova.Conexao();
                        // The reply replaces the request in xmlResult; every read below is against
                        // the reply.
                        xmlResult.LoadXml(cConexao.RecepcaoEventoDestinatario(xmlResult).OuterXml);

                        var nsmResult = new XmlNamespaceManager(xmlResult.NameTable);
                        nsmResult.AddNamespace("soap", "http://www.w3.org/2003/05/soap-envelope");
                        nsmResult.AddNamespace("wsdl", "http://www.portalfiscal.inf.br/nfe/wsdl/NFeRecepcaoEvento4");
                        nsmResult.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");

                        XPathNavigator navegadorResult = xmlResult.CreateNavigator();
                        // Without a retEnvEvento under nfeRecepcaoEventoNFResult, nothing is read
                        // and the method ends by returning "0".
                        var contentNodeResult = navegadorResult.Select("//wsdl:nfeRecepcaoEventoNFResult/nfe:retEnvEvento", nsmResult);
                        if (contentNodeResult.MoveNext())
                        {
                            XPathNavigator Contents = contentNodeResult.Current;
                            // Each field is read with SelectSingleNode(...).Value, so a missing
                            // child throws and is rewrapped by the catch below.
                            string idLote = Contents.SelectSingleNode("nfe:idLote", nsmResult).Value;
                            string tpAmb = Contents.SelectSingleNode("nfe:tpAmb", nsmResult).Value;
                            string cStat = Contents.SelectSingleNode("nfe:cStat", nsmResult).Value;
                            string xMotivo = Contents.SelectSingleNode("nfe:xMotivo", nsmResult).Value;

                            // 128 is the batch-level code ("Lote de evento processado" in
                            // GetDescricaoStatus); it is only logged, and the value returned is
                            // the per-event cStat.
                            if (cStat == "128")
                            {
                                cLog.RegistroLogServico("<CHAVE_LOG_SERVICO>", Convert.ToInt32(page.Session["v_admin_empresa_codigo"]), "Carga NF", 0, DateTime.Now, "(NF-e) Lote registrado", string.Empty, xMotivo, string.Empty, "N° Lote: " + idLote);
                            }

                            var retEventoResult = Contents.Select("nfe:retEvento/nfe:infEvento", nsmResult);
                            if (retEventoResult.MoveNext())
                            {
                                XPathNavigator ContentsEvento = retEventoResult.Current;
                                string chEvento = ContentsEvento.SelectSingleNode("nfe:chNFe", nsmResult).Value;
                                string tpEvento = ContentsEvento.SelectSingleNode("nfe:tpEvento", nsmResult).Value;
                                string xEvento = ContentsEvento.SelectSingleNode("nfe:xEvento", nsmResult).Value;
                                string eventocStat = ContentsEvento.SelectSingleNode("nfe:cStat", nsmResult).Value;

                                // The first retEvento's cStat is returned, e.g. "135" when the
                                // event was registered and linked to the NF-e.
                                return eventocStat;
                            }
                        }
                    }
                    catch (Exception Err)
                    {
                        // Every failure inside the try, XSD errors included, becomes a new
                        // Exception whose message starts with "Falha enviando lote de Evento:",
                        // keeping only the original message text.
                        throw new Exception("Falha enviando lote de Evento: " + Err.Message);
                    }
                }
            }

            return "0";
        }

        /// <summary>
        /// Recebe o código de retorno do WS e devolve uma string explicativa
        /// </summary>
        /// <param name="codigoStatus"></param>
        /// <returns></returns>
        public static string GetDescricaoStatus(int codigoStatus)
        {


            // Maps event status codes to Portuguese text; 0 matches the "0" that
            // EnviarLoteManifest returns when no event result came back, and any code not listed
            // falls back to "Código de status desconhecido".
            switch (codigoStatus)
            {
                case 0: return "Erro na chamada para Operação especificada.";
                case 128: return "Lote de evento processado";
                case 135: return "Evento registrado e vinculado à NF-e";
                case 136: return "Evento registrado, mas não vinculado à NF-e";
                case 236: return "Rejeição: Chave de Acesso com dígito verificador inválido";
                case 250: return "Rejeição: UF diverge da UF autorizadora";
                case 252: return "Rejeição: Ambiente informado diverge do Ambiente de recebimento";
                case 489: return "Rejeição: CNPJ informado inválido (DV ou zeros)";
                case 490: return "Rejeição: CPF informado inválido (DV ou zeros)";
                case 496: return "Rejeição: A chave de acesso da NF-e informada no evento está com código de tpEmis inválido.";
                case 572: return "Rejeição: Erro Atributo ID do evento não corresponde a concatenação dos campos ('ID' + tpEvento + chNFe + nSeqEvento)";
                case 573: return "Rejeição: Duplicidade de Evento";
                case 575: return "Rejeição: O autor do evento diverge do destinatário da NF-e";
                case 577: return "Rejeição: A data do evento não pode ser menor que a data de emissão da NF-e";
                case 578: return "Rejeição: A data do evento não pode ser maior que a data do processamento";
                case 579: return "Rejeição: A data do evento não pode ser menor que a data de autorização para NF-e não emitida em contingência";
                case 594: return "Rejeição: O número de sequência do evento informado é maior que o permitido";
                case 595: return "Rejeição: Obrigatória a informação da justificativa do evento.";
                case 596: return "Rejeição: Evento apresentado fora do prazo";
                case 614: return "Rejeição: Chave de Acesso inválida (Código UF inválido)";
                case 615: return "Rejeição: Chave de Acesso inválida (Ano < 06 ou Ano maior que Ano corrente)";
                case 616: return "Rejeição: Chave de Acesso inválida (Mês < 1 ou Mês > 12)";
                case 617: return "Rejeição: Chave de Acesso inválida (CNPJ/CPF zerado ou dígito inválido)";
                case 618: return "Rejeição: Chave de Acesso inválida (modelo diferente de 55/65)";
                case 619: return "Rejeição: Chave de Acesso inválida (número NF = 0)";
                case 650: return "Rejeição: Evento de 'Ciência da Emissão' para NF-e Cancelada ou Denegada";
                case 651: return "Rejeição: Evento de 'Desconhecimento da Operação' para NF-e Cancelada ou Denegada";
                case 655: return "Rejeição: Evento de Ciência da Emissão informado após a manifestação final do destinatário";
                case 658: return "Rejeição: UF do destinatário da Chave de Acesso diverge da UF autorizadora";
                default: return "Código de status desconhecido";
            }
        }
        #endregion

    }
}
