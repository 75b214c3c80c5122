<%@ WebService Language="C#" Class="MagentoService" %>
// Stands in for a Magento 1 store's SOAP API v2 (urn:Magento, RPC/encoded), as called by
// lormero.Negocio.ws_Magento.MagentoService (SOAPAction urn:Joeblack_Integracao_Model_Api_Server_V2_HandlerAction)
// and lormero.Negocio.ws_Magento_NorraBex.MagentoService (SOAPAction urn:Action).
// catalogProductList: one product per filter sent (key/value pairs), built from that filter.
using System.Collections.Generic;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

[WebServiceBinding(Name = "Binding", Namespace = "urn:Magento")]
public class MagentoService : WebService
{
    [WebMethod(MessageName = "catalogProductList")]
    [SoapRpcMethod("urn:Action", RequestNamespace = "urn:Magento", ResponseNamespace = "urn:Magento")]
    [return: SoapElement("storeView")]
    public catalogProductEntity[] catalogProductList(string sessionId, filters filters, string storeView)
    {
        return Lista(sessionId, filters, storeView);
    }

    [WebMethod(MessageName = "catalogProductListJoeblack")]
    [SoapRpcMethod("urn:Joeblack_Integracao_Model_Api_Server_V2_HandlerAction", RequestNamespace = "urn:Magento", ResponseNamespace = "urn:Magento",
        RequestElementName = "catalogProductList", ResponseElementName = "catalogProductListResponse")]
    [return: SoapElement("storeView")]
    public catalogProductEntity[] catalogProductListJoeblack(string sessionId, filters filters, string storeView)
    {
        return Lista(sessionId, filters, storeView);
    }

    static catalogProductEntity[] Lista(string sessionId, filters filters, string storeView)
    {
        if (string.IsNullOrEmpty(sessionId))
            throw new SoapException("Session expired. Try to relogin.", SoapException.ClientFaultCode);
        List<catalogProductEntity> lista = new List<catalogProductEntity>();
        if (filters != null && filters.filter != null)
            foreach (associativeEntity f in filters.filter)
            {
                catalogProductEntity p = new catalogProductEntity();
                p.product_id = (lista.Count + 1).ToString();
                p.sku = f.value;
                p.name = f.key + " " + f.value + " (" + storeView + ")";
                p.type = "simple";
                lista.Add(p);
            }
        return lista.ToArray();
    }
}

[SoapType(Namespace = "urn:Magento")]
public class associativeEntity { public string key; public string value; }

[SoapType(Namespace = "urn:Magento")]
public class complexFilter { public string key; public associativeEntity value; }

[SoapType(Namespace = "urn:Magento")]
public class filters { public associativeEntity[] filter; public complexFilter[] complex_filter; }

[SoapType(Namespace = "urn:Magento")]
public class catalogProductEntity { public string product_id; public string sku; public string name; public string set; public string type; }
