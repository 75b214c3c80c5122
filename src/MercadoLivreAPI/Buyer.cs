/*
 * Models an order's buyer as read by Newtonsoft.Json: a billing document, main and alternative
 * phones, and name, nickname and email as text. Seller has the same keys except billing_info, so a
 * change to a shared key may need to be made in both classes.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.MercadoLivreAPI
{
    public class Buyer
    {
        /// <summary>
        /// Nested objects stay null when their key is absent, so check billing_info, phone and
        /// alternative_phone for null before reading their fields.
        /// </summary>
        private BillingInfo v_billing_info;
        private Phone v_phone;
        private AlternativePhone v_alternative_phone;
        private string v_nickname;
        private string v_last_name;
        /// <summary>
        /// A string, so a numeric JSON id is kept as its digits and compared as text rather than as
        /// a number.
        /// </summary>
        private string v_id;
        private string v_first_name;
        private string v_email;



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

        [JsonProperty("phone")]
        public Phone phone
        {
            get
            {
                return this.v_phone;
            }
            set
            {
                this.v_phone = value;
            }
        }

        [JsonProperty("alternative_phone")]
        public AlternativePhone alternative_phone
        {
            get
            {
                return this.v_alternative_phone;
            }
            set
            {
                this.v_alternative_phone = value;
            }
        }

        [JsonProperty("nickname")]
        public string nickname
        {
            get
            {
                return this.v_nickname;
            }
            set
            {
                this.v_nickname = value;
            }
        }

        [JsonProperty("last_name")]
        public string last_name
        {
            get
            {
                return this.v_last_name;
            }
            set
            {
                this.v_last_name = value;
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

        [JsonProperty("first_name")]
        public string first_name
        {
            get
            {
                return this.v_first_name;
            }
            set
            {
                this.v_first_name = value;
            }
        }

        /// <summary>
        /// Whatever text the JSON holds, possibly null; nothing here checks its format.
        /// </summary>
        [JsonProperty("email")]
        public string email
        {
            get
            {
                return this.v_email;
            }
            set
            {
                this.v_email = value;
            }
        }
    }
}
