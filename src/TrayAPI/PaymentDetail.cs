/*
 * Wraps one Payment under the JSON key "Payment"; a payload without that key leaves Payment null.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.TrayAPI
{
    public class PaymentDetail
    {
        private Payment v_paymentdetail_payment;

        [JsonProperty("Payment")]
        public Payment Payment
        {
            get { return v_paymentdetail_payment; }
            set { v_paymentdetail_payment = value; }
        }
    }
}
