/*
 * Gives application code one configuration object per web session: the getter returns the instance
 * stored in the session, or, when none is stored, a freshly loaded one that it does not store, so
 * each read before a set calls Carregar again; only the setter writes the session slot.
 */
using System.Web;
using System.Web.UI;

namespace lormero.Negocio
{
    public static class clsStaticConfiguracaoSistema
    {
        public static clsConfiguracaoSistema objConfig
        {
            get
            {
                Page p  = new Page();

                if (p.Session["clsStaticConfiguracaoSistema"] == null)
                {
                    clsConfiguracaoSistema objConf = new clsConfiguracaoSistema();
                    objConf.Carregar();
                    return objConf;
                }
                else
                {
                    return (clsConfiguracaoSistema)p.Session["clsStaticConfiguracaoSistema"];
                }
            }
                set
                {
                    Page p = new Page();
                    p.Session["clsStaticConfiguracaoSistema"] = value;
                }

        }
    }
}
