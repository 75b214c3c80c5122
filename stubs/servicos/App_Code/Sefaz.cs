// Stand-in for the tax authorities' NF-e and CT-e web services (the state SEFAZ and the national environment):
// their rules and their records, shared by Sefaz/*.asmx (the services that the generated SEFAZ proxies and the
// DF-e download call) and ConexaoNova/Conexao.asmx (the vendor relay that carries the 4.00 layout to them).
// Every answer is worked out of the request and of what was sent before, kept as files under /tmp/lormero/sefaz
// (emptied by .ci/servicos when it reloads the databases), in the published layouts (retEnviNFe, retConsReciNFe,
// retConsSitNFe, retConsStatServ, retEnvEvento, retInutNFe, retCTe, retDistDFeInt, retDPEC):
// - a document (NF-e, CT-e, event, voiding) is refused unless its key's check digit, the key's parts (ide) and its
//   XML signature (the certificate in KeyInfo) hold; a key authorised before is a duplicate;
// - an authorised NF-e gets its protocol; a lot with indSinc=1 is answered at once, otherwise by receipt number;
// - a cancellation needs the authorisation protocol; a correction letter needs an NF-e not cancelled; a number
//   range can't hold a number authorised or voided before;
// - each CNPJ named as recipient, carrier or authorised reader of an NF-e (or a party of a CT-e) gets it by NSU:
//   an NF-e as its summary (resNFe) until that CNPJ sends a recipient manifest (awareness or confirmation), then
//   whole (nfeProc); documents go out gzip-compressed and base64-encoded in docZip.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

public static class Sefaz
{
    public const string NFe = "http://www.portalfiscal.inf.br/nfe";
    public const string CTe = "http://www.portalfiscal.inf.br/cte";
    const string VerAplic = "SEFAZ-STANDIN-1.0";
    static readonly object trava = new object();

    public static string Pasta(string nome)
    {
        string p = Path.Combine(Path.GetTempPath(), "lormero", "sefaz", nome);
        Directory.CreateDirectory(p);
        return p;
    }

    static string Agora() { return DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:sszzz"); }

    public static long Proximo(string contador)
    {
        string arquivo = Path.Combine(Pasta(""), contador);
        long n = File.Exists(arquivo) ? long.Parse(File.ReadAllText(arquivo)) + 1 : 1;
        File.WriteAllText(arquivo, n.ToString());
        return n;
    }

    static string NovoProtocolo(string cUF) { return "1" + cUF.PadLeft(2, '0') + DateTime.Now.ToString("yy") + Proximo("protocolo").ToString("0000000000"); }

    /// <summary>The element named nome: the node itself or its first descendant (the request may come wrapped).</summary>
    public static XmlElement Achar(XmlNode n, string nome)
    {
        if (n is XmlDocument) n = ((XmlDocument)n).DocumentElement;
        XmlElement e = n as XmlElement;
        if (e == null) return null;
        if (e.LocalName == nome) return e;
        foreach (XmlNode d in e.GetElementsByTagName("*"))
            if (d.LocalName == nome) return (XmlElement)d;
        return null;
    }

    static string Valor(XmlNode n, string nome) { XmlElement e = Achar(n, nome); return e == null ? "" : e.InnerText.Trim(); }

    static List<XmlElement> Filhos(XmlElement pai, string nome)
    {
        List<XmlElement> lista = new List<XmlElement>();
        if (pai != null)
            foreach (XmlNode n in pai.ChildNodes)
                if (n is XmlElement && n.LocalName == nome) lista.Add((XmlElement)n);
        return lista;
    }

    static XmlElement Raiz(string nome, string ns, string versao)
    {
        XmlDocument d = new XmlDocument();
        XmlElement r = d.CreateElement(nome, ns);
        if (versao != null) r.SetAttribute("versao", versao);
        d.AppendChild(r);
        return r;
    }

    static XmlElement Filho(XmlElement pai, string nome, string texto)
    {
        XmlElement e = pai.OwnerDocument.CreateElement(nome, pai.NamespaceURI);
        if (texto != null) e.InnerText = texto;
        pai.AppendChild(e);
        return e;
    }

    static XmlElement Importar(XmlElement pai, XmlNode no) { return (XmlElement)pai.AppendChild(pai.OwnerDocument.ImportNode(no, true)); }

    static void Gravar(XmlElement documento, string arquivo) { File.WriteAllText(arquivo, documento.OuterXml); }

    static XmlDocument Ler(string arquivo) { XmlDocument d = new XmlDocument(); d.PreserveWhitespace = true; d.Load(arquivo); return d; }

    /// <summary>0 when the element's XML signature matches it, 297 when it doesn't, 298 when it has none.</summary>
    public static int Assinatura(XmlElement assinado)
    {
        XmlDocument d = new XmlDocument();
        d.PreserveWhitespace = true;
        d.LoadXml(assinado.OuterXml);
        XmlNodeList s = d.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
        if (s.Count == 0) return 298;
        try
        {
            SignedXml x = new SignedXml(d);
            x.LoadXml((XmlElement)s[0]);
            return x.CheckSignature() ? 0 : 297;
        }
        catch { return 297; }
    }

    static string Motivo(int cStat)
    {
        switch (cStat)
        {
            case 297: return "Rejeição: Assinatura difere do calculado";
            case 298: return "Rejeição: Assinatura difere do padrão do Sistema";
            case 253: return "Rejeição: Digito Verificador da chave de acesso composta inválida";
            case 502: return "Rejeição: Erro na Chave de Acesso - Campo Id não corresponde à concatenação dos campos correspondentes";
            case 217: return "Rejeição: NF-e não consta na base de dados da SEFAZ";
            case 218: return "Rejeição: NF-e já está cancelada na base de dados da SEFAZ";
            default: return "Rejeição";
        }
    }

    /// <summary>Check digit of an access key (mod 11, weights 2 to 9 from the right).</summary>
    static string Dv(string chave43)
    {
        int soma = 0, peso = 2;
        for (int i = chave43.Length - 1; i >= 0; i--)
        {
            soma += (chave43[i] - '0') * peso;
            peso = peso == 9 ? 2 : peso + 1;
        }
        int resto = soma % 11;
        return (resto < 2 ? 0 : 11 - resto).ToString();
    }

    /// <summary>0, or the rejection of an access key against its check digit and the fields it is made of.</summary>
    static int ConferirChave(string chave, string cUF, string data, string cnpj, string mod, string serie, string numero, string tpEmis, string codigo, string dv)
    {
        if (chave.Length != 44) return 502;
        foreach (char c in chave) if (c < '0' || c > '9') return 502;
        if (Dv(chave.Substring(0, 43)) != chave.Substring(43)) return 253;
        string aamm = data.Length >= 7 ? data.Substring(2, 2) + data.Substring(5, 2) : "";
        string montada = cUF.PadLeft(2, '0') + aamm + cnpj.PadLeft(14, '0') + mod.PadLeft(2, '0') + serie.PadLeft(3, '0')
            + numero.PadLeft(9, '0') + tpEmis + codigo.PadLeft(8, '0') + dv;
        return montada == chave ? 0 : 502;
    }

    // ---------------------------------------------------------------- status

    public static XmlElement StatusServico(XmlNode pedido)
    {
        XmlElement cons = Achar(pedido, "consStatServ") ?? Achar(pedido, "consStatServCTe");
        bool cte = cons != null && cons.LocalName == "consStatServCTe";
        XmlElement ret = Raiz(cte ? "retConsStatServCTe" : "retConsStatServ", cte ? CTe : NFe, cons == null ? "4.00" : cons.GetAttribute("versao"));
        bool ok = cons != null && Valor(cons, "xServ") == "STATUS" && Valor(cons, "tpAmb") != "" && Valor(cons, "cUF") != "";
        Filho(ret, "tpAmb", Valor(cons, "tpAmb"));
        Filho(ret, "verAplic", VerAplic);
        Filho(ret, "cStat", ok ? "107" : "215");
        Filho(ret, "xMotivo", ok ? "Serviço em Operação" : "Rejeição: Falha no schema XML");
        Filho(ret, "cUF", Valor(cons, "cUF"));
        Filho(ret, "dhRecbto", Agora());
        // tMed is always 1 here, whereas the real service reports its measured average response
        // time in seconds.
        Filho(ret, "tMed", "1");
        return ret;
    }

    // ---------------------------------------------------------------- NF-e authorisation

    static string ArquivoNFe(string chave) { return Path.Combine(Pasta("nfe"), chave + ".xml"); }

    public static XmlElement Autorizar(XmlNode pedido)
    {
        lock (trava)
        {
            XmlElement envi = Achar(pedido, "enviNFe");
            List<XmlElement> notas = Filhos(envi, "NFe");
            XmlElement ide = notas.Count > 0 ? Achar(notas[0], "ide") : null;
            XmlElement ret = Raiz("retEnviNFe", NFe, envi == null ? "4.00" : envi.GetAttribute("versao"));
            Filho(ret, "tpAmb", Valor(ide, "tpAmb"));
            Filho(ret, "verAplic", VerAplic);
            bool sincrono = Valor(envi, "indSinc") == "1";
            if (notas.Count == 0 || (sincrono && notas.Count > 1))
            {
                Filho(ret, "cStat", notas.Count == 0 ? "225" : "452");
                Filho(ret, "xMotivo", notas.Count == 0 ? "Rejeição: Falha no Schema XML do lote de NFe" : "Rejeição: Solicitada resposta síncrona para Lote com mais de uma NF-e (indSinc=1)");
                Filho(ret, "cUF", Valor(ide, "cUF"));
                Filho(ret, "dhRecbto", Agora());
                return ret;
            }
            List<XmlElement> protocolos = new List<XmlElement>();
            foreach (XmlElement nfe in notas) protocolos.Add(ProtocolarNFe(nfe));
            Filho(ret, "cStat", sincrono ? "104" : "103");
            Filho(ret, "xMotivo", sincrono ? "Lote processado" : "Lote recebido com sucesso");
            Filho(ret, "cUF", Valor(ide, "cUF"));
            Filho(ret, "dhRecbto", Agora());
            if (sincrono)
                Importar(ret, protocolos[0]);
            else
            {
                // The lot is protocolled at once, and its retConsReciNFe is kept under the receipt
                // number. So the first consReciNFe already gets 104 with the protocols, where the
                // real service can still answer 105 (lot in processing).
                string nRec = Valor(ide, "cUF").PadLeft(2, '0') + "1" + Proximo("recibo").ToString("000000000000");
                XmlElement infRec = Filho(ret, "infRec", null);
                Filho(infRec, "nRec", nRec);
                Filho(infRec, "tMed", "1");
                XmlElement lote = Raiz("retConsReciNFe", NFe, ret.GetAttribute("versao"));
                Filho(lote, "tpAmb", Valor(ide, "tpAmb"));
                Filho(lote, "verAplic", VerAplic);
                Filho(lote, "nRec", nRec);
                Filho(lote, "cStat", "104");
                Filho(lote, "xMotivo", "Lote processado");
                Filho(lote, "cUF", Valor(ide, "cUF"));
                Filho(lote, "dhRecbto", Agora());
                foreach (XmlElement p in protocolos) Importar(lote, p);
                Gravar(lote, Path.Combine(Pasta("recibos"), nRec + ".xml"));
            }
            return ret;
        }
    }

    /// <summary>The protNFe of one NF-e of a lot; an authorised one is kept (nfeProc) and handed to its readers by NSU.</summary>
    static XmlElement ProtocolarNFe(XmlElement nfe)
    {
        XmlElement inf = Achar(nfe, "infNFe");
        XmlElement ide = Achar(inf, "ide");
        XmlElement emit = Achar(inf, "emit");
        string chave = inf == null ? "" : inf.GetAttribute("Id").Replace("NFe", "");
        string cnpj = Valor(emit, "CNPJ") != "" ? Valor(emit, "CNPJ") : Valor(emit, "CPF");
        string data = Valor(ide, "dhEmi") != "" ? Valor(ide, "dhEmi") : Valor(ide, "dEmi");
        int cStat = ConferirChave(chave, Valor(ide, "cUF"), data, cnpj, Valor(ide, "mod"), Valor(ide, "serie"), Valor(ide, "nNF"), Valor(ide, "tpEmis"), Valor(ide, "cNF"), Valor(ide, "cDV"));
        if (cStat == 0) cStat = Assinatura(nfe);
        string motivo = Motivo(cStat);
        if (cStat == 0 && File.Exists(ArquivoNFe(chave)))
        {
            cStat = 204;
            motivo = "Rejeição: Duplicidade de NF-e [nProt:" + Valor(Ler(ArquivoNFe(chave)), "nProt") + "]";
        }
        if (cStat == 0 && Utilizado(chave.Substring(6, 14), chave.Substring(20, 2), int.Parse(chave.Substring(22, 3)), int.Parse(chave.Substring(25, 9)), int.Parse(chave.Substring(25, 9)), false))
        {
            cStat = 206;
            motivo = "Rejeição: NF-e já está inutilizada na Base de dados da SEFAZ";
        }
        string nProt = null;
        if (cStat == 0)
        {
            cStat = 100;
            motivo = "Autorizado o uso da NF-e";
            nProt = NovoProtocolo(Valor(ide, "cUF"));
        }
        XmlElement prot = Raiz("protNFe", NFe, inf == null ? "4.00" : inf.GetAttribute("versao"));
        XmlElement infProt = Filho(prot, "infProt", null);
        if (nProt != null) infProt.SetAttribute("Id", "ID" + nProt);
        Filho(infProt, "tpAmb", Valor(ide, "tpAmb"));
        Filho(infProt, "verAplic", VerAplic);
        Filho(infProt, "chNFe", chave);
        Filho(infProt, "dhRecbto", Agora());
        if (nProt != null) Filho(infProt, "nProt", nProt);
        Filho(infProt, "digVal", Valor(nfe, "DigestValue"));
        Filho(infProt, "cStat", cStat.ToString());
        Filho(infProt, "xMotivo", motivo);
        if (nProt != null)
        {
            XmlElement proc = Raiz("nfeProc", NFe, prot.GetAttribute("versao"));
            Importar(proc, nfe);
            Importar(proc, prot);
            Gravar(proc, ArquivoNFe(chave));
            List<string> leitores = new List<string>();
            foreach (string papel in new string[] { "dest", "transporta", "autXML" })
                foreach (XmlNode n in inf.GetElementsByTagName(papel, NFe))
                {
                    string c = Valor(n, "CNPJ") != "" ? Valor(n, "CNPJ") : Valor(n, "CPF");
                    if (c != "" && c != cnpj && !leitores.Contains(c)) leitores.Add(c);
                }
            foreach (string c in leitores) Disponibilizar(c, "resNFe", chave, Resumo(proc));
        }
        return prot;
    }

    /// <summary>The summary (resNFe) of an authorised NF-e.</summary>
    static XmlElement Resumo(XmlElement proc)
    {
        XmlElement emit = Achar(proc, "emit");
        XmlElement res = Raiz("resNFe", NFe, "1.01");
        Filho(res, "chNFe", Valor(proc, "chNFe"));
        Filho(res, Valor(emit, "CNPJ") != "" ? "CNPJ" : "CPF", Valor(emit, "CNPJ") != "" ? Valor(emit, "CNPJ") : Valor(emit, "CPF"));
        Filho(res, "xNome", Valor(emit, "xNome"));
        Filho(res, "IE", Valor(emit, "IE"));
        Filho(res, "dhEmi", Valor(Achar(proc, "ide"), "dhEmi"));
        Filho(res, "tpNF", Valor(Achar(proc, "ide"), "tpNF"));
        Filho(res, "vNF", Valor(Achar(proc, "ICMSTot"), "vNF"));
        Filho(res, "digVal", Valor(Achar(proc, "infProt"), "digVal"));
        Filho(res, "dhRecbto", Valor(Achar(proc, "infProt"), "dhRecbto"));
        Filho(res, "nProt", Valor(Achar(proc, "infProt"), "nProt"));
        Filho(res, "cSitNFe", "1");
        return res;
    }

    public static XmlElement RetornoAutorizacao(XmlNode pedido)
    {
        lock (trava)
        {
            XmlElement cons = Achar(pedido, "consReciNFe");
            string nRec = Valor(cons, "nRec");
            string arquivo = Path.Combine(Pasta("recibos"), nRec + ".xml");
            if (nRec != "" && File.Exists(arquivo)) return Ler(arquivo).DocumentElement;
            XmlElement ret = Raiz("retConsReciNFe", NFe, cons == null ? "4.00" : cons.GetAttribute("versao"));
            Filho(ret, "tpAmb", Valor(cons, "tpAmb"));
            Filho(ret, "verAplic", VerAplic);
            Filho(ret, "nRec", nRec);
            Filho(ret, "cStat", "106");
            Filho(ret, "xMotivo", "Lote não localizado");
            Filho(ret, "cUF", nRec.Length > 2 ? nRec.Substring(0, 2) : "");
            Filho(ret, "dhRecbto", Agora());
            return ret;
        }
    }

    // ---------------------------------------------------------------- consultation of a key

    static List<string> Eventos(string chave, string tpEvento)
    {
        List<string> lista = new List<string>(Directory.GetFiles(Pasta("eventos"), chave + "_" + tpEvento + "_*.xml"));
        lista.Sort();
        return lista;
    }

    public static XmlElement Consultar(XmlNode pedido)
    {
        lock (trava)
        {
            XmlElement cons = Achar(pedido, "consSitNFe");
            string chave = Valor(cons, "chNFe");
            bool existe = chave.Length == 44 && File.Exists(ArquivoNFe(chave));
            bool cancelada = existe && Eventos(chave, "110111").Count > 0;
            XmlElement ret = Raiz("retConsSitNFe", NFe, cons == null ? "4.00" : cons.GetAttribute("versao"));
            Filho(ret, "tpAmb", Valor(cons, "tpAmb"));
            Filho(ret, "verAplic", VerAplic);
            Filho(ret, "cStat", !existe ? "217" : cancelada ? "101" : "100");
            Filho(ret, "xMotivo", !existe ? Motivo(217) : cancelada ? "Cancelamento de NF-e homologado" : "Autorizado o uso da NF-e");
            Filho(ret, "cUF", chave.Length >= 2 ? chave.Substring(0, 2) : "");
            Filho(ret, "dhRecbto", Agora());
            Filho(ret, "chNFe", chave);
            if (existe)
            {
                Importar(ret, Achar(Ler(ArquivoNFe(chave)), "protNFe"));
                foreach (string e in Eventos(chave, "*")) Importar(ret, Ler(e).DocumentElement);
            }
            return ret;
        }
    }

    // ---------------------------------------------------------------- prior declaration of issue in contingency (DPEC)

    /// <summary>
    /// The retDPEC of an envDPEC: registered (124, with its number and time, and kept under dpec) when the declaration
    /// is signed, names its declarer's CNPJ in its Id and each NF-e summary's key holds (check digit, the declarer's
    /// CNPJ) and was not authorised before; otherwise the rejection.
    /// </summary>
    public static XmlElement RegistrarDPEC(XmlNode pedido)
    {
        lock (trava)
        {
            XmlElement env = Achar(pedido, "envDPEC");
            XmlElement inf = Achar(env, "infDPEC");
            XmlElement ide = Achar(inf, "ideDec");
            string cnpj = Valor(ide, "CNPJ");
            int cStat = env == null || inf == null ? 215 : Assinatura(env);
            string motivo = cStat == 215 ? "Rejeição: Falha no schema XML" : Motivo(cStat);
            if (cStat == 0 && inf.GetAttribute("Id") != "DPEC" + cnpj) { cStat = 502; motivo = Motivo(502); }
            foreach (XmlElement res in Filhos(inf, "resNFe"))
            {
                if (cStat != 0) break;
                string chave = Valor(res, "chNFe");
                if (chave.Length != 44 || Dv(chave.Substring(0, 43)) != chave.Substring(43)) { cStat = 253; motivo = Motivo(253); }
                else if (chave.Substring(6, 14) != cnpj) { cStat = 502; motivo = Motivo(502); }
                else if (File.Exists(ArquivoNFe(chave))) { cStat = 204; motivo = "Rejeição: Duplicidade de NF-e [" + chave + "]"; }
            }
            XmlElement ret = Raiz("retDPEC", NFe, env == null ? "1.01" : env.GetAttribute("versao"));
            XmlElement reg = Filho(ret, "infDPECReg", null);
            reg.SetAttribute("Id", "RETDPEC" + cnpj);
            Filho(reg, "tpAmb", Valor(ide, "tpAmb"));
            Filho(reg, "verAplic", VerAplic);
            Filho(reg, "cStat", cStat == 0 ? "124" : cStat.ToString());
            Filho(reg, "xMotivo", cStat == 0 ? "DPEC recebido pelo Sistema de Contingência Eletrônica" : motivo);
            if (cStat == 0)
            {
                string nReg = Valor(ide, "cUF").PadLeft(2, '0') + DateTime.Now.ToString("yy") + Proximo("registro_dpec").ToString("0000000000");
                Filho(reg, "dhRegDPEC", Agora());
                Filho(reg, "nRegDPEC", nReg);
                Gravar(env, Path.Combine(Pasta("dpec"), nReg + ".xml"));
            }
            return ret;
        }
    }

    // ---------------------------------------------------------------- events (cancellation, CC-e, recipient manifest)

    public static XmlElement RegistrarEventos(XmlNode pedido)
    {
        lock (trava)
        {
            XmlElement env = Achar(pedido, "envEvento");
            List<XmlElement> eventos = Filhos(env, "evento");
            XmlElement ret = Raiz("retEnvEvento", NFe, env == null ? "1.00" : env.GetAttribute("versao"));
            Filho(ret, "idLote", Valor(env, "idLote"));
            Filho(ret, "tpAmb", eventos.Count > 0 ? Valor(eventos[0], "tpAmb") : "");
            Filho(ret, "verAplic", VerAplic);
            Filho(ret, "cOrgao", eventos.Count > 0 ? Valor(eventos[0], "cOrgao") : "");
            Filho(ret, "cStat", eventos.Count > 0 ? "128" : "225");
            Filho(ret, "xMotivo", eventos.Count > 0 ? "Lote de Evento Processado" : "Rejeição: Falha no Schema XML");
            foreach (XmlElement evento in eventos) Importar(ret, RegistrarEvento(evento));
            return ret;
        }
    }

    static XmlElement RegistrarEvento(XmlElement evento)
    {
        XmlElement inf = Achar(evento, "infEvento");
        string chave = Valor(inf, "chNFe"), tpEvento = Valor(inf, "tpEvento");
        int seq = 0;
        int.TryParse(Valor(inf, "nSeqEvento"), out seq);
        string autor = Valor(inf, "CNPJ") != "" ? Valor(inf, "CNPJ") : Valor(inf, "CPF");
        bool manifesto = tpEvento.StartsWith("2102");
        int cStat = Assinatura(evento);
        string motivo = Motivo(cStat);
        string nProtNFe = "";
        if (cStat == 0 && !(chave.Length == 44 && File.Exists(ArquivoNFe(chave)))) { cStat = 217; motivo = Motivo(217); }
        if (cStat == 0) nProtNFe = Valor(Ler(ArquivoNFe(chave)), "nProt");
        if (cStat == 0 && File.Exists(ArquivoEvento(chave, tpEvento, seq)))
        {
            cStat = 573;
            motivo = "Rejeição: Duplicidade de Evento";
        }
        else if (cStat == 0 && tpEvento == "110111")
        {
            if (Eventos(chave, "110111").Count > 0) { cStat = 573; motivo = "Rejeição: Duplicidade de Evento"; }
            else if (Valor(Achar(inf, "detEvento"), "nProt") != nProtNFe) { cStat = 222; motivo = "Rejeição: Protocolo de Autorização de Uso difere do cadastrado"; }
        }
        else if (cStat == 0 && tpEvento == "110110")
        {
            if (Eventos(chave, "110111").Count > 0) { cStat = 218; motivo = Motivo(218); }
        }
        else if (cStat == 0 && !manifesto)
        {
            cStat = 490;
            motivo = "Rejeição: Tipo de evento não previsto";
        }
        string nProt = null;
        if (cStat == 0)
        {
            cStat = 135;
            motivo = "Evento registrado e vinculado a NF-e";
            nProt = NovoProtocolo(chave.Substring(0, 2));
        }
        XmlElement ret = Raiz("retEvento", NFe, evento.GetAttribute("versao"));
        XmlElement infRet = Filho(ret, "infEvento", null);
        if (nProt != null) infRet.SetAttribute("Id", "ID" + nProt);
        Filho(infRet, "tpAmb", Valor(inf, "tpAmb"));
        Filho(infRet, "verAplic", VerAplic);
        Filho(infRet, "cOrgao", Valor(inf, "cOrgao"));
        Filho(infRet, "cStat", cStat.ToString());
        Filho(infRet, "xMotivo", motivo);
        Filho(infRet, "chNFe", chave);
        Filho(infRet, "tpEvento", tpEvento);
        Filho(infRet, "xEvento", Valor(Achar(inf, "detEvento"), "descEvento"));
        Filho(infRet, "nSeqEvento", seq.ToString());
        Filho(infRet, "dhRegEvento", Agora());
        if (nProt != null)
        {
            Filho(infRet, "nProt", nProt);
            // Only a manifest event changes what a reader gets. The event itself is never filed
            // for distribution, whereas the national environment also hands the event to the
            // document's readers by NSU.
            XmlElement proc = Raiz("procEventoNFe", NFe, evento.GetAttribute("versao"));
            Importar(proc, evento);
            Importar(proc, ret);
            Gravar(proc, ArquivoEvento(chave, tpEvento, seq));
            // awareness or confirmation of the operation by a reader of the NF-e opens the whole document to it
            if ((tpEvento == "210200" || tpEvento == "210210") && Directory.GetFiles(Pasta("dfe"), "*_" + autor + "_resNFe_" + chave + ".xml").Length > 0)
                Disponibilizar(autor, "procNFe", chave, Ler(ArquivoNFe(chave)).DocumentElement);
        }
        return ret;
    }

    static string ArquivoEvento(string chave, string tpEvento, int seq) { return Path.Combine(Pasta("eventos"), chave + "_" + tpEvento + "_" + seq.ToString("00") + ".xml"); }

    // ---------------------------------------------------------------- voiding a number range

    /// <summary>Whether a number of the range was authorised (an NF-e of that CNPJ, model and series) or voided before.</summary>
    static bool Utilizado(string cnpj, string mod, int serie, int inicio, int fim, bool autorizadas)
    {
        foreach (string a in Directory.GetFiles(Pasta("inut"), cnpj + "_" + mod + "_" + serie + "_*.xml"))
        {
            string[] p = Path.GetFileNameWithoutExtension(a).Split('_');
            if (int.Parse(p[3]) <= fim && int.Parse(p[4]) >= inicio) return true;
        }
        if (autorizadas)
            foreach (string a in Directory.GetFiles(Pasta("nfe"), "*.xml"))
            {
                string c = Path.GetFileNameWithoutExtension(a);
                int n = int.Parse(c.Substring(25, 9));
                if (c.Substring(6, 14) == cnpj && c.Substring(20, 2) == mod && int.Parse(c.Substring(22, 3)) == serie && n >= inicio && n <= fim) return true;
            }
        return false;
    }

    public static XmlElement Inutilizar(XmlNode pedido)
    {
        lock (trava)
        {
            XmlElement inut = Achar(pedido, "inutNFe");
            XmlElement inf = Achar(inut, "infInut");
            string cnpj = Valor(inf, "CNPJ"), mod = Valor(inf, "mod");
            int serie = 0, inicio = 0, fim = -1;
            int.TryParse(Valor(inf, "serie"), out serie);
            int.TryParse(Valor(inf, "nNFIni"), out inicio);
            int.TryParse(Valor(inf, "nNFFin"), out fim);
            int cStat = inut == null ? 298 : Assinatura(inut);
            string motivo = Motivo(cStat);
            if (cStat == 0 && (inicio < 1 || fim < inicio)) { cStat = 453; motivo = "Rejeição: Número inicial maior que o número final"; }
            else if (cStat == 0 && Utilizado(cnpj, mod, serie, inicio, fim, false)) { cStat = 256; motivo = "Rejeição: Uma NF-e da faixa já está inutilizada na Base de dados da SEFAZ"; }
            else if (cStat == 0 && Utilizado(cnpj, mod, serie, inicio, fim, true)) { cStat = 241; motivo = "Rejeição: Um número da faixa já foi utilizado"; }
            string nProt = null;
            if (cStat == 0)
            {
                cStat = 102;
                motivo = "Inutilização de número homologado";
                nProt = NovoProtocolo(Valor(inf, "cUF"));
            }
            XmlElement ret = Raiz("retInutNFe", NFe, inut == null ? "4.00" : inut.GetAttribute("versao"));
            XmlElement infRet = Filho(ret, "infInut", null);
            if (nProt != null) infRet.SetAttribute("Id", "ID" + nProt);
            Filho(infRet, "tpAmb", Valor(inf, "tpAmb"));
            Filho(infRet, "verAplic", VerAplic);
            Filho(infRet, "cStat", cStat.ToString());
            Filho(infRet, "xMotivo", motivo);
            Filho(infRet, "cUF", Valor(inf, "cUF"));
            foreach (string campo in new string[] { "ano", "CNPJ", "mod", "serie", "nNFIni", "nNFFin" }) Filho(infRet, campo, Valor(inf, campo));
            Filho(infRet, "dhRecbto", Agora());
            if (nProt != null)
            {
                Filho(infRet, "nProt", nProt);
                Gravar(ret, Path.Combine(Pasta("inut"), cnpj + "_" + mod + "_" + serie + "_" + inicio + "_" + fim + ".xml"));
            }
            return ret;
        }
    }

    // ---------------------------------------------------------------- CT-e authorisation (synchronous, layout 4.00)

    public static XmlElement AutorizarCTe(XmlNode pedido)
    {
        lock (trava)
        {
            XmlElement cte = Achar(pedido, "CTe");
            XmlElement inf = Achar(cte, "infCte");
            XmlElement ide = Achar(inf, "ide");
            string chave = inf == null ? "" : inf.GetAttribute("Id").Replace("CTe", "");
            string cnpj = Valor(Achar(inf, "emit"), "CNPJ");
            int cStat = ConferirChave(chave, Valor(ide, "cUF"), Valor(ide, "dhEmi"), cnpj, Valor(ide, "mod"), Valor(ide, "serie"), Valor(ide, "nCT"), Valor(ide, "tpEmis"), Valor(ide, "cCT"), Valor(ide, "cDV"));
            if (cStat == 0 && cte != null) cStat = Assinatura(cte);
            string motivo = Motivo(cStat).Replace("NF-e", "CT-e");
            string arquivo = Path.Combine(Pasta("cte"), chave + ".xml");
            if (cStat == 0 && File.Exists(arquivo)) { cStat = 204; motivo = "Rejeição: Duplicidade de CT-e"; }
            string nProt = null;
            if (cStat == 0)
            {
                cStat = 100;
                motivo = "Autorizado o uso do CT-e";
                nProt = NovoProtocolo(Valor(ide, "cUF"));
            }
            XmlElement ret = Raiz("retCTe", CTe, "4.00");
            Filho(ret, "tpAmb", Valor(ide, "tpAmb"));
            Filho(ret, "cUF", Valor(ide, "cUF"));
            Filho(ret, "verAplic", VerAplic);
            Filho(ret, "cStat", cStat.ToString());
            Filho(ret, "xMotivo", motivo);
            XmlElement prot = Filho(ret, "protCTe", null);
            prot.SetAttribute("versao", "4.00");
            XmlElement infProt = Filho(prot, "infProt", null);
            Filho(infProt, "tpAmb", Valor(ide, "tpAmb"));
            Filho(infProt, "verAplic", VerAplic);
            Filho(infProt, "chCTe", chave);
            Filho(infProt, "dhRecbto", Agora());
            if (nProt != null) Filho(infProt, "nProt", nProt);
            Filho(infProt, "digVal", Valor(cte, "DigestValue"));
            Filho(infProt, "cStat", cStat.ToString());
            Filho(infProt, "xMotivo", motivo);
            if (nProt != null)
            {
                XmlElement proc = Raiz("cteProc", CTe, "4.00");
                Importar(proc, cte);
                Importar(proc, prot);
                Gravar(proc, arquivo);
                List<string> partes = new List<string>();
                foreach (string papel in new string[] { "toma", "toma4", "rem", "exped", "receb", "dest" })
                    foreach (XmlNode n in inf.GetElementsByTagName(papel, CTe))
                        if (Valor(n, "CNPJ") != "" && Valor(n, "CNPJ") != cnpj && !partes.Contains(Valor(n, "CNPJ"))) partes.Add(Valor(n, "CNPJ"));
                foreach (string c in partes) Disponibilizar(c, "procCTe", chave, proc);
            }
            return ret;
        }
    }

    // ---------------------------------------------------------------- DF-e distribution by NSU

    /// <summary>Files a document for a CNPJ under the next NSU: dfe/NSU_CNPJ_kind_key.xml.</summary>
    static void Disponibilizar(string cnpj, string tipo, string chave, XmlElement documento)
    {
        string nsu = Proximo("nsu").ToString("000000000000000");
        Gravar(documento, Path.Combine(Pasta("dfe"), nsu + "_" + cnpj + "_" + tipo + "_" + chave + ".xml"));
    }

    public static XmlElement Distribuir(XmlNode pedido, bool cte)
    {
        lock (trava)
        {
            XmlElement dist = Achar(pedido, "distDFeInt");
            string cnpj = Valor(dist, "CNPJ") != "" ? Valor(dist, "CNPJ") : Valor(dist, "CPF");
            List<string> documentos = new List<string>();
            if (cnpj != "")
                foreach (string a in Directory.GetFiles(Pasta("dfe"), "*_" + cnpj + "_*.xml"))
                    if ((Path.GetFileName(a).Split('_')[2] == "procCTe") == cte) documentos.Add(a);
            documentos.Sort();
            long maior = documentos.Count > 0 ? long.Parse(Path.GetFileName(documentos[documentos.Count - 1]).Split('_')[0]) : 0;
            List<string> lote = new List<string>();
            long ultimo = 0;
            int cStat = 0;
            string motivo = null;
            XmlElement consNSU = Achar(dist, "consNSU"), consChave = Achar(dist, "consChNFe");
            // Queries are never throttled here. No 656 (improper use) is returned however often
            // the same CNPJ asks, unlike the national environment, which refuses a CNPJ that asks
            // again too soon after a 137.
            if (Achar(dist, "distNSU") != null)
            {
                long.TryParse(Valor(dist, "ultNSU"), out ultimo);
                if (ultimo > maior) { cStat = 589; motivo = "Rejeição: Número do NSU informado superior ao maior NSU do Ambiente Nacional"; }
                foreach (string a in documentos)
                    if (lote.Count < 50 && long.Parse(Path.GetFileName(a).Split('_')[0]) > ultimo) lote.Add(a);
            }
            else if (consNSU != null)
            {
                long nsu;
                long.TryParse(Valor(consNSU, "NSU"), out nsu);
                foreach (string a in documentos)
                    if (long.Parse(Path.GetFileName(a).Split('_')[0]) == nsu) lote.Add(a);
            }
            else if (consChave != null && !cte)
            {
                string chave = Valor(consChave, "chNFe");
                bool resumo = false;
                foreach (string a in documentos)
                {
                    string[] p = Path.GetFileNameWithoutExtension(a).Split('_');
                    if (p[3] == chave && p[2] == "procNFe") lote.Add(a);
                    if (p[3] == chave && p[2] == "resNFe") resumo = true;
                }
                if (lote.Count > 1) lote.RemoveRange(0, lote.Count - 1);
                if (lote.Count == 0 && resumo) { cStat = 640; motivo = "Rejeição: CNPJ/CPF do interessado não possui permissão para consultar esta NF-e: sem manifestação do destinatário"; }
            }
            else { cStat = 215; motivo = "Rejeição: Falha no schema XML"; }
            if (cStat == 0)
            {
                cStat = lote.Count > 0 ? 138 : 137;
                motivo = lote.Count > 0 ? "Documento(s) localizado(s)" : "Nenhum documento localizado";
            }
            XmlElement ret = Raiz("retDistDFeInt", cte ? CTe : NFe, cte ? "1.00" : "1.01");
            Filho(ret, "tpAmb", Valor(dist, "tpAmb"));
            Filho(ret, "verAplic", VerAplic);
            Filho(ret, "cStat", cStat.ToString());
            Filho(ret, "xMotivo", motivo);
            Filho(ret, "dhResp", Agora());
            Filho(ret, "ultNSU", (lote.Count > 0 ? long.Parse(Path.GetFileName(lote[lote.Count - 1]).Split('_')[0]) : Math.Min(ultimo, maior)).ToString("000000000000000"));
            Filho(ret, "maxNSU", maior.ToString("000000000000000"));
            if (lote.Count > 0)
            {
                XmlElement docs = Filho(ret, "loteDistDFeInt", null);
                foreach (string a in lote)
                {
                    string[] p = Path.GetFileNameWithoutExtension(a).Split('_');
                    MemoryStream m = new MemoryStream();
                    using (GZipStream z = new GZipStream(m, CompressionMode.Compress))
                    {
                        byte[] b = Encoding.UTF8.GetBytes(Ler(a).DocumentElement.OuterXml);
                        z.Write(b, 0, b.Length);
                    }
                    XmlElement doc = Filho(docs, "docZip", Convert.ToBase64String(m.ToArray()));
                    doc.SetAttribute("NSU", p[0]);
                    doc.SetAttribute("schema", p[2] == "resNFe" ? "resNFe_v1.01.xsd" : p[2] + "_v4.00.xsd");
                }
            }
            return ret;
        }
    }
}
