/*
 * Integration tests for the product side of the business layer, each running its body as a lambda
 * passed to Sessao.Executar. Each test fills objects, saves them with Inserir or Alterar, loads
 * them into fresh instances and compares fields, then searches by a value made unique from the
 * clock ticks. The Unica helper turns a search result into its single row. Tables that the classes
 * receive get their columns from the tests before any row is added, so column order fixes the
 * meaning of each positional Rows.Add value.
 */
using System;
using System.Data;
using System.IO;
using Xunit;
using Autopeca = lormero.Negocio.Segmento.Autopeca;
using Bebida = lormero.Negocio.Segmento.Bebida;
using Terceirista = lormero.Negocio.Segmento.Terceirista;
using Tinta = lormero.Negocio.Segmento.Tinta;

namespace lormero.Negocio.Tests
{
    public class ProdutoTests
    {
        /// <summary>
        /// Returns the only row of the data set's first table. Assert.Single fails the test when
        /// that table has zero rows or more than one, so each search using this helper needs a
        /// filter value that no other record shares.
        /// </summary>
        private static DataRow Unica(DataSet ds)
        {
            return (DataRow)Assert.Single(ds.Tables[0].Rows);
        }

        // A category with its commission table; a product saved, loaded and found; a customer's product list
        // seen from the product and exported to CSV.
        [Fact]
        public void CategoriaProdutoEListaDoClienteComCsv()
        {
            Sessao.Executar(() =>
            {
                clsCategoriaProduto categoria = new clsCategoriaProduto { Descricao = "Colônias", Markup = 1.5m };
                int cdCategoria = categoria.Inserir(1);
                // The code that Inserir returned is copied into Codigo so that the Alterar call
                // below carries this category's code.
                categoria.Codigo = cdCategoria;
                // The commission table starts without columns, so they are added here by hand. The
                // row below fills them in order: category code, billing value 10000, then
                // commission 2.5.
                categoria.dtComissao.Columns.Add("cd_categoria_produto", typeof(int));
                categoria.dtComissao.Columns.Add("vlr_faturamento", typeof(decimal));
                categoria.dtComissao.Columns.Add("nr_perc_comissao", typeof(decimal));
                categoria.dtComissao.Rows.Add(cdCategoria, 10000m, 2.5m);
                // Alterar saves the category again, now with its commission row, before a fresh
                // instance loads it back.
                categoria.Alterar(1);
                clsCategoriaProduto categoriaLida = new clsCategoriaProduto();
                categoriaLida.Carregar(cdCategoria);
                Assert.Equal(1.5m, categoriaLida.Markup);
                // Assert.Equal compares the boxed cell by object equality, so the test passes only
                // if the loaded column comes back as a decimal. Decimal equality ignores scale, so
                // 2.50 would also match.
                Assert.Equal(2.5m, categoriaLida.dtComissao.Rows[0]["nr_perc_comissao"]);

                // Clock ticks make the product number unique per run, which the single-row search
                // further down relies on.
                string codigo = "PROD-" + DateTime.Now.Ticks;
                clsProduto produto = new clsProduto { NumeroCodigoProduto = codigo, NomeProduto = "Colônia Lavanda", ValorPrecoVenda = 39.9m, SituacaoTributariaIPI = "50" };
                int cdProduto = produto.Inserir(1, true);

                // Columns added by name only are string columns, so the numbers in the row below
                // are stored as text. Only the names and their order are set here.
                DataTable lista = new DataTable();
                foreach (string coluna in new[] { "cd_produto", "nr_quantidade", "ind_periodo", "vlr_comissao", "cd_executivo_conta", "nr_codigo_produto_cliente" })
                    lista.Columns.Add(coluna);
                lista.Rows.Add(cdProduto, 12, 3, 2, 1, "LAV-01");
                // The customer code 900001 given here is the same one GerarCSV receives below, and
                // the exported line starts with it.
                new clsClienteProduto { Produtos = lista }.Atualiza(900001, 1);

                clsProduto lido = new clsProduto();
                lido.Carregar(cdProduto);
                Assert.Equal("Colônia Lavanda", lido.NomeProduto);
                Assert.Equal(39.9m, lido.ValorPrecoVenda);
                Assert.Equal("50", lido.SituacaoTributariaIPI);
                // The customer's own code for the product, saved through clsClienteProduto, comes
                // back on the loaded product as its first ClienteProduto entry.
                Assert.Equal("LAV-01", lido.ClienteProduto[0].CodigoProdutoCliente);

                // The unique product number is the only real value passed. The name is empty and
                // the price argument is decimal.MinValue, and exactly one row with the new product
                // code must come back.
                Assert.Equal(cdProduto, Unica(new clsProduto().Pesquisar(codigo, string.Empty, decimal.MinValue, true, 10, 1, string.Empty))["cd_produto"]);

                // The folder path ends in a directory separator because the file path read below
                // is built by plain string concatenation with the file name.
                string pasta = Path.Combine(Path.GetTempPath(), "produto-" + cdProduto) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(pasta);
                // The third argument, empresa, is the name the test reads the export under, with a
                // .csv extension added.
                new clsClienteProduto().GerarCSV(900001, pasta, "empresa");
                string[] linhas = File.ReadAllLines(pasta + "empresa.csv");
                // Two lines are expected. The first is not checked, and the second holds the one
                // exported product.
                Assert.Equal(2, linhas.Length);
                // Fields are separated by semicolons and start with the customer code, product
                // code, product number and product name.
                Assert.StartsWith("900001;" + cdProduto + ";" + codigo + ";Colônia Lavanda;", linhas[1]);
                // The line closes with a trailing semicolon after the customer's own product code
                // LAV-01.
                Assert.EndsWith(";Administrador;1;LAV-01;", linhas[1]);
                // Deletes the temporary folder together with the CSV inside it.
                Directory.Delete(pasta, true);
            });
        }

        // An Autopeca product's budget saved twice: Carregar reads the latest version, CarregarTodos both.
        [Fact]
        public void OrcamentoDeProdutoAutopecaEmVersoes()
        {
            Sessao.Executar(() =>
            {
                // Inserir returns the product code, which is the only thing this test needs from
                // the product.
                int produto = new clsProduto { NumeroCodigoProduto = "ORC-" + DateTime.Now.Ticks, NomeProduto = "Pastilha" }.Inserir(1, true);
                Autopeca.clsProdutoOrcamento orcamento = new Autopeca.clsProdutoOrcamento { CodigoProduto = produto };
                // Calling Incluir twice on the same object for the same product stores two
                // budgets. The assertions below show that the second one carries version 2.
                orcamento.Incluir(1);
                orcamento.Incluir(1);
                Autopeca.clsProdutoOrcamento ultima = new Autopeca.clsProdutoOrcamento();
                // Carregar by product code picks the newest version. CarregarTodos instead returns
                // a data set with every version as a row.
                ultima.Carregar(produto);
                Assert.Equal(2, ultima.Versao);
                Assert.Equal(2, Autopeca.clsProdutoOrcamento.CarregarTodos(produto).Tables[0].Rows.Count);
            });
        }

        // A contract-manufacturer raw material with a supplier and an ABIFRA category, loaded and found by
        // supplier; a raw-material sample.
        [Fact]
        public void MateriaPrimaComFornecedorECategoriaAbifra()
        {
            Sessao.Executar(() =>
            {
                // One clock-derived marker suffixes every code and description in this test, so
                // the lookups by them match only this run's records.
                string marca = DateTime.Now.Ticks.ToString();
                // InserirRetorno returns the new ABIFRA category's code, which is used below to
                // link it to the raw material.
                int cdAbifra = new clsCategoriaAbifra { DescricaoCategoriaAbifra = "Cítricos " + marca }.InserirRetorno(1);

                Terceirista.clsMateriaPrima materia = new Terceirista.clsMateriaPrima { CodigoMateriaPrima = "MP" + marca, DescricaoMateriaPrima = "Óleo de laranja", ValorCusto = 42.5m };
                // Ten string columns are added, but the supplier row fills only the first four:
                // supplier 7, a note, a null reference date and the price as text. The remaining
                // cells are left empty.
                foreach (string coluna in new[] { "cd_fornecedor", "ds_observacao", "dt_referencia", "vlr_materia_prima", "ds_descricao", "cd_icms_origem_mercadoria", "nr_lead_time", "cd_unidade_medida", "nr_fator_conversao", "nr_lote_minimo" })
                    materia.Fornecedor.Columns.Add(coluna);
                materia.Fornecedor.Rows.Add("7", "principal", null, "40.10");
                // The ABIFRA link is stored under key 1, the same key the loaded object is read
                // with below.
                materia.CategoriaAbifra.Add(1, new clsMateriaPrimaCategoriaAbifra { CodigoCategoriaAbifra = cdAbifra, Percentual = 30m });
                int cdMateria = materia.Inserir(1, true);

                Terceirista.clsMateriaPrima lida = new Terceirista.clsMateriaPrima();
                lida.Carregar(cdMateria);
                Assert.Equal("Óleo de laranja", lida.DescricaoMateriaPrima);
                Assert.Equal(42.5m, lida.ValorCusto);
                // The price went in as the string 40.10 and must come back as the decimal 40.1.
                // The boxed comparison needs a decimal type, and decimal equality ignores the
                // trailing zero.
                Assert.Equal(40.1m, lida.Fornecedor.Rows[0]["vlr_materia_prima"]);
                Assert.Equal("Cítricos " + marca, lida.CategoriaAbifra[1].DescricaoCategoriaAbifra);
                Assert.Equal(30m, lida.CategoriaAbifra[1].Percentual);

                // Searched by the raw material code and supplier 7, with every other argument at
                // its type's MinValue or empty, expecting exactly this raw material.
                DataSet achadas = lida.Pesquisar("MP" + marca, string.Empty, int.MinValue, int.MinValue, decimal.MinValue, decimal.MinValue, int.MinValue, 7, int.MinValue, string.Empty, int.MinValue, 10, 1, string.Empty);
                Assert.Equal(cdMateria, Unica(achadas)["cd_materia_prima"]);

                // The sample is saved through the Tinta class and loaded back by its own code
                // string, not by a numeric key.
                new Tinta.clsAmostraMateriaPrima { Codigo = "AM" + marca, Nome = "Amostra de laranja", Fornecedor = "Citrus SA", Entrada = new DateTime(2024, 3, 1) }.Inserir(1);
                Tinta.clsAmostraMateriaPrima amostra = new Tinta.clsAmostraMateriaPrima();
                amostra.Carregar("AM" + marca);
                Assert.Equal("Citrus SA", amostra.Fornecedor);
                Assert.Equal(new DateTime(2024, 3, 1), amostra.Entrada);
            });
        }

        // A beverage kit with one part and the product as one customer knows it; the base product, as
        // purchasing loads it, sees the kit and its part.
        [Fact]
        public void ProdutoKitBebidaComProdutoDoCliente()
        {
            Sessao.Executar(() =>
            {
                string marca = DateTime.Now.Ticks.ToString();
                // The part is saved first, with Ind_Tipo 2, so that its code can be placed in the
                // kit. The type search below depends on this value.
                int cdPeca = new Bebida.clsProduto { NumeroCodigoProduto = "PC" + marca, NomeProduto = "Garrafa 600ml", Ind_Tipo = 2 }.Inserir(1, true);
                Bebida.clsProduto kit = new Bebida.clsProduto { NumeroCodigoProduto = "KIT" + marca, NomeProduto = "Kit presente" };
                // Kit parts and customer entries are both added under key 0 and read back at index
                // 0 after loading.
                kit.ProdutoKit.Add(0, new Bebida.clsProdutoKit { CodigoProduto = cdPeca, PorcentagemKit = 2m });
                kit.ProdutoCliente.Add(0, new Tinta.clsProdutoCliente { CodigoCliente = 900001, NumeroCodigoCliente = "CLI-KIT", ValorProduto = 99.9m });
                int cdKit = kit.Inserir(1, true);

                Bebida.clsProduto lido = new Bebida.clsProduto();
                lido.Carregar(cdKit);
                Assert.Equal("Kit presente", lido.NomeProduto);
                Assert.Equal("Garrafa 600ml", lido.ProdutoKit[0].NomeProduto);
                Assert.Equal(2m, lido.ProdutoKit[0].PorcentagemKit);
                Assert.Equal("CLI-KIT", lido.ProdutoCliente[0].NumeroCodigoCliente);
                Assert.Equal(99.9m, lido.ProdutoCliente[0].ValorProduto);
                // The paged search by type finds the part of type 2 only.
                Func<int, DataTable> porTipo = tipo => new Bebida.clsProduto().Pesquisar("PC" + marca, null, decimal.MinValue, true, 10, 1, string.Empty, int.MinValue, null, int.MinValue, int.MinValue, 1, tipo).Tables[0];
                // Searching by type 2 must return exactly the part. Convert.ToInt32 lets the check
                // hold whatever integer type the column has. Type 1 must return nothing for the
                // same number.
                Assert.Equal(cdPeca, Convert.ToInt32(((DataRow)Assert.Single(porTipo(2).Rows))["cd_produto"]));
                Assert.Empty(porTipo(1).Rows);

                // The general clsProduto loads the same kit code. There ProdutoKit is a flag that
                // must be true, and ProdutoKitVarios lists the part.
                clsProduto basico = new clsProduto();
                basico.Carregar(cdKit);
                Assert.True(basico.ProdutoKit);
                Assert.Equal(cdPeca, basico.ProdutoKitVarios[0].CodigoProduto);
            });
        }

        // Each catalogue lookup saved and found by its description.
        [Fact]
        public void ConsultasDoCatalogoGravamEPesquisam()
        {
            Sessao.Executar(() =>
            {
                string marca = DateTime.Now.Ticks.ToString();
                // Each lookup is saved with a description carrying the run's marker. It is then
                // searched through a new instance that holds only that description, so exactly one
                // row must match.
                new clsCor { Descricao = "Verde " + marca, NumeroCodigoCores = "VO12", CodigoUsuario = 1 }.Inserir();
                Assert.Equal("VO12", Unica(new clsCor { Descricao = "Verde " + marca }.Pesquisar())["nr_codigo_cores"]);

                new clsAcabamento { Descricao = "Fosco " + marca, NumCodAcabamento = "AC1", CodigoUsuario = 1 }.Inserir();
                Assert.Equal("AC1", Unica(new clsAcabamento { Descricao = "Fosco " + marca }.Pesquisar())["nr_codigo_acabamento"]);

                new clsArtigo { Descricao = "Camiseta " + marca, NumCodArtigo = "AR1", CodigoUsuario = 1 }.Inserir();
                Assert.Equal("AR1", Unica(new clsArtigo { Descricao = "Camiseta " + marca }.Pesquisar())["nr_codigo_artigo"]);

                new clsDominioModelo { Descricao = "Slim " + marca, NumeroModelo = "M1", CodigoUsuario = 1 }.Inserir();
                Assert.Equal("M1", Unica(new clsDominioModelo { Descricao = "Slim " + marca }.Pesquisar())["ds_numero_modelo"]);

                new clsDominioBenchmark { Descricao = "Floral " + marca, Prefixo = "FL", CodigoUsuario = 1 }.Inserir();
                Assert.Equal("FL", Unica(new clsDominioBenchmark { Descricao = "Floral " + marca }.Pesquisar())["ds_prefixo"]);
                // The benchmark is also found through the Pesquisar overload with parameters, the
                // remaining arguments being int.MinValue, 10, 1 and an empty string.
                Assert.Equal("FL", Unica(new clsDominioBenchmark().Pesquisar("Floral " + marca, int.MinValue, int.MinValue, int.MinValue, 10, 1, string.Empty))["ds_prefixo"]);

                // Dimensions with two decimal places, such as 20.25, check that the stored sizes
                // keep their fractional part.
                new clsEmbalagem { DescricaoEmbalagem = "Caixa " + marca, NumeroCapacidade = 24m, NumeroCubagemComprimento = 30.5m, NumeroCubagemLargura = 20.25m, NumeroCubagemAltura = 12.5m, CodigoUsuario = 1 }.Inserir();
                DataRow embalagem = Unica(new clsEmbalagem().Pesquisar("Caixa " + marca, decimal.MinValue, 1, 10, string.Empty));
                Assert.Equal(24m, embalagem["nr_capacidade"]);
                // The sizes load whole, fraction included.
                clsEmbalagem lida = new clsEmbalagem();
                // The package code comes from the search row and is converted to int before
                // Carregar.
                lida.Carregar(Convert.ToInt32(embalagem["cd_embalagem"]));
                Assert.Equal(30.5m, lida.NumeroCubagemComprimento);
                Assert.Equal(20.25m, lida.NumeroCubagemLargura);
                Assert.Equal(12.5m, lida.NumeroCubagemAltura);
            });
        }

        // The POS bands of an NCM, the promotion bands of a benchmark and an activity group, each saved,
        // changed, loaded, searched (plain and paged) and deleted.
        [Fact]
        public void FaixasPOSEPromocaoEGrupoDeAtividade()
        {
            Sessao.Executar(() =>
            {
                // Ticks modulo 100,000,000 always fit in an int and give a per-run number, used
                // here as NCM, benchmark code and group suffix. For example, ticks ending in
                // 012345678 give 12,345,678.
                int ncm = (int)(DateTime.Now.Ticks % 100000000);
                clsFaixaPOS pos = new clsFaixaPOS();
                // Two bands are added for this NCM: factor 1.5 with margin 10, and factor 2 with
                // margin 15.
                pos.dtFaixas.Columns.Add("cd_ncm", typeof(int));
                pos.dtFaixas.Columns.Add("nr_fator", typeof(decimal));
                pos.dtFaixas.Columns.Add("nr_perc_margem", typeof(decimal));
                pos.dtFaixas.Rows.Add(ncm, 1.5m, 10m);
                pos.dtFaixas.Rows.Add(ncm, 2m, 15m);
                pos.Inserir(1, ncm);
                clsFaixaPOS posLida = new clsFaixaPOS();
                posLida.Carregar(ncm);
                Assert.Equal(2, posLida.dtFaixas.Rows.Count);
                // The second row is changed before the first is removed. After RemoveAt(0) the
                // factor-2 row moves to index 0, and Rows[1] would be out of range.
                posLida.dtFaixas.Rows[1]["nr_perc_margem"] = 18m;
                // RemoveAt takes the row out of the table instead of marking it deleted. After
                // Alterar only the factor-2 band with margin 18 is found, so the saved bands
                // follow the table's current rows.
                posLida.dtFaixas.Rows.RemoveAt(0);
                posLida.Alterar(1, ncm);
                DataRow faixa = Unica(new clsFaixaPOS().Pesquisar(ncm));
                Assert.Equal(2m, faixa["nr_fator"]);
                Assert.Equal(18m, faixa["nr_perc_margem"]);
                new clsFaixaPOS().Excluir(ncm);
                // After Excluir, the plain search for the same NCM must return an empty first
                // table.
                Assert.Empty(new clsFaixaPOS().Pesquisar(ncm).Tables[0].Rows);

                clsFaixaPromocao promocao = new clsFaixaPromocao();
                // The benchmark column holds the same per-run number used for the NCM bands.
                promocao.dtFaixasPromocao.Columns.Add("cd_benchmark", typeof(int));
                foreach (string coluna in new[] { "ind_faixa_inicial", "ind_faixa_final", "nr_perc_promocao_a_vista", "nr_perc_promocao_a_prazo" })
                    promocao.dtFaixasPromocao.Columns.Add(coluna, typeof(decimal));
                // One band from 0 to 100 with 5 and 2 percent. After loading, its cash percentage
                // becomes 7.5, and a second band from 100 to 500 is added before Alterar.
                promocao.dtFaixasPromocao.Rows.Add(ncm, 0m, 100m, 5m, 2m);
                promocao.Inserir(1, ncm);
                clsFaixaPromocao promocaoLida = new clsFaixaPromocao();
                promocaoLida.Carregar(ncm);
                promocaoLida.dtFaixasPromocao.Rows[0]["nr_perc_promocao_a_vista"] = 7.5m;
                promocaoLida.dtFaixasPromocao.Rows.Add(ncm, 100m, 500m, 10m, 4m);
                promocaoLida.Alterar(1, ncm);
                DataTable bandas = new clsFaixaPromocao().Pesquisar(ncm).Tables[0];
                Assert.Equal(2, bandas.Rows.Count);
                Assert.Equal(7.5m, bandas.Rows[0]["nr_perc_promocao_a_vista"]);
                new clsFaixaPromocao().Excluir(ncm);
                Assert.Empty(new clsFaixaPromocao().Pesquisar(ncm).Tables[0].Rows);

                string numero = "GA" + ncm;
                clsGrupoAtividade grupo = new clsGrupoAtividade { CodigoDescricaoGrupoAtividade = numero, DescricaoGrupoAtividade = "Torneamento" };
                int codigo = grupo.Inserir(1, true);
                // Carregar by group number returns a bool telling whether a group was found. The
                // last assertion uses that bool to confirm the deletion.
                Assert.True(new clsGrupoAtividade().Carregar(numero));
                clsGrupoAtividade grupoLido = new clsGrupoAtividade();
                grupoLido.Carregar(codigo);
                Assert.Equal("Torneamento", grupoLido.DescricaoGrupoAtividade);
                grupoLido.DescricaoGrupoAtividade = "Torneamento CNC";
                grupoLido.Alterar(1);
                DataSet achados = new clsGrupoAtividade().Pesquisar(numero, string.Empty, 10, 1, string.Empty);
                Assert.Equal("Torneamento CNC", Unica(achados)["ds_grupo_atividade"]);
                // The paged search returns a second table whose nr_total counts the matches, here
                // 1.
                Assert.Equal(1, Convert.ToInt32(achados.Tables[1].Rows[0]["nr_total"]));
                new clsGrupoAtividade().Excluir(codigo, 1);
                Assert.False(new clsGrupoAtividade().Carregar(numero));
            });
        }
    }
}
