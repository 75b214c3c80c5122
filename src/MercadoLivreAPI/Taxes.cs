/*
 * Holds a tax amount and its currency id as untyped objects, so a numeric amount arrives as a
 * boxed long or double and must be converted before decimal arithmetic.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    using Newtonsoft.Json;

    public class Taxes
    {
        private object v_amount;
        private object v_currency_id;

        [JsonProperty("amount")]
        public object amount
        {
            get
            {
                return this.v_amount;
            }
            set
            {
                this.v_amount = value;
            }
        }

        [JsonProperty("currency_id")]
        public object currency_id
        {
            get
            {
                return this.v_currency_id;
            }
            set
            {
                this.v_currency_id = value;
            }
        }
    }
}
