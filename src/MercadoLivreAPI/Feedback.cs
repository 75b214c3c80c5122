/*
 * Holds sale and purchase feedback as untyped objects. Newtonsoft.Json fills each one with
 * whatever JSON value is present (a JObject, a boxed primitive or null), so callers must inspect
 * the runtime type before reading fields.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    using Newtonsoft.Json;

    public class Feedback
    {
        private object v_sale;
        private object v_purchase;


        [JsonProperty("sale")]
        public object sale
        {
            get
            {
                return this.v_sale;
            }
            set
            {
                this.v_sale = value;
            }
        }

        [JsonProperty("purchase")]
        public object purchase
        {
            get
            {
                return this.v_purchase;
            }
            set
            {
                this.v_purchase = value;
            }
        }
    }
}
