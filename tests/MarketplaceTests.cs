using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace lormero.Negocio.Tests
{
    public class MarketplaceTests
    {
        [Fact]
        public void NuvemShopCategoriasProdutoEstoqueEFaturasDoPedidoPeloRelay()
        {
            Sessao.Executar(() =>
            {
                // A store of its own for this run: the relay keeps each store by its API address.
                string url = "https://api.nuvemshop.com.br/v1/" + DateTime.Now.Ticks % 100000000 + "/";
                List<RootCategoryNuvemShop> categorias = new RootCategoryNuvemShop().BuscaCategorias(url, "lormero", "token-loja");
                RootCategoryNuvemShop acrilicas = categorias.Single(c => c.Name.Pt == "Tintas Acrílicas");
                RootCategoryNuvemShop tintas = categorias.Single(c => c.Id == acrilicas.Parent);
                Assert.Contains(acrilicas.Id, tintas.Subcategories);

                string sku = "TA18-" + DateTime.Now.Ticks % 100000;
                ProductNS novo = new ProductNS
                {
                    Name = new Dictionary<string, string> { { "pt", "Tinta Acrílica Branca 18L" } },
                    Categories = new List<int> { acrilicas.Id },
                    SeoTitle = "Tinta branca",
                    Variants = new List<ProductVariant> { new ProductVariant { Sku = sku, Price = "289.90", Stock = 3 } }
                };
                string criado = novo.CriarProduto(url, "lormero", "token-loja", JsonConvert.SerializeObject(novo));
                int idProduto = (int)JObject.Parse(criado)["id"];

                ProductNuvemShop achado = ProductNuvemShop.BuscarProduto(url, "lormero", "token-loja", sku);
                Assert.Equal(idProduto, achado.Id);
                Assert.Equal("Tintas Acrílicas", achado.Categories.Single().Name.Pt);
                Assert.Equal("Tinta branca", achado.SeoTitle.Pt);
                Assert.Equal(3, achado.Variants.Single().Stock);

                InvoiceOrderNuvemShop fatura = new InvoiceOrderNuvemShop
                {
                    Namespace = "nfe", Key = "list", Description = "Lista de NFes", OwnerResource = "Order", OwnerId = 70123,
                    Value = "[{\"key\":\"35260112345678000190550010000001231000001234\",\"link\":\"saida/35260112345678000190550010000001231000001234-completo.xml\"}]"
                };
                InvoiceOrderNuvemShop gravada = fatura.CriaFaturas(url, "lormero", "token-loja", JsonConvert.SerializeObject(fatura), "70123");
                Assert.True(gravada.Id > 0);
                Assert.Equal(70123, gravada.OwnerId);
                string faturas = fatura.BuscaFaturas(url, "lormero", "token-loja", "70123");
                Assert.Contains("35260112345678000190550010000001231000001234", faturas);

                // A token the store does not accept comes back as the relay's error.
                Assert.ThrowsAny<Exception>(() => ProductNuvemShop.BuscarProduto(url, "lormero", string.Empty, sku));
            });
        }
    }
}
