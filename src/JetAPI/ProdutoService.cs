/*
 * Reads and clears the product integration queue, and creates, updates and deletes products on the
 * product service's adm_products resource. Each method asks the shared AutenticacaoJet for a new
 * token and sends it as a Bearer header, with the escaped integration key in the query string. It
 * then returns whatever ReadResponseHelper makes of the response. A queue cycle is
 * BuscarFilaProdutos to list pending products, then RemoverProdutoFila with QueryItem entries for
 * the ones handled.
 */
using lormero.Paginas;
using System.Collections.Generic;
using System.Net;

namespace lormero.Negocio.JetAPI
{
    public class ProdutoService: BaseJetService
    {
        private const string C_BASE_URL = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/";
        private AutenticacaoJet v_autenticacao;

        public ProdutoService(AutenticacaoJet autenticacao)
        {
            v_autenticacao = autenticacao;
        }

        /// <summary>
        /// Listar todos os produtos que ainda não foram removidos da fila de integração
        /// </summary>
        /// <returns></returns>
        public ResponseHelper<List<ProductQueue>> BuscarFilaProdutos()
        {
            string url = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/adm_products/GetQueue?integrationKey=" +
                                v_autenticacao.Credenciais.ApiIntegracaoEscapada;

            // As in every method here, a token is fetched per call, so listing the queue takes two
            // HTTP requests and throws if authentication fails.
            Token tk = v_autenticacao.GetToken();
            string tokenAcesso = "Bearer " + tk.Acesso;
            HttpWebResponse response = clsBase.SendHttpRequest(url, "GET", null, tokenAcesso);
            ResponseHelper<List<ProductQueue>> responseHelper = ReadResponseHelper<List<ProductQueue>>(response);
            return responseHelper;
        }

        /// <summary>
        /// Remove os produtos da fila, após processamento no legado
        /// </summary>
        public ResponseHelper<List<ResponseQueue>> RemoverProdutoFila(List<QueryItem> queryIds)
        {
            string url = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/adm_products/DeleteQueue?integrationKey=" +
                                    v_autenticacao.Credenciais.ApiIntegracaoEscapada;
            Token tk = v_autenticacao.GetToken();
            string tokenAcesso = "Bearer " + tk.Acesso;
            // The QueryItem list is the POST body sent to DeleteQueue, and the reply is read as a
            // list of ResponseQueue.
            HttpWebResponse response = clsBase.SendHttpRequest(url, "POST", queryIds, tokenAcesso);
            ResponseHelper<List<ResponseQueue>> responseHelper = ReadResponseHelper<List<ResponseQueue>>(response);
            return responseHelper;
        }

        /// <summary>
        /// Cria um produto na integradora
        /// </summary>
        /// <param name="produto"></param>
        /// <param name="integrar">Indica se a categoria será vinculada automaticamente caso informada</param>
        public ResponseHelper<Product> Publicar(Product produto, bool integrar)
        {
            string url = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/adm_products?integrationKey=" +
                                v_autenticacao.Credenciais.ApiIntegracaoEscapada +
                                "&integrateCategory=" + integrar;

            Token tk = v_autenticacao.GetToken();
            string tokenAcesso = "Bearer " + tk.Acesso;
            HttpWebResponse response = clsBase.SendHttpRequest(url, "POST", produto, tokenAcesso);
            // The created product comes back as a Product read from the response; unlike
            // CategoriaService.Publicar, the object passed in is not updated.
            ResponseHelper<Product> responseHelper = ReadResponseHelper<Product>(response);
            return responseHelper;
        }

        /// <summary>
        /// Takes a BaseProduct and returns only a bool result. The URL has no id, so the product in
        /// the PUT body identifies the record.
        /// </summary>
        public ResponseHelper<bool> Atualizar(BaseProduct produto, bool integrar)
        {
            string url = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/adm_products?integrationKey=" +
                                v_autenticacao.Credenciais.ApiIntegracaoEscapada +
                                "&integrateCategory=" + integrar;

            Token tk = v_autenticacao.GetToken();
            string tokenAcesso = "Bearer " + tk.Acesso;
            HttpWebResponse response = clsBase.SendHttpRequest(url, "PUT", produto, tokenAcesso);
            ResponseHelper<bool> responseHelper = ReadResponseHelper<bool>(response);
            return responseHelper;
        }

        /// <summary>
        /// Deleta um produto
        /// </summary>
        /// <param name="idProduto"></param>
        /// <returns></returns>
        public ResponseHelper<string> Deletar(int idProduto)
        {
            string url = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/adm_products?integrationKey=" +
                                v_autenticacao.Credenciais.ApiIntegracaoEscapada +
                                "&id=" + idProduto;
            Token tk = v_autenticacao.GetToken();
            string tokenAcesso = "Bearer " + tk.Acesso;
            HttpWebResponse response = clsBase.SendHttpRequest(url, "DELETE", null, tokenAcesso);
            ResponseHelper<string> responseHelper = ReadResponseHelper<string>(response);
            return responseHelper;
        }
    }
}
