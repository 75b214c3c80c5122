/*
 * Maps the order-list response of the VTEX order management API to plain classes that
 * Newtonsoft.Json fills, and fetches that list. Root.BuscaListaPedidos loads the integration's
 * parameters and builds a creation-date range and a filtered query URL. It hands the URL, key and
 * token to ConexaovTex.SearchAllOrders and deserializes the returned text into a new Root, whose
 * List and Paging come from the "list" and "paging" keys. The remaining classes describe nested
 * parts of an order: item lines with their AdditionalInfo, attachments and offerings, the client
 * profile, the address, and per-item logistics with delivery ids. Every property is a plain getter
 * and setter over a private field with a v_ prefix, and each carries a JsonProperty attribute, so
 * the JSON key decides binding, not the C# name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml.Serialization;
using Newtonsoft.Json;
using lormero.Negocio.ConexaovTex;
using Newtonsoft.Json.Linq;

namespace lormero.Negocio.VtexAPI
{
    /// <summary>
    /// Top-level shape of the order-list response. Besides its two data properties it holds the
    /// fetch method, which builds and returns a separate Root instead of filling the instance it is
    /// called on.
    /// </summary>
    public class Root
    {
        /// <summary>
        /// Backing field for List. It stays null until a setter or the deserializer assigns it, so
        /// it is still null when a response has no "list" key, and callers must check it before
        /// iterating.
        /// </summary>
        private List<Order> v_list;

        [JsonProperty("list")]
        public List<Order> List
        {
            get
            {
                return this.v_list;
            }
            set
            {
                this.v_list = value;
            }
        }

        /// <summary>
        /// Backing field for Paging. Like List, it is null when the response carries no "paging"
        /// key, because Json.NET only calls setters for keys that are present.
        /// </summary>
        private Paging v_paging;

        [JsonProperty("paging")]
        public Paging Paging
        {
            get
            {
                return this.v_paging;
            }
            set
            {
                this.v_paging = value;
            }
        }

        /// <summary>
        /// Fetches orders in status ready-for-handling, created from a configured number of days
        /// before now up to one day after now, and returns them deserialized. urlAuth is the base
        /// address, and the API path is appended directly, so a trailing slash on it would double
        /// the slash. chaveApi and token go unchanged to the connection, and CodigoIntegracao picks
        /// the parameter record and is echoed in every log entry. Failures inside the try block are
        /// logged and rethrown as a new Exception built from the message text alone, with no inner
        /// exception attached.
        /// </summary>
        public Root BuscaListaPedidos(string urlAuth, string chaveApi, string token, int CodigoIntegracao)
        {

            // Logger for the start, success and failure entries. It is created before the try
            // block so the catch block can still write with it.
            clsSystax SystaxDAO = new clsSystax();
            clsParametrosEcommerce objParametro = new clsParametrosEcommerce();
            // Parameters load outside the try block. An exception from Carregar therefore reaches
            // the caller directly, without a failure log entry and without the prefixed message.
            // quantidadeDiasConsultaPedidos, used below for the window start, comes from this
            // load.
            objParametro.Carregar(CodigoIntegracao);

            // The start entry is also written outside the try block, so a failure here ends the
            // call before any request is made. Its first numeric argument differs from the one in
            // the failure entry below, and both entries append the same integration code.
            SystaxDAO.RegistraLog("VTEX", 0, DateTime.Now, "Inicio da busca de lista de pedidos VTEX", "OK", "Busca de Lista de Pedidos"
                , "Inicio do processo de buscar a lista de pedidos na VTEX.", "Código de Integração: " + CodigoIntegracao);
            try
            {
                // A new connection object is created on each call, so nothing is carried over
                // between fetches through it.
                var conexao = new lormero.Negocio.ConexaovTex.ConexaovTex();
                // The filter value is a bracketed range of the form "[start TO end]", built piece
                // by piece: opening bracket, start plus separator, end, closing bracket.
                string datas = "[";

                // Window start is now minus the configured days. The " TO " separator is joined
                // into the format string itself; none of its characters is a custom date
                // specifier, so it is copied literally after the timestamp. With 7 configured, the
                // start is seven days before the call. With 0 it is the current moment. A negative
                // value moves the start forward in time, and below -1 it passes the end.
                datas += DateTime.Now.AddDays(-objParametro.quantidadeDiasConsultaPedidos).ToString("yyyy-MM-ddTHH:mm:ss.fffZ" + " TO ");
                // Window end is one day after the current moment, so the span covers the
                // configured days plus one: 7 configured gives eight days. This is a second
                // DateTime.Now read, separate from the one used for the start.
                datas += DateTime.Now.AddDays(1).ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
                datas += "]";

                // urlAuth is reused to hold the full request address. The base passed in is
                // extended with the order search path and the creation-date filter built above.
                urlAuth = urlAuth + "/api/oms/pvt/orders?f_creationDate=creationDate:" + datas;
                // Fixed query options: incomplete orders excluded, 100 per page, status
                // ready-for-handling, ascending creation date (%2C is an encoded comma). This
                // method makes a single call and keeps whatever Paging the response reports.
                urlAuth = urlAuth + "&incompleteOrders=false&per_page=100&f_status=ready-for-handling&orderBy=creationDate%2Casc";

                // The returned text is checked for an error marker before parsing. A null return
                // makes the Contains call below throw, and that exception lands in the catch block
                // like any other failure.
                String retorno = conexao.SearchAllOrders(urlAuth, chaveApi, token);

                // Error text from the connection becomes an exception so it goes through the same
                // logging and rethrow path as other failures. The match is an exact,
                // case-sensitive substring, so differently worded error text would go on to JSON
                // parsing instead.
                if (retorno.Contains("Erro: ao buscar lista de pedidos na plataforma"))
                {
                    throw new Exception(retorno);
                }

                // The whole response maps onto a fresh Root through the "list" and "paging"
                // attributes. With Json.NET's default settings, keys that have no matching
                // property are skipped. Malformed text throws and is caught below.
                Root objNotas = JsonConvert.DeserializeObject<Root>(retorno);

                // The success entry is written only after parsing finishes, so a logged success
                // means the body deserialized without an exception.
                SystaxDAO.RegistraLog("VTEX", 0, DateTime.Now, "Busca de Lista de Pedidos", "OK", "Busca de Lista de Pedidos"
                    , "Busca de Lista de Pedidos realizada com sucesso", "Código de Integração: " + CodigoIntegracao);

                // The returned object is independent of the instance the method was called on,
                // whose List and Paging stay as they were.
                return objNotas;
            }
            catch (Exception e)
            {
                // The failure entry records e.Message. When the error marker matched, that message
                // is the connection's own error text, because it was used as the exception message
                // above.
                SystaxDAO.RegistraLog("VTEX", 2, DateTime.Now, "Fim da busca de lista de pedidos", "NOK", "Erro ao buscar lista de pedidos na plataforma", e.Message
                    , "Código de Integração: " + CodigoIntegracao);
                // Upstream code receives only text: the fixed prefix followed by e.Message. The
                // original exception type and stack trace are not passed on, so callers cannot
                // catch specific failure types from this method.
                throw new Exception("Falha ao buscar lista de pedidos na plataforma. " + e.Message);
            }
        }
    }


    /// <summary>
    /// One entry of an order's totals breakdown, with an id, a display name and an integer amount.
    /// </summary>
    public class Totals
    {
        private string v_id;

        [JsonProperty("id")]
        public string Id
        {
            get
            {
                return this.v_id;
            }
            set
            {
                this.v_id = value;
            }
        }

        private string v_name;

        [JsonProperty("name")]
        public string Name
        {
            get
            {
                return this.v_name;
            }
            set
            {
                this.v_name = value;
            }
        }

        /// <summary>
        /// The amount is an int, so it holds whole numbers only, up to 2,147,483,647. When the
        /// "value" key is absent it reads 0, the same as an explicit zero.
        /// </summary>
        private int v_value;

        [JsonProperty("value")]
        public int Value
        {
            get
            {
                return this.v_value;
            }
            set
            {
                this.v_value = value;
            }
        }
    }

    /// <summary>
    /// Attachment on an item line. Both members are typed object, so Json.NET fills them with
    /// whatever JSON shape arrives: a JObject for objects, a JArray for arrays, or a primitive
    /// value. Readers must check the runtime type before use.
    /// </summary>
    public class ItemAttachment
    {
        /// <summary>
        /// The content can be any JSON shape and stays null when the key is absent or null.
        /// </summary>
        private object v_content;

        [JsonProperty("content")]
        public object Content
        {
            get
            {
                return this.v_content;
            }
            set
            {
                this.v_content = value;
            }
        }

        /// <summary>
        /// Name is typed object rather than string, so a non-string name still binds without error;
        /// convert it to text before comparing.
        /// </summary>
        private object v_name;

        [JsonProperty("name")]
        public object Name
        {
            get
            {
                return this.v_name;
            }
            set
            {
                this.v_name = value;
            }
        }
    }

    /// <summary>
    /// Describes an attachment that may be added to an item, with a name, a required flag and a
    /// free-form schema.
    /// </summary>
    public class AttachmentOfferings
    {
        private string v_name;

        [JsonProperty("name")]
        public string Name
        {
            get
            {
                return this.v_name;
            }
            set
            {
                this.v_name = value;
            }
        }

        /// <summary>
        /// bool defaults to false when the key is absent, so a missing flag reads the same as an
        /// explicit false.
        /// </summary>
        private bool v_required;

        [JsonProperty("required")]
        public bool Required
        {
            get
            {
                return this.v_required;
            }
            set
            {
                this.v_required = value;
            }
        }

        /// <summary>
        /// Schema keys map to untyped values. Nested objects arrive as Json.NET tokens, not typed
        /// classes, so reading them means casting or querying the token.
        /// </summary>
        private Dictionary<string, object> v_schema;

        [JsonProperty("schema")]
        public Dictionary<string, object> Schema
        {
            get
            {
                return this.v_schema;
            }
            set
            {
                this.v_schema = value;
            }
        }
    }

    /// <summary>
    /// Catalogue details attached to an item line: brand, category ids, cluster, commercial
    /// condition, dimensions and offering data. All members are optional, and any of them may be
    /// null after deserialization.
    /// </summary>
    public class AdditionalInfo
    {
        private string v_brandName;

        [JsonProperty("brandName")]
        public string BrandName
        {
            get
            {
                return this.v_brandName;
            }
            set
            {
                this.v_brandName = value;
            }
        }

        private string v_brandId;

        [JsonProperty("brandId")]
        public string BrandId
        {
            get
            {
                return this.v_brandId;
            }
            set
            {
                this.v_brandId = value;
            }
        }

        /// <summary>
        /// Category ids are kept as the single string sent in the JSON, so any splitting into
        /// separate ids is left to the reader.
        /// </summary>
        private string v_categoriesIds;

        [JsonProperty("categoriesIds")]
        public string CategoriesIds
        {
            get
            {
                return this.v_categoriesIds;
            }
            set
            {
                this.v_categoriesIds = value;
            }
        }

        /// <summary>
        /// Cluster id is held as text, like the other ids in this class, so numeric-looking values
        /// keep their exact form.
        /// </summary>
        private string v_productClusterId;

        [JsonProperty("productClusterId")]
        public string ProductClusterId
        {
            get
            {
                return this.v_productClusterId;
            }
            set
            {
                this.v_productClusterId = value;
            }
        }

        private string v_commercialConditionId;

        [JsonProperty("commercialConditionId")]
        public string CommercialConditionId
        {
            get
            {
                return this.v_commercialConditionId;
            }
            set
            {
                this.v_commercialConditionId = value;
            }
        }

        /// <summary>
        /// Each dimension value is converted to double. A value that cannot convert makes
        /// deserialization of the whole response fail, which in BuscaListaPedidos aborts the entire
        /// list and logs a failure.
        /// </summary>
        private Dictionary<string, double> v_dimension;

        [JsonProperty("dimension")]
        public Dictionary<string, double> Dimension
        {
            get
            {
                return this.v_dimension;
            }
            set
            {
                this.v_dimension = value;
            }
        }

        /// <summary>
        /// Offering info is typed string, unlike the two offering members below, which are left as
        /// untyped objects.
        /// </summary>
        private string v_offeringInfo;

        [JsonProperty("offeringInfo")]
        public string OfferingInfo
        {
            get
            {
                return this.v_offeringInfo;
            }
            set
            {
                this.v_offeringInfo = value;
            }
        }

        /// <summary>
        /// Typed object so that any JSON shape binds; JSON null leaves it null.
        /// </summary>
        private object v_offeringType;

        [JsonProperty("offeringType")]
        public object OfferingType
        {
            get
            {
                return this.v_offeringType;
            }
            set
            {
                this.v_offeringType = value;
            }
        }

        /// <summary>
        /// Also typed object: an integer id arrives as a long and a string id as a string, so
        /// compare through conversion rather than a direct cast.
        /// </summary>
        private object v_offeringTypeId;

        [JsonProperty("offeringTypeId")]
        public object OfferingTypeId
        {
            get
            {
                return this.v_offeringTypeId;
            }
            set
            {
                this.v_offeringTypeId = value;
            }
        }
    }

    /// <summary>
    /// One line of an order: product identity, quantity, seller, prices, commission and tax, plus
    /// nested attachment, offering and additional-info data. Integer members read 0 when their key
    /// is absent, so 0 cannot be told apart from a missing value.
    /// </summary>
    public class Items
    {
        private string v_uniqueId;

        [JsonProperty("uniqueId")]
        public string UniqueId
        {
            get
            {
                return this.v_uniqueId;
            }
            set
            {
                this.v_uniqueId = value;
            }
        }

        /// <summary>
        /// Item id as text; LogisticsInfo does not refer back to it and points at lines by position
        /// instead.
        /// </summary>
        private string v_id;

        [JsonProperty("id")]
        public string Id
        {
            get
            {
                return this.v_id;
            }
            set
            {
                this.v_id = value;
            }
        }

        private string v_productId;

        [JsonProperty("productId")]
        public string ProductId
        {
            get
            {
                return this.v_productId;
            }
            set
            {
                this.v_productId = value;
            }
        }

        /// <summary>
        /// Ean is typed object, so both numeric and string EANs bind. Convert it to string before
        /// comparing, because a numeric EAN arrives as a long.
        /// </summary>
        private object v_ean;

        [JsonProperty("ean")]
        public object Ean
        {
            get
            {
                return this.v_ean;
            }
            set
            {
                this.v_ean = value;
            }
        }

        /// <summary>
        /// Lock id is kept as plain text; no class here reads or interprets it.
        /// </summary>
        private string v_lockId;

        [JsonProperty("lockId")]
        public string LockId
        {
            get
            {
                return this.v_lockId;
            }
            set
            {
                this.v_lockId = value;
            }
        }

        /// <summary>
        /// Single nested attachment, null when the key is absent or null; the separate Attachments
        /// list below is untyped.
        /// </summary>
        private ItemAttachment v_itemAttachment;

        [JsonProperty("itemAttachment")]
        public ItemAttachment ItemAttachment
        {
            get
            {
                return this.v_itemAttachment;
            }
            set
            {
                this.v_itemAttachment = value;
            }
        }

        /// <summary>
        /// Attachments are untyped elements, each a JObject or primitive as Json.NET reads it.
        /// </summary>
        private List<object> v_attachments;

        [JsonProperty("attachments")]
        public List<object> Attachments
        {
            get
            {
                return this.v_attachments;
            }
            set
            {
                this.v_attachments = value;
            }
        }

        /// <summary>
        /// Quantity binds as int. A fractional or oversized JSON number cannot be held in this
        /// type.
        /// </summary>
        private int v_quantity;

        [JsonProperty("quantity")]
        public int Quantity
        {
            get
            {
                return this.v_quantity;
            }
            set
            {
                this.v_quantity = value;
            }
        }

        /// <summary>
        /// Seller id as text, kept separately from SellerSku further down.
        /// </summary>
        private string v_seller;

        [JsonProperty("seller")]
        public string Seller
        {
            get
            {
                return this.v_seller;
            }
            set
            {
                this.v_seller = value;
            }
        }

        private string v_name;

        [JsonProperty("name")]
        public string Name
        {
            get
            {
                return this.v_name;
            }
            set
            {
                this.v_name = value;
            }
        }

        private string v_refId;

        [JsonProperty("refId")]
        public string RefId
        {
            get
            {
                return this.v_refId;
            }
            set
            {
                this.v_refId = value;
            }
        }

        /// <summary>
        /// Price, ListPrice and SellingPrice are three separate integer fields, and none is derived
        /// from another here. A discount must be computed by the reader: ListPrice 1000 and
        /// SellingPrice 800 give a difference of 200 in the API's units.
        /// </summary>
        private int v_price;

        [JsonProperty("price")]
        public int Price
        {
            get
            {
                return this.v_price;
            }
            set
            {
                this.v_price = value;
            }
        }

        private int v_listPrice;

        [JsonProperty("listPrice")]
        public int ListPrice
        {
            get
            {
                return this.v_listPrice;
            }
            set
            {
                this.v_listPrice = value;
            }
        }

        /// <summary>
        /// ManualPrice is typed object, so both null and a number bind; a number arrives as a long
        /// or double depending on the JSON.
        /// </summary>
        private object v_manualPrice;

        [JsonProperty("manualPrice")]
        public object ManualPrice
        {
            get
            {
                return this.v_manualPrice;
            }
            set
            {
                this.v_manualPrice = value;
            }
        }

        /// <summary>
        /// Price tags are untyped list elements, so their structure must be read from the Json.NET
        /// tokens.
        /// </summary>
        private List<object> v_priceTags;

        [JsonProperty("priceTags")]
        public List<object> PriceTags
        {
            get
            {
                return this.v_priceTags;
            }
            set
            {
                this.v_priceTags = value;
            }
        }

        /// <summary>
        /// Image and detail addresses are kept as raw strings, with no URL validation during
        /// deserialization.
        /// </summary>
        private string v_imageUrl;

        [JsonProperty("imageUrl")]
        public string ImageUrl
        {
            get
            {
                return this.v_imageUrl;
            }
            set
            {
                this.v_imageUrl = value;
            }
        }

        private string v_detailUrl;

        [JsonProperty("detailUrl")]
        public string DetailUrl
        {
            get
            {
                return this.v_detailUrl;
            }
            set
            {
                this.v_detailUrl = value;
            }
        }

        /// <summary>
        /// Components, bundle items, params and offerings are untyped lists; each is null when its
        /// key is absent, not an empty list.
        /// </summary>
        private List<object> v_components;

        [JsonProperty("components")]
        public List<object> Components
        {
            get
            {
                return this.v_components;
            }
            set
            {
                this.v_components = value;
            }
        }

        private List<object> v_bundleItems;

        [JsonProperty("bundleItems")]
        public List<object> BundleItems
        {
            get
            {
                return this.v_bundleItems;
            }
            set
            {
                this.v_bundleItems = value;
            }
        }

        private List<object> v_params;

        [JsonProperty("params")]
        public List<object> Params
        {
            get
            {
                return this.v_params;
            }
            set
            {
                this.v_params = value;
            }
        }

        private List<object> v_offerings;

        [JsonProperty("offerings")]
        public List<object> Offerings
        {
            get
            {
                return this.v_offerings;
            }
            set
            {
                this.v_offerings = value;
            }
        }

        /// <summary>
        /// Typed list of AttachmentOfferings, unlike the untyped Offerings list above, so each
        /// element gets a Name, Required flag and Schema.
        /// </summary>
        private List<AttachmentOfferings> v_attachmentOfferings;

        [JsonProperty("attachmentOfferings")]
        public List<AttachmentOfferings> AttachmentOfferings
        {
            get
            {
                return this.v_attachmentOfferings;
            }
            set
            {
                this.v_attachmentOfferings = value;
            }
        }

        private string v_sellerSku;

        [JsonProperty("sellerSku")]
        public string SellerSku
        {
            get
            {
                return this.v_sellerSku;
            }
            set
            {
                this.v_sellerSku = value;
            }
        }

        /// <summary>
        /// Typed object, so a date string, null or another shape all bind; no date parsing is
        /// applied by this class.
        /// </summary>
        private object v_priceValidUntil;

        [JsonProperty("priceValidUntil")]
        public object PriceValidUntil
        {
            get
            {
                return this.v_priceValidUntil;
            }
            set
            {
                this.v_priceValidUntil = value;
            }
        }

        /// <summary>
        /// Commission and tax are integers and read 0 when their keys are absent.
        /// </summary>
        private int v_commission;

        [JsonProperty("commission")]
        public int Commission
        {
            get
            {
                return this.v_commission;
            }
            set
            {
                this.v_commission = value;
            }
        }

        private int v_tax;

        [JsonProperty("tax")]
        public int Tax
        {
            get
            {
                return this.v_tax;
            }
            set
            {
                this.v_tax = value;
            }
        }

        private object v_preSaleDate;

        [JsonProperty("preSaleDate")]
        public object PreSaleDate
        {
            get
            {
                return this.v_preSaleDate;
            }
            set
            {
                this.v_preSaleDate = value;
            }
        }

        /// <summary>
        /// Nested catalogue details; null when the key is absent, so check it before reading
        /// BrandName or Dimension.
        /// </summary>
        private AdditionalInfo v_additionalInfo;

        [JsonProperty("additionalInfo")]
        public AdditionalInfo AdditionalInfo
        {
            get
            {
                return this.v_additionalInfo;
            }
            set
            {
                this.v_additionalInfo = value;
            }
        }

        private string v_measurementUnit;

        [JsonProperty("measurementUnit")]
        public string MeasurementUnit
        {
            get
            {
                return this.v_measurementUnit;
            }
            set
            {
                this.v_measurementUnit = value;
            }
        }

        /// <summary>
        /// Unit multiplier is held as text. Turning it into a number is the reader's job and
        /// depends on the culture used for parsing, because a decimal point and a decimal comma
        /// read differently.
        /// </summary>
        private string v_unitMultiplier;

        [JsonProperty("unitMultiplier")]
        public string UnitMultiplier
        {
            get
            {
                return this.v_unitMultiplier;
            }
            set
            {
                this.v_unitMultiplier = value;
            }
        }

        /// <summary>
        /// Selling price as int, alongside Price and ListPrice above.
        /// </summary>
        private int v_sellingPrice;

        [JsonProperty("sellingPrice")]
        public int SellingPrice
        {
            get
            {
                return this.v_sellingPrice;
            }
            set
            {
                this.v_sellingPrice = value;
            }
        }

        /// <summary>
        /// Gift flag defaults to false when absent.
        /// </summary>
        private bool v_isGift;

        [JsonProperty("isGift")]
        public bool IsGift
        {
            get
            {
                return this.v_isGift;
            }
            set
            {
                this.v_isGift = value;
            }
        }

        /// <summary>
        /// ShippingPrice is typed object, so null and numeric values both bind.
        /// </summary>
        private object v_shippingPrice;

        [JsonProperty("shippingPrice")]
        public object ShippingPrice
        {
            get
            {
                return this.v_shippingPrice;
            }
            set
            {
                this.v_shippingPrice = value;
            }
        }

        /// <summary>
        /// Reward value and freight commission are integers, read as 0 when absent.
        /// </summary>
        private int v_rewardValue;

        [JsonProperty("rewardValue")]
        public int RewardValue
        {
            get
            {
                return this.v_rewardValue;
            }
            set
            {
                this.v_rewardValue = value;
            }
        }

        private int v_freightCommission;

        [JsonProperty("freightCommission")]
        public int FreightCommission
        {
            get
            {
                return this.v_freightCommission;
            }
            set
            {
                this.v_freightCommission = value;
            }
        }

        /// <summary>
        /// Price definitions map keys to untyped values, so nested structures stay as Json.NET
        /// tokens.
        /// </summary>
        private Dictionary<string, object> v_priceDefinitions;

        [JsonProperty("priceDefinitions")]
        public Dictionary<string, object> PriceDefinitions
        {
            get
            {
                return this.v_priceDefinitions;
            }
            set
            {
                this.v_priceDefinitions = value;
            }
        }

        private object v_taxCode;

        [JsonProperty("taxCode")]
        public object TaxCode
        {
            get
            {
                return this.v_taxCode;
            }
            set
            {
                this.v_taxCode = value;
            }
        }

        /// <summary>
        /// ParentItemIndex is typed object, so an integer index arrives as a long and a null stays
        /// null. Cast through long, not int.
        /// </summary>
        private object v_parentItemIndex;

        [JsonProperty("parentItemIndex")]
        public object ParentItemIndex
        {
            get
            {
                return this.v_parentItemIndex;
            }
            set
            {
                this.v_parentItemIndex = value;
            }
        }

        private object v_parentAssemblyBinding;

        [JsonProperty("parentAssemblyBinding")]
        public object ParentAssemblyBinding
        {
            get
            {
                return this.v_parentAssemblyBinding;
            }
            set
            {
                this.v_parentAssemblyBinding = value;
            }
        }

        /// <summary>
        /// Call-center operator kept as plain text.
        /// </summary>
        private string v_callCenterOperator;

        [JsonProperty("callCenterOperator")]
        public string CallCenterOperator
        {
            get
            {
                return this.v_callCenterOperator;
            }
            set
            {
                this.v_callCenterOperator = value;
            }
        }

        /// <summary>
        /// Serial numbers are a single string, not a list; any separation into individual numbers
        /// is up to the reader.
        /// </summary>
        private string v_serialNumbers;

        [JsonProperty("serialNumbers")]
        public string SerialNumbers
        {
            get
            {
                return this.v_serialNumbers;
            }
            set
            {
                this.v_serialNumbers = value;
            }
        }

        private List<object> v_assemblies;

        [JsonProperty("assemblies")]
        public List<object> Assemblies
        {
            get
            {
                return this.v_assemblies;
            }
            set
            {
                this.v_assemblies = value;
            }
        }

        /// <summary>
        /// Cost price as int, separate from the selling prices above.
        /// </summary>
        private int v_costPrice;

        [JsonProperty("costPrice")]
        public int CostPrice
        {
            get
            {
                return this.v_costPrice;
            }
            set
            {
                this.v_costPrice = value;
            }
        }
    }

    /// <summary>
    /// Customer data of an order for both individual and corporate buyers. The corporate members
    /// are typed object and are null when the JSON sends null for them.
    /// </summary>
    public class ClientProfileData
    {
        private string v_id;

        [JsonProperty("id")]
        public string Id
        {
            get
            {
                return this.v_id;
            }
            set
            {
                this.v_id = value;
            }
        }

        /// <summary>
        /// Email kept exactly as received; no format check is applied.
        /// </summary>
        private string v_email;

        [JsonProperty("email")]
        public string Email
        {
            get
            {
                return this.v_email;
            }
            set
            {
                this.v_email = value;
            }
        }

        private string v_firstName;

        [JsonProperty("firstName")]
        public string FirstName
        {
            get
            {
                return this.v_firstName;
            }
            set
            {
                this.v_firstName = value;
            }
        }

        private string v_lastName;

        [JsonProperty("lastName")]
        public string LastName
        {
            get
            {
                return this.v_lastName;
            }
            set
            {
                this.v_lastName = value;
            }
        }

        /// <summary>
        /// Document type and document are strings, so leading zeros in a document number survive
        /// deserialization.
        /// </summary>
        private string v_documentType;

        [JsonProperty("documentType")]
        public string DocumentType
        {
            get
            {
                return this.v_documentType;
            }
            set
            {
                this.v_documentType = value;
            }
        }

        private string v_document;

        [JsonProperty("document")]
        public string Document
        {
            get
            {
                return this.v_document;
            }
            set
            {
                this.v_document = value;
            }
        }

        /// <summary>
        /// Phone stored as received text, including any symbols or prefixes.
        /// </summary>
        private string v_phone;

        [JsonProperty("phone")]
        public string Phone
        {
            get
            {
                return this.v_phone;
            }
            set
            {
                this.v_phone = value;
            }
        }

        /// <summary>
        /// Corporate fields are typed object, so readers must handle null and convert to string
        /// before use.
        /// </summary>
        private object v_corporateName;

        [JsonProperty("corporateName")]
        public object CorporateName
        {
            get
            {
                return this.v_corporateName;
            }
            set
            {
                this.v_corporateName = value;
            }
        }

        private object v_tradeName;

        [JsonProperty("tradeName")]
        public object TradeName
        {
            get
            {
                return this.v_tradeName;
            }
            set
            {
                this.v_tradeName = value;
            }
        }

        private object v_corporateDocument;

        [JsonProperty("corporateDocument")]
        public object CorporateDocument
        {
            get
            {
                return this.v_corporateDocument;
            }
            set
            {
                this.v_corporateDocument = value;
            }
        }

        private object v_stateInscription;

        [JsonProperty("stateInscription")]
        public object StateInscription
        {
            get
            {
                return this.v_stateInscription;
            }
            set
            {
                this.v_stateInscription = value;
            }
        }

        private object v_corporatePhone;

        [JsonProperty("corporatePhone")]
        public object CorporatePhone
        {
            get
            {
                return this.v_corporatePhone;
            }
            set
            {
                this.v_corporatePhone = value;
            }
        }

        /// <summary>
        /// IsCorporate defaults to false when absent, the same as an individual buyer.
        /// </summary>
        private bool v_isCorporate;

        [JsonProperty("isCorporate")]
        public bool IsCorporate
        {
            get
            {
                return this.v_isCorporate;
            }
            set
            {
                this.v_isCorporate = value;
            }
        }

        /// <summary>
        /// Profile id kept as text alongside the client id above.
        /// </summary>
        private string v_userProfileId;

        [JsonProperty("userProfileId")]
        public string UserProfileId
        {
            get
            {
                return this.v_userProfileId;
            }
            set
            {
                this.v_userProfileId = value;
            }
        }

        /// <summary>
        /// Customer class typed object; JSON null leaves it null.
        /// </summary>
        private object v_customerClass;

        [JsonProperty("customerClass")]
        public object CustomerClass
        {
            get
            {
                return this.v_customerClass;
            }
            set
            {
                this.v_customerClass = value;
            }
        }
    }

    /// <summary>
    /// An order address with receiver, identifiers and location fields. All fields except the
    /// reference and coordinates are strings.
    /// </summary>
    public class Address
    {
        /// <summary>
        /// Address type held as text; no value set is enforced by this class.
        /// </summary>
        private string v_addressType;

        [JsonProperty("addressType")]
        public string AddressType
        {
            get
            {
                return this.v_addressType;
            }
            set
            {
                this.v_addressType = value;
            }
        }

        private string v_receiverName;

        [JsonProperty("receiverName")]
        public string ReceiverName
        {
            get
            {
                return this.v_receiverName;
            }
            set
            {
                this.v_receiverName = value;
            }
        }

        private string v_addressId;

        [JsonProperty("addressId")]
        public string AddressId
        {
            get
            {
                return this.v_addressId;
            }
            set
            {
                this.v_addressId = value;
            }
        }

        /// <summary>
        /// Version and entity ids are kept as text, the same as the matching fields in
        /// LogisticsInfo.
        /// </summary>
        private string v_versionId;

        [JsonProperty("versionId")]
        public string VersionId
        {
            get
            {
                return this.v_versionId;
            }
            set
            {
                this.v_versionId = value;
            }
        }

        private string v_entityId;

        [JsonProperty("entityId")]
        public string EntityId
        {
            get
            {
                return this.v_entityId;
            }
            set
            {
                this.v_entityId = value;
            }
        }

        /// <summary>
        /// Bound to the lowercase key "postalcode". Json.NET falls back to a case-insensitive name
        /// match when reading, so "postalCode" also fills it, but serializing this class writes the
        /// lowercase key.
        /// </summary>
        private string v_postalCode;

        [JsonProperty("postalcode")]
        public string PostalCode
        {
            get
            {
                return this.v_postalCode;
            }
            set
            {
                this.v_postalCode = value;
            }
        }

        private string v_city;

        [JsonProperty("city")]
        public string City
        {
            get
            {
                return this.v_city;
            }
            set
            {
                this.v_city = value;
            }
        }

        private string v_state;

        [JsonProperty("state")]
        public string State
        {
            get
            {
                return this.v_state;
            }
            set
            {
                this.v_state = value;
            }
        }

        private string v_country;

        [JsonProperty("country")]
        public string Country
        {
            get
            {
                return this.v_country;
            }
            set
            {
                this.v_country = value;
            }
        }

        private string v_street;

        [JsonProperty("street")]
        public string Street
        {
            get
            {
                return this.v_street;
            }
            set
            {
                this.v_street = value;
            }
        }

        /// <summary>
        /// House number kept as text, so numbers with letters or ranges bind without error.
        /// </summary>
        private string v_number;

        [JsonProperty("number")]
        public string Number
        {
            get
            {
                return this.v_number;
            }
            set
            {
                this.v_number = value;
            }
        }

        private string v_neighborhood;

        [JsonProperty("neighborhood")]
        public string Neighborhood
        {
            get
            {
                return this.v_neighborhood;
            }
            set
            {
                this.v_neighborhood = value;
            }
        }

        private string v_complement;

        [JsonProperty("complement")]
        public string Complement
        {
            get
            {
                return this.v_complement;
            }
            set
            {
                this.v_complement = value;
            }
        }

        /// <summary>
        /// Reference typed object, so null and any JSON shape bind.
        /// </summary>
        private object v_reference;

        [JsonProperty("reference")]
        public object Reference
        {
            get
            {
                return this.v_reference;
            }
            set
            {
                this.v_reference = value;
            }
        }

        /// <summary>
        /// Each coordinate is an untyped element, arriving as a double or long depending on how the
        /// JSON number is written.
        /// </summary>
        private List<object> v_geoCoordinates;

        [JsonProperty("geoCoordinates")]
        public List<object> GeoCoordinates
        {
            get
            {
                return this.v_geoCoordinates;
            }
            set
            {
                this.v_geoCoordinates = value;
            }
        }
    }

    /// <summary>
    /// Carrier, dock and warehouse information for part of a logistics entry. Every member is a
    /// string.
    /// </summary>
    public class DeliveryIds
    {
        private string v_courierId;

        [JsonProperty("courierId")]
        public string CourierId
        {
            get
            {
                return this.v_courierId;
            }
            set
            {
                this.v_courierId = value;
            }
        }

        private string v_courierName;

        [JsonProperty("courierName")]
        public string CourierName
        {
            get
            {
                return this.v_courierName;
            }
            set
            {
                this.v_courierName = value;
            }
        }

        private string v_dockId;

        [JsonProperty("dockId")]
        public string DockId
        {
            get
            {
                return this.v_dockId;
            }
            set
            {
                this.v_dockId = value;
            }
        }

        /// <summary>
        /// Quantity is held as text here, unlike the int quantity on Items, so numeric comparisons
        /// need a conversion first.
        /// </summary>
        private string v_quantity;

        [JsonProperty("quantity")]
        public string Quantity
        {
            get
            {
                return this.v_quantity;
            }
            set
            {
                this.v_quantity = value;
            }
        }

        /// <summary>
        /// Warehouse id as text; no link to other classes is made here.
        /// </summary>
        private string v_warehouseId;

        [JsonProperty("warehouseId")]
        public string WarehouseId
        {
            get
            {
                return this.v_warehouseId;
            }
            set
            {
                this.v_warehouseId = value;
            }
        }

        private string v_accountCarrierName;

        [JsonProperty("accountCarrierName")]
        public string AccountCarrierName
        {
            get
            {
                return this.v_accountCarrierName;
            }
            set
            {
                this.v_accountCarrierName = value;
            }
        }
    }

    /// <summary>
    /// Shipping choice and prices for one item line, linked to that line by position through
    /// ItemIndex, plus delivery ids, channels and pickup data.
    /// </summary>
    public class LogisticsInfo
    {
        /// <summary>
        /// Position of the item line this entry refers to. When the key is absent it reads 0, which
        /// is also the index of the first item.
        /// </summary>
        private int v_itemIndex;

        [JsonProperty("itemIndex")]
        public int ItemIndex
        {
            get
            {
                return this.v_itemIndex;
            }
            set
            {
                this.v_itemIndex = value;
            }
        }

        /// <summary>
        /// Selected SLA name as text; the full SLA options are in the untyped Slas list below.
        /// </summary>
        private string v_selectedSla;

        [JsonProperty("selectedSla")]
        public string SelectedSla
        {
            get
            {
                return this.v_selectedSla;
            }
            set
            {
                this.v_selectedSla = value;
            }
        }

        /// <summary>
        /// Lock time-to-live kept as a string, with no duration parsing.
        /// </summary>
        private string v_lockTTL;

        [JsonProperty("lockTTL")]
        public string LockTTL
        {
            get
            {
                return this.v_lockTTL;
            }
            set
            {
                this.v_lockTTL = value;
            }
        }

        /// <summary>
        /// Price, ListPrice and SellingPrice here are shipping amounts for this item entry, each
        /// read as 0 when absent.
        /// </summary>
        private int v_price;

        [JsonProperty("price")]
        public int Price
        {
            get
            {
                return this.v_price;
            }
            set
            {
                this.v_price = value;
            }
        }

        private int v_listPrice;

        [JsonProperty("listPrice")]
        public int ListPrice
        {
            get
            {
                return this.v_listPrice;
            }
            set
            {
                this.v_listPrice = value;
            }
        }

        private int v_sellingPrice;

        [JsonProperty("sellingPrice")]
        public int SellingPrice
        {
            get
            {
                return this.v_sellingPrice;
            }
            set
            {
                this.v_sellingPrice = value;
            }
        }

        /// <summary>
        /// Delivery window typed object; null when none is sent.
        /// </summary>
        private object v_deliveryWindow;

        [JsonProperty("deliveryWindow")]
        public object DeliveryWindow
        {
            get
            {
                return this.v_deliveryWindow;
            }
            set
            {
                this.v_deliveryWindow = value;
            }
        }

        private string v_deliveryCompany;

        [JsonProperty("deliveryCompany")]
        public string DeliveryCompany
        {
            get
            {
                return this.v_deliveryCompany;
            }
            set
            {
                this.v_deliveryCompany = value;
            }
        }

        /// <summary>
        /// Shipping estimate kept as text, so converting it to a duration is left to the reader.
        /// </summary>
        private string v_shippingEstimate;

        [JsonProperty("shippingEstimate")]
        public string ShippingEstimate
        {
            get
            {
                return this.v_shippingEstimate;
            }
            set
            {
                this.v_shippingEstimate = value;
            }
        }

        /// <summary>
        /// Estimate date stored as a string, not a DateTime, so any date arithmetic needs explicit
        /// parsing.
        /// </summary>
        private string v_shippingEstimateDate;

        [JsonProperty("shippingEstimateDate")]
        public string ShippingEstimateDate
        {
            get
            {
                return this.v_shippingEstimateDate;
            }
            set
            {
                this.v_shippingEstimateDate = value;
            }
        }

        /// <summary>
        /// SLA options are untyped list elements.
        /// </summary>
        private List<object> v_slas;

        [JsonProperty("slas")]
        public List<object> Slas
        {
            get
            {
                return this.v_slas;
            }
            set
            {
                this.v_slas = value;
            }
        }

        /// <summary>
        /// ShipsTo is a typed list of strings.
        /// </summary>
        private List<string> v_shipsTo;

        [JsonProperty("shipsTo")]
        public List<string> ShipsTo
        {
            get
            {
                return this.v_shipsTo;
            }
            set
            {
                this.v_shipsTo = value;
            }
        }

        /// <summary>
        /// Typed list of DeliveryIds; null when the key is absent, not empty.
        /// </summary>
        private List<DeliveryIds> v_deliveryIds;

        [JsonProperty("deliveryIds")]
        public List<DeliveryIds> DeliveryIds
        {
            get
            {
                return this.v_deliveryIds;
            }
            set
            {
                this.v_deliveryIds = value;
            }
        }

        /// <summary>
        /// Delivery channels list is untyped, while the selected channel below is a plain string.
        /// </summary>
        private List<object> v_deliveryChannels;

        [JsonProperty("deliveryChannels")]
        public List<object> DeliveryChannels
        {
            get
            {
                return this.v_deliveryChannels;
            }
            set
            {
                this.v_deliveryChannels = value;
            }
        }

        private string v_deliveryChannel;

        [JsonProperty("deliveryChannel")]
        public string DeliveryChannel
        {
            get
            {
                return this.v_deliveryChannel;
            }
            set
            {
                this.v_deliveryChannel = value;
            }
        }

        /// <summary>
        /// Pickup store info typed object, so its fields must be read from the Json.NET token.
        /// </summary>
        private object v_pickupStoreInfo;

        [JsonProperty("pickupStoreInfo")]
        public object PickupStoreInfo
        {
            get
            {
                return this.v_pickupStoreInfo;
            }
            set
            {
                this.v_pickupStoreInfo = value;
            }
        }

        private string v_addressId;

        [JsonProperty("addressId")]
        public string AddressId
        {
            get
            {
                return this.v_addressId;
            }
            set
            {
                this.v_addressId = value;
            }
        }

        private string v_versionId;

        [JsonProperty("versionId")]
        public string VersionId
        {
            get
            {
                return this.v_versionId;
            }
            set
            {
                this.v_versionId = value;
            }
        }

        private string v_entityId;

        [JsonProperty("entityId")]
        public string EntityId
        {
            get
            {
                return this.v_entityId;
            }
            set
            {
                this.v_entityId = value;
            }
        }

        /// <summary>
        /// Polygon name kept as text.
        /// </summary>
        private string v_polygonName;

        [JsonProperty("polygonName")]
        public string PolygonName
        {
            get
            {
                return this.v_polygonName;
            }
            set
            {
                this.v_polygonName = value;
            }
        }

        private string v_pickupPointId;

        [JsonProperty("pickupPointId")]
        public string PickupPointId
        {
            get
            {
                return this.v_pickupPointId;
            }
            set
            {
                this.v_pickupPointId = value;
            }
        }

        /// <summary>
        /// Transit time is text, like ShippingEstimate, with no parsing applied.
        /// </summary>
        private string v_transitTime;

        [JsonProperty("transitTime")]
        public string TransitTime
        {
            get
            {
                return this.v_transitTime;
            }
            set
            {
                this.v_transitTime = value;
            }
        }

        /// <summary>
        /// Pickup distance as int; it reads 0 when absent, which looks the same as a zero distance.
        /// </summary>
        private int v_pickupDistance;

        [JsonProperty("pickupDistance")]
        public int PickupDistance
        {
            get
            {
                return this.v_pickupDistance;
            }
            set
            {
                this.v_pickupDistance = value;
            }
        }
    }
}
