/*
 * Integration tests for the finance business classes: payables and their instalments, CSV import
 * of payables, the monthly accounting export, chart of accounts, cost centres, document types,
 * euro rates, receipt plans, cheques, expenses, payment requests and several retention records.
 * Each test runs its body through Sessao.Executar, creates its own records through the business
 * classes' insert methods, then reads them back through their search and load methods and asserts
 * on the returned rows. Names, documents, tax numbers and dates are built from the clock-based
 * suffix of Sufixo, so every search can filter down to what the same test just wrote. The
 * payment-request test replaces the static system configuration and puts it back to null in a
 * finally block. The CSV and export tests leave their files under the system temp folder.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Xunit;
using Terceirista = lormero.Negocio.Segmento.Terceirista;

namespace lormero.Negocio.Tests
{
    public class FinanceiroTests
    {
        /// <summary>
        /// Builds a run-unique suffix from the last digits of the current tick count. For an
        /// 18-digit tick value such as 638400000123456789, Substring(9) keeps "123456789". Nine
        /// digits always fit in an int, which the tests rely on when they call int.Parse on it to
        /// derive codes, months and days.
        /// </summary>
        private static string Sufixo()
        {
            return DateTime.Now.Ticks.ToString().Substring(9);
        }

        /// <summary>
        /// Inserts a supplier and returns its generated code by searching again on the CNPJ (the
        /// fourth search argument). The lookup takes the first row, so the CNPJ passed in must
        /// belong to no other supplier; callers build it from the suffix for that reason.
        /// </summary>
        private static int NovoFornecedor(string razaoSocial, string cnpj)
        {
            new clsFornecedor { RazaoSocial = razaoSocial, CNPJ = cnpj }.Inserir(1);
            // The insert does not hand back the new code, so the follow-up search is what yields
            // cd_fornecedor.
            return Convert.ToInt32(new clsFornecedor().Pesquisar(string.Empty, string.Empty, string.Empty, cnpj, string.Empty).Rows[0]["cd_fornecedor"]);
        }

        /// <summary>
        /// Builds an unsaved instalment. Payment fields stay unset, so the instalment is open until
        /// a caller marks it as received.
        /// </summary>
        private static clsContaPagarVencimento Parcela(string numero, DateTime data, decimal valor)
        {
            return new clsContaPagarVencimento { NumeroParcela = numero, DataParcela = data, ValorParcela = valor };
        }

        // A payable with two instalments saved, found by its document, loaded, one instalment paid (the paid
        // search finds it alone); the same document again for the supplier is what ValidaInclusao refuses.
        [Fact]
        public void ContaPagarComDuasParcelasGravaCarregaEPagaUma()
        {
            Sessao.Executar(() =>
            {
                string s = Sufixo();
                // "7" plus the suffix padded to 13 digits gives a 14-digit CNPJ, for example "7" +
                // "0000123456789". The leading digit differs per test so the suppliers of
                // different tests never share a CNPJ.
                int fornecedor = NovoFornecedor("Locadora Predial Ltda", "7" + s.PadLeft(13, '0'));
                clsContaPagar conta = new clsContaPagar { CodigoFornecedor = fornecedor, NumeroDocumento = "NF-" + s, DataEmissao = DateTime.Today,
                    DataDespesa = DateTime.Today, ValorTotal = 300m, Observacao = "Aluguel do galpão" };
                conta.ContaPagarVencimento.Add(Parcela("1/2", DateTime.Today.AddDays(30), 150m));
                conta.ContaPagarVencimento.Add(Parcela("2/2", DateTime.Today.AddDays(60), 150m));
                conta.Inserir(1);

                // The short search overload filters on supplier and document number. The test
                // passes MinValue dates and codes and false for the criteria it does not use.
                // Assert.Single both checks that exactly one payable matches and returns it.
                DataRow achada = (DataRow)Assert.Single(new clsContaPagar().Pesquisar(fornecedor, int.MinValue, DateTime.MinValue, DateTime.MinValue,
                    DateTime.MinValue, DateTime.MinValue, false, "NF-" + s, int.MinValue).Rows);
                clsContaPagar lida = new clsContaPagar();
                // Carregar fills the header, the supplier's name and the instalment list,
                // including each instalment's generated code, which the later assertion compares.
                lida.Carregar(Convert.ToInt32(achada["cd_conta_pagar"]));
                Assert.Equal("Locadora Predial Ltda", lida.NomeFornecedor);
                Assert.Equal(2, lida.ContaPagarVencimento.Count);
                // The instalment list is cast item by item, and the order of the list matches the
                // order the instalments were added in.
                clsContaPagarVencimento primeira = (clsContaPagarVencimento)lida.ContaPagarVencimento[0];
                Assert.Equal("1/2", primeira.NumeroParcela);
                primeira.Recebido = true;
                primeira.ValorPago = 150m;
                primeira.DataPagamento = DateTime.Today;
                // Alterar writes the changed instalment back. Without it, the paid search below
                // would find no rows.
                lida.Alterar(1);

                // The long search overload is called with true for the paid filter, the same
                // supplier and document, and 10 and 1 in the places this test treats as paging. It
                // returns a DataSet whose first table holds one row per instalment.
                DataTable pagas = new clsContaPagar().Pesquisar(int.MinValue, fornecedor, int.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue,
                    DateTime.MinValue, true, "NF-" + s, decimal.MinValue, int.MinValue, string.Empty, string.Empty, string.Empty, 10, 1, string.Empty, false,
                    string.Empty, string.Empty, string.Empty, int.MinValue, false, false, int.MinValue, int.MinValue, DateTime.MinValue, DateTime.MinValue, string.Empty).Tables[0];
                // Only the first instalment was marked paid, so exactly one row must come back and
                // its cd_conta_pagar_parcela must be the code loaded by Carregar.
                Assert.Equal(primeira.CodigoContaPagarParcela, Convert.ToInt32(((DataRow)Assert.Single(pagas.Rows))["cd_conta_pagar_parcela"]));
                // ValidaInclusao reports RESULTADO 1 when the supplier already has a payable with
                // that document number. This is the value a screen would use to refuse the
                // duplicate.
                Assert.Equal(1, Convert.ToInt32(new clsContaPagar().ValidaInclusao(fornecedor, "NF-" + s).Rows[0]["RESULTADO"]));
            });
        }

        // A 17-column CSV of two payables; the one of a registered supplier is imported with its account, cost
        // centre and document type, the one of a supplier not registered is refused.
        [Fact]
        public void ImportacaoDeContasPagarPorArquivoCsv()
        {
            Sessao.Executar(() =>
            {
                string s = Sufixo();
                // The CNPJ is kept in a variable because the first CSV line must carry exactly the
                // registered digits for the import to match the supplier.
                string cnpj = "6" + s.PadLeft(13, '0');
                int fornecedor = NovoFornecedor("Gráfica Rápida Ltda", cnpj);
                // The document type, account and cost centre are created first because the import
                // resolves them from the CSV text: "BOLETO" plus the suffix, the account code
                // before " - Impressos", and "Marketing" plus the suffix.
                new clsTipoDocumento { Descricao = "BOLETO " + s, CodigoUsuario = 1 }.Inserir();
                new clsContaContabil { Codigo = "3." + s, Descricao = "Impressos", TipoContaContabil = 3, CodigoUsuario = 1 }.Inserir();
                new clsCentroCusto { Descricao = "Marketing " + s, CodigoUsuario = 1 }.Inserir();
                // Columns 12 to 14 are left empty in every line, so each line still splits into 17
                // fields. The first line's value "R$ 250,00" carries a currency prefix and a comma
                // decimal and must still import as 250. The second line's CNPJ carries punctuation
                // and belongs to no supplier.
                string[] linhas = {
                    "CNPJ;Documento;Emissao;Vencimento;Valor;Conta;Funcao;Natureza;Tipo;Centro;Barras;;;;Observacao;Desconto;NF",
                    cnpj + ";GR-" + s + ";05/03/2030;05/04/2030;R$ 250,00;3." + s + " - Impressos;;;BOLETO " + s + ";Marketing " + s + ";;;;;Folhetos;;123",
                    "99.888.777/0001-66;X-" + s + ";05/03/2030;05/04/2030;100,00;3." + s + " - Impressos;;;BOLETO " + s + ";Marketing " + s + ";;;;;Cartazes;;124" };
                string arquivo = Path.Combine(Path.GetTempPath(), "recibos" + s + ".csv");
                File.WriteAllLines(arquivo, linhas);

                string retorno;
                // The import returns true even though one line is rejected. Its out text holds the
                // counts and one reason per rejected line.
                Assert.True(new clsContaPagar().GeracaoReciboContaPagar(int.MinValue, 1, arquivo, out retorno));
                Assert.Contains("Qtde Registrados: 1", retorno);
                Assert.Contains("Qtde Rejeitados: 1", retorno);
                // The rejection message shows the CNPJ with punctuation removed, so the import
                // strips the mask before looking up the supplier.
                Assert.Contains("Fornecedor não encontrado: 99888777000166", retorno);
                DataRow importada = (DataRow)Assert.Single(new clsContaPagar().Pesquisar(fornecedor, int.MinValue, DateTime.MinValue, DateTime.MinValue,
                    DateTime.MinValue, DateTime.MinValue, false, "GR-" + s, int.MinValue).Rows);
                // 250 here comes from the "R$ 250,00" field, which confirms that the prefix and
                // the comma were both handled.
                Assert.Equal(250m, Convert.ToDecimal(importada["vlr_total"]));
                Assert.Equal("Marketing " + s, importada["ds_centro_custo"]);
                // The same file is overwritten with a single line whose CNPJ is just "123". It is
                // imported a second time without checking the return value.
                File.WriteAllLines(arquivo, new[] { linhas[0], "123;CU-" + s + ";05/03/2030;05/04/2030;90,00;3." + s + " - Impressos;;;BOLETO " + s + ";Marketing " + s + ";;;;;Cartazes;;125" });
                new clsContaPagar().GeracaoReciboContaPagar(int.MinValue, 1, arquivo, out retorno);
                // The trailing space in the expected text ensures the message ends the CNPJ at
                // "123" and is not a longer number that merely begins with it.
                Assert.Contains("Fornecedor não encontrado: 123 ", retorno);
            });
        }

        // Two payables paid in a month give two accounting entries (debit the expense account, credit the
        // supplier's), written to the CSV file and read back.
        [Fact]
        public void ExportacaoContabilDoMesComDoisLancamentos()
        {
            Sessao.Executar(() =>
            {
                string s = Sufixo();
                // Picks a first-of-month far in the future, shifted by the suffix, so that no
                // other payments fall in the exported month. For s = 123456789, 123456789 % 500 =
                // 289 months, which gives February 2067.
                DateTime mes = new DateTime(2043, 1, 1).AddMonths(int.Parse(s) % 500);
                // Inserir returns a table whose first row carries the new account's code.
                // NrContaReduzida 9001 is the number expected later in the exported entry.
                int despesa = Convert.ToInt32(new clsContaContabil { Codigo = "3.9." + s, Descricao = "Fretes", NrContaReduzida = 9001, TipoContaContabil = 3, CodigoUsuario = 1 }
                    .Inserir().Rows[0]["cd_conta_contabil"]);
                int fornecedor = NovoFornecedor("Transportes Leste Ltda", "5" + s.PadLeft(13, '0'));
                foreach (decimal valor in new[] { 80m, 120m })
                {
                    // The document number embeds the value ("FR-80-…", "FR-120-…"), so the two
                    // payables of the loop never share a document.
                    clsContaPagar conta = new clsContaPagar { CodigoFornecedor = fornecedor, CodigoContaContabil = despesa, NumeroDocumento = "FR-" + valor + "-" + s, ValorTotal = valor };
                    clsContaPagarVencimento parcela = Parcela("1/1", mes.AddDays(4), valor);
                    parcela.Recebido = true;
                    parcela.ValorPago = valor;
                    // The 80 payment is dated day 5 and the 120 payment day 9. This gives the
                    // export a fixed order, which the line assertions below depend on.
                    parcela.DataPagamento = mes.AddDays(valor == 80m ? 5 : 9);
                    conta.ContaPagarVencimento.Add(parcela);
                    conta.Inserir(1);
                }

                string pasta = Path.Combine(Path.GetTempPath(), "contabil" + s) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(pasta);
                // Arguments: year, month, user 1, target folder with its trailing separator, and
                // extension. The remaining dates are passed as MinValue and the mode as "NORMAL".
                // The call returns only the file name, and the file itself is written inside the
                // folder.
                string arquivo = new clsExportacaoLancamentosContabeis().GeraArquivoExportacaoContabil(mes.Year, mes.Month, 1, pasta, ".CSV", DateTime.MinValue,
                    DateTime.MinValue, false, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, "NORMAL");
                // The expected name is the two-digit month padded to three digits, then ".M", the
                // two-digit year and the extension. For February 2067 that is "002.M67.CSV".
                Assert.Equal(mes.ToString("MM").PadLeft(3, '0') + ".M" + mes.ToString("yy") + ".CSV", arquivo);
                // The file is read as ISO-8859-1, the encoding the export is expected to write.
                // Three lines means one header line plus one line per paid payable.
                string[] linhas = File.ReadAllLines(pasta + arquivo, Encoding.GetEncoding("ISO-8859-1"));
                Assert.Equal(3, linhas.Length);
                string[] primeira = linhas[1].Split(';');
                // Field 1 of the first entry is the payment date (day 5, the 80 payment), and
                // field 2 is the expense account's reduced number.
                Assert.Equal(mes.AddDays(5).ToString("dd/MM/yyyy"), primeira[1]);
                Assert.Equal("9001", primeira[2]);
                // Field 4 of the second entry is the value, 120 from the later payment.
                Assert.Equal(120m, decimal.Parse(linhas[2].Split(';')[4]));
            });
        }

        // A parent account and its child (found under the parent, with the parent's type), a cost centre and a
        // management account associated with it.
        [Fact]
        public void PlanoDeContasCentroDeCustoEContaGerencialGravamEPesquisam()
        {
            Sessao.Executar(() =>
            {
                string s = Sufixo();
                // The parent account is created with type 3. Its generated code is taken from the
                // first row of the table that Inserir returns.
                int pai = Convert.ToInt32(new clsContaContabil { Codigo = "3." + s, Descricao = "Despesas gerais " + s, TipoContaContabil = 3, CodigoUsuario = 1 }
                    .Inserir().Rows[0]["cd_conta_contabil"]);
                // The child names its parent only through CodigoPai, the parent's account code,
                // and sets no type of its own.
                new clsContaContabil { Codigo = "3." + s + ".01", CodigoPai = "3." + s, Descricao = "Viagens", NrContaReduzida = 301, CodigoUsuario = 1 }.Inserir();
                // Searching by IDContaContabilPai lists the parent's children. Exactly one is
                // expected, and it carries type 3, so the child takes on the parent's type when it
                // is saved.
                DataRow filho = (DataRow)Assert.Single(new clsContaContabil { IDContaContabilPai = pai }.Pesquisar().Tables[0].Rows);
                Assert.Equal("Viagens", filho["ds_conta_contabil"]);
                Assert.Equal(3, Convert.ToInt32(filho["cd_tipo_conta_contabil"]));
                // The three-argument overload is used as a paged search. The description filter
                // must match only the parent, so the child "Viagens" does not appear here.
                Assert.Single(new clsContaContabil { Descricao = "Despesas gerais " + s }.Pesquisar(50, 1, "").Tables[0].Rows);

                new clsCentroCusto { Descricao = "Comercial " + s, CodigoUsuario = 1 }.Inserir();
                int centro = Convert.ToInt32(new clsCentroCusto { Descricao = "Comercial " + s }.Pesquisar().Tables[0].Rows[0]["cd_centro_custo"]);
                Assert.Single(new clsCentroCusto { Descricao = "Comercial " + s }.Pesquisar(50, 1, "").Tables[0].Rows);

                // Codigo takes the last seven digits of the suffix as a number, so it fits an int
                // and changes between runs.
                new clsContaGerencial { Codigo = int.Parse(s.Substring(2)), Descricao = "Marketing " + s, CodigoUsuario = 1 }.Inserir();
                clsContaGerencial gerencial = new clsContaGerencial();
                // Loads by description alone, with the code arguments left at int.MinValue. A new
                // management account is expected to come back active.
                gerencial.Carregar(int.MinValue, "Marketing " + s, int.MinValue);
                Assert.True(gerencial.Ativa);
                // Only the centre's ID and the user are set. GravaAssociacoes writes the codes
                // held in ContasGerenciais for that centre.
                clsCentroCusto associacao = new clsCentroCusto { ID = centro, CodigoUsuario = 1 };
                associacao.ContasGerenciais.Add(gerencial.ID);
                associacao.GravaAssociacoes();
                // Listing management accounts with the centre's code in the eighth argument
                // returns only the single account just associated.
                DataTable daCentro = new clsContaGerencial().Pesquisar(int.MinValue, string.Empty, int.MinValue, int.MinValue, int.MinValue,
                    int.MinValue, 1, centro, 10, 1, string.Empty).Tables[0];
                Assert.Equal(gerencial.ID, Convert.ToInt32(((DataRow)Assert.Single(daCentro.Rows))["cd_conta_gerencial"]));
            });
        }

        // A document type with its bank data, a company's finance data and two daily euro rates, read back
        // day by day and as the month's average.
        [Fact]
        public void TipoDocumentoEmpresaFinanceiraEEuroMedioGravamELeem()
        {
            Sessao.Executar(() =>
            {
                string s = Sufixo();
                new clsTipoDocumento { Descricao = "TED " + s, FloatBancario = 2, TipoDocumentoPagamento = clsTipoDocumento.eTipoDocumento.TED, ConsideraCredito = true, CodigoUsuario = 1 }.Inserir();
                // The search on a fresh instance returns a DataSet, from which the new type's code
                // is read.
                int codigo = Convert.ToInt32(new clsTipoDocumento().Pesquisar(int.MinValue, "TED " + s).Tables[0].Rows[0]["cd_tipo_documento"]);
                clsTipoDocumento tipo = new clsTipoDocumento();
                // Called on the instance with a code, the same search also fills the instance's
                // properties, which the assertions then read. The returned DataSet is ignored.
                tipo.Pesquisar(codigo, "TED " + s);
                Assert.Equal(2, tipo.FloatBancario);
                Assert.Equal(clsTipoDocumento.eTipoDocumento.TED, tipo.TipoDocumentoPagamento);
                Assert.True(tipo.ConsideraCredito);

                // The company's CNPJ is read back as the same 14-digit string, without any mask
                // added.
                new clsFinanceiroEmpresa { Descricao = "Filial " + s, CNPJ = "11222333000181", CodigoUsuario = 1 }.Inserir();
                clsFinanceiroEmpresa empresa = new clsFinanceiroEmpresa();
                empresa.Pesquisar(int.MinValue, "Filial " + s);
                Assert.Equal("11222333000181", empresa.CNPJ);

                // A first-of-month chosen by the suffix (s % 600 months after 2040), so both rates
                // fall in a month no other run uses.
                DateTime dia = new DateTime(2040, 1, 1).AddMonths(int.Parse(s) % 600);
                new clsEuroMedio { Data = dia, Cotacao = 5.5, CodigoUsuario = 1 }.Inserir();
                new clsEuroMedio { Data = dia.AddDays(1), Cotacao = 6.5, CodigoUsuario = 1 }.Inserir();
                // With MostraCotacaoDiaria set, the search returns the single day's rate of 5.5.
                Assert.Equal(5.5, Convert.ToDouble(new clsEuroMedio { Data = dia, MostraCotacaoDiaria = true }.Pesquisar().Tables[0].Rows[0]["vlr_euro_medio"]));
                // Without it, the search returns the month's average: (5.5 + 6.5) / 2 = 6.0. Both
                // days are in the same month because the second is the 2nd of the month.
                Assert.Equal(6.0, Convert.ToDouble(new clsEuroMedio { Data = dia }.Pesquisar().Tables[0].Rows[0]["vlr_euro_medio"]));
            });
        }

        // A receipt plan with two delay bands of interest and fine, saved and loaded back.
        [Fact]
        public void PlanoRecebimentoComJuroEMultaGravaECarrega()
        {
            Sessao.Executar(() =>
            {
                clsPlanoRecebimento plano = new clsPlanoRecebimento { NumeroCodigoPlanoRecebimento = "PR-" + Sufixo(), DescricaoPlanoRecebimento = "Boleto 30 dias", QuantidadeDiasValidadeBoleto = 30, ValorMinimoRecebimento = 50m };
                // Bands are keyed by their Ordem. Bands 1–30 and 31–999 days of delay meet without
                // a gap.
                plano.PlanoRecebimentoJuroMulta.Add(1, new clsPlanoRecebimentoJuroMulta { Ordem = 1, PeriodoAtrasoInicial = 1, PeriodoAtrasoFinal = 30, PercentualMulta = 2m, PercentualJuros = 1m });
                plano.PlanoRecebimentoJuroMulta.Add(2, new clsPlanoRecebimentoJuroMulta { Ordem = 2, PeriodoAtrasoInicial = 31, PeriodoAtrasoFinal = 999, PercentualMulta = 2m, PercentualJuros = 3m });
                // InserirRetorno saves the plan with its bands and returns the new plan's code,
                // which Carregar then uses.
                int codigo = plano.InserirRetorno(1);

                clsPlanoRecebimento lido = new clsPlanoRecebimento();
                lido.Carregar(codigo);
                Assert.Equal("Boleto 30 dias", lido.DescricaoPlanoRecebimento);
                Assert.Equal(30, lido.QuantidadeDiasValidadeBoleto);
                Assert.Equal(2, lido.PlanoRecebimentoJuroMulta.Count);
                // After loading, the collection is again keyed by order, so key 2 reaches the
                // 31–999 band with 3% interest.
                Assert.Equal(3m, lido.PlanoRecebimentoJuroMulta[2].PercentualJuros);
                Assert.Equal(31, lido.PlanoRecebimentoJuroMulta[2].PeriodoAtrasoInicial);
            });
        }

        // A cheque saved on its own and one posted on a sales order; the search of unused cheques finds only
        // the first, the order's postings the second.
        [Fact]
        public void ChequeGravadoLancadoNoPedidoEPesquisado()
        {
            Sessao.Executar(() =>
            {
                string numero = Sufixo();
                // A date spread over about eight years by the suffix. The unused-cheque search
                // below uses this one day as its range, so it sees only this test's cheques.
                DateTime data = new DateTime(2041, 1, 1).AddDays(int.Parse(numero) % 3000);
                // Inserir returns the new cheque's code.
                int avulso = new clsCheque { NumeroCheque = numero, NumeroBanco = "341", ValorCheque = 120m, DataCheque = data, Emitente = "João Cliente" }.Inserir(1);
                clsCheque lido = new clsCheque();
                lido.Carregar(avulso);
                Assert.Equal("João Cliente", lido.Emitente);

                // A sales order number derived from the suffix, between 900000 and 999998, so the
                // posted-cheque query only sees this run's posting.
                int pedido = 900000 + int.Parse(numero) % 99999;
                // The card postings table is set to an empty table, so the order receives only the
                // cheque row.
                clsLancamentoCheque lancamento = new clsLancamentoCheque { DtLancamentoCartaoCredito = new DataTable() };
                foreach (string coluna in new[] { "cd_pedido_venda_lancamento_cheque", "nr_banco", "nr_agencia", "nr_conta", "nr_cheque", "dt_cheque",
                    "vlr_cheque", "ds_emitente", "ds_documento_utilizado", "fg_antecipado", "nr_cpf", "nr_cnpj" })
                    lancamento.DtLancamentoCheque.Columns.Add(coluna, coluna.StartsWith("dt_") ? typeof(DateTime) : coluna.StartsWith("vlr_") ? typeof(decimal) : typeof(string));
                // The null first value leaves the posting key for the insert to assign. The cheque
                // number is the suffix plus "9", so it differs from the standalone cheque.
                lancamento.DtLancamentoCheque.Rows.Add(null, "237", "0001", "12345", numero + "9", data, 80m, "Maria Cliente", "NF 10", "0", "12345678909", null);
                lancamento.Inserir(pedido, 1);

                // ConsultaChequesLancados lists the postings of one order. It must return only the
                // 80 cheque.
                DataRow lancado = (DataRow)Assert.Single(lancamento.ConsultaChequesLancados(pedido).Tables[0].Rows);
                Assert.Equal(80m, Convert.ToDecimal(lancado["vlr_cheque"]));
                // The date range is the single day, and false and true are the flags that restrict
                // the search to unused cheques. The cheque posted on the order must not be listed
                // here.
                DataTable naoUtilizados = new clsCheque().Pesquisar(int.MinValue, string.Empty, data, data, int.MinValue, int.MinValue, int.MinValue,
                    false, true, 50, 1, string.Empty).Tables[0];
                Assert.Equal(avulso, Convert.ToInt32(((DataRow)Assert.Single(naoUtilizados.Rows))["cd_cheque"]));
            });
        }

        // A visit's expenses (fuel and a toll, which stays out of the fuel totals) approved for the executive;
        // a technician's expense with one day and a daily allowance; an expense budget of two items read back with
        // its title row.
        [Fact]
        public void DespesaAprovadaDespesaTecnicoEPrevisaoDeDespesa()
        {
            Sessao.Executar(() =>
            {
                string s = Sufixo();
                // A day between 2042 and about 2050 chosen by the suffix, so the expense queries
                // for that day see only this visit.
                DateTime dia = new DateTime(2042, 1, 1).AddDays(int.Parse(s) % 3000);
                int conta = Convert.ToInt32(new clsContaContabil { Codigo = "6." + s, Descricao = "Máquinas " + s, TipoContaContabil = 6, CodigoUsuario = 1 }.Inserir().Rows[0]["cd_conta_contabil"]);
                // The visit is at 9:00 on the chosen day with responsible user 1, the same user
                // passed to the expense queries below.
                clsFollowUp visita = new clsFollowUp { Data = dia.AddHours(9), Responsavel = 1, Descricao = "Visita com despesas" };
                visita.Despesas.Columns.Add("cd_despesa_followup", typeof(int));
                visita.Despesas.Columns.Add("cd_conta_contabil", typeof(int));
                visita.Despesas.Columns.Add("ds_despesa");
                visita.Despesas.Columns.Add("vlr_despesa", typeof(double));
                visita.Despesas.Columns.Add("nr_litros", typeof(decimal));
                visita.Despesas.Columns.Add("nr_km", typeof(decimal));
                // The fuel row has 100 spent, 20 litres and 240 km. The toll row has DBNull litres
                // and km, which is why it adds nothing to the fuel totals.
                visita.Despesas.Rows.Add(0, conta, "Combustível", 100.0, 20m, 240m);
                visita.Despesas.Rows.Add(0, conta, "Pedágio", 22.5, DBNull.Value, DBNull.Value);
                visita.InserirCompromissoApp(1);
                string data = dia.ToString("dd/MM/yyyy");
                clsDespesa despesa = new clsDespesa();
                // Carrega takes the dates as dd/MM/yyyy strings. false selects expenses not yet
                // approved, and 1 is the user.
                despesa.Carrega(data, data, false, 1);
                // 240 km / 20 litres = 12 km per litre. The toll, having no litres, is left out.
                Assert.Equal(12m, despesa.MediaKMs);
                Assert.Equal(100m, despesa.ValorGastroGasolina);
                // Aprova marks the day's expenses of user 1 as approved, with the payment form
                // given as text.
                despesa.Aprova(data, data, 1, "Depósito em conta", 1);
                // After approval, the list of unapproved expenses is empty and the approved list
                // holds both the fuel and the toll rows.
                Assert.Empty(despesa.Seleciona(data, data, false, 1).Rows);
                Assert.Equal(2, despesa.Seleciona(data, data, true, 1).Rows.Count);

                clsDespesaTecnico tecnico = new clsDespesaTecnico { Nome = "Técnico " + s, HorasJornada = "08:00", TipoMoeda = clsDespesaTecnico.TipoMoedaEnum.Reais, CodigoUsuario = 1 };
                // The expense table must have all 37 columns of the technician's sheet, as plain
                // string columns, even though only four of them are filled.
                string[] colunas = { "DiaSemana", "DataFormatada", "DE1", "PARA1", "DE2", "PARA2", "DE3", "PARA3", "DE4", "PARA4", "DE5", "PARA5", "DE6", "PARA6",
                    "DE7", "PARA7", "DE8", "PARA8", "VIAGEM", "NORMAL", "TOTAL", "HORASADICIONAIS", "CLIENTE", "NUMERODESERIE", "NUMERODAORDEMDESERVICO",
                    "TIPO", "LOCALIZACAO", "COMENTARIOS", "DIARIAS(USD)", "HOTEL", "VOO", "ONIBUS", "TAXI", "OUTROS", "KMRODADO", "CAMINHO", "VARIAVEIS" };
                foreach (string coluna in colunas)
                    tecnico.Despesas.Columns.Add(coluna);
                DataRow linha = tecnico.Despesas.NewRow();
                linha["DiaSemana"] = "Segunda";
                linha["DE1"] = "08:00";
                linha["PARA1"] = "17:30";
                linha["HOTEL"] = "250";
                tecnico.Despesas.Rows.Add(linha);
                tecnico.Diarias.Columns.Add("cd_tipo_diaria", typeof(int));
                tecnico.Diarias.Columns.Add("vlr_diaria", typeof(decimal));
                tecnico.Diarias.Rows.Add(1, 45m);
                // Inserir saves the sheet with its rows and daily allowances and returns the new
                // code.
                int codigo = tecnico.Inserir();
                clsDespesaTecnico lido = new clsDespesaTecnico();
                lido.Carregar(codigo);
                Assert.Equal("08:00", lido.HorasJornada);
                Assert.Equal("17:30", lido.Despesas.Rows[0]["PARA1"]);
                Assert.Equal(45m, Convert.ToDecimal(lido.Diarias.Rows[0]["vlr_diaria"]));

                new clsCentroCusto { Descricao = "Fábrica " + s, CodigoUsuario = 1 }.Inserir();
                // PesquisarCentroCusto is used here to get the new centre's code from its
                // description.
                int centro = Convert.ToInt32(new clsCentroCusto { Descricao = "Fábrica " + s }.PesquisarCentroCusto().Tables[0].Rows[0]["cd_centro_custo"]);
                clsPrevisaoDespesa previsao = new clsPrevisaoDespesa();
                // Both items use the same account and year. Only the first has a cost centre.
                // January is 1000 and 500, and only the second has December (200).
                previsao.ItensPrevisao.Add(new clsPrevisaoDespesaItem { ContaContabil = conta, Ano = 2030, CentroCusto = centro, PrevisaoJaneiro = 1000m });
                previsao.ItensPrevisao.Add(new clsPrevisaoDespesaItem { ContaContabil = conta, Ano = 2030, PrevisaoJaneiro = 500m, PrevisaoDezembro = 200m });
                previsao.Grava(1);
                // The search returns a title row first, named after the account type ("6 -
                // INVESTIMENTOS" for type 6), followed by the values.
                DataTable lida = previsao.Pesquisa(conta, 2030, 6, int.MinValue);
                Assert.Equal("6 - INVESTIMENTOS", lida.Rows[0]["ds_nome"]);
                // January's 1500 is 1000 + 500, so the two items are summed whether or not they
                // have a cost centre.
                Assert.Equal(1500m, Convert.ToDecimal(lida.Rows[1]["vlr_previsto_jan"]));
            });
        }

        /// <summary>
        /// A subclass that only exposes the base class's GerarXML, so the test can inspect the
        /// request without sending it.
        /// </summary>
        private class PayzenRequisicao : clsPayzen
        {
            public XmlDocument Requisicao() { return GerarXML(); }
        }

        // A payment request for a receivable built and signed with the shop's settings, refused without an e-mail
        // body or when its capture date is too far, and the gateway's answer logged.
        [Fact]
        public void PayzenMontaEAssinaARequisicaoEGravaOLog()
        {
            Sessao.Executar(() =>
            {
                clsConfiguracaoSistema configuracao = new clsConfiguracaoSistema();
                // The stored configuration is loaded first so that every other setting keeps its
                // value. Only the four payment settings are replaced.
                configuracao.Carregar();
                configuracao.CodigoLojaPayzen = 12345678m;
                configuracao.AmbientePayzen = "TEST";
                configuracao.CertificadoPayzen = "1122334455667788";
                configuracao.QuantidadeDiasCapturaPayzen = 10;
                // The static configuration is what the payment class reads, so it must be assigned
                // before the request is built. It is reset in the finally block, even if an
                // assertion fails.
                clsStaticConfiguracaoSistema.objConfig = configuracao;
                try
                {
                    PayzenRequisicao payzen = new PayzenRequisicao { Referencia = "CR-1001", Email = "cliente@exemplo.example", AssuntoEmail = "Pagamento", CorpoEmail = "Link de pagamento", Valor = 1234.5m };
                    XmlDocument requisicao = payzen.Requisicao();
                    // The amount is sent in hundredths with no separator: 1234.5 × 100 = 123450.
                    Assert.Equal("123450", requisicao.GetElementsByTagName("amount")[0].InnerText);
                    // The signature text is the request's fields joined by "+" in a fixed order,
                    // ending with the certificate. DataValidade is read back from the object after
                    // the request was built, so the expected text uses whatever capture date the
                    // request used.
                    string assinado = "12345678+CR-1001+TEST+123450+986+pt+Link de pagamento+[cliente@exemplo.example]+Pagamento+0+"
                        + payzen.DataValidade.ToString("yyyyMMdd") + "+1+1122334455667788";
                    // The expected signature is the SHA-1 of that text, in Encoding.Default bytes,
                    // written as lowercase hex pairs.
                    string esperado = string.Concat(new SHA1Managed().ComputeHash(Encoding.Default.GetBytes(assinado)).Select(b => b.ToString("x2")));
                    Assert.Equal(esperado, requisicao.GetElementsByTagName("signature")[0].InnerText);

                    payzen.CorpoEmail = string.Empty;
                    // An empty e-mail body makes GerarXML throw with a message that names the
                    // body.
                    Assert.Contains("Corpo do e-mail", Assert.ThrowsAny<Exception>(() => payzen.Requisicao()).Message);
                    payzen.CorpoEmail = "Link de pagamento";
                    // A capture date four months ahead is refused with a message about 3 months.
                    // The body is restored first, so that this is the only reason for the failure.
                    payzen.DataValidade = DateTime.Now.AddMonths(4);
                    Assert.Contains("3 meses", Assert.ThrowsAny<Exception>(() => payzen.Requisicao()).Message);
                }
                finally
                {
                    clsStaticConfiguracaoSistema.objConfig = null;
                }

                // The log is written after the configuration was reset, since saving and loading
                // it do not use the payment settings. Inserir returns the new log's code.
                int log = new clsPayzenLog { XmlResposta = "<createResponse><paymentURL>u</paymentURL></createResponse>", MensagemErro = "sem erro" }.Inserir(1);
                clsPayzenLog lido = new clsPayzenLog();
                lido.Carregar(log);
                Assert.Equal("sem erro", lido.MensagemErro);
            });
        }

        // A cash advance with an item, a voucher and its CSV template, the Dotz report of a sales order's
        // month and a raw-material retention, each saved and searched; a client's retained lot quantity listed and deleted.
        [Fact]
        public void NumerarioVoucherDotzERetencaoGravamEPesquisam()
        {
            Sessao.Executar(() =>
            {
                string s = Sufixo();
                // ValorLancado 3000 is checked after loading. The item row's values are all stored
                // as strings.
                clsNumerario numerario = new clsNumerario { NumeroNumerario = "N" + s, DescricaoNumerario = "Despacho aduaneiro", ValorLancado = 3000m };
                foreach (string coluna in new[] { "ds_descricao", "nr_total_metro_quadrado", "vlr_preco_metro_quadrado", "vlr_taxa_cambio",
                    "vlr_preco_metro_quadrao_cambio", "vlr_total_nf", "vlr_solicitado", "nr_nota", "vlr_final" })
                    numerario.DtItens.Columns.Add(coluna);
                // The nine values follow the nine columns in order. "77" falls in nr_nota, which
                // is read back.
                numerario.DtItens.Rows.Add("Granito", "10", "100", "5", "500", "5000", "3000", "77", "2900");
                int codigo = numerario.Inserir(1);
                clsNumerario lido = new clsNumerario();
                lido.Carregar(codigo);
                Assert.Equal(3000m, lido.ValorLancado);
                Assert.Equal("77", lido.DtItens.Rows[0]["nr_nota"]);
                // The number is unique per run, so the paged search must return exactly one cash
                // advance.
                Assert.Single(new clsNumerario { NumeroNumerario = "N" + s }.Pesquisar(1, 10, string.Empty).Tables[0].Rows);

                // "9" plus the suffix padded to 10 digits gives an 11-digit CPF that is unique per
                // run.
                string cpf = "9" + s.PadLeft(10, '0');
                clsVoucher voucher = new clsVoucher();
                voucher.dtVoucher.Columns.Add("nr_cpf");
                voucher.dtVoucher.Columns.Add("vlr_credito", typeof(decimal));
                voucher.dtVoucher.Rows.Add(cpf, 25m);
                voucher.Inserir();
                // Searching by CPF with false returns the credit just inserted.
                Assert.Equal(25m, Convert.ToDecimal(((DataRow)Assert.Single(new clsVoucher().Pesquisar(cpf, false).Rows))["vlr_credito"]));
                string pasta = Path.Combine(Path.GetTempPath(), "voucher" + s) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(pasta);
                // Gerarcsv writes "Loja.csv" into the given folder. Its first line is the fixed
                // header checked below.
                voucher.Gerarcsv(pasta, "Loja", 1, 1);
                Assert.Equal("CPF; valorCredito;", File.ReadAllLines(pasta + "Loja.csv")[0]);

                Terceirista.clsPedidoVenda pedido = new Terceirista.clsPedidoVenda { CodigoCliente = 900009, ValorTotal = 99.9m };
                // The order is left in the Analise status and is then inserted for client 900009
                // with one unit of product 102 at 99.9.
                pedido.StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.Analise;
                Terceirista.clsPedidoVendaProduto item = new Terceirista.clsPedidoVendaProduto();
                item.Produto.CodigoProduto = 102;
                item.Quantidade = 1;
                item.ValorUnitario = 99.9m;
                pedido.PedidoVendaProduto.Add(item);
                int numeroPedido = pedido.Inserir(1);
                // The report covers the current year and month because the order was just
                // inserted. It is filtered to this order's number, since other orders of the month
                // may appear too.
                DataRow dotz = new clsDotz().Romaneio(DateTime.Now.Year, DateTime.Now.Month).Tables[0].Select("cd_pedido_venda = " + numeroPedido).Single();
                // An order of 99.9 earns 99 points, so points are the whole part of the value, not
                // a rounded 100.
                Assert.Equal(99L, Convert.ToInt64(dotz["nr_pontos"]));

                clsOrdemProducaoRetencao retencao = new clsOrdemProducaoRetencao { Retencao = new DataTable() };
                foreach (string coluna in new[] { "cd_retencao", "nr_volume", "nr_quantidade", "cd_pedido_compra", "cd_materia_prima", "ind_aprovado_retencao", "fg_retencao" })
                    retencao.Retencao.Columns.Add(coluna);
                // A purchase order number derived from the suffix, between 800000 and 899998, so
                // the retention search below matches only this run's row.
                int pedidoCompra = 800000 + int.Parse(s) % 99999;
                // The null first value leaves the retention code for the insert. Quantity "15" and
                // approval "1" are checked after loading.
                retencao.Retencao.Rows.Add(null, "2", "15", pedidoCompra.ToString(), null, "1", "1");
                retencao.Inserir(1);
                // The search filters on the purchase order in the fourth argument, with 1 and 10
                // where the other tests pass paging. Exactly one row is expected.
                DataRow achada = (DataRow)Assert.Single(retencao.Pesquisar(string.Empty, string.Empty, int.MinValue, pedidoCompra, 1, 10, string.Empty, null, int.MinValue, null).Tables[0].Rows);
                clsOrdemProducaoRetencao lida = new clsOrdemProducaoRetencao();
                lida.Carregar(Convert.ToInt32(achada["cd_retencao"]));
                Assert.Equal(15m, lida.Quantidade);
                // The stored "1" loads back as Aprovacao.Aprovado.
                Assert.Equal(clsOrdemProducaoRetencao.Aprovacao.Aprovado, lida.Aprovado);

                string lote = "RET-" + s;
                // TipoMovimentacao 0 with a run-unique lot puts 40 units of product 102 in stock
                // for client 900009. The movement's code is then found by the lot.
                new clsEstoque { CodigoProduto = 102, CodigoCliente = 900009, TipoMovimentacao = 0, Quantidade = 40m, NumeroLote = lote }.Movimenta(1);
                int movimento = Convert.ToInt32(new clsEstoque().PesquisarMovimentacao(int.MinValue, 0, DateTime.MinValue, DateTime.MinValue, lote, int.MinValue).Rows[0]["cd_estoque_movimentacao"]);
                // Two units of that movement are marked as retained. The quantity is kept as the
                // string "2".
                new clsEstoqueQualidade { CodigoEstoqueMovimentacao = movimento, QuantidadeRetida = "2", CodigoUsuario = 1 }.Inserir();
                clsRetencao retida = new clsRetencao();
                // Client 900009 is shared by every run, so each result is filtered to this run's
                // movement before it is checked.
                Assert.Equal("2", retida.Pesquisar(900009).Select("cd_estoque_movimentacao = " + movimento).Single()["ds_quantidade_retida"]);
                Assert.Single(retida.Pesquisar(900009, 102, 10, 1, string.Empty).Tables[0].Select("cd_estoque_movimentacao = " + movimento));
                // Excluir removes the retentions of the movement codes listed in ItensRetidos, so
                // after it no row remains for this movement.
                retida.ItensRetidos.Add(movimento);
                retida.Excluir();
                Assert.Empty(retida.Pesquisar(900009).Select("cd_estoque_movimentacao = " + movimento));
            });
        }
    }
}
