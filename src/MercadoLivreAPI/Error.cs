/*
 * Maps the message, error and status keys of an error body to three strings.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    using Newtonsoft.Json;

    public class Error
    {
        private string v_message;
        private string v_error;
        private string v_status;

        [JsonProperty("message")]
        public string message
        {
            get
            {
                return this.v_message;
            }
            set
            {
                this.v_message = value;
            }
        }

        [JsonProperty("error")]
        public string error
        {
            get
            {
                return this.v_error;
            }
            set
            {
                this.v_error = value;
            }
        }

        /// <summary>
        /// A string, so a numeric status is kept as text (404 becomes "404") and must be parsed
        /// before any numeric comparison.
        /// </summary>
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
    }
}
