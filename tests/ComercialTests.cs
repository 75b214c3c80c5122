using System;
using System.Data;
using Xunit;

namespace lormero.Negocio.Tests
{
    public class ComercialTests
    {
        [Fact]
        public void ClienteComTipoEnderecoETelefoneGravaPesquisaECarrega()
        {
            Sessao.Executar(() =>
            {
                clsDominioBase tipo = new clsDominioBase(clsDominioBase.Tipodominio.TipoCliente) { Descricao = "VAREJO", CodigoUsuario = 1 };
                if (tipo.Pesquisar().Tables[0].Rows.Count == 0)
                    tipo.Inserir();
                int cdTipo = Convert.ToInt32(tipo.Pesquisar().Tables[0].Rows[0]["cd_tipo_cliente"]);

                clsTelefone telefone = new clsTelefone { DDD = 11, Telefone = "55554444" };
                clsPessoa pessoa = new clsPessoa { Nome = "Maria Compras" };
                pessoa.Telefones.Add(telefone);
                clsEndereco endereco = new clsEndereco { Endereco = "Rua das Flores", Numero = "10", Cidade = "Campinas", UF = "SP" };
                endereco.Pessoas.Add(pessoa);

                string cnpj = DateTime.Now.Ticks.ToString().Substring(4, 14);
                clsCliente cliente = new clsCliente { RazaoSocial = "Mercado Bom Preço Ltda", CNPJ = cnpj, TipoCliente = cdTipo, CodigoUsuario = 1 };
                cliente.Endereco.Add(endereco);
                int codigo = cliente.Inserir();

                DataTable achados = new clsCliente().Pesquisar(int.MinValue, string.Empty, string.Empty, string.Empty, string.Empty, cnpj, int.MinValue, false).Tables[0];
                Assert.Single(achados.Rows);
                Assert.Equal(codigo, Convert.ToInt32(achados.Rows[0][0]));

                clsCliente lido = new clsCliente();
                lido.carregar(codigo);
                Assert.Equal("Mercado Bom Preço Ltda", lido.RazaoSocial);
                Assert.Equal("VAREJO", lido.DescTipoCliente);
                clsEndereco enderecoLido = (clsEndereco)lido.Endereco[0];
                Assert.Equal("Campinas", enderecoLido.Cidade);
                clsTelefone telefoneLido = (clsTelefone)((clsPessoa)enderecoLido.Pessoas[0]).Telefones[0];
                Assert.Equal("55554444", telefoneLido.Telefone);

                // A code that does not exist is refused by carregar.
                Assert.ThrowsAny<Exception>(() => new clsCliente().carregar(-1));
            });
        }

        [Fact]
        public void TransportadoraComFreteGravaECarrega()
        {
            Sessao.Executar(() =>
            {
                string cnpj = DateTime.Now.Ticks.ToString().Substring(4, 14);
                clsTransportadora transportadora = new clsTransportadora { RazaoSocial = "Rápido Sul Transportes", CNPJ = cnpj };
                transportadora.TransportadoraFrete.Add(new clsTransportadoraFrete { NumeroFaixaCepInicial = "01000000", NumeroFaixaCepFinal = "09999999", ValorFretePeso = 1.25m });
                transportadora.Inserir(1);

                DataTable achadas = new clsTransportadora().Pesquisar(string.Empty, string.Empty, cnpj);
                Assert.Single(achadas.Rows);

                clsTransportadora lida = new clsTransportadora();
                lida.Carregar(Convert.ToInt32(achadas.Rows[0]["cd_transportadora"]));
                Assert.Equal("Rápido Sul Transportes", lida.RazaoSocial);
                clsTransportadoraFrete frete = (clsTransportadoraFrete)lida.TransportadoraFrete[0];
                Assert.Equal("01000000", frete.NumeroFaixaCepInicial);
                Assert.Equal(1.25m, frete.ValorFretePeso);
            });
        }
    }
}
