/*
 * Json.NET data classes for order replies: a page of order numbers with their status, and the
 * lines of an order. OrderIdList holds the page as a list of OrderId together with the more flag
 * and the next cursor; ItemOrder carries one bought item or model with its SKUs, quantities,
 * prices, promotion links and flags. Every property is a plain get/set over its backing field with
 * an explicit JsonProperty name. No member validates or converts data, so a key missing from the
 * JSON leaves the type default: 0, false or null.
 */
using System.Collections.Generic;

namespace lormero.Negocio.ShopeeAPI
{
    /// <summary>
    /// Order number and status are kept as the raw strings of the reply; no status value is checked
    /// here.
    /// </summary>
    public class OrderId
    {
        private string v_OrderSn;
        private string v_OrderStatus;

        [Newtonsoft.Json.JsonPropertyAttribute("order_sn")]
        public string OrderSn
        {
            get { return v_OrderSn; }
            set { v_OrderSn = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("order_status")]
        public string OrderStatus
        {
            get { return v_OrderStatus; }
            set { v_OrderStatus = value; }
        }
    }

    /// <summary>
    /// More is false and NextCursor null when those keys are absent, so a reply lacking them reads
    /// the same as one sending "more": false.
    /// </summary>
    public class OrderIdList
    {
        private bool v_More;
        private string v_NextCursor;
        /// <summary>
        /// Stays null, not empty, when order_list is missing or null in the reply.
        /// </summary>
        private List<OrderId> v_OrderLis;

        [Newtonsoft.Json.JsonPropertyAttribute("more")]
        public bool More
        {
            get { return v_More; }
            set { v_More = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("next_cursor")]
        public string NextCursor
        {
            get { return v_NextCursor; }
            set { v_NextCursor = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("order_list")]
        public List<OrderId> OrderLis
        {
            get { return v_OrderLis; }
            set { v_OrderLis = value; }
        }
    }
    /// <summary>
    /// Every backing field is public and the properties add nothing over it, so code may set either
    /// and read back the same value.
    /// </summary>
    public class ItemOrder
    {
        public long v_ItemId;
        public string v_ItemName;
        public string v_ItemSku;
        public long v_ModelId;
        public string v_ModelName;
        public string v_ModelSku;
        /// <summary>
        /// No numeric member here uses NullValueHandling.Ignore, so a JSON null for an int, long,
        /// decimal, double or bool fails conversion instead of leaving 0 or false.
        /// </summary>
        public int v_ModelQuantityPurchased;
        /// <summary>
        /// decimal keeps a price such as 19.90 exact in base ten, while Weight is a double; nothing
        /// here computes a difference or checks the discounted price against the original.
        /// </summary>
        public decimal v_ModelOriginalPrice;
        public decimal v_ModelDiscountedPrice;
        public bool v_Wholesale;
        public double v_Weight;
        public bool v_AddOnDeal;
        public bool v_MainItem;
        /// <summary>
        /// Held as int, up to 2,147,483,647, unlike PromotionId and OrderItemId, which are long; a
        /// larger id in the reply fails to convert.
        /// </summary>
        public int v_AddOnDealId;
        public string v_PromotionType;
        public long v_PromotionId;
        public long v_OrderItemId;
        public int v_PromotionGroupId;
        public ImageUrl v_ImageInfo;
        /// <summary>
        /// Typed object, so it takes any token: a number arrives as a boxed long, a string as a
        /// string, and an object or array as a JToken.
        /// </summary>
        public object v_ProductLocationId;
        public bool v_IsPrescriptionItem;
        public bool v_IsB2cOwnedItem;
        /// <summary>
        /// Read from its own model_quantity key, apart from ModelQuantityPurchased; the class never
        /// relates the two values.
        /// </summary>
        public int v_ModelQuantity;

        [Newtonsoft.Json.JsonPropertyAttribute("item_id")]
        public long ItemId
        {
            get { return v_ItemId; }
            set { v_ItemId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("item_name")]
        public string ItemName
        {
            get { return v_ItemName; }
            set { v_ItemName = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("item_sku")]
        public string ItemSku
        {
            get { return v_ItemSku; }
            set { v_ItemSku = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("model_id")]
        public long ModelId
        {
            get { return v_ModelId; }
            set { v_ModelId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("model_name")]
        public string ModelName
        {
            get { return v_ModelName; }
            set { v_ModelName = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("model_sku")]
        public string ModelSku
        {
            get { return v_ModelSku; }
            set { v_ModelSku = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("model_quantity_purchased")]
        public int ModelQuantityPurchased
        {
            get { return v_ModelQuantityPurchased; }
            set { v_ModelQuantityPurchased = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("model_original_price")]
        public decimal ModelOriginalPrice
        {
            get { return v_ModelOriginalPrice; }
            set { v_ModelOriginalPrice = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("model_discounted_price")]
        public decimal ModelDiscountedPrice
        {
            get { return v_ModelDiscountedPrice; }
            set { v_ModelDiscountedPrice = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("wholesale")]
        public bool Wholesale
        {
            get { return v_Wholesale; }
            set { v_Wholesale = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("weight")]
        public double Weight
        {
            get { return v_Weight; }
            set { v_Weight = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("add_on_deal")]
        public bool AddOnDeal
        {
            get { return v_AddOnDeal; }
            set { v_AddOnDeal = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("main_item")]
        public bool MainItem
        {
            get { return v_MainItem; }
            set { v_MainItem = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("add_on_deal_id")]
        public int AddOnDealId
        {
            get { return v_AddOnDealId; }
            set { v_AddOnDealId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("promotion_type")]
        public string PromotionType
        {
            get { return v_PromotionType; }
            set { v_PromotionType = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("promotion_id")]
        public long PromotionId
        {
            get { return v_PromotionId; }
            set { v_PromotionId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("order_item_id")]
        public long OrderItemId
        {
            get { return v_OrderItemId; }
            set { v_OrderItemId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("promotion_group_id")]
        public int PromotionGroupId
        {
            get { return v_PromotionGroupId; }
            set { v_PromotionGroupId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("image_info")]
        public ImageUrl ImageInfo
        {
            get { return v_ImageInfo; }
            set { v_ImageInfo = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("product_location_id")]
        public object ProductLocationId
        {
            get { return v_ProductLocationId; }
            set { v_ProductLocationId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("is_prescription_item")]
        public bool IsPrescriptionItem
        {
            get { return v_IsPrescriptionItem; }
            set { v_IsPrescriptionItem = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("is_b2c_owned_item")]
        public bool IsB2cOwnedItem
        {
            get { return v_IsB2cOwnedItem; }
            set { v_IsB2cOwnedItem = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("model_quantity")]
        public int ModelQuantity
        {
            get { return v_ModelQuantity; }
            set { v_ModelQuantity = value; }
        }
    }
}
