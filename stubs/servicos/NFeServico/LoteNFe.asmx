<%@ WebService Language="C#" Class="LoteNFe" %>
// Stands in for São Paulo's NFS-e web service LoteNFe (document/literal, http://www.prefeitura.sp.gov.br/nfe), as
// called by lormero.Negocio.NFeServico.LoteNFe. The records are kept beside the tax authorities' ones
// (App_Code/Sefaz.cs, folder nfse):
// - EnvioRPS(VersaoSchema, MensagemXML: PedidoEnvioRPS) issues the NFS-e of the RPS sent (next number of the
//   provider's registration, a verification code taken from the RPS and its signature) and answers
//   RetornoEnvioRPS with ChaveNFeRPS; it refuses (Sucesso false, Erro: Codigo, Descricao) a request whose XML
//   signature is missing or doesn't match (1057), an RPS without its signature text (1206) or an RPS already
//   turned into an NFS-e (1205);
// - CancelamentoNFe(VersaoSchema, MensagemXML: PedidoCancelamentoNFe) cancels the NFS-e named by each ChaveNFe,
//   refusing a request not signed (1057) and an NFS-e it didn't issue or has cancelled already (1305).
// The error codes are the stand-in's own.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;

[WebService(Namespace = "http://www.prefeitura.sp.gov.br/nfe")]
[WebServiceBinding(Name = "LoteNFeSoap", Namespace = "http://www.prefeitura.sp.gov.br/nfe")]
public class LoteNFe : WebService
{
    const string Ns = "http://www.prefeitura.sp.gov.br/nfe";

    [WebMethod]
    [SoapDocumentMethod(Ns + "/ws/envioRPS", RequestElementName = "EnvioRPSRequest", ResponseElementName = "EnvioRPSResponse")]
    [return: System.Xml.Serialization.XmlElement("RetornoXML")]
    public string EnvioRPS(int VersaoSchema, string MensagemXML)
    {
        lock (typeof(LoteNFe))
        {
            XmlDocument pedido = Carregar(MensagemXML);
            XmlDocument ret = Retorno("RetornoEnvioRPS");
            if (Sefaz.Assinatura(pedido.DocumentElement) != 0) return Erro(ret, "1057", "Assinatura do pedido difere do calculado");
            foreach (XmlNode rps in pedido.GetElementsByTagName("RPS"))
            {
                string inscricao = Texto(rps, "InscricaoPrestador"), serie = Texto(rps, "SerieRPS"), numero = Texto(rps, "NumeroRPS");
                if (Texto(rps, "Assinatura") == "") return Erro(ret, "1206", "Assinatura do RPS " + numero + " não informada");
                string chaveRps = Path.Combine(Sefaz.Pasta("nfse"), "rps_" + inscricao + "_" + serie.Trim() + "_" + numero + ".txt");
                if (File.Exists(chaveRps)) return Erro(ret, "1205", "RPS " + numero + " já convertido na NFS-e " + File.ReadAllText(chaveRps));
                string nfse = Sefaz.Proximo("nfse_" + inscricao).ToString();
                string codigo = BitConverter.ToString(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(rps.OuterXml))).Replace("-", "").Substring(0, 8);
                File.WriteAllText(chaveRps, nfse);
                File.WriteAllText(Path.Combine(Sefaz.Pasta("nfse"), inscricao + "_" + nfse + ".xml"), rps.OuterXml);
                Sucesso(ret, true);
                XmlElement chave = No(ret.DocumentElement, "ChaveNFeRPS", null);
                XmlElement chaveNFe = No(chave, "ChaveNFe", null);
                No(chaveNFe, "InscricaoPrestador", inscricao);
                No(chaveNFe, "NumeroNFe", nfse);
                No(chaveNFe, "CodigoVerificacao", codigo);
                XmlElement chaveRPS = No(chave, "ChaveRPS", null);
                No(chaveRPS, "InscricaoPrestador", inscricao);
                No(chaveRPS, "SerieRPS", serie);
                No(chaveRPS, "NumeroRPS", numero);
            }
            if (ret.DocumentElement.ChildNodes.Count == 0) return Erro(ret, "1206", "Nenhum RPS no pedido");
            return ret.OuterXml;
        }
    }

    [WebMethod]
    [SoapDocumentMethod(Ns + "/ws/cancelamentoNFe", RequestElementName = "CancelamentoNFeRequest", ResponseElementName = "CancelamentoNFeResponse")]
    [return: System.Xml.Serialization.XmlElement("RetornoXML")]
    public string CancelamentoNFe(int VersaoSchema, string MensagemXML)
    {
        lock (typeof(LoteNFe))
        {
            XmlDocument pedido = Carregar(MensagemXML);
            XmlDocument ret = Retorno("RetornoCancelamentoNFe");
            if (Sefaz.Assinatura(pedido.DocumentElement) != 0) return Erro(ret, "1057", "Assinatura do pedido difere do calculado");
            foreach (XmlNode chave in pedido.GetElementsByTagName("ChaveNFe"))
            {
                string arquivo = Path.Combine(Sefaz.Pasta("nfse"), Texto(chave, "InscricaoPrestador") + "_" + Texto(chave, "NumeroNFe") + ".xml");
                if (!File.Exists(arquivo)) return Erro(ret, "1305", "NFS-e " + Texto(chave, "NumeroNFe") + " inexistente ou já cancelada");
                File.Move(arquivo, arquivo + ".cancelada");
            }
            Sucesso(ret, true);
            return ret.OuterXml;
        }
    }

    static XmlDocument Carregar(string xml) { XmlDocument d = new XmlDocument(); d.PreserveWhitespace = true; d.LoadXml(xml); return d; }

    static string Texto(XmlNode n, string nome)
    {
        XmlNodeList l = ((XmlElement)n).GetElementsByTagName(nome);
        return l.Count == 0 ? "" : l[0].InnerText;
    }

    static XmlDocument Retorno(string raiz)
    {
        XmlDocument d = new XmlDocument();
        d.AppendChild(d.CreateElement(raiz, Ns));
        return d;
    }

    static XmlElement No(XmlElement pai, string nome, string texto)
    {
        XmlElement e = pai.OwnerDocument.CreateElement(nome, pai == pai.OwnerDocument.DocumentElement ? "" : pai.NamespaceURI);
        if (texto != null) e.InnerText = texto;
        return (XmlElement)pai.AppendChild(e);
    }

    static void Sucesso(XmlDocument ret, bool ok)
    {
        if (ret.GetElementsByTagName("Cabecalho").Count > 0) return;
        XmlElement cab = ret.CreateElement("Cabecalho", "");
        cab.SetAttribute("Versao", "1");
        No(cab, "Sucesso", ok ? "true" : "false");
        ret.DocumentElement.PrependChild(cab);
    }

    static string Erro(XmlDocument ret, string codigo, string descricao)
    {
        ret.DocumentElement.RemoveAll();
        Sucesso(ret, false);
        XmlElement erro = No(ret.DocumentElement, "Erro", null);
        No(erro, "Codigo", codigo);
        No(erro, "Descricao", descricao);
        return ret.OuterXml;
    }
}
