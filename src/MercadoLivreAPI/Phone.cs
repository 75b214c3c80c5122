/*
 * Holds a phone contact as number, extension and area code text plus a verified flag. It matches
 * AlternativePhone apart from that extra field, and Buyer and Seller each hold one.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    using Newtonsoft.Json;

    public class Phone
    {
        private string v_number;
        private string v_extension;
        private string v_area_code;
        /// <summary>
        /// A bool, so a missing key reads as false and a JSON null makes deserialization throw;
        /// false cannot tell an unverified phone from an absent flag.
        /// </summary>
        private bool v_verified;

        [JsonProperty("number")]
        public string number
        {
            get
            {
                return this.v_number;
            }
            set
            {
                this.v_number = value;
            }
        }

        [JsonProperty("extension")]
        public string extension
        {
            get
            {
                return this.v_extension;
            }
            set
            {
                this.v_extension = value;
            }
        }

        [JsonProperty("area_code")]
        public string area_code
        {
            get
            {
                return this.v_area_code;
            }
            set
            {
                this.v_area_code = value;
            }
        }

        [JsonProperty("verified")]
        public bool verified
        {
            get
            {
                return this.v_verified;
            }
            set
            {
                this.v_verified = value;
            }
        }
    }
}
