/*
 * Minimal id and name shape into which buscaArvore reads the root category array; Json.NET ignores
 * any other keys in each element.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    public class CategoryBase
    {
        private string v_category_id;
        private string v_category_name;

        [Newtonsoft.Json.JsonProperty("id")]
        public string Id
        {
            get { return v_category_id; }
            set { v_category_id = value; }
        }

        [Newtonsoft.Json.JsonProperty("name")]
        public string Name
        {
            get { return v_category_name; }
            set { v_category_name = value; }
        }
    }
}
