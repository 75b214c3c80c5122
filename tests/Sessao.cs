using System;
using lormero.Exemplo;
using Xunit.Sdk;

namespace lormero.Negocio.Tests
{
    /// <summary>
    /// Runs a test body inside a request of the hosted web/ application, after the same login as the example.
    /// The body must capture nothing: it crosses into the host's AppDomain.
    /// </summary>
    public static class Sessao
    {
        private static readonly object trava = new object();
        private static Hospedeiro hospedeiro;

        public static void Executar(Action corpo)
        {
            lock (trava)
            {
                if (hospedeiro == null)
                {
                    hospedeiro = Hospedeiro.Criar();
                    Verificar(hospedeiro.Executar(Entrar));
                }
                Verificar(hospedeiro.Executar(corpo));
            }
        }

        private static void Entrar()
        {
            Programa.Entrar(Programa.Email, Programa.Senha);
        }

        private static void Verificar(string erro)
        {
            if (erro != null)
                throw new XunitException(erro);
        }
    }
}
