/*
 * Holds one payment of a transaction as Newtonsoft.Json reads it, with one string property per
 * JSON key, including card and gift card details. Every value, including amounts, installments and
 * dates, is kept as text. No numeric or date conversion happens here, so callers convert as
 * needed.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.VtexAPI
{
    public class Payments
    {
        private string v_id;
        private string v_paymentSystem;
        private string v_paymentSystemName;
        private string v_value;
        private string v_installments;
        private string v_referenceValue;
        private string v_cardHolder;
        private string v_firstDigits;
        private string v_cvv2;
        private string v_expireMonth;
        private string v_expireYear;
        private string v_lastDigits;
        private string v_url;
        private string v_giftCardId;
        private string v_cardNumber;

        private string v_giftCardName;
        private string v_giftCardCaption;
        private string v_redemptionCode;
        private string v_group;
        private string v_tid;
        private string v_dueDate;
        private string v_giftCardProvider;
        private string v_giftCardAsDiscount;
        private string v_koinUrl;

        /// <summary>
        /// Every property only forwards to its backing field. Setting one has no side effects, and
        /// reading one returns exactly what was last set or deserialized.
        /// </summary>
        [JsonProperty("id")]
        public string Id
        {
            get => this.v_id;
            set => this.v_id = value;
        }
        [JsonProperty("paymentSystem")]
        public string PaymentSystem 
        {
            get => this.v_paymentSystem;
            set => this.v_paymentSystem = value;
        }
        [JsonProperty("paymentSystemName")]
        public string PaymentSystemName 
        {
            get => this.v_paymentSystemName;
            set => this.v_paymentSystemName = value;
        }
        /// <summary>
        /// Value and ReferenceValue are strings, so a JSON number such as 12345 is stored as the
        /// text "12345", neither scaled nor formatted.
        /// </summary>
        [JsonProperty("value")]
        public string Value
        {
            get => this.v_value;
            set => this.v_value = value;
        }
        /// <summary>
        /// Installments is text as well, so a count such as 3 arrives as the string "3" and must be
        /// parsed before any arithmetic.
        /// </summary>
        [JsonProperty("installments")]
        public string Installments
        {
            get => this.v_installments;
            set => this.v_installments = value;
        }
        [JsonProperty("referenceValue")]
        public string ReferenceValue
        {
            get => this.v_referenceValue;
            set => this.v_referenceValue = value;
        }
        /// <summary>
        /// The card holder, digit, CVV and expiry keys map one-to-one onto these properties. A key
        /// missing from the payload leaves its property null.
        /// </summary>
        [JsonProperty("cardHolder")]
        public string CardHolder
        {
            get => this.v_cardHolder;
            set => this.v_cardHolder = value;
        }
        [JsonProperty("firstDigits")]
        public string FirstDigits
        {
            get => this.v_firstDigits;
            set => this.v_firstDigits = value;
        }
        [JsonProperty("cvv2")]
        public string Cvv2
        {
            get => this.v_cvv2;
            set => this.v_cvv2 = value;
        }
        [JsonProperty("expireMonth")]
        public string ExpireMonth
        {
            get => this.v_expireMonth;
            set => this.v_expireMonth = value;
        }
        [JsonProperty("expireYear")]
        public string ExpireYear
        {
            get => this.v_expireYear;
            set => this.v_expireYear = value;
        }
        [JsonProperty("lastDigits")]
        public string LastDigits
        {
            get => this.v_lastDigits;
            set => this.v_lastDigits = value;
        }
        [JsonProperty("url")]
        public string Url
        {
            get => this.v_url;
            set => this.v_url = value;
        }
        /// <summary>
        /// The gift card properties are filled the same way and stay null for a payment whose JSON
        /// lacks those keys.
        /// </summary>
        [JsonProperty("giftCardId")]
        public string GiftCardId
        {
            get => this.v_giftCardId;
            set => this.v_giftCardId = value;
        }
        [JsonProperty("giftCardCaption")]
        public string GiftCardCaption
        {
            get => this.v_giftCardCaption;
            set => this.v_giftCardCaption = value;
        }
        [JsonProperty("cardNumber")]
        public string CardNumber
        {
            get => this.v_cardNumber;
            set => this.v_cardNumber = value;
        }
        [JsonProperty("giftCardName")]
        public string GiftCardName
        {
            get => this.v_giftCardName;
            set => this.v_giftCardName = value;
        }
        /// <summary>
        /// Unlike its neighbours, this property's name starts in lower case, so code refers to it
        /// as redemptionCode.
        /// </summary>
        [JsonProperty("redemptionCode")]
        public string redemptionCode
        {
            get => this.v_redemptionCode;
            set => this.v_redemptionCode = value;
        }
        [JsonProperty("group")]
        public string Group
        {
            get => this.v_group;
            set => this.v_group = value;
        }
        [JsonProperty("tid")]
        public string Tid
        {
            get => this.v_tid;
            set => this.v_tid = value;
        }
        /// <summary>
        /// DueDate is a string property, so it is not turned into a DateTime.
        /// </summary>
        [JsonProperty("dueDate")]
        public string DueDate
        {
            get => this.v_dueDate;
            set => this.v_dueDate = value;
        }
        [JsonProperty("giftCardProvider")]
        public string GiftCardProvider
        {
            get => this.v_giftCardProvider;
            set => this.v_giftCardProvider = value;
        }
        [JsonProperty("giftCardAsDiscount")]
        public string GiftCardAsDiscount
        {
            get => this.v_giftCardAsDiscount;
            set => this.v_giftCardAsDiscount = value;
        }
        [JsonProperty("koinUrl")]
        public string KoinUrl
        {
            get => this.v_koinUrl;
            set => this.v_koinUrl = value;
        }
    }
}
