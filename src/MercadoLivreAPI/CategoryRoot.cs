/*
 * Wraps a string-to-string dictionary that Json.NET fills from a JSON object under the key
 * Categorias.
 */
using System.Collections.Generic;

namespace lormero.Negocio.MercadoLivreAPI
{
    public class CategoryRoot
    {
        private Dictionary<string, string> v_Categorias;

        public Dictionary<string, string> Categorias
        {
            get { return v_Categorias; }
            set { v_Categorias = value; }
        }
    }
}
