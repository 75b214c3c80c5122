/*
 * Models one SKU entry inside a product search response, with its availability, stock quantity,
 * prices and seller data bound to JSON keys by JsonProperty.
 */
namespace lormero.Negocio.VtexAPI
{
    using System.Web.Configuration;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using System.Data.SqlClient;
    using AcessoDados;
    using lormero.Negocio.ConexaovTex;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public class SKUResponseModel
    {
        [JsonProperty("sku")]
        public int sku { get; set; }
        [JsonProperty("skuname")]
        public string skuname { get; set; }
        [JsonProperty("dimensions")]
        public Dictionary<string, string> dimensions { get; set; }
        [JsonProperty("available")]
        public bool available { get; set; }
        [JsonProperty("availablequantity")]
        public int availablequantity { get; set; }
        [JsonProperty("cacheVersionUsedToCallCheckout")]
        public string cacheVersionUsedToCallCheckout { get; set; }
        [JsonProperty("listPriceFormated")]
        public string listPriceFormated { get; set; }
        /// <summary>
        /// Prices are held as whole numbers alongside separate preformatted strings, so no
        /// formatting is derived from the integer fields here.
        /// </summary>
        [JsonProperty("listPrice")]
        public int listPrice { get; set; }
        [JsonProperty("taxFormated")]
        public string taxFormated { get; set; }
        [JsonProperty("taxAsInt")]
        public int taxAsInt { get; set; }
        [JsonProperty("bestPriceFormated")]
        public string bestPriceFormated { get; set; }
        [JsonProperty("bestPrice")]
        public int bestPrice { get; set; }
        [JsonProperty("spotPrice")]
        public int spotPrice { get; set; }
        [JsonProperty("installments")]
        public int installments { get; set; }
        [JsonProperty("installmentsValue")]
        public int installmentsValue { get; set; }
        /// <summary>
        /// Only this integer field is nullable; a JSON null in any of the other int fields makes
        /// Json.NET throw while deserializing the whole product.
        /// </summary>
        [JsonProperty("installmentsInsterestRate")]
        public int? installmentsInsterestRate { get; set; }
        [JsonProperty("image")]
        public string image { get; set; }
        [JsonProperty("sellerId")]
        public string sellerId { get; set; }
        [JsonProperty("seller")]
        public string seller { get; set; }
        /// <summary>
        /// Keys are strings and values are decimal, so each measure value must convert to decimal.
        /// </summary>
        [JsonProperty("measures")]
        public Dictionary<string, decimal> measures { get; set; }
        [JsonProperty("unitMultiplier")]
        public string unitMultiplier { get; set; }
        /// <summary>
        /// Decimal, unlike the integer price fields, so fractional values are kept.
        /// </summary>
        [JsonProperty("rewardValue")]
        public decimal rewardValue { get; set; }
        
    }
}
