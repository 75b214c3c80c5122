/*
 * Holds one product line of an order as properties mapped to JSON keys. Price, quantity and
 * dimensions arrive and stay as strings. The variant values, properties and barcode are typed as
 * object, so they keep whatever JSON shape is sent. Each property only stores and returns its
 * backing field, and nothing is converted or checked beyond the declared types.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace lormero.Negocio
{
    public class ProductOrdersNuvemShop
    {
        /// <summary>
        /// Id is long while ProductId is int. A product_id above 2147483647 therefore fails
        /// deserialization even though a line id of that size is accepted.
        /// </summary>
        private long v_id;
        private string v_depth;
        private string v_height;
        private string v_name;
        /// <summary>
        /// Price, compare-at price, quantity, weight and the three dimensions are strings. A caller
        /// doing arithmetic must parse them first. A JSON number sent for one of them still binds,
        /// converted to text.
        /// </summary>
        private string v_price;
        private string v_compareAtPrice;
        private int v_productId;
        /// <summary>
        /// A nested object read through the ProductImage type; it stays null when the image key is
        /// missing or null.
        /// </summary>
        private ProductImage v_image;
        private string v_quantity;
        /// <summary>
        /// A missing free_shipping key leaves this false, so an absent flag and an explicit false
        /// look the same to callers.
        /// </summary>
        private bool v_freeShipping;
        private string v_weight;
        private string v_width;
        /// <summary>
        /// Kept as a string while Id is long, so a numeric variant id arrives as text and comparing
        /// it with other ids needs a conversion.
        /// </summary>
        private string v_variantId;
        /// <summary>
        /// Newtonsoft fills these lists with JToken instances for nested objects and arrays and
        /// with plain values for primitives, so callers must inspect or cast each element.
        /// </summary>
        private List<object> v_variantValues;
        private List<object> v_properties;
        private string v_sku;
        /// <summary>
        /// Typed as object, so it may hold null, a string, a number or a JToken, depending on what
        /// the JSON carries.
        /// </summary>
        private object v_barcode;

        [JsonProperty("id")]
        public long Id
        {
            get
            {
                return v_id;
            }
            set
            {
                v_id = value;
            }
        }

        [JsonProperty("depth")]
        public string Depth
        {
            get
            {
                return v_depth;
            }
            set
            {
                v_depth = value;
            }
        }

        [JsonProperty("height")]
        public string Height
        {
            get
            {
                return v_height;
            }
            set
            {
                v_height = value;
            }
        }

        [JsonProperty("name")]
        public string Name
        {
            get
            {
                return v_name;
            }
            set
            {
                v_name = value;
            }
        }

        [JsonProperty("price")]
        public string Price
        {
            get
            {
                return v_price;
            }
            set
            {
                v_price = value;
            }
        }

        [JsonProperty("compare_at_price")]
        public string CompareAtPrice
        {
            get
            {
                return v_compareAtPrice;
            }
            set
            {
                v_compareAtPrice = value;
            }
        }

        /// <summary>
        /// A JSON null here makes Newtonsoft throw, because int is not nullable; a missing key
        /// leaves 0.
        /// </summary>
        [JsonProperty("product_id")]
        public int ProductId
        {
            get
            {
                return v_productId;
            }
            set
            {
                v_productId = value;
            }
        }

        [JsonProperty("image")]
        public ProductImage Image
        {
            get
            {
                return v_image;
            }
            set
            {
                v_image = value;
            }
        }

        [JsonProperty("quantity")]
        public string Quantity
        {
            get
            {
                return v_quantity;
            }
            set
            {
                v_quantity = value;
            }
        }

        [JsonProperty("free_shipping")]
        public bool FreeShipping
        {
            get
            {
                return v_freeShipping;
            }
            set
            {
                v_freeShipping = value;
            }
        }

        [JsonProperty("weight")]
        public string Weight
        {
            get
            {
                return v_weight;
            }
            set
            {
                v_weight = value;
            }
        }

        [JsonProperty("width")]
        public string Width
        {
            get
            {
                return v_width;
            }
            set
            {
                v_width = value;
            }
        }

        [JsonProperty("variant_id")]
        public string VariantId
        {
            get
            {
                return v_variantId;
            }
            set
            {
                v_variantId = value;
            }
        }

        [JsonProperty("variant_values")]
        public List<object> VariantValues
        {
            get
            {
                return v_variantValues;
            }
            set
            {
                v_variantValues = value;
            }
        }

        [JsonProperty("properties")]
        public List<object> Properties
        {
            get
            {
                return v_properties;
            }
            set
            {
                v_properties = value;
            }
        }

        [JsonProperty("sku")]
        public string Sku
        {
            get
            {
                return v_sku;
            }
            set
            {
                v_sku = value;
            }
        }

        [JsonProperty("barcode")]
        public object Barcode
        {
            get
            {
                return v_barcode;
            }
            set
            {
                v_barcode = value;
            }
        }
    }
}
