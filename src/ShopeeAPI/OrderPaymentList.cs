/*
 * Maps one order's payment record from JSON: the buyer's user name, the order number, the list of
 * related return order numbers and a nested OrderIncome with the fee and amount breakdown.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace lormero.Negocio.ShopeeAPI
{
    public class OrderPaymentList
    {
        private string v_BuyerUserName;
        private OrderIncome v_OrderIncome;
        private string v_OrderSn;
        private List<string> v_ReturnOrderSnList;

        [JsonProperty("buyer_user_name")]
        public string BuyerUserName
        {
            get { return v_BuyerUserName; }
            set { v_BuyerUserName = value; }
        }

        [JsonProperty("order_income")]
        public OrderIncome OrderIncome
        {
            get { return v_OrderIncome; }
            set { v_OrderIncome = value; }
        }

        [JsonProperty("order_sn")]
        public string OrderSn
        {
            get { return v_OrderSn; }
            set { v_OrderSn = value; }
        }

        /// <summary>
        /// Null rather than empty when the key is absent, so check it before iterating.
        /// </summary>
        [JsonProperty("return_order_sn_list")]
        public List<string> ReturnOrderSnList
        {
            get { return v_ReturnOrderSnList; }
            set { v_ReturnOrderSnList = value; }
        }
    }
}
