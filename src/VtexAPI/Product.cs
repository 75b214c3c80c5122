/*
 * Models VTEX catalog products and SKUs and wraps the connection calls that publish, update and
 * look them up. Each operation writes a start log entry, calls a new ConexaovTex, treats a reply
 * containing "Erro" as a failure, deserializes the reply into Product or SKU, logs success and
 * returns an id, a reference or the whole object. Failures are logged and rethrown as a new plain
 * Exception, in most methods with a Portuguese prefix. String ids are converted with
 * Convert.ToInt32 before the call, and BuscaSKU and BuscaSKUCodigoRef map in opposite directions
 * between a SKU id and its RefId.
 */
using lormero.Negocio;
using lormero.Negocio.ConexaovTex;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Policy;

namespace lormero.Negocio.VtexAPI
{
    /// <summary>
    /// Each property maps to the JSON key named in its attribute. The product methods never read
    /// this instance's fields; they work only on the object deserialized from each reply.
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Id is not nullable, so a reply without an Id deserializes to 0 and the methods below
        /// then return "0".
        /// </summary>
        private int v_id;
        private string v_name;
        /// <summary>
        /// Department, category and brand ids are nullable, so an absent value stays null instead
        /// of becoming 0.
        /// </summary>
        private int? v_departmentId;
        private int? v_categoryId;
        private int? v_brandId;
        private string v_linkId;
        private string v_refId;
        private bool v_isVisible;
        private string v_description;
        private string v_descriptionShort;
        /// <summary>
        /// Json.NET parses a date string into this nullable field and leaves it null when the key
        /// is missing or null.
        /// </summary>
        private DateTime? v_releaseDate;
        private string v_keyWords;
        private string v_title;
        private bool v_isActive;
        private string v_taxCode;
        private string v_metaTagDescription;
        private bool v_showWithoutStock;
        /// <summary>
        /// Score is a string field, so its value travels as a JSON string.
        /// </summary>
        private string v_score;

        [JsonProperty("Id")]
        public int Id
        {
            get { return v_id; }
            set { v_id = value; }
        }

        [JsonProperty("Name")]
        public string Name
        {
            get { return v_name; }
            set { v_name = value; }
        }

        [JsonProperty("DepartmentId")]
        public int? DepartmentId
        {
            get { return v_departmentId; }
            set { v_departmentId = value; }
        }

        [JsonProperty("CategoryId")]
        public int? CategoryId
        {
            get { return v_categoryId; }
            set { v_categoryId = value; }
        }

        [JsonProperty("BrandId")]
        public int? BrandId
        {
            get { return v_brandId; }
            set { v_brandId = value; }
        }

        [JsonProperty("LinkId")]
        public string LinkId
        {
            get { return v_linkId; }
            set { v_linkId = value; }
        }

        [JsonProperty("RefId")]
        public string RefId
        {
            get { return v_refId; }
            set { v_refId = value; }
        }

        [JsonProperty("IsVisible")]
        public bool IsVisible
        {
            get { return v_isVisible; }
            set { v_isVisible = value; }
        }

        [JsonProperty("Description")]
        public string Description
        {
            get { return v_description; }
            set { v_description = value; }
        }

        [JsonProperty("DescriptionShort")]
        public string DescriptionShort
        {
            get { return v_descriptionShort; }
            set { v_descriptionShort = value; }
        }

        [JsonProperty("ReleaseDate")]
        public DateTime? ReleaseDate
        {
            get { return v_releaseDate; }
            set { v_releaseDate = value; }
        }

        [JsonProperty("KeyWords")]
        public string KeyWords
        {
            get { return v_keyWords; }
            set { v_keyWords = value; }
        }

        [JsonProperty("Title")]
        public string Title
        {
            get { return v_title; }
            set { v_title = value; }
        }

        [JsonProperty("IsActive")]
        public bool IsActive
        {
            get { return v_isActive; }
            set { v_isActive = value; }
        }

        [JsonProperty("TaxCode")]
        public string TaxCode
        {
            get { return v_taxCode; }
            set { v_taxCode = value; }
        }

        [JsonProperty("MetaTagDescription")]
        public string MetaTagDescription
        {
            get { return v_metaTagDescription; }
            set { v_metaTagDescription = value; }
        }

        [JsonProperty("ShowWithoutStock")]
        public bool ShowWithoutStock
        {
            get { return v_showWithoutStock; }
            set { v_showWithoutStock = value; }
        }

        [JsonProperty("Score")]
        public string Score
        {
            get { return v_score; }
            set { v_score = value; }
        }

        /// <summary>
        /// Creates the product through CreateProduct and returns the new Id as a string; a reply of
        /// {"Id":42,...} gives "42". Note the parameter order: token comes before urlAuth and
        /// KeyToken comes last, while the connection receives urlAuth, KeyToken, token.
        /// </summary>
        public string PublicaProduto(string token, string urlAuth, int codigoIntegracao, int codigoProduto, string CodigoProdutoPublicado, int codigoProdutoDadoIntegracao, string json, string KeyToken)
        {
            clsSystax sys = new clsSystax();
            // The start entry is written before the try, so an exception from RegistraLog itself
            // escapes unwrapped instead of being logged as NOK.
            sys.RegistraLog("VTEX", 0, DateTime.Now, "Inicio da publicação do produto", "OK", "Publicação de produto na plataforma", "Inicio do processo de publicação do produto na Vtex.", $"Código do Interno do produto: {codigoProduto}, Código do Produto Publicado: {CodigoProdutoPublicado}");

            try
            {
                lormero.Negocio.ConexaovTex.ConexaovTex conexao = new lormero.Negocio.ConexaovTex.ConexaovTex();
                // All identifiers reach the connection unchanged; this method does not validate
                // codigoProduto or the integration codes.
                var producVtex = conexao.CreateProduct(urlAuth, KeyToken, token, codigoIntegracao, codigoProduto, CodigoProdutoPublicado, codigoProdutoDadoIntegracao, json);

                // A reply containing "Erro" is thrown here, so the rethrown message reads "Falha
                // ao publicar produto " followed by that reply.
                if (producVtex.Contains("Erro"))
                {
                    throw new Exception(producVtex);
                }

                // If the reply deserializes to null, the Id access below throws a
                // NullReferenceException, which the catch logs and rethrows with the same prefix.
                lormero.Negocio.VtexAPI.Product produto = Newtonsoft.Json.JsonConvert.DeserializeObject<lormero.Negocio.VtexAPI.Product>(producVtex);

                sys.RegistraLog("VTEX", 0, DateTime.Now, "Publicação de produto", "OK", "Publicação do produto", "Publicação do produto realizada com sucesso", $"Código do Interno do produto: {codigoProduto}, Código do Produto Publicado: {CodigoProdutoPublicado}");
                return produto.Id.ToString();
            }
            catch (Exception ex)
            {
                sys.RegistraLog("VTEX", 2, DateTime.Now, "Fim da publicação do produto", "NOK", "Erro ao publicar produto na plataforma", ex.Message, $"Código do Interno do produto: {codigoProduto}, Código do Produto Publicado: {CodigoProdutoPublicado}");
                // The new Exception keeps only the message text and drops the original type and
                // stack trace, so callers can only inspect the message.
                throw new Exception("Falha ao publicar produto " + ex.Message);
            }
        }

        /// <summary>
        /// Static, so it can be called without a Product instance. It returns the whole
        /// deserialized product for codigoProduto rather than an id, and a JSON null reply comes
        /// back as a null Product.
        /// </summary>
        public static Product buscaPublicacoes(string urlAuth, string chaveApi, string token, int codigoProduto)
        {
            clsSystax sys = new clsSystax();
            sys.RegistraLog("VTEX", 0, DateTime.Now, "Inicio ds busca de publicação Vtex", "OK", "Busca de publicação", "Inicio do processo de buscar as publicações na Vtex.", $"Código do Interno do produto: {codigoProduto}");

            try
            {
                lormero.Negocio.ConexaovTex.ConexaovTex conexao = new lormero.Negocio.ConexaovTex.ConexaovTex();
                // codigoProduto is already an int, so no string conversion can fail before this
                // call.
                var vtexProduto = conexao.SearchProduct(urlAuth, chaveApi, token, codigoProduto);

                // The error reply becomes the exception message, so it appears both in the NOK log
                // entry and after the "Falha ao buscar publicação. " prefix.
                if (vtexProduto.Contains("Erro"))
                {
                    throw new Exception(vtexProduto);
                }

                // The reply must be a single product object; a JSON array makes the deserializer
                // throw, and the catch handles it.
                lormero.Negocio.VtexAPI.Product product = Newtonsoft.Json.JsonConvert.DeserializeObject<Product>(vtexProduto);
                sys.RegistraLog("VTEX", 0, DateTime.Now, "Busca de publicações", "OK", "Busca de publicações", "Busca de publicações realizada com sucesso", $"Código do Interno do produto: {codigoProduto}");

                return product;
            }
            catch (Exception ex)
            {
                sys.RegistraLog("VTEX", 2, DateTime.Now, "Fim da busca de publicação", "NOK", "Erro ao realizar busca de publicação", ex.Message, $"Código do Interno do produto: {codigoProduto}");
                throw new Exception("Falha ao buscar publicação. " + ex.Message);
            }
        }

        /// <summary>
        /// Updates an existing product and returns the Id from the reply. CodigoProdutoPublicado
        /// goes through Convert.ToInt32: "123" becomes 123, null becomes 0, and "abc" throws
        /// FormatException inside the try, so it is logged and rethrown with the "Falha ao alterar
        /// publicação. " prefix.
        /// </summary>
        public string AlteraProduto(string urlAuth, string chaveApi, string token, string CodigoProdutoPublicado, string json)
        {
            clsSystax sys = new clsSystax();
            sys.RegistraLog("VTEX", 0, DateTime.Now, "Inicio da alteração de publicação Vtex", "OK", "Alteração de publicação", "Inicio do processo de alteração da publicação na Vtex.", "Código do Produto publicado: " + CodigoProdutoPublicado);
            
            try
            {
                lormero.Negocio.ConexaovTex.ConexaovTex conexao = new lormero.Negocio.ConexaovTex.ConexaovTex();
                var vtexProduto = conexao.UpdateProduct(urlAuth, chaveApi, token, Convert.ToInt32(CodigoProdutoPublicado), json);

                if (vtexProduto.Contains("Erro"))
                {
                    throw new Exception(vtexProduto);
                }

                // The returned Id comes from the reply, not from CodigoProdutoPublicado, so
                // callers get the value the platform reports.
                lormero.Negocio.VtexAPI.Product product = Newtonsoft.Json.JsonConvert.DeserializeObject<Product>(vtexProduto);
                sys.RegistraLog("VTEX", 0, DateTime.Now, "Alteração de publicação", "OK", "Alteração de publicação", "Alteração de publicação realizada com sucesso", "Código do Produto publicado: " + CodigoProdutoPublicado);
                
                return product.Id.ToString();
            }
            catch (Exception ex)
            {
                sys.RegistraLog("VTEX", 2, DateTime.Now, "Fim da alteração de publicação", "NOK", "Erro ao realizar a alteração da publicação", ex.Message, "Código do Produto publicado: " + CodigoProdutoPublicado);
                // The prefix is put in front of whatever message caused the failure, including the
                // text of an error reply.
                throw new Exception("Falha ao alterar publicação. " + ex.Message);
            }
        }
    }

    // Classe SKU
    public class SKU
    {
        /// <summary>
        /// Mirrors the SKU JSON. Measurements and weights are nullable decimals, so absent values
        /// stay null, while the bool flags default to false when absent.
        /// </summary>
        private int v_id;
        private int? v_productId;
        private bool v_isActive;
        private bool v_activateIfPossible;
        private string v_name;
        private string v_refId;
        private string v_ean;
        private decimal? v_packagedHeight;
        private decimal? v_packagedLength;
        private decimal? v_packagedWidth;
        private decimal? v_packagedWeightKg;
        private decimal? v_height;
        private decimal? v_length;
        private decimal? v_width;
        private decimal? v_weightKg;
        /// <summary>
        /// CubicWeight is a separate field; nothing here derives it from the dimensions above.
        /// </summary>
        private decimal? v_cubicWeight;
        private bool v_isKit;
        private DateTime? v_creationDate;
        private string v_rewardValue;
        private DateTime? v_estimatedDateArrival;
        private string v_manufacturerCode;
        private int? v_commercialConditionId;
        private string v_measurementUnit;
        private decimal? v_unitMultiplier;
        private string v_modalType;
        private bool v_kitItensSellApart;
        /// <summary>
        /// Stays null when the key is absent and becomes an empty list for an empty JSON array.
        /// </summary>
        private List<string> v_videos;

        [JsonProperty("Id")]
        public int Id
        {
            get { return v_id; }
            set { v_id = value; }
        }

        [JsonProperty("ProductId")]
        public int? ProductId
        {
            get { return v_productId; }
            set { v_productId = value; }
        }

        [JsonProperty("IsActive")]
        public bool IsActive
        {
            get { return v_isActive; }
            set { v_isActive = value; }
        }

        [JsonProperty("ActivateIfPossible")]
        public bool ActivateIfPossible
        {
            get { return v_activateIfPossible; }
            set { v_activateIfPossible = value; }
        }

        [JsonProperty("Name")]
        public string Name
        {
            get { return v_name; }
            set { v_name = value; }
        }

        [JsonProperty("RefId")]
        public string RefId
        {
            get { return v_refId; }
            set { v_refId = value; }
        }

        [JsonProperty("Ean")]
        public string Ean
        {
            get { return v_ean; }
            set { v_ean = value; }
        }

        [JsonProperty("PackagedHeight")]
        public decimal? PackagedHeight
        {
            get { return v_packagedHeight; }
            set { v_packagedHeight = value; }
        }

        [JsonProperty("PackagedLength")]
        public decimal? PackagedLength
        {
            get { return v_packagedLength; }
            set { v_packagedLength = value; }
        }

        [JsonProperty("PackagedWidth")]
        public decimal? PackagedWidth
        {
            get { return v_packagedWidth; }
            set { v_packagedWidth = value; }
        }

        [JsonProperty("PackagedWeightKg")]
        public decimal? PackagedWeightKg
        {
            get { return v_packagedWeightKg; }
            set { v_packagedWeightKg = value; }
        }

        [JsonProperty("Height")]
        public decimal? Height
        {
            get { return v_height; }
            set { v_height = value; }
        }

        [JsonProperty("Length")]
        public decimal? Length
        {
            get { return v_length; }
            set { v_length = value; }
        }

        [JsonProperty("Width")]
        public decimal? Width
        {
            get { return v_width; }
            set { v_width = value; }
        }

        [JsonProperty("WeightKg")]
        public decimal? WeightKg
        {
            get { return v_weightKg; }
            set { v_weightKg = value; }
        }

        [JsonProperty("CubicWeight")]
        public decimal? CubicWeight
        {
            get { return v_cubicWeight; }
            set { v_cubicWeight = value; }
        }

        [JsonProperty("IsKit")]
        public bool IsKit
        {
            get { return v_isKit; }
            set { v_isKit = value; }
        }

        [JsonProperty("CreationDate")]
        public DateTime? CreationDate
        {
            get { return v_creationDate; }
            set { v_creationDate = value; }
        }

        [JsonProperty("RewardValue")]
        public string RewardValue
        {
            get { return v_rewardValue; }
            set { v_rewardValue = value; }
        }

        [JsonProperty("EstimatedDateArrival")]
        public DateTime? EstimatedDateArrival
        {
            get { return v_estimatedDateArrival; }
            set { v_estimatedDateArrival = value; }
        }

        [JsonProperty("ManufacturerCode")]
        public string ManufacturerCode
        {
            get { return v_manufacturerCode; }
            set { v_manufacturerCode = value; }
        }

        [JsonProperty("CommercialConditionId")]
        public int? CommercialConditionId
        {
            get { return v_commercialConditionId; }
            set { v_commercialConditionId = value; }
        }

        [JsonProperty("MeasurementUnit")]
        public string MeasurementUnit
        {
            get { return v_measurementUnit; }
            set { v_measurementUnit = value; }
        }

        [JsonProperty("UnitMultiplier")]
        public decimal? UnitMultiplier
        {
            get { return v_unitMultiplier; }
            set { v_unitMultiplier = value; }
        }

        [JsonProperty("ModalType")]
        public string ModalType
        {
            get { return v_modalType; }
            set { v_modalType = value; }
        }

        [JsonProperty("KitItensSellApart")]
        public bool KitItensSellApart
        {
            get { return v_kitItensSellApart; }
            set { v_kitItensSellApart = value; }
        }

        [JsonProperty("Videos")]
        public List<string> Videos
        {
            get { return v_videos; }
            set { v_videos = value; }
        }

        /// <summary>
        /// Creates a SKU and returns its Id as a string. The start and failure log entries use the
        /// CodigoSKUPublicado argument, but the success entry uses the Id from the reply, so the
        /// two can differ within one call. As in PublicaProduto, token comes before urlAuth and
        /// KeyToken comes last.
        /// </summary>
        public string PublicaSKUProduto(string token, string urlAuth, int codigoIntegracao, int codigoProduto, string CodigoSKUPublicado, int codigoProdutoDadoIntegracao, string json, string KeyToken)
        {
            clsSystax sys = new clsSystax();
            sys.RegistraLog("VTEX", 0, DateTime.Now, "Inicio da publicação de SKU Vtex", "OK", "Publicação de SKU", "Inicio do processo de publicação de SKU na Vtex.", "Código do SKU Publicado: " + CodigoSKUPublicado);
            
            try
            {
                lormero.Negocio.ConexaovTex.ConexaovTex conexao = new lormero.Negocio.ConexaovTex.ConexaovTex();
                var skuPublicado = conexao.CreateSKU(urlAuth, KeyToken, token, codigoIntegracao, codigoProduto, CodigoSKUPublicado, codigoProdutoDadoIntegracao, json);

                // A reply containing "Erro" is thrown so it is logged as NOK and rethrown with the
                // "Falha ao publicar SKU. " prefix.
                if (skuPublicado.Contains("Erro"))
                {
                    throw new Exception(skuPublicado);
                }

                // A null deserialization result makes sku.Id throw inside the try; that exception
                // is logged and rethrown with the same prefix.
                lormero.Negocio.VtexAPI.SKU sku = Newtonsoft.Json.JsonConvert.DeserializeObject<lormero.Negocio.VtexAPI.SKU>(skuPublicado);

                sys.RegistraLog("VTEX", 0, DateTime.Now, "Publicação de SKU", "OK", "Publicação de SKU", "Publicação de SKU realizada com sucesso", "Código do SKU Publicado: " + sku.Id.ToString());
                return sku.Id.ToString();
            }
            catch (Exception ex)
            {
                sys.RegistraLog("VTEX", 2, DateTime.Now, "Fim da publicação de SKU", "NOK", "Erro ao publicar SKU na plataforma", ex.Message, "Código do SKU Publicado: " + CodigoSKUPublicado);
                throw new Exception("Falha ao publicar SKU. " + ex.Message);
            }
        }

        /// <summary>
        /// Updates a SKU through UpdateSKU, under the same method name as in Product.
        /// CodigoSkuPublicado is converted with Convert.ToInt32, so null sends 0, and non-numeric
        /// text throws inside the try and is rethrown as "Falha ao alterar SKU na plataforma " plus
        /// the message.
        /// </summary>
        public string AlteraProduto(string urlAuth, string chaveApi, string token, string CodigoSkuPublicado, string json)
        {
            clsSystax sys = new clsSystax();
            sys.RegistraLog("VTEX", 0, DateTime.Now, "Inicio da alteração do SKU na plataforma VTEX", "OK", "Alteração do SKU", "Inicio do processo de alteração do SKU na VTEX.", "Código do SKU publicado: " + CodigoSkuPublicado);
            
            try
            {
                lormero.Negocio.ConexaovTex.ConexaovTex conexao = new lormero.Negocio.ConexaovTex.ConexaovTex();
                // UpdateSKU receives the converted int, and the json body is passed on unchanged.
                var skuAlterado = conexao.UpdateSKU(urlAuth, chaveApi, token, Convert.ToInt32(CodigoSkuPublicado), json);

                if (skuAlterado.Contains("Erro"))
                {
                    throw new Exception(skuAlterado);
                }

                lormero.Negocio.VtexAPI.SKU sku = Newtonsoft.Json.JsonConvert.DeserializeObject<lormero.Negocio.VtexAPI.SKU>(skuAlterado);
                sys.RegistraLog("VTEX", 0, DateTime.Now, "Alteração do SKU", "OK", "Alteração do SKU", "Alteração do SKU realizada com sucesso", "SKU Id: " + sku.Id.ToString());
                
                return sku.Id.ToString();
            }
            catch (Exception ex)
            {
                sys.RegistraLog("VTEX", 2, DateTime.Now, "Fim da alteração do SKU", "NOK", "Erro ao alterar SKU na plataforma", ex.Message, "Código do SKU publicado: " + CodigoSkuPublicado);
                throw new Exception("Falha ao alterar SKU na plataforma " + ex.Message);
            }
        }

        /// <summary>
        /// Looks up a SKU by numeric id and returns its RefId, the reverse of BuscaSKUCodigoRef. A
        /// reply without a RefId returns null. Unlike the other SKU calls, the catch rethrows only
        /// the original message, with no prefix.
        /// </summary>
        public string BuscaSKU(string urlAuth, string chaveApi, string token, string CodigoSkuPublicado)
        {
            clsSystax sys = new clsSystax();
            sys.RegistraLog("VTEX", 0, DateTime.Now, "Inicio da busca do SKU na plataforma VTEX", "OK", "Busca do SKU", "Inicio do processo de busca do SKU na VTEX.", "Código do SKU publicado: " + CodigoSkuPublicado);
            
            try
            {
                lormero.Negocio.ConexaovTex.ConexaovTex conexao = new lormero.Negocio.ConexaovTex.ConexaovTex();
                // Convert.ToInt32 runs inside the try, so a code such as "12a" raises
                // FormatException, is logged as NOK and is rethrown.
                var skuBuscado = conexao.SearchSku(urlAuth, chaveApi, token, Convert.ToInt32(CodigoSkuPublicado));

                if (skuBuscado.Contains("Erro"))
                {
                    throw new Exception(skuBuscado);
                }

                lormero.Negocio.VtexAPI.SKU sku = Newtonsoft.Json.JsonConvert.DeserializeObject<lormero.Negocio.VtexAPI.SKU>(skuBuscado);
                sys.RegistraLog("VTEX", 0, DateTime.Now, "Busca do SKU", "OK", "Busca do SKU", "Busca do SKU realizada com sucesso", "Código de referencia do SKU RefId: " + sku.RefId);
                
                // RefId is returned exactly as the reply gives it, so whitespace and letter case
                // are kept.
                return sku.RefId;
            }
            catch (Exception ex)
            {
                sys.RegistraLog("VTEX", 2, DateTime.Now, "Fim da busca do SKU", "NOK", "Erro ao buscar SKU na plataforma", ex.Message, "Código do SKU publicado: " + CodigoSkuPublicado);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Looks up a SKU by reference code and returns its Id as a string. For example, a reply of
        /// {"Id":15,"RefId":"ABC"} for "ABC" gives "15", and a BuscaSKU reply with that same body
        /// would give back "ABC".
        /// </summary>
        public string BuscaSKUCodigoRef(string urlAuth, string chaveApi, string token, string CodigoReferencia)
        {
            clsSystax sys = new clsSystax();
            sys.RegistraLog("VTEX", 0, DateTime.Now, "Inicio da busca do SKU por Código de Referência na plataforma VTEX", "OK", "Busca do SKU por Código de Referência", "Inicio do processo de busca do SKU por Código de Referência na VTEX.", "Código de Referência: " + CodigoReferencia);
            
            try
            {
                lormero.Negocio.ConexaovTex.ConexaovTex conexao = new lormero.Negocio.ConexaovTex.ConexaovTex();
                // CodigoReferencia is passed as text with no conversion, so no numeric check
                // happens here.
                var skuBuscado = conexao.SearchSkuByRefId(urlAuth, chaveApi, token, CodigoReferencia);

                if (skuBuscado.Contains("Erro"))
                {
                    throw new Exception(skuBuscado);
                }

                lormero.Negocio.VtexAPI.SKU sku = Newtonsoft.Json.JsonConvert.DeserializeObject<lormero.Negocio.VtexAPI.SKU>(skuBuscado);
                // An Id missing from the reply deserializes to 0, so this logs and returns "0"
                // instead of failing.
                sys.RegistraLog("VTEX", 0, DateTime.Now, "Busca do SKU por Código de Referência", "OK", "Busca do SKU por Código de Referência", "Busca do SKU por Código de Referência realizada com sucesso", "SKU Id: " + sku.Id.ToString());
                
                return sku.Id.ToString();
            }
            catch (Exception ex)
            {
                sys.RegistraLog("VTEX", 2, DateTime.Now, "Fim da busca do SKU por Código de Referência", "NOK", "Erro ao buscar SKU na plataforma por Código de Referência", ex.Message, "Código de Referência: " + CodigoReferencia);
                // The prefix lets callers tell this failure apart from a BuscaSKU failure, whose
                // message has no prefix.
                throw new Exception("Falha ao buscar SKU por Código de Referência na plataforma. " + ex.Message);
            }
        }
    }
}
