using System;
using System.Data;
using Xunit;
using Terceirista = lormero.Negocio.Segmento.Terceirista;
using Tinta = lormero.Negocio.Segmento.Tinta;

namespace lormero.Negocio.Tests
{
    public class PedidoTests
    {
        // COM10: a Terceirista order with two items is saved, loaded, found by its client and status, and its
        // status is changed.
        [Fact]
        public void PedidoTerceiristaComDoisItensGravaCarregaPesquisaEMudaStatus()
        {
            Sessao.Executar(() =>
            {
                int cliente = new clsCliente { RazaoSocial = "Cliente do Pedido Ltda", CNPJ = DateTime.Now.Ticks.ToString().Substring(4, 14), CodigoUsuario = 1 }.Inserir();
                Terceirista.clsPedidoVenda pedido = new Terceirista.clsPedidoVenda();
                pedido.CodigoCliente = cliente;
                pedido.StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.Analise;
                pedido.DataEntrega = new DateTime(2030, 5, 10);
                pedido.ValorTotal = 150m;
                foreach (int produto in new[] { 101, 102 })
                {
                    Terceirista.clsPedidoVendaProduto item = new Terceirista.clsPedidoVendaProduto();
                    item.Produto.CodigoProduto = produto;
                    item.Quantidade = produto - 100;
                    item.ValorUnitario = 50m;
                    pedido.PedidoVendaProduto.Add(item);
                }
                int codigo = pedido.Inserir(1);

                Terceirista.clsPedidoVenda lido = new Terceirista.clsPedidoVenda();
                lido.Carregar(codigo);
                Assert.Equal(cliente, lido.CodigoCliente);
                Assert.Equal("Cliente do Pedido Ltda", lido.RazaoSocialCliente);
                Assert.Equal(new DateTime(2030, 5, 10), lido.DataEntrega);
                Assert.Equal(2, lido.PedidoVendaProduto.Count);
                Terceirista.clsPedidoVendaProduto segundo = (Terceirista.clsPedidoVendaProduto)lido.PedidoVendaProduto[1];
                Assert.Equal(102, segundo.Produto.CodigoProduto);
                Assert.Equal(2m, segundo.Quantidade);

                Func<clsPedidoVenda.eStatusPedidoVenda, DataTable> pesquisar = status => new Terceirista.clsPedidoVenda().Pesquisar(cliente, null, null, int.MinValue, status,
                    int.MinValue, int.MinValue, null, DateTime.MinValue, DateTime.MinValue, int.MinValue, false, clsPedidoVenda.eEcommerce.Nulo, false, -1, -1,
                    int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, 10, 1, string.Empty, 2, false, int.MinValue,
                    DateTime.MinValue, DateTime.MinValue, int.MinValue, int.MinValue, false, int.MinValue, false, null, int.MinValue, int.MinValue).Tables[0];
                Assert.Single(pesquisar(clsPedidoVenda.eStatusPedidoVenda.Analise).Rows);

                lido.StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.Faturado;
                lido.Alterar(1);
                Assert.Empty(pesquisar(clsPedidoVenda.eStatusPedidoVenda.Analise).Rows);
                DataTable faturados = pesquisar(clsPedidoVenda.eStatusPedidoVenda.Faturado);
                Assert.Equal(codigo, Convert.ToInt32(faturados.Rows[0]["cd_pedido_venda"]));
                lido = new Terceirista.clsPedidoVenda();
                lido.Carregar(codigo);
                Assert.Equal(2, lido.PedidoVendaProduto.Count);
            });
        }

        // COM10: a Tinta order with one item is saved, loaded with its item and found by its code.
        [Fact]
        public void PedidoTintaGravaCarregaEPesquisa()
        {
            Sessao.Executar(() =>
            {
                Tinta.clsPedidoVenda pedido = new Tinta.clsPedidoVenda();
                pedido.CodigoCliente = 7;
                pedido.OrdemCompra = "OC-TINTA-1";
                pedido.StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.Analise;
                Tinta.clsPedidoVendaProduto item = new Tinta.clsPedidoVendaProduto();
                item.Produto.CodigoProduto = 301;
                item.Quantidade = 4m;
                pedido.PedidoVendaProduto.Add(item);
                int codigo = pedido.Inserir(1);

                Tinta.clsPedidoVenda lido = new Tinta.clsPedidoVenda();
                lido.Carregar(codigo);
                Assert.Equal(7, lido.CodigoCliente);
                Assert.Equal("OC-TINTA-1", lido.OrdemCompra);
                Assert.Equal(clsPedidoVenda.eStatusPedidoVenda.Analise, lido.StatusPedidoVenda);
                Assert.Equal(301, ((Tinta.clsPedidoVendaProduto)lido.PedidoVendaProduto[0]).Produto.CodigoProduto);

                DataTable achados = new Tinta.clsPedidoVenda().Pesquisar(int.MinValue, null, null, int.MinValue, clsPedidoVenda.eStatusPedidoVenda.Nulo,
                    int.MinValue, codigo, DateTime.MinValue, DateTime.MinValue, false, 10, 1, string.Empty).Tables[0];
                Assert.Equal("OC-TINTA-1", achados.Rows[0]["nr_ordem_compra"]);
            });
        }
    }
}
