/*
 * Links an order to a marketplace order id and to the seller's name, id and email, as a mutable
 * record mapped by Newtonsoft.Json.
 */
using System.Data.SqlClient;
using lormero.AcessoDados;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace lormero.Negocio.JetAPI
{
    public class OrderZapcommerce
    {
        private string v_idOrderZap;
        public string v_nameSeller;
        public int? v_idSeller;
        public string v_emailSeller;

        /// <summary>
        /// The order id is a string, so ids with letters or leading zeros are kept as received.
        /// </summary>
        [JsonProperty("idOrderZap")]
        public string IdOrderZap
        {
            set { v_idOrderZap = value; }
            get { return v_idOrderZap; }
        }

        [JsonProperty("nameSeller")]
        public string NameSeller
        {
            set { v_nameSeller = value; }
            get { return v_nameSeller; }
        }

        /// <summary>
        /// IdSeller is nullable, so a missing seller id reads as null rather than 0.
        /// </summary>
        [JsonProperty("idSeller")]
        public int? IdSeller
        {
            set { v_idSeller = value; }
            get { return v_idSeller; }
        }

        [JsonProperty("emailSeller")]
        public string EmailSeller
        {
            set { v_emailSeller = value; }
            get { return v_emailSeller; }
        }
    }
}
