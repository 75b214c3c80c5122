/*
 * Holds the marketplace fields of an order as plain strings, which Newtonsoft.Json fills through
 * the JsonProperty keys. The object is reached through MarketplaceOrderDetail.MarketplaceOrder. No
 * property checks or converts its value, so any key missing from the JSON leaves that property
 * null.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.TrayAPI
{
    public class MarketplaceOrderDetailItens
    {
        /// <summary>
        /// Every backing field is a string, including the identifiers, so Newtonsoft.Json stores a
        /// JSON number such as 123 as the text "123" instead of failing.
        /// </summary>
        private string v_marketplaceorderdetailitens_id;
        private string v_marketplaceorderdetailitens_order_id;
        private string v_marketplaceorderdetailitens_marketplace_name;
        private string v_marketplaceorderdetailitens_marketplace_seller_name;
        private string v_marketplaceorderdetailitens_marketplace_seller_id;
        private string v_marketplaceorderdetailitens_marketplace_document;
        private string v_marketplaceorderdetailitens_payment_responsible_document;
        private string v_marketplaceorderdetailitens_marketplace_order_id;
        private string v_marketplaceorderdetailitens_marketplace_shipping_id;
        private string v_marketplaceorderdetailitens_marketplace_shipping_type;

        [JsonProperty("id")]
        public string Id
        {
            get { return v_marketplaceorderdetailitens_id; }
            set { v_marketplaceorderdetailitens_id = value; }
        }

        /// <summary>
        /// OrderId and Id are read from separate keys, order_id and id, and hold separate values;
        /// neither is derived from the other.
        /// </summary>
        [JsonProperty("order_id")]
        public string OrderId
        {
            get { return v_marketplaceorderdetailitens_order_id; }
            set { v_marketplaceorderdetailitens_order_id = value; }
        }

        [JsonProperty("marketplace_name")]
        public string MarketplaceName
        {
            get { return v_marketplaceorderdetailitens_marketplace_name; }
            set { v_marketplaceorderdetailitens_marketplace_name = value; }
        }

        /// <summary>
        /// The JSON key comes from the attribute, not the property name: marketplace_seller_name
        /// lands in MarketplaceSallerName, and renaming the property leaves the key unchanged.
        /// </summary>
        [JsonProperty("marketplace_seller_name")]
        public string MarketplaceSallerName
        {
            get { return v_marketplaceorderdetailitens_marketplace_seller_name; }
            set { v_marketplaceorderdetailitens_marketplace_seller_name = value; }
        }

        [JsonProperty("marketplace_seller_id")]
        public string MarketplaceSallerId
        {
            get { return v_marketplaceorderdetailitens_marketplace_seller_id; }
            set { v_marketplaceorderdetailitens_marketplace_seller_id = value; }
        }

        [JsonProperty("marketplace_document")]
        public string MarketplaceDocument
        {
            get { return v_marketplaceorderdetailitens_marketplace_document; }
            set { v_marketplaceorderdetailitens_marketplace_document = value; }
        }

        /// <summary>
        /// This property is filled from payment_responsible_document rather than from a key
        /// matching the property name, and serializing writes that same key back.
        /// </summary>
        [JsonProperty("payment_responsible_document")]
        public string MarketplaceResposibleDocument
        {
            get { return v_marketplaceorderdetailitens_payment_responsible_document; }
            set { v_marketplaceorderdetailitens_payment_responsible_document = value; }
        }

        /// <summary>
        /// MarketplaceOrderId comes from marketplace_order_id and is held apart from both Id and
        /// OrderId.
        /// </summary>
        [JsonProperty("marketplace_order_id")]
        public string MarketplaceOrderId
        {
            get { return v_marketplaceorderdetailitens_marketplace_order_id; }
            set { v_marketplaceorderdetailitens_marketplace_order_id = value; }
        }

        [JsonProperty("marketplace_shipping_id")]
        public string MarketplaceShippingId
        {
            get { return v_marketplaceorderdetailitens_marketplace_shipping_id; }
            set { v_marketplaceorderdetailitens_marketplace_shipping_id = value; }
        }

        /// <summary>
        /// Like the other fields, the shipping type is free text; no set of allowed values is
        /// enforced here.
        /// </summary>
        [JsonProperty("marketplace_shipping_type")]
        public string MarketplaceShippingType
        {
            get { return v_marketplaceorderdetailitens_marketplace_shipping_type; }
            set { v_marketplaceorderdetailitens_marketplace_shipping_type = value; }
        }
    }
}
