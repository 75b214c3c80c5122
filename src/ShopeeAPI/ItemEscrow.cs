/*
 * Holds one line item's identity, quantity, price and discount values for reading from and writing
 * to JSON with Json.NET. Each JsonProperty attribute ties a snake_case key to a property, and each
 * property only reads or writes its private v_ backing field. Nothing is computed or checked here,
 * so the getters return whatever deserialization or a caller last set.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.ShopeeAPI
{
    public class ItemEscrow
    {
        /// <summary>
        /// These backing fields are private and the class has no opt-in member setting, so Json.NET
        /// serializes only the attributed properties under their snake_case keys and never writes
        /// these field names.
        /// </summary>
        private int v_ActivityId;
        private string v_ActivityType;
        private decimal v_DiscountFromCoin;
        private decimal v_DiscountFromVoucherSeller;
        private decimal v_DiscountFromVoucherShopee;
        private decimal v_DiscountedPrice;
        private bool v_IsB2cShopItem;
        private bool v_IsMainItem;
        /// <summary>
        /// ItemId and ModelId are long while ActivityId and QuantityPurchased are int, so an id
        /// such as 3000000000 fits the first two but exceeds int's maximum of 2147483647.
        /// </summary>
        private long v_ItemId;
        private string v_ItemName;
        private string v_ItemSku;
        private long v_ModelId;
        private string v_ModelName;
        private string v_ModelSku;
        /// <summary>
        /// Decimal holds base-ten values exactly, so a price read as 19.90 stays 19.90 and sums of
        /// such prices don't pick up binary rounding error.
        /// </summary>
        private decimal v_OriginalPrice;
        /// <summary>
        /// A key missing from the JSON leaves its member at the type default: 0 for the numbers,
        /// false for the bools and null for the strings. Nothing here records whether a key was
        /// present, so an absent quantity reads the same as a real 0.
        /// </summary>
        private int v_QuantityPurchased;
        private decimal v_SellerDiscount;
        /// <summary>
        /// Like the other discounts this is a decimal, so it keeps its cents.
        /// </summary>
        private decimal v_ShopeeDiscount;

        [JsonProperty("activity_id")]
        public int ActivityId { get => v_ActivityId; set => v_ActivityId = value; }
        [JsonProperty("activity_type")]
        public string ActivityType { get => v_ActivityType; set => v_ActivityType = value; }

        [JsonProperty("discount_from_coin")]
        public decimal DiscountFromCoin
        {
            get => v_DiscountFromCoin;
            set => v_DiscountFromCoin = value;
        }

        [JsonProperty("discount_from_voucher_seller")]
        public decimal DiscountFromVoucherSeller
        {
            get => v_DiscountFromVoucherSeller;
            set => v_DiscountFromVoucherSeller = value;
        }

        [JsonProperty("discount_from_voucher_shopee")]
        public decimal DiscountFromVoucherShopee
        {
            get => v_DiscountFromVoucherShopee;
            set => v_DiscountFromVoucherShopee = value;
        }

        [JsonProperty("discounted_price")]
        public decimal DiscountedPrice { get => v_DiscountedPrice; set => v_DiscountedPrice = value; }

        [JsonProperty("is_b2c_shop_item")]
        public bool IsB2cShopItem { get => v_IsB2cShopItem; set => v_IsB2cShopItem = value; }

        [JsonProperty("is_main_item")]
        public bool IsMainItem { get => v_IsMainItem; set => v_IsMainItem = value; }

        [JsonProperty("item_id")]
        public long ItemId { get => v_ItemId; set => v_ItemId = value; }

        [JsonProperty("item_name")]
        public string ItemName { get => v_ItemName; set => v_ItemName = value; }

        [JsonProperty("item_sku")]
        public string ItemSku { get => v_ItemSku; set => v_ItemSku = value; }

        [JsonProperty("model_id")]
        public long ModelId { get => v_ModelId; set => v_ModelId = value; }

        [JsonProperty("model_name")]
        public string ModelName { get => v_ModelName; set => v_ModelName = value; }

        [JsonProperty("model_sku")]
        public string ModelSku { get => v_ModelSku; set => v_ModelSku = value; }

        [JsonProperty("original_price")]
        public decimal OriginalPrice { get => v_OriginalPrice; set => v_OriginalPrice = value; }
        [JsonProperty("quantity_purchased")]
        public int QuantityPurchased { get => v_QuantityPurchased; set => v_QuantityPurchased = value; }

        [JsonProperty("seller_discount")]
        public decimal SellerDiscount { get => v_SellerDiscount; set => v_SellerDiscount = value; }

        [JsonProperty("shopee_discount")]
        public decimal ShopeeDiscount { get => v_ShopeeDiscount; set => v_ShopeeDiscount = value; }

    }
}
