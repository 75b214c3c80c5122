// Stands in for Tray's REST API (a store's web_api), as called by lormero.Negocio.TrayAPI: the integration row's
// ds_url_webservice points at http://127.0.0.1:8090/Tray/<store>/web_api. Each store is a JSON document (Lojas.cs,
// seeded from Tray/loja.json: the app's keys, order statuses, categories, properties, products with their stock and
// variants, paid orders). /auth/ gives an access token for the app's consumer key, secret and the store's code; every
// other call needs a token it gave. Orders are listed by status, payment and date (paged), read complete, changed by a
// PUT (status by name or status_id, pickup code and date) and get invoices; products and variants are made by a POST,
// found by reference or id and changed (their stock too) by a PUT; categories come as a tree, whole or under one category.
// web.config maps Tray/* here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web;

public class TrayApi : IHttpHandler
{
    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext contexto)
    {
        // /Tray/<store>/web_api/<resource...>
        string[] partes = contexto.Request.Path.Trim('/').Split('/');
        string conta = partes.Length > 1 ? partes[1] : string.Empty;
        List<string> recurso = new List<string>();
        for (int i = 3; i < partes.Length; i++)
            if (partes[i].Length > 0) recurso.Add(partes[i]);
        string corpo = new StreamReader(contexto.Request.InputStream).ReadToEnd();
        HttpRequest pedido = contexto.Request;
        int codigo = 200;
        string resposta = Lojas.Usar("Tray", conta, loja => Atender(loja, pedido.HttpMethod, recurso, pedido, corpo, out codigo));
        contexto.Response.StatusCode = codigo;
        contexto.Response.SuppressFormsAuthenticationRedirect = true;
        contexto.Response.ContentType = "application/json";
        contexto.Response.Write(resposta);
    }

    static Dictionary<string, object> Objeto(params object[] pares)
    {
        Dictionary<string, object> d = new Dictionary<string, object>();
        for (int i = 0; i < pares.Length; i += 2)
            d[(string)pares[i]] = pares[i + 1];
        return d;
    }

    static string Erro(out int codigo, int valor, string mensagem)
    {
        codigo = valor;
        return Lojas.Json().Serialize(Objeto("message", mensagem, "code", valor, "causes", new[] { mensagem }));
    }

    static string Atender(Dictionary<string, object> loja, string metodo, List<string> recurso, HttpRequest pedido, string corpo, out int codigo)
    {
        codigo = 200;
        string r0 = recurso.Count > 0 ? recurso[0] : string.Empty;
        if (r0 == "auth")
        {
            Dictionary<string, object> app = (Dictionary<string, object>)loja["aplicativo"], form = Dados(pedido, corpo);
            foreach (string campo in new[] { "consumer_key", "consumer_secret", "code" })
                if (!form.ContainsKey(campo) || Convert.ToString(form[campo]) != Convert.ToString(app[campo]))
                    return Erro(out codigo, 401, "Invalid credentials");
            string token = Lojas.Hash(form["consumer_key"] + "" + form["code"] + DateTime.Now.Ticks);
            Lojas.Lista(loja, "tokens").Add(token);
            return Lojas.Json().Serialize(Objeto("code", 200, "message", "ok", "access_token", token, "refresh_token", Lojas.Hash(token),
                "date_expiration_access_token", DateTime.Now.AddHours(3).ToString("yyyy-MM-dd HH:mm:ss"), "date_activated", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                "store_id", app["store_id"]));
        }
        // Tokens are kept here for good, so they never expire, and no refresh call exists in this
        // stub. This differs from Tray, whose access tokens lapse at the
        // date_expiration_access_token it returns and must be renewed with the refresh token.
        if (!Lojas.Lista(loja, "tokens").Contains(pedido.QueryString["access_token"] ?? string.Empty))
            return Erro(out codigo, 401, "Invalid access token");

        if (r0 == "orders" && recurso.Count > 1 && recurso[1] == "statuses")
        {
            ArrayList lista = new ArrayList();
            foreach (Dictionary<string, object> s in Lojas.Lista(loja, "situacoes"))
                lista.Add(Objeto("OrderStatus", s));
            return Lojas.Json().Serialize(Objeto("paging", Paginas(lista.Count, 1, lista.Count), "OrderStatuses", lista));
        }
        if (r0 == "orders")
            return Pedidos(loja, metodo, recurso, pedido, corpo, out codigo);
        if (r0 == "products")
            return Produtos(loja, metodo, recurso, pedido, corpo, out codigo);
        if (r0 == "categories")
        {
            ArrayList arvore = Lojas.Lista(loja, "categorias");
            if (recurso.Count > 2)
            {
                Dictionary<string, object> achada = Categoria(arvore, recurso[2]);
                if (achada == null) return Erro(out codigo, 404, "Category not found");
                arvore = new ArrayList { achada };
            }
            return Lojas.Json().Serialize(Objeto("Category", Envolver(arvore)));
        }
        if (r0 == "properties")
        {
            ArrayList propriedades = Lojas.Lista(loja, "propriedades");
            if (recurso.Count > 1)
            {
                Dictionary<string, object> p = Lojas.Achar(propriedades, "id", recurso[1]);
                return p == null ? Erro(out codigo, 404, "Property not found") : Lojas.Json().Serialize(Objeto("Property", p));
            }
            ArrayList lista = new ArrayList();
            foreach (Dictionary<string, object> p in propriedades)
                lista.Add(Objeto("Property", p));
            return Lojas.Json().Serialize(Objeto("paging", Paginas(lista.Count, 1, lista.Count), "Properties", lista));
        }
        return Erro(out codigo, 404, "Resource not found");
    }

    static Dictionary<string, object> Paginas(int total, int pagina, int limite)
    {
        return Objeto("total", total, "page", pagina, "offset", (pagina - 1) * limite, "limit", limite, "maxLimit", 50);
    }

    /// <summary>A category tree as Tray answers it: each node wrapped as {"Category": {..., "children": [...]}}.</summary>
    static ArrayList Envolver(ArrayList nos)
    {
        ArrayList r = new ArrayList();
        foreach (Dictionary<string, object> no in nos)
        {
            Dictionary<string, object> copia = new Dictionary<string, object>(no);
            copia["children"] = Envolver(Lojas.Lista(no, "children"));
            r.Add(Objeto("Category", copia));
        }
        return r;
    }

    static Dictionary<string, object> Categoria(ArrayList nos, string id)
    {
        foreach (Dictionary<string, object> no in nos)
        {
            if (Convert.ToString(no["id"]) == id) return no;
            Dictionary<string, object> achada = Categoria(Lojas.Lista(no, "children"), id);
            if (achada != null) return achada;
        }
        return null;
    }

    static string Pedidos(Dictionary<string, object> loja, string metodo, List<string> recurso, HttpRequest pedido, string corpo, out int codigo)
    {
        codigo = 200;
        ArrayList pedidos = Lojas.Lista(loja, "pedidos");
        if (recurso.Count == 1)
        {
            // Listing: status, has_payment, orders from date on, sorted by id (id_desc), 50 a page.
            string status = pedido.QueryString["status"], data = pedido.QueryString["date"];
            List<Dictionary<string, object>> achados = new List<Dictionary<string, object>>();
            foreach (Dictionary<string, object> p in pedidos)
                if ((status == null || Convert.ToString(p["status"]) == status)
                    && (pedido.QueryString["has_payment"] != "1" || Convert.ToString(p["has_payment"]) == "1")
                    && (data == null || string.CompareOrdinal(Convert.ToString(p["date"]), data) >= 0))
                    achados.Add(p);
            achados.Sort((a, b) => Convert.ToInt32(b["id"]).CompareTo(Convert.ToInt32(a["id"])));
            if (pedido.QueryString["sort"] == "id_asc") achados.Reverse();
            int pagina = Math.Max(1, Convert.ToInt32(pedido.QueryString["page"] ?? "1"));
            ArrayList lista = new ArrayList();
            for (int i = (pagina - 1) * 50; i < achados.Count && i < pagina * 50; i++)
            {
                Dictionary<string, object> resumo = new Dictionary<string, object>();
                foreach (string c in new[] { "id", "status", "date", "customer_id", "partial_total", "total", "has_payment", "payment_form" })
                    if (achados[i].ContainsKey(c)) resumo[c] = achados[i][c];
                lista.Add(Objeto("Order", resumo));
            }
            return Lojas.Json().Serialize(Objeto("paging", Paginas(achados.Count, pagina, 50), "Orders", lista));
        }
        Dictionary<string, object> ordem = Lojas.Achar(pedidos, "id", recurso[1]);
        if (ordem == null) return Erro(out codigo, 404, "Order not found");
        if (recurso.Count > 2 && recurso[2] == "complete")
            return Lojas.Json().Serialize(Objeto("Order", ordem));
        if (recurso.Count > 2 && recurso[2] == "invoices" && metodo == "POST")
        {
            Dictionary<string, object> nota = Dados(pedido, corpo);
            if (!nota.ContainsKey("number") || Convert.ToString(nota["number"]) == string.Empty) return Erro(out codigo, 400, "number is required");
            ArrayList notas = Lojas.Lista(ordem, "OrderInvoice");
            nota["id"] = Lojas.Proximo(notas, "id");
            notas.Add(nota);
            codigo = 201;
            return Lojas.Json().Serialize(Objeto("message", "Created", "id", nota["id"], "code", 201));
        }
        if (metodo == "PUT")
        {
            Dictionary<string, object> mudancas = Dados(pedido, corpo);
            if (mudancas.ContainsKey("Order") && mudancas["Order"] is Dictionary<string, object>)
                mudancas = (Dictionary<string, object>)mudancas["Order"];
            if (mudancas.ContainsKey("status_id"))
            {
                Dictionary<string, object> situacao = Lojas.Achar(Lojas.Lista(loja, "situacoes"), "id", mudancas["status_id"]);
                if (situacao == null) return Erro(out codigo, 400, "Invalid status_id: " + mudancas["status_id"]);
                mudancas["status"] = situacao["status"];
            }
            if (mudancas.ContainsKey("status") && Lojas.Achar(Lojas.Lista(loja, "situacoes"), "status", mudancas["status"]) == null)
                return Erro(out codigo, 400, "Invalid status: " + mudancas["status"]);
            foreach (KeyValuePair<string, object> m in mudancas)
                if (m.Key != "id") ordem[m.Key] = m.Value;
            return Lojas.Json().Serialize(Objeto("message", "Pedido alterado com sucesso", "id", ordem["id"], "code", 200));
        }
        return Lojas.Json().Serialize(Objeto("Order", ordem));
    }

    static string Produtos(Dictionary<string, object> loja, string metodo, List<string> recurso, HttpRequest pedido, string corpo, out int codigo)
    {
        codigo = 200;
        bool variantes = recurso.Count > 1 && recurso[1] == "variants";
        ArrayList itens = Lojas.Lista(loja, variantes ? "variantes" : "produtos");
        string chave = variantes ? "Variant" : "Product";
        int posicaoId = variantes ? 2 : 1;
        if (recurso.Count > posicaoId)
        {
            Dictionary<string, object> item = Lojas.Achar(itens, "id", recurso[posicaoId]);
            if (item == null) return Erro(out codigo, 404, chave + " not found");
            if (metodo == "PUT")
            {
                Dictionary<string, object> mudancas = Dados(pedido, corpo);
                if (mudancas.ContainsKey(chave) && mudancas[chave] is Dictionary<string, object>)
                    mudancas = (Dictionary<string, object>)mudancas[chave];
                foreach (KeyValuePair<string, object> m in mudancas)
                    if (m.Key != "id") item[m.Key] = Convert.ToString(m.Value, CultureInfo.InvariantCulture);
                return Lojas.Json().Serialize(Objeto("message", "Saved", "id", item["id"], "code", 200));
            }
            return Lojas.Json().Serialize(Objeto(chave, item));
        }
        if (metodo == "POST")
        {
            // A new product (name and price required) or a variant of an existing product: its fields as sent, a new id.
            Dictionary<string, object> novo = Dados(pedido, corpo);
            if (novo.ContainsKey(chave) && novo[chave] is Dictionary<string, object>)
                novo = (Dictionary<string, object>)novo[chave];
            foreach (string campo in variantes ? new[] { "product_id" } : new[] { "name", "price" })
                if (!novo.ContainsKey(campo) || Convert.ToString(novo[campo], CultureInfo.InvariantCulture) == string.Empty)
                    return Erro(out codigo, 400, campo + " is required");
            if (variantes && Lojas.Achar(Lojas.Lista(loja, "produtos"), "id", Convert.ToString(novo["product_id"])) == null)
                return Erro(out codigo, 404, "Product not found");
            Dictionary<string, object> item = new Dictionary<string, object>();
            foreach (KeyValuePair<string, object> m in novo)
                item[m.Key] = m.Value is ArrayList ? m.Value : Convert.ToString(m.Value, CultureInfo.InvariantCulture);
            item["id"] = Convert.ToString(Lojas.Proximo(itens, "id"));
            itens.Add(item);
            codigo = 201;
            return Lojas.Json().Serialize(Objeto("message", "Created", "id", item["id"], "code", 201));
        }
        // This stub ignores the page and limit queries: every matching product or variant comes
        // back as page 1, even past 50. Tray pages these lists by those parameters.
        ArrayList lista = new ArrayList();
        foreach (Dictionary<string, object> item in itens)
        {
            bool serve = true;
            foreach (string filtro in new[] { "reference", "product_id", "id" })
                if (pedido.QueryString[filtro] != null && Convert.ToString(item.ContainsKey(filtro) ? item[filtro] : null) != pedido.QueryString[filtro])
                    serve = false;
            if (serve) lista.Add(Objeto(chave, item));
        }
        return Lojas.Json().Serialize(Objeto("paging", Paginas(lista.Count, 1, 50), variantes ? "Variants" : "Products", lista));
    }

    /// <summary>A request's fields: a JSON body, or form fields (a body such as "Order[status]=..." names them in brackets).</summary>
    static Dictionary<string, object> Dados(HttpRequest pedido, string corpo)
    {
        string texto = corpo.Trim();
        if (texto.StartsWith("{"))
            return Lojas.Json().Deserialize<Dictionary<string, object>>(texto);
        Dictionary<string, object> d = new Dictionary<string, object>();
        System.Collections.Specialized.NameValueCollection campos = HttpUtility.ParseQueryString(texto);
        foreach (string nome in campos)
            if (nome != null)
            {
                int a = nome.IndexOf('[');
                d[a >= 0 ? nome.Substring(a + 1).TrimEnd(']') : nome] = campos[nome];
            }
        return d;
    }
}

/// <summary>
/// Hands the REST stand-ins' paths to their handlers (web.config registers it): /Tray/... to TrayApi,
/// /CentralFranqueado/... to CentralFranqueadoApi.
/// </summary>
public class ServicosRest : IHttpModule
{
    public void Init(HttpApplication aplicacao)
    {
        aplicacao.BeginRequest += delegate
        {
            HttpContext contexto = aplicacao.Context;
            if (contexto.Request.Path.StartsWith("/Tray/", StringComparison.OrdinalIgnoreCase))
            {
                new TrayApi().ProcessRequest(contexto);
                aplicacao.CompleteRequest();
            }
            else if (contexto.Request.Path.StartsWith("/CentralFranqueado/", StringComparison.OrdinalIgnoreCase))
            {
                new CentralFranqueadoApi().ProcessRequest(contexto);
                aplicacao.CompleteRequest();
            }
        };
    }

    public void Dispose() { }
}
