/*
 * Holds a seller's name, code and email as a mutable record mapped by Newtonsoft.Json. The name is
 * read from and written to the JSON key nome.
 */
using System.Data.SqlClient;
using lormero.AcessoDados;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace lormero.Negocio.JetAPI
{
    public class SellerCode
    {
        private string v_nome;
        private string v_code;
        private string v_email;

        [JsonProperty("nome")]
        public string Nome
        {
            set { v_nome = value; }
            get { return v_nome; }
        }

        /// <summary>
        /// Code is a string, so leading zeros in seller codes are kept.
        /// </summary>
        [JsonProperty("code")]
        public string Code
        {
            set { v_code = value; }
            get { return v_code; }
        }

        [JsonProperty("email")]
        public string Email
        {
            set { v_email = value; }
            get { return v_email; }
        }
    }
}
