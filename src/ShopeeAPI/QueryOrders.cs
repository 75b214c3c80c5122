/*
 * Builds a list of order numbers to query; each number is wrapped in a QueryOrdersIds written
 * under "order_sn", and the list is written under "queries".
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace lormero.Negocio.ShopeeAPI
{
    public class QueryOrdersIds
    {
        public string v_OrderSn;
        [JsonProperty("order_sn")]
        public string OrderSn {
            get { return v_OrderSn; }
            set { v_OrderSn = value; }
        }

    }

    public class QueryOrders
    {
        private List<QueryOrdersIds> v_Queries;
        [JsonProperty("queries")]
        public List<QueryOrdersIds> Queries
        {
            get { return v_Queries; }
            set { v_Queries = value; }
        }

        /// <summary>
        /// Starting with an empty list lets callers add entries straight away.
        /// </summary>
        public QueryOrders() 
        {
            this.v_Queries = new List<QueryOrdersIds>();
        }
    }
}
