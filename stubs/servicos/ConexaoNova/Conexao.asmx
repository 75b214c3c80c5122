<%@ WebService Language="C#" Class="Conexao" %>
// Stands in for the vendor relay ConexaoNova (document/literal, http://www.lormero.example/), as called by
// lormero.Negocio.ConexaoNova.Conexao: it carries the 4.00 layout's requests to SEFAZ and answers what SEFAZ
// answered. Here it hands each request to the tax authorities' stand-in (App_Code/Sefaz.cs): the ...Param methods
// answer its reply as text (no XML declaration), the others as XML, inside a SOAP 1.2 envelope where the real
// services answer one. The token and the SEFAZ address it is given are not checked.
// Methods: StatusServicoParam, AutorizacaoParam, AutorizacaoParamPR, RetornoAutorizacaoParam, ConsultaNFParam,
// RecepcaoEventoParam, InutilizacaoParam, RecepcaoEventoDestinatario (a whole envEvento SOAP envelope),
// StatusServicoParamCTe and CTE (layout 4.00 of CT-e).
using System.Web.Services;
using System.Xml;

[WebService(Namespace = "http://www.lormero.example/")]
[WebServiceBinding(Name = "ConexaoSoap", Namespace = "http://www.lormero.example/")]
public class Conexao : WebService
{
    [WebMethod]
    public string StatusServicoParam(string Token, string strURL, XmlNode XML) { return Sefaz.StatusServico(XML).OuterXml; }

    [WebMethod]
    public string AutorizacaoParam(string Token, string strURL, XmlNode XML) { return Sefaz.Autorizar(XML).OuterXml; }

    [WebMethod]
    public string AutorizacaoParamPR(string Token, int Ambiente, XmlNode objNode) { return Sefaz.Autorizar(objNode).OuterXml; }

    [WebMethod]
    public string RetornoAutorizacaoParam(string Token, string strURL, XmlNode XML) { return Sefaz.RetornoAutorizacao(XML).OuterXml; }

    [WebMethod]
    public string ConsultaNFParam(string Token, string strURL, XmlNode XML) { return Sefaz.Consultar(XML).OuterXml; }

    [WebMethod]
    public string RecepcaoEventoParam(string Token, string strURL, XmlNode XML) { return Sefaz.RegistrarEventos(XML).OuterXml; }

    [WebMethod]
    public string InutilizacaoParam(string Token, string strURL, XmlNode XML) { return Sefaz.Inutilizar(XML).OuterXml; }

    [WebMethod]
    public XmlNode RecepcaoEventoDestinatario(XmlNode soapEnv)
    {
        return Envelope("http://www.portalfiscal.inf.br/nfe/wsdl/NFeRecepcaoEvento4", "nfeRecepcaoEventoNFResult", Sefaz.RegistrarEventos(soapEnv));
    }

    [WebMethod]
    public XmlNode StatusServicoParamCTe(string Token, string soapEnv, string CaminhoCliente, string senha, string urlWS)
    {
        XmlDocument pedido = new XmlDocument();
        pedido.LoadXml(soapEnv);
        return Envelope("http://www.portalfiscal.inf.br/cte/wsdl/CTeStatusServicoV4", "cteStatusServicoCTResult", Sefaz.StatusServico(pedido));
    }

    [WebMethod]
    public XmlNode CTE(string Token, XmlNode soapEnv, string urlWS)
    {
        return Envelope("http://www.portalfiscal.inf.br/cte/wsdl/CTeRecepcaoSincV4", "cteRecepcaoResult", Sefaz.AutorizarCTe(soapEnv));
    }

    static XmlNode Envelope(string ns, string resultado, XmlElement resposta)
    {
        XmlDocument d = new XmlDocument();
        XmlElement env = (XmlElement)d.AppendChild(d.CreateElement("soap", "Envelope", "http://www.w3.org/2003/05/soap-envelope"));
        XmlElement corpo = (XmlElement)env.AppendChild(d.CreateElement("soap", "Body", "http://www.w3.org/2003/05/soap-envelope"));
        corpo.AppendChild(d.CreateElement(resultado, ns)).AppendChild(d.ImportNode(resposta, true));
        return env;
    }
}
