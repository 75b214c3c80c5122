/*
 * Holds one change record of an order as Newtonsoft.Json reads it: a reason, two integer amounts,
 * and the items added and removed. Each property only stores and returns its backing field, so
 * deserialization fills the fields through the setters with no other effect.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.VtexAPI
{
    public class ChangesData
    {
        private string v_reason;
        private int v_discountValue;
        private int v_incrementValue;
        /// <summary>
        /// Added items stay untyped, so each element is whatever Json.NET builds for it, such as a
        /// JObject for a JSON object. Removed items are read as Items instead.
        /// </summary>
        private System.Collections.Generic.List<object> v_itemsAdded;
        private System.Collections.Generic.List<Items> v_itemsRemoved;

        [JsonProperty("reason")]
        public string Reason
        {
            get => this.v_reason;
            set => this.v_reason = value;
        } 
        [JsonProperty("discountValue")]
        public int DiscountValue
        {
            get => this.v_discountValue;
            set => this.v_discountValue = value;
        }
        [JsonProperty("incrementValue")]
        public int IncrementValue
        {
            get => this.v_incrementValue;
            set => this.v_incrementValue = value;
        }
        [JsonProperty("itemsAdded")]
        public System.Collections.Generic.List<object> ItemsAdded
        {
            get => this.v_itemsAdded;
            set => this.v_itemsAdded = value;
        }
        [JsonProperty("itemsRemoved")]
        public System.Collections.Generic.List<Items> ItemsRemoved
        {
            get => this.v_itemsRemoved;
            set => this.v_itemsRemoved = value;
        }
    }
}
