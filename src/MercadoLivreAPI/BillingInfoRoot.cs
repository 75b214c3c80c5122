/*
 * Wraps BillingInfo under a top-level billing_info key, so a body holding that key deserializes in
 * one step.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.MercadoLivreAPI
{
    public class BillingInfoRoot
    {
        private BillingInfo v_billing_info;

        [JsonProperty("billing_info")]
        public BillingInfo billing_info
        {
            get
            {
                return this.v_billing_info;
            }
            set
            {
                this.v_billing_info = value;
            }
        }
    }
}
