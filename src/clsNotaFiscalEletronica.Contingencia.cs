/*
 * Puts stored electronic invoices (NF-e XML) into contingency emission in three ways: the virtual
 * contingency server (tpEmis 6 or 7, with a new random code), the paper form (tpEmis 2), and a
 * DPEC batch (tpEmis 4). Each way loads a record into this instance with Carregar and edits its
 * XML through XPath in the NF-e namespace. It drops the signature, writes the new tpEmis, and
 * rebuilds the 44-digit access key and its check digit with RetornaDV. It then replaces the stored
 * record with an unsigned pending copy. DPEC also builds an envDPEC summary and stores it as a
 * record of its own. RetornaSituacaoNFe reads one invoice's status row and returns its fields
 * joined with "|".
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Security.Cryptography;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public partial class clsNotaFiscalEletronica : clsBase, Interfaces.IclsNotaFiscalEletronica
    {
        /// <summary>
        /// Moves one invoice to the virtual contingency server. The invoice gets a new random cNF,
        /// a tpEmis chosen by state code, a rebuilt key and cDV, dhCont and xJust under ide, and a
        /// contingency note in infCpl. It is then stored as a new pending record.
        /// </summary>
        public void ContingenciaSCAN(int codigoEmpresaAdmin, int codigoNF, int CodigoUsuarioLogado)
        {
            int vSerie = int.MinValue;
            int vNumero = int.MinValue;
            int tpEmis = int.MinValue;
            // Runs first because every later step reads this instance's Xml, XmlAssinado,
            // situation and e-mail after loading.
            Carregar(codigoEmpresaAdmin, codigoNF);

            XmlDocument vDoc = new XmlDocument();
            vDoc.LoadXml(Xml);

            XPathNavigator navigator = vDoc.CreateNavigator();
            XmlNamespaceManager manager = new XmlNamespaceManager(navigator.NameTable);
            // XPath 1.0 does not match unprefixed names against elements in a namespace, so every
            // query uses the "nfe" prefix bound here.
            manager.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");

            XPathNodeIterator it; 

            // The document's second child is taken as the NFe root, and that root's second child
            // as the signature. The copy is stored with XmlAssinado false, and its key changes, so
            // the old signature is removed.
            if (XmlAssinado)
            {
                XmlNode sig = vDoc.ChildNodes[1].ChildNodes[1];
                vDoc.ChildNodes[1].RemoveChild(sig);
            }

            int cUF;
            string AAMM = string.Empty;
            string CNPJ = string.Empty;
            int cNF;
            string cDV = string.Empty;

            it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:ide/nfe:serie", manager);
            it.MoveNext();
            // Convert.ToInt32 throws FormatException if serie or nNF is not an integer, and this
            // happens before anything is stored.
            vSerie = System.Convert.ToInt32(it.Current.Value);
            it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:ide/nfe:nNF", manager);
            it.MoveNext();
            vNumero = System.Convert.ToInt32(it.Current.Value);

            // The numeric state code starts the key and selects tpEmis and the wording of the note
            // below.
            it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:ide/nfe:cUF", manager);
            it.MoveNext();
            cUF = System.Convert.ToInt32(it.Current.Value);

            it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:emit/nfe:enderEmit/nfe:UF", manager);
            it.MoveNext();
            // The random code is built from the emitter's UF abbreviation. Convert.ToInt32
            // requires the generated string to be all digits and to fit in an int, and drops the
            // leading zeros of the seconds.
            cNF = System.Convert.ToInt32(GeranumeroAleatorio(it.Current.Value));

            it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:ide/nfe:cNF", manager);
            it.MoveNext();
            // cNF is padded with zeros to at least 8 digits and cut to its first 8 here and again in
            // the key, so both places carry the same code.
            it.Current.SetValue(cNF.ToString("D8").Substring(0, 8));

            // Writing serie and nNF back as parsed integers normalizes them, so "001" becomes "1".
            it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:ide/nfe:serie", manager);
            it.MoveNext();
            it.Current.SetValue(vSerie.ToString());

            it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:ide/nfe:nNF", manager);
            it.MoveNext();
            it.Current.SetValue(vNumero.ToString());

            it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:ide/nfe:dhEmi", manager);
            it.MoveNext();

            // dhEmi is parsed with the current culture. Only its two-digit year and month go into
            // the key.
            DateTime vDate = System.Convert.ToDateTime(it.Current.Value);

            AAMM = vDate.ToString("yyMM");

            // The 16 state codes listed get tpEmis 6, and every other code gets 7. The second
            // switch below names SVC-AN for the same 16 codes and SVC-RS for the rest, so the two
            // lists must stay identical.
            switch (cUF)
            {
                case 12:
                case 27:
                case 16:
                case 53:
                case 32:
                case 31:
                case 25:
                case 33:
                case 43:
                case 24:
                case 11:
                case 14:
                case 42:
                case 28:
                case 35:
                case 17: tpEmis = 6; break;
                default: tpEmis = 7; break;
            }

            it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:ide/nfe:tpEmis", manager);
            it.MoveNext();
            it.Current.SetValue(tpEmis.ToString());

            it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:emit/nfe:CNPJ", manager);
            it.MoveNext();
            CNPJ = it.Current.Value;

            string idNF = string.Empty;

            // Key layout: cUF, yyMM, emitter CNPJ, model 55, serie padded to 3 digits, nNF to 9,
            // tpEmis and the 8-digit cNF. Padding keeps the last digits, so serie 1 gives
            // "0001".Substring(1) = "001" and nNF 1234 gives "000001234". With a 2-digit cUF and a
            // 14-digit CNPJ the total is 43 digits.
            idNF = cUF.ToString() + AAMM + CNPJ + "55" + System.Convert.ToString( "000" + vSerie.ToString()).Substring(vSerie.ToString().Length)
                + System.Convert.ToString("000000000" + vNumero.ToString()).Substring(vNumero.ToString().Length)
                + tpEmis.ToString() + cNF.ToString("D8").Substring(0, 8);

            cDV = string.Empty;
            // The check digit makes the key 44 digits. "NFe" is then prefixed to form the infNFe
            // Id.
            cDV = RetornaDV(idNF);

            idNF += cDV;
            idNF = "NFe" + idNF;

            it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:ide/nfe:cDV", manager);
            it.MoveNext();
            it.Current.SetValue(cDV);

            it = navigator.Select("/nfe:NFe/nfe:infNFe", manager);
            it.MoveNext();

            // A clone is moved to the first attribute so the iterator's own position is not moved.
            // That attribute receives the new Id.
            XPathNavigator atr = it.Current.Clone();
            atr.MoveToFirstAttribute();
            atr.SetValue(idNF.ToString());

            it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:ide", manager);
            it.MoveNext();

            // The timestamp uses the local clock with its UTC offset (zzz). DateTime.Now is read
            // again for the note text, so the two times can differ slightly.
            it.Current.AppendChild("<dhCont>" + System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz").Trim() + "</dhCont>");

            it.Current.AppendChild("<xJust>Sefaz de origem indisponivel</xJust>");

            // The note is always appended to infCpl, and the element is created first if missing.
            // The two branches differ only in the server named (SVC-AN or SVC-RS).
            switch (cUF)
            {
                case 12:
                case 27:
                case 16:
                case 31:
                case 32:
                case 53:
                case 25:
                case 33:
                case 43:
                case 24:
                case 11:
                case 14:
                case 42:
                case 28:
                case 35:
                case 17:
                    // Three cases: infCpl exists and is reused; infAdic exists without infCpl and
                    // gets an empty one; neither exists and both are appended to infNFe.
                    it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:infAdic/nfe:infCpl", manager);
                    if (it.Count == 0)
                    {
                        it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:infAdic", manager);
                        if (it.Count == 0)
                        {
                            it = navigator.Select("/nfe:NFe/nfe:infNFe", manager);
                            it.MoveNext();
                            it.Current.AppendChild("<infAdic><infCpl></infCpl></infAdic>");
                        }
                        else
                        {
                            it.MoveNext();
                            it.Current.AppendChild("<infCpl></infCpl>");
                        }
                    }

                    // infCpl is selected again because the iterator above may point at infAdic or
                    // infNFe after an append.
                    it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:infAdic/nfe:infCpl", manager);
                    it.MoveNext();
                    // An empty infCpl gets the note alone. Existing text is kept and joined to the
                    // note with " - ". cDV is reused here for the text, since the check digit was
                    // already written to the XML.
                    if (it.Current.Value == string.Empty)
                    {
                        cDV = "Nota Fiscal Emtida emitida utilizando a SEFAZ Virtual de Contingência (SVC-AN). Motivo: Sefaz de origem indisponivel. Data e hora de início de utilização da contingência: " + System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz").Trim();
                    }
                    else
                    {
                        cDV = it.Current.Value + " - " + "Nota Fiscal Emtida emitida utilizando a SEFAZ Virtual de Contingência (SVC-AN). Motivo: Sefaz de origem indisponivel. Data e hora de início de utilização da contingência: " + System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz").Trim();
                    }
                    it.Current.SetValue(cDV);
                    break;
                default:
                    // Same steps as above for the remaining state codes, with SVC-RS in the note.
                    it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:infAdic/nfe:infCpl", manager);
                    if (it.Count == 0)
                    {
                        it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:infAdic", manager);
                        if (it.Count == 0)
                        {
                            it = navigator.Select("/nfe:NFe/nfe:infNFe", manager);
                            it.MoveNext();
                            it.Current.AppendChild("<infAdic><infCpl></infCpl></infAdic>");
                        }
                        else
                        {
                            it.MoveNext();
                            it.Current.AppendChild("<infCpl></infCpl>");
                        }
                    }

                    it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:infAdic/nfe:infCpl", manager);
                    it.MoveNext();
                    if (it.Current.Value == string.Empty)
                    {
                        cDV = "Nota Fiscal Emtida emitida utilizando a SEFAZ Virtual de Contingência (SVC-RS). Motivo: Sefaz de origem indisponivel. Data e hora de início de utilização da contingência: " + System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz").Trim();
                    }
                    else
                    {
                        cDV = it.Current.Value + " - " + "Nota Fiscal Emtida emitida utilizando a SEFAZ Virtual de Contingência (SVC-RS). Motivo: Sefaz de origem indisponivel. Data e hora de início de utilização da contingência: " + System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz").Trim();
                    }
                    it.Current.SetValue(cDV);
                    break;
            }

            // The copy starts as a fresh instance. Only the branches below fill it before Inserir.
            clsNotaFiscalEletronica vNFe = new clsNotaFiscalEletronica();
            // A pending invoice was never accepted, so its record is deleted and replaced by the
            // copy.
            if (this.CodigoNotaFiscalEletronicaSituacao == Situacao.Pendente)
            {
                vNFe.CancelaContingenciado = false;
                // Substring(3) strips the "NFe" prefix, so the stored key is the 44 digits.
                vNFe.ChaveAcesso = idNF.Substring(3);
                vNFe.CodigoEmpresaAdmin = this.CodigoEmpresaAdmin;
                vNFe.CodigoNotaFiscalEletronicaSituacao = Situacao.Pendente;
                vNFe.CodigoNotaFiscalEletronicaTipo = Tipo.Normal;
                vNFe.CodigoUsuario = CodigoUsuarioLogado;
                vNFe.DanfGerada = false;
                vNFe.emailDestinatario = this.emailDestinatario;
                vNFe.emailEnviado = false;
                vNFe.NFEntrada = false;
                vNFe.NumeroNF = vNumero;
                vNFe.TipoEmissao = tpEmis;
                string _xml = vDoc.OuterXml;
                // Only this branch removes the exact text of these two namespace declarations from
                // the serialized XML. The sent branch stores OuterXml as it is.
                _xml = _xml.Replace("xmlns:ds=\"http://www.w3.org/2000/09/xmldsig#\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", "");
                vNFe.Xml = _xml;
                vNFe.XmlAssinado = false;
                try
                {
                    // The original row is deleted here, before the copy is inserted at the end of
                    // the method.
                    this.Excluir(CodigoUsuarioLogado);
                }
                catch (Exception ex)
                {
                    throw new Exception("Falha contingenciando em SCAN. Falha ao excluir NF contingênciada:" + ex.Message);
                }
            }
            else if (this.CodigoNotaFiscalEletronicaSituacao == Situacao.Enviado)
            {
                // A sent invoice keeps its record, flagged CancelaContingenciado and saved with
                // Alterar. The copy is inserted next.
                this.CancelaContingenciado = true;

                try
                {
                    this.Alterar(CodigoUsuarioLogado);
                }
                catch (Exception ex)
                {
                    throw new Exception("Falha contingenciando em SCAN. Falha ao alterar NF contingênciada:" + ex.Message);
                }

                vNFe.CancelaContingenciado = false;
                vNFe.ChaveAcesso = idNF.Substring(3);
                vNFe.CodigoEmpresaAdmin = this.CodigoEmpresaAdmin;
                vNFe.CodigoNotaFiscalEletronicaSituacao = Situacao.Pendente;
                vNFe.CodigoNotaFiscalEletronicaTipo = Tipo.Normal;
                vNFe.CodigoUsuario = CodigoUsuarioLogado;
                vNFe.DanfGerada = false;
                vNFe.emailDestinatario = this.emailDestinatario;
                vNFe.emailEnviado = false;
                vNFe.NFEntrada = false;
                vNFe.NumeroNF = vNumero;
                vNFe.TipoEmissao = tpEmis;
                vNFe.Xml = vDoc.OuterXml;
                vNFe.XmlAssinado = false;

            }

            try
            {
                // Runs after either branch and stores the copy as a new pending record.
                vNFe.Inserir();
            }
            catch (Exception ex)
            {
                throw new Exception("Falha contingenciando em SCAN. Falha ao incluir NF contingênciada:" + ex.Message);
            }
        }

        /// <summary>
        /// Paper-form contingency (tpEmis 2) keeps the original number and code (cNF); tpEmis, the
        /// key's tpEmis digit and its check digit change in the XML and the key. For a sent invoice
        /// the copy records the original's code in CodigoNFeContingenciada.
        /// </summary>
        public void ContingenciaFS(int codigoEmpresaAdmin, int codigoNF, int CodigoUsuarioLogado)
        {
            XmlDocument vDoc = new XmlDocument();
            // Loads the record so Xml, XmlAssinado, NumeroNF and the situation below describe this
            // invoice.
            Carregar(codigoEmpresaAdmin, codigoNF);
            vDoc.LoadXml(Xml);
            if (XmlAssinado)
            {
                XmlNode sig = vDoc.ChildNodes[1].ChildNodes[1];
                vDoc.ChildNodes[1].RemoveChild(sig);
            }

            XPathNavigator navigator = vDoc.CreateNavigator();
            XmlNamespaceManager manager = new XmlNamespaceManager(navigator.NameTable);
            manager.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");

            XPathNodeIterator it;
            it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:ide/nfe:tpEmis", manager);
            it.MoveNext();
            // ide/tpEmis and the key's tpEmis digit both become 2. The key is rewritten by the
            // next call.
            it.Current.SetValue("2");

            // The returned key has no "NFe" prefix, so it is stored directly, unlike the
            // Substring(3) in ContingenciaSCAN.
            string idNF = TrocaTipoEmissaoChave(navigator, manager, "2");

            clsNotaFiscalEletronica vNFe = new clsNotaFiscalEletronica();
            // Pending: the copy replaces the deleted record, and this branch does not set
            // CodigoNFeContingenciada.
            if (this.CodigoNotaFiscalEletronicaSituacao == Situacao.Pendente)
            {
                vNFe.CancelaContingenciado = false;
                vNFe.ChaveAcesso = idNF;
                vNFe.CodigoEmpresaAdmin = this.CodigoEmpresaAdmin;
                vNFe.CodigoNotaFiscalEletronicaSituacao = Situacao.Pendente;
                vNFe.CodigoNotaFiscalEletronicaTipo = Tipo.Normal;
                vNFe.CodigoUsuario = CodigoUsuarioLogado;
                vNFe.DanfGerada = false;
                vNFe.emailDestinatario = this.emailDestinatario;
                vNFe.emailEnviado = false;
                vNFe.NFEntrada = false;
                vNFe.NumeroNF = this.NumeroNF;
                vNFe.TipoEmissao = 2;
                // The XML is stored without the namespace text removal done in ContingenciaSCAN's
                // pending branch.
                vNFe.Xml = vDoc.OuterXml;
                vNFe.XmlAssinado = false;
                try
                {
                    this.Excluir(CodigoUsuarioLogado);
                }
                catch (Exception ex)
                {
                    throw new Exception("Falha contingenciando em FS. Falha ao excluir NF contingênciada:" + ex.Message);
                }
            }
            else if (this.CodigoNotaFiscalEletronicaSituacao == Situacao.Enviado)
            {
                // Sent: the original is flagged and updated before the copy is built and inserted.
                this.CancelaContingenciado = true;

                try
                {
                    this.Alterar(CodigoUsuarioLogado);
                }
                catch (Exception ex)
                {
                    throw new Exception("Falha contingenciando em FS. Falha ao alterar NF contingênciada:" + ex.Message);
                }

                vNFe.CancelaContingenciado = false;
                vNFe.ChaveAcesso = idNF;
                vNFe.CodigoEmpresaAdmin = this.CodigoEmpresaAdmin;
                vNFe.CodigoNotaFiscalEletronicaSituacao = Situacao.Pendente;
                vNFe.CodigoNotaFiscalEletronicaTipo = Tipo.Normal;
                vNFe.CodigoUsuario = CodigoUsuarioLogado;
                vNFe.DanfGerada = false;
                vNFe.emailDestinatario = this.emailDestinatario;
                vNFe.emailEnviado = false;
                vNFe.NFEntrada = false;
                vNFe.NumeroNF = this.NumeroNF;
                vNFe.TipoEmissao = 2;
                vNFe.Xml = vDoc.OuterXml;
                vNFe.XmlAssinado = false;
                vNFe.CodigoNFeContingenciada = this.CodigoNotaFiscalEletronica;

            }

            try
            {
                // Inserts the copy for either branch. The copy keeps the original number and cNF.
                vNFe.Inserir();
            }
            catch (Exception ex)
            {
                throw new Exception("Falha contingenciando em FS. Falha ao excluir NF contingênciada:" + ex.Message);
            }
        }
        /// <summary>
        /// Converts each listed invoice to tpEmis 4 and replaces its stored record with a
        /// PendenteDPEC copy. It collects one resNFe summary per invoice into an envDPEC document,
        /// then stores that document once as a record of type DPEC.
        /// </summary>
        public void ContingenciaDPEC(List<int> listaNFs, int codigoUsuarioLogado, int codigoEmpresaAdmin)
        {
            clsConfiguracaoSistema clsConConf = new clsConfiguracaoSistema();
            // The company's CNPJ, state, state registration and environment flag come from this
            // configuration.
            clsConConf.CarregarParametrosNFe(codigoEmpresaAdmin);
            clsConConf.Carregar();
            StringBuilder vDPEC = new StringBuilder();

            vDPEC.Append("<envDPEC xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"1.01\">");
            // The CNPJ is stripped of dots, hyphens and slashes, leaving digits only. The same
            // form feeds the Id, the CNPJ element and the DPEC record's key.
            vDPEC.Append("<infDPEC Id=\"DPEC" + clsConConf.NumeroCnpj.Replace(".", "").Replace("-", "").Replace("/", "") + "\">");
            vDPEC.Append("<ideDec>");
            vDPEC.Append("<cUF>" + this.RetornaCodUF(clsConConf.UFEmpresa).ToString() + "</cUF>");
            // tpAmb is 2 when the configuration is in homologation, otherwise 1.
            vDPEC.Append("<tpAmb>" + (clsConConf.UtilizandoHomologacao ? "2" : "1") + "</tpAmb>");
            vDPEC.Append("<verProc>1.57</verProc>");
            vDPEC.Append("<CNPJ>" + clsConConf.NumeroCnpj.Replace(".", "").Replace("-", "").Replace("/", "") + "</CNPJ>");
            vDPEC.Append("<IE>" + clsConConf.NumeroInscricaoEstadual.Replace(".", "").Replace("-", "").Replace("/", "") + "</IE>");
            vDPEC.Append("</ideDec>");
            // An empty list still produces an envDPEC with only ideDec, and its DPEC record is
            // still inserted.
            for (int i = 0; i < listaNFs.Count; i++)
            {
                vDPEC.Append("<resNFe>");
                // Each pass overwrites this instance's state, so Xml, NumeroNF and
                // emailDestinatario below belong to the current invoice.
                this.Carregar(codigoEmpresaAdmin, listaNFs[i]);

                XmlDocument vDoc = new XmlDocument();

                vDoc.LoadXml(this.Xml);
                if (this.XmlAssinado)
                {
                    // The signature is the NFe root's second child.
                    XmlNode sig = vDoc.DocumentElement.ChildNodes[1];
                    vDoc.DocumentElement.RemoveChild(sig);
                }

                XPathNavigator navigator = vDoc.CreateNavigator();
                XmlNamespaceManager manager = new XmlNamespaceManager(navigator.NameTable);
                manager.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");

                XPathNodeIterator it;
                it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:ide/nfe:tpEmis", manager);
                it.MoveNext();
                // The tpEmis element is set before the key is rekeyed to digit 4.
                it.Current.SetValue("4");

                string idNF = TrocaTipoEmissaoChave(navigator, manager, "4");

                clsNotaFiscalEletronica vNFe = new clsNotaFiscalEletronica();
                vNFe.CancelaContingenciado = false;
                vNFe.ChaveAcesso = idNF;
                vNFe.CodigoEmpresaAdmin = this.CodigoEmpresaAdmin;
                // PendenteDPEC marks each copy as awaiting the DPEC record, which is stored
                // separately with situation Pendente.
                vNFe.CodigoNotaFiscalEletronicaSituacao = Situacao.PendenteDPEC;
                vNFe.CodigoNotaFiscalEletronicaTipo = Tipo.Normal;
                vNFe.CodigoUsuario = codigoUsuarioLogado;
                vNFe.DanfGerada = false;
                vNFe.emailDestinatario = this.emailDestinatario;
                vNFe.emailEnviado = false;
                vNFe.NFEntrada = false;
                vNFe.NumeroNF = this.NumeroNF;
                vNFe.TipoEmissao = 4;
                vNFe.Xml = vDoc.OuterXml;
                vNFe.XmlAssinado = false;
                try
                {
                    // Unlike the other two methods, the original is deleted whatever its
                    // situation.
                    this.Excluir(codigoUsuarioLogado);
                }
                catch (Exception ex)
                {
                    throw new Exception("Falha contingenciando em SEC. Falha ao excluir NF contingênciada:" + ex.Message);
                }
                try
                {
                    vNFe.Inserir();
                }
                catch (Exception ex)
                {
                    throw new Exception("Falha contingenciando em SEC. Falha ao incluir NF contingênciada:" + ex.Message);
                }

                // Reads the first attribute of infNFe after the rekey and drops its first three
                // characters for chNFe.
                it = navigator.Select("/nfe:NFe/nfe:infNFe", manager);
                it.MoveNext();
                it.Current.MoveToFirstAttribute();
                vDPEC.Append("<chNFe>" + it.Current.Value.Substring(3) + "</chNFe>");
                // The recipient is identified by CNPJ when present, otherwise by CPF. Exactly one of
                // the two is written to the summary.
                if (navigator.Select("/nfe:NFe/nfe:infNFe/nfe:dest/nfe:CNPJ", manager).Count > 0)
                {
                    it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:dest/nfe:CNPJ", manager);
                    it.MoveNext();
                    vDPEC.Append("<CNPJ>" + it.Current.Value + "</CNPJ>");
                }
                else
                {
                    it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:dest/nfe:CPF", manager);
                    it.MoveNext();
                    vDPEC.Append("<CPF>" + it.Current.Value + "</CPF>");
                }
                it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:dest/nfe:enderDest/nfe:UF", manager);
                it.MoveNext();
                vDPEC.Append("<UF>" + it.Current.Value + "</UF>");

                // The totals are copied as their XML text, with no reformatting.
                it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:total/nfe:ICMSTot/nfe:vNF", manager);
                it.MoveNext();
                vDPEC.Append("<vNF>" + it.Current.Value + "</vNF>");

                it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:total/nfe:ICMSTot/nfe:vICMS", manager);
                it.MoveNext();
                vDPEC.Append("<vICMS>" + it.Current.Value + "</vICMS>");
                it = navigator.Select("/nfe:NFe/nfe:infNFe/nfe:total/nfe:ICMSTot/nfe:vST", manager);
                it.MoveNext();
                vDPEC.Append("<vST>" + it.Current.Value + "</vST>");

                vDPEC.Append("</resNFe>");
            }

            vDPEC.Append("</infDPEC>");
            vDPEC.Append("</envDPEC>");

            // Inserted once, after the loop. If any pass throws, the invoices processed earlier
            // stay replaced and this record is not stored.
            clsNotaFiscalEletronica vNFeDPEC = new clsNotaFiscalEletronica();
            vNFeDPEC.CancelaContingenciado = false;
            // The key is "DPEC" plus the CNPJ digits, matching the infDPEC Id.
            vNFeDPEC.ChaveAcesso = "DPEC" + clsConConf.NumeroCnpj.Replace(".", "").Replace("-", "").Replace("/", "");
            vNFeDPEC.CodigoEmpresaAdmin = codigoEmpresaAdmin;
            vNFeDPEC.CodigoNotaFiscalEletronicaSituacao = Situacao.Pendente;
            vNFeDPEC.CodigoNotaFiscalEletronicaTipo = Tipo.DPEC;
            vNFeDPEC.NFEntrada = false;
            // NumeroNF 0 and Tipo.DPEC set this record apart from invoice records. No user code or
            // e-mail is set for it.
            vNFeDPEC.NumeroNF = 0;
            vNFeDPEC.TipoEmissao = 4;
            vNFeDPEC.Xml = vDPEC.ToString();
            vNFeDPEC.XmlAssinado = false;
            try
            {
                vNFeDPEC.Inserir();
            }
            catch (Exception ex)
            {
                throw new Exception("Falha contingenciando em SEC. Falha ao incluir DPEC:" + ex.Message);
            }
        }
        /// <summary>
        /// Sets the key's tpEmis digit (the 35th) and works its check digit out again, in the Id of
        /// infNFe and in cDV; returns the 44-digit key to store.
        /// </summary>
        private string TrocaTipoEmissaoChave(XPathNavigator navigator, XmlNamespaceManager manager, string tpEmis)
        {
            // The attribute is found by name here, not by position.
            XPathNavigator atr = navigator.SelectSingleNode("/nfe:NFe/nfe:infNFe/@Id", manager);
            // The Id is "NFe" plus 44 digits. Substring(3, 34) keeps key digits 1–34 (cUF through
            // nNF), tpEmis replaces digit 35, and Substring(38, 8) keeps cNF. The old check digit
            // is dropped, giving 43 digits before RetornaDV runs.
            string idNF = atr.Value.Substring(3, 34) + tpEmis + atr.Value.Substring(38, 8);
            idNF += RetornaDV(idNF);
            atr.SetValue("NFe" + idNF);
            // Substring(43) is the single new check digit, written to cDV so it matches the Id.
            navigator.SelectSingleNode("/nfe:NFe/nfe:infNFe/nfe:ide/nfe:cDV", manager).SetValue(idNF.Substring(43));
            return idNF;
        }

        /// <summary>
        /// Modulo-11 check digit over the first 43 characters, which must all be digits. Any
        /// position past 43 in the array stays zero and adds nothing.
        /// </summary>
        protected string RetornaDV(string chaveAcesso)
        {
            int[] numeros = new int[chaveAcesso.Length];
            int j = 0;
            // Copies the digits in reverse, so numeros[0] holds the rightmost digit, which gets
            // weight 2.
            for (int i = 43; i > 0; i--)
            {
                numeros[j] = System.Convert.ToInt32(chaveAcesso.Substring(i - 1, 1));
                j++;
            }

            // Weights run 2, 3 … 9 and then restart at 2, moving leftward through the key.
            j = 2;
            for (int i = 0; i < numeros.Length; i++)
            {
                numeros[i] = (numeros[i] * j);
                if (j == 9) j = 2;
                else
                    j++;
            }
            j = 0;
            for (int i = 0; i < numeros.Length; i++)
            {
                j += numeros[i];
            }

            // Remainder r gives 11 - r. Remainders 0 and 1 would give 11 or 10, so they map to 0.
            // For example, a sum of 105 leaves 6 and gives digit 5, while a sum of 100 leaves 1
            // and gives 0.
            j = j % 11;
            j = 11 - j;
            if (j > 9) j = 0;

            return j.ToString();
        }

        /// <summary>
        /// Builds a numeric string from the current seconds, the state code, two characters from
        /// the sine of the day of year, and up to three random digits. ContingenciaSCAN parses it
        /// as an int and keeps 8 digits.
        /// </summary>
        protected string GeranumeroAleatorio(string UFemp)
        {
            byte[] vBytes = new byte[4];
            using (RNGCryptoServiceProvider _Rnd = new RNGCryptoServiceProvider())
                _Rnd.GetBytes(vBytes);
            // Masking the sign bit makes the random value non-negative. Its decimal text is then
            // cut to 3 characters, or a single "0" is prefixed when it is shorter than 3.
            string vTemp = (BitConverter.ToInt32(vBytes, 0) & Int32.MaxValue).ToString();

            if (vTemp.Length < 3) vTemp = "0" + vTemp;
            else if (vTemp.Length > 3) vTemp = vTemp.Substring(0, 3);

            DateTime vTempDate = DateTime.Now;

            // Example: seconds 37, state code 35, day 1 (sin ≈ 0.84, giving "00") and random
            // 1234567 (giving "123") produce "373500123". On day 4, sin ≈ -0.76 gives "0-", which
            // the final Replace turns into "05".
            return System.Convert.ToString(vTempDate.ToString("ss")
                                            + RetornaCodUF(UFemp)
                                            + System.Convert.ToString("0" + System.Math.Sin(System.DateTime.Now.DayOfYear)).Substring(0, 2)
                                            + vTemp).Replace("-", "5");
        }

        /// <summary>
        /// Looks up one invoice's return data by company, number, entry flag and series. It returns
        /// "" when no row matches.
        /// </summary>
        public string RetornaSituacaoNFe(int codigoEmpresaAdmin, int NumeroNFe, bool NFEntrada, int Serie)
        {
            clsConfiguracaoSistema clsConConf = new clsConfiguracaoSistema();
            clsConConf.CarregarParametrosNFe(codigoEmpresaAdmin);
            clsConConf.Carregar();
            
            DataTable dt = null;
            // The entry flag is passed as 0 or 1. The empty string and the 1 are passed as they
            // stand to the stored procedure.
            dt = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_nota_fiscal_eletronica_retorno_seleciona,
                MinValueToNull(new object[] { codigoEmpresaAdmin, NumeroNFe, System.Convert.ToInt32(NFEntrada), Serie, string.Empty, 1 })).Tables[0];

            // Only the first row is read. Its seven columns are joined with "|" in a fixed order,
            // so callers split by position: entry flag, cancelled, cancela-contingenciado flag,
            // situation, number, contingency number, contingency series.
            if (dt.Rows.Count == 0)
                return "";
            else
                return dt.Rows[0]["fg_entrada"].ToString() + "|"
                    + dt.Rows[0]["cancelado"].ToString() + "|"
                    + dt.Rows[0]["fg_cancela_contingenciado"].ToString() + "|"
                    + dt.Rows[0]["cd_nota_fiscal_eletronica_situacao"].ToString() + "|"
                    + dt.Rows[0]["nr_nota_fiscal_eletronica"].ToString() + "|"
                    + dt.Rows[0]["numerocontingencia"].ToString() + "|"
                    + dt.Rows[0]["seriecontingencia"].ToString();
        }
    }
}
