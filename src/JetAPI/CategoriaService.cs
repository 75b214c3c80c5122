/*
 * Sends categories to the product service's adm_categories resource and reads the categories
 * waiting in its integration queue. Every method fetches a new token from the shared
 * AutenticacaoJet and sends it as a Bearer header, with the escaped integration key in the query
 * string. All but one hand the response to ReadResponseHelper. Publicar is the exception: it reads
 * the raw body itself and writes the returned id back into the category it was given.
 */
using lormero.Paginas;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace lormero.Negocio.JetAPI
{
    public class CategoriaService: BaseJetService
    {
        private const string C_BASE_URL = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/";
        private AutenticacaoJet v_autenticacao;
        public CategoriaService(AutenticacaoJet autenticacao)
        {
            v_autenticacao = autenticacao;
        }

        /// <summary>
        /// Atualiza o idCategoriaJet da categoria e retorna
        /// </summary>
        /// <param name="categoria"></param>
        /// <returns></returns>
        public ResponseHelper<Category> Publicar(Category categoria)
        {
            string url = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/adm_categories?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada;
            Token tk = v_autenticacao.GetToken();
            string tokenAcesso = "Bearer " + tk.Acesso;
            HttpWebResponse response = clsBase.SendHttpRequest(url, "POST", categoria, tokenAcesso);
            string json = null;
            // Only codes below HTTP_CODE_MAX count as success here, while GetToken rejects only
            // codes above it. A status equal to HTTP_CODE_MAX therefore takes the error branch in
            // this method.
            if ((int)response.StatusCode < HTTP_CODE_MAX)
            {
                ResponseHelper<Category> retorno = new ResponseHelper<Category>();
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    json = reader.ReadToEnd();
                }
                // The body must be a bare integer, so "57" sets IdCategoriaJet to 57. A quoted or
                // JSON-wrapped value makes Int32.Parse throw FormatException. The caller's object
                // is changed in place and also returned as Response.
                categoria.IdCategoriaJet = Int32.Parse(json);
                retorno.Response = categoria;
                retorno.Status = true;
                return retorno;
            }
            // On failure the body is read as a ResponseMessage, which goes into Error with Status
            // false. The caller's category is left untouched.
            ResponseMessage msg = clsBase.ReadResponse<ResponseMessage>(response);
            return new ResponseHelper<Category>() { Error = msg, Status = false };
        }

        public ResponseHelper<bool> Atualizar(Category categoria)
        {
            string url = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/adm_categories?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada;
            Token tk = v_autenticacao.GetToken();
            string tokenAcesso = "Bearer " + tk.Acesso;
            // As in Publicar, the URL has no id, so the category in the PUT body is what
            // identifies the record to update.
            HttpWebResponse response = clsBase.SendHttpRequest(url, "PUT", categoria, tokenAcesso);
            ResponseHelper<bool> responseHelper = ReadResponseHelper<bool>(response);
            return responseHelper;
        }

        /// <summary>
        /// Deleta uma categoria do JET
        /// </summary>
        /// <param name="idCategoria"></param>
        public ResponseHelper<bool> Deletar(int idCategoria)
        {
            string url = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/adm_categories?integrationKey=" +
                                v_autenticacao.Credenciais.ApiIntegracaoEscapada +
                                "&id=" + idCategoria;
            Token tk = v_autenticacao.GetToken();
            string tokenAcesso = "Bearer " + tk.Acesso;
            HttpWebResponse response = clsBase.SendHttpRequest(url, "DELETE", null, tokenAcesso);
            ResponseHelper<bool> responseHelper = ReadResponseHelper<bool>(response);
            return responseHelper;
        }

        /// <summary>
        /// Busca categorias da fila de integração
        /// </summary>
        /// <returns></returns>
        public ResponseHelper<List<QueueResponse<Category>>> Buscar()
        {
            // GetQueue returns the queued categories, each wrapped in a QueueResponse. This class
            // has no call that removes entries from that queue.
            string url = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/adm_categories/GetQueue?integrationKey=" +
                                    v_autenticacao.Credenciais.ApiIntegracaoEscapada;
            Token tk = v_autenticacao.GetToken();
            string tokenAcesso = "Bearer " + tk.Acesso;
            HttpWebResponse response = clsBase.SendHttpRequest(url, "GET", null, tokenAcesso);
            ResponseHelper<List<QueueResponse<Category>>> responseHelper = ReadResponseHelper<List<QueueResponse<Category>>>(response);
            return responseHelper;
        }
    }
}
