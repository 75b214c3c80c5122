using System.Web;

namespace lormero.Paginas
{
    /// <summary>
    /// Page base class of the web project (the ASP.NET pages are not in this repository): only the members
    /// that the business layer calls.
    /// </summary>
    public class clsPaginaBase : System.Web.UI.Page
    {
        /// <summary>Value kept under the given key in the current request's Session.</summary>
        public object PegarValorSession(string chave)
        {
            return HttpContext.Current.Session[chave];
        }
    }
}
