/*
 * Represents one line of an order: the Item bought, its quantity, prices and fee in a currency,
 * and the listing type. quantity, unit_price and full_unit_price take 0 when their keys are
 * missing, while sale_fee is nullable, so an absent fee stays distinct from zero.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.MercadoLivreAPI
{
    public class OrderItem
    {
        private Item v_item;
        private int v_quantity;
        /// <summary>
        /// decimal? lets a JSON null load without error; a null sent for the non-nullable int or
        /// decimal fields makes Newtonsoft.Json throw.
        /// </summary>
        private decimal? v_sale_fee;
        private string v_listing_type_id;
        /// <summary>
        /// No line total is stored; unit_price * quantity gives it, for example 49.90 * 3 = 149.70.
        /// </summary>
        private decimal v_unit_price;
        /// <summary>
        /// Kept apart from unit_price; when they differ, the per-unit gap is full_unit_price -
        /// unit_price, for example 59.90 - 49.90 = 10.00.
        /// </summary>
        private decimal v_full_unit_price;
        private string v_currency_id;
        /// <summary>
        /// Untyped, so a number, null or nested object all load, and callers must check the runtime
        /// type.
        /// </summary>
        private object v_manufacturing_days;


        [JsonProperty("item")]
        public Item item
        {
            get
            {
                return this.v_item;
            }
            set
            {
                this.v_item = value;
            }
        }

        [JsonProperty("quantity")]
        public int quantity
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

        [JsonProperty("sale_fee")]
        public decimal? sale_fee
        {
            get
            {
                return this.v_sale_fee;
            }
            set
            {
                this.v_sale_fee = value;
            }
        }

        [JsonProperty("listing_type_id")]
        public string listing_type_id
        {
            get
            {
                return this.v_listing_type_id;
            }
            set
            {
                this.v_listing_type_id = value;
            }
        }

        [JsonProperty("unit_price")]
        public decimal unit_price
        {
            get
            {
                return this.v_unit_price;
            }
            set
            {
                this.v_unit_price = value;
            }
        }

        [JsonProperty("full_unit_price")]
        public decimal full_unit_price
        {
            get
            {
                return this.v_full_unit_price;
            }
            set
            {
                this.v_full_unit_price = value;
            }
        }

        [JsonProperty("currency_id")]
        public string currency_id
        {
            get
            {
                return this.v_currency_id;
            }
            set
            {
                this.v_currency_id = value;
            }
        }

        [JsonProperty("manufacturing_days")]
        public object manufacturing_days
        {
            get
            {
                return this.v_manufacturing_days;
            }
            set
            {
                this.v_manufacturing_days = value;
            }
        }
    }
}
