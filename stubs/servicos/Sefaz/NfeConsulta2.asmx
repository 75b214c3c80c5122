<%@ WebService Language="C#" Class="NfeConsulta2" %>
// Stands in for SEFAZ's NfeConsulta2 service (SOAP 1.2, document/literal bare), as called by
// lormero.Negocio.nfeConsulta2.NfeConsulta2: nfeConsultaNF2 answers the retConsSitNFe of the key sent
// (authorised, cancelled or unknown to the authority), worked out by App_Code/Sefaz.cs. The nfeCabecMsg header
// is not read.
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

[WebService(Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2")]
[WebServiceBinding(Name = "NfeConsulta2Soap12", Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2")]
public class NfeConsulta2 : WebService
{
    [WebMethod]
    [SoapDocumentMethod("http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2/nfeConsultaNF2", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("nfeConsultaNF2Result", Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2")]
    public XmlNode nfeConsultaNF2([XmlElement(Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2")] XmlNode nfeDadosMsg)
    {
        return Sefaz.Consultar(nfeDadosMsg);
    }
}
