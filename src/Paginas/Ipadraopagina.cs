using System;
using System.Data;
using System.Web;
using lormero.Negocio;

namespace lormero.Paginas
{
    /// <summary>
    /// Base page of the web project (the ASP.NET pages are not in this repository): only the members
    /// that the business layer calls.
    /// </summary>
    public class Ipadraopagina : System.Web.UI.Page
    {
        /// <summary>Address of the running web application (scheme, host and application path).</summary>
        public static string webConfigApplicationPath
        {
            get
            {
                HttpRequest request = HttpContext.Current.Request;
                return request.Url.GetLeftPart(UriPartial.Authority) + request.ApplicationPath;
            }
        }

        /// <summary>Code of the user logged in to this Session (the login page keeps it under "CodigoUsuario").</summary>
        public int CodigoUsuarioLogado
        {
            get { return Convert.ToInt32(HttpContext.Current.Session["CodigoUsuario"]); }
        }

        /// <summary>Whether the logged-in user's profile holds the feature of the given code.</summary>
        public bool VerificaPermissao(int codigoFuncionalidade)
        {
            DataRow[] usuario = new clsUsuario().Pesquisar(CodigoUsuarioLogado).Tables[0].Select("cd_usuario = " + CodigoUsuarioLogado);
            if (usuario.Length == 0 || usuario[0]["cd_perfil"] == DBNull.Value)
                return false;
            clsPerfil perfil = new clsPerfil();
            perfil.CodigoPerfil = Convert.ToInt32(usuario[0]["cd_perfil"]);
            return perfil.Selecionar().Tables[1].Select("cd_funcionalidade = " + codigoFuncionalidade).Length > 0;
        }

        /// <summary>The date itself, or the next working day when it falls on a weekend or a holiday.</summary>
        public DateTime ProximaDataPagamento(DateTime data)
        {
            return new lormero.Negocio.clsUtil().RetornaDiaUtil(data, true, false);
        }

        /// <summary>The text without accents and the characters the exported files can't carry.</summary>
        public string RetiraEspeciais(string campo)
        {
            return lormero.Negocio.clsUtil.RetiraEspeciais(campo);
        }
    }
}
