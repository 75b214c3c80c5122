/*
 * Wraps Shopee v2 API endpoints for catalogue lookups, logistics channels, image upload, item
 * publishing and updates, discounts and item import, one method per endpoint. Nearly every method
 * follows the same recipe: take a timestamp from the current UTC time, concatenate partner id, API
 * path, timestamp, access token and shop id, sign that string with the partner key, build the URL
 * from the base address and those values, send it through clsBase.SendHttpRequest, and hand the
 * response to ReadResponseHelper. The fields credenciais, shop_id and access_token are shared
 * state read by every call, so a constructor or PublicaEstoque must set them before an endpoint
 * method runs. PublicaEstoque is the one orchestration method: for each publication it loads
 * credentials from the database, takes a stock figure from a report and pushes it through
 * AtualizarStock, logging each outcome.
 */
using System;
using System.Collections.Generic;
using System.Data;
using lormero.Negocio.Segmento.Terceirista;

namespace lormero.Negocio.ShopeeAPI
{
    /// <summary>
    /// Uses three members of BaseShopeeService: GetBaseUrl as the start of every URL,
    /// ReadResponseHelper to turn each HttpWebResponse into a ResponseHelperShopee of the requested
    /// type, and httpUploadFile for the image upload.
    /// </summary>
    public class ProdutoServiceShopee : BaseShopeeService
    {
        /// <summary>
        /// Supplies PartnerId and PartnerKey to every endpoint method. On an instance built with
        /// the parameterless constructor it is null, so the first endpoint call throws
        /// NullReferenceException unless PublicaEstoque has already assigned it.
        /// </summary>
        private CredenciaisShopee credenciais;
        /// <summary>
        /// Public and mutable so the instance can be pointed at a shop after construction. The
        /// default 0 goes into both the signed string and the query as "0".
        /// </summary>
        public int shop_id = 0;
        /// <summary>
        /// Concatenated unchanged into the signed string and the query. When it is null, string
        /// concatenation adds nothing, so both read as if the token were empty.
        /// </summary>
        public string access_token;

        /// <summary>
        /// Leaves all three fields at their defaults. PublicaEstoque is the only method here that
        /// fills them itself.
        /// </summary>
        public ProdutoServiceShopee() { }

        /// <summary>
        /// Sets only the credentials; shop_id stays 0 and access_token stays null until assigned
        /// through the public fields. EnviarImagem needs neither of them, but every other endpoint
        /// signs them.
        /// </summary>
        public ProdutoServiceShopee(CredenciaisShopee credenciais)
        {
            this.credenciais = credenciais;
        }

        /// <summary>
        /// Fully configures the instance for every shop-scoped endpoint in this class.
        /// </summary>
        public ProdutoServiceShopee(CredenciaisShopee credenciais, int shop_id, string access_token)
        {
            this.credenciais = credenciais;
            this.access_token = access_token;
            this.shop_id = shop_id;
        }

        /// <summary>
        /// Requests the category tree with language=pt-br. The language parameter sits in the query
        /// only and is not part of the signed string.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<CategoryList>> BuscarCategorias()
        {
            string timestamp = "";
            // The same timestamp string must appear both in the signed base string and in the
            // query, so it is computed once and reused for both.
            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            // The signed string joins partner id, path, timestamp, token and shop id with no
            // separators. For example, partner 2001, timestamp T, token "abc" and shop 55 give
            // "2001/api/v2/product/get_categoryTabc55".
            string basestring = credenciais.PartnerId + "/api/v2/product/get_category" + timestamp + access_token + shop_id;
            // The signature comes from Utils.EncryptHMACSHA256, keyed with PartnerKey over
            // basestring, and travels as the last fixed query parameter, sign.
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/product/get_category?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&language=pt-br&sign=" + sign;

            
            // Sent as GET with no body. Despite its name, the variable holds the response.
            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "GET");
            // ReadResponseHelper parses the body into the generic type named here, and the result
            // is returned unchanged.
            var result = this.ReadResponseHelper<ShopeeBaseResponse<CategoryList>>(request);

            return result;
        }

        /// <summary>
        /// Same recipe as BuscarCategorias, with category_id added to the query. The signature does
        /// not cover categoryId; only the fixed five fields are signed.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<AttributeList>> BuscarAtributosPorCategoria(int categoryId)
        {
            string timestamp = "";
            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/product/get_attributes" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/product/get_attributes?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&category_id=" + categoryId + "&language=pt-br&sign=" + sign;

            
            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "GET");
            var result = this.ReadResponseHelper<ShopeeBaseResponse<AttributeList>>(request);

            return result;
        }

        /// <summary>
        /// Calls get_dts_limit for one category. Unlike the category and attribute calls, it sends
        /// no language parameter.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<DatesLimit>> BuscarPrazoEnvioPorCategoria(int categoryId)
        {
            string timestamp = "";
            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/product/get_dts_limit" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/product/get_dts_limit?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&category_id=" + categoryId + "&sign=" + sign;

            
            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "GET");
            var result = this.ReadResponseHelper<ShopeeBaseResponse<DatesLimit>>(request);

            return result;
        }

        /// <summary>
        /// page_size, category_id and status are passed through unchecked. When offset is null,
        /// concatenating the null int? adds nothing, so the query ends up with "&amp;offset=" and
        /// no value.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<BrandList>> BuscarMarcaPorCategoria(int page_size,int category_id,int status,int? offset)
        {
            string timestamp = "";
            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/product/get_brand_list" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/product/get_brand_list?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&page_size=" + page_size + "&category_id=" + category_id + "&status=" + status + "&language=pt-br&offset=" + offset + "&sign=" + sign;

            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "GET");
            var result = this.ReadResponseHelper<ShopeeBaseResponse<BrandList>>(request);

            return result;
        }

        /// <summary>
        /// Asks whether the category supports a size chart, using the standard signing with
        /// category_id in the query only.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<SuportSizeChart>>BurcarSuporteTabelaDimencoes(int categoryId)
        {
            string timestamp = "";
            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/product/support_size_chart" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/product/support_size_chart?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&category_id=" + categoryId + "&sign=" + sign;

            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "GET");
            var result = this.ReadResponseHelper<ShopeeBaseResponse<SuportSizeChart>>(request);

            return result;
        }

        /// <summary>
        /// Queries item limits for one category, signed and sent like the other category lookups.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<ProductLimits>>BuscarLimitesProduto(int categoryId)
        {
            string timestamp = "";
            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/product/get_item_limit" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/product/get_item_limit?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&category_id=" + categoryId + "&sign=" + sign;

            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "GET");
            var result = this.ReadResponseHelper<ShopeeBaseResponse<ProductLimits>>(request);

            return result;
        }

        /// <summary>
        /// Uses the logistics path instead of product but is signed the same way, so it still needs
        /// shop_id and access_token to be set.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<LogisticsChanelList>>BuscarCanaisLogistica()
        {
            string timestamp = "";
            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/logistics/get_channel_list" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/logistics/get_channel_list?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign;

            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "GET");
            var result = this.ReadResponseHelper<ShopeeBaseResponse<LogisticsChanelList>>(request);

            return result;
        }

        /// <summary>
        /// The upload is signed differently: the base string is only partner id, path and
        /// timestamp, and the query carries no shop_id or access_token. It therefore works on an
        /// instance that holds only credentials.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<ImageResponse>>EnviarImagem(string uriImage,string mimeTypeImage)
        {
            string timestamp = "";
            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/media_space/upload_image" + timestamp;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/media_space/upload_image?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&sign=" + sign;

            Uri baseUri = new Uri(uriImage, UriKind.RelativeOrAbsolute);
            string absoluteUri = baseUri.AbsoluteUri;

            // Instead of clsBase.SendHttpRequest, the inherited httpUploadFile performs the POST
            // and builds the body from uriImage and mimeTypeImage.
            System.Net.HttpWebResponse request = this.httpUploadFile(url, "POST", uriImage, mimeTypeImage);
            var result = this.ReadResponseHelper<ShopeeBaseResponse<ImageResponse>>(request);

            return result;
        }

        /// <summary>
        /// The Product object is handed to clsBase.SendHttpRequest as the POST payload, and the
        /// response is parsed back into the same Product type.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<Product>> Publicar(Product product)
        {
            string timestamp = "";
            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/product/add_item" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/product/add_item?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign;

            
            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "POST", product);
            var result = this.ReadResponseHelper<ShopeeBaseResponse<Product>>(request);

            return result;
        }
        /// <summary>
        /// Identical to Publicar except for the update_item path, so the target item has to be
        /// identified inside the product payload.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<Product>> Atualizar(Product product)
        {
            string timestamp = "";
            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/product/update_item" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/product/update_item?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign;

            
            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "POST", product);
            var result = this.ReadResponseHelper<ShopeeBaseResponse<Product>>(request);

            return result;
        }
        /// <summary>
        /// Posts the ProductId payload to delete_item. The response is read as a plain string
        /// rather than wrapped in ShopeeBaseResponse like the other calls.
        /// </summary>
        public ResponseHelperShopee<string> Apagar(ProductId productId)
        {
            string timestamp = "";
            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/product/delete_item" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/product/delete_item?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign;

            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "POST", productId);
            var result = this.ReadResponseHelper<string>(request);

            return result;
        }

        /// <summary>
        /// Posts the UnlistItemList payload to unlist_item. Per-item results come back typed as
        /// SucessUpdateResponse&lt;UnlistItemModel&gt;.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<SucessUpdateResponse<UnlistItemModel>>> AtualizarVisualizacao(UnlistItemList unlistItems)
        {
            string timestamp = "";
            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/product/unlist_item" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/product/unlist_item?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign;

            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "POST", unlistItems);
            var result = this.ReadResponseHelper<ShopeeBaseResponse<SucessUpdateResponse<UnlistItemModel>>>(request);

            return result;
        }

        /// <summary>
        /// Posts the PriceItem payload to update_price. Per-model results come back typed as
        /// SucessUpdateResponse&lt;PriceModel&gt;.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<SucessUpdateResponse<PriceModel>>> AtualizarPreco(PriceItem priceItem)
        {
            string timestamp = "";
            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/product/update_price" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/product/update_price?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign;

            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "POST", priceItem);
            var result = this.ReadResponseHelper<ShopeeBaseResponse<SucessUpdateResponse<PriceModel>>>(request);

            return result;
        }

        /// <summary>
        /// Posts the StockItem payload to update_stock. PublicaEstoque is the caller in this class,
        /// sending one item with one model per call.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<SucessUpdateResponse<StockModel>>> AtualizarStock(StockItem stockItem)
        {
            string timestamp = "";
            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/product/update_stock" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/product/update_stock?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign;

            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "POST", stockItem);
            var result = this.ReadResponseHelper<ShopeeBaseResponse<SucessUpdateResponse<StockModel>>>(request);

            return result;
        }

        /// <summary>
        /// For every publication row of the product on the given platform, loads Shopee credentials
        /// and integration parameters, reads the stock report for that row's product and inventory,
        /// and sends one stock update. Each iteration has its own try/catch, so a failure on one
        /// publication is logged and the loop continues. Nothing is returned; outcomes exist only
        /// as log records.
        /// </summary>
        public void PublicaEstoque(int codigoPlataforma, int codigoInventario, int CodigoProduto)
        {
            DataTable tabelaDadosWebService = new DataTable();
            clsECommerce c_ecommerce = new clsECommerce();
            clsRelatorios c_relatorios = new clsRelatorios();
            clsParametrosEcommerce c_parametro_ecommerce = new clsParametrosEcommerce();
            clsSystax c_system_log = new clsSystax();
            clsProduto objProduto = new clsProduto();

            // The product is loaded so that its NumeroCodigoProduto can appear in every log
            // message of the loop.
            objProduto.Carregar(CodigoProduto);
            Product publicacao = new Product();
            // These rows drive the loop. If the product has no publications, the method sends
            // nothing and logs nothing.
            DataTable tabelaPublicacoes = c_ecommerce.SelecionaPublicacoes(CodigoProduto, codigoPlataforma, int.MinValue);

            for (int i = 0; i < tabelaPublicacoes.Rows.Count; i++)
            {
                try
                {
                    // Credentials are fetched again on each iteration. Element 0 is read as a
                    // found flag and element 1 is cast to CredenciaisShopee.
                    object[] registrosReturn = c_ecommerce.BuscarCredenciasShopee();

                    // Logging missing credentials does not end the iteration. The cast and row
                    // lookup below still run, and any exception they raise is logged again by the
                    // catch.
                    if (!Convert.ToBoolean(registrosReturn[0]))
                    {
                        c_system_log.RegistraLog("ECOMMERCE SHOPEE", 1, DateTime.Now, "EXPORTAÇÃO DE ESTOQUE.", "NOK", "NÃO FORAM ENCONTRADAS CREDENCIAIS", string.Empty, "Número Código do Produto: " + objProduto.NumeroCodigoProduto.ToString() + " - Código do Inventário: " + codigoInventario.ToString());
                    }

                    // Reads c_ecommerce.DadosWebService and uses only the first matching row. If
                    // nothing matches, dataRow[0] throws IndexOutOfRangeException, which the catch
                    // records.
                    DataRow[] dataRow = c_ecommerce.DadosWebService.Select("cd_plataforma_ecommerce = 14");
                    // These assignments overwrite the instance fields, so after the loop the
                    // instance keeps the last loaded credentials, shop and token for any later
                    // endpoint calls.
                    this.credenciais = (CredenciaisShopee)registrosReturn[1];
                    // The shop id comes from ds_indentificador_webservice and the token from
                    // ds_login_webservice; both are signed by AtualizarStock below.
                    this.shop_id = Convert.ToInt32(dataRow[0]["ds_indentificador_webservice"]);
                    this.access_token = dataRow[0]["ds_login_webservice"].ToString();
                    // The parameter record chosen by cd_dados_integracao_ecommerce decides,
                    // through TipoAtualizacaoEcommerce, which report column supplies the stock
                    // figure.
                    c_parametro_ecommerce.Carregar(Convert.ToInt32(dataRow[0]["cd_dados_integracao_ecommerce"]));

                    // The report is run for this row's cd_produto and the given inventory. Only
                    // Rows[0] of its first table is read below, so an empty report throws and the
                    // catch logs it.
                    DataTable dadosRelatorio = c_relatorios.RelatorioEstoqueLiquido(Convert.ToInt32(tabelaPublicacoes.Rows[i]["cd_produto"]),2, codigoInventario).Tables[0];

                    StockItem item = new StockItem();
                    StockModel stockModel = new StockModel();
                    SellerStock sellerStock = new SellerStock();

                    // If TipoAtualizacaoEcommerce is true, the stock is
                    // nr_quantidade_liberada_qualidade; otherwise it is estoque_liquida. A DBNull
                    // in the chosen column makes Convert.ToInt32 throw, which ends in the catch.
                    if (c_parametro_ecommerce.TipoAtualizacaoEcommerce)
                    {
                        sellerStock.Stock = Convert.ToInt32(dadosRelatorio.Rows[0]["nr_quantidade_liberada_qualidade"]);
                    }
                    else
                    {
                        sellerStock.Stock = Convert.ToInt32(dadosRelatorio.Rows[0]["estoque_liquida"]);
                    }
                    // ModelId 0 with a single SellerStock entry sends one stock figure for the
                    // item as a whole, not per variation.
                    stockModel.ModelId = 0;
                    stockModel.SellerStock = new List<SellerStock>();
                    stockModel.SellerStock.Add(sellerStock);
                    // The Shopee item id comes from the publication row's
                    // cd_codigo_produto_plataforma, converted to long.
                    item.ItemId = Convert.ToInt64(tabelaPublicacoes.Rows[i]["cd_codigo_produto_plataforma"]);
                    item.StockList.Add(stockModel);

                    // The call is signed with the credentials, shop_id and access_token assigned
                    // earlier in this same iteration.
                    ResponseHelperShopee<ShopeeBaseResponse<SucessUpdateResponse<StockModel>>> publicacaoEstoque = this.AtualizarStock(item);

                    // NOK is logged only when Status is false and Error is non-empty; every other
                    // combination takes the OK branch. If Response or Error is null, the resulting
                    // NullReferenceException is logged by the catch.
                    if (!publicacaoEstoque.Status && publicacaoEstoque.Response.Error.Length > 0)
                    {
                        c_system_log.RegistraLog("ECOMMERCE SHOPEE", 1, DateTime.Now, "EXPORTAÇÃO DE ESTOQUE.", "NOK", "ESTOQUE NÃO EXPORTADOR, ERRO NO RETORNO", publicacaoEstoque.Response.Message.ToString(), "Número Código do Produto: " + objProduto.NumeroCodigoProduto.ToString() + " - Código do Inventário: " + codigoInventario.ToString());
                    }
                    else
                    {
                        c_system_log.RegistraLog("ECOMMERCE SHOPEE", 1, DateTime.Now, "EXPORTAÇÃO DE ESTOQUE.", "OK", "ESTOQUE EXPORTADO COM SUCESSO", string.Empty, "Número Código do Produto: " + objProduto.NumeroCodigoProduto.ToString() + " - Código do Inventário: " + codigoInventario.ToString());
                    }

                }
                catch (Exception ex)
                {
                    // Any exception in the iteration, from the database, the report, the
                    // conversions or the HTTP call, is logged here with ex.Message as the detail.
                    // The loop then moves to the next publication.
                    c_system_log.RegistraLog("ECOMMERCE SHOPEE", 1, DateTime.Now, "EXPORTAÇÃO DE ESTOQUE.", "NOK", "ESTOQUE NÃO EXPORTADOR", ex.Message, "Número Código do Produto: " + objProduto.NumeroCodigoProduto.ToString() + " - Código do Inventário: " + codigoInventario.ToString());
                }


            }
        }

        /// <summary>
        /// Posts the Variation payload to init_tier_variation and parses the result as
        /// VariationResponse.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<VariationResponse>> PublicarVariacao(Variation variation)
        {
            string timestamp = "";
            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/product/init_tier_variation" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/product/init_tier_variation?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign;

            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "POST", variation);
            var result = this.ReadResponseHelper<ShopeeBaseResponse<VariationResponse>>(request);

            return result;
        }
        /// <summary>
        /// Posts the DeleteVariation payload to delete_model. The response data is typed as a
        /// string.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<String>> RemoverVariacao(DeleteVariation variation)
        {
            string timestamp = "";
            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/product/delete_model" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/product/delete_model?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign;

            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "POST", variation);
            var result = this.ReadResponseHelper<ShopeeBaseResponse<string>>(request);

            return result;
        }
        /// <summary>
        /// Posts the Model payload to add_model and parses the result as AddModelResponse.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<AddModelResponse>> PublicarModel(Model model)
        {
            string timestamp = "";
            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/product/add_model" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/product/add_model?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign;

            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "POST", model);
            var result = this.ReadResponseHelper<ShopeeBaseResponse<AddModelResponse>>(request);

            return result;
        }

        /// <summary>
        /// Uses the discount module path but the same shop-scoped signing. The DiscountPeriod
        /// payload is posted and the result parsed as DiscountIdResponse.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<DiscountIdResponse>> PublicarPeriodoDisconto(DiscountPeriod discountPeriod)
        {
            string timestamp = "";

            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/discount/add_discount" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/discount/add_discount?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign;

            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "POST", discountPeriod);
            var result = this.ReadResponseHelper<ShopeeBaseResponse<DiscountIdResponse>>(request);

            return result;
        }

        /// <summary>
        /// Posts the DiscountItems payload to add_discount_item, signed like the other discount
        /// calls.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<DiscountItemResponse>> PublicarDescontoItem(DiscountItems discountItens)
        {
            string timestamp = "";

            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/discount/add_discount_item" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/discount/add_discount_item?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign;

            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "POST", discountItens);
            var result = this.ReadResponseHelper<ShopeeBaseResponse<DiscountItemResponse>>(request);

            return result;
        }

        /// <summary>
        /// Posts the RemoveDiscount payload to delete_discount and parses the result as
        /// RemoveDiscountResponse.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<RemoveDiscountResponse>>RemoverDiscount(RemoveDiscount removeDiscount)
        {
            string timestamp = "";

            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/discount/delete_discount" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/discount/delete_discount?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign;

            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "POST", removeDiscount);
            var result = this.ReadResponseHelper<ShopeeBaseResponse<RemoveDiscountResponse>>(request);

            return result;
        }

        /// <summary>
        /// Posts the RemoveDiscountItem payload to delete_discount_item and parses the result as
        /// RemoveDiscountItemResponse.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<RemoveDiscountItemResponse>>RemoveDiscountItem(RemoveDiscountItem removeDiscountItem)
        {
            string timestamp = "";

            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/discount/delete_discount_item" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/discount/delete_discount_item?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign;

            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "POST", removeDiscountItem);
            var result = this.ReadResponseHelper<ShopeeBaseResponse<RemoveDiscountItemResponse>>(request);

            return result;
        }

        /// <summary>
        /// Lists shop items one page at a time. offset and pageSize are always sent; the status and
        /// update-time filters are added only when supplied. None of these filters enter the signed
        /// string.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<ItemListResponse>> ImportacaoListaItens(int offset, int pageSize,IEnumerable<string> itemStatus = null, DateTime? updateTimeFrom = null, DateTime? updateTimeTo = null)
        {
            string timestamp = "";

            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/product/get_item_list" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            // For example, offset 0 and pageSize 50 give "&offset=0&page_size=50", and the
            // optional filters are appended after that.
            string QueryParameters = $"&offset={ offset }&page_size={ pageSize }";

            if (itemStatus != null)
            {
                // Each non-null status is added as a repeated item_status parameter; nulls are
                // skipped, and an empty sequence adds nothing. For example, ["NORMAL", null,
                // "UNLIST"] gives "&item_status=NORMAL&item_status=UNLIST".
                foreach (string item in itemStatus)
                {
                    if (item != null)
                    {
                        QueryParameters += "&item_status=" + item;
                    }
                }
            }

            if (updateTimeFrom.HasValue)
            {
                // Each bound is converted to UTC and then through the same ConvertDateToTimesTemp
                // as the request timestamp. A bound that is not supplied is left out of the query
                // entirely.
                var timestamp1 = Utils.ConvertDateToTimesTemp(updateTimeFrom.Value.ToUniversalTime()).ToString();
                QueryParameters += "&update_time_from=" + timestamp1;
            }

            if (updateTimeTo.HasValue)
            {
                var timestamp2 = Utils.ConvertDateToTimesTemp(updateTimeTo.Value.ToUniversalTime()).ToString();
                QueryParameters += "&update_time_to=" + timestamp2;
            }

            string url = BaseShopeeService.GetBaseUrl();
            // The filters follow sign. Their order does not matter to the signature, because the
            // signed string never includes them.
            url += "/api/v2/product/get_item_list?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign + QueryParameters;

            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "GET");
            var result = this.ReadResponseHelper<ShopeeBaseResponse<ItemListResponse>>(request);

            return result;
        }

        /// <summary>
        /// Fetches base info for one item, whose id goes into item_id_list. The two flags are
        /// interpolated with bool.ToString, so the query carries "True" or "False".
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<ItensDetailsResponse>> ImportacaoItemData(long ItemId,
            bool needTaxInfo = false, bool needComplaintPolicy = false)
        {
            string timestamp = "";

            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/product/get_item_base_info" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string QueryParameters = $"&item_id_list={ ItemId }&need_tax_info={ needTaxInfo }&need_complaint_policy={ needComplaintPolicy }";
        
            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/product/get_item_base_info?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign + QueryParameters;

            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "GET");
            var result = this.ReadResponseHelper<ShopeeBaseResponse<ItensDetailsResponse>>(request);

            return result;
        }

        /// <summary>
        /// Fetches the model (variation) list for one item; item_id is placed after sign and is not
        /// signed.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<ModelVariationResponse>> ImportacaoModelVariation(long ItemId)
        {
            string timestamp = "";

            timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            string basestring = credenciais.PartnerId + "/api/v2/product/get_model_list" + timestamp + access_token + shop_id;
            string sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            string QueryParameters = $"&item_id={ ItemId }";

            string url = BaseShopeeService.GetBaseUrl();
            url += "/api/v2/product/get_model_list?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign + QueryParameters;

            System.Net.HttpWebResponse request = clsBase.SendHttpRequest(url, "GET");
            var result = this.ReadResponseHelper<ShopeeBaseResponse<ModelVariationResponse>>(request);

            return result;
        }

    }
}
