/*
 * Holds a stock-change payload for the NuvemShop API and pushes it to the store. AtualizaEstoque
 * reads the web service settings and the product's net stock report, then fills a fresh payload
 * with a "replace" action. It serializes that payload and hands the JSON to AlteraEstoqueProduto,
 * which sends it via ConexaoNuvemShop.UpdateStock and logs the outcome. AlteraEstoqueProduto
 * throws on failure; AtualizaEstoque turns any exception into false.
 */
using System;
using System.Data;

namespace lormero.Negocio
{
    /// <summary>
    /// Stock change payload: value, action and, when set, the variant's id.
    /// </summary>
    public class ProductVariantStock
    {
        private string v_action;
        private int v_value;
        private int v_id;

        /// <summary>
        /// The variant whose stock changes; left at 0 it stays out of the body and the stock goes to every variant.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public int Id { get => v_id; set => v_id = value; }

        [Newtonsoft.Json.JsonProperty("value")]
        public int Value { get => v_value; set => v_value = value; }

        [Newtonsoft.Json.JsonProperty("action")]
        public string Action { get => v_action; set => v_action = value; }

        /// <summary>
        /// Sends bodySkuStock, already serialized, to UpdateStock with the product id converted to
        /// text. It returns true only when the reply lacks "Erro"; otherwise it logs at level 2 and
        /// rethrows rather than returning false. The token and app name get the same "bearer " and
        /// "Your App Name " prefixes as the variant calls.
        /// </summary>
        public bool AlteraEstoqueProduto(string urlAuth, string yourAppName, string token, int CodigoProdutoPublicado, string bodySkuStock)
        {
            clsSystax objSystax = new clsSystax();
            objSystax.RegistraLog("NuvemShop", 0, DateTime.Now, "Inicio da alteração de estoque", "OK", "Alteração de Estoque", "Inicio do processo de alteração de estoque.", "url: " + urlAuth);

            try
            {
                lormero.Negocio.ConexaoNuvemShop.ConexaoNuvemShop objNuvemShop = new lormero.Negocio.ConexaoNuvemShop.ConexaoNuvemShop();

                yourAppName = "Your App Name " + yourAppName;
                token = "bearer " + token;

                string Retorno = objNuvemShop.UpdateStock(urlAuth, token, yourAppName, Convert.ToString(CodigoProdutoPublicado), bodySkuStock);

                if (Retorno.Contains("Erro"))
                {
                    throw new Exception(Retorno);
                }
                else
                {
                    objSystax.RegistraLog("NuvemShop", 0, DateTime.Now, "Alteração de Estoque", "OK", "Alteração de Estoque", "Alteração de Estoque realizada com sucesso.", "url: " + urlAuth);
                }

                return true;
            }
            catch(Exception ex)
            {
                objSystax.RegistraLog("NuvemShop", 2, DateTime.Now, "Fim da alteração de estoque", "NOK", "Erro ao alterar estoque na plataforma", ex.Message, "url: " + urlAuth);
                throw;
            }
        }

        public bool AtualizaEstoque(
            int codigoInventario,
            int codigoProduto,
            int codigoProdutoNuvemShop,
            int codigoSKUNuvemShop
            )
        {
            try
            {
                //controle para atualizar o estoque na Plataforma e-Commerce selecionada
                clsECommerce objeCommerce = new clsECommerce();
                clsRelatorios objRelatorios = new clsRelatorios();
                clsParametrosEcommerce objParametroEcommerce = new clsParametrosEcommerce();
                lormero.Negocio.Segmento.Terceirista.clsProduto objProduto = new lormero.Negocio.Segmento.Terceirista.clsProduto();
                ProductVariantStock objNuvemShopSetStock = new ProductVariantStock();

                // Loads the platforms, then the web service data for the fixed code 17. Every
                // setting below is read from row 0 of DadosWebService, so an empty result throws
                // and the method returns false.
                objeCommerce.CarregaPlataformas();
                objeCommerce.CarregaDadosWebService(17);

                objParametroEcommerce.Carregar(Convert.ToInt32(objeCommerce.DadosWebService.Rows[0]["cd_dados_integracao_ecommerce"]));
                objProduto.Carregar(Convert.ToInt32(codigoProduto));

                string retorno = string.Empty;
                string bodyPropertiesProductsToUpdate = string.Empty;

                //URL de acesso ao webservice
                string acessURL = objeCommerce.DadosWebService.Rows[0]["ds_url_webservice"].ToString() + objeCommerce.DadosWebService.Rows[0]["ds_indentificador_webservice"].ToString() + "/";
                //Credencial para acesso
                string acessKey = objeCommerce.DadosWebService.Rows[0]["ds_chave_webservice"].ToString();
                //Aplicativo que será utilizado pela plataforma
                string yourAppName = objeCommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString();

                // Net stock report for this product, with the fixed argument 2 and the given
                // inventory; only its first row is read.
                DataTable dtbRelatorio = objRelatorios.RelatorioEstoqueLiquido(objProduto.CodigoProduto, 2, codigoInventario).Tables[0];

                double Estoque = 0;
                // Stock stays 0 unless the report has a row whose estoque_liquida converts to a
                // positive int. For example, -3, or 0.4 (converted to 0), both send 0 to the
                // store.
                if (dtbRelatorio.Rows.Count > 0 && Convert.ToInt32(dtbRelatorio.Rows[0]["estoque_liquida"]) > 0)
                {
                    // When TipoAtualizacaoEcommerce is true, the nr_quantidade_liberada_qualidade
                    // column is sent instead of estoque_liquida, but the positive estoque_liquida
                    // check above still gates both.
                    if (objParametroEcommerce.TipoAtualizacaoEcommerce)
                    {
                        Estoque = Convert.ToDouble(dtbRelatorio.Rows[0]["nr_quantidade_liberada_qualidade"]);
                    }
                    else
                    {
                        Estoque = Convert.ToDouble(dtbRelatorio.Rows[0]["estoque_liquida"]);
                    }
                }
                
                objNuvemShopSetStock.Action = "replace";
                // Convert.ToInt32 on a double rounds to the nearest integer with ties to even, so
                // 4.5 becomes 4 and 5.5 becomes 6.
                objNuvemShopSetStock.Value = Convert.ToInt32(Estoque);

                // Only a positive SKU code sets Id; 0, negatives and int.MinValue leave it at 0,
                // so the body takes the form without an id.
                if(codigoSKUNuvemShop != int.MinValue && codigoSKUNuvemShop > 0)
                {
                    objNuvemShopSetStock.Id = codigoSKUNuvemShop;
                }

                // For example {"id":8123,"value":5,"action":"replace"}, or {"value":5,"action":"replace"} when no SKU
                // was given.
                bodyPropertiesProductsToUpdate = Newtonsoft.Json.JsonConvert.SerializeObject(objNuvemShopSetStock);

                // codigoProdutoNuvemShop goes to UpdateStock as the product id, while
                // codigoProduto is only used to load the local product and its report.
                objNuvemShopSetStock.AlteraEstoqueProduto(acessURL, yourAppName, acessKey, codigoProdutoNuvemShop, bodyPropertiesProductsToUpdate);

                return true;
            }
            catch (Exception)
            {
                // Any failure, from loading settings or from the store call already logged by
                // AlteraEstoqueProduto, reaches the caller only as false, without the exception.
                return false;
            }
        }
    }
}
