<%@ WebService Language="C#" Class="lormeRoNFe" %>
// The web application's NF-e service (lormero.Negocio.NFe.lormeRoNFe calls it; appSetting lormero.WebService and
// setting lormero_negocio_NFe_lormeRoNFe point at it). Each operation works for the company it is given: the
// company's database (tb_empresa_admin.ds_banco) goes into the request's Session, as the login page leaves it, and
// the business classes do the work. Operations: the NF-e/RPS queue (IncluirNotaFiscalEletronica*: the NF-e is
// checked against the schema of its layout first), the cancellation of an NF-e by number, and the inbound NF-e and
// CT-e found in the national environment (CarregaNFEntradaRespostaSemValidacaoXSD, CarregaCteRespostaCargaAutomatica).
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Web.Services;
using System.Xml;
using lormero.AcessoDados;
using lormero.Negocio;

[WebService(Namespace = "http://localhost/lormero.paginas/nfe/")]
[WebServiceBinding(Name = "lormeRoNFeSoap", Namespace = "http://localhost/lormero.paginas/nfe/")]
public class lormeRoNFe : WebService
{
    /// <summary>What the login page leaves in Session for the company: its database and keys.</summary>
    void Conectar(int codigoEmpresa)
    {
        string admin = clsBase.Decrypt(new AppSettingsReader().GetValue("lormero.ConexaoBaseDeDados", typeof(string)).ToString(), "<chave-secreta>", true);
        DataRow empresa = SqlHelper.ExecuteDataset(admin, "pr_empresa_admin_seleciona", codigoEmpresa).Tables[0].Rows[0];
        Session["v_connectionstring"] = empresa["ds_banco"];
        Session["v_admin_empresa_codigo"] = empresa["cd_empresa_admin"];
        Session["v_admin_empresa_nome"] = empresa["nm_empresa"];
        Session["v_admin_empresa_pasta"] = empresa["ds_pasta"];
        Session["v_admin_empresa_segmento_pasta"] = empresa["ds_segmento_pasta"];
    }

    /// <summary>Queues an NF-e (or an RPS) for the lot: "" when queued, else why it was refused.</summary>
    string Incluir(int codigoEmpresa, string xml, string email, bool assinada)
    {
        try
        {
            Conectar(codigoEmpresa);
            XmlDocument documento = new XmlDocument();
            documento.LoadXml(xml);
            clsNotaFiscalEletronica nota = new clsNotaFiscalEletronica();
            nota.CodigoEmpresaAdmin = codigoEmpresa;
            nota.Xml = xml;
            nota.emailDestinatario = email;
            nota.XmlAssinado = assinada;
            nota.CodigoNotaFiscalEletronicaSituacao = clsNotaFiscalEletronica.Situacao.Pendente;
            nota.TipoEmissao = 1;
            if (documento.DocumentElement.LocalName == "PedidoEnvioRPS")
            {
                nota.CodigoNotaFiscalEletronicaTipo = clsNotaFiscalEletronica.Tipo.NFServico;
                nota.ChaveAcesso = " ";
            }
            else
            {
                clsConfiguracaoSistema config = new clsConfiguracaoSistema();
                config.Carregar();
                string versao = config.Versao310 == string.Empty ? config.VersaoNFe : config.Versao310;
                string xsd = new AppSettingsReader().GetValue("lormero.nfe.caminho.fisico", typeof(string)).ToString() + "xsd/" + versao + "/nfe_v" + versao + ".xsd";
                string erros = string.Empty;
                documento.Schemas.Add("http://www.portalfiscal.inf.br/nfe", xsd);
                documento.Validate(delegate(object sender, System.Xml.Schema.ValidationEventArgs e) { erros += (erros == string.Empty ? "" : " | ") + e.Message; });
                if (erros != string.Empty)
                    return erros;
                XmlElement infNFe = (XmlElement)documento.GetElementsByTagName("infNFe")[0];
                nota.CodigoNotaFiscalEletronicaTipo = clsNotaFiscalEletronica.Tipo.Normal;
                nota.ChaveAcesso = infNFe.GetAttribute("Id").Replace("NFe", "");
                nota.TipoEmissao = Convert.ToInt32(infNFe.GetElementsByTagName("tpEmis")[0].InnerText);
            }
            nota.Inserir();
            return string.Empty;
        }
        catch (Exception e)
        {
            return e.Message;
        }
    }

    [WebMethod(EnableSession = true)]
    public string IncluirNotaFiscalEletronicaNaoAssinada(int codigoEmpresa, string xml, string email, bool GeraTabela, string Token)
    {
        return Incluir(codigoEmpresa, xml, email, false);
    }

    [WebMethod(EnableSession = true)]
    public string IncluirNotaFiscalEletronicaAssinada(int codigoEmpresa, string xml, string email, bool GeraTabela, string Token)
    {
        return Incluir(codigoEmpresa, xml, email, true);
    }

    [WebMethod(EnableSession = true)]
    public string IncluirNotaFiscalEletronicaNaoAssinadaServico(int codigoEmpresa, string xml, string email, string Token)
    {
        return Incluir(codigoEmpresa, xml, email, false);
    }

    /// <summary>Queues the cancellation event of the NF-e of that number (and series, when given).</summary>
    [WebMethod(EnableSession = true)]
    public bool CancelarNotaFiscalEletronicaNaoAssinada(int codigoEmpresaAdmin, int NumeroNFe, string justificativa, int codigoUsuario, int serie, string Token)
    {
        Conectar(codigoEmpresaAdmin);
        clsNotaFiscalEletronica nota = new clsNotaFiscalEletronica();
        if (serie > 0)
            nota.Carregar(codigoEmpresaAdmin, NumeroNFe, true, serie);
        else
            nota.Carregar(codigoEmpresaAdmin, NumeroNFe, true);
        // Layout 4.00 cancels an NF-e by an event (110111).
        new clsNotaFiscalEletronica().CancelarNfeComoEvento(codigoEmpresaAdmin, nota.CodigoNotaFiscalEletronica, codigoUsuario, justificativa);
        return true;
    }

    /// <summary>Records an inbound NF-e with its authorisation; for a known supplier or customer, its inbound billing too.</summary>
    [WebMethod(EnableSession = true)]
    public string CarregaNFEntradaRespostaSemValidacaoXSD(int codigoEmpresa, string xml, string xmlResposta, string ChaveAcesso, string CNPJEmitente, bool GeraTabela, string Token)
    {
        Conectar(codigoEmpresa);
        Entrada(codigoEmpresa, xml, xmlResposta, ChaveAcesso, clsNotaFiscalEletronica.Tipo.Normal);
        if (GeraTabela)
            new clsFaturamento().GravaXML(xml, 0);
        return string.Empty;
    }

    /// <summary>Records an inbound CT-e with its authorisation, and the CT-e itself (clsConhecimentoTraspEletronico).</summary>
    [WebMethod(EnableSession = true)]
    public string CarregaCteRespostaCargaAutomatica(int codigoEmpresa, string xml, string xmlResposta, string ChaveAcesso, string CNPJEmitente, bool GeraTabela, string Token)
    {
        Conectar(codigoEmpresa);
        Entrada(codigoEmpresa, xml, xmlResposta, ChaveAcesso, clsNotaFiscalEletronica.Tipo.CTe);
        new clsConhecimentoTraspEletronico().GravaXMLCTECargaAutomatica(codigoEmpresa, xml, 0, xmlResposta);
        return string.Empty;
    }

    static void Entrada(int codigoEmpresa, string xml, string xmlResposta, string chave, clsNotaFiscalEletronica.Tipo tipo)
    {
        clsNotaFiscalEletronica nota = new clsNotaFiscalEletronica();
        nota.CodigoEmpresaAdmin = codigoEmpresa;
        nota.Xml = xml;
        nota.XmlResposta = xmlResposta;
        nota.ChaveAcesso = chave;
        nota.NFEntrada = true;
        nota.XmlAssinado = true;
        nota.TipoEmissao = 1;
        nota.CodigoNotaFiscalEletronicaTipo = tipo;
        nota.CodigoNotaFiscalEletronicaSituacao = clsNotaFiscalEletronica.Situacao.Processado;
        nota.Inserir();
    }
}
