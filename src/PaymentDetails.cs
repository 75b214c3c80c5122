/*
 * Holds an order's payment method, card company and installment count as Json.NET binds them from
 * the payment_details keys.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using lormero.Negocio.ConexaoNuvemShop;

namespace lormero.Negocio
{
    public class PaymentDetails
    {
        private string v_method;
        [JsonProperty("method")]
        public string Method { get { return v_method; } set { v_method = value; } }
        /// <summary>
        /// Typed object so a null or any other JSON value is accepted without a conversion error.
        /// </summary>
        private object v_creditCardCompany;
        [JsonProperty("credit_card_company")]
        public object CreditCardCompany { get { return v_creditCardCompany; } set { v_creditCardCompany = value; } }
        private int v_installments;
        [JsonProperty("installments")]
        public int Installments { get { return v_installments; } set { v_installments = value; } }
    }
}
