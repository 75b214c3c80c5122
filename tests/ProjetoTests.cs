/*
 * Integration tests for project requests, development formulas, formulations, dated budget prices
 * and tender costing, each running inside a lambda given to Sessao.Executar. Objects are filled,
 * saved with Inserir, loaded into new instances and compared. Later steps, such as Alterar,
 * formula copies, raw-material swaps and version deletes, are checked through searches. Values
 * derived from clock ticks keep codes and customer numbers apart between runs, which the
 * single-row assertions depend on. Segment and company classes are reached through namespace
 * aliases, and one test holds a segment subclass in a variable of its general base type.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using Autopeca = lormero.Negocio.Segmento.Autopeca;
using Talbevex = lormero.Negocio.Empresas.Talbevex;
using Terceirista = lormero.Negocio.Segmento.Terceirista;
using Tinta = lormero.Negocio.Segmento.Tinta;
using Usinagem = lormero.Negocio.Segmento.Usinagem;

namespace lormero.Negocio.Tests
{
    public class ProjetoTests
    {
        [Fact]
        public void SolicitacaoDeProjetoComBriefingsConcorrenteEAprovacaoGravaCarregaEPesquisa()
        {
            Sessao.Executar(() =>
            {
                // Ticks modulo 100,000,000 keep the customer number inside int range and distinct
                // per run, so the searches by customer find only this test's request.
                int cliente = (int)(DateTime.Now.Ticks % 100000000);
                clsSolicitacaoProjeto solicitacao = new clsSolicitacaoProjeto { CodigoCliente = cliente, DataEntrada = new DateTime(2024, 3, 4), TipoSolicitacao = 1, EnviaAprovacao = true };
                // The competitor table gets its one int column here and a single competitor, 7.
                solicitacao.Concorrente.Columns.Add("cd_concorrente", typeof(int));
                solicitacao.Concorrente.Rows.Add(7);
                solicitacao.SolicitacaoProjetoBriefing.Add(new clsSolicitacaoProjetoBriefing { NomeProjeto = "Lavanda", ValorPotencial = 1500m });
                solicitacao.SolicitacaoProjetoBriefing.Add(new clsSolicitacaoProjetoBriefing { NomeProjeto = "Cedro", NumeroSugestoes = 3 });
                // The decision is set to Aprovado. The development search below must find the
                // request, and the NaoAprovado search must miss it.
                solicitacao.SolicitacaoProjetoAprovacao.CodigoDecisao = clsSolicitacaoProjetoAprova.eTipoDecisao.Aprovado;
                solicitacao.SolicitacaoProjetoAprovacao.Motivo = "Dentro do orçamento";
                int codigo = solicitacao.Inserir(1);

                clsSolicitacaoProjeto lida = new clsSolicitacaoProjeto();
                lida.Carregar(codigo);
                Assert.Equal(cliente, lida.CodigoCliente);
                Assert.True(lida.EnviaAprovacao);
                Assert.Equal(7, Convert.ToInt32(((DataRow)Assert.Single(lida.Concorrente.Rows))["cd_concorrente"]));
                Assert.Equal(2, lida.SolicitacaoProjetoBriefing.Count);
                clsSolicitacaoProjetoBriefing lavanda = (clsSolicitacaoProjetoBriefing)lida.SolicitacaoProjetoBriefing[0];
                Assert.Equal("Lavanda", lavanda.NomeProjeto);
                Assert.Equal(1500m, lavanda.ValorPotencial);
                // QuantidadeDosagem was never set on this briefing and comes back as
                // decimal.MinValue after the round trip.
                Assert.Equal(decimal.MinValue, lavanda.QuantidadeDosagem);
                Assert.Equal(3, ((clsSolicitacaoProjetoBriefing)lida.SolicitacaoProjetoBriefing[1]).NumeroSugestoes);
                Assert.Equal(clsSolicitacaoProjetoAprova.eTipoDecisao.Aprovado, lida.SolicitacaoProjetoAprovacao.CodigoDecisao);
                Assert.Equal("Dentro do orçamento", lida.SolicitacaoProjetoAprovacao.Motivo);

                // Saving again keeps the briefings' codes and drops the one left out.
                lida.SolicitacaoProjetoBriefing.RemoveAt(1);
                // Alterar saves the request with only the first briefing left in the list.
                lida.Alterar(1);
                clsSolicitacaoProjeto relida = new clsSolicitacaoProjeto();
                relida.Carregar(codigo);
                Assert.Equal(lavanda.CodigoProjetoSolicitacaoBriefing, ((clsSolicitacaoProjetoBriefing)Assert.Single(relida.SolicitacaoProjetoBriefing)).CodigoProjetoSolicitacaoBriefing);

                // Searched by customer and entry date, with type 1 and the flags false and true.
                // Contains is used because only this request's code is looked for among the rows.
                DataTable achadas = new clsSolicitacaoProjeto().Pesquisar(cliente, int.MinValue, new DateTime(2024, 3, 4), DateTime.MinValue, 1, int.MinValue, false, true);
                Assert.Contains(achadas.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["cd_projeto_solicitacao"]) == codigo);
                // The development lists hold the approved requests only.
                DataTable desenvolvimento = new clsSolicitacaoProjeto().PesquisarDesenvolvimento(cliente, int.MinValue, DateTime.MinValue, DateTime.MinValue, int.MinValue, int.MinValue, false);
                Assert.Contains(desenvolvimento.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["cd_projeto_solicitacao"]) == codigo);
                // The paged overload adds a NaoAprovado decision and this request's code. Because
                // the request was approved, its first table must be empty.
                DataSet pagina = new clsSolicitacaoProjeto().Pesquisar(cliente, int.MinValue, DateTime.MinValue, DateTime.MinValue, int.MinValue, int.MinValue, false, true,
                    clsSolicitacaoProjetoAprova.eTipoDecisao.NaoAprovado, codigo, 10, 1, null);
                Assert.Empty(pagina.Tables[0].Rows);
            });
        }

        [Fact]
        public void SolicitacaoDeProjetoTintaETalbevexGravaCarregaEPesquisa()
        {
            Sessao.Executar(() =>
            {
                int cliente = (int)(DateTime.Now.Ticks % 100000000);
                Tinta.clsSolicitacaoProjeto tinta = new Tinta.clsSolicitacaoProjeto { CodigoCliente = cliente, PrazoEntrega = "30 dias" };
                tinta.SolicitacaoProjetoBriefing.Add(new Tinta.clsSolicitacaoProjetoBriefing { NomeProjeto = "Esmalte azul", Substrato = "Aço", QuantidadeSolicitada = 20m });
                // PrecoRestringido is set on the second briefing only and is read back on the
                // second loaded briefing.
                tinta.SolicitacaoProjetoBriefing.Add(new Tinta.clsSolicitacaoProjetoBriefing { NomeProjeto = "Primer", PrecoRestringido = true });
                // The technical specification table is given three string columns. Its single row
                // has 0 in the briefing column, written before Inserir assigns any codes, plus
                // specification 5 and its default value.
                tinta.EspecTecnica.Columns.Add("cd_projeto_solicitacao_briefing");
                tinta.EspecTecnica.Columns.Add("cd_especificacao_tecnica");
                tinta.EspecTecnica.Columns.Add("ds_valor_padrao");
                tinta.EspecTecnica.Rows.Add(0, 5, "Brilho 80");
                int codigo = tinta.Inserir(1);

                Tinta.clsSolicitacaoProjeto lida = new Tinta.clsSolicitacaoProjeto();
                lida.Carregar(codigo);
                Assert.Equal("30 dias", lida.PrazoEntrega);
                // CodigoProjeto is a string holding the generated request code.
                Assert.Equal(codigo.ToString(), lida.CodigoProjeto);
                Tinta.clsSolicitacaoProjetoBriefing esmalte = (Tinta.clsSolicitacaoProjetoBriefing)lida.SolicitacaoProjetoBriefing[0];
                Assert.Equal("Aço", esmalte.Substrato);
                Assert.Equal(20m, esmalte.QuantidadeSolicitada);
                Assert.True(((Tinta.clsSolicitacaoProjetoBriefing)lida.SolicitacaoProjetoBriefing[1]).PrecoRestringido);
                Assert.Equal("Brilho 80", ((DataRow)Assert.Single(lida.EspecTecnica.Rows))["ds_valor_padrao"]);
                // Paged search by customer, with 10 and 1 after the MinValue arguments. The unique
                // customer number lets exactly one row be expected.
                DataSet pagina = lida.Pesquisar(cliente, int.MinValue, DateTime.MinValue, DateTime.MinValue, int.MinValue, int.MinValue, 10, 1, null);
                Assert.Equal(codigo, Convert.ToInt32(((DataRow)Assert.Single(pagina.Tables[0].Rows))["cd_projeto_solicitacao"]));

                // The Talbevex request uses cliente + 1, so its search by customer does not also
                // return the Tinta request saved under cliente.
                Talbevex.clsSolicitacaoProjeto talbevex = new Talbevex.clsSolicitacaoProjeto { CodigoCliente = cliente + 1, DescricaoProduto = "Palmilha", PesoPeca = 0.35m, EmbalagemPallet = true };
                // Raw materials get four columns. The row gives material 11, quantity 2.5 and two
                // text fields.
                talbevex.MateriasPrimas.Columns.Add("cd_materia_prima", typeof(int));
                talbevex.MateriasPrimas.Columns.Add("nr_quantidade", typeof(decimal));
                talbevex.MateriasPrimas.Columns.Add("ds_observacoes");
                talbevex.MateriasPrimas.Columns.Add("ds_tipo_material");
                talbevex.MateriasPrimas.Rows.Add(11, 2.5m, "Placa", "EVA");
                // Operations get three columns. The row gives machine 4, a description and 12
                // pieces.
                talbevex.Operacoes.Columns.Add("cd_segmento_usinagem_maquina", typeof(int));
                talbevex.Operacoes.Columns.Add("ds_caracteristicas");
                talbevex.Operacoes.Columns.Add("nr_quantidade_pecas", typeof(decimal));
                talbevex.Operacoes.Rows.Add(4, "Prensagem", 12m);
                int cdTalbevex = talbevex.Inserir(1);

                Talbevex.clsSolicitacaoProjeto talbevexLida = new Talbevex.clsSolicitacaoProjeto();
                talbevexLida.Carregar(cdTalbevex);
                Assert.Equal("Palmilha", talbevexLida.DescricaoProduto);
                Assert.Equal(0.35m, talbevexLida.PesoPeca);
                Assert.True(talbevexLida.EmbalagemPallet);
                // Convert.ToDecimal lets the check hold whatever numeric type the loaded column
                // has.
                Assert.Equal(2.5m, Convert.ToDecimal(((DataRow)Assert.Single(talbevexLida.MateriasPrimas.Rows))["nr_quantidade"]));
                Assert.Equal("Prensagem", ((DataRow)Assert.Single(talbevexLida.Operacoes.Rows))["ds_caracteristicas"]);
                // In this overload the customer number is the second argument, with the first and
                // third at int.MinValue.
                DataSet paginaTalbevex = talbevexLida.Pesquisar(int.MinValue, cliente + 1, int.MinValue, DateTime.MinValue, false, false, 1, 10, null, int.MinValue);
                Assert.Equal(cdTalbevex, Convert.ToInt32(((DataRow)Assert.Single(paginaTalbevex.Tables[0].Rows))["cd_projeto_solicitacao"]));
                // The development record links to the Talbevex request and sets every material and
                // operation table to a new empty DataTable. Only mold number M-7 and status 3
                // carry values.
                Talbevex.clsDesenvolvimentoProjeto desenvolvimento = new Talbevex.clsDesenvolvimentoProjeto { CodigoProjetoSolicitacao = cdTalbevex,
                    CriteriosQualidade = new DataTable(), MateriaisModelagem = new DataTable(), MateriaisFormagem = new DataTable(), MateriaisTapecaria = new DataTable(),
                    MateriaisFinalizacao = new DataTable(), MateriaisEmbalagem = new DataTable(), OperacoesTapecaria = new DataTable(), OperacoesFormagem = new DataTable(), NumeroMolde = "M-7", StatusProjeto = 3 };
                int cdDesenvolvimento = desenvolvimento.Inserir(1);
                Talbevex.clsDesenvolvimentoProjeto desenvolvimentoLido = new Talbevex.clsDesenvolvimentoProjeto();
                // Loading takes both the request code and the development code.
                desenvolvimentoLido.Carregar(cdTalbevex, cdDesenvolvimento);
                Assert.Equal("M-7", desenvolvimentoLido.NumeroMolde);
                Assert.Equal(3, desenvolvimentoLido.StatusProjeto);
                // RetornaEstrutura returns a data set whose first table holds the request with its
                // product description and whose second holds raw material 11. The fourth table
                // holds one row, and the third is not checked.
                DataSet estrutura = talbevexLida.RetornaEstrutura(cdDesenvolvimento);
                Assert.Equal("Palmilha", ((DataRow)Assert.Single(estrutura.Tables[0].Rows))["ds_descricao_produto"]);
                Assert.Equal(11, Convert.ToInt32(((DataRow)Assert.Single(estrutura.Tables[1].Rows))["cd_materia_prima"]));
                Assert.Single(estrutura.Tables[3].Rows);
            });
        }

        [Fact]
        public void DesenvolvimentoComFormulaDeDoisIngredientesEMaquinaGravaCarregaCopiaTrocaEVersiona()
        {
            Sessao.Executar(() =>
            {
                string marca = DateTime.Now.Ticks.ToString();
                // This request number is only a per-run value; no request is saved for it in this
                // test.
                int solicitacao = (int)(DateTime.Now.Ticks % 100000000);
                // Three raw materials are saved. Steel and brass go into the formula, and bronze
                // later replaces brass in the copy only.
                int aco = new Terceirista.clsMateriaPrima { CodigoMateriaPrima = "ACO" + marca, DescricaoMateriaPrima = "Barra de aço" }.Inserir(1, true);
                int latao = new Terceirista.clsMateriaPrima { CodigoMateriaPrima = "LAT" + marca, DescricaoMateriaPrima = "Barra de latão" }.Inserir(1, true);
                int bronze = new Terceirista.clsMateriaPrima { CodigoMateriaPrima = "BRO" + marca, DescricaoMateriaPrima = "Barra de bronze" }.Inserir(1, true);

                Usinagem.clsDesenvolvimentoProjetoFormula formula = new Usinagem.clsDesenvolvimentoProjetoFormula { CodigoProjetoSolicitacao = solicitacao, Dimensional = "30x200" };
                formula.MateriasPrimas.Add(new Usinagem.clsDesenvolvimentoProjetoFormulaIngrediente { CodigoMateriaPrima = aco, QuantidadeKg = 1.2m });
                formula.MateriasPrimas.Add(new Usinagem.clsDesenvolvimentoProjetoFormulaIngrediente { CodigoMateriaPrima = latao, QuantidadeKg = 0.3m });
                formula.Maquinas.Add(new Usinagem.clsDesenvolvimentoProjetoFormulaMaquina { CodigoMaquina = 4, QuantidadeHorasMaquina = 1.5m, Procedimento = "Torneamento" });
                // Inserir's result is converted to int and used both as the formula code and as
                // the development code searched below.
                int codigo = Convert.ToInt32(formula.Inserir(1));

                Usinagem.clsDesenvolvimentoProjetoFormula lida = new Usinagem.clsDesenvolvimentoProjetoFormula();
                lida.Carregar(codigo);
                Assert.Equal("30x200", lida.Dimensional);
                Assert.Equal(2, lida.MateriasPrimas.Count);
                // Ingredients load back in the order they were added, so index 1 is brass with 0.3
                // kg.
                Assert.Equal(0.3m, ((Usinagem.clsDesenvolvimentoProjetoFormulaIngrediente)lida.MateriasPrimas[1]).QuantidadeKg);
                Usinagem.clsDesenvolvimentoProjetoFormulaMaquina maquina = (Usinagem.clsDesenvolvimentoProjetoFormulaMaquina)Assert.Single(lida.Maquinas);
                Assert.Equal("Torneamento", maquina.Procedimento);
                Assert.Equal(1.5m, maquina.QuantidadeHorasMaquina);
                // This second save is what produces a second version. The history count of 2 below
                // depends on it.
                lida.Alterar(1);

                // Declared as the general development type but created as the Usinagem subclass,
                // and every call below runs on that instance.
                clsDesenvolvimentoProjeto desenvolvimento = new Usinagem.clsDesenvolvimentoProjeto();
                // The search by request number returns one development, whose code equals the
                // formula code.
                Assert.Equal(codigo, Convert.ToInt32(((DataRow)Assert.Single(desenvolvimento.Pesquisar(solicitacao, int.MinValue).Tables[0].Rows))["cd_projeto_desenvolvimento"]));
                clsDesenvolvimentoProjetoFormulaIngrediente ingrediente = new clsDesenvolvimentoProjetoFormulaIngrediente();
                // An ingredient is loaded by development code and raw material, and it brings the
                // raw material's description with it.
                ingrediente.Carregar(codigo, latao);
                Assert.Equal("Barra de latão", ingrediente.DescricaoMateriaPrima);

                // The product's formula is copied to another product, and a raw material swapped in the copy only.
                int origem = new clsProduto { NumeroCodigoProduto = "EX" + marca, NomeProduto = "Eixo", CodigoProjetoDesenvolvimento = codigo }.Inserir(1, true);
                int destino = new clsProduto { NumeroCodigoProduto = "EY" + marca, NomeProduto = "Eixo longo" }.Inserir(1, true);
                // CopiaFormula takes the source product, which points at the formula, and the
                // target product.
                desenvolvimento.CopiaFormula(origem, destino, 1);
                clsProduto copia = new clsProduto();
                copia.Carregar(destino);
                // The target receives a development code of its own, different from the source's.
                Assert.NotEqual(codigo, copia.CodigoProjetoDesenvolvimento);
                // Brass is replaced by bronze in the target product only, with the two
                // int.MinValue arguments passed between them and the user.
                desenvolvimento.TrocaMateriaPrima(destino, latao, bronze, int.MinValue, int.MinValue, 1);
                DataTable ingredientesCopia = ingrediente.Pesquisar(copia.CodigoProjetoDesenvolvimento, int.MinValue);
                // The array comparison is ordered: steel first, then bronze.
                Assert.Equal(new[] { aco, bronze }, ingredientesCopia.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["cd_materia_prima"])).ToArray());
                // The source development still holds brass, which shows that the swap touched only
                // the copy.
                Assert.Single(ingrediente.Pesquisar(codigo, latao).Rows);

                // Each save kept a version: the first is deleted, the second becomes the ANVISA standard.
                Assert.Equal(2, desenvolvimento.PesquisarHistorico(codigo, int.MinValue).Tables[0].Rows.Count);
                // Version 1 is deleted and version 2 is marked as the ANVISA standard, leaving one
                // history row that shows both.
                desenvolvimento.ExcluirVersao(codigo, 1, 1);
                desenvolvimento.AtualizarPadraoAnvisa(codigo, 2, 1);
                DataRow versao = (DataRow)Assert.Single(desenvolvimento.PesquisarHistorico(codigo, int.MinValue).Tables[0].Rows);
                Assert.Equal(2, Convert.ToInt32(versao["nr_versao"]));
                Assert.True(Convert.ToBoolean(versao["fg_padrao_anvisa"]));
                // The machine history for version 2 returns its machine in the second table, as
                // one row.
                Assert.Equal(1, desenvolvimento.PesquisarHistoricoMaquina(codigo, 2).Tables[1].Rows.Count);
            });
        }

        [Fact]
        public void DesenvolvimentoAutopecaComIngredientesEMaquinaNoProdutoGravaECarrega()
        {
            Sessao.Executar(() =>
            {
                string marca = DateTime.Now.Ticks.ToString();
                int borracha = new Terceirista.clsMateriaPrima { CodigoMateriaPrima = "BOR" + marca, DescricaoMateriaPrima = "Borracha" }.Inserir(1, true);
                int aco = new Terceirista.clsMateriaPrima { CodigoMateriaPrima = "ACO" + marca, DescricaoMateriaPrima = "Aço mola" }.Inserir(1, true);

                // Ingredients and the machine hang off the formula's Produto, keyed 0 and 1. The
                // loaded lists are read with the same keys.
                Autopeca.clsDesenvolvimentoProjetoFormula formula = new Autopeca.clsDesenvolvimentoProjetoFormula { PrecoFinal = 99.9m };
                formula.Produto.DesenvolvimentoProjetoFormulaIngrediente.Add(0, new Autopeca.clsDesenvolvimentoProjetoFormulaIngrediente { CodigoMateriaPrima = borracha, Porcentagem = 60m });
                formula.Produto.DesenvolvimentoProjetoFormulaIngrediente.Add(1, new Autopeca.clsDesenvolvimentoProjetoFormulaIngrediente { CodigoMateriaPrima = aco, Porcentagem = 40m });
                formula.Produto.DesenvolvimentoProjetoFormulaMaquina.Add(0, new Autopeca.clsDesenvolvimentoProjetoFormulaMaquina { CodigoMaquina = 4, QuantidadeHorasMaquina = 2m });
                int codigo = Convert.ToInt32(formula.Inserir(1));

                Autopeca.clsDesenvolvimentoProjetoFormula lida = new Autopeca.clsDesenvolvimentoProjetoFormula();
                lida.Carregar(codigo);
                Assert.Equal(99.9m, lida.PrecoFinal);
                Assert.Equal(2, lida.Produto.DesenvolvimentoProjetoFormulaIngrediente.Count);
                // Key 1 holds steel at 40 percent, the second part of the 60/40 split.
                Assert.Equal(40m, lida.Produto.DesenvolvimentoProjetoFormulaIngrediente[1].Porcentagem);
                Assert.Equal(2m, lida.Produto.DesenvolvimentoProjetoFormulaMaquina[0].QuantidadeHorasMaquina);
                Autopeca.clsDesenvolvimentoProjetoFormulaIngrediente ingrediente = new Autopeca.clsDesenvolvimentoProjetoFormulaIngrediente();
                ingrediente.Carregar(codigo, borracha);
                Assert.Equal("Borracha", ingrediente.DescricaoMateriaPrima);
                // A copy of a product replicated in the session's segment (Terceirista) gets its own copy of the formula.
                clsProduto mola = new clsProduto { NumeroCodigoProduto = "MOLA" + marca, NomeProduto = "Mola", CodigoProjetoDesenvolvimento = codigo };
                // The returned code is written into CodigoProduto before ReplicarProduto is called
                // on this same object. The search below excludes this code to find the copy.
                mola.CodigoProduto = mola.Inserir(1, true);
                mola.ReplicarProduto(1);
                // Searching by the product number returns both the original and the replica, so
                // the replica keeps the same number. Single picks the row whose code differs.
                DataRow copia = new clsProduto().Pesquisar("MOLA" + marca, string.Empty, decimal.MinValue, true, 10, 1, string.Empty).Tables[0].Rows.Cast<DataRow>().Single(r => (int)r["cd_produto"] != mola.CodigoProduto);
                Terceirista.clsProduto copiaLida = new Terceirista.clsProduto();
                // The cell is cast straight to int, so the search column must hold an int value.
                copiaLida.Carregar((int)copia["cd_produto"]);
                Assert.NotEqual(codigo, copiaLida.CodigoProjetoDesenvolvimento);
                // The replica's own formula lists the same two ingredients as the original.
                Assert.Equal(2, copiaLida.DesenvolvimentoProjetoFormulaIngrediente.Count);
                Terceirista.clsDesenvolvimentoProjetoFormula terceirista = new Terceirista.clsDesenvolvimentoProjetoFormula();
                // A Terceirista formula is saved with only a final price and loaded back by the
                // code its Inserir returns.
                terceirista.Carregar(Convert.ToInt32(new Terceirista.clsDesenvolvimentoProjetoFormula { PrecoFinal = 12.5m }.Inserir(1)));
                Assert.Equal(12.5m, terceirista.PrecoFinal);
            });
        }

        [Fact]
        public void FormulacaoOrcamentosDatadosECusteioComIcmsDosProdutos()
        {
            Sessao.Executar(() =>
            {
                string marca = DateTime.Now.Ticks.ToString();
                int laranja = new Terceirista.clsMateriaPrima { CodigoMateriaPrima = "LAR" + marca, DescricaoMateriaPrima = "Óleo de laranja" }.Inserir(1, true);
                int alcool = new Terceirista.clsMateriaPrima { CodigoMateriaPrima = "ALC" + marca, DescricaoMateriaPrima = "Álcool" }.Inserir(1, true);

                clsFormulacao formulacao = new clsFormulacao { CodigoFormula = "F" + marca, Descricao = "Colônia cítrica", Custo = 18.4m, ValorFinal = 40m };
                // Ingredient columns are untyped strings. cd_ingrediente and the dilution fields
                // are DBNull in both rows.
                foreach (string coluna in new[] { "cd_ingrediente", "cd_materia_prima", "nr_qtde_gramas", "vlr_formula_perc", "vlr_custo_total", "cd_materia_prima_diluicao", "nr_perc_diluicao" })
                    formulacao.Ingredientes.Columns.Add(coluna);
                // Orange oil is 30 g at 30 percent costing 12, and alcohol is 70 g at 70 percent
                // costing 6.4. The two costs, 12 + 6.4, give the formulation cost of 18.4.
                formulacao.Ingredientes.Rows.Add(DBNull.Value, laranja, 30m, 30m, 12m, DBNull.Value, DBNull.Value);
                formulacao.Ingredientes.Rows.Add(DBNull.Value, alcool, 70m, 70m, 6.4m, DBNull.Value, DBNull.Value);
                int codigo = formulacao.Inserir(1);
                // Removing orange oil after the insert leaves alcohol as the only ingredient
                // loaded below.
                formulacao.ExcluirIngrediente(codigo, laranja);
                clsFormulacao lida = new clsFormulacao();
                lida.Carregar(codigo);
                Assert.Equal("Colônia cítrica", lida.Descricao);
                Assert.Equal(40m, lida.ValorFinal);
                Assert.Equal(alcool, Convert.ToInt32(((DataRow)Assert.Single(lida.Ingredientes.Rows))["cd_materia_prima"]));

                // Budget prices are kept per date: another date has none.
                new clsIngrediente { Codigo = "ING" + marca, Descricao = "Acorde floral", Custo = 9m }.Inserir(1);
                // The ingredient's code is found by searching its code string, with the other
                // arguments null or MinValue, and taking the first row.
                int ingrediente = Convert.ToInt32(new clsIngrediente().Pesquisar(int.MinValue, "ING" + marca, null, null, int.MinValue, int.MinValue, decimal.MinValue, decimal.MinValue).Rows[0]["cd_ingrediente"]);
                clsIngredienteOrcamento orcamento = new clsIngredienteOrcamento { IDIngrediente = ingrediente, DataOrcamento = new DateTime(2024, 5, 2) };
                orcamento.Fornecedor.Columns.Add("cd_fornecedor", typeof(int));
                orcamento.Fornecedor.Columns.Add("vlr_orcamento", typeof(decimal));
                orcamento.Fornecedor.Columns.Add("ds_observacao");
                orcamento.Fornecedor.Rows.Add(3, 12.5m, "FOB");
                // The budget is written with Alterar alone, with no Inserir before it, for one
                // supplier at 12.5.
                orcamento.Alterar(1);
                clsIngredienteOrcamento orcamentoLido = new clsIngredienteOrcamento();
                orcamentoLido.Carregar(ingrediente, new DateTime(2024, 5, 2));
                Assert.Equal(12.5m, Convert.ToDecimal(((DataRow)Assert.Single(orcamentoLido.Fornecedor.Rows))["vlr_orcamento"]));
                // Reloading with the following day into the same instance must leave the supplier
                // table empty.
                orcamentoLido.Carregar(ingrediente, new DateTime(2024, 5, 3));
                Assert.Empty(orcamentoLido.Fornecedor.Rows);
                // The raw-material budget repeats the same steps for alcohol, with supplier 4 at
                // 3.2.
                clsMateriaPrimaOrcamento orcamentoMateria = new clsMateriaPrimaOrcamento { IDMateriaPrima = alcool, DataOrcamento = new DateTime(2024, 5, 2) };
                orcamentoMateria.Fornecedor.Columns.Add("cd_fornecedor", typeof(int));
                orcamentoMateria.Fornecedor.Columns.Add("vlr_orcamento", typeof(decimal));
                orcamentoMateria.Fornecedor.Columns.Add("ds_observacao");
                orcamentoMateria.Fornecedor.Rows.Add(4, 3.2m, "CIF");
                orcamentoMateria.Alterar(1);
                clsMateriaPrimaOrcamento materiaLida = new clsMateriaPrimaOrcamento();
                materiaLida.Carregar(alcool, new DateTime(2024, 5, 2));
                Assert.Equal(3.2m, Convert.ToDecimal(((DataRow)Assert.Single(materiaLida.Fornecedor.Rows))["vlr_orcamento"]));

                // A tender's estimate is saved from the table the page loads, then read back with the product's ICMS.
                int licitacao = (int)(DateTime.Now.Ticks % 100000000);
                int produto = new clsProduto { NumeroCodigoProduto = "LC" + marca, NomeProduto = "Álcool gel", ValorIcms = 18m }.Inserir(1, true);
                clsCusteio custeio = new clsCusteio();
                // CarregarCusteio returns the tender's table, and NewRow takes its columns, which
                // the values below fill.
                DataTable estimativa = custeio.CarregarCusteio(licitacao, 10, 1, null);
                DataRow linha = estimativa.NewRow();
                linha["cd_licitacao"] = licitacao;
                linha["cd_produto"] = produto;
                linha["nr_quantidade"] = 100;
                linha["vlr_custo"] = 7.25m;
                linha["nr_perc_icms_entrada"] = 12m;
                linha["vlr_frete_venda"] = 1.5m;
                estimativa.Rows.Add(linha);
                // Inserir saves the table's rows, and reloading the tender must then give exactly
                // this one row.
                custeio.Inserir(estimativa, 1);
                DataRow salva = (DataRow)Assert.Single(custeio.CarregarCusteio(licitacao, 10, 1, null).Rows);
                clsCusteio item = new clsCusteio();
                // Carregar fills the item's properties from a DataRow instead of from a code.
                item.Carregar(salva);
                Assert.Equal(100, item.Quantidade);
                Assert.Equal(7.25m, item.Custo);
                Assert.Equal(12m, item.PercIcmsEntrada);
                Assert.Equal(1.5m, item.FreteVenda);
                // PesquisarIcmsDosProdutos returns the product's own ICMS of 18, separate from the
                // entry percentage of 12 stored on the estimate.
                Assert.Equal(18m, Convert.ToDecimal(((DataRow)Assert.Single(custeio.PesquisarIcmsDosProdutos(item.CodigoProduto).Rows))["vlr_icms"]));
            });
        }
    }
}
