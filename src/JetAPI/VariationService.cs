/*
 * Registers a variation reference with the Jet product API and writes the id returned by the
 * server back into the object that was sent.
 */
using System.Web;
using System.IO;
using Newtonsoft.Json;
using lormero.Negocio.ConexaoJet;

namespace lormero.Negocio.JetAPI
{
    public class VariationService : BaseJetService
	{
        private const string C_BASE_URL = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/";
        AutenticacaoJet v_autenticacao;

        public VariationService(AutenticacaoJet autenticacao)
        {
            v_autenticacao = autenticacao;
        }


        /// <summary>
        /// Changes its argument: on success, the same AvaibleReference instance is returned in
        /// Response with IdReference set.
        /// </summary>
        public ResponseHelper<AvaibleReference> Adicionar(AvaibleReference variation)
        {
            var v_url = C_BASE_URL + "adm_variations?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada;

            var token = v_autenticacao.GetToken();
            var bearer = "Bearer " + token.Acesso;

            var response = clsBase.SendHttpRequest(v_url, "POST", variation, bearer);
            string retorno = null;


            int statusCode = (int)response.StatusCode;

            // Any status code below HTTP_CODE_MAX counts as success. Otherwise the body is read as
            // a ResponseMessage and returned in Error with Status false.
            if (statusCode < HTTP_CODE_MAX)
            {
                ResponseHelper<AvaibleReference> resultado = new ResponseHelper<AvaibleReference>();

                using (System.IO.StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    retorno = sr.ReadToEnd();
                }
                // A successful body must be a bare integer, e.g. 15 sets IdReference to 15. Any
                // other text makes int.Parse throw rather than produce an error result.
                variation.IdReference = int.Parse(retorno);

                // Response success
                resultado.Response = variation;
                resultado.Status = true;

                return resultado;
            }
            else
            {
                var retornoErro = clsBase.ReadResponse<ResponseMessage>(response);

                return new ResponseHelper<AvaibleReference>()
                {
                    Error = retornoErro,
                    Status = false
                };
            }

        }

    }
}
