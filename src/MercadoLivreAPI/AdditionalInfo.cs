/*
 * Holds one type/value pair of text, read from or written to JSON through Newtonsoft.Json;
 * BillingInfo keeps a list of these under additional_info.
 */
using Newtonsoft.Json;
using System;

namespace lormero.Negocio.MercadoLivreAPI
{
    public class AdditionalInfo
    {
        private string v_type;
        private string v_value;

        /// <summary>
        /// Maps to the lowercase key "type", even though the C# property is capitalized.
        /// </summary>
        [JsonProperty("type")]
        public string Type
        {
            get
            {
                return this.v_type;
            }
            set
            {
                this.v_type = value;
            }
        }

        [JsonProperty("value")]
        public string Value
        {
            get
            {
                return this.v_value;
            }
            set
            {
                this.v_value = value;
            }
        }
    }
}
