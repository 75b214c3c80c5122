/*
 * Holds the promotional_discount block of an order as Json.NET binds it, with the total discount
 * kept as text and the contents and applied promotions left as untyped lists. Nothing here is
 * computed or checked; every property stores the deserialized value as it arrives.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using lormero.Negocio.ConexaoNuvemShop;

namespace lormero.Negocio
{
    public class PromotionalDiscount
    {
        /// <summary>
        /// Typed object, unlike the int StoreId, so a null or non-numeric id deserializes without
        /// error while a null store_id would fail.
        /// </summary>
        private object v_id;
        [JsonProperty("id")]
        public object Id { get { return v_id; } set { v_id = value; } }
        private int v_storeId;
        [JsonProperty("store_id")]
        public int StoreId { get { return v_storeId; } set { v_storeId = value; } }
        private string v_orderId;
        [JsonProperty("order_id")]
        public string OrderId { get { return v_orderId; } set { v_orderId = value; } }
        private DateTime v_createdAt;
        [JsonProperty("created_at")]
        public DateTime CreatedAt { get { return v_createdAt; } set { v_createdAt = value; } }
        private string v_totalDiscountAmount;
        [JsonProperty("total_discount_amount")]
        public string TotalDiscountAmount { get { return v_totalDiscountAmount; } set { v_totalDiscountAmount = value; } }
        private List<object> v_contents;
        [JsonProperty("contents")]
        public List<object> Contents { get { return v_contents; } set { v_contents = value; } }
        private List<object> v_promotionsApplied;
        [JsonProperty("promotions_applied")]
        public List<object> PromotionsApplied { get { return v_promotionsApplied; } set { v_promotionsApplied = value; } }
    }
}
