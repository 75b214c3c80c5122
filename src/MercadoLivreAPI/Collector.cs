/*
 * Holds the id from a Payment's collector object as text; other keys in that object are ignored
 * under Newtonsoft.Json's default settings.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    using Newtonsoft.Json;

    public class Collector
    {
        private string v_id;

        [JsonProperty("id")]
        public string id
        {
            get
            {
                return this.v_id;
            }
            set
            {
                this.v_id = value;
            }
        }
    }
}
