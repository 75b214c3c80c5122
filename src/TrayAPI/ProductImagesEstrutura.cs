/*
 * Holds the classes that map JSON for an e-commerce web API to C# objects, and one method that
 * posts product images to it. Each class keeps one private backing field per property, and
 * Newtonsoft.Json attributes give the JSON key for each one. Outer classes wrap inner ones under a
 * single key, so order, status and image payloads keep the API's nesting. PublicaImagem is the
 * only class member that does I/O: it sends a JSON string by HTTP POST to a product's images
 * endpoint and logs the outcome through clsSystax.RegistraLog.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace lormero.Negocio.TrayAPI
{
    /// <summary>
    /// Root object for an image upload: Json.NET writes the ProductImages instance under the
    /// "Images" key, giving {"Images":{"picture_source_1":"..."}}. PublicaImagem does not build
    /// this itself; a caller must serialize it and pass the text as bodyImage.
    /// </summary>
    public class ProductImagesRequest
    {
        /// <summary>
        /// Has no NullValueHandling setting, so if no ProductImages is assigned, Json.NET's default
        /// writes "Images":null instead of leaving the key out.
        /// </summary>
        private ProductImages v_images;

        [JsonProperty("Images")]
        public ProductImages Images {
            get { return this.v_images; }
            set { this.v_images = value; }
        }
    }

    /// <summary>
    /// Fifteen fixed image slots, picture_source_1 to picture_source_15, each a plain string. Any
    /// slot left null is dropped from the JSON output. For example, setting only PictureSource1 and
    /// PictureSource3 produces an object with just those two keys. The class also holds the HTTP
    /// upload method, which works from its own arguments and does not read these fields.
    /// </summary>
    public class ProductImages
    {
        /// <summary>
        /// Every slot starts as null. Slots with no matching property in a response also stay null
        /// after deserialization.
        /// </summary>
        private string v_picture_source_1;
        private string v_picture_source_2;
        private string v_picture_source_3;
        private string v_picture_source_4;
        private string v_picture_source_5;
        private string v_picture_source_6;
        private string v_picture_source_7;
        private string v_picture_source_8;
        private string v_picture_source_9;
        private string v_picture_source_10;
        private string v_picture_source_11;
        private string v_picture_source_12;
        private string v_picture_source_13;
        private string v_picture_source_14;
        private string v_picture_source_15;

        /// <summary>
        /// Ignore applies only to null. An empty string is still written as "picture_source_1":"",
        /// so clear a slot by setting it to null, not "".
        /// </summary>
        [JsonProperty("picture_source_1",
            NullValueHandling = NullValueHandling.Ignore
        )]
        public string PictureSource1 {
            get { return this.v_picture_source_1; }
            set { this.v_picture_source_1 = value; }
        }

        [JsonProperty("picture_source_2",
            NullValueHandling = NullValueHandling.Ignore
        )]
        public string PictureSource2 {
            get { return this.v_picture_source_2; }
            set { this.v_picture_source_2 = value; }
        }

        [JsonProperty("picture_source_3",
            NullValueHandling = NullValueHandling.Ignore
        )]
        public string PictureSource3 {
            get { return this.v_picture_source_3; }
            set { this.v_picture_source_3 = value; }
        }

        [JsonProperty("picture_source_4",
            NullValueHandling = NullValueHandling.Ignore
        )]
        public string PictureSource4 {
            get { return this.v_picture_source_4; }
            set { this.v_picture_source_4 = value; }
        }

        [JsonProperty("picture_source_5",
            NullValueHandling = NullValueHandling.Ignore
        )]
        public string PictureSource5 {
            get { return this.v_picture_source_5; }
            set { this.v_picture_source_5 = value; }
        }

        [JsonProperty("picture_source_6",
            NullValueHandling = NullValueHandling.Ignore
        )]
        public string PictureSource6 {
            get { return this.v_picture_source_6; }
            set { this.v_picture_source_6 = value; }
        }

        [JsonProperty("picture_source_7",
            NullValueHandling = NullValueHandling.Ignore
        )]
        public string PictureSource7 {
            get { return this.v_picture_source_7; }
            set { this.v_picture_source_7 = value; }
        }

        [JsonProperty("picture_source_8",
            NullValueHandling = NullValueHandling.Ignore
        )]
        public string PictureSource8 {
            get { return this.v_picture_source_8; }
            set { this.v_picture_source_8 = value; }
        }

        [JsonProperty("picture_source_9",
            NullValueHandling = NullValueHandling.Ignore
        )]
        public string PictureSource9 {
            get { return this.v_picture_source_9; }
            set { this.v_picture_source_9 = value; }
        }

        [JsonProperty("picture_source_10",
            NullValueHandling = NullValueHandling.Ignore
        )]
        public string PictureSource10 {
            get { return this.v_picture_source_10; }
            set { this.v_picture_source_10 = value; }
        }

        [JsonProperty("picture_source_11",
            NullValueHandling = NullValueHandling.Ignore
        )]
        public string PictureSource11 {
            get { return this.v_picture_source_11; }
            set { this.v_picture_source_11 = value; }
        }

        [JsonProperty("picture_source_12",
            NullValueHandling = NullValueHandling.Ignore
        )]
        public string PictureSource12 {
            get { return this.v_picture_source_12; }
            set { this.v_picture_source_12 = value; }
        }

        [JsonProperty("picture_source_13",
            NullValueHandling = NullValueHandling.Ignore
        )]
        public string PictureSource13 {
            get { return this.v_picture_source_13; }
            set { this.v_picture_source_13 = value; }
        }

        [JsonProperty("picture_source_14",
            NullValueHandling = NullValueHandling.Ignore
        )]
        public string PictureSource14 {
            get { return this.v_picture_source_14; }
            set { this.v_picture_source_14 = value; }
        }

        [JsonProperty("picture_source_15",
            NullValueHandling = NullValueHandling.Ignore
        )]
        public string PictureSource15 {
            // The highest slot. Adding a sixteenth image needs another field and property here,
            // with a matching JSON key.
            get { return this.v_picture_source_15; }
            set { this.v_picture_source_15 = value; }
        }
        
        /// <summary>
        /// Posts bodyImage as the JSON body to {urlWebService}/products/{codigoProduto}/images and
        /// passes the access token in the query string. It returns nothing and rethrows nothing:
        /// any failure inside the try block is only logged. A caller therefore cannot tell success
        /// from failure by the return. Exceptions raised before the try, while the request is being
        /// created, do reach the caller.
        /// </summary>
        public void PublicaImagem(int codigoProduto, string access, string urlWebService, string bodyImage)
        {
            // One logger instance serves the whole call and is used both by the success path and
            // by the catch block.
            clsSystax oSystax = new clsSystax();
            var url = urlWebService + "/products/" + codigoProduto.ToString() + "/images";

            // A name/value collection holds the query parameters, so more can be added later and
            // still go through the same encoding loop.
            System.Collections.Specialized.NameValueCollection parameters
                                = new System.Collections.Specialized.NameValueCollection();
            string content = string.Empty;
            // The token goes in the URL query rather than in a header or the body, because the
            // body carries only the image JSON.
            parameters.Add("access_token", access);

            List<string> items = new List<string>();

            // Enumerating a NameValueCollection yields its keys, and parameters[name] looks up
            // each value. If a key were added twice, the indexer would return both values joined
            // by a comma.
            foreach (string name in parameters)
            {
                // Only the value is URL-encoded; the key is used as written. HttpUtility.UrlEncode
                // turns a space into '+' and '+' into "%2b", so a token "a b+c" becomes
                // "access_token=a+b%2bc".
                items.Add(name + "=" + System.Web.HttpUtility.UrlEncode(parameters[name]));
            }

            // With the single parameter no '&' appears, and content is just "access_token=<encoded
            // token>".
            content = string.Join("&", items.ToArray());

            // This call sits outside the try block. A malformed URL therefore throws
            // UriFormatException straight to the caller, with nothing logged.
            System.Net.WebRequest request = System.Net.WebRequest.Create(url + "?" + content) as System.Net.HttpWebRequest;

            // Method and ContentType must be set before GetRequestStream opens the body. Once the
            // stream is open, the request headers can no longer be changed.
            request.Method = "POST";
            // Tells the server the body is JSON. The text of bodyImage is sent without any check
            // that it is valid JSON.
            request.ContentType = "application/json";
            
            try
            {
                // GetRequestStream connects to the server. A connection failure here throws a
                // WebException, which the catch block logs.
                using (var streamWriter = new System.IO.StreamWriter(request.GetRequestStream()))
                {
                    // StreamWriter built on a stream encodes with UTF-8 without a byte-order mark,
                    // so accented characters in the JSON are sent as UTF-8.
                    streamWriter.Write(bodyImage);
                    // Closing the writer flushes it and ends the request body. This must happen
                    // before GetResponse, or the server would not receive the complete body before
                    // the response is awaited. The Dispose at the end of the using block then runs
                    // on an already closed writer, which does nothing.
                    streamWriter.Close();

                    // For any HTTP status outside 2xx, GetResponse throws a WebException instead
                    // of returning. Reaching the next line therefore means the server accepted the
                    // request.
                    var httpResponse = new System.IO.StreamReader(request.GetResponse().GetResponseStream());
                    // The response body is read to the end, but nothing checks its content.
                    // Success is judged only by the absence of an exception.
                    var result = httpResponse.ReadToEnd();

                    // Closing the reader also closes the underlying response stream.
                    httpResponse.Close();
                    // On HttpWebRequest, a second GetResponse call returns the same response
                    // object, so this closes the response already read and releases its connection
                    // rather than sending a new request.
                    request.GetResponse().Close();

                    // Logs success with the second argument set to 0, the result "OK", and the
                    // product code. The failure path uses 2 and "NOK" in the same positions.
                    oSystax.RegistraLog("ECOMMERCE", 0, DateTime.Now, "Publicacao da imagem no e-Commerce", "OK", "Publicacao da imagem no e-Commerce efetuada com sucesso.", "Plataforma Tray", "Código do produto no e-Commerce: " + codigoProduto + ".");
                }
                

            }
            catch(Exception ex)
            {
                // Only a WebException can carry an HTTP response, for example for a 4xx or 5xx
                // status. Other exceptions, such as IOException, have no response to close.
                System.Net.WebException webEx = ex as System.Net.WebException;
                // Closing the error response releases its connection. Without this, repeated
                // failures could use up the connections available to the host.
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
                // Swallows the exception after logging its message next to the platform label and
                // product code. Nothing is retried or rethrown.
                oSystax.RegistraLog("ECOMMERCE", 2, DateTime.Now, "Envio de informações ao e-Commerce", "NOK", "Problema na publicacao da imagem no e-Commerce", "Plataforma Tray:" + ex.Message, "Código do produto no e-Commerce: " + codigoProduto + ".");
            }
        }
    }

    /// <summary>
    /// Paging block of list responses. The five ints map to total, page, offset, limit and
    /// maxLimit. A key missing from the JSON leaves its property at 0, and a JSON null for any of
    /// them makes Json.NET throw, since int cannot hold null.
    /// </summary>
    public class Paging
    {
        private int v_paging_total;
        private int v_paging_page;
        private int v_paging_offset;
        private int v_paging_limit;
        /// <summary>
        /// Read as sent by the server. Nothing here checks that Limit stays within MaxLimit.
        /// </summary>
        private int v_paging_maxLimit;

        [JsonProperty("total")]
        public int Total
        {
            get { return this.v_paging_total; }
            set { this.v_paging_total = value; }
        }

        [JsonProperty("page")]
        public int Page
        {
            get { return this.v_paging_page; }
            set { this.v_paging_page = value; }
        }

        [JsonProperty("offset")]
        public int Offset
        {
            get { return this.v_paging_offset; }
            set { this.v_paging_offset = value; }
        }

        [JsonProperty("limit")]
        public int Limit
        {
            get { return this.v_paging_limit; }
            set { this.v_paging_limit = value; }
        }

        [JsonProperty("maxLimit")]
        public int MaxLimit
        {
            get { return this.v_paging_maxLimit; }
            set { this.v_paging_maxLimit = value; }
        }
    }

    /// <summary>
    /// Sort descriptor of a list response, holding only the id key as a string.
    /// </summary>
    public class Sort
    {
        private string v_sort_id;

        [JsonProperty("id")]
        public string Id
        {
            get { return this.v_sort_id; }
            set { this.v_sort_id = value; }
        }
    }

    /// <summary>
    /// The array is reachable only through a private property. Json.NET still fills it on
    /// deserialization and writes it on serialization because the property carries JsonProperty,
    /// but other C# code cannot read it.
    /// </summary>
    public class AvailableFilters
    {
        private string[] v_root_availableFilters;

        /// <summary>
        /// The explicit JsonProperty is what lets Json.NET see this non-public property; without
        /// the attribute, Json.NET would skip it.
        /// </summary>
        [JsonProperty("availableFilters")]
        private string[] availableFilters
        {
            get { return this.v_root_availableFilters; }
            set { this.v_root_availableFilters = value; }
        }
    }

    /// <summary>
    /// Filters echoed back by a list response. The dotted JSON names are literal keys such as
    /// "OrderStatus.show_backoffice". Json.NET does not treat them as paths into nested objects.
    /// </summary>
    public class AppliedFilters
    {
        private string v_root_orderStatusShowBackoffice;
        private bool v_root_status;
        private bool v_root_type;
        private bool v_root_id;
        private string v_root_propertyActiveDisplay;
        private string v_root_variantReference;

        /// <summary>
        /// Maps the single key "OrderStatus.show_backoffice" as written, dot included.
        /// </summary>
        [JsonProperty("OrderStatus.show_backoffice")]
        public string OrderStatusShowBackoffice
        {
            get { return this.v_root_orderStatusShowBackoffice; }
            set { this.v_root_orderStatusShowBackoffice = value; }
        }

        /// <summary>
        /// Status, Type and Id have no JsonProperty, so Json.NET matches them by property name. Its
        /// deserializer ignores case, so "status" fills Status.
        /// </summary>
        public bool Status
        {
            get { return this.v_root_status; }
            set { this.v_root_status = value; }
        }

        public bool Type
        {
            get { return this.v_root_type; }
            set { this.v_root_type = value; }
        }

        public bool Id
        {
            get { return this.v_root_id; }
            set { this.v_root_id = value; }
        }

        [JsonProperty("Property.active_display")]
        public string PropertyActiveDisplay
        {
            get { return this.v_root_propertyActiveDisplay; }
            set { this.v_root_propertyActiveDisplay = value; }
        }

        [JsonProperty("Variant.reference")]
        public string VariantReference
        {
            get { return this.v_root_variantReference; }
            set { this.v_root_variantReference = value; }
        }
    }

    // OrderStatuses ////////////////////////////////////////////////////
    public class OrderStatuses
    {
        /// <summary>
        /// Expected shape: {"OrderStatuses":[{"OrderStatus":{...}}, ...]}. Each list element is a
        /// wrapper whose single key holds the status fields. If the key is absent, the list stays
        /// null rather than empty.
        /// </summary>
        private IList<OrderStatus> v_root_orderStatuses_orderStatuses;

        [JsonProperty("OrderStatuses")]
        public IList<OrderStatus> orderStatuses
        {
            get { return this.v_root_orderStatuses_orderStatuses; }
            set { this.v_root_orderStatuses_orderStatuses = value; }
        }
    }

    /// <summary>
    /// Wrapper that puts StatusProperties under the key "OrderStatus". Anywhere this type is used,
    /// the JSON must contain that extra level.
    /// </summary>
    public class OrderStatus
    {
        private StatusProperties v_root_orderStatuses_orderStatus_statusProperties;

        [JsonProperty("OrderStatus")]
        public StatusProperties statusProperties
        {
            get { return this.v_root_orderStatuses_orderStatus_statusProperties; }
            set { this.v_root_orderStatuses_orderStatus_statusProperties = value; }
        }
    }

    /// <summary>
    /// Fields of one order status. Only id is numeric; every other field, flags such as default or
    /// show_backoffice included, is kept as a string.
    /// </summary>
    public class StatusProperties
    {
        private int v_orderstatus_id;
        private string v_orderstatus_default;
        private string v_orderstatus_type;
        private string v_orderstatus_show_backoffice;
        private string v_orderstatus_allow_edit_order;
        private string v_orderstatus_description;
        private string v_orderstatus_status;
        private string v_orderstatus_show_status_central;
        private string v_orderstatus_background;

        /// <summary>
        /// A non-nullable int. A missing id stays 0, and an explicit JSON null makes
        /// deserialization throw.
        /// </summary>
        [JsonProperty("id")]
        public int Id
        {
            get { return this.v_orderstatus_id; }
            set { this.v_orderstatus_id = value; }
        }

        [JsonProperty("default")]
        public string Default
        {
            get { return this.v_orderstatus_default; }
            set { this.v_orderstatus_default = value; }
        }

        [JsonProperty("type")]
        public string Type
        {
            get { return this.v_orderstatus_type; }
            set { this.v_orderstatus_type = value; }
        }

        [JsonProperty("show_backoffice")]
        public string ShowBackoffice
        {
            get { return this.v_orderstatus_show_backoffice; }
            set { this.v_orderstatus_show_backoffice = value; }
        }

        [JsonProperty("allow_edit_order")]
        public string AllowEditOrder
        {
            get { return this.v_orderstatus_allow_edit_order; }
            set { this.v_orderstatus_allow_edit_order = value; }
        }

        [JsonProperty("description")]
        public string Description
        {
            get { return this.v_orderstatus_description; }
            set { this.v_orderstatus_description = value; }
        }

        [JsonProperty("status")]
        public string Status
        {
            get { return this.v_orderstatus_status; }
            set { this.v_orderstatus_status = value; }
        }

        [JsonProperty("show_status_central")]
        public string ShowStatusCentral
        {
            get { return this.v_orderstatus_show_status_central; }
            set { this.v_orderstatus_show_status_central = value; }
        }

        [JsonProperty("background")]
        public string Background
        {
            get { return this.v_orderstatus_background; }
            set { this.v_orderstatus_background = value; }
        }
    }
    // END OrderStatuses /////////////////////////////////////////////////
    
    public class OrderTransaction
    {
        /// <summary>
        /// One transaction entry of an order, holding only its payment URL. Other keys in the JSON
        /// are ignored.
        /// </summary>
        private string v_ordertransaction_urlpayment;

        [JsonProperty("url_payment")]
        public string UrlPayment
        {
            get { return this.v_ordertransaction_urlpayment; }
            set { this.v_ordertransaction_urlpayment = value; }
        }
    }

    /// <summary>
    /// Discount coupon attached to an order. Both discount and type are strings, so any arithmetic
    /// on the discount needs a parse done elsewhere.
    /// </summary>
    public class Coupon
    {
        private string v_code;
        private string v_discount;
        private string v_type;

        [JsonProperty("code")]
        public string code
        {
            get { return this.v_code; }
            set { this.v_code = value; }
        }

        [JsonProperty("discount")]
        public string discount
        {
            get { return this.v_discount; }
            set { this.v_discount = value; }
        }

        [JsonProperty("type")]
        public string type
        {
            get { return this.v_type; }
            set { this.v_type = value; }
        }

    }

    /// <summary>
    /// The full order as returned under "Order". Numeric amounts are split between decimal (taxes,
    /// discount, shipment_value, total, cost, commissions) and string (partial_total,
    /// payment_method_rate, value_1). A missing decimal key gives 0, while a JSON null for any
    /// decimal or for date makes Json.NET throw, because those types are not nullable.
    /// </summary>
    public class OrderDetail
    {
        private string v_order_detail_status;
        private string v_order_detail_id;
        /// <summary>
        /// A non-nullable DateTime. A missing date deserializes as DateTime.MinValue rather than
        /// failing.
        /// </summary>
        private DateTime v_order_detail_date;
        private string v_order_detail_customer_id;
        private string v_order_detail_partial_total;
        /// <summary>
        /// A decimal keeps the cents exactly, unlike double. For example, "12.30" parses to 12.30m.
        /// </summary>
        private decimal v_order_detail_taxes;
        private decimal v_order_detail_discount;
        private string v_order_detail_point_sale;
        private string v_order_detail_shipment;
        private decimal v_order_detail_shipment_value;
        private string v_order_detail_shipment_date;
        private string v_order_detail_store_note;
        private string v_order_detail_discount_coupon;
        private string v_order_detail_payment_method_rate;
        private string v_order_detail_value_1;
        private string v_order_detail_payment_form;
        private string v_order_detail_sending_code;
        private string v_order_detail_session_id;
        private decimal v_order_detail_total;
        private string v_order_detail_payment_date;
        private string v_order_detail_access_code;
        private string v_order_detail_progressive_discount;
        private string v_order_detail_shipping_progressive_discount;
        private string v_order_detail_shipment_integrator;
        private string v_order_detail_modified;
        private string v_order_detail_printed;
        private string v_order_detail_id_quotation;
        private string v_order_detail_estimated_delivery_date;
        private string v_order_detail_external_code;
        private string v_order_detail_has_payment;
        private string v_order_detail_has_shipment;
        private string v_order_detail_has_invoice;
        private decimal v_order_detail_total_comission_user;
        private decimal v_order_detail_total_comission;
        private string v_order_detail_is_traceable;
        private OrderStatus v_order_detail_OrderStatus;
        /// <summary>
        /// Declared as List&lt;object&gt;, so each element is whatever Json.NET produces for an
        /// untyped target, a JObject for a JSON object, with no fixed shape.
        /// </summary>
        private List<object> v_order_detail_PickupLocation;
        private List<object> v_order_detail_MlOrder;
        private List<OrderTransaction> v_order_detail_OrderTransactions;
        private List<object> v_order_detail_OrderInvoice;
        private string v_order_detail_hour;
        private string v_order_detail_delivered;
        private string v_order_detail_customer_note;
        private string v_order_detail_partner_id;
        private string v_order_detail_installment;
        private string v_order_detail_sending_date;
        private string v_order_detail_billing_address;
        private string v_order_detail_delivery_time;
        private string v_order_detail_PaymentMethodId;
        private string v_order_detail_tracking_url;
        private string v_order_detail_PaymentMethod;
        private decimal v_order_detail_cost;
        private string v_order_detail_payment_method_type;
        private Urls v_order_detail_urls;
        private Customer v_order_detail_Customer;
        private List<ProductVendidos> v_order_detail_ProductsSold;
        private List<MarketplaceOrderDetail> v_order_detail_MarketplaceOrder;
        private List<PaymentDetail> v_order_detail_Payment;
        private PaymentMethodMessage v_order_detail_PaymentMethodMessage;
        private PaymentsNotification v_order_detail_payments_notification;
        private string v_order_detail_partner_name;
        private Coupon v_coupon;

        /// <summary>
        /// Null when the order has no "Coupon" key. Check for null before reading code, discount or
        /// type.
        /// </summary>
        [JsonProperty("Coupon")]
        public Coupon Coupon {
            get { return this.v_coupon; }
            set { this.v_coupon = value; }
        }

        [JsonProperty("hour")]
        public string Hour {
            get { return this.v_order_detail_hour; }
            set { this.v_order_detail_hour = value; }
        }

        [JsonProperty("delivered")]
        public string Delivered {
            get { return this.v_order_detail_delivered; }
            set { this.v_order_detail_delivered = value; }
        }

        [JsonProperty("customer_note")]
        public string CustomerNote {
            get { return this.v_order_detail_customer_note; }
            set { this.v_order_detail_customer_note = value; }
        }

        [JsonProperty("partner_id")]
        public string PartnerId {
            get { return this.v_order_detail_partner_id; }
            set { this.v_order_detail_partner_id = value; }
        }

        [JsonProperty("installment")]
        public string Installment {
            get { return this.v_order_detail_installment; }
            set { this.v_order_detail_installment = value; }
        }

        [JsonProperty("sending_date")]
        public string SendingDate {
            get { return this.v_order_detail_sending_date; }
            set { this.v_order_detail_sending_date = value; }
        }

        [JsonProperty("billing_address")]
        public string BillingAddress {
            get { return this.v_order_detail_billing_address; }
            set { this.v_order_detail_billing_address = value; }
        }

        [JsonProperty("delivery_time")]
        public string DeliveryTime {
            get { return this.v_order_detail_delivery_time; }
            set { this.v_order_detail_delivery_time = value; }
        }

        [JsonProperty("payment_method_id")]
        public string PaymentMethodId {
            get { return this.v_order_detail_PaymentMethodId; }
            set { this.v_order_detail_PaymentMethodId = value; }
        }

        [JsonProperty("payment_method")]
        public string PaymentMethod {
            get { return this.v_order_detail_PaymentMethod; }
            set { this.v_order_detail_PaymentMethod = value; }
        }

        [JsonProperty("tracking_url")]
        public string TrackingUrl {
            get { return this.v_order_detail_tracking_url; }
            set { this.v_order_detail_tracking_url = value; }
        }

        /// <summary>
        /// A decimal, so a JSON null here throws during deserialization, like every other decimal
        /// property on this order.
        /// </summary>
        [JsonProperty("cost")]
        public decimal Cost {
            get { return this.v_order_detail_cost; }
            set { this.v_order_detail_cost = value; }
        }

        [JsonProperty("urls")]
        public Urls Urls {
            get { return this.v_order_detail_urls; }
            set { this.v_order_detail_urls = value; }
        }

        [JsonProperty("payment_method_type")]
        public string PaymentMethodType {
            get { return this.v_order_detail_payment_method_type; }
            set { this.v_order_detail_payment_method_type = value; }
        }

        [JsonProperty("Customer")]
        public Customer Customer {
            get { return this.v_order_detail_Customer; }
            set { this.v_order_detail_Customer = value; }
        }

        [JsonProperty("ProductsSold")]
        public List<ProductVendidos> ProductsSold {
            get { return this.v_order_detail_ProductsSold; }
            set { this.v_order_detail_ProductsSold = value; }
        }

        [JsonProperty("MarketplaceOrder")]
        public List<MarketplaceOrderDetail> MarketplaceOrder {
            get { return this.v_order_detail_MarketplaceOrder; }
            set { this.v_order_detail_MarketplaceOrder = value; }
        }

        [JsonProperty("Payment")]
        public List<PaymentDetail> Payment {
            get { return this.v_order_detail_Payment; }
            set { this.v_order_detail_Payment = value; }
        }

        [JsonProperty("partner_name")]
        public string PartnerName {
            get { return this.v_order_detail_partner_name; }
            set { this.v_order_detail_partner_name = value; }
        }


        [JsonProperty("status")]
        public string Status {
            get { return this.v_order_detail_status; }
            set { this.v_order_detail_status = value; }
        }

        [JsonProperty("id")]
        public string Id {
            get { return this.v_order_detail_id; }
            set { this.v_order_detail_id = value; }
        }

        /// <summary>
        /// Json.NET parses the date text into a DateTime, using its default date handling for the
        /// time zone.
        /// </summary>
        [JsonProperty("date")]
        public DateTime Date {
            get { return this.v_order_detail_date; }
            set { this.v_order_detail_date = value; }
        }

        [JsonProperty("customer_id")]
        public string CustomerId {
            get { return this.v_order_detail_customer_id; }
            set { this.v_order_detail_customer_id = value; }
        }

        [JsonProperty("partial_total")]
        public string PartialTotal {
            get { return this.v_order_detail_partial_total; }
            set { this.v_order_detail_partial_total = value; }
        }

        [JsonProperty("taxes")]
        public decimal Taxes {
            get { return this.v_order_detail_taxes; }
            set { this.v_order_detail_taxes = value; }
        }

        [JsonProperty("discount")]
        public decimal Discount {
            get { return this.v_order_detail_discount; }
            set { this.v_order_detail_discount = value; }
        }

        [JsonProperty("point_sale")]
        public string PointSale {
            get { return this.v_order_detail_point_sale; }
            set { this.v_order_detail_point_sale = value; }
        }

        [JsonProperty("shipment")]
        public string Shipment {
            get { return this.v_order_detail_shipment; }
            set { this.v_order_detail_shipment = value; }
        }

        [JsonProperty("shipment_value")]
        public decimal ShipmentValue {
            get { return this.v_order_detail_shipment_value; }
            set { this.v_order_detail_shipment_value = value; }
        }

        [JsonProperty("shipment_date")]
        public string ShipmentDate {
            get { return this.v_order_detail_shipment_date; }
            set { this.v_order_detail_shipment_date = value; }
        }

        [JsonProperty("store_note")]
        public string StoreNote {
            get { return this.v_order_detail_store_note; }
            set { this.v_order_detail_store_note = value; }
        }

        [JsonProperty("discount_coupon")]
        public string DiscountCoupon {
            get { return this.v_order_detail_discount_coupon; }
            set { this.v_order_detail_discount_coupon = value; }
        }

        [JsonProperty("payment_method_rate")]
        public string PaymentMethodRate {
            get { return this.v_order_detail_payment_method_rate; }
            set { this.v_order_detail_payment_method_rate = value; }
        }

        [JsonProperty("value_1")]
        public string Value1 {
            get { return this.v_order_detail_value_1; }
            set { this.v_order_detail_value_1 = value; }
        }

        [JsonProperty("payment_form")]
        public string PaymentForm {
            get { return this.v_order_detail_payment_form; }
            set { this.v_order_detail_payment_form = value; }
        }

        [JsonProperty("sending_code")]
        public string SendingCode {
            get { return this.v_order_detail_sending_code; }
            set { this.v_order_detail_sending_code = value; }
        }

        [JsonProperty("session_id")]
        public string SessionId {
            get { return this.v_order_detail_session_id; }
            set { this.v_order_detail_session_id = value; }
        }

        /// <summary>
        /// Holds the order total as sent by the server. Nothing here recomputes it from the items,
        /// taxes, shipment or discount.
        /// </summary>
        [JsonProperty("total")]
        public decimal Total {
            get { return this.v_order_detail_total; }
            set { this.v_order_detail_total = value; }
        }

        [JsonProperty("payment_date")]
        public string PaymentDate {
            get { return this.v_order_detail_payment_date; }
            set { this.v_order_detail_payment_date = value; }
        }

        [JsonProperty("access_code")]
        public string AccessCode {
            get { return this.v_order_detail_access_code; }
            set { this.v_order_detail_access_code = value; }
        }

        [JsonProperty("progressive_discount")]
        public string ProgressiveDiscount {
            get { return this.v_order_detail_progressive_discount; }
            set { this.v_order_detail_progressive_discount = value; }
        }

        [JsonProperty("shipping_progressive_discount")]
        public string ShippingProgressiveDiscount {
            get { return this.v_order_detail_shipping_progressive_discount; }
            set { this.v_order_detail_shipping_progressive_discount = value; }
        }

        [JsonProperty("shipment_integrator")]
        public string ShipmentIntegrator {
            get { return this.v_order_detail_shipment_integrator; }
            set { this.v_order_detail_shipment_integrator = value; }
        }

        [JsonProperty("modified")]
        public string Modified {
            get { return this.v_order_detail_modified; }
            set { this.v_order_detail_modified = value; }
        }

        [JsonProperty("printed")]
        public string Printed {
            get { return this.v_order_detail_printed; }
            set { this.v_order_detail_printed = value; }
        }

        [JsonProperty("id_quotation")]
        public string IdQuotation {
            get { return this.v_order_detail_id_quotation; }
            set { this.v_order_detail_id_quotation = value; }
        }

        [JsonProperty("estimated_delivery_date")]
        public string EstimatedDeliveryDate {
            get { return this.v_order_detail_estimated_delivery_date; }
            set { this.v_order_detail_estimated_delivery_date = value; }
        }

        [JsonProperty("external_code")]
        public string ExternalCode {
            get { return this.v_order_detail_external_code; }
            set { this.v_order_detail_external_code = value; }
        }

        [JsonProperty("has_payment")]
        public string HasPayment {
            get { return this.v_order_detail_has_payment; }
            set { this.v_order_detail_has_payment = value; }
        }

        [JsonProperty("has_shipment")]
        public string HasShipment {
            get { return this.v_order_detail_has_shipment; }
            set { this.v_order_detail_has_shipment = value; }
        }

        [JsonProperty("has_invoice")]
        public string HasInvoice {
            get { return this.v_order_detail_has_invoice; }
            set { this.v_order_detail_has_invoice = value; }
        }

        [JsonProperty("total_comission_user")]
        public decimal TotalComissionUser {
            get { return this.v_order_detail_total_comission_user; }
            set { this.v_order_detail_total_comission_user = value; }
        }

        [JsonProperty("total_comission")]
        public decimal TotalComission {
            get { return this.v_order_detail_total_comission; }
            set { this.v_order_detail_total_comission = value; }
        }

        [JsonProperty("is_traceable")]
        public string IsTraceable {
            get { return this.v_order_detail_is_traceable; }
            set { this.v_order_detail_is_traceable = value; }
        }

        /// <summary>
        /// Uses the OrderStatus wrapper type, so the value read is expected to be an object that
        /// itself has an "OrderStatus" key holding the status fields.
        /// </summary>
        [JsonProperty("OrderStatus")]
        public OrderStatus OrderStatus {
            get { return this.v_order_detail_OrderStatus; }
            set { this.v_order_detail_OrderStatus = value; }
        }

        /// <summary>
        /// Stays null when the key is absent; an empty JSON array gives an empty list instead.
        /// </summary>
        [JsonProperty("PickupLocation")]
        public List<object> PickupLocation {
            get { return this.v_order_detail_PickupLocation; }
            set { this.v_order_detail_PickupLocation = value; }
        }

        [JsonProperty("OrderInvoice")]
        public List<object> OrderInvoice {
            get { return this.v_order_detail_OrderInvoice; }
            set { this.v_order_detail_OrderInvoice = value; }
        }

        [JsonProperty("MlOrder")]
        public List<object> MlOrder {
            get { return this.v_order_detail_MlOrder; }
            set { this.v_order_detail_MlOrder = value; }
        }

        /// <summary>
        /// Each element exposes only url_payment; the other keys of a transaction are dropped on
        /// deserialization.
        /// </summary>
        [JsonProperty("OrderTransactions")]
        public List<OrderTransaction> OrderTransactions {
            get { return this.v_order_detail_OrderTransactions; }
            set { this.v_order_detail_OrderTransactions = value; }
        }
    }

    /// <summary>
    /// Root wrapper for a single-order response: {"Order":{...}} deserializes into Order.
    /// Deserializing straight into OrderDetail would miss that outer key and leave every field at
    /// its default.
    /// </summary>
    public class clsOrder
    {
        private OrderDetail v_clsOrder_Order;

        [JsonProperty("Order")]
        public OrderDetail Order
        {
            get { return this.v_clsOrder_Order; }
            set { this.v_clsOrder_Order = value; }
        }
    }

    /// <summary>
    /// Links attached to an order, mapping only the payment key.
    /// </summary>
    public class Urls
    {
        private string v_urls_payment;

        [JsonProperty("payment")]
        public string Payment
        {
            get { return this.v_urls_payment; }
            set { this.v_urls_payment = value; }
        }
    }

    /// <summary>
    /// Id and name pair. Id is a string here, unlike the int id of StatusProperties.
    /// </summary>
    public class Profile {
        private string v_profile_id;
        private string v_profile_name;

        [JsonProperty("id")]
        public string Id {
            get { return this.v_profile_id; }
            set { this.v_profile_id = value; }
        }

        [JsonProperty("name")]
        public string Name {
            get { return this.v_profile_name; }
            set { this.v_profile_name = value; }
        }
    }
}
