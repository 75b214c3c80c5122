/*
 * Defines the objects that Json.NET fills from customer, address and sold-product payloads,
 * matching each value by its snake_case JSON key. Each class stores its values in backing fields
 * behind plain get/set properties. The JsonProperty attribute on each property fixes the JSON key,
 * so a C# property can be renamed without changing the payload, but the key string cannot. Nesting
 * follows the payload: a Customer holds a list of clsCustomerAddress wrappers, each carrying one
 * CustomerAddress2, and a ProductVendidos wrapper carries one ProductsSoldDetail, which holds Sku,
 * ProductSoldImage, Category, Url and Stock objects. The classes hold no logic and no shared
 * state, and they need no call order.
 */
namespace lormero.Negocio.TrayAPI
{
    using System;
    using System.Collections.Generic;
    using System.Web;

    using System.Web.UI.WebControls;

    using Newtonsoft.Json;

    /// <summary>
    /// One entry of the "Profiles" array in Extensions. Every member is a string, so flags such as
    /// approves_registration, show_price and selected keep the payload's text. A JSON number is
    /// turned into its text, so show_price: 1 is stored as "1". Callers must compare these values
    /// as strings, not as bool or int.
    /// </summary>
    public class Profile2
    {

        /// <summary>
        /// Plain backing store for Id. Json.NET writes through the property setter, which assigns
        /// this field with no conversion.
        /// </summary>
        private string v_profile2_id;
        private string v_profile2_name;
        private string v_profile2_price_list_id;
        private string v_profile2_approves_registration;
        private string v_profile2_show_price;
        private string v_profile2_theme_id;
        private string v_profile2_selected;

        [JsonProperty("id")]
        public string Id { get { return v_profile2_id; } set { v_profile2_id = value; } }

        /// <summary>
        /// The properties are declared in a different order from the fields, but binding goes by
        /// key name, so declaration order has no effect on reading.
        /// </summary>
        [JsonProperty("price_list_id")]
        public string PriceListId { get { return v_profile2_price_list_id; } set { v_profile2_price_list_id = value; } }

        /// <summary>
        /// Two profiles may share a name. Nothing here enforces uniqueness, so Id is the value to
        /// match on.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get { return v_profile2_name; } set { v_profile2_name = value; } }

        [JsonProperty("approves_registration")]
        public string ApprovesRegistration { get { return v_profile2_approves_registration; } set { v_profile2_approves_registration = value; } }

        [JsonProperty("show_price")]
        public string ShowPrice { get { return v_profile2_show_price; } set { v_profile2_show_price = value; } }

        [JsonProperty("theme_id")]
        public string ThemeId { get { return v_profile2_theme_id; } set { v_profile2_theme_id = value; } }

        [JsonProperty("selected")]
        public string Selected { get { return v_profile2_selected; } set { v_profile2_selected = value; } }

    }

    /// <summary>
    /// Groups a single "Profile" object and a "Profiles" array that arrive side by side in one
    /// payload. Both members start null and stay null when their key is absent, so readers must
    /// check them before use.
    /// </summary>
    public class Extensions
    {
        /// <summary>
        /// Typed as Profile, so only the keys that type declares are kept from the "Profile"
        /// object. With default settings, Json.NET skips the other keys without an error.
        /// </summary>
        private Profile v_extensions_profile;
        /// <summary>
        /// An empty JSON array gives an empty list, while a missing or null "Profiles" key leaves
        /// this field null.
        /// </summary>
        private List<Profile2> v_extensions_profiles;

        [JsonProperty("Profile")]
        public Profile Profile { get { return v_extensions_profile; } set { v_extensions_profile = value; } }

        /// <summary>
        /// The key is capitalized, unlike the snake_case keys inside each entry. Json.NET falls
        /// back to a case-insensitive match when reading, but writing always uses this exact
        /// spelling.
        /// </summary>
        [JsonProperty("Profiles")]
        public List<Profile2> Profiles { get { return v_extensions_profiles; } set { v_extensions_profiles = value; } }


    }

    /// <summary>
    /// A flat address record that keeps every value as text, including customer_id, active, type
    /// and not_list. Ids and flags are never parsed here. When the payload sends zip_code or number
    /// as a string, leading zeros survive unchanged: "01310-100" stays "01310-100".
    /// </summary>
    public class CustomerAddress2
    {
        /// <summary>
        /// These backing fields are reached only through the properties below, so renaming them
        /// does not change the JSON.
        /// </summary>
        private string v_customeraddres2_id;
        private string v_customeraddres2_customer_id;
        private string v_customeraddres2_address;
        private string v_customeraddres2_number;
        private string v_customeraddres2_complement;
        private string v_customeraddres2_neighborhood;
        private string v_customeraddres2_city;
        private string v_customeraddres2_state;
        private string v_customeraddres2_zip_code;
        private string v_customeraddres2_country;
        private string v_customeraddres2_type;
        private string v_customeraddres2_active;
        private string v_customeraddres2_description;
        private string v_customeraddres2_recipient;
        private string v_customeraddres2_type_delivery;
        private string v_customeraddres2_not_list;

        [JsonProperty("id")]
        public string Id { get { return v_customeraddres2_id; } set { v_customeraddres2_id = value; } }

        /// <summary>
        /// Points back to the owning customer's Id. Nothing in this class checks that the two
        /// values match.
        /// </summary>
        [JsonProperty("customer_id")]
        public string CustomerId { get { return v_customeraddres2_customer_id; } set { v_customeraddres2_customer_id = value; } }

        [JsonProperty("address")]
        public string Address { get { return v_customeraddres2_address; } set { v_customeraddres2_address = value; } }

        [JsonProperty("number")]
        public string Number { get { return v_customeraddres2_number; } set { v_customeraddres2_number = value; } }

        [JsonProperty("complement")]
        public string Complement { get { return v_customeraddres2_complement; } set { v_customeraddres2_complement = value; } }

        [JsonProperty("neighborhood")]
        public string Neighborhood { get { return v_customeraddres2_neighborhood; } set { v_customeraddres2_neighborhood = value; } }

        [JsonProperty("city")]
        public string City { get { return v_customeraddres2_city; } set { v_customeraddres2_city = value; } }

        [JsonProperty("state")]
        public string State { get { return v_customeraddres2_state; } set { v_customeraddres2_state = value; } }

        [JsonProperty("zip_code")]
        public string ZipCode { get { return v_customeraddres2_zip_code; } set { v_customeraddres2_zip_code = value; } }

        [JsonProperty("country")]
        public string Country { get { return v_customeraddres2_country; } set { v_customeraddres2_country = value; } }

        /// <summary>
        /// type and type_delivery are separate keys, and each is stored verbatim. Neither is
        /// validated against a fixed set of values.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get { return v_customeraddres2_type; } set { v_customeraddres2_type = value; } }

        /// <summary>
        /// active is kept as text, so "0", "1" or any other token the payload sends is passed
        /// through for the caller to interpret.
        /// </summary>
        [JsonProperty("active")]
        public string Active { get { return v_customeraddres2_active; } set { v_customeraddres2_active = value; } }

        [JsonProperty("description")]
        public string Description { get { return v_customeraddres2_description; } set { v_customeraddres2_description = value; } }

        [JsonProperty("recipient")]
        public string Recipient { get { return v_customeraddres2_recipient; } set { v_customeraddres2_recipient = value; } }

        [JsonProperty("type_delivery")]
        public string TypeDelivery { get { return v_customeraddres2_type_delivery; } set { v_customeraddres2_type_delivery = value; } }

        [JsonProperty("not_list")]
        public string NotList { get { return v_customeraddres2_not_list; } set { v_customeraddres2_not_list = value; } }



    }

    /// <summary>
    /// Matches an array element shaped as an object with one key, for example
    /// [{"CustomerAddress":{"id":"7","city":"X"}}]. A city is therefore reached as
    /// customer.CustomerAddresses[0].CustomerAddress.City, and an element without that key leaves
    /// CustomerAddress null.
    /// </summary>
    public class clsCustomerAddress
    {

        /// <summary>
        /// The field and the property read and write the same reference, so setting either one
        /// replaces the address seen through both.
        /// </summary>
        public CustomerAddress2 v_clscustomeraddress_CustomerAddress2;

        [JsonProperty("CustomerAddress")]
        public CustomerAddress2 CustomerAddress { get { return v_clscustomeraddress_CustomerAddress2; } set { v_clscustomeraddress_CustomerAddress2 = value; } }


    }

    /// <summary>
    /// A customer record with identity numbers, contact data, an inline address and a list of
    /// further addresses. Most values are strings. total_orders is an int, and discount and
    /// credit_limit are decimals, so only those three are converted to numbers when read.
    /// </summary>
    public class Customer
    {

        public string v_customer_cnpj;
        public string v_customer_created;
        public string v_customer_id;
        public string v_customer_name;
        public string v_customer_registration_date;
        public string v_customer_rg;
        public string v_customer_cpf;
        public string v_customer_phone;
        public string v_customer_cellphone;
        public string v_customer_birth_date;
        public string v_customer_gender;
        public string v_customer_email;
        public string v_customer_nickname;
        /// <summary>
        /// Stored as received, with no parsing or checks. Whatever the payload sends under "token"
        /// lands here unchanged.
        /// </summary>
        public string v_customer_token;
        /// <summary>
        /// An absent "total_orders" key leaves 0. A JSON null cannot be stored in an int, so
        /// Json.NET throws a JsonSerializationException while deserializing the whole Customer.
        /// </summary>
        public int v_customer_total_orders;
        public string v_customer_observation;
        public string v_customer_type;
        public string v_customer_company_name;
        public string v_customer_state_inscription;
        public string v_customer_reseller;
        /// <summary>
        /// A decimal keeps the value exactly, so "discount": 10.5 becomes 10.5m with no binary
        /// rounding. As with total_orders, an absent key gives 0 and a null makes deserialization
        /// throw.
        /// </summary>
        public decimal v_customer_discount;
        public string v_customer_blocked;
        /// <summary>
        /// Same rules as discount. A missing key reads as a credit limit of 0, which looks the same
        /// as an explicit "credit_limit": 0.
        /// </summary>
        public decimal v_customer_credit_limit;
        public string v_customer_indicator_id;
        public string v_customer_profile_customer_id;
        public string v_customer_last_sending_newsletter;
        public string v_customer_last_purchase;
        public string v_customer_last_visit;
        public string v_customer_last_modification;
        /// <summary>
        /// The inline address fields, from address to country, are independent of
        /// CustomerAddresses. Nothing copies values between the two, so they can disagree.
        /// </summary>
        public string v_customer_address;
        public string v_customer_zip_code;
        public string v_customer_number;
        public string v_customer_complement;
        public string v_customer_neighborhood;
        public string v_customer_city;
        public string v_customer_state;
        public string v_customer_country;
        public string v_customer_newsletter;
        public string v_customer_modified;
        /// <summary>
        /// Each element wraps one address under the "CustomerAddress" key. The list is null when
        /// the key is absent and empty for [].
        /// </summary>
        public List<clsCustomerAddress> v_customer_CustomerAddresses;

        [JsonProperty("cnpj")]
        public string Cnpj { get { return v_customer_cnpj; } set { v_customer_cnpj = value; } }

        [JsonProperty("created")]
        public string Created { get { return v_customer_created; } set { v_customer_created = value; } }

        [JsonProperty("id")]
        public string Id { get { return v_customer_id; } set { v_customer_id = value; } }

        [JsonProperty("name")]
        public string Name { get { return v_customer_name; } set { v_customer_name = value; } }

        [JsonProperty("registration_date")]
        public string RegistrationDate { get { return v_customer_registration_date; } set { v_customer_registration_date = value; } }

        [JsonProperty("rg")]
        public string Rg { get { return v_customer_rg; } set { v_customer_rg = value; } }

        [JsonProperty("cpf")]
        public string Cpf { get { return v_customer_cpf; } set { v_customer_cpf = value; } }

        [JsonProperty("phone")]
        public string Phone { get { return v_customer_phone; } set { v_customer_phone = value; } }

        [JsonProperty("cellphone")]
        public string Cellphone { get { return v_customer_cellphone; } set { v_customer_cellphone = value; } }

        [JsonProperty("birth_date")]
        public string BirthDate { get { return v_customer_birth_date; } set { v_customer_birth_date = value; } }

        [JsonProperty("gender")]
        public string Gender { get { return v_customer_gender; } set { v_customer_gender = value; } }

        [JsonProperty("email")]
        public string Email { get { return v_customer_email; } set { v_customer_email = value; } }

        [JsonProperty("nickname")]
        public string Nickname { get { return v_customer_nickname; } set { v_customer_nickname = value; } }

        [JsonProperty("token")]
        public string Token { get { return v_customer_token; } set { v_customer_token = value; } }

        [JsonProperty("total_orders")]
        public int TotalOrders { get { return v_customer_total_orders; } set { v_customer_total_orders = value; } }

        [JsonProperty("observation")]
        public string Observation { get { return v_customer_observation; } set { v_customer_observation = value; } }

        [JsonProperty("type")]
        public string Type { get { return v_customer_type; } set { v_customer_type = value; } }

        [JsonProperty("company_name")]
        public string CompanyName { get { return v_customer_company_name; } set { v_customer_company_name = value; } }

        [JsonProperty("state_inscription")]
        public string StateInscription { get { return v_customer_state_inscription; } set { v_customer_state_inscription = value; } }

        [JsonProperty("reseller")]
        public string Reseller { get { return v_customer_reseller; } set { v_customer_reseller = value; } }

        [JsonProperty("discount")]
        public decimal Discount { get { return v_customer_discount; } set { v_customer_discount = value; } }

        [JsonProperty("blocked")]
        public string Blocked { get { return v_customer_blocked; } set { v_customer_blocked = value; } }

        [JsonProperty("credit_limit")]
        public decimal CreditLimit { get { return v_customer_credit_limit; } set { v_customer_credit_limit = value; } }

        [JsonProperty("indicator_id")]
        public string IndicatorId { get { return v_customer_indicator_id; } set { v_customer_indicator_id = value; } }

        [JsonProperty("profile_customer_id")]
        public string ProfileCustomerId { get { return v_customer_profile_customer_id; } set { v_customer_profile_customer_id = value; } }

        [JsonProperty("last_sending_newsletter")]
        public string LastSendingNewsletter { get { return v_customer_last_sending_newsletter; } set { v_customer_last_sending_newsletter = value; } }

        [JsonProperty("last_purchase")]
        public string LastPurchase { get { return v_customer_last_purchase; } set { v_customer_last_purchase = value; } }

        [JsonProperty("last_visit")]
        public string LastVisit { get { return v_customer_last_visit; } set { v_customer_last_visit = value; } }

        /// <summary>
        /// last_modification and modified are separate keys, each kept as its own text. No date
        /// parsing happens, so any format the payload uses passes through.
        /// </summary>
        [JsonProperty("last_modification")]
        public string LastModification { get { return v_customer_last_modification; } set { v_customer_last_modification = value; } }

        [JsonProperty("address")]
        public string Address { get { return v_customer_address; } set { v_customer_address = value; } }

        [JsonProperty("zip_code")]
        public string ZipCode { get { return v_customer_zip_code; } set { v_customer_zip_code = value; } }

        [JsonProperty("number")]
        public string Number { get { return v_customer_number; } set { v_customer_number = value; } }

        [JsonProperty("complement")]
        public string Complement { get { return v_customer_complement; } set { v_customer_complement = value; } }

        [JsonProperty("neighborhood")]
        public string Neighborhood { get { return v_customer_neighborhood; } set { v_customer_neighborhood = value; } }

        [JsonProperty("city")]
        public string City { get { return v_customer_city; } set { v_customer_city = value; } }

        [JsonProperty("state")]
        public string State { get { return v_customer_state; } set { v_customer_state = value; } }

        [JsonProperty("country")]
        public string Country { get { return v_customer_country; } set { v_customer_country = value; } }

        [JsonProperty("newsletter")]
        public string Newsletter { get { return v_customer_newsletter; } set { v_customer_newsletter = value; } }

        [JsonProperty("modified")]
        public string Modified { get { return v_customer_modified; } set { v_customer_modified = value; } }

        /// <summary>
        /// Reading customer.CustomerAddresses[i].CustomerAddress.ZipCode needs null checks at both
        /// the list and the wrapper level.
        /// </summary>
        [JsonProperty("CustomerAddresses")]
        public List<clsCustomerAddress> CustomerAddresses { get { return v_customer_CustomerAddresses; } set { v_customer_CustomerAddresses = value; } }

    }

    /// <summary>
    /// One element of a sold product's "Sku" array, pairing a type with a value and, optionally,
    /// image links over http and https. Every value is text, and an absent key leaves its member
    /// null.
    /// </summary>
    public class Sku
    {
        private string v_sku_type;
        private string v_sku_value;
        private string v_sku_image;
        private string v_sku_image_secure;

        [JsonProperty("type")]
        public string Type { get { return v_sku_type; } set { v_sku_type = value; } }

        [JsonProperty("value")]
        public string Value { get { return v_sku_value; } set { v_sku_value = value; } }


        /// <summary>
        /// The property names image and image_secure are lowercase, unlike the other classes, so
        /// callers must write sku.image and sku.image_secure.
        /// </summary>
        [JsonProperty("image")]
        public string image { get { return v_sku_image; } set { v_sku_image = value; } }

        [JsonProperty("image_secure")]
        public string image_secure { get { return v_sku_image_secure; } set { v_sku_image_secure = value; } }



    }

    /// <summary>
    /// One image of a sold product, with separate http and https links. Either link is null when
    /// the payload leaves it out.
    /// </summary>
    public class ProductSoldImage
    {
        private string v_productsoldimage_http;
        private string v_productsoldimage_https;

        [JsonProperty("http")]
        public string Http { get { return v_productsoldimage_http; } set { v_productsoldimage_http = value; } }

        [JsonProperty("https")]
        public string Https { get { return v_productsoldimage_https; } set { v_productsoldimage_https = value; } }


    }

    /// <summary>
    /// A category attached to a sold product. main_category is kept as text, so marking a main
    /// category is left to the caller to interpret.
    /// </summary>
    public class Category
    {
        private string v_category_id;
        private string v_category_name;
        private string v_category_main_category;

        [JsonProperty("id")]
        public string Id { get { return v_category_id; } set { v_category_id = value; } }

        [JsonProperty("name")]
        public string Name { get { return v_category_name; } set { v_category_name = value; } }

        [JsonProperty("main_category")]
        public string MainCategory { get { return v_category_main_category; } set { v_category_main_category = value; } }


    }

    /// <summary>
    /// The product page address, in http and https form. It is read from the lowercase "url" key of
    /// ProductsSoldDetail.
    /// </summary>
    public class Url
    {
        private string v_url_http;
        private string v_url_https;

        [JsonProperty("http")]
        public string Http { get { return v_url_http; } set { v_url_http = value; } }

        [JsonProperty("https")]
        public string Https { get { return v_url_https; } set { v_url_https = value; } }


    }

    /// <summary>
    /// The stock location a sold line is drawn from, given by id and name as text.
    /// </summary>
    public class Stock
    {
        private string v_stock_id;
        private string v_stock_name;

        [JsonProperty("id")]
        public string Id { get { return v_stock_id; } set { v_stock_id = value; } }

        [JsonProperty("name")]
        public string Name { get { return v_stock_name; } set { v_stock_name = value; } }


    }

    /// <summary>
    /// One sold line of an order. Quantity is an int, and price, cost_price, original_price and
    /// comissao are decimals. Dimensions, weight and dates stay strings, so their units and formats
    /// pass through untouched. No line total is stored; a caller multiplying Quantity 3 by Price
    /// 19.90m gets exactly 59.70m with decimal arithmetic.
    /// </summary>
    public class ProductsSoldDetail
    {
        private string v_productsolddetail_product_kit_id;
        private string v_productsolddetail_product_kit_id_kit;
        private string v_productsolddetail_id_campaign;
        private string v_productsolddetail_product_id;
        /// <summary>
        /// An absent "quantity" key leaves 0. A JSON null makes deserialization of the line throw,
        /// because int cannot hold null.
        /// </summary>
        private int v_productsolddetail_quantity;
        private string v_productsolddetail_id;
        private string v_productsolddetail_order_id;
        private string v_productsolddetail_name;
        private string v_productsolddetail_original_name;
        private string v_productsolddetail_virtual_product;
        private string v_productsolddetail_ean;
        /// <summary>
        /// Filled from the capitalized "Sku" key. It is null when the key is missing, and it holds
        /// one Sku object per array element.
        /// </summary>
        private List<Sku> v_productsolddetail_sku;
        /// <summary>
        /// price, cost_price and original_price are three independent keys. Nothing here derives
        /// one from another or checks that price is at most original_price.
        /// </summary>
        private decimal v_productsolddetail_price;
        private decimal v_productsolddetail_cost_price;
        private decimal v_productsolddetail_original_price;
        private string v_productsolddetail_weight;
        private string v_productsolddetail_weight_cubic;
        private string v_productsolddetail_brand;
        private string v_productsolddetail_model;
        private string v_productsolddetail_reference;
        private string v_productsolddetail_length;
        private string v_productsolddetail_variant_id;
        private string v_productsolddetail_additional_information;
        private string v_productsolddetail_text_variant;
        private string v_productsolddetail_warranty;
        private string v_productsolddetail_width;
        private string v_productsolddetail_height;
        private string v_productsolddetail_ncm;
        private string v_productsolddetail_included_items;
        private string v_productsolddetail_bought_together_id;
        private string v_productsolddetail_release_date;
        /// <summary>
        /// commissioner_value is text, while comissao below is a decimal. They come from different
        /// keys and are never reconciled here.
        /// </summary>
        private string v_productsolddetail_commissioner_value;
        private decimal v_productsolddetail_comissao;
        /// <summary>
        /// A list of image objects, one per element of the "ProductSoldImage" array. It is null
        /// when the key is absent.
        /// </summary>
        private List<ProductSoldImage> v_productsolddetail_productsoldimage;
        private List<Category> v_productsolddetail_Category;
        private string v_productsolddetail_is_giveaway;
        /// <summary>
        /// Bound to the lowercase "url" key, while Sku, ProductSoldImage, Category and Stock use
        /// capitalized keys. The key strings must be kept exactly as written here.
        /// </summary>
        private Url v_productsolddetail_Url;
        private List<object> v_productsolddetail_Discount;
        /// <summary>
        /// A single object, not a list, so a payload that sends "Stock" as an array cannot be bound
        /// to this member.
        /// </summary>
        private Stock v_productsolddetail_Stock;



        [JsonProperty("product_kit_id")]
        public string ProductKitId { get { return v_productsolddetail_product_kit_id; } set { v_productsolddetail_product_kit_id = value; } }

        [JsonProperty("product_kit_id_kit")]
        public string ProductKitIdKit { get { return v_productsolddetail_product_kit_id_kit; } set { v_productsolddetail_product_kit_id_kit = value; } }

        [JsonProperty("id_campaign")]
        public string IdCampaign { get { return v_productsolddetail_id_campaign; } set { v_productsolddetail_id_campaign = value; } }

        [JsonProperty("product_id")]
        public string ProductId { get { return v_productsolddetail_product_id; } set { v_productsolddetail_product_id = value; } }

        /// <summary>
        /// Only the key name matters for binding. An integer such as 2 binds directly, while
        /// fractional or null values do not give a usable count.
        /// </summary>
        [JsonProperty("quantity")]
        public int Quantity { get { return v_productsolddetail_quantity; } set { v_productsolddetail_quantity = value; } }

        [JsonProperty("id")]
        public string Id { get { return v_productsolddetail_id; } set { v_productsolddetail_id = value; } }

        [JsonProperty("order_id")]
        public string OrderId { get { return v_productsolddetail_order_id; } set { v_productsolddetail_order_id = value; } }

        [JsonProperty("name")]
        public string Name { get { return v_productsolddetail_name; } set { v_productsolddetail_name = value; } }

        [JsonProperty("original_name")]
        public string OriginalName { get { return v_productsolddetail_original_name; } set { v_productsolddetail_original_name = value; } }

        [JsonProperty("virtual_product")]
        public string VirtualProduct { get { return v_productsolddetail_virtual_product; } set { v_productsolddetail_virtual_product = value; } }

        [JsonProperty("ean")]
        public string Ean { get { return v_productsolddetail_ean; } set { v_productsolddetail_ean = value; } }

        [JsonProperty("Sku")]
        public List<Sku> Sku { get { return v_productsolddetail_sku; } set { v_productsolddetail_sku = value; } }

        /// <summary>
        /// A string such as "19.90" and a number such as 19.90 both reach this member as 19.90m. An
        /// empty string cannot be converted to a decimal.
        /// </summary>
        [JsonProperty("price")]
        public decimal Price { get { return v_productsolddetail_price; } set { v_productsolddetail_price = value; } }

        [JsonProperty("cost_price")]
        public decimal CostPrice { get { return v_productsolddetail_cost_price; } set { v_productsolddetail_cost_price = value; } }

        [JsonProperty("original_price")]
        public decimal OriginalPrice { get { return v_productsolddetail_original_price; } set { v_productsolddetail_original_price = value; } }

        [JsonProperty("weight")]
        public string Weight { get { return v_productsolddetail_weight; } set { v_productsolddetail_weight = value; } }

        [JsonProperty("weight_cubic")]
        public string WeightCubic { get { return v_productsolddetail_weight_cubic; } set { v_productsolddetail_weight_cubic = value; } }

        [JsonProperty("brand")]
        public string Brand { get { return v_productsolddetail_brand; } set { v_productsolddetail_brand = value; } }

        [JsonProperty("model")]
        public string Model { get { return v_productsolddetail_model; } set { v_productsolddetail_model = value; } }

        [JsonProperty("reference")]
        public string Reference { get { return v_productsolddetail_reference; } set { v_productsolddetail_reference = value; } }

        [JsonProperty("length")]
        public string Length { get { return v_productsolddetail_length; } set { v_productsolddetail_length = value; } }

        [JsonProperty("width")]
        public string Width { get { return v_productsolddetail_width; } set { v_productsolddetail_width = value; } }

        [JsonProperty("height")]
        public string Height { get { return v_productsolddetail_height; } set { v_productsolddetail_height = value; } }

        [JsonProperty("variant_id")]
        public string VariantId { get { return v_productsolddetail_variant_id; } set { v_productsolddetail_variant_id = value; } }

        [JsonProperty("additional_information")]
        public string AdditionalInformation { get { return v_productsolddetail_additional_information; } set { v_productsolddetail_additional_information = value; } }

        [JsonProperty("text_variant")]
        public string TextVariant { get { return v_productsolddetail_text_variant; } set { v_productsolddetail_text_variant = value; } }

        [JsonProperty("warranty")]
        public string Warranty { get { return v_productsolddetail_warranty; } set { v_productsolddetail_warranty = value; } }

        [JsonProperty("ncm")]
        public string Ncm { get { return v_productsolddetail_ncm; } set { v_productsolddetail_ncm = value; } }

        [JsonProperty("included_items")]
        public string IncludedItems { get { return v_productsolddetail_included_items; } set { v_productsolddetail_included_items = value; } }

        [JsonProperty("release_date")]
        public string ReleaseDate { get { return v_productsolddetail_release_date; } set { v_productsolddetail_release_date = value; } }

        [JsonProperty("commissioner_value")]
        public string CommissionerValue { get { return v_productsolddetail_commissioner_value; } set { v_productsolddetail_commissioner_value = value; } }

        /// <summary>
        /// The key is spelled "comissao" exactly, and a null value makes deserialization throw, as
        /// with the other decimal members.
        /// </summary>
        [JsonProperty("comissao")]
        public decimal Comissao { get { return v_productsolddetail_comissao; } set { v_productsolddetail_comissao = value; } }

        [JsonProperty("ProductSoldImage")]
        public List<ProductSoldImage> ProductSoldImage { get { return v_productsolddetail_productsoldimage; } set { v_productsolddetail_productsoldimage = value; } }

        [JsonProperty("Category")]
        public List<Category> Category { get { return v_productsolddetail_Category; } set { v_productsolddetail_Category = value; } }

        [JsonProperty("is_giveaway")]
        public string IsGiveaway { get { return v_productsolddetail_is_giveaway; } set { v_productsolddetail_is_giveaway = value; } }

        /// <summary>
        /// The page address is nested one level down, so reading the secure link is line.Url.Https,
        /// with Url possibly null.
        /// </summary>
        [JsonProperty("url")]
        public Url Url { get { return v_productsolddetail_Url; } set { v_productsolddetail_Url = value; } }

        [JsonProperty("Stock")]
        public Stock Stock { get { return v_productsolddetail_Stock; } set { v_productsolddetail_Stock = value; } }

    }

    /// <summary>
    /// Matches an array element shaped as an object with one key, for example
    /// [{"ProductsSold":{"id":"5","quantity":2}}]. A price is read as item.ProductsSold.Price, and
    /// an element without that key leaves ProductsSold null.
    /// </summary>
    public class ProductVendidos
    {
        private ProductsSoldDetail v_prodctvendidos_productsolddetail;

        /// <summary>
        /// The key is "ProductsSold", while the wrapped type is ProductsSoldDetail. Renaming the
        /// class or property is harmless, but changing the key string breaks binding.
        /// </summary>
        [JsonProperty("ProductsSold")]
        public ProductsSoldDetail ProductsSold { get { return v_prodctvendidos_productsolddetail; } set { v_prodctvendidos_productsolddetail = value; } }

    }

}
