/*
 * Maps one product variant of the NuvemShop store API to and from JSON, and sends variant create,
 * update and delete calls. The properties bind snake_case JSON keys through Newtonsoft attributes,
 * but the three methods never read them and take ready JSON bodies or ids instead. Each method
 * logs a start entry, prefixes the app name and token, and calls a fresh ConexaoNuvemShop. It
 * treats a reply containing "Erro" as failure, logs the outcome and returns the raw reply text.
 */
using System;
using System.Collections.Generic;

namespace lormero.Negocio {
    public class ProductVariant
    {
        private int v_id;
        /// <summary>
        /// ImageId and Stock are nullable, so a JSON null stays null instead of becoming 0.
        /// </summary>
        private Nullable<int> v_imageId;
        /// <summary>
        /// Prices, dimensions, weight and cost are kept as strings, so a JSON number or string
        /// lands here as text without numeric parsing or rounding.
        /// </summary>
        private string v_promotionalPrice;
        private DateTime v_createdAt;
        private string v_depth;
        private string v_height;
        /// <summary>
        /// Each list entry is one string-to-string map as it appears in the JSON values array; this
        /// class does not interpret the keys.
        /// </summary>
        private List<Dictionary<string, string>> v_values;
        private string v_price;
        private int v_productId;
        private bool v_stockManagement;
        private Nullable<int> v_stock;
        private string v_sku;
        private string v_mpn;
        private string v_ageGroup;
        private string v_gender;
        private DateTime v_updatedAt;
        private string v_weight;
        private string v_width;
        private string v_cost;
        private string v_barcode;

        [Newtonsoft.Json.JsonProperty("id")]
        public int Id { get => v_id; set => v_id = value; }

        [Newtonsoft.Json.JsonProperty("image_id")]
        public Nullable<int> ImageId { get => v_imageId; set => v_imageId = value; }

        [Newtonsoft.Json.JsonProperty("promotional_price")]
        public string PromotionalPrice { get => v_promotionalPrice; set => v_promotionalPrice = value; }

        [Newtonsoft.Json.JsonProperty("created_at")]
        public DateTime CreatedAt { get => v_createdAt; set => v_createdAt = value; }

        [Newtonsoft.Json.JsonProperty("depth")]
        public string Depth { get => v_depth; set => v_depth = value; }

        [Newtonsoft.Json.JsonProperty("height")]
        public string Height { get => v_height; set => v_height = value; }

        [Newtonsoft.Json.JsonProperty("values")]
        public List<Dictionary<string, string>> Values { get => v_values; set => v_values = value; }

        [Newtonsoft.Json.JsonProperty("price")]
        public string Price { get => v_price; set => v_price = value; }

        [Newtonsoft.Json.JsonProperty("product_id")]
        public int ProductId { get => v_productId; set => v_productId = value; }

        [Newtonsoft.Json.JsonProperty("stock_management")]
        public bool StockManagement { get => v_stockManagement; set => v_stockManagement = value; }

        [Newtonsoft.Json.JsonProperty("stock")]
        public Nullable<int> Stock { get => v_stock; set => v_stock = value; }

        [Newtonsoft.Json.JsonProperty("sku")]
        public string Sku { get => v_sku; set => v_sku = value; }

        [Newtonsoft.Json.JsonProperty("mpn")]
        public string Mpn { get => v_mpn; set => v_mpn = value; }

        [Newtonsoft.Json.JsonProperty("age_group")]
        public string AgeGroup { get => v_ageGroup; set => v_ageGroup = value; }

        [Newtonsoft.Json.JsonProperty("gender")]
        public string Gender { get => v_gender; set => v_gender = value; }

        [Newtonsoft.Json.JsonProperty("updated_at")]
        public DateTime UpdatedAt { get => v_updatedAt; set => v_updatedAt = value; }

        [Newtonsoft.Json.JsonProperty("weight")]
        public string Weight { get => v_weight; set => v_weight = value; }

        [Newtonsoft.Json.JsonProperty("width")]
        public string Width { get => v_width; set => v_width = value; }

        [Newtonsoft.Json.JsonProperty("cost")]
        public string Cost { get => v_cost; set => v_cost = value; }

        [Newtonsoft.Json.JsonProperty("barcode")]
        public string Barcode { get => v_barcode; set => v_barcode = value; }

        /// <summary>
        /// Sends bodyProductVariants, already serialized JSON, through CreateVariants and returns
        /// the reply text unchanged on success. Pass the token without its scheme, since the method
        /// prepends "bearer " itself; passing "bearer abc" would send "bearer bearer abc".
        /// </summary>
        public string CriarVariantesProduto(string urlAuth, string yourAppName, string token, string bodyProductVariants)
        {
            clsSystax objSystax = new clsSystax();

            objSystax.RegistraLog("NuvemShop", 0, DateTime.Now, "Início da criação de variantes", "OK", "Criar Variantes", "Iniciando processo de criação de variantes do produto.", "url: " + urlAuth);

            try
            {
                lormero.Negocio.ConexaoNuvemShop.ConexaoNuvemShop objNuvemShop = new lormero.Negocio.ConexaoNuvemShop.ConexaoNuvemShop();

                // Both values are rebuilt before the call: an app name "Shop" becomes "Your App
                // Name Shop" and a token "abc" becomes "bearer abc".
                yourAppName = "Your App Name " + yourAppName;
                token = "bearer " + token;

                string Retorno = objNuvemShop.CreateVariants(urlAuth, token, yourAppName, bodyProductVariants);

                // Contains is ordinal and case-sensitive, so only the exact text "Erro" anywhere
                // in the reply marks failure; "erro" or "ERRO" pass as success.
                if(Retorno.Contains("Erro"))
                {
                    // Throwing here sends the failure into the catch below, so the reply text is
                    // logged once as the error message and then reaches the caller as an
                    // Exception.
                    throw new Exception(Retorno);
                }
                else
                {
                    objSystax.RegistraLog("NuvemShop", 0, DateTime.Now, "Criação de variantes", "OK", "Criar Variantes", "Variantes do produto criadas com sucesso.", "url: " + urlAuth);
                }

                return Retorno;
            }
            catch (Exception ex)
            {
                // Failure entries use level 2 and "NOK", where start and success entries use 0 and
                // "OK". The bare throw keeps the original stack trace, including for failures
                // raised inside ConexaoNuvemShop.
                objSystax.RegistraLog("NuvemShop", 2, DateTime.Now, "Erro na criação de variantes", "NOK", "Erro ao criar variantes", ex.Message, "url: " + urlAuth);
                throw;
            }
        }

        /// <summary>
        /// Same flow as CriarVariantesProduto, but through UpdateVariants; no separate variant id
        /// is passed, only urlAuth and the ready body.
        /// </summary>
        public string AtualizarVariante(string urlAuth, string yourAppName, string token, string bodyUpdateVariants)
        {
            clsSystax objSystax = new clsSystax();

            objSystax.RegistraLog("NuvemShop", 0, DateTime.Now, "Início da atualização de variante", "OK", "Atualizar Variante", "Iniciando processo de atualização da variante.", "url: " + urlAuth);

            try
            {
                lormero.Negocio.ConexaoNuvemShop.ConexaoNuvemShop objNuvemShop = new lormero.Negocio.ConexaoNuvemShop.ConexaoNuvemShop();

                yourAppName = "Your App Name " + yourAppName;
                token = "bearer " + token;

                string Retorno = objNuvemShop.UpdateVariants(urlAuth, token, yourAppName, bodyUpdateVariants);

                if (Retorno.Contains("Erro"))
                {
                    throw new Exception(Retorno);
                }
                else
                {
                    objSystax.RegistraLog("NuvemShop", 0, DateTime.Now, "Variante atualizada", "OK", "Atualizar Variante", "Variante atualizada com sucesso.", "url: " + urlAuth);
                }

                return Retorno;
            }
            catch (Exception ex)
            {
                objSystax.RegistraLog("NuvemShop", 2, DateTime.Now, "Erro ao atualizar variante", "NOK", "Erro ao atualizar variante", ex.Message, "url: " + urlAuth);
                throw;
            }
        }

        /// <summary>
        /// Deletes one variant by product and variant codes. The start and error log entries record
        /// both codes, while the success entry records only the URL.
        /// </summary>
        public string DeletarVariante(string urlAuth, string yourAppName, string token, int codigoProduto, int codigoVariante)
        {
            clsSystax objSystax = new clsSystax();

            objSystax.RegistraLog("NuvemShop", 0, DateTime.Now, "Início da deleção da variante", "OK", "Deletar Variante", "Iniciando processo de deleção da variante.", "url: " + urlAuth + " código produto: " + codigoProduto + " código variante: " + codigoVariante);

            try
            {
                lormero.Negocio.ConexaoNuvemShop.ConexaoNuvemShop objNuvemShop = new lormero.Negocio.ConexaoNuvemShop.ConexaoNuvemShop();

                yourAppName = "Your App Name " + yourAppName;
                token = "bearer " + token;

                string Retorno = objNuvemShop.DeleteVariants(urlAuth, token, yourAppName, codigoProduto, codigoVariante);

                if (Retorno.Contains("Erro"))
                {
                    throw new Exception(Retorno);
                }
                else
                {
                    objSystax.RegistraLog("NuvemShop", 0, DateTime.Now, "Variante deletada", "OK", "Deletar Variante", "Variante deletada com sucesso.", "url: " + urlAuth);
                }

                return Retorno;
            }
            catch (Exception ex)
            {
                objSystax.RegistraLog("NuvemShop", 2, DateTime.Now, "Erro ao deletar variante", "NOK", "Erro ao deletar variante", ex.Message, "url: " + urlAuth + " código produto: " + codigoProduto + " código variante: " + codigoVariante);
                throw;
            }
        }
    }
}
