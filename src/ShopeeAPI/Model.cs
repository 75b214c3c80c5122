/*
 * Describes one model of a product: its id, tier index array, price, stock, SKU and GTIN,
 * serialized to snake_case keys. Stock is held in two ways, as a single normal_stock number and as
 * a seller_stock list of SellerStock entries with optional locations.
 */
using System.Collections.Generic;
using global::Newtonsoft.Json;

namespace lormero.Negocio.ShopeeAPI

{
    public class Model
    {
        private long v_modelId;
        private int[] v_tierIndex;
        private double v_originalPrice;
        private int v_normalStock;
        private string v_ModelSku;
        private List<SellerStock> v_sellerStock;
        private string v_gtin_code;

        /// <summary>
        /// The seller stock list starts empty, so it serializes as [] and items can be added
        /// without a null check.
        /// </summary>
        public Model()
        {
            this.SellerStock = new List<SellerStock>();
        }

        /// <summary>
        /// A long cannot be null, so null-ignore never drops this key; a new model not yet given an
        /// id sends 0.
        /// </summary>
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

        /// <summary>
        /// Left null until set. Without null-ignore, a missing array is sent as tier_index: null.
        /// </summary>
        [JsonProperty("tier_index")]
        public int[] TierIndex
        {
            get
            {
                return v_tierIndex;
            }

            set
            {
                v_tierIndex = value;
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

        [JsonProperty("normal_stock")]
        public int NormalStock
        {
            get
            {
                return v_normalStock;
            }

            set
            {
                v_normalStock = value;
            }
        }

        /// <summary>
        /// A null SKU is left out of the output rather than sent as null.
        /// </summary>
        [JsonProperty("model_sku", NullValueHandling = NullValueHandling.Ignore)]
        public string ModelSku
        {
            get
            {
                return v_ModelSku;
            }

            set
            {
                v_ModelSku = value;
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

        [JsonProperty("gtin_code", NullValueHandling = NullValueHandling.Ignore)]
        public string Gtin_code
        {
            get
            {
                return v_gtin_code;
            }

            set
            {
                v_gtin_code = value;
            }
        }
    }
}
