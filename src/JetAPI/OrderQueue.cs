/*
 * Queue entry whose "entity" JSON field holds an Order, added to BaseQueue.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.JetAPI
{
    public class OrderQueue: BaseQueue
    {
        [JsonProperty("entity")]
        public Order Pedido
        {
            get { return v_order; }
            set { v_order = value; }
        }

        private Order v_order;
    }
}
