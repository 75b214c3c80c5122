/*
 * Records one entry in an order's status history as a mutable record that Newtonsoft.Json maps to
 * and from JSON keys. A status code and name, an optional registration time, a message, an icon,
 * an email flag, an optional tracking link and a nested OrderInfo are each stored in a private
 * field behind a plain property.
 */
using System;
using System.Data.SqlClient;
using lormero.AcessoDados;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace lormero.Negocio.JetAPI
{
    public class HistoryListOrderStatus
    {
        private int v_idOrderStatus;
        private string v_statusCode;
        private string v_statusName;
        private DateTime? v_dateRegisterStatus;
        private string v_message;
        private string v_icon;
        private bool v_sendEmail;
        private OrderInfo v_orderInfo;
        private string v_trackingLink;

        [JsonProperty("idOrderStatus")]
        public int IdOrderStatus
        {
            set { v_idOrderStatus = value; }
            get { return v_idOrderStatus; }
        }

        [JsonProperty("statusCode")]
        public string StatusCode
        {
            set { v_statusCode = value; }
            get { return v_statusCode; }
        }

        [JsonProperty("statusName")]
        public string StatusName
        {
            set { v_statusName = value; }
            get { return v_statusName; }
        }

        /// <summary>
        /// The date is nullable, so a missing or null dateRegisterStatus reads as null rather than
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("dateRegisterStatus")]
        public DateTime? DateRegisterStatus
        {
            set { v_dateRegisterStatus = value; }
            get { return v_dateRegisterStatus; }
        }

        [JsonProperty("message")]
        public string Message
        {
            set { v_message = value; }
            get { return v_message; }
        }

        [JsonProperty("icon")]
        public string Icon
        {
            set { v_icon = value; }
            get { return v_icon; }
        }

        /// <summary>
        /// SendEmail is only stored. Nothing in this class sends anything.
        /// </summary>
        [JsonProperty("sendEmail")]
        public bool SendEmail
        {
            set { v_sendEmail = value; }
            get { return v_sendEmail; }
        }

        /// <summary>
        /// OrderInfo stays null when the JSON has no orderInfo object, so callers reading its
        /// members must check for null first.
        /// </summary>
        [JsonProperty("orderInfo")]
        public OrderInfo OrderInfo
        {
            set { v_orderInfo = value; }
            get { return v_orderInfo; }
        }

        [JsonProperty("trackingLink")]
        public string TrackingLink
        {
            set { v_trackingLink = value; }
            get { return v_trackingLink; }
        }
    }
}
