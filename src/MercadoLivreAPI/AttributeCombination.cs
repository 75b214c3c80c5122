/*
 * Describes one entry of a Variation's attribute_combinations list. It holds an id and a name, one
 * chosen value given as value_id, value_name and value_struct, and a values list of Value entries.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    using System.Collections.Generic;

    using Newtonsoft.Json;

    public class AttributeCombination
    {
        /// <summary>
        /// id, value_id and value_struct are object, so any JSON shape fits; Newtonsoft.Json fills
        /// them with a boxed number or string, a JObject, a JArray or null, and callers must test
        /// the runtime type before use.
        /// </summary>
        private object v_id;
        private string v_name;
        private object v_value_id;
        private string v_value_name;
        private object v_value_struct;
        private List<Value> v_values;

        [JsonProperty("id")]
        public object id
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

        [JsonProperty("value_struct")]
        public object value_struct
        {
            get
            {
                return this.v_value_struct;
            }
            set
            {
                this.v_value_struct = value;
            }
        }

        /// <summary>
        /// Stays null when the JSON lacks this key, because no empty list is created by the class.
        /// </summary>
        [JsonProperty("values")]
        public List<Value> values
        {
            get
            {
                return this.v_values;
            }
            set
            {
                this.v_values = value;
            }
        }
    }
}
