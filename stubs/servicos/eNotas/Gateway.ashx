<%@ WebHandler Language="C#" Class="Gateway" %>
<%@ Assembly Name="System.Web.Extensions, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" %>
// Stands in for the NFS-e gateway's REST API (JSON), as called by lormero.Negocio.eNotas.clseNotas. The path
// comes in the query string (?caminho=/v1/empresas/{empresa}/nfes[/{id}]), as the appSetting lormero.eNotas.url
// gives it. Every call needs "Authorization: Basic <key>".
//   POST .../nfes: checks the invoice (taker's name and CPF/CNPJ, service description, value above zero), issues
//     it with the company's next number and a verification code made from its values; answers {"nfeId"}.
//   GET .../nfes/{id}: the invoice issued, with its status, number, code and download links.
//   DELETE .../nfc-e/{id}: cancels a consumer invoice issued here; none is, so the id is not found.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

public class Gateway : IHttpHandler
{
    private static readonly Dictionary<string, Dictionary<string, object>> notas = new Dictionary<string, Dictionary<string, object>>();
    private static readonly Dictionary<string, int> numeros = new Dictionary<string, int>();

    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext contexto)
    {
        JavaScriptSerializer json = new JavaScriptSerializer();
        // Read from the raw query: the company id may hold characters that request validation refuses.
        string[] partes = (HttpUtility.ParseQueryString(contexto.Request.Url.Query)["caminho"] ?? string.Empty).Trim('/').Split('/');
        string chave = (contexto.Request.Headers["Authorization"] ?? string.Empty).Replace("Basic", "").Trim();
        contexto.Response.ContentType = "application/json";
        if (chave == string.Empty)
        {
            Responder(contexto, 401, new { erro = "API key ausente" });
            return;
        }
        if (partes.Length < 4 || partes[1] != "empresas")
        {
            Responder(contexto, 404, new { erro = "Recurso não encontrado" });
            return;
        }
        string empresa = partes[2];
        lock (notas)
        {
            if (contexto.Request.HttpMethod == "POST" && partes.Length == 4 && partes[3] == "nfes")
            {
                string corpo = new StreamReader(contexto.Request.InputStream, Encoding.UTF8).ReadToEnd();
                Dictionary<string, object> nota = json.Deserialize<Dictionary<string, object>>(corpo);
                Dictionary<string, object> cliente = nota.ContainsKey("cliente") ? nota["cliente"] as Dictionary<string, object> : null;
                Dictionary<string, object> servico = nota.ContainsKey("servico") ? nota["servico"] as Dictionary<string, object> : null;
                decimal valor = nota.ContainsKey("valorTotal") ? Convert.ToDecimal(nota["valorTotal"]) : 0;
                if (cliente == null || Texto(cliente, "nome") == "" || Texto(cliente, "cpfCnpj") == "" || servico == null || Texto(servico, "descricao") == "" || valor <= 0)
                {
                    Responder(contexto, 400, new { erro = "Nota fiscal incompleta: tomador, serviço e valor são obrigatórios" });
                    return;
                }
                int numero;
                numeros.TryGetValue(empresa, out numero);
                numeros[empresa] = ++numero;
                string id = Guid.NewGuid().ToString();
                byte[] hash = SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(empresa + "|" + numero + "|" + Texto(cliente, "cpfCnpj") + "|" + valor));
                string endereco = contexto.Request.Url.GetLeftPart(UriPartial.Path) + "?caminho=/v1/empresas/" + empresa + "/nfes/" + id;
                nota["id"] = id;
                nota["status"] = "Autorizada";
                nota["numero"] = numero;
                nota["codigoVerificacao"] = BitConverter.ToString(hash, 0, 4).Replace("-", "");
                nota["linkDownloadPDF"] = endereco + "/pdf";
                nota["linkDownloadXML"] = endereco + "/xml";
                notas[empresa + "/" + id] = nota;
                Responder(contexto, 200, new { nfeId = id });
            }
            else if (contexto.Request.HttpMethod == "GET" && partes.Length == 5 && partes[3] == "nfes" && notas.ContainsKey(empresa + "/" + partes[4]))
            {
                Responder(contexto, 200, notas[empresa + "/" + partes[4]]);
            }
            else
            {
                Responder(contexto, 404, new { erro = "Nota fiscal não encontrada" });
            }
        }
    }

    private static string Texto(Dictionary<string, object> objeto, string campo)
    {
        return objeto.ContainsKey(campo) && objeto[campo] != null ? objeto[campo].ToString().Trim() : string.Empty;
    }

    private static void Responder(HttpContext contexto, int status, object corpo)
    {
        contexto.Response.StatusCode = status;
        contexto.Response.Write(new JavaScriptSerializer().Serialize(corpo));
    }
}
