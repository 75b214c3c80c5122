using System;
using System.Data;
using System.Linq;
using Xunit;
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
                int cliente = (int)(DateTime.Now.Ticks % 100000000);
                clsSolicitacaoProjeto solicitacao = new clsSolicitacaoProjeto { CodigoCliente = cliente, DataEntrada = new DateTime(2024, 3, 4), TipoSolicitacao = 1, EnviaAprovacao = true };
                solicitacao.Concorrente.Columns.Add("cd_concorrente", typeof(int));
                solicitacao.Concorrente.Rows.Add(7);
                solicitacao.SolicitacaoProjetoBriefing.Add(new clsSolicitacaoProjetoBriefing { NomeProjeto = "Lavanda", ValorPotencial = 1500m });
                solicitacao.SolicitacaoProjetoBriefing.Add(new clsSolicitacaoProjetoBriefing { NomeProjeto = "Cedro", NumeroSugestoes = 3 });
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
                Assert.Equal(3, ((clsSolicitacaoProjetoBriefing)lida.SolicitacaoProjetoBriefing[1]).NumeroSugestoes);
                Assert.Equal(clsSolicitacaoProjetoAprova.eTipoDecisao.Aprovado, lida.SolicitacaoProjetoAprovacao.CodigoDecisao);
                Assert.Equal("Dentro do orçamento", lida.SolicitacaoProjetoAprovacao.Motivo);

                // Saving again keeps the briefings' codes and drops the one left out.
                lida.SolicitacaoProjetoBriefing.RemoveAt(1);
                lida.Alterar(1);
                clsSolicitacaoProjeto relida = new clsSolicitacaoProjeto();
                relida.Carregar(codigo);
                Assert.Equal(lavanda.CodigoProjetoSolicitacaoBriefing, ((clsSolicitacaoProjetoBriefing)Assert.Single(relida.SolicitacaoProjetoBriefing)).CodigoProjetoSolicitacaoBriefing);

                DataTable achadas = new clsSolicitacaoProjeto().Pesquisar(cliente, int.MinValue, new DateTime(2024, 3, 4), DateTime.MinValue, 1, int.MinValue, false, true);
                Assert.Contains(achadas.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["cd_projeto_solicitacao"]) == codigo);
                // The development lists hold the approved requests only.
                DataTable desenvolvimento = new clsSolicitacaoProjeto().PesquisarDesenvolvimento(cliente, int.MinValue, DateTime.MinValue, DateTime.MinValue, int.MinValue, int.MinValue, false);
                Assert.Contains(desenvolvimento.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["cd_projeto_solicitacao"]) == codigo);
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
                tinta.SolicitacaoProjetoBriefing.Add(new Tinta.clsSolicitacaoProjetoBriefing { NomeProjeto = "Primer", PrecoRestringido = true });
                tinta.EspecTecnica.Columns.Add("cd_projeto_solicitacao_briefing");
                tinta.EspecTecnica.Columns.Add("cd_especificacao_tecnica");
                tinta.EspecTecnica.Columns.Add("ds_valor_padrao");
                tinta.EspecTecnica.Rows.Add(0, 5, "Brilho 80");
                int codigo = tinta.Inserir(1);

                Tinta.clsSolicitacaoProjeto lida = new Tinta.clsSolicitacaoProjeto();
                lida.Carregar(codigo);
                Assert.Equal("30 dias", lida.PrazoEntrega);
                Assert.Equal(codigo.ToString(), lida.CodigoProjeto);
                Tinta.clsSolicitacaoProjetoBriefing esmalte = (Tinta.clsSolicitacaoProjetoBriefing)lida.SolicitacaoProjetoBriefing[0];
                Assert.Equal("Aço", esmalte.Substrato);
                Assert.Equal(20m, esmalte.QuantidadeSolicitada);
                Assert.True(((Tinta.clsSolicitacaoProjetoBriefing)lida.SolicitacaoProjetoBriefing[1]).PrecoRestringido);
                Assert.Equal("Brilho 80", ((DataRow)Assert.Single(lida.EspecTecnica.Rows))["ds_valor_padrao"]);
                DataSet pagina = lida.Pesquisar(cliente, int.MinValue, DateTime.MinValue, DateTime.MinValue, int.MinValue, int.MinValue, 10, 1, null);
                Assert.Equal(codigo, Convert.ToInt32(((DataRow)Assert.Single(pagina.Tables[0].Rows))["cd_projeto_solicitacao"]));

                Talbevex.clsSolicitacaoProjeto talbevex = new Talbevex.clsSolicitacaoProjeto { CodigoCliente = cliente + 1, DescricaoProduto = "Palmilha", PesoPeca = 0.35m, EmbalagemPallet = true };
                talbevex.MateriasPrimas.Columns.Add("cd_materia_prima", typeof(int));
                talbevex.MateriasPrimas.Columns.Add("nr_quantidade", typeof(decimal));
                talbevex.MateriasPrimas.Columns.Add("ds_observacoes");
                talbevex.MateriasPrimas.Columns.Add("ds_tipo_material");
                talbevex.MateriasPrimas.Rows.Add(11, 2.5m, "Placa", "EVA");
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
                Assert.Equal(2.5m, Convert.ToDecimal(((DataRow)Assert.Single(talbevexLida.MateriasPrimas.Rows))["nr_quantidade"]));
                Assert.Equal("Prensagem", ((DataRow)Assert.Single(talbevexLida.Operacoes.Rows))["ds_caracteristicas"]);
                DataSet paginaTalbevex = talbevexLida.Pesquisar(int.MinValue, cliente + 1, int.MinValue, DateTime.MinValue, false, false, 1, 10, null, int.MinValue);
                Assert.Equal(cdTalbevex, Convert.ToInt32(((DataRow)Assert.Single(paginaTalbevex.Tables[0].Rows))["cd_projeto_solicitacao"]));
            });
        }
    }
}
