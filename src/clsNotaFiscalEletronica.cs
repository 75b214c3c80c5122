/*
 * Downloads the NF-e and CT-e documents that the SEFAZ national distribution service holds for the
 * company and stores the ones the system does not already have. SearchNFeSefaz first reprocesses
 * the NSUs that clsNSU reports as gaps, one by one through RequestSearchNFeNSU. It then continues
 * from the configured last NSU through RequestSearchNFeUltimoNSU. SearchCTeSefaz makes only the
 * last-NSU request, through RequestSearchCTeUltimoNSU. Every request goes through
 * sendRequestSearchAll, and each docZip in a reply is unpacked by DescompactarRetorno, checked
 * against stored keys with Carregar and saved with GravarXmlCompleto. The class keeps no state
 * between calls, so each method loads its own system configuration, and failures are written to
 * the service log rather than thrown, except where noted.
 */
using System;
using System.Data;
using System.Net.Security;
using System.Globalization;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Claims;
using System.Xml;
using System.IO.Compression;
using System.Text.RegularExpressions;
using MySql.Data;
using MySql.Data.MySqlClient;
using lormero.Negocio.Interfaces;
using lormero.Negocio.NotaFiscalBusca;
using lormero.Negocio.lormeRoLog;
using System.Xml.XPath;

using lormero.AcessoDados;


namespace lormero.Negocio
{
    /// <summary>
    /// Classe de Negócio da pasta de Integração com SEFAZ para recebimento de Notas Fiscais Eletrônicas.
    /// </summary>
    public partial class clsNotaFiscalEletronica : clsBase, IclsNotaFiscalEletronica
    {
        /// <summary>
        /// Passed as the first argument of every RegistroLogServico call in this class, so all log
        /// entries written here carry the same key.
        /// </summary>
        private const string ChaveRegistroLogServico = "<LOG_SERVICE_KEY>";

        /// <summary>
        /// Após solicitar a lista de notas, o SEFAZ retornará um XML com as mesmas
        /// Este método descompactará esse XML e utilizará o método Gravar para salvar cada
        /// Nota Fiscal Eletrônica que foi localizada nesse procedimento
        /// </summary>
        /// <param name="numeroNsu">Cada NFe possui seu número único que pode ser utilizado para localizá-la nos servidores da Sefaz</param>
        public void RequestSearchNFeNSU(string numeroNsu)
        {
            // Asks for the documents under one NSU. For each docZip returned, it cuts the
            // 44-character access key out of the unpacked text and skips keys that are already
            // stored. Otherwise it asks again by that key and stores the full XML from that second
            // reply.
            lormeRoIntegracaoSystax v_log = new lormeRoIntegracaoSystax();
            // Every log call reads the company code from this page's Session under
            // "v_admin_empresa_codigo" through Convert.ToInt32, which gives 0 for a null entry.
            System.Web.UI.Page v_page = new System.Web.UI.Page();
            clsConfiguracaoSistema v_configuracaoSistema = new clsConfiguracaoSistema();
            // This is loaded here so that the NSU-reset branch below can change NumeroUltimoNSU
            // and save it with Gravar.
            v_configuracaoSistema.Carregar();
            // sendRequestSearchAll throws unless cStat is 138, so a failed first request leaves
            // this method before the loop and the exception reaches the caller.
            XmlDocument dadosRetornoSefaz = sendRequestSearchAllNFe(TypeSearchSefaz.NSU, numeroNsu);
            XmlNodeList xmlDocZipList = dadosRetornoSefaz.GetElementsByTagName("docZip");
            foreach (XmlNode xmlDocZip in xmlDocZipList)
            {
                string nfe = DescompactarRetorno(xmlDocZip.InnerText);
                // "<chNFe" plus the closing ">" is seven characters, so i lands on the first key
                // character. For example, if "<chNFe>" starts at index 120, then i is 127, f is
                // 171, and Substring(127, 44) returns the key.
                int i = nfe.IndexOf("<chNFe") + 7;
                int f = i + 44;
                string chaveNFe = nfe.Substring(i, f - i);

                try
                {
                    // A normal return from Carregar is taken to mean the key is already stored, so
                    // the document is logged and skipped. Any exception from Carregar falls into
                    // the empty catch, and the download goes on.
                    Carregar(chaveNFe); //Localiza a chave da nota no sistema.
                    v_log.RegistroLogServico(ChaveRegistroLogServico, Convert.ToInt32(v_page.Session["v_admin_empresa_codigo"]), "Carga NF", 0, DateTime.Now, "(NF-e) Requisição na busca pela Chave da NF.", "", "", "NFe Localizada já se encontra no sistema - tb_nota_fiscal_eletronica", "Chave de NFe: " + chaveNFe);

                    continue;
                }
                catch
                {

                }

                // Keeps digits only, so any non-digit character caught by the fixed-width cut is
                // dropped before the key is sent in the second request and written to the log.
                chaveNFe = Regex.Replace(chaveNFe, @"[^\d]", "");

                try
                {
                    // This second request asks by access key. GravarXmlCompleto(XmlDocument) then
                    // unpacks only the first docZip of that reply.
                    XmlDocument xmlNFe = sendRequestSearchAllNFe(TypeSearchSefaz.ChaveNFE, chaveNFe);
                    GravarXmlCompleto(xmlNFe);
                }
                catch (Exception ex)
                {
                    // The branches below match the xMotivo text that sendRequestSearchAll puts in
                    // the exception message, so changing the wording on either side breaks them.
                    // "Consumo Indevido" is rethrown and ends this method. The two "not found"
                    // messages are logged with level 1, any other error with level 2, and the loop
                    // then moves on to the next docZip.
                    if (ex.Message.Contains("superior ao maior NSU do Ambiente Nacional"))
                    {
                        // Sets the saved last NSU to fifteen zeros, the padded form of 0, saves
                        // the configuration and stops processing the remaining docZips.
                        v_configuracaoSistema.NumeroUltimoNSU = "000000000000000";
                        v_configuracaoSistema.Gravar(-1);
                        break;
                    }
                    else if (ex.Message == "Rejeição: Consumo Indevido")
                        throw new Exception(ex.Message);
                    else if ((ex.Message.Contains("Nenhum documento localizado")) || (ex.Message.Contains("não está mais disponível para download")))
                        v_log.RegistroLogServico(ChaveRegistroLogServico, Convert.ToInt32(v_page.Session["v_admin_empresa_codigo"]), "Carga NF", 1, DateTime.Now, "(NF-e) " + ex.Message, "", "", "", "Chave de acesso: " + chaveNFe);
                    else v_log.RegistroLogServico(ChaveRegistroLogServico, Convert.ToInt32(v_page.Session["v_admin_empresa_codigo"]), "Carga NF", 2, DateTime.Now, "(NF-e) " + ex.Message, "", "", "", "Chave de acesso: " + chaveNFe);
                }
            }
        }

        /// <summary>
        /// Reads a summary NF-e with namespace-qualified "//" searches, so each field takes the
        /// first matching element anywhere in the XML and stays an empty string when the element is
        /// absent. The result is saved as a record pending manifestation that does not hold the
        /// full XML.
        /// </summary>
        private void PreencheObjBuscaResumido(string conteudoResumido)
        {
            clsNotaFiscalEletronicaBusca v_notaFiscalEletronicaBusca = new clsNotaFiscalEletronicaBusca();
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode v_xmlNode;
            string cnpj = string.Empty;
            string chaveAcesso = string.Empty;
            string dataEmissao = string.Empty;
            string emitente = string.Empty;
            string ie = string.Empty;
            string valor = string.Empty;
            string protocolo = string.Empty;
            string tpNF = string.Empty;
            string cSitNFe = string.Empty;

            xmlDoc.LoadXml(conteudoResumido);
            XmlNamespaceManager v_xmlnsmanager = new XmlNamespaceManager(xmlDoc.NameTable);
            v_xmlnsmanager.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");


            v_xmlNode = xmlDoc.SelectSingleNode("//nfe:CNPJ", v_xmlnsmanager);
            if (v_xmlNode != null)
            {
                cnpj = v_xmlNode.InnerText;
            }

            v_xmlNode = xmlDoc.SelectSingleNode("//nfe:chNFe", v_xmlnsmanager);
            if (v_xmlNode != null)
            {
                chaveAcesso = v_xmlNode.InnerText;
            }

            v_xmlNode = xmlDoc.SelectSingleNode("//nfe:dhEmi", v_xmlnsmanager);
            if (v_xmlNode != null)
            {
                dataEmissao = v_xmlNode.InnerText;
            }

            v_xmlNode = xmlDoc.SelectSingleNode("//nfe:xNome", v_xmlnsmanager);
            if (v_xmlNode != null)
            {
                emitente = v_xmlNode.InnerText;
            }

            v_xmlNode = xmlDoc.SelectSingleNode("//nfe:IE", v_xmlnsmanager);
            if (v_xmlNode != null)
            {
                ie = v_xmlNode.InnerText;
            }

            v_xmlNode = xmlDoc.SelectSingleNode("//nfe:vNF", v_xmlnsmanager);
            if (v_xmlNode != null)
            {
                valor = v_xmlNode.InnerText;
            }

            v_xmlNode = xmlDoc.SelectSingleNode("//nfe:nProt", v_xmlnsmanager);
            if (v_xmlNode != null)
            {
                protocolo = v_xmlNode.InnerText;
            }

            v_xmlNode = xmlDoc.SelectSingleNode("//nfe:tpNF", v_xmlnsmanager);
            if (v_xmlNode != null)
            {
                tpNF = v_xmlNode.InnerText;
            }

            v_xmlNode = xmlDoc.SelectSingleNode("//nfe:cSitNFe", v_xmlnsmanager);
            if (v_xmlNode != null)
            {
                cSitNFe = v_xmlNode.InnerText;
            }

            // DateTime.Parse and decimal.Parse throw FormatException on an empty string. A summary
            // without dhEmi or vNF therefore fails here before Inserir, and nothing is saved.
            v_notaFiscalEletronicaBusca.StatusDaManifestacao = clsNotaFiscalEletronicaBusca.StatusManifestacao.NF_Pendente_Manifestacao;
            v_notaFiscalEletronicaBusca.CNPJ = cnpj;
            v_notaFiscalEletronicaBusca.Chave = chaveAcesso;
            v_notaFiscalEletronicaBusca.DataEmissao = DateTime.Parse(dataEmissao);
            // Both dates come from dhEmi. If dhEmi carries a UTC offset, DateTime.Parse converts
            // it to the server's local time.
            v_notaFiscalEletronicaBusca.DataAutorizacao = DateTime.Parse(dataEmissao);
            v_notaFiscalEletronicaBusca.Emitente = emitente;
            v_notaFiscalEletronicaBusca.IEEmitente = ie;
            // The invariant culture reads "1234.56" with the dot as the decimal separator, as the
            // XML writes it, whatever the server's regional settings are.
            v_notaFiscalEletronicaBusca.ValorTotal = decimal.Parse(valor, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
            v_notaFiscalEletronicaBusca.Protocolo = protocolo;
            v_notaFiscalEletronicaBusca.TipoXml = clsNotaFiscalEletronicaBusca.Tipo.NFe;
            v_notaFiscalEletronicaBusca.XmlCompleto = false;

            // The summary text is passed to Inserir together with the filled object.
            v_notaFiscalEletronicaBusca.Inserir(conteudoResumido);

        }

        /// <summary>
        /// Reads a full CT-e: the key from the infCte Id, the series, number, issuer CNPJ, name and
        /// state, the service total and the issue date. It saves them as a complete-XML record with
        /// no manifestation status.
        /// </summary>
        private void PreencheObjBuscaCte(string xmlString)
        {
            clsNotaFiscalEletronicaBusca v_notaFiscalEletronicaBusca = new clsNotaFiscalEletronicaBusca();

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlString);

            XPathNavigator document = xmlDoc.CreateNavigator();

            XmlNamespaceManager ns = new XmlNamespaceManager(document.NameTable);

            // Both prefixes are bound to the CT-e namespace. Every expression below uses only
            // "cte".
            ns.AddNamespace("cte", "http://www.portalfiscal.inf.br/cte");
            ns.AddNamespace("cteProc", "http://www.portalfiscal.inf.br/cte");

            // Item(0) is null when the XML has no CTe element, so reading OuterXml then throws
            // NullReferenceException and nothing is saved.
            string nfe = xmlDoc.SelectNodes("//cte:CTe", ns).Item(0).OuterXml;
            string nfeProt = string.Empty;
            if (xmlDoc.SelectNodes("//cte:protCTe", ns).Count > 0)
            {
                nfeProt = xmlDoc.SelectNodes("//cte:protCTe", ns).Item(0).OuterXml;
            }

            //Pega o Id no atributo da tag infCte
            var infCteAttrValue = "";
            XPathNodeIterator nodes1 = document.Select("//cte:CTe/cte:infCte", ns);
            nodes1.MoveNext();
            // The Id attribute is "CTe" followed by the key, so Substring(3) keeps only the 44 key
            // digits. An Id shorter than three characters throws ArgumentOutOfRangeException.
            infCteAttrValue = nodes1.Current.GetAttribute("Id", "").Substring(3);

            //Pega o CNPJ da Tag CTe/infCte/emit/CNPJ
            string cnpj = "";
            // Each field below follows the same steps: select the path, move to the first match
            // with MoveNext, then take its text through Current.Value.
            XPathNodeIterator nodes2 = document.Select("//cte:CTe/cte:infCte/cte:emit/cte:CNPJ", ns);
            nodes2.MoveNext();
            cnpj = nodes2.Current.Value;
            //Pega a tag cte:CTe/cte:infCte/cte:ide/cte:serie
            string serie = "";
            XPathNodeIterator nodes3 = document.Select("//cte:CTe/cte:infCte/cte:ide/cte:serie", ns);
            nodes3.MoveNext();
            serie = nodes3.Current.Value;
            //Pega a tag cte:CTe/cte:infCte/cte:ide/cte:nCT
            string nCT = "";
            XPathNodeIterator nodes4 = document.Select("//cte:CTe/cte:infCte/cte:ide/cte:nCT", ns);
            nodes4.MoveNext();
            nCT = nodes4.Current.Value;
            //Pega a tag cte:CTe/cte:infCte/cte:emit/cte:xNome
            string xNomeEmit = "";
            XPathNodeIterator nodes5 = document.Select("//cte:CTe/cte:infCte/cte:emit/cte:xNome", ns);
            nodes5.MoveNext();
            xNomeEmit = nodes5.Current.Value;
            //Pega a tag cte:CTe/cte:infCte/cte:emit/cte:enderEmit/cte:UF
            string uf = "";
            XPathNodeIterator nodes6 = document.Select("//cte:CTe/cte:infCte/cte:emit/cte:enderEmit/cte:UF", ns);
            nodes6.MoveNext();
            uf = nodes6.Current.Value;
            //Pega a tag cte:CTe/cte:infCte/cte:vPrest/cte:vTPrest
            string vTPrest = "";
            XPathNodeIterator nodes7 = document.Select("//cte:CTe/cte:infCte/cte:vPrest/cte:vTPrest", ns);
            nodes7.MoveNext();
            vTPrest = nodes7.Current.Value;
            //Pega a tag cte:CTe/cte:infCte/cte:ide/cte:dhEmi
            string dhEmi = "";
            XPathNodeIterator nodes8 = document.Select("//cte:CTe/cte:infCte/cte:ide/cte:dhEmi", ns);
            nodes8.MoveNext();
            dhEmi = nodes8.Current.Value;

            v_notaFiscalEletronicaBusca.TipoXml = clsNotaFiscalEletronicaBusca.Tipo.CTE;
            v_notaFiscalEletronicaBusca.StatusDaManifestacao = clsNotaFiscalEletronicaBusca.StatusManifestacao.Nulo;
            v_notaFiscalEletronicaBusca.Chave = infCteAttrValue;
            // int.Parse throws FormatException when the series or number text is not a plain
            // integer, and then the record is not inserted.
            v_notaFiscalEletronicaBusca.Serie = int.Parse(serie);
            v_notaFiscalEletronicaBusca.NumeroNotaFiscal = int.Parse(nCT);
            v_notaFiscalEletronicaBusca.CNPJ = cnpj;
            // As in the NF-e paths, both dates come from the issue date. An offset in dhEmi is
            // converted to local time.
            v_notaFiscalEletronicaBusca.DataEmissao = DateTime.Parse(dhEmi);
            v_notaFiscalEletronicaBusca.DataAutorizacao = DateTime.Parse(dhEmi);
            v_notaFiscalEletronicaBusca.Emitente = xNomeEmit;
            v_notaFiscalEletronicaBusca.UfOrigem = uf;
            // Like the NF-e paths, this Parse uses the invariant culture, so "150.00" is read as
            // one hundred fifty whatever the server's regional settings are.
            v_notaFiscalEletronicaBusca.ValorTotal = decimal.Parse(vTPrest, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
            // Marked true because this path receives the whole CT-e rather than a summary.
            v_notaFiscalEletronicaBusca.XmlCompleto = true;


            v_notaFiscalEletronicaBusca.Inserir(xmlString);
        }


        /// <summary>
        /// Reads a full NF-e the same way as the CT-e reader: the key, the optional protocol, the
        /// issuer CNPJ, IE, name and state, the series, the number, the products total and the
        /// issue date. It saves them as a complete-XML record with no manifestation status.
        /// </summary>
        private void PreencheObjBusca(string xmlString)
        {
            clsNotaFiscalEletronicaBusca v_notaFiscalEletronicaBusca = new clsNotaFiscalEletronicaBusca();

            XmlDocument xmlDoc = new XmlDocument();

            xmlDoc.LoadXml(xmlString);

            XPathNavigator document = xmlDoc.CreateNavigator();

            XmlNamespaceManager ns = new XmlNamespaceManager(document.NameTable);
            ns.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");
            ns.AddNamespace("cteProc", "http://www.portalfiscal.inf.br/cte");

            // Throws NullReferenceException when no NFe element is present, because Item(0) is
            // then null.
            string nfe = xmlDoc.SelectNodes("//nfe:NFe", ns).Item(0).OuterXml;
            string nfeProt = string.Empty;
            if (xmlDoc.SelectNodes("//nfe:protNFe", ns).Count > 0)
            {
                nfeProt = xmlDoc.SelectNodes("//nfe:protNFe", ns).Item(0).OuterXml;
            }

            //Pega o Id no atributo da tag infNFe
            var infNFeAttrValue = "";
            XPathNodeIterator nodes1 = document.Select("//nfe:NFe/nfe:infNFe", ns);
            nodes1.MoveNext();
            // Drops the first three characters of the Id, the prefix in front of the access key,
            // leaving the 44 key digits.
            infNFeAttrValue = nodes1.Current.GetAttribute("Id", "").Substring(3);

            // The protocol is optional. A document without nProt gets an empty Protocolo instead
            // of failing, unlike the fields read through the iterators below.
            XmlNode node = xmlDoc.SelectSingleNode("//nfe:nProt", ns);
            string protocolo = node != null ? node.InnerText : string.Empty;


            //Pega o CNPJ da Tag NFe/infNFe/emit/CNPJ
            string cnpj = "";
            XPathNodeIterator nodes2 = document.Select("//nfe:NFe/nfe:infNFe/nfe:emit/nfe:CNPJ", ns);
            nodes2.MoveNext();
            cnpj = nodes2.Current.Value;
            //Pega a tag NFe/infNFe/emit/IE
            string ie = "";
            XPathNodeIterator nodes3 = document.Select("//nfe:NFe/nfe:infNFe/nfe:emit/nfe:IE", ns);
            nodes3.MoveNext();
            ie = nodes3.Current.Value;
            //Pega a tag NFe/infNFe/ide/serie
            string serie = "";
            XPathNodeIterator nodes4 = document.Select("//nfe:NFe/nfe:infNFe/nfe:ide/nfe:serie", ns);
            nodes4.MoveNext();
            serie = nodes4.Current.Value;
            //Pega a tag NFe/infNFe/ide/nNF
            string num = "";
            XPathNodeIterator nodes5 = document.Select("//nfe:NFe/nfe:infNFe/nfe:ide/nfe:nNF", ns);
            nodes5.MoveNext();
            num = nodes5.Current.Value;
            //Pega a tag NFe/infNFe/emit/xNome
            string xNomeEmit = "";
            XPathNodeIterator nodes6 = document.Select("//nfe:NFe/nfe:infNFe/nfe:emit/nfe:xNome", ns);
            nodes6.MoveNext();
            xNomeEmit = nodes6.Current.Value;
            //Pega a tag NFe/infNFe/emit/enderEmit/UF
            string uf = "";
            XPathNodeIterator nodes7 = document.Select("//nfe:NFe/nfe:infNFe/nfe:emit/nfe:enderEmit/nfe:UF", ns);
            nodes7.MoveNext();
            uf = nodes7.Current.Value;
            //Pega a tag NFe/infNFe/total/ICMSTot/vProd
            string vNF = "";
            XPathNodeIterator nodes8 = document.Select("//nfe:NFe/nfe:infNFe/nfe:total/nfe:ICMSTot/nfe:vProd", ns);
            nodes8.MoveNext();
            vNF = nodes8.Current.Value;
            //Pega a tag NFe/infNFe/ide/dhEmi
            string dhEmi = "";
            XPathNodeIterator nodes9 = document.Select("//nfe:NFe/nfe:infNFe/nfe:ide/nfe:dhEmi", ns);
            nodes9.MoveNext();
            dhEmi = nodes9.Current.Value;

            v_notaFiscalEletronicaBusca.TipoXml = clsNotaFiscalEletronicaBusca.Tipo.NFe;
            v_notaFiscalEletronicaBusca.StatusDaManifestacao = clsNotaFiscalEletronicaBusca.StatusManifestacao.Nulo;
            v_notaFiscalEletronicaBusca.Chave = infNFeAttrValue;
            // Series and number must be integer text, or int.Parse throws FormatException before
            // Inserir.
            v_notaFiscalEletronicaBusca.Serie = int.Parse(serie);
            v_notaFiscalEletronicaBusca.NumeroNotaFiscal = int.Parse(num);
            v_notaFiscalEletronicaBusca.IEEmitente = ie;
            v_notaFiscalEletronicaBusca.CNPJ = cnpj;
            v_notaFiscalEletronicaBusca.TipoXml = clsNotaFiscalEletronicaBusca.Tipo.NFe;
            v_notaFiscalEletronicaBusca.DataEmissao = DateTime.Parse(dhEmi);
            v_notaFiscalEletronicaBusca.DataAutorizacao = DateTime.Parse(dhEmi);
            v_notaFiscalEletronicaBusca.Emitente = xNomeEmit;
            v_notaFiscalEletronicaBusca.UfOrigem = uf;
            v_notaFiscalEletronicaBusca.Protocolo = protocolo;
            // ValorTotal is filled from ICMSTot/vProd, the products total, read with the invariant
            // culture.
            v_notaFiscalEletronicaBusca.ValorTotal = decimal.Parse(vNF, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
            v_notaFiscalEletronicaBusca.XmlCompleto = true;

            // The full XML text is stored together with the object.
            v_notaFiscalEletronicaBusca.Inserir(xmlString);
        }

        /// <summary>
        /// Retorna todos os CTes emitidos contra o CNPJ da empresa.
        /// </summary>
        /// <param name="ultimoNsu"></param>
        /// <param name="atualizaNSU"></param>
        public void RequestSearchCTeUltimoNSU(string ultimoNsu, bool atualizaNSU)
        {
            // Asks for the CT-e documents after the given last NSU. For each docZip it skips
            // events and keys that are already stored, and it saves the other documents straight
            // from the unpacked text without a second request.
            lormeRoIntegracaoSystax v_log = new lormeRoIntegracaoSystax();
            System.Web.UI.Page v_page = new System.Web.UI.Page();
            clsConfiguracaoSistema v_configuracaoSistema = new clsConfiguracaoSistema();
            v_configuracaoSistema.Carregar();

            // A failed request throws here, before any docZip is handled. SearchCTeSefaz catches
            // it and logs it.
            XmlDocument dadosRetornoSefaz = sendRequestSearchAllCTe(TypeSearchSefaz.UltimoNSU, ultimoNsu);
            XmlNodeList xmlDocZipList = dadosRetornoSefaz.GetElementsByTagName("docZip");
            string nsu = string.Empty;
            // One XmlDocument is reused for every docZip. LoadXml replaces its whole content each
            // time, and the namespace manager is rebuilt from its name table.
            XmlDocument doc = new XmlDocument();
            foreach (XmlNode xmlDocZip in xmlDocZipList)
            {
                string cteDescompactado = DescompactarRetorno(xmlDocZip.InnerText);
                doc.LoadXml(cteDescompactado);
                XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                // The prefix "nfe" is bound here to the CT-e namespace, so the two event checks
                // below look for CT-e event elements.
                ns.AddNamespace("nfe", "http://www.portalfiscal.inf.br/cte");
                // A docZip with infEvento/tpEvento is a full event, and one with
                // resEvento/tpEvento is an event summary. Both kinds are logged with their NSU and
                // skipped.
                XmlNode xmlNodeCheck = doc.SelectSingleNode("//nfe:infEvento/nfe:tpEvento", ns);
                // Read before the checks so that each log entry can show the NSU. A docZip without
                // an NSU attribute makes Attributes["NSU"] null, and reading Value then throws.
                nsu = xmlDocZip.Attributes["NSU"].Value;

                if (xmlNodeCheck != null)
                {
                    //Grava Log
                    v_log.RegistroLogServico(ChaveRegistroLogServico, Convert.ToInt32(v_page.Session["v_admin_empresa_codigo"]), "Carga NF", 0, DateTime.Now, "(CT-e) Verificação de informaçõs com base no NSU.", "", "", "Este NSU controla o retorno de um tipo de Evento.", "NSU: " + nsu);
                    continue;
                }
                else
                {
                    xmlNodeCheck = doc.SelectSingleNode("//nfe:resEvento/nfe:tpEvento", ns);
                    if (xmlNodeCheck != null)
                    {
                        //Grava Log
                        v_log.RegistroLogServico(ChaveRegistroLogServico, Convert.ToInt32(v_page.Session["v_admin_empresa_codigo"]), "Carga NF", 0, DateTime.Now, "(CT-e) Verificação de informaçõs com base no NSU.", "", "", "Este NSU controla o retorno de um tipo de Evento.", "NSU: " + nsu);
                        continue;
                    }
                    else
                    {
                        // "Id=\"CTe" is seven characters, so i points at the first key character
                        // and Substring(i, 44) takes the key. For example, if the match starts at
                        // index 200, the key is characters 207 to 250.
                        int i = cteDescompactado.IndexOf("Id=\"CTe") + 7;
                        int f = 44;
                        string chaveCTe = cteDescompactado.Substring(i, f);

                        try
                        {
                            // As in the NF-e paths, a normal return means the key is already
                            // stored, and an exception means it should be saved.
                            Carregar(chaveCTe); //Localiza a chave da nota no sistema.
                            v_log.RegistroLogServico(ChaveRegistroLogServico, Convert.ToInt32(v_page.Session["v_admin_empresa_codigo"]), "Carga NF", 0, DateTime.Now, "(CT-e) Verificação de informaçõs com base no NSU.", "", "", "NSU: " + nsu + " - NFe Localizada já se encontra no sistema - tb_nota_fiscal_eletronica", "Chave de NFe: " + chaveCTe);

                            continue;
                        }
                        catch
                        {

                        }

                        // Digits only. This cleaned key appears only in the log entries below.
                        chaveCTe = Regex.Replace(chaveCTe, @"[^\d]", "");
                        try
                        {
                            // Saves from the text already unpacked from this docZip, so no request
                            // by access key is made for CT-e.
                            GravarXmlCompleto(cteDescompactado);
                        }
                        catch (Exception ex)
                        {
                            // Every failure is logged first. After that, the NSU-limit message
                            // resets the saved CT-e NSU and stops the loop, "Consumo Indevido"
                            // stops the loop without rethrowing, and any other error moves on to
                            // the next docZip.
                            if ((ex.Message.Contains("Nenhum documento localizado")) || (ex.Message.Contains("não está mais disponível para download")))
                                v_log.RegistroLogServico(ChaveRegistroLogServico, Convert.ToInt32(v_page.Session["v_admin_empresa_codigo"]), "Carga NF", 1, DateTime.Now, "(CT-e) " + ex.Message, "", "", "", "Chave de acesso: " + chaveCTe);
                            else v_log.RegistroLogServico(ChaveRegistroLogServico, Convert.ToInt32(v_page.Session["v_admin_empresa_codigo"]), "Carga NF", 2, DateTime.Now, "(CT-e) " + ex.Message, "", "", "", "Chave de acesso: " + chaveCTe);
                            if (ex.Message.Contains("superior ao maior NSU do Ambiente Nacional"))
                            {
                                // Resets CTeNumeroUltimoNSU, the CT-e counterpart of
                                // NumeroUltimoNSU, to fifteen zeros and saves it.
                                v_configuracaoSistema.CTeNumeroUltimoNSU = "000000000000000";
                                v_configuracaoSistema.Gravar(-1);
                                break;
                            }
                            else if (ex.Message == "Rejeição: Consumo Indevido")
                            {
                                break;
                            }
                        }
                    }
                }
            }


        }


        /// <summary>
        /// Após solicitar a lista de notas, o SEFAZ retornará um XML com as mesmas
        /// Este método descompactará esse XML e utilizará o método Gravar para salvar cada
        /// Nota Fiscal Eletrônica que foi localizada nesse procedimento
        /// </summary>
        /// <param name="ultimoNsu"></param>
        /// <param name="atualizaNSU"></param>
        public void RequestSearchNFeUltimoNSU(string ultimoNsu, bool atualizaNSU)
        {
            // Follows the same flow as the CT-e method but for NF-e. It also records each NSU it
            // receives through clsNSU.InstanciaEInsere before deciding whether the docZip is an
            // event or a document.
            lormeRoIntegracaoSystax v_log = new lormeRoIntegracaoSystax();
            System.Web.UI.Page v_page = new System.Web.UI.Page();
            clsConfiguracaoSistema v_configuracaoSistema = new clsConfiguracaoSistema();
            v_configuracaoSistema.Carregar();

            XmlDocument dadosRetornoSefaz = sendRequestSearchAllNFe(TypeSearchSefaz.UltimoNSU, ultimoNsu);
            XmlNodeList xmlDocZipList = dadosRetornoSefaz.GetElementsByTagName("docZip");
            string nsu = string.Empty;
            XmlDocument doc = new XmlDocument();
            foreach (XmlNode xmlDocZip in xmlDocZipList)
            {
                string nfe = DescompactarRetorno(xmlDocZip.InnerText);
                doc.LoadXml(nfe);
                XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");
                XmlNode xmlNodeCheck = doc.SelectSingleNode("//nfe:infEvento/nfe:tpEvento", ns);
                nsu = xmlDocZip.Attributes["NSU"].Value;

                // Runs for every docZip, events included, before any skip. Every NSU returned is
                // therefore recorded whatever happens to it afterwards.
                clsNSU.InstanciaEInsere(nsu);
                if (xmlNodeCheck != null)
                {
                    //Grava Log
                    v_log.RegistroLogServico(ChaveRegistroLogServico, Convert.ToInt32(v_page.Session["v_admin_empresa_codigo"]), "Carga NF", 0, DateTime.Now, "(NF-e) Verificação de informaçõs com base no NSU.", "", "", "Este NSU controla o retorno de um tipo de Evento.", "NSU: " + nsu);
                    continue;
                }
                else
                {
                    // Second event check, for event summaries. Only a docZip that matches neither
                    // event path reaches the key extraction below.
                    xmlNodeCheck = doc.SelectSingleNode("//nfe:resEvento/nfe:tpEvento", ns);
                    if (xmlNodeCheck != null)
                    {
                        //Grava Log
                        v_log.RegistroLogServico(ChaveRegistroLogServico, Convert.ToInt32(v_page.Session["v_admin_empresa_codigo"]), "Carga NF", 0, DateTime.Now, "(NF-e) Verificação de informaçõs com base no NSU.", "", "", "Este NSU controla o retorno de um tipo de Evento.", "NSU: " + nsu);
                        continue;
                    }
                    else
                    {
                        // The same fixed-width cut as in RequestSearchNFeNSU: seven characters
                        // past "<chNFe", then 44 characters.
                        int i = nfe.IndexOf("<chNFe") + 7;
                        int f = i + 44;
                        string chaveNFe = nfe.Substring(i, f - i);

                        try
                        {
                            Carregar(chaveNFe); //Localiza a chave da nota no sistema.
                            v_log.RegistroLogServico(ChaveRegistroLogServico, Convert.ToInt32(v_page.Session["v_admin_empresa_codigo"]), "Carga NF", 0, DateTime.Now, "(NF-e) Verificação de informaçõs com base no NSU.", "", "", "NSU: " + nsu + " - NFe Localizada já se encontra no sistema - tb_nota_fiscal_eletronica", "Chave de NFe: " + chaveNFe);

                            continue; 
                        }
                        catch
                        {

                        }

                        chaveNFe = Regex.Replace(chaveNFe, @"[^\d]", "");
                        try
                        {
                            // The document is saved from the unpacked text, without another
                            // request by key.
                            GravarXmlCompleto(nfe);
                        }
                        catch (Exception ex)
                        {
                            if ((ex.Message.Contains("Nenhum documento localizado")) || (ex.Message.Contains("não está mais disponível para download")))
                                v_log.RegistroLogServico(ChaveRegistroLogServico, Convert.ToInt32(v_page.Session["v_admin_empresa_codigo"]), "Carga NF", 1, DateTime.Now, "(NF-e) " + ex.Message, "", "", "", "Chave de acesso: " + chaveNFe);
                            else v_log.RegistroLogServico(ChaveRegistroLogServico, Convert.ToInt32(v_page.Session["v_admin_empresa_codigo"]), "Carga NF", 2, DateTime.Now, "(NF-e) " + ex.Message, "", "", "", "Chave de acesso: " + chaveNFe);
                            // The NSU-limit message resets NumeroUltimoNSU to fifteen zeros and
                            // stops the loop. The rejection for excessive use only stops the loop.
                            if (ex.Message.Contains("superior ao maior NSU do Ambiente Nacional"))
                            {
                                v_configuracaoSistema.NumeroUltimoNSU = "000000000000000";
                                v_configuracaoSistema.Gravar(-1);
                                break;
                            }
                            else if (ex.Message == "Rejeição: Consumo Indevido")
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Runs the NF-e pass. It first reprocesses each NSU row returned by SelecionaLacuna
        /// through RequestSearchNFeNSU, then asks for everything after the configured last NSU.
        /// </summary>
        public void SearchNFeSefaz()
        {
            lormeRoIntegracaoSystax v_log = new lormeRoIntegracaoSystax();
            System.Web.UI.Page v_page = new System.Web.UI.Page();
            clsConfiguracaoSistema v_configuracaoSistema = new clsConfiguracaoSistema();
            v_configuracaoSistema.Carregar();

            try
            {
                string v_NSU = string.Empty;
                try
                {
                    clsNSU v_NSUObj = new clsNSU();
                    // The row check and the loop each call SelecionaLacuna, so the loop works on
                    // the rows returned by the second call.
                    if (v_NSUObj.SelecionaLacuna().Rows.Count > 0)
                    {
                        DataTable v_tabela = v_NSUObj.SelecionaLacuna();
                        foreach (DataRow v_linha in v_tabela.Rows)
                        {
                            v_NSU = v_linha["nr_nsu"].ToString();
                            // Alterar is called with each NSU before that NSU is downloaded.
                            v_NSUObj.Alterar(v_NSU);
                            RequestSearchNFeNSU(v_NSU);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure in the gap step is logged with the NSU being processed and ends
                    // the gap loop. The last-NSU request below still runs, because this catch is
                    // inside the outer try.
                    v_log.RegistroLogServico(ChaveRegistroLogServico, Convert.ToInt32(v_page.Session["v_admin_empresa_codigo"]), "Carga NF", 2, DateTime.Now, "(NF-e) Busca por lacuna. NSU: " + v_NSU, "", "", "Falha: " + ex.Message, "");
                }

                // Uses the value loaded at the start of this method. A reset saved by
                // RequestSearchNFeNSU during the gap step happens on another configuration
                // instance, so it is not seen here.
                RequestSearchNFeUltimoNSU(v_configuracaoSistema.NumeroUltimoNSU.ToString(), true);

            }
            catch (Exception v_exception)
            {
                // Catches whatever escapes the last-NSU request, such as a failed first request,
                // and logs it with level 2 instead of throwing.
                v_log.RegistroLogServico(ChaveRegistroLogServico, Convert.ToInt32(v_page.Session["v_admin_empresa_codigo"]), "Carga NF", 2, DateTime.Now, "(NF-e) Falha ao consultar notas para a empresa.", "", "", "Falha: " + v_exception.Message, "");
            }
        }

        /// <summary>
        /// The CT-e pass has no gap step. It only continues from CTeNumeroUltimoNSU, and any
        /// failure is logged.
        /// </summary>
        public void SearchCTeSefaz()
        {
            lormeRoIntegracaoSystax v_log = new lormeRoIntegracaoSystax();
            System.Web.UI.Page v_page = new System.Web.UI.Page();
            clsConfiguracaoSistema v_configuracaoSistema = new clsConfiguracaoSistema();
            v_configuracaoSistema.Carregar();
            try
            {
                RequestSearchCTeUltimoNSU(v_configuracaoSistema.CTeNumeroUltimoNSU.ToString(), true);
            }
            catch (Exception v_exception)
            {
                v_log.RegistroLogServico(ChaveRegistroLogServico, Convert.ToInt32(v_page.Session["v_admin_empresa_codigo"]), "Carga NF", 2, DateTime.Now, "(CT-e) Falha ao consultar notas para a empresa.", "", "", "Falha: " + v_exception.Message, "");
            }
        }

        /// <summary>
        /// Unpacks only the first docZip of a reply and hands the text to the string overload. With
        /// no docZip in the reply, docZip is null and reading InnerText throws
        /// NullReferenceException.
        /// </summary>
        public void GravarXmlCompleto(XmlDocument xmlCompleto)
        {
            XmlNodeList docZipList = xmlCompleto.GetElementsByTagName("docZip");
            XmlNode docZip = docZipList[0];
            GravarXmlCompleto(DescompactarRetorno(docZip.InnerText));
        }

        #region [ Distribuição de DF-e ]

        // The download of the documents the national environment holds for the company (NFeDistribuicaoDFe and
        // CTeDistribuicaoDFe, addresses in appSettings lormero.nfe.DistribuicaoDFe and lormero.cte.DistribuicaoDFe): the
        // request by last NSU, by one NSU or by access key, and the unpacking of each docZip.

        /// <summary>Asks for the company's NF-e documents; throws with SEFAZ's xMotivo unless documents were found (138).</summary>
        private XmlDocument sendRequestSearchAllNFe(TypeSearchSefaz tipo, string valor)
        {
            // NF-e requests use layout version "1.01", and a key query is sent as consChNFe
            // containing chNFe.
            return sendRequestSearchAll(tipo, valor, "nfe", "1.01", "lormero.nfe.DistribuicaoDFe",
                "http://www.portalfiscal.inf.br/nfe/wsdl/NFeDistribuicaoDFe", "nfeDistDFeInteresse", "nfeDadosMsg", "consChNFe", "chNFe");
        }

        /// <summary>Asks for the company's CT-e documents, as sendRequestSearchAllNFe.</summary>
        private XmlDocument sendRequestSearchAllCTe(TypeSearchSefaz tipo, string valor)
        {
            // CT-e requests use layout version "1.00", and a key query is sent as consChCTe
            // containing chCTe.
            return sendRequestSearchAll(tipo, valor, "cte", "1.00", "lormero.cte.DistribuicaoDFe",
                "http://www.portalfiscal.inf.br/cte/wsdl/CTeDistribuicaoDFe", "cteDistDFeInteresse", "cteDadosMsg", "consChCTe", "chCTe");
        }

        /// <summary>
        /// Builds a distDFeInt request in the document's namespace, wraps it in a SOAP envelope,
        /// sends it with the company certificate and returns the parsed reply only when cStat is
        /// 138.
        /// </summary>
        private XmlDocument sendRequestSearchAll(TypeSearchSefaz tipo, string valor, string documento, string versao, string chaveUrl,
            string nsWsdl, string operacao, string parametro, string consultaChave, string elementoChave)
        {
            // The configuration is loaded on every call, so each request reads the current
            // environment flag, state, CNPJ, folder and certificate password.
            clsConfiguracaoSistema config = new clsConfiguracaoSistema();
            config.Carregar();
            string ns = "http://www.portalfiscal.inf.br/" + documento;

            XmlDocument pedido = new XmlDocument();
            XmlElement dist = pedido.CreateElement("distDFeInt", ns);
            dist.SetAttribute("versao", versao);
            pedido.AppendChild(dist);
            // "2" is sent when the homologation environment is in use, otherwise "1".
            dist.AppendChild(pedido.CreateElement("tpAmb", ns)).InnerText = config.UtilizandoHomologacao ? "2" : "1";
            dist.AppendChild(pedido.CreateElement("cUFAutor", ns)).InnerText = RetornaCodUF(config.UFEmpresa);
            // Strips the CNPJ punctuation, so "11.222.333/0001-44" becomes "11222333000144".
            dist.AppendChild(pedido.CreateElement("CNPJ", ns)).InnerText = config.NumeroCnpj.Replace(".", "").Replace("/", "").Replace("-", "");
            XmlElement consulta;
            switch (tipo)
            {
                case TypeSearchSefaz.NSU:
                    consulta = (XmlElement)dist.AppendChild(pedido.CreateElement("consNSU", ns));
                    // The NSU is left-padded with zeros to fifteen digits, so "4521" is sent as
                    // "000000000004521".
                    consulta.AppendChild(pedido.CreateElement("NSU", ns)).InnerText = valor.PadLeft(15, '0');
                    break;
                // This one case serves both documents. The element names come from the
                // consultaChave and elementoChave parameters.
                case TypeSearchSefaz.ChaveNFE:
                    consulta = (XmlElement)dist.AppendChild(pedido.CreateElement(consultaChave, ns));
                    consulta.AppendChild(pedido.CreateElement(elementoChave, ns)).InnerText = valor;
                    break;
                // The default case covers UltimoNSU and any other value. A null or empty value
                // becomes "0", which is sent as fifteen zeros.
                default:
                    consulta = (XmlElement)dist.AppendChild(pedido.CreateElement("distNSU", ns));
                    consulta.AppendChild(pedido.CreateElement("ultNSU", ns)).InnerText = (valor == null || valor == string.Empty ? "0" : valor).PadLeft(15, '0');
                    break;
            }

            XmlDocument envelope = new XmlDocument();
            // The request XML is inserted as text inside the parameter element. That element sits
            // inside the operation element, in the WSDL namespace, which is the default namespace
            // here.
            envelope.LoadXml("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><" + operacao + " xmlns=\"" + nsWsdl
                + "\"><" + parametro + ">" + pedido.OuterXml + "</" + parametro + "></" + operacao + "></soap:Body></soap:Envelope>");

            System.Configuration.AppSettingsReader appSettings = new System.Configuration.AppSettingsReader();
            // The endpoint comes from the appSettings key passed in, and the operation's qualified
            // name is passed as the second argument. For NF-e that name is the WSDL namespace
            // followed by "/nfeDistDFeInteresse".
            System.Net.HttpWebRequest requisicao = CriaWebRequest(appSettings.GetValue(chaveUrl, typeof(string)).ToString(), nsWsdl + "/" + operacao);
            // The national environment identifies the company by its certificate (mutual TLS).
            requisicao.ClientCertificates.Add(new X509Certificate2(appSettings.GetValue("lormero.caminho.fisico", typeof(string)).ToString()
                + config.PastaEmpresa + "/CERTIFICADO.pfx", clsBase.Decrypt(config.senhaCertificadoDigital, "<chave-secreta>", true)));
            // The envelope is written only after the certificate has been attached to the request.
            InsereXMLnoWebRequest(envelope, requisicao);

            XmlDocument retorno = new XmlDocument();
            // GetResponse throws WebException on an HTTP error status. Such errors reach callers
            // as a WebException rather than as an xMotivo message.
            using (System.Net.WebResponse resposta = requisicao.GetResponse())
            using (System.IO.Stream corpo = resposta.GetResponseStream())
                retorno.Load(corpo);

            // The search is namespace-filtered, so only cStat and xMotivo in the document's
            // namespace count, and the first of each is used.
            XmlNode cStat = retorno.GetElementsByTagName("cStat", ns).Item(0);
            XmlNode xMotivo = retorno.GetElementsByTagName("xMotivo", ns).Item(0);
            // Any cStat other than 138, or a missing cStat, throws with the xMotivo text. The
            // callers branch on that text.
            if (cStat == null || cStat.InnerText != "138")
                throw new Exception(xMotivo == null ? "Sem resposta da distribuição de DF-e" : xMotivo.InnerText);
            return retorno;
        }

        /// <summary>Turns a docZip (base64 of a gzip of the UTF-8 XML) back into the XML text.</summary>
        private string DescompactarRetorno(string docZip)
        {
            // Decodes the base64 text, gunzips it and reads the result as UTF-8. Invalid base64
            // throws FormatException, and data that is not gzip throws InvalidDataException.
            using (GZipStream gzip = new GZipStream(new System.IO.MemoryStream(Convert.FromBase64String(docZip)), CompressionMode.Decompress))
            using (System.IO.StreamReader leitor = new System.IO.StreamReader(gzip, System.Text.Encoding.UTF8))
                return leitor.ReadToEnd();
        }

        #endregion
    }
}
