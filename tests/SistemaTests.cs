/*
 * Integration tests of core system services, each run through Sessao.Executar: login and password
 * change, profiles and the per-company user limit, holidays with the business-day calculation, and
 * addresses with their people and phones. Tests that change shared state put it back before
 * returning. The password is restored in a finally block and the session logged in again, and the
 * created users, profile, holidays and address are deleted. The next test in the same host session
 * therefore finds the users, password and limit as before.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using lormero.Exemplo;
using Xunit;

namespace lormero.Negocio.Tests
{
    public class SistemaTests
    {
        /// <summary>A wrong password is refused; TrocaSenha checks the old one; the new one logs in; Logout.</summary>
        [Fact]
        public void LoginTrocaSenhaELogout()
        {
            Sessao.Executar(() =>
            {
                // A wrong password makes Programa.Entrar throw UnauthorizedAccessException.
                Assert.Throws<UnauthorizedAccessException>(() => Programa.Entrar(Programa.Email, "errada"));
                clsUsuario usuario = new clsUsuario();
                usuario.Pessoa.email = Programa.Email;
                // EsqueciSenha is expected to return the stored password text for the e-mail.
                Assert.Equal("senha do exemplo", usuario.EsqueciSenha());
                usuario.SenhaAntiga = "errada";
                usuario.Senha = "nova123";
                // With a wrong SenhaAntiga, TrocaSenha returns false and the old password stays in
                // force.
                Assert.False(usuario.TrocaSenha(false));
                usuario.SenhaAntiga = Programa.Senha;
                Assert.True(usuario.TrocaSenha(false));
                // The finally block restores the original password even if an assertion throws, so
                // the login that later tests need still works.
                try
                {
                    // Once changed, the old password is refused and the new one logs in, then logs
                    // out.
                    Assert.Throws<UnauthorizedAccessException>(() => Programa.Entrar(Programa.Email, Programa.Senha));
                    Programa.Entrar(Programa.Email, "nova123").Logout();
                }
                finally
                {
                    usuario.SenhaAntiga = "nova123";
                    usuario.Senha = Programa.Senha;
                    usuario.TrocaSenha(false);
                }
                // Logout ended the session, so the body logs in again with the restored password
                // before returning.
                Programa.Entrar(Programa.Email, Programa.Senha);
            });
        }

        /// <summary>A profile and users are added; the seat limit refuses one user too many.</summary>
        [Fact]
        public void PerfilEUsuariosAteOLimite()
        {
            Sessao.Executar(() =>
            {
                // The company code comes from the session set at login.
                int empresa = Convert.ToInt32(HttpContext.Current.Session["v_admin_empresa_codigo"]);
                clsPerfil perfil = new clsPerfil { Perfil = "Vendedor" };
                perfil.Funcionalidades.Add(5);
                perfil.Funcionalidades.Add(7);
                // A profile with two features. Selecionar by name returns the profile in Tables[0]
                // and one row per feature in Tables[1].
                perfil.Inserir();
                DataSet perfis = new clsPerfil { Perfil = "Vendedor" }.Selecionar();
                Assert.Equal(2, perfis.Tables[1].Rows.Count);

                List<clsUsuario> criados = new List<clsUsuario>();
                clsUsuario verifica = new clsUsuario();
                // Users are added while the limit check still passes, with 10 as a bound so the
                // loop ends anyway. The later assert expects maximo + 1 users in all; with a
                // maximum of 3 and one existing user, three are created before the check refuses.
                while (verifica.VerificaQuantidadeMaximaUsuario(empresa) && criados.Count < 10)
                {
                    clsUsuario novo = new clsUsuario { AdminEmpresaCodigo = empresa, Perfil = (int)perfis.Tables[0].Rows[0]["cd_perfil"] };
                    novo.Pessoa.Nome = "Vendedor " + criados.Count;
                    novo.Pessoa.email = "vendedor" + criados.Count + "@empresa.example";
                    novo.Senha = "vendas";
                    novo.Inserir();
                    criados.Add(novo);
                }
                // LoginAdmin on a created user returns the company's nr_maximo_usuario. Pesquisar
                // on a fresh clsUsuario lists every user.
                DataSet entrada = criados[0].LoginAdmin();
                int maximo = (int)entrada.Tables[0].Rows[0]["nr_maximo_usuario"];
                Assert.Equal(maximo + 1, new clsUsuario().Pesquisar().Tables[0].Rows.Count);

                foreach (clsUsuario u in criados)
                {
                    // Codigo is filled from the user's own Pesquisar before Excluir uses it.
                    u.Codigo = (int)u.Pesquisar().Tables[0].Rows[0]["cd_usuario"];
                    u.Excluir();
                }
                // With the created users gone, LoginAdmin for the first finds no row, and the
                // limit check passes again.
                Assert.Equal(0, criados[0].LoginAdmin().Tables[0].Rows.Count);
                Assert.True(verifica.VerificaQuantidadeMaximaUsuario(empresa));
                new clsPerfil { CodigoPerfil = (int)perfis.Tables[0].Rows[0]["cd_perfil"] }.Excluir();
                Assert.Equal(0, new clsPerfil { Perfil = "Vendedor" }.Selecionar().Tables[0].Rows.Count);
            });
        }

        /// <summary>Two holidays are registered and found; RetornaDiaUtil skips the weekend and them.</summary>
        [Fact]
        public void FeriadosEDiaUtil()
        {
            Sessao.Executar(() =>
            {
                // Both holidays fall inside the month searched below, and the search by the text
                // "Feriado teste" returns exactly the two.
                new clsFeriado { Descricao = "Feriado teste 1", Feriado = new DateTime(2031, 3, 3) }.Inserir();
                new clsFeriado { Descricao = "Feriado teste 2", Feriado = new DateTime(2031, 3, 4) }.Inserir();
                DataTable achados = new clsFeriado().Pesquisar(int.MinValue, "Feriado teste", new DateTime(2031, 3, 1), new DateTime(2031, 3, 31)).Tables[0];
                Assert.Equal(2, achados.Rows.Count);

                // Saturday 1 March 2031: Sunday, then the holidays on Monday and Tuesday are skipped.
                Assert.Equal(new DateTime(2031, 3, 5), new clsUtil().RetornaDiaUtil(new DateTime(2031, 3, 1), true, false));

                // The holidays are deleted by the codes from the search, so later runs again find
                // exactly two.
                foreach (DataRow linha in achados.Rows)
                    new clsFeriado { Codigo = (int)linha["cd_feriado"] }.Excluir();
            });
        }

        /// <summary>An address with a person and their phone is saved, loaded (its text decoded from the XML) and searched.</summary>
        [Fact]
        public void EnderecoComPessoaETelefone()
        {
            Sessao.Executar(() =>
            {
                // The phone sits in the person and the person in the address, so the one Inserir
                // on the address saves all three.
                clsPessoa pessoa = new clsPessoa { Nome = "Maria Teste", email = "maria@cliente.example" };
                pessoa.Telefones.Add(new clsTelefone { TipoTelefone = 2, DDD = 11, Telefone = "95555-1234" });
                // The street text holds & and <, which must come back unchanged after Carregar
                // decodes it from the XML.
                clsEndereco endereco = new clsEndereco { TipoEndereco = 1, Endereco = "Rua Silva & Filhos <fundos>", Numero = "100", Cidade = "São Paulo", UF = "SP" };
                endereco.Pessoas.Add(pessoa);
                int codigo = endereco.Inserir();

                clsEndereco lido = new clsEndereco();
                lido.Carregar(codigo);
                Assert.Equal("Rua Silva & Filhos <fundos>", lido.Endereco);
                // TipoEndereco 1 is expected to load with the description Comercial.
                Assert.Equal("Comercial", lido.DescricaoTipoEndereco);
                clsPessoa pessoaLida = (clsPessoa)lido.Pessoas[0];
                Assert.Equal("Maria Teste", pessoaLida.Nome);
                clsTelefone telefone = (clsTelefone)pessoaLida.Telefones[0];
                Assert.Equal("95555-1234", telefone.Telefone);
                Assert.Equal(11, telefone.DDD);
                // A city found by its own code.
                Assert.Equal("São Paulo", new clsEndereco().PesquisarWebServiceMunicipio(3550308).Rows[0]["ds_municipio"]);

                // People are searched by the address code; the e-mail comes back as ds_email, and
                // the phone search by the person's code finds the one phone.
                DataTable pessoas = new clsPessoa().Pesquisar(codigo, int.MinValue, int.MinValue, int.MinValue);
                Assert.Equal("maria@cliente.example", pessoas.Rows[0]["ds_email"]);
                Assert.Equal(1, new clsTelefone().Pesquisar(pessoaLida.CodigoPessoa).Rows.Count);

                // Deleting the address also removes its people, as the last search shows.
                lido.Excluir();
                Assert.Equal(0, new clsPessoa().Pesquisar(codigo, int.MinValue, int.MinValue, int.MinValue).Rows.Count);
            });
        }
    }
}
