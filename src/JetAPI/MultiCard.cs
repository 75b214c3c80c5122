/*
 * Describes one card's share of a payment split across several cards, as a Newtonsoft.Json-mapped
 * record whose properties store straight into private fields. OrderPayment.MultiCards holds a list
 * of these.
 */
using System.Data.SqlClient;
using lormero.AcessoDados;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace lormero.Negocio.JetAPI
{
    public class MultiCard
    {
        private int v_amount;
        private int v_numberOfInstallments;
        private double v_valueOfInstallments;
        private string v_paymentMethod;
        private string v_paymentStatus;
        private string v_tid;
        private string v_nsu;
        private string v_brand;
        private int? v_idPreOrder;

        /// <summary>
        /// Amount is an int while ValueOfInstallments is a double. No check ties them together: 3
        /// installments of 33.33 give 99.99, yet Amount can still hold 100.
        /// </summary>
        [JsonProperty("amount")]
        public int Amount
        {
            set { v_amount = value; }
            get { return v_amount; }
        }

        /// <summary>
        /// Zero or negative counts are accepted as they are, and no calculation here divides by
        /// this value.
        /// </summary>
        [JsonProperty("numberOfInstallments")]
        public int NumberOfInstallments
        {
            set { v_numberOfInstallments = value; }
            get { return v_numberOfInstallments; }
        }

        [JsonProperty("valueOfInstallments")]
        public double ValueOfInstallments
        {
            set { v_valueOfInstallments = value; }
            get { return v_valueOfInstallments; }
        }

        [JsonProperty("paymentMethod")]
        public string PaymentMethod
        {
            set { v_paymentMethod = value; }
            get { return v_paymentMethod; }
        }

        [JsonProperty("paymentStatus")]
        public string PaymentStatus
        {
            set { v_paymentStatus = value; }
            get { return v_paymentStatus; }
        }

        /// <summary>
        /// Tid and Nsu are kept as strings, so leading zeros in transaction codes are preserved.
        /// </summary>
        [JsonProperty("tid")]
        public string Tid
        {
            set { v_tid = value; }
            get { return v_tid; }
        }

        [JsonProperty("nsu")]
        public string Nsu
        {
            set { v_nsu = value; }
            get { return v_nsu; }
        }

        [JsonProperty("brand")]
        public string Brand
        {
            set { v_brand = value; }
            get { return v_brand; }
        }

        /// <summary>
        /// IdPreOrder is nullable, so a null or absent idPreOrder reads as null instead of 0.
        /// </summary>
        [JsonProperty("idPreOrder")]
        public int? IdPreOrder
        {
            set { v_idPreOrder = value; }
            get { return v_idPreOrder; }
        }
    }
}
