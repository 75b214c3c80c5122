/*
 * Describes the bodies for publishing tracking documents for a batch of orders and the per-order
 * results that come back, mapped to JSON keys through Newtonsoft.Json.
 * OrderListToTrackingDocPublish gathers OrderToTrackingDocPublish entries into order_list.
 * OrderListToTrackingDocPublishResult carries one OrderToTrackingDocPublishResult per order, with
 * a status or a failure.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace lormero.Negocio.ShopeeAPI
{
    public class OrderToTrackingDocPublish
    {
        private string v_OrderSn;
        /// <summary>
        /// Typed as object so the caller may assign any value the serializer can write; like the
        /// other optional fields here, it is omitted when null.
        /// </summary>
        private object v_PackageNumber;
        private string v_TrackingNumber;
        private object v_ShippingDocumentType;

        [JsonProperty("order_sn")]
        public string OrderSn { get => v_OrderSn; set => v_OrderSn = value; }

        [JsonProperty("package_number",  NullValueHandling = NullValueHandling.Ignore)]
        public object PackageNumber { get => v_PackageNumber; set => v_PackageNumber = value; }

        /// <summary>
        /// Only order_sn is always written, so an entry holding just an order number serializes to
        /// a single key.
        /// </summary>
        [JsonProperty("tracking_number", NullValueHandling = NullValueHandling.Ignore)]
        public string TrackingNumber { get => v_TrackingNumber; set => v_TrackingNumber = value; }

        [JsonProperty("shipping_document_type", NullValueHandling = NullValueHandling.Ignore)]
        public object ShippingDocumentType { get => v_ShippingDocumentType; set => v_ShippingDocumentType = value; }
    
    }

    public class OrderListToTrackingDocPublish
    {
        public List<OrderToTrackingDocPublish> v_OrderList;

        [JsonProperty("order_list")]
        public List<OrderToTrackingDocPublish> OrderList { get => v_OrderList; set => v_OrderList = value; }

        /// <summary>
        /// Initialises OrderList to an empty list so entries can be added immediately after
        /// construction.
        /// </summary>
        public OrderListToTrackingDocPublish() {
            this.OrderList = new List<OrderToTrackingDocPublish>();
        }
    }

    public class OrderToTrackingDocPublishResult
    {
        private string  v_OrderSn;
        private string  v_PackageNumber;
        /// <summary>
        /// Status, FailError and FailMessage have no null handling; keys missing from a result
        /// simply leave them null.
        /// </summary>
        private string  v_Status;
        private string  v_FailError;
        private string  v_FailMessage;

        [JsonProperty("order_sn")]
        public string OrderSn { get => v_OrderSn; set => v_OrderSn = value; }

        [JsonProperty("package_number")]
        public string PackageNumber { get => v_PackageNumber; set => v_PackageNumber = value; }

        [JsonProperty("status")]
        public string Status { get => v_Status; set => v_Status = value; }

        [JsonProperty("fail_error")]
        public string FailError { get => v_FailError; set => v_FailError = value; }
        
        [JsonProperty("fail_message")]
        public string FailMessage { get => v_FailMessage; set => v_FailMessage = value; }
    }

    public class OrderListToTrackingDocPublishResult
    {
        public List<OrderToTrackingDocPublishResult> v_ResultList;
        
        [JsonProperty("result_list")]
        public List<OrderToTrackingDocPublishResult> ResultList { get => v_ResultList; set => v_ResultList = value; }
    }
}
