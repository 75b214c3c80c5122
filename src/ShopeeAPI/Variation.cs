/*
 * Json.NET data classes for an item's variations: tier lists and model rows, the fuller model rows
 * of a reply with price, stock, status and promotion data, and small bodies naming a model to
 * delete or listing models back. Variation and ModelVariationResponse pair TierVariation and Model
 * lists. VariationResponse holds TierVariationResponse entries, each with options that may carry
 * an ImageVariationURL, and ModelResponse rows that may carry a StockInfoV2 with its SummaryInfo.
 * VariacaoShopeeInterno and OpcoesVariacao carry no JSON names and hold a variation name with its
 * option names. All properties are plain get/set over backing fields, with no checks.
 */
using System.Collections.Generic;

namespace lormero.Negocio.ShopeeAPI
{
    public class Variation
    {
        private long v_itemId;
        private List<TierVariation> v_tierVariation;
        private List<Model> v_model;

        [Newtonsoft.Json.JsonPropertyAttribute("item_id")]
        public long ItemId
        {
            get { return v_itemId; }
            set { v_itemId = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("tier_variation")]
        public List<TierVariation> TierVariation
        {
            get { return v_tierVariation; }
            set { v_tierVariation = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("model")]
        public List<Model> Model
        {
            get { return v_model; }
            set { v_model = value; }
        }
        /// <summary>
        /// Empty lists let callers Add tiers and models at once and make a fresh Variation write
        /// "tier_variation": [] and "model": [] rather than null.
        /// </summary>
        public Variation()
        {
            TierVariation = new List<TierVariation>();
            Model = new List<Model>();
        }
    }
    /// <summary>
    /// Two counts read as given; nothing here keeps reserved and available stock consistent with
    /// each other or with the seller stock lists.
    /// </summary>
    public class SummaryInfo
    {
        public int v_TotalReservedStock;
        public int v_TotalAvailableStock;

        [Newtonsoft.Json.JsonPropertyAttribute("total_reserved_stock")]
        public int TotalReservedStock
        {
            get { return v_TotalReservedStock; }
            set { v_TotalReservedStock = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("total_available_stock")]
        public int TotalAvailableStock
        {
            get { return v_TotalAvailableStock; }
            set { v_TotalAvailableStock = value; }
        }
    }
    /// <summary>
    /// ShopeeStock reuses the SellerStock element type, so both lists read entries of the same
    /// shape; each list is null when its key is absent.
    /// </summary>
    public class StockInfoV2
    {
        public SummaryInfo v_SummaryInfo;
        public List<SellerStock> v_SellerStock;
        public List<SellerStock> v_ShopeeStock;

        [Newtonsoft.Json.JsonPropertyAttribute("summary_info")]
        public SummaryInfo SummaryInfo
        {
            get { return v_SummaryInfo; }
            set { v_SummaryInfo = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("seller_stock")]
        public List<SellerStock> SellerStock
        {
            get { return v_SellerStock; }
            set { v_SellerStock = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("shopee_stock")]
        public List<SellerStock> ShopeeStock
        {
            get { return v_ShopeeStock; }
            set { v_ShopeeStock = value; }
        }
    }

    public class ImageVariationURL
    {
        private string v_image_url;
        private string v_idImage;

        /// <summary>
        /// Left out of the written JSON while null, so an image given only by URL sends no image_id
        /// key.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("image_id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string IdImage
        {
            get { return v_idImage; }
            set { v_idImage = value; }
        }

        /// <summary>
        /// Has no NullValueHandling setting, so an unset URL is written as "image_url": null.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("image_url")]
        public string Image_url
        {
            get { return v_image_url; }
            set { v_image_url = value; }
        }
    }

    public class ModelResponse
    {

        public PreOrder v_PreOrder;
        public StockInfoV2 v_StockInfoV2;
        /// <summary>
        /// Null when the reply has no tier_index; no length is checked against the tier list.
        /// </summary>
        private int[] v_tierIndex;
        private long v_modelId;
        private string v_modelSku;
        private List<PriceInfo> v_priceInfo;
        private List<SellerStock> v_sellerStock;
        private string v_gtin_code;
        /// <summary>
        /// Nullable, so a missing or null promotion_id reads as null rather than 0, and a null
        /// value is left out when written.
        /// </summary>
        private long? v_promotionId;
        public string v_ModelStatus;

        [Newtonsoft.Json.JsonPropertyAttribute("tier_index")]
        public int[] TierIndex
        {
            get { return v_tierIndex; }
            set { v_tierIndex = value; }
        }

        /// <summary>
        /// A plain long: a JSON null is skipped on reading and leaves 0, and the key is always
        /// written, as 0 when unset.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("model_id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ModelId
        {
            get { return v_modelId; }
            set { v_modelId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("model_sku", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModelSku
        {
            get { return v_modelSku; }
            set { v_modelSku = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("price_info")]
        public List<PriceInfo> PriceInfo
        {
            get { return v_priceInfo; }
            set { v_priceInfo = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("seller_stock")]
        public List<SellerStock> SellerStock
        {
            get { return v_sellerStock; }
            set { v_sellerStock = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("gtin_code", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Gtin_code
        {
            get { return v_gtin_code; }
            set { v_gtin_code = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("promotion_id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PromotionId
        {
            get { return v_promotionId; }
            set { v_promotionId = value; }
        }
        /// <summary>
        /// PreOrder and StockInfoV2 are left out of written JSON while null; on reading they stay
        /// null when the reply omits them.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("pre_order", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PreOrder PreOrder
        {
            get { return v_PreOrder; }
            set { v_PreOrder = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("stock_info_v2", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public StockInfoV2 StockInfoV2
        {
            get { return v_StockInfoV2; }
            set { v_StockInfoV2 = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("model_status", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModelStatus
        {
            get { return v_ModelStatus; }
            set { v_ModelStatus = value; }
        }
    }
    /// <summary>
    /// Image stays null for an option the reply gives no image.
    /// </summary>
    public class OptionListResponse
    {
        private string v_option;
        private ImageVariationURL v_image;

        [Newtonsoft.Json.JsonPropertyAttribute("image")]
        public ImageVariationURL Image
        {
            get { return v_image; }
            set { v_image = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("option")]
        public string Option
        {
            get { return v_option; }
            set { v_option = value; }
        }
    }


    public class TierVariationResponse
    {
        private string v_name;
        private List<OptionListResponse> v_optionList;

        [Newtonsoft.Json.JsonPropertyAttribute("name")]
        public string Name
        {
            get { return v_name; }
            set { v_name = value; }
        }
        [Newtonsoft.Json.JsonPropertyAttribute("option_list")]
        public List<OptionListResponse> OptionList
        {
            get { return v_optionList; }
            set { v_optionList = value; }
        }
    }
    /// <summary>
    /// Has no constructor, so unlike Variation its lists stay null when the reply omits
    /// tier_variation or model.
    /// </summary>
    public class VariationResponse
    {
        private long v_itemId;
        private List<TierVariationResponse> v_tierVariation;
        private List<ModelResponse> v_model;
        
        [Newtonsoft.Json.JsonPropertyAttribute("item_id")]
        public long ItemId
        {
            get { return v_itemId; }
            set { v_itemId = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("tier_variation")]
        public List<TierVariationResponse> TierVariation
        {
            get { return v_tierVariation; }
            set { v_tierVariation = value; }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("model")]
        public List<ModelResponse> Model
        {
            get { return v_model; }
            set { v_model = value; }
        }
    }
    /// <summary>
    /// Both ids are plain longs and always written, as 0 when unset.
    /// </summary>
    public class DeleteVariation
    {
        private long v_itemId;
        private long v_modelId;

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
    }
    public class AddModelResponse
    {
        private List<Model> v_model;

        /// <summary>
        /// The C# name is Mmodel while the JSON key is "model"; code must use Mmodel to reach the
        /// list.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("model")]
        public List<Model> Mmodel
        {
            get { return v_model; }
            set { v_model = value; }
        }
    }

    /// <summary>
    /// Same list keys as Variation but no item_id and no constructor, so both lists stay null
    /// unless the JSON holds them.
    /// </summary>
    public class ModelVariationResponse
    {
        public List<TierVariation> v_TierVariation;
        public List<Model> v_Model;

        [Newtonsoft.Json.JsonPropertyAttribute("tier_variation")]
        public List<TierVariation> TierVariation
        {
            get { return v_TierVariation; }
            set { v_TierVariation = value; }
        }

        [Newtonsoft.Json.JsonPropertyAttribute("model")]
        public List<Model> Model
        {
            get { return v_Model; }
            set { v_Model = value; }
        }
    }

    /// <summary>
    /// Has no JsonProperty names, so if Json.NET writes it the keys are the C# names, Nome and
    /// Opcoes.
    /// </summary>
    public class VariacaoShopeeInterno
    {
        private string v_nome;
        private List<OpcoesVariacao> v_opcoes;

        public string Nome
        {
            get { return v_nome; }
            set { v_nome = value; }
        }

        public List<OpcoesVariacao> Opcoes
        {
            get { return v_opcoes; }
            set { v_opcoes = value; }
        }

        /// <summary>
        /// Starts with an empty option list so options can be added at once and Opcoes is never
        /// null after construction.
        /// </summary>
        public VariacaoShopeeInterno()
        {
            Opcoes = new List<OpcoesVariacao>();
        }
    }

    public class OpcoesVariacao
    {
        private string v_name;

        /// <summary>
        /// Backed by a field named v_name while the property is Nome; both refer to the same option
        /// text.
        /// </summary>
        public string Nome
        {
            get { return v_name; }
            set { v_name = value; }
        }
    }
}
