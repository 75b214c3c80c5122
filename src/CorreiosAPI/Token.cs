/*
 * Plain data holder that Newtonsoft.Json maps to and from a JSON object. Each property's
 * JsonProperty attribute names its JSON key, so the C# names can differ from the JSON ones. Every
 * value is kept as a string, and nothing is parsed or checked.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.CorreiosAPI
{
    public class Token
    {
        private string v_ambiente;
        private string v_id;
        private string v_ip;
        private string v_perfil;
        private string v_cnpj;
        private string v_emissao;
        private string v_expira_em;
        private string v_zone_off_set;
        private string v_token;

        [JsonProperty("ambiente")]
        public string Ambiente
        {
            get { return v_ambiente; }
            set { v_ambiente = value; }
        }

        [JsonProperty("id")]
        public string ID
        {
            get { return v_id; }
            set { v_id = value; }
        }

        [JsonProperty("ip")]
        public string IP
        {
            get { return v_ip; }
            set { v_ip = value; }
        }

        [JsonProperty("perfil")]
        public string Perfil
        {
            get { return v_perfil; }
            set { v_perfil = value; }
        }

        [JsonProperty("cnpj")]
        public string Cnpj
        {
            get { return v_cnpj; }
            set { v_cnpj = value; }
        }

        /// <summary>
        /// The issue and expiry times stay as the raw JSON text. Nothing in this class converts
        /// them to DateTime or combines them with ZoneOffSet.
        /// </summary>
        [JsonProperty("emissao")]
        public string Emissao
        {
            get { return v_emissao; }
            set { v_emissao = value; }
        }

        /// <summary>
        /// The JSON key is expiraEm, not the property name Expira. Renaming the property does not
        /// change the serialized key, but editing the attribute does.
        /// </summary>
        [JsonProperty("expiraEm")]
        public string Expira
        {
            get { return v_expira_em; }
            set { v_expira_em = value; }
        }

        [JsonProperty("zoneOffset")]
        public string ZoneOffSet
        {
            get { return v_zone_off_set; }
            set { v_zone_off_set = value; }
        }

        /// <summary>
        /// The "token" key is read into AccessToken. It is held as plain text, and no expiry check
        /// is made against Expira.
        /// </summary>
        [JsonProperty("token")]
        public string AccessToken
        {
            get { return v_token; }
            set { v_token = value; }
        }
    }
}
