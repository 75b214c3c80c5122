using System.Data;
using Xunit;

namespace lormero.Negocio.Tests
{
    public class ProdutoTests
    {
        // PRD12: a colour saved through clsCor is found by its description.
        [Fact]
        public void CorGravadaEhEncontradaPelaDescricao()
        {
            Sessao.Executar(() =>
            {
                clsCor cor = new clsCor();
                cor.Descricao = "Verde Oliva PRD12";
                cor.NumeroCodigoCores = "VO12";
                cor.CodigoUsuario = 1;
                cor.Inserir();

                clsCor busca = new clsCor();
                busca.Descricao = "Oliva PRD12";
                DataTable dt = busca.Pesquisar().Tables[0];
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal("VO12", dt.Rows[0]["nr_codigo_cores"]);
            });
        }
    }
}
