/*
 * Asks the tax authority's web services for the result of each pending invoice batch and writes
 * the outcome back to the invoice, its batch and its billing record. RetornoResultadoLote reads
 * the pending rows once. For each row it picks one of three generated service clients, or the
 * Conexao class for version 4.00, by state, schema version, emission type and invoice model, then
 * parses the consReciNFe response. Matched protNFe results drive Carregar and Alterar on this same
 * instance, so invoice fields carry from one row into the next unless they are reloaded. Approved
 * invoices then go on to e-mail and then either to store platforms chosen by numeric code or to
 * the receiving company of an intercompany order.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Xml;
using System.Text;
using System.Data.SqlClient;
using System.IO;
using System.Collections;
using System.Security.Cryptography;
using System.Configuration;
using lormero.Negocio.ConexaoNova;
using lormero.Negocio.Interfaces;
using lormero.AcessoDados;
using System.Web;
using System.Web.Services;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using lormero.Negocio.Segmento.Terceirista;
using lormero.Paginas;
using lormero.Negocio.MercadoLivreAPI;
using lormero.Negocio.TrayAPI;
using lormero.Negocio.VtexAPI;
using lormero.Negocio.JetAPI;
using lormero.Negocio.ShopeeAPI;
using System.Linq;
using Newtonsoft.Json;




namespace lormero.Negocio
{
    public partial class clsNotaFiscalEletronica : clsBase, IclsNotaFiscalEletronica
    {
        /// <summary>
        /// Polls the tax authority for each pending batch of the company (or only the one with the
        /// given protocol) and records each invoice's outcome. Approved invoices are e-mailed,
        /// their billing record is updated and they are pushed to the originating store;
        /// intercompany orders get the XML stored in the receiving company. Any failure while
        /// querying or updating throws and stops the remaining batches.
        /// </summary>
        public void RetornoResultadoLote(int codigoEmpresaAdmin, string ProtocoloEspecifico, int tpAmb, int codigoUsuario, int tipoNF)
        {
            // Holds every setting this method reads: state, schema versions, endpoint URLs and the
            // homologation flag. Further down it also supplies the company folder for platform 14
            // and the company code that the intercompany step puts back into the session.
            clsConfiguracaoSistema clsConfiguracaoSistema = new clsConfiguracaoSistema();
            // One billing object serves all rows. The platform 3, 17, 13 and 14 branches reload it
            // with Carregar, so its FaturamentoCompleta holds the last billing record loaded,
            // which need not belong to the row being processed.
            clsFaturamento clsFaturamento = new clsFaturamento();

            // Both loads run before any setting is read. The NF-e parameters are loaded for the
            // given company, while the second call takes no company argument.
            clsConfiguracaoSistema.CarregarParametrosNFe(codigoEmpresaAdmin);
            clsConfiguracaoSistema.Carregar();
            // Assigned once from the first table of the pending-batch query; if that query throws,
            // the method leaves before the table is used.
            System.Data.DataTable dtb = null;

            // tipoNF 4 marks the consumer invoice model; v_fgNfc is passed on to the billing
            // update so the right record type is changed.
            if (tipoNF == 4)
            {
                // v_fgNfc is an instance field, so the value set here is what every
                // AtualizarStatusNFe call in this run receives, and it stays set after the method
                // returns.
                v_fgNfc = true;
            }
            else
            {
                // Any other tipoNF, including zero or a negative value, is handled as a regular
                // invoice model.
                v_fgNfc = false;
            }

            // Rows are read before the version check so the query runs even when the method then
            // returns without processing.
            dtb = lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_nota_fiscal_eletronica_lote_pendente_seleciona, clsBase.MinValueToNull(new object[] { codigoEmpresaAdmin, ProtocoloEspecifico })).Tables[0];
            // Batches under schema version 1.10 are not queried here; the method returns with
            // nothing updated.
            if (clsConfiguracaoSistema.VersaoNFe == "1.10")
            {
                // Returning here also skips creating the service clients, so the certificate file
                // is not read in this case.
                return;
            }
            // Header for the legacy return-reception client, the one used when Versao310 is empty.
            lormero.Negocio.nfeRetRecepcao2.nfeCabecMsg NFeCabecMsg1 = new lormero.Negocio.nfeRetRecepcao2.nfeCabecMsg();
            // Header for the return-authorization client. Outside state 41 it is used when
            // Versao310 is set; in state 41 it is used only for contingency rows.
            lormero.Negocio.NFeRetAutorizacao.nfeCabecMsg NFeCabecMsg2 = new lormero.Negocio.NFeRetAutorizacao.nfeCabecMsg();
            // Header for state 41's own return-authorization client, which serves its
            // normal-emission rows.
            lormero.Negocio.NFeRetAutorizacaoPR.nfeCabecMsg NFECabecMsg3 = new lormero.Negocio.NFeRetAutorizacaoPR.nfeCabecMsg();
            // All three headers share the state code; only the one matching the endpoint used
            // later gets versaoDados (state 41's contingency header gets it per row below).
            NFeCabecMsg1.cUF = NFeCabecMsg2.cUF = NFECabecMsg3.cUF = RetornaCodUF(clsConfiguracaoSistema.UFEmpresa);
            // State code 41 uses its own return-authorization service (objEnviaWS3) for normal
            // emission; other states pick between the legacy and the newer service by whether
            // Versao310 is set.
            if (RetornaCodUF(clsConfiguracaoSistema.UFEmpresa) != "41")
            {
                // Only an exact empty string counts as unset. A null Versao310 takes the else
                // branch and is assigned as the header's data version.
                if (clsConfiguracaoSistema.Versao310 == String.Empty)
                {
                    NFeCabecMsg1.versaoDados = clsConfiguracaoSistema.VersaoNFe;
                }
                else
                {
                    NFeCabecMsg2.versaoDados = clsConfiguracaoSistema.Versao310;
                }
            }
            else
            {
                // For state 41, only header 3 gets a version here. Header 2 receives its version
                // row by row inside the loop when a contingency row comes up.
                NFECabecMsg3.versaoDados = clsConfiguracaoSistema.Versao310;
            }
            // One document is reused for every row. LoadXml first replaces its content with the
            // request and then with the response, so after a successful load nothing from the
            // previous row remains.
            XmlDocument objXml = new XmlDocument();
            lormero.Negocio.nfeRetRecepcao2.NfeRetRecepcao2 objEnviaWS;
            lormero.Negocio.NFeRetAutorizacao.NfeRetAutorizacao objEnviaWS2;
            lormero.Negocio.NFeRetAutorizacaoPR.NfeRetAutorizacao3 objEnviaWS3;
            // The same certificate is attached to all three clients up front, since which one a
            // row needs is only known per row.
            try
            {
                // Client construction and certificate loading share one try. A missing or
                // unreadable certificate therefore surfaces as "Falha abrindo asmx" and stops the
                // method before any row is queried.
                objEnviaWS = new lormero.Negocio.nfeRetRecepcao2.NfeRetRecepcao2();
                objEnviaWS2 = new lormero.Negocio.NFeRetAutorizacao.NfeRetAutorizacao();
                objEnviaWS3 = new lormero.Negocio.NFeRetAutorizacaoPR.NfeRetAutorizacao3();
                // RetornaCertificado is called once per client, so the certificate file is read
                // three times, once for each Add.
                objEnviaWS.ClientCertificates.Add(RetornaCertificado());
                objEnviaWS2.ClientCertificates.Add(RetornaCertificado());
                objEnviaWS3.ClientCertificates.Add(RetornaCertificado());
            }
            catch (Exception ex)
            { throw new Exception("Falha abrindo asmx:(1)" + ex.Message); }

            // Each row is one pending invoice within a batch, identified by its receipt number
            // (nr_protocolo) and access key (nr_chave).
            foreach (System.Data.DataRow item in dtb.Rows)
            {
                // A new builder is made for each row. The request carries only the schema version,
                // the environment and the receipt number, with no invoice key.
                StringBuilder strXml = new StringBuilder();
                strXml.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                // The query version follows the same rule as the header: Versao310 when set,
                // VersaoNFe otherwise.
                if (clsConfiguracaoSistema.Versao310 == String.Empty)
                {
                    strXml.Append("<consReciNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"" + clsConfiguracaoSistema.VersaoNFe + "\">");
                }
                else
                {
                    strXml.Append("<consReciNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"" + clsConfiguracaoSistema.Versao310 + "\">");
                }
                // tpAmb 2 is the homologation environment and 1 is production; it follows the
                // system setting, not the tpAmb argument.
                strXml.Append("<tpAmb>" + (clsConfiguracaoSistema.UtilizandoHomologacao ? "2" : "1") + "</tpAmb>");
                // The receipt number is copied as stored. For example, a receipt value of
                // 351000012345678 produces <nRec>351000012345678</nRec>.
                strXml.Append("<nRec>" + item["nr_protocolo"].ToString() + "</nRec>");
                strXml.Append("</consReciNFe>");
                // The state code is recomputed on every row from the same UFEmpresa. Every row
                // therefore takes the same state branch, and only the row's emission type changes
                // the endpoint.
                if (RetornaCodUF(clsConfiguracaoSistema.UFEmpresa) != "41")
                {
                    if (clsConfiguracaoSistema.Versao310 == String.Empty)
                    {
                        // Emission types 6 and 7 route to the contingency (SCAN) endpoints instead
                        // of the normal state endpoints.
                        if (Convert.ToInt32(item["nr_tpemissao"]) == 6 || Convert.ToInt32(item["nr_tpemissao"]) == 7)
                        {
                            // The URL is reassigned on every row, so a contingency row does not
                            // leave its endpoint behind for the next normal row.
                            objEnviaWS.Url = clsConfiguracaoSistema.WSScanNFeRetRecepcao;
                        }
                        else
                        {
                            objEnviaWS.Url = clsConfiguracaoSistema.WSSefazNFeRetRecepcao;
                        }
                        // The same header object is attached again on each row; its version was
                        // set once before the loop.
                        objEnviaWS.nfeCabecMsgValue = NFeCabecMsg1;
                    }
                    else
                    {
                        if (Convert.ToInt32(item["nr_tpemissao"]) == 6 || Convert.ToInt32(item["nr_tpemissao"]) == 7)
                        {
                            objEnviaWS2.Url = clsConfiguracaoSistema.WSScanNFeRetAutorizacao;
                        }
                        else
                        {
                            objEnviaWS2.Url = clsConfiguracaoSistema.WSSefazNFeRetAutorizacao;
                        }
                        // Same per-row reassignment as the legacy client, for the case where
                        // Versao310 is set.
                        objEnviaWS2.nfeCabecMsgValue = NFeCabecMsg2;
                    }
                }
                else
                {
                    // For state 41 in contingency the newer service is used with its header;
                    // otherwise objEnviaWS3 keeps its configured URL.
                    if (Convert.ToInt32(item["nr_tpemissao"]) == 6 || Convert.ToInt32(item["nr_tpemissao"]) == 7)
                    {
                        // State 41 contingency rows use objEnviaWS2 with the contingency
                        // return-authorization URL. The header's version is set again to Versao310
                        // on each such row.
                        objEnviaWS2.Url = clsConfiguracaoSistema.WSScanNFeRetAutorizacao;
                        NFeCabecMsg2.versaoDados = clsConfiguracaoSistema.Versao310;
                        objEnviaWS2.nfeCabecMsgValue = NFeCabecMsg2;
                    }
                    else
                    {
                        // Header 3 is attached again per row; its version was assigned once before
                        // the loop.
                        objEnviaWS3.nfeCabecMsgValue = NFECabecMsg3;
                    }
                }

                // Consumer invoices always go to the NFC-e return endpoint, overriding any URL
                // chosen above for objEnviaWS2.
                if(tipoNF == 4)
                {
                    // This runs after the state branches, so for consumer invoices objEnviaWS2.Url
                    // always ends as the NFC-e endpoint, and the 4.00 path reads that URL. The
                    // other two clients' URLs are not touched.
                    objEnviaWS2.Url = clsConfiguracaoSistema.WSprodNFCNFceRetAutorizacao;
                }
                
                        // Any failure while building, sending or parsing the query is rethrown
                        // with a prefix. Rows already handled keep their saved updates, and the
                        // remaining rows are not queried in this run.
                        try
                        {
                            // ChildNodes[1] is the consReciNFe element; ChildNodes[0] is the XML
                            // declaration added above.
                            objXml.LoadXml(strXml.ToString());
                            // Version 4.00 bypasses the generated proxies and goes through
                            // Conexao, which takes the endpoint URL explicitly.
                            if (clsConfiguracaoSistema.Versao310 == "4.00")
                            {
                                // Conexao receives the endpoint URL directly, so for version 4.00
                                // the headers prepared above are not used. The generated clients
                                // matter only through objEnviaWS2.Url for consumer invoices.
                                Conexao conn = new Conexao();
                                // For tipoNF 4 the endpoint is the NFC-e URL set on objEnviaWS2
                                // just above. Every other model uses the normal
                                // return-authorization URL whatever its emission type, so
                                // contingency rows are not sent to the contingency endpoint in
                                // this path.
                                if(tipoNF == 4)
                                    objXml.LoadXml(conn.RetornoAutorizacaoParam("PASS_SENHA_PLACEHOLDER", objEnviaWS2.Url, objXml.ChildNodes[1]));
                                else
                                    objXml.LoadXml(conn.RetornoAutorizacaoParam("PASS_SENHA_PLACEHOLDER", clsConfiguracaoSistema.WSSefazNFeRetAutorizacao, objXml.ChildNodes[1]));
                            }
                            else if (RetornaCodUF(clsConfiguracaoSistema.UFEmpresa) != "41")
                            {
                                // Outside state 41 the emission type only changed the URL above.
                                // Which service method is called depends only on whether Versao310
                                // is set.
                                if (clsConfiguracaoSistema.Versao310 == String.Empty)
                                {
                                    objXml.LoadXml(objEnviaWS.nfeRetRecepcao2(objXml.ChildNodes[1]).OuterXml);
                                }
                                else
                                {
                                    objXml.LoadXml(objEnviaWS2.nfeRetAutorizacaoLote(objXml.ChildNodes[1]).OuterXml);
                                }
                            }
                            else if (Convert.ToInt32(item["nr_tpemissao"]) == 6 || Convert.ToInt32(item["nr_tpemissao"]) == 7)
                            {
                                // State 41 contingency rows use the same pair of clients as the
                                // other states, chosen by whether Versao310 is empty.
                                if (clsConfiguracaoSistema.Versao310 == String.Empty)
                                {
                                    objXml.LoadXml(objEnviaWS.nfeRetRecepcao2(objXml.ChildNodes[1]).OuterXml);
                                }
                                else
                                {
                                    objXml.LoadXml(objEnviaWS2.nfeRetAutorizacaoLote(objXml.ChildNodes[1]).OuterXml);
                                }
                            }
                            else
                            {
                                // Only state 41 rows with a normal emission type reach objEnviaWS3
                                // and its nfeRetAutorizacao method.
                                objXml.LoadXml(objEnviaWS3.nfeRetAutorizacao(objXml.ChildNodes[1]).OuterXml);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Only the inner message is carried into the new exception. Because
                            // this throw leaves the foreach, the caller sees a single exception
                            // for whichever row failed first.
                            throw new Exception("Falha recuperando retorno de lote de NF-e´s: " + ex.Message);
                        }

                        // cStat 104 means the batch was processed and carries one protNFe per
                        // invoice; each is matched to this row by access key.
                        if (Convert.ToInt32(objXml["retConsReciNFe"]["cStat"].InnerText) == 104)
                        {
                            // Protocolo is set as soon as the batch code is 104, before any key
                            // matches. It therefore holds this row's receipt even when no protNFe
                            // matches and nothing is saved.
                            Protocolo = item["nr_protocolo"].ToString();
                            // The row's invoice is matched by comparing trimmed access keys;
                            // protNFe elements for other keys are ignored for this row.
                            for (int i = 0; i < objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Count; i++)
                            {
                                // Each protNFe's first child is searched for chNFe, and the
                                // element list is fetched again on every test. When the row's key
                                // appears in none of them, this row gets no update in this run; if
                                // two protNFe share the key, the invoice is processed and saved
                                // twice.
                                if (item["nr_chave"].ToString().Trim() == objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Item(i).ChildNodes[0]["chNFe"].InnerText.Trim())
                                {
                                    // Loads the invoice into this instance so the status fields
                                    // below are saved against it by Alterar.
                                    Carregar(codigoEmpresaAdmin, Convert.ToInt32(item["cd_nota_fiscal_eletronica"]));
                                    // When false, the previous response code, text and date are
                                    // kept, so a status meant to be retried does not overwrite
                                    // them.
                                    Boolean actualiza = true;
                                    // 100 is authorized use: the invoice is marked processed and
                                    // its authorization number stored.
                                    if (Convert.ToInt32(objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Item(i).ChildNodes[0]["cStat"].InnerText) == 100)
                                    {
                                        // Processado is the only status that later leads to the
                                        // e-mail and the store or intercompany steps.
                                        CodigoNotaFiscalEletronicaSituacao = Situacao.Processado;
                                        // nProt is stored only for code 100. Every other code
                                        // keeps the authorization number that Carregar loaded.
                                        ProtocoloAutorizacao = objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Item(i).ChildNodes[0]["nProt"].InnerText;
                                        // If the same invoice was also issued in contingency and
                                        // this one is approved, the flagged one is cancelled; a
                                        // failure here stops the run.
                                        if (CancelaContingenciado)
                                        {
                                            try
                                            {
                                                // CancelarNota runs with the invoice code loaded by
                                                // Carregar, and before Alterar saves the approval
                                                // below.
                                                CancelarNota(codigoEmpresaAdmin, CodigoNotaFiscalEletronica, codigoUsuario, "NF-e cancelada em decorrência de emissão e aprovação da mesma NF em contingência.");
                                            }
                                            catch (Exception ex)
                                            {
                                                // Rethrowing here leaves the method before Alterar,
                                                // so the approval in this response is not saved for
                                                // this invoice or any later row.
                                                throw new Exception("Falha executando cancelamento de NF-e aprovada em contingência: " + NumeroNF + " descrição do erro:" + ex.Message);
                                            }
                                        }
                                        // Only code 100 and refusals store the protNFe XML. Codes
                                        // 103, 301, 302 and the retried codes keep the XmlResposta
                                        // that Carregar loaded.
                                        XmlResposta = objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Item(i).ChildNodes[0].OuterXml;
                                    }
                                    else if (Convert.ToInt32(objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Item(i).ChildNodes[0]["cStat"].InnerText) == 103)
                                    {
                                        // Code 103 at invoice level is also kept as sent, but
                                        // unlike 656 its response code, text and date are saved.
                                        CodigoNotaFiscalEletronicaSituacao = Situacao.Enviado;
                                    }
                                    else if (Convert.ToInt32(objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Item(i).ChildNodes[0]["cStat"].InnerText) == 301)
                                    {
                                        // Codes 301 and 302 both map to denied use, which later
                                        // sends billing status 6.
                                        CodigoNotaFiscalEletronicaSituacao = Situacao.UsoDenegado;
                                    }
                                    else if (Convert.ToInt32(objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Item(i).ChildNodes[0]["cStat"].InnerText) == 302)
                                    {
                                        CodigoNotaFiscalEletronicaSituacao = Situacao.UsoDenegado;
                                    }
                                    else if (Convert.ToInt32(objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Item(i).ChildNodes[0]["cStat"].InnerText) == 656)
                                    {
                                        // 656 is the only code that is kept as sent and also
                                        // excluded from the billing step. The state 52 codes 410
                                        // and 217 below are also kept as sent, but they reach the
                                        // billing step, where a sent status changes nothing.
                                        CodigoNotaFiscalEletronicaSituacao = Situacao.Enviado;
                                        actualiza = false;
                                    }
                                    else
                                    {
                                        // Only for state 52, codes 410 and 217 are treated like
                                        // 656 and retried instead of being refused.
                                        if (RetornaCodUF(clsConfiguracaoSistema.UFEmpresa) == "52")
                                        {
                                            // Worked case: cStat 217 in state 52 gives Enviado
                                            // with actualiza false. The same 217 in any other
                                            // state is refused and its protNFe XML is stored.
                                            if (Convert.ToInt32(objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Item(i).ChildNodes[0]["cStat"].InnerText) == 410 || Convert.ToInt32(objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Item(i).ChildNodes[0]["cStat"].InnerText) == 217)
                                            {
                                                CodigoNotaFiscalEletronicaSituacao = Situacao.Enviado;
                                                actualiza = false;
                                            }
                                            else
                                            {
                                                // Any other code in state 52, for example 539, is
                                                // refused and its protNFe XML is stored.
                                                CodigoNotaFiscalEletronicaSituacao = Situacao.Recusado;
                                                XmlResposta = objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Item(i).ChildNodes[0].OuterXml;
                                            }
                                        }
                                        else
                                        {
                                            // Outside state 52, every code other than 100, 103,
                                            // 301, 302 and 656 is refused, including 410 and 217.
                                            CodigoNotaFiscalEletronicaSituacao = Situacao.Recusado;
                                            XmlResposta = objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Item(i).ChildNodes[0].OuterXml;
                                        }
                                    }


                                    // The access key is always taken from the response, even when
                                    // actualiza is false.
                                    ChaveAcesso = objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Item(i).ChildNodes[0]["chNFe"].InnerText;
                                    // With actualiza false, CodigoResposta, DescricaoResposta and
                                    // DataResposta keep the values Carregar loaded. The text check
                                    // below then reads that loaded description.
                                    if (actualiza)
                                    {
                                        // Convert.ToInt32 throws on a non-numeric cStat. This line
                                        // sits outside any try, so such a response ends the run
                                        // with the conversion error itself.
                                        CodigoResposta = Convert.ToInt32(objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Item(i).ChildNodes[0]["cStat"].InnerText);
                                        DescricaoResposta = objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Item(i).ChildNodes[0]["xMotivo"].InnerText;
                                        // An empty receipt time falls back to the local clock so
                                        // DataResposta is never left unset.
                                        if (objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Item(i).ChildNodes[0]["dhRecbto"].InnerText != "")
                                        {
                                            // Convert.ToDateTime parses the receipt timestamp. A
                                            // value that carries a UTC offset is converted to
                                            // local time.
                                            DataResposta = Convert.ToDateTime(objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Item(i).ChildNodes[0]["dhRecbto"].InnerText);
                                        }
                                        else
                                        {
                                            DataResposta = DateTime.Now;
                                        }
                                    }
                                    // A response reading "lote recebido com sucesso" overrides any
                                    // status chosen above back to sent.
                                    if (DescricaoResposta.Trim().ToUpper() == "LOTE RECEBIDO COM SUCESSO")
                                    {
                                        // The description compared here is either the one just set
                                        // or, when actualiza is false, the one from Carregar. A
                                        // match sets sent whatever code was received, so the later
                                        // billing update is skipped for this invoice.
                                        CodigoNotaFiscalEletronicaSituacao = Situacao.Enviado;
                                    }
                                    // XmlAssinado is set true for every matched invoice before
                                    // saving, whatever its status.
                                    XmlAssinado = true;
                                    //Atualiza status de retorno
                                    try
                                    {
                                        // Alterar saves the fields set above for the invoice
                                        // loaded by Carregar. A failure stops the run and skips
                                        // the billing, e-mail and store steps for this row and all
                                        // later ones.
                                        Alterar(codigoUsuario);
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new Exception("Falha atualizando status de retorno de NF-e (rejeição): " + ex.Message);
                                    }

                                    // This try is separate from Alterar's, so when billing fails
                                    // the invoice status has already been saved.
                                    try
                                    {
                                        // 656 is skipped so billing records are not touched for a
                                        // response that will be queried again.
                                        if (Convert.ToInt32(objXml["retConsReciNFe"].GetElementsByTagName("protNFe").Item(i).ChildNodes[0]["cStat"].InnerText) != 656)
                                        {
                                            // The upper-cased key has the "NFE" prefix removed for
                                            // the billing update. Substring(25, 9) reads 9
                                            // characters starting at position 25 of the
                                            // upper-cased key string (prefix included) as the
                                            // billing number.
                                            String strXmlRetorn = item["nr_chave"].ToString().Trim().ToUpper();
                                            // Substring(25, 9) needs at least 34 characters, and
                                            // the nine characters must convert to an int;
                                            // otherwise it throws and the catch below rewraps the
                                            // error. The fourth argument drops every "NFE" in the
                                            // key, so "NFE" followed by 44 digits is passed as the
                                            // 44 digits alone.
                                            if (CodigoNotaFiscalEletronicaSituacao == Situacao.Processado)
                                            {
                                                // Billing status codes passed: 2 for processed, 3
                                                // for refused, 6 for denied; a sent status leaves
                                                // billing unchanged.
                                                clsFaturamento.AtualizarStatusNFe(Convert.ToInt32(strXmlRetorn.Substring(25, 9)), 2, codigoUsuario, strXmlRetorn.Replace("NFE", ""), v_fgNfc);
                                            }
                                            else if (CodigoNotaFiscalEletronicaSituacao == Situacao.Recusado)
                                            {
                                                // Same billing number and key are passed; only the
                                                // status code differs.
                                                clsFaturamento.AtualizarStatusNFe(Convert.ToInt32(strXmlRetorn.Substring(25, 9)), 3, codigoUsuario, strXmlRetorn.Replace("NFE", ""), v_fgNfc);
                                            }
                                            else if (CodigoNotaFiscalEletronicaSituacao == Situacao.UsoDenegado)
                                            {
                                                clsFaturamento.AtualizarStatusNFe(Convert.ToInt32(strXmlRetorn.Substring(25, 9)), 6, codigoUsuario, strXmlRetorn.Replace("NFE", ""), v_fgNfc);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Raised after the invoice itself was saved, so a rerun
                                        // will not find this row pending for the same reason.
                                        throw new Exception("Falha atualizando status de retorno de NF-e no sistema de origem: " + ex.Message);
                                    }

                                    // Only approved invoices go on to e-mail and store
                                    // integration.
                                    if (CodigoNotaFiscalEletronicaSituacao == Situacao.Processado)
                                    {
                                        try
                                        {
                                            // The three-argument DisparaEmail forwards to the
                                            // six-argument overload with empty strings. Its result
                                            // goes into v_fg_email_enviado, an instance field that
                                            // carries over between rows.
                                            v_fg_email_enviado = DisparaEmail(Convert.ToInt32(item["cd_nota_fiscal_eletronica"]), false, codigoEmpresaAdmin);
                                        }

                                        catch (Exception ex)
                                        {
                                            // An e-mail failure is only written to the Windows
                                            // event log and never stops the store integration.
                                            v_fg_email_enviado = false;

                                            // This inner try only guards the logging. The e-mail
                                            // error itself was already absorbed by the outer
                                            // catch.
                                            try
                                            {
                                                string Message = "Falha no serviço registrando cancelamento NF: " + NumeroNF + " descrição erro: " + ex.Message;
                                                // Creating an event source needs administrative
                                                // rights; any failure while logging is swallowed.
                                                if (!EventLog.SourceExists("NF-e-Gestao"))
                                                {
                                                    EventLog.CreateEventSource("NF-e-Gestao", "Application");
                                                }

                                                // A new EventLog is made for each failure, and
                                                // WriteEntry writes under the source registered for
                                                // the Application log.
                                                EventLog objEvent = new EventLog();
                                                objEvent.Source = "NF-e-Gestao";
                                                objEvent.WriteEntry(Message, EventLogEntryType.Error);
                                            }
                                            catch { }
                                        }

                                        // The store and intercompany steps share this try. Any
                                        // exception that escapes the inner handlers is rewrapped
                                        // as "Falha ao sincronizar NF-e" and stops the run, after
                                        // the invoice and billing were already saved.
                                        try
                                        {
                                            //atualiza tag de integrado no ecommerce
                                            int _sitnotas = Convert.ToInt32(CodigoNotaFiscalEletronicaSituacao);
                                            // NumeroNF must convert to an int; an empty or
                                            // non-numeric value throws into the catch below.
                                            int _numeroNfs = Convert.ToInt32(NumeroNF);
                                            int _CodigoNotaFiscalEletronica = Convert.ToInt32(CodigoNotaFiscalEletronica);
                                            // Only the invoice number and the status value act as
                                            // real filters; the other arguments carry MinValue or
                                            // empty defaults.
                                            DataSet dsNf = new DataSet();
                                            // Looks up the billing row by invoice number and
                                            // status, with a page size of 10 on page 1; only the
                                            // first row is used.
                                            dsNf = clsFaturamento.Pesquisar(Int32.MinValue, DateTime.MinValue, DateTime.MinValue, true, Int32.MinValue, _numeroNfs, Int32.MinValue, string.Empty, string.Empty, _sitnotas, DateTime.MinValue, Int32.MinValue, 1, Int32.MinValue, 10, 1, string.Empty, Int32.MinValue, Int32.MinValue, string.Empty);
                                            // Without a linked sales order there is nothing to
                                            // notify, so the store step is skipped.
                                            if (dsNf.Tables[0].Rows.Count > 0 && dsNf.Tables[0].Rows[0]["cd_pedido_venda"] != DBNull.Value)
                                            {
                                                // objGeraLog writes the OK and NOK entries for every
                                                // store platform below.
                                                clsSystax objGeraLog = new clsSystax();
                                                // Two order classes share a name in different
                                                // namespaces. objPedidoVenda supplies the platform
                                                // and store order ids, and Pedido supplies the
                                                // intercompany flag and the customer.
                                                lormero.Negocio.Segmento.Terceirista.clsPedidoVenda objPedidoVenda = new lormero.Negocio.Segmento.Terceirista.clsPedidoVenda();
                                                clsPedidoVenda Pedido = new clsPedidoVenda();
                                                // Pedido is loaded before the branch because, when
                                                // no store order id exists, Pedido.Intercompany
                                                // decides whether anything else runs.
                                                Pedido.Carregar(Convert.ToInt32(dsNf.Tables[0].Rows[0]["cd_pedido_venda"]));

                                                // Failures here are wrapped twice, giving for
                                                // example "Falha ao sincronizar NF-e: Falha
                                                // atualizando o e-commerce com informações da NF-e:
                                                // " followed by the inner message.
                                                try
                                                {
                                                    // A non-empty store order id selects the store flow;
                                                    // otherwise the intercompany flow may run.
                                                    string codigoPedidoVendaSEcommerce = dsNf.Tables[0].Rows[0]["cd_pedido_venda_site"] == System.Convert.DBNull ? string.Empty : dsNf.Tables[0].Rows[0]["cd_pedido_venda_site"].ToString();
                                                    int codigoPedidoVenda = int.MinValue;

                                                    if (codigoPedidoVendaSEcommerce != string.Empty)
                                                    {
                                                        // Both objects are created only for the store flow;
                                                        // the parameter set then decides the platform.
                                                        clsECommerce clsEcommerce = new clsECommerce();
                                                        clsParametrosEcommerce clsparametrosEcommerce = new clsParametrosEcommerce();

                                                        // A cd_pedido_venda holding '>' or '<' is split on
                                                        // it and the last piece is taken as the order code,
                                                        // for example "12>345" gives 345.
                                                        if (dsNf.Tables[0].Rows[0]["cd_pedido_venda"].ToString().Contains(">") || dsNf.Tables[0].Rows[0]["cd_pedido_venda"].ToString().Contains("<"))
                                                        {
                                                            string[] codigoPedidoSEcommerce;
                                                            if (dsNf.Tables[0].Rows[0]["cd_pedido_venda"].ToString().Contains(">"))
                                                            {
                                                                codigoPedidoSEcommerce = dsNf.Tables[0].Rows[0]["cd_pedido_venda"].ToString().Split(new char[] { '>' });
                                                            }
                                                            else
                                                            {
                                                                codigoPedidoSEcommerce = dsNf.Tables[0].Rows[0]["cd_pedido_venda"].ToString().Split(new char[] { '<' });
                                                            }


                                                            // When both characters occur, the split on '>' wins.
                                                            // For example "1<2>3" splits into "1<2" and "3",
                                                            // giving 3.
                                                            codigoPedidoVenda = Convert.ToInt32(codigoPedidoSEcommerce[codigoPedidoSEcommerce.Length - 1]);
                                                        }
                                                        else
                                                        {
                                                            // Without a separator, the whole value must be
                                                            // numeric or Convert.ToInt32 throws into the store
                                                            // catch.
                                                            codigoPedidoVenda = Convert.ToInt32(dsNf.Tables[0].Rows[0]["cd_pedido_venda"]);
                                                        }

                                                        // Loading objPedidoVenda supplies
                                                        // codigoPlataformaIntegracao, which selects the
                                                        // parameter set and, through it, the platform code
                                                        // tested below.
                                                        objPedidoVenda.Carregar(codigoPedidoVenda);
                                                        clsparametrosEcommerce.Carregar(objPedidoVenda.codigoPlataformaIntegracao);
                                                        // Loads the web service rows for that platform.
                                                        // Several branches read DadosWebService.Rows[0], so
                                                        // an empty set throws into the store catch.
                                                        clsEcommerce.CarregaDadosWebService(clsparametrosEcommerce.plataformaEcommerce);

                                                        // Store updates only happen when the platform's
                                                        // parameters enable sending invoice information.
                                                        if (clsparametrosEcommerce.atualizaInfoNFeFlag)
                                                        {
                                                            //Mercado Livre
                                                            if (clsparametrosEcommerce.plataformaEcommerce.Equals(11))
                                                            {
                                                                MercadoLivreAPI.Order pedido = new MercadoLivreAPI.Order();
                                                                OrderRoot pedidosRoot = new OrderRoot();
                                                                Shipment Ship = new Shipment();
                                                                string statusEnviarac;

                                                                // Fetches the store order by its site order id,
                                                                // using the first web service row's login.
                                                                pedido = pedidosRoot.buscaPedidoIndividual(clsEcommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString(), objPedidoVenda.codigoPlataformaIntegracao, Convert.ToString(dsNf.Tables[0].Rows[0]["cd_pedido_venda_site"]));
                                                                statusEnviarac = String.Empty;
                                                                
                                                                try
                                                                {
                                                                    // pedido.shipping.id is read inside the try, so a
                                                                    // missing order or shipment is logged as NOK rather
                                                                    // than thrown. statusEnviarac then stays empty and
                                                                    // no OK entry is written.
                                                                    Ship.EnviaNfe(clsEcommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString(), pedido.shipping.id, _CodigoNotaFiscalEletronica.ToString(), out statusEnviarac);
                                                                }

                                                                catch (Exception ex)
                                                                { objGeraLog.RegistraLog("ECOMMERCE MLB", 2, DateTime.Now, "Envio de XML de NF para e-commerce MLB", "NOK", "Falha ao enviar Nota Fiscal Eletrônica: " + _CodigoNotaFiscalEletronica, ex.Message, objPedidoVenda.CodigoPedidoVenda.ToString()); }
                                                                // Only the exact text "OK" produces an entry; any
                                                                // other status is not logged here, since failures
                                                                // are logged only by the catch.
                                                                if (statusEnviarac == "OK")
                                                                {
                                                                    objGeraLog.RegistraLog("ECOMMERCE MLB", 0, DateTime.Now, "Envio de XML de NF para e-commerce MLB", "OK", "XML Nota Fiscal Eletrônica enviada com sucesso para e-commerce MLB", "Código da NF-e: " + _CodigoNotaFiscalEletronica, objPedidoVenda.CodigoPedidoVenda.ToString());
                                                                }
                                                            }

                                                            // Platform 10: registers the invoice with the order
                                                            // total and, if configured with a valid status code,
                                                            // updates the store order status.
                                                            if (clsparametrosEcommerce.plataformaEcommerce.Equals(10))
                                                            {
                                                                TrayAPI.Root rPedido = new TrayAPI.Root();
                                                                // Both cd_pedido_venda and the store order id must
                                                                // be numeric here. A conversion failure escapes to
                                                                // the store catch and stops the run.
                                                                rPedido.cadastrarNotaFiscal(this, Convert.ToDecimal(dsNf.Tables[0].Rows[0]["vlr_total_nf"]), Convert.ToInt32(dsNf.Tables[0].Rows[0]["cd_pedido_venda"]), Convert.ToInt32(codigoPedidoVendaSEcommerce), clsEcommerce);

                                                                // The OK entry is written as soon as
                                                                // cadastrarNotaFiscal returns.
                                                                objGeraLog.RegistraLog("ECOMMERCE", 0, DateTime.Now, "Envio de XML de NF para e-commerce", "OK", "XML Nota Fiscal Eletrônica enviada com sucesso para e-commerce", "Código da NF-e: " + _CodigoNotaFiscalEletronica, objPedidoVenda.CodigoPedidoVenda.ToString());
                                                                // The status update runs only when its flag is on
                                                                // and a status code was configured; MinValue means
                                                                // none was set.
                                                                if (clsparametrosEcommerce.atualizaStatusFaturamentoFlag && clsparametrosEcommerce.statusFaturamentoCodigo != Int32.MinValue)
                                                                {
                                                                    try
                                                                    {
                                                                        rPedido.atualizaStatus(Convert.ToInt32(codigoPedidoVendaSEcommerce), clsparametrosEcommerce.statusFaturamentoCodigo);
                                                                        objGeraLog.RegistraLog("ECOMMERCE", 0, DateTime.Now, "Atualização de status pós-faturamento no e-commerce", "OK", "Atualização de status efetuada com sucesso", "Código do pedido no e-Gestão: " + objPedidoVenda.CodigoPedidoVenda + ". Código do pedido no e-Commerce: " + codigoPedidoVendaSEcommerce + ".", objPedidoVenda.CodigoPedidoVenda.ToString());
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                        // A failure here is only logged, and the invoice
                                                                        // registration above is kept.
                                                                        objGeraLog.RegistraLog("ECOMMERCE", 1, DateTime.Now, "Atualização de status pós-faturamento no e-commerce", "NOK", "Problema ao efetuar atualização de status", ex.Message, "Código do pedido no e-Gestão: " + objPedidoVenda.CodigoPedidoVenda + ". Código do pedido no e-Commerce: " + objPedidoVenda.codigoPedidoVendaSite + ".");
                                                                    }
                                                                }
                                                            }


                                                            // Platform 3: reloads the billing record to send its
                                                            // invoice total with the store order id.
                                                            if (clsparametrosEcommerce.plataformaEcommerce.Equals(3))
                                                            {
                                                                VtexAPI.OrderInvoice ordemNotaVtex = new VtexAPI.OrderInvoice();
                                                                // Reloads the billing record by cd_faturamento, so
                                                                // TotalNF comes from the billing record rather than
                                                                // the search row.
                                                                clsFaturamento.Carregar(Convert.ToInt32(dsNf.Tables[0].Rows[0]["cd_faturamento"]), Int32.MinValue);
                                                                ordemNotaVtex.CadastrarNotaFiscalFatura(this, Convert.ToDecimal(clsFaturamento.TotalNF), codigoPedidoVendaSEcommerce, clsEcommerce, Convert.ToInt32(dsNf.Tables[0].Rows[0]["cd_faturamento"]), Int32.MinValue);

                                                                // The OK entry follows the call directly, with no
                                                                // result checked.
                                                                objGeraLog.RegistraLog("ECOMMERCE", 0, DateTime.Now, "Envio de XML de NF para e-commerce VTEX", "OK", "XML Nota Fiscal Eletrônica enviada com sucesso para e-commerce VTEX", "Código da NF-e: " + _CodigoNotaFiscalEletronica, objPedidoVenda.CodigoPedidoVenda.ToString());
                                                            }

                                                            // Platform 17: only the first web service row
                                                            // supplies the URL, token and user agent, which is
                                                            // why the loop breaks at once.
                                                            if (clsparametrosEcommerce.plataformaEcommerce.Equals(17))
                                                            {
                                                                InvoiceOrderNuvemShop ordemNotaNuvemShop = new InvoiceOrderNuvemShop();
                                                                // Reads application settings from the configuration
                                                                // file; used below for the XML folder.
                                                                System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
                                                                string credencialNuvemShopUrl = string.Empty;
                                                                string credencialNuvemShopToken = string.Empty;
                                                                string nomeUserAgentNuvemShop = string.Empty;

                                                                clsEcommerce.CarregaDadosWebService(clsparametrosEcommerce.plataformaEcommerce);
                                                                for (int j = 0; j < clsEcommerce.DadosWebService.Rows.Count; j++)
                                                                {
                                                                    // The URL joins the base URL, the identifier and a
                                                                    // slash. For example, base "srv/" with identifier
                                                                    // "123" gives "srv/123/".
                                                                    credencialNuvemShopUrl = clsEcommerce.DadosWebService.Rows[j]["ds_url_webservice"].ToString() + clsEcommerce.DadosWebService.Rows[j]["ds_indentificador_webservice"].ToString() + "/";
                                                                    credencialNuvemShopToken = clsEcommerce.DadosWebService.Rows[j]["ds_chave_webservice"].ToString();
                                                                    nomeUserAgentNuvemShop = clsEcommerce.DadosWebService.Rows[j]["ds_login_webservice"].ToString();
                                                                    break;
                                                                }

                                                                clsFaturamento.Carregar(Convert.ToInt32(dsNf.Tables[0].Rows[0]["cd_faturamento"]), Int32.MinValue);
                                                                // The key comes from the reloaded billing record,
                                                                // not from the pending row.
                                                                string nfekeyXml = clsFaturamento.FaturamentoCompleta.Rows[0]["nr_chave"].ToString();
                                                                string arquivoNFExml = nfekeyXml + "-completo.xml";
                                                                // The link sent is the local path built from the
                                                                // server setting plus "saida\" and
                                                                // "<key>-completo.xml".
                                                                string caminhoArquivoNFExml = configurationAppSettings.GetValue("lormero.nfe.caminho.fisico", typeof(string)).ToString() + "saida\\";
                                                                caminhoArquivoNFExml += arquivoNFExml;

                                                                // Namespace, key, description and owner resource
                                                                // label the metafield attached to the store order.
                                                                ordemNotaNuvemShop.Namespace = "nfe";
                                                                ordemNotaNuvemShop.Key = "list";
                                                                Hashtable objetos = new Hashtable();
                                                                objetos["key"] = nfekeyXml;
                                                                objetos["link"] = caminhoArquivoNFExml;
                                                                ArrayList jsonNfe = new ArrayList();
                                                                jsonNfe.Add(objetos);
                                                                // The metafield value is a JSON array holding one
                                                                // {key, link} object.
                                                                ordemNotaNuvemShop.Value = JsonConvert.SerializeObject(jsonNfe);
                                                                ordemNotaNuvemShop.Description = "Lista de NFes";
                                                                ordemNotaNuvemShop.OwnerResource = "Order";
                                                                // The store order id must be numeric, or
                                                                // Convert.ToInt32 throws into the store catch.
                                                                ordemNotaNuvemShop.OwnerId = Convert.ToInt32(objPedidoVenda.codigoPedidoVendaSite);

                                                                // The whole object is serialized, so the array JSON
                                                                // already held in Value appears as an escaped string
                                                                // inside the outer JSON.
                                                                string ordemNotaNuvemShopJson = JsonConvert.SerializeObject(ordemNotaNuvemShop);

                                                                // Arguments go in this order: URL, user agent,
                                                                // token, JSON body and the internal order code.
                                                                ordemNotaNuvemShop.CriaFaturas(credencialNuvemShopUrl, nomeUserAgentNuvemShop, credencialNuvemShopToken, ordemNotaNuvemShopJson, objPedidoVenda.CodigoPedidoVenda.ToString());

                                                                // The OK entry is written once CriaFaturas returns,
                                                                // without reading any result.
                                                                objGeraLog.RegistraLog("ECOMMERCE NUVEM SHOP", 0, DateTime.Now, "Envio de XML de NF para e-commerce NUVEM SHOP", "OK", "XML Nota Fiscal Eletrônica enviada com sucesso para e-commerce NUVEM SHOP", "Código da NF-e: " + _CodigoNotaFiscalEletronica, objPedidoVenda.CodigoPedidoVenda.ToString());
                                                            }


                                                            // Platform 13: reloads every platform's web service
                                                            // rows and uses those tagged 13. Each one fetches
                                                            // the store's order queue and updates the matching
                                                            // order.
                                                            if (clsparametrosEcommerce.plataformaEcommerce.Equals(13))
                                                            {
                                                                // MinValue loads the rows of every platform, which
                                                                // is why each row is filtered by code 13 below.
                                                                clsEcommerce.CarregaDadosWebService(Int32.MinValue);
                                                                foreach (DataRow drDadosPlataforma in clsEcommerce.DadosWebService.Rows)
                                                                {
                                                                    if (Convert.ToInt32(drDadosPlataforma["cd_plataforma_ecommerce"]) == 13)
                                                                    {
                                                                        //Variaveis
                                                                        string urlSiteString = drDadosPlataforma["ds_url_webservice"].ToString();
                                                                        string usuario = drDadosPlataforma["ds_login_webservice"].ToString();
                                                                        string senha = drDadosPlataforma["ds_chave_webservice"].ToString();
                                                                        string indentificador = drDadosPlataforma["ds_indentificador_webservice"].ToString();
                                                                        try
                                                                        {
                                                                            // Each platform 13 row builds its own credentials
                                                                            // from that row's login, key, identifier and URL.
                                                                            var credenciais = new Credenciais(usuario, senha, indentificador, urlSiteString);
                                                                            var autenticacao = new AutenticacaoJet("pedido", credenciais, senha);

                                                                            var pedidoService = new PedidoService(autenticacao);


                                                                            // Each platform 13 row fetches the order queue again
                                                                            // with its own credentials.
                                                                            var pedidoResponse = pedidoService.Buscar();

                                                                            // The billing record is reloaded for each such row,
                                                                            // so the invoice key read below comes from it.
                                                                            clsFaturamento.Carregar(Convert.ToInt32(dsNf.Tables[0].Rows[0]["cd_faturamento"]), Int32.MinValue);

                                                                            foreach (OrderQueue listaPedidosJet in pedidoResponse.Response)
                                                                            {
                                                                                // The site order id is compared as text. For
                                                                                // example, a site id "987" matches an IdOrder of
                                                                                // 987.
                                                                                if (objPedidoVenda.codigoPedidoVendaSite == listaPedidosJet.Pedido.IdOrder.ToString())
                                                                                {
                                                                                    var tracking = listaPedidosJet.Pedido.IdOrder;
                                                                                    // The leading 0 makes this string concatenation, so
                                                                                    // status code 5 becomes "05".
                                                                                    var trackingNumber = 0 + clsparametrosEcommerce.statusFaturamentoCodigo.ToString();
                                                                                    var trackingUrl = clsparametrosEcommerce.statusFaturamentoDescricao.ToString();
                                                                                    var codMerchantOrderId = objPedidoVenda.CodigoPedidoVenda.ToString();
                                                                                    var carrierName = "Tracking";
                                                                                    var carrierMerchantOrderId = listaPedidosJet.Pedido.MarketPlaceNumberOrder;
                                                                                    var status = clsparametrosEcommerce.statusFaturamentoCodigo;
                                                                                    DateTime statusDateTime = System.DateTime.Now;
                                                                                    var invoiceNumber = NumeroNF.ToString();
                                                                                    DateTime invoiceCreationDate = System.DateTime.Now;
                                                                                    string invoiceKey = clsFaturamento.FaturamentoCompleta.Rows[0]["nr_chave"].ToString();
                                                                                    // Positions 22 to 24 of the access key hold the
                                                                                    // invoice series.
                                                                                    string serieNfe = this.ChaveAcesso.Substring(22, 3);

                                                                                    // The store order id serves as the tracking value,
                                                                                    // and the status description as the tracking URL.
                                                                                    UpdateOrderNF updNF = new UpdateOrderNF(tracking, trackingNumber, trackingUrl, codMerchantOrderId, carrierName, carrierMerchantOrderId, status, statusDateTime, invoiceNumber, invoiceCreationDate, invoiceKey, serieNfe, this.Xml, null);

                                                                                    // The update is sent for every queue entry that
                                                                                    // matches, so a duplicated entry is updated twice.
                                                                                    pedidoService.updateOrderStatus(updNF, true, true, true);
                                                                                }
                                                                            }

                                                                            // The OK entry is written after the loop, even when
                                                                            // no queue entry matched the order.
                                                                            objGeraLog.RegistraLog("ECOMMERCE JET", 0, DateTime.Now, "Envio de XML de NF para e-commerce JET", "OK", "XML Nota Fiscal Eletrônica enviada com sucesso para e-commerce JET", "Código da NF-e: " + _CodigoNotaFiscalEletronica, objPedidoVenda.CodigoPedidoVenda.ToString());
                                                                        }
                                                                        catch (Exception)
                                                                        {
                                                                            // Failures are only logged here and do not stop the
                                                                            // run; the text "NOK" is what distinguishes this
                                                                            // entry from the success entry.
                                                                            objGeraLog.RegistraLog("ECOMMERCE JET", 0, DateTime.Now, "Envio de XML de NF para e-commerce JET", "NOK", "Falha ao enviar XML Nota Fiscal Eletrônica para e-commerce JET", "Código da NF-e: " + _CodigoNotaFiscalEletronica, objPedidoVenda.CodigoPedidoVenda.ToString());
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            // Platform 14: builds the complete XML, uploads it
                                                            // as a tax invoice and, only if the upload succeeds,
                                                            // arranges shipment.
                                                            if (clsparametrosEcommerce.plataformaEcommerce.Equals(14)) //Shopee
                                                            {
                                                                try
                                                                {
                                                                    var credenciaisShopee = new CredenciaisShopee();
                                                                    var appSettingsReader = new AppSettingsReader();

                                                                    clsEcommerce.CarregaPlataformas();
                                                                    // Throws if no platform row with code 14 exists; the
                                                                    // catch below logs it.
                                                                    var plataformaShopee = clsEcommerce.PlataformasEcommerce.Select(string.Concat("cd_plataforma_ecommerce = ", 14))[0];
                                                                    // The partner id must be numeric, or the conversion
                                                                    // throws into the catch below.
                                                                    credenciaisShopee.PartnerId = Convert.ToInt32(plataformaShopee["ds_parceiro_id"]);
                                                                    credenciaisShopee.PartnerKey = plataformaShopee["ds_parceiro_code"].ToString();
                                                                    clsEcommerce.CarregaDadosWebService(clsparametrosEcommerce.plataformaEcommerce);
                                                                    // The first web service row's identifier is parsed
                                                                    // as an int and its login is passed as text.
                                                                    var logistica = new LogisticaService(credenciaisShopee, Convert.ToInt32(clsEcommerce.DadosWebService.Rows[0]["ds_indentificador_webservice"]), Convert.ToString(clsEcommerce.DadosWebService.Rows[0]["ds_login_webservice"]));

                                                                    string pedidoId = codigoPedidoVendaSEcommerce.ToString();
                                                                    // The upload is sent as document type 4.
                                                                    int docType = 4; // 4 = Tax Invoice

                                                                    // Carregamos o XML
                                                                    clsFaturamento.Carregar(Convert.ToInt32(dsNf.Tables[0].Rows[0]["cd_faturamento"]), Int32.MinValue);
                                                                    string chaveNFe = clsFaturamento.FaturamentoCompleta.Rows[0]["nr_chave"].ToString();
                                                                    string nomeArquivoXml = chaveNFe + "-completo.xml";
                                                                    // This folder uses "lormero.caminho.fisico", a
                                                                    // different setting from the one read for platform
                                                                    // 17, plus the company folder. For example, base
                                                                    // "base\" with folder "emp1" gives
                                                                    // "base\emp1\saida\XML\".
                                                                    string pastaSistemaXml = appSettingsReader.GetValue("lormero.caminho.fisico", typeof(string)).ToString() + clsConfiguracaoSistema.PastaEmpresa + "\\saida\\XML\\";

                                                                    // CreateDirectory also creates any missing parent
                                                                    // folders.
                                                                    if (!System.IO.Directory.Exists(pastaSistemaXml))
                                                                    {
                                                                        System.IO.Directory.CreateDirectory(pastaSistemaXml);
                                                                    }

                                                                    // The complete XML file is written before the
                                                                    // upload, which reads it from that path.
                                                                    gerarXmlCompleto(this.Xml, this.XmlResposta, pastaSistemaXml, nomeArquivoXml);

                                                                    // The file name is appended only after the folder
                                                                    // exists, so the path now names the file to upload.
                                                                    pastaSistemaXml += nomeArquivoXml;

                                                                    // The upload reads the file that gerarXmlCompleto
                                                                    // just wrote to this path.
                                                                    var respostaUpload = logistica.UploadArquivoFatura(pedidoId, docType, pastaSistemaXml);

                                                                    var envioEnviado = false;

                                                                    // Success needs Status true, a Response object and
                                                                    // an empty Response.Error. Anything else falls
                                                                    // through to the token check or to the failure
                                                                    // entry.
                                                                    if (respostaUpload != null && respostaUpload.Status && respostaUpload.Response != null && String.IsNullOrEmpty(respostaUpload.Response.Error))
                                                                    {
                                                                        envioEnviado = true;
                                                                        objGeraLog.RegistraLog("ECOMMERCE SHOPEE", 0, DateTime.Now, "Envio de XML de NF para e-commerce Shopee", "OK", "XML Nota Fiscal Eletrônica enviada com sucesso para e-commerce Shopee", "Código da NF-e: " + _CodigoNotaFiscalEletronica, objPedidoVenda.CodigoPedidoVenda.ToString());
                                                                    }
                                                                    else if (respostaUpload != null && !respostaUpload.Status && respostaUpload.Error != null && respostaUpload.Error.Message.Contains("Invalid access_token"))
                                                                    {
                                                                        //Atualiza os Tokens da Shopee caso a empresa esteja com um problema
                                                                        var autoServico = new AuthorizationService(credenciaisShopee);
                                                                        // Tokens are regenerated with the same partner
                                                                        // credentials, and at most one retry follows.
                                                                        var respostaAuth = autoServico.RegeraTokensShopee();

                                                                        // Success is detected only by the word "sucesso"
                                                                        // appearing in the returned text.
                                                                        if (respostaAuth.Contains("sucesso"))
                                                                        {
                                                                            // The upload is repeated with the same path, since
                                                                            // the file is already on disk.
                                                                            respostaUpload = logistica.UploadArquivoFatura(pedidoId, docType, pastaSistemaXml);

                                                                            if (respostaUpload != null && respostaUpload.Status && respostaUpload.Response != null && String.IsNullOrEmpty(respostaUpload.Response.Error))
                                                                            {
                                                                                envioEnviado = true;
                                                                                objGeraLog.RegistraLog("ECOMMERCE SHOPEE", 0, DateTime.Now, "Envio de XML de NF para e-commerce Shopee", "OK", "XML Nota Fiscal Eletrônica reenviada com sucesso após refresh de token para e-commerce Shopee", "Código da NF-e: " + _CodigoNotaFiscalEletronica, objPedidoVenda.CodigoPedidoVenda.ToString());
                                                                            }
                                                                            else
                                                                            {
                                                                                // The detail prefers "Error - Message" from
                                                                                // Response, then Error.Message, and "sem resposta"
                                                                                // when the retry returned null.
                                                                                objGeraLog.RegistraLog("ECOMMERCE SHOPEE", 2, DateTime.Now, "Envio de XML de NF para e-commerce Shopee", "NOK", "Falha ao reenviar Nota Fiscal Eletrônica após refresh de token: " + _CodigoNotaFiscalEletronica, respostaUpload != null && respostaUpload.Response != null && !string.IsNullOrEmpty(respostaUpload.Response.Error) ? respostaUpload.Response.Error + " - " + respostaUpload.Response.Message : respostaUpload != null && respostaUpload.Error != null ? respostaUpload.Error.Message : "sem resposta", objPedidoVenda.CodigoPedidoVenda.ToString());
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            objGeraLog.RegistraLog("ECOMMERCE SHOPEE", 2, DateTime.Now, "Envio de XML de NF para e-commerce Shopee", "NOK", "Falha ao gerar novo token para Shopee: " + _CodigoNotaFiscalEletronica, "Erro na regeração do token: " + respostaAuth, objPedidoVenda.CodigoPedidoVenda.ToString());
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        objGeraLog.RegistraLog("ECOMMERCE SHOPEE", 2, DateTime.Now, "Envio de XML de NF para e-commerce Shopee", "NOK", "Falha ao enviar Nota Fiscal Eletrônica: " + _CodigoNotaFiscalEletronica, respostaUpload != null && respostaUpload.Response != null && !string.IsNullOrEmpty(respostaUpload.Response.Error) ? respostaUpload.Response.Error + " - " + respostaUpload.Response.Message : respostaUpload != null && respostaUpload.Error != null ? respostaUpload.Error.Message : "sem resposta", objPedidoVenda.CodigoPedidoVenda.ToString());
                                                                    }

                                                                    // Shipment is arranged only after the invoice upload
                                                                    // is accepted.
                                                                    if (envioEnviado)
                                                                    {
                                                                        // Com o XML sincronizado, executa ship_order.
                                                                        var respostaShip = logistica.OrganizarEnvio(pedidoId, out string respostaTexto);
                                                                        // Uses the same three-part test as the upload:
                                                                        // Status true, a Response, and no error text.
                                                                        var shipOk = respostaShip != null && respostaShip.Status && respostaShip.Response != null && string.IsNullOrEmpty(respostaShip.Response.Error);
                                                                        if (!shipOk)
                                                                        {
                                                                            // The raw response text is preferred; the structured
                                                                            // error is used only when that text is empty.
                                                                            var mensagemErroShip = respostaTexto;
                                                                            // The structured fallback applies only when
                                                                            // respostaTexto is empty and a response exists;
                                                                            // otherwise the logged message may stay empty.
                                                                            if (string.IsNullOrEmpty(mensagemErroShip) && respostaShip != null)
                                                                            {
                                                                                if (respostaShip.Response != null)
                                                                                {
                                                                                    mensagemErroShip = respostaShip.Response.Error + " - " + respostaShip.Response.Message;
                                                                                }
                                                                                else if (respostaShip.Error != null)
                                                                                {
                                                                                    mensagemErroShip = respostaShip.Error.Message;
                                                                                }
                                                                            }

                                                                            // A shipping failure is only logged; the invoice
                                                                            // upload already counted as done.
                                                                            objGeraLog.RegistraLog("ECOMMERCE SHOPEE", 2, DateTime.Now, "Organizar envio Shopee (ship_order)", "NOK", "Falha ao organizar envio do pedido " + pedidoId, mensagemErroShip, objPedidoVenda.CodigoPedidoVenda.ToString());
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    // Any exception here, including file, configuration
                                                                    // or token errors, is logged and not rethrown, so a
                                                                    // failure on this platform does not stop the run.
                                                                    objGeraLog.RegistraLog("ECOMMERCE SHOPEE", 2, DateTime.Now, "Envio de XML de NF para e-commerce Shopee", "NOK", "Falha ao enviar Nota Fiscal Eletrônica: " + _CodigoNotaFiscalEletronica, ex.Message, objPedidoVenda.CodigoPedidoVenda.ToString());
                                                                }
                                                            }
                                                        }

                                                    }
                                                    else if (Pedido.Intercompany)
                                                    {
                                                        // The session's own (encrypted) connection string and company, put back in finally.
                                                        Page page = new Page();
                                                        // The session's connection string is read before
                                                        // anything is switched, so finally can put it back.
                                                        string banco = page.Session["v_connectionstring"].ToString();
                                                        // The company code restored in finally is the
                                                        // configuration's CodigoEmpresa, not a value read
                                                        // back from the session.
                                                        int empresaOriginalCodigo = clsConfiguracaoSistema.CodigoEmpresa;
                                                        try
                                                        {
                                                            clsDominioBase clsDominio = new clsDominioBase();
                                                            // Lists the destination companies for intercompany
                                                            // orders; their count decides which branch below
                                                            // runs.
                                                            DataTable dtEmpresasIntercompany = clsDominio.PesquisarEmpresaIntercompanyDestino();
                                                            clsECommerce clsEcommerce = new clsECommerce();

                                                            clsAlertaEmail clsAlertaEmail = new clsAlertaEmail();
                                                            // Lists all companies with their database connection
                                                            // values, looked up below by company name.
                                                            DataTable dtEmpresas = clsAlertaEmail.PesquisaTodasEmpresas();
                                                            clsCliente clsClienteDestinatario = new clsCliente();
                                                            clsConfiguracaoSistema clsConfiguracaoSistemaDestino = new clsConfiguracaoSistema();


                                                            // With several destination companies, the one whose
                                                            // CNPJ matches the customer's (digits only) is
                                                            // chosen; without a match nothing is stored.
                                                            if (dtEmpresasIntercompany.Rows.Count > 1)
                                                            {
                                                                // The customer is loaded only to get its CNPJ. For
                                                                // example, "11.222.333/0001-44" becomes
                                                                // "11222333000144".
                                                                clsClienteDestinatario.carregar(Pedido.CodigoCliente);
                                                                string cnpjClienteDestinatario = clsClienteDestinatario.CNPJ.Replace(".", "").Replace("/", "").Replace("-", "");

                                                                foreach (DataRow item1 in dtEmpresasIntercompany.Rows)
                                                                {
                                                                    // Single quotes are doubled so names containing an
                                                                    // apostrophe still work in the Select filter,
                                                                    // turning "D'Ouro" into "D''Ouro".
                                                                    var empresa = dtEmpresas.Select("ds_empresa = '" + item1["ds_empresa"].ToString().Replace("'", "''") + "'");
                                                                    // A destination missing from the company list can't be the customer.
                                                                    if (empresa.Length == 0)
                                                                        continue;

                                                                    // The connection is switched before the CNPJ
                                                                    // comparison. After a non-matching candidate it
                                                                    // stays on that candidate's database until the next
                                                                    // candidate or the finally block.
                                                                    v_connectionstring = empresa[0]["ds_banco"].ToString();
                                                                    // The destination settings are reloaded for each
                                                                    // candidate, so NumeroCnpj is read for that
                                                                    // candidate.
                                                                    clsConfiguracaoSistemaDestino.Carregar();

                                                                    if (clsConfiguracaoSistemaDestino.NumeroCnpj.Replace(".", "").Replace("/", "").Replace("-", "").Equals(cnpjClienteDestinatario))
                                                                    {
                                                                        // The session company is set from the intercompany
                                                                        // row's cd_empresa_admin before the XML is stored.
                                                                        page.Session["v_admin_empresa_codigo"] = Convert.ToInt32(item1["cd_empresa_admin"]);
                                                                        // Xml is this instance's invoice XML, as loaded by
                                                                        // Carregar for the current row.
                                                                        GravarXmlCompleto(Xml);

                                                                        // The first matching company wins, and any later
                                                                        // candidates are not checked.
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // With one destination company the XML is stored
                                                                // even if the company lookup finds no entry, in
                                                                // which case the current database is used.
                                                                var empresa = dtEmpresas.Select("ds_empresa = '" + dtEmpresasIntercompany.Rows[0]["ds_empresa"].ToString().Replace("'", "''") + "'");

                                                                if (empresa.Length > 0)
                                                                {
                                                                    v_connectionstring = empresa[0]["ds_banco"].ToString();
                                                                    // Here the company code comes from the company list
                                                                    // row, whereas the multi-company branch takes it
                                                                    // from the intercompany row.
                                                                    page.Session["v_admin_empresa_codigo"] = Convert.ToInt32(empresa[0]["cd_empresa_admin"]);
                                                                }

                                                                // Runs even when no company entry matched; in that
                                                                // case the session connection and company stay as
                                                                // they were.
                                                                GravarXmlCompleto(Xml);
                                                            }
                                                        }
                                                        catch
                                                        {
                                                        }
                                                        finally
                                                        {
                                                            // Any failure in this block is swallowed; the original
                                                            // database and company are restored either way.
                                                            v_connectionstring = banco;
                                                            // The session company is written back even if it was
                                                            // never changed in the try.
                                                            page.Session["v_admin_empresa_codigo"] = empresaOriginalCodigo;
                                                        }
                                                    }
                                                }

                                                catch (Exception ex)
                                                { throw new Exception("Falha atualizando o e-commerce com informações da NF-e: " + ex.Message); }
                                            }
                                        }
                                        catch (Exception ex)
                                        { throw new Exception("Falha ao sincronizar NF-e: " + ex.Message); }
                                    }
                                }
                            }
                        }
                        else if (Convert.ToInt32(objXml["retConsReciNFe"]["cStat"].InnerText) != 105)
                        {
                            // Reached for batch-level codes other than 104 and 105. A 105 response
                            // writes no field for this row.
                            Protocolo = item["nr_protocolo"].ToString();
                            // Batch-level code and reason replace whatever the previous row left
                            // in these fields.
                            CodigoResposta = Convert.ToInt32(objXml["retConsReciNFe"]["cStat"].InnerText);
                            DescricaoResposta = objXml["retConsReciNFe"]["xMotivo"].InnerText;
                            DataResposta = DateTime.Now;
                            // The whole response document is stored here, not a single protNFe.
                            XmlResposta = objXml.OuterXml;
                            // 656 at batch level leaves the batch as sent for a later query; every
                            // other code refuses it.
                            if (CodigoResposta == 656)
                            {
                                CodigoNotaFiscalEletronicaSituacao = Situacao.Enviado;
                            }
                            else
                            {
                                CodigoNotaFiscalEletronicaSituacao = Situacao.Recusado;
                            }
                            // Carregar is not called on this path, so the company is set by hand.
                            // Any other invoice fields keep their values from the previous row.
                            CodigoEmpresaAdmin = codigoEmpresaAdmin;
                            try
                            {
                                // A failure here stops the run, with the batch-level status
                                // already chosen but not saved.
                                AlterarLote(codigoUsuario);
                            }
                            catch (Exception ex)
                            { throw new Exception("Falha atualizando status de Lote de NF-e´s rejeitadas: " + ex.Message); }
                        }
            }
        }
    }
}
