/*
 * Integration tests that run the sales-order, goods-return and load-assembly classes of several
 * segments through save, load, search and status changes, checking what comes back. Each test
 * wraps its steps in Sessao.Executar, fills an object through its properties and calls Inserir
 * with user code 1. It then reads the result back through a fresh instance's Carregar or through a
 * Pesquisar call. Clients 900007 and 900009 and products 102, 301, 401, 501 and 601 are fixed
 * codes that no test here inserts. NovoPedido builds the order shared by the return, load and app
 * tests.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using Cosmetico = lormero.Negocio.Segmento.Cosmetico;
using Terceirista = lormero.Negocio.Segmento.Terceirista;
using Tinta = lormero.Negocio.Segmento.Tinta;
using Usinagem = lormero.Negocio.Segmento.Usinagem;

namespace lormero.Negocio.Tests
{
    public class PedidoTests
    {
        // A Terceirista order with two items is saved, loaded, found by its client and status, and its
        // status is changed.
        [Fact]
        public void PedidoTerceiristaComDoisItensGravaCarregaPesquisaEMudaStatus()
        {
            Sessao.Executar(() =>
            {
                // The CNPJ is the 14 digits of the current tick count starting at index 4, so each
                // run gets a different value. This needs a tick string of at least 18 digits, or
                // Substring throws.
                int cliente = new clsCliente { RazaoSocial = "Cliente do Pedido Ltda", CNPJ = DateTime.Now.Ticks.ToString().Substring(4, 14), CodigoUsuario = 1 }.Inserir();
                Terceirista.clsPedidoVenda pedido = new Terceirista.clsPedidoVenda();
                pedido.CodigoCliente = cliente;
                pedido.StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.Analise;
                pedido.DataEntrega = new DateTime(2030, 5, 10);
                pedido.ValorTotal = 150m;
                // The product code gets a tick suffix so repeated runs don't collide, and the new
                // product's code becomes the order's first item.
                int cadastrado = new clsProduto { NumeroCodigoProduto = "PV-" + DateTime.Now.Ticks, NomeProduto = "Sabonete Erva-Doce" }.Inserir(1, true);
                // The order gets two items: the new product with quantity 1 and fixed product 102
                // with quantity 2. The reads below expect them back in this order, index 0 then
                // index 1.
                foreach (int produto in new[] { cadastrado, 102 })
                {
                    Terceirista.clsPedidoVendaProduto item = new Terceirista.clsPedidoVendaProduto();
                    item.Produto.CodigoProduto = produto;
                    item.Quantidade = produto == 102 ? 2 : 1;
                    item.ValorUnitario = 50m;
                    pedido.PedidoVendaProduto.Add(item);
                }
                // Inserir returns the new order's code, which every later read and search uses.
                int codigo = pedido.Inserir(1);

                // A fresh instance makes the asserts check stored data rather than the object that
                // was just saved.
                Terceirista.clsPedidoVenda lido = new Terceirista.clsPedidoVenda();
                lido.Carregar(codigo);
                Assert.Equal(cliente, lido.CodigoCliente);
                // The client's name is not set on the order; it comes back through CodigoCliente.
                Assert.Equal("Cliente do Pedido Ltda", lido.RazaoSocialCliente);
                Assert.Equal(new DateTime(2030, 5, 10), lido.DataEntrega);
                Assert.Equal(2, lido.PedidoVendaProduto.Count);
                // The list is cast to the Terceirista item class to reach its segment-specific
                // members.
                Terceirista.clsPedidoVendaProduto segundo = (Terceirista.clsPedidoVendaProduto)lido.PedidoVendaProduto[1];
                Assert.Equal(102, segundo.Produto.CodigoProduto);
                Assert.Equal(2m, segundo.Quantidade);
                Assert.Equal("Sabonete Erva-Doce", ((Terceirista.clsPedidoVendaProduto)lido.PedidoVendaProduto[0]).Produto.NomeProduto);

                // Only the status varies between calls; the client filter is the client created
                // above. The other arguments hold the sentinel values these tests use wherever a
                // filter is not wanted.
                Func<clsPedidoVenda.eStatusPedidoVenda, DataTable> pesquisar = status => new Terceirista.clsPedidoVenda().Pesquisar(cliente, null, null, int.MinValue, status,
                    int.MinValue, int.MinValue, null, DateTime.MinValue, DateTime.MinValue, int.MinValue, false, clsPedidoVenda.eEcommerce.Nulo, false, -1, -1,
                    int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, 10, 1, string.Empty, 2, false, int.MinValue,
                    DateTime.MinValue, DateTime.MinValue, int.MinValue, int.MinValue, false, int.MinValue, false, null, int.MinValue, int.MinValue).Tables[0];
                // The client was created in this test, so exactly one order can match it.
                Assert.Single(pesquisar(clsPedidoVenda.eStatusPedidoVenda.Analise).Rows);

                lido.StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.Faturado;
                // After Alterar the order must drop out of the Analise search and appear under
                // Faturado.
                lido.Alterar(1);
                Assert.Empty(pesquisar(clsPedidoVenda.eStatusPedidoVenda.Analise).Rows);
                DataTable faturados = pesquisar(clsPedidoVenda.eStatusPedidoVenda.Faturado);
                Assert.Equal(codigo, Convert.ToInt32(faturados.Rows[0]["cd_pedido_venda"]));
                // Reloading after Alterar checks that the status change kept both items.
                lido = new Terceirista.clsPedidoVenda();
                lido.Carregar(codigo);
                Assert.Equal(2, lido.PedidoVendaProduto.Count);
            });
        }

        // A Tinta order with one item is saved, loaded with its item and found by its code.
        [Fact]
        public void PedidoTintaGravaCarregaEPesquisa()
        {
            Sessao.Executar(() =>
            {
                Tinta.clsPedidoVenda pedido = new Tinta.clsPedidoVenda();
                // No client is created here; the order points at fixed client 900007.
                pedido.CodigoCliente = 900007;
                pedido.OrdemCompra = "OC-TINTA-1";
                pedido.StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.Analise;
                Tinta.clsPedidoVendaProduto item = new Tinta.clsPedidoVendaProduto();
                item.Produto.CodigoProduto = 301;
                item.Quantidade = 4m;
                pedido.PedidoVendaProduto.Add(item);
                // One measurements table per product: integer keys and flags plus length and
                // height, filled for product 301.
                DataTable medidas = new DataTable();
                foreach (string coluna in new[] { "cd_produto", "cd_produto_kit", "ind_especificacao", "ind_posicao" })
                    medidas.Columns.Add(coluna, typeof(int));
                medidas.Columns.Add("fg_brinde", typeof(bool));
                medidas.Columns.Add("fg_servico", typeof(bool));
                medidas.Columns.Add("nr_comprimento", typeof(decimal));
                medidas.Columns.Add("nr_altura", typeof(decimal));
                // The height is stored as DBNull; it reads back as -1.
                medidas.Rows.Add(301, 301, 1, 2, false, false, 2.5m, DBNull.Value);
                DataSet conjunto = new DataSet();
                conjunto.Tables.Add(medidas);
                // The dictionary key 301 matches the item's product code, tying these measurements
                // to that item.
                pedido.DicMedidas = new System.Collections.Generic.Dictionary<int, DataSet> { { 301, conjunto } };
                int codigo = pedido.Inserir(1);

                Tinta.clsPedidoVenda lido = new Tinta.clsPedidoVenda();
                lido.Carregar(codigo);
                // CarregarMedidas fills Medidas for the given order and product, separate from
                // Carregar.
                lido.CarregarMedidas(codigo, 301);
                Assert.Equal(2.5m, lido.Medidas.Tables[0].Rows[0]["nr_comprimento"]);
                Assert.Equal(-1m, lido.Medidas.Tables[0].Rows[0]["nr_altura"]);
                Assert.Equal(900007, lido.CodigoCliente);
                Assert.Equal("OC-TINTA-1", lido.OrdemCompra);
                Assert.Equal(clsPedidoVenda.eStatusPedidoVenda.Analise, lido.StatusPedidoVenda);
                Assert.Equal(301, ((Tinta.clsPedidoVendaProduto)lido.PedidoVendaProduto[0]).Produto.CodigoProduto);
                // Calling Carregar a second time on the same instance must still give one item, so
                // reloading does not add to the existing list.
                lido.Carregar(codigo);
                Assert.Single(lido.PedidoVendaProduto);

                // Two Pesquisar overloads are checked, one with 13 arguments and one with 16. In
                // both, the order code in seventh place is the only filter that is set.
                DataTable achados = new Tinta.clsPedidoVenda().Pesquisar(int.MinValue, null, null, int.MinValue, clsPedidoVenda.eStatusPedidoVenda.Nulo,
                    int.MinValue, codigo, DateTime.MinValue, DateTime.MinValue, false, 10, 1, string.Empty).Tables[0];
                Assert.Equal("OC-TINTA-1", achados.Rows[0]["nr_ordem_compra"]);
                // The longer overload adds four int filters before the page arguments, all left at
                // int.MinValue.
                achados = new Tinta.clsPedidoVenda().Pesquisar(int.MinValue, null, null, int.MinValue, clsPedidoVenda.eStatusPedidoVenda.Nulo,
                    int.MinValue, codigo, DateTime.MinValue, DateTime.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, 10, 1, string.Empty).Tables[0];
                Assert.Equal("OC-TINTA-1", achados.Rows[0]["nr_ordem_compra"]);
            });
        }

        // A Terceirista order of client 900009 with one item (3 units at 10.00) of the given product.
        private static int NovoPedido(int produto)
        {
            // The order is created as DisponivelExpedicao, which the app test checks after reading
            // it back.
            Terceirista.clsPedidoVenda pedido = new Terceirista.clsPedidoVenda();
            pedido.CodigoCliente = 900009;
            pedido.StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.DisponivelExpedicao;
            Terceirista.clsPedidoVendaProduto item = new Terceirista.clsPedidoVendaProduto();
            item.Produto.CodigoProduto = produto;
            item.Quantidade = 3m;
            // Three units at 10 each; the return test credits one of them, giving 10.
            item.ValorUnitario = 10m;
            pedido.PedidoVendaProduto.Add(item);
            return pedido.Inserir(1);
        }

        // A return of one unit of an order item is saved pending, then approved.
        [Fact]
        public void DevolucaoDeUmItemEhAprovada()
        {
            Sessao.Executar(() =>
            {
                int pedido = NovoPedido(401);
                clsRMA rma = new clsRMA();
                rma.CodigoCliente = 900009;
                // The order's items come back as a table. The test fills row 0's reason code and
                // returned quantity, then hands the same table back as the return's items.
                DataTable itens = rma.BuscarProdutosPvNf(pedido, int.MinValue, int.MinValue);
                itens.Rows[0]["cd_pedido_devolucao_item_motivo"] = 1;
                itens.Rows[0]["nr_quantidade_itens"] = 1m;
                rma.DataTableItens = itens;
                // Inserir returns a DataSet whose first row holds the new return's code.
                int codigo = Convert.ToInt32(rma.Inserir(1).Tables[0].Rows[0]["cd_retorno_mercadoria_avariada"]);

                clsRMA lida = new clsRMA();
                lida.Carregar(codigo);
                // A newly saved return has status 1; setting 2 and calling AlterarPedidoAprovacao
                // moves it to approved.
                Assert.Equal(1, lida.CodigoStatusSolicitacao);
                Assert.Equal(401, Convert.ToInt32(lida.DataTableItens.Rows[0]["cd_produto"]));

                lida.CodigoStatusSolicitacao = 2;
                lida.AlterarPedidoAprovacao(1);
                clsRMA aprovada = new clsRMA();
                aprovada.CarregarPedidoAprovacao(codigo);
                Assert.Equal(2, aprovada.CodigoStatusSolicitacao);
                // The approving user comes back as the string "1", not an int.
                Assert.Equal("1", aprovada.CodigoUsuarioAprovacao);
                // The expected credit of 10 is one returned unit at the unit price of 10 set in
                // NovoPedido.
                DataTable credito = new clsRMA().RelatorioCreditoCliente(900009, DateTime.Today);
                Assert.Contains(credito.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["cd_retorno_mercadoria_avariada"]) == codigo && Convert.ToDecimal(r["vlr_credito"]) == 10m);
                // The account-executive drop-down lists the executives.
                DataTable executivos = new clsRMA().CarregaComboExecutivoConta().Tables[0];
                Assert.True(executivos.Columns.Contains("ds_nome"));
                Assert.Equal(new clsExecutivoConta().Pesquisar(null, null).Rows.Count, executivos.Rows.Count);
            });
        }

        // A load with one order is saved, loaded with the order, found by the order, and gets back a
        // returned product; a return without a load is refused. A Cosmetico load of the same order saves with it.
        [Fact]
        public void MontagemDeCargaComPedidoERetorno()
        {
            Sessao.Executar(() =>
            {
                int pedido = NovoPedido(501);
                DataTable pedidos = new DataTable();
                // The columns are added without a type, so every value below is given as text.
                foreach (string coluna in "cd_pedido_venda nr_peso_bruto fg_entregue nr_sequencia ds_informacao fg_reentrega nr_localizacao_latitude nr_localizacao_longitude ds_tipo_rota".Split(' '))
                    pedidos.Columns.Add(coluna);
                // Values follow the column order: the order code, gross weight 12, not delivered,
                // sequence 1, a note, not a redelivery, empty coordinates and the route type.
                pedidos.Rows.Add(pedido, "12", "False", "1", "Portaria", "False", "", "", "Urbana");
                clsMontagemCarga carga = new clsMontagemCarga { Motorista = "João Entregas", Placa = "ABC1D23", DataEntrega = DateTime.Today, PedidoVenda = pedidos };
                int codigo = carga.Inserir(1);

                clsMontagemCarga lida = new clsMontagemCarga();
                lida.Carregar(codigo);
                Assert.Equal("ABC1D23", lida.Placa);
                Assert.Equal(pedido, Convert.ToInt32(lida.PedidoVenda.Rows[0]["cd_pedido_venda"]));
                // The order code is the only filter set, so the search must find the load just
                // saved.
                DataTable achadas = lida.Pesquisar(int.MinValue, null, null, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue,
                    int.MinValue, int.MinValue, pedido, 10, 1, string.Empty).Tables[0];
                Assert.Equal(codigo, Convert.ToInt32(achadas.Rows[0]["cd_montagem_carga"]));
                // The Cosmetico load reuses the order table read from the first load. Its Inserir
                // result goes straight into Carregar.
                Cosmetico.clsMontagemCarga cosmetico = new Cosmetico.clsMontagemCarga { PedidosCarga = lida.PedidoVenda };
                cosmetico.Carregar(cosmetico.Inserir(1));
                Assert.Equal(pedido, Convert.ToInt32(cosmetico.PedidosCarga.Rows[0]["cd_pedido_venda"]));

                DataTable retorno = new DataTable();
                retorno.Columns.Add("cd_produto");
                retorno.Columns.Add("nr_quantidade");
                // One unit of product 501, the product of the order on this load.
                retorno.Rows.Add(501, "1");
                lida.ProdutosRetorno = retorno;
                lida.CodigoUsuario = 1;
                // Retorno runs on the loaded instance, which holds the load read from storage.
                lida.Retorno();
                // A load that was never saved or loaded must make Retorno throw; the test accepts
                // any exception type.
                Assert.ThrowsAny<Exception>(() => new clsMontagemCarga { CodigoUsuario = 1 }.Retorno());
            });
        }

        // The app loader is filled from the app search of an order.
        [Fact]
        public void PedidoAplicativoCarregadoDaPesquisa()
        {
            Sessao.Executar(() =>
            {
                int pedido = NovoPedido(601);
                // The order code is the filter that picks out the new order; the returned DataSet
                // is passed whole to CarregarApp.
                DataSet ds = new Terceirista.clsPedidoVenda().PesquisarAplicativo(1, null, null, int.MinValue, clsPedidoVenda.eStatusPedidoVenda.Nulo, int.MinValue,
                    pedido, null, DateTime.MinValue, DateTime.MinValue, int.MinValue, false, clsPedidoVenda.eEcommerce.Nulo, false, int.MinValue, int.MinValue,
                    int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, 10, 1, string.Empty);
                clsPedidoVendaAplicativo app = new clsPedidoVendaAplicativo();
                app.CarregarApp(ds);
                Assert.Equal(pedido, app.CodigoPedidoVenda);
                Assert.Equal(clsPedidoVenda.eStatusPedidoVenda.DisponivelExpedicao, app.StatusPedidoVenda);
                // Assert.Single returns the only item, which is cast to the app item class to read
                // its product and quantity.
                clsPedidoVendaProdutoAplicativo item = (clsPedidoVendaProdutoAplicativo)Assert.Single(app.PedidoVendaProduto);
                Assert.Equal(601, item.CodigoProduto);
                Assert.Equal(3m, item.Quantidade);
            });
        }
        // A Usinagem order with one raw-material line is saved and loaded with that raw material.
        [Fact]
        public void PedidoUsinagemComMateriaPrimaGravaECarrega()
        {
            Sessao.Executar(() =>
            {
                // The tick suffix keeps the raw-material code unique for each run.
                string codigoMateria = "MP-US-" + DateTime.Now.Ticks;
                // The raw material is created through the Terceirista class but read back below
                // through the Usinagem class.
                int materia = new Terceirista.clsMateriaPrima { CodigoMateriaPrima = codigoMateria, DescricaoMateriaPrima = "Barra de latão" }.Inserir(1, true);
                Usinagem.clsPedidoVenda pedido = new Usinagem.clsPedidoVenda();
                pedido.CodigoCliente = 900007;
                Usinagem.clsPedidoVendaMateriaPrima linha = new Usinagem.clsPedidoVendaMateriaPrima();
                // Only the raw material's ID is set, so the description and code checked after
                // loading must come from storage.
                linha.MateriaPrima = new Usinagem.clsMateriaPrima { IDMateriaPrima = materia };
                linha.Quantidade = 2.5m;
                linha.OrdemCompra = "OC-US-1";
                pedido.PedidoVendaMateriaPrima.Add(linha);
                int codigo = pedido.Inserir(1);

                Usinagem.clsPedidoVenda lido = new Usinagem.clsPedidoVenda();
                lido.Carregar(codigo);
                Usinagem.clsPedidoVendaMateriaPrima lida = (Usinagem.clsPedidoVendaMateriaPrima)Assert.Single(lido.PedidoVendaMateriaPrima);
                // MateriaPrima is cast to the Usinagem class to reach its description and code.
                Usinagem.clsMateriaPrima materiaLida = (Usinagem.clsMateriaPrima)lida.MateriaPrima;
                Assert.Equal("Barra de latão", materiaLida.DescricaoMateriaPrima);
                Assert.Equal(codigoMateria, materiaLida.CodigoMateriaPrima);
                Assert.Equal(2.5m, lida.Quantidade);
                Assert.Equal("OC-US-1", lida.OrdemCompra);
            });
        }
    }
}
