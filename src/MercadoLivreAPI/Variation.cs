/*
 * Describes one variation of a listing: its price, stock counts, attribute combinations, picture
 * ids and several untyped references. Lists stay null when their keys are absent and the counts
 * default to 0, so callers check the lists for null before iterating.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    using System.Collections.Generic;

    using Newtonsoft.Json;

    public class Variation
    {
        /// <summary>
        /// Text id, so a numeric JSON id is kept as its digits.
        /// </summary>
        private string v_id;
        /// <summary>
        /// A double, while OrderItem prices are decimal. Mixing the two needs a conversion such as
        /// (decimal)price, and a binary double may not hold a cent value exactly.
        /// </summary>
        private double v_price;
        /// <summary>
        /// Each entry is an AttributeCombination with its own values list; an empty JSON array
        /// gives an empty list, and a missing key gives null.
        /// </summary>
        private List<AttributeCombination> v_attribute_combinations;
        /// <summary>
        /// available_quantity and sold_quantity are int, so a JSON null for either throws during
        /// deserialization, while a missing key leaves 0.
        /// </summary>
        private int v_available_quantity;
        private int v_sold_quantity;
        /// <summary>
        /// sale_terms and item_relations are List&lt;object&gt;, so each element is a JObject,
        /// JArray, boxed primitive or null rather than a typed class.
        /// </summary>
        private List<object> v_sale_terms;
        private List<string> v_picture_ids;
        /// <summary>
        /// A string here, unlike Item.seller_custom_field, which is object; a JSON object or array
        /// sent for this key fails to convert.
        /// </summary>
        private string v_seller_custom_field;
        /// <summary>
        /// catalog_product_id and inventory_id are untyped and may hold null, a string or any other
        /// JSON value.
        /// </summary>
        private object v_catalog_product_id;
        private object v_inventory_id;
        private List<object> v_item_relations;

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

        [JsonProperty("price")]
        public double price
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

        [JsonProperty("attribute_combinations")]
        public List<AttributeCombination> attribute_combinations
        {
            get
            {
                return this.v_attribute_combinations;
            }
            set
            {
                this.v_attribute_combinations = value;
            }
        }

        [JsonProperty("available_quantity")]
        public int available_quantity
        {
            get
            {
                return this.v_available_quantity;
            }
            set
            {
                this.v_available_quantity = value;
            }
        }

        [JsonProperty("sold_quantity")]
        public int sold_quantity
        {
            get
            {
                return this.v_sold_quantity;
            }
            set
            {
                this.v_sold_quantity = value;
            }
        }

        [JsonProperty("sale_terms")]
        public List<object> sale_terms
        {
            get
            {
                return this.v_sale_terms;
            }
            set
            {
                this.v_sale_terms = value;
            }
        }

        [JsonProperty("picture_ids")]
        public List<string> picture_ids
        {
            get
            {
                return this.v_picture_ids;
            }
            set
            {
                this.v_picture_ids = value;
            }
        }

        [JsonProperty("seller_custom_field")]
        public string seller_custom_field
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

        [JsonProperty("catalog_product_id")]
        public object catalog_product_id
        {
            get
            {
                return this.v_catalog_product_id;
            }
            set
            {
                this.v_catalog_product_id = value;
            }
        }

        [JsonProperty("inventory_id")]
        public object inventory_id
        {
            get
            {
                return this.v_inventory_id;
            }
            set
            {
                this.v_inventory_id = value;
            }
        }

        [JsonProperty("item_relations")]
        public List<object> item_relations
        {
            get
            {
                return this.v_item_relations;
            }
            set
            {
                this.v_item_relations = value;
            }
        }
    }
}
