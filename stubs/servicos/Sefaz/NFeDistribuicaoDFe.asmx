<%@ WebService Language="C#" Class="NFeDistribuicaoDFe" %>
// Stands in for the national environment's NFeDistribuicaoDFe service (SOAP 1.2 or 1.1, document/literal):
// nfeDistDFeInteresse(nfeDadosMsg: distDFeInt) answers the retDistDFeInt worked out by App_Code/Sefaz.cs: the
// documents filed for the CNPJ after ultNSU (distNSU), at one NSU (consNSU) or of one key (consChNFe), each a
// docZip (gzip, base64) with its NSU and schema.
using System.Web.Services;
using System.Xml;

[WebService(Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/NFeDistribuicaoDFe")]
[WebServiceBinding(Name = "NFeDistribuicaoDFeSoap", Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/NFeDistribuicaoDFe")]
public class NFeDistribuicaoDFe : WebService
{
    [WebMethod]
    public XmlNode nfeDistDFeInteresse(XmlNode nfeDadosMsg) { return Sefaz.Distribuir(nfeDadosMsg, false); }
}
