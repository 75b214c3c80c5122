/*
 * Holds one stock quantity with an optional location id; Product, Model and StockModel keep these
 * in lists.
 */
using global::Newtonsoft.Json;


namespace lormero.Negocio.ShopeeAPI

{
    public class SellerStock
    {
        private int v_stock;
        private string v_locationId;

        [JsonProperty("stock")]
        public int Stock
        {
            get
            {
                return v_stock;
            }

            set
            {
                v_stock = value;
            }
        }

        /// <summary>
        /// A null location is omitted, so the entry serializes as just the stock count.
        /// </summary>
        [JsonProperty("location_id", NullValueHandling = NullValueHandling.Ignore)]
        public string LocationId
        {
            get
            {
                return v_locationId;
            }

            set
            {
                v_locationId = value;
            }
        }
    }

}
