/*
 * Models the seller side of an order with the same keys as Buyer apart from billing_info: two
 * phones, plus id, names, nickname and email as text. The nested phone objects stay null when
 * their keys are absent.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    using Newtonsoft.Json;

    public class Seller
    {
        /// <summary>
        /// Check phone and alternative_phone for null before reading number or area_code, since
        /// Newtonsoft.Json leaves them unset when the JSON omits them.
        /// </summary>
        private Phone v_phone;
        private AlternativePhone v_alternative_phone;
        private string v_nickname;
        private string v_last_name;
        /// <summary>
        /// A string id, so a numeric JSON id is stored as its digits and comparisons are textual;
        /// for example, "99" sorts after "100" in an ordinal comparison.
        /// </summary>
        private string v_id;
        private string v_first_name;
        private string v_email;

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
        /// Whatever text the JSON holds, possibly null; no format check happens here.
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
