<%@ WebService Language="C#" Class="SCERecepcaoRFB" %>
// Stands in for the national environment's reception of the prior declaration of issue in contingency (DPEC,
// SCERecepcaoRFB, SOAP 1.2, document/literal bare), as called by lormero.Negocio.envioDPEC.SCERecepcaoRFB:
// sceRecepcaoDPEC answers the retDPEC of the envDPEC sent (registered with its number, or refused), worked out by
// App_Code/Sefaz.cs. The sceCabecMsg header is not read.
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

[WebService(Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/SCERecepcaoRFB")]
[WebServiceBinding(Name = "SCERecepcaoRFBSoap12", Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/SCERecepcaoRFB")]
public class SCERecepcaoRFB : WebService
{
    [WebMethod]
    [SoapDocumentMethod("http://www.portalfiscal.inf.br/nfe/wsdl/SCERecepcaoRFB/sceRecepcaoDPEC", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
    [return: XmlElement("sceRecepcaoDPECResult", Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/SCERecepcaoRFB")]
    public XmlNode sceRecepcaoDPEC([XmlElement(Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/SCERecepcaoRFB")] XmlNode nfeDadosMsg)
    {
        return Sefaz.RegistrarDPEC(nfeDadosMsg);
    }
}
