/*
 * Defines the product payloads and response shapes exchanged as JSON. Product is the full item
 * record with nested logistics, images, dimensions, attributes, prices, stock, tax, complaint
 * policy, description and pre-order parts. Smaller classes wrap item ids, unlist flags, and
 * per-model price and stock lists; for example, StockItem holds StockModel entries, each with a
 * SellerStock list. Update results arrive through SucessUpdateResponse with separate success and
 * failure lists, and listings arrive through ItemListResponse. Every class relies on
 * Newtonsoft.Json attributes to match snake_case keys and performs no calls itself.
 */
using System.Collections.Generic;

namespace lormero.Negocio.ShopeeAPI
{
    using System.Collections.Generic;

    using global::Newtonsoft.Json;

    public class Product
    {
        /// <summary>
        /// The item id is a long marked null-ignore, which never drops it; a product built by
        /// either constructor sends item_id 0.
        /// </summary>
        private long v_itemId;
        private string v_Description;
        private string v_ItemName;
        private int v_CategoryId;
        /// <summary>
        /// Brand, StockInfoV2 and the other nested types are only held here, and Product creates
        /// none of them. Every nested part stays null until it is assigned or passed to the
        /// constructor.
        /// </summary>
        private Brand v_Brand;
        private List<LogisticInfo> v_LogisticInfo;
        private double v_Weight;
        private string v_ItemStatus;
        private Image v_Image;
        private Dimension v_Dimension;
        private List<AttributeListProduct> v_AttributeList;
        private double v_OriginalPrice;
        private List<PriceInfo> v_priceInfo;
        private List<SellerStock> v_SellerStock;
        private StockInfoV2 v_stockInfoV2;
        private TaxInfo v_TaxInfo;
        private ComplaintPolicy v_ComplaintPolicy;
        private string v_DescriptionType;
        private DescriptionInfo v_DescriptionInfo;
        private PreOrder v_PreOrder;
        private string v_ItemSku;
        private string v_Condition;
        private string v_gtinCode;
        /// <summary>
        /// Create and update times are kept as the raw long values read from the JSON, with no
        /// conversion to dates.
        /// </summary>
        private long v_createAt;
        private long v_updateTime;
        private string v_sizeChart;
        private bool v_hasModel;
        private int v_itemDangerous;


        [JsonProperty("item_id", NullValueHandling = NullValueHandling.Ignore)]
        public long ItemId
        {
            get
            {
                return v_itemId;
            }

            set
            {
                v_itemId = value;
            }
        }

        /// <summary>
        /// Item name, description, logistics, image and seller stock carry no null-ignore, so a
        /// null reference among them is written as an explicit null.
        /// </summary>
        [JsonProperty("item_name")]
        public string ItemName
        {
            get
            {
                return v_ItemName;
            }

            set
            {
                v_ItemName = value;
            }
        }

        [JsonProperty("description")]
        public string Description
        {
            get
            {
                return v_Description;
            }

            set
            {
                v_Description = value;
            }
        }

        [JsonProperty("category_id")]
        public int CategoryId
        {
            get
            {
                return v_CategoryId;
            }

            set
            {
                v_CategoryId = value;
            }
        }

        /// <summary>
        /// The list is not created here, so a product from the parameterless constructor has null
        /// logistics until assigned.
        /// </summary>
        [JsonProperty("logistic_info")]
        public List<LogisticInfo> LogisticInfo
        {
            get
            {
                return v_LogisticInfo;
            }

            set
            {
                v_LogisticInfo = value;
            }
        }

        [JsonProperty("image")]
        public Image Image
        {
            get
            {
                return v_Image;
            }

            set
            {
                v_Image = value;
            }
        }

        /// <summary>
        /// Null-ignored, so a product without price entries omits price_info while its flat
        /// original_price is still sent.
        /// </summary>
        [JsonProperty("price_info", NullValueHandling = NullValueHandling.Ignore)]
        public List<PriceInfo> PriceInfo
        {
            get
            {
                return v_priceInfo;
            }

            set
            {
                v_priceInfo = value;
            }
        }

        [JsonProperty("seller_stock")]
        public List<SellerStock> SellerStock
        {
            get
            {
                return v_SellerStock;
            }

            set
            {
                v_SellerStock = value;
            }
        }

        /// <summary>
        /// Null-ignored, so a product that does not set it leaves stock_info_v2 out, whereas
        /// seller_stock is written even when null.
        /// </summary>
        [JsonProperty("stock_info_v2", NullValueHandling=NullValueHandling.Ignore)]
        public StockInfoV2 StockInfoV2
        {
            get
            {
                return v_stockInfoV2;
            }

            set
            {
                v_stockInfoV2 = value;
            }
        }

        [JsonProperty("original_price")]
        public double OriginalPrice
        {
            get
            {
                return v_OriginalPrice;
            }

            set
            {
                v_OriginalPrice = value;
            }
        }

        [JsonProperty("brand", NullValueHandling = NullValueHandling.Ignore)]
        public Brand Brand
        {
            get
            {
                return v_Brand;
            }

            set
            {
                v_Brand = value;
            }
        }

        /// <summary>
        /// Weight is a double, so null-ignore has no effect on output and an unset weight is sent
        /// as 0; a JSON null is skipped on read.
        /// </summary>
        [JsonProperty("weight", NullValueHandling = NullValueHandling.Ignore)]
        public double Weight
        {
            get
            {
                return v_Weight;
            }

            set
            {
                v_Weight = value;
            }
        }

        [JsonProperty("item_status", NullValueHandling = NullValueHandling.Ignore)]
        public string ItemStatus
        {
            get
            {
                return v_ItemStatus;
            }

            set
            {
                v_ItemStatus = value;
            }
        }

        [JsonProperty("dimension", NullValueHandling = NullValueHandling.Ignore)]
        public Dimension Dimension
        {
            get
            {
                return v_Dimension;
            }

            set
            {
                v_Dimension = value;
            }
        }

        [JsonProperty("attribute_list", NullValueHandling = NullValueHandling.Ignore)]
        public List<AttributeListProduct> AttributeList
        {
            get
            {
                return v_AttributeList;
            }

            set
            {
                v_AttributeList = value;
            }
        }

        [JsonProperty("tax_info", NullValueHandling = NullValueHandling.Ignore)]
        public TaxInfo TaxInfo
        {
            get
            {
                return v_TaxInfo;
            }

            set
            {
                v_TaxInfo = value;
            }
        }

        [JsonProperty("complaint_policy", NullValueHandling = NullValueHandling.Ignore)]
        public ComplaintPolicy ComplaintPolicy
        {
            get
            {
                return v_ComplaintPolicy;
            }

            set
            {
                v_ComplaintPolicy = value;
            }
        }

        [JsonProperty("description_type", NullValueHandling = NullValueHandling.Ignore)]
        public string DescriptionType
        {
            get
            {
                return v_DescriptionType;
            }

            set
            {
                v_DescriptionType = value;
            }
        }

        [JsonProperty("description_info", NullValueHandling = NullValueHandling.Ignore)]
        public DescriptionInfo DescriptionInfo
        {
            get
            {
                return v_DescriptionInfo;
            }

            set
            {
                v_DescriptionInfo = value;
            }
        }

        [JsonProperty("pre_order", NullValueHandling = NullValueHandling.Ignore)]
        public PreOrder PreOrder
        {
            get
            {
                return v_PreOrder;
            }

            set
            {
                v_PreOrder = value;
            }
        }

        [JsonProperty("item_sku", NullValueHandling = NullValueHandling.Ignore)]
        public string ItemSku
        {
            get
            {
                return v_ItemSku;
            }

            set
            {
                v_ItemSku = value;
            }
        }

        [JsonProperty("condition", NullValueHandling = NullValueHandling.Ignore)]
        public string Condition
        {
            get
            {
                return v_Condition;
            }

            set
            {
                v_Condition = value;
            }
        }

        /// <summary>
        /// Bound to the create_time key and filled with the raw number found there.
        /// </summary>
        [JsonProperty("create_time", NullValueHandling = NullValueHandling.Ignore)]
        public long CreateAt
        {
            get
            {
                return v_createAt;
            }

            set
            {
                v_createAt = value;
            }
        }

        [JsonProperty("update_time", NullValueHandling = NullValueHandling.Ignore)]
        public long UpdateTime
        {
            get
            {
                return v_updateTime;
            }

            set
            {
                v_updateTime = value;
            }
        }

        [JsonProperty("size_chart", NullValueHandling = NullValueHandling.Ignore)]
        public string SizeChart
        {
            get
            {
                return v_sizeChart;
            }

            set
            {
                v_sizeChart = value;
            }
        }

        /// <summary>
        /// As a bool, has_model is always written, false by default, even though it is marked
        /// null-ignore.
        /// </summary>
        [JsonProperty("has_model", NullValueHandling = NullValueHandling.Ignore)]
        public bool HasModel
        {
            get
            {
                return v_hasModel;
            }

            set
            {
                v_hasModel = value;
            }
        }

        /// <summary>
        /// An unset danger flag is written as 0, since int values are never dropped by null-ignore.
        /// </summary>
        [JsonProperty("item_dangerous", NullValueHandling = NullValueHandling.Ignore)]
        public int ItemDangerous
        {
            get
            {
                return v_itemDangerous;
            }

            set
            {
                v_itemDangerous = value;
            }
        }

        /// <summary>
        /// This is the product-level GTIN code, separate from the per-model one in Model; a null
        /// value is left out.
        /// </summary>
        [JsonProperty("gtin_code", NullValueHandling = NullValueHandling.Ignore)]
        public string GtinCode
        {
            get
            {
                return v_gtinCode;
            }

            set
            {
                v_gtinCode = value;
            }
        }

        /// <summary>
        /// Newtonsoft.Json uses this parameterless constructor when reading JSON, then fills only
        /// the properties whose keys are present.
        /// </summary>
        public Product() { }
        /// <summary>
        /// Sets the nine core fields and nothing else: item id stays 0, and optional blocks such as
        /// tax, dimension and attributes stay null and are omitted on output. The lists and image
        /// passed in are stored as references, not copied, so later changes to them show up in the
        /// product.
        /// </summary>
        public Product(string name, string description, int categoryId, List<LogisticInfo> logistic, Image imageList, List<SellerStock> stock, double originalPrice, double weight, Brand brand)
        {
            this.ItemName = name;
            this.Description = description;
            this.CategoryId = categoryId;
            this.LogisticInfo = logistic;
            this.Image = imageList;
            this.SellerStock = stock;
            this.OriginalPrice = originalPrice;
            this.Weight = weight;
            this.Brand = brand;
        }
    }








    /// <summary>
    /// A minimal body holding just an item id under item_id. Create builds one in a single
    /// expression; for example, Create(123) yields an object that serializes as {"item_id":123}.
    /// </summary>
    public class ProductId
    {
        private long v_itemId;


        [JsonProperty("item_id")]
        public long ItemId
        {
            get
            {
                return v_itemId;
            }

            set
            {
                v_itemId = value;
            }
        }

        public static ProductId Create(long id)
        {
            return new ProductId { ItemId = id };
        }

    }


    /// <summary>
    /// One unlist entry pairing an item id with a flag. Both are value types, so every entry writes
    /// both keys.
    /// </summary>
    public class UnlistItemModel
    {
        private long v_item_id;
        private bool v_unlist;

        [JsonProperty("item_id")]
        public long Item_id
        {
            get
            {
                return v_item_id;
            }

            set
            {
                v_item_id = value;
            }
        }

        [JsonProperty("unlist")]
        public bool Unlist
        {
            get
            {
                return v_unlist;
            }

            set
            {
                v_unlist = value;
            }
        }
    }



    public class UnlistItemList
    {
        private List<UnlistItemModel> v_item_list;

        /// <summary>
        /// The list starts empty so entries can be added directly; an empty batch serializes as
        /// item_list: [].
        /// </summary>
        public UnlistItemList()
        {
            Item_list = new List<UnlistItemModel>();
        }
        [JsonProperty("item_list")]
        public List<UnlistItemModel> Item_list
        {
            get
            {
                return v_item_list;
            }

            set
            {
                v_item_list = value;
            }
        }
    }




    /// <summary>
    /// One model's price within a PriceItem. model_id is always written, as 0 when unset, because a
    /// long is never dropped by null-ignore.
    /// </summary>
    public class PriceModel
    {
        public long v_modelId;
        public double v_originalPrice;

        [JsonProperty("model_id", NullValueHandling = NullValueHandling.Ignore)]
        public long ModelId
        {
            get
            {
                return v_modelId;
            }

            set
            {
                v_modelId = value;
            }
        }

        [JsonProperty("original_price")]
        public double OriginalPrice
        {
            get
            {
                return v_originalPrice;
            }

            set
            {
                v_originalPrice = value;
            }
        }
    }

    public class PriceItem
    {
        public long v_itemId;
        public List<PriceModel> v_priceList;

        /// <summary>
        /// PriceList starts empty, so a price body for one item is built by adding PriceModel
        /// entries; with none added it sends price_list: [].
        /// </summary>
        public PriceItem()
        {
            PriceList = new List<PriceModel>();
        }
        [JsonProperty("item_id")]
        public long ItemId
        {
            get
            {
                return v_itemId;
            }

            set
            {
                v_itemId = value;
            }
        }

        [JsonProperty("price_list")]
        public List<PriceModel> PriceList
        {
            get
            {
                return v_priceList;
            }

            set
            {
                v_priceList = value;
            }
        }
    }




    /// <summary>
    /// One model's stock within a StockItem. Unlike PriceItem's setup, its SellerStock list is not
    /// created here and stays null until assigned.
    /// </summary>
    public class StockModel
    {
        public long v_modelId;
        public List<SellerStock> v_sellerStock;

        [JsonProperty("model_id", NullValueHandling = NullValueHandling.Ignore)]
        public long ModelId
        {
            get
            {
                return v_modelId;
            }

            set
            {
                v_modelId = value;
            }
        }

        [JsonProperty("seller_stock")]
        public List<SellerStock> SellerStock
        {
            get
            {
                return v_sellerStock;
            }

            set
            {
                v_sellerStock = value;
            }
        }
    }

    public class StockItem
    {
        public long v_itemId;
        public List<StockModel> v_stockList;

        /// <summary>
        /// StockList starts empty, as in PriceItem, so entries can be appended without a null
        /// check.
        /// </summary>
        public StockItem()
        {
            StockList = new List<StockModel>();
        }
        [JsonProperty("item_id")]
        public long ItemId
        {
            get
            {
                return v_itemId;
            }

            set
            {
                v_itemId = value;
            }
        }

        [JsonProperty("stock_list")]
        public List<StockModel> StockList
        {
            get
            {
                return v_stockList;
            }

            set
            {
                v_stockList = value;
            }
        }
    }

    #region Response methods

    /// <summary>
    /// One failed model in an update result, giving its id and the reason text, bound directly as
    /// public fields.
    /// </summary>
    public class FailureList
    {
        [JsonProperty("model_id")]
        public long ModelId;

        [JsonProperty("failed_reason")]
        public string FailedReason;
    }


    /// <summary>
    /// Generic over S, so the success entries take whatever type the caller names, while failures
    /// share the FailureList shape. Neither list is created, so an absent key leaves it null.
    /// </summary>
    public class SucessUpdateResponse<S>
    {
        [JsonProperty("failure_list")]
        public List<FailureList> FailureList;

        [JsonProperty("success_list")]
        public List<S> SuccessList;


    }






    /// <summary>
    /// One entry of an item listing. ItemId is typed object, so Newtonsoft.Json stores whatever
    /// token arrives, such as a JSON integer as a long or a JSON string as a string, and callers
    /// must convert it themselves.
    /// </summary>
    public class ItemList
    {
        [JsonProperty("item_id")]
        public object ItemId;


        [JsonProperty("item_status")]
        public string ItemStatus;

        /// <summary>
        /// Read as an int; a JSON number outside the int range raises a conversion error during
        /// deserialization.
        /// </summary>
        [JsonProperty("update_time")]
        public int UpdateTime;
    }

    /// <summary>
    /// A page of listed items: Item holds the entries and TotalCount the overall count. HasNextPage
    /// tells whether more entries exist, and Next holds the string returned under next.
    /// </summary>
    public class ItemListResponse
    {
        [JsonProperty("item")]
        public List<ItemList> Item;


        [JsonProperty("total_count")]
        public int TotalCount;



        [JsonProperty("has_next_page")]
        public bool HasNextPage;



        [JsonProperty("next")]
        public string Next;
    }

    /// <summary>
    /// Wraps item details as a list of full Product objects under item_list, each built through
    /// Product's parameterless constructor.
    /// </summary>
    public class ItensDetailsResponse
    {
        public List<Product> v_itemList;
        [JsonProperty("item_list")]
        public List<Product> ItemList
        {
            get
            {
                return v_itemList;
            }

            set
            {
                v_itemList = value;
            }
        }

    }

    #endregion
}
