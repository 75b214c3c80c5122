<%@ WebService Language="C#" Class="Service" %>
// Stands in for VTEX's WCF web service (BasicHttpBinding_IService, http://tempuri.org/, document/literal),
// as called by lormero.Negocio.ws_Vtex.Service.
// StockKeepingUnitGetByEan: the SKU whose EAN was sent (id from the EAN's last digits), or nil when no EAN is sent.
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(Name = "BasicHttpBinding_IService", Namespace = "http://tempuri.org/")]
public class Service : WebService
{
    [WebMethod]
    [SoapDocumentMethod("http://tempuri.org/IService/StockKeepingUnitGetByEan", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    [return: XmlElement(IsNullable = true)]
    public StockKeepingUnitDTO StockKeepingUnitGetByEan([XmlElement(IsNullable = true)] string EAN13)
    {
        if (string.IsNullOrEmpty(EAN13))
            return null;
        StockKeepingUnitDTO sku = new StockKeepingUnitDTO();
        sku.Id = int.Parse(EAN13.Length > 6 ? EAN13.Substring(EAN13.Length - 6) : EAN13);
        sku.RefId = EAN13;
        sku.Name = "SKU " + EAN13;
        sku.IsActive = true;
        return sku;
    }
}

[XmlType(Namespace = "http://schemas.datacontract.org/2004/07/Vtex.Commerce.WebApps.AdminWcfService.Contracts")]
public class StockKeepingUnitDTO
{
    [XmlElement(IsNullable = true)] public int? Id;
    [XmlElement(IsNullable = true)] public int? ProductId;
    [XmlElement(IsNullable = true)] public string Name;
    [XmlElement(IsNullable = true)] public string RefId;
    [XmlElement(IsNullable = true)] public decimal? Price;
    [XmlElement(IsNullable = true)] public bool? IsActive;
}
