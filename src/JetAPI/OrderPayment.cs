/*
 * Holds the payment data of an order: registration time, payment link, gateway id, payment and
 * transaction codes and status, card transaction identifiers, brand, optional pre-order id, and an
 * optional list of per-card splits. It is a mutable record mapped by Newtonsoft.Json, with each
 * property stored in a private field. When a payment uses several cards, MultiCards carries one
 * MultiCard per card.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using lormero.AcessoDados;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace lormero.Negocio.JetAPI
{
    public class OrderPayment
    {
        /// <summary>
        /// Nullable, so a missing dateRegister reads as null.
        /// </summary>
        private DateTime? v_dateRegister;
        private string v_linkPayment;
        private int v_idPaymentGateway;
        private string v_paymentCode;
        private string v_transactionCode;
        private string v_transactionStatus;
        private string v_tid;
        private string v_nsu;
        private string v_brand;
        private int? v_idPreOrder;
        private List<MultiCard> v_multiCards;

        [JsonProperty("dateRegister")]
        public DateTime? DateRegister
        {
            set { v_dateRegister = value; }
            get { return v_dateRegister; }
        }

        [JsonProperty("linkPayment")]
        public string LinkPayment
        {
            set { v_linkPayment = value; }
            get { return v_linkPayment; }
        }

        /// <summary>
        /// IdPaymentGateway defaults to 0 when the key is absent, and a JSON null here makes
        /// Json.NET throw.
        /// </summary>
        [JsonProperty("idPaymentGateway")]
        public int IdPaymentGateway
        {
            set { v_idPaymentGateway = value; }
            get { return v_idPaymentGateway; }
        }

        [JsonProperty("paymentCode")]
        public string PaymentCode
        {
            set { v_paymentCode = value; }
            get { return v_paymentCode; }
        }

        [JsonProperty("transactionCode")]
        public string TransactionCode
        {
            set { v_transactionCode = value; }
            get { return v_transactionCode; }
        }

        [JsonProperty("transactionStatus")]
        public string TransactionStatus
        {
            set { v_transactionStatus = value; }
            get { return v_transactionStatus; }
        }

        /// <summary>
        /// Tid, Nsu, Brand and IdPreOrder also appear on each MultiCard. Nothing here keeps the
        /// top-level values and the per-card values in step.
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

        [JsonProperty("idPreOrder")]
        public int? IdPreOrder
        {
            set { v_idPreOrder = value; }
            get { return v_idPreOrder; }
        }

        /// <summary>
        /// MultiCards is null unless the JSON supplies the array, and an empty array gives an empty
        /// list.
        /// </summary>
        [JsonProperty("multiCards")]
        public List<MultiCard> MultiCards
        {
            set { v_multiCards = value; }
            get { return v_multiCards; }
        }
    }
}
