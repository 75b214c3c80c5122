<%@ WebService Language="C#" Class="lormeRoIntegracaoSystax" %>
// The web application's integration service (lormero.Negocio.lormeRoLog.lormeRoIntegracaoSystax calls it; setting
// lormero_negocio_lormeRoLog_lormeRoIntegracaoSystax points at it). RegistroLogServico, the only operation the
// business layer calls, records a service log line in the company's database through clsSystax.RegistraLog.
using System;
using System.Configuration;
using System.Data;
using System.Web.Services;
using lormero.AcessoDados;
using lormero.Negocio;

[WebService(Namespace = "http://localhost/lormero.paginas/Externo/")]
[WebServiceBinding(Name = "lormeRoIntegracaoSystaxSoap", Namespace = "http://localhost/lormero.paginas/Externo/")]
public class lormeRoIntegracaoSystax : WebService
{
    [WebMethod(EnableSession = true)]
    public void RegistroLogServico(string Token, int CodigoEmpresaAdmin, string NomeServico, int Tipo, DateTime DataRegistro, string TituloLog,
        string CodigoRetorno, string DescricaoRetorno, string DescricaoDetalhadaLog, string CodigoItem)
    {
        string admin = clsBase.Decrypt(new AppSettingsReader().GetValue("lormero.ConexaoBaseDeDados", typeof(string)).ToString(), "<chave-secreta>", true);
        DataRow empresa = SqlHelper.ExecuteDataset(admin, "pr_empresa_admin_seleciona", CodigoEmpresaAdmin).Tables[0].Rows[0];
        Session["v_connectionstring"] = empresa["ds_banco"];
        Session["v_admin_empresa_codigo"] = empresa["cd_empresa_admin"];
        new clsSystax().RegistraLog(NomeServico, Tipo, DataRegistro, TituloLog, CodigoRetorno, DescricaoRetorno, DescricaoDetalhadaLog, CodigoItem);
    }
}
