/*
 * Adds, replaces and deletes product images through the Jet product API. Each method gets a new
 * token from the shared AutenticacaoJet for its request. Adicionar and Atualizar send the
 * ProductsImage object through clsBase.SendHttpRequest, while Apagar sends only an image id. Every
 * reply is parsed as a string inside a ResponseHelper.
 */
using System.Web;
using Newtonsoft.Json;
using lormero.Negocio.ConexaoJet;

namespace lormero.Negocio.JetAPI
{
    public class ProductImageService : BaseJetService
    {
        private const string C_BASE_URL = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/";
        AutenticacaoJet v_autenticacao;

        public ProductImageService(AutenticacaoJet autenticacao)
        {
            v_autenticacao = autenticacao;
        }


        public ResponseHelper<string> Adicionar(ProductsImage imagemProduto)
        {
            var v_url = C_BASE_URL + "adm_productsimage/PostImageProduct?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada;

            var token = v_autenticacao.GetToken();
            var bearer = "Bearer " + token.Acesso;


            var json = Newtonsoft.Json.JsonConvert.SerializeObject(imagemProduto);


            var response = clsBase.SendHttpRequest(v_url, "POST", imagemProduto, bearer);

            return this.ReadResponseHelper<string>(response);

        }

        /// <summary>
        /// Same request as Adicionar except for the PutImageProduct path and the PUT method.
        /// </summary>
        public ResponseHelper<string> Atualizar(ProductsImage imagemProduto)
        {

            var v_url = C_BASE_URL + "adm_productsimage/PutImageProduct?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada;

            var token = v_autenticacao.GetToken();
            var bearer = "Bearer " + token.Acesso;

            var json = Newtonsoft.Json.JsonConvert.SerializeObject(imagemProduto);

            var response = clsBase.SendHttpRequest(v_url, "PUT", imagemProduto, bearer);

            return this.ReadResponseHelper<string>(response);

        }

        /// <summary>
        /// Sends no body; the image is identified only by idImage in the externalIdImage query
        /// parameter, which is appended without escaping.
        /// </summary>
        public ResponseHelper<string> Apagar(string idImage)
        {
            var v_url = C_BASE_URL + "adm_productsimage/PutImageProduct?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada + "&externalIdImage=" + idImage;

            var token = v_autenticacao.GetToken();
            var bearer = "Bearer " + token.Acesso;

            var response = clsBase.SendHttpRequest(v_url, "DELETE", null, bearer);

            return this.ReadResponseHelper<string>(response);
        }

    }
}
