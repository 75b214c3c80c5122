/*
 * Calls four generated SOAP proxies from inside the hosted session that Sessao.Executar sets up,
 * and checks the typed replies. Each test builds the request objects its proxy needs, makes one
 * call and asserts on fields of the result. The replies echo back the inputs, so every expected
 * value follows from the arguments passed.
 */
using Xunit;

namespace lormero.Negocio.Tests
{
    // One call a SOAP proxy, inside the hosted web/ app, so each proxy takes its URL from its setting in
    // web/web.config (the stand-ins in stubs/servicos).
    public class ProxyTests
    {
        [Fact]
        public void MagentoListaProdutosDoCatalogo()
        {
            Sessao.Executar(() =>
            {
                ws_Magento.filters filtro = new ws_Magento.filters();
                // The filter array holds exactly one associativeEntity. The key and value set on
                // it next are the parts the expected product name repeats.
                filtro.filter = new ws_Magento.associativeEntity[] { new ws_Magento.associativeEntity() };
                filtro.filter[0].key = "sku";
                filtro.filter[0].value = "CAM-01";
                ws_Magento.catalogProductEntity[] produtos = new ws_Magento.MagentoService().catalogProductList("sessao", filtro, "default");
                Assert.Single(produtos);
                Assert.Equal("CAM-01", produtos[0].sku);
                Assert.Equal("sku CAM-01 (default)", produtos[0].name);
            });
        }

        [Fact]
        public void MagentoNorraBexListaProdutosDoCatalogo()
        {
            Sessao.Executar(() =>
            {
                ws_Magento_NorraBex.filters filtro = new ws_Magento_NorraBex.filters();
                filtro.filter = new ws_Magento_NorraBex.associativeEntity[] { new ws_Magento_NorraBex.associativeEntity() };
                filtro.filter[0].key = "status";
                filtro.filter[0].value = "1";
                // The reply's name joins the filter key, the filter value and the store code in
                // brackets, so "status", "1" and "loja" give "status 1 (loja)".
                ws_Magento_NorraBex.catalogProductEntity[] produtos = new ws_Magento_NorraBex.MagentoService().catalogProductList("sessao", filtro, "loja");
                Assert.Single(produtos);
                Assert.Equal("status 1 (loja)", produtos[0].name);
            });
        }

        [Fact]
        public void TrayConsultaStatusDoPedido()
        {
            Sessao.Executar(() =>
            {
                string pedido = "1234";
                string status;
                // pedido goes by ref and status comes back through out. The assertions check that
                // the order code returns unchanged and that the status text names both it and the
                // store code "77".
                string retorno = new ws_Tray.TrayWebServicewsdl().fWSConsultaStatusPedido("77", "usuario", "senha", ref pedido, out status);
                Assert.Equal("OK", retorno);
                Assert.Equal("1234", pedido);
                Assert.Equal("Pedido 1234 da loja 77", status);
            });
        }

        [Fact]
        public void VtexBuscaSkuPeloEan()
        {
            Sessao.Executar(() =>
            {
                ws_Vtex.StockKeepingUnitDTO sku = new ws_Vtex.Service().StockKeepingUnitGetByEan("7891234567895");
                // The expected Id equals the last six digits of the EAN passed in.
                Assert.Equal(567895, sku.Id);
                Assert.Equal("7891234567895", sku.RefId);
                Assert.Equal("SKU 7891234567895", sku.Name);
            });
        }
    }
}
