/*
 * Reads only the "notification" key of a payload into a string; by default, Newtonsoft.Json
 * ignores any other keys.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.TrayAPI
{
    public class PaymentsNotification
    {
        private string v_paymentsnotification_notification;

        [JsonProperty("notification")]
        public string Notification
        {
            get { return v_paymentsnotification_notification; }
            set { v_paymentsnotification_notification = value; }
        }
    }
}
