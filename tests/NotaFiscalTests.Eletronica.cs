/*
 * Exercises the NF-e, NFS-e and document-distribution flows end to end against the configured
 * relay, prefecture service and database. Each test runs inside Sessao.Executar and bills orders
 * through Faturar and PedidoDeDoisItens. It then queues documents, signs the pending queue with
 * AssinarPendentes, and sends lots or reads their returns, asserting on the stored situation,
 * return codes, keys and XML. The queue has to be signed before EnviarLote or a hand-built lot can
 * carry it, so the tests always call AssinarPendentes first. Where a test changes configuration or
 * company rows, it puts them back in a finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Xunit;

namespace lormero.Negocio.Tests
{
    // The NF-e tests.
    public partial class NotaFiscalTests
    {
        /// <summary>An order billed and its NF-e issued (EnviaNFe: built, signed, queued, sent and its return read).</summary>
        static clsNotaFiscalEletronica NotaAutorizada()
        {
            // Only PedidoDeDoisItens needs cliente, as an out argument; this helper discards the
            // customer code.
            int cliente;
            int notaFiscal;
            // Faturar returns the billing code that EnviaNFe takes and hands back the invoice
            // number in notaFiscal, which is how the NF-e row is found again below.
            int codigo = Faturar(new clsFaturamento(), PedidoDeDoisItens(out cliente), out notaFiscal);
            // Elsewhere in this file, calls pass false in fifth position and then sign and send
            // the queue themselves. This call is expected to leave the NF-e authorised on its own.
            new clsFaturamento().EnviaNFe(codigo, 1, 1, true, true, string.Empty);
            clsNotaFiscalEletronica nota = new clsNotaFiscalEletronica();
            // A fresh object loaded by invoice number reflects the situation, response and
            // protocol written during EnviaNFe.
            nota.Carregar(1, notaFiscal, true);
            return nota;
        }

        // The billing's NF-e is queued signed, sent as a lot to the relay and authorised with its protocol; the key
        // is consulted at SEFAZ; an NF-e that fails the schema is refused by the queue.
        [Fact]
        public void NFeDoFaturamentoAutorizadaEConsultada()
        {
            Sessao.Executar(() =>
            {
                clsNotaFiscalEletronica nota = NotaAutorizada();
                // Situation Processado together with response 100 is the authorised state. The
                // protocol is checked only for being exactly 15 digits.
                Assert.Equal(clsNotaFiscalEletronica.Situacao.Processado, nota.CodigoNotaFiscalEletronicaSituacao);
                Assert.Equal(100, nota.CodigoResposta);
                Assert.Matches("^[0-9]{15}$", nota.ProtocoloAutorizacao);
                // A new instance consults the same access key at SEFAZ, which must also answer
                // 100.
                Assert.Equal(100, new clsNotaFiscalEletronica().consultaNFeSefaz(nota.ChaveAcesso, 1, 1));

                // Cuts the whole emit element out of the stored XML: the text before <emit> plus
                // everything after </emit>, where 7 is the length of "</emit>". What is left no
                // longer meets the schema.
                string semEmitente = nota.Xml.Substring(0, nota.Xml.IndexOf("<emit>")) + nota.Xml.Substring(nota.Xml.IndexOf("</emit>") + 7);
                NFe.lormeRoNFe servico = new NFe.lormeRoNFe();
                // The service address comes from the lormero.WebService app setting, so the call
                // reaches the same service the application uses.
                servico.Url = new System.Configuration.AppSettingsReader().GetValue("lormero.WebService", typeof(string)).ToString();
                // The queue is expected to answer with a message naming emit instead of accepting
                // the NF-e.
                Assert.Contains("emit", servico.IncluirNotaFiscalEletronicaNaoAssinada(1, semEmitente, string.Empty, false, string.Empty));

                // An intercompany order's NF-e whose return is read later (receipt of an asynchronous lot): the XML goes to the
                // group company of the customer's CNPJ, past one missing from the company list; the session keeps its database
                // and company, also when that company's database can't be opened.
                int cliente, notaFiscal, pedido = PedidoDeDoisItens(out cliente);
                // This billing is issued with false in fifth position. Its XML is then signed by
                // AssinarPendentes and wrapped in a lot by hand instead of being sent by EnviaNFe.
                new clsFaturamento().EnviaNFe(Faturar(new clsFaturamento(), pedido, out notaFiscal), 1, 1, true, false, string.Empty);
                AssinarPendentes();
                // Reloading picks up the signed XML that AlterarAssinada stored on the row.
                nota.Carregar(1, notaFiscal, true);
                XmlDocument lote = new XmlDocument();
                lote.LoadXml(nota.Xml);
                // Wraps the signed root in an enviNFe lot with idLote 1 and indSinc 0. That value
                // asks for asynchronous processing, so the relay answers with a receipt (nRec)
                // rather than a protocol.
                lote.LoadXml("<enviNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"><idLote>1</idLote><indSinc>0</indSinc>" + lote.DocumentElement.OuterXml + "</enviNFe>");
                // The relay's reply replaces the document, so nRec is read from that reply.
                lote.LoadXml(new ConexaoNova.Conexao().AutorizacaoParam(string.Empty, string.Empty, lote.DocumentElement));
                // The receipt is what RetornoResultadoLote queries later. The encrypted session
                // connection string is both decrypted for SQL and stored as-is as company 3's
                // database in the first pass.
                string recibo = lote.GetElementsByTagName("nRec")[0].InnerText, sessao = System.Web.HttpContext.Current.Session["v_connectionstring"].ToString();
                // empresa is the company database and admin the one holding tb_empresa_admin. The
                // statements below go to one or the other, never both.
                string empresa = clsBase.Decrypt(sessao, "<chave-secreta>", true), admin = clsBase.Decrypt(System.Web.Configuration.WebConfigurationManager.AppSettings["lormero.ConexaoBaseDeDados"], "<chave-secreta>", true);
                clsConfiguracaoSistema config = new clsConfiguracaoSistema();
                config.Carregar();
                // Marks the order intercompany and gives the customer the company's own CNPJ. It
                // also adds group companies 2, which never gets a tb_empresa_admin row, and 3,
                // whose row is written inside the loop.
                lormero.AcessoDados.SqlHelper.ExecuteNonQuery(empresa, CommandType.Text, "UPDATE tb_pedido_venda SET fg_intercompany = 1 WHERE cd_pedido_venda = @p; "
                    + "UPDATE tb_cliente SET nr_cnpj = @c WHERE cd_cliente = @k; INSERT INTO tb_empresa_grupo (cd_empresa_admin, nm_empresa) VALUES (2, 'Filial A fora do admin'), (3, 'Filial B')",
                    new SqlParameter("@p", pedido), new SqlParameter("@c", config.NumeroCnpj), new SqlParameter("@k", cliente));
                try
                {
                    // Two passes: first company 3 points at the session's own database, then at
                    // "x", which can't be opened. The same assertions must hold in both.
                    foreach (string banco in new[] { sessao, "x" })
                    {
                        // REPLACE INTO keeps a single row for company 3 across both passes.
                        lormero.AcessoDados.SqlHelper.ExecuteNonQuery(admin, CommandType.Text, "REPLACE INTO tb_empresa_admin (cd_empresa_admin, nm_empresa, ds_banco, nr_maximo_usuario) VALUES (3, 'Filial B', @b, 1)",
                            new SqlParameter("@b", banco));
                        // Before every pass the NF-e is set back to situation 4 with the receipt
                        // as its protocol. This lets the second pass read the return again even
                        // though the first already processed it.
                        lormero.AcessoDados.SqlHelper.ExecuteNonQuery(empresa, CommandType.Text, "UPDATE tb_nota_fiscal_eletronica SET cd_nota_fiscal_eletronica_situacao = 4, nr_protocolo = @r "
                            + "WHERE cd_nota_fiscal_eletronica = @n", new SqlParameter("@r", recibo), new SqlParameter("@n", nota.CodigoNotaFiscalEletronica));
                        // Reads the lot's return by receipt. Afterwards the session must still
                        // name company 1, whichever database company 3 had.
                        new clsNotaFiscalEletronica().RetornoResultadoLote(1, recibo, 2, 1, 1);
                        Assert.Equal(1, Convert.ToInt32(System.Web.HttpContext.Current.Session["v_admin_empresa_codigo"]));
                        nota.Carregar(1, notaFiscal, true);
                        Assert.Equal(clsNotaFiscalEletronica.Situacao.Processado, nota.CodigoNotaFiscalEletronicaSituacao);
                        // Assert.Single shows that, after two passes, the XML is held once under
                        // its key in tb_nota_fiscal_eletronica_busca.
                        Assert.Single(new Consulta().Linhas("SELECT nr_chave FROM tb_nota_fiscal_eletronica_busca WHERE nr_chave = @c", new SqlParameter("@c", nota.ChaveAcesso)));
                    }
                }
                finally
                {
                    // Runs even when an assertion fails, removing company 3 from the admin list
                    // and both group rows from the company database.
                    lormero.AcessoDados.SqlHelper.ExecuteNonQuery(admin, CommandType.Text, "DELETE FROM tb_empresa_admin WHERE cd_empresa_admin = 3");
                    lormero.AcessoDados.SqlHelper.ExecuteNonQuery(empresa, CommandType.Text, "DELETE FROM tb_empresa_grupo WHERE cd_empresa_admin IN (2, 3)");
                }
            });
        }

        /// <summary>What the NF-e panel does before a lot: signs the NF-e, events and voidings waiting in the queue.</summary>
        static void AssinarPendentes()
        {
            clsConfiguracaoSistema config = new clsConfiguracaoSistema();
            config.Carregar();
            // The certificate file is CERTIFICADO.pfx in the company's folder (PastaEmpresa) under
            // lormero.caminho.fisico. Its password is kept encrypted in the configuration and
            // decrypted here.
            X509Certificate2 certificado = new X509Certificate2(new System.Configuration.AppSettingsReader().GetValue("lormero.caminho.fisico", typeof(string))
                + config.PastaEmpresa + "/CERTIFICADO.pfx", clsBase.Decrypt(config.senhaCertificadoDigital, "<chave-secreta>", true));
            // Each unsigned row is signed according to the root element its XML contains. The
            // checks run in the order below, and the first match decides which element is signed.
            foreach (DataRow pendente in new clsNotaFiscalEletronica().PesquisarNotasNaoAssinadas(1, 1).Tables[0].Rows)
            {
                string xml = pendente["ds_xml"].ToString(), assinado, mensagem;
                XmlDocument documento;
                // A voiding (inutNFe) signs infInut and an NF-e signs infNFe. A DPEC signs infDPEC
                // through the overload that takes the certificate twice and exposes the result in
                // XMLStringAssinado. Anything else is treated as an event and signs infEvento.
                if (xml.Contains("<inutNFe"))
                    assinado = new AssinaturaDigital().Assinar(xml, "infInut", certificado);
                else if (xml.Contains("<infNFe"))
                    assinado = new AssinaturaDigital().Assinar(xml, "infNFe", certificado);
                else if (xml.Contains("<envDPEC"))
                {
                    AssinaturaDigital dpec = new AssinaturaDigital();
                    dpec.Assinar(certificado, xml, "infDPEC", certificado);
                    assinado = dpec.XMLStringAssinado;
                }
                else
                    clsNotaFiscalEletronica.Assinatura(xml, "infEvento", certificado, out mensagem, out assinado, out documento);
                // Writes the signed XML back to the row with the same cd_nota_fiscal_eletronica.
                new clsNotaFiscalEletronica().AlterarAssinada(1, 1, Convert.ToInt32(pendente["cd_nota_fiscal_eletronica"]), assinado);
            }
        }

        // An authorised NF-e gets a correction letter (recorded by clsFaturamentoCartaCorrecao) and is then
        // cancelled, and a range of numbers is voided: each event queued, signed, sent in the lot and registered.
        [Fact]
        public void CartaDeCorrecaoCancelamentoEInutilizacao()
        {
            Sessao.Executar(() =>
            {
                clsNotaFiscalEletronica nota = NotaAutorizada();
                // Only the invoice number is a real criterion here; the rest are int.MinValue,
                // DateTime.MinValue or null. The billing is taken from the first row.
                DataTable faturamento = new clsFaturamento().Pesquisar(int.MinValue, DateTime.MinValue, DateTime.MinValue, false, int.MinValue, nota.NumeroNF,
                    int.MinValue, null, null, int.MinValue, 10, 1, string.Empty).Tables[0];
                int codigoFaturamento = Convert.ToInt32(faturamento.Rows[0]["cd_faturamento"]);
                // Inserir records the letter's text. CarregarDadosCCe then supplies the sequence,
                // key and invoice number that GerarCartaCorrecaoEletronica needs.
                new clsFaturamentoCartaCorrecao { CodigoFaturamento = codigoFaturamento, Retificacoes = "Peso bruto correto: 12,5 kg" }.Inserir(1);
                clsFaturamentoCartaCorrecao carta = new clsFaturamentoCartaCorrecao();
                carta.CarregarDadosCCe(codigoFaturamento, true);
                // The event is only queued here. It reaches SEFAZ after AssinarPendentes signs it
                // and EnviarLote sends the lot.
                new clsNotaFiscalEletronica().GerarCartaCorrecaoEletronica("1", carta.QuantidadeCorrecao, carta.NumeroChave, carta.Retificacoes, 1, 1, carta.NumeroNotaFiscal, null);
                AssinarPendentes();
                new clsNotaFiscalEletronica().EnviarLote(1, 1);
                carta = new clsFaturamentoCartaCorrecao();
                carta.CarregarDadosCCe(codigoFaturamento, true);
                // A new object is needed so the status written by the lot's return is read from
                // the database.
                Assert.Equal((int)clsFaturamentoCartaCorrecao.Status.CartaCorrecaoAutorizada, carta.SituacaoCCe);

                // An event whose send fails (a text under the schema's 15 characters) is reported by EnviarLote, a cancellation
                // and a correction letter alike; each is then taken out of the queue.
                new clsNotaFiscalEletronica().CancelarNfeComoEvento(1, nota.CodigoNotaFiscalEletronica, 1, "Erro no pedido");
                new clsNotaFiscalEletronica().GerarCartaCorrecaoEletronica("1", carta.QuantidadeCorrecao, carta.NumeroChave, "Peso 12 kg", 1, 1, carta.NumeroNotaFiscal, null);
                AssinarPendentes();
                // Each pair is an event type code and the text EnviarLote's error must contain.
                // The test expects the cancellation (type 3) to be reported first and the letter
                // (type 7) after it.
                foreach (string[] evento in new[] { new[] { "3", "lote Cancelamento" }, new[] { "7", "lote da carta" } })
                {
                    Assert.Contains(evento[1], Assert.Throws<Exception>(() => new clsNotaFiscalEletronica().EnviarLote(1, 1)).Message);
                    // Pending rows (situation 1) of that type are deleted. The next EnviarLote
                    // call then reaches the other event, and the real cancellation below starts
                    // from a queue without them.
                    foreach (DataRow pendente in new Consulta().Linhas("SELECT cd_nota_fiscal_eletronica FROM tb_nota_fiscal_eletronica "
                        + "WHERE cd_nota_fiscal_eletronica_situacao = 1 AND cd_nota_fiscal_eletronica_tipo = @t", new SqlParameter("@t", evento[0])))
                        new clsNotaFiscalEletronica().Excluir(Convert.ToInt32(pendente[0]), 1);
                }

                // The cancellation that counts goes through the billing, with a justification well
                // over 15 characters.
                new clsFaturamento().Cancelar(1, codigoFaturamento, 1, true, "Cancelamento por erro no pedido do cliente", nota.NumeroNF, 2);
                // Picks a number from 100000 to 899999 from the current second, so repeated runs
                // seldom void the same number. For example, second 1234567 gives 100000 + 1234567
                // % 800000 = 534567.
                string inicio = (100000 + DateTime.Now.Ticks / 10000000 % 800000).ToString();
                // A range of one number (start equals end) of model 55, series 1, for the current
                // two-digit year.
                new clsNotaFiscalEletronica().InutilizarNota(DateTime.Now.ToString("yy"), "11222333000181", "55", "1", inicio, inicio, "Numeracao pulada por falha do sistema", 1, 1);
                AssinarPendentes();
                new clsNotaFiscalEletronica().EnviarLote(1, 1);
                // cStat 101 is SEFAZ's code for a cancelled NF-e.
                Assert.Contains("<cStat>101</cStat>", new clsNotaFiscalEletronica().consultaNFeSefazXML(nota.ChaveAcesso, 1, 1));
                // Layout 2.00 consults as 2.01, as consultaNFeSefaz does.
                string conexao = clsBase.Decrypt(System.Web.HttpContext.Current.Session["v_connectionstring"].ToString(), "<chave-secreta>", true);
                // The layout is switched to 2.00 only for the next consult and set back to 4.00 in
                // finally, whatever the assertion does.
                lormero.AcessoDados.SqlHelper.ExecuteNonQuery(conexao, CommandType.Text, "UPDATE tb_configuracao SET nr_versao_nfe = '2.00'");
                try { Assert.Contains("versao=\"2.01\"", new clsNotaFiscalEletronica().consultaNFeSefazXML(nota.ChaveAcesso, 1, 1)); }
                finally { lormero.AcessoDados.SqlHelper.ExecuteNonQuery(conexao, CommandType.Text, "UPDATE tb_configuracao SET nr_versao_nfe = '4.00'"); }
                faturamento = new clsFaturamento().Pesquisar(int.MinValue, DateTime.MinValue, DateTime.MinValue, false, int.MinValue, nota.NumeroNF,
                    int.MinValue, null, null, int.MinValue, 10, 1, string.Empty).Tables[0];
                // The billing's ind_status_nfe must now hold the Cancelado situation.
                Assert.Equal((int)clsNotaFiscalEletronica.Situacao.Cancelado, Convert.ToInt32(faturamento.Rows[0]["ind_status_nfe"]));
                // Searches processed voidings. 102 is SEFAZ's return code for an accepted voiding.
                DataTable inutilizacoes = new clsNotaFiscalEletronica().Pesquisar(1, null, DateTime.MinValue, DateTime.MinValue, int.MinValue,
                    (int)clsNotaFiscalEletronica.Situacao.Processado, false, null, (int)clsNotaFiscalEletronica.Tipo.Inutilizacao, 10, 1, string.Empty, 0).Tables[0];
                Assert.Equal(102, Convert.ToInt32(inutilizacoes.Rows[0]["nr_codigo_retorno"]));
            });
        }

        // An NF-e waiting in the queue while its SEFAZ is out is issued again in the virtual contingency SEFAZ (SVC,
        // the contingency of layout 4.00): new key with tpEmis 6, authorised there; the number's situation then
        // reports the issue in contingency and the billing carries the contingency key. In the same run an NF-e moved to
        // security paper (FS, tpEmis 2, in its key too) goes in its own lot, which SEFAZ authorises, and the prior declaration
        // (DPEC) of a third is registered with the recipient's CNPJ, its NF-e back in the queue with tpEmis 4 in its key.
        [Fact]
        public void NFeEmitidaEmContingenciaSvcEConciliada()
        {
            Sessao.Executar(() =>
            {
                int cliente;
                // Three billings, each with its own invoice number: one for SVC, one for security
                // paper and one for DPEC.
                int notaFiscal, notaFS, notaDPEC;
                int codigo = Faturar(new clsFaturamento(), PedidoDeDoisItens(out cliente), out notaFiscal);
                // All three go in with false in fifth position and are expected to still be in the
                // queue when the contingency calls act on them.
                new clsFaturamento().EnviaNFe(codigo, 1, 1, true, false, string.Empty);
                new clsFaturamento().EnviaNFe(Faturar(new clsFaturamento(), PedidoDeDoisItens(out cliente), out notaFS), 1, 1, true, false, string.Empty);
                new clsFaturamento().EnviaNFe(Faturar(new clsFaturamento(), PedidoDeDoisItens(out cliente), out notaDPEC), 1, 1, true, false, string.Empty);
                clsNotaFiscalEletronica original = new clsNotaFiscalEletronica();
                // Loaded before the contingency so its original key can be compared with the
                // reissued one.
                original.Carregar(1, notaFiscal, true);
                new clsNotaFiscalEletronica().ContingenciaSCAN(1, original.CodigoNotaFiscalEletronica, 1);
                clsNotaFiscalEletronica fs = new clsNotaFiscalEletronica();
                fs.Carregar(1, notaFS, true);
                new clsNotaFiscalEletronica().ContingenciaFS(1, fs.CodigoNotaFiscalEletronica, 1);
                clsNotaFiscalEletronica dpec = new clsNotaFiscalEletronica();
                dpec.Carregar(1, notaDPEC, true);
                // ContingenciaDPEC takes a list of NF-e codes, here with one.
                new clsNotaFiscalEletronica().ContingenciaDPEC(new System.Collections.Generic.List<int> { dpec.CodigoNotaFiscalEletronica }, 1, 1);
                AssinarPendentes();
                // One signing pass and one EnviarLote serve all three contingencies.
                new clsNotaFiscalEletronica().EnviarLote(1, 1);

                clsNotaFiscalEletronica contingencia = new clsNotaFiscalEletronica();
                contingencia.Carregar(1, notaFiscal, true);
                Assert.Equal(6, contingencia.TipoEmissao);
                Assert.NotEqual(original.ChaveAcesso, contingencia.ChaveAcesso);
                // Index 34 of the 44-digit key is tpEmis. It follows cUF 2, AAMM 4, CNPJ 14, model
                // 2, series 3 and number 9 digits, which add up to 34.
                Assert.Equal("6", contingencia.ChaveAcesso.Substring(34, 1));
                Assert.Equal(clsNotaFiscalEletronica.Situacao.Processado, contingencia.CodigoNotaFiscalEletronicaSituacao);
                Assert.Contains("<tpEmis>6</tpEmis>", contingencia.Xml);
                // RetornaSituacaoNFe answers a pipe-separated string. For this number the test
                // fixes it as False|0|False|2, then the number twice, then 1.
                Assert.Equal("False|0|False|2|" + notaFiscal + "|" + notaFiscal + "|1", new clsNotaFiscalEletronica().RetornaSituacaoNFe(1, notaFiscal, false, 1));
                DataTable faturamento = new clsFaturamento().Pesquisar(int.MinValue, DateTime.MinValue, DateTime.MinValue, false, int.MinValue, notaFiscal,
                    int.MinValue, null, null, int.MinValue, 10, 1, string.Empty).Tables[0];
                Assert.Equal(contingencia.ChaveAcesso, faturamento.Rows[0]["nr_chave"].ToString());

                fs.Carregar(1, notaFS, true);
                Assert.Equal(2, fs.TipoEmissao);
                Assert.NotEqual(clsNotaFiscalEletronica.Situacao.Pendente, fs.CodigoNotaFiscalEletronicaSituacao);
                Assert.Equal(100, fs.CodigoResposta);
                // The security-paper key carries tpEmis 2 at the same index.
                Assert.Equal("2", fs.ChaveAcesso.Substring(34, 1));
                dpec.Carregar(1, notaDPEC, true);
                Assert.Equal(4, dpec.TipoEmissao);
                Assert.Equal(clsNotaFiscalEletronica.Situacao.Pendente, dpec.CodigoNotaFiscalEletronicaSituacao);
                Assert.Equal("4", dpec.ChaveAcesso.Substring(34, 1));
                // The Id attribute must be rebuilt from the new key, so it carries tpEmis 4 as
                // well.
                Assert.Contains("Id=\"NFe" + dpec.ChaveAcesso + "\"", dpec.Xml);
                XmlDocument nfe = new XmlDocument();
                nfe.LoadXml(dpec.Xml);
                // The first child of dest is taken generically, so the check holds whichever
                // document tag the recipient has.
                XmlNode destinatario = nfe.GetElementsByTagName("dest")[0].FirstChild;
                clsNotaFiscalEletronica declaracao = new clsNotaFiscalEletronica();
                // The declaration is found by "DPEC" plus the 14 key digits from index 6, the
                // issuer's CNPJ that follows cUF and AAMM.
                declaracao.Carregar(1, "DPEC" + dpec.ChaveAcesso.Substring(6, 14));
                Assert.Contains("<chNFe>" + dpec.ChaveAcesso + "</chNFe><" + destinatario.Name + ">" + destinatario.InnerText + "<", declaracao.Xml);
            });
        }

        // The RPS of a service billing is built and signed by EnviaNFeServico, queued, sent to São Paulo by
        // EnvioNFeServico, and the NFS-e number and verification code the prefecture gives are recorded.
        [Fact]
        public void RpsAssinadoEnviadoERegistradoComNumeroDaNfse()
        {
            Sessao.Executar(() =>
            {
                int cliente;
                // NumeroRPS 0 with an ISS rate of 5 makes a service billing, whose RPS number
                // comes back through Faturar's out argument.
                clsFaturamento servico = new clsFaturamento { NumeroRPS = 0, AliquotaIss = 5m };
                int rps;
                int codigo = Faturar(servico, PedidoDeDoisItens(out cliente, 1401), out rps);
                object empresa = System.Web.HttpContext.Current.Session["v_admin_empresa_nome"];
                // Swaps the company name for one with no folder, so the certificate path can't be
                // found. The real name is put back right after the failing call.
                System.Web.HttpContext.Current.Session["v_admin_empresa_nome"] = "Sem Pasta";
                Assert.Contains("CERTIFICADO.pfx", Record.Exception(() => new clsFaturamento().EnviaNFeServico(codigo, 1, 1, true, false, string.Empty)).Message);
                System.Web.HttpContext.Current.Session["v_admin_empresa_nome"] = empresa;
                Assert.True(new clsFaturamento().EnviaNFeServico(codigo, 1, 1, true, false, string.Empty));
                // Sends the queued RPS to the prefecture and records its answer on the row.
                new clsNotaFiscalEletronica().EnvioNFeServico(1, string.Empty, 2, 1);

                clsNotaFiscalEletronica nfse = new clsNotaFiscalEletronica();
                // The NFS-e is loaded by its RPS. The prefecture's verification code is expected
                // in ProtocoloAutorizacao as 8 uppercase hexadecimal characters.
                nfse.Carregar(1, rps, 1);
                Assert.Equal(clsNotaFiscalEletronica.Situacao.Processado, nfse.CodigoNotaFiscalEletronicaSituacao);
                Assert.True(nfse.NumeroNF > 0);
                Assert.Matches("^[0-9A-F]{8}$", nfse.ProtocoloAutorizacao);
                Assert.Contains("<Signature", nfse.Xml);

                // A taker with no e-mail and a complement of 26 characters between spaces is sent as well.
                codigo = Faturar(new clsFaturamento { NumeroRPS = 0, AliquotaIss = 5m }, PedidoDeDoisItens(out cliente, 1401), out rps);
                // The complement carries leading, trailing and inner spaces and is 26 characters
                // once trimmed. The e-mail is cleared on the person row joined through the
                // customer's address.
                lormero.AcessoDados.SqlHelper.ExecuteNonQuery(clsBase.Decrypt(System.Web.HttpContext.Current.Session["v_connectionstring"].ToString(), "<chave-secreta>", true),
                    CommandType.Text, "UPDATE tb_endereco e LEFT JOIN tb_pessoa p ON p.cd_endereco = e.cd_endereco SET e.ds_complemento = '   Bloco B, sala 1204, fundos   ', "
                    + "p.ds_email = NULL WHERE e.ds_dono = 'cliente' AND e.cd_dono = @c", new System.Data.SqlClient.SqlParameter("@c", cliente));
                // Success is the only check for this taker.
                Assert.True(new clsFaturamento().EnviaNFeServico(codigo, 1, 1, false, false, string.Empty));

                // A taker with a formatted CPF goes as CPF, in digits; a formatted municipal registration of 7 digits as 8.
                string conexao = clsBase.Decrypt(System.Web.HttpContext.Current.Session["v_connectionstring"].ToString(), "<chave-secreta>", true);
                codigo = Faturar(new clsFaturamento { NumeroRPS = 0, AliquotaIss = 5m }, PedidoDeDoisItens(out cliente, 1401), out rps);
                // The customer loses its CNPJ and gets a CPF written with dots and a dash. The
                // company's municipal registration becomes 7 digits with a dot and a dash.
                lormero.AcessoDados.SqlHelper.ExecuteNonQuery(conexao, CommandType.Text, "UPDATE tb_cliente SET nr_cnpj = NULL, nr_cpf = '529.982.247-25' WHERE cd_cliente = " + cliente);
                lormero.AcessoDados.SqlHelper.ExecuteNonQuery(conexao, CommandType.Text, "UPDATE tb_configuracao SET nr_IM = '234.567-8'");
                try { Assert.True(new clsFaturamento().EnviaNFeServico(codigo, 1, 1, false, false, string.Empty)); }
                finally { lormero.AcessoDados.SqlHelper.ExecuteNonQuery(conexao, CommandType.Text, "UPDATE tb_configuracao SET nr_IM = '12345678'"); }
                nfse.Carregar(1, rps, 1);
                // 529.982.247-25 stripped of punctuation gives the 11 digits 52998224725.
                Assert.Contains("<CPFCNPJTomador><CPF>52998224725</CPF></CPFCNPJTomador>", nfse.Xml);
                // 234.567-8 becomes 2345678, left-padded with a zero to 8 digits.
                Assert.Contains("<InscricaoPrestador>02345678</InscricaoPrestador>", nfse.Xml);
            });
        }

        /// <summary>The test certificate (made by .ci/servicos) with which "another company" signs what it authorises.</summary>
        static X509Certificate2 CertificadoTeste()
        {
            // Read from the empresa folder with a fixed password, unlike AssinarPendentes, which
            // uses the company's own folder and stored password.
            return new X509Certificate2(new System.Configuration.AppSettingsReader().GetValue("lormero.caminho.fisico", typeof(string)) + "empresa/CERTIFICADO.pfx", "lormero-nfe");
        }

        /// <summary>A key of cUF 35 and this month for a CNPJ, model, number and code, with its check digit.</summary>
        static string Chave(string cnpj, string modelo, int numero, string codigo)
        {
            // cUF 35, AAMM, a 14-digit CNPJ, a 2-digit model, series 001, the number padded to 9,
            // tpEmis 1 and an 8-digit code make 43 digits. RetornaDV appends the 44th. For
            // example, number 42 is written 000000042.
            string chave = "35" + DateTime.Now.ToString("yyMM") + cnpj + modelo + "001" + numero.ToString("000000000") + "1" + codigo;
            return chave + new clsFaturamento().RetornaDV(chave);
        }

        // Documents the national environment holds for the company are downloaded by NSU: a supplier's NF-e first as
        // a summary, which the recipient's manifest (ciência da operação) turns into the whole NF-e, then stored; and a
        // carrier's CT-e that names the company, stored as an inbound CT-e.
        [Fact]
        public void DocumentosDistribuidosPorNsuComManifestoDoDestinatario()
        {
            Sessao.Executar(() =>
            {
                // Taken from the current second modulo 900000000, so it fits the 9-digit field and
                // changes between runs.
                int numero = (int)(DateTime.Now.Ticks / 10000000 % 900000000);
                string chaveNFe = Chave("99888777000166", "55", numero, "12345678");
                string nfe = NotaDeFornecedor(chaveNFe);
                // Keeps only the NFe element and adds its namespace. It replaces number, code,
                // emission time and check digit to agree with chaveNFe; 6 is the length of
                // "</NFe>".
                nfe = nfe.Substring(nfe.IndexOf("<NFe>"), nfe.IndexOf("</NFe>") + 6 - nfe.IndexOf("<NFe>")).Replace("<NFe>", "<NFe xmlns=\"http://www.portalfiscal.inf.br/nfe\">")
                    .Replace("<nNF>4321</nNF>", "<nNF>" + numero + "</nNF>").Replace("<cNF>23456789</cNF>", "<cNF>12345678</cNF>")
                    .Replace("<dhEmi>2025-01-10T10:00:00-03:00</dhEmi>", "<dhEmi>" + DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:sszzz") + "</dhEmi>")
                    .Replace("<cDV>0</cDV>", "<cDV>" + chaveNFe.Substring(43) + "</cDV>");
                XmlDocument lote = new XmlDocument();
                // indSinc 1 asks for synchronous processing, so the relay answers with cStat 100
                // directly. The NF-e is signed with the test certificate.
                lote.LoadXml("<enviNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"><idLote>1</idLote><indSinc>1</indSinc>"
                    + new AssinaturaDigital().Assinar(nfe, "infNFe", CertificadoTeste()) + "</enviNFe>");
                ConexaoNova.Conexao relay = new ConexaoNova.Conexao();
                Assert.Contains("<cStat>100</cStat>", relay.AutorizacaoParam(string.Empty, string.Empty, lote.DocumentElement));

                // Same numbering for the CT-e key, with model 57.
                string chaveCTe = Chave("55444333000122", "57", numero, "87654321");
                XmlDocument cte = new XmlDocument();
                // The recipient CNPJ is the one the voiding in this file uses as issuer, which is
                // how the CT-e names the company.
                cte.LoadXml("<CTe xmlns=\"http://www.portalfiscal.inf.br/cte\"><infCte versao=\"4.00\" Id=\"CTe" + chaveCTe + "\"><ide><cUF>35</cUF><cCT>87654321</cCT>"
                    + "<CFOP>5353</CFOP><natOp>Prestacao de servico de transporte</natOp><mod>57</mod><serie>1</serie><nCT>" + numero + "</nCT><dhEmi>"
                    + DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:sszzz") + "</dhEmi><tpImp>1</tpImp><tpEmis>1</tpEmis><cDV>" + chaveCTe.Substring(43) + "</cDV><tpAmb>2</tpAmb>"
                    + "<tpCTe>0</tpCTe><modal>01</modal><tpServ>0</tpServ><toma3><toma>3</toma></toma3></ide>"
                    + "<emit><CNPJ>55444333000122</CNPJ><IE>222222222222</IE><xNome>Transportadora Rapida Ltda</xNome><enderEmit><xLgr>Rua da Carga</xLgr><nro>9</nro>"
                    + "<xBairro>Porto</xBairro><cMun>3548500</cMun><xMun>Santos</xMun><CEP>11010000</CEP><UF>SP</UF></enderEmit></emit>"
                    + "<rem><CNPJ>99888777000166</CNPJ><xNome>Fornecedor de Aco Ltda</xNome></rem><dest><CNPJ>11222333000181</CNPJ><xNome>Empresa Exemplo Ltda</xNome></dest>"
                    + "<vPrest><vTPrest>80.00</vTPrest><vRec>80.00</vRec></vPrest></infCte></CTe>");
                // AssinaturaDigital signs an element under an NFe: the CT-e is signed under that name, then named back.
                cte.LoadXml(new AssinaturaDigital().Assinar(cte.OuterXml.Replace("<CTe ", "<NFe ").Replace("</CTe>", "</NFe>"), "infCte", CertificadoTeste())
                    .Replace("<NFe ", "<CTe ").Replace("</NFe>", "</CTe>"));
                // CTE answers an XmlNode, whose OuterXml must carry cStat 100.
                Assert.Contains("<cStat>100</cStat>", relay.CTE(string.Empty, cte.DocumentElement, string.Empty).OuterXml);

                // First download by NSU: the NF-e is expected only as a summary, pending the
                // recipient's manifest.
                new clsNotaFiscalEletronica().SearchNFeSefaz();
                NotaFiscalBusca.clsNotaFiscalEletronicaBusca resumo = new NotaFiscalBusca.clsNotaFiscalEletronicaBusca();
                resumo.Carregar(chaveNFe);
                Assert.Equal(NotaFiscalBusca.clsNotaFiscalEletronicaBusca.StatusManifestacao.NF_Pendente_Manifestacao, resumo.StatusDaManifestacao);
                string mensagem;
                // The ciência da operação manifest is what lets the next search bring the whole
                // XML.
                Assert.True(clsNotaFiscalEletronica.WebServiceManifestoDestinatario(chaveNFe,
                    NotaFiscalBusca.clsNotaFiscalEletronicaBusca.ManifestacaoDestinatario.CienciaDaOperacao, string.Empty, out mensagem));
                // The second download must store the whole NF-e as an inbound one.
                new clsNotaFiscalEletronica().SearchNFeSefaz();
                clsNotaFiscalEletronica entrada = new clsNotaFiscalEletronica();
                entrada.Carregar(chaveNFe);
                Assert.True(entrada.NFEntrada);
                Assert.Contains("Chapa de aco", entrada.Xml);
                resumo.Carregar(chaveNFe);
                Assert.True(resumo.XmlCompleto);
                Assert.Equal(numero, resumo.NumeroNotaFiscal);
                // A search by supplier CNPJ, number and the new manifest status must find exactly
                // this NF-e.
                Assert.Equal(1, resumo.Pesquisar("99888777000166", numero, NotaFiscalBusca.clsNotaFiscalEletronicaBusca.StatusManifestacao.CienciaDaOperacao,
                    NotaFiscalBusca.clsNotaFiscalEletronicaBusca.Tipo.NFe, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 1, 10, string.Empty).Tables[0].Rows.Count);

                // CT-e distribution is a separate search. The stored document is then loaded by
                // its key.
                new clsNotaFiscalEletronica().SearchCTeSefaz();
                clsNotaFiscalEletronica conhecimento = new clsNotaFiscalEletronica();
                conhecimento.Carregar(chaveCTe);
                Assert.Equal(clsNotaFiscalEletronica.Tipo.CTe, conhecimento.CodigoNotaFiscalEletronicaTipo);
                Assert.Contains("Transportadora Rapida", conhecimento.XmlResposta);
            });
        }

        // The DANFE (PDF) and the XML of an authorised NF-e are e-mailed to the recipient; the SMTP server receives
        // the message with both attached.
        [Fact]
        public void DanfeEXmlDaNotaAutorizadaPorEmail()
        {
            Sessao.Executar(() =>
            {
                clsNotaFiscalEletronica nota = NotaAutorizada();
                // The address carries the NF-e number, so this message can be told apart in the
                // shared log.
                string destinatario = "danfe-" + nota.NumeroNF + "@cliente.example";
                Assert.True(new clsNotaFiscalEletronica().DisparaEmail(nota.CodigoNotaFiscalEletronica, false, 1, destinatario, string.Empty, string.Empty));

                // The message is read from the SMTP server's log. The last marker picks the most
                // recent message.
                string recebidos = System.IO.File.ReadAllText("/tmp/lormero-smtp.log");
                string mensagem = recebidos.Substring(recebidos.LastIndexOf("---------- MESSAGE FOLLOWS ----------"));
                Assert.Contains("To: " + destinatario, mensagem);
                Assert.Contains("filename=Distribuicao_" + nota.ChaveAcesso + "-nfe.xml", mensagem);
                // The PDF body starts after the blank line that follows its filename header and
                // ends at the next blank line. Line breaks are removed before Base64 decoding.
                string pdf = mensagem.Substring(mensagem.IndexOf("filename=DANFe_" + nota.ChaveAcesso + "-nfe.pdf"));
                pdf = pdf.Substring(pdf.IndexOf("\n\n") + 2);
                // Code page 28591 is ISO-8859-1, which maps each byte to one char. The decoded
                // bytes can then be searched for the PDF header and the item text.
                pdf = System.Text.Encoding.GetEncoding(28591).GetString(Convert.FromBase64String(pdf.Substring(0, pdf.IndexOf("\n\n")).Replace("\n", "")));
                Assert.StartsWith("%PDF", pdf);
                Assert.Contains("Parafuso sextavado", pdf);
            });
        }
    }
}
