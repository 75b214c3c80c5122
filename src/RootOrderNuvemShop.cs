/*
 * Maps one order from the shop's order list into typed properties and also fetches and updates
 * orders through a ConexaoNuvemShop instance. BuscaPedido prefixes the app name and token, appends
 * /orders to the base address, passes them to SearchOrders and deserializes the returned text into
 * a list of this same class, so the class is both the caller and the shape of the result.
 * AtualizaStatusPedido prepares the values the same way, leaves the address unchanged and calls
 * UpdatePack. Both methods need an instance yet read none of its fields, write a start entry
 * through clsSystax, treat a response containing "Erro: " as a failure and log the outcome. The
 * fetch rethrows on failure, while the update returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using lormero.Negocio.ConexaoNuvemShop;

namespace lormero.Negocio
{
    public class RootOrderNuvemShop
    {
        /// <summary>
        /// A long, unlike Customer.Id, so order ids above the 32-bit range still deserialize.
        /// </summary>
        private long v_id;
        [JsonProperty("id")]
        public long Id { get { return v_id; } set { v_id = value; } }
        private string v_token;
        [JsonProperty("token")]
        public string Token { get { return v_token; } set { v_token = value; } }
        /// <summary>
        /// Text here, while PromotionalDiscount.StoreId is an int, so comparing the two needs a
        /// conversion first.
        /// </summary>
        private string v_store_id;
        [JsonProperty("store_id")]
        public string StoreId { get { return v_store_id; } set { v_store_id = value; } }
        private string v_contact_email;
        [JsonProperty("contact_email")]
        public string ContactEmail { get { return v_contact_email; } set { v_contact_email = value; } }
        private string v_contact_name;
        [JsonProperty("contact_name")]
        public string ContactName { get { return v_contact_name; } set { v_contact_name = value; } }
        private string v_contact_phone;
        [JsonProperty("contact_phone")]
        public string ContactPhone { get { return v_contact_phone; } set { v_contact_phone = value; } }
        private string v_contact_identification;
        [JsonProperty("contact_identification")]
        public string ContactIdentification { get { return v_contact_identification; } set { v_contact_identification = value; } }
        /// <summary>
        /// Nullable so a JSON null for either shipping day bound stays null instead of failing; an
        /// absent key also leaves null.
        /// </summary>
        private Nullable<int> v_shipping_min_days;
        [JsonProperty("shipping_min_days")]
        public Nullable<int> ShippingMinDays { get { return v_shipping_min_days; } set { v_shipping_min_days = value; } }
        private Nullable<int> v_shipping_max_days;
        [JsonProperty("shipping_max_days")]
        public Nullable<int> ShippingMaxDays { get { return v_shipping_max_days; } set { v_shipping_max_days = value; } }
        private string v_billing_name;
        [JsonProperty("billing_name")]
        public string BillingName { get { return v_billing_name; } set { v_billing_name = value; } }
        private string v_billing_phone;
        [JsonProperty("billing_phone")]
        public string BillingPhone { get { return v_billing_phone; } set { v_billing_phone = value; } }
        private string v_billing_address;
        [JsonProperty("billing_address")]
        public string BillingAddress { get { return v_billing_address; } set { v_billing_address = value; } }
        private string v_billing_number;
        [JsonProperty("billing_number")]
        public string BillingNumber { get { return v_billing_number; } set { v_billing_number = value; } }
        private string v_billing_floor;
        [JsonProperty("billing_floor")]
        public string BillingFloor { get { return v_billing_floor; } set { v_billing_floor = value; } }
        private string v_billing_locality;
        [JsonProperty("billing_locality")]
        public string BillingLocality { get { return v_billing_locality; } set { v_billing_locality = value; } }
        private string v_billing_zipcode;
        [JsonProperty("billing_zipcode")]
        public string BillingZipcode { get { return v_billing_zipcode; } set { v_billing_zipcode = value; } }
        private string v_billing_city;
        [JsonProperty("billing_city")]
        public string BillingCity { get { return v_billing_city; } set { v_billing_city = value; } }
        private string v_billing_province;
        [JsonProperty("billing_province")]
        public string BillingProvince { get { return v_billing_province; } set { v_billing_province = value; } }
        private string v_billing_country;
        [JsonProperty("billing_country")]
        public string BillingCountry { get { return v_billing_country; } set { v_billing_country = value; } }
        /// <summary>
        /// Shipping costs, like the subtotal, discounts and totals below, are kept as text, so any
        /// arithmetic on them must parse the strings first.
        /// </summary>
        private string v_shipping_cost_owner;
        [JsonProperty("shipping_cost_owner")]
        public string ShippingCostOwner { get { return v_shipping_cost_owner; } set { v_shipping_cost_owner = value; } }
        private string v_shipping_cost_customer;
        [JsonProperty("shipping_cost_customer")]
        public string ShippingCostCustomer { get { return v_shipping_cost_customer; } set { v_shipping_cost_customer = value; } }
        /// <summary>
        /// A list of object, so coupon entries arrive as JTokens or plain values and need a cast or
        /// ToObject call to be read.
        /// </summary>
        private List<object> v_coupon;
        [JsonProperty("coupon")]
        public List<object> Coupon { get { return v_coupon; } set { v_coupon = value; } }
        /// <summary>
        /// Null when the order has no promotional_discount key or it is JSON null; check before
        /// reading its totals.
        /// </summary>
        private PromotionalDiscount v_promotional_discount;
        [JsonProperty("promotional_discount")]
        public PromotionalDiscount PromotionalDiscount { get { return v_promotional_discount; } set { v_promotional_discount = value; } }
        private string v_subtotal;
        [JsonProperty("subtotal")]
        public string Subtotal { get { return v_subtotal; } set { v_subtotal = value; } }
        private string v_discount;
        [JsonProperty("discount")]
        public string Discount { get { return v_discount; } set { v_discount = value; } }
        private string v_discount_coupon;
        [JsonProperty("discount_coupon")]
        public string DiscountCoupon { get { return v_discount_coupon; } set { v_discount_coupon = value; } }
        private string v_discount_gateway;
        [JsonProperty("discount_gateway")]
        public string DiscountGateway { get { return v_discount_gateway; } set { v_discount_gateway = value; } }
        private string v_total;
        [JsonProperty("total")]
        public string Total { get { return v_total; } set { v_total = value; } }
        private string v_total_usd;
        [JsonProperty("total_usd")]
        public string TotalUsd { get { return v_total_usd; } set { v_total_usd = value; } }
        /// <summary>
        /// A JSON null here fails conversion to bool, while an absent key leaves false.
        /// </summary>
        private bool v_checkout_enabled;
        [JsonProperty("checkout_enabled")]
        public bool CheckoutEnabled { get { return v_checkout_enabled; } set { v_checkout_enabled = value; } }
        private string v_weight;
        [JsonProperty("weight")]
        public string Weight { get { return v_weight; } set { v_weight = value; } }
        private string v_currency;
        [JsonProperty("currency")]
        public string Currency { get { return v_currency; } set { v_currency = value; } }
        private string v_language;
        [JsonProperty("language")]
        public string Language { get { return v_language; } set { v_language = value; } }
        private string v_gateway;
        [JsonProperty("gateway")]
        public string Gateway { get { return v_gateway; } set { v_gateway = value; } }
        private string v_gateway_id;
        [JsonProperty("gateway_id")]
        public string GatewayId { get { return v_gateway_id; } set { v_gateway_id = value; } }
        private string v_gateway_name;
        [JsonProperty("gateway_name")]
        public string GatewayName { get { return v_gateway_name; } set { v_gateway_name = value; } }
        private string v_shipping;
        [JsonProperty("shipping")]
        public string Shipping { get { return v_shipping; } set { v_shipping = value; } }
        private string v_shipping_option;
        [JsonProperty("shipping_option")]
        public string ShippingOption { get { return v_shipping_option; } set { v_shipping_option = value; } }
        private string v_shipping_option_code;
        [JsonProperty("shipping_option_code")]
        public string ShippingOptionCode { get { return v_shipping_option_code; } set { v_shipping_option_code = value; } }
        private string v_shipping_option_reference;
        [JsonProperty("shipping_option_reference")]
        public string ShippingOptionReference { get { return v_shipping_option_reference; } set { v_shipping_option_reference = value; } }
        /// <summary>
        /// Typed object so the pickup details may be null or any JSON shape; a nested object
        /// arrives as a JObject.
        /// </summary>
        private object v_shipping_pickup_details;
        [JsonProperty("shipping_pickup_details")]
        public object ShippingPickupDetails { get { return v_shipping_pickup_details; } set { v_shipping_pickup_details = value; } }
        private string v_shipping_tracking_number;
        [JsonProperty("shipping_tracking_number")]
        public string ShippingTrackingNumber { get { return v_shipping_tracking_number; } set { v_shipping_tracking_number = value; } }
        private string v_shipping_tracking_url;
        [JsonProperty("shipping_tracking_url")]
        public string ShippingTrackingUrl { get { return v_shipping_tracking_url; } set { v_shipping_tracking_url = value; } }
        private string v_shipping_store_branch_name;
        [JsonProperty("shipping_store_branch_name")]
        public string ShippingStoreBranchName { get { return v_shipping_store_branch_name; } set { v_shipping_store_branch_name = value; } }
        private string v_shipping_pickup_type;
        [JsonProperty("shipping_pickup_type")]
        public string ShippingPickupType { get { return v_shipping_pickup_type; } set { v_shipping_pickup_type = value; } }
        private List<object> v_shipping_suboption;
        [JsonProperty("shipping_suboption")]
        public List<object> ShippingSuboption { get { return v_shipping_suboption; } set { v_shipping_suboption = value; } }
        private Dictionary<string, object> v_extra;
        [JsonProperty("extra")]
        public Dictionary<string, object> Extra { get { return v_extra; } set { v_extra = value; } }
        private string v_storefront;
        [JsonProperty("storefront")]
        public string Storefront { get { return v_storefront; } set { v_storefront = value; } }
        private string v_note;
        [JsonProperty("note")]
        public string Note { get { return v_note; } set { v_note = value; } }
        /// <summary>
        /// Non-nullable, so a JSON null in created_at or updated_at stops the whole list from
        /// deserializing, while an absent key leaves DateTime.MinValue.
        /// </summary>
        private DateTime v_created_at;
        [JsonProperty("created_at")]
        public DateTime CreatedAt { get { return v_created_at; } set { v_created_at = value; } }
        private DateTime v_updated_at;
        [JsonProperty("updated_at")]
        public DateTime UpdatedAt { get { return v_updated_at; } set { v_updated_at = value; } }
        /// <summary>
        /// An object of date, timezone_type and timezone rather than a single timestamp, unlike
        /// created_at and updated_at, which are parsed straight into DateTime.
        /// </summary>
        private CompletedAt v_completed_at;
        [JsonProperty("completed_at")]
        public CompletedAt CompletedAt { get { return v_completed_at; } set { v_completed_at = value; } }
        private string v_next_action;
        [JsonProperty("next_action")]
        public string NextAction { get { return v_next_action; } set { v_next_action = value; } }
        private PaymentDetails v_payment_details;
        [JsonProperty("payment_details")]
        public PaymentDetails PaymentDetails { get { return v_payment_details; } set { v_payment_details = value; } }
        private List<object> v_attributes;
        [JsonProperty("attributes")]
        public List<object> Attributes { get { return v_attributes; } set { v_attributes = value; } }
        private Customer v_customer;
        [JsonProperty("customer")]
        public Customer Customer { get { return v_customer; } set { v_customer = value; } }
        /// <summary>
        /// Null when the order carries no products key; each element is deserialized as
        /// ProductOrdersNuvemShop.
        /// </summary>
        private List<ProductOrdersNuvemShop> v_products;
        [JsonProperty("products")]
        public List<ProductOrdersNuvemShop> Products { get { return v_products; } set { v_products = value; } }
        /// <summary>
        /// An int, so an order number beyond the 32-bit range fails deserialization, unlike the
        /// long Id.
        /// </summary>
        private int v_number;
        [JsonProperty("number")]
        public int Number { get { return v_number; } set { v_number = value; } }
        private string v_cancel_reason;
        [JsonProperty("cancel_reason")]
        public string CancelReason { get { return v_cancel_reason; } set { v_cancel_reason = value; } }
        private string v_owner_note;
        [JsonProperty("owner_note")]
        public string OwnerNote { get { return v_owner_note; } set { v_owner_note = value; } }
        /// <summary>
        /// These lifecycle dates are nullable, so an order never cancelled, closed, read, shipped
        /// or paid can carry null in them without failing.
        /// </summary>
        private Nullable<DateTime> v_cancelled_at;
        [JsonProperty("cancelled_at")]
        public Nullable<DateTime> CancelledAt { get { return v_cancelled_at; } set { v_cancelled_at = value; } }
        private Nullable<DateTime> v_closed_at;
        [JsonProperty("closed_at")]
        public Nullable<DateTime> ClosedAt { get { return v_closed_at; } set { v_closed_at = value; } }
        private Nullable<DateTime> v_read_at;
        [JsonProperty("read_at")]
        public Nullable<DateTime> ReadAt { get { return v_read_at; } set { v_read_at = value; } }
        private string v_status;
        [JsonProperty("status")]
        public string Status { get { return v_status; } set { v_status = value; } }
        private string v_payment_status;
        [JsonProperty("payment_status")]
        public string PaymentStatus { get { return v_payment_status; } set { v_payment_status = value; } }
        private string v_gateway_link;
        [JsonProperty("gateway_link")]
        public string GatewayLink { get { return v_gateway_link; } set { v_gateway_link = value; } }
        private string v_shipping_carrier_name;
        [JsonProperty("shipping_carrier_name")]
        public string ShippingCarrierName { get { return v_shipping_carrier_name; } set { v_shipping_carrier_name = value; } }
        private ShippingAddress v_shipping_address;
        [JsonProperty("shipping_address")]
        public ShippingAddress ShippingAddress { get { return v_shipping_address; } set { v_shipping_address = value; } }
        private string v_shipping_status;
        [JsonProperty("shipping_status")]
        public string ShippingStatus { get { return v_shipping_status; } set { v_shipping_status = value; } }
        private Nullable<DateTime> v_shipped_at;
        [JsonProperty("shipped_at")]
        public Nullable<DateTime> ShippedAt { get { return v_shipped_at; } set { v_shipped_at = value; } }
        private Nullable<DateTime> v_paid_at;
        [JsonProperty("paid_at")]
        public Nullable<DateTime> PaidAt { get { return v_paid_at; } set { v_paid_at = value; } }
        private string v_landing_url;
        [JsonProperty("landing_url")]
        public string LandingUrl { get { return v_landing_url; } set { v_landing_url = value; } }
        private ClientDetails v_client_details;
        [JsonProperty("client_details")]
        public ClientDetails ClientDetails { get { return v_client_details; } set { v_client_details = value; } }
        private string v_app_id;
        [JsonProperty("app_id")]
        public string AppId { get { return v_app_id; } set { v_app_id = value; } }
        /// <summary>
        /// Each entry must be a JSON string or a primitive Json.NET can turn into text; a nested
        /// object in this array fails deserialization.
        /// </summary>
        private List<string> v_fulfillment_orders;
        [JsonProperty("fulfillment_orders")]
        public List<string> FulfillmentOrders { get { return v_fulfillment_orders; } set { v_fulfillment_orders = value; } }

        /// <summary>
        /// Fetches orders and returns them as a list deserialized from the response text; every
        /// failure inside the try is logged and rethrown to the caller.
        /// </summary>
        public List<RootOrderNuvemShop> BuscaPedido(string urlAuth, string yourAppName, string token, int codigoPedidoVenda)
        {
            // A fresh logger per call; the start entry is written before the try, so an exception
            // from this first RegistraLog call escapes without a failure entry.
            clsSystax log = new clsSystax();

            log.RegistraLog("NUVEM SHOP", 0, DateTime.Now, "Inicio da busca de pedido NUVEM SHOP", "OK", "Busca de Pedido",
            "Inicio do processo de buscar pedido na NUVEM SHOP.", "Código do Pedido NUVEM SHOP: " + codigoPedidoVenda.ToString());

            try
            {
                ConexaoNuvemShop.ConexaoNuvemShop conexaoApiNuvemShop = new ConexaoNuvemShop.ConexaoNuvemShop();

                // The parameters are local copies, so these prefixes never reach the caller's
                // strings; a yourAppName of "Shop" is sent as "Your App Name Shop".
                yourAppName = ("Your App Name " + yourAppName);

                // A token "abc" becomes "bearer abc" before it is handed to SearchOrders.
                token = "bearer " + token;

                // urlAuth is expected without a trailing slash: a base X becomes X/orders, while
                // X/ would become X//orders.
                urlAuth = urlAuth + "/orders";

                string response = conexaoApiNuvemShop.SearchOrders(urlAuth, token, yourAppName, "");

                // A null response throws NullReferenceException here, which the catch logs and
                // rethrows like any other failure; the marker test is a case-sensitive substring
                // match on the whole text.
                if (response.Contains("Erro: "))
                {
                    // The whole response text becomes the exception message, so it reaches the
                    // catch and the failure log entry unchanged.
                    throw new Exception(response);
                }

                // Json.NET expects a JSON array here: [] yields an empty list, the literal null
                // yields a null list that is returned as is, and a single object or malformed text
                // throws into the catch.
                List<RootOrderNuvemShop> objBuscaPedidoPlataforma = JsonConvert.DeserializeObject<List<RootOrderNuvemShop>>(response);

                // Written only after deserialization succeeds, so a success entry means the result
                // was built without error.
                log.RegistraLog("NUVEM SHOP", 0, DateTime.Now, "Busca de Pedido", "OK", "Busca de Pedido",
                "Busca de Pedido realizada com sucesso", "Código do Pedido NUVEM SHOP: " + codigoPedidoVenda.ToString());

                return objBuscaPedidoPlataforma;

            }
            catch (Exception ex)
            {
                // Uses 2 and NOK where the start and success entries use 0 and OK, and places the
                // exception message in the detail slot.
                log.RegistraLog("NUVEM SHOP", 2, DateTime.Now, "Fim da busca de pedido", "NOK", "Erro ao buscar pedido na plataforma",
                ex.Message, "Código do Pedido NUVEM SHOP: " + codigoPedidoVenda.ToString());

                // A new Exception carrying only the message, so callers lose the original type and
                // stack trace and catch a plain Exception.
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// Sends an update for one order through UpdatePack and reports the outcome as a bool
        /// instead of throwing; false covers every failure that happens inside the try.
        /// </summary>
        public bool AtualizaStatusPedido(string urlAuth, string yourAppName, string token, string codigoPedidoVenda)
        {
            clsSystax log = new clsSystax();

            // codigoPedidoVenda is already a string, so ToString returns the same text; a null
            // code throws here, before the try, so the method throws instead of returning false.
            log.RegistraLog("NUVEM SHOP", 0, DateTime.Now, "Inicio da atualização do status do pedido NUVEM SHOP", "OK", "Atualização do status pedido",
            "Inicio da atualização do status do pedido NUVEM SHOP.", "Código do Pedido NUVEM SHOP: " + codigoPedidoVenda.ToString());

            try
            {
                ConexaoNuvemShop.ConexaoNuvemShop conexaoApiNuvemShop = new ConexaoNuvemShop.ConexaoNuvemShop();

                // The same prefixing as in BuscaPedido; the caller's strings stay unchanged.
                yourAppName = ("Your App Name " + yourAppName);

                token = "bearer " + token;

                // Unlike BuscaPedido, urlAuth goes in without /orders appended, so any path suffix
                // has to come from the caller or from UpdatePack.
                string response = conexaoApiNuvemShop.UpdatePack(urlAuth, token, yourAppName, codigoPedidoVenda);

                // The same "Erro: " marker test as in BuscaPedido sends a failed update to the
                // catch block; a null response also lands there through NullReferenceException.
                if (response.Contains("Erro: "))
                {
                    throw new Exception(response);
                }

                log.RegistraLog("NUVEM SHOP", 0, DateTime.Now, "Atualização de status do Pedido", "OK", "Atualização de status do Pedido",
                "Atualização de Pedido realizada com sucesso", "Código do Pedido NUVEM SHOP: " + codigoPedidoVenda.ToString());

                // The response is not inspected beyond the marker test, so any other text counts
                // as success.
                return true;

            }
            catch (Exception ex)
            {
                // Logs the failure with the exception message and then swallows the exception, so
                // callers see only false and must read the log for the reason.
                log.RegistraLog("NUVEM SHOP", 2, DateTime.Now, "Fim da atualização do status do pedido NUVEM SHOP", "NOK", "Erro ao atualizar status do pedido na plataforma",
                ex.Message, "Código do Pedido NUVEM SHOP: " + codigoPedidoVenda.ToString());

                return false;
            }
        }

    }
}
