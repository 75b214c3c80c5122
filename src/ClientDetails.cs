/*
 * Holds a client's browser IP and user agent as strings mapped to the JSON keys browser_ip and
 * user_agent. Each property only stores and returns its backing field, with no validation.
 */
using Newtonsoft.Json;

namespace lormero.Negocio
{
    public class ClientDetails
    {
        private string v_browserIp;
        private string v_userAgent;

        [JsonProperty("browser_ip")]
        public string BrowserIp
        {
            get
            {
                return v_browserIp;
            }
            set
            {
                v_browserIp = value;
            }
        }

        [JsonProperty("user_agent")]
        public string UserAgent
        {
            get
            {
                return v_userAgent;
            }
            set
            {
                v_userAgent = value;
            }
        }
    }
}
