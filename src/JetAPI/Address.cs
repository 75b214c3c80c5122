/*
 * Holds one address as a plain mutable record that Newtonsoft.Json fills from JSON and writes back
 * to JSON. Each property stores straight into its own private field, and its JsonProperty
 * attribute sets the JSON key. No property checks, trims or converts its value, so null or empty
 * strings from the JSON are kept as given. When a key is absent, value-type members keep their
 * defaults: IdAddres reads 0, and Default and Billing read false.
 */
using System.Data.SqlClient;
using lormero.AcessoDados;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace lormero.Negocio.JetAPI
{
    public class Address
    {
        //Declarando as variaveis privadas
        private int v_idAddress;
        private string v_streetAddress;
        private string v_number;
        private string v_complement;
        private string v_neighbourhood;
        private string v_city;
        private string v_state;
        private string v_zipCode;
        private string v_country;
        private string v_stateProvince;
        private string v_addressType;
        private string v_identification;
        private string v_receiver;
        private string v_referencePoint;
        private string v_commercialResidentialAddress;
        private string v_phoneContact;
        private bool v_default;
        private bool v_billing;
        private string v_externalId;

        /// <summary>
        /// Callers use the C# name IdAddres, while the JSON uses idAddress. A JSON null for this
        /// key makes Json.NET throw, because an int cannot hold null.
        /// </summary>
        [JsonProperty("idAddress")]
        public int IdAddres
        {
            set { v_idAddress = value; }
            get { return v_idAddress; }
        }

        [JsonProperty("streetAddress")]
        public string StreetAddress
        {
            set { v_streetAddress = value; }
            get { return v_streetAddress; }
        }

        /// <summary>
        /// Number is a string, so a non-numeric house number such as 12A passes through unchanged.
        /// </summary>
        [JsonProperty("number")]
        public string Number
        {
            set { v_number = value; }
            get { return v_number; }
        }

        [JsonProperty("complement")]
        public string Complement
        {
            set { v_complement = value; }
            get { return v_complement; }
        }

        [JsonProperty("neighbourhood")]
        public string Neighbourhood
        {
            set { v_neighbourhood = value; }
            get { return v_neighbourhood; }
        }

        [JsonProperty("city")]
        public string City
        {
            set { v_city = value; }
            get { return v_city; }
        }

        /// <summary>
        /// State and StateProvince are stored separately, and neither is filled from the other.
        /// </summary>
        [JsonProperty("state")]
        public string State
        {
            set { v_state = value; }
            get { return v_state; }
        }

        /// <summary>
        /// ZipCode is kept as text, so leading zeros survive: 01310 stays 01310, where an int would
        /// give 1310.
        /// </summary>
        [JsonProperty("zipCode")]
        public string ZipCode
        {
            set { v_zipCode = value; }
            get { return v_zipCode; }
        }

        [JsonProperty("country")]
        public string Country
        {
            set { v_country = value; }
            get { return v_country; }
        }

        [JsonProperty("stateProvince")]
        public string StateProvince
        {
            set { v_stateProvince = value; }
            get { return v_stateProvince; }
        }

        [JsonProperty("addressType")]
        public string AddressType
        {
            set { v_addressType = value; }
            get { return v_addressType; }
        }

        [JsonProperty("identification")]
        public string Identification
        {
            set { v_identification = value; }
            get { return v_identification; }
        }

        [JsonProperty("receiver")]
        public string Receiver
        {
            set { v_receiver = value; }
            get { return v_receiver; }
        }

        [JsonProperty("referencePoint")]
        public string ReferencePoint
        {
            set { v_referencePoint = value; }
            get { return v_referencePoint; }
        }

        /// <summary>
        /// On write, the key is spelled exactly as in the attribute, capital E included. On read,
        /// Json.NET falls back to a case-insensitive match, so commercialResidentialAddress in
        /// incoming JSON also binds here.
        /// </summary>
        [JsonProperty("commercialREsidentialAddress")]
        public string CommercialResidentialAddress
        {
            set { v_commercialResidentialAddress = value; }
            get { return v_commercialResidentialAddress; }
        }

        [JsonProperty("phoneContact")]
        public string PhoneContact
        {
            set { v_phoneContact = value; }
            get { return v_phoneContact; }
        }

        /// <summary>
        /// Default and Billing are independent flags. Nothing in this class makes only one address
        /// the default or ties the two flags together.
        /// </summary>
        [JsonProperty("default")]
        public bool Default
        {
            set { v_default = value; }
            get { return v_default; }
        }

        [JsonProperty("billing")]
        public bool Billing
        {
            set { v_billing = value; }
            get { return v_billing; }
        }

        /// <summary>
        /// ExternalId is an opaque string, and no format is checked here.
        /// </summary>
        [JsonProperty("externalId")]
        public string ExternalId
        {
            set { v_externalId = value; }
            get { return v_externalId; }
        }
    }
}
