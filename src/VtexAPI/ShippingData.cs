/*
 * Holds an order's shipping block as Newtonsoft.Json reads it: an id, the delivery address,
 * per-item logistics entries and the selected addresses.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace lormero.Negocio.VtexAPI
{
    public class ShippingData
    {
        private string v_id;
        private Address v_address;
        private List<LogisticsInfo> v_logisticsInfo;
        /// <summary>
        /// TrackingHints is typed object, so Json.NET stores whatever token it finds there, such as
        /// a JArray for a JSON array, or null when the key is absent.
        /// </summary>
        private object v_trackingHints;
        /// <summary>
        /// SelectedAddresses uses the same Address type as the Address property, so each entry is
        /// read with the same key mapping.
        /// </summary>
        private List<Address> v_selectedAddresses;

        [JsonProperty("id")]
        public string Id
        {
            get => this.v_id;
            set => this.v_id = value;
        }
        [JsonProperty("address")]
        public Address Address
        {
            get => this.v_address;
            set => this.v_address = value;
        }
        [JsonProperty("logisticsInfo")]
        public List<LogisticsInfo> LogisticsInfo
        {
            get => this.v_logisticsInfo;
            set => this.v_logisticsInfo = value;
        }
        [JsonProperty("trackingHints")]
        public object TrackingHints
        {
            get => this.v_trackingHints;
            set => this.v_trackingHints = value;
        }
        [JsonProperty("selectedAddresses")]
        public List<Address> SelectedAddresses
        {
            get => this.v_selectedAddresses;
            set => this.v_selectedAddresses = value;
        }
    }
}
