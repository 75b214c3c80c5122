/*
 * Maps one payment record from JSON onto typed properties with Newtonsoft.Json and is reached
 * through PaymentDetail.Payment. Most values stay strings, while Value and Date are converted to
 * decimal and DateTime during deserialization, so only those two can make reading the JSON fail.
 */
using System;
using Newtonsoft.Json;

namespace lormero.Negocio.TrayAPI
{
    public class Payment
    {
        private string v_payment_notification;
        /// <summary>
        /// Created and Modified stay raw strings and are never parsed, unlike Date, so comparing
        /// them as times first needs a conversion.
        /// </summary>
        private string v_payment_created;
        private string v_payment_modified;

        /// <summary>
        /// The identifiers are strings, so a numeric id in the JSON is read as its text.
        /// </summary>
        private string v_payment_id;
        private string v_payment_order_id;
        private string v_payment_payment_method_id;
        private string v_payment_method;
        private string v_payment_payment_place;

        /// <summary>
        /// Value and Date are non-nullable: a missing key leaves 0 and DateTime.MinValue, and a
        /// JSON null or unparsable text in these keys makes deserialization throw.
        /// </summary>
        private decimal v_payment_value;
        private DateTime v_payment_date;

        private string v_payment_note;

        [JsonProperty("notification")]
        public string Notification
        {
            get { return v_payment_notification; }
            set { v_payment_notification = value; }
        }

        [JsonProperty("created")]
        public string Created
        {
            get { return v_payment_created; }
            set { v_payment_created = value; }
        }

        [JsonProperty("modified")]
        public string Modified
        {
            get { return v_payment_modified; }
            set { v_payment_modified = value; }
        }

        [JsonProperty("id")]
        public string Id
        {
            get { return v_payment_id; }
            set { v_payment_id = value; }
        }

        [JsonProperty("order_id")]
        public string OrderId
        {
            get { return v_payment_order_id; }
            set { v_payment_order_id = value; }
        }

        [JsonProperty("payment_method_id")]
        public string PaymentMethodId
        {
            get { return v_payment_payment_method_id; }
            set { v_payment_payment_method_id = value; }
        }

        [JsonProperty("method")]
        public string Method
        {
            get { return v_payment_method; }
            set { v_payment_method = value; }
        }

        [JsonProperty("payment_place")]
        public string PaymentPlace
        {
            get { return v_payment_payment_place; }
            set { v_payment_payment_place = value; }
        }

        /// <summary>
        /// Decimal avoids binary rounding, so a JSON value of 10.10 is held exactly as 10.10.
        /// </summary>
        [JsonProperty("value")]
        public decimal Value
        {
            get { return v_payment_value; }
            set { v_payment_value = value; }
        }

        [JsonProperty("date")]
        public DateTime Date
        {
            get { return v_payment_date; }
            set { v_payment_date = value; }
        }

        [JsonProperty("note")]
        public string Note
        {
            get { return v_payment_note; }
            set { v_payment_note = value; }
        }
    }
}
