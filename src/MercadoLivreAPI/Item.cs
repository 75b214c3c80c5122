/*
 * Describes the listed item inside an OrderItem: id, title, category, condition, warranty and
 * seller SKU as text, with seller_custom_field and global_price left untyped. Under
 * Newtonsoft.Json's default settings, keys not mapped here are ignored and unmapped properties
 * stay null.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.MercadoLivreAPI
{
    public class Item
    {
        /// <summary>
        /// seller_custom_field and global_price are object, so they receive a boxed primitive, a
        /// JObject, a JArray or null; Variation declares its own seller_custom_field as a string
        /// instead.
        /// </summary>
        private object v_seller_custom_field;
        private string v_condition;
        private object v_global_price;
        private string v_category_id;
        private string v_seller_sku;
        private string v_warranty;
        private string v_id;
        private string v_title;

        [JsonProperty("seller_custom_field")]
        public object seller_custom_field
        {
            get
            {
                return this.v_seller_custom_field;
            }
            set
            {
                this.v_seller_custom_field = value;
            }
        }

        [JsonProperty("condition")]
        public string condition
        {
            get
            {
                return this.v_condition;
            }
            set
            {
                this.v_condition = value;
            }
        }

        /// <summary>
        /// Not a decimal, so a numeric price arrives boxed (a long or a double from
        /// Newtonsoft.Json) and must be converted before money arithmetic.
        /// </summary>
        [JsonProperty("global_price")]
        public object global_price
        {
            get
            {
                return this.v_global_price;
            }
            set
            {
                this.v_global_price = value;
            }
        }

        [JsonProperty("category_id")]
        public string category_id
        {
            get
            {
                return this.v_category_id;
            }
            set
            {
                this.v_category_id = value;
            }
        }

        [JsonProperty("seller_sku")]
        public string seller_sku
        {
            get
            {
                return this.v_seller_sku;
            }
            set
            {
                this.v_seller_sku = value;
            }
        }

        /// <summary>
        /// Free text as sent; nothing parses it into a duration.
        /// </summary>
        [JsonProperty("warranty")]
        public string warranty
        {
            get
            {
                return this.v_warranty;
            }
            set
            {
                this.v_warranty = value;
            }
        }

        /// <summary>
        /// Text id; compare it as a string, since no numeric form is kept.
        /// </summary>
        [JsonProperty("id")]
        public string id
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

        [JsonProperty("title")]
        public string title
        {
            get
            {
                return this.v_title;
            }
            set
            {
                this.v_title = value;
            }
        }
    }
}
