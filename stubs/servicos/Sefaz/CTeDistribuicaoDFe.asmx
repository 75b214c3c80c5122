<%@ WebService Language="C#" Class="CTeDistribuicaoDFe" %>
// Stands in for the national environment's CTeDistribuicaoDFe service (SOAP 1.2 or 1.1, document/literal):
// cteDistDFeInteresse(cteDadosMsg: distDFeInt) answers the retDistDFeInt worked out by App_Code/Sefaz.cs: the
// CT-e filed for the CNPJ (a party of them) after ultNSU (distNSU) or at one NSU (consNSU), each a docZip (gzip,
// base64) with its NSU and schema.
using System.Web.Services;
using System.Xml;

[WebService(Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeDistribuicaoDFe")]
[WebServiceBinding(Name = "CTeDistribuicaoDFeSoap", Namespace = "http://www.portalfiscal.inf.br/cte/wsdl/CTeDistribuicaoDFe")]
public class CTeDistribuicaoDFe : WebService
{
    [WebMethod]
    public XmlNode cteDistDFeInteresse(XmlNode cteDadosMsg) { return Sefaz.Distribuir(cteDadosMsg, true); }
}
