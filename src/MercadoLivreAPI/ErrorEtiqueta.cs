/*
 * Holds an error reply for label requests, read through Newtonsoft.Json. The JsonProperty names
 * map the JSON keys status, failed_shipments and message onto these properties, two of which have
 * different C# names.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace lormero.Negocio.MercadoLivreAPI
{
    public class ErrorEtiqueta
    {
        private int v_error_status;
        /// <summary>
        /// Null when the JSON has no failed_shipments key.
        /// </summary>
        private List<FailedShipment> v_error_failed_shipments;
        private string v_error_message;

        /// <summary>
        /// Without this mapping, the serializer would use the key statusError, taken from the
        /// property name.
        /// </summary>
        [JsonProperty("status")]
        public int statusError
        {
            get { return v_error_status; }
            set { v_error_status = value; }
        }

        [JsonProperty("failed_shipments")]
        public List<FailedShipment> failed_shipments
        {
            get { return v_error_failed_shipments; }
            set { v_error_failed_shipments = value; }
        }

        [JsonProperty("message")]
        public string messageError
        {
            get { return v_error_message; }
            set { v_error_message = value; }
        }
    }
}
