// The data of the e-commerce stand-ins (the VTEX and Jet relays, Tray's REST API, the franchise portal): one JSON
// document a store, kept under /tmp/lormero/lojas (emptied with the databases by .ci/servicos) and started from the
// stand-in's own seed file (loja.json in its folder). Every change a request makes is written back, so the next
// request sees it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

public static class Lojas
{
    static readonly object trava = new object();

    public static JavaScriptSerializer Json()
    {
        JavaScriptSerializer json = new JavaScriptSerializer();
        json.MaxJsonLength = int.MaxValue;
        return json;
    }

    /// <summary>Runs acao over the store of a stand-in (servico) and account (conta, e.g. the store's host), then saves it.</summary>
    public static T Usar<T>(string servico, string conta, Func<Dictionary<string, object>, T> acao)
    {
        lock (trava)
        {
            string pasta = Path.Combine("/tmp/lormero/lojas", servico);
            Directory.CreateDirectory(pasta);
            string arquivo = Path.Combine(pasta, Nome(conta) + ".json");
            Dictionary<string, object> loja;
            if (File.Exists(arquivo))
                loja = Json().Deserialize<Dictionary<string, object>>(File.ReadAllText(arquivo));
            else
            {
                loja = Json().Deserialize<Dictionary<string, object>>(File.ReadAllText(Path.Combine(HttpRuntime.AppDomainAppPath, servico, "loja.json")));
                Datar(loja, DateTime.Now);
            }
            T resultado = acao(loja);
            File.WriteAllText(arquivo, Json().Serialize(loja));
            return resultado;
        }
    }

    /// <summary>Seed dates are written as their age in days ("hoje-2"); a new store dates them from its own start.</summary>
    static void Datar(object no, DateTime agora)
    {
        Dictionary<string, object> d = no as Dictionary<string, object>;
        if (d != null)
            foreach (string chave in new List<string>(d.Keys))
            {
                string texto = d[chave] as string;
                if (texto != null && texto.StartsWith("hoje-"))
                    d[chave] = agora.AddDays(-Convert.ToDouble(texto.Substring(5))).ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
                else
                    Datar(d[chave], agora);
            }
        ArrayList lista = no as ArrayList;
        if (lista != null)
            foreach (object item in lista)
                Datar(item, agora);
    }

    static string Nome(string conta)
    {
        StringBuilder s = new StringBuilder();
        foreach (char c in (conta ?? string.Empty).ToLowerInvariant())
            s.Append(char.IsLetterOrDigit(c) ? c : '_');
        return s.Length == 0 ? "padrao" : s.ToString();
    }

    public static ArrayList Lista(Dictionary<string, object> loja, string nome)
    {
        if (!loja.ContainsKey(nome) || !(loja[nome] is ArrayList))
            loja[nome] = new ArrayList();
        return (ArrayList)loja[nome];
    }

    /// <summary>The element of a list whose field equals the value (compared as text), or null.</summary>
    public static Dictionary<string, object> Achar(ArrayList lista, string campo, object valor)
    {
        foreach (Dictionary<string, object> item in lista)
            if (item.ContainsKey(campo) && Convert.ToString(item[campo]) == Convert.ToString(valor))
                return item;
        return null;
    }

    /// <summary>The next whole code of a list's field (one past the largest).</summary>
    public static int Proximo(ArrayList lista, string campo)
    {
        int maior = 0;
        foreach (Dictionary<string, object> item in lista)
            if (item.ContainsKey(campo))
                maior = Math.Max(maior, Convert.ToInt32(item[campo]));
        return maior + 1;
    }

    public static string Hash(string texto)
    {
        using (SHA1 sha = SHA1.Create())
            return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(texto))).Replace("-", "").ToLowerInvariant();
    }
}
