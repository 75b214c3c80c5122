/*
 * Sends a product price update to the Jet product API as a PUT to adm_prices. It gets a bearer
 * token on each call and returns the parsed bool result inside a ResponseHelper.
 */
using System.Web;
using Newtonsoft.Json;
using lormero.Negocio.ConexaoJet;

namespace lormero.Negocio.JetAPI
{
    public class PrecoProdutoService : BaseJetService
    {
        private const string C_BASE_URL = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/";
        AutenticacaoJet v_autenticacao;

        public PrecoProdutoService(AutenticacaoJet autenticacao)
        {
            v_autenticacao = autenticacao;
        }


        public ResponseHelper<bool> atualizar(ProductPrice Price)
        {
            // C_BASE_URL ends in a slash in this file, so the path is appended without a leading
            // one.
            var v_url = C_BASE_URL + "adm_prices?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada;

            var token = v_autenticacao.GetToken();
            var bearer = "Bearer " + token.Acesso;

            var response = clsBase.SendHttpRequest(v_url, "PUT", Price, bearer);

            var helper = this.ReadResponseHelper<bool>(response);

            return helper;

        }


    }
}
