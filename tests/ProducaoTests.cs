using System;
using System.Data;
using Xunit;
using Terceirista = lormero.Negocio.Segmento.Terceirista;
using Tinta = lormero.Negocio.Segmento.Tinta;

namespace lormero.Negocio.Tests
{
    public class ProducaoTests
    {
        private static int NovoProduto(string nome)
        {
            return new clsProduto { NumeroCodigoProduto = "PRD-" + DateTime.Now.Ticks, NomeProduto = nome }.Inserir(1, true);
        }

        private static int NovaMateriaPrima(string nome)
        {
            return new Terceirista.clsMateriaPrima { CodigoMateriaPrima = "MP-" + DateTime.Now.Ticks, DescricaoMateriaPrima = nome }.Inserir(1, true);
        }

        private static decimal Saldo(DataTable saldos)
        {
            return Convert.ToDecimal(((DataRow)Assert.Single(saldos.Rows))["nr_quantidade_atual"]);
        }

        // PRD7: a product and a raw material with lots moved in and out, their balances searched, a lot suggested
        // (oldest validity first), and a Tinta movement through its own procedure.
        [Fact]
        public void EstoqueMovimentaPesquisaSaldoESugereLote()
        {
            Sessao.Executar(() =>
            {
                int produto = NovoProduto("Esmalte Azul");
                int materia = NovaMateriaPrima("Resina Alquídica");
                new clsEstoque { CodigoProduto = produto, TipoMovimentacao = 0, Quantidade = 10m, NumeroLote = "P1" }.Movimenta(1);
                new clsEstoque { CodigoProduto = produto, TipoMovimentacao = 1, Quantidade = 4m, NumeroLote = "P1" }.Movimenta(1);
                new clsEstoque { CodigoMateriaPrima = materia, TipoMovimentacao = 0, Quantidade = 8m, NumeroLote = "MP-B", DataValidade = new DateTime(2031, 1, 1) }.Movimenta(1);
                new clsEstoque { CodigoMateriaPrima = materia, TipoMovimentacao = 0, Quantidade = 5m, NumeroLote = "MP-A", DataValidade = new DateTime(2030, 1, 1) }.Movimenta(1);
                new clsEstoque { CodigoMateriaPrima = materia, TipoMovimentacao = 1, Quantidade = 2m, NumeroLote = "MP-A" }.Movimenta(1);

                Assert.Equal(6m, Saldo(new clsEstoque().Pesquisar(string.Empty, produto, int.MinValue, int.MinValue, false, int.MinValue, false, false)));
                Assert.Equal(11m, Saldo(new clsEstoque().Pesquisar(string.Empty, int.MinValue, materia, int.MinValue, false, int.MinValue, false, false)));
                DataTable lotes = new clsEstoque().Pesquisar(string.Empty, int.MinValue, materia, int.MinValue, false, int.MinValue, false, true);
                Assert.Equal(2, lotes.Rows.Count);
                Assert.Equal(3m, Convert.ToDecimal(lotes.Select("nr_lote = 'MP-A'")[0]["nr_quantidade_atual"]));

                // The session's segment is Terceirista: lot fields come separated by "**".
                Assert.Equal("Lt: MP-A - Qtde: 3.0000;Lt: MP-B - Qtde: 3.0000;", new clsEstoque().SugereLote(int.MinValue, materia, 6m, int.MinValue));

                new Tinta.clsEstoque { CodigoProduto = produto, TipoMovimentacao = 0, Quantidade = 1.5m, NumeroLote = "P2" }.Movimenta(1);
                Assert.Equal(7.5m, Saldo(new Tinta.clsEstoque().Pesquisar(string.Empty, produto, int.MinValue, int.MinValue, false, int.MinValue, false, false)));
                Assert.Equal(4, new clsEstoque().PesquisarMovimentacao(int.MinValue, 0, DateTime.Today, DateTime.Today, string.Empty, int.MinValue).Select("cd_produto = " + produto + " OR cd_materia_prima = " + materia).Length);
            });
        }
    }
}
