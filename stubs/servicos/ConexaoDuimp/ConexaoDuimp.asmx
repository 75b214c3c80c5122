<%@ WebService Language="C#" Class="ConexaoDuimp" %>
// Stands in for the vendor's DUIMP relay (ConexaoDuimpSoap, http://www.lormero.net/, document/literal), which signs in
// to Portal Único Siscomex with the company's certificate and answers a DUIMP as JSON; called by
// lormero.Negocio.ConexaoDuimp.ConexaoDuimp (clsDI.CarregarViaDuimp).
// AutenticarProducao: refuses an empty certificate folder or password; otherwise a session token made from them and
// the time, and the CSRF token that belongs to that session token.
// ConsultarDuimpCompleta: refuses a CSRF token that does not belong to the session token and a number that is not a
// DUIMP number (YY BR and ten digits); otherwise the declaration worked out of the number and the version: registered
// in 20YY, version + 1 active items, item i alone in addition i, its NCM the first eight of the ten digits, its code
// DU<last four digits>-i in the description, quantity 10 i, unit value 2.5 i in dollars at the rate 5 + last two
// digits / 100, net weight 1.5 i kg, II 14% IPI 6.5% PIS 2.1% COFINS 9.65% of the customs value; freight, the Siscomex
// fee, gross weight and boxes are written in the free text as importers write them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

[WebService(Namespace = "http://www.lormero.net/")]
[WebServiceBinding(Name = "ConexaoDuimpSoap", Namespace = "http://www.lormero.net/")]
public class ConexaoDuimp : WebService
{
    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/AutenticarProducao", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string AutenticarProducao(string caminhoPasta, string senhaCertificado)
    {
        Dictionary<string, object> resposta = new Dictionary<string, object>();
        if (string.IsNullOrEmpty(caminhoPasta) || string.IsNullOrEmpty(senhaCertificado))
        {
            resposta["Sucesso"] = false;
            resposta["Mensagem"] = "Certificado da empresa não informado.";
            return new JavaScriptSerializer().Serialize(resposta);
        }
        string sessao = Convert.ToBase64String(Hash(caminhoPasta + "|" + senhaCertificado + "|" + DateTime.UtcNow.Ticks));
        resposta["Sucesso"] = true;
        resposta["SetToken"] = sessao;
        resposta["CsrfToken"] = Csrf(sessao);
        resposta["CsrfExpiration"] = DateTime.UtcNow.AddMinutes(60).ToString("s");
        return new JavaScriptSerializer().Serialize(resposta);
    }

    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/ConsultarDuimpCompleta", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string ConsultarDuimpCompleta(string setToken, string csrfToken, string numeroDuimp, string versaoDuimp, string ambiente)
    {
        Dictionary<string, object> resposta = new Dictionary<string, object>();
        Match numero = Regex.Match(numeroDuimp ?? string.Empty, "^([0-9]{2})BR([0-9]{10})$");
        if (string.IsNullOrEmpty(setToken) || csrfToken != Csrf(setToken))
        {
            resposta["Sucesso"] = false;
            resposta["Mensagem"] = "Sessão inválida: x-csrf-token não confere.";
        }
        else if (!numero.Success)
        {
            resposta["Sucesso"] = false;
            resposta["Mensagem"] = "DUIMP " + numeroDuimp + " não encontrada.";
        }
        else
        {
            int versao = string.IsNullOrEmpty(versaoDuimp) ? 1 : int.Parse(versaoDuimp);
            string digitos = numero.Groups[2].Value;
            string final = digitos.Substring(6);
            decimal taxa = 5 + int.Parse(final.Substring(2)) / 100m;
            List<object> adicoes = new List<object>();
            List<object> itens = new List<object>();
            decimal pesoLiquido = 0;
            for (int i = 1; i <= versao + 1; i++)
            {
                decimal quantidade = 10 * i, unitario = 2.5m * i, peso = 1.5m * i;
                decimal aduaneiro = Math.Round(quantidade * unitario * taxa, 2);
                pesoLiquido += peso;
                adicoes.Add(Objeto("numero", i, "itens", new object[] { i }));
                itens.Add(Objeto(
                    "status", "ATIVO",
                    "identificacao", Objeto("numeroItem", i),
                    "produto", Objeto("ncm", digitos.Substring(0, 8)),
                    "mercadoria", Objeto("quantidadeComercial", quantidade, "pesoLiquido", peso, "valorUnitarioMoedaNegociada", unitario,
                        "unidadeComercial", "UN", "descricao", "#DU" + final + "-" + i + " - ITEM " + i + " DA DUIMP " + numeroDuimp),
                    "condicaoVenda", Objeto("incoterm", Objeto("codigo", "FOB")),
                    "tributos", Objeto("mercadoria", Objeto("valorAduaneiroBRL", aduaneiro), "tributosCalculados", new object[] {
                        Tributo("II", aduaneiro * 0.14m), Tributo("IPI", aduaneiro * 0.065m),
                        Tributo("PIS", aduaneiro * 0.021m), Tributo("COFINS", aduaneiro * 0.0965m) }),
                    "exportador", Objeto("niOperador", "EXP" + final),
                    "atributosDuimp", new object[] { Objeto("codigo", "ATT_LOTE", "valor", "L" + final + i) }));
            }
            CultureInfo br = new CultureInfo("pt-BR");
            string complementar = "FOB USD CONVERTIDO A TAXA DOLAR " + taxa.ToString("0.0000", br) + "\n"
                + "FRETE INTERNACIONAL BRL " + (100m * itens.Count).ToString("#,##0.00", br) + "\n"
                + "TAXA SISCOMEX R$ " + (115.67m + 38.56m * itens.Count).ToString("#,##0.00", br) + "\n"
                + "PESO BRUTO: " + (pesoLiquido * 1.1m).ToString("#,##0.000", br) + " KG\n"
                + "TOTAL DE CAIXAS: " + itens.Count + " CAIXAS";
            resposta["Sucesso"] = true;
            resposta["DadosGerais"] = Objeto(
                "identificacao", Objeto("numero", numeroDuimp, "versao", versao,
                    "dataRegistro", "20" + numero.Groups[1].Value + "-01-02T10:00:00", "informacaoComplementar", complementar),
                "situacao", Objeto("situacaoDuimp", "DESEMBARACADA"),
                "carga", Objeto("seguro", Objeto("valorMoedaNegociada", 10m * itens.Count)),
                "adicoes", adicoes);
            resposta["Itens"] = itens;
        }
        return new JavaScriptSerializer().Serialize(resposta);
    }

    private static Dictionary<string, object> Tributo(string tipo, decimal valor)
    {
        return Objeto("tipo", tipo, "valoresBRL", Objeto("calculado", Math.Round(valor, 2)));
    }

    private static Dictionary<string, object> Objeto(params object[] chavesValores)
    {
        Dictionary<string, object> objeto = new Dictionary<string, object>();
        for (int i = 0; i < chavesValores.Length; i += 2)
            objeto[(string)chavesValores[i]] = chavesValores[i + 1];
        return objeto;
    }

    private static byte[] Hash(string texto)
    {
        using (SHA256 sha = SHA256.Create())
            return sha.ComputeHash(Encoding.UTF8.GetBytes(texto));
    }

    private static string Csrf(string sessao)
    {
        return BitConverter.ToString(Hash("csrf|" + sessao)).Replace("-", string.Empty).ToLowerInvariant();
    }
}
