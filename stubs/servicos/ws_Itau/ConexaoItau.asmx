<%@ WebService Language="C#" Class="ConexaoItau" %>
// Stands in for the vendor's relay to Itaú's slip registration API (ConexaoItauSoap, http://www.lormero.net/),
// as called by lormero.Negocio.ws_Itau.ConexaoItau. CriarBoleto: refuses (400) a request without credentials or
// without the slip's nosso número, due date and value; otherwise registers it (201) and answers the token and
// the slip's bar code and typeable line, worked out of the beneficiary (agency + account), carteira, nosso
// número, due date and value sent (Itaú's free field: carteira, nosso número and DAC, agency, account and DAC).
using System;
using System.Globalization;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

[WebService(Namespace = "http://www.lormero.net/")]
[WebServiceBinding(Name = "ConexaoItauSoap", Namespace = "http://www.lormero.net/")]
public class ConexaoItau : WebService
{
    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/CriarBoleto", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string CriarBoleto(clsItau boleto, clsConfiguracaoAPI objConfig)
    {
        if (objConfig == null || string.IsNullOrEmpty(objConfig.ClientID) || string.IsNullOrEmpty(objConfig.ClientSecret))
            return CodigoBarras.Resposta(401, "Credenciais ausentes", null, null, null);
        string token = CodigoBarras.Token(objConfig.Token, objConfig.ClientID, objConfig.ClientSecret, objConfig.AppKey);
        DadosIndividuaisBoleto d = boleto.DadoBoleto == null || boleto.DadoBoleto.DadosIndividuaisBoleto == null ? null : boleto.DadoBoleto.DadosIndividuaisBoleto[0];
        DateTime vencimento;
        long centavos;
        if (d == null || boleto.Beneficiario == null || string.IsNullOrEmpty(d.NumeroNossoNumero) || boleto.Beneficiario.IdBeneficiario.Length != 12
            || !DateTime.TryParseExact(d.DataVencimento, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out vencimento)
            || !long.TryParse(d.ValorTitulo, out centavos) || centavos <= 0)
            return CodigoBarras.Resposta(400, "Dados do boleto incompletos", token, null, null);
        string agencia = boleto.Beneficiario.IdBeneficiario.Substring(0, 4);
        // The account is sent as 8 digits with its check digit last: five digits before it.
        string conta = boleto.Beneficiario.IdBeneficiario.Substring(6, 5);
        string carteira = boleto.DadoBoleto.CodigoCarteira.PadLeft(3, '0');
        string nosso = d.NumeroNossoNumero.PadLeft(8, '0');
        string livre = carteira + nosso + CodigoBarras.Modulo10(agencia + conta + carteira + nosso) + agencia + conta + CodigoBarras.Modulo10(agencia + conta) + "000";
        return CodigoBarras.Resposta(201, "Boleto registrado (" + boleto.EtapaProcessoBoleto + ")", token, nosso, CodigoBarras.Codigo("341", vencimento, centavos, livre));
    }
}

[XmlType(Namespace = "http://www.lormero.net/")]
public class clsItau
{
    public string EtapaProcessoBoleto;
    public string CodigoCanalOperacao;
    public Beneficiario Beneficiario;
    public DadoBoleto DadoBoleto;
}

[XmlType(Namespace = "http://www.lormero.net/")]
public class Beneficiario
{
    public string IdBeneficiario;
}

[XmlType(Namespace = "http://www.lormero.net/")]
public class DadoBoleto
{
    public string CodigoCarteira;
    public DadosIndividuaisBoleto[] DadosIndividuaisBoleto;
}

[XmlType(Namespace = "http://www.lormero.net/")]
public class DadosIndividuaisBoleto
{
    public string NumeroNossoNumero;
    public string DataVencimento;
    public string ValorTitulo;
}

[XmlType(Namespace = "http://www.lormero.net/")]
public class clsConfiguracaoAPI
{
    public string ClientID;
    public string ClientSecret;
    public string AppKey;
    public string Token;
    public bool Homologacao;
}
