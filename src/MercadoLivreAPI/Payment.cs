/*
 * Models a payment record from the Mercado Pago payments API and fetches one by id. buscaPagamento
 * sends an authenticated GET, reads the whole reply as text, and has Newtonsoft.Json build a new
 * Payment through the JsonProperty-mapped properties below; the instance it is called on is
 * neither read nor changed. Four amounts are decimal, while shipping_cost is a double,
 * coupon_amount and installment_amount are strings, and several ids are untyped objects, so
 * callers convert values before arithmetic or comparison.
 */
using System;
using System.Collections.Generic;

namespace lormero.Negocio.MercadoLivreAPI
{
    using System.Net;
    using System.Security.Policy;
    using System.IO;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public class Payment
    {
        /// <summary>
        /// buscaPagamento is an instance method, so a Payment must be created through this
        /// constructor before any fetch.
        /// </summary>
        public Payment()
        {

        }

        private string v_reason;
        /// <summary>
        /// status_code and the other object-typed fields receive a boxed primitive (long, double,
        /// string or bool), a JObject, a JArray or null, depending on the JSON.
        /// </summary>
        private object v_status_code;
        /// <summary>
        /// Non-nullable value fields such as this decimal keep 0 when the key is missing, but a
        /// JSON null for them makes deserialization throw, and buscaPagamento then rethrows that
        /// failure.
        /// </summary>
        private decimal v_total_paid_amount;
        private string v_operation_type;
        private decimal v_transaction_amount;
        /// <summary>
        /// Text rather than DateTime, unlike date_created, so a null approval date loads as null
        /// instead of failing; callers parse it themselves.
        /// </summary>
        private string v_date_approved;
        private Collector v_collector;
        private object v_coupon_id;
        /// <summary>
        /// A count only; nothing here derives installment_amount from it, which is read from the
        /// JSON as text.
        /// </summary>
        private int v_installments;
        private string v_authorization_code;
        private decimal v_taxes_amount;
        private object v_id;
        /// <summary>
        /// DateTime fields are parsed by Newtonsoft.Json from the date text, and a null value for
        /// any of them fails the whole deserialization.
        /// </summary>
        private DateTime v_date_last_modified;
        private string v_coupon_amount;
        /// <summary>
        /// Null when the key is absent; an empty JSON array yields an empty list.
        /// </summary>
        private List<string> v_available_actions;
        /// <summary>
        /// A double, unlike the decimal amounts, so adding it to them needs an explicit conversion
        /// such as (decimal)shipping_cost.
        /// </summary>
        private double v_shipping_cost;
        private string v_installment_amount;
        private DateTime v_date_created;
        private object v_activation_uri;
        private decimal v_overpaid_amount;
        private string v_status_detail;
        private string v_issuer_id;
        private string v_payment_method_id;
        private string v_payment_type;
        private object v_deferred_period;
        /// <summary>
        /// Null unless the reply carries an atm_transfer_reference object.
        /// </summary>
        private AtmTransferReference v_atm_transfer_reference;
        private string v_site_id;
        private string v_payer_id;
        /// <summary>
        /// Untyped, so a numeric order id arrives as a boxed long and needs a conversion before it
        /// is compared with a string id.
        /// </summary>
        private object v_order_id;
        private string v_currency_id;
        private string v_status;
        private object v_transaction_order_id;

        [JsonProperty("reason")]
        public string reason
        {
            get
            {
                return this.v_reason;
            }
            set
            {
                this.v_reason = value;
            }
        }

        [JsonProperty("status_code")]
        public object status_code
        {
            get
            {
                return this.v_status_code;
            }
            set
            {
                this.v_status_code = value;
            }
        }

        [JsonProperty("total_paid_amount")]
        public decimal total_paid_amount
        {
            get
            {
                return this.v_total_paid_amount;
            }
            set
            {
                this.v_total_paid_amount = value;
            }
        }

        [JsonProperty("operation_type")]
        public string operation_type
        {
            get
            {
                return this.v_operation_type;
            }
            set
            {
                this.v_operation_type = value;
            }
        }

        [JsonProperty("transaction_amount")]
        public decimal transaction_amount
        {
            get
            {
                return this.v_transaction_amount;
            }
            set
            {
                this.v_transaction_amount = value;
            }
        }

        [JsonProperty("date_approved")]
        public string date_approved
        {
            get
            {
                return this.v_date_approved;
            }
            set
            {
                this.v_date_approved = value;
            }
        }

        [JsonProperty("collector")]
        public Collector collector
        {
            get
            {
                return this.v_collector;
            }
            set
            {
                this.v_collector = value;
            }
        }

        [JsonProperty("coupon_id")]
        public object coupon_id
        {
            get
            {
                return this.v_coupon_id;
            }
            set
            {
                this.v_coupon_id = value;
            }
        }

        [JsonProperty("installments")]
        public int installments
        {
            get
            {
                return this.v_installments;
            }
            set
            {
                this.v_installments = value;
            }
        }

        [JsonProperty("authorization_code")]
        public string authorization_code
        {
            get
            {
                return this.v_authorization_code;
            }
            set
            {
                this.v_authorization_code = value;
            }
        }

        [JsonProperty("taxes_amount")]
        public decimal taxes_amount
        {
            get
            {
                return this.v_taxes_amount;
            }
            set
            {
                this.v_taxes_amount = value;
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

        [JsonProperty("date_last_modified")]
        public DateTime date_last_modified
        {
            get
            {
                return this.v_date_last_modified;
            }
            set
            {
                this.v_date_last_modified = value;
            }
        }

        [JsonProperty("coupon_amount")]
        public string coupon_amount
        {
            get
            {
                return this.v_coupon_amount;
            }
            set
            {
                this.v_coupon_amount = value;
            }
        }

        [JsonProperty("available_actions")]
        public List<string> available_actions
        {
            get
            {
                return this.v_available_actions;
            }
            set
            {
                this.v_available_actions = value;
            }
        }

        [JsonProperty("shipping_cost")]
        public double shipping_cost
        {
            get
            {
                return this.v_shipping_cost;
            }
            set
            {
                this.v_shipping_cost = value;
            }
        }

        [JsonProperty("installment_amount")]
        public string installment_amount
        {
            get
            {
                return this.v_installment_amount;
            }
            set
            {
                this.v_installment_amount = value;
            }
        }

        [JsonProperty("date_created")]
        public DateTime date_created
        {
            get
            {
                return this.v_date_created;
            }
            set
            {
                this.v_date_created = value;
            }
        }

        [JsonProperty("activation_uri")]
        public object activation_uri
        {
            get
            {
                return this.v_activation_uri;
            }
            set
            {
                this.v_activation_uri = value;
            }
        }

        [JsonProperty("overpaid_amount")]
        public decimal overpaid_amount
        {
            get
            {
                return this.v_overpaid_amount;
            }
            set
            {
                this.v_overpaid_amount = value;
            }
        }

        [JsonProperty("status_detail")]
        public string status_detail
        {
            get
            {
                return this.v_status_detail;
            }
            set
            {
                this.v_status_detail = value;
            }
        }

        [JsonProperty("issuer_id")]
        public string issuer_id
        {
            get
            {
                return this.v_issuer_id;
            }
            set
            {
                this.v_issuer_id = value;
            }
        }

        [JsonProperty("payment_method_id")]
        public string payment_method_id
        {
            get
            {
                return this.v_payment_method_id;
            }
            set
            {
                this.v_payment_method_id = value;
            }
        }

        [JsonProperty("payment_type")]
        public string payment_type
        {
            get
            {
                return this.v_payment_type;
            }
            set
            {
                this.v_payment_type = value;
            }
        }

        [JsonProperty("deferred_period")]
        public object deferred_period
        {
            get
            {
                return this.v_deferred_period;
            }
            set
            {
                this.v_deferred_period = value;
            }
        }

        [JsonProperty("atm_transfer_reference")]
        public AtmTransferReference atm_transfer_reference
        {
            get
            {
                return this.v_atm_transfer_reference;
            }
            set
            {
                this.v_atm_transfer_reference = value;
            }
        }

        [JsonProperty("site_id")]
        public string site_id
        {
            get
            {
                return this.v_site_id;
            }
            set
            {
                this.v_site_id = value;
            }
        }

        [JsonProperty("payer_id")]
        public string payer_id
        {
            get
            {
                return this.v_payer_id;
            }
            set
            {
                this.v_payer_id = value;
            }
        }

        [JsonProperty("order_id")]
        public object order_id
        {
            get
            {
                return this.v_order_id;
            }
            set
            {
                this.v_order_id = value;
            }
        }

        [JsonProperty("currency_id")]
        public string currency_id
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

        [JsonProperty("status")]
        public string status
        {
            get
            {
                return this.v_status;
            }
            set
            {
                this.v_status = value;
            }
        }

        [JsonProperty("transaction_order_id")]
        public object transaction_order_id
        {
            get
            {
                return this.v_transaction_order_id;
            }
            set
            {
                this.v_transaction_order_id = value;
            }
        }

        /// <summary>
        /// Fetches the payment with this id using the given access token and returns a new Payment
        /// built from the JSON body; the current instance is left untouched.
        /// </summary>
        public Payment buscaPagamento(string token, string id)
        {
            // id is appended as is after the payments path, so its text becomes the last segment
            // of the URL.
            string urlRest = "https://api.mercadopago.com/v1/payments/" + id;

            HttpWebRequest request = WebRequest.Create(urlRest) as HttpWebRequest;

            request.Method = "GET";
            // Sends the token as a Bearer credential in the Authorization header; the token text
            // is not checked here.
            request.Headers.Add("Authorization", "Bearer " + token);
            // Sets the process-wide ServicePointManager protocol to TLS 1.1 or 1.2. This affects
            // every later HttpWebRequest in the application domain, not only this one, and it
            // takes effect here because the connection opens at GetResponse.
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            // Closes the connection after this reply instead of keeping it for reuse.
            request.KeepAlive = false;

            try
            {
                // GetResponse throws WebException for a non-success HTTP status or a network
                // failure, so an error reply never reaches the deserializer and ends in the catch.
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                Stream dataStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(dataStream);
                // Reads the entire body into memory as one string before parsing.
                String responseFromServer = reader.ReadToEnd();

                // Keys not mapped by a JsonProperty are ignored and unmapped properties keep their
                // defaults, so a body of another shape still yields a Payment, just with empty or
                // default fields.
                Payment pagamento = JsonConvert.DeserializeObject<Payment>(responseFromServer);

                // Closing the reader also closes the response stream; the response itself is
                // closed next.
                reader.Close();
                response.Close();
                return pagamento;
            }
            catch (Exception e)
            {
                // Any failure in the request, the read or the parse reaches callers as a plain
                // Exception holding only the original message; the original exception is not
                // attached as InnerException.
                throw new Exception(e.Message);
            }
        }
    }
}
