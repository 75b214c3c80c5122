/*
 * Json.NET data classes for discount requests and replies: a discount's period and name, the id
 * returned for it, the items and models added to it with promotion price, stock and purchase
 * limit, the failures per item, and the bodies for removing a whole discount or single items from
 * it. Each property is a plain get/set over its backing field and carries a JsonProperty name, so
 * the C# names never reach the JSON. DiscountItems nests DiscountItemList, which nests
 * DiscountItemModel; DiscountItemResponse nests ErrorDiscount and RemoveDiscountItemResponse nests
 * RemoveDiscountItemError. No class checks or converts values: what is set is what gets written,
 * and a key missing on reading leaves the type default.
 */
using System.Collections.Generic;

namespace lormero.Negocio.ShopeeAPI
{
    /// <summary>
    /// StartTime and EndTime are held as raw longs and never compared, so nothing here keeps the
    /// end after the start; a key absent from the JSON leaves 0 and DiscountName null.
    /// </summary>
    public class DiscountPeriod
    {
        private long v_startTime;
        private long v_endTime;
        private string v_discountName;

        [Newtonsoft.Json.JsonPropertyAttribute("start_time")]
        public long StartTime
        {
            get { return v_startTime; }
            set { v_startTime = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("end_time")]
        public long EndTime
        {
            get { return v_endTime; }
            set { v_endTime = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("discount_name")]
        public string DiscountName
        {
            get { return v_discountName; }
            set { v_discountName = value; }
        }

        
    }

    /// <summary>
    /// Holds only the id; a reply without discount_id leaves it 0, which this class cannot tell
    /// apart from a real 0.
    /// </summary>
    public class DiscountIdResponse
    {
        private long v_discountId;

        [Newtonsoft.Json.JsonPropertyAttribute("discount_id")]
        public long DiscountId
        {
            get { return v_discountId; }
            set { v_discountId = value; }
        }
    }


    /// <summary>
    /// Stock, price and model_list use NullValueHandling.Ignore, so a JSON null for them is skipped
    /// on reading and the field keeps its default (0 or null) instead of failing. purchase_limit
    /// has no such setting, so a JSON null there fails conversion to int.
    /// </summary>
    public class DiscountItemList
    {
        /// <summary>
        /// Declared as long, like the other classes in these files that hold item ids.
        /// </summary>
        private long v_itemId;
        private int v_item_promotion_stock;
        private double v_item_promotion_price;
        private int v_purchaseLimit;

        /// <summary>
        /// Null unless assigned; while null it is left out of the written JSON, so an item given no
        /// models sends no model_list key.
        /// </summary>
        private List<DiscountItemModel> v_modelList;

        [Newtonsoft.Json.JsonPropertyAttribute("item_promotion_stock", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Item_promotion_stock
        {
            get { return v_item_promotion_stock; }
            set { v_item_promotion_stock = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("item_promotion_price", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Item_promotion_price
        {
            get { return v_item_promotion_price; }
            set { v_item_promotion_price = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("item_id")]
        public long ItemId
        {
            get { return v_itemId; }
            set { v_itemId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("purchase_limit")]
        public int PurchaseLimit
        {
            get { return v_purchaseLimit; }
            set { v_purchaseLimit = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("model_list", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public List<DiscountItemModel> ModelList
        {
            get { return v_modelList; }
            set { v_modelList = value; }
        }
    }

    public class DiscountItemModel
    {
        /// <summary>
        /// Typed object, so it takes whatever token the JSON holds: Json.NET reads an integer as a
        /// boxed long and a string as a string, and writes the runtime value back as it is, e.g.
        /// 123 stays a number and "123" stays quoted.
        /// </summary>
        private object v_modelId;
        private double v_modelPromotionPrice;
        /// <summary>
        /// With NullValueHandling.Ignore a JSON null is skipped on reading and 0 is kept; an int is
        /// never null, so an unset stock is written as 0, not left out.
        /// </summary>
        private int v_model_promotion_stock;

        [Newtonsoft.Json.JsonPropertyAttribute("model_id")]
        public object ModelId
        {
            get { return v_modelId; }
            set { v_modelId = value; }
        }

        /// <summary>
        /// A double, like the item-level promotion price, so a price with cents is kept.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("model_promotion_price")]
        public double ModelPromotionPrice
        {
            get { return v_modelPromotionPrice; }
            set { v_modelPromotionPrice = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("model_promotion_stock", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Model_promotion_stock
        {
            get { return v_model_promotion_stock; }
            set { v_model_promotion_stock = value; }
        }
    }

    /// <summary>
    /// Request body for adding items to one discount, with one DiscountItemList per item.
    /// </summary>
    public class DiscountItems
    {
        private long v_discountId;
        private List<DiscountItemList> v_itemList;


        [Newtonsoft.Json.JsonPropertyAttribute("discount_id")]
        public long DiscountId
        {
            get { return v_discountId; }
            set { v_discountId = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("item_list")]
        public List<DiscountItemList> ItemList
        {
            get { return v_itemList; }
            set { v_itemList = value; }
        }
        /// <summary>
        /// Starting with an empty list lets callers Add items at once and makes an unfilled body
        /// write "item_list": [] rather than null; on reading, Json.NET fills this same list.
        /// </summary>
        public DiscountItems()
        {
            ItemList = new List<DiscountItemList>();
        }
    }

    /// <summary>
    /// The fields are public and back the properties directly, so setting either one changes the
    /// same value.
    /// </summary>
    public class ErrorDiscount
    {
        public long v_itemId;
        public long v_modelId;
        public string v_failMessage;
        public string v_failError;

        [Newtonsoft.Json.JsonPropertyAttribute("item_id")]
        public long ItemId
        {
            get { return v_itemId; }
            set { v_itemId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("model_id")]
        public long ModelId
        {
            get { return v_modelId; }
            set { v_modelId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("fail_message")]
        public string FailMessage
        {
            get { return v_failMessage; }
            set { v_failMessage = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("fail_error")]
        public string FailError
        {
            get { return v_failError; }
            set { v_failError = value; }
        }
    }

    /// <summary>
    /// Count, Warning and ErrorList come only from the JSON; ErrorList stays null, not empty, when
    /// the reply has no error_list key, so readers must check it before looping.
    /// </summary>
    public class DiscountItemResponse
    {
        public long v_discountId;
        public int v_count;
        public List<ErrorDiscount> v_errorList;
        public string v_warning;

        [Newtonsoft.Json.JsonPropertyAttribute("discount_id")]
        public long DiscountId
        {
            get { return v_discountId; }
            set { v_discountId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("count")]
        public int Count
        {
            get { return v_count; }
            set { v_count = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("error_list")]
        public List<ErrorDiscount> ErrorList
        {
            get { return v_errorList; }
            set { v_errorList = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("warning")]
        public string Warning
        {
            get { return v_warning; }
            set { v_warning = value; }
        }
    }

    /// <summary>
    /// An unset id is written as 0, since the property is a plain long.
    /// </summary>
    public class RemoveDiscount
    {
        private long v_discount_id;

        [Newtonsoft.Json.JsonPropertyAttribute("discount_id")]
        public long Discount_id
        {
            get { return v_discount_id; }
            set { v_discount_id = value; }
        }
    }
    public class RemoveDiscountResponse
    {
        private long v_discount_id;
        /// <summary>
        /// Held as int, so it covers values up to 2,147,483,647; a larger number in the reply fails
        /// to convert during deserialization.
        /// </summary>
        private int v_modify_time;

        [Newtonsoft.Json.JsonPropertyAttribute("discount_id")]
        public long Discount_id
        {
            get { return v_discount_id; }
            set { v_discount_id = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("modify_time")]
        public int Modify_time
        {
            get { return v_modify_time; }
            set { v_modify_time = value; }
        }
    }
    /// <summary>
    /// Names the discount, item and model to take out; all three are plain longs, so none can be
    /// left unset.
    /// </summary>
    public class RemoveDiscountItem
    {
        private long v_discount_id;
        private long v_item_id;
        private long v_model_id;

        /// <summary>
        /// These two carry JsonProperty attributes, so Json.NET writes them as "discount_id" and
        /// "item_id".
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("discount_id")]
        public long Discount_id { get => v_discount_id; set => v_discount_id = value; }
        [Newtonsoft.Json.JsonPropertyAttribute("item_id")]
        public long Item_id { get => v_item_id; set => v_item_id = value; }
        /// <summary>
        /// Being a non-nullable long, model_id is always written, as 0 when no model is set.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("model_id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Model_id { get => v_model_id; set => v_model_id = value; }
    }
    /// <summary>
    /// Same keys as ErrorDiscount, but behind private fields, so values are reached only through
    /// the properties.
    /// </summary>
    public class RemoveDiscountItemError
    {
        private long v_item_id;
        private long v_model_id;
        private string v_fail_message;
        private string v_fail_error;

        [Newtonsoft.Json.JsonPropertyAttribute("item_id")]
        public long Item_id
        {
            get { return v_item_id; }
            set { v_item_id = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("model_id")]
        public long Model_id
        {
            get { return v_model_id; }
            set { v_model_id = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("fail_message")]
        public string Fail_message
        {
            get { return v_fail_message; }
            set { v_fail_message = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("fail_error")]
        public string Fail_error
        {
            get { return v_fail_error; }
            set { v_fail_error = value; }
        }
    }
    public class RemoveDiscountItemResponse
    {
        private long v_discount_id;
        /// <summary>
        /// No constructor sets it, so it is null when the reply has no error_list.
        /// </summary>
        private List<RemoveDiscountItemError> v_error_list;

        [Newtonsoft.Json.JsonPropertyAttribute("discount_id")]
        public long Discount_id
        {
            get { return v_discount_id; }
            set { v_discount_id = value; }
        }

        /// <summary>
        /// Json.NET fills this property because it carries an explicit JsonProperty
        /// attribute, and callers can read it.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("error_list")]
        public List<RemoveDiscountItemError> Error_list
        {
            get { return v_error_list; }
            set { v_error_list = value; }
        }
    }
}
