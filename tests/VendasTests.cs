/*
 * Integration tests of the sales and purchasing modules, each run through Sessao.Executar. They
 * cover price tables and their CSV export by user profile, and commercial rules: models, delivery
 * policies, promotions, campaigns and miles programmes. They also cover quotes through forecasts,
 * service orders with their purchase order, purchase orders received into stock and reversed, SAC
 * tickets and 0800 contacts, clock-collector files, and go-live CSV templates. Each test tags what
 * it writes with DateTime.Now.Ticks as text and uses 14 of its digits as a CNPJ, so searches by
 * description or document find only its own rows. Records are built in memory, saved, then read
 * back through a fresh object's Carregar or a Pesquisar. Those calls take int.MinValue,
 * DateTime.MinValue or null in the positions not given.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using Xunit;
using Terceirista = lormero.Negocio.Segmento.Terceirista;
using Usinagem = lormero.Negocio.Segmento.Usinagem;

namespace lormero.Negocio.Tests
{
    /// <summary>
    /// Holds no state of its own; the two private static helpers build a supplier and a
    /// purchase-order item table for the service and purchase tests.
    /// </summary>
    public class VendasTests
    {
        // A price table loaded, changed and exported to CSV; a user whose profile lacks the individual- and
        // minimum-price features gets the file without those columns.
        [Fact]
        public void TabelaDePrecoCarregadaAlteradaEExportada()
        {
            Sessao.Executar(() =>
            {
                // The suffix makes the customer type, product and profile names unique to the run.
                string sufixo = DateTime.Now.Ticks.ToString();
                new clsDominioBase(clsDominioBase.Tipodominio.TipoCliente) { Descricao = "Tabela " + sufixo, CodigoUsuario = 1 }.Inserir();
                // The customer type's code is read back by its unique description and later
                // filters the price table.
                int tipo = Convert.ToInt32(new clsDominioBase(clsDominioBase.Tipodominio.TipoCliente) { Descricao = "Tabela " + sufixo }.Pesquisar().Tables[0].Rows[0]["cd_tipo_cliente"]);
                // Inserir(1, true) returns the new product's code.
                int produto = new clsProduto { NumeroCodigoProduto = "TP-" + sufixo, NomeProduto = "Shampoo Tabela " + sufixo }.Inserir(1, true);

                clsTabelaPreco tabela = new clsTabelaPreco();
                // The load by customer type and this run's text is expected to give one row, for
                // the new product, with vlr_preco still DBNull.
                DataTable linhas = tabela.Carregar(int.MinValue, int.MinValue, tipo, int.MinValue, "Tabela " + sufixo, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue);
                Assert.Single(linhas.Rows);
                Assert.Equal(DBNull.Value, linhas.Rows[0]["vlr_preco"]);
                // The three prices are set in the loaded table itself, which Atualizar saves
                // through Produtos.
                linhas.Rows[0]["vlr_preco"] = 12.5m;
                linhas.Rows[0]["vlr_preco_individual"] = 11m;
                linhas.Rows[0]["vlr_preco_minimo"] = 10m;
                tabela.Produtos = linhas;
                tabela.Atualizar(int.MinValue, int.MinValue, tipo, int.MinValue, int.MinValue, 1, 5m, int.MinValue);
                // Reloading with the product code as the last argument reads back the saved list
                // price of 12.5.
                Assert.Equal(12.5m, tabela.Carregar(int.MinValue, int.MinValue, tipo, int.MinValue, null, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, produto).Rows[0]["vlr_preco"]);

                // Gerarcsv gets a folder and a name, and the file is read back as folder + name +
                // .csv, hence the trailing slash.
                string pasta = Path.GetTempPath() + "/";
                tabela.Gerarcsv(int.MinValue, int.MinValue, tipo, int.MinValue, int.MinValue, pasta, "tabela" + sufixo, 1, 1, false, int.MinValue);
                string[] csv = File.ReadAllLines(pasta + "tabela" + sufixo + ".csv");
                // For the logged-in user, the header includes the individual-price column.
                Assert.Contains("vlr_preco_individual;", csv[0]);
                // The row ends with code, name and the three prices, each followed by a semicolon.
                // ToString("0.0000") without a provider uses the host's culture, so the expected
                // text matches whatever decimal separator the export uses there.
                Assert.EndsWith(";TP-" + sufixo + ";Shampoo Tabela " + sufixo + ";" + 12.5m.ToString("0.0000") + ";" + 11m.ToString("0.0000") + ";" + 10m.ToString("0.0000") + ";", csv[1]);

                // A user whose profile holds no price-table feature.
                clsPerfil perfil = new clsPerfil { Perfil = "Sem tabela " + sufixo };
                // Only feature 5 is given, so this profile has neither the individual-price nor
                // the minimum-price feature.
                perfil.Funcionalidades.Add(5);
                perfil.Inserir();
                // The user gets the company from the session and the new profile's code, read back
                // by the profile's unique name.
                clsUsuario usuario = new clsUsuario { AdminEmpresaCodigo = Convert.ToInt32(HttpContext.Current.Session["v_admin_empresa_codigo"]), Perfil = (int)new clsPerfil { Perfil = "Sem tabela " + sufixo }.Selecionar().Tables[0].Rows[0]["cd_perfil"] };
                usuario.Pessoa.Nome = "Vendedor " + sufixo;
                usuario.Pessoa.email = "tabela" + sufixo + "@empresa.example";
                usuario.Senha = "vendas";
                usuario.Inserir();
                // Codigo comes from Pesquisar and is needed for both the session swap and Excluir.
                usuario.Codigo = (int)usuario.Pesquisar().Tables[0].Rows[0]["cd_usuario"];
                // The logged-in user's code is kept, and the session is pointed at the new user so
                // the second export is made as that user.
                object logado = HttpContext.Current.Session["CodigoUsuario"];
                HttpContext.Current.Session["CodigoUsuario"] = usuario.Codigo;
                try
                {
                    tabela.Gerarcsv(int.MinValue, int.MinValue, tipo, int.MinValue, int.MinValue, pasta, "tabela" + sufixo, 1, 1, false, int.MinValue);
                }
                finally
                {
                    // Restoring the session and deleting the user happen in finally, so a failing
                    // export leaves neither behind.
                    HttpContext.Current.Session["CodigoUsuario"] = logado;
                    usuario.Excluir();
                }
                // The second export overwrites the same file name, so the file now holds the
                // restricted version.
                csv = File.ReadAllLines(pasta + "tabela" + sufixo + ".csv");
                Assert.DoesNotContain("vlr_preco_individual", csv[0]);
                // Without the features, the row ends with the name and the list price only.
                Assert.EndsWith(";Shampoo Tabela " + sufixo + ";" + 12.5m.ToString("0.0000") + ";", csv[1]);
            });
        }

        // A commercial model with a point exception, a delivery policy with a region, a model and a freight band,
        // a promotion with a product requirement and a product prize found for an order, a campaign and a miles
        // programme with a redemption.
        [Fact]
        public void RegrasComerciaisModeloPoliticaPromocaoCampanhaEMilhas()
        {
            Sessao.Executar(() =>
            {
                string sufixo = DateTime.Now.Ticks.ToString();
                clsModeloComercial modelo = new clsModeloComercial { DescricaoModeloComercial = "Modelo " + sufixo, Ativo = true };
                // The exception collection is keyed 0, and the reload below reads it back under
                // that same key.
                modelo.ModeloComercialExcecaoPontual.Add(0, new clsModeloComercialExcecaoPontuacao { CodigoAbrangencia = 3, QuantidadeMinimaPontosPorDiaExcecao = 2, QuantidadeMaximaPontosPorDiaExcecao = 9 });
                modelo.Inserir(1);
                // The model's code is found by its unique description.
                int cdModelo = Convert.ToInt32(modelo.Pesquisar(null, "Modelo " + sufixo, int.MinValue, true, 10, 1, null).Tables[0].Rows[0]["cd_modelo_comercial"]);
                clsModeloComercial modeloLido = new clsModeloComercial();
                // Carregar runs twice on one object; the second call must not throw, and key 0
                // must still hold the maximum of 9.
                modeloLido.Carregar(cdModelo, int.MinValue);
                modeloLido.Carregar(cdModelo, int.MinValue);
                Assert.Equal(9, modeloLido.ModeloComercialExcecaoPontual[0].QuantidadeMaximaPontosPorDiaExcecao);

                new clsDominioBase(clsDominioBase.Tipodominio.Regiao) { Descricao = "Região " + sufixo, CodigoUsuario = 1 }.Inserir();
                // The region's code is read back by its unique description.
                int regiao = Convert.ToInt32(new clsDominioBase(clsDominioBase.Tipodominio.Regiao) { Descricao = "Região " + sufixo }.Pesquisar().Tables[0].Rows[0]["cd_regiao"]);
                // A delivery policy of 3 days, linked to the region and the model, with one
                // freight band from 0 to 500 costing 25. Each child collection is keyed 1.
                clsPoliticaEntrega politica = new clsPoliticaEntrega { DescricaoPoliticaEntrega = "Política " + sufixo, Ativo = true, QuantidadeDiasPrazoEntrega = 3 };
                politica.PoliticaEntregaRegiao.Add(1, new clsPoliticaEntregaRegiao { CodigoRegiao = regiao });
                politica.PoliticaEntregaModeloComercial.Add(1, new clsPoliticaEntregaModeloComercial { CodigoModeloComercial = cdModelo });
                politica.PoliticaEntregaFrete.Add(1, new clsPoliticaEntregaFrete { Ordem = 1, ValorFaixaInicial = 0m, ValorFaixaFinal = 500m, ValorFrete = 25m });
                politica.Inserir(1);
                // Searching by the new model's code finds only this policy.
                DataTable politicas = new clsPoliticaEntrega().Pesquisar(null, null, int.MinValue, cdModelo, true, 1, 10, null).Tables[0];
                Assert.Single(politicas.Rows);
                clsPoliticaEntrega politicaLida = new clsPoliticaEntrega();
                politicaLida.Carregar(Convert.ToInt32(politicas.Rows[0]["cd_politica_entrega"]));
                // The loaded region entry carries the region's description, not only its code.
                Assert.Equal("Região " + sufixo, politicaLida.PoliticaEntregaRegiao[1].DescricaoRegiao);
                Assert.Equal(25m, politicaLida.PoliticaEntregaFrete[1].ValorFrete);
                // InserirRetorno is expected to return the new policy's code, above zero.
                Assert.True(new clsPoliticaEntrega { DescricaoPoliticaEntrega = "Retorno " + sufixo, Ativo = true }.InserirRetorno(1) > 0);

                // Two products: the promotion requires the first and gives the second as a prize.
                int requisito = new clsProduto { NumeroCodigoProduto = "RQ-" + sufixo, NomeProduto = "Condicionador" }.Inserir(1, true);
                int premio = new clsProduto { NumeroCodigoProduto = "PR-" + sufixo, NomeProduto = "Escova Brinde" }.Inserir(1, true);
                // Operator "E". Three units of the required product earn one prize unit at 100
                // percent discount.
                clsPromocao promocao = new clsPromocao { DescricaoPromocao = "Leve 3 " + sufixo, Ativo = true, RequisitoOperador = "E" };
                promocao.RequisitoProduto.Add(1, new clsPromocaoRequisitoProduto { Ordem = 1, CodigoProduto = requisito, Quantidade = 3 });
                promocao.ProdutPremio.Add(1, new clsPromocaoPremioProduto { Ordem = 1, CodigoProduto = premio, Quantidade = 1, PercentualDesconto = 100m });
                int cdPromocao = promocao.Inserir(1);
                clsPromocao promocaoLida = new clsPromocao();
                promocaoLida.Carregar(cdPromocao);
                Assert.Equal("Escova Brinde", promocaoLida.ProdutPremio[1].DescricaoProduto);

                // Builds an order in memory with one line of the required product in the given
                // quantity, and asks which promotions its XML qualifies for; nothing is saved.
                Func<decimal, DataSet> consultar = quantidade =>
                {
                    Terceirista.clsPedidoVenda pedido = new Terceirista.clsPedidoVenda();
                    Terceirista.clsPedidoVendaProduto item = new Terceirista.clsPedidoVendaProduto();
                    item.Produto.CodigoProduto = requisito;
                    item.Quantidade = quantidade;
                    pedido.PedidoVendaProduto.Add(item);
                    return new clsPromocao().PesquisarPromocaoDisponivel(pedido.GerarXmlConsultaPromocao());
                };
                // With 3 units, the promotion is in Tables[0] and the prize product in Tables[1].
                DataSet disponiveis = consultar(3m);
                Assert.Contains(disponiveis.Tables[0].Rows.Cast<DataRow>(), r => (int)r["cd_promocao"] == cdPromocao);
                Assert.Contains(disponiveis.Tables[1].Rows.Cast<DataRow>(), r => (int)r["cd_produto"] == premio);
                // With 2 units, below the required 3, the promotion is not offered.
                Assert.DoesNotContain(consultar(2m).Tables[0].Rows.Cast<DataRow>(), r => (int)r["cd_promocao"] == cdPromocao);

                // A one-month campaign with one product, kept in the ArrayList AlCampanhaProduto.
                clsCampanha campanha = new clsCampanha { NomeCampanha = "Campanha " + sufixo, DataInicio = new DateTime(2030, 1, 1), DataFim = new DateTime(2030, 1, 31) };
                clsCampanhaProduto produtoCampanha = new clsCampanhaProduto { CodigoProduto = requisito };
                campanha.AlCampanhaProduto.Add(produtoCampanha);
                int cdCampanha = campanha.Inserir(1);
                clsCampanha campanhaLida = new clsCampanha();
                campanhaLida.Carregar(cdCampanha);
                Assert.Equal(new DateTime(2030, 1, 31), campanhaLida.DataFim);
                // The loaded campaign product carries the product's number, which was not set when
                // saving.
                Assert.Equal("RQ-" + sufixo, ((clsCampanhaProduto)campanhaLida.AlCampanhaProduto[0]).NumeroCodigoProduto);

                new clsDominioBase(clsDominioBase.Tipodominio.TipoCliente) { Descricao = "Milhas " + sufixo, CodigoUsuario = 1 }.Inserir();
                // The new customer type's code is read back by description and tied to the
                // programme.
                int tipo = Convert.ToInt32(new clsDominioBase(clsDominioBase.Tipodominio.TipoCliente) { Descricao = "Milhas " + sufixo }.Pesquisar().Tables[0].Rows[0]["cd_tipo_cliente"]);
                // Divisor 0 and one band from 100 to 1000 worth 5 points.
                clsProgramaMilha programa = new clsProgramaMilha { DescricaoProgramaMilha = "Milhas " + sufixo, CodigoTipoCliente = tipo, Ativo = true, ValorDivideTotalPedido = 0m };
                programa.Pontos.Add(1, new clsProgramaMilhaPonto { ValorPedidoVendaFaixaInicial = 100m, ValorPedidoVendaFaixaFinal = 1000m, QuantidadePontos = 5 });
                programa.Inserir(1);
                // The customer has the programme's type, so its orders fall under the programme.
                int cliente = new clsCliente { RazaoSocial = "Cliente Milhas " + sufixo, CNPJ = sufixo.Substring(4, 14), TipoCliente = tipo, CodigoUsuario = 1 }.Inserir();
                // An order of 150 in Analise status falls in the 100 to 1000 band, so one
                // redemption row of 5 points is expected.
                Terceirista.clsPedidoVenda pedidoCliente = new Terceirista.clsPedidoVenda { CodigoCliente = cliente, ValorTotal = 150m, StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.Analise };
                pedidoCliente.Inserir(1);
                DataTable resgate = new clsProgramaMilha().PesquisarResgatePonto(cliente);
                Assert.Single(resgate.Rows);
                Assert.Equal(5, Convert.ToInt32(resgate.Rows[0]["nr_quantidade_ponto"]));
                // A divisor with a fraction is kept; an inactive programme saved with none.
                clsProgramaMilha fracao = new clsProgramaMilha();
                // InserirRetorno returns the code that Carregar then reads. The divisor 2.5 must
                // come back unrounded.
                fracao.Carregar(new clsProgramaMilha { DescricaoProgramaMilha = "Fração " + sufixo, Ativo = false, ValorDivideTotalPedido = 2.5m }.InserirRetorno(1));
                Assert.Equal(2.5m, fracao.ValorDivideTotalPedido);
                // Saving with no divisor set must not throw; nothing is read back.
                new clsProgramaMilha { DescricaoProgramaMilha = "Sem divisor " + sufixo, Ativo = false }.Inserir(1);
            });
        }
        // A quote with two products saved, loaded and searched; a proposal with items and payments and its served
        // quantity updated; an offer approved and its website XML; a bid; a contract; a commercial forecast.
        [Fact]
        public void OrcamentoPropostaOfertaLicitacaoContratoEForecast()
        {
            Sessao.Executar(() =>
            {
                string sufixo = DateTime.Now.Ticks.ToString();
                int cliente = new clsCliente { RazaoSocial = "Cliente Orçamento " + sufixo, CNPJ = sufixo.Substring(4, 14), CodigoUsuario = 1 }.Inserir();
                int produtoA = new clsProduto { NumeroCodigoProduto = "OA-" + sufixo, NomeProduto = "Creme Orçado" }.Inserir(1, true);
                int produtoB = new clsProduto { NumeroCodigoProduto = "OB-" + sufixo, NomeProduto = "Loção Orçada" }.Inserir(1, true);

                // ValorTotal 70 matches the items below: 2 × 10 + 5 × 10.
                clsOrcamento orcamento = new clsOrcamento { CodigoCliente = cliente, StatusOrcamento = clsOrcamento.eStatusOrcamento.Aberto, ValorTotal = 70m };
                foreach (int produto in new[] { produtoA, produtoB })
                {
                    // Product A gets 2 units and product B 5, both at 10.
                    clsOrcamentoProduto item = new clsOrcamentoProduto { Quantidade = produto == produtoA ? 2 : 5, ValorUnitario = 10m };
                    item.Produto.CodigoProduto = produto;
                    orcamento.OrcamentoProduto.Add(item);
                }
                int cdOrcamento = orcamento.Inserir(1);
                clsOrcamento orcamentoLido = new clsOrcamento();
                // Loaded items keep their insertion order: index 1 is product B, with its name
                // filled on load.
                orcamentoLido.Carregar(cdOrcamento);
                Assert.Equal("Cliente Orçamento " + sufixo, orcamentoLido.RazaoSocialCliente);
                Assert.Equal(2, orcamentoLido.OrcamentoProduto.Count);
                Assert.Equal("Loção Orçada", ((clsOrcamentoProduto)orcamentoLido.OrcamentoProduto[1]).Produto.NomeProduto);
                // Searched by customer, open status and, in the last argument, product B; only
                // this quote matches.
                DataTable orcamentos = new clsOrcamento().Pesquisar(cliente, int.MinValue, clsOrcamento.eStatusOrcamento.Aberto, int.MinValue, null, int.MinValue, int.MinValue,
                    int.MinValue, null, 10, 1, null, int.MinValue, null, DateTime.MinValue, DateTime.MinValue, false, int.MinValue, produtoB).Tables[0];
                Assert.Equal(cdOrcamento, (int)orcamentos.Rows.Cast<DataRow>().Single()["cd_orcamento"]);

                clsProposta proposta = new clsProposta { CodigoCliente = cliente, DescricaoProposta = "Proposta " + sufixo, IndSituacaoProposta = (int)clsProposta.eStatusProposta.Negociacao };
                // One item of 10 × 4 = 40 and one payment of 20.
                proposta.ItensProposta.Add(new clsPropostaItem { CodigoProduto = produtoA, Quantidade = 10m, ValorUnitario = 4m, ValorTotal = 40m, DescricaoMoeda = "BRL" });
                proposta.PagamentoProposta.Add(new clsPropostaPagamento { DescricaoEvento = "Sinal", ValorSemHedge = 20m, DataPrevisaoPagamento = new DateTime(2030, 2, 1) });
                int cdProposta = proposta.Inserir(1);
                // Marks 4 of the 10 units of product A as served, which the reload reads back as
                // QuantidadeAtendida.
                proposta.AtualizaQuantidadeAtendida(4m, cdProposta, produtoA, 1);
                clsProposta propostaLida = new clsProposta();
                propostaLida.Carregar(cdProposta);
                Assert.Equal(4m, ((clsPropostaItem)propostaLida.ItensProposta[0]).QuantidadeAtendida);
                Assert.Equal(new DateTime(2030, 2, 1), ((clsPropostaPagamento)propostaLida.PagamentoProposta[0]).DataPrevisaoPagamento);
                // Searched by customer and Negociacao status, only this proposal matches.
                Assert.Single(new clsProposta().Pesquisar(cliente, clsProposta.eStatusProposta.Negociacao, null, int.MinValue, int.MinValue, 10, 1, null).Tables[0].Rows);

                // A second customer serves as manufacturer, its CNPJ built from 9 and the next 13
                // tick digits.
                int fabricante = new clsCliente { RazaoSocial = "Fabricante " + sufixo, CNPJ = "9" + sufixo.Substring(5, 13), CodigoUsuario = 1 }.Inserir();
                clsOferta oferta = new clsOferta { DescricaoOferta = "Oferta " + sufixo, CodigoCanalVarejo = cliente, CodigoFabricante = fabricante, DataValidadeOferta = new DateTime(2030, 3, 1), Status = 1 };
                // Produtos is a DataSet. The first table added holds the products and the second
                // the publications, and every column is a string column.
                DataTable ofertaProdutos = oferta.Produtos.Tables.Add();
                foreach (string coluna in new[] { "cd_produto", "nr_codigo_produto", "ds_oferta_produto", "nr_quantidade" })
                    ofertaProdutos.Columns.Add(coluna);
                // Products are named by number, OA- and OB-. The site XML is later expected to
                // carry product B's real code.
                ofertaProdutos.Rows.Add("1", "OA-" + sufixo, "Creme em oferta", "30");
                ofertaProdutos.Rows.Add("2", "OB-" + sufixo, "Loção em oferta", "50");
                DataTable publicacoes = oferta.Produtos.Tables.Add();
                foreach (string coluna in new[] { "cd_produto", "dt_publicacao_prev", "nr_quantidade_prev", "dt_publicacao_real", "nr_quantidade_real" })
                    publicacoes.Columns.Add(coluna);
                // Dates go in as text in the host's culture format.
                publicacoes.Rows.Add("1", new DateTime(2030, 2, 10).ToString(), "30", new DateTime(2030, 2, 11).ToString(), "28");
                publicacoes.Rows.Add("2", new DateTime(2030, 3, 10).ToString(), "50", new DateTime(2030, 3, 11).ToString(), "45");
                // Once saved, the offer is expected among the customer's offers in Analise status.
                oferta.Inserir();
                // Lists the customer's offers in a given status; it is used before and after
                // approval.
                Func<clsOferta.eStatusOferta, DataTable> aprovar = status => new clsOferta().PesquisaAprova(int.MinValue, int.MinValue, int.MinValue, cliente, int.MinValue, int.MinValue,
                    null, null, DateTime.MinValue, status, 10, 1, null).Tables[0];
                int cdOferta = (int)aprovar(clsOferta.eStatusOferta.Analise).Rows.Cast<DataRow>().Single()["cd_oferta"];
                clsOferta ofertaLida = new clsOferta();
                ofertaLida.carregar(cdOferta);
                // Approval sets Liberados on a loaded copy and saves it. The offer then leaves the
                // Analise list and appears under Liberados.
                ofertaLida.Status = (int)clsOferta.eStatusOferta.Liberados;
                ofertaLida.Alterar(1);
                Assert.Empty(aprovar(clsOferta.eStatusOferta.Analise).Rows);
                Assert.Single(aprovar(clsOferta.eStatusOferta.Liberados).Rows);
                // The site XML carries the retail channel's CNPJ, the real published quantity 28
                // and product B's code.
                string site = new clsOferta().GerarXmlRetornoOferta(cdOferta);
                Assert.Contains("<cd_cnpj_canal_varejo>" + sufixo.Substring(4, 14) + "</cd_cnpj_canal_varejo>", site);
                Assert.Contains("<nr_quantidade_real>28</nr_quantidade_real>", site);
                Assert.Contains("<cd_produto>" + produtoB + "</cd_produto>", site);
                // An update for product A, given by number, sets its real quantity to 29. Product
                // B keeps its 45.
                new clsOferta().atualizaPublicacao("<xml><p cd_oferta=\"" + cdOferta + "\" nr_codigo_produto=\"OA-" + sufixo + "\" dt_publicacao_prev=\"2030-02-10\" dt_publicacao_real=\"2030-02-12\" nr_quantidade_real=\"29\"/></xml>", 1);
                site = new clsOferta().GerarXmlRetornoOferta(cdOferta);
                Assert.Contains("<nr_quantidade_real>29</nr_quantidade_real>", site);
                Assert.Contains("<nr_quantidade_real>45</nr_quantidade_real>", site);

                // Bid number 77 is fixed, so the search also filters by this run's customer to get
                // one row.
                new clsLicitacao { NumeroLicitacao = 77, CodigoCliente = cliente, DataLicitacao = new DateTime(2030, 4, 1), Status = 1 }.Inserir(1);
                DataTable licitacoes = new clsLicitacao().Pesquisar(77, cliente, int.MinValue, DateTime.MinValue, null, int.MinValue, 10, 1, null).Tables[0];
                clsLicitacao licitacao = new clsLicitacao();
                licitacao.Carregar((int)licitacoes.Rows.Cast<DataRow>().Single()["cd_licitacao"]);
                // The loaded bid carries the customer's name.
                Assert.Equal("Cliente Orçamento " + sufixo, licitacao.RazaoSocial);

                // The contract's product table gets its columns here before the one row.
                clsCadContrato contrato = new clsCadContrato { CodigoContrato = "CT-" + sufixo, CodigoCliente = cliente, DtInicio = new DateTime(2030, 1, 1), DtVencimento = new DateTime(2031, 1, 1) };
                contrato.Produtos.Columns.Add("nr_codigo_produto");
                contrato.Produtos.Columns.Add("cd_produto", typeof(int));
                contrato.Produtos.Columns.Add("vlr_produto", typeof(decimal));
                contrato.Produtos.Columns.Add("nr_quantidade", typeof(decimal));
                contrato.Produtos.Rows.Add("OB-" + sufixo, produtoB, 9.5m, 100m);
                contrato.Inserir(1);
                // Searching by contract number and product B finds the one contract.
                DataTable contratos = new clsCadContrato().Pesquisar(int.MinValue, "CT-" + sufixo, int.MinValue, DateTime.MinValue, DateTime.MinValue, false, produtoB, 10, 1, null).Tables[0];
                clsCadContrato contratoLido = new clsCadContrato();
                contratoLido.carregar((int)contratos.Rows.Cast<DataRow>().Single()["cd_contrato"]);
                Assert.Equal(new DateTime(2031, 1, 1), contratoLido.DtVencimento);
                // The loaded contract keeps its end date and product B's price of 9.5.
                Assert.Equal(9.5m, contratoLido.Produtos.Rows[0]["vlr_produto"]);

                // A forecast of 900, dated inside the range searched below.
                clsForecastComercial forecast = new clsForecastComercial { CodigoCliente = cliente, ValorTotal = 900m, DataForecast = new DateTime(2030, 6, 1), NovoNegocio = true };
                int cdForecast = forecast.Inserir(1);
                // Searching that month for this customer, with the flag true, returns only this
                // forecast.
                DataTable previstos = new clsForecastComercial().Pesquisar(new DateTime(2030, 6, 1), new DateTime(2030, 6, 30), int.MinValue, cliente, true);
                Assert.Equal(cdForecast, (int)previstos.Rows.Cast<DataRow>().Single()["cd_forecast"]);
                clsForecastComercial forecastLido = new clsForecastComercial();
                forecastLido.Carregar(cdForecast);
                Assert.Equal(900m, forecastLido.ValorTotal);
            });
        }
        /// <summary>
        /// Saves a supplier and returns its code, looked up again by its CNPJ.
        /// </summary>
        private static int Fornecedor(string nome)
        {
            // The CNPJ is 14 digits taken from position 4 of the current tick count.
            string cnpj = DateTime.Now.Ticks.ToString().Substring(4, 14);
            new clsFornecedor { RazaoSocial = nome, CNPJ = cnpj }.Inserir(1);
            // Pesquisar gets the CNPJ in the fourth position and empty strings elsewhere. Rows[0]
            // throws if nothing is found.
            return Convert.ToInt32(new clsFornecedor().Pesquisar(string.Empty, string.Empty, string.Empty, cnpj, string.Empty).Rows[0]["cd_fornecedor"]);
        }

        // A service quote and a service order with products; the order's purchase order for its inspector is
        // generated and its invoice data updated.
        [Fact]
        public void OrcamentoEOrdemDeServicoComPurchaseOrderEDadosDaNota()
        {
            Sessao.Executar(() =>
            {
                string sufixo = DateTime.Now.Ticks.ToString();
                int cliente = new clsCliente { RazaoSocial = "Torre Serviços " + sufixo, CNPJ = sufixo.Substring(4, 14), CodigoUsuario = 1 }.Inserir();
                int servico = new clsProduto { NumeroCodigoProduto = "SV-" + sufixo, NomeProduto = "Vistoria de torre" }.Inserir(1, true);
                // The supplier acts as the order's inspector and later receives its purchase
                // order.
                int vistoriador = Fornecedor("Vistorias Sul " + sufixo);

                clsOrcamentoServico orcamento = new clsOrcamentoServico { CodigoCliente = cliente, ValorTotal = 800m };
                // ValorTotal 800 = 2 × 400.
                clsOrcamentoServicoProduto itemOrcamento = new clsOrcamentoServicoProduto { Quantidade = 2m, ValorUnitario = 400m, DescricaoServico = "Vistoria" };
                itemOrcamento.Produto.CodigoProduto = servico;
                orcamento.OrcamentoProduto.Add(itemOrcamento);
                // Here Inserir returns a DataSet, with the new code in its first cell.
                int cdOrcamento = Convert.ToInt32(orcamento.Inserir(1).Tables[0].Rows[0][0]);
                clsOrcamentoServico orcamentoLido = new clsOrcamentoServico();
                orcamentoLido.Carregar(cdOrcamento);
                Assert.Equal("Torre Serviços " + sufixo, orcamentoLido.RazaoSocialCliente);
                Assert.Equal("Vistoria de torre", ((clsOrcamentoServicoProduto)orcamentoLido.OrcamentoProduto[0]).Produto.NomeProduto);

                // The order refers to the quote and the inspector.
                clsOrdemServico ordem = new clsOrdemServico { CodigoCliente = cliente, CodigoOrcamento = cdOrcamento, CodigoVistoriador = vistoriador };
                clsOrdemServicoProduto itemOrdem = new clsOrdemServicoProduto { Quantidade = 2m, ValorUnitario = 400m, ValorProduto = 800m };
                itemOrdem.Produto.CodigoProduto = servico;
                ordem.OrdemServicoProduto.Add(itemOrdem);
                int cdOrdem = ordem.Inserir(1);
                clsOrdemServico ordemLida = new clsOrdemServico();
                ordemLida.Carregar(cdOrdem);
                Assert.Equal(vistoriador, ordemLida.CodigoVistoriador);
                Assert.Equal(800m, ((clsOrdemServicoProduto)ordemLida.OrdemServicoProduto[0]).ValorProduto);

                // GeraPurchaseOrder for the Vistoria phase returns the new purchase order's code.
                // That order must have the inspector as supplier and the service as its product.
                int po = ordemLida.GeraPurchaseOrder((int)clsOrdemServico.eFases.Vistoria, 1);
                clsPedidoCompra pedido = new clsPedidoCompra();
                pedido.Carregar(po);
                Assert.Equal(vistoriador, pedido.CodigoFornecedor);
                Assert.Equal(servico, Convert.ToInt32(pedido.Produto.Rows[0]["cd_produto"]));

                // Searches this one order by customer and code, with the given flag. Before
                // AtualizaDadosNF the search with true finds nothing; after it, it finds the
                // order.
                Func<bool, DataTable> comRps = emitido => new clsOrdemServico().Pesquisar(cliente, clsOrdemServico.eSituacaoOrdemServico.Nulo, cdOrdem, int.MinValue, 10, 1, null,
                    DateTime.MinValue, DateTime.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, emitido, false).Tables[0];
                Assert.Empty(comRps(true).Rows);
                // Updating the invoice data with true is what makes the order appear in the
                // flagged search.
                ordemLida.AtualizaDadosNF(cdOrdem, true);
                Assert.Single(comRps(true).Rows);
            });
        }
        // One product line of a purchase order, with the columns GerarXml writes.
        private static DataTable ItemPedidoCompra(int produto, decimal quantidade, decimal preco)
        {
            DataTable itens = new DataTable();
            // Amounts and rates are decimals defaulting to 0 and flags are bools defaulting to
            // false. The row then needs only product, quantity and price, and the other columns
            // are strings left null.
            foreach (string coluna in "cd_produto vlr_produto_dolar nr_quantidade vlr_adicional nr_icms nr_ipi nr_situacao vlr_desconto cd_operacao_fiscal nr_perc_tolerancia nr_quantidade_por_fora vlr_total_por_fora".Split(' '))
                itens.Columns.Add(coluna, typeof(decimal)).DefaultValue = 0m;
            foreach (string coluna in "fg_entrega_fornecedor fg_transformacao fg_retorno fg_envia_material".Split(' '))
                itens.Columns.Add(coluna, typeof(bool)).DefaultValue = false;
            foreach (string coluna in "cd_pedido_compra_produto cd_ordem_producao dt_previsao_psd dt_faturamento_invoice ds_invoice nr_posicao_ordem_producao nr_lote ds_enderecamento cd_pedido_venda_edi cd_embalagem cd_produto_proposta cd_requisicao_compra".Split(' '))
                itens.Columns.Add(coluna);
            // Defaults apply to rows made by NewRow, which is why the row below is built that way.
            itens.Columns.Add("dt_previsao_entrega", typeof(DateTime)).DefaultValue = new DateTime(2030, 5, 1);
            DataRow linha = itens.NewRow();
            linha["cd_produto"] = produto;
            linha["nr_quantidade"] = quantidade;
            linha["vlr_produto_dolar"] = preco;
            itens.Rows.Add(linha);
            return itens;
        }

        // A requisition; a purchase order approved, received into stock (the balance rises), its cost
        // apportionment confirmed and the receipt reversed; a supplier quote per product; the Usinagem purchase order.
        [Fact]
        public void RequisicaoEPedidoDeCompraRecebidoRateadoEEstornado()
        {
            Sessao.Executar(() =>
            {
                string sufixo = DateTime.Now.Ticks.ToString();
                int produto = new clsProduto { NumeroCodigoProduto = "PC-" + sufixo, NomeProduto = "Frasco 500 ml" }.Inserir(1, true);
                int fornecedor = Fornecedor("Vidros Leste " + sufixo);

                clsRequisicaoCompra requisicao = new clsRequisicaoCompra { Observacoes = "Reposição " + sufixo };
                // The raw-material columns are strings. The row fills the first five: product
                // code, null, quantity 100, null date and type 2; the rest stay null.
                foreach (string coluna in "cd_materia_prima cd_requisicao_compra_materia_prima nr_quantidade dt_solicitacao ind_tipo cd_ordem_producao_item_estrutura vlr_preco_unitario_compra vlr_desejado ds_cliente cd_ordem_producao cd_mrp_item ind_situacao".Split(' '))
                    requisicao.MateriaPrima.Columns.Add(coluna);
                requisicao.MateriaPrima.Rows.Add(produto, null, "100", null, "2");
                requisicao.Inserir(1, 1);
                // The requisition is found by the product code, which is new on each run.
                DataTable requisicoes = new clsRequisicaoCompra().Pesquisar(int.MinValue, int.MinValue, int.MinValue, produto, int.MinValue, int.MinValue, 1, 10, null, int.MinValue, int.MinValue, int.MinValue, int.MinValue).Tables[0];
                clsRequisicaoCompra requisicaoLida = new clsRequisicaoCompra();
                requisicaoLida.Carregar((int)requisicoes.Rows.Cast<DataRow>().Single()["cd_requisicao_compra"]);
                Assert.Equal("Reposição " + sufixo, requisicaoLida.Observacoes);
                // The quantity given as text "100" loads back as decimal 100.
                Assert.Equal(100m, requisicaoLida.Produto.Rows[0]["nr_quantidade"]);

                // Sums nr_quantidade_atual over every stock row of the product, so the checks
                // compare totals wherever the stock sits.
                Func<decimal> saldo = () => new clsEstoque().Pesquisar(string.Empty, produto, int.MinValue, int.MinValue, false, int.MinValue, false, false)
                    .Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["nr_quantidade_atual"]));
                // An order of 40 units at 2.5.
                clsPedidoCompra pedido = new clsPedidoCompra { CodigoFornecedor = fornecedor, Produto = ItemPedidoCompra(produto, 40m, 2.5m) };
                int cdPedido = pedido.Inserir(1);
                clsPedidoCompra aprovado = new clsPedidoCompra();
                aprovado.Carregar(cdPedido);
                // Approved is set to 1 on a loaded copy and saved. The search by this new supplier
                // with 1 finds the one order.
                aprovado.Aprovado = 1;
                aprovado.Alterar(1);
                Assert.Single(new clsPedidoCompra().Pesquisar(int.MinValue, fornecedor, int.MinValue, 1).Rows);

                clsPedidoCompra recebimento = new clsPedidoCompra();
                // Loads what is left to receive; the first row gives the pending quantity and the
                // order item's code.
                recebimento.CarregarMovimentoEstoquePedidoCompra(cdPedido, DateTime.MinValue);
                DataRow aReceber = recebimento.DadosEstoque.Tables[0].Rows[0];
                // One stock movement of type 0 for the whole pending quantity, 40, at 2.5.
                recebimento.ItensMovimentados = new ArrayList { new clsEstoque { CodigoProduto = produto, TipoMovimentacao = 0, Quantidade = Convert.ToDecimal(aReceber["nr_quantidade_receber"]),
                    ValorUnitario = 2.5m, CodigoPedidoCompraProduto = Convert.ToInt32(aReceber["cd_pedido_compra_produto"]) } };
                // Balance before the receipt: receiving must raise it by 40, and the reversal must
                // bring it back.
                decimal antes = saldo();
                recebimento.ReceberPedidoCompra(1, "30 dias", "Terceirista", string.Empty);
                Assert.Equal(antes + 40m, saldo());

                clsPedidoCompra rateio = new clsPedidoCompra { CodigoPedidoCompra = cdPedido };
                // The received order is listed for apportionment until ConfirmarRateio runs with
                // an inventory code on its first item.
                Assert.Contains(rateio.PesquisarRateio().Rows.Cast<DataRow>(), r => (int)r["cd_pedido_compra"] == cdPedido);
                rateio.ItensRateio = rateio.PesquisarItensRateio(cdPedido);
                rateio.ItensRateio.Rows[0]["cd_inventario"] = 1;
                rateio.ConfirmarRateio(1, "Terceirista");
                Assert.DoesNotContain(rateio.PesquisarRateio().Rows.Cast<DataRow>(), r => (int)r["cd_pedido_compra"] == cdPedido);

                clsPedidoCompra estorno = new clsPedidoCompra();
                // CarregarEstorno runs before EstornaPedidoCompra on the fresh object.
                estorno.CarregarEstorno(cdPedido, null);
                estorno.EstornaPedidoCompra(cdPedido, null, "NF-1", 1, "Terceirista", 1);
                Assert.Equal(antes, saldo());

                // A supplier quote for the product on a date. Its Fornecedor table holds the
                // supplier code as text and the value as a decimal.
                clsProdutoOrcamento cotacao = new clsProdutoOrcamento { IDProduto = produto, DataOrcamento = new DateTime(2030, 4, 1) };
                foreach (string coluna in new[] { "cd_fornecedor", "vlr_orcamento", "ds_observacao" })
                    cotacao.Fornecedor.Columns.Add(coluna, coluna == "vlr_orcamento" ? typeof(decimal) : typeof(string));
                cotacao.Fornecedor.Rows.Add(fornecedor.ToString(), 2.4m, "À vista");
                // Alterar saves the quote, and Carregar by product and date reads one supplier row
                // at 2.4.
                cotacao.Alterar(1);
                clsProdutoOrcamento cotacaoLida = new clsProdutoOrcamento();
                cotacaoLida.Carregar(produto, new DateTime(2030, 4, 1));
                Assert.Equal(2.4m, cotacaoLida.Fornecedor.Rows.Cast<DataRow>().Single()["vlr_orcamento"]);

                // The Usinagem purchase order takes the same item table, 5 units at 30, with
                // fg_envia_material set; that flag must survive the save.
                Usinagem.clsPedidoCompra usinagem = new Usinagem.clsPedidoCompra { CodigoFornecedor = fornecedor, Produto = ItemPedidoCompra(produto, 5m, 30m) };
                usinagem.Produto.Rows[0]["fg_envia_material"] = true;
                int cdUsinagem = usinagem.Inserir(1);
                Usinagem.clsPedidoCompra usinagemLido = new Usinagem.clsPedidoCompra();
                usinagemLido.Carregar(cdUsinagem);
                Assert.Equal(true, usinagemLido.Produto.Rows[0]["fg_envia_material"]);
                // The search by the order's code as text and by supplier finds the one order.
                Assert.Single(new Usinagem.clsPedidoCompra().Pesquisar(cdUsinagem.ToString(), fornecedor, int.MinValue, int.MinValue, 10, 1, null).Tables[0].Rows);
            });
        }
        // A SAC ticket changed, given a customer's message and a log entry by the outside intake (through the
        // company's connection string from the admin database), and searched (the form without e-mail and phone); a
        // 0800 contact.
        [Fact]
        public void AtendimentoSacComHistoricoELogE0800()
        {
            Sessao.Executar(() =>
            {
                string sufixo = DateTime.Now.Ticks.ToString();
                int cliente = new clsCliente { RazaoSocial = "Consumidora " + sufixo, CNPJ = sufixo.Substring(4, 14), CodigoUsuario = 1 }.Inserir();
                // A ticket with status 1 and the customer's e-mail; Inserir returns its protocol
                // number.
                clsSAC sac = new clsSAC { CodigoCliente = cliente, MotivoContato = 2, CodigoSituacao = 1, ResultadoAnalise = 0, DataContato = new DateTime(2030, 7, 1),
                    RelatoCliente = "Embalagem vazando", NumeroLote = "L-" + sufixo, EmailCliente = "cliente" + sufixo + "@exemplo.example" };
                int protocolo = sac.Inserir(1);
                clsSAC lido = new clsSAC();
                lido.Carregar(protocolo);
                // Orientation and status 2 are set on a loaded copy and saved.
                lido.OrientacaoCliente = "Enviaremos outro frasco";
                lido.CodigoSituacao = 2;
                lido.Alterar(1);

                int empresa = Convert.ToInt32(HttpContext.Current.Session["v_admin_empresa_codigo"]);
                // The session company's connection string is read through the SAC class as one row
                // and decrypted before use.
                DataRow banco = new clsSAC().PesquisarStringConexao(empresa).Rows.Cast<DataRow>().Single();
                string conexao = clsBase.Decrypt(banco["ds_banco"].ToString(), "<chave-secreta>", true);
                // The customer's message and a log entry are written through that explicit
                // connection string, not the session's.
                new clsSAC().InserirHistoricoCliente(conexao, 1, protocolo, "Recebi, obrigada", 3, null, lido.EmailCliente, null);
                new clsSAC().InserirLog(conexao, banco["nm_empresa"].ToString(), empresa, DateTime.Now, DateTime.Now, 1, 0, protocolo, 2, "Gravado", 1);

                // The protocol is expected to have three history entries, with the customer's
                // message third.
                DataTable historico = new clsSAC().PesquisarHistorico(protocolo);
                Assert.Equal(3, historico.Rows.Count);
                Assert.Equal("Recebi, obrigada", historico.Rows[2]["ds_mensagem"]);
                // Searched by customer and lot, the ticket gives back its protocol.
                DataTable achados = new clsSAC().Pesquisar(DateTime.MinValue, DateTime.MinValue, int.MinValue, int.MinValue, cliente, null, int.MinValue, "L-" + sufixo, null, 3,
                    int.MinValue, 1, 10, null).Tables[0];
                Assert.Equal(protocolo, (int)achados.Rows.Cast<DataRow>().Single()["nr_sac_protocolo"]);

                // Inserir on the 0800 contact returns a table whose cd_codigo is the new code.
                int contato = Convert.ToInt32(new cls0800 { CodigoCliente = cliente, DataContato = new DateTime(2030, 7, 2), Observacao = "Secador não liga", OsNome = "Assistência Centro",
                    OsEntrada = DateTime.Today, CodigoUsuario = 1 }.Inserir().Rows[0]["cd_codigo"]);
                DataRow conserto = new cls0800 { CodigoCliente = cliente }.Pesquisar().Tables[0].Rows.Cast<DataRow>().Single();
                Assert.Equal(contato, (int)conserto["cd_codigo"]);
                // With the service entry dated today, 30 days of deadline are expected to remain.
                Assert.Equal(30, (int)conserto["nr_dias_prazo_restante"]);
            });
        }
        // A clock-collector file of two people uploaded through its layout, one person's day treated and its
        // overtime counted, the month closed, and the file e-mailed (the message reaches the SMTP server).
        [Fact]
        public void PontoCarregadoTratadoFechadoEEnviado()
        {
            Sessao.Executar(() =>
            {
                string sufixo = DateTime.Now.Ticks.ToString();
                // Two six-digit badges from the last tick digits, the second beginning with 9.
                string ana = sufixo.Substring(sufixo.Length - 6), bruno = "9" + sufixo.Substring(sufixo.Length - 5);
                // The layout gives start and length of each field. In a line "AAAAAA DDMMYYYY
                // HHMM" the badge is at 0 for 6, day at 7, month at 9, year at 11 for 4, hour at
                // 16 and minute at 18; the function field has length 0.
                new clsTipoColetor { TipoColetor = "Relógio " + sufixo, MatriculaInicio = "0", MatriculaTamanho = "6", DiaInicio = "7", DiaTamanho = "2",
                    MesInicio = "9", MesTamanho = "2", AnoInicio = "11", AnoTamanho = "4", HoraInicio = "16", HoraTamanho = "2", MinutoInicio = "18",
                    MinutoTamanho = "2", FuncaoInicio = "0", FuncaoTamanho = "0", CodigoUsuario = 1 }.Inserir();
                // The collector type's code is read back by its unique name.
                int coletor = Convert.ToInt32(new clsTipoColetor { TipoColetor = "Relógio " + sufixo }.Pesquisar().Tables[0].Rows[0]["cd_tipo_coletor"]);

                string arquivo = "ponto" + sufixo + ".txt", caminho = Path.Combine(Path.GetTempPath(), arquivo);
                // The first badge has four punches in the day, the second two.
                File.WriteAllLines(caminho, new[] { ana + " 01072030 0800", ana + " 01072030 1200", ana + " 01072030 1300", ana + " 01072030 1900",
                    bruno + " 01072030 0900", bruno + " 01072030 1800" });
                // Inserir gets the file name and full path and reads the lines through the
                // collector's layout.
                new clsPonto { CodigoTipoColetor = coletor, CodigoUsuario = 1 }.Inserir(arquivo, caminho);
                // Each badge appears as one employee whose punches are still to treat.
                DataRow funcionario = new clsPonto { Matricula = ana }.PesquisarPontoFuncionarioTratar().Tables[0].Rows.Cast<DataRow>().Single();
                int cdAna = (int)funcionario["cd_funcionario"];
                Assert.Single(new clsPonto { Matricula = bruno }.PesquisarPontoFuncionarioTratar().Tables[0].Rows);

                DateTime dia = new DateTime(2030, 7, 1);
                // Previous times are the punches read from the file and current ones the treated
                // times; only the last changes, to 18:30.
                clsPonto ponto = new clsPonto { CodigoFuncionario = cdAna, DataPontoEspecifico = dia, HoraTextoAnterior1 = "08:00", HoraTextoAnterior2 = "12:00",
                    HoraTextoAnterior3 = "13:00", HoraTextoAnterior4 = "19:00", HoraTextoAtual1 = "08:00", HoraTextoAtual2 = "12:00", HoraTextoAtual3 = "13:00",
                    HoraTextoAtual4 = "18:30", CodigoPontoTratadoArray = "1,2,3,4", CodigoUsuario = 1, NrHorasExtras = 1, MesPonto = 7, AnoPonto = 2030 };
                // History first, then overtime, then finishing.
                ponto.GravarHistoricoTratamentoPonto();
                ponto.ContabilizarHorasExtras();
                ponto.FinalizarTratamentoPonto();
                DataRow tratado = new clsPonto { CodigoFuncionario = cdAna, MesPonto = 7, FlagPontoTratado = true }.PesquisarPontoTratado().Tables[0].Rows.Cast<DataRow>().Single();
                Assert.Equal("18:30", tratado["ds_hora_4"]);
                Assert.Equal(1, tratado["nr_horas_extras"]);
                // 570 minutes: 240 from the first pair of punches plus 330 from the second after
                // the change.
                Assert.Equal(570, Convert.ToInt32(tratado["nr_minutos_trabalhados"]));
                Assert.Equal(true, tratado["fg_finalizado"]);
                // Once finished, the first badge no longer appears to treat.
                Assert.Empty(new clsPonto { Matricula = ana }.PesquisarPontoFuncionarioTratar().Tables[0].Rows);

                // EnviarEmail returns true, and the SMTP server's log must hold the subject and
                // the file name.
                Assert.True(new clsPonto().EnviarEmail(arquivo, caminho));
                string recebido = File.ReadAllText("/tmp/lormero-smtp.log");
                Assert.Contains("Subject: Arquivo de ponto", recebido);
                Assert.Contains(arquivo, recebido);
            });
        }
        // One go-live run: a customer banner registered, the customer (one without an address) and product CSV
        // templates written with data, the customers' code counter reseeded, the company switched to production.
        [Fact]
        public void ImplantacaoBandeiraModelosCsvContadorEProducao()
        {
            Sessao.Executar(() =>
            {
                string sufixo = DateTime.Now.Ticks.ToString();
                clsCadBandeira bandeira = new clsCadBandeira { Descricao = "Rede Sol " + sufixo };
                int cdBandeira = bandeira.Inserir(1);
                // The banner's code is found again by its unique description.
                Assert.Equal(cdBandeira, (int)new clsCadBandeira().Pesquisar("Rede Sol " + sufixo, int.MinValue).Tables[0].Rows.Cast<DataRow>().Single()["cd_bandeira"]);
                // The customer gets the banner and no address.
                int cliente = new clsCliente { RazaoSocial = "Loja da Rede " + sufixo, CNPJ = sufixo.Substring(4, 14), CodigoBadeira = cdBandeira, CodigoUsuario = 1 }.Inserir();
                new clsProduto { NumeroCodigoProduto = "IM-" + sufixo, NomeProduto = "Sabonete Implantado" }.Inserir(1, true);

                clsImplantacao implantacao = new clsImplantacao();
                // Files are read as folder + name, so the folder ends with a slash.
                string pasta = Path.Combine(Path.GetTempPath(), "implantacao" + sufixo) + "/";
                implantacao.gerarCSVCliente(pasta, "empresa", true);
                implantacao.gerarCsvProduto(pasta, "empresa", "TERCEIRISTA", true, 0);
                // The templates are read as ISO-8859-1; header names compared below contain
                // accented letters.
                System.Text.Encoding latin1 = System.Text.Encoding.GetEncoding("ISO-8859-1");
                string[] clientes = File.ReadAllLines(pasta + "carga_cliente_padrao_empresa.csv", latin1);
                Assert.StartsWith("codigo cliente;", clientes[0]);
                // The customer has no address: its row keeps the header's columns, the banner under "bandeira".
                string[] campos = clientes.Single(l => l.StartsWith(cliente + ";")).Split(';');
                Assert.Equal(clientes[0].Split(';').Length, campos.Length);
                Assert.Equal("Rede Sol " + sufixo, campos[Array.IndexOf(clientes[0].Split(';'), "bandeira")]);
                string[] produtos = File.ReadAllLines(pasta + "carga_produto_padrao_empresa.csv", latin1);
                // The product row starts with number, name and N; the rest is not checked.
                Assert.Contains(produtos, l => l.StartsWith("IM-" + sufixo + ";Sabonete Implantado;N;"));
                // Of two fiscal operations, the one with no average-cost method keeps the header's columns; an NCM's CEST
                // exception and legal message fall under their headers.
                string cfop = "6" + sufixo.Substring(sufixo.Length - 6);
                // The first tax status in the list is used by the first fiscal operation and by
                // the NCM rule. The operation codes are 6 plus six tick digits, and the same code
                // prefixed by 7.
                int situacao = Convert.ToInt32(new clsSituacaoTributaria().Pesquisar().Tables[0].Rows[0]["cd_situacao_tributaria"]);
                new clsOperacaoFiscal { Codigo = cfop, Descricao = "Remessa implantada", IDSituacaoTributaria = situacao, CodigoUsuario = 1 }.Inserir();
                // Only the first operation, which has no average-cost setting, has its field count
                // checked against the header.
                new clsOperacaoFiscal { Codigo = "7" + cfop, Descricao = "Exportação implantada", CalculoCustoMedio = 1, CodigoUsuario = 1 }.Inserir();
                // An NCM code from 20000000 to 29999998, as the tick remainder is 0 to 9999998.
                int codigoNcm = 20000000 + (int)(DateTime.Now.Ticks % 9999999);
                clsNcm ncm = new clsNcm { CodigoNcm = codigoNcm, DescricaoNcm = "Sabonetes", CodigoExcessaoEspecificaçaoST = "01", MensagemLegal = "Isento conforme lei" };
                ncm.NcmIcms.Add(new clsNcmIcms { UfOrigem = "SP", UfDestino = "SP", CodigoSituacaoTributaria = situacao, UtilizacaoSaida = true });
                ncm.Inserir(1);
                implantacao.gerarCsvCfop(pasta, "empresa", true);
                implantacao.gerarCsvNCM(pasta, "empresa", true);
                string[] cfops = File.ReadAllLines(pasta + "carga_cfop_padrao_empresa.csv", latin1);
                Assert.Equal(cfops[0].Split(';').Length, cfops.Single(l => l.StartsWith(cfop + ";")).Split(';').Length);
                string[] ncms = File.ReadAllLines(pasta + "carga_ncm_padrao_empresa.csv", latin1);
                string[] camposNcm = ncms.Single(l => l.StartsWith(codigoNcm + ";")).Split(';');
                // The fields under the two headers hold this NCM's CEST exception and legal
                // message.
                Assert.Equal(new[] { "01", "Isento conforme lei" }, new[] { "Exceção CEST", "Mensagem Legal especifica do NCM" }.Select(c => camposNcm[Array.IndexOf(ncms[0].Split(';'), c)]));

                // The next customer code becomes one above the number given: with cliente + 1000,
                // the next insert returns cliente + 1001.
                implantacao.ReiniciaCodigoCliente(cliente + 1000);
                Assert.Equal(cliente + 1001, new clsCliente { RazaoSocial = "Primeiro cliente real " + sufixo, CodigoUsuario = 1 }.Inserir());

                // The company connection string from the session, decrypted for the direct UPDATE
                // in finally.
                string conexao = clsBase.Decrypt(HttpContext.Current.Session["v_connectionstring"].ToString(), "<chave-secreta>", true);
                try
                {
                    // Given 4521, the next invoice number is expected to read back as 4522, with
                    // homologation switched off.
                    implantacao.AtivaProducao(Convert.ToInt32(HttpContext.Current.Session["v_admin_empresa_codigo"]), 4521, false, false);
                    clsConfiguracaoSistema configuracao = new clsConfiguracaoSistema();
                    configuracao.Carregar();
                    Assert.False(configuracao.UtilizandoHomologacao);
                    Assert.Equal(4522, configuracao.NumeroInicialNotaFiscal);
                }
                finally
                {
                    // The other tests run the invoices in homologation, as the seed leaves them.
                    lormero.AcessoDados.SqlHelper.ExecuteNonQuery(conexao, CommandType.Text, "UPDATE tb_configuracao SET fg_homologacao = 1");
                }
            });
        }
    }
}
