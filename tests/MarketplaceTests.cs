/*
 * Integration tests drive the ERP's connectors for online stores, marketplaces, postal files and
 * supplier files, each test running its body inside Sessao.Executar. A test seeds its own rows
 * with codes derived from DateTime.Now.Ticks, so that reruns do not meet rows left by earlier
 * runs. Where a connector reads its settings, the test first writes the platform's integration row
 * through Integracao. It then calls the connector and checks the result in the ERP database
 * through Consulta, in the store's MySQL database through Loja, in generated files, or in what the
 * relay or API returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using Terceirista = lormero.Negocio.Segmento.Terceirista;

namespace lormero.Negocio.Tests
{
    /// <summary>
    /// Several tests change state that outlives them. Integracao replaces a platform's integration
    /// row, and WebRequest.RegisterPrefix stays registered for the whole process, so a later test
    /// in the same run sees both.
    /// </summary>
    public class MarketplaceTests
    {
        [Fact]
        public void NuvemShopCategoriasProdutoEstoqueEFaturasDoPedidoPeloRelay()
        {
            Sessao.Executar(() =>
            {
                // A store of its own for this run: the relay keeps each store by its API address.
                string url = "https://api.nuvemshop.com.br/v1/" + DateTime.Now.Ticks % 100000000 + "/";
                // The category list comes back flat: a child names its parent through Parent, and
                // the parent lists its children's ids in Subcategories, so the test checks the
                // link in both directions.
                List<RootCategoryNuvemShop> categorias = new RootCategoryNuvemShop().BuscaCategorias(url, "lormero", "token-loja");
                RootCategoryNuvemShop acrilicas = categorias.Single(c => c.Name.Pt == "Tintas Acrílicas");
                RootCategoryNuvemShop tintas = categorias.Single(c => c.Id == acrilicas.Parent);
                Assert.Contains(acrilicas.Id, tintas.Subcategories);

                // The SKU is the key that BuscarProduto searches by and that the ERP product later
                // shares, so it carries a tick suffix (0 to 99,999) to stay apart from SKUs of
                // earlier runs.
                string sku = "TA18-" + DateTime.Now.Ticks % 100000;
                ProductNS novo = new ProductNS
                {
                    Name = new Dictionary<string, string> { { "pt", "Tinta Acrílica Branca 18L" } },
                    Categories = new List<int> { acrilicas.Id },
                    SeoTitle = "Tinta branca",
                    Variants = new List<ProductVariant> { new ProductVariant { Sku = sku, Price = "289.90", Stock = 3 } }
                };
                // CriarProduto gets the serialized product as its body and returns the store's raw
                // JSON reply, from which the new product's id is read.
                string criado = novo.CriarProduto(url, "lormero", "token-loja", JsonConvert.SerializeObject(novo));
                int idProduto = (int)JObject.Parse(criado)["id"];

                // Looking the product up by SKU checks that the category id was expanded into a
                // category with its Portuguese name, that SeoTitle came back under its Pt entry,
                // and that the variant's stock of 3 survived the round trip.
                ProductNuvemShop achado = ProductNuvemShop.BuscarProduto(url, "lormero", "token-loja", sku);
                Assert.Equal(idProduto, achado.Id);
                Assert.Equal("Tintas Acrílicas", achado.Categories.Single().Name.Pt);
                Assert.Equal("Tinta branca", achado.SeoTitle.Pt);
                Assert.Equal(3, achado.Variants.Single().Stock);

                // Value is a JSON array held as a string, one entry per invoice key with a file
                // link. BuscaFaturas later returns the text of what was stored, which is why the
                // test can search it for the key.
                InvoiceOrderNuvemShop fatura = new InvoiceOrderNuvemShop
                {
                    Namespace = "nfe", Key = "list", Description = "Lista de NFes", OwnerResource = "Order", OwnerId = 70123,
                    Value = "[{\"key\":\"35260112345678000190550010000001231000001234\",\"link\":\"saida/35260112345678000190550010000001231000001234-completo.xml\"}]"
                };
                // The order number 70123 is given twice, as OwnerId in the body and as the last
                // argument, and the stored record must carry it back as its OwnerId along with a
                // positive Id.
                InvoiceOrderNuvemShop gravada = fatura.CriaFaturas(url, "lormero", "token-loja", JsonConvert.SerializeObject(fatura), "70123");
                Assert.True(gravada.Id > 0);
                Assert.Equal(70123, gravada.OwnerId);
                string faturas = fatura.BuscaFaturas(url, "lormero", "token-loja", "70123");
                Assert.Contains("35260112345678000190550010000001231000001234", faturas);

                // The stock of the ERP product goes to its variants through the store's integration row (platform 17).
                int produto = new clsProduto { NumeroCodigoProduto = sku, NomeProduto = "Tinta Acrílica Branca 18L" }.Inserir(1, true);
                new clsEstoque { CodigoProduto = produto, TipoMovimentacao = 0, Quantidade = 12m }.Movimenta(1);
                // The API address is split on slashes into scheme, empty, host, version, store
                // number and a trailing empty part, so index 4 is this run's store number. It is
                // saved as the store field of platform 17's row.
                Integracao(17, "https://api.nuvemshop.com.br/v1/", url.Split('/')[4], "lormero", "token-loja");
                // The product is found through its integration row and its store product id, and
                // the int.MinValue arguments are the test's values for the other two parameters.
                // The 12 units moved into stock must replace the 3 the variant was created with.
                Assert.True(new ProductVariantStock().AtualizaEstoque(int.MinValue, produto, idProduto, int.MinValue));
                Assert.Equal(12, ProductNuvemShop.BuscarProduto(url, "lormero", "token-loja", sku).Variants.Single().Stock);

                // A token the store does not accept comes back as the relay's error.
                Assert.ThrowsAny<Exception>(() => ProductNuvemShop.BuscarProduto(url, "lormero", string.Empty, sku));
            });
        }
        [Fact]
        public void AnyMarketCategoriasPeloRelay()
        {
            Sessao.Executar(() =>
            {
                // The row for platform 18 holds the full categories address with an empty store
                // field. The login holds the token text and the key holds the platform text, and
                // ObterConfiguracao reads them back as Url, Plataforma and Token.
                Integracao(18, "https://api.anymarket.com.br/v2/categories", string.Empty, "token-any", "chave-plataforma");
                clsAnyMarket.AnyMarketConfig config = clsAnyMarket.ObterConfiguracao();
                // With int.MinValue as the last argument the call returns the root categories.
                // Each root's Children carry a Path made of the names from the root down, joined
                // by slashes.
                List<clsAnyMarket.CategoryAnyMarket> raizes = new clsAnyMarket.CategoryAnyMarket().BuscaCategorias(config.Url, config.Plataforma, config.Token, int.MinValue);
                clsAnyMarket.CategoryAnyMarket casa = raizes.Single(c => c.Name == "Casa");
                Assert.Equal(new[] { "Casa/Tintas", "Casa/Ferramentas" }, casa.Children.Select(c => c.Path).ToArray());
                // Asking with a child's id instead returns that single category. Its Parent is an
                // object whose Id must equal the root's, so the reply links upward as well as
                // down.
                clsAnyMarket.CategoryAnyMarket tintas = new clsAnyMarket.CategoryAnyMarket().BuscaCategorias("https://api.anymarket.com.br/v2/categories", "chave-plataforma", "token-any", casa.Children[0].Id).Single();
                Assert.Equal(casa.Id, tintas.Parent.Id);
                // An empty token must make the category call throw, whatever exception type the
                // connector raises.
                Assert.ThrowsAny<Exception>(() => new clsAnyMarket.CategoryAnyMarket().BuscaCategorias("https://api.anymarket.com.br/v2/categories", "chave-plataforma", string.Empty, int.MinValue));
            });
        }

        [Fact]
        public void ShopeeUrlDeAutorizacaoAssinadaEPedidoProntoParaEnvio()
        {
            Sessao.Executar(() =>
            {
                ShopeeAPI.CredenciaisShopee credenciais = new ShopeeAPI.CredenciaisShopee { PartnerId = 2001234, PartnerKey = "4a6f2c0d9e8b7a61" };
                // UrlAutorizacao builds the partner authorization address from the credentials and
                // the redirect address. The checks below take it apart with Uri and the
                // query-string parser instead of comparing whole strings, because the timestamp
                // changes from run to run.
                Uri url = new Uri(new ShopeeAPI.AuthorizationService(credenciais).UrlAutorizacao("https://erp.example/shopee/retorno"));
                Assert.Equal("https://partner.shopeemobile.com/api/v2/shop/auth_partner", url.GetLeftPart(UriPartial.Path));
                System.Collections.Specialized.NameValueCollection parametros = System.Web.HttpUtility.ParseQueryString(url.Query);
                Assert.Equal("2001234", parametros["partner_id"]);
                Assert.Equal("https://erp.example/shopee/retorno", parametros["redirect"]);
                // The timestamp is Unix seconds, taken when the URL was built, and must be within
                // 60 seconds of now. A value in milliseconds, or a local time, would fail this
                // check.
                Assert.True(Math.Abs(long.Parse(parametros["timestamp"]) - DateTimeOffset.UtcNow.ToUnixTimeSeconds()) < 60);
                // The expected sign is HMAC-SHA256 keyed with the ASCII bytes of the partner key,
                // over the partner id, then the API path, then the timestamp, with no separators.
                // BitConverter.ToString gives uppercase hex pairs joined by dashes, and removing
                // the dashes leaves the 64-character form compared with the sign parameter.
                using (System.Security.Cryptography.HMACSHA256 hmac = new System.Security.Cryptography.HMACSHA256(System.Text.Encoding.ASCII.GetBytes("4a6f2c0d9e8b7a61")))
                    Assert.Equal(BitConverter.ToString(hmac.ComputeHash(System.Text.Encoding.ASCII.GetBytes("2001234/api/v2/shop/auth_partner" + parametros["timestamp"]))).Replace("-", ""),
                        parametros["sign"]);

                // The order details as the import reads them, with the state the customer's address takes.
                string json = "{\"error\": \"\", \"message\": \"\", \"request_id\": \"a1b2\", \"response\": {\"order_list\": [{\"order_sn\": \"2603150ABCDEF\", \"order_status\": \"READY_TO_SHIP\","
                    + "\"region\": \"BR\", \"currency\": \"BRL\", \"total_amount\": 129.9, \"estimated_shipping_fee\": 18.5, \"buyer_cpf_id\": \"52998224725\", \"buyer_username\": \"ana.souza\","
                    + "\"recipient_address\": {\"name\": \"Ana Souza\", \"phone\": \"5511987654321\", \"district\": \"Centro\", \"city\": \"Campinas\", \"state\": \"São Paulo\", \"region\": \"BR\","
                    + "\"zipcode\": \"13010100\", \"full_address\": \"Rua das Palmeiras, 250\"}, \"item_list\": [{\"item_id\": 99001, \"item_name\": \"Rolo de Lã 23cm\", \"item_sku\": \"RL23\","
                    + "\"model_quantity_purchased\": 2, \"model_discounted_price\": 55.7}]}]}}";
                // The order list sits under response.order_list in the base response, and
                // ShopeeBaseResponse exposes it through Response.OrderDetailList, so the JSON
                // names have to map onto those members for the Single call to find one order.
                ShopeeAPI.ShopeeBaseResponse<ShopeeAPI.OrderList> resposta = JsonConvert.DeserializeObject<ShopeeAPI.ShopeeBaseResponse<ShopeeAPI.OrderList>>(json);
                ShopeeAPI.OrderDetail pedido = resposta.Response.OrderDetailList.Single();
                Assert.Equal("READY_TO_SHIP", pedido.OrderStatus);
                Assert.Equal(129.9, pedido.TotalAmount);
                Assert.Equal("RL23", pedido.ItemList.Single().ItemSku);
                // ObterSiglaEstado turns the full state name in the recipient address into its
                // two-letter code, here "São Paulo" to "SP", which is the form the import stores
                // for the customer's address.
                Assert.Equal("SP", new ShopeeAPI.Utils().ObterSiglaEstado(pedido.RecipientAddress.State));
                // The order's escrow detail, whose item discounts have cents.
                Assert.Equal(2.5m, JsonConvert.DeserializeObject<ShopeeAPI.OrderIncome>("{\"items\": [{\"item_id\": 99001, \"shopee_discount\": 2.5}]}").Items.Single().ShopeeDiscount);
                // The tracking number reply, with the marketplace's hint.
                Assert.Equal("Aguardando coleta", JsonConvert.DeserializeObject<ShopeeAPI.TrackingNumber>("{\"tracking_number\": \"BR2603150001\", \"hint\": \"Aguardando coleta\"}").Hint);
                // A price update's reply for a model whose id is past the 32-bit range, as model ids are read elsewhere.
                Assert.Equal(10000163183L, JsonConvert.DeserializeObject<ShopeeAPI.SucessUpdateResponse<ShopeeAPI.PriceModel>>("{\"success_list\": [{\"model_id\": 10000163183, \"original_price\": 55.7}]}").SuccessList.Single().ModelId);
                // A discount's per-model promotion price with cents.
                Assert.Equal(19.9, JsonConvert.DeserializeObject<ShopeeAPI.DiscountItemModel>("{\"model_id\": 10000163183, \"model_promotion_price\": 19.9}").ModelPromotionPrice);
            });
        }

        [Fact]
        public void MercadoLivreAtributosDaPublicacaoEEstoqueDasVariacoes()
        {
            Sessao.Executar(() =>
            {
                // The tick value modulo 1,000,000 is one suffix shared by the parent product, its
                // two variant products and the publication code built further down.
                string marca = (DateTime.Now.Ticks % 1000000).ToString();
                int produto = new clsProduto { NumeroCodigoProduto = "ML" + marca, NomeProduto = "Camiseta Básica" }.Inserir(1, true);
                int azul = new clsProduto { NumeroCodigoProduto = "ML" + marca + "-AZ", NomeProduto = "Camiseta Básica Azul" }.Inserir(1, true);
                int verde = new clsProduto { NumeroCodigoProduto = "ML" + marca + "-VD", NomeProduto = "Camiseta Básica Verde" }.Inserir(1, true);
                // Only the blue variant gets stock, 5 units. The green one gets no movement, which
                // sets up the 5 and 0 expected after the stock update.
                new clsEstoque { CodigoProduto = azul, TipoMovimentacao = 0, Quantidade = 5m }.Movimenta(1);
                Integracao(11, "https://api.mercadolibre.com", string.Empty, "APP_USR-expirado", "segredo");
                clsECommerce ecommerce = new clsECommerce();
                ecommerce.CarregaDadosWebService(11);
                // The test reads the code of the row Integracao just wrote for platform 11, and
                // the product link needs it.
                int integracao = Convert.ToInt32(ecommerce.DadosWebService.Rows[0]["cd_dados_integracao_ecommerce"]);
                // Gravar returns the code of the product's link to the integration, and that code
                // identifies the product's attributes and variations from here on.
                int vinculo = new Segmento.Terceirista.clsProdutoEcommerce { codigoProduto = produto, codigoDadosIntegracaoEcommerce = integracao, flagHabilitado = true }.Gravar(1);

                // What PublicaProduto sends, by section: the sale terms (1) and the attributes (0) of the product's link.
                clsAtributoEcommerce atributos = new clsAtributoEcommerce();
                // The argument after the required flag picks the section, and 1 here matches the
                // sale-terms section read back by Seleciona(..., 1). The COLOR attribute goes to
                // section 0, so each Seleciona call below returns exactly one row.
                atributos.GravaAtributos(vinculo, produto, "PRICE", "Preço", "59.90", true, 1, 1, int.MinValue, string.Empty);
                atributos.GravaAtributos(vinculo, produto, "COLOR", "Cor", "Azul", true, 1, 0, 1, string.Empty);
                Assert.Equal("59.90", atributos.Seleciona(vinculo, produto, 1).Rows.Cast<DataRow>().Single()["ds_valor_atributo"]);
                DataRow cor = atributos.Seleciona(vinculo, produto, 0).Rows.Cast<DataRow>().Single();
                Assert.Equal("COLOR", cor["nr_atributo"]);

                // Once published, each variation (named by the attribute it varies) has the variant's net stock, never below zero.
                new MercadoLivreAPI.VariationRoot { CodigoProdutoDadoIntegracaoEcommerce = vinculo, CodigoProduto = azul, CodigoAtributoEcommerce = Convert.ToInt32(cor["cd_atributo_ecommerce"]), Valor = "Azul", Quantidade = 1 }.Gravar(1);
                new MercadoLivreAPI.VariationRoot { CodigoProdutoDadoIntegracaoEcommerce = vinculo, CodigoProduto = verde, CodigoAtributoEcommerce = Convert.ToInt32(cor["cd_atributo_ecommerce"]), Valor = "Verde", Quantidade = 1 }.Gravar(1);
                // Both variations are saved, yet none is listed as published until the link's
                // publication status is updated with the platform's item code.
                Assert.Empty(new MercadoLivreAPI.VariationRoot().SelecionaVariacoesPublicadas(int.MinValue, vinculo).Rows);
                // AtualizacaoSituacaoPublicacao stores the platform code "MLB" plus the suffix for
                // the link. SelecionaVariacoesPublicadas then returns the variations, each
                // carrying that code in cd_codigo_produto_plataforma.
                ecommerce.AtualizacaoSituacaoPublicacao(produto, 1, 1, "MLB" + marca, vinculo);
                // The stock update for every variation of the link takes platform 11, the link
                // code and the items address, and must report success.
                Assert.True(new MercadoLivreAPI.Product().AtualizaEstoqueTodasVariacoes(11, int.MinValue, vinculo, "https://api.mercadolibre.com/items/"));
                // DataTable.Select with an empty filter and "cd_produto" as the sort returns every
                // row ordered by product code, so the two checks below do not depend on the order
                // the query returns.
                DataRow[] variacoes = new MercadoLivreAPI.VariationRoot().SelecionaVariacoesPublicadas(int.MinValue, vinculo).Select(string.Empty, "cd_produto");
                // Each variation's quantity is its own product's net stock: the blue variant's 5
                // units, and 0 for the green one, which had no movement at all.
                Assert.Equal(new[] { 5m, 0m }, variacoes.Select(r => Convert.ToDecimal(r["nr_quantidade"])).ToArray());
                Assert.Equal("MLB" + marca, variacoes[0]["cd_codigo_produto_plataforma"]);
                // ds_atributo carries the attribute's display name ("Cor") given to
                // GravaAtributos, not its platform code ("COLOR"), on both variations.
                Assert.Equal(new[] { "Cor", "Cor" }, variacoes.Select(r => r["ds_atributo"].ToString()).ToArray());
            });
        }

        [Fact]
        public void CorreiosTipoDeServicoGravaCarregaEArquivoDosCorreiosRegistraOObjeto()
        {
            Sessao.Executar(() =>
            {
                // The description carries a tick suffix because Pesquisar searches by description
                // and Single needs exactly one match.
                string descricao = "SEDEX CONTRATO " + DateTime.Now.Ticks % 100000;
                new clsTipoServicoEtiqueta { DescricaoTipoServicoEtiqueta = descricao, NumeroTipoServicoEtiqueta = "03220", NumeroFaixaInicial = "SZ00000001",
                    NumeroFaixaFinal = "SZ00000500", TipoServicoPostagem = clsTipoServicoEtiqueta.TipoServico.Sedex }.Inserir(1);
                DataRow achado = new clsTipoServicoEtiqueta().Pesquisar(descricao, 10, 1, string.Empty).Tables[0].Rows.Cast<DataRow>().Single();
                clsTipoServicoEtiqueta lido = new clsTipoServicoEtiqueta();
                // Carregar fills the object from the code found by the search. The checks show
                // that the service number, the end of the label range and the enum
                // TipoServicoPostagem are all stored and read back unchanged.
                lido.Carregar(Convert.ToInt32(achado["cd_tipo_servico_etiqueta"]));
                Assert.Equal("03220", lido.NumeroTipoServicoEtiqueta);
                Assert.Equal("SZ00000500", lido.NumeroFaixaFinal);
                Assert.Equal(clsTipoServicoEtiqueta.TipoServico.Sedex, lido.TipoServicoPostagem);

                // The same object in a later file brings its delivery: one row, brought up to date.
                string objeto = "SZ" + (DateTime.Now.Ticks % 100000000).ToString("00000000") + "BR";
                // The first file gives the deadline "3" and the posting date. The second omits
                // both but brings a new status, a delivery event and a delivery date for the same
                // object number.
                new clsTipoServicoEtiqueta { NrObjeto = objeto, ValorPostagemCorreios = 27.4m, NrPrazoCorreios = "3", StatusPostagem = "POSTADO",
                    DataPostagemCorreios = new DateTime(2026, 3, 2, 10, 0, 0) }.GravarArquivoCorreios(1);
                new clsTipoServicoEtiqueta { NrObjeto = objeto, ValorPostagemCorreios = 27.4m, StatusPostagem = "ENTREGUE", DescricaoEventoCorreios = "Objeto entregue ao destinatário",
                    DataEntregaCorreios = new DateTime(2026, 3, 5, 15, 30, 0) }.GravarArquivoCorreios(1);
                // Single proves the second GravarArquivoCorreios updated the existing row instead
                // of adding one. The row keeps the deadline and posting date of the first file and
                // takes the status and delivery date of the second.
                DataRow linha = new Consulta().Linhas("SELECT * FROM tb_arquivo_correios WHERE nr_objeto = '" + objeto + "'").Single();
                Assert.Equal("ENTREGUE", linha["status_postagem_correios"]);
                Assert.Equal("3", linha["nr_prazo_correios"]);
                Assert.Equal(new DateTime(2026, 3, 2, 10, 0, 0), linha["dt_postagem_correios"]);
                Assert.Equal(new DateTime(2026, 3, 5, 15, 30, 0), linha["dt_entrega_correios"]);
            });
        }

        [Fact]
        public void AuvoElegibilidadeDaEmpresa()
        {
            Sessao.Executar(() =>
            {
                // The two company codes are accepted by EmpresaElegivel. The code of the company
                // in the current settings is refused, which is what the refusal below depends on.
                Assert.True(clsIntegracaoAuvo.EmpresaElegivel(636));
                Assert.True(clsIntegracaoAuvo.EmpresaElegivel(686));
                Assert.False(clsIntegracaoAuvo.EmpresaElegivel(new clsConfiguracaoSistema().CodigoEmpresa));
                // A company that is not eligible is refused before any call to the service.
                Exception recusa = Assert.ThrowsAny<Exception>(() => clsIntegracaoAuvo.SincronizarProdutoAgora(1, "P-1", "Produto", "32091010", "UN", true));
                Assert.Contains("nao habilitada", recusa.Message);
                // MontarEndereco joins the street and number with ", " and the district with " -
                // ", then the city, UF and CEP. The eight CEP digits get a hyphen after the fifth,
                // so 01234567 becomes 01234-567.
                Assert.Equal("Rua A, 10 - Centro, Campinas - SP, 01234-567",
                    clsIntegracaoAuvo.MontarEndereco(new clsEndereco { Endereco = "Rua A", Numero = "10", Bairro = "Centro", Cidade = "Campinas", UF = "SP", CEP = "01234567" }));
            });
        }

        [Fact]
        public void NeogridCincoArquivosDoPeriodo()
        {
            Sessao.Executar(() =>
            {
                string marca = (DateTime.Now.Ticks % 1000000).ToString();
                // The CNPJ is "4455" plus the suffix padded to ten digits with leading zeros,
                // which gives 14 digits. The RELCLI check rebuilds the same text to find this
                // customer's line.
                int cliente = new clsCliente { RazaoSocial = "Loja Neogrid " + marca, CNPJ = "4455" + marca.PadLeft(10, '0'), CodigoUsuario = 1 }.Inserir();
                int produto = new clsProduto { NumeroCodigoProduto = "NG" + marca, NomeProduto = "Esmalte Sintético Azul" }.Inserir(1, true);
                new clsEstoque { CodigoProduto = produto, TipoMovimentacao = 0, Quantidade = 7m }.Movimenta(1);
                Terceirista.clsPedidoVenda pedido = new Terceirista.clsPedidoVenda { CodigoCliente = cliente };
                Terceirista.clsPedidoVendaProduto item = new Terceirista.clsPedidoVendaProduto { Quantidade = 4m, ValorUnitario = 12.5m };
                item.Produto.CodigoProduto = produto;
                pedido.PedidoVendaProduto.Add(item);
                // The order holds one item of 4 units at 12.5 each, so its line total is 50.00,
                // the value expected in the RELVEN line.
                int cdPedido = pedido.Inserir(1);

                // A fresh folder per run keeps the files from earlier runs apart. The trailing "/"
                // matters because file names are later built by appending to this path.
                string pasta = Path.Combine(Path.GetTempPath(), "neogrid" + marca) + "/";
                Directory.CreateDirectory(pasta);
                // GeraNeogrid is called for today only, which matches the order just saved and the
                // date in the file names checked below.
                new clsNeogrid().GeraNeogrid(DateTime.Today, DateTime.Today, pasta, "empresa", 1);
                // Each file name is a report prefix, "_", the company CNPJ with its dots, slash
                // and hyphen removed, then today's date as yyyyMMdd, then ".txt".
                string sufixo = clsStaticConfiguracaoSistema.objConfig.NumeroCnpj.Replace("/", "").Replace("-", "").Replace(".", "")
                    + DateTime.Today.ToString("yyyyMMdd") + ".txt";
                Func<string, string[]> linhas = nome => File.ReadAllLines(pasta + nome + "_" + sufixo);
                // The expected text joins decimals with strings, so 4.0000m and 50.00m are written
                // with the current culture's separator and keep their scale. The product name is
                // expected without its accent, as the sales file writes it.
                Assert.Contains("|NG" + marca + "|Esmalte Sintetico Azul||" + 4.0000m + "|" + 50.00m + "|", linhas("RELVEN"));
                Assert.Contains(linhas("RELPRO"), l => l.StartsWith("|NG" + marca + "|"));
                Assert.Contains(linhas("RELCLI"), l => l.StartsWith("|4455" + marca.PadLeft(10, '0') + "|Loja Neogrid " + marca + "|"));
                // RELEST carries the product's stock, the 7 units moved in, with four decimal
                // places. The order saved above does not lower the count shown there.
                Assert.Contains("|NG" + marca + "|Esmalte Sintetico Azul|" + 7.0000m + "|", linhas("RELEST"));
                // VENDAS is matched on its leading fields, the order code and today's date as
                // dd/MM/yyyy, so the rest of the line may vary.
                Assert.Contains(linhas("VENDAS"), l => l.StartsWith("|" + cdPedido + "|" + DateTime.Today.ToString("dd/MM/yyyy") + "|"));
                // Without the folder nothing is written.
                Assert.ThrowsAny<Exception>(() => new clsNeogrid().GeraNeogrid(DateTime.Today, DateTime.Today, pasta + "falta/", "empresa", 1));
            });
        }

        [Fact]
        public void RastreamentoGravaEPesquisaECronogramaDoFornecedor()
        {
            Sessao.Executar(() =>
            {
                // Adding 500000 to a value from 0 to 999,999 gives an order code from 500,000 to
                // 1,499,999. The same code is used for the tracking entry and for the purchase
                // order in the supplier's file.
                int pedido = (int)(DateTime.Now.Ticks % 1000000) + 500000;
                new clsRastreamento { CodigoPedidoVenda = pedido, DescricaoRastreamento = "Pedido conferido na expedição" }.Inserir(1);
                int m = int.MinValue;
                // Pesquisar is given this order code and int.MinValue in each of the other
                // parameters. The single row it returns must hold the description just saved.
                DataTable achados = new clsRastreamento().Pesquisar(pedido, m, m, m, m, m, m, m, m, m, m, m, m, m, m, m, m, m, m);
                Assert.Equal("Pedido conferido na expedição", achados.Rows.Cast<DataRow>().Single()["ds_rastreamento"]);

                // The supplier's file: a line per part, up to the first line without a ship date.
                DataTable arquivo = new DataTable();
                // The column names are the headers of the supplier's file, and Inserir finds each
                // field by these exact names.
                foreach (string coluna in new[] { "PSD", "OnDock Date", "CustPO", "Part Number", "Qty", "Unit Price", "Obs#" })
                    arquivo.Columns.Add(coluna);
                // The second row has no ship date in PSD, so reading stops there and the third
                // part is never stored. Single on the backlog query proves it.
                arquivo.Rows.Add("10/04/2026", "02/05/2026", pedido.ToString(), "BRG-6204", "120", "3.75", "Navio MSC");
                arquivo.Rows.Add("", "", "", "", "", "", "");
                arquivo.Rows.Add("11/04/2026", "03/05/2026", pedido.ToString(), "BRG-6205", "80", "4.10", "");
                new clsShiplog { ItemPedido = arquivo }.Inserir(1);
                DataRow linha = new Consulta().Linhas("SELECT * FROM tb_pedido_compra_backlog WHERE cd_pedido_compra = " + pedido).Single();
                Assert.Equal("BRG-6204", linha["nr_codigo_produto"]);
                // The OnDock Date is read day first, so "02/05/…" becomes the second of May and is
                // stored as the expected delivery date. Qty and Unit Price are parsed into the
                // quantity and the dollar price.
                Assert.Equal(new DateTime(2026, 5, 2), linha["dt_previsao_entrega"]);
                Assert.Equal(120m, linha["nr_quantidade"]);
                Assert.Equal(3.75m, linha["vlr_produto_dolar"]);
            });
        }

        [Fact]
        public void LojaIntegradaPedidoImportadoUmaVezEExportado()
        {
            Sessao.Executar(() =>
            {
                // The suffix is both the store's order number (numero) and part of the SKU and
                // e-mail, so each run brings a new order and customer.
                string marca = (DateTime.Now.Ticks % 1000000).ToString();
                new clsProduto { NumeroCodigoProduto = "LI" + marca, NomeProduto = "Rolo de Lã 23cm" }.Inserir(1, true);
                string json = "{\"numero\": " + marca + ", \"valor_total\": \"67.80\", \"valor_subtotal\": \"57.80\", \"valor_envio\": \"10.00\", \"valor_desconto\": \"0.00\", \"peso_real\": \"0.500\","
                    + "\"data_criacao\": \"2026-03-01T10:15:00\", \"data_modificacao\": \"2026-03-01T11:00:00\", \"data_expiracao\": \"2026-03-06T10:15:00\", \"cliente_obs\": \"Entregar à tarde\","
                    + "\"situacao\": {\"aprovado\": true, \"cancelado\": false, \"id\": 4, \"final\": false, \"nome\": \"Pedido Pago\", \"notificar_comprador\": true},"
                    + "\"cliente\": {\"cnpj\": null, \"cpf\": \"529.982.247-25\", \"data_nascimento\": \"1990-05-04\", \"email\": \"ana" + marca + "@example.com\", \"id\": 77, \"nome\": \"Ana Souza\","
                    + "\"razao_social\": null, \"resource_uri\": \"/api/v1/cliente/77\", \"sexo\": \"f\", \"telefone_celular\": \"11987654321\", \"telefone_principal\": null},"
                    + "\"endereco_entrega\": {\"bairro\": \"Centro\", \"cep\": \"13010100\", \"cidade\": \"Campinas\", \"cnpj\": null, \"complemento\": \"apto 4\", \"cpf\": \"52998224725\","
                    + "\"endereco\": \"Rua das Palmeiras\", \"estado\": \"SP\", \"id\": 90, \"ie\": null, \"nome\": \"Ana Souza\", \"numero\": \"250\", \"pais\": \"Brasil\", \"razao_social\": null,"
                    + "\"referencia\": null, \"rg\": null, \"tipo\": \"PF\"},"
                    + "\"envios\": [{\"data_criacao\": \"2026-03-01T10:15:00\", \"data_modificacao\": \"2026-03-01T10:15:00\", \"forma_envio\": {\"nome\": \"PAC\"}, \"id\": 5, \"objeto\": null, \"prazo\": 6, \"valor\": \"10.00\"}],"
                    + "\"itens\": [{\"altura\": 10, \"disponibilidade\": 0, \"id\": 1, \"largura\": 5, \"linha\": 1, \"nome\": \"Rolo de Lã 23cm\", \"pedido\": \"/api/v1/pedido/" + marca + "\", \"peso\": \"0.250\","
                    + "\"preco_cheio\": \"28.90\", \"preco_custo\": null, \"preco_promocional\": null, \"preco_subtotal\": \"57.80\", \"preco_venda\": \"28.90\", \"produto\": \"/api/v1/produto/3\","
                    + "\"produto_pai\": null, \"profundidade\": 30, \"quantidade\": 2, \"sku\": \"LI" + marca + "\", \"tipo\": \"normal\"}],"
                    + "\"pagamentos\": [{\"forma_pagamento\": {\"codigo\": \"pix\", \"nome\": \"Pix\"}, \"banco\": null, \"valor\": \"67.80\", \"valor_pago\": \"67.80\", \"bandeira\": null, \"parcelamento\": {}}]}";
                // The first import goes through RetiraEspeciais. The second, at the next step,
                // uses the raw JSON, and still gets 0 because the import matches the store's order
                // number.
                clsPedidoVendaLojaIntegrada pedido = JsonConvert.DeserializeObject<clsPedidoVendaLojaIntegrada>(clsUtil.RetiraEspeciais(json));
                // Inserir returns a table whose first row holds cd_pedido_venda, the new order's
                // code, and holds 0 when the order is already known.
                int codigo = Convert.ToInt32(pedido.Inserir(1).Rows[0]["cd_pedido_venda"]);
                Assert.True(codigo > 0);
                // The import looks back over days it has already seen: the same order comes back as 0.
                Assert.Equal(0, Convert.ToInt32(JsonConvert.DeserializeObject<clsPedidoVendaLojaIntegrada>(json).Inserir(1).Rows[0]["cd_pedido_venda"]));

                // The store is told nothing while the order is in analysis; invoiced and picked up, it is shipped (7) with its object.
                Func<DataRow> exportado = () => new clsPedidoVendaLojaIntegrada().ExportasPedidos(1).Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r[0]) == codigo);
                // ExportasPedidos returns one row per order, with the ERP code in column 0, the
                // store's order number in 1, the status to send in 2 and the tracking object in 3.
                Assert.Equal(marca, exportado()[1].ToString());
                Assert.Equal(DBNull.Value, exportado()[2]);
                Terceirista.clsPedidoVenda faturado = new Terceirista.clsPedidoVenda();
                faturado.Carregar(codigo);
                faturado.StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.Faturado;
                faturado.Alterar(1);
                // Recording the pickup with the object "LI"+suffix+"BR" completes what export
                // needs along with the invoiced status, after which column 2 carries 7 and column
                // 3 the object.
                new clsColeta().Atualiza(codigo, "LI" + marca + "BR", DateTime.Today, "Transportadora", 1, DateTime.MinValue);
                Assert.Equal(7, Convert.ToInt32(exportado()[2]));
                Assert.Equal("LI" + marca + "BR", exportado()[3]);
                // The joined query shows that the total 67.80 (subtotal 57.80 plus 10.00 shipping)
                // was saved, that the customer's CPF was stored as digits only though the JSON had
                // dots and a dash, and that the item quantity of 2 was kept.
                DataRow gravado = new Consulta().Linhas("SELECT pv.vlr_total, pv.vlr_frete, c.nr_cpf, i.nr_quantidade FROM tb_pedido_venda pv JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente "
                    + "JOIN tb_pedido_venda_produto i ON i.cd_pedido_venda = pv.cd_pedido_venda WHERE pv.cd_pedido_venda = " + codigo).Single();
                Assert.Equal(67.8m, gravado["vlr_total"]);
                Assert.Equal("52998224725", gravado["nr_cpf"]);
                Assert.Equal(2m, gravado["nr_quantidade"]);

                // A product write-back that the store refuses is an error (its address sent to the stand-in site, which answers with an error page).
                System.Net.WebRequest.RegisterPrefix("https://api.awsli.com.br", new SiteLocal());
                // Put is a private instance method, so it is reached by reflection. Invoke wraps
                // whatever it throws in TargetInvocationException, so the WebException raised by
                // the refused request is found as InnerException.
                Assert.IsType<System.Net.WebException>(Assert.Throws<System.Reflection.TargetInvocationException>(() => typeof(clsLojaIntegrada).GetMethod("Put",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(new clsLojaIntegrada("chave", "app"), new object[] { "/api/v1/produto/3", new object() })).InnerException);
            });
        }

        /// <summary>Sends a request for an outside address to the same path on the stand-in site.</summary>
        private class SiteLocal : System.Net.IWebRequestCreate
        {
            /// <summary>
            /// Only the path and query of the original address are kept, so the request reaches the
            /// same resource on the local site over plain HTTP, whatever the original host and
            /// scheme.
            /// </summary>
            public System.Net.WebRequest Create(Uri uri) { return System.Net.WebRequest.Create("http://127.0.0.1:8090" + uri.PathAndQuery); }
        }

        [Fact]
        public void JoomlaCatalogoEstoquePedidoEStatusComALoja()
        {
            Sessao.Executar(() =>
            {
                string marca = (DateTime.Now.Ticks % 1000000).ToString();
                // The sale price of 54.9 and the stock of 6 are what the store's product and price
                // rows must show after publishing.
                int produto = new clsProduto { NumeroCodigoProduto = "JM" + marca, NomeProduto = "Verniz Marítimo 900ml", ValorPrecoVenda = 54.9m }.Inserir(1, true);
                new clsEstoque { CodigoProduto = produto, TipoMovimentacao = 0, Quantidade = 6m }.Movimenta(1);

                // The order of calls is the one the test relies on: load the ERP product, insert
                // it into the store, then update and insert its stock. The store's product_sku
                // holds the ERP product code, which is why the query filters on it.
                clsJoomla joomla = new clsJoomla();
                joomla.Carregar(produto);
                joomla.Inserir(1);
                joomla.AtualizaEstoque();
                joomla.InserirEstoque();
                Loja loja = new Loja();
                DataRow publicado = loja.Linhas("SELECT p.product_id, p.product_name, p.product_in_stock, pr.product_price FROM jos_vm_product p "
                    + "JOIN jos_vm_product_price pr ON pr.product_id = p.product_id WHERE p.product_sku = '" + produto + "'").Single();
                Assert.Equal("Verniz Marítimo 900ml", publicado["product_name"]);
                Assert.Equal(6, Convert.ToInt32(publicado["product_in_stock"]));
                Assert.Equal(54.9m, Convert.ToDecimal(publicado["product_price"]));

                // A shopper's order in the store comes in as a customer and a sales order, once.
                int pedidoLoja = loja.Inserir("INSERT INTO jos_vm_orders (order_total, order_status) VALUES (109.80, 'C')");
                loja.Inserir("INSERT INTO jos_vm_order_item (order_id, order_item_sku, order_item_name, product_quantity, product_item_price, product_final_price, order_status) VALUES ("
                    + pedidoLoja + ", '" + produto + "', 'Verniz Marítimo 900ml', 2, 54.9, 109.80, 'C')");
                loja.Inserir("INSERT INTO jos_vm_order_history (order_id, order_status_code) VALUES (" + pedidoLoja + ", 'C')");
                loja.Inserir("INSERT INTO jos_vm_order_user_info (order_id, first_name, last_name, phone_1, address_1, address_2, city, state, zip, user_email, vm_numero) VALUES ("
                    + pedidoLoja + ", 'Carlos', 'Lima', '(19) 3232-4545', 'Av. Brasil', 'Jardim Chapadão', 'Campinas', 'SP', '13070-000', 'carlos" + marca + "@example.com', '1500')");
                clsJoomla importacao = new clsJoomla();
                // CarregarPedido and InserirPedido read the store's orders and write them into the
                // ERP, and the import sets fg_baixado_site to 1 on each order it has taken.
                importacao.CarregarPedido(1);
                importacao.InserirPedido(1);
                Assert.Equal(1, Convert.ToInt32(loja.Linhas("SELECT fg_baixado_site FROM jos_vm_orders WHERE order_id = " + pedidoLoja).Single()[0]));
                Terceirista.clsPedidoVenda pedido = new Terceirista.clsPedidoVenda();
                // The imported order is found by the store's order id in cd_pedido_venda_site with
                // no integration platform. Its total 109.8 is 2 units at 54.9, and its single item
                // is the ERP product.
                pedido.Carregar(Convert.ToInt32(new Consulta().Linhas("SELECT cd_pedido_venda FROM tb_pedido_venda WHERE cd_pedido_venda_site = '" + pedidoLoja + "' AND cd_plataforma_integracao IS NULL").Single()[0]));
                Assert.Equal(109.8m, pedido.ValorTotal);
                Assert.Equal(produto, ((Terceirista.clsPedidoVendaProduto)pedido.PedidoVendaProduto[0]).Produto.CodigoProduto);

                // Once invoiced, the store shows the order as shipped.
                pedido.StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.Faturado;
                pedido.Alterar(1);
                new clsJoomla().AtualizaStatusPedido();
                // After the ERP order is marked invoiced, AtualizaStatusPedido writes "S" over the
                // store's "C" status.
                Assert.Equal("S", loja.Linhas("SELECT order_status FROM jos_vm_orders WHERE order_id = " + pedidoLoja).Single()[0]);
            });
        }

        /// <summary>The store's own database, through the site connection of the company's settings.</summary>
        private class Loja
        {
            /// <summary>
            /// The connection string is read once, when the instance is built, from the site
            /// connection of the loaded system settings, and it serves every query and insert of
            /// that instance.
            /// </summary>
            private readonly string conexao = new Func<string>(() => { clsConfiguracaoSistema c = new clsConfiguracaoSistema(); c.Carregar(); return c.ConexaoSite; })();

            public DataRow[] Linhas(string sql)
            {
                DataTable tabela = new DataTable();
                // The adapter opens and closes the connection itself. Select with no arguments
                // returns every row of the filled table, so callers can use Single or an index on
                // them.
                new MySql.Data.MySqlClient.MySqlDataAdapter(sql, conexao).Fill(tabela);
                return tabela.Select();
            }

            public int Inserir(string sql)
            {
                using (MySql.Data.MySqlClient.MySqlConnection c = new MySql.Data.MySqlClient.MySqlConnection(conexao))
                {
                    c.Open();
                    MySql.Data.MySqlClient.MySqlCommand comando = new MySql.Data.MySqlClient.MySqlCommand(sql, c);
                    comando.ExecuteNonQuery();
                    // LastInsertedId is a long cast to int, which is enough for the auto-increment
                    // ids of these test rows.
                    return (int)comando.LastInsertedId;
                }
            }
        }

        /// <summary>The store's integration row of a platform (clsECommerce.Incluir), replacing the one there.</summary>
        private static void Integracao(int plataforma, string url, string loja, string login, string chave)
        {
            clsECommerce ecommerce = new clsECommerce();
            ecommerce.CarregaDadosWebService(plataforma);
            // Clone copies only the columns, so the new row has to supply its values in exactly
            // the order of the columns CarregaDadosWebService returned.
            DataTable dados = ecommerce.DadosWebService.Clone();
            // An existing row's code is reused so that Incluir replaces that row, and 0 is passed
            // when the platform has none yet.
            int codigo = ecommerce.DadosWebService.Rows.Count == 0 ? 0 : Convert.ToInt32(ecommerce.DadosWebService.Rows[0]["cd_dados_integracao_ecommerce"]);
            // The values fill, in order, the row code, the platform, an empty text, the address,
            // the login, the key and the store, and the last two columns are left null.
            dados.Rows.Add(codigo, plataforma, string.Empty, url, login, chave, loja, DBNull.Value, DBNull.Value);
            clsECommerce.Incluir(dados, 1);
        }
    }
}
