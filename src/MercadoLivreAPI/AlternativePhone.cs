/*
 * Carries a second phone contact as three text fields, each mapped to a JSON key; Buyer and Seller
 * each hold one next to a Phone, which has the same fields plus a verified flag.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    using Newtonsoft.Json;

    public class AlternativePhone
    {
        private string v_number;
        private string v_extension;
        private string v_area_code;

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

        /// <summary>
        /// Kept as a string, so a numeric area code in the JSON is stored as its digits as text.
        /// </summary>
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
    }
}
