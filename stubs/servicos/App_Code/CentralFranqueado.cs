// Stands in for the franchise portal's order API (Central do Franqueado), as called by
// lormero.Negocio.CentralFranqueado.Token.RequestPedidos: the integration row's ds_url_webservice points at
// http://127.0.0.1:8090/CentralFranqueado/<portal>/pedidos and its ds_chave_webservice is the portal's x-api-key. The
// portal is a JSON document (Lojas.cs, seeded from CentralFranqueado/loja.json: its key and the franchisees' orders to
// their suppliers); a GET lists the orders created on or after ?periodo=yyyy-MM-dd (all without it), a wrong key is
// refused with 403.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Web;

public class CentralFranqueadoApi : IHttpHandler
{
    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext contexto)
    {
        string[] partes = contexto.Request.Path.Trim('/').Split('/');
        string conta = partes.Length > 1 ? partes[1] : string.Empty;
        // The stand-in host hands custom headers only one by one, through its worker request.
        HttpWorkerRequest trabalho = (HttpWorkerRequest)((IServiceProvider)contexto).GetService(typeof(HttpWorkerRequest));
        string chave = trabalho.GetUnknownRequestHeader("x-api-key"), periodo = contexto.Request.QueryString["periodo"];
        int codigo = 200;
        string resposta = Lojas.Usar("CentralFranqueado", conta, portal =>
        {
            if (chave != Convert.ToString(portal["chave"]))
            {
                codigo = 403;
                return "{\"message\":\"Forbidden\"}";
            }
            if (partes.Length < 3 || partes[2] != "pedidos")
            {
                codigo = 404;
                return "{\"message\":\"Not Found\"}";
            }
            DateTime desde = periodo == null ? DateTime.MinValue : DateTime.ParseExact(periodo, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            ArrayList pedidos = new ArrayList();
            foreach (Dictionary<string, object> p in Lojas.Lista(portal, "pedidos"))
                if (DateTime.Parse(Convert.ToString(p["dataCriacao"]).TrimEnd('Z'), CultureInfo.InvariantCulture) >= desde)
                    pedidos.Add(p);
            return Lojas.Json().Serialize(pedidos);
        });
        contexto.Response.StatusCode = codigo;
        contexto.Response.ContentType = "application/json";
        contexto.Response.Write(resposta);
    }
}
