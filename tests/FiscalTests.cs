/*
 * xUnit tests that drive the fiscal business classes end to end against the database: NCM and
 * tax-situation setup, tax calculation for order items, DI/DUIMP import records, GNRE guides, SPED
 * files and manual entry of received invoices. Each test runs its body inside Sessao.Executar.
 * Each test makes its own keys and codes from DateTime.Now.Ticks so its rows can be found again by
 * search. The helpers NovoNcm, NovaOperacaoFiscal and Situacao build the NCM and fiscal-operation
 * fixtures. Calcula turns one item's tax calculation into a DataTable that the assertions read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;
using Terceirista = lormero.Negocio.Segmento.Terceirista;

namespace lormero.Negocio.Tests
{
    public class FiscalTests
    {
        /// <summary>
        /// Writes an NCM and a fiscal operation through the helpers, then checks that each value
        /// read back equals the value the helper wrote, and that searching by the new codes finds
        /// exactly one row.
        /// </summary>
        [Fact]
        public void NcmOperacaoFiscalSituacaoClassificacaoENomenclaturaGravamCarregamEPesquisam()
        {
            Sessao.Executar(() =>
            {
                // NovoNcm(12m) sets ICMS 12% for SP to RJ. The asserts below read back the
                // fixture's other values: IPI 10, CNAE 4649401, customer IVA 35 and 4% ICMS for
                // origin 1.
                int codigoNcm = NovoNcm(12m);
                clsNcm ncm = new clsNcm();
                ncm.Carregar(codigoNcm);
                Assert.Equal("Obras de plástico " + codigoNcm, ncm.DescricaoNcm);
                Assert.Equal(10m, ncm.AliquotaIpi);
                Assert.Equal(12m, ((clsNcmIcms)ncm.NcmIcms[0]).AliquotaIcms);
                Assert.Equal(4649401, ((clsNcmCNAE)ncm.NcmCNAE[0]).CNAE);
                Assert.Equal(35m, ((clsNcmCliente)ncm.NcmCliente[0]).AliquotaIVA);
                Assert.Equal(4m, ((clsNcmOrigemMercadoria)ncm.NcmOrigemMercadoria[0]).AliquotaIcms);
                Assert.Single(new clsNcm().Pesquisar(codigoNcm.ToString(), string.Empty, 10, 1, string.Empty).Tables[0].Rows);
                // Loaded and saved again, the NCM keeps its genero item code.
                ncm.Alterar(1);
                // A fresh instance is loaded, so the genero code of 39 comes from the stored row
                // and not from the object that was just saved.
                ncm = new clsNcm();
                ncm.Carregar(codigoNcm);
                Assert.Equal(39, ncm.CodigoGeneroItem);

                clsSituacaoTributaria isenta = new clsSituacaoTributaria();
                // Situacao maps the CST number "40" to its key. That situation must be flagged
                // exempt and not taxed.
                isenta.Carregar(Situacao("40"));
                Assert.True(isenta.FlagIsento);
                Assert.False(isenta.FlagTributado);
                clsSituacaoTributariaIpi ipi = new clsSituacaoTributariaIpi();
                // Picks the IPI situation whose number is '52' out of the full list and loads it
                // by its key. If no such row exists, Select returns an empty array and [0] throws.
                ipi.Carregar(Convert.ToInt32(new clsSituacaoTributariaIpi().Pesquisar().Tables[0].Select("nr_situacao_tributaria_ipi = '52'")[0]["cd_situacao_tributaria_ipi"]));
                Assert.Equal("Saída isenta", ipi.DescricaoSituacaoTributariaIpi);
                clsClassificacaoTributaria classificacao = new clsClassificacaoTributaria();
                // This Pesquisar returns a DataTable directly, so Select is called on it without
                // going through Tables[0].
                classificacao.Carregar(Convert.ToInt32(new clsClassificacaoTributaria().Pesquisar().Select("nr_classificacao_tributaria = '000001'")[0]["cd_classificacao_tributaria"]));
                Assert.True(classificacao.FlagExigeTributacao);

                int codigoOperacao = NovaOperacaoFiscal(codigoNcm, 777);
                clsOperacaoFiscal operacao = new clsOperacaoFiscal();
                operacao.Carregar(codigoOperacao);
                // The operation was written with the key of CST "00" and loads back with the
                // number "00".
                Assert.Equal("00", operacao.CodigoSituacaoTributaria);
                // Cast<object>().Single() also proves that the operation holds exactly one ICMS
                // exception.
                Assert.Equal("40", ((clsOperacaoFiscalExcessaoICMS)operacao.ExcessaoFiscalICMS.Cast<object>().Single()).NumeroSituacaoTributaria);
                clsOperacaoFiscalExcecaoProdutoPisCofins excecao = (clsOperacaoFiscalExcecaoProdutoPisCofins)operacao.ExcessaoFiscalProdutoPisCofins[0];
                Assert.Equal(777, excecao.CodigoProduto);
                // The COFINS situation was written as the integer 6 and reads back as the
                // two-digit text "06".
                Assert.Equal("06", excecao.NumeroSituacaoTributariaCofins);
                Assert.Single(new clsOperacaoFiscal { Codigo = operacao.Codigo }.Pesquisar(10, 1, string.Empty).Tables[0].Rows);

                // The NCM code is part of the nomenclature code, so the nomenclature is as unique
                // as the NCM created for this run.
                string codigoNomenclatura = "NM" + codigoNcm;
                new clsNomenclatura { NumCodNomenclatura = codigoNomenclatura, Descricao = "Tecido plano", CodigoUsuario = 1 }.Inserir();
                DataRow nomenclatura = new clsNomenclatura { NumCodNomenclatura = codigoNomenclatura }.Pesquisar().Tables[0].Rows.Cast<DataRow>().Single();
                Assert.Equal("Tecido plano", nomenclatura["ds_nomenclatura"]);
                Assert.Single(new clsNomenclatura().PesquisarNomenclaturas(int.MinValue, codigoNomenclatura, string.Empty, int.MinValue, int.MinValue, 1, 10, string.Empty).Tables[0].Rows);
            });
        }

        [Fact]
        public void ImpostosDeUmPedidoDeDoisItensSeguemAOperacaoFiscalESuaExcecao()
        {
            Sessao.Executar(() =>
            {
                // With an 18-digit tick count, Substring(8) keeps the last 10 digits and
                // Substring(4, 14) keeps the last 14, which serve as a 14-digit CNPJ.
                string marca = DateTime.Now.Ticks.ToString().Substring(8);
                clsCliente cliente = new clsCliente { RazaoSocial = "Loja Carioca " + marca, CNPJ = DateTime.Now.Ticks.ToString().Substring(4, 14), CodigoUsuario = 1 };
                // The RJ address gives the customer the destination state of the NCM's SP to RJ
                // ICMS rule.
                cliente.Endereco.Add(new clsEndereco { Endereco = "Rua do Ouvidor", Numero = "50", Cidade = "Rio de Janeiro", UF = "RJ" });
                int codigoCliente = cliente.Inserir();
                int ncmTributado = NovoNcm(12m);
                int ncmExcecao = NovoNcm(12m);
                int produtoTributado = new clsProduto { NumeroCodigoProduto = "T" + marca, NomeProduto = "Caixa organizadora " + marca, CodigoNcm = ncmTributado, CodigoIcmsOrigemMercadoria = 0 }.Inserir(1, true);
                int produtoExcecao = new clsProduto { NumeroCodigoProduto = "E" + marca, NomeProduto = "Pote hermético " + marca, CodigoNcm = ncmExcecao, CodigoIcmsOrigemMercadoria = 0 }.Inserir(1, true);
                // Both exceptions point at the second NCM and product only, so the first product
                // is taxed by the operation's general rules.
                int operacao = NovaOperacaoFiscal(ncmExcecao, produtoExcecao);

                // Sale from SP to RJ: 12% ICMS, 10% IPI, PIS 1.65%, COFINS 7.6% on the first item; the second item's NCM has
                // the operation's ICMS exception (CST 40) and the product its PIS/COFINS exception (CST 06).
                DataTable tributado = Calcula(codigoCliente, produtoTributado, "Caixa organizadora " + marca, 10, 100m, operacao);
                // Calcula returns total_geral. Its DataSet also holds dado_linha, whose only row
                // here is the one item.
                DataRow linha = tributado.DataSet.Tables["dado_linha"].Rows[0];
                // Traced: 10 × 100 = 1000 is the ICMS base. ICMS is 12% of 1000 = 120, IPI is 10%
                // = 100, PIS is 1.65% = 16.5 and COFINS is 7.6% = 76.
                Assert.Equal(new[] { 1000m, 120m, 100m, 16.5m, 76m }, new[] { "bcicms", "icms", "ipi", "pis", "cofins" }.Select(c => (decimal)linha[c]));
                Assert.Equal("000", linha["sttributaria"]);
                // 1100 is the 1000 of goods plus the 100 of IPI. The 120 of ICMS is not added to
                // the total.
                Assert.Equal(1100m, (decimal)tributado.Rows[0]["total"]);

                // The second item has 5 × 40 = 200 of goods.
                DataRow excecao = Calcula(codigoCliente, produtoExcecao, "Pote hermético " + marca, 5, 40m, operacao).DataSet.Tables["dado_linha"].Rows[0];
                // Only IPI remains, at 10% of 200 = 20. CST 40 zeroes the ICMS base and the ICMS,
                // and CST 06 zeroes PIS and COFINS.
                Assert.Equal(new[] { 0m, 0m, 20m, 0m, 0m }, new[] { "bcicms", "icms", "ipi", "pis", "cofins" }.Select(c => (decimal)excecao[c]));
                // The code is the origin 0 followed by the CST: "0" + "40" gives "040", as "000"
                // did for the first item.
                Assert.Equal("040", excecao["sttributaria"]);
                Assert.Equal("06", excecao["descricao_ST_PIS"]);
                // A raw material asked for under a description that a product (of another code) matches goes out as raw
                // material, with its own NCM.
                int materia = new Terceirista.clsMateriaPrima { CodigoMateriaPrima = "M" + marca, DescricaoMateriaPrima = "Grânulo " + marca, CodigoNCM = ncmTributado, CodigoIcmsOrigemMercadoria = 0 }.Inserir(1, true);
                // The description always belongs to a product with a code other than the raw
                // material's. If the codes were equal, the other product's "hermético" text is
                // used instead of "organizadora".
                DataRow linhaMateria = Calcula(codigoCliente, materia, (materia == produtoTributado ? "hermético " : "organizadora ") + marca, 10, 100m, operacao).DataSet.Tables["dado_linha"].Rows[0];
                // The raw material's own NCM is ncmTributado, so its ICMS is again 12% of 10 × 100
                // = 120. The type column is 2.
                Assert.Equal(new[] { 2m, 120m }, new[] { "tipo", "icms" }.Select(c => Convert.ToDecimal(linhaMateria[c])));

                // The rows to store go in through the Itens list of an outer clsIBPT instance.
                new clsIBPT { Itens = new ArrayList { new clsIBPT { CodigoNCM = ncmTributado, Descricao = "Caixas de plástico", Excecao = 0, Tipo = 0,
                    AliquotaIBPTNacional = 13.45m, AliquotaIBPTImportado = 15.2m, AliquotaIBPTEstadual = 18m, AliquotaIBPTMunicipal = 0m,
                    Chave = "A1B2C3", Versao = "24.1.A", Fonte = "IBPT" } } }.Inserir();
                // The filter is the new NCM's key, and Single also asserts that only one IBPT row
                // exists for it.
                DataRow ibpt = new clsIBPT().PesquisarTodosIBPT().Select("cd_ncm = " + ncmTributado).Single();
                Assert.Equal(13.45m, (decimal)ibpt["nr_aliquota_ibpt_nacional"]);

                clsSystax systax = new clsSystax();
                // The log is keyed by the item code "T" + marca, and the next query uses that key
                // to find it.
                systax.RegistraLog("SYSTAX", (int)clsSystax.LogTipo.OPERACAO, DateTime.Now, "Carga de regras", "00", "Regras gravadas", "2 regras", "T" + marca);
                DataRow log = new Consulta().Linhas("SELECT * FROM tb_log_servico WHERE cd_item = @cd_item", new SqlParameter("@cd_item", "T" + marca)).Single();
                Assert.Equal("Carga de regras", log["ds_titulo_log"]);
                // One map XML carries both products' codes, so the two rows are written in a
                // single call.
                systax.MapaGrava("<xml><dado_mapa nr_codigo_produto='T" + marca + "' ds_cenario='VENDA'/><dado_mapa nr_codigo_produto='E" + marca + "' ds_cenario='VENDA'/></xml>", 1);
                DataRow mapa = systax.MapaSeleciona(true, false, "T" + marca, string.Empty).Rows.Cast<DataRow>().Single();
                // Updating the T product's map row with the current time makes it leave the
                // selection. The E product's row, which is not updated, still comes back.
                systax.MapaProdutoAtualiza(Convert.ToInt32(mapa["cd_mapa_systax_produto"]), DateTime.Now);
                Assert.Empty(systax.MapaSeleciona(true, false, "T" + marca, string.Empty).Rows);
                Assert.Single(systax.MapaSeleciona(true, false, "E" + marca, string.Empty).Rows);
            });
        }

        [Fact]
        public void DiDuimpProcessoESimulacaoDeImportacao()
        {
            Sessao.Executar(() =>
            {
                // marca keeps the digits from position 12 onwards. With 18 tick digits that is 6
                // digits, and final takes the last two. Ticks ending in 123456 give marca "123456"
                // and final "56".
                string marca = DateTime.Now.Ticks.ToString().Substring(12);
                string final = marca.Substring(4, 2);
                int produto = new clsProduto { NumeroCodigoProduto = "DU90" + final + "-1", NomeProduto = "Peça importada " + marca }.Inserir(1, true);

                clsDI di = new clsDI { NumeroDI = "24/" + marca, NumeroReferencia = "REF" + marca, DataRegistro = new DateTime(2024, 3, 1), LocalDesembaraco = "Santos", UFDesembaraco = "SP", Frete = 500m };
                // Two additions are built with quantities 100 and 200. Each has a product line for
                // the same product, with 10 and 20 units at 2.5.
                for (int i = 1; i <= 2; i++)
                {
                    di.Adicoes.Add(new clsDIAdicao { NumeroAdicao = i, NumeroSequenciaAdicao = 1, CodigoFabricante = "FAB" + i, QtdeAdicao = 100m * i });
                    di.AdicoesProdutos.Add(new clsDIAdicao { NumeroAdicaoItem = i, CodigoItem = produto, FlagProduto = true, QtdeAdicaoItem = 10m * i, ValorUnitarioItem = 2.5m });
                }
                di.Inserir(1);
                // The DI number contains marca, so the search must return exactly this DI.
                DataRow achada = new clsDI().Pesquisar("24/" + marca, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, string.Empty, 10, 1, string.Empty).Tables[0].Rows.Cast<DataRow>().Single();
                clsDI lida = new clsDI();
                lida.Carregar(Convert.ToInt32(achada["cd_di"]));
                // Loading keeps the additions in the order they were inserted, FAB1 first.
                Assert.Equal(new[] { "FAB1", "FAB2" }, lida.Adicoes.Cast<clsDIAdicao>().Select(a => a.CodigoFabricante));
                // Only CodigoItem was set on the item. Its product code text is filled in on load
                // from the product's key.
                Assert.Equal("DU90" + final + "-1", ((clsDIAdicao)lida.AdicoesProdutos[1]).NumeroCodigoItem);

                // The relay stand-in answers two items of NCM 39269090 at the rate 5 + final / 100, the first at 2.50 a unit; the
                // first item's code is a product here, the second's is not.
                string numeroDuimp = "24BR39269090" + final;
                clsDI duimp = new clsDI();
                duimp.CarregarViaDuimp(numeroDuimp, "1", "cliente", "segredo", "/tmp/lormero/empresa", "senha", "prd", string.Empty);
                Assert.Single(duimp.ItensNaoResolvidos);
                // InserirDuimp stores what CarregarViaDuimp read, and the record is then loaded
                // again by its DUIMP number.
                duimp.InserirDuimp(1);
                clsDI duimpLida = new clsDI();
                duimpLida.Carregar(numeroDuimp);
                Assert.True(duimpLida.Duimp);
                // The rate is computed in decimal division: with final "56" it is 5 + 56 / 100 =
                // 5.56.
                Assert.Equal(5 + int.Parse(final) / 100m, duimpLida.TaxaMoedaEstrangeira);
                clsDIAdicao item = (clsDIAdicao)duimpLida.AdicoesProdutos[0];
                // The first item resolves to the product created above. There are still two
                // additions, although only one item was unresolved.
                Assert.Equal(new object[] { produto, 39269090, 10m, 2.5m, 2 }, new object[] { item.CodigoItem, item.CodigoNcm, item.QtdeAdicaoItem, item.ValorUnitarioItem, duimpLida.Adicoes.Count });
                // An NCM the relay sends with separators is read as its digits.
                clsDI pontuada = new clsDI();
                // ParsearEPreencherDuimp is not public, so it is reached by reflection. If it is
                // renamed, GetMethod returns null and Invoke throws NullReferenceException.
                typeof(clsDI).GetMethod("ParsearEPreencherDuimp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(pontuada, new object[] { "{\"DadosGerais\":{},\"Itens\":[{\"produto\":{\"ncm\":\"3926.90.90\"}}]}", numeroDuimp, "1" });
                // The NCM text "3926.90.90" loses its dots and becomes the integer 39269090.
                Assert.Equal(39269090, ((clsDIAdicao)pontuada.AdicoesProdutos[0]).CodigoNcm);

                // The products of the process are passed as a one-column table of product keys.
                DataTable produtos = new DataTable();
                produtos.Columns.Add("cd_produto", typeof(int));
                produtos.Rows.Add(produto);
                clsProcessoImportacao processo = new clsProcessoImportacao { NumeroProcesso = "PI" + marca, NumeroDI = "24/" + marca, Despachante = "Comissária Porto", DataPrevisaoEmbarque = new DateTime(2024, 2, 10), Produtos = produtos };
                // Inserir returns a DataSet whose first cell holds the new process key.
                int codigoProcesso = Convert.ToInt32(processo.Inserir(1).Tables[0].Rows[0][0]);
                Assert.Equal("Comissária Porto", new clsProcessoImportacao().Pesquisar(codigoProcesso, string.Empty, string.Empty, DateTime.MinValue, DateTime.MinValue).Tables[0].Rows[0]["ds_despachante"]);
                Assert.Equal(produto, new clsProcessoImportacao().CarregarProdutos(codigoProcesso).Rows[0][0]);

                Terceirista.clsSimulacaoImportacao simulacao = new Terceirista.clsSimulacaoImportacao(1) { NumeroReferencia = "SIM" + marca, Descricao = "Simulação de peças" };
                simulacao.ItensSimulacaoImportacao.Add(new Terceirista.clsSimulacaoImportacaoItem { Index = 0, CodigoNCM = 39269090, Quantidade = 10m, ValorUnitario = 2.5m, Descricao = "Peça A" });
                simulacao.ItensSimulacaoImportacao.Add(new Terceirista.clsSimulacaoImportacaoItem { Index = 1, CodigoNCM = 39269090, Quantidade = 4m, ValorUnitario = 7m, Descricao = "Peça B" });
                // Two items are given with indexes 0 and 1. Loaded again, they come back in that
                // order, and the search counts 2 items.
                int codigoSimulacao = simulacao.Inserir();
                Terceirista.clsSimulacaoImportacao simulacaoLida = new Terceirista.clsSimulacaoImportacao();
                simulacaoLida.Carregar(codigoSimulacao);
                Assert.Equal(new[] { "Peça A", "Peça B" }, simulacaoLida.ItensSimulacaoImportacao.Cast<clsSimulacaoImportacaoItem>().Select(i => i.Descricao));
                DataRow pesquisada = new clsSimulacaoImportacao().Pesquisar(codigoSimulacao, int.MinValue, DateTime.MinValue, DateTime.MinValue, string.Empty, 10, 1, string.Empty).Tables[0].Rows[0];
                Assert.Equal(new object[] { "SIM" + marca, 2 }, new object[] { pesquisada["nr_referencia"], Convert.ToInt32(pesquisada["nr_itens"]) });
            });
        }

        [Fact]
        public void GnreReceitasGuiaEBoletoGravamEPesquisam()
        {
            Sessao.Executar(() =>
            {
                clsGnre gnre = new clsGnre();
                // Four revenue codes for MG are expected in the reference data.
                Assert.Equal(4, gnre.PesquisarReceita("MG", int.MinValue).Tables[0].Rows.Count);
                // The remainder keeps the number between 0 and 999999. The same number is used as
                // the origin document in the XML and as the numeric arguments of the insert.
                int nota = (int)(DateTime.Now.Ticks % 1000000);
                gnre.InseriGnre("<TLote_GNRE xmlns=\"http://www.gnre.pe.gov.br\"><guias><TDadosGNRE><c01_UfFavorecida>MG</c01_UfFavorecida><c02_receita>100099</c02_receita>"
                    + "<c04_docOrigem>" + nota + "</c04_docOrigem><c06_valorPrincipal>123.45</c06_valorPrincipal><c14_dataVencimento>2024-05-10</c14_dataVencimento>"
                    + "<c05_referencia><mes>04</mes><ano>2024</ano></c05_referencia></TDadosGNRE></guias></TLote_GNRE>", 1, nota, 0, nota, "Lote recebido", int.MinValue);
                // The boleto is tied to the guide through the same number, passed as text.
                gnre.InseriGnreBoleto(nota.ToString(), "<TResultLote_GNRE><resultado><guia><situacaoGuia>0</situacaoGuia><linhaDigitavel>85800000001234567890</linhaDigitavel></guia></resultado></TResultLote_GNRE>", 1, 0);
                DataRow guia = gnre.PesquisarGnre("MG", 100099, DateTime.Today, DateTime.Today, "04", "2024", nota, true, 10, 1, string.Empty).Tables[0].Rows.Cast<DataRow>().Single();
                // The amount comes from c06_valorPrincipal and the barcode from linhaDigitavel.
                // The revenue description comes from the reference row of code 100099.
                Assert.Equal(new object[] { 123.45m, "85800000001234567890", "ICMS Substituição Tributária por Operação" }, new[] { guia["vlr_gnre"], guia["nr_codigo_barras"], guia["ds_receita"] });
            });
        }

        [Fact]
        public void SpedFiscalPisCofinsEBlocoKDeUmPeriodoComDuasNotas()
        {
            Sessao.Executar(() =>
            {
                clsFornecedor fornecedor = new clsFornecedor { RazaoSocial = "Plásticos Paulista Ltda", CNPJ = DateTime.Now.Ticks.ToString().Substring(4, 14) };
                fornecedor.Endereco.Add(new clsEndereco { Endereco = "Av. Industrial", Numero = "10", Cidade = "Santo André", UF = "SP" });
                fornecedor.Inserir(1);
                // The new supplier's key is looked up by its unique CNPJ.
                int codigoFornecedor = Convert.ToInt32(new clsFornecedor().Pesquisar(string.Empty, string.Empty, string.Empty, fornecedor.CNPJ, string.Empty).Rows[0]["cd_fornecedor"]);
                // The tick remainder moves the period from January 2019 by 0 to 59 months. A
                // remainder of 17 gives June 2020, and the last possible month is December 2023.
                DateTime mes = new DateTime(2019, 1, 1).AddMonths((int)(DateTime.Now.Ticks % 60));
                // The two notes have totals of 1000 and 250.5, each with ICMS at 18%: 180 and
                // 45.09. The number of the first note is "1000", as the C100 line expects.
                foreach (decimal total in new[] { 1000m, 250.5m })
                    new clsNotaFiscalLancamento { CodigoFornecedor = codigoFornecedor, NumeroNF = total.ToString("0"), Serie = "1", DataEmissao = mes.AddDays(2), DataEntrada = mes.AddDays(3), ValorTotalProdutos = total, ValorTotalNF = total, ValorICMS = total * 0.18m }.Inserir(1);

                // The folder path ends in "/" because the file names are appended to it directly.
                string pasta = Path.Combine(Path.GetTempPath(), "sped" + DateTime.Now.Ticks) + "/";
                // The end of the period is the month's last day: June 1 2020 plus one month less
                // one day gives June 30 2020.
                new clsSped().GeraSpedFiscal(mes, mes.AddMonths(1).AddDays(-1), pasta, "1", 0, 0, string.Empty, 0, 0);
                string[] fiscal = File.ReadAllLines(pasta + "SPEDFISCAL.TXT");
                // Dates are written as ddMMyyyy and amounts with a decimal comma, so 1000 appears
                // as "1000,00".
                Assert.StartsWith("|C100|0|1|" + codigoFornecedor + "|55|00|1|1000||" + mes.AddDays(2).ToString("ddMMyyyy") + "|" + mes.AddDays(3).ToString("ddMMyyyy") + "|1000,00|",
                    fiscal.First(l => l.StartsWith("|C100|")));
                Assert.Equal(2, fiscal.Count(l => l.StartsWith("|C100|")));
                // The closing 9999 record holds the file's own line count, itself included.
                Assert.Equal("|9999|" + fiscal.Length + "|", fiscal.Last());
                // The supplier name is written without its accent, "Plasticos".
                Assert.Contains("|0150|" + codigoFornecedor + "|Plasticos Paulista Ltda|", fiscal.Single(l => l.StartsWith("|0150|")));
                Assert.Contains("|11222333000181||SP|110042490114|", fiscal.First());

                // The PIS/COFINS file covers the same period, and the same two notes appear as
                // C100 lines.
                new clsSped().GeraSpedPisCofins(mes, mes.AddMonths(1).AddDays(-1), pasta, "1", 0, 0);
                string[] contribuicoes = File.ReadAllLines(pasta + "SPEDPISCOFINS.TXT");
                Assert.Equal(2, contribuicoes.Count(l => l.StartsWith("|C100|")));
                Assert.Equal("|9999|" + contribuicoes.Length + "|", contribuicoes.Last());

                // Asked for Bloco K, this month's file carries the stock at its end and a production order as the stock records
                // it (the product that entered for the order, K230, and the input that left for it, K235).
                string marca = DateTime.Now.Ticks.ToString().Substring(10);
                // The order number is 900000000 plus 0 to 999999.
                int ordem = 900000000 + (int)(DateTime.Now.Ticks % 1000000);
                int tampa = new clsProduto { NumeroCodigoProduto = "BKP" + marca, NomeProduto = "Tampa " + marca }.Inserir(1, true);
                int resina = new clsProduto { NumeroCodigoProduto = "BKI" + marca, NomeProduto = "Resina " + marca }.Inserir(1, true);
                // The resin gets 10 units in and 4 out against the order, and the lid gets 2 units
                // in for the order.
                new clsEstoque { CodigoProduto = resina, TipoMovimentacao = 0, Quantidade = 10m }.Movimenta(1);
                new clsEstoque { CodigoProduto = resina, TipoMovimentacao = 1, Quantidade = 4m, CodigoOrdemProducao = ordem }.Movimenta(1);
                new clsEstoque { CodigoProduto = tampa, TipoMovimentacao = 0, Quantidade = 2m, CodigoOrdemProducao = ordem }.Movimenta(1);
                DateTime hoje = DateTime.Today, inicio = new DateTime(hoje.Year, hoje.Month, 1);
                // The period is the current month, because the stock moves above have today's
                // date.
                new clsSped().GeraSpedFiscal(inicio, inicio.AddMonths(1).AddDays(-1), pasta, "1", 0, 0, string.Empty, 1, 1);
                List<string> blocoK = File.ReadAllLines(pasta + "SPEDFISCAL.TXT").ToList();
                // If the K230 line is missing, IndexOf gives -1 and the next assert compares the
                // file's first line, so the test fails instead of throwing.
                int k230 = blocoK.IndexOf("|K230|" + hoje.ToString("ddMMyyyy") + "|" + hoje.ToString("ddMMyyyy") + "|" + ordem + "|BKP" + marca + "|2,000|");
                Assert.Equal("|K235|" + hoje.ToString("ddMMyyyy") + "|BKI" + marca + "|4,000||", blocoK[k230 + 1]);
                // The month-end stock of the resin is 10 in minus 4 out = 6.
                Assert.Contains("|K200|" + inicio.AddMonths(1).AddDays(-1).ToString("ddMMyyyy") + "|BKI" + marca + "|6,000|0||", blocoK);
                // The 9900 record for K230 must count exactly the K230 lines in the file.
                Assert.Equal("|9900|K230|" + blocoK.Count(l => l.StartsWith("|K230|")) + "|", blocoK.Single(l => l.StartsWith("|9900|K230|")));
                Assert.Equal("|9999|" + blocoK.Count + "|", blocoK.Last());

                string csv = ExportacaoBlocoK.GenerateCsvFile(pasta, "BlocoK", "Tipo,MesAno,Produzido,Insumo,Quantidade,Perda",
                    ExportacaoBlocoK.ParseSpedFiscalFile(pasta + "SPEDFISCAL.TXT"), inicio, "K230");
                // The K230 parse pairs the produced lid with its input line. It gives type 1, the
                // month as MM/yy, and the quantity 4,000 from K235, with an empty loss field.
                Assert.Contains("1," + inicio.ToString("MM/yy") + ",\"BKP" + marca + "\",\"BKI" + marca + "\",\"4,000\",\"\"", File.ReadAllLines(csv));
                // A hand-written K250/K255 pair is used to check the K250 branch of the CSV
                // export.
                File.WriteAllLines(pasta + "K250.TXT", new[] { "|K250|01062024|PX|5,000|", "|K255|01062024|IX|2,000||" });
                csv = ExportacaoBlocoK.GenerateCsvFile(pasta, "BlocoK250", "Tipo,MesAno,Item,Quantidade,Insumo,QuantidadeInsumo", ExportacaoBlocoK.ParseSpedFiscalFile(pasta + "K250.TXT"), inicio, "K250");
                // For K250 the row has type 2 and carries the produced item and quantity, then the
                // input and its quantity.
                Assert.Contains("2," + inicio.ToString("MM/yy") + ",\"PX\",\"5,000\",\"IX\",\"2,000\"", File.ReadAllLines(csv));
            });
        }

        [Fact]
        public void NotaRecebidaLancadaAlteradaPesquisadaEExcluida()
        {
            Sessao.Executar(() =>
            {
                // The note number is the tick digits from position 10 onwards, so each run
                // searches for its own note.
                string numero = DateTime.Now.Ticks.ToString().Substring(10);
                clsNotaFiscalLancamento nota = new clsNotaFiscalLancamento { NumeroNF = numero, Serie = "2", CodigoFornecedor = 1, NomeFornecedor = "Fornecedor de papel", DataEmissao = new DateTime(2024, 6, 3), DataEntrada = new DateTime(2024, 6, 5), ValorTotalProdutos = 300m, ValorIPI = 15m, ValorTotalNF = 315m, Observacao = "Entrada manual" };
                // Inserir returns the key that Carregar and Excluir use below.
                int codigo = nota.Inserir(1);

                clsNotaFiscalLancamento lida = new clsNotaFiscalLancamento();
                lida.Carregar(codigo);
                Assert.Equal(new object[] { numero, 315m, new DateTime(2024, 6, 5) }, new object[] { lida.NumeroNF, lida.ValorTotalNF, lida.DataEntrada });
                lida.ValorTotalNF = 320m;
                lida.Observacao = "Frete acrescentado";
                // The note is changed to 320 and a new observation, and the searches below must
                // find those values.
                lida.Alterar(1);

                // The entry date of 5 June falls inside the 1 to 30 June 2024 range given to this
                // search.
                DataRow achada = new clsNotaFiscalLancamento().Pesquisar(1, DateTime.MinValue, DateTime.MinValue, new DateTime(2024, 6, 1), new DateTime(2024, 6, 30), decimal.MinValue, numero).Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { 320m, "Frete acrescentado" }, new[] { achada["vlr_total_nf"], achada["ds_observacao"] });
                // This overload is given the amount 320, so finding the note also proves that
                // Alterar stored the new total.
                Assert.Single(new clsNotaFiscalLancamento().Pesquisar(1, int.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 320m, numero, 10, 1, string.Empty).Tables[0].Rows);

                new clsNotaFiscalLancamento().Excluir(codigo, 1);
                // After Excluir, the same search by number returns no rows.
                Assert.Empty(new clsNotaFiscalLancamento().Pesquisar(1, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, decimal.MinValue, numero).Rows);
            });
        }

        /// <summary>
        /// An NCM of its own code, 10% IPI, PIS 1.65%, COFINS 7.6%, the given ICMS rate from SP to RJ, a CNAE and a customer
        /// MVA, and 4% ICMS for imported goods (origin 1) sent to RJ.
        /// </summary>
        private static int NovoNcm(decimal aliquotaIcms)
        {
            // The remainder is at most 89999988, so the code runs from 10000000 to 99999988 and
            // always has eight digits.
            int codigo = 10000000 + (int)(DateTime.Now.Ticks % 89999989);
            clsNcm ncm = new clsNcm { CodigoNcm = codigo, DescricaoNcm = "Obras de plástico " + codigo, AliquotaIpi = 10m, AliquotaPis = 1.65m, AliquotaCofins = 7.6m, CodigoGeneroItem = 39 };
            ncm.NcmIcms.Add(new clsNcmIcms { UfOrigem = "SP", UfDestino = "RJ", AliquotaIcms = aliquotaIcms, CodigoSituacaoTributaria = Situacao("00"), UtilizacaoSaida = true });
            ncm.NcmCNAE.Add(new clsNcmCNAE { UFDestino = "RJ", AliquotaMVA = 40m, CNAE = 4649401 });
            // The customer and origin lists are replaced with new ArrayLists, while the ICMS and
            // CNAE rows are added to the existing lists.
            ncm.NcmCliente = new ArrayList { new clsNcmCliente { CodigoCliente = 1, AliquotaIVA = 35m } };
            ncm.NcmOrigemMercadoria = new ArrayList { new clsNcmOrigemMercadoria { UFDestino = "RJ", CodigoOrigemMercadoria = 1, AliquotaIcms = 4m } };
            ncm.Inserir(1);
            return codigo;
        }

        /// <summary>
        /// A sale operation (CST 00, PIS and COFINS 01) with an ICMS exception (CST 40) for the NCM and a PIS/COFINS
        /// exception (CST 06) for the product.
        /// </summary>
        private static int NovaOperacaoFiscal(int codigoNcm, int codigoProduto)
        {
            // The CFOP is "5" followed by six digits: a remainder of 42 gives "5000042".
            string cfop = "5" + (DateTime.Now.Ticks % 1000000).ToString("000000");
            clsOperacaoFiscal operacao = new clsOperacaoFiscal { Codigo = cfop, Descricao = "Venda de produção do estabelecimento", IDSituacaoTributaria = Situacao("00"), CodigoUsuario = 1 };
            operacao.ExcessaoFiscalICMS.Add(new clsOperacaoFiscalExcessaoICMS { CodigoNCM = codigoNcm, CodigoSituacaoTributaria = Situacao("40") });
            operacao.ExcessaoFiscalProdutoPisCofins.Add(new clsOperacaoFiscalExcecaoProdutoPisCofins { CodigoProduto = codigoProduto, CodigoSituacaoTributariaPis = 6, CodigoSituacaoTributariaCofins = 6 });
            operacao.Inserir();
            // The key is read back by searching for the CFOP, because Inserir's result is not
            // used. The first row found is taken.
            return Convert.ToInt32(new clsOperacaoFiscal { Codigo = cfop }.Pesquisar().Tables[0].Rows[0]["cd_operacao_fiscal"]);
        }

        private static int Situacao(string numero)
        {
            // The number is inserted into the Select filter as text. If no situation has that
            // number, [0] throws IndexOutOfRangeException.
            return Convert.ToInt32(new clsSituacaoTributaria().Pesquisar().Tables[0].Select("nr_situacao_tributaria = '" + numero + "'")[0]["cd_situacao_tributaria"]);
        }

        /// <summary>
        /// The taxes of one order item (GeraXmlCalculoImposto) read back into the Impostos schema: its total_geral table.
        /// </summary>
        private static DataTable Calcula(int codigoCliente, int codigoProduto, string descricao, int quantidade, decimal valorUnitario, int operacao)
        {
            clsImposto imposto = new clsImposto();
            // The line total passed in is quantity × unit value, for example 10 × 100 = 1000.
            string resposta = imposto.GeraXmlCalculoImposto(codigoCliente, int.MinValue, codigoProduto, descricao, quantidade, valorUnitario, quantidade * valorUnitario, decimal.MinValue, 0m, operacao);
            // Any "Erro:" text in the answer fails the test before the XML is parsed.
            Assert.DoesNotContain("Erro:", resposta);
            DataSet impostos = imposto.Impostos;
            // IgnoreSchema loads the answer into the tables already defined in Impostos, so data
            // outside that schema is not added.
            impostos.ReadXml(new StringReader(resposta), XmlReadMode.IgnoreSchema);
            return impostos.Tables["total_geral"];
        }
    }
}
