/*
 * Holds one entry of Product's price_info list: original and current price, their inflated
 * counterparts and a currency code. The prices are non-nullable doubles, so each is always written
 * and defaults to 0, while a null currency is dropped from the JSON.
 */
namespace lormero.Negocio.ShopeeAPI


{
    using global::Newtonsoft.Json;

    public class PriceInfo
    {
        /// <summary>
        /// The other four backing fields are public and can be read or written directly, with the
        /// same effect as going through the properties.
        /// </summary>
        private double v_originalPrice;
        public double v_CurrentPrice;
        public double v_InflatedPriceOfCurrentPrice;
        public double v_InflatedPriceOfOriginalPrice;
        public string v_Currency;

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

        /// <summary>
        /// Null-ignore makes a JSON null here skipped on read, leaving the price at 0 instead of
        /// failing to convert.
        /// </summary>
        [JsonProperty("current_price", NullValueHandling = NullValueHandling.Ignore)]
        public double CurrentPrice
        {
            get
            {
                return v_CurrentPrice;
            }

            set
            {
                v_CurrentPrice = value;
            }
        }

        [JsonProperty("inflated_price_of_current_price", NullValueHandling = NullValueHandling.Ignore)]
        public double InflatedPriceOfCurrentPrice
        {
            get
            {
                return v_InflatedPriceOfCurrentPrice;
            }

            set
            {
                v_InflatedPriceOfCurrentPrice = value;
            }
        }

        [JsonProperty("inflated_price_of_original_price", NullValueHandling = NullValueHandling.Ignore)]
        public double InflatedPriceOfOriginalPrice
        {
            get
            {
                return v_InflatedPriceOfOriginalPrice;
            }

            set
            {
                v_InflatedPriceOfOriginalPrice = value;
            }
        }

        [JsonProperty("currency", NullValueHandling = NullValueHandling.Ignore)]
        public string Currency
        {
            get
            {
                return v_Currency;
            }

            set
            {
                v_Currency = value;
            }
        }
    }
}
