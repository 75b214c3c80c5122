/*
 * Fetches the list of payment gateways from the Jet order API with a GET request, authorised by a
 * bearer token obtained on each call, and returns the parsed list inside a ResponseHelper.
 */
using System.Collections.Generic;

namespace lormero.Negocio.JetAPI
{
    public class PaymentGatewayService : BaseJetService
    {
        private const string C_BASE_URL = "https://adm-pedido-neo1.plataformaneo.com.br/api/v1";
        AutenticacaoJet v_autenticacao;

        public PaymentGatewayService(AutenticacaoJet autenticacao)
        {
            v_autenticacao = autenticacao;
        }

        public ResponseHelper<List<PaymentGateway>> Buscar()
        {
            // The integration key is taken already escaped from the credentials and is passed as a
            // query parameter.
            var url = C_BASE_URL + "/adm_payment/GetPayments?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada;

            var token = v_autenticacao.GetToken();
            var bearer = "Bearer " + token.Acesso;

            var response = clsBase.SendHttpRequest(url, "GET", null, bearer);

            var helper = this.ReadResponseHelper<List<PaymentGateway>>(response);
            return helper;

        }
    }
}
