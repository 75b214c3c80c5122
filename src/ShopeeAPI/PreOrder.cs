/*
 * Holds the pre-order flag and its shipping days, which Product sends under pre_order.
 */
using global::Newtonsoft.Json;
namespace lormero.Negocio.ShopeeAPI
{
    public class PreOrder
    {
        private bool v_isPreOrder;
        private int v_daysToChip;

        [JsonProperty("is_pre_order")]
        public bool IsPreOrder
        {
            get
            {
                return v_isPreOrder;
            }

            set
            {
                v_isPreOrder = value;
            }
        }

        /// <summary>
        /// Maps to the days_to_ship key. Being an int, it is always written, as 0 when unset, and a
        /// JSON null is skipped on read, leaving 0.
        /// </summary>
        [JsonProperty("days_to_ship", NullValueHandling = NullValueHandling.Ignore)]
        public int DaysToChip
        {
            get
            {
                return v_daysToChip;
            }

            set
            {
                v_daysToChip = value;
            }
        }
    }
}
