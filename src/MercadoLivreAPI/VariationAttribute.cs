/*
 * Describes one variation attribute by id, name and a chosen value; it has the same keys as
 * AttributeCombination apart from value_struct and values.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    using Newtonsoft.Json;

    public class VariationAttribute
    {
        private string v_name;
        private string v_id;
        /// <summary>
        /// Untyped, so a numeric value id arrives as a boxed long, a textual one as a string, and a
        /// JSON null as null; check its type before comparing.
        /// </summary>
        private object v_value_id;
        private string v_value_name;

        [JsonProperty("name")]
        public string name
        {
            get
            {
                return this.v_name;
            }
            set
            {
                this.v_name = value;
            }
        }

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

        [JsonProperty("value_id")]
        public object value_id
        {
            get
            {
                return this.v_value_id;
            }
            set
            {
                this.v_value_id = value;
            }
        }

        [JsonProperty("value_name")]
        public string value_name
        {
            get
            {
                return this.v_value_name;
            }
            set
            {
                this.v_value_name = value;
            }
        }
    }
}
