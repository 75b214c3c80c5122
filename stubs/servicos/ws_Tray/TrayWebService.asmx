<%@ WebService Language="C#" Class="TrayWebService" %>
// Stands in for Tray's legacy SOAP web service v2 (ws_servidor.php, RPC/encoded), as called by
// lormero.Negocio.ws_Tray.TrayWebServicewsdl.
// fWSConsultaStatusPedido: checks that a store id, login and password were sent and answers the
// order it was asked about, with a status built from that order number.
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

[WebServiceBinding(Name = "TrayWebServicewsdlBinding", Namespace = "http://www.loja.example/webservice/v2/ws_servidor.php")]
public class TrayWebService : WebService
{
    [WebMethod]
    [SoapRpcMethod("urn:fWSConsultaStatusPedidowsdl#fWSConsultaStatusPedido", RequestNamespace = "urn:fWSConsultaStatusPedidowsdl", ResponseNamespace = "urn:fWSConsultaStatusPedidowsdl")]
    [return: SoapElement("status")]
    public string fWSConsultaStatusPedido([SoapElement(DataType = "integer")] string pid_loja, string plogin, string psenha, [SoapElement(DataType = "integer")] ref string id_pedido, out string status_pedido)
    {
        if (string.IsNullOrEmpty(pid_loja) || string.IsNullOrEmpty(plogin) || string.IsNullOrEmpty(psenha))
        {
            status_pedido = null;
            return "Erro: loja, login ou senha nao informados";
        }
        status_pedido = "Pedido " + id_pedido + " da loja " + pid_loja;
        return "OK";
    }
}
