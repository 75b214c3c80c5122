/*
 * Describes one line of an order: product and SKU identifiers, name, quantity, prices, delivery
 * time, image, brand, category, external ids, and an optional list of kit components. It is a
 * mutable record filled and written by Newtonsoft.Json. Each property stores straight into a
 * private field, and none of them derives or checks a value. When IsKit is true, the item's parts
 * sit in ListProductKit as ProductKit records.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using lormero.AcessoDados;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace lormero.Negocio.JetAPI
{
    public class OrderItem
    {
        private int v_idOrderItem;
        private int v_idProduct;
        private string v_productCode;
        private int v_idSku;
        private string v_name;
        private double v_total;
        private int v_quantity;
        private double v_unitPrice;
        private string v_deliveryTime;
        private string v_image;
        private string v_brand;
        private string v_category;
        private string v_externalIdProduct;
        private string v_externalIdSku;
        private bool v_isKit;
        private List<ProductKit> v_listProductKit;

        [JsonProperty("idOrderItem")]
        public int IdOrderItem
        {
            set { v_idOrderItem = value; }
            get { return v_idOrderItem; }
        }

        [JsonProperty("idProduct")]
        public int IdProduct
        {
            set { v_idProduct = value; }
            get { return v_idProduct; }
        }

        [JsonProperty("productCode")]
        public string ProductCode
        {
            set { v_productCode = value; }
            get { return v_productCode; }
        }

        [JsonProperty("idSku")]
        public int IdSku
        {
            set { v_idSku = value; }
            get { return v_idSku; }
        }

        [JsonProperty("name")]
        public string Name
        {
            set { v_name = value; }
            get { return v_name; }
        }

        /// <summary>
        /// Total is not derived from Quantity and UnitPrice. With 2 units at 10.5, Total holds
        /// whatever was set, not necessarily 21.
        /// </summary>
        [JsonProperty("total")]
        public double Total
        {
            set { v_total = value; }
            get { return v_total; }
        }

        [JsonProperty("quantity")]
        public int Quantity
        {
            set { v_quantity = value; }
            get { return v_quantity; }
        }

        /// <summary>
        /// UnitPrice has no JsonProperty attribute, so Json.NET writes it under the key UnitPrice.
        /// On read, Json.NET's case-insensitive fallback also binds unitPrice.
        /// </summary>
        public double UnitPrice
        {
            set { v_unitPrice = value; }
            get { return v_unitPrice; }
        }

        [JsonProperty("deliveryTime")]
        public string DeliveryTime
        {
            set { v_deliveryTime = value; }
            get { return v_deliveryTime; }
        }

        [JsonProperty("image")]
        public string Image
        {
            set { v_image = value; }
            get { return v_image; }
        }

        [JsonProperty("brand")]
        public string Brand
        {
            set { v_brand = value; }
            get { return v_brand; }
        }

        /// <summary>
        /// This key is written with a capital C, unlike the lower camel case keys around it.
        /// </summary>
        [JsonProperty("Category")]
        public string Category
        {
            set { v_category = value; }
            get { return v_category; }
        }

        [JsonProperty("externalIdProduct")]
        public string ExternalIdProduct
        {
            set { v_externalIdProduct = value; }
            get { return v_externalIdProduct; }
        }

        [JsonProperty("externalIdSku")]
        public string ExternalIdSku
        {
            set { v_externalIdSku = value; }
            get { return v_externalIdSku; }
        }

        /// <summary>
        /// IsKit and ListProductKit are set independently. A true IsKit does not create the list,
        /// and an item read without listProductKit has a null list.
        /// </summary>
        [JsonProperty("isKit")]
        public bool IsKit
        {
            set { v_isKit = value; }
            get { return v_isKit; }
        }

        /// <summary>
        /// Stays null when the JSON omits the key, so callers must check for null before they
        /// iterate.
        /// </summary>
        [JsonProperty("listProductKit")]
        public List<ProductKit> ListProductKit
        {
            set { v_listProductKit = value; }
            get { return v_listProductKit; }
        }
    }
}
