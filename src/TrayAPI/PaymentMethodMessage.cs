/*
 * Carries the message texts and notification field of a payment method as unparsed strings read by
 * Newtonsoft.Json. Each property simply passes through to its backing field.
 */
using Newtonsoft.Json;


namespace lormero.Negocio.TrayAPI
{
    public class PaymentMethodMessage
    {
        private string v_paymentmethodmessage_notification;
        private string v_paymentmethodmessage_text;
        private string v_paymentmethodmessage_text_pag;
        private string v_paymentmethodmessage_text_confirm;
        private string v_paymentmethodmessage_confirmation;

        [JsonProperty("notification")]
        public string Notification
        {
            get { return v_paymentmethodmessage_notification; }
            set { v_paymentmethodmessage_notification = value; }
        }

        [JsonProperty("text")]
        public string Text
        {
            get { return v_paymentmethodmessage_text; }
            set { v_paymentmethodmessage_text = value; }
        }

        /// <summary>
        /// TextPag and TextConfirm map to text_pag and text_confirm and are kept apart from Text;
        /// no property combines them or falls back from one to another.
        /// </summary>
        [JsonProperty("text_pag")]
        public string TextPag
        {
            get { return v_paymentmethodmessage_text_pag; }
            set { v_paymentmethodmessage_text_pag = value; }
        }

        [JsonProperty("text_confirm")]
        public string TextConfirm
        {
            get { return v_paymentmethodmessage_text_confirm; }
            set { v_paymentmethodmessage_text_confirm = value; }
        }

        /// <summary>
        /// Confirmation is held as a string, so the JSON value is kept as text, with no conversion
        /// to a boolean or a number.
        /// </summary>
        [JsonProperty("confirmation")]
        public string Confirmation
        {
            get { return v_paymentmethodmessage_confirmation; }
            set { v_paymentmethodmessage_confirmation = value; }
        }
    }
}
