/*
 * Describes one entry of a product's logistic_info list: a channel id and enabled flag, plus an
 * optional size id, fee and free-shipping flag. The optional values are nullable and null-ignored,
 * so leaving them unset keeps their keys out of the JSON entirely. Enabled and logistic_id are
 * always written.
 */
using global::Newtonsoft.Json;
namespace lormero.Negocio.ShopeeAPI


{
    public class LogisticInfo
    {
        /// <summary>
        /// These are nullable so that an unset size id, fee or free flag can be absent rather than
        /// sent as 0 or false.
        /// </summary>
        private int? v_sizeid;
        private double? v_shippingFee;
        private bool v_enabled;
        private bool? v_isFree;
        private int v_logisticId;

        [JsonProperty("sizeid", NullValueHandling = NullValueHandling.Ignore)]
        public int? Sizeid
        {
            get
            {
                return v_sizeid;
            }

            set
            {
                v_sizeid = value;
            }
        }

        [JsonProperty("shipping_fee", NullValueHandling = NullValueHandling.Ignore)]
        public double? ShippingFee
        {
            get
            {
                return v_shippingFee;
            }

            set
            {
                v_shippingFee = value;
            }
        }

        [JsonProperty("enabled")]
        public bool Enabled
        {
            get
            {
                return v_enabled;
            }

            set
            {
                v_enabled = value;
            }
        }

        [JsonProperty("is_free", NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsFree
        {
            get
            {
                return v_isFree;
            }

            set
            {
                v_isFree = value;
            }
        }

        [JsonProperty("logistic_id")]
        public int LogisticId
        {
            get
            {
                return v_logisticId;
            }

            set
            {
                v_logisticId = value;
            }
        }
    }
}
