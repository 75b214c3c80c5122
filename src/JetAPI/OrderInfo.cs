/*
 * Carries the shipping and invoice details attached to an order status: an identifier, a key, an
 * optional issue date, the shipping method, a note number, a tracking number and a shipping value.
 * It is a mutable record mapped by Newtonsoft.Json, and HistoryListOrderStatus.OrderInfo points to
 * it. Each property only stores into its own private field.
 */
using System;
using System.Data.SqlClient;
using lormero.AcessoDados;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace lormero.Negocio.JetAPI
{
    public class OrderInfo
    {
        private int v_idOrderInfo;
        private string v_key;
        private DateTime? v_dateIssuance;
        private string v_methodShipping;
        private string v_noteNumber;
        private string v_trackingNumber;
        private string v_shipping;

        /// <summary>
        /// Defaults to 0 when the JSON has no idOrderInfo.
        /// </summary>
        [JsonProperty("idOrderInfo")]
        public int IdOrderInfo
        {
            set { v_idOrderInfo = value; }
            get { return v_idOrderInfo; }
        }

        /// <summary>
        /// Key is an opaque string, and no length or format is checked.
        /// </summary>
        [JsonProperty("key")]
        public string Key
        {
            set { v_key = value; }
            get { return v_key; }
        }

        /// <summary>
        /// Nullable, so an order without an issue date reads as null instead of DateTime.MinValue.
        /// </summary>
        [JsonProperty("dateIssuance")]
        public DateTime? DateIssuance
        {
            set { v_dateIssuance = value; }
            get { return v_dateIssuance; }
        }

        [JsonProperty("methodShipping")]
        public string MethodShipping
        {
            set { v_methodShipping = value; }
            get { return v_methodShipping; }
        }

        [JsonProperty("noteNumber")]
        public string NoteNumber
        {
            set { v_noteNumber = value; }
            get { return v_noteNumber; }
        }

        [JsonProperty("trackingNumber")]
        public string TrackingNumber
        {
            set { v_trackingNumber = value; }
            get { return v_trackingNumber; }
        }

        [JsonProperty("shipping")]
        public string Shipping
        {
            set { v_shipping = value; }
            get { return v_shipping; }
        }
    }
}
