/*
 * Saves system settings and reads them back. The settings are loaded first, so fields left
 * unchanged keep their stored values; five are then changed and saved, and a fresh load must show
 * them.
 */
using System;
using System.Collections;
using System.Web;
using Xunit;

namespace lormero.Negocio.Tests
{
    public class ConfiguracaoTests
    {
        [Fact]
        public void GravarECarregarDevolvemOsMesmosValores()
        {
            Sessao.Executar(() =>
            {
                clsConfiguracaoSistema configuracao = new clsConfiguracaoSistema();
                configuracao.Carregar();
                configuracao.markup = 1.35m;
                configuracao.SegmentoEmpresa = "Terceirista";
                configuracao.UtilizaLote = true;
                configuracao.UsuarioSalesForce = "usuario.api";
                configuracao.SenhaSalesForce = "senha.api";
                configuracao.Gravar(1);

                clsConfiguracaoSistema lida = new clsConfiguracaoSistema();
                lida.Carregar();
                Assert.Equal(1.35m, lida.markup);
                Assert.Equal("Terceirista", lida.SegmentoEmpresa);
                Assert.True(lida.UtilizaLote);
                // The SalesForce user and password are checked directly in tb_configuracao through
                // Consulta's plain SQL.
                Assert.Equal(new object[] { "usuario.api", "senha.api" }, new Consulta().Linhas("SELECT ds_usuario_api_salesforce, ds_senha_api_salesforce FROM tb_configuracao")[0].ItemArray);
                // CodigoEmpresa must equal the company code kept in the session.
                Assert.Equal(Convert.ToInt32(HttpContext.Current.Session["v_admin_empresa_codigo"]), lida.CodigoEmpresa);
                // Reading the property back gives an encrypted form, which Decrypt with the key
                // turns back into the text that was set.
                lida.senhaCertificadoDigital = "lormero-nfe";
                Assert.Equal("lormero-nfe", clsBase.Decrypt(lida.senhaCertificadoDigital, "<chave-secreta>", true));
            });
        }
    }
}
