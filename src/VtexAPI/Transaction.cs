/*
 * Holds one payment transaction of an order as Newtonsoft.Json reads it, together with its list of
 * payments.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace lormero.Negocio.VtexAPI
{
    public class Transaction
    {
        /// <summary>
        /// IsActive is a plain bool, so an absent key reads as false, the same as an explicit
        /// false.
        /// </summary>
        private bool v_isActive;
        private string v_transactionId;
        private string v_merchantName;
        /// <summary>
        /// The list is null, not empty, when the payments key is missing from the JSON.
        /// </summary>
        private List<Payments> v_payments;

        [JsonProperty("isActive")]
        public bool IsActive
        {
            get => this.v_isActive;
            set => this.v_isActive = value;
        } 
        [JsonProperty("transactionId")]
        public string TransactionId
        {
            get => this.v_transactionId;
            set => this.v_transactionId = value;
        }
        [JsonProperty("merchantName")]
        public string MerchantName
        {
            get => this.v_merchantName;
            set => this.v_merchantName = value;
        }
        [JsonProperty("payments")]
        public List<Payments> Payments
        {
            get => this.v_payments;
            set => this.v_payments = value;
        }
    }
}
