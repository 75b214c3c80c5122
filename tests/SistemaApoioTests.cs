/*
 * Integration tests of support services. Each runs its body through Sessao.Executar inside the
 * hosted application's logged-in request. They cover error logging to the admin database with the
 * support e-mail, sales-force chart XML and dashboards, attachments written under the company
 * folder with the file repository, minimum-stock alert queries through a decrypted company
 * connection string, and question and answer history with sales-order project control. Each test
 * makes its own rows, tagged with a new GUID, a tick-based mark or a freshly inserted customer
 * code. Lookups by description or code therefore find only that test's rows, even in a database
 * that keeps rows from earlier runs. The bodies read HttpContext, the session and web.config app
 * settings, so they work only when run through Sessao.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Configuration;
using System.Xml;
using lormero.AcessoDados;
using Xunit;

namespace lormero.Negocio.Tests
{
    /// <summary>
    /// Holds no fields. The facts share only the host session, and Sessao runs their bodies one at
    /// a time under its lock.
    /// </summary>
    public class SistemaApoioTests
    {
        /// <summary>The error row is in the admin database and the support message reaches the SMTP server.</summary>
        [Fact]
        public void ErroGravadoNoLogDoAdminEEnviadoAoSuporte()
        {
            // The body runs in the host's request, which is where HttpContext, the session and the
            // web.config app settings read below come from.
            Sessao.Executar(() =>
            {
                // A new GUID in the text makes the message unique. The later query by ds_msg_erro
                // then matches only this call's row, and Assert.Single holds even when earlier
                // runs left rows in tb_log_erro.
                string mensagem = "Falha de teste " + Guid.NewGuid().ToString("N");
                // The SMTP server and port come from the app settings. Convert.ToInt32 throws if
                // the port setting is missing or not a number, which fails the test before
                // anything is logged.
                clsUtil.GravaLogErro(DateTime.Now, "pedido.aspx", mensagem, 1, "admin@empresa.example", "127.0.0.1", "em clsPedidoVenda.Inserir", "teste",
                    WebConfigurationManager.AppSettings["lormero.email.SMTPServer"], Convert.ToInt32(WebConfigurationManager.AppSettings["lormero.email.port"]));

                // The error row is read from the admin database, not the company one. Its
                // connection string is kept encrypted under lormero.ConexaoBaseDeDados and must be
                // decrypted before SqlHelper can use it.
                string admin = clsBase.Decrypt(WebConfigurationManager.AppSettings["lormero.ConexaoBaseDeDados"], "<chave-secreta>", true);
                // The message goes in as a SQL parameter, so its text needs no quoting. Tables[0]
                // is the result of the single SELECT.
                DataTable log = SqlHelper.ExecuteDataset(admin, CommandType.Text, "SELECT ds_login_usuario FROM tb_log_erro WHERE ds_msg_erro = @m",
                    new SqlParameter("@m", mensagem)).Tables[0];
                // Assert.Single fails on zero or on duplicate rows and returns the one row. Its
                // first column is the login passed to GravaLogErro.
                Assert.Equal("admin@empresa.example", ((DataRow)Assert.Single(log.Rows))[0]);

                // The SMTP server prints each message; the body goes base64-encoded (UTF-8).
                string recebido = File.ReadAllText("/tmp/lormero-smtp.log");
                // LastIndexOf picks the most recent message in the SMTP server's log. If nothing
                // was logged, it returns -1 and Substring throws, which fails the test.
                string corpo = recebido.Substring(recebido.LastIndexOf("X-Peer:"));
                // Skip(1) drops the X-Peer line itself, and TakeWhile stops at the marker line
                // that closes the printed message. The base64 lines are joined so they can be
                // decoded as one string.
                corpo = string.Concat(corpo.Split('\n').Skip(1).TakeWhile(l => !l.StartsWith("------------ END")));
                // The decoded body must hold the labelled text of the same GUID message, which
                // ties the e-mail to the row checked above.
                Assert.Contains("Mensagem de erro: " + mensagem, Encoding.UTF8.GetString(Convert.FromBase64String(corpo)));

                // A send that fails (no SMTP server on the port) goes to the event log and keeps the row.
                clsUtil.GravaLogErro(DateTime.MinValue, "pedido.aspx", mensagem + " sem envio", int.MinValue, string.Empty, "127.0.0.1", "", "teste", "127.0.0.1", 2599);
                // The call above passes DateTime.MinValue for the time, int.MinValue for the user
                // code, an empty login, and port 2599 with no listener, so its send fails. The row
                // is then looked up by its own changed message text.
                log = SqlHelper.ExecuteDataset(admin, CommandType.Text, "SELECT cd_usuario, dt_ocorrencia FROM tb_log_erro WHERE ds_msg_erro = @m",
                    new SqlParameter("@m", mensagem + " sem envio")).Tables[0];
                // An int.MinValue user code is expected to be stored as NULL.
                Assert.Equal(DBNull.Value, ((DataRow)Assert.Single(log.Rows))["cd_usuario"]);
                // Unlike the user code, a DateTime.MinValue time still leaves dt_ocorrencia
                // filled.
                Assert.NotEqual(DBNull.Value, log.Rows[0]["dt_ocorrencia"]);
            });
        }

        /// <summary>The sales-force charts built from saved customers; a dashboard saved, changed, loaded and deleted.</summary>
        [Fact]
        public void GraficosDaForcaDeVendasEDashboard()
        {
            Sessao.Executar(() =>
            {
                // Ticks as text tag every description this test writes, so chart sets and
                // dashboards from other runs can be told apart. Substring(4, 14) below needs at
                // least 18 digits, which current tick counts have.
                string marca = DateTime.Now.Ticks.ToString();
                // Inserts a region named with the mark and finds its code by searching that exact
                // description, with int.MinValue in place of a code. Rows[0] throws if the insert
                // left nothing to find.
                Func<string, int> regiao = nome =>
                {
                    clsDominioBase r = new clsDominioBase(clsDominioBase.Tipodominio.Regiao) { Descricao = nome + marca, CodigoUsuario = 1 };
                    r.Inserir();
                    return Convert.ToInt32(r.Pesquisar(int.MinValue, nome + marca).Tables[0].Rows[0]["cd_regiao"]);
                };
                // Two regions: the loop below gives Norte two customers and Sul one, which are the
                // chart values 2 and 1 asserted later.
                int norte = regiao("Norte "), sul = regiao("Sul ");
                // An account-executive code from 100000 to 199999, taken from the tick count.
                // Ticks are positive, so the remainder is 0 to 99999.
                int executivo = 100000 + (int)(DateTime.Now.Ticks % 100000);
                // Customer table handed to the representative. It receives only the Norte
                // customers, each at commission 2.
                DataTable clientes = new DataTable();
                clientes.Columns.Add("cd_cliente", typeof(int));
                clientes.Columns.Add("nr_perc_comissao", typeof(decimal));
                foreach (int cdRegiao in new[] { norte, norte, sul })
                {
                    // The loop runs for norte, norte, sul, so three customers are saved, each with
                    // a region and user 1.
                    clsCliente cliente = new clsCliente { RazaoSocial = "Cliente " + cdRegiao, CodigoRegiao = cdRegiao, CodigoUsuario = 1 };
                    // ExecutivosConta starts without columns, so both are added before the row.
                    cliente.ExecutivosConta.Columns.Add("cd_executivo_conta", typeof(int));
                    cliente.ExecutivosConta.Columns.Add("nr_perc_comissao", typeof(decimal));
                    // The same executive at 1 percent on all three customers ties them all to one
                    // set in the executive chart.
                    cliente.ExecutivosConta.Rows.Add(executivo, 1m);
                    // Inserir returns the new customer's code, used for the follow-up and the
                    // representative rows.
                    int codigo = cliente.Inserir();
                    // One appointment per customer, in the year the executive chart is later asked
                    // for. Three customers therefore give that chart the value 3.
                    new clsFollowUp { Data = new DateTime(2031, 3, 1), Responsavel = 1, Cliente = codigo, Descricao = "Visita" }.InserirCompromisso(1);
                    if (cdRegiao == norte)
                        clientes.Rows.Add(codigo, 2m);
                }
                // The representative takes the two Norte rows. marca.Substring(4, 14) gives a
                // 14-digit CNPJ that changes with the run.
                new clsRepresentante { RazaoSocial = "Representante " + marca, CNPJ = marca.Substring(4, 14), Comissao = 4, Clientes = clientes }.Inserir(1);

                clsGrafico grafico = new clsGrafico();
                // Parses each chart result as XML. LoadXml throws on malformed output, which fails
                // the test.
                Func<string, XmlDocument> ler = texto => { XmlDocument d = new XmlDocument(); d.LoadXml(texto); return d; };
                XmlDocument porRegiao = ler(grafico.ForcaVendasClientesRegiao(DateTime.Now.Year));
                // Only sets whose label carries the mark are counted, so regions from other runs
                // are ignored. Exactly this run's two regions are expected.
                Assert.Equal(2, porRegiao.SelectNodes("/chart/set[contains(@label, '" + marca + "')]").Count);
                Assert.Equal("2", porRegiao.SelectSingleNode("/chart/set[@label='Norte " + marca + "']/@value").Value);
                Assert.Equal("1", porRegiao.SelectSingleNode("/chart/set[@label='Sul " + marca + "']/@value").Value);
                // The representative chart for the new Norte region in the current year. Its first
                // set is expected to be this run's representative with value 2, the two Norte
                // customers.
                XmlNode representante = ler(grafico.ForcaVendasAbrangenciaRepresentantenaRegiao(DateTime.Now.Year, norte)).SelectSingleNode("/chart/set");
                Assert.Equal("Representante " + marca, representante.Attributes["label"].Value);
                Assert.Equal("2", representante.Attributes["value"].Value);
                // Visits are counted for the year of the follow-ups, not the current year,
                // filtered by this run's executive.
                XmlNode visitas = ler(grafico.ForcaVendasClientesPorExecutivo(2031, executivo)).SelectSingleNode("/chart/set");
                Assert.Equal("3", visitas.Attributes["value"].Value);

                // A dashboard with two entries, 1 and 2, saved by user 1.
                clsDashboard dashboard = new clsDashboard { DashBoard = "Painel " + marca, CodigoUsuario = 1 };
                dashboard.Dashboards = new ArrayList { 1, 2 };
                dashboard.Inserir();
                // Selecting by name alone returns the dashboard in Tables[0] and one row per entry
                // in Tables[1], so two rows are expected.
                DataSet lido = new clsDashboard { DashBoard = "Painel " + marca }.Selecionar();
                int codigoDashboard = Convert.ToInt32(((DataRow)Assert.Single(lido.Tables[0].Rows))["cd_dashboard"]);
                Assert.Equal(2, lido.Tables[1].Rows.Count);
                // A new object carrying the stored code replaces the name and cuts the entries to
                // one. The update is keyed by CodigoDashBoard.
                clsDashboard alterado = new clsDashboard { CodigoDashBoard = codigoDashboard, DashBoard = "Painel novo " + marca, CodigoUsuario = 1 };
                alterado.Dashboards = new ArrayList { 1 };
                alterado.Alterar();
                // Read again by code, since the name has changed.
                lido = new clsDashboard { CodigoDashBoard = codigoDashboard }.Selecionar();
                Assert.Equal("Painel novo " + marca, lido.Tables[0].Rows[0]["ds_dashboard"]);
                // After the change, the third table is expected to hold a single row with
                // cd_usuario 1, the user passed with the change.
                Assert.Equal(1, Convert.ToInt32(((DataRow)Assert.Single(lido.Tables[2].Rows))["cd_usuario"]));
                // Excluir on the changed object removes the dashboard. Selecting by its code then
                // returns an empty first table.
                alterado.Excluir();
                Assert.Empty(new clsDashboard { CodigoDashBoard = codigoDashboard }.Selecionar().Tables[0].Rows);
            });
        }

        /// <summary>An attachment saved with its bytes in the company folder, loaded, searched, changed and deleted; a
        /// file-repository entry.</summary>
        [Fact]
        public void AnexoComArquivoNaPastaDaEmpresaERepositorio()
        {
            Sessao.Executar(() =>
            {
                // A fresh customer whose code also names the attachment file, so file names do not
                // clash across runs.
                int cliente = new clsCliente { RazaoSocial = "Cliente com Anexo", CodigoUsuario = 1 }.Inserir();
                // The folder is the physical path from app settings, then the company folder kept
                // in the session at login, then anexos. ToString throws if the session value is
                // missing.
                string pasta = Path.Combine(WebConfigurationManager.AppSettings["lormero.caminho.fisico"], HttpContext.Current.Session["v_admin_empresa_pasta"].ToString(), "anexos");
                clsAnexo anexo = new clsAnexo { CodigoCliente = cliente, CaminhoAnexo = "anexos/contrato" + cliente + ".pdf", ImprimeDocumento = true, CodigoUsuario = 1 };
                // GravarImagem writes the bytes under that folder before the row is inserted. The
                // read-back below compares the file's content with the expected text.
                anexo.GravarImagem(pasta, "contrato" + cliente + ".pdf", new byte[] { 37, 80, 68, 70 });
                int codigo = anexo.Inserir();
                Assert.Equal("%PDF", File.ReadAllText(Path.Combine(pasta, "contrato" + cliente + ".pdf")));

                // A fresh object filled by Carregar from the stored row must give back the path
                // and customer that were inserted.
                clsAnexo lido = new clsAnexo();
                lido.Carregar(codigo);
                Assert.Equal("anexos/contrato" + cliente + ".pdf", lido.CaminhoAnexo);
                Assert.Equal(cliente, lido.CodigoCliente);
                // Searching by customer yields exactly one attachment, carrying the code Inserir
                // returned. Selecionar by customer also gives one row.
                Assert.Equal(codigo, Convert.ToInt32(((DataRow)Assert.Single(new clsAnexo().PesquisarCliente(cliente).Rows))["cd_anexo"]));
                Assert.Single(new clsAnexo { CodigoCliente = cliente }.Selecionar().Tables[0].Rows);
                // Only the path changes. The reload checks that Alterar kept the customer as well.
                lido.CaminhoAnexo = "anexos/contrato" + cliente + "-assinado.pdf";
                lido.Alterar();
                clsAnexo alterado = new clsAnexo();
                alterado.Carregar(codigo);
                Assert.Equal("anexos/contrato" + cliente + "-assinado.pdf", alterado.CaminhoAnexo);
                Assert.Equal(cliente, alterado.CodigoCliente);
                alterado.Excluir();
                // After Excluir, the customer has no attachments left.
                Assert.Empty(new clsAnexo().PesquisarCliente(cliente).Rows);

                // A product for the file repository. Its number reuses the customer code, so it is
                // new on each run.
                int produto = new clsProduto { NumeroCodigoProduto = "RA-" + cliente, NomeProduto = "Produto com desenho" }.Inserir(1, true);
                clsRepositorioArquivo repositorio = new clsRepositorioArquivo { CodigoProduto = produto };
                // DtItens has no columns until these are added, and Inserir reads the items from
                // them.
                foreach (string coluna in new[] { "nr_posicao_ordem_producao", "ds_posicao_ordem_producao", "ds_arquivo", "ds_filename", "cd_repositorio_arquivos", "fg_anexa_arquivos_email" })
                    repositorio.DtItens.Columns.Add(coluna);
                // Only the file name, the file path and the e-mail flag are filled; the other
                // columns stay null.
                repositorio.DtItens.Rows.Add(null, null, "desenho.dwg", "arquivos/desenho.dwg", null, true);
                repositorio.Inserir(1);
                clsRepositorioArquivo carregado = new clsRepositorioArquivo();
                // Loading by product alone, with int.MinValue everywhere else, returns the one
                // file. It also fills DescProduto with the product's name.
                DataTable arquivos = carregado.Carregar(int.MinValue, produto, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue);
                Assert.Equal("arquivos/desenho.dwg", ((DataRow)Assert.Single(arquivos.Rows))["ds_filename"]);
                Assert.Equal("Produto com desenho", carregado.DescProduto);
                // A file of a budget loaded first does not narrow the next load to that budget.
                new clsRepositorioArquivo { CodigoReqCompra = produto, Orcamento = produto, DtItens = repositorio.DtItens }.Inserir(1);
                // Both loads go through the same carregado object. After the load by the sixth
                // argument finds the one copied row, the load by product must still find its
                // single row.
                Assert.Single(carregado.Carregar(int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, produto, int.MinValue).Rows);
                Assert.Single(carregado.Carregar(int.MinValue, produto, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue).Rows);
            });
        }

        /// <summary>The minimum-stock alert data of each company, read through the connection string the caller decrypts.</summary>
        [Fact]
        public void AlertaDeEstoqueMinimoPelaConexaoDaEmpresa()
        {
            Sessao.Executar(() =>
            {
                string marca = DateTime.Now.Ticks.ToString();
                // A raw material with minimum stock 5 and no movements, tagged by the mark so it
                // can be picked from the alert result.
                new Segmento.Terceirista.clsMateriaPrima { CodigoMateriaPrima = "MP" + marca, DescricaoMateriaPrima = "Essência " + marca, QuantidadeMinimaEstoque = 5m }.Inserir(1, true);
                clsAlertaEmail alerta = new clsAlertaEmail();
                // The admin list is expected to hold exactly one company. Its ds_banco is
                // encrypted and is decrypted here before any alert query gets it.
                DataRow empresa = (DataRow)Assert.Single(alerta.PesquisaTodasEmpresas().Rows);
                string conexao = clsBase.Decrypt(empresa["ds_banco"].ToString(), "<chave-secreta>", true);
                // The company is expected not to allow minimum-stock alert e-mails. The stock
                // query below still returns data for it.
                Assert.False(alerta.RertornaPermissaoEnvioEmailAlertaEstoqueMinimo(conexao));
                // The new material is expected among the results with its minimum of 5 and a
                // current stock of 0, as nothing was ever received.
                DataTable abaixo = alerta.ConsultaEstoqueMinimo(conexao, 2).Tables[0];
                // Select with a filter expression, then Single, which throws unless exactly one
                // row has this run's description.
                DataRow materia = abaixo.Select("ds_descricao = 'Essência " + marca + "'").Single();
                Assert.Equal(5m, materia["nr_estoque_minimo"]);
                Assert.Equal(0m, materia["nr_estoque_atual"]);
            });
        }

        /// <summary>A question history and an answer saved and searched; project control of a sales order saved and loaded.</summary>
        [Fact]
        public void PerguntaRespostaEControleDeProjeto()
        {
            Sessao.Executar(() =>
            {
                string marca = DateTime.Now.Ticks.ToString();
                int cliente = new clsCliente { RazaoSocial = "Cliente Pesquisado", CodigoUsuario = 1 }.Inserir();
                // Inserir returns the history code. The search by the mark text below must find
                // one row with that code at version 1.
                int historico = new clsPerguntaHistorico { DsPerguntaHistorico = "Como avalia a entrega? " + marca, IndTipoResposta = 1 }.Inserir(1);
                DataRow pergunta = (DataRow)Assert.Single(new clsPerguntaHistorico().Pesquisar(int.MinValue, int.MinValue, int.MinValue, marca, true, 1, 10).Rows);
                Assert.Equal(historico, Convert.ToInt32(pergunta["cd_pergunta_historico"]));
                Assert.Equal(1, Convert.ToInt32(pergunta["cd_versao"]));

                // The answer is tied to the question code from the search row, not the history
                // code Inserir returned, together with version 1.
                int cdPergunta = Convert.ToInt32(pergunta["cd_pergunta"]);
                int resposta = new clsResposta { CdCliente = cliente, CdPergunta = cdPergunta, CdVersaoPergunta = 1, DsResposta = "Pontual" }.Inserir(1);
                // Searching answers by customer returns the one answer, joined with its question's
                // history text.
                DataRow achada = (DataRow)Assert.Single(new clsResposta().Pesquisar(int.MinValue, cliente, int.MinValue, string.Empty, 1, 10).Rows);
                Assert.Equal(resposta, Convert.ToInt32(achada["cd_resposta"]));
                Assert.Equal("Como avalia a entrega? " + marca, achada["ds_pergunta_historico"]);

                // An order number derived from the customer code, so each run uses a different
                // one.
                int pedido = 500000 + cliente;
                clsControleProjetoPedidoVenda controle = new clsControleProjetoPedidoVenda
                {
                    PedidoVenda = pedido, Cliente = cliente, CodigoProduto = 7, NumeroProjeto = "PRJ-" + cliente, OrdemItem = 1,
                    StatusAtual = clsControleProjetoPedidoVenda.StatusProjeto.EmAndamento, PrevisaoEntrega = new DateTime(2031, 6, 30), CodigoUsuario = 1
                };
                // Inserir is expected to return a positive number when the row is saved.
                Assert.True(controle.Inserir() > 0);
                // The constructor taking order and product codes loads the stored project control,
                // matched on the same product 7.
                clsControleProjetoPedidoVenda carregado = new clsControleProjetoPedidoVenda(pedido, 7);
                Assert.Equal("PRJ-" + cliente, carregado.NumeroProjeto);
                Assert.Equal(clsControleProjetoPedidoVenda.StatusProjeto.EmAndamento, carregado.StatusAtual);
                Assert.Equal(new DateTime(2031, 6, 30), carregado.PrevisaoEntrega);
                // No closing date was set, so Fechamento reads back as DateTime.MinValue.
                Assert.Equal(DateTime.MinValue, carregado.Fechamento);
            });
        }
    }
}
