/*
 * Exercises the e-commerce side end to end: XML listings and imports through clsECommerce,
 * integration rows and parameters, and the VTEX, Tray, franchise-portal and Jet clients calling
 * local services. Integration rows are written through clsECommerce.Incluir, where key 0 adds a
 * row and an existing key changes that row; the Integracao helper at the end keeps one row per
 * platform this way. Store hosts and portal names carry DateTime.Now.Ticks because the local
 * services keep one JSON document per account. That document is seeded on first use, with dates
 * counted back from that moment, and every change is written back, so each run starts from the
 * seed. Most tests then read the results back through the same client or the database and compare.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using Xunit;

namespace lormero.Negocio.Tests
{
    public class ECommerceTests
    {
        /// <summary>The store listing of one query type, one element per row of its procedure.</summary>
        [Fact]
        public void ListagemXmlPorTipoConsulta()
        {
            Sessao.Executar(() =>
            {
                // The unit-of-measure listing wraps its rows in a plural root; code 3 (CX) must
                // come first and code 1 (UN) must appear somewhere after it.
                string xml = new clsECommerce { TipoConsulta = "unidade_medida" }.GerarXml();
                Assert.StartsWith("<unidades_medida><unidade_medida><unidade_medida cd_unidade_medida=\"3\" ds_unidade_medida=\"CX\" />", xml);
                Assert.Contains("<unidade_medida cd_unidade_medida=\"1\" ds_unidade_medida=\"UN\" />", xml);
                // A customer's dollar rate and percentages keep their fractions; its missing CPF is left out.
                int cliente = new clsCliente { RazaoSocial = "Loja Dolar " + DateTime.Now.Ticks, ValorDolar = 5.25, PercentualDesconto = 2.5m, CodigoUsuario = 1 }.Inserir();
                xml = new clsECommerce { TipoConsulta = "cliente" }.GerarXmlCliente();
                // The attribute checks are limited to this customer's element, from its opening
                // tag to the first "/>", so they cannot match another customer.
                xml = xml.Substring(xml.IndexOf("<cliente cd_cliente=\"" + cliente + "\""));
                xml = xml.Substring(0, xml.IndexOf("/>"));
                Assert.Contains(" vlr_dolar=\"5.25\"", xml);
                // The decimal 2.5 is written with four places, 2.5000, while the double 5.25 keeps
                // its own digits.
                Assert.Contains(" nr_perc_desconto=\"2.5000\"", xml);
                Assert.DoesNotContain(" nr_cpf=", xml);
                // So do a product's tax percentages.
                int produto = new clsProduto { NumeroCodigoProduto = "LX-" + DateTime.Now.Ticks, NomeProduto = "Tinta Piso", Ipi = 6.5m }.Inserir(1, true);
                xml = new clsECommerce { TipoConsulta = "produto" }.GerarXml();
                xml = xml.Substring(xml.IndexOf("<produto cd_produto=\"" + produto + "\""));
                Assert.Contains(" nr_ipi=\"6.5000\"", xml.Substring(0, xml.IndexOf("/>")));
            });
        }

        /// <summary>A customer (address, contact, phone) and then its order of two items, each imported from the store's XML.</summary>
        [Fact]
        public void ClienteEPedidoImportadosDeXml()
        {
            Sessao.Executar(() =>
            {
                string cnpj = DateTime.Now.Ticks.ToString().Substring(4, 14);
                clsECommerce ecommerce = new clsECommerce();
                // The customer element and its address are siblings under clientes, with the
                // person and the phone nested in the address. The load below shows that the
                // address, person and phone all end up under the customer.
                ecommerce.InsereCliente(1, "<clientes><cliente ds_razao_social=\"Loja Virtual Aurora Ltda\" nr_cnpj=\"" + cnpj + "\" />"
                    + "<endereco ds_endereco=\"Rua do Porto\" nr_numero=\"55\" ds_cidade=\"Santos\" ds_uf=\"SP\" nr_cep=\"11010000\">"
                    + "<pessoa ds_nome=\"Aurora Lima\" ds_email=\"aurora@loja.example\"><telefone nr_ddd=\"13\" nr_telefone=\"32223333\" /></pessoa>"
                    + "</endereco></clientes>", 1);

                // The customer is found by its unique CNPJ alone, the same search the commercial
                // tests use.
                DataTable achados = new clsCliente().Pesquisar(int.MinValue, string.Empty, string.Empty, string.Empty, string.Empty, cnpj, int.MinValue, false).Tables[0];
                Assert.Single(achados.Rows);
                int cliente = Convert.ToInt32(achados.Rows[0][0]);
                clsCliente lido = new clsCliente();
                lido.carregar(cliente);
                clsEndereco endereco = (clsEndereco)lido.Endereco[0];
                Assert.Equal("Santos", endereco.Cidade);
                Assert.Equal("32223333", ((clsTelefone)((clsPessoa)endereco.Pessoas[0]).Telefones[0]).Telefone);

                int produto = new clsProduto { NumeroCodigoProduto = "EC-" + DateTime.Now.Ticks, NomeProduto = "Vela Aromática" }.Inserir(1, true);
                int difusor = new clsProduto { NumeroCodigoProduto = "ED-" + DateTime.Now.Ticks, NomeProduto = "Difusor Cítrico" }.Inserir(1, true);
                // Two items, 3 x 30 = 90 and 2 x 25 = 50, whose sum matches the stated vlr_total
                // of 140.
                ecommerce.InserePedidoVenda(1, "<pedidos><pedido_venda cd_cliente=\"" + cliente + "\" vlr_total=\"140\" fg_ecommerce=\"1\">"
                    + "<item vlr_unitario=\"30\" nr_quantidade=\"3\" vlr_produto=\"90\"><produto cd_produto=\"" + produto + "\" /></item>"
                    + "<item vlr_unitario=\"25\" nr_quantidade=\"2\" vlr_produto=\"50\"><produto cd_produto=\"" + difusor + "\" /></item>"
                    + "</pedido_venda></pedidos>", 1);

                // Only the customer filter is set. Table 0 holds the orders and table 1 their
                // items.
                DataSet pedidos = new clsPedidoVenda().PesquisarProd(cliente, int.MinValue, clsPedidoVenda.eStatusPedidoVenda.Nulo, int.MinValue, int.MinValue, int.MinValue);
                Assert.Single(pedidos.Tables[0].Rows);
                Assert.Equal(140m, Convert.ToDecimal(pedidos.Tables[0].Rows[0]["vlr_total"]));
                // Sorting by cd_produto gives the items a fixed order to compare against.
                DataRow[] itens = pedidos.Tables[1].Select(string.Empty, "cd_produto");
                Assert.Equal(new[] { produto, difusor }, itens.Select(r => Convert.ToInt32(r["cd_produto"])).ToArray());
                Assert.Equal(new[] { 3m, 2m }, itens.Select(r => Convert.ToDecimal(r["nr_quantidade"])).ToArray());
            });
        }

        /// <summary>The stock file for the store: each product's code, SKU and balance.</summary>
        [Fact]
        public void ArquivoDeEstoqueDaLoja()
        {
            Sessao.Executar(() =>
            {
                string sku = "EST-" + DateTime.Now.Ticks;
                int produto = new clsProduto { NumeroCodigoProduto = sku, NomeProduto = "Sabonete Flor de Laranjeira" }.Inserir(1, true);
                // A movement of type 0 with quantity 6 gives the new product a balance of 6.
                new clsEstoque { CodigoProduto = produto, TipoMovimentacao = 0, Quantidade = 6m }.Movimenta(1);

                string xml = new clsECommerce().GeraXmlEstoqueWebservice();
                // The expected quantity is 6 formatted with four decimals in the test's culture,
                // for example 6.0000.
                Assert.Contains("<saldo_estoque><id>" + produto + "</id><cd_sku>" + sku + "</cd_sku><nr_quantidade>" + 6m.ToString("0.0000") + "</nr_quantidade>", xml);
            });
        }

        /// <summary>A store's credentials saved with Incluir and read back per platform; a second save changes the same row.</summary>
        [Fact]
        public void CredenciaisDaLojaGravadasELidas()
        {
            Sessao.Executar(() =>
            {
                string login = "integrador" + DateTime.Now.Ticks;
                clsECommerce ecommerce = new clsECommerce();
                // Platform 7's rows are loaded first, to count them and to copy their schema with
                // Clone.
                ecommerce.CarregaDadosWebService(7);
                int antes = ecommerce.DadosWebService.Rows.Count;
                DataTable dados = ecommerce.DadosWebService.Clone();
                // The values follow the cloned table's column order: key 0 for a new row, platform
                // 7, name, URL, login, key, identifier, then two nulls. The login carries ticks so
                // the row can be picked out.
                dados.Rows.Add(0, 7, "Woocommerce", "http://loja.example/wp-json", login, "ck_123", "cs_456", DBNull.Value, DBNull.Value);
                clsECommerce.Incluir(dados, 1);

                ecommerce.CarregaDadosWebService(7);
                DataRow[] linhas = ecommerce.DadosWebService.Select("ds_login_webservice = '" + login + "'");
                Assert.Single(linhas);
                // ds_indentificador_webservice holds the value given sixth in Rows.Add.
                Assert.Equal("cs_456", linhas[0]["ds_indentificador_webservice"]);

                // Reusing the saved row's key turns the second Incluir into a change of that row.
                dados.Rows[0]["cd_dados_integracao_ecommerce"] = linhas[0]["cd_dados_integracao_ecommerce"];
                dados.Rows[0]["ds_refresh_token"] = "renovado";
                clsECommerce.Incluir(dados, 1);
                ecommerce.CarregaDadosWebService(7);
                // Two saves add a single row: the first, with key 0, inserts, and the second, with
                // the real key, updates, as the new refresh token confirms.
                Assert.Equal(antes + 1, ecommerce.DadosWebService.Rows.Count);
                Assert.Equal("renovado", ecommerce.DadosWebService.Select("ds_login_webservice = '" + login + "'")[0]["ds_refresh_token"]);
            });
        }

        /// <summary>A product linked to an integration gets its publication status and store code, read back by platform.</summary>
        [Fact]
        public void SituacaoDaPublicacaoGravadaELida()
        {
            Sessao.Executar(() =>
            {
                DataTable dados = new DataTable();
                // This table is built by column name, in an order that differs from the loaded
                // schema, for platform 2.
                foreach (string coluna in new[] { "cd_dados_integracao_ecommerce", "ds_url_webservice", "ds_login_webservice", "ds_chave_webservice", "ds_indentificador_webservice", "cd_plataforma_ecommerce", "cd_centro_custo", "ds_refresh_token" })
                    dados.Columns.Add(coluna);
                dados.Rows.Add(0, "http://loja.example", "publicador", "chave", "id", 2, null, null);
                clsECommerce.Incluir(dados, 1);
                clsECommerce ecommerce = new clsECommerce();
                ecommerce.CarregaDadosWebService(2);
                // The platform 2 row just saved is taken to be the last one loaded.
                int integracao = Convert.ToInt32(ecommerce.DadosWebService.Rows[ecommerce.DadosWebService.Rows.Count - 1]["cd_dados_integracao_ecommerce"]);

                int produto = new clsProduto { NumeroCodigoProduto = "PB-" + DateTime.Now.Ticks, NomeProduto = "Difusor de Bambu" }.Inserir(1, true);
                // Gravar answers the link's key, which is later passed to
                // AtualizacaoSituacaoPublicacao.
                int vinculo = new Segmento.Terceirista.clsProdutoEcommerce { codigoProduto = produto, codigoDadosIntegracaoEcommerce = integracao, flagHabilitado = true }.Gravar(1);
                // A later link loads by its own key, not as the first link of the table.
                int outro = new clsProduto { NumeroCodigoProduto = "PC-" + DateTime.Now.Ticks, NomeProduto = "Vela de Soja" }.Inserir(1, true);
                // The key Gravar answers for the second link is the only value lido holds before
                // Carregar.
                Segmento.Terceirista.clsProdutoEcommerce lido = new Segmento.Terceirista.clsProdutoEcommerce { codigoProdutoDadoIntegracaoEcommerce = new Segmento.Terceirista.clsProdutoEcommerce { codigoProduto = outro, codigoDadosIntegracaoEcommerce = integracao }.Gravar(1) };
                lido.Carregar();
                Assert.Equal(outro, lido.codigoProduto);
                Assert.Equal("Vela de Soja", lido.descricaoProduto);
                // After this call the publication must read status 2 with the store code MAG-7781.
                ecommerce.AtualizacaoSituacaoPublicacao(produto, 1, 2, "MAG-7781", vinculo);

                // The publication is found when the search asks for platform 2 and not when it
                // asks for platform 3.
                DataTable publicacoes = ecommerce.SelecionaPublicacoes(produto, 2, int.MinValue);
                Assert.Single(publicacoes.Rows);
                Assert.Equal(2, Convert.ToInt32(publicacoes.Rows[0]["cd_status_publicacao"]));
                Assert.Equal("MAG-7781", publicacoes.Rows[0]["cd_codigo_produto_plataforma"]);
                Assert.Empty(ecommerce.SelecionaPublicacoes(produto, 3, int.MinValue).Rows);
            });
        }

        /// <summary>An integration's parameters saved and loaded back; the notice e-mail reaches the SMTP server.</summary>
        [Fact]
        public void ParametrosDaIntegracaoGravadosEAvisoPorEmail()
        {
            Sessao.Executar(() =>
            {
                clsParametrosEcommerce parametros = new clsParametrosEcommerce();
                // Integration code 9001 is fixed. It is saved with 5 days, then with 7, and the
                // load must show the second value.
                parametros.integracaoEcommerce = 9001;
                parametros.plataformaEcommerce = 10;
                parametros.quantidadeDiasConsultaPedidos = 5;
                parametros.statusIntegracaoCodigo = 4;
                parametros.statusIntegracaoDescricao = "A ENVIAR";
                parametros.atualizaStatusIntegracaoFlag = true;
                parametros.emailDisparoDescricao = "vendas@empresa.example";
                parametros.statusPedidoCodigo = 3;
                parametros.tipoTelefone = 2;
                parametros.inventarioCodigo = 1;
                parametros.Gravar(1);
                parametros.quantidadeDiasConsultaPedidos = 7;
                parametros.Gravar(1);

                clsParametrosEcommerce lido = new clsParametrosEcommerce();
                lido.Carregar(9001);
                Assert.Equal(10, lido.plataformaEcommerce);
                Assert.Equal(7, lido.quantidadeDiasConsultaPedidos);
                Assert.Equal("A ENVIAR", lido.statusIntegracaoDescricao);
                Assert.True(lido.atualizaStatusIntegracaoFlag);
                // This flag was never set above, so it must load as false.
                Assert.False(lido.controlaEstoqueERPFlag);
                Assert.Equal(3, lido.statusPedidoCodigo);
                // Only codes were saved. The load fills in their descriptions: phone type 2 reads
                // Celular and inventory 1 reads Estoque Principal.
                Assert.Equal("Celular", lido.dsTipoTelefone);
                Assert.Equal("Estoque Principal", lido.inventarioDescricao);

                // The ticks make the subject unique, so finding it in the SMTP log shows this
                // message was sent.
                string assunto = "Pedidos importados " + DateTime.Now.Ticks;
                lido.envioEmail("aviso@notificacoes.example", lido.emailDisparoDescricao, assunto, "<b>2 pedidos</b>", true);
                Assert.Contains("Subject: " + assunto, File.ReadAllText("/tmp/lormero-smtp.log"));
            });
        }

        /// <summary>The VTEX app token obtained through the relay and kept in the platform's integration row.</summary>
        [Fact]
        public void VtexTokenObtidoEGuardado()
        {
            Sessao.Executar(() =>
            {
                // The host carries ticks so the VTEX relay works on a store of its own for this
                // run.
                string loja = "http://aurora" + DateTime.Now.Ticks + ".vtexcommercestable.example";
                // The integration row must exist before the token request, because the token is
                // kept in that row.
                IntegracaoVtex(loja);
                string token = new VtexAPI.Token().MontaRequest("vtexappkey-aurora", "SEGREDO-APP", loja);
                // The token must be 40 lowercase hexadecimal characters.
                Assert.Matches("^[0-9a-f]{40}$", token);

                clsECommerce ecommerce = new clsECommerce();
                ecommerce.CarregaDadosWebService(3);
                // The token is stored in ds_refresh_token of platform 3's first row, and the app
                // key in ds_chave_webservice.
                Assert.Equal(token, ecommerce.DadosWebService.Rows[0]["ds_refresh_token"]);
                Assert.Equal("vtexappkey-aurora", ecommerce.DadosWebService.Rows[0]["ds_chave_webservice"]);
            });
        }

        /// <summary>The orders ready for handling in the configured days are read; one goes to handling and leaves the list.</summary>
        [Fact]
        public void VtexPedidosProntosEManuseio()
        {
            Sessao.Executar(() =>
            {
                string loja = "http://aurora" + DateTime.Now.Ticks + ".vtexcommercestable.example";
                int integracao = IntegracaoVtex(loja);
                // The order search uses a window of seven days back, so these parameters are saved
                // for the integration before the search reads them.
                clsParametrosEcommerce parametros = new clsParametrosEcommerce { integracaoEcommerce = integracao, plataformaEcommerce = 3, quantidadeDiasConsultaPedidos = 7 };
                parametros.Gravar(1);

                VtexAPI.Root pedidos = new VtexAPI.Root().BuscaListaPedidos(loja, "vtexappkey-aurora", "SEGREDO-APP", integracao);
                // The seeded store has two orders ready for handling in that window, listed in
                // this order.
                Assert.Equal(new[] { "1310601-01", "1310602-01" }, pedidos.List.ConvertAll(p => p.OrderId).ToArray());
                Assert.Equal("Joana Prado", pedidos.List[0].ClientName);

                // Moving one order to handling answers true. Its own status then reads handling,
                // and the list shrinks to the other order.
                Assert.True(new VtexAPI.OrderStatus().AtualizaStatusPedidoManuseio(loja, "vtexappkey-aurora", "SEGREDO-APP", "1310601-01"));
                Assert.Equal("handling", new VtexAPI.OrderData().BuscaPedido(loja, "vtexappkey-aurora", "SEGREDO-APP", "1310601-01").Status);
                Assert.Single(new VtexAPI.Root().BuscaListaPedidos(loja, "vtexappkey-aurora", "SEGREDO-APP", integracao).List);
                // An order already in handling is refused by the store.
                Assert.ThrowsAny<Exception>(() => new VtexAPI.OrderStatus().AtualizaStatusPedidoManuseio(loja, "vtexappkey-aurora", "SEGREDO-APP", "1310601-01"));
            });
        }

        /// <summary>A SKU's stock set in a warehouse of the store and read back; an unknown SKU is refused.</summary>
        [Fact]
        public void VtexEstoqueDoSkuAtualizado()
        {
            Sessao.Executar(() =>
            {
                string loja = "http://aurora" + DateTime.Now.Ticks + ".vtexcommercestable.example";
                // Quantity 9 is sent as JSON for SKU 101 in warehouse 1_1.
                VtexAPI.SkuStock estoque = new VtexAPI.SkuStock { Quantity = 9 };
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(estoque);
                Assert.True(estoque.AlteraEstoqueProduto(loja, "vtexappkey-aurora", "SEGREDO-APP", "101", "1_1", json));

                VtexAPI.ProductBalanceData saldo = new VtexAPI.ProductBalanceData().BuscaEstoqueSKU(loja, "vtexappkey-aurora", "SEGREDO-APP", "101");
                Assert.Single(saldo.Balance);
                // The balance shows the single warehouse holding the quantity just set.
                Assert.Equal(9, saldo.Balance[0].TotalQuantity);
                Assert.Equal("1_1", saldo.Balance[0].WarehouseId);
                Assert.ThrowsAny<Exception>(() => estoque.AlteraEstoqueProduto(loja, "vtexappkey-aurora", "SEGREDO-APP", "999", "1_1", json));
            });
        }

        /// <summary>
        /// A sales order's invoice goes to its VTEX order through the relay, which then stands invoiced; the pickup's
        /// tracking number and the delivery follow on that invoice; an order the store lacks is refused.
        /// </summary>
        [Fact]
        public void VtexNotaFiscalERastreioEnviados()
        {
            Sessao.Executar(() =>
            {
                string loja = "http://aurora" + DateTime.Now.Ticks + ".vtexcommercestable.example";
                IntegracaoVtex(loja);
                // marca is the ticks modulo 1000000, from 0 to 999999, with no padding. The CNPJ
                // pads it to ten digits after 7788: marca 4321 gives 77880000004321 and the
                // product code VT4321.
                string marca = (DateTime.Now.Ticks % 1000000).ToString();
                int cliente = new clsCliente { RazaoSocial = "Joana Prado " + marca, CNPJ = "7788" + marca.PadLeft(10, '0'), CodigoUsuario = 1 }.Inserir();
                int produto = new clsProduto { NumeroCodigoProduto = "VT" + marca, NomeProduto = "Manta de Tricô" }.Inserir(1, true);
                // A sales order of two units at 64.95, 129.90 in all, the same value the invoice
                // sends below.
                Segmento.Terceirista.clsPedidoVenda pedido = new Segmento.Terceirista.clsPedidoVenda { CodigoCliente = cliente, DataEntrega = DateTime.Today };
                Segmento.Terceirista.clsPedidoVendaProduto item = new Segmento.Terceirista.clsPedidoVendaProduto { Quantidade = 2m, ValorUnitario = 64.95m };
                item.Produto.CodigoProduto = produto;
                pedido.PedidoVendaProduto.Add(item);
                // The sales order's code serves below as the invoice number and as the key of the
                // pickup and the delivery.
                int codigo = pedido.Inserir(1);

                clsECommerce ecommerce = new clsECommerce();
                ecommerce.CarregaDadosWebService(3);
                // Only two invoice fields are set: a 44-digit access key and an invoice number.
                clsNotaFiscalEletronica nota = new clsNotaFiscalEletronica { ChaveAcesso = "35" + new string('1', 42), NumeroNF = 4711 };
                // The invoice goes to store order 1310601-01 with the value 129.90; ecommerce
                // carries platform 3's loaded row.
                new VtexAPI.OrderInvoice().CadastrarNotaFiscalFatura(nota, 129.90m, "1310601-01", ecommerce, int.MinValue, codigo);
                // The pickup adds the carrier name and tracking number to the invoice keyed by the
                // sales order's code; the reply names the store order.
                VtexAPI.OrderInvoice recibo = new VtexAPI.OrderInvoice().RegistraColeta(loja, "vtexappkey-aurora", "SEGREDO-APP", "1310601-01", codigo.ToString(), "Transportes Rápidos", "BR123456789", DateTime.Today.ToString("yyyy-MM-dd"));
                Assert.Equal("1310601-01", recibo.OrderId);
                // The delivery is registered on the same invoice, again keyed by the sales order's
                // code.
                new VtexAPI.OrderInvoice().RegistraEntrega(loja, "vtexappkey-aurora", "SEGREDO-APP", "1310601-01", codigo.ToString(), codigo.ToString(), DateTime.Today.ToString("yyyy-MM-dd"));

                // The order is read as raw JSON from the relay, to check what the store itself now
                // holds.
                Newtonsoft.Json.Linq.JObject vtex = Newtonsoft.Json.Linq.JObject.Parse(new ConexaovTex.ConexaovTex().SearchOrder(loja, "vtexappkey-aurora", "SEGREDO-APP", "1310601-01"));
                Assert.Equal("invoiced", (string)vtex["status"]);
                Newtonsoft.Json.Linq.JToken fatura = vtex["packages"].Single();
                // Values are compared as text. The invoice value and the item price come in cents
                // (129.90 becomes 12990, 64.95 becomes 6495), the invoice number is the sales
                // order's code rather than NumeroNF, and the item id is the product code.
                Assert.Equal(new[] { codigo.ToString(), "12990", "VT" + marca, "6495", "2", "BR123456789", "true" }, new[] { fatura["invoiceNumber"], fatura["invoiceValue"],
                    fatura["items"][0]["id"], fatura["items"][0]["price"], fatura["items"][0]["quantity"], fatura["trackingNumber"], fatura["isDelivered"] }.Select(v => (string)v).ToArray());
                // The same invoice aimed at an order the store does not have must throw.
                Assert.ThrowsAny<Exception>(() => new VtexAPI.OrderInvoice().CadastrarNotaFiscalFatura(nota, 129.90m, "1399999-01", ecommerce, int.MinValue, codigo));
            });
        }

        /// <summary>Tray's category tree, whole and under one category, for the mapping screens; a bad token is refused.</summary>
        [Fact]
        public void TrayCategoriasConsultadas()
        {
            Sessao.Executar(() =>
            {
                // The store path carries ticks, so each run reads a freshly seeded Tray store.
                string loja = "http://127.0.0.1:8090/Tray/aurora" + DateTime.Now.Ticks + "/web_api";
                // The token is requested with the consumer key, the consumer secret and the store
                // code, all of which the import below uses again.
                string token = new TrayAPI.Token().MontaRequest("ck-lormero-erp", "cs-lormero-erp", "loja-aurora-001", loja);

                // int.MinValue asks for the whole tree: two top categories, the first named Casa,
                // with Difusores as its second child.
                TrayAPI.CategoryTree arvore = new TrayAPI.Tray().BuscaInfo(loja, token, int.MinValue);
                Assert.Equal(2, arvore.Category.Count);
                Assert.Equal("Casa", arvore.Category[0].Category.name);
                Assert.Equal("Difusores", arvore.Category[0].Category.children[1].Category.name);

                // The subtree under category 3 holds Velas alone.
                TrayAPI.CategoryTree velas = new TrayAPI.RootCategory().BuscaCategorias(loja, token, 3);
                Assert.Single(velas.Category);
                Assert.Equal("Velas", velas.Category[0].Category.name);
                // A token the store never issued makes the request throw.
                Assert.ThrowsAny<Exception>(() => new TrayAPI.Tray().BuscaInfo(loja, "token-vencido", int.MinValue));
            });
        }

        /// <summary>
        /// Tray's two paid orders become one customer and two sales orders with their taxes and receivables; each order's
        /// status goes back to the store as integrated, and the store gets the net stock of the two products sold.
        /// </summary>
        [Fact]
        public void TrayPedidosImportadosComStatusEEstoque()
        {
            Sessao.Executar(() =>
            {
                string loja = "http://127.0.0.1:8090/Tray/aurora" + DateTime.Now.Ticks + "/web_api";
                // The code of tax situation 00 is looked up in the list rather than assumed.
                int cst00 = Convert.ToInt32(new clsSituacaoTributaria().Pesquisar().Tables[0].Select("nr_situacao_tributaria = '00'")[0]["cd_situacao_tributaria"]);
                // Ticks modulo 89999989 plus 10000000 gives an eight-digit code from 10000000 to
                // 99999988 that changes between runs.
                int ncm = 10000000 + (int)(DateTime.Now.Ticks % 89999989);
                clsNcm classificacao = new clsNcm { CodigoNcm = ncm, DescricaoNcm = "Velas " + ncm, AliquotaIpi = 0m, AliquotaPis = 1.65m, AliquotaCofins = 7.6m };
                // ICMS of 18% for sales within SP, tied to tax situation 00 and marked for
                // outgoing use.
                classificacao.NcmIcms.Add(new clsNcmIcms { UfOrigem = "SP", UfDestino = "SP", AliquotaIcms = 18m, CodigoSituacaoTributaria = cst00, UtilizacaoSaida = true });
                classificacao.Inserir(1);
                // A CFOP made of 5 and six digits taken from the ticks, for example 5000042; its
                // code is then found by searching on it.
                string cfop = "5" + (DateTime.Now.Ticks % 1000000).ToString("000000");
                new clsOperacaoFiscal { Codigo = cfop, Descricao = "Venda de mercadoria", IDSituacaoTributaria = cst00, CodigoUsuario = 1 }.Inserir();
                int operacao = Convert.ToInt32(new clsOperacaoFiscal { Codigo = cfop }.Pesquisar().Tables[0].Rows[0]["cd_operacao_fiscal"]);
                // Each array holds a product code, a name and an opening stock (10 and 5); the net
                // stock checked at the end starts from these amounts.
                foreach (string[] p in new[] { new[] { "TRAY-VELA-01", "Vela Lavanda", "10" }, new[] { "TRAY-DIF-02", "Difusor Alecrim", "5" } })
                {
                    int produto = new clsProduto { NumeroCodigoProduto = p[0], NomeProduto = p[1], CodigoNcm = ncm, CodigoOperacaoFiscal = operacao, CodigoIcmsOrigemMercadoria = 0 }.Inserir(1, true);
                    new clsEstoque { CodigoProduto = produto, TipoMovimentacao = 0, Quantidade = decimal.Parse(p[2]) }.Movimenta(1);
                }
                // The Tray integration row, with the store code as login and the consumer key and
                // secret as key and identifier.
                int integracao = Integracao(10, "Tray", loja, "loja-aurora-001", "ck-lormero-erp", "cs-lormero-erp");
                // Parameters the import needs: billing address type 1, document type, executive 1,
                // receivables on with bank 1, and status update on with status 5.
                new clsParametrosEcommerce
                {
                    integracaoEcommerce = integracao, plataformaEcommerce = 10, quantidadeDiasConsultaPedidos = 7, tipoEnderecoFaturamentoCodigo = 1,
                    tipoDocumentoLormeroCodigo = 1, executivoVendasCodigo = 1, contaReceberLancadoIntegracao = true, bancoContaReceber = 1,
                    atualizaStatusIntegracaoFlag = true, statusIntegracaoCodigo = 5
                }.Gravar(1);

                // Taxes are worked out on import for the companies the code names (286, 300).
                object empresa = HttpContext.Current.Session["v_admin_empresa_codigo"];
                // The company code is changed only around the import and restored in finally, so
                // the later steps keep the session's own company even if the import throws.
                HttpContext.Current.Session["v_admin_empresa_codigo"] = 286;
                string resultado;
                try { resultado = new TrayAPI.Root().buscaPedidos(loja, integracao, "ck-lormero-erp", "cs-lormero-erp", "loja-aurora-001", "Tray"); }
                finally { HttpContext.Current.Session["v_admin_empresa_codigo"] = empresa; }
                // Each success line yields the ERP order code as group 1 and the store's order id
                // as group 2.
                System.Text.RegularExpressions.MatchCollection importados = System.Text.RegularExpressions.Regex.Matches(resultado, @"importado: (\d+) - Codigo Pedido e-Commerce: (\d+)");
                // Order 9002 is imported first, then 9001.
                Assert.Equal(new[] { "9002", "9001" }, importados.Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[2].Value).ToArray());
                // Both orders must belong to one customer, found by that CPF, which is the fifth
                // search argument.
                DataTable clientes = new clsCliente().Pesquisar(int.MinValue, string.Empty, string.Empty, string.Empty, "12345678909", string.Empty, int.MinValue, false).Tables[0];
                Assert.Single(clientes.Rows);
                foreach (System.Text.RegularExpressions.Match importado in importados)
                {
                    Segmento.Terceirista.clsPedidoVenda pedido = new Segmento.Terceirista.clsPedidoVenda();
                    pedido.Carregar(int.Parse(importado.Groups[1].Value));
                    Assert.Equal(Convert.ToInt32(clientes.Rows[0]["cd_cliente"]), pedido.CodigoCliente);
                    // Order 9001 totals 89.80 and order 9002 totals 59.90.
                    Assert.Equal(importado.Groups[2].Value == "9001" ? 89.80m : 59.90m, pedido.ValorTotal);
                    // ICMS at 18% in SP on the goods and the freight.
                    Assert.Equal(Math.Round(pedido.ValorTotal * 0.18m, 2), ((clsPedidoVendaProduto)pedido.PedidoVendaProduto[0]).PrevisaoIcms);
                    // Receivables are searched by customer and by the document PV followed by the
                    // order code; one title for the order total is expected.
                    DataTable receber = new clsContaReceber().Pesquisar(pedido.CodigoCliente, int.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, false, "PV" + pedido.CodigoPedidoVenda);
                    Assert.Equal(pedido.ValorTotal, Convert.ToDecimal(receber.Rows.Cast<DataRow>().Single()["vlr_total"]));
                }

                string token = new TrayAPI.Token().MontaRequest("ck-lormero-erp", "cs-lormero-erp", "loja-aurora-001", loja);
                // Reads an order's status straight from the local Tray service with the same
                // token, without going through the import classes.
                Func<string, string> situacao = id => Newtonsoft.Json.JsonConvert.DeserializeObject<TrayAPI.RootPedidoCompleto>(
                    new System.Net.WebClient().DownloadString(loja + "/orders/" + id + "/complete?access_token=" + token)).Order.Status;
                // The import has already marked 9002 as integrated at the store.
                Assert.Equal("INTEGRADO ERP", situacao("9002"));
                // Status code 3 shows as ENVIADO at the store; code 99 is refused with an
                // exception.
                new TrayAPI.Root().atualizaStatus(9001, 3);
                Assert.Equal("ENVIADO", situacao("9001"));
                Assert.ThrowsAny<Exception>(() => new TrayAPI.Root().atualizaStatus(9001, 99));
                // The store gets each product's net stock: on hand less what the new orders owe.
                Assert.Equal("8", new TrayAPI.Product2().BuscaPublicacaoIndividual(token, loja, "701").stock);
                Assert.Equal("4", new TrayAPI.Product2().BuscaPublicacaoIndividual(token, loja, "702").stock);
            });
        }

        /// <summary>The franchise portal's recent orders to the supplier become a sales order with its receivable; a second run skips them.</summary>
        [Fact]
        public void FranqueadoPedidosImportadosComContaReceber()
        {
            Sessao.Executar(() =>
            {
                string s = DateTime.Now.Ticks.ToString();
                // The path's second segment, portal followed by the ticks, is the account the
                // local portal service files its store under, lower-cased with letters and digits
                // kept. This run therefore starts from the seed, with order dates counted back
                // from now.
                string portal = "http://127.0.0.1:8090/CentralFranqueado/portal" + s + "/pedidos";
                DataTable dados = new DataTable();
                foreach (string coluna in new[] { "cd_dados_integracao_ecommerce", "ds_url_webservice", "ds_login_webservice", "ds_chave_webservice", "ds_indentificador_webservice", "cd_plataforma_ecommerce", "cd_centro_custo", "ds_refresh_token" })
                    dados.Columns.Add(coluna);
                // A platform 1 row whose URL is the portal's orders path and whose key is sent as
                // x-api-key; the login with ticks picks the row out below.
                dados.Rows.Add(0, portal, "franquias" + s, "portal-chave-aurora", null, 1, null, null);
                clsECommerce.Incluir(dados, 1);
                clsECommerce ecommerce = new clsECommerce();
                ecommerce.CarregaDadosWebService(1);
                int integracao = Convert.ToInt32(ecommerce.DadosWebService.Select("ds_login_webservice = 'franquias" + s + "'")[0]["cd_dados_integracao_ecommerce"]);

                // The new document type is found back by its unique description to get its code.
                new clsTipoDocumento { Descricao = "FRANQUIA " + s, CodigoUsuario = 1 }.Inserir();
                int tipoDocumento = Convert.ToInt32(new clsTipoDocumento().Pesquisar(int.MinValue, "FRANQUIA " + s).Tables[0].Rows[0]["cd_tipo_documento"]);
                // Address type 1 is the billing type the parameters name, and the address carries
                // a contact person.
                clsEndereco endereco = new clsEndereco { TipoEndereco = 1, Endereco = "Av. Central", Numero = "900", Cidade = "Campinas", UF = "SP" };
                endereco.Pessoas.Add(new clsPessoa { Nome = "Lia Franquias" });
                // This trade name is what the check below expects on the imported order's
                // customer.
                clsCliente franqueado = new clsCliente { RazaoSocial = "Aurora Centro Comércio Ltda", NomeFantasia = "Franquia Aurora Centro", CNPJ = s.Substring(4, 14), CodigoUsuario = 1 };
                franqueado.Endereco.Add(endereco);
                franqueado.Inserir();
                // These two products are created before the import; the imported order must come
                // with two items.
                new clsProduto { NumeroCodigoProduto = "CF-VELA-01", NomeProduto = "Vela Lavanda" }.Inserir(1, true);
                new clsProduto { NumeroCodigoProduto = "CF-DIF-02", NomeProduto = "Difusor Alecrim" }.Inserir(1, true);
                new clsParametrosEcommerce
                {
                    integracaoEcommerce = integracao, tipoEnderecoFaturamentoCodigo = 1, tipoDocumentoEcommerceCodigo = tipoDocumento,
                    tipoDocumentoLormeroCodigo = tipoDocumento, executivoVendasCodigo = 1, contaReceberLancadoIntegracao = true, bancoContaReceber = 1
                }.Gravar(1);

                // Orders from seven days back are requested. Each answer row holds the portal's
                // order id, the ERP order code and an error text.
                System.Collections.Generic.List<string[]> importados = new CentralFranqueado.Root().buscaPedidos(portal, "portal-chave-aurora", "Central do Franqueado", integracao, DateTime.Today.AddDays(-7));
                Assert.Single(importados);
                Assert.Equal("48201", importados[0][0]);
                // An empty error text marks a successful import.
                Assert.Equal(string.Empty, importados[0][2]);
                int codigo = int.Parse(importados[0][1]);

                Segmento.Terceirista.clsPedidoVenda pedido = new Segmento.Terceirista.clsPedidoVenda();
                pedido.Carregar(codigo);
                clsCliente comprador = new clsCliente();
                comprador.carregar(pedido.CodigoCliente);
                Assert.Equal("Franquia Aurora Centro", comprador.NomeFantasia);
                // The portal's order id is kept on the sales order.
                Assert.Equal("48201", pedido.codigoPedidoVendaSite);
                Assert.Equal(2, pedido.PedidoVendaProduto.Count);
                DataTable receber = new clsContaReceber().Pesquisar(pedido.CodigoCliente, int.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, false, "PV" + codigo);
                // 4 x 12.50 + 2 x 30.00: the items' values, not their unit prices.
                Assert.Equal(110m, Convert.ToDecimal(receber.Rows.Cast<DataRow>().Single()["vlr_total"]));

                // The same call again imports nothing, because the order is already in.
                Assert.Empty(new CentralFranqueado.Root().buscaPedidos(portal, "portal-chave-aurora", "Central do Franqueado", integracao, DateTime.Today.AddDays(-7)));
                // A key the portal does not know gives an error line, not an import.
                Assert.StartsWith("Falha ao montar requisição", new CentralFranqueado.Root().buscaPedidos(portal, "chave-errada", "Central do Franqueado", integracao, DateTime.Today)[0][2]);
            });
        }

        /// <summary>
        /// The Jet import's local part: its integration row found among the stores' rows and the credentials it signs in
        /// with at Jet's own address (written into the code, not called here); the order queue it reads through the relay comes
        /// back into the code's queue types, and an order's status built as the import builds it is taken by the relay.
        /// </summary>
        [Fact]
        public void JetFilaDePedidosEStatusPelaRetransmissora()
        {
            Sessao.Executar(() =>
            {
                string s = DateTime.Now.Ticks.ToString();
                DataTable dados = new DataTable();
                foreach (string coluna in new[] { "cd_dados_integracao_ecommerce", "ds_url_webservice", "ds_login_webservice", "ds_chave_webservice", "ds_indentificador_webservice", "cd_plataforma_ecommerce", "cd_centro_custo", "ds_refresh_token" })
                    dados.Columns.Add(coluna);
                // A platform 13 row whose URL field holds a plain label with ticks, used below to
                // find the row.
                dados.Rows.Add(0, "loja-jet-" + s, "integrador@jet", "senha-jet", "loja-aurora", 13, null, null);
                clsECommerce.Incluir(dados, 1);
                clsECommerce lojas = new clsECommerce();
                // int.MinValue loads the rows of every platform.
                lojas.CarregaDadosWebService(int.MinValue);
                DataRow jet = lojas.DadosWebService.Select("ds_url_webservice = 'loja-jet-" + s + "'").Single();
                Assert.Equal(13, Convert.ToInt32(jet["cd_plataforma_ecommerce"]));
                // The credentials are built from the row's login, key, identifier and URL fields,
                // in that order.
                JetAPI.Credenciais credenciais = new JetAPI.Credenciais(jet["ds_login_webservice"].ToString(), jet["ds_chave_webservice"].ToString(),
                    jet["ds_indentificador_webservice"].ToString(), jet["ds_url_webservice"].ToString());
                // Pins the exact JSON the credentials serialize to; the stored values do not
                // appear in it in plain form.
                Assert.Equal("{\"UserName\":\"aW50ZWdyYWRvckBqZXQ=\",\"Password\":\"c2VuaGEtamV0\",\"StoreID\":\"bG9qYS1hdXJvcmE=\"}", Newtonsoft.Json.JsonConvert.SerializeObject(credenciais));
                string api = "https://adm-pedido-neo1.plataformaneo.com.br/api/v1";
                // The relay client makes the calls, with a fixed bearer token.
                ConexaoJet.ConexaoJet relay = new ConexaoJet.ConexaoJet();
                System.Collections.Generic.List<JetAPI.OrderQueue> fila = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<JetAPI.OrderQueue>>(
                    relay.BuscaPedido(api + "/adm_order/GetQueue?integrationKey=" + credenciais.ApiIntegracao, "GET", null, "Bearer sessao-jet"));
                // Two queued orders: the first is 88001, with its first item and first status as
                // seeded.
                Assert.Equal(2, fila.Count);
                Assert.Equal(88001, fila[0].Pedido.IdOrder);
                Assert.Equal("JET-TOALHA-01", fila[0].Pedido.OrderItems[0].ProductCode);
                Assert.Equal("Pagamento confirmado", fila[0].Pedido.HistoryListOrderStatus[0].StatusName);
                // A kit component whose unit price has cents.
                Assert.Equal(12.45, Newtonsoft.Json.JsonConvert.DeserializeObject<JetAPI.ProductKit>("{\"idProduct\": 7, \"quantity\": 2, \"unitPrice\": 12.45, \"total\": 24.9}").UnitPrice);

                // Status 05, named Integrado ERP, for order 88001, built with the same arguments
                // the import uses.
                JetAPI.UpdateOrderStatus status = new JetAPI.UpdateOrderStatus(88001, "05", "Atualização de status na integração", "1", "Integrado ERP", string.Empty, 1, DateTime.Now);
                string url = api + "/adm_orderstatus/SetOrderStatus?integrationKey=" + credenciais.ApiIntegracao + "&sendEmail=False&sendAnyMarket=False&deleteStockReservation=False";
                // With the bearer token the relay accepts the status; with no token it answers
                // false.
                Assert.True(relay.AlterarStatusPedido(url, "POST", Newtonsoft.Json.JsonConvert.SerializeObject(status), "Bearer sessao-jet"));
                Assert.False(relay.AlterarStatusPedido(url, "POST", Newtonsoft.Json.JsonConvert.SerializeObject(status), null));
                fila = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<JetAPI.OrderQueue>>(
                    relay.BuscaPedido(api + "/adm_order/GetQueue?integrationKey=" + credenciais.ApiIntegracao, "GET", null, "Bearer sessao-jet"));
                Assert.Equal("Integrado ERP", fila[0].Pedido.NameStatus);
                // The queue now shows the new status name, and the order's history has gained an
                // entry.
                Assert.Equal(2, fila[0].Pedido.HistoryListOrderStatus.Count);
            });
        }

        /// <summary>The integration row of a VTEX store (platform 3).</summary>
        private static int IntegracaoVtex(string loja)
        {
            // The app secret is passed as both the login and the identifier, and the app key as
            // the key, which the token test checks in ds_chave_webservice.
            return Integracao(3, "Vtex", loja, "SEGREDO-APP", "vtexappkey-aurora", "SEGREDO-APP");
        }

        /// <summary>The one integration row of a platform, made or changed through clsECommerce.Incluir; answers its code.</summary>
        private static int Integracao(int plataforma, string nome, string url, string login, string chave, string identificador)
        {
            clsECommerce ecommerce = new clsECommerce();
            ecommerce.CarregaDadosWebService(plataforma);
            DataTable dados = ecommerce.DadosWebService.Clone();
            // Takes the first loaded row's key, or 0 when the platform has no row, so Incluir
            // changes that row or adds the first one.
            int codigo = ecommerce.DadosWebService.Rows.Count == 0 ? 0 : Convert.ToInt32(ecommerce.DadosWebService.Rows[0]["cd_dados_integracao_ecommerce"]);
            // The values follow the loaded schema's column order, as in the credentials test.
            dados.Rows.Add(codigo, plataforma, nome, url, login, chave, identificador, DBNull.Value, DBNull.Value);
            clsECommerce.Incluir(dados, 1);
            ecommerce.CarregaDadosWebService(plataforma);
            // The first row's key is read again after saving, which for a new row gives the key
            // Incluir assigned to it.
            return Convert.ToInt32(ecommerce.DadosWebService.Rows[0]["cd_dados_integracao_ecommerce"]);
        }
    }
}
