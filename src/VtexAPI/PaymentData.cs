/*
 * Holds the payment transactions of an order as Newtonsoft.Json reads them from the transactions
 * array.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace lormero.Negocio.VtexAPI
{
    public class PaymentData
    {
        private List<Transaction> v_transactions;

        [JsonProperty("transactions")]
        public List<Transaction> Transactions
        {
            get => this.v_transactions;
            set => this.v_transactions = value;
        }
    }
}
