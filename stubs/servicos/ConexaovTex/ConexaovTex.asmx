<%@ WebService Language="C#" Class="ConexaovTex" %>
// Stands in for the vendor relay ConexaovTex (document/literal, http://www.lormero.net/), as called by
// lormero.Negocio.ConexaovTex.ConexaovTex: it carries VtexAPI's calls to a VTEX store's REST API and answers the store's
// JSON, or a text holding "Erro" when the store refuses. Here the store is a JSON document of its own (App_Code/Lojas.cs,
// one a store host, seeded from loja.json: a warehouse, a SKU, two orders ready for handling), and each operation does
// to it what the store would: app token from the app key and token, order list filtered by the URL's status and
// creation-date range, start of handling, invoice, pickup tracking and delivery events, stock per SKU and warehouse,
// products, SKUs, images, brands and categories. Answers "Sucesso" where the relay does (start of handling).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Web;
using System.Web.Services;

[WebService(Namespace = "http://www.lormero.net/")]
[WebServiceBinding(Name = "ConexaovTexSoap", Namespace = "http://www.lormero.net/")]
public class ConexaovTex : WebService
{
    delegate string Acao(Dictionary<string, object> loja);

    static string Na(string url, Acao acao)
    {
        Uri uri;
        string conta = Uri.TryCreate(url, UriKind.Absolute, out uri) ? uri.Host : url;
        return Lojas.Usar("ConexaovTex", conta, loja => acao(loja));
    }

    static string Credenciais(string chaveApi, string token)
    {
        return string.IsNullOrEmpty(chaveApi) || string.IsNullOrEmpty(token) ? "Erro: credenciais da loja ausentes (401)" : null;
    }

    static Dictionary<string, object> Objeto(string json)
    {
        return Lojas.Json().Deserialize<Dictionary<string, object>>(json);
    }

    static string Texto(object o) { return Lojas.Json().Serialize(o); }

    static object Campo(Dictionary<string, object> d, params string[] nomes)
    {
        foreach (string nome in nomes)
            foreach (KeyValuePair<string, object> par in d)
                if (string.Equals(par.Key, nome, StringComparison.OrdinalIgnoreCase))
                    return par.Value;
        return null;
    }

    static Dictionary<string, object> Recibo(string pedido)
    {
        Dictionary<string, object> r = new Dictionary<string, object>();
        r["date"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
        r["orderId"] = pedido;
        r["receipt"] = Lojas.Hash(pedido + DateTime.Now.Ticks);
        return r;
    }

    [WebMethod]
    public string RequestToken(string url, string json)
    {
        Dictionary<string, object> corpo = Objeto(json);
        string chave = Convert.ToString(Campo(corpo, "appkey")), segredo = Convert.ToString(Campo(corpo, "apptoken"));
        return Na(url, loja =>
        {
            Dictionary<string, object> r = new Dictionary<string, object>();
            if (string.IsNullOrEmpty(chave) || string.IsNullOrEmpty(segredo))
            {
                r["authStatus"] = "WrongCredentials";
                return Texto(r);
            }
            string token = Lojas.Hash(chave + ":" + segredo + ":" + DateTime.Now.Ticks);
            Lojas.Lista(loja, "tokens").Add(token);
            r["authStatus"] = "Success";
            r["token"] = token;
            r["expires"] = DateTime.Now.AddDays(1).ToString("yyyy-MM-ddTHH:mm:ss");
            return Texto(r);
        });
    }

    // ---------------------------------------------------------------- orders
    [WebMethod]
    public string SearchAllOrders(string urlAuth, string chaveApi, string token)
    {
        string erro = Credenciais(chaveApi, token);
        if (erro != null) return "Erro: ao buscar lista de pedidos na plataforma. " + erro;
        NameValueCollection q = HttpUtility.ParseQueryString(new Uri(urlAuth).Query);
        string status = q["f_status"];
        DateTime de = DateTime.MinValue, ate = DateTime.MaxValue;
        string faixa = q["f_creationDate"];
        if (!string.IsNullOrEmpty(faixa))
        {
            string[] partes = faixa.Substring(faixa.IndexOf('[') + 1).TrimEnd(']').Split(new[] { " TO " }, StringSplitOptions.None);
            de = DateTime.Parse(partes[0].TrimEnd('Z'), CultureInfo.InvariantCulture);
            ate = DateTime.Parse(partes[1].TrimEnd('Z'), CultureInfo.InvariantCulture);
        }
        int porPagina = string.IsNullOrEmpty(q["per_page"]) ? 15 : int.Parse(q["per_page"]);
        return Na(urlAuth, loja =>
        {
            ArrayList lista = new ArrayList();
            foreach (Dictionary<string, object> p in Lojas.Lista(loja, "pedidos"))
            {
                DateTime criado = DateTime.Parse(Convert.ToString(p["creationDate"]).TrimEnd('Z'), CultureInfo.InvariantCulture);
                if ((status == null || Convert.ToString(p["status"]) == status) && criado >= de && criado <= ate && lista.Count < porPagina)
                {
                    Dictionary<string, object> resumo = new Dictionary<string, object>();
                    foreach (string c in new[] { "orderId", "creationDate", "status", "statusDescription", "sequence", "origin", "totalValue" })
                        resumo[c] = p.ContainsKey(c) ? p[c] : null;
                    Dictionary<string, object> cliente = (Dictionary<string, object>)p["clientProfileData"];
                    resumo["clientName"] = cliente["firstName"] + " " + cliente["lastName"];
                    resumo["totalItems"] = ((ArrayList)p["items"]).Count;
                    lista.Add(resumo);
                }
            }
            Dictionary<string, object> paginas = new Dictionary<string, object>();
            paginas["total"] = lista.Count;
            paginas["pages"] = 1;
            paginas["currentPage"] = 1;
            paginas["perPage"] = porPagina;
            Dictionary<string, object> r = new Dictionary<string, object>();
            r["list"] = lista;
            r["paging"] = paginas;
            return Texto(r);
        });
    }

    [WebMethod]
    public string SearchOrder(string urlAuth, string chaveApi, string token, string codigoPedido)
    {
        string erro = Credenciais(chaveApi, token);
        return erro ?? Na(urlAuth, loja =>
        {
            Dictionary<string, object> p = Lojas.Achar(Lojas.Lista(loja, "pedidos"), "orderId", codigoPedido);
            return p == null ? "Erro: pedido " + codigoPedido + " não encontrado (404)" : Texto(p);
        });
    }

    /// <summary>Start of handling: only an order ready for handling goes on to "handling".</summary>
    [WebMethod]
    public string UpdateStatusOrder(string urlAuth, string chaveApi, string token, string codigoPedido)
    {
        string erro = Credenciais(chaveApi, token);
        return erro ?? Na(urlAuth, loja =>
        {
            Dictionary<string, object> p = Lojas.Achar(Lojas.Lista(loja, "pedidos"), "orderId", codigoPedido);
            if (p == null) return "Erro: pedido " + codigoPedido + " não encontrado (404)";
            if (Convert.ToString(p["status"]) != "ready-for-handling")
                return "Erro: o pedido " + codigoPedido + " está em " + p["status"] + " e não pode iniciar o manuseio (409)";
            p["status"] = "handling";
            p["statusDescription"] = "Preparando Entrega";
            return "Sucesso";
        });
    }

    /// <summary>The invoice goes into the order's packages; the order becomes invoiced.</summary>
    [WebMethod]
    public string OrderInvoice(string urlAuth, string chaveApi, string token, string codigoPedido, string json)
    {
        string erro = Credenciais(chaveApi, token);
        Dictionary<string, object> nota = Objeto(json);
        return erro ?? Na(urlAuth, loja =>
        {
            Dictionary<string, object> p = Lojas.Achar(Lojas.Lista(loja, "pedidos"), "orderId", codigoPedido);
            if (p == null) return "Erro: pedido " + codigoPedido + " não encontrado (404)";
            if (string.IsNullOrEmpty(Convert.ToString(Campo(nota, "invoiceNumber")))) return "Erro: invoiceNumber ausente (400)";
            Lojas.Lista(p, "packages").Add(nota);
            p["status"] = "invoiced";
            p["statusDescription"] = "Faturado";
            return Texto(Recibo(codigoPedido));
        });
    }

    static string NaNota(string urlAuth, string codigoPedido, string notaFiscal, Func<Dictionary<string, object>, Dictionary<string, object>> acao)
    {
        return Na(urlAuth, loja =>
        {
            Dictionary<string, object> p = Lojas.Achar(Lojas.Lista(loja, "pedidos"), "orderId", codigoPedido);
            if (p == null) return "Erro: pedido " + codigoPedido + " não encontrado (404)";
            Dictionary<string, object> nota = Lojas.Achar(Lojas.Lista(p, "packages"), "invoiceNumber", notaFiscal);
            if (nota == null) return "Erro: nota fiscal " + notaFiscal + " não encontrada no pedido " + codigoPedido + " (404)";
            acao(nota);
            return Texto(Recibo(codigoPedido));
        });
    }

    [WebMethod]
    public string UpdateInvoiceSendTrackingNumber(string urlAuth, string chaveApi, string token, string codigoPedido, string notaFiscal, string json)
    {
        string erro = Credenciais(chaveApi, token);
        Dictionary<string, object> envio = Objeto(json);
        return erro ?? NaNota(urlAuth, codigoPedido, notaFiscal, nota =>
        {
            foreach (KeyValuePair<string, object> par in envio)
                nota[par.Key] = par.Value;
            return nota;
        });
    }

    [WebMethod]
    public string UpdateOrderTrackingStatus(string urlAuth, string chaveApi, string token, string codigoPedido, string notaFiscal, string json)
    {
        string erro = Credenciais(chaveApi, token);
        Dictionary<string, object> evento = Objeto(json);
        return erro ?? NaNota(urlAuth, codigoPedido, notaFiscal, nota =>
        {
            Lojas.Lista(nota, "trackingEvents").Add(evento);
            if (Campo(evento, "isDelivered") != null)
                nota["isDelivered"] = Campo(evento, "isDelivered");
            return nota;
        });
    }

    // ---------------------------------------------------------------- stock
    [WebMethod]
    public string SearchWarehouse(string urlAuth, string chaveApi, string token)
    {
        string erro = Credenciais(chaveApi, token);
        return erro ?? Na(urlAuth, loja => Texto(Lojas.Lista(loja, "armazens")));
    }

    [WebMethod]
    public string UpdateProductStock(string urlAuth, string chaveApi, string token, string codigoSkuPublicado, string codigoArmazem, string json)
    {
        string erro = Credenciais(chaveApi, token);
        Dictionary<string, object> saldo = Objeto(json);
        return erro ?? Na(urlAuth, loja =>
        {
            if (Lojas.Achar(Lojas.Lista(loja, "skus"), "Id", codigoSkuPublicado) == null) return "Erro: SKU " + codigoSkuPublicado + " não encontrado (404)";
            Dictionary<string, object> armazem = Lojas.Achar(Lojas.Lista(loja, "armazens"), "id", codigoArmazem);
            if (armazem == null) return "Erro: armazém " + codigoArmazem + " não encontrado (404)";
            ArrayList estoque = Lojas.Lista(loja, "estoque");
            Dictionary<string, object> linha = null;
            foreach (Dictionary<string, object> e in estoque)
                if (Convert.ToString(e["skuId"]) == codigoSkuPublicado && Convert.ToString(e["warehouseId"]) == codigoArmazem)
                    linha = e;
            if (linha == null)
            {
                linha = new Dictionary<string, object>();
                linha["skuId"] = codigoSkuPublicado;
                linha["warehouseId"] = codigoArmazem;
                linha["reservedQuantity"] = 0;
                estoque.Add(linha);
            }
            linha["warehouseName"] = armazem["name"];
            linha["totalQuantity"] = Convert.ToInt32(Campo(saldo, "quantity") ?? 0);
            linha["hasUnlimitedQuantity"] = Convert.ToBoolean(Campo(saldo, "unlimitedQuantity") ?? false);
            return "true";
        });
    }

    [WebMethod]
    public string SearchStockSku(string urlAuth, string chaveApi, string token, string codigoSkuPublicado)
    {
        string erro = Credenciais(chaveApi, token);
        return erro ?? Na(urlAuth, loja =>
        {
            ArrayList saldos = new ArrayList();
            foreach (Dictionary<string, object> e in Lojas.Lista(loja, "estoque"))
                if (Convert.ToString(e["skuId"]) == codigoSkuPublicado)
                    saldos.Add(e);
            Dictionary<string, object> r = new Dictionary<string, object>();
            r["skuId"] = codigoSkuPublicado;
            r["balance"] = saldos;
            return Texto(r);
        });
    }

    // ---------------------------------------------------------------- catalogue
    static string Criar(string urlAuth, string lista, string json, string erroSemNome)
    {
        Dictionary<string, object> item = Objeto(json);
        return Na(urlAuth, loja =>
        {
            if (string.IsNullOrEmpty(Convert.ToString(Campo(item, "Name", "name")))) return erroSemNome;
            ArrayList itens = Lojas.Lista(loja, lista);
            item[lista == "categorias" || lista == "marcas" ? "id" : "Id"] = Lojas.Proximo(itens, lista == "categorias" || lista == "marcas" ? "id" : "Id");
            itens.Add(item);
            return Texto(item);
        });
    }

    static string Alterar(string urlAuth, string lista, int codigo, string json)
    {
        Dictionary<string, object> novo = Objeto(json);
        return Na(urlAuth, loja =>
        {
            Dictionary<string, object> item = Lojas.Achar(Lojas.Lista(loja, lista), "Id", codigo);
            if (item == null) return "Erro: " + codigo + " não encontrado (404)";
            foreach (KeyValuePair<string, object> par in novo)
                if (par.Key != "Id") item[par.Key] = par.Value;
            return Texto(item);
        });
    }

    static string Buscar(string urlAuth, string lista, string campo, object valor)
    {
        return Na(urlAuth, loja =>
        {
            Dictionary<string, object> item = Lojas.Achar(Lojas.Lista(loja, lista), campo, valor);
            return item == null ? "Erro: " + valor + " não encontrado (404)" : Texto(item);
        });
    }

    static string Listar(string urlAuth, string lista, string campo, int codigo)
    {
        return Na(urlAuth, loja =>
        {
            ArrayList r = new ArrayList();
            foreach (Dictionary<string, object> item in Lojas.Lista(loja, lista))
                if (codigo == int.MinValue || Convert.ToString(item[campo]) == codigo.ToString())
                    r.Add(item);
            return Texto(r);
        });
    }

    [WebMethod]
    public string CreateProduct(string urlAuth, string chaveApi, string token, int codigoIntegracao, int codigoProduto, string codigoProdutoPublicado, int codigoProdutoDadoIntegracao, string json)
    {
        return Credenciais(chaveApi, token) ?? Criar(urlAuth, "produtos", json, "Erro: o produto precisa de Name (400)");
    }

    [WebMethod]
    public string UpdateProduct(string urlAuth, string chaveApi, string token, int codigoProdutoPublicado, string json)
    {
        return Credenciais(chaveApi, token) ?? Alterar(urlAuth, "produtos", codigoProdutoPublicado, json);
    }

    [WebMethod]
    public string SearchProduct(string urlAuth, string chaveApi, string token, int codigoProduto)
    {
        return Credenciais(chaveApi, token) ?? Buscar(urlAuth, "produtos", "Id", codigoProduto);
    }

    [WebMethod]
    public string SearchProductSku(string urlAuth, string chaveApi, string token, int codigoProduto)
    {
        return Credenciais(chaveApi, token) ?? Na(urlAuth, loja =>
        {
            Dictionary<string, object> produto = Lojas.Achar(Lojas.Lista(loja, "produtos"), "Id", codigoProduto);
            if (produto == null) return "Erro: produto " + codigoProduto + " não encontrado (404)";
            ArrayList skus = new ArrayList();
            foreach (Dictionary<string, object> sku in Lojas.Lista(loja, "skus"))
                if (Convert.ToString(sku["ProductId"]) == codigoProduto.ToString())
                {
                    Dictionary<string, object> s = new Dictionary<string, object>();
                    s["sku"] = sku["Id"];
                    s["skuname"] = sku["Name"];
                    s["available"] = true;
                    skus.Add(s);
                }
            Dictionary<string, object> r = new Dictionary<string, object>();
            r["productId"] = codigoProduto;
            r["name"] = produto["Name"];
            r["skus"] = skus;
            return Texto(r);
        });
    }

    [WebMethod]
    public string CreateSKU(string urlAuth, string chaveApi, string token, int codigoIntegracao, int codigoProduto, string codigoSkuPublicado, int codigoProdutoDadoIntegracao, string json)
    {
        return Credenciais(chaveApi, token) ?? Criar(urlAuth, "skus", json, "Erro: o SKU precisa de Name (400)");
    }

    [WebMethod]
    public string UpdateSKU(string urlAuth, string chaveApi, string token, int codigoSkuPublicado, string json)
    {
        return Credenciais(chaveApi, token) ?? Alterar(urlAuth, "skus", codigoSkuPublicado, json);
    }

    [WebMethod]
    public string SearchSku(string urlAuth, string chaveApi, string token, int codigoSkuPublicado)
    {
        return Credenciais(chaveApi, token) ?? Buscar(urlAuth, "skus", "Id", codigoSkuPublicado);
    }

    [WebMethod]
    public string SearchSkuByRefId(string urlAuth, string chaveApi, string token, string codigoReferencia)
    {
        return Credenciais(chaveApi, token) ?? Buscar(urlAuth, "skus", "RefId", codigoReferencia);
    }

    [WebMethod]
    public string CreateFileSKU(string urlAuth, string chaveApi, string token, string json, int skuId)
    {
        Dictionary<string, object> imagem = Objeto(json);
        return Credenciais(chaveApi, token) ?? Na(urlAuth, loja =>
        {
            Dictionary<string, object> sku = Lojas.Achar(Lojas.Lista(loja, "skus"), "Id", skuId);
            if (sku == null) return "Erro: SKU " + skuId + " não encontrado (404)";
            ArrayList imagens = Lojas.Lista(sku, "Images");
            imagem["Id"] = Lojas.Proximo(imagens, "Id");
            imagem["SkuId"] = skuId;
            imagens.Add(imagem);
            return Texto(imagem);
        });
    }

    [WebMethod]
    public string CreateBrand(string urlAuth, string chaveApi, string token, string json)
    {
        return Credenciais(chaveApi, token) ?? Criar(urlAuth, "marcas", json, "Erro: a marca precisa de Name (400)");
    }

    [WebMethod]
    public string SearchBrand(string urlAuth, string chaveApi, string token, int codigoMarca)
    {
        return Credenciais(chaveApi, token) ?? Listar(urlAuth, "marcas", "id", codigoMarca);
    }

    [WebMethod]
    public string CreateCategory(string urlAuth, string chaveApi, string token, string json)
    {
        return Credenciais(chaveApi, token) ?? Criar(urlAuth, "categorias", json, "Erro: a categoria precisa de Name (400)");
    }

    [WebMethod]
    public string SearchCategory(string urlAuth, string chaveApi, string token, int codigoCategoria)
    {
        return Credenciais(chaveApi, token) ?? Listar(urlAuth, "categorias", "id", codigoCategoria);
    }
}
