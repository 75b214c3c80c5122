/*
 * Creates, updates and deletes brands on the product service's adm_brands resource, with one HTTP
 * call per operation. Each method first asks the shared AutenticacaoJet for a new token and sends
 * it as a Bearer header. Turning the response into a ResponseHelper is left to ReadResponseHelper
 * from BaseJetService.
 */
using System.Net;
using lormero.Paginas;

namespace lormero.Negocio.JetAPI
{
    public class BrandService: BaseJetService
    {
        private const string C_BASE_URL = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/";
        private AutenticacaoJet v_autenticacao;
        /// <summary>
        /// The instance passed here supplies both the auth endpoint that issues tokens and the
        /// escaped integration key put in every URL below.
        /// </summary>
        public BrandService(AutenticacaoJet autenticacao)
        {
            v_autenticacao = autenticacao;
        }

        /// <summary>
        /// Publica a marca na integradora
        /// </summary>
        /// <param name="brand"></param>
        /// <returns>Retorna idMarcaJet</returns>
        public ResponseHelper<int> Publicar(Brand brand)
        {
            string url = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/adm_brands?integrationKey=" +
                                v_autenticacao.Credenciais.ApiIntegracaoEscapada;
            // GetToken makes its own POST, so each brand operation costs two requests. If
            // authentication fails it throws before the brand request is sent.
            Token tk = v_autenticacao.GetToken();
            string tokenAcesso = "Bearer " + tk.Acesso;
            HttpWebResponse response = clsBase.SendHttpRequest(url, "POST", brand, tokenAcesso);
            ResponseHelper<int> responseHelper = ReadResponseHelper<int>(response);
            return responseHelper;
        }

        /// <summary>
        /// Altera marca na integradora
        /// </summary>
        /// <param name="brand"></param>
        public ResponseHelper<bool> Alterar(Brand brand)
        {
            string url = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/adm_brands?integrationKey=" +
                                v_autenticacao.Credenciais.ApiIntegracaoEscapada;
            Token tk = v_autenticacao.GetToken();
            string tokenAcesso = "Bearer " + tk.Acesso;
            // The URL is the same as in Publicar and has no id, so only the brand in the PUT body
            // can identify the record to change.
            HttpWebResponse response = clsBase.SendHttpRequest(url, "PUT", brand, tokenAcesso);
            ResponseHelper<bool> responseHelper = ReadResponseHelper<bool>(response);
            return responseHelper;
        }

        /// <summary>
        /// Deleta uma marca do JET
        /// </summary>
        /// <param name="idMarca"></param>
        /// <returns></returns>
        public ResponseHelper<string> Deletar(int idMarca)
        {
            string url = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/adm_brands?integrationKey=" +
                                v_autenticacao.Credenciais.ApiIntegracaoEscapada +
                                "&id=" + idMarca;
            Token tk = v_autenticacao.GetToken();
            string tokenAcesso = "Bearer " + tk.Acesso;
            HttpWebResponse response = clsBase.SendHttpRequest(url, "DELETE", null, tokenAcesso);
            return ReadResponseHelper<string>(response);
        }
    }
}
