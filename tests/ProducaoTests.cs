/*
 * Integration tests that run the production, quality, warehouse, sample, report and stock classes
 * of several segments against stored data, each test running its whole body inside
 * Sessao.Executar. Small helpers create a product, raw material, customer or sales order with
 * codes built from the clock's tick count and return the new key. The tests chain saves, loads,
 * searches and calculations on those keys and assert on the returned objects and DataTable rows.
 * Stock is always set up by movements made earlier in the same test, so each asserted balance is
 * worked out from the quantities moved in and out just above it. Segment subclasses (Terceirista,
 * Autopeca, Bebida, Tinta, Usinagem, Distribuicao, TratamentoTermico) are mixed with the base
 * classes over the same records.
 */
using System;
using System.Data;
using System.IO;
using Xunit;
using Autopeca = lormero.Negocio.Segmento.Autopeca;
using Bebida = lormero.Negocio.Segmento.Bebida;
using Distribuicao = lormero.Negocio.Segmento.Distribuicao;
using Terceirista = lormero.Negocio.Segmento.Terceirista;
using TratamentoTermico = lormero.Negocio.Segmento.TratamentoTermico;
using Usinagem = lormero.Negocio.Segmento.Usinagem;
using Tinta = lormero.Negocio.Segmento.Tinta;

namespace lormero.Negocio.Tests
{
    /// <summary>
    /// Holds no state: every fact creates its own customers, products and raw materials, and
    /// filters its balance searches by those keys, so the numbers it asserts come only from its own
    /// movements.
    /// </summary>
    public class ProducaoTests
    {
        /// <summary>
        /// Builds the product code from "PRD-" plus the tick count and returns the key that Inserir
        /// gives back, which the tests then use wherever a cd_produto is needed.
        /// </summary>
        private static int NovoProduto(string nome)
        {
            return new clsProduto { NumeroCodigoProduto = "PRD-" + DateTime.Now.Ticks, NomeProduto = nome }.Inserir(1, true);
        }

        /// <summary>
        /// Same pattern as NovoProduto for a Terceirista raw material, with an "MP-" code; the
        /// returned key is what stock movements and ingredient rows refer to as cd_materia_prima.
        /// </summary>
        private static int NovaMateriaPrima(string nome)
        {
            return new Terceirista.clsMateriaPrima { CodigoMateriaPrima = "MP-" + DateTime.Now.Ticks, DescricaoMateriaPrima = nome }.Inserir(1, true);
        }

        /// <summary>
        /// Assert.Single fails the test unless the balance search returns exactly one row, so this
        /// fits only searches narrowed to one product or raw material without the per-lot
        /// breakdown; the value is converted from nr_quantidade_atual.
        /// </summary>
        private static decimal Saldo(DataTable saldos)
        {
            return Convert.ToDecimal(((DataRow)Assert.Single(saldos.Rows))["nr_quantidade_atual"]);
        }

        /// <summary>
        /// The CNPJ is the 14 characters starting at index 4 of the tick count's decimal text, so
        /// the tick count needs at least 18 digits or Substring throws ArgumentOutOfRangeException.
        /// </summary>
        private static int NovoCliente(string razao)
        {
            return new clsCliente { RazaoSocial = razao, CNPJ = DateTime.Now.Ticks.ToString().Substring(4, 14), CodigoUsuario = 1 }.Inserir();
        }

        /// <summary>
        /// Creates a Terceirista sales order in Analise status with one line of 5 units at 20 each
        /// and returns its key; the WMS test uses it for picking and pickup.
        /// </summary>
        private static int NovoPedido(int cliente, int produto)
        {
            Terceirista.clsPedidoVenda pedido = new Terceirista.clsPedidoVenda { CodigoCliente = cliente, StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.Analise };
            Terceirista.clsPedidoVendaProduto linha = new Terceirista.clsPedidoVendaProduto { Quantidade = 5m, ValorUnitario = 20m };
            linha.Produto.CodigoProduto = produto;
            pedido.PedidoVendaProduto.Add(linha);
            return pedido.Inserir(1);
        }

        /// <summary>
        /// Reads the arguments as product/quantity pairs: (7, 5m, 9, 2m) gives the rows (7, 5) and
        /// (9, 2). An odd count makes produtoQuantidade[i + 1] throw IndexOutOfRangeException, and
        /// each value must fit the int and decimal column types.
        /// </summary>
        private static DataTable Produtos(params object[] produtoQuantidade)
        {
            DataTable produtos = new DataTable();
            produtos.Columns.Add("cd_produto", typeof(int));
            produtos.Columns.Add("nr_quantidade", typeof(decimal));
            for (int i = 0; i < produtoQuantidade.Length; i += 2)
                produtos.Rows.Add(produtoQuantidade[i], produtoQuantidade[i + 1]);
            return produtos;
        }

        // An order with two items built from a sales order is saved, loaded, searched and its quantities
        // calculated; loaded as Terceirista, an item is weighed, its lots returned and it is split; an Autopeca item
        // keeps the lots used of its raw materials.
        [Fact]
        public void OrdemProducaoDoPedidoComPesagemLoteEPartilha()
        {
            // The blocks below share keys (cliente, verniz, pv, cdOp, resina, cdItem), so they
            // must run in this order.
            Sessao.Executar(() =>
            {
                int cliente = NovoCliente("Tintas do Vale Ltda");
                int verniz = NovoProduto("Verniz Marítimo"), selador = NovoProduto("Selador Acrílico");
                Terceirista.clsPedidoVenda pedido = new Terceirista.clsPedidoVenda { CodigoCliente = cliente, StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.Analise };
                foreach (int produto in new[] { verniz, selador })
                {
                    Terceirista.clsPedidoVendaProduto linha = new Terceirista.clsPedidoVendaProduto { Quantidade = 5m, ValorUnitario = 20m };
                    linha.Produto.CodigoProduto = produto;
                    pedido.PedidoVendaProduto.Add(linha);
                }
                // pv is the sales order the production order items point back to; the two lines
                // are 5 units each of verniz and selador.
                int pv = pedido.Inserir(1);
                // Three units of verniz go into stock first so the calculation below has a balance
                // to subtract.
                new clsEstoque { CodigoProduto = verniz, TipoMovimentacao = 0, Quantidade = 3m }.Movimenta(1);

                // Verniz needs 5 with 3 in stock, so 5 − 3 = 2 to produce; selador has no stock,
                // so all 2 are produced. The assertions read the result rows in the order the
                // products were passed.
                DataTable calculo = new clsOrdemProducao().CalculaQuantidade(Produtos(verniz, 5m, selador, 2m), string.Empty);
                Assert.Equal(2m, calculo.Rows[0]["nr_quantidade_produzir"]);
                Assert.Equal(2m, calculo.Rows[1]["nr_quantidade_produzir"]);

                // Items are keyed 0 and 1; the Terceirista load below reads key 0 back as the
                // verniz item.
                clsOrdemProducao op = new clsOrdemProducao { DataSaida = new DateTime(2030, 2, 1) };
                op.OrdemProducaoItem.Add(0, new clsOrdemProducaoItem { CodigoPedidoVenda = pv, CodigoProduto = verniz, Quantidade = 5m });
                op.OrdemProducaoItem.Add(1, new clsOrdemProducaoItem { CodigoPedidoVenda = pv, CodigoProduto = selador, Quantidade = 2m });
                // Inserir returns the new order's key, which Carregar, Pesquisar and the
                // Terceirista subclass all use below.
                int cdOp = op.Inserir(1, 0);
                clsOrdemProducao lida = new clsOrdemProducao();
                lida.Carregar(cdOp);
                // Only the items were given pv, so the loaded order takes its sales order and
                // customer name from them; both items are listed in Produtos.
                Assert.Equal(pv, lida.CodigoPedidoVenda);
                Assert.Equal("Tintas do Vale Ltda", lida.RazaoSocialCliente);
                Assert.Equal(2, lida.Produtos.Rows.Count);
                // Searching by the new customer must find only this order, and its
                // cd_ordem_producao must be cdOp.
                Assert.Equal(cdOp, Convert.ToInt32(((DataRow)Assert.Single(new clsOrdemProducao().Pesquisar(cliente, int.MinValue, int.MinValue, true).Rows))["cd_ordem_producao"]));
                // The order now makes what the stock lacked.
                Assert.Equal(0m, new clsOrdemProducao().CalculaQuantidade(Produtos(verniz, 5m), string.Empty).Rows[0]["nr_quantidade_produzir"]);

                // The same stored order is read again through the Terceirista subclass, whose
                // items have weighing, lot and split operations.
                Terceirista.clsOrdemProducao terceirista = new Terceirista.clsOrdemProducao();
                terceirista.Carregar(cdOp);
                Terceirista.clsOrdemProducaoItem item = terceirista.OrdemProducaoItem[0];
                Assert.Equal(verniz, item.CodigoProduto);
                // The weighing table gets its columns here as untyped text columns; the row sends
                // "0" as the control key and the weights as text, yet the reload below must return
                // 1.02 as a decimal.
                DataTable pesos = item.dtPesagemEnvaseEmbalagem;
                foreach (string coluna in new[] { "cd_ordem_producao_item_controle_pesagem_envase", "nr_peso_embalagem1", "nr_peso_embalagem2", "nr_peso_embalagem3" })
                    pesos.Columns.Add(coluna);
                pesos.Rows.Add("0", "1.02", "1.01", "1.03");
                item.Tempo1 = "08:15";
                // Weighing and Tempo1 are saved under the item's own key, and a fresh item
                // instance loads them back to prove they were stored.
                item.AtualizarPesagem(1, item.CodigoOrdemProducaoItem);
                Terceirista.clsOrdemProducaoItem pesado = new Terceirista.clsOrdemProducaoItem();
                pesado.Carregar(item.CodigoOrdemProducaoItem);
                Assert.Equal(1.02m, ((DataRow)Assert.Single(pesado.dtPesagemEnvaseEmbalagem.Rows))["nr_peso_embalagem1"]);
                Assert.Equal("08:15", pesado.Tempo1);

                int resina = NovaMateriaPrima("Resina de Poliuretano");
                // Two lots of resina are entered, the later-dated R-2 first, so the lot suggestion
                // below cannot just follow insertion order.
                new clsEstoque { CodigoMateriaPrima = resina, TipoMovimentacao = 0, Quantidade = 10m, NumeroLote = "R-2", DataValidade = new DateTime(2031, 3, 1) }.Movimenta(1);
                new clsEstoque { CodigoMateriaPrima = resina, TipoMovimentacao = 0, Quantidade = 4m, NumeroLote = "R-1", DataValidade = new DateTime(2030, 3, 1) }.Movimenta(1);
                // Asking for 6 units takes the earlier-validity lot R-1 whole (4) and the
                // remaining 6 − 4 = 2 from R-2; each lot is written as lot**date**quantity with
                // four decimals and lots are joined by "#".
                Assert.Equal("R-1**01/03/2030**4.0000#R-2**01/03/2031**2.0000", item.RetornaLote(int.MinValue, resina, int.MinValue, 6m, cdOp));

                // Splits the 5-unit verniz item: afterwards the PCP search lists it at 3, selador
                // unchanged at 2, and a new verniz item of 2 last, so 3 + 2 keeps the original 5.
                item.PartilharOrdemProducaoItem(item.CodigoOrdemProducaoItem, 2, 3m);
                DataTable itens = terceirista.PesquisarPCP(cdOp, false, string.Empty, 10, 1, string.Empty, false, int.MinValue, int.MinValue, string.Empty, DateTime.MinValue, DateTime.MinValue).Tables[0];
                Assert.Equal(new object[] { 3m, 2m, 2m }, new[] { itens.Rows[0]["nr_quantidade"], itens.Rows[1]["nr_quantidade"], itens.Rows[2]["nr_quantidade"] });
                Assert.Equal(verniz, itens.Rows[2]["cd_produto"]);

                // An Autopeca item with two raw materials: the lot used of the first is saved and read back.
                DataTable ingredientes = new DataTable();
                // All six columns are untyped, so quantities and percentages go in as text; the
                // two percentages, 60 and 40, add up to 100.
                foreach (string coluna in new[] { "cd_materia_prima", "nr_quantidade", "nr_lote", "fg_pesado", "nr_perc_materia_prima", "cd_formulacao" })
                    ingredientes.Columns.Add(coluna);
                int pigmento = NovaMateriaPrima("Pigmento Azul");
                ingredientes.Rows.Add(resina, "3", "", "0", "60", DBNull.Value);
                ingredientes.Rows.Add(pigmento, "2", "", "0", "40", DBNull.Value);
                clsOrdemProducao op2 = new clsOrdemProducao();
                // op2 has no sales order; its single verniz item carries the two-row ingredient
                // table.
                op2.OrdemProducaoItem.Add(0, new clsOrdemProducaoItem { CodigoProduto = verniz, Quantidade = 5m, Ingredientes = ingredientes });
                // The new item's key is read from the second table PesquisarOP returns for the
                // inserted order.
                int cdItem = Convert.ToInt32(new Terceirista.clsOrdemProducao().PesquisarOP(op2.Inserir(1, 0), int.MinValue).Tables[1].Rows[0]["cd_ordem_producao_item"]);
                Autopeca.clsOrdemProducaoItem autopeca = new Autopeca.clsOrdemProducaoItem();
                autopeca.Carregar(cdItem);
                // Both ingredient rows become raw-material entries of the item.
                Assert.Equal(2, autopeca.OrdemProducaoItemMateriaPrima.Count);
                // Lot and quantity used are text properties; they are set on the first entry only
                // and saved by Alterar.
                autopeca.OrdemProducaoItemMateriaPrima[0].LoteUtilizado = "R-1";
                autopeca.OrdemProducaoItemMateriaPrima[0].QuantidadeUtilizada = "3";
                autopeca.Alterar(1, false);
                Autopeca.clsOrdemProducaoItem relida = new Autopeca.clsOrdemProducaoItem();
                relida.Carregar(cdItem);
                Assert.Equal("R-1", relida.OrdemProducaoItemMateriaPrima[0].LoteUtilizado);
                Assert.Equal("3", relida.OrdemProducaoItemMateriaPrima[0].QuantidadeUtilizada);
                // The first entry is still resina, matching the order in which the ingredient rows
                // were added.
                Assert.Equal(resina, relida.OrdemProducaoItemMateriaPrima[0].CodigoMateriaPrima);

                // A process of position 1 of that item: an interruption saved while a time entry is still open.
                Autopeca.clsOrdemProducaoItemEstrutura estrutura = new Autopeca.clsOrdemProducaoItemEstrutura { CodigoOrdemProducaoItem = cdItem };
                // Every column is declared even though only nr_posicao gets a value; the other
                // fields of the new row stay DBNull.
                foreach (string coluna in "fg_liberado_ordem_entrada fg_liberado_compras fg_liberado_pcp nr_posicao ds_posicao cd_desenho cd_materia_prima cd_produto ds_especificacao nr_espessura nr_largura nr_comprimento nr_diametro nr_diametro_interno nr_dimensao_total ds_tratamento nr_quantidade cd_pedido_compra cd_requisicao cd_ordem_producao_item_estrutura fg_nao_contem_procedimento fg_ja_liberado nr_codigo_grupo_atividade ind_perfil_material".Split(' '))
                    estrutura.DtItens.Columns.Add(coluna);
                estrutura.DtItens.Rows.Add()["nr_posicao"] = "1";
                estrutura.Inserir(1);
                // The process is tied to the order and to position "1", the same position given to
                // the structure row.
                Autopeca.clsOrdemProducaoItemEstruturaProcesso processo = new Autopeca.clsOrdemProducaoItemEstruturaProcesso { CodigoOrdemProducao = relida.CodigoOrdemProducao, NumeroPosicao = "1" };
                // The structure key is read back from the first row of the structure loaded for
                // this order and item.
                processo.CodigoOrdemProducaoItemEstrutura = Convert.ToInt32(estrutura.Carregar(relida.CodigoOrdemProducao, cdItem).Rows[0]["cd_ordem_producao_item_estrutura"]);
                foreach (string coluna in new[] { "nr_ordem", "cd_segmento_usinagem_maquina", "nr_tempo", "cd_ordem_producao_item_estrutura_procedimento" })
                    processo.DtAtividades.Columns.Add(coluna);
                // One activity, order 1 on machine 4, with time and procedure left null; the
                // operation lookup below uses the same position and machine.
                processo.DtAtividades.Rows.Add("1", "4", DBNull.Value, DBNull.Value);
                processo.Inserir(1);
                Autopeca.clsOrdemProducaoItemOperacao operacao = new Autopeca.clsOrdemProducaoItemOperacao();
                operacao.CarregarOperacaoAtividade(relida.CodigoOrdemProducao, "1", 4, int.MinValue, int.MinValue, int.MinValue);
                // The new entry has a start and no dt_fim, so it stays open while the interruption
                // is saved.
                DataRow aberta = operacao.dtItensOperacao.NewRow();
                aberta["cd_ordem_producao"] = relida.CodigoOrdemProducao;
                aberta["cd_usuario"] = 1;
                aberta["dt_inicio"] = new DateTime(2030, 1, 2, 8, 0, 0);
                operacao.dtItensOperacao.Rows.Add(aberta);
                // Interrupcao and TipoOcorrencia are set on the operation object, not on the row,
                // before GravaOperacoes writes both.
                operacao.Interrupcao = true;
                operacao.TipoOcorrencia = 3;
                operacao.GravaOperacoes(1, 0);
                operacao.CarregarOperacaoAtividade(relida.CodigoOrdemProducao, "1", 4, int.MinValue, int.MinValue, int.MinValue);
                // After reloading, the only entry still has no end and exactly one interruption
                // row carries occurrence type 3.
                Assert.Equal(DBNull.Value, ((DataRow)Assert.Single(operacao.dtItensOperacao.Rows))["dt_fim"]);
                Assert.Equal(3, Convert.ToInt32(((DataRow)Assert.Single(operacao.dtInterrupcao.Rows))["cd_tipo_ocorrencia"]));

                // A Terceirista item of a product whose formula has a machine step is loaded and saved again.
                Usinagem.clsDesenvolvimentoProjetoFormula formula = new Usinagem.clsDesenvolvimentoProjetoFormula { CodigoProjetoSolicitacao = (int)(DateTime.Now.Ticks % 100000000) };
                // The formula's single step runs on machine 4 for one hour with the procedure
                // "Envase".
                formula.Maquinas.Add(new Usinagem.clsDesenvolvimentoProjetoFormulaMaquina { CodigoMaquina = 4, QuantidadeHorasMaquina = 1m, Procedimento = "Envase" });
                // The product is bound to the formula through the key its Inserir returns.
                int envasado = new clsProduto { NumeroCodigoProduto = "PRD-" + DateTime.Now.Ticks, NomeProduto = "Verniz Envasado", CodigoProjetoDesenvolvimento = Convert.ToInt32(formula.Inserir(1)) }.Inserir(1, true);
                clsOrdemProducao op3 = new clsOrdemProducao();
                op3.OrdemProducaoItem.Add(0, new clsOrdemProducaoItem { CodigoProduto = envasado, Quantidade = 2m });
                Terceirista.clsOrdemProducaoItem comEtapa = new Terceirista.clsOrdemProducaoItem();
                // The item key is read from PesquisarOP's second table, as for op2, and loaded
                // through the Terceirista subclass.
                comEtapa.Carregar(Convert.ToInt32(new Terceirista.clsOrdemProducao().PesquisarOP(op3.Inserir(1, 0), int.MinValue).Tables[1].Rows[0]["cd_ordem_producao_item"]));
                // The loaded item must carry exactly one procedure, the single machine step of the
                // product's formula; Alterar then saves it again.
                Assert.Single(comEtapa.OrdemProducaoItemProcedimento);
                comEtapa.Alterar(1, false);
            });
        }

        // A heat-treatment service order saved, loaded, found and cancelled once; an MRP of two products calculated
        // against the stock and saved.
        [Fact]
        public void OrdemServicoTratamentoTermicoEMrp()
        {
            Sessao.Executar(() =>
            {
                int cliente = NovoCliente("Forjados Paulista Ltda");
                int eixo = NovoProduto("Eixo Temperado"), bucha = NovoProduto("Bucha Cementada");
                // A service order for eixo from the new customer, with customer invoice 4512, 100
                // units weighing 25.5.
                TratamentoTermico.clsOrdemServico os = new TratamentoTermico.clsOrdemServico { CodigoProduto = eixo, CodigoCliente = cliente, NFCliente = 4512, Quantidade = 100m, Peso = 25.5m };
                int cdOs = os.Inserir(1, true);
                TratamentoTermico.clsOrdemServico lida = new TratamentoTermico.clsOrdemServico();
                lida.CarregarItem(cdOs);
                Assert.Equal(100m, lida.Quantidade);
                Assert.Equal(4512, lida.NFCliente);
                // Inserir leaves NumeroOrdemProducao on the saved object, so it can be compared
                // with the loaded one and used for search and cancellation.
                Assert.Equal(os.NumeroOrdemProducao, lida.NumeroOrdemProducao);
                // CarregarItem fills quantity and invoice; Carregar on the same key fills the
                // customer's name.
                lida.Carregar(cdOs);
                Assert.Equal("Forjados Paulista Ltda", lida.RazaoSocialCliente);
                Assert.Single(new TratamentoTermico.clsOrdemServico().Pesquisar(cliente, int.MinValue, false, os.NumeroOrdemProducao, int.MinValue, int.MinValue, int.MinValue, 1, 10, string.Empty).Tables[0].Rows);
                // The first cancellation returns 1 and the second returns 0, so cancelling an
                // already cancelled order is expected to change nothing.
                Assert.Equal(1, lida.Cancela(os.NumeroOrdemProducao));
                Assert.Equal(0, lida.Cancela(os.NumeroOrdemProducao));

                // Four units of eixo in stock before the MRP is calculated.
                new clsEstoque { CodigoProduto = eixo, TipoMovimentacao = 0, Quantidade = 4m }.Movimenta(1);
                clsMRP2 mrp = new clsMRP2 { DescMRP2 = "Semana 12", TipoInclusao = clsMRP2.eTipoInclusaoMRP.Avulso };
                mrp.MRPProduto.Add(new clsMRP2Produto { CodigoProduto = eixo, QuantidadeSolicitada = 10m });
                mrp.MRPProduto.Add(new clsMRP2Produto { CodigoProduto = bucha, QuantidadeSolicitada = 3m });
                // Eixo asks for 10 with 4 in stock, so 10 − 4 = 6; bucha asks for 3 with none, so
                // 3. Result rows follow the order the products were added.
                DataTable calculo = mrp.Calcula(int.MinValue, 0, true, true, false, false, false, false).Tables[0];
                Assert.Equal(6m, calculo.Rows[0]["nr_quantidade_produzir"]);
                Assert.Equal(3m, calculo.Rows[1]["nr_quantidade_produzir"]);
                // The key returned here is what Carregar and Pesquisar use below.
                int cdMrp = mrp.Inserir(1, true, false, false, true, true, false, false, false, false);
                clsMRP2 lido = new clsMRP2();
                lido.Carregar(cdMrp);
                Assert.Equal("Semana 12", lido.DescMRP2);
                // The second table of the search lists one row for each of the two MRP products.
                Assert.Equal(2, lido.Pesquisar(cdMrp, string.Empty, 0, int.MinValue).Tables[1].Rows.Count);
            });
        }

        // A quality analysis of a raw-material entry and a Terceirista quality-only analysis of it, read back; a quality
        // table row, an analytical method, a technical spec with a sub-spec and a hazard standard; the lot revalidated to a
        // new validity.
        [Fact]
        public void QualidadeAnaliseCadastrosERevalidacaoDeLote()
        {
            Sessao.Executar(() =>
            {
                int materia = NovaMateriaPrima("Óleo de Linhaça");
                // The lot code uses the tick count modulo 100000, so it is at most five digits
                // after "Q-".
                string lote = "Q-" + DateTime.Now.Ticks % 100000;
                new clsEstoque { CodigoMateriaPrima = materia, TipoMovimentacao = 0, Quantidade = 20m, NumeroLote = lote, DataValidade = new DateTime(2026, 6, 30) }.Movimenta(1);
                // The movement is found by lot with type 0; the first row is taken as the entry
                // made just above.
                int movimento = Convert.ToInt32(new clsEstoque().PesquisarMovimentacao(int.MinValue, 0, DateTime.MinValue, DateTime.MinValue, lote, int.MinValue).Rows[0]["cd_estoque_movimentacao"]);

                // The density result 0.931 lies inside the 0.92 to 0.94 range given with it.
                new clsEstoqueQualidade { CodigoEstoqueMovimentacao = movimento, IndicacaoCorQualidade = 1, IndicacaoOdorQualidade = 1, Observacoes = "Aprovado", DensidadeMinima = 0.92m, DensidadeMaxima = 0.94m, DensidadeResultado = 0.931m, CodigoUsuario = 1 }.Inserir();
                clsEstoqueQualidade analise = new clsEstoqueQualidade();
                analise.Carregar(movimento);
                Assert.Equal("Aprovado", analise.Observacoes);
                Assert.Equal(0.931m, analise.DensidadeResultado);
                // The movement was made with a raw material, and the loaded analysis reports its
                // product type as MateriaPrima.
                Assert.Equal(clsEstoqueQualidade.TiposProduto.MateriaPrima, analise.TipoProduto);

                // The quality-only analysis is saved on the same movement with one item approved
                // with restriction.
                Terceirista.clsEstoqueQualidade somente = new Terceirista.clsEstoqueQualidade { CodigoEstoqueMovimentacao = movimento, Observacoes = "Somente qualidade", Finalizada = true, Volume = 2.5m, CodigoUsuario = 1 };
                somente.QualidadeItem.Add(new clsQualidadeItem { CodigoQualidade = 1, Caracteristica = "Aspecto", Resultado = "Límpido", Aprovacao = clsQualidadeItem.Aprovado.Restricao });
                somente.InserirSomenteQualidade();
                Terceirista.clsEstoqueQualidade relida = new Terceirista.clsEstoqueQualidade();
                // Reading with these arguments must bring back the observations, the finalized
                // flag, the volume and the single item.
                relida.Carregar(movimento, false, 0);
                Assert.Equal("Somente qualidade", relida.Observacoes);
                Assert.True(relida.Finalizada);
                Assert.Equal(2.5m, relida.Volume);
                Assert.Equal("Límpido", Assert.Single(relida.QualidadeItem).Resultado);

                new clsTabelaQualidade { Caracteristica = "Índice de acidez", Metodo = "Titulação", Especificacao = "< 4 mg KOH/g", CodigoUsuario = 1 }.Inserir();
                // The quality table is searched by characteristic alone, and one row must come
                // back.
                Assert.Single(new clsTabelaQualidade { Caracteristica = "Índice de acidez" }.Pesquisar().Tables[0].Rows);

                string codigoMetodo = "MA-" + DateTime.Now.Ticks % 100000;
                clsMetodoAnalitico metodo = new clsMetodoAnalitico { CodigoMetodoAnalitico = codigoMetodo, Descricao = "Densidade por picnômetro", Titulo = "Densidade", Ativo = true };
                // The key Inserir returns is stored in Codigo because Alterar and Carregar below
                // need it.
                metodo.Codigo = metodo.Inserir(1);
                // Procedimentos is only set after the insert, so reading it back shows that
                // Alterar stored it.
                metodo.Procedimentos = "Pesar o picnômetro vazio e cheio a 20 °C.";
                metodo.Alterar(1);
                clsMetodoAnalitico lido = new clsMetodoAnalitico();
                lido.Carregar(metodo.Codigo);
                Assert.Equal("Pesar o picnômetro vazio e cheio a 20 °C.", lido.Procedimentos);
                Assert.Single(new clsMetodoAnalitico().Pesquisar(codigoMetodo, null, null, 1, 10, null).Tables[0].Rows);

                string especificacao = "Viscosidade " + DateTime.Now.Ticks % 100000;
                new clsEspecificacaoTecnica { EspecificacaoTecnica = especificacao, ValorPadrao = "80 KU", Ordem = 1, CodigoUsuario = 1 }.Inserir();
                // The spec key is found by the unique tick-based name, then used as the parent of
                // the sub-spec.
                int cdEspecificacao = Convert.ToInt32(new clsEspecificacaoTecnica { EspecificacaoTecnica = especificacao }.Pesquisar().Tables[0].Rows[0]["cd_especificacao_tecnica"]);
                new clsSubEspecificacaoTecnica { CodigoEspecificacaoTecnica = cdEspecificacao, EspecificacaoSubTecnica = "Copo Ford 4", SubValorPadrao = "60 s", CodigoUsuario = 1 }.Inserir();
                Assert.Equal("Copo Ford 4", new clsSubEspecificacaoTecnica { CodigoEspecificacaoTecnica = cdEspecificacao }.Pesquisar().Tables[0].Rows[0]["ds_sub_especificacao_tecnica"]);

                // The standard's name includes the lot code so the search below finds this row.
                new clsTabelaNorma { Norma = "GHS Inflamável " + lote, PalavraAdvertencia = "Perigo", FrasePerigo = "H226" }.Inserir(1);
                Assert.Equal("H226", new clsTabelaNorma { Norma = "GHS Inflamável " + lote }.Pesquisar().Tables[0].Rows[0]["ds_frase_perigo"]);

                // Revalidation moves the lot's validity from 30 June 2026 to 30 June 2027.
                new clsRevalidacaoMateriaPrima { CodigoEstoqueMovimentacao = movimento, DataValidade = new DateTime(2027, 6, 30) }.Inserir(1);
                DataRow revalidacao = (DataRow)Assert.Single(new clsRevalidacaoMateriaPrima().Pesquisar(materia, lote, DateTime.MinValue, DateTime.MinValue, 10, 1, string.Empty).Tables[0].Rows);
                // The revalidation record keeps the validity the lot had before, while the lot
                // search shows the new one.
                Assert.Equal(new DateTime(2026, 6, 30), revalidacao["dt_validade_original"]);
                Assert.Equal(new DateTime(2027, 6, 30), new clsEstoque().PesquisarLote(int.MinValue, materia, lote).Rows[0]["dt_validade"]);
            });
        }

        // A fixed, a mobile and a transitional address saved; a put-away, a transfer to the cart, an exit and the
        // picking finished into the transitional address; a fixed-to-transitional move refused; a pickup recorded.
        [Fact]
        public void WmsEnderecosLancamentosPickingEColeta()
        {
            Sessao.Executar(() =>
            {
                string rua = "R" + DateTime.Now.Ticks % 100000;
                // Addresses are joined as rua.predio.andar; the mobile and transitional ones have
                // no floor, so their full address ends at the building.
                new clsWMSEndereco { DescricaoWMSEndereco = "Porta-palete", DescricaoRua = rua, DescricaoPredio = "01", DescricaoAndar = "1" }.Inserir(1);
                new clsWMSEndereco { DescricaoWMSEndereco = "Carrinho", DescricaoRua = rua, DescricaoPredio = "C1", Movel = true }.Inserir(1);
                new clsWMSEndereco { DescricaoWMSEndereco = "Expedição", DescricaoRua = rua, DescricaoPredio = "T1", Transitorio = true }.Inserir(1);
                string fixo = rua + ".01.1", carrinho = rua + ".C1", transito = rua + ".T1";

                int cliente = NovoCliente("Atacado Central Ltda");
                int produto = NovoProduto("Massa Corrida");
                int pedido = NovoPedido(cliente, produto);
                // Put-away of 10 units of lot M-1 into the fixed address.
                new clsWmsLancamento(produto, "Massa Corrida", "M-1", 10m, string.Empty, true, string.Empty, string.Empty) { EnderecoDestino = fixo }.Inserir(1, true);
                // Fixed to mobile is allowed because the destination is the cart.
                Assert.True(new clsWMSEndereco().ValidaEnderecosLancamento(fixo, carrinho));
                // Moving 4 to the cart leaves 10 − 4 = 6 in the fixed address.
                new clsWmsLancamento(produto, "Massa Corrida", "M-1", 4m, fixo, true, string.Empty, string.Empty) { EnderecoDestino = carrinho }.Transferencia(1, true);
                // Taking out 2 leaves 6 − 2 = 4 in the fixed address.
                new clsWmsLancamento(produto, "Massa Corrida", "M-1", 2m, fixo, true, string.Empty, string.Empty).Saida(1, true);
                // The cart's 4 units go to the transitional address for this sales order, leaving
                // the cart empty.
                new clsWmsLancamento().FinalizaPicking(carrinho, transito, pedido, 1);
                new clsWmsLancamento().AtualizaStatusPicking(pedido, produto, 1, true);
                // A destination without building and floor is not split; a full one is.
                clsWmsLancamento partes = new clsWmsLancamento { EnderecoAtual = fixo, EnderecoDestino = rua };
                partes.CarregaEnderecos(fixo, rua);
                partes.EnderecoDestino = fixo;
                partes.CarregaEnderecos(fixo, fixo);
                Assert.Equal("01", partes.PredioDestino);

                // Only the fixed and transitional addresses hold stock, 4 each; the emptied cart
                // does not appear.
                DataTable saldos = new clsWMSEndereco().ConsultaSaldoEndereco(produto, int.MinValue, 1, int.MinValue);
                Assert.Equal(2, saldos.Rows.Count);
                Assert.Equal(4m, saldos.Select("ds_endereco_completo = '" + fixo + "'")[0]["nr_quantidade"]);
                Assert.Equal(4m, saldos.Select("ds_endereco_completo = '" + transito + "'")[0]["nr_quantidade"]);
                // Fixed to transitional is refused because the destination is not a mobile
                // address; the message begins with that reason.
                Exception recusa = Assert.ThrowsAny<Exception>(() => new clsWMSEndereco().ValidaEnderecosLancamento(fixo, transito));
                Assert.StartsWith("Endereço de Destino não é um endereço Móvel", recusa.Message);
                // An exit larger than what the address holds is refused.
                Assert.ThrowsAny<Exception>(() => new clsWmsLancamento(produto, "Massa Corrida", "M-1", 5m, fixo, true, string.Empty, string.Empty).Saida(1, true));

                // The pickup is recorded against the sales order, so searching by its customer
                // finds one row with the pickup code.
                new clsColeta().Atualiza(pedido, "COL-77", new DateTime(2030, 3, 2), "João Motorista", 1, new DateTime(2030, 3, 4));
                DataRow coleta = (DataRow)Assert.Single(new clsColeta().Pesquisar(cliente, int.MinValue, string.Empty, true, DateTime.MinValue, DateTime.MinValue).Tables[0].Rows);
                Assert.Equal("COL-77", coleta["ds_coleta"]);
            });
        }

        // A machine saved and found, two maintenance items and one maintenance entry recorded, all loaded back.
        [Fact]
        public void MaquinaComItensEApontamentoDeManutencao()
        {
            Sessao.Executar(() =>
            {
                // The machine name gets a tick-based suffix so the search by name finds only this
                // machine.
                string nome = "Torno CNC " + DateTime.Now.Ticks % 100000;
                new Usinagem.clsMaquina { Nome = nome, Descricao = "Torno de 2 eixos", CustoHora = 180m, PerdaPartidade = 1.5m, Operacao = true, QtdeOperadores = 2 }.Inserir(1);
                // The machine key is read from the single search row and used by both the
                // maintenance items and the reload.
                int maquina = Convert.ToInt32(((DataRow)Assert.Single(new Usinagem.clsMaquina().Pesquisar(int.MinValue, nome, string.Empty, int.MinValue, int.MinValue, 10, 1, string.Empty).Tables[0].Rows))["cd_segmento_usinagem_maquina"]);

                Usinagem.clsMaquina itens = new Usinagem.clsMaquina();
                // Items are keyed 1 and 2, with frequencies of 30 and 90.
                itens.MaquinaItensManutencao.Add(1, new Usinagem.clsMaquinaItensManutencao { SegmentoUsinagemMaquina = maquina, TipoManutencaoItem = 3, TipoManutencaoAcao = 1, TipoManutencaoFrequencia = 30 });
                itens.MaquinaItensManutencao.Add(2, new Usinagem.clsMaquinaItensManutencao { SegmentoUsinagemMaquina = maquina, TipoManutencaoItem = 4, TipoManutencaoAcao = 2, TipoManutencaoFrequencia = 90 });
                // InserirItensManutencaoEquipamento runs on an instance that only holds the items;
                // each item names the machine itself.
                itens.InserirItensManutencaoEquipamento(1);
                Usinagem.clsMaquina lida = new Usinagem.clsMaquina();
                lida.Carregar(maquina);
                // Loading the machine brings back both items together with the loss rate and
                // operator count given at insert.
                Assert.Equal(2, lida.MaquinaItensManutencao.Count);
                Assert.Equal(1.5m, lida.PerdaPartidade);
                Assert.Equal(2, lida.QtdeOperadores);

                Usinagem.clsMaquina apontamento = new Usinagem.clsMaquina();
                // The entry points to the stored key of the item loaded under key 1; the next
                // date, 9 February, is 30 days after the 10 January maintenance.
                apontamento.MaquinaApontarManutencao.Add(1, new Usinagem.clsMaquinaApontarManutencao { SegmentoUsinagemMaquinaItem = lida.MaquinaItensManutencao[1].SegmentoUsinagemMaquinaManutencaoItem, DataManutencao = new DateTime(2030, 1, 10), ProximaDataManutencao = new DateTime(2030, 2, 9), UsuarioResponsavelManutencao = 1 });
                apontamento.InserirApontamentoManutencaoEquipamento(1);
                lida.Carregar(maquina);
                // After reloading, exactly one maintenance entry exists, with the saved next date
                // and item key.
                Usinagem.clsMaquinaApontarManutencao feita = Assert.Single(lida.MaquinaApontarManutencao).Value;
                Assert.Equal(new DateTime(2030, 2, 9), feita.ProximaDataManutencao);
                Assert.Equal(lida.MaquinaItensManutencao[1].SegmentoUsinagemMaquinaManutencaoItem, feita.SegmentoUsinagemMaquinaItem);
            });
        }

        // A sample request saved and loaded; a sample order saved as delivered takes its samples out of the stock
        // once; a sample box saved and found.
        [Fact]
        public void AmostrasSolicitacaoPedidoEntregueECaixa()
        {
            Sessao.Executar(() =>
            {
                int cliente = NovoCliente("Perfumaria Aroma Ltda");
                int essencia = NovaMateriaPrima("Essência de Bergamota");
                int produto = NovoProduto("Colônia Bergamota");
                // Ten units of the essence in stock before any sample leaves.
                new clsEstoque { CodigoMateriaPrima = essencia, TipoMovimentacao = 0, Quantidade = 10m }.Movimenta(1);

                clsSolicitacaoAmostra solicitacao = new clsSolicitacaoAmostra { Cliente = cliente, TipoSolicitacao = 1, DataSolicitacao = new DateTime(2030, 4, 1), Observacoes = "Para o briefing de verão" };
                foreach (string coluna in new[] { "cd_solicitacao_amostra_materia_prima", "cd_materia_prima", "nr_quantidade", "ind_prioridade", "ds_comentarios", "ds_base", "nr_dosagem" })
                    solicitacao.MateriaPrima.Columns.Add(coluna);
                // The first column is DBNull, leaving the row's own key empty on insert; the other
                // values are the essence, 0.25, priority 1, comments, base and dosage.
                solicitacao.MateriaPrima.Rows.Add(DBNull.Value, essencia, 0.25m, 1, "Nota cítrica", "Álcool", 2.5);
                solicitacao.Inserir(1);
                // The request is found by customer alone, and only one must exist.
                int cdSolicitacao = Convert.ToInt32(((DataRow)Assert.Single(new clsSolicitacaoAmostra().Pesquisar(cliente, int.MinValue, int.MinValue, int.MinValue, DateTime.MinValue, DateTime.MinValue, int.MinValue, int.MinValue, false).Rows))["cd_solicitacao_amostra"]);
                clsSolicitacaoAmostra lida = new clsSolicitacaoAmostra();
                lida.Carregar(cdSolicitacao);
                Assert.Equal("Para o briefing de verão", lida.Observacoes);
                Assert.Equal("Nota cítrica", ((DataRow)Assert.Single(lida.MateriaPrima.Rows))["ds_comentarios"]);

                // The order is saved as already delivered, which is what takes its raw materials
                // out of stock.
                clsPedidoAmostra pedido = new clsPedidoAmostra { CodigoCliente = cliente, DataSolicitacao = new DateTime(2030, 4, 2), Entregue = true, DataEntrega = new DateTime(2030, 4, 3), CodigoUsuario = 1 };
                foreach (string coluna in new[] { "cd_pedido_amostra_materia_prima", "cd_materia_prima", "nr_quantidade" })
                    pedido.MateriaPrima.Columns.Add(coluna);
                foreach (string coluna in new[] { "cd_pedido_amostra_produto", "cd_produto", "nr_quantidade" })
                    pedido.Produto.Columns.Add(coluna);
                // Half a unit of the essence and one unit of the product, each with an empty row
                // key.
                pedido.MateriaPrima.Rows.Add(DBNull.Value, essencia, 0.5m);
                pedido.Produto.Rows.Add(DBNull.Value, produto, 1m);
                pedido.Inserir(1);
                int cdPedido = Convert.ToInt32(((DataRow)Assert.Single(new clsPedidoAmostra().Pesquisar(cliente, int.MinValue, true, DateTime.MinValue, DateTime.MinValue).Rows))["cd_pedido_amostra"]);
                clsPedidoAmostra entregue = new clsPedidoAmostra();
                entregue.Carregar(cdPedido);
                Assert.Equal("Perfumaria Aroma Ltda", entregue.NomeCliente);
                Assert.Equal(produto, Convert.ToInt32(((DataRow)Assert.Single(entregue.Produto.Rows))["cd_produto"]));
                entregue.CodigoUsuario = 1;
                // The delivered order is saved a second time; the balance check below expects 10 −
                // 0.5 = 9.5.
                entregue.Alterar(1);
                // Delivered once: the sample left the stock once, though the order was saved twice.
                Assert.Equal(9.5m, Saldo(new clsEstoque().Pesquisar(string.Empty, int.MinValue, essencia, int.MinValue, false, int.MinValue, false, false)));

                // The box number comes from the tick count modulo 100000, so the searches by
                // number find only this box.
                int numero = (int)(DateTime.Now.Ticks % 100000);
                new clsCaixaAmostra { Tipo = "Fragrância", Numeroi = numero, Observacao = "Prateleira 3", CodigoUsuario = 1 }.Inserir();
                Assert.Equal("Prateleira 3", ((DataRow)Assert.Single(new clsCaixaAmostra { Numeroi = numero }.Pesquisar().Tables[0].Rows))["ds_observacao"]);
                int caixa = Convert.ToInt32(((DataRow)Assert.Single(new clsCaixaAmostra { Numeroi = numero }.Pesquisar().Tables[0].Rows))["cd_codigo"]);
                // Alterar works by ID, the cd_codigo read from the search, and changes the type
                // while keeping the number.
                new clsCaixaAmostra { ID = caixa, Tipo = "Cosmético", Numeroi = numero, Observacao = "Prateleira 3", CodigoUsuario = 1 }.Alterar();
                Assert.Equal("Cosmético", ((DataRow)Assert.Single(new clsCaixaAmostra { Numeroi = numero }.Pesquisar().Tables[0].Rows))["ds_tipo"]);
            });
        }

        // The stock movement report (also as SQL Server's "exec" text), the Terceirista quality-control
        // report and the Bebida restocking report return what was saved.
        [Fact]
        public void RelatoriosMovimentacaoControleQualidadeEReposicao()
        {
            Sessao.Executar(() =>
            {
                string lote = "REL-" + DateTime.Now.Ticks % 100000;
                int materia = NovaMateriaPrima("Solvente Aguarrás");
                // Thirty units in and twelve out on the same lot, so the second movement row
                // should show 30 − 12 = 18.
                new clsEstoque { CodigoMateriaPrima = materia, TipoMovimentacao = 0, Quantidade = 30m, NumeroLote = lote }.Movimenta(1);
                new clsEstoque { CodigoMateriaPrima = materia, TipoMovimentacao = 1, Quantidade = 12m, NumeroLote = lote }.Movimenta(1);

                DataTable movimentos = new clsRelatorios().MovimentacaoEstoque(int.MinValue, DateTime.Today, DateTime.Today, lote, materia, 1).Tables[0];
                Assert.Equal(2, movimentos.Rows.Count);
                Assert.Equal(18m, movimentos.Rows[1]["nr_saldo"]);
                // The procedure called by text with @nr_lote returns the same two rows; the call
                // with @lote is expected to throw.
                Assert.Equal(2, new clsRelatorios().ExecutarComandoString("pr_relatorio_estoque_movimentacao @nr_lote = N'" + lote + "'").Rows.Count);
                Assert.ThrowsAny<Exception>(() => new clsRelatorios().ExecutarComandoString("pr_relatorio_estoque_movimentacao @lote = N'" + lote + "'"));

                // The first row of the report is the entry movement, which receives the quality
                // analysis.
                int entrada = Convert.ToInt32(movimentos.Rows[0]["cd_estoque_movimentacao"]);
                new clsEstoqueQualidade { CodigoEstoqueMovimentacao = entrada, Observacoes = "Dentro da especificação", CodigoUsuario = 1 }.Inserir();
                // The quality-control report filtered by this lot must return only that analysis.
                DataRow analise = (DataRow)Assert.Single(new Terceirista.clsRelatorios().PesquisarControleQualidade(1, lote, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, string.Empty, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue).Tables[0].Rows);
                Assert.Equal("Dentro da especificação", analise["ds_observacoes"]);

                string codigo = "BEB-" + DateTime.Now.Ticks;
                // Minimum stock of 50 with 20 entered, so the restocking report asks for 50 − 20 =
                // 30.
                int refrigerante = new Bebida.clsProduto { NumeroCodigoProduto = codigo, NomeProduto = "Refrigerante Guaraná 2L", NumeroEstoqueMinimo = 50m }.Inserir(1, true);
                new clsEstoque { CodigoProduto = refrigerante, TipoMovimentacao = 0, Quantidade = 20m }.Movimenta(1);
                DataRow repor = (DataRow)Assert.Single(new Bebida.clsRelatorios().PesquisarEstoqueReposicao(codigo, int.MinValue).Tables[0].Rows);
                Assert.Equal(30m, repor["nr_quantidade_repor"]);
            });
        }

        // The point-of-sale and selective price tables written to CSV (a missing folder refused), the supplier's
        // stock and products text files (one folder), and the month's map of controlled chemicals.
        [Fact]
        public void TabelasDePrecoArquivosDoFornecedorEMapaControlados()
        {
            Sessao.Executar(() =>
            {
                string codigo = "PDV-" + DateTime.Now.Ticks % 1000000000;
                int produto = new clsProduto { NumeroCodigoProduto = codigo, NomeProduto = "Tinta Acrílica 18L" }.Inserir(1, true);
                // A fresh folder under the temp path, ending in the separator so file names can be
                // appended directly.
                string pasta = Path.Combine(Path.GetTempPath(), "precos-" + DateTime.Now.Ticks) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(pasta);

                Terceirista.clsTabelaPrecoPDV pdv = new Terceirista.clsTabelaPrecoPDV();
                pdv.Produtos.Columns.Add("cd_produto", typeof(int));
                pdv.Produtos.Columns.Add("vlr_preco", typeof(decimal));
                pdv.Produtos.Rows.Add(produto, 189.9m);
                pdv.Atualizar(1);
                pdv.Gerarcsv(pasta, "pdv", 1, 1);
                // A CSV line is code;name;price;, the price formatted with four decimals in the
                // current culture.
                Assert.Contains(codigo + ";Tinta Acrílica 18L;" + 189.9m.ToString("0.0000") + ";", File.ReadAllLines(pasta + "pdv.csv"));
                // Pointing Gerarcsv at a folder that does not exist must throw with this exact
                // message.
                Exception semPasta = Assert.ThrowsAny<Exception>(() => pdv.Gerarcsv(pasta + "nao-existe" + Path.DirectorySeparatorChar, "pdv", 1, 1));
                Assert.Equal("Diretório de saída não encontrado.", semPasta.Message);

                Terceirista.clsTabelaSeletiva seletiva = new Terceirista.clsTabelaSeletiva();
                foreach (string coluna in new[] { "cd_produto", "vlr_preco", "nr_quantidade" })
                    seletiva.Produtos.Columns.Add(coluna, typeof(decimal));
                seletiva.Produtos.Rows.Add(produto, 175m, 12m);
                seletiva.Atualizar(1);
                seletiva.Gerarcsv(pasta, "seletiva", 1, 1);
                // The selective line adds the quantity after the price, both with four decimals.
                Assert.Contains(codigo + ";Tinta Acrílica 18L;" + 175m.ToString("0.0000") + ";" + 12m.ToString("0.0000") + ";", File.ReadAllLines(pasta + "seletiva.csv"));

                new clsEstoque { CodigoProduto = produto, TipoMovimentacao = 0, Quantidade = 7m }.Movimenta(1);
                // The supplier folder is not created by the test before GeraArquivo writes into
                // it.
                string pastaFornecedor = pasta + "fornecedor" + Path.DirectorySeparatorChar;
                foreach (int tipo in new[] { 3, 5 })
                {
                    // Type 3 writes a stock file with an "HESTOQU" header, type 5 a product file
                    // with "HPRODUT".
                    new Bebida.clsArquivoFornecedor().GeraArquivo(int.MinValue, tipo, DateTime.MinValue, DateTime.MinValue, pastaFornecedor, "ARQ" + tipo + ".TXT");
                    string[] linhas = File.ReadAllLines(pastaFornecedor + "ARQ" + tipo + ".TXT");
                    Assert.StartsWith(tipo == 3 ? "HESTOQU" : "HPRODUT", linhas[0]);
                    // Each detail line starts with "D" and the code padded to 20 characters; in
                    // the stock file the 7 units end the line as "000000000700", which matches two
                    // implied decimals.
                    Assert.Contains(linhas, l => l.StartsWith("D" + codigo.PadRight(20)) && (tipo == 5 || l.EndsWith("000000000700")));
                }

                int controlado = NovaMateriaPrima("Ácido Sulfúrico");
                // 2.5 units of the controlled chemical entered this month, so it shows up in the
                // current month's map.
                new clsEstoque { CodigoMateriaPrima = controlado, TipoMovimentacao = 0, Quantidade = 2.5m }.Movimenta(1);
                string mes = DateTime.Today.Month.ToString("00"), ano = DateTime.Today.Year.ToString();
                clsMapaProdutoQuimicoControladoPoliciaFederal mapa = new clsMapaProdutoQuimicoControladoPoliciaFederal();
                mapa.GerarArquivoProdutoControlado(mes, ano, string.Empty, string.Empty, string.Empty, string.Empty, pasta, "empresa");
                // The file name is "M" followed by year, month and the company's CNPJ from the map
                // object.
                string[] registros = File.ReadAllLines(pasta + "M" + ano + mes + mapa.NumeroCNPJ + ".TXT");
                Assert.StartsWith("EM", registros[0]);
                // The movement line spells the name without accents and ends with 2.5 as
                // "00000000002500", which matches three implied decimals.
                Assert.Contains(registros, l => l.StartsWith("MM") && l.Contains("Acido Sulfurico") && l.EndsWith("00000000002500"));
            });
        }

        // A Distribuicao commercial forecast with one product saved, searched (plain and paged) and loaded.
        [Fact]
        public void ForecastComercialDistribuicaoPesquisaECarrega()
        {
            Sessao.Executar(() =>
            {
                int cliente = NovoCliente("Distribuidora Litoral Ltda");
                int produto = NovoProduto("Verniz Marítimo 900ml");
                DateTime dia = new DateTime(2031, 7, 15);
                // Account executive 1 is expected to load back with the name "Administrador".
                Distribuicao.clsForecastComercial forecast = new Distribuicao.clsForecastComercial { CodigoCliente = cliente, CodigoExecutivoConta = 1, DataForecast = dia, ValorTotal = 4800m, Observacoes = "Campanha de inverno" };
                forecast.produtos.Columns.Add("cd_produto", typeof(int));
                forecast.produtos.Columns.Add("nr_quantidade", typeof(decimal));
                foreach (string coluna in new[] { "dt_desejada", "dt_previsao_faturamento", "dt_pcp" })
                    forecast.produtos.Columns.Add(coluna, typeof(DateTime));
                forecast.produtos.Columns.Add("nr_codigo_requisicao_compra", typeof(string));
                forecast.produtos.Columns.Add("fg_pedido_gerado", typeof(bool));
                // One product line of 120 units with desired, billing and planning dates 10, 20
                // and 5 days after the forecast date.
                forecast.produtos.Rows.Add(produto, 120m, dia.AddDays(10), dia.AddDays(20), dia.AddDays(5), "RC-9", false);
                int codigo = forecast.Inserir(1);

                // Both the plain search and the paged one, over a range of just the forecast date,
                // must find this forecast alone.
                DataRow achado = (DataRow)Assert.Single(new Distribuicao.clsForecastComercial().Pesquisar(dia, dia, 1, false).Rows);
                Assert.Equal(codigo, Convert.ToInt32(achado["cd_forecast"]));
                Assert.Single(new Distribuicao.clsForecastComercial().Pesquisar(dia, dia, 1, false, 10, 1, string.Empty).Tables[0].Rows);
                Distribuicao.clsForecastComercial lido = new Distribuicao.clsForecastComercial();
                lido.Carregar(codigo);
                Assert.Equal("Campanha de inverno", lido.Observacoes);
                Assert.Equal(4800m, lido.ValorTotal);
                Assert.Equal("Administrador", lido.NomeExecutivo);
                Assert.Equal(120m, ((DataRow)Assert.Single(lido.produtos.Rows))["nr_quantidade"]);
            });
        }

        // A product and a raw material with lots moved in and out, their balances searched, a lot suggested
        // (oldest validity first), a Tinta movement through its own procedure and a Bebida one through the base's.
        [Fact]
        public void EstoqueMovimentaPesquisaSaldoESugereLote()
        {
            Sessao.Executar(() =>
            {
                int produto = NovoProduto("Esmalte Azul");
                int materia = NovaMateriaPrima("Resina Alquídica");
                // The product ends at 10 − 4 = 6 in lot P1.
                new clsEstoque { CodigoProduto = produto, TipoMovimentacao = 0, Quantidade = 10m, NumeroLote = "P1" }.Movimenta(1);
                new clsEstoque { CodigoProduto = produto, TipoMovimentacao = 1, Quantidade = 4m, NumeroLote = "P1" }.Movimenta(1);
                // Raw material lots: MP-B 8 (validity 2031) and MP-A 5 − 2 = 3 (validity 2030), so
                // 8 + 3 = 11 in total.
                new clsEstoque { CodigoMateriaPrima = materia, TipoMovimentacao = 0, Quantidade = 8m, NumeroLote = "MP-B", DataValidade = new DateTime(2031, 1, 1) }.Movimenta(1);
                new clsEstoque { CodigoMateriaPrima = materia, TipoMovimentacao = 0, Quantidade = 5m, NumeroLote = "MP-A", DataValidade = new DateTime(2030, 1, 1) }.Movimenta(1);
                new clsEstoque { CodigoMateriaPrima = materia, TipoMovimentacao = 1, Quantidade = 2m, NumeroLote = "MP-A" }.Movimenta(1);

                Assert.Equal(6m, Saldo(new clsEstoque().Pesquisar(string.Empty, produto, int.MinValue, int.MinValue, false, int.MinValue, false, false)));
                Assert.Equal(11m, Saldo(new clsEstoque().Pesquisar(string.Empty, int.MinValue, materia, int.MinValue, false, int.MinValue, false, false)));
                // The last argument asks for the per-lot breakdown, which returns two rows instead
                // of one total.
                DataTable lotes = new clsEstoque().Pesquisar(string.Empty, int.MinValue, materia, int.MinValue, false, int.MinValue, false, true);
                Assert.Equal(2, lotes.Rows.Count);
                Assert.Equal(3m, Convert.ToDecimal(lotes.Select("nr_lote = 'MP-A'")[0]["nr_quantidade_atual"]));

                // The session's segment is Terceirista: lot fields come separated by "**".
                Assert.Equal("Lt: MP-A - Qtde: 3.0000;Lt: MP-B - Qtde: 3.0000;", new clsEstoque().SugereLote(int.MinValue, materia, 6m, int.MinValue));

                // A Tinta entry of 1.5 raises the product to 6 + 1.5 = 7.5, seen through the Tinta
                // search.
                new Tinta.clsEstoque { CodigoProduto = produto, TipoMovimentacao = 0, Quantidade = 1.5m, NumeroLote = "P2" }.Movimenta(1);
                Assert.Equal(7.5m, Saldo(new Tinta.clsEstoque().Pesquisar(string.Empty, produto, int.MinValue, int.MinValue, false, int.MinValue, false, false)));
                // A Bebida exit of 0.5 lowers it to 7.5 − 0.5 = 7, seen through the base search.
                new Bebida.clsEstoque { CodigoProduto = produto, TipoMovimentacao = 1, Quantidade = 0.5m }.Movimenta(1);
                Assert.Equal(7m, Saldo(new clsEstoque().Pesquisar(string.Empty, produto, int.MinValue, int.MinValue, false, int.MinValue, false, false)));
                // The search for type 0 today, narrowed to this product and raw material, must
                // return the four entries made here: 10 and 1.5 of the product and 8 and 5 of the
                // raw material.
                Assert.Equal(4, new clsEstoque().PesquisarMovimentacao(int.MinValue, 0, DateTime.Today, DateTime.Today, string.Empty, int.MinValue).Select("cd_produto = " + produto + " OR cd_materia_prima = " + materia).Length);
            });
        }
    }
}
