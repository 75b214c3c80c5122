/*
 * Models a product with its SKU list as returned by a VTEX product search. A static lookup fetches
 * one product by its numeric code and deserializes it into this model. The lookup logs its start,
 * success and failure through clsSystax and turns any error into an exception.
 */
namespace lormero.Negocio.VtexAPI
{
    using System;
    using System.Linq;
    using System.Web.Configuration;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using System.Data.SqlClient;
    using AcessoDados;
    using lormero.Negocio.ConexaovTex;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public class ProductResponseModel
    {
        [JsonProperty("productId")]
        public int productId { get; set; }
        [JsonProperty("name")]
        public string name { get; set; }
        [JsonProperty("salesChannel")]
        public string salesChannel { get; set; }
        [JsonProperty("available")]
        public bool available { get; set; }
        [JsonProperty("displayMode")]
        public string displayMode { get; set; }
        [JsonProperty("dimensions")]
        public List<string> dimensions { get; set; }
        [JsonProperty("dimensionsInputType")]
        public Dictionary<string, string> dimensionsInputType { get; set; }
        /// <summary>
        /// Each key maps to a list of strings, unlike dimensionsInputType, where each key maps to a
        /// single string.
        /// </summary>
        [JsonProperty("dimensionsMap")]
        public Dictionary<string, List<string>> dimensionsMap { get; set; }
        /// <summary>
        /// Each element is filled from the JSON skus array as an SKUResponseModel.
        /// </summary>
        [JsonProperty("skus")]
        public List<SKUResponseModel> skus { get; set; }
        


        /// <summary>
        /// The connection's response counts as an error when it contains the text "Erro". Otherwise
        /// it must be a single JSON object, since it is deserialized straight into
        /// ProductResponseModel. Failures, including JSON that does not fit, are logged with the
        /// URL rather than the product code. They are then rethrown with the prefix "Falha ao
        /// buscar publicação. ".
        /// </summary>
        public static ProductResponseModel buscaPublicacoesSku(string urlAuth, string chaveApi, string token, int codigoProduto)
        {
            clsSystax oSystax = new clsSystax();
            oSystax.RegistraLog("VTEX", 0, DateTime.Now, "Inicio da busca de publicação VTEX por SKU", "OK", "Busca de publicação por SKU", "Inicio do processo de buscar as publicações na VTEX por SKU.", "Código do Produto: " + codigoProduto);
            try
            {
                lormero.Negocio.ConexaovTex.ConexaovTex oVtexCon = new lormero.Negocio.ConexaovTex.ConexaovTex();
                string json = oVtexCon.SearchProductSku(urlAuth, chaveApi, token, codigoProduto);
                if (json.Contains("Erro"))
                {
                    throw new Exception(json);
                }
                ProductResponseModel objeto = (ProductResponseModel)JsonConvert.DeserializeObject<ProductResponseModel>(json);
                oSystax.RegistraLog("VTEX", 0, DateTime.Now, "Busca de publicação por SKU", "OK", "Busca de publicação por SKU", "Busca de publicação por SKU realizada com sucesso", "Código do Produto: " + codigoProduto);
                return objeto;
            }
            catch (Exception e)
            {
                oSystax.RegistraLog("VTEX", 2, DateTime.Now, "Fim da busca de publicação", "NOK", "Erro ao buscar publicação na plataforma", e.Message, "url: " + urlAuth);
                throw new Exception("Falha ao buscar publicação. " + e.Message);
            }
        }
    }
}
