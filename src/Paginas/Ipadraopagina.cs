using System;
using System.Web;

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

        /// <summary>The date itself, or the next working day when it falls on a weekend or a holiday.</summary>
        public DateTime ProximaDataPagamento(DateTime data)
        {
            return new lormero.Negocio.clsUtil().RetornaDiaUtil(data, true, false);
        }
    }
}
