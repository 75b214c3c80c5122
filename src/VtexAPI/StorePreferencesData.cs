/*
 * Holds a store's country, currency and time zone preferences as Newtonsoft.Json reads them.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace lormero.Negocio.VtexAPI
{
    public class StorePreferencesData
    {
        private string v_countryCode;
        private string v_currencyCode;
        /// <summary>
        /// Currency format details are kept as a key-to-object dictionary, so each value is
        /// whatever Json.NET builds for it. For example, an integer becomes a long, true or false
        /// becomes a bool, and a nested object stays a JObject.
        /// </summary>
        private Dictionary<string, object> v_currencyFormatInfo;
        /// <summary>
        /// CurrencyLocale is an int, so a missing key leaves it 0, and a non-numeric value makes
        /// deserialization fail.
        /// </summary>
        private int v_currencyLocale;
        private string v_currencySymbol;
        private string v_timeZone;

        [JsonProperty("countryCode")]
        public string CountryCode
        {
            get => this.v_countryCode;
            set => this.v_countryCode = value;
        }
        [JsonProperty("currencyCode")]
        public string CurrencyCode
        {
            get => this.v_currencyCode;
            set => this.v_currencyCode = value;
        }
        [JsonProperty("currencyFormatInfo")]
        public Dictionary<string, object> CurrencyFormatInfo
        {
            get => this.v_currencyFormatInfo;
            set => this.v_currencyFormatInfo = value;
        }
        [JsonProperty("currencyLocale")]
        public int CurrencyLocale
        {
            get => this.v_currencyLocale;
            set => this.v_currencyLocale = value;
        }
        [JsonProperty("currencySymbol")]
        public string CurrencySymbol
        {
            get => this.v_currencySymbol;
            set => this.v_currencySymbol = value;
        }
        [JsonProperty("timeZone")]
        public string TimeZone
        {
            get => this.v_timeZone;
            set => this.v_timeZone = value;
        }
    }
}
