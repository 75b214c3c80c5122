/*
 * Integration tests of the receivables and banking classes, each run as a callback given to
 * Sessao.Executar. Most tests first save a customer with NovoCliente and a two-instalment
 * receivable with NovaContaReceber. They then drive the business methods: search, due-date change,
 * prepayment, payment slips, CNAB and FEBRABAN return files, statement import and reconciliation,
 * payment remittances, service invoices and bank records. Each test reloads from the database to
 * check what was actually persisted. Bank files are built with Registro and written under
 * /tmp/lormero/arquivos, where the tested classes read them back.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace lormero.Negocio.Tests
{
    /// <summary>
    /// Each fact creates its own customer and uses its own document number, so the searches by
    /// document find the test's own rows.
    /// </summary>
    public class ReceberTests
    {
        /// <summary>A customer with a billing address, through clsCliente.</summary>
        private static int NovoCliente()
        {
            // The address is added to the customer's Endereco list before Inserir, so it is saved
            // together with the customer.
            clsEndereco endereco = new clsEndereco { TipoEndereco = 2, Endereco = "Rua das Palmeiras", Numero = "250", Bairro = "Centro", Cidade = "Campinas", UF = "SP", CEP = "13010-100" };
            clsCliente cliente = new clsCliente { RazaoSocial = "Escola Aprender Ltda", CNPJ = "11222333000181", CodigoUsuario = 1 };
            cliente.Endereco.Add(endereco);
            // The int returned by Inserir is used by every caller as the customer code that later
            // receivables point to.
            return cliente.Inserir();
        }

        /// <summary>A receivable of the customer in two instalments of 150.75 and 249.25, saved and loaded back.</summary>
        private static clsContaReceber NovaContaReceber(int cliente, string documento, int banco)
        {
            // ValorTotal matches the instalment sum, 150.75 + 249.25 = 400.00, which the first
            // test asserts again after reloading.
            clsContaReceber conta = new clsContaReceber { CodigoCliente = cliente, NumeroDocumento = documento, Banco = banco, ValorTotal = 400m, DataEmissao = DateTime.Today, Observacao = "Mensalidades" };
            conta.ContaReceberVencimento.Add(new clsContaReceberVencimento { NumeroParcela = "1/2", ValorParcela = 150.75m, DataParcela = DateTime.Today.AddDays(30), CodigoBanco = banco });
            conta.ContaReceberVencimento.Add(new clsContaReceberVencimento { NumeroParcela = "2/2", ValorParcela = 249.25m, DataParcela = DateTime.Today.AddDays(60), CodigoBanco = banco });
            // The receivable's code is not read from this call; it is recovered below by searching
            // for the document number.
            conta.Inserir(1);
            // The MinValue dates and int, the false flag and the document number leave only
            // customer and document as real filters. Rows[0] assumes the just-saved receivable is
            // found.
            DataTable achadas = new clsContaReceber().Pesquisar(cliente, int.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, false, documento);
            clsContaReceber lida = new clsContaReceber();
            // Loading by code fills ContaReceberVencimento with the saved instalments and their
            // database codes, which later steps pass to other methods.
            lida.Carregar(Convert.ToInt32(achadas.Rows[0]["cd_conta_receber"]));
            return lida;
        }

        /// <summary>
        /// A fresh instance is loaded, so assertions see what was stored, not the caller's
        /// in-memory object.
        /// </summary>
        private static clsContaReceber Recarregada(clsContaReceber conta)
        {
            clsContaReceber lida = new clsContaReceber();
            lida.Carregar(conta.CodigoContaReceber);
            return lida;
        }

        /// <summary>
        /// The list element is cast to clsContaReceberVencimento. The tests assume index 0 is
        /// instalment 1/2 and index 1 is instalment 2/2, following load order.
        /// </summary>
        private static clsContaReceberVencimento Parcela(clsContaReceber conta, int i)
        {
            return (clsContaReceberVencimento)conta.ContaReceberVencimento[i];
        }

        [Fact]
        public void ContaReceberEmDuasParcelasGravaPesquisaAntecipaEAlteraTitulo()
        {
            // All steps run inside Sessao.Executar, which is given the whole test body as one
            // delegate.
            Sessao.Executar(() =>
            {
                int cliente = NovoCliente();
                clsContaReceber conta = NovaContaReceber(cliente, "CR-100", 1);
                Assert.Equal(2, conta.ContaReceberVencimento.Count);
                Assert.Equal(400m, conta.ValorTotal);
                Assert.Equal(249.25m, Parcela(conta, 1).ValorParcela);

                // This is the wide paged search, with almost every filter left at its MinValue,
                // false or empty default. Its first table lists one row per instalment, 2 here.
                // Column 1 of the second table's first row holds the total, 400.
                DataSet pagina = new clsContaReceber().Pesquisar(cliente, int.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue,
                    false, false, string.Empty, decimal.MinValue, int.MinValue, string.Empty, 10, 1, string.Empty, int.MinValue, int.MinValue, DateTime.MinValue, DateTime.MinValue,
                    false, false, string.Empty, int.MinValue, string.Empty, false, false, false, int.MinValue, int.MinValue, int.MinValue, int.MinValue,
                    DateTime.MinValue, DateTime.MinValue, int.MinValue, false, int.MinValue, 1, int.MinValue, int.MinValue);
                Assert.Equal(2, pagina.Tables[0].Rows.Count);
                Assert.Equal(400m, Convert.ToDecimal(pagina.Tables[1].Rows[0][1]));

                // A new due date for the second instalment, then the first one prepaid at 2% a month.
                DateTime novaData = DateTime.Today.AddDays(90);
                // Only the second instalment gets the new date; the first stays due in 30 days and
                // is then prepaid.
                conta.AlteracaoTitulo(Parcela(conta, 1).CodigoContaReceberParcela, novaData, 1);
                // The prepayment takes the chosen instalments as rows of a table with a single
                // cd_conta_receber_parcela column.
                DataTable selecionadas = new DataTable();
                selecionadas.Columns.Add("cd_conta_receber_parcela");
                selecionadas.Rows.Add(Parcela(conta, 0).CodigoContaReceberParcela);
                // A separate receivable object carries the prepayment data. ValorTotal here is the
                // rate, 2, not an amount, and the new document number is ANT-100.
                new clsContaReceber { Banco = 1, CodigoCliente = cliente, DataDespesa = DateTime.Today, ValorTotal = 2m, NumeroDocumento = "ANT-100" }.Antecipacao(selecionadas, 1);

                // Both changes are checked on a reloaded copy: the second instalment keeps its new
                // date and stays open, and the first one is marked received.
                clsContaReceber relida = Recarregada(conta);
                Assert.Equal(novaData, Parcela(relida, 1).DataParcela);
                Assert.True(Parcela(relida, 0).Recebido);
                // Expected negotiated value: 150.75 × 0.02 = 3.015. Math.Round on a decimal rounds
                // half to even, giving 3.02, so the value is 150.75 − 3.02 = 147.73.
                Assert.Equal(150.75m - Math.Round(150.75m * 0.02m, 2), Parcela(relida, 0).ValorNegociacao);
                Assert.False(Parcela(relida, 1).Recebido);
            });
        }

        /// <summary>The slip of the receivable's first instalment, due 10/03/2025, with the nosso número given.</summary>
        private static string Boleto(clsContaReceber conta, decimal valor, string nossoNumero, out string linha)
        {
            string html;
            // The due date, 10/03/2025, is fixed so the expected digitable line stays stable. The
            // document number gets the suffix -1/2, the first instalment's code is passed, and the
            // HTML output is discarded. An empty return string is treated as success by the
            // callers.
            return new clsContaReceber().VisualizarBoleto(conta.Banco, conta.CodigoCliente, new DateTime(2025, 3, 10), valor, nossoNumero, conta.NumeroDocumento + "-1/2",
                Parcela(conta, 0).CodigoContaReceberParcela, false, 0m, conta.CodigoContaReceber, 1, false, "empresa", "logo.png", "http://localhost/sistema", 1,
                "/tmp/lormero/arquivos/", int.MinValue, string.Empty, out html, out linha);
        }

        [Fact]
        public void BoletoProprioDaLinhaECodigoDeBarrasERegistraNoBancoSemLicencaCobreBemXRecusa()
        {
            // Three receivables on banks 1, 2 and 3 exercise the own-slip path, the relay path and
            // the CobreBemX path.
            Sessao.Executar(() =>
            {
                int cliente = NovoCliente();

                // Itaú (agency 0057, account 12345-7, carteira 109) on the own slip, registered through its relay.
                clsContaReceber itau = NovaContaReceber(cliente, "CR-200", 1);
                string linha;
                // With the interest policy at 3% a month, the slip charges 0.1% a day.
                clsConfiguracaoSistema configuracao = new clsConfiguracaoSistema();
                configuracao.Carregar();
                // A 3% monthly rate spread over 30 days gives 3 / 30 = 0.1% a day, the
                // PercentualJurosDiaAtraso asserted below.
                configuracao.JurosMensal = 3m;
                configuracao.UtilizaPoliticaJurosMultaPagBoleto = true;
                clsStaticConfiguracaoSistema.objConfig = configuracao;
                // The finally block resets objConfig to null even if the assertion fails, so the
                // altered interest policy does not leak into other tests.
                try { Assert.Equal(string.Empty, Boleto(itau, 150.75m, "00000001", out linha)); }
                finally { clsStaticConfiguracaoSistema.objConfig = null; }
                Assert.Equal("34191.09008 00000.160051 71234.570001 6 10160000015075", linha);
                // The slip model is read back from the web session under the key GeracaoBoleto,
                // where the slip generation leaves it.
                clsModeloBoleto modelo = (clsModeloBoleto)System.Web.HttpContext.Current.Session["GeracaoBoleto"];
                Assert.Equal(0.1, modelo.PercentualJurosDiaAtraso, 6);
                Assert.Equal("34196101600000150751090000000160057123457000", modelo.CodigoBarras);
                Assert.Equal("341-7", modelo.PreFixoBoleto);
                // After generation the first instalment is stored as sent for registration, and
                // its nosso número is stored with a hyphenated check digit.
                Assert.Equal(clsContaReceberVencimento.EnvioArquivo.Enviado, Parcela(Recarregada(itau), 0).SituacaoRegistro);
                Assert.Equal("00000001-6", Parcela(Recarregada(itau), 0).NossoNumero);

                // Santander's nosso número keeps its digit unhyphenated; Sicredi's free field (cooperative 0100, posto 02,
                // beneficiary 12345) holds the nosso número with its digit and the field's own digit.
                clsModeloBoleto sicredi = new clsModeloBoleto { CodigoAgencia = "0100", CodigoCedente = "0212345" };
                Assert.Equal("0000000012343", sicredi.RetornarNossoNumero("033", "101", 12, "1234"));
                string nossoNumero = sicredi.RetornarNossoNumero("748", "1", 8, "25200001");
                // Substring(18) skips the first 18 characters of the barcode numbering, so only
                // the free field from there on is compared.
                Assert.Equal("1125200001201000212345100", sicredi.RetornaNumeracaoCodigoBarras("748", "1", nossoNumero, "0212345",
                    new DateTime(2025, 3, 10).ToShortDateString(), "100").Substring(18));

                // Banco do Brasil (agreement 1234567, carteira 17) through its relay.
                clsContaReceber bb = NovaContaReceber(cliente, "CR-201", 2);
                // Bank 2 follows the relay path and also leaves the first instalment marked as
                // sent.
                Assert.Equal(string.Empty, Boleto(bb, 249.25m, "0000000001", out linha));
                Assert.Equal("00190.00009 01234.567004 00000.001172 1 10160000024925", linha);
                Assert.Equal(clsContaReceberVencimento.EnvioArquivo.Enviado, Parcela(Recarregada(bb), 0).SituacaoRegistro);

                // Bradesco goes through CobreBemX, which has no licence file here.
                clsContaReceber bradesco = NovaContaReceber(cliente, "CR-202", 3);
                // For bank 3 the returned string is an error message rather than empty, and the
                // test only checks its opening words.
                Assert.StartsWith("Arquivo de licença não encontrado", Boleto(bradesco, 100m, "1", out linha));
            });
        }

        /// <summary>
        /// Thirteen zeros fill the amount fields in the CNAB 400 detail records.
        /// </summary>
        private const string Zeros = "0000000000000";

        /// <summary>A fixed-width record: spaces, with each text at its (0-based) position.</summary>
        private static string Registro(int tamanho, params object[] campos)
        {
            // The record starts as all spaces, and each text overwrites the characters from its
            // position on. For example, Registro(5, 1, "ab") gives " ab  ". The arguments must
            // come in (int position, string text) pairs: an odd count fails on campos[i + 1], and
            // a text running past tamanho makes CopyTo throw.
            char[] linha = new string(' ', tamanho).ToCharArray();
            for (int i = 0; i < campos.Length; i += 2)
                ((string)campos[i + 1]).CopyTo(0, linha, (int)campos[i], ((string)campos[i + 1]).Length);
            return new string(linha);
        }

        [Fact]
        public void RetornoCnab400LidoELoteFebraban240GeradoEBaixadoPeloRetorno()
        {
            // The fixed-width return files and the generated remittance file are read and written
            // under /tmp/lormero/arquivos.
            Sessao.Executar(() =>
            {
                // Itaú's CNAB 400 return: header, two paid slips, trailer with the record count.
                string pasta = Directory.CreateDirectory("/tmp/lormero/arquivos/retorno").FullName;
                // Lines are joined with CRLF. The two details differ in the code at position 108
                // ("06" versus "09"), the amount at 253 and the date at 295. The trailer's count,
                // 000004, equals the four lines written.
                File.WriteAllText(Path.Combine(pasta, "itau.ret"), string.Join("\r\n",
                    Registro(400, 0, "02RETORNO01COBRANCA"),
                    Registro(400, 0, "1", 62, "00000001", 108, "06", 110, "100325", 116, "CR-200-1/2", 152, "0000000015075", 240, Zeros, 253, "0000000015075", 266, Zeros, 279, Zeros, 295, "110325"),
                    Registro(400, 0, "1", 62, "00000002", 108, "09", 110, "100325", 116, "CR-201-1/2", 152, "0000000024925", 240, Zeros, 253, Zeros, 266, Zeros, 279, Zeros, 295, "      "),
                    Registro(400, 0, "9", 394, "000004")));
                clsModeloBoleto retorno = new clsModeloBoleto { DiretorioRetorno = pasta, ArquivoRetorno = "itau.ret" };
                // The return is read from DiretorioRetorno plus ArquivoRetorno, set on the model
                // above. The *Import lists are filled in detail order, skipping the header and
                // trailer, which gives 2 occurrences.
                retorno.CarregaArquivosRetorno("341", "109");
                Assert.Equal(2, retorno.QuantidadeOcorrencias);
                Assert.Equal("00000002", retorno.NossoNumeroImport[1]);
                // The 13-digit field 0000000015075 carries two implied decimals: 15075 / 100 =
                // 150.75.
                Assert.Equal(150.75, retorno.ValorPagoImport[0]);
                Assert.Equal("LIQUIDAÇÃO NORMAL", retorno.DescricaoRetornoImport[0]);
                Assert.Equal(new[] { true, false }, retorno.PagamentoImport);

                // A FEBRABAN 240 lot of the receivable's slips, its file, and the bank's T/U return paying the first one.
                clsContaReceber conta = NovaContaReceber(NovoCliente(), "CR-400", 1);
                // Each instalment gets the nosso número "0000400" followed by the first character
                // of its number, giving 00004001 and 00004002.
                foreach (clsContaReceberVencimento parcela in conta.ContaReceberVencimento)
                    conta.AtualizaBoletoIndividual(parcela.CodigoContaReceberParcela, parcela.DataParcela, 1, "0000400" + parcela.NumeroParcela[0], int.MinValue, string.Empty, 1);
                clsFebraban240 febraban = new clsFebraban240();
                // The lot number returned here is also part of the remittance file name read
                // below.
                int lote = febraban.GerarLote(1);
                string remessa = Directory.CreateDirectory("/tmp/lormero/arquivos/remessa").FullName + "/";
                // The folder is passed with a trailing slash, matching the path concatenation used
                // to open the file.
                febraban.GeraArquivoEnvio(1, remessa);
                string[] linhas = File.ReadAllLines(remessa + "240341" + lote.ToString("000000") + ".txt");
                // Every line must be exactly 240 characters. The P segment, with "P" at position
                // 13, carries the first nosso número in the 20-character field at position 37.
                Assert.All(linhas, l => Assert.Equal(240, l.Length));
                Assert.Contains(linhas, l => l.Substring(13, 1) == "P" && l.Substring(37, 20).Trim() == "00004001");

                int parcela1 = Parcela(conta, 0).CodigoContaReceberParcela;
                // The T segment carries the receivable code as 15 digits at position 58 and the
                // instalment code as 25 digits at position 105. The U segment carries the paid
                // amount, 15075 in cents, at 77 and the date 11032025 at 145.
                File.WriteAllLines(Path.Combine(pasta, "retorno240.ret"), new[] {
                    Registro(240, 0, "34100000"), Registro(240, 0, "34100011"),
                    Registro(240, 0, "3410001300001T", 58, conta.CodigoContaReceber.ToString("D15"), 105, parcela1.ToString("D25")),
                    Registro(240, 0, "3410001300002U", 77, "000000000015075", 145, "11032025"),
                    Registro(240, 0, "34100015"), Registro(240, 0, "34199999") });
                febraban.ImportaArquivoRetorno(1, Path.Combine(pasta, "retorno240.ret"), 1);
                // Only the instalment named in the T segment is settled, with the U segment's
                // amount and date. The second instalment stays open.
                clsContaReceber paga = Recarregada(conta);
                Assert.True(Parcela(paga, 0).Recebido);
                Assert.Equal(150.75m, Parcela(paga, 0).ValorRecebido);
                Assert.Equal(new DateTime(2025, 3, 11), Parcela(paga, 0).DataRecebimento);
                Assert.False(Parcela(paga, 1).Recebido);
            });
        }

        [Fact]
        public void ExtratosCnab240EOfxImportadosEUmLancamentoConciliadoComAParcela()
        {
            // The CNAB 240 and OFX statements are imported first; the receivable they settle is
            // created afterwards.
            Sessao.Executar(() =>
            {
                // Itaú account 0057 / 12345-7: balance 1,000.00, one credit of 150.75 on 10/03/2025.
                string pasta = Directory.CreateDirectory("/tmp/lormero/arquivos/extrato").FullName;
                // Header, lot header with opening balance, one E detail, lot trailer with closing
                // balance, and file trailer. The detail holds the 10/03/2025 credit of 150.75, its
                // history and document 000500.
                File.WriteAllLines(Path.Combine(pasta, "extrato.ret"), new[] {
                    Registro(240, 0, "34100000", 52, "00057", 58, "000000012345", 142, "2"),
                    Registro(240, 0, "34100011E04", 142, "01032025", 150, "000000000000100000CF"),
                    Registro(240, 0, "3410001300001E", 108, "DPV00", 133, "S1003202510032025000000000000015075C2130001PAGTO BOLETO CR-500      000500 CR-500"),
                    Registro(240, 0, "34100015", 142, "31032025", 150, "000000000000115075CF"),
                    Registro(240, 0, "34199999") });
                clsConciliacaoExtrato extrato = new clsConciliacaoExtrato();
                // CNAB import signals success with an empty string, while the OFX import returns a
                // success sentence.
                Assert.Equal(string.Empty, extrato.ImportarArquivo(Path.Combine(pasta, "extrato.ret"), 1, 1));
                // The OFX body is SGML-style with unclosed leaf tags. It holds one debit of 80.00
                // and one credit of 320.10.
                File.WriteAllText(Path.Combine(pasta, "extrato.ofx"), "OFXHEADER:100\n<OFX><BANKMSGSRSV1><STMTTRNRS><STMTRS><BANKACCTFROM><BANKID>341</BANKACCTFROM>" +
                    "<BANKTRANLIST><DTSTART>20250301<DTEND>20250331<STMTTRN><TRNTYPE>DEBIT<DTPOSTED>20250312<TRNAMT>-80.00<FITID>20250312001<MEMO>TARIFA</STMTTRN>" +
                    "<STMTTRN><TRNTYPE>CREDIT<DTPOSTED>20250315<TRNAMT>320.10<FITID>20250315002<MEMO>PIX RECEBIDO</STMTTRN></BANKTRANLIST>" +
                    "<LEDGERBAL><BALAMT>1390.85<DTASOF>20250331</LEDGERBAL></STMTRS></STMTTRNRS></BANKMSGSRSV1></OFX>");
                Assert.Equal("Arquivo importado com sucesso!", extrato.ImportarArquivoOFX(Path.Combine(pasta, "extrato.ofx"), 1, 1));

                // The imported entries show up as pending reconciliation details, with history,
                // value and document columns.
                DataTable pendentes = extrato.CarregarConciliacosPendentes(1).Tables[0];
                Assert.Contains(pendentes.Rows.Cast<DataRow>(), r => r["ds_historico"].ToString() == "PIX RECEBIDO" && Convert.ToDecimal(r["vlr_lancamento"]) == 320.10m);
                // Last takes the final pending row with document 000500 if more than one matches.
                // Its detail code drives the reconciliation below.
                DataRow credito = pendentes.Rows.Cast<DataRow>().Last(r => r["nr_documento"].ToString() == "000500");
                Assert.Equal(150.75m, Convert.ToDecimal(credito["vlr_lancamento"]));

                // The credit settles the receivable's first instalment (150.75), offered among the instalments of its value.
                clsContaReceber conta = NovaContaReceber(NovoCliente(), "CR-500", 1);
                int detalhe = Convert.ToInt32(credito["cd_conciliacao_financeira_detalhe"]);
                // The receivable's first instalment, of the same value as the credit, must be
                // among the candidates in the second table offered for this detail.
                Assert.Contains(extrato.CarregarItensAConciliar(detalhe).Tables[1].Rows.Cast<DataRow>(),
                    r => Convert.ToInt32(r["cd_conta_receber_parcela"]) == Parcela(conta, 0).CodigoContaReceberParcela);
                clsConciliacaoExtrato conciliacao = new clsConciliacaoExtrato();
                // A reconciliation pairs one statement detail with one receivable instalment.
                conciliacao.DetalheConciliacao.Add(new clsConciliacaoExtratoDetalhe { CodigoConciliacaoFinanceiraDetalhe = detalhe,
                    CodigoContaReceberParcela = Parcela(conta, 0).CodigoContaReceberParcela });
                conciliacao.GravarConciliacao(1);

                clsContaReceberVencimento paga = Parcela(Recarregada(conta), 0);
                // Saving the pairing marks the instalment received on the statement's date,
                // 10/03/2025, links it to the detail, and removes the detail from the pending
                // list.
                Assert.True(paga.Recebido);
                Assert.Equal(new DateTime(2025, 3, 10), paga.DataRecebimento);
                Assert.Equal(detalhe, paga.CodigoConciliacaoExtratoDetalhe);
                Assert.DoesNotContain(extrato.CarregarConciliacosPendentes(1).Tables[0].Rows.Cast<DataRow>(),
                    r => Convert.ToInt32(r["cd_conciliacao_financeira_detalhe"]) == detalhe);
            });
        }

        [Fact]
        public void RemessaDePagamentoGravadaDadosDoItauGeradosERetornoLiquidaOTitulo()
        {
            // The payable side is seeded with plain SQL; only the remittance and return go through
            // the business classes.
            Sessao.Executar(() =>
            {
                // A supplier's slip to pay (document type 7), written as rows: the payables are another area's.
                const string barras = "23791101600000320501234090000000123401234560";
                // The batch inserts a supplier, a payable of document type 7 and one instalment
                // with the barcode. MAX picks the newest supplier and payable if earlier runs left
                // rows with the same CNPJ or document. The final SELECT returns the newest
                // instalment, and [0] takes that row.
                DataRow titulo = new Consulta().Linhas(
                    "INSERT INTO tb_fornecedor (ds_razao_social, nr_cnpj, nr_banco, nr_agencia, nr_conta) VALUES ('Papelaria Central Ltda', '44555666000177', '237', '1234', '98765-4');" +
                    "INSERT INTO tb_conta_pagar (cd_fornecedor, nr_documento, cd_tipo_documento, vlr_total) SELECT MAX(cd_fornecedor), 'NF-9001', 7, 320.50 FROM tb_fornecedor WHERE nr_cnpj = '44555666000177';" +
                    "INSERT INTO tb_conta_pagar_parcela (cd_conta_pagar, nr_numero, vlr_parcela, dt_parcela, ds_codigo_barras) SELECT MAX(cd_conta_pagar), '1/1', 320.50, '2025-03-20', '" + barras + "' FROM tb_conta_pagar WHERE nr_documento = 'NF-9001';" +
                    "SELECT pa.cd_conta_pagar, pa.cd_conta_pagar_parcela FROM tb_conta_pagar_parcela pa JOIN tb_conta_pagar cp ON cp.cd_conta_pagar = pa.cd_conta_pagar WHERE cp.nr_documento = 'NF-9001' ORDER BY 2 DESC LIMIT 1")[0];
                int parcela = Convert.ToInt32(titulo["cd_conta_pagar_parcela"]);

                // Itaú pays that document type as a slip of another bank (SISPAG form 31).
                new clsBancoTipoDocumento().Inserir(1, 7, int.MinValue, 2, "20", "31", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 1);
                // Selected documents are passed as rows of payable and instalment codes. The
                // remittance code is DBNull because the remittance does not exist yet.
                DataTable documentos = new DataTable();
                documentos.Columns.Add("cd_remessa_pagamento");
                documentos.Columns.Add("cd_conta_pagar");
                documentos.Columns.Add("cd_conta_pagar_parcela");
                documentos.Rows.Add(DBNull.Value, titulo["cd_conta_pagar"], parcela);
                clsRemessaPagamento remessa = new clsRemessaPagamento { DocumentosSelecionados = documentos };
                // The returned code numbers the remittance. Its six-digit form is both the file
                // sequence in the header and the key the return file carries.
                int codigo = remessa.Inserir(1);

                // The generated data is split into a header table and a detail table. The amount
                // is formatted as 15 digits with two implied decimals: 320.50 becomes
                // 000000000032050.
                DataSet dados = remessa.GeraDadosRemessa(codigo, 1, "341");
                Assert.Equal(codigo.ToString("000000"), dados.Tables[0].Rows[0]["nr_sequencial_arquivo"]);
                DataRow detalhe = dados.Tables[1].Rows[0];
                Assert.Equal("J", detalhe["cd_segmento_registro"]);
                Assert.Equal("31", detalhe["nr_forma_lancamento"]);
                Assert.Equal("000000000032050", detalhe["vlr_pagamento"]);

                // The bank's return: the slip paid on 20/03/2025 (occurrence 00), with its authentication.
                string pasta = Directory.CreateDirectory("/tmp/lormero/arquivos/pagamento").FullName;
                // The header carries the remittance code at 157. The J detail carries the barcode
                // at 17, the payment date and amount at 144, the instalment code padded to 20 at
                // 182, and occurrence 00 at 230. The following Z segment carries the
                // authentication at 14.
                File.WriteAllLines(Path.Combine(pasta, "sispag.ret"), new[] {
                    Registro(240, 0, "34100000", 142, "2", 157, codigo.ToString("000000")), Registro(240, 0, "34100011C2031"),
                    Registro(240, 0, "3410001300001J000", 17, barras, 144, "20032025000000000032050", 182, parcela.ToString().PadRight(20), 202, "NN-77001", 230, "00"),
                    Registro(240, 0, "3410001300002Z", 14, "AUT7788990011", 78, "PROT-4455"),
                    Registro(240, 0, "34100015"), Registro(240, 0, "34199999") });
                Assert.Equal(string.Empty, remessa.ImportarArquivo(Path.Combine(pasta, "sispag.ret"), 1, 1));

                // The remittance's second table shows the instalment paid for 320.50, with the Z
                // segment's authentication.
                DataRow pago = remessa.Carregar(codigo).Tables[1].Rows[0];
                Assert.True(Convert.ToBoolean(pago["ind_recebido"]));
                Assert.Equal(320.50m, Convert.ToDecimal(pago["vlr_pago"]));
                Assert.Equal("AUT7788990011", pago["ds_autenticacao"]);
            });
        }

        [Fact]
        public void NotaDeServicoDaContaReceberEmitidaNoGatewayGravaSeuNumero()
        {
            // Both instalments get a nosso número before invoicing.
            Sessao.Executar(() =>
            {
                clsContaReceber conta = NovaContaReceber(NovoCliente(), "CR-300", 1);
                foreach (clsContaReceberVencimento parcela in conta.ContaReceberVencimento)
                    conta.AtualizaBoletoIndividual(parcela.CodigoContaReceberParcela, parcela.DataParcela, 1, "77700001", int.MinValue, string.Empty, 1);

                string codigoVerificacao;
                int numero;
                // On success the call returns true with a positive invoice number and an
                // 8-character verification code.
                Assert.True(new clsContaReceber().FaturarNFSelormeRo(conta.CodigoContaReceber, 1, out codigoVerificacao, out numero));
                Assert.True(numero > 0);
                Assert.Equal(8, codigoVerificacao.Length);

                clsContaReceber lida = Recarregada(conta);
                // The invoice number replaces the receivable's document number, and the
                // instalments are marked with the document they used.
                Assert.Equal(numero.ToString(), lida.NumeroDocumento);
                Assert.NotEqual(string.Empty, Parcela(lida, 1).DocumentoUtilizado);

                // An order's NFS-e that fails to issue (an order of no value) reports the failure to the caller.
                int pedido = new Segmento.Terceirista.clsPedidoVenda { CodigoCliente = conta.CodigoCliente }.Inserir(1);
                Assert.StartsWith("Falha ao emitir NFS-e", Assert.ThrowsAny<Exception>(() => new clsContaReceber().FaturarNFSe(conta.CodigoContaReceber, pedido, 1)).Message);
            });
        }

        [Fact]
        public void BancoComEnderecoEUsuarioGravaMudaSequenciaEGeraNossoNumero()
        {
            // A bank record is saved with its address and allowed users, searched, given a new
            // sequence, reloaded, and asked for two nosso números.
            Sessao.Executar(() =>
            {
                clsDominioBanco banco = new clsDominioBanco { Descricao = "Caixa cobrança", Banco = "104", Agencia = "1234", Conta = "000123-4", Carteira = "SIG14", Cedente = "123456", NossoNumero = "000000000000009", CodigoUsuario = 1 };
                banco.Endereco.Add(new clsEndereco { Endereco = "Av. Paulista", Numero = "1000", Cidade = "São Paulo", UF = "SP" });
                banco.Usuarios.Add(1);
                banco.Inserir();

                // Searching by description returns three tables: banks, their addresses (one here)
                // and their users (user 1).
                DataSet achado = new clsDominioBanco { Descricao = "Caixa cobrança" }.Pesquisar();
                int codigo = Convert.ToInt32(achado.Tables[0].Rows[0]["cd_banco"]);
                Assert.Single(achado.Tables[1].Rows);
                Assert.Equal(1, Convert.ToInt32(achado.Tables[2].Rows[0]["cd_usuario"]));

                // AlterarSeguencia writes nr_seguencia only. The nosso número sequence below still
                // continues from 000000000000009.
                new clsDominioBanco { Codigo = codigo }.AlterarSeguencia("000042");
                clsDominioBanco lido = new clsDominioBanco();
                lido.ConsultaBanco(codigo);
                Assert.Equal("Av. Paulista", ((clsEndereco)lido.Endereco[0]).Endereco);
                Assert.Equal("000042", new clsDominioBanco().PesquisarBanco(codigo).Tables[0].Rows[0]["nr_seguencia"]);

                // Each call advances the stored number by one and keeps it at 15 digits: 9 becomes
                // 10, then 11.
                Assert.Equal("000000000000010", lido.GeraNossoNumero(codigo));
                Assert.Equal("000000000000011", lido.GeraNossoNumero(codigo));
            });
        }
    }
}
