/*
 * Wraps one Category under the property category, so a JSON object with a category key
 * deserializes into it.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.MercadoLivreAPI
{
    public class Principal
    {
        Category v_principal_category;

        public Category category
        {
            get { return v_principal_category; }
            set { v_principal_category = value;  }
        }
    }
}
