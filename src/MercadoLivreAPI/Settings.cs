/*
 * Holds the settings block of a category, read by Json.NET from the settings key of Category. Each
 * property maps one snake_case JSON key through JsonProperty. Keys absent from the response leave
 * bool properties false and string and list properties null, so callers must null-check before
 * use. Limits, prices and several flag-like values are typed as string: a JSON number arriving
 * there is kept as its text. A JSON object or array under a string property, objects inside a
 * list, or null under a bool property make deserialization throw, failing the whole Category read.
 */
using System.Collections.Generic;

namespace lormero.Negocio.MercadoLivreAPI
{
    public class Settings
    {
        /// <summary>
        /// One backing field per property below; serialization goes through the properties, so the
        /// field names play no part in key matching.
        /// </summary>
        private bool v_settings_adultContent;
        private bool v_settings_buyingAllowed;
        private List<string> v_settings_buyingModes;
        private string v_settings_catalogDomain;
        private string v_settings_coverageAreas;
        private List<string> v_settings_currencies;
        private bool v_settings_fragile;
        private string v_settings_imediatePayment;
        private List<string> v_settings_itemConditions;
        private bool v_settings_itemsReviewsAllowed;
        private bool v_settings_listingAllowed;
        private string v_settings_maxDescriptionLength;
        private string v_settings_maxPicturesPerItem;
        private string v_settings_maxPicturesPerItemVar;
        private string v_settings_maxSubtitleLength;
        private string v_settings_maxTitleLength;
        private string v_settings_maximumPrice;
        private string v_settings_minimumPrice;
        private string v_settings_mirrorCategory;
        private string v_settings_mirrorMasterCategory;
        private List<string> v_settings_mirrorSlaveCategories;
        private string v_settings_price;
        private string v_settings_reservationAllowed;
        private List<string> v_settings_restrictions;
        private bool v_settings_roundedAddress;
        private string v_settings_sellerContact;
        private List<string> v_settings_shippingModes;
        private List<string> v_settings_shippingOptions;
        private string v_settings_shippingProfile;
        private bool v_settings_showContactInformation;
        private string v_settings_simpleShipping;
        private string v_settings_stock;
        private string v_settings_subVertical;
        private bool v_settings_subscribable;
        private List<string> v_settings_tags;
        private string v_settings_vertical;
        private string v_settings_vipSubDomain;
        private List<string> v_settings_buyerProtectionPrograms;
        private string v_settings_status;

        /// <summary>
        /// False both when the key says false and when it is missing; the two cases cannot be told
        /// apart after reading.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("adult_content")]
        public bool AdultContent
        {
            get { return v_settings_adultContent; }
            set { v_settings_adultContent = value; }
        }

        /// <summary>
        /// A JSON null under buying_allowed cannot be stored in this bool and makes the Category
        /// read throw.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("buying_allowed")]
        public bool BuyingAllowed
        {
            get { return v_settings_buyingAllowed; }
            set { v_settings_buyingAllowed = value; }
        }

        /// <summary>
        /// Null when missing and empty when the response sends an empty array; check both before
        /// iterating.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("buying_modes")]
        public List<string> BuyingModes
        {
            get { return v_settings_buyingModes; }
            set { v_settings_buyingModes = value; }
        }

        /// <summary>
        /// Plain text, null when the key is absent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("catalog_domain")]
        public string CatalogDomain
        {
            get { return v_settings_catalogDomain; }
            set { v_settings_catalogDomain = value; }
        }

        /// <summary>
        /// Typed as string, so only a text or number value can be read here.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("coverage_areas")]
        public string CoverageAreas
        {
            get { return v_settings_coverageAreas; }
            set { v_settings_coverageAreas = value; }
        }

        /// <summary>
        /// Each element must be a JSON string or other primitive; a list of objects makes
        /// deserialization throw.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("currencies")]
        public List<string> Currencies
        {
            get { return v_settings_currencies; }
            set { v_settings_currencies = value; }
        }

        [Newtonsoft.Json.JsonProperty("fragile")]
        public bool Fragile
        {
            get { return v_settings_fragile; }
            set { v_settings_fragile = value; }
        }

        /// <summary>
        /// Kept as text rather than bool; interpret the stored string before using it as a
        /// condition.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("immediate_payment")]
        public string ImmediatePayment
        {
            get { return v_settings_imediatePayment; }
            set { v_settings_imediatePayment = value; }
        }

        /// <summary>
        /// List of strings, null when the key is missing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("item_conditions")]
        public List<string> ItemConditions
        {
            get { return v_settings_itemConditions; }
            set { v_settings_itemConditions = value; }
        }

        [Newtonsoft.Json.JsonProperty("items_reviews_allowed")]
        public bool ItemsReviewsAllowed
        {
            get { return v_settings_itemsReviewsAllowed; }
            set { v_settings_itemsReviewsAllowed = value; }
        }

        /// <summary>
        /// Like the other bools, false here may also mean the key was absent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("listing_allowed")]
        public bool ListingAllowed
        {
            get { return v_settings_listingAllowed; }
            set { v_settings_listingAllowed = value; }
        }

        /// <summary>
        /// A numeric limit stored as text; parse it before comparing lengths, and expect null when
        /// the key is absent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("max_description_length")]
        public string MaxDescriptionLength
        {
            get { return v_settings_maxDescriptionLength; }
            set { v_settings_maxDescriptionLength = value; }
        }

        /// <summary>
        /// Same text form as the other limits: 12 in the JSON is read as the string 12.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("max_pictures_per_item")]
        public string MaxPicturesPerItem
        {
            get { return v_settings_maxPicturesPerItem; }
            set { v_settings_maxPicturesPerItem = value; }
        }

        /// <summary>
        /// A separate limit from MaxPicturesPerItem, read from its own key and equally null when
        /// absent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("max_pictures_per_item_var")]
        public string MaxPicturesPerItemVar
        {
            get { return v_settings_maxPicturesPerItemVar; }
            set { v_settings_maxPicturesPerItemVar = value; }
        }

        /// <summary>
        /// Maps max_sub_title_length; text form, parse before use.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("max_sub_title_length")]
        public string MaxSubTitleLength
        {
            get { return v_settings_maxSubtitleLength; }
            set { v_settings_maxSubtitleLength = value; }
        }

        /// <summary>
        /// Title limit as text, null when the key is missing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("max_title_length")]
        public string MaxTitleLength
        {
            get { return v_settings_maxTitleLength; }
            set { v_settings_maxTitleLength = value; }
        }

        /// <summary>
        /// Price bounds are kept as text and are null when absent; parse them before comparing with
        /// an item price.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("maximum_price")]
        public string MaximumPrice
        {
            get { return v_settings_maximumPrice; }
            set { v_settings_maximumPrice = value; }
        }

        [Newtonsoft.Json.JsonProperty("minimum_price")]
        public string MinimumPrice
        {
            get { return v_settings_minimumPrice; }
            set { v_settings_minimumPrice = value; }
        }

        /// <summary>
        /// Text value; a nested object under mirror_category would make the read throw.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("mirror_category")]
        public string MirrorCategory
        {
            get { return v_settings_mirrorCategory; }
            set { v_settings_mirrorCategory = value; }
        }

        [Newtonsoft.Json.JsonProperty("mirror_master_category")]
        public string MirrorMasterCategory
        {
            get { return v_settings_mirrorMasterCategory; }
            set { v_settings_mirrorMasterCategory = value; }
        }

        /// <summary>
        /// List of strings, null when the key is missing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("mirror_slave_categories")]
        public List<string> MirrorSlaveCategories
        {
            get { return v_settings_mirrorSlaveCategories; }
            set { v_settings_mirrorSlaveCategories = value; }
        }

        [Newtonsoft.Json.JsonProperty("price")]
        public string Price
        {
            get { return v_settings_price; }
            set { v_settings_price = value; }
        }

        /// <summary>
        /// Kept as text, not bool, like ImmediatePayment.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("reservation_allowed")]
        public string ReservationAllowed
        {
            get { return v_settings_reservationAllowed; }
            set { v_settings_reservationAllowed = value; }
        }

        /// <summary>
        /// List of strings; an array of objects here makes deserialization throw.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("restrictions")]
        public List<string> Restrictions
        {
            get { return v_settings_restrictions; }
            set { v_settings_restrictions = value; }
        }

        /// <summary>
        /// False when absent; a JSON null makes the read throw.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("rounded_address")]
        public bool RoundedAddress
        {
            get { return v_settings_roundedAddress; }
            set { v_settings_roundedAddress = value; }
        }

        /// <summary>
        /// Only a text or number value fits here; a nested object under seller_contact makes the
        /// read throw.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("seller_contact")]
        public string SellerContact
        {
            get { return v_settings_sellerContact; }
            set { v_settings_sellerContact = value; }
        }

        /// <summary>
        /// List of strings, null when missing and empty for an empty array.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("shipping_modes")]
        public List<string> ShippingModes
        {
            get { return v_settings_shippingModes; }
            set { v_settings_shippingModes = value; }
        }

        /// <summary>
        /// Same list rules as ShippingModes.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("shipping_options")]
        public List<string> ShippingOptions
        {
            get { return v_settings_shippingOptions; }
            set { v_settings_shippingOptions = value; }
        }

        [Newtonsoft.Json.JsonProperty("shipping_profile")]
        public string ShippingProfile
        {
            get { return v_settings_shippingProfile; }
            set { v_settings_shippingProfile = value; }
        }

        [Newtonsoft.Json.JsonProperty("show_contact_information")]
        public bool ShowContactInformation
        {
            get { return v_settings_showContactInformation; }
            set { v_settings_showContactInformation = value; }
        }

        [Newtonsoft.Json.JsonProperty("simple_shipping")]
        public string SimpleShipping
        {
            get { return v_settings_simpleShipping; }
            set { v_settings_simpleShipping = value; }
        }

        /// <summary>
        /// Text form; parse before treating it as a quantity.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("stock")]
        public string Stock
        {
            get { return v_settings_stock; }
            set { v_settings_stock = value; }
        }

        [Newtonsoft.Json.JsonProperty("sub_vertical")]
        public string SubVertical
        {
            get { return v_settings_subVertical; }
            set { v_settings_subVertical = value; }
        }

        /// <summary>
        /// A bool, so an absent key reads as false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("subscribable" )]
        public bool Subscribable
        {
            get { return v_settings_subscribable; }
            set { v_settings_subscribable = value; }
        }

        /// <summary>
        /// Holds a list of plain strings; it is not the Tags class of this namespace.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tags")]
        public List<string> Tags
        {
            get { return v_settings_tags; }
            set { v_settings_tags = value; }
        }

        [Newtonsoft.Json.JsonProperty("vertical")]
        public string Vertical
        {
            get { return v_settings_vertical; }
            set { v_settings_vertical = value; }
        }

        [Newtonsoft.Json.JsonProperty("vip_subdomain")]
        public string VipSubdomain
        {
            get { return v_settings_vipSubDomain; }
            set { v_settings_vipSubDomain = value; }
        }

        /// <summary>
        /// List of strings, null when the key is missing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("buyer_protection_programs")]
        public List<string> BuyerProtectionPrograms
        {
            get { return v_settings_buyerProtectionPrograms; }
            set { v_settings_buyerProtectionPrograms = value; }
        }

        /// <summary>
        /// Text status, null when the key is missing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status")]
        public string Status
        {
            get { return v_settings_status; }
            set { v_settings_status = value; }
        }
    }
}
