/*
 * Carries the customer block nested in each order, with every property bound to a snake_case JSON
 * key through its JsonProperty attribute. Each public property only reads and writes its private
 * backing field, so the class adds no checks beyond the type conversions Json.NET applies while
 * deserializing. The single default address and the full address list share the DefaultAddress
 * type. Loosely shaped parts such as note and extra are kept as untyped objects, and the spending
 * total stays as text.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using lormero.Negocio.ConexaoNuvemShop;

namespace lormero.Negocio
{
    public class Customer
    {
        /// <summary>
        /// An int, so a JSON id outside the 32-bit range, or a JSON null, makes Json.NET fail the
        /// whole deserialization instead of storing a partial value.
        /// </summary>
        private int v_id;
        [JsonProperty("id")]
        public int Id { get { return v_id; } set { v_id = value; } }
        private string v_name;
        [JsonProperty("name")]
        public string Name { get { return v_name; } set { v_name = value; } }
        private string v_email;
        [JsonProperty("email")]
        public string Email { get { return v_email; } set { v_email = value; } }
        private string v_identification;
        [JsonProperty("identification")]
        public string Identification { get { return v_identification; } set { v_identification = value; } }
        private string v_phone;
        [JsonProperty("phone")]
        public string Phone { get { return v_phone; } set { v_phone = value; } }
        /// <summary>
        /// Typed object so any JSON shape fits: a string or number arrives as a plain value, a
        /// nested object or array as a JToken, and null stays null.
        /// </summary>
        private object v_note;
        [JsonProperty("note")]
        public object Note { get { return v_note; } set { v_note = value; } }
        private DefaultAddress v_defaultAddress;
        [JsonProperty("default_address")]
        public DefaultAddress DefaultAddress { get { return v_defaultAddress; } set { v_defaultAddress = value; } }
        /// <summary>
        /// Null when the key is absent or null, since no list is created by default; check for null
        /// before iterating.
        /// </summary>
        private List<DefaultAddress> v_addresses;
        [JsonProperty("addresses")]
        public List<DefaultAddress> Addresses { get { return v_addresses; } set { v_addresses = value; } }
        private string v_billingName;
        [JsonProperty("billing_name")]
        public string BillingName { get { return v_billingName; } set { v_billingName = value; } }
        private string v_billingPhone;
        [JsonProperty("billing_phone")]
        public string BillingPhone { get { return v_billingPhone; } set { v_billingPhone = value; } }
        private string v_billingAddress;
        [JsonProperty("billing_address")]
        public string BillingAddress { get { return v_billingAddress; } set { v_billingAddress = value; } }
        private string v_billingNumber;
        [JsonProperty("billing_number")]
        public string BillingNumber { get { return v_billingNumber; } set { v_billingNumber = value; } }
        private string v_billingFloor;
        [JsonProperty("billing_floor")]
        public string BillingFloor { get { return v_billingFloor; } set { v_billingFloor = value; } }
        private string v_billingLocality;
        [JsonProperty("billing_locality")]
        public string BillingLocality { get { return v_billingLocality; } set { v_billingLocality = value; } }
        private string v_billingZipcode;
        [JsonProperty("billing_zipcode")]
        public string BillingZipcode { get { return v_billingZipcode; } set { v_billingZipcode = value; } }
        private string v_billingCity;
        [JsonProperty("billing_city")]
        public string BillingCity { get { return v_billingCity; } set { v_billingCity = value; } }
        private string v_billingProvince;
        [JsonProperty("billing_province")]
        public string BillingProvince { get { return v_billingProvince; } set { v_billingProvince = value; } }
        private string v_billingCountry;
        [JsonProperty("billing_country")]
        public string BillingCountry { get { return v_billingCountry; } set { v_billingCountry = value; } }
        /// <summary>
        /// Keys are kept as sent; nested values arrive as JTokens, so reading them needs a cast or
        /// a ToObject call.
        /// </summary>
        private Dictionary<string, object> v_extra;
        [JsonProperty("extra")]
        public Dictionary<string, object> Extra { get { return v_extra; } set { v_extra = value; } }
        /// <summary>
        /// Kept as text, so any sum or comparison must parse it first, read together with the
        /// total_spent_currency value.
        /// </summary>
        private string v_totalSpent;
        [JsonProperty("total_spent")]
        public string TotalSpent { get { return v_totalSpent; } set { v_totalSpent = value; } }
        private string v_totalSpentCurrency;
        [JsonProperty("total_spent_currency")]
        public string TotalSpentCurrency { get { return v_totalSpentCurrency; } set { v_totalSpentCurrency = value; } }
        /// <summary>
        /// Non-nullable, so a customer whose last_order_id is JSON null fails to deserialize, while
        /// an absent key leaves 0.
        /// </summary>
        private int v_lastOrderId;
        [JsonProperty("last_order_id")]
        public int LastOrderId { get { return v_lastOrderId; } set { v_lastOrderId = value; } }
        private bool v_active;
        [JsonProperty("active")]
        public bool Active { get { return v_active; } set { v_active = value; } }
        /// <summary>
        /// These DateTime fields are parsed by Json.NET from the date text; being non-nullable they
        /// reject a JSON null, and an absent key leaves DateTime.MinValue.
        /// </summary>
        private DateTime v_firstInteraction;
        [JsonProperty("first_interaction")]
        public DateTime FirstInteraction { get { return v_firstInteraction; } set { v_firstInteraction = value; } }
        private DateTime v_createdAt;
        [JsonProperty("created_at")]
        public DateTime CreatedAt { get { return v_createdAt; } set { v_createdAt = value; } }
        private DateTime v_updatedAt;
        [JsonProperty("updated_at")]
        public DateTime UpdatedAt { get { return v_updatedAt; } set { v_updatedAt = value; } }
    }
}
