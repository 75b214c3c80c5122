/*
 * Validates an NF-e batch against an XSD, sends it to the state tax authority's web service and
 * records the answer. DisparaLote picks one of several service clients from three inputs: the
 * configured layout version, the company's state code and the SEFAZ/contingency flag. It then
 * parses the reply by element position. When the reply carries a per-note result, that result sets
 * the note's situation, the note is saved and billing is updated twice; authorised notes are also
 * e-mailed and pushed to the order's e-commerce platform. Replies without that result mark the
 * note refused, using the number read from the sent batch.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Security.Policy;
using System.Security.Cryptography.X509Certificates;
using System.ComponentModel;
using lormero.Negocio.nfeRecepcaoLote;
using lormero.Negocio.Interfaces;
using System.Web;
using MySql.Data.MySqlClient;
using lormero.Negocio.ConexaoNova;
using System.Threading;
using lormero.Negocio.MercadoLivreAPI;
using Newtonsoft.Json;
using lormero.Negocio.TrayAPI;
using lormero.Negocio.VtexAPI;

namespace lormero.Negocio
{
    /// <summary>
    /// Informações referente a Nota Fiscal Eletrônica.
    /// </summary>
    public partial class clsNotaFiscalEletronica : clsBase, IclsNotaFiscalEletronica
    {
        /// <summary>
        /// strMensagem must be the full batch document: it is validated here and, on newer layouts,
        /// its second top-level node is what gets sent. strCabecalho is only used by the 1.10
        /// client. ambienteSefaz true selects the normal SEFAZ endpoints and false the contingency
        /// ones. tipoNF 4 is handled as NFC-e. Every failure reaches the caller as a plain
        /// Exception whose message starts with a Portuguese prefix naming the stage that failed.
        /// </summary>
        private void DisparaLote(string strCabecalho, string strMensagem, int codigoUsuario, bool ambienteSefaz, int codigoEmpresaAdmin, int tipoNF)
        {
            // Both the NF-e parameters and the general configuration are loaded for the admin
            // company before anything reads confS. VersaoNFe, Versao310, UFEmpresa and the
            // endpoint URLs drive every branch below.
            clsConfiguracaoSistema confS = new clsConfiguracaoSistema();
            confS.CarregarParametrosNFe(codigoEmpresaAdmin);
            confS.Carregar();

            // These hold the reply's code, description, date and protocol or receipt number. The
            // MinValue sentinels only survive when parsing never happens, and then the catch below
            // rethrows, so the later checks always see parsed values. xNumeroRetSinc can still end
            // up empty, because its lookups swallow errors.
            string descricaoResposta = string.Empty;
            int codigoResposta = int.MinValue;
            DateTime dataResposta = DateTime.MinValue;
            string xNumeroRetSinc = string.Empty;


            // LoadXml throws on malformed input before any schema or network work, and that
            // exception is not wrapped with a prefix.
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(strMensagem);

            // Tenho que verificar se vou utilizar uma versão nova de manual da NFe.

            if (confS.VersaoNFe == "1.10")
            {
                // The 1.10 layout uses a fixed schema file. All schema paths are built by plain
                // concatenation onto v_caminhoFisicaoNFe, so that value must end with a directory
                // separator.
                xml.Schemas.Add("http://www.portalfiscal.inf.br/nfe", this.v_caminhoFisicaoNFe + @"xsd\enviNFe_v1.10.xsd");
            }
            else
            {
                // A non-empty Versao310 overrides VersaoNFe when picking the schema folder and
                // file. Example: VersaoNFe "3.10" with Versao310 empty loads
                // xsd\3.10\enviNFe_v3.10.xsd; with Versao310 "4.00" it loads
                // xsd\4.00\enviNFe_v4.00.xsd.
                if (confS.Versao310 == String.Empty)
                {
                    xml.Schemas.Add("http://www.portalfiscal.inf.br/nfe", this.v_caminhoFisicaoNFe + @"xsd\" + confS.VersaoNFe + @"\enviNFe_v" + confS.VersaoNFe + @".xsd");
                }
                else
                {
                    xml.Schemas.Add("http://www.portalfiscal.inf.br/nfe", this.v_caminhoFisicaoNFe + @"xsd\" + confS.Versao310 + @"\enviNFe_v" + confS.Versao310 + @".xsd");
                }
            }

            // HasValidXML is cleared just before Validate, which calls the handler method of the
            // same name for each schema error or warning. Any text left in HasValidXML afterwards
            // aborts the send, so nothing reaches the service unless the batch passes the schema.
            ValidationEventHandler eventHandler = new ValidationEventHandler(ValidationEventHandler);
            this.HasValidXML = string.Empty;
            xml.Validate(eventHandler);

            if (this.HasValidXML != String.Empty)
            {
                throw new Exception("Falha no envio do lote, validação XSD: " + HasValidXML);
            }

            int check = 0;

            // xmlRetorno is declared outside the try so the catch can include its text. On newer
            // layouts it first holds the outgoing batch, loaded further down. If the service call
            // itself fails, the error message therefore shows the request text rather than a
            // reply.
            XmlDocument xmlRetorno = new XmlDocument();

            try
            {
                // Disparar o lote para SEFAZ
                if (confS.VersaoNFe == "1.10")
                {
                    check++;
                    // The 1.10 client takes the header and message as strings and returns the
                    // reply as a string. The URL is chosen from the SEFAZ or contingency reception
                    // setting.
                    NfeRecepcao nfeRecepcao = new NfeRecepcao();
                    check++;
                    if (ambienteSefaz) // SEFAZ
                    {
                        nfeRecepcao.Url = confS.WSSefazNFeRecepcao;
                    }
                    else // SVAN
                    {
                        nfeRecepcao.Url = confS.WSScanNFeRecepcao;
                    }
                    check++;
                    // RetornaCertificado supplies the client certificate that the SOAP client
                    // presents on the HTTPS connection. Every client that is actually called gets
                    // one attached before its call.
                    nfeRecepcao.ClientCertificates.Add(this.RetornaCertificado());
                    check++;

                    // The 1.10 reply is read under ChildNodes[1], the root expected after a
                    // leading declaration. Child 2 is the numeric code and child 3 its text.
                    // Inside child 5, the second node is the date and the first is the receipt or
                    // protocol number. A missing node or a bad number or date format throws, and
                    // the catch wraps it.
                    xmlRetorno.LoadXml(nfeRecepcao.nfeRecepcaoLote(strCabecalho, strMensagem));
                    check++;
                    codigoResposta = Convert.ToInt32(xmlRetorno.ChildNodes[1].ChildNodes[2].InnerText);
                    check++;
                    descricaoResposta = xmlRetorno.ChildNodes[1].ChildNodes[3].InnerText;
                    check++;
                    dataResposta = Convert.ToDateTime(xmlRetorno.ChildNodes[1].ChildNodes[5].ChildNodes[1].InnerText);
                    check++;
                    xNumeroRetSinc = xmlRetorno.ChildNodes[1].ChildNodes[5].ChildNodes[0].InnerText;
                }
                else
                {
                    check++;
                    // Three headers are built, one for each possible client. The chained
                    // assignment below gives all three the same state code, but only the header
                    // whose client is actually used receives versaoDados.
                    nfeRecepcaoLote2.nfeCabecMsg header = new lormero.Negocio.nfeRecepcaoLote2.nfeCabecMsg();
                    NFeAutorizacao.nfeCabecMsg header2 = new lormero.Negocio.NFeAutorizacao.nfeCabecMsg();
                    lormero.Negocio.NFeAutorizacaoPR.nfeCabecMsg header3 = new lormero.Negocio.NFeAutorizacaoPR.nfeCabecMsg();

                    header.cUF = header2.cUF = header3.cUF = this.RetornaCodUF(confS.UFEmpresa);

                    // State code "41" (the Paraná branch) uses its own authorisation client on
                    // SEFAZ and the generic authorisation client in contingency. Every other state
                    // uses the older reception client when Versao310 is empty and the
                    // authorisation client otherwise. The same three-way decision is repeated for
                    // versions, header attachment, and URLs plus certificates, so the three blocks
                    // must be kept in step.
                    if (this.RetornaCodUF(confS.UFEmpresa) != "41")
                    {
                        if (confS.Versao310 == String.Empty)
                        {
                            header.versaoDados = confS.VersaoNFe;
                        }
                        else
                        {
                            header2.versaoDados = confS.Versao310;
                        }
                    }
                    else
                    {
                            if (ambienteSefaz) // SEFAZ
                            {
                                header3.versaoDados = confS.Versao310;
                            }
                            else // SVAN
                            {
                                header2.versaoDados = confS.Versao310;
                            }
                    }


                    // All three clients are created, but only the one chosen by the decision above
                    // gets a header, URL and certificate. The others stay unconfigured and are
                    // never called on the pre-4.00 path.
                    lormero.Negocio.nfeRecepcaoLote2.NfeRecepcao2 nfeRecepcao = new lormero.Negocio.nfeRecepcaoLote2.NfeRecepcao2();
                    NFeAutorizacao.NfeAutorizacao nfeAutorizacao = new lormero.Negocio.NFeAutorizacao.NfeAutorizacao();
                    lormero.Negocio.NFeAutorizacaoPR.NfeAutorizacao3 nfeAutorizacaoPr = new lormero.Negocio.NFeAutorizacaoPR.NfeAutorizacao3();

                    if (this.RetornaCodUF(confS.UFEmpresa) != "41")
                    {
                        if (confS.Versao310 == String.Empty)
                        {
                            nfeRecepcao.nfeCabecMsgValue = header;
                        }
                        else
                        {
                            nfeAutorizacao.nfeCabecMsgValue = header2;
                        }
                    }
                    else
                    {
                            if (ambienteSefaz) // SEFAZ
                            {
                                nfeAutorizacaoPr.nfeCabecMsgValue = header3;
                            }
                            else // SVAN
                            {
                                nfeAutorizacao.nfeCabecMsgValue = header2;
                            }
                    }

                    if (this.RetornaCodUF(confS.UFEmpresa) != "41")
                    {
                        if (confS.Versao310 == String.Empty)
                        {
                            check++;
                            if (ambienteSefaz) // SEFAZ
                            {
                                // The older reception client takes its URL from the SEFAZ or
                                // contingency reception setting, depending on ambienteSefaz.
                                nfeRecepcao.Url = confS.WSSefazNFeRecepcao;
                            }
                            else // SVAN
                            {
                                nfeRecepcao.Url = confS.WSScanNFeRecepcao;
                            }
                            check++;
                            nfeRecepcao.ClientCertificates.Add(this.RetornaCertificado());
                            check++;
                        }
                        else
                        {
                            check++;
                            if (ambienteSefaz) // SEFAZ
                            {
                                // The authorisation client takes its URL from the SEFAZ or
                                // contingency authorisation setting, depending on ambienteSefaz.
                                nfeAutorizacao.Url = confS.WSSefazNFeAutorizacao;
                            }
                            else // SVAN
                            {
                                nfeAutorizacao.Url = confS.WSScanNFeAutorizacao;
                            }
                            check++;
                            nfeAutorizacao.ClientCertificates.Add(this.RetornaCertificado());
                            check++;
                        }
                    }
                    else  // Paraná
                    {
                            if (ambienteSefaz) // SEFAZ
                            {

                                // For "41" on SEFAZ, the Paraná client takes WSSefazNFeAutorizacao
                                // only when UtilizandoHomologacao is true, and it gets the
                                // certificate in every case. This URL only matters on the pre-4.00
                                // path; the 4.00 path selects the Paraná endpoint with a 0 or 1
                                // argument instead.
                                check++;
                                if (confS.UtilizandoHomologacao)
                                {
                                    nfeAutorizacaoPr.Url = confS.WSSefazNFeAutorizacao;
                                }

                                if (!ambienteSefaz)
                                {

                                    nfeAutorizacaoPr.Url = confS.WSScanNFeAutorizacao;
                                }

                                check++;
                                nfeAutorizacaoPr.ClientCertificates.Add(this.RetornaCertificado());
                                check++;
                            }
                            else
                            {
                                check++;
                                if (ambienteSefaz) // SEFAZ
                                {
                                    nfeAutorizacao.Url = confS.WSSefazNFeAutorizacao;
                                }
                                else // SVAN
                                {
                                    nfeAutorizacao.Url = confS.WSScanNFeAutorizacao;
                                }
                                check++;
                                nfeAutorizacao.ClientCertificates.Add(this.RetornaCertificado());
                                check++;
                            }
                    }

                    // For NFC-e this replaces whatever URL the authorisation client had with the
                    // NFC-e authorisation URL. It runs after the branch setup, so it always wins,
                    // and the 4.00 path reads it back as the NFC-e endpoint.
                    if (tipoNF == 4)
                    {
                        nfeAutorizacao.Url = confS.WSprodNFCNFceAutorizacao;
                    }

                    // The batch is parsed again into xmlRetorno so that its second top-level node
                    // can be passed to the clients as an XmlNode. That node is the root element
                    // when the text starts with an XML declaration; without a node before the
                    // root, ChildNodes[1] is null.
                    xmlRetorno.LoadXml(strMensagem);
                    XmlNode node = xmlRetorno.ChildNodes[1];


                    // Layout "4.00" skips the SOAP proxy calls and sends through Conexao with a
                    // 120000 timeout. Outside "41", NFC-e posts to the URL set above and every
                    // other note posts to WSSefazNFeAutorizacao, whatever ambienteSefaz says. For
                    // "41", the numeric argument 0 or 1 is chosen by UtilizandoHomologacao, not by
                    // ambienteSefaz.
                    if (confS.Versao310 == "4.00")
                    {
                        Conexao cononvaConexaoWs = new Conexao();
                        cononvaConexaoWs.Timeout = 120000;


                        if (this.RetornaCodUF(confS.UFEmpresa) != "41")
                        {
                            if(tipoNF == 4)
                            {                      

                                // AutorizacaoParam receives a connection key, the endpoint and the
                                // batch node. Its string result is parsed into xmlRetorno,
                                // replacing the copy of the outgoing batch.
                                xmlRetorno.LoadXml(cononvaConexaoWs.AutorizacaoParam("CHAVE_CONEXAO_PLACEHOLDER", nfeAutorizacao.Url, node));

                            }
                            else{                       

                                xmlRetorno.LoadXml(cononvaConexaoWs.AutorizacaoParam("CHAVE_CONEXAO_PLACEHOLDER", confS.WSSefazNFeAutorizacao, node));
                            }

                        }
                        else
                        {
                                if (confS.UtilizandoHomologacao) // SEFAZ
                                {

                                    xmlRetorno.LoadXml(cononvaConexaoWs.AutorizacaoParamPR("CHAVE_CONEXAO_PLACEHOLDER", 0, node));
                                }
                                else // SVAN
                                {
                                    xmlRetorno.LoadXml(cononvaConexaoWs.AutorizacaoParamPR("CHAVE_CONEXAO_PLACEHOLDER", 1, node));
                                }
                        }
                    }
                    else
                    {

                        // Other layouts call whichever proxy was configured above. xmlRetorno is
                        // reloaded from the OuterXml of the returned node, which carries no
                        // declaration, so from here on the reply root is ChildNodes[0].
                        if (this.RetornaCodUF(confS.UFEmpresa) != "41")
                        {
                            if (confS.Versao310 == String.Empty)
                            {
                                xmlRetorno.LoadXml(nfeRecepcao.nfeRecepcaoLote2(node).OuterXml);
                            }
                            else
                            {
                                xmlRetorno.LoadXml(nfeAutorizacao.nfeAutorizacaoLote(node).OuterXml);
                            }
                        }
                        else
                        {
                                if (ambienteSefaz) // SEFAZ
                                {
                                    xmlRetorno.LoadXml(nfeAutorizacaoPr.nfeAutorizacaoLote(node).OuterXml);
                                }
                                else // SVAN
                                {
                                    xmlRetorno.LoadXml(nfeAutorizacao.nfeAutorizacaoLote(node).OuterXml);
                                }
                        }
                    }

                    check++;
                    // The reply is read by position: child 2 of the root is the numeric batch
                    // code, child 3 its description and child 5 the receipt date. A reply with a
                    // different element order either throws in these conversions or stores the
                    // wrong values.
                    codigoResposta = Convert.ToInt32(xmlRetorno.ChildNodes[0].ChildNodes[2].InnerText);
                    check++;
                    descricaoResposta = xmlRetorno.ChildNodes[0].ChildNodes[3].InnerText;
                    check++;
                    dataResposta = Convert.ToDateTime(xmlRetorno.ChildNodes[0].ChildNodes[5].InnerText);
                    check++;
                    // For NFC-e the protocol field gets a fixed label. Otherwise the number is
                    // read along the path child 6, then its first child, then that node's child 4.
                    // If that path is missing, the whole text of child 6 is used instead. If child
                    // 6 is missing too, the value stays empty.
                    try
                    {
                        if(tipoNF == 4)
                        {
                            xNumeroRetSinc = "NFC-e Sincrona";

                        }
                        else {
                            xNumeroRetSinc = xmlRetorno.ChildNodes[0].ChildNodes[6].ChildNodes[0].ChildNodes[4].InnerText;
                        }
                        

                    }
                    catch
                    {
                        try
                        {
                            xNumeroRetSinc = xmlRetorno.ChildNodes[0].ChildNodes[6].InnerText;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception errorEnvioLote)
            {
                // Every failure in sending and parsing is wrapped here with the full exception
                // text and xmlRetorno's inner text. That text is the reply when one was parsed,
                // and the outgoing batch otherwise.
                throw new Exception("Falha enviando informações de lote para SEFAZ: " + errorEnvioLote.ToString() + "\nXML: " + xmlRetorno.InnerText);
            }

            // Codes 103, 104 and 105 pass silently. Of all other codes, only 656 stops the method,
            // with the batch number and the description in the message. Any other code, for
            // example 999, continues, and the steps below decide the outcome from the reply's
            // structure.
            if (codigoResposta != 103 && codigoResposta != 104 && codigoResposta != 105)
            {
                if (codigoResposta == 656)
                {
                    throw new Exception("Lote enviado com o número: " + xNumeroRetSinc + ", recebido com inconsistencia:" + codigoResposta.ToString() + " - " + descricaoResposta);
                }
                //se não pegar nenhum dos casos o lote foi enviado, mas por algum motivo a consulta falhou.
            }

            // atualizarNF decides whether the per-note code, description and date from the reply
            // overwrite the note's stored ones. The cases that keep the note as sent set it to
            // false.
            bool atualizarNF = true;

            clsFaturamento faturamento = new clsFaturamento();
            Console.Write("pular para ca");
            Console.Write(xmlRetorno.OuterXml);
            // nfe is a separate instance, loaded from storage by access key in one branch and by
            // NF number in the other. Its situation and number drive the billing updates below.
            clsNotaFiscalEletronica nfe = new clsNotaFiscalEletronica();

            // The XmlNodeList indexer returns null for an index that does not exist, so this tests
            // whether the reply root has a seventh child, the per-note result. When it does, the
            // note is updated from that result; otherwise the else branch handles the batch as
            // refused.
            if (xmlRetorno.ChildNodes[0].ChildNodes[6] != null)
            {
                /**
                 * A ChaveAcesso vai ser utilizada pelo sistema para buscar o pedido e atualizar a nota, então utilizar 
                 * o formato da SEFAZ (ao invés do formato da verificação do DV), com NFe na frente.
                 * 
                 * */
                nfe.Carregar(codigoEmpresaAdmin, xmlRetorno.ChildNodes[0].ChildNodes[6].ChildNodes[0].ChildNodes[2].InnerText, false);
                // The note is saved straight after loading, so the protocol, emission date, raw
                // per-note reply and access key are stored even if the status mapping below
                // throws. It is saved again once the situation is set.
                nfe.ProtocoloAutorizacao = xNumeroRetSinc;
                nfe.DataEmissao = dataResposta;
                nfe.XmlResposta = xmlRetorno.ChildNodes[0].ChildNodes[6].ChildNodes[0].OuterXml;
                nfe.ChaveAcesso = xmlRetorno.ChildNodes[0].ChildNodes[6].ChildNodes[0].ChildNodes[2].InnerText;
                nfe.Alterar(codigoUsuario);

                // Situations are only set when the batch code is 104. With any other batch code,
                // such as 103, the note keeps the values just saved, and no billing, e-mail or
                // e-commerce update happens.
                if (System.Convert.ToInt32(xmlRetorno.ChildNodes[0].ChildNodes[2].InnerXml) == 104)
                {
                    // The per-note cStat is read by element name, not by position. 100 maps to
                    // Processado, 103 and 656 to Enviado, and 301 and 302 to UsoDenegado.
                    // Everything else maps to Recusado, apart from the state-specific case below.
                    // cStat is converted again in each test, so a non-numeric cStat throws before
                    // any situation is set.
                    if (Convert.ToInt32(xmlRetorno.ChildNodes[0].ChildNodes[6].ChildNodes[0]["cStat"].InnerText) == 100)
                    {
                        nfe.CodigoNotaFiscalEletronicaSituacao = clsNotaFiscalEletronica.Situacao.Processado;
                    }
                    else if (Convert.ToInt32(xmlRetorno.ChildNodes[0].ChildNodes[6].ChildNodes[0]["cStat"].InnerText) == 103)
                    {
                        nfe.CodigoNotaFiscalEletronicaSituacao = clsNotaFiscalEletronica.Situacao.Enviado;
                    }
                    else if (Convert.ToInt32(xmlRetorno.ChildNodes[0].ChildNodes[6].ChildNodes[0]["cStat"].InnerText) == 301)
                    {
                        nfe.CodigoNotaFiscalEletronicaSituacao = clsNotaFiscalEletronica.Situacao.UsoDenegado;
                    }
                    else if (Convert.ToInt32(xmlRetorno.ChildNodes[0].ChildNodes[6].ChildNodes[0]["cStat"].InnerText) == 302)
                    {
                        nfe.CodigoNotaFiscalEletronicaSituacao = clsNotaFiscalEletronica.Situacao.UsoDenegado;
                    }
                    else if (Convert.ToInt32(xmlRetorno.ChildNodes[0].ChildNodes[6].ChildNodes[0]["cStat"].InnerText) == 656)
                    {
                        // 656 keeps the note as Enviado and leaves its stored response fields
                        // untouched. It also skips the key-based billing update further down.
                        nfe.CodigoNotaFiscalEletronicaSituacao = clsNotaFiscalEletronica.Situacao.Enviado;

                        atualizarNF = false;
                    }
                    else
                    {
                        // For state code "52", cStat 410 or 217 is also held as Enviado instead of
                        // refused, again without overwriting the stored response.
                        if (RetornaCodUF(confS.UFEmpresa) == "52"
                            && (Convert.ToInt32(xmlRetorno.ChildNodes[0].ChildNodes[6].ChildNodes[0]["cStat"].InnerText) == 410
                                || Convert.ToInt32(xmlRetorno.ChildNodes[0].ChildNodes[6].ChildNodes[0]["cStat"].InnerText) == 217
                                )
                            )
                        {
                            nfe.CodigoNotaFiscalEletronicaSituacao = clsNotaFiscalEletronica.Situacao.Enviado;

                            atualizarNF = false;
                        }
                        else
                        {
                            nfe.CodigoNotaFiscalEletronicaSituacao = clsNotaFiscalEletronica.Situacao.Recusado;
                            nfe.XmlResposta = xmlRetorno.ChildNodes[0].ChildNodes[6].ChildNodes[0].OuterXml;
                        }
                    }

                    // Agora eu atualizo o grid de nota eletronica do site.
                    if (nfe.CodigoNotaFiscalEletronicaSituacao == clsNotaFiscalEletronica.Situacao.Processado)
                    {
                        // Billing status codes follow the situation: 2 for Processado, 3 for
                        // Recusado and 6 for UsoDenegado; Enviado sends nothing. This first update
                        // uses the note's stored number and key together with this instance's
                        // v_fgNfc flag.
                        faturamento.AtualizarStatusNFe(nfe.NumeroNF, 2, codigoUsuario, nfe.ChaveAcesso, v_fgNfc);
                    }
                    else if (nfe.CodigoNotaFiscalEletronicaSituacao == clsNotaFiscalEletronica.Situacao.Recusado)
                    {
                        faturamento.AtualizarStatusNFe(nfe.NumeroNF, 3, codigoUsuario, nfe.ChaveAcesso, v_fgNfc);
                    }
                    else if (nfe.CodigoNotaFiscalEletronicaSituacao == clsNotaFiscalEletronica.Situacao.UsoDenegado)
                    {
                        faturamento.AtualizarStatusNFe(nfe.NumeroNF, 6, codigoUsuario, nfe.ChaveAcesso, v_fgNfc);
                    }

                    if (atualizarNF)
                    {
                        // When atualizarNF is true, the note takes the per-note cStat, xMotivo and
                        // dhRecbto. An empty dhRecbto falls back to the local clock. A missing
                        // element makes the indexer return null, and reading its InnerText then
                        // throws.
                        nfe.CodigoResposta = Convert.ToInt32(xmlRetorno.ChildNodes[0].ChildNodes[6].ChildNodes[0]["cStat"].InnerText);
                        nfe.DescricaoResposta = xmlRetorno.ChildNodes[0].ChildNodes[6].ChildNodes[0]["xMotivo"].InnerText;
                        if (xmlRetorno.ChildNodes[0].ChildNodes[6].ChildNodes[0]["dhRecbto"].InnerText != "")
                        {
                            nfe.DataResposta = Convert.ToDateTime(xmlRetorno.ChildNodes[0].ChildNodes[6].ChildNodes[0]["dhRecbto"].InnerText);
                        }
                        else
                        {
                            nfe.DataResposta = DateTime.Now;
                        }
                    }

                    // A description equal to "LOTE RECEBIDO COM SUCESSO" after trimming and
                    // upper-casing forces Enviado, overriding any situation set above. For
                    // example, " Lote recebido com sucesso " matches.
                    if (nfe.DescricaoResposta.Trim().ToUpper() == "LOTE RECEBIDO COM SUCESSO")
                    {
                        nfe.CodigoNotaFiscalEletronicaSituacao = clsNotaFiscalEletronica.Situacao.Enviado;
                    }


                    // XmlAssinado is set on this instance, not on nfe, before nfe's second save.
                    this.XmlAssinado = true;
                    try
                    {
                        // This second save persists the situation and the response fields. If it
                        // fails, the exception is rethrown with only the inner message.
                        nfe.Alterar(codigoUsuario);
                    }
                    catch (Exception errorResposta)
                    {
                        throw new Exception("Falha atualizando status de retorno de NFc-e (rejeição): " + errorResposta.Message);
                    }

                    try
                    {
                        // A second billing update is made from the access key, with the flag fixed
                        // to true; it is skipped for 656. The note number is the 9 characters
                        // starting at index 25 of the stored key: if characters 25 to 33 are
                        // "000001234", the number passed is 1234. A key shorter than 34 characters
                        // throws here.
                        if (Convert.ToInt32(xmlRetorno.ChildNodes[0].ChildNodes[6].ChildNodes[0]["cStat"].InnerText) != 656)
                        {
                            /**
                             * Se for a chave de acesso vai utilizar a String.Substring(25, 9) para pegar o NrNf.
                             * */
                            string tempo = nfe.ChaveAcesso;
                            if (nfe.CodigoNotaFiscalEletronicaSituacao == clsNotaFiscalEletronica.Situacao.Processado)
                            {
                                faturamento.AtualizarStatusNFe(Convert.ToInt32(tempo.Substring(25, 9)), 2, codigoUsuario, tempo.Replace("NFE", ""), true);
                            }
                            else if (nfe.CodigoNotaFiscalEletronicaSituacao == clsNotaFiscalEletronica.Situacao.Recusado)
                            {
                                faturamento.AtualizarStatusNFe(Convert.ToInt32(tempo.Substring(25, 9)), 3, codigoUsuario, tempo.Replace("NFE", ""), true);
                            }
                            else if (nfe.CodigoNotaFiscalEletronicaSituacao == clsNotaFiscalEletronica.Situacao.UsoDenegado)
                            {
                                faturamento.AtualizarStatusNFe(Convert.ToInt32(tempo.Substring(25, 9)), 6, codigoUsuario, tempo.Replace("NFE", ""), true);
                            }
                        }
                    }
                    catch (Exception error)
                    {
                        throw new Exception("Falha atualizando status de retorno de NFc-e no sistema de origem: " + error.Message);
                    }

                    // Only authorised (Processado) notes are e-mailed and pushed to e-commerce.
                    if (nfe.CodigoNotaFiscalEletronicaSituacao == clsNotaFiscalEletronica.Situacao.Processado)
                    {
                        try
                        {
                            // v_fg_email_enviado records the e-mail result. If DisparaEmail
                            // throws, the flag is set to false and the error is written to the
                            // Windows Application event log instead of stopping the method.
                            this.v_fg_email_enviado = this.DisparaEmail(nfe.CodigoNotaFiscalEletronica, false, codigoEmpresaAdmin);

                        }
                        catch (Exception ex)
                        {
                            this.v_fg_email_enviado = false;

                            string ds_erro = "Falha no serviço registrando cancelamento NF: " + this.NumeroNF + " descrição erro: " + ex.Message;

                            try
                            {
                                // The event source is registered on first use. Any failure while
                                // registering or writing is swallowed, so logging never blocks the
                                // send.
                                if (!EventLog.SourceExists("NF-e-Gestao"))
                                {
                                    EventLog.CreateEventSource("NF-e-Gestao", "Application");
                                }
                                EventLog newEvent = new EventLog();
                                newEvent.Source = "NF-e-Gestao";
                                newEvent.WriteEntry(ds_erro, EventLogEntryType.Error);
                            }
                            catch
                            {
                                // não faz nada, pois isso não pode impactar o processo de envio.
                            }
                        }

                        try
                        {
                            int cd = int.MinValue;

                            int id_status = 0;
                            int id_numero_nf = 0;

                            // The note to sync is taken from this instance when its code is set
                            // (not int.MinValue), and from the loaded nfe otherwise. cd is the
                            // note code that the platforms receive and that the log texts show.
                            if (this.CodigoNotaFiscalEletronica == int.MinValue)
                            {
                                id_status = Convert.ToInt32(nfe.CodigoNotaFiscalEletronicaSituacao);
                                id_numero_nf = Convert.ToInt32(nfe.NumeroNF);
                                cd = Convert.ToInt32(nfe.CodigoNotaFiscalEletronica);
                            }
                            else
                            {
                                id_status = Convert.ToInt32(this.CodigoNotaFiscalEletronicaSituacao);
                                id_numero_nf = Convert.ToInt32(this.NumeroNF);
                                cd = Convert.ToInt32(this.CodigoNotaFiscalEletronica);
                            }
   
                            // The billing search filters on the chosen NF number and situation.
                            // The other arguments are the same MinValue and empty values this
                            // method uses for unset numbers and text, plus the literals 1, 10 and
                            // 1. Only the first returned row is used.
                            DataSet consulta = faturamento.Pesquisar(int.MinValue,
                                                                                DateTime.MinValue,
                                                                                DateTime.MinValue,
                                                                                true,
                                                                                int.MinValue,
                                                                                id_numero_nf,
                                                                                int.MinValue,
                                                                                string.Empty,
                                                                                string.Empty,
                                                                                id_status,
                                                                                DateTime.MinValue,
                                                                                int.MinValue,
                                                                                1,
                                                                                int.MinValue,
                                                                                10,
                                                                                1,
                                                                                string.Empty,
                                                                                int.MinValue,
                                                                                int.MinValue,
                                                                                string.Empty);

                            // Nothing is synced when the search finds no row or when the row has
                            // no sales order.
                            if (consulta.Tables[0].Rows.Count > 0)
                            {
                                if (consulta.Tables[0].Rows[0]["cd_pedido_venda"] != System.DBNull.Value)
                                {
                                    clsSystax logSystax = new clsSystax();
                                    lormero.Negocio.Segmento.Terceirista.clsPedidoVenda objPedido = new lormero.Negocio.Segmento.Terceirista.clsPedidoVenda();
                                    lormero.Negocio.clsPedidoVenda objClsPedido = new lormero.Negocio.clsPedidoVenda();
                                    objClsPedido.Carregar(Convert.ToInt32(consulta.Tables[0].Rows[0]["cd_pedido_venda"]));

                                    try
                                    {
                                        // A null cd_pedido_venda_site becomes an empty string, and
                                        // an empty site order id skips all platform work. Only
                                        // orders that came from a store are pushed.
                                        var codigoPedidoVendaSite = consulta.Tables[0].Rows[0]["cd_pedido_venda_site"] == System.DBNull.Value ? string.Empty : consulta.Tables[0].Rows[0]["cd_pedido_venda_site"].ToString();
                                        int codigoPedidoFilho = int.MinValue;

                                        if(codigoPedidoVendaSite != string.Empty)
                                        {
                                            clsECommerce objClsEcommerce = new clsECommerce();
                                            clsParametrosEcommerce objClsParametros = new clsParametrosEcommerce();

                                            // cd_pedido_venda may hold a chain of order ids joined
                                            // by ">" or "<", and the last segment is taken as the
                                            // child order. Example: "120>135" splits into
                                            // ["120","135"] and gives 135, while "120" on its own
                                            // gives 120. A trailing separator leaves an empty last
                                            // segment, and the conversion then throws.
                                            if (consulta.Tables[0].Rows[0]["cd_pedido_venda"].ToString().Contains(">") || consulta.Tables[0].Rows[0]["cd_pedido_venda"].ToString().Contains("<"))
                                            {
                                                string[] str;

                                                if (consulta.Tables[0].Rows[0]["cd_pedido_venda"].ToString().Contains(">"))
                                                {
                                                    str = consulta.Tables[0].Rows[0]["cd_pedido_venda"].ToString().Split('>');
                                                }
                                                else
                                                {
                                                    str = consulta.Tables[0].Rows[0]["cd_pedido_venda"].ToString().Split('<');
                                                }

                                                codigoPedidoFilho = Convert.ToInt32(str[str.Length - 1]);
                                            }
                                            else
                                            {

                                                codigoPedidoFilho = Convert.ToInt32(consulta.Tables[0].Rows[0]["cd_pedido_venda"]);
                                            }


                                            objPedido.Carregar(codigoPedidoFilho);                                  

                                            // The order's integration-platform code selects the
                                            // store parameters. Their platform then decides which
                                            // web-service credentials are loaded into
                                            // DadosWebService. With atualizaInfoNFeFlag off, no
                                            // platform is contacted at all.
                                            objClsParametros.Carregar(objPedido.codigoPlataformaIntegracao);
                                            objClsEcommerce.CarregaDadosWebService(objClsParametros.plataformaEcommerce);

                                            if (objClsParametros.atualizaInfoNFeFlag)
                                            {
                                                // Every branch below compares the same
                                                // plataformaEcommerce value against a different
                                                // platform.
                                                if (objClsParametros.plataformaEcommerce.Equals(ePlataformaEcommerce.MercadoLivre))
                                                {
                                                    MercadoLivreAPI.Order objOrderML = new MercadoLivreAPI.Order();
                                                    OrderRoot objOrderRoot = new OrderRoot();
                                                    Shipment objShipmentML = new Shipment();

                                                    // The marketplace order is fetched by its site order
                                                    // id, using the login from the first credentials
                                                    // row. The NF is then sent against that order's
                                                    // shipping id, with cd as the note identifier.
                                                    objOrderML = objOrderRoot.buscaPedidoIndividual(objClsEcommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString(), objPedido.codigoPlataformaIntegracao, Convert.ToString(consulta.Tables[0].Rows[0]["cd_pedido_venda_site"]));
                                                    try
                                                    {
                                                        // The out parameter overwrites descricaoResposta,
                                                        // whose SEFAZ text is no longer needed at this
                                                        // point. Only the exact text "OK" produces the
                                                        // success log. A throw is logged at level 2 and does
                                                        // not stop the method.
                                                        objShipmentML.EnviaNfe(objClsEcommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString(), objOrderML.shipping.id, cd.ToString(), out descricaoResposta);
                                                    }
                                                    catch (System.Exception err)
                                                    {
                                                        logSystax.RegistraLog("ECOMMERCE MLB", 2, DateTime.Now, "Envio de XML de NF para e-commerce MLB", "NOK", "Falha ao enviar Nota Fiscal Eletrônica: " + cd,
                                                            err.Message,
                                                            objPedido.CodigoPedidoVenda.ToString()
                                                            );
                                                    }
                                                    if (descricaoResposta == "OK")
                                                    {
                                                        logSystax.RegistraLog("ECOMMERCE MLB", 0, DateTime.Now, "Envio de XML de NF para e-commerce MLB", "OK", "XML Nota Fiscal Eletrônica enviada com sucesso para e-commerce MLB", "Código da NF-e: " + cd,
                                                            objPedido.CodigoPedidoVenda.ToString()
                                                            );
                                                    }
                                                }
                                                if (objClsParametros.plataformaEcommerce.Equals(ePlataformaEcommerce.Tray))
                                                {
                                                    TrayAPI.Root objRoot = new TrayAPI.Root();
                                                    // Store registration receives this instance, the
                                                    // row's total NF value and both order ids. An
                                                    // exception here is not caught locally and ends up
                                                    // in the wrapper exceptions further down.
                                                    objRoot.cadastrarNotaFiscal(this, Convert.ToDecimal(consulta.Tables[0].Rows[0]["vlr_total_nf"]), Convert.ToInt32(consulta.Tables[0].Rows[0]["cd_pedido_venda"]), Convert.ToInt32(codigoPedidoVendaSite), objClsEcommerce);
                                                    logSystax.RegistraLog("ECOMMERCE", 0, DateTime.Now, "Envio de XML de NF para e-commerce", "OK", "XML Nota Fiscal Eletrônica enviada com sucesso para e-commerce", "Código da NF-e: " + cd,
                                                            objPedido.CodigoPedidoVenda.ToString()
                                                            );

                                                    // The post-billing status push only happens when it
                                                    // is enabled and a status code is configured (not
                                                    // int.MinValue). Its failure is logged at level 1
                                                    // and swallowed.
                                                    if (objClsParametros.atualizaStatusFaturamentoFlag && objClsParametros.statusFaturamentoCodigo != int.MinValue)
                                                    {
                                                        try
                                                        {
                                                            objRoot.atualizaStatus(Convert.ToInt32(codigoPedidoVendaSite), objClsParametros.statusFaturamentoCodigo);

                                                            logSystax.RegistraLog("ECOMMERCE", 0, DateTime.Now, "Atualização de status pós-faturamento no e-commerce", "OK", "Atualização de status efetuada com sucesso",
                                                                "Código do pedido no e-Gestão: " + objPedido.CodigoPedidoVenda + ". " + "Código do pedido no e-Commerce: " + codigoPedidoVendaSite + ".",
                                                                    objPedido.CodigoPedidoVenda.ToString()
                                                            );
                                                        }
                                                        catch (Exception err)
                                                        {
                                                            logSystax.RegistraLog("ECOMMERCE", 1, DateTime.Now, "Atualização de status pós-faturamento no e-commerce", "NOK", "Problema ao efetuar atualização de status",
                                                                err.Message,
                                                                "Código do pedido no e-Gestão: " + objPedido.CodigoPedidoVenda + ". " + "Código do pedido no e-Commerce: " + objPedido.codigoPedidoVendaSite + "."
                                                                 );
                                                        }
                                                    }


                                                }

                                                if (objClsParametros.plataformaEcommerce.Equals(ePlataformaEcommerce.VTEX))
                                                {
                                                    OrderInvoice objRoot = new OrderInvoice();
                                                    // faturamento is reloaded from the row's
                                                    // cd_faturamento, so TotalNF comes from the billing
                                                    // record rather than from the search row.
                                                    faturamento.Carregar(Convert.ToInt32(consulta.Tables[0].Rows[0]["cd_faturamento"]), int.MinValue);
                                                    objRoot.CadastrarNotaFiscalFatura(this, Convert.ToDecimal(faturamento.TotalNF), codigoPedidoVendaSite, objClsEcommerce, Convert.ToInt32(consulta.Tables[0].Rows[0]["cd_faturamento"]), int.MinValue);
                                                    logSystax.RegistraLog("ECOMMERCE", 0, DateTime.Now, "Envio de XML de NF para e-commerce VTEX", "OK", "XML Nota Fiscal Eletrônica enviada com sucesso para e-commerce VTEX", "Código da NF-e: " + cd,
                                                            objPedido.CodigoPedidoVenda.ToString()
                                                            );
                                                }

                                                if (objClsParametros.plataformaEcommerce.Equals(ePlataformaEcommerce.NuvemShop))
                                                {
                                                    InvoiceOrderNuvemShop objInvoice = new InvoiceOrderNuvemShop();

                                                    System.Configuration.AppSettingsReader appSettings = new System.Configuration.AppSettingsReader();
                                                    string storeToken = string.Empty;
                                                    string storeURL = string.Empty;
                                                    string storeCode = string.Empty;

                                                    objClsEcommerce.CarregaDadosWebService(objClsParametros.plataformaEcommerce);
                                                    // Only the first credentials row is read, because
                                                    // the loop breaks after one pass; with no rows, the
                                                    // URL, token and code stay empty. The URL is the
                                                    // service URL, then the store identifier, then a
                                                    // slash.
                                                    for (int i = 0; i < objClsEcommerce.DadosWebService.Rows.Count; i++)
                                                    {
                                                        storeURL = objClsEcommerce.DadosWebService.Rows[i]["ds_url_webservice"].ToString() + objClsEcommerce.DadosWebService.Rows[i]["ds_indentificador_webservice"].ToString() + "/";
                                                        storeToken = objClsEcommerce.DadosWebService.Rows[i]["ds_chave_webservice"].ToString();
                                                        storeCode = objClsEcommerce.DadosWebService.Rows[i]["ds_login_webservice"].ToString();

                                                        break;
                                                    }

                                                    faturamento.Carregar(Convert.ToInt32(consulta.Tables[0].Rows[0]["cd_faturamento"]), int.MinValue);

                                                    // The access key comes from the reloaded billing
                                                    // record. The link is the path from the app setting
                                                    // read below, followed by saida\ and the key with
                                                    // -completo.xml appended.
                                                    var chaveAcesso = faturamento.FaturamentoCompleta.Rows[0]["nr_chave"].ToString();
                                                    var nomeArquivo = chaveAcesso + "-completo.xml";
                                                    var xmlCompletoPath = appSettings.GetValue("lormero.nfe.caminho.fisico", typeof(string)).ToString() + "saida\\";
                                                    xmlCompletoPath += nomeArquivo;



                                                    // The payload is a namespaced key/value record owned
                                                    // by the order. Value is itself a JSON string
                                                    // holding a one-element list, such as
                                                    // [{"key":"<key>","link":"<path>"}], and the whole
                                                    // object is serialised again before CriaFaturas
                                                    // sends it.
                                                    objInvoice.Namespace = "nfe";
                                                    objInvoice.Key = "list";


                                                    System.Collections.Hashtable properties = new System.Collections.Hashtable();
                                                    System.Collections.ArrayList al = new System.Collections.ArrayList();

                                                    properties["key"] = chaveAcesso; // pouco importa, pois tem que ser único
                                                    properties["link"] = xmlCompletoPath; // esse que é importante, sem cod faturamento

                                                    al.Add(properties);
                                                    objInvoice.Value = Newtonsoft.Json.JsonConvert.SerializeObject(al);
                                                    objInvoice.Description = "Lista de NFes";
                                                    objInvoice.OwnerResource = "Order";
                                                    // OwnerId comes from the loaded child order's
                                                    // codigoPedidoVendaSite, not from the search row's
                                                    // value.
                                                    objInvoice.OwnerId = Convert.ToInt32(objPedido.codigoPedidoVendaSite);


                                                    var jsonInvoice = Newtonsoft.Json.JsonConvert.SerializeObject(objInvoice);

                                                    objInvoice.CriaFaturas(storeURL, storeCode, storeToken, jsonInvoice, objPedido.CodigoPedidoVenda.ToString());
                                                    logSystax.RegistraLog("ECOMMERCE NUVEM SHOP", 0, DateTime.Now, "Envio de XML de NF para e-commerce NUVEM SHOP", "OK", "XML Nota Fiscal Eletrônica enviada com sucesso para e-commerce NUVEM SHOP", "Código da NF-e: " + cd,
                                                     objPedido.CodigoPedidoVenda.ToString()
                                                     );
                                                }

                                                if (objClsParametros.plataformaEcommerce.Equals(ePlataformaEcommerce.Jet))
                                                {
                                                    // Credentials are loaded for every platform by
                                                    // passing int.MinValue, then filtered to rows whose
                                                    // cd_plataforma_ecommerce equals this platform. Each
                                                    // matching row triggers its own status update.
                                                    objClsEcommerce.CarregaDadosWebService(int.MinValue);
                                                    foreach (DataRow item in objClsEcommerce.DadosWebService.Rows)
                                                    {
                                                        if (Convert.ToInt32(item["cd_plataforma_ecommerce"]) == (int)ePlataformaEcommerce.Jet)
                                                        {
                                                            string endpoint = item["ds_url_webservice"].ToString();
                                                            var apiUser = item["ds_login_webservice"].ToString();
                                                            var secret = item["ds_chave_webservice"].ToString();
                                                            var authEmail = item["ds_indentificador_webservice"].ToString();


                                                            try
                                                            {
                                                                // criar um tipo do serviço a ser chamado, client/order/inventory... etc
                                                                lormero.Negocio.JetAPI.Credenciais crdc = new lormero.Negocio.JetAPI.Credenciais(apiUser, secret, authEmail, endpoint);
                                                                lormero.Negocio.JetAPI.AutenticacaoJet autenticacao = new lormero.Negocio.JetAPI.AutenticacaoJet("pedido", crdc, secret);

                                                                lormero.Negocio.JetAPI.PedidoService pedidoService = new lormero.Negocio.JetAPI.PedidoService(autenticacao);

                                                                faturamento.Carregar(Convert.ToInt32(consulta.Tables[0].Rows[0]["cd_faturamento"]), int.MinValue);

                                                                string invoiceNumber;
                                                                string invoiceSeries;
                                                                string invoiceXml;

                                                                // When this instance has no XML, the number, series
                                                                // and XML come from the loaded nfe; otherwise they
                                                                // come from this instance. The series is the 3
                                                                // characters at index 22 of the access key: if
                                                                // characters 22 to 24 are "001", the series is
                                                                // "001".
                                                                if (string.IsNullOrEmpty(this.Xml))
                                                                {

                                                                    invoiceNumber = nfe.NumeroNF.ToString();
                                                                    invoiceSeries = nfe.ChaveAcesso.Substring(22, 3);
                                                                    invoiceXml = nfe.Xml;

                                                                }
                                                                else
                                                                {
                                                                    invoiceNumber = this.NumeroNF.ToString();
                                                                    invoiceSeries = this.ChaveAcesso.Substring(22, 3);
                                                                    invoiceXml = this.Xml;
                                                                }

                                                                // The status code is sent twice: once as a string
                                                                // prefixed with "0" (for example, 5 becomes "05")
                                                                // and once as the raw number. The access key comes
                                                                // from the billing record.
                                                                lormero.Negocio.JetAPI.UpdateOrderNF upd = new lormero.Negocio.JetAPI.UpdateOrderNF(
                                                                                                                            Convert.ToInt32(objPedido.codigoPedidoVendaSite),
                                                                                                                            "0" + objClsParametros.statusFaturamentoCodigo.ToString(),
                                                                                                                            objClsParametros.statusFaturamentoDescricao.ToString(),
                                                                                                                            objPedido.CodigoPedidoVenda.ToString(),
                                                                                                                            "Tracking",
                                                                                                                            "0",
                                                                                                                            objClsParametros.statusFaturamentoCodigo,
                                                                                                                            DateTime.Now,
                                                                                                                            invoiceNumber,
                                                                                                                            DateTime.Now,
                                                                                                                            faturamento.FaturamentoCompleta.Rows[0]["nr_chave"].ToString(),
                                                                                                                            invoiceSeries,
                                                                                                                            invoiceXml,
                                                                                                                            null
                                                                                                                        );
                                                                // A failure for a row is logged as NOK at level 0
                                                                // without exception detail, and the loop moves on to
                                                                // the next row.
                                                                pedidoService.updateOrderStatus(upd, true, true, true);
                                                                logSystax.RegistraLog("ECOMMERCE JET", 0, DateTime.Now, "Envio de XML de NF para e-commerce JET", "OK", "XML Nota Fiscal Eletrônica enviada com sucesso para e-commerce JET", "Código da NF-e: " + cd,
                                                                objPedido.CodigoPedidoVenda.ToString()
                                                                );
                                                            }
                                                            catch (Exception)
                                                            {
                                                                logSystax.RegistraLog("ECOMMERCE JET", 0, DateTime.Now, "Envio de XML de NF para e-commerce JET", "NOK", "Falha ao enviar XML Nota Fiscal Eletrônica para e-commerce JET", "Código da NF-e: " + cd,
                                                                          objPedido.CodigoPedidoVenda.ToString()
                                                                          );
                                                            }

                                                        }

                                                    }

                                                }

                                                if (objClsParametros.plataformaEcommerce.Equals(ePlataformaEcommerce.Shopee))
                                                {
                                                    // All work for this platform sits in one try. Any
                                                    // failure, including a missing catalogue row at the
                                                    // [0] index below, is logged at level 2 with the
                                                    // full exception text and never stops the method.
                                                    try
                                                    {
                                                        // 1. Dados de credenciais
                                                        lormero.Negocio.ShopeeAPI.CredenciaisShopee creds = new lormero.Negocio.ShopeeAPI.CredenciaisShopee();
                                                        var appSettings = new System.Configuration.AppSettingsReader();

                                                        objClsEcommerce.CarregaPlataformas();

                                                        // The partner id and key come from this platform's
                                                        // row in the platform catalogue. The shop identifier
                                                        // and login come from the first web-service
                                                        // credentials row.
                                                        var filtroAuxPlataformaEcommerce = objClsEcommerce.PlataformasEcommerce.Select("cd_plataforma_ecommerce = " + (int)ePlataformaEcommerce.Shopee)[0];
                                                        creds.PartnerId = Convert.ToInt32(filtroAuxPlataformaEcommerce["ds_parceiro_id"]);
                                                        creds.PartnerKey = filtroAuxPlataformaEcommerce["ds_parceiro_code"].ToString();

                                                        objClsEcommerce.CarregaDadosWebService(objClsParametros.plataformaEcommerce);
                                                        lormero.Negocio.ShopeeAPI.LogisticaService LogisticaService = new lormero.Negocio.ShopeeAPI.LogisticaService(creds, Convert.ToInt32(objClsEcommerce.DadosWebService.Rows[0]["ds_indentificador_webservice"]), Convert.ToString(objClsEcommerce.DadosWebService.Rows[0]["ds_login_webservice"]));

                                                        var numeroPedido = codigoPedidoVendaSite.ToString();
                                                        var tipoUpload = 4; // Tipo 4 - SEND 
                                                        faturamento.Carregar(Convert.ToInt32(consulta.Tables[0].Rows[0]["cd_faturamento"]), int.MinValue);
                                                        var chaveAcesso = faturamento.FaturamentoCompleta.Rows[0]["nr_chave"].ToString();
                                                        var nomeArquivo = chaveAcesso + "-completo.xml";
                                                        // gerarXmlCompleto writes the full XML into the
                                                        // company's saida\XML folder under the physical-path
                                                        // setting, and the folder is created first if
                                                        // needed. The file name is appended to the path only
                                                        // afterwards, because that method takes folder and
                                                        // name separately. This instance's XML and reply are
                                                        // used when it has XML; otherwise the loaded nfe's
                                                        // are used.
                                                        var xmlCompletoPath = appSettings.GetValue("lormero.caminho.fisico", typeof(string)).ToString() + confS.PastaEmpresa + @"\saida\XML\";
                                                        if (!System.IO.Directory.Exists(xmlCompletoPath)) { System.IO.Directory.CreateDirectory(xmlCompletoPath); }

                                                        if (string.IsNullOrEmpty(this.Xml))
                                                        {
                                                            gerarXmlCompleto(nfe.Xml, nfe.XmlResposta, xmlCompletoPath, nomeArquivo);

                                                        }
                                                        else
                                                        {
                                                            gerarXmlCompleto(this.Xml, this.XmlResposta, xmlCompletoPath, nomeArquivo);

                                                        }
                                                        xmlCompletoPath += nomeArquivo;

                                                        var uploadResp = LogisticaService.UploadArquivoFatura(numeroPedido, tipoUpload, xmlCompletoPath);
                                                        bool uploadOk = false;

                                                        // An upload counts as done only when a response
                                                        // exists, its Status is true, and its Response
                                                        // carries no Error text.
                                                        if (uploadResp != null && uploadResp.Status && uploadResp.Response != null && string.IsNullOrEmpty(uploadResp.Response.Error))
                                                        {
                                                            uploadOk = true;
                                                            logSystax.RegistraLog("ECOMMERCE SHOPEE", 0, DateTime.Now, "Envio de XML de NF para e-commerce Shopee", "OK", "XML Nota Fiscal Eletrônica enviada com sucesso para e-commerce Shopee", "Código da NF-e: " + cd,
                                                            objPedido.CodigoPedidoVenda.ToString()
                                                            );
                                                        }

                                                        else if (uploadResp != null && !uploadResp.Status && uploadResp.Error != null && uploadResp.Error.Message.Contains("Invalid access_token"))
                                                        {
                                                            lormero.Negocio.ShopeeAPI.AuthorizationService authSvc = new lormero.Negocio.ShopeeAPI.AuthorizationService(creds);
                                                            string refreshResp = authSvc.RegeraTokensShopee();

                                                            if (refreshResp.Contains("sucesso"))
                                                            {
                                                                objClsEcommerce.CarregaDadosWebService(objClsParametros.plataformaEcommerce);
                                                                LogisticaService = new lormero.Negocio.ShopeeAPI.LogisticaService(creds, Convert.ToInt32(objClsEcommerce.DadosWebService.Rows[0]["ds_indentificador_webservice"]), Convert.ToString(objClsEcommerce.DadosWebService.Rows[0]["ds_login_webservice"]));
                                                                uploadResp = LogisticaService.UploadArquivoFatura(numeroPedido, tipoUpload, xmlCompletoPath);
                                                                if (uploadResp != null && uploadResp.Status && uploadResp.Response != null && string.IsNullOrEmpty(uploadResp.Response.Error))
                                                                {
                                                                    uploadOk = true;
                                                                    logSystax.RegistraLog("ECOMMERCE SHOPEE", 0, DateTime.Now, "Envio de XML de NF para e-commerce Shopee", "OK", "XML Nota Fiscal Eletrônica reenviada com sucesso após refresh de token para e-commerce Shopee", "Código da NF-e: " + cd,
                                                                        objPedido.CodigoPedidoVenda.ToString());
                                                                }
                                                                else
                                                                {
                                                                    logSystax.RegistraLog("ECOMMERCE SHOPEE", 2, DateTime.Now, "Envio de XML de NF para e-commerce Shopee", "NOK", "Falha ao reenviar Nota Fiscal Eletrônica após refresh de token: " + cd,
                                                                        uploadResp != null && uploadResp.Response != null && !string.IsNullOrEmpty(uploadResp.Response.Error) ? (uploadResp.Response.Error + " - " + uploadResp.Response.Message) : (uploadResp != null && uploadResp.Error != null ? uploadResp.Error.Message : "sem resposta"),
                                                                        objPedido.CodigoPedidoVenda.ToString());
                                                                }
                                                            }
                                                            else
                                                            {
                                                                logSystax.RegistraLog("ECOMMERCE SHOPEE", 2, DateTime.Now, "Envio de XML de NF para e-commerce Shopee", "NOK", "Falha ao gerar novo token para Shopee: " + cd,
                                                                    "Erro na regeração do token: " + refreshResp,
                                                                    objPedido.CodigoPedidoVenda.ToString());
                                                            }
                                                        }
                                                        else
                                                        {
                                                            logSystax.RegistraLog("ECOMMERCE SHOPEE", 2, DateTime.Now, "Envio de XML de NF para e-commerce Shopee", "NOK", "Falha ao enviar Nota Fiscal Eletrônica: " + cd,
                                                                uploadResp != null && uploadResp.Response != null && !string.IsNullOrEmpty(uploadResp.Response.Error) ? (uploadResp.Response.Error + " - " + uploadResp.Response.Message) : (uploadResp != null && uploadResp.Error != null ? uploadResp.Error.Message : "sem resposta"),
                                                                objPedido.CodigoPedidoVenda.ToString());
                                                        }

                                                        // Arranging the shipment runs only after a
                                                        // successful upload. For the failure log, the out
                                                        // error text is preferred, then the response's error
                                                        // fields. Both outcomes are logged and neither one
                                                        // throws.
                                                        if (uploadOk)
                                                        {
                                                            string err;
                                                            var shipOrderResp = LogisticaService.OrganizarEnvio(numeroPedido, out err);
                                                            bool shipOk = shipOrderResp != null && shipOrderResp.Status && shipOrderResp.Response != null && string.IsNullOrEmpty(shipOrderResp.Response.Error);

                                                            if (!shipOk)
                                                            {
                                                                string descErr = err;
                                                                if (string.IsNullOrEmpty(descErr) && shipOrderResp != null)
                                                                {
                                                                    if (shipOrderResp.Response != null)
                                                                    {
                                                                        descErr = shipOrderResp.Response.Error + " - " + shipOrderResp.Response.Message;
                                                                    }
                                                                    else if (shipOrderResp.Error != null)
                                                                    {
                                                                        descErr = shipOrderResp.Error.Message;
                                                                    }
                                                                }
                                                                logSystax.RegistraLog("ECOMMERCE SHOPEE", 2, DateTime.Now, "Organizar envio Shopee (ship_order)", "NOK", "Falha ao organizar envio do pedido " + numeroPedido, descErr, objPedido.CodigoPedidoVenda.ToString());
                                                            }
                                                            else
                                                            {
                                                                logSystax.RegistraLog("ECOMMERCE SHOPEE", 0, DateTime.Now, "Organizar envio Shopee (ship_order)", "OK", "Envio organizado com sucesso para o pedido " + numeroPedido, string.Empty, objPedido.CodigoPedidoVenda.ToString());
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        logSystax.RegistraLog("ECOMMERCE SHOPEE", 2, DateTime.Now, "Envio de XML de NF para e-commerce Shopee", "NOK", "Falha ao enviar Nota Fiscal Eletrônica: " + cd,
                                                        ex.ToString(),
                                                        objPedido.CodigoPedidoVenda.ToString());
                                                    }

                                                }
                                            }
                                        }

                                    }
                                    catch (Exception err)
                                    {
                                        // Platform failures not handled inside their own branch
                                        // are rethrown with this prefix, then wrapped again by the
                                        // outer catch. Callers therefore see two prefixes around
                                        // the original message.
                                        throw new Exception("Falha atualizando o e-commerce com informações da NF-e: " + err.Message);
                                    }
                                }
                            }
                        }
                        catch (Exception err)
                        {
                            throw new Exception("Falha ao sincronizar NF-e: " + err.Message);
                        }
                    }
                }
            }
            else
            {
                Convert.ToInt32(xmlRetorno.DocumentElement.ChildNodes[2].InnerText);

                // Melhoria quando o ERP envia NFC-e e ela é denenada, não está buscando o número do faturmento, com isso não está alterando o status
                int codigoNFe = 0;

                // Here the reply has no per-note result, so the note number is taken from the
                // first nNF element of the sent batch. If there is no such element, or its text is
                // not numeric, codigoNFe stays 0 and the note is loaded by number 0.
                XmlDocument xmlDocRetornoNfeDenegada = new XmlDocument();
                xmlDocRetornoNfeDenegada.LoadXml(strMensagem);
                XmlNodeList tagNroNFNfeDenegada = xmlDocRetornoNfeDenegada.GetElementsByTagName("nNF");

                if (tagNroNFNfeDenegada.Count > 0)
                {
                    Int32.TryParse(tagNroNFNfeDenegada[0].InnerText, out codigoNFe);
                }

                // nfe is loaded by company and NF number here, unlike the access-key load in the
                // other branch.
                nfe.Carregar(codigoEmpresaAdmin, codigoNFe, false);

                nfe.Alterar(codigoUsuario);
                // In this branch the note is always marked Recusado and billing receives code 3.
                // The batch-level code, description and date parsed earlier become the note's
                // response fields, with the same "LOTE RECEBIDO COM SUCESSO" override to Enviado.
                nfe.CodigoNotaFiscalEletronicaSituacao = clsNotaFiscalEletronica.Situacao.Recusado;
                if (nfe.CodigoNotaFiscalEletronicaSituacao == clsNotaFiscalEletronica.Situacao.Recusado)
                {
                    faturamento.AtualizarStatusNFe(nfe.NumeroNF, 3, codigoUsuario, nfe.ChaveAcesso, v_fgNfc);
                }
                nfe.CodigoResposta = codigoResposta;
                nfe.DescricaoResposta = descricaoResposta;
                nfe.DataResposta = dataResposta;

                if (nfe.DescricaoResposta.Trim().ToUpper() == "LOTE RECEBIDO COM SUCESSO")
                {
                    nfe.CodigoNotaFiscalEletronicaSituacao = clsNotaFiscalEletronica.Situacao.Enviado;
                }

                this.XmlAssinado = true;

                try
                {
                    // This save is what persists the situation and the response fields set just
                    // above.
                    nfe.Alterar(codigoUsuario);
                }
                catch (Exception errorResposta)
                {
                    throw new Exception("Falha atualizando status de retorno de NFc-e (rejeição): " + errorResposta.Message);
                }

                string teste = nfe.ChaveAcesso;
                // As in the other branch, billing is updated again from the stored key, taking the
                // 9 characters at index 25 as the note number, with code 3 and the flag set to
                // true.
                faturamento.AtualizarStatusNFe(Convert.ToInt32(teste.Substring(25, 9)), 3, codigoUsuario, teste.Replace("NFE", ""), true);

            }
        }
    }
}
