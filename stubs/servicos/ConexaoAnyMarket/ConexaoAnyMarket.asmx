<%@ WebService Language="C#" Class="ConexaoAnyMarket" %>
// Stands in for the vendor's relay to the AnyMarket API (ConexaoAnyMarketSoap, http://www.lormero.net/,
// document/literal), called by lormero.Negocio.ConexaoAnyMarket.ConexaoAnyMarket (clsAnyMarket.CategoryAnyMarket).
// SearchCategory(url, token, plataforma, id): refuses a missing token or platform key, as AnyMarket answers 401;
// otherwise the account's category tree (the one its merchant set up, below) as a JSON array: every top category with
// its children when the id is not positive, else the category with that id, each with its path ("Parent/Child") and
// its partner id (the platform key and the id).
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

[WebService(Namespace = "http://www.lormero.net/")]
[WebServiceBinding(Name = "ConexaoAnyMarketSoap", Namespace = "http://www.lormero.net/")]
public class ConexaoAnyMarket : WebService
{
    // name and parent's position (-1 for a top category)
    static readonly object[] arvore = { "Casa", -1, "Tintas", 0, "Ferramentas", 0, "Escritório", -1, "Papelaria", 3 };

    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/SearchCategory", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string SearchCategory(string url, string token, string plataforma, int idCategory)
    {
        if (string.IsNullOrEmpty(token) || string.IsNullOrEmpty(plataforma))
            return "Erro: 401 Unauthorized: gumgaToken and platform are required";
        if (string.IsNullOrEmpty(url) || !Uri.IsWellFormedUriString(url, UriKind.Absolute))
            return "Erro: 404 Not Found: " + url;
        List<Dictionary<string, object>> todas = new List<Dictionary<string, object>>();
        List<Dictionary<string, object>> resposta = new List<Dictionary<string, object>>();
        for (int i = 0; i < arvore.Length; i += 2)
        {
            int pai = (int)arvore[i + 1];
            int id = i / 2 + 1;
            Dictionary<string, object> c = new Dictionary<string, object> {
                { "id", id }, { "name", arvore[i] },
                { "path", pai < 0 ? (string)arvore[i] : todas[pai]["path"] + "/" + arvore[i] },
                { "parent", pai < 0 ? null : new Dictionary<string, object> { { "id", todas[pai]["id"] }, { "partnerId", todas[pai]["partnerId"] } } },
                { "partnerId", plataforma + "-" + id }, { "priceFactor", 1m }, { "definitionPriceScope", "SKU_MARKETPLACE" },
                { "children", new List<Dictionary<string, object>>() } };
            if (pai >= 0) ((List<Dictionary<string, object>>)todas[pai]["children"]).Add(c);
            todas.Add(c);
            if (idCategory > 0 ? id == idCategory : pai < 0) resposta.Add(c);
        }
        if (idCategory > 0 && resposta.Count == 0) return "Erro: 404 Not Found: category " + idCategory;
        return new JavaScriptSerializer().Serialize(resposta);
    }
}
