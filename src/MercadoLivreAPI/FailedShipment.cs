/*
 * Holds one failed-shipment entry read from JSON, mapping the shipment_id, message, error_code and
 * status keys onto private fields through Json.NET JsonProperty attributes.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.MercadoLivreAPI
{
    public class FailedShipment
    {
        private string v_failedShipment_shipment_id;
        private string v_failedShipment_message;
        private string v_failedShipment_error_code;
        private int v_failedShipment_status;

        [JsonProperty("shipment_id")]
        public string shipment_id
        {
            get { return v_failedShipment_shipment_id; }
            set { v_failedShipment_shipment_id = value; }
        }

        [JsonProperty("message")]
        public string message
        {
            get { return v_failedShipment_message; }
            set { v_failedShipment_message = value; }
        }

        [JsonProperty("error_code")]
        public string error_code
        {
            get { return v_failedShipment_error_code; }
            set { v_failedShipment_error_code = value; }
        }

        /// <summary>
        /// status is an int, so a JSON value here that is neither a number nor a numeric string
        /// fails deserialization of the whole entry.
        /// </summary>
        [JsonProperty("status")]
        public int status
        {
            get { return v_failedShipment_status; }
            set { v_failedShipment_status = value; }
        }

    }
}
