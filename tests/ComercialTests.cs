/*
 * Round trips of the commercial registers through the business classes. Each test runs its body
 * inside Sessao.Executar and builds an object graph: a customer, carrier, supplier, executive,
 * representative, route or visit. It saves the graph, finds it again with the class's own search,
 * loads it into a fresh object and compares fields. CNPJs are cut from DateTime.Now.Ticks, so a
 * search by CNPJ can expect the one record just saved. Nested collections are checked after
 * loading to show that both the save and the load walk every level: addresses holding people
 * holding phones, freight bands, tariff codes and expenses.
 */
using System.Linq;
using System;
using System.Data;
using Xunit;

namespace lormero.Negocio.Tests
{
    public class ComercialTests
    {
        [Fact]
        public void ClienteComTipoEnderecoETelefoneGravaPesquisaECarrega()
        {
            Sessao.Executar(() =>
            {
                // The customer type is looked up by its description first and inserted only when
                // no row matches, so repeated runs share one VAREJO type instead of adding another
                // each time.
                clsDominioBase tipo = new clsDominioBase(clsDominioBase.Tipodominio.TipoCliente) { Descricao = "VAREJO", CodigoUsuario = 1 };
                if (tipo.Pesquisar().Tables[0].Rows.Count == 0)
                    tipo.Inserir();
                // The type's code is read back from the search rather than taken from Inserir,
                // which covers both the newly inserted and the already present case.
                int cdTipo = Convert.ToInt32(tipo.Pesquisar().Tables[0].Rows[0]["cd_tipo_cliente"]);

                // The graph nests a phone inside a person, the person inside an address and the
                // address inside the customer. Saving the customer must write every level, because
                // the loaded copy is checked down to the phone.
                clsTelefone telefone = new clsTelefone { DDD = 11, Telefone = "55554444" };
                clsPessoa pessoa = new clsPessoa { Nome = "Maria Compras" };
                pessoa.Telefones.Add(telefone);
                clsEndereco endereco = new clsEndereco { Endereco = "Rua das Flores", Numero = "10", Cidade = "Campinas", UF = "SP" };
                endereco.Pessoas.Add(pessoa);

                // Ticks has 18 digits for any present time, so Substring(4, 14) keeps the 14
                // fastest-changing ones as a CNPJ-length value. For example, ticks
                // 638412345678901234 gives 12345678901234.
                string cnpj = DateTime.Now.Ticks.ToString().Substring(4, 14);
                clsCliente cliente = new clsCliente { RazaoSocial = "Mercado Bom Preço Ltda", CNPJ = cnpj, TipoCliente = cdTipo, CodigoUsuario = 1 };
                cliente.Endereco.Add(endereco);
                // Inserir answers the new customer's code, which the search and the load below are
                // compared against.
                int codigo = cliente.Inserir();

                // Only the CNPJ argument carries a value; every other filter is passed as
                // int.MinValue, an empty string or false.
                DataTable achados = new clsCliente().Pesquisar(int.MinValue, string.Empty, string.Empty, string.Empty, string.Empty, cnpj, int.MinValue, false).Tables[0];
                Assert.Single(achados.Rows);
                // The code is read by position, from the result's first column.
                Assert.Equal(codigo, Convert.ToInt32(achados.Rows[0][0]));

                clsCliente lido = new clsCliente();
                lido.carregar(codigo);
                Assert.Equal("Mercado Bom Preço Ltda", lido.RazaoSocial);
                // DescTipoCliente was never set on the saved object, so its value shows that the
                // load fills in the type's description from the TipoCliente code.
                Assert.Equal("VAREJO", lido.DescTipoCliente);
                // Each level comes back as an untyped list element, so it is cast; index 0 is the
                // only element each list holds here.
                clsEndereco enderecoLido = (clsEndereco)lido.Endereco[0];
                Assert.Equal("Campinas", enderecoLido.Cidade);
                clsTelefone telefoneLido = (clsTelefone)((clsPessoa)enderecoLido.Pessoas[0]).Telefones[0];
                Assert.Equal("55554444", telefoneLido.Telefone);

                // A code that does not exist is refused by carregar.
                Assert.ThrowsAny<Exception>(() => new clsCliente().carregar(-1));
            });
        }

        [Fact]
        public void TransportadoraComFreteGravaECarrega()
        {
            Sessao.Executar(() =>
            {
                string cnpj = DateTime.Now.Ticks.ToString().Substring(4, 14);
                clsTransportadora transportadora = new clsTransportadora { RazaoSocial = "Rápido Sul Transportes", CNPJ = cnpj };
                // One freight band covering postal codes 01000000 to 09999999, with a
                // freight-by-weight value of 1.25; the load must return the same range and value.
                transportadora.TransportadoraFrete.Add(new clsTransportadoraFrete { NumeroFaixaCepInicial = "01000000", NumeroFaixaCepFinal = "09999999", ValorFretePeso = 1.25m });
                transportadora.Inserir(1);

                // The CNPJ is the third argument; the empty strings leave the other filters unset.
                DataTable achadas = new clsTransportadora().Pesquisar(string.Empty, string.Empty, cnpj);
                Assert.Single(achadas.Rows);

                clsTransportadora lida = new clsTransportadora();
                // The carrier's key is taken from the search's cd_transportadora column, because
                // Inserir's result is not used here.
                lida.Carregar(Convert.ToInt32(achadas.Rows[0]["cd_transportadora"]));
                Assert.Equal("Rápido Sul Transportes", lida.RazaoSocial);
                clsTransportadoraFrete frete = (clsTransportadoraFrete)lida.TransportadoraFrete[0];
                Assert.Equal("01000000", frete.NumeroFaixaCepInicial);
                Assert.Equal(1.25m, frete.ValorFretePeso);
                // The band was added without a carrier code, so this equality shows that the save
                // links each band to its carrier.
                Assert.Equal(lida.Codigo, frete.CodigoTransportadora);
            });
        }

        [Fact]
        public void FornecedorComEnderecoELimiteDeCreditoGravaPesquisaECarrega()
        {
            Sessao.Executar(() =>
            {
                string cnpj = DateTime.Now.Ticks.ToString().Substring(4, 14);
                // The flag and the contract start date are set to values a fresh object would not
                // have, so the load below must really read them.
                clsFornecedor fornecedor = new clsFornecedor { RazaoSocial = "Insumos Norte Ltda", CNPJ = cnpj, Invoice = true, DataInicioContrato = new DateTime(2024, 1, 15) };
                fornecedor.Endereco.Add(new clsEndereco { Endereco = "Av. Brasil", Numero = "500", Cidade = "Sorocaba", UF = "SP" });
                // Ncm is a DataTable the caller fills. Its columns are added here by hand, cd_ncm
                // then ds_ncm, in the order Rows.Add fills them.
                fornecedor.Ncm.Columns.Add("cd_ncm", typeof(int));
                fornecedor.Ncm.Columns.Add("ds_ncm", typeof(string));
                fornecedor.Ncm.Rows.Add(7, "3208.90.10");
                // Setting the associated products leaves the address to be saved.
                fornecedor.ListaProdutosAssociados = new System.Collections.ArrayList();
                fornecedor.Inserir(1);

                DataTable achados = new clsFornecedor().Pesquisar(string.Empty, string.Empty, string.Empty, cnpj, string.Empty);
                Assert.Single(achados.Rows);
                int codigo = Convert.ToInt32(achados.Rows[0]["cd_fornecedor"]);

                // The customer's credit limit with the supplier, and the paged search by that customer.
                int cliente = new clsCliente { RazaoSocial = "Comprador do Fornecedor", CodigoUsuario = 1 }.Inserir();
                new clsClienteFornecedor { CodigoCliente = cliente, CodigoFornecedor = codigo, ValorLimiteCredito = 5000m, CodigoUsuario = 1 }.Inserir();
                clsClienteFornecedor limite = new clsClienteFornecedor();
                // Carregar takes the customer's code, not the limit's own key, and must find the
                // supplier just saved together with the 5000 limit.
                limite.Carregar(cliente);
                Assert.Equal(codigo, limite.CodigoFornecedor);
                Assert.Equal(5000m, limite.ValorLimiteCredito);
                // The paged overload, filtered by that customer as its tenth argument, with 10 and
                // 1 as paging values. The new customer has a limit with this supplier only, so a
                // single row is expected.
                DataTable pagina = new clsFornecedor().Pesquisar(int.MinValue, string.Empty, string.Empty, string.Empty, string.Empty, 10, 1, string.Empty, int.MinValue, cliente, int.MinValue).Tables[0];
                Assert.Equal(codigo, Convert.ToInt32(((DataRow)Assert.Single(pagina.Rows))["cd_fornecedor"]));

                clsFornecedor lido = new clsFornecedor();
                lido.Carregar(codigo);
                Assert.Equal("Insumos Norte Ltda", lido.RazaoSocial);
                // Invoice was saved as true, so a load that left the default false would fail
                // here.
                Assert.True(lido.Invoice);
                Assert.Equal(new DateTime(2024, 1, 15), lido.DataInicioContrato);
                Assert.Equal("Sorocaba", ((clsEndereco)lido.Endereco[0]).Cidade);
                // A single tariff-code row is saved too.
                Assert.Equal("3208.90.10", Assert.Single(lido.Ncm.Rows.Cast<DataRow>())["ds_ncm"]);
            });
        }

        [Fact]
        public void ExecutivoComRepresentanteRotaEFollowUp()
        {
            Sessao.Executar(() =>
            {
                // Two fresh customers: one goes on the route and the other stays off it, which
                // lets the route's selected and unselected lists be told apart.
                int naRota = new clsCliente { RazaoSocial = "Padaria Central", CodigoUsuario = 1 }.Inserir();
                int foraDaRota = new clsCliente { RazaoSocial = "Empório Sul", CodigoUsuario = 1 }.Inserir();
                // The same table serves twice: the executive is saved with both rows, and after
                // RemoveAt(1) the representative is saved with only the first.
                DataTable clientes = new DataTable();
                clientes.Columns.Add("cd_cliente", typeof(int));
                clientes.Columns.Add("nr_perc_comissao", typeof(decimal));
                clientes.Rows.Add(naRota, 2.5m);
                clientes.Rows.Add(foraDaRota, 2.5m);

                // The administrator (user 1) is the account executive of both customers.
                new clsExecutivoConta { Codigo = 1, Email = "admin@empresa.example", Comissao = 3.5, SituacaoVendedor = true, Clientes = clientes }.Inserir(1);
                clsExecutivoConta executivo = new clsExecutivoConta();
                executivo.Carregar(1);
                // Nome was never set before saving; it is read from user 1's record, because the
                // executive's code is that user's code.
                Assert.Equal("Administrador", executivo.Nome);
                Assert.Equal(3.5, executivo.Comissao);
                Assert.True(executivo.SituacaoVendedor);
                Assert.Equal(2, executivo.Clientes.Rows.Count);

                string cnpj = DateTime.Now.Ticks.ToString().Substring(4, 14);
                // This changes only the in-memory table; the executive saved above keeps both
                // customers.
                clientes.Rows.RemoveAt(1);
                new clsRepresentante { RazaoSocial = "Vendas Litoral ME", CNPJ = cnpj, Comissao = 4, Clientes = clientes }.Inserir(1);
                DataTable representantes = new clsRepresentante().Pesquisar(string.Empty, string.Empty, string.Empty, cnpj, string.Empty);
                // The representative's key comes from the search on its unique CNPJ, passed as the
                // fourth filter.
                int representante = Convert.ToInt32(((DataRow)Assert.Single(representantes.Rows))["cd_representante"]);
                clsRepresentante lido = new clsRepresentante();
                lido.Carregar(representante);
                Assert.Equal("Vendas Litoral ME", lido.RazaoSocial);
                Assert.Equal(naRota, Convert.ToInt32(((DataRow)Assert.Single(lido.Clientes.Rows))["cd_cliente"]));

                // Both serve the customer on the route.
                DataTable equipe = new clsExecutivoConta().PesquisarExecutivosRepresentantes(naRota);
                // The executive and the representative each appear once for the route customer.
                Assert.Equal(2, equipe.Rows.Count);

                // A route for executive 1 on one day, with only the first customer selected.
                clsRotaVendas rota = new clsRotaVendas { CodigoExecutivo = 1, Data = new DateTime(2030, 5, 10), CodigoUsuario = 1 };
                rota.Clientes.Columns.Add("cd_cliente", typeof(int));
                rota.Clientes.Rows.Add(naRota);
                clsRotaVendas rotaLida = new clsRotaVendas();
                // Inserir answers the route's code, which is loaded straight into a fresh object.
                rotaLida.Carregar(rota.Inserir());
                Assert.Equal(new DateTime(2030, 5, 10), rotaLida.Data);
                Assert.Equal(naRota, Convert.ToInt32(((DataRow)Assert.Single(rotaLida.Clientes.Rows))["cd_cliente"]));
                // ClientesNaoSelecionados holds the executive's customers left off the route,
                // which here is the second one.
                Assert.Equal(foraDaRota, Convert.ToInt32(((DataRow)Assert.Single(rotaLida.ClientesNaoSelecionados.Rows))["cd_cliente"]));

                // A visit to the customer with one expense, found in the executive's calendar of that month.
                clsFollowUp visita = new clsFollowUp { Data = new DateTime(2030, 5, 10, 9, 0, 0), Responsavel = 1, Cliente = naRota, Descricao = "Apresentar a linha nova", NrMinTotalVisita = 45, FgVisitou = true };
                // The expense columns are added by hand in the order Rows.Add fills them: expense
                // code, ledger account, description, amount, litres and kilometres.
                visita.Despesas.Columns.Add("cd_despesa_followup", typeof(int));
                visita.Despesas.Columns.Add("cd_conta_contabil", typeof(int));
                visita.Despesas.Columns.Add("ds_despesa");
                visita.Despesas.Columns.Add("vlr_despesa", typeof(double));
                visita.Despesas.Columns.Add("nr_litros", typeof(decimal));
                visita.Despesas.Columns.Add("nr_km", typeof(decimal));
                // Code 0 marks a new expense; litres and kilometres stay null for a toll.
                visita.Despesas.Rows.Add(0, 1, "Pedágio", 12.5, null, null);
                // InserirCompromissoApp answers the visit's code, which is used below to find the
                // visit in the calendar and to load it.
                int codigoVisita = visita.InserirCompromissoApp(1);
                // The calendar is asked for the month starting on the given first day, for the
                // route customer and responsible user 1; the new visit must be its only row.
                DataTable calendario = new clsFollowUp().PesquisarCalendario(new DateTime(2030, 5, 1), naRota, 1, int.MinValue).Tables[0];
                Assert.Equal(codigoVisita, Convert.ToInt32(((DataRow)Assert.Single(calendario.Rows))["cd_followup"]));
                clsFollowUp visitaLida = new clsFollowUp();
                visitaLida.CarregarCompromisso(codigoVisita);
                // Neither name was set on the visit; both are filled on load from the customer and
                // user codes.
                Assert.Equal("Padaria Central", visitaLida.NomeCliente);
                Assert.Equal("Administrador", visitaLida.NomeResponsavel);
                Assert.Equal(12.5, Convert.ToDouble(((DataRow)Assert.Single(visitaLida.Despesas.Rows))["vlr_despesa"]));
                // A loaded visit changed and saved keeps its minutes and visited flag.
                visitaLida.Descricao = "Linha nova apresentada";
                // Only the description changed before this save, so any other field that differs
                // after the reload was lost by AlteraCompromisso.
                visitaLida.AlteraCompromisso(1);
                visitaLida.CarregarCompromisso(codigoVisita);
                Assert.Equal(45, visitaLida.NrMinTotalVisita);
                Assert.True(visitaLida.FgVisitou);
            });
        }
    }
}
