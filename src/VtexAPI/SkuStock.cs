/*
 * Sends a SKU's stock quantity for one warehouse to VTEX. Atualiza loads the inventory record, the
 * web service credentials and the product, and reads the product's net stock from a report. It
 * then builds a SkuStock payload and resolves the published SKU through SKU.BuscaSKUCodigoRef.
 * Finally it hands everything to AlteraEstoqueProduto, which calls the connection and logs the
 * outcome. The class serves both as the JSON payload and as the object that sends it.
 */
using lormero.Negocio.ConexaovTex;
using lormero.Negocio.Segmento.Terceirista;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;

namespace lormero.Negocio.VtexAPI
{
    public class SkuStock
    {
        [JsonProperty("unlimitedQuantity")]
        public bool UnlimitedQuantity{ get; set; }
        [JsonProperty("dateUtcOnBalanceSystem")]
        public DateTime DateUtcOnBalanceSystem { get; set; }
        [JsonProperty("quantity")]
        public int Quantity { get; set; }
        /// <summary>
        /// All four properties are serialized into the request, so the default date and lead time
        /// go out too when only quantity and the unlimited flag are set.
        /// </summary>
        [JsonProperty("leadTime")]
        public TimeSpan LeadTime { get; set; }

        /// <summary>
        /// Does not read its own properties, since the stock payload arrives already serialized in
        /// json. A response containing "Erro" is thrown and logged with the SKU and warehouse
        /// codes. It is then rethrown with the prefix "Falha ao alterar estoque na plataforma ", so
        /// success is signalled only by returning true.
        /// </summary>
        public bool AlteraEstoqueProduto(string urlAuth, string chaveApi, string token, string CodigoSkuPublicado, string CodigoArmazem, string json)
        {
            clsSystax oSystax = new clsSystax();
            oSystax.RegistraLog("VTEX", 0, DateTime.Now, "Inicio da alteração de estoque VTEX", "OK", "Alteração de Estoque", "Inicio do processo de alteração de estoque na VTEX.", "Código do SKU publicado: " + CodigoSkuPublicado + ", Código do Armazém: " + CodigoArmazem);
            try
            {
                lormero.Negocio.ConexaovTex.ConexaovTex oVtexCon = new ConexaovTex.ConexaovTex();
                string saida = oVtexCon.UpdateProductStock(urlAuth, chaveApi, token, CodigoSkuPublicado, CodigoArmazem, json);
                if (saida.Contains("Erro"))
                {
                    throw new Exception(saida);
                }
                oSystax.RegistraLog("VTEX", 0, DateTime.Now, "Alteração de Estoque", "OK", "Alteração de Estoque", "Alteração de Estoque realizada com sucesso", "Código do SKU publicado: " + CodigoSkuPublicado + ", Código do Armazém: " + CodigoArmazem);
                return true;
            }
            catch (Exception e)
            {
                oSystax.RegistraLog("VTEX", 2, DateTime.Now, "Fim da alteração de estoque", "NOK", "Erro ao alterar estoque na plataforma", e.Message, "Código do SKU publicado: " + CodigoSkuPublicado + ", Código do Armazém: " + CodigoArmazem);
                throw new Exception("Falha ao alterar estoque na plataforma " + e.Message);
            }
        }

        /// <summary>
        /// Always returns the codigoProduto it was given, whether or not stock was sent, and
        /// exceptions from the lookups or the update propagate to the caller. An empty VTEX
        /// inventory code, or a search that returns no tables, skips the update without any signal.
        /// </summary>
        public string Atualiza(int codigoInventario, string codigoProduto, string codigoProdutoVtex)
        {
            lormero.Negocio.clsECommerce oCommerce = new lormero.Negocio.clsECommerce();
            lormero.Negocio.clsRelatorios oRelatorio = new lormero.Negocio.clsRelatorios();
            lormero.Negocio.clsSystax oSystax = new lormero.Negocio.clsSystax();
            lormero.Negocio.clsConfiguracaoSistema oConfiguracao = new lormero.Negocio.clsConfiguracaoSistema();
            lormero.Negocio.Segmento.Terceirista.clsProduto oProduto = new lormero.Negocio.Segmento.Terceirista.clsProduto();


            clsDominioBase oInventario = new clsDominioBase(clsDominioBase.Tipodominio.Inventario);

            SKU skuObj = new SKU();

            oInventario.Carregar(codigoInventario, string.Empty);

            oCommerce.CarregaPlataformas();
            oCommerce.CarregaDadosWebService(3);

            oProduto.Carregar(Convert.ToInt32(codigoProduto));

            string numeroCodigo = "";
            string skuInfo = string.Empty;
            string jsonRequest = string.Empty;

            numeroCodigo = oInventario.CodigoInventarioVtex;

            // Credentials come from the first row of the loaded web service data, so that data
            // must hold at least one row; the login column is used as the token.
            string urlAuth = oCommerce.DadosWebService.Rows[0]["ds_url_webservice"].ToString();
            string chaveApi = oCommerce.DadosWebService.Rows[0]["ds_chave_webservice"].ToString();
            string token = oCommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString();

            DataSet Produtos = new DataSet();
            Produtos = oProduto.Pesquisar(oProduto.NumeroCodigoProduto, string.Empty, oProduto.NomeProduto, -1, int.MinValue, int.MinValue, int.MinValue, int.MinValue, true, 0, true, 10, 1, string.Empty, int.MinValue, string.Empty, false);
            
            if (numeroCodigo != "" && numeroCodigo != string.Empty && Produtos.Tables.Count>0 )
            {
                if (Produtos.Tables[0].Rows.Count > 0)
                {
                    // Net stock is taken from the first row of the report's first table, for the
                    // found product and this inventory.
                    DataTable dt = oRelatorio.RelatorioEstoqueLiquido(Convert.ToInt32(Produtos.Tables[0].Rows[0]["cd_produto"]), 2, codigoInventario).Tables[0];

                    double ValorEstoqueLiquido = 0;
                    // Zero or negative stock is sent as 0. The check converts to int first, so for
                    // numeric values 0.4 rounds to 0 and is also sent as 0, while 7.6 passes and
                    // becomes Quantity 8.
                    if (Convert.ToInt32(dt.Rows[0]["estoque_liquida"]) > 0)
                        ValorEstoqueLiquido = Convert.ToDouble(dt.Rows[0]["estoque_liquida"]);

                    SkuStock oStock = new SkuStock();
                    oStock.Quantity = Convert.ToInt32(ValorEstoqueLiquido);
                    oStock.UnlimitedQuantity = false;

                    jsonRequest = JsonConvert.SerializeObject(oStock);

                    // The SKU is resolved from the loaded product's code, not from the row found
                    // in the search.
                    skuInfo = skuObj.BuscaSKUCodigoRef(urlAuth, chaveApi, token, oProduto.NumeroCodigoProduto);

                    oStock.AlteraEstoqueProduto(urlAuth, chaveApi, token, skuInfo, numeroCodigo, jsonRequest);
                }
                else
                {
                    // When the first search finds no rows, it is repeated with the eleventh
                    // argument set to false instead of true. The same stock steps follow if this
                    // search finds a row.
                    Produtos = oProduto.Pesquisar(oProduto.NumeroCodigoProduto, string.Empty, oProduto.NomeProduto, -1, int.MinValue, int.MinValue, int.MinValue, int.MinValue, true, 0, false, 10, 1, string.Empty, int.MinValue, string.Empty, false);

                    if (Produtos.Tables.Count > 0 && Produtos.Tables[0].Rows.Count > 0)
                    {
                        DataTable dt = oRelatorio.RelatorioEstoqueLiquido(Convert.ToInt32(Produtos.Tables[0].Rows[0]["cd_produto"]), 2, codigoInventario).Tables[0];

                        double ValorEstoqueLiquido = 0;
                        if (Convert.ToInt32(dt.Rows[0]["estoque_liquida"]) > 0)
                            ValorEstoqueLiquido = Convert.ToDouble(dt.Rows[0]["estoque_liquida"]);

                        SkuStock oStock = new SkuStock();
                        oStock.Quantity = Convert.ToInt32(ValorEstoqueLiquido);
                        oStock.UnlimitedQuantity = false;

                        jsonRequest = JsonConvert.SerializeObject(oStock);

                        skuInfo = skuObj.BuscaSKUCodigoRef(urlAuth, chaveApi, token, oProduto.NumeroCodigoProduto);

                        oStock.AlteraEstoqueProduto(urlAuth, chaveApi, token, skuInfo, numeroCodigo, jsonRequest);
                    }
                }
            }


            return codigoProduto;
        }
    }
}
