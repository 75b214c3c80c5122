/*
 * Calls the Jet stock endpoint. atualizar sends one ProductStock with a PUT and returns the parsed
 * bool, and importar reads the stock queue with a GET as a list of ProductStockQueue. Both fetch a
 * token from the shared AutenticacaoJet on every call. AtualizaEstoque creates this service and
 * calls atualizar.
 */
using System.Web;
using System.Collections.Generic;
using Newtonsoft.Json;
using lormero.Negocio.ConexaoJet;

namespace lormero.Negocio.JetAPI
{
    public class StockProdutoService : BaseJetService
    {
        private const string C_BASE_URL = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/";
        AutenticacaoJet v_autenticacao;

        public StockProdutoService(AutenticacaoJet autenticacao)
        {
            v_autenticacao = autenticacao;
        }


        public ResponseHelper<bool> atualizar(ProductStock stock)
        {
            var v_url = C_BASE_URL + "adm_stocks?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada;

            var token = v_autenticacao.GetToken();
            var bearer = "Bearer " + token.Acesso;

            var response = clsBase.SendHttpRequest(v_url, "PUT", stock, bearer);

            var helper = this.ReadResponseHelper<bool>(response);

            return helper;

        }

        /// <summary>
        /// Only reads the queue; nothing here removes the entries that were fetched.
        /// </summary>
        public ResponseHelper<List<ProductStockQueue>> importar()
        {
            var v_url = C_BASE_URL + "adm_stocks/GetQueue?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada;

            var token = v_autenticacao.GetToken();
            var bearer = "Bearer " + token.Acesso;

            var response = clsBase.SendHttpRequest(v_url, "GET", null, bearer);

            var helper = this.ReadResponseHelper<List<ProductStockQueue>>(response);
            return helper;

        }
    }
}
