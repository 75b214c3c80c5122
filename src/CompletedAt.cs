/*
 * Holds the three parts of an order's completion time as Json.NET binds them from the date,
 * timezone_type and timezone keys, with the date kept as unparsed text and the zone type as an
 * int.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using lormero.Negocio.ConexaoNuvemShop;

namespace lormero.Negocio
{
    public class CompletedAt
    {
        private string v_date;
        [JsonProperty("date")]
        public string Date { get { return v_date; } set { v_date = value; } }
        private int v_timezoneType;
        [JsonProperty("timezone_type")]
        public int TimezoneType { get { return v_timezoneType; } set { v_timezoneType = value; } }
        private string v_timezone;
        [JsonProperty("timezone")]
        public string Timezone { get { return v_timezone; } set { v_timezone = value; } }
    }
}
