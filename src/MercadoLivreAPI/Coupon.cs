/*
 * Pairs a coupon id with its amount. The amount is a string, so it must be parsed before
 * arithmetic, and the id is an untyped object holding whatever JSON value arrives.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    using Newtonsoft.Json;

    public class Coupon
    {
        private string v_amount;
        private object v_id;

        [JsonProperty("amount")]
        public string amount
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
    }
}
