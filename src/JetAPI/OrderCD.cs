/*
 * Holds a code and a name for an order's CD as a Newtonsoft.Json-mapped record with plain get and
 * set properties.
 */
using System.Data.SqlClient;
using lormero.AcessoDados;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace lormero.Negocio.JetAPI
{
    public class OrderCD
    {
        public string v_code;
        public string v_nameCD;

        [JsonProperty("code")]
        public string Code
        {
            get { return v_code; }
            set { v_code = value; }
        }

        [JsonProperty("nameCD")]
        public string NameCD
        {
            get { return v_nameCD; }
            set { v_nameCD = value; }
        }
    }
}
