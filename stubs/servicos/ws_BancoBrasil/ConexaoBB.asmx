<%@ WebService Language="C#" Class="ConexaoBB" %>
// Stands in for the vendor's relay to Banco do Brasil's slip registration API (ConexaoBBSoap,
// http://www.lormero.net/), as called by lormero.Negocio.ws_BancoBrasil.ConexaoBB. CriarBoleto: refuses (400) a
// request without credentials or without the client title number ("000" + 7-digit agreement + 10-digit
// sequence), due date and value; otherwise registers it (201) and answers the token and the slip's bar code
// and typeable line, worked out of the values sent (BB's free field for a 7-digit agreement: six zeros,
// agreement, sequence, carteira).
using System;
using System.Globalization;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

[WebService(Namespace = "http://www.lormero.net/")]
[WebServiceBinding(Name = "ConexaoBBSoap", Namespace = "http://www.lormero.net/")]
public class ConexaoBB : WebService
{
    [WebMethod]
    [SoapDocumentMethod("http://www.lormero.net/CriarBoleto", RequestNamespace = "http://www.lormero.net/", ResponseNamespace = "http://www.lormero.net/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string CriarBoleto(clsBancoBrasilAPI boleto, clsConfiguracaoAPI objConfig)
    {
        if (objConfig == null || string.IsNullOrEmpty(objConfig.ClientID) || string.IsNullOrEmpty(objConfig.ClientSecret))
            return CodigoBarras.Resposta(401, "Credenciais ausentes", null, null, null);
        string token = CodigoBarras.Token(objConfig.Token, objConfig.ClientID, objConfig.ClientSecret, objConfig.AppKey);
        DateTime vencimento;
        string titulo = boleto.numeroTituloCliente ?? string.Empty;
        if (titulo.Length != 20 || !titulo.StartsWith("000" + boleto.numeroConvenio.ToString("0000000")) || boleto.valorOriginal <= 0
            || !DateTime.TryParseExact(boleto.dataVencimento, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out vencimento))
            return CodigoBarras.Resposta(400, "Dados do boleto incompletos", token, null, null);
        string livre = "000000" + titulo.Substring(3) + (boleto.numeroCarteira ?? string.Empty).PadLeft(2, '0');
        long centavos = (long)Math.Round(boleto.valorOriginal * 100);
        return CodigoBarras.Resposta(201, "Boleto registrado para " + (boleto.pagador == null ? "" : boleto.pagador.nome), token, titulo.Substring(10),
            CodigoBarras.Codigo("001", vencimento, centavos, livre));
    }
}

[XmlType(Namespace = "http://www.lormero.net/")]
public class clsBancoBrasilAPI
{
    public int numeroConvenio;
    public string numeroCarteira;
    public string dataVencimento;
    public double valorOriginal;
    public string numeroTituloCliente;
    public Pagador pagador;
}

[XmlType(Namespace = "http://www.lormero.net/")]
public class Pagador
{
    public string nome;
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
