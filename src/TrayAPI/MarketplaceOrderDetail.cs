/*
 * Wraps one MarketplaceOrderDetailItens under the JSON key "MarketplaceOrder"; if that key is
 * absent, MarketplaceOrder stays null after deserialization.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.TrayAPI
{
    public class MarketplaceOrderDetail
    {
        private MarketplaceOrderDetailItens v_marketplaceorderdetai;

        [JsonProperty("MarketplaceOrder")]
        public MarketplaceOrderDetailItens MarketplaceOrder
        {
            get { return v_marketplaceorderdetai; }
            set { v_marketplaceorderdetai = value; }
        }
    }
}
