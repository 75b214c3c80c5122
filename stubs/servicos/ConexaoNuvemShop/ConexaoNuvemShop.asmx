<%@ WebService Language="C#" Class="ConexaoNuvemShop" %>
// Stands in for the vendor's relay to a NuvemShop store's API (ConexaoNuvemShopSoap, http://www.lormero.net/,
// document/literal), called by lormero.Negocio.ConexaoNuvemShop.ConexaoNuvemShop (clsNuvemShop, ProductVariant,
// ProductVariantStock, RootOrderNuvemShop, InvoiceOrderNuvemShop). Each operation gets the store's API address, the
// "bearer" token and the "Your App Name" user agent, and answers the store's JSON, or a text with "Erro: " as the relay
// does. The store is the part of the address before its resource (categories, products, orders, metafields) and is
// kept in memory while the site runs: it opens with the category tree its merchant set up on the platform (below),
// and holds the products, variants, images and order metafields (invoices) that the calls create and change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

[WebService(Namespace = "http://www.lormero.net/")]
[WebServiceBinding(Name = "ConexaoNuvemShopSoap", Namespace = "http://www.lormero.net/")]
public class ConexaoNuvemShop : WebService
{
    class Loja
    {
        public List<Dictionary<string, object>> Categorias = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> Produtos = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> Metacampos = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> Pedidos = new List<Dictionary<string, object>>();
        public int Proximo = 1000;
        public string Token;
    }

    static readonly Dictionary<string, Loja> lojas = new Dictionary<string, Loja>();
    // The merchant's category tree: name and parent's position in this list (-1 for a top category).
    static readonly object[] arvore = { "Tintas", -1, "Tintas Acrílicas", 0, "Esmaltes", 0, "Acessórios", -1, "Pincéis e Rolos", 3 };
    static readonly JavaScriptSerializer json = new JavaScriptSerializer();

    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/SearchCategory", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string SearchCategory(string url, string token, string yourAppName, int idCategory)
    {
        return Chamar(url, token, yourAppName, loja =>
        {
            if (idCategory == int.MinValue) return loja.Categorias;
            Dictionary<string, object> c = loja.Categorias.FirstOrDefault(x => (int)x["id"] == idCategory);
            if (c == null) throw new KeyNotFoundException("404 Category " + idCategory + " not found");
            return c;
        });
    }

    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/CreateProduct", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string CreateProduct(string url, string token, string yourAppName, string body)
    {
        return Chamar(url, token, yourAppName, loja =>
        {
            Dictionary<string, object> p = Corpo(body);
            if (!(p.ContainsKey("name") && p["name"] is IDictionary && ((IDictionary)p["name"]).Contains("pt")))
                throw new ArgumentException("422 name: the product needs a name in pt");
            DateTime agora = DateTime.UtcNow;
            p["id"] = ++loja.Proximo;
            p["created_at"] = p["updated_at"] = agora.ToString("s") + "+0000";
            List<object> variantes = new List<object>();
            foreach (object v in (p.ContainsKey("variants") && p["variants"] != null ? (IEnumerable)p["variants"] : new object[] { new Dictionary<string, object>() }))
                variantes.Add(Variante(loja, (int)p["id"], (Dictionary<string, object>)v));
            p["variants"] = variantes;
            List<object> categorias = new List<object>();
            foreach (object id in p.ContainsKey("categories") && p["categories"] != null ? (IEnumerable)p["categories"] : new object[0])
            {
                Dictionary<string, object> c = loja.Categorias.FirstOrDefault(x => x["id"].Equals(Convert.ToInt32(id)));
                if (c == null) throw new ArgumentException("422 categories: category " + id + " does not exist");
                categorias.Add(c);
            }
            p["categories"] = categorias;
            p["seo_title"] = Localizado(p.ContainsKey("seo_title") ? p["seo_title"] : null);
            p["seo_description"] = Localizado(p.ContainsKey("seo_description") ? p["seo_description"] : null);
            p["images"] = new List<object>();
            loja.Produtos.Add(p);
            return p;
        });
    }

    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/UpdateProduct", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string UpdateProduct(string url, string token, string yourAppName, string body)
    {
        return Chamar(url, token, yourAppName, loja =>
        {
            Dictionary<string, object> p = Produto(loja, Numero(url, "products/([0-9]+)"));
            foreach (KeyValuePair<string, object> campo in Corpo(body))
                if (campo.Key != "id" && campo.Key != "variants" && campo.Key != "images" && campo.Key != "created_at" && campo.Key != "updated_at")
                    p[campo.Key] = campo.Key.StartsWith("seo_") ? Localizado(campo.Value) : campo.Value;
            p["updated_at"] = DateTime.UtcNow.ToString("s") + "+0000";
            return p;
        });
    }

    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/DeleteProduct", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string DeleteProduct(string url, string token, string yourAppName, int idProduct)
    {
        return Chamar(url, token, yourAppName, loja => { loja.Produtos.Remove(Produto(loja, idProduct)); return new Dictionary<string, object>(); });
    }

    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/SearchProducts", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string SearchProducts(string url, string token, string yourAppName, string sku)
    {
        return Chamar(url, token, yourAppName, loja =>
        {
            Dictionary<string, object> p = loja.Produtos.FirstOrDefault(x => ((IEnumerable)x["variants"]).Cast<Dictionary<string, object>>().Any(v => Equals(v["sku"], sku)));
            if (p == null) throw new KeyNotFoundException("404 No product has a variant with SKU " + sku);
            return p;
        });
    }

    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/CreateImageProduct", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string CreateImageProduct(string url, string token, string yourAppName, int idProduct, string body)
    {
        return Chamar(url, token, yourAppName, loja =>
        {
            Dictionary<string, object> p = Produto(loja, idProduct), i = Corpo(body);
            if (!i.ContainsKey("src") && !i.ContainsKey("attachment"))
                throw new ArgumentException("422 src: the image needs a src or an attachment");
            List<object> imagens = (List<object>)p["images"];
            i["id"] = ++loja.Proximo;
            i["product_id"] = idProduct;
            i["position"] = imagens.Count + 1;
            i["created_at"] = i["updated_at"] = DateTime.UtcNow.ToString("s") + "+0000";
            imagens.Add(i);
            return i;
        });
    }

    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/CreateVariants", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string CreateVariants(string url, string token, string yourAppName, string body)
    {
        return Chamar(url, token, yourAppName, loja =>
        {
            int id = Numero(url, "products/([0-9]+)");
            Dictionary<string, object> v = Variante(loja, id, Corpo(body));
            ((List<object>)Produto(loja, id)["variants"]).Add(v);
            return v;
        });
    }

    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/UpdateVariants", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string UpdateVariants(string url, string token, string yourAppName, string body)
    {
        return Chamar(url, token, yourAppName, loja =>
        {
            Dictionary<string, object> v = Variante(loja, Numero(url, "products/([0-9]+)"), Numero(url, "variants/([0-9]+)"));
            foreach (KeyValuePair<string, object> campo in Corpo(body))
                if (campo.Key != "id" && campo.Key != "product_id" && campo.Key != "created_at") v[campo.Key] = campo.Value;
            v["updated_at"] = DateTime.UtcNow.ToString("s") + "+0000";
            return v;
        });
    }

    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/DeleteVariants", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string DeleteVariants(string url, string token, string yourAppName, int idProduct, int idVariant)
    {
        return Chamar(url, token, yourAppName, loja =>
        {
            List<object> variantes = (List<object>)Produto(loja, idProduct)["variants"];
            if (variantes.Count == 1) throw new ArgumentException("422 A product keeps at least one variant");
            variantes.Remove(Variante(loja, idProduct, idVariant));
            return new Dictionary<string, object>();
        });
    }

    // The body is {"action":"replace"|"variation","value":n[,"id":variant]}: without an id it changes every variant.
    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/UpdateStock", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string UpdateStock(string url, string token, string yourAppName, string idProduct, string body)
    {
        return Chamar(url, token, yourAppName, loja =>
        {
            Dictionary<string, object> pedido = Corpo(body);
            string acao = pedido.ContainsKey("action") ? Convert.ToString(pedido["action"]) : null;
            if (acao != "replace" && acao != "variation") throw new ArgumentException("422 action: must be replace or variation");
            int valor = Convert.ToInt32(pedido["value"]);
            List<object> alteradas = new List<object>();
            foreach (Dictionary<string, object> v in (List<object>)Produto(loja, int.Parse(idProduct))["variants"])
            {
                if (pedido.ContainsKey("id") && !v["id"].Equals(Convert.ToInt32(pedido["id"]))) continue;
                v["stock"] = acao == "replace" ? valor : Convert.ToInt32(v["stock"] ?? 0) + valor;
                v["stock_management"] = true;
                alteradas.Add(new Dictionary<string, object> { { "id", v["id"] }, { "stock", v["stock"] } });
            }
            return alteradas;
        });
    }

    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/SearchOrders", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string SearchOrders(string url, string token, string yourAppName, string filter)
    {
        return Chamar(url, token, yourAppName, loja => loja.Pedidos);
    }

    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/UpdatePack", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string UpdatePack(string url, string token, string yourAppName, string idOrder)
    {
        return Chamar(url, token, yourAppName, loja =>
        {
            Dictionary<string, object> p = loja.Pedidos.FirstOrDefault(x => Convert.ToString(x["id"]) == idOrder);
            if (p == null) throw new KeyNotFoundException("404 Order " + idOrder + " not found");
            p["shipping_status"] = "unshipped";
            p["packed_at"] = DateTime.UtcNow.ToString("s") + "+0000";
            return p;
        });
    }

    // Invoices are the order's metafields (owner_resource "Order"); namespace and key together are unique per order.
    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/CreateInvoice", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string CreateInvoice(string url, string token, string yourAppName, string body)
    {
        return Chamar(url, token, yourAppName, loja =>
        {
            Dictionary<string, object> m = Corpo(body);
            foreach (string campo in new[] { "namespace", "key", "value", "owner_resource" })
                if (!m.ContainsKey(campo) || string.IsNullOrEmpty(Convert.ToString(m[campo]))) throw new ArgumentException("422 " + campo + ": can't be blank");
            if (Convert.ToInt32(m["owner_id"]) <= 0) throw new ArgumentException("422 owner_id: must be an order id");
            if (loja.Metacampos.Any(x => Equals(x["owner_id"], m["owner_id"]) && Equals(x["namespace"], m["namespace"]) && Equals(x["key"], m["key"])))
                throw new ArgumentException("422 key: has already been taken for this order");
            m["id"] = ++loja.Proximo;
            m["created_at"] = m["updated_at"] = DateTime.UtcNow.ToString("s") + "+0000";
            m["deleted_at"] = null;
            loja.Metacampos.Add(m);
            return m;
        });
    }

    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/SearchInvoice", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string SearchInvoice(string url, string token, string yourAppName, string idOrder)
    {
        return Chamar(url, token, yourAppName, loja => loja.Metacampos.Where(x => Equals(x["owner_resource"], "Order") && Convert.ToString(x["owner_id"]) == idOrder).ToList());
    }

    private static string Chamar(string url, string token, string yourAppName, Func<Loja, object> operacao)
    {
        if (string.IsNullOrEmpty(token) || !token.StartsWith("bearer ") || token.Trim().Length <= "bearer".Length)
            return "Erro: 401 Unauthorized: Invalid access token";
        if (string.IsNullOrEmpty(yourAppName) || !yourAppName.StartsWith("Your App Name ") || yourAppName.Trim().Length <= "Your App Name".Length)
            return "Erro: 400 Bad Request: User-Agent must name the app";
        string chave = Regex.Replace(url ?? string.Empty, "/*(categories|products|orders|metafields)(/.*)?$", string.Empty).TrimEnd('/');
        if (!Regex.IsMatch(chave, "^https?://")) return "Erro: 404 Not Found: " + url;
        lock (lojas)
        {
            Loja loja;
            if (!lojas.TryGetValue(chave, out loja)) { lojas[chave] = loja = Nova(); loja.Token = token; }
            // The store answers only the access token it was opened with (its app's token).
            if (loja.Token != token) return "Erro: 401 Unauthorized: Invalid access token";
            try { return json.Serialize(operacao(loja)); }
            catch (Exception e) { return "Erro: " + e.Message; }
        }
    }

    private static Loja Nova()
    {
        Loja loja = new Loja();
        string agora = DateTime.UtcNow.ToString("s") + "+0000";
        for (int i = 0; i < arvore.Length; i += 2)
        {
            string nome = (string)arvore[i];
            int pai = (int)arvore[i + 1];
            Dictionary<string, object> c = new Dictionary<string, object> {
                { "id", ++loja.Proximo }, { "parent", pai < 0 ? null : loja.Categorias[pai]["id"] }, { "subcategories", new List<object>() },
                { "name", Localizado(nome) }, { "handle", Localizado(Regex.Replace(nome.ToLowerInvariant(), "[^a-z0-9]+", "-").Trim('-')) },
                { "description", Localizado(string.Empty) }, { "seo_title", Localizado(nome) }, { "seo_description", Localizado(string.Empty) },
                { "google_shopping_category", null }, { "created_at", agora }, { "updated_at", agora } };
            if (pai >= 0) ((List<object>)loja.Categorias[pai]["subcategories"]).Add(c["id"]);
            loja.Categorias.Add(c);
        }
        return loja;
    }

    private static Dictionary<string, object> Variante(Loja loja, int produto, Dictionary<string, object> v)
    {
        v["id"] = ++loja.Proximo;
        v["product_id"] = produto;
        v["created_at"] = v["updated_at"] = DateTime.UtcNow.ToString("s") + "+0000";
        if (!v.ContainsKey("stock")) v["stock"] = null;
        if (!v.ContainsKey("price") || v["price"] == null) v["price"] = "0.00";
        return v;
    }

    private static Dictionary<string, object> Variante(Loja loja, int produto, int id)
    {
        Dictionary<string, object> v = ((List<object>)Produto(loja, produto)["variants"]).Cast<Dictionary<string, object>>().FirstOrDefault(x => x["id"].Equals(id));
        if (v == null) throw new KeyNotFoundException("404 Variant " + id + " not found");
        return v;
    }

    private static Dictionary<string, object> Produto(Loja loja, int id)
    {
        Dictionary<string, object> p = loja.Produtos.FirstOrDefault(x => x["id"].Equals(id));
        if (p == null) throw new KeyNotFoundException("404 Product " + id + " not found");
        return p;
    }

    private static int Numero(string url, string padrao)
    {
        Match m = Regex.Match(url ?? string.Empty, padrao);
        if (!m.Success) throw new KeyNotFoundException("404 Not Found: " + url);
        return int.Parse(m.Groups[1].Value);
    }

    private static object Localizado(object valor)
    {
        return valor == null || valor is IDictionary ? valor : new Dictionary<string, object> { { "pt", Convert.ToString(valor) } };
    }

    private static Dictionary<string, object> Corpo(string body)
    {
        Dictionary<string, object> d;
        try { d = json.Deserialize<Dictionary<string, object>>(body ?? string.Empty); }
        catch (ArgumentException) { d = null; }
        if (d == null) throw new ArgumentException("400 Bad Request: the body is not a JSON object");
        foreach (string k in d.Keys.ToList()) if (d[k] is object[]) d[k] = ((object[])d[k]).ToList();
        return d;
    }
}
