// Shared by the bank relay stand-ins (ws_Itau, ws_BancoBrasil): the FEBRABAN bar code and typeable line of a
// slip, and the access token the relays hand back, worked out of the values a request sends.
using System;
using System.Security.Cryptography;
using System.Text;

public static class CodigoBarras
{
    /// <summary>44-digit bar code: bank, currency 9, check digit (modulo 11), due-date factor, value in cents, free field.</summary>
    public static string Codigo(string banco, DateTime vencimento, long centavos, string livre)
    {
        int dias = (vencimento.Date - new DateTime(1997, 10, 7)).Days;
        string semDv = banco + "9" + (dias > 9999 ? (dias - 1000) % 9000 + 1000 : dias).ToString("0000") + centavos.ToString("0000000000") + livre;
        int dv = 11 - Soma(semDv) % 11;
        return semDv.Substring(0, 4) + (dv == 0 || dv >= 10 ? 1 : dv) + semDv.Substring(4);
    }

    /// <summary>Typeable line of a bar code: three fields of the free field with modulo 10 digits, check digit, factor and value.</summary>
    public static string Linha(string codigo)
    {
        string c1 = codigo.Substring(0, 4) + codigo.Substring(19, 5), c2 = codigo.Substring(24, 10), c3 = codigo.Substring(34, 10);
        c1 += Modulo10(c1); c2 += Modulo10(c2); c3 += Modulo10(c3);
        return c1.Substring(0, 5) + "." + c1.Substring(5) + " " + c2.Substring(0, 5) + "." + c2.Substring(5) + " "
            + c3.Substring(0, 5) + "." + c3.Substring(5) + " " + codigo.Substring(4, 1) + " " + codigo.Substring(5, 14);
    }

    public static int Modulo10(string numero)
    {
        int soma = 0, peso = 2;
        for (int i = numero.Length - 1; i >= 0; i--, peso = 3 - peso)
        {
            int p = (numero[i] - '0') * peso;
            soma += p / 10 + p % 10;
        }
        return (10 - soma % 10) % 10;
    }

    private static int Soma(string numero)
    {
        int soma = 0, peso = 2;
        for (int i = numero.Length - 1; i >= 0; i--, peso = peso == 9 ? 2 : peso + 1)
            soma += (numero[i] - '0') * peso;
        return soma;
    }

    /// <summary>The token a relay hands back: the one sent, or one made from the credentials.</summary>
    public static string Token(string enviado, string cliente, string segredo, string chave)
    {
        if (!string.IsNullOrEmpty(enviado))
            return enviado;
        byte[] hash = SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(cliente + ":" + segredo + ":" + chave));
        return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
    }

    /// <summary>The JSON reply of a relay (read by lormero.Negocio.clsBancoAPI).</summary>
    public static string Resposta(int status, string mensagem, string token, string nossoNumero, string codigo)
    {
        return "{\"Status\":" + status + ",\"Message\":\"" + mensagem.Replace("\"", "'") + "\",\"Token\":" + (token == null ? "null" : "\"" + token + "\"")
            + ",\"DataHoraExpericaoToken\":\"" + DateTime.Now.AddHours(1).ToString("yyyy-MM-ddTHH:mm:ss") + "\""
            + (codigo == null ? "" : ",\"NossoNumero\":\"" + nossoNumero + "\",\"CodigoBarras\":\"" + codigo + "\",\"LinhaDigitavel\":\"" + Linha(codigo) + "\"") + "}";
    }
}
