<%@ WebService Language="C#" Class="ConexaoJet" %>
// Stands in for the vendor relay ConexaoJet (document/literal, http://www.lormero.net/), as called by
// lormero.Negocio.ConexaoJet.ConexaoJet: it carries JetAPI.PedidoService's calls to the Jet order API (the URL it is
// given, with the Bearer token) and answers Jet's JSON. Here each store is a JSON document (App_Code/Lojas.cs, one an
// integration key, seeded from loja.json: the order queue with its orders). BuscaPedido answers GET .../adm_order/GetQueue
// with the store's queue; AlterarStatusPedido takes POST .../adm_orderstatus/SetOrderStatus with an order status and
// answers whether the store changed that order (status name and history). Without "Bearer <token>" both are refused.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;

[WebService(Namespace = "http://www.lormero.net/")]
[WebServiceBinding(Name = "ConexaoJetSoap", Namespace = "http://www.lormero.net/")]
public class ConexaoJet : WebService
{
    static bool Autorizado(string token)
    {
        return token != null && token.StartsWith("Bearer ") && token.Length > 7 && token.Substring(7) != "null";
    }

    /// <summary>The store's integration key is the query's integrationKey (Base64, as Credenciais writes it).</summary>
    static string Chave(Uri uri)
    {
        return HttpUtility.ParseQueryString(uri.Query)["integrationKey"] ?? string.Empty;
    }

    [WebMethod]
    public string BuscaPedido(string url, string method, object body, string token)
    {
        Uri uri = new Uri(url);
        if (!Autorizado(token)) return "{\"message\":\"Unauthorized\"}";
        if (method != "GET" || !uri.AbsolutePath.EndsWith("/adm_order/GetQueue")) return "{\"message\":\"Not Found\"}";
        return Lojas.Usar("ConexaoJet", Chave(uri), loja => Lojas.Json().Serialize(Lojas.Lista(loja, "fila")));
    }

    [WebMethod]
    public bool AlterarStatusPedido(string url, string method, string body, string token)
    {
        Uri uri = new Uri(url);
        if (!Autorizado(token) || method != "POST" || !uri.AbsolutePath.EndsWith("/adm_orderstatus/SetOrderStatus")) return false;
        Dictionary<string, object> status = Lojas.Json().Deserialize<Dictionary<string, object>>(body);
        return Lojas.Usar("ConexaoJet", Chave(uri), loja =>
        {
            foreach (Dictionary<string, object> item in Lojas.Lista(loja, "fila"))
            {
                Dictionary<string, object> pedido = (Dictionary<string, object>)item["entity"];
                if (Convert.ToString(pedido["idOrder"]) != Convert.ToString(status["idOrder"])) continue;
                pedido["nameStatus"] = status.ContainsKey("statusName") ? status["statusName"] : status["statusCode"];
                Dictionary<string, object> historico = new Dictionary<string, object>();
                historico["statusCode"] = status["statusCode"];
                historico["statusName"] = pedido["nameStatus"];
                historico["message"] = status.ContainsKey("message") ? status["message"] : null;
                historico["dateRegisterStatus"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                historico["sendEmail"] = HttpUtility.ParseQueryString(uri.Query)["sendEmail"] == "True";
                Lojas.Lista(pedido, "historyListOrderStatus").Add(historico);
                return true;
            }
            return false;
        });
    }
}
