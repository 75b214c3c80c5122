/*
 * Holds one pickup time slot bound through public fields; its PickupTimeId feeds
 * PickupIntegration's pickup_time_id, and Date stays 0 when absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace lormero.Negocio.ShopeeAPI
{
    public class TimeSlot
    {
        [JsonProperty("date")]
        public long Date;
        [JsonProperty("time_text")]
        public string TimeText;
        [JsonProperty("pickup_time_id")]
        public string PickupTimeId;
        [JsonProperty("flags")]
        public List<string> Flags;
    }

}
