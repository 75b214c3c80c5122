/*
 * Holds one order entry read from VTEX order JSON through Json.NET, with each property bound to a
 * JSON key by its JsonProperty attribute. It has no behaviour of its own and only carries values.
 */
namespace lormero.Negocio.VtexAPI
{
    using System;
    using System.Web.Configuration;
    using Newtonsoft.Json;
    using System.Data.SqlClient;
    using AcessoDados;
    using lormero.Negocio.ConexaovTex;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using lormero.Negocio.Segmento.Terceirista;
    using System.Xml.Serialization;


    public class Order
    {
        [JsonProperty("orderId")]
        public string OrderId { get; set; }
        [JsonProperty("creationDate")]
        public string CreationDate { get; set; }
        [JsonProperty("clientName")]
        public string ClientName { get; set; }
        /// <summary>
        /// Typed as object, so any JSON shape here (array, object or null) is kept as Json.NET
        /// produces it rather than mapped to a typed list.
        /// </summary>
        [JsonProperty("items")]
        public object Items { get; set; }
        /// <summary>
        /// Total value and sequence are kept as strings, so no numeric parsing happens on read; a
        /// caller converts them if it needs arithmetic.
        /// </summary>
        [JsonProperty("totalValue")]
        public string TotalValue { get; set; }
        [JsonProperty("paymentNames")]
        public string PaymentNames { get; set; }
        [JsonProperty("status")]
        public string Status { get; set; }
        [JsonProperty("statusDescription")]
        public string StatusDescription { get; set; }
        [JsonProperty("marketPlaceOrderId")]
        public object MarketPlaceOrderId { get; set; }
        [JsonProperty("sequence")]
        public string Sequence { get; set; }
        [JsonProperty("salesChannel")]
        public string SalesChannel { get; set; }
        [JsonProperty("affiliateId")]
        public string AffiliateId { get; set; }
        [JsonProperty("origin")]
        public string Origin { get; set; }
        [JsonProperty("workflowInErrorState")]
        public bool WorkflowInErrorState { get; set; }
        [JsonProperty("workflowInRetry")]
        public bool WorkflowInRetry { get; set; }
        [JsonProperty("lastMessageUnread")]
        public string LastMessageUnread { get; set; }
        /// <summary>
        /// Declared as object, so the shipping dates are not parsed into DateTime and the raw JSON
        /// value is kept.
        /// </summary>
        [JsonProperty("ShippingEstimatedDate")]
        public object ShippingEstimatedDate { get; set; }
        [JsonProperty("ShippingEstimatedDateMax")]
        public object ShippingEstimatedDateMax { get; set; }
        [JsonProperty("ShippingEstimatedDateMin")]
        public object ShippingEstimatedDateMin { get; set; }
        [JsonProperty("orderIsComplete")]
        public bool OrderIsComplete { get; set; }
        [JsonProperty("listId")]
        public object ListId { get; set; }
        [JsonProperty("listType")]
        public object ListType { get; set; }
        /// <summary>
        /// Nullable, so a missing or null authorization date deserializes without error; a non-null
        /// value must be a date Json.NET can parse.
        /// </summary>
        [JsonProperty("authorizedDate")]
        public DateTime? AuthorizedDate { get; set; }
        [JsonProperty("callCenterOperatorName")]
        public object CallCenterOperatorName { get; set; }
        /// <summary>
        /// Nullable for the same reason, letting a JSON null item count pass through.
        /// </summary>
        [JsonProperty("totalItems")]
        public int? TotalItems { get; set; }
        [JsonProperty("currencyCode")]
        public string CurrencyCode { get; set; }
    }
}
