/*
 * Holds request and response bodies for shipping documents of a batch of orders, serialized with
 * Newtonsoft.Json. A caller fills an OrderListToDoc with OrderToDoc entries, sends it, and reads
 * back an OrderListToDocResponse. Each OrderResultToDoc in that response reports either the
 * suggested and selectable document types or a failure for one order. ListOrderToShipping reads a
 * page of orders together with a more flag and a cursor.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace lormero.Negocio.ShopeeAPI
{
    public class OrderToDoc
    {
        public string v_OrderSn;
        public string v_PackageNumber;

        [JsonProperty("order_sn")]
        public string OrderSn { get => v_OrderSn; set => v_OrderSn = value; }

        /// <summary>
        /// When PackageNumber is null it is left out of the JSON entirely, so an order without a
        /// package sends only order_sn.
        /// </summary>
        [JsonProperty("package_number", NullValueHandling = NullValueHandling.Ignore)]
        public string PackageNumber { get => v_PackageNumber; set => v_PackageNumber = value; }
    }

    public class OrderListToDoc
    {
        public List<OrderToDoc> v_OrderList;

        /// <summary>
        /// Starts with an empty list so entries can be added right away without a null check.
        /// </summary>
        public OrderListToDoc() {
            this.OrderList = new List<OrderToDoc>();
        }
    
        [JsonProperty("order_list")]
        public List<OrderToDoc> OrderList { get => v_OrderList; set => v_OrderList = value; }
    }

    public class ListOrderToShipping  {

        public List<OrderToDoc> v_OrderList;
        /// <summary>
        /// More reads as false when its key is absent, while NextCursor and OrderList stay null.
        /// </summary>
        public bool v_More;
        public string v_NextCursor;
        
        [JsonProperty("order_list")]
        public List<OrderToDoc> OrderList { get => v_OrderList; set => v_OrderList = value; }

        [JsonProperty("more")]
        public bool More { get => v_More; set => v_More = value; }

        [JsonProperty("next_cursor")]
        public string NextCursor { get => v_NextCursor; set => v_NextCursor = value; }
    }

    public class OrderResultToDoc
    {
        public string  v_OrderSn;
        public string v_PackageNumber;
        public string v_SuggestShippingDocumentType;
        public List<string> v_SelectableShippingDocumentType;
        public string v_FailError;
        public string v_FailMessage;

        [JsonProperty("order_sn")]
        public string OrderSn { get => v_OrderSn; set => v_OrderSn = value; }

        [JsonProperty("package_number")]
        public string PackageNumber { get => v_PackageNumber; set => v_PackageNumber = value; }

        [JsonProperty("suggest_shipping_document_type")]
        public string SuggestShippingDocumentType { get => v_SuggestShippingDocumentType; set => v_SuggestShippingDocumentType = value; }

        [JsonProperty("selectable_shipping_document_type")]
        public List<string> SelectableShippingDocumentType { get => v_SelectableShippingDocumentType; set => v_SelectableShippingDocumentType = value; }

        /// <summary>
        /// FailError and FailMessage sit beside the document-type fields and are null when their
        /// keys are absent from the response.
        /// </summary>
        [JsonProperty("fail_error")]
        public string FailError { get => v_FailError; set => v_FailError = value; }

        [JsonProperty("fail_message")]
        public string FailMessage { get => v_FailMessage; set => v_FailMessage = value; }

    }

    public class OrderListToDocResponse
    {
        public List<OrderResultToDoc> v_ResultList;
        
        [JsonProperty("result_list")]
        public List<OrderResultToDoc> ResultList { get => v_ResultList; set => v_ResultList = value; }
    }
}
