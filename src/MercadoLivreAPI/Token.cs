/*
 * Holds an OAuth token pair read by Json.NET and drives the Mercado Livre token calls. Autorizacao
 * trades an authorization code for tokens and AtualizarToken trades a refresh token for a new
 * pair. Both write the result through clsECommerce.Incluir as one row whose ds_login_webservice
 * holds the access token and ds_refresh_token the refresh token. ValidaToken checks a token
 * against the current-user endpoint, and lerRetorno reads response bodies as UTF-8 for the two
 * token calls. Both token calls send their parameters in the URL query of a POST with no body.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Data;
using System.Net;
using System.IO;
using Newtonsoft.Json;
using lormero.Negocio.MercadoLivreAPI;
using System.Collections.Generic;

namespace lormero.Negocio.MercadoLivreAPI
{
    public class Token
    {
        /// <summary>
        /// Fields fill from access_token, token_type, expires_in and refresh_token through the
        /// properties below; expires_in is kept as text, so a numeric lifetime arrives as its
        /// string form.
        /// </summary>
        private string v_access_token;
        private string v_token_type;
        private string v_expires_in;
        private string v_refresh_token;

        [Newtonsoft.Json.JsonProperty("access_token")]
        public string accessToken
        {
            get { return v_access_token; }
            set { v_access_token = value; }
        }

        [Newtonsoft.Json.JsonProperty("token_type")]
        public string tokenType
        {
            get { return v_token_type; }
            set { v_token_type = value; }
        }

        [Newtonsoft.Json.JsonProperty("expires_in")]
        public string expiresIn
        {
            get { return v_expires_in; }
            set { v_expires_in = value; }
        }

        [Newtonsoft.Json.JsonProperty("refresh_token")]
        public string refreshToken
        {
            get { return v_refresh_token; }
            set { v_refresh_token = value; }
        }

        /// <summary>
        /// Exchanges an authorization code and saves the pair; it returns nothing, so success shows
        /// only as the stored row and any failure as the wrapped exception.
        /// </summary>
        public void Autorizacao( int codigoDadosIntegracaoEcommerce, int codigoUsuario, int codigoPlataforma, string url, string appID, string secretKey, string redirectURI, string codigo)
        {
            NameValueCollection parametros = new NameValueCollection();

            List<string> param = new List<string>();

            string Url = string.Empty;

            Url = "https://api.mercadolibre.com/oauth/token";
            parametros = new NameValueCollection();

            // Values are joined as-is without URL encoding, in insertion order, so appID,
            // secretKey, codigo and redirectURI must already be valid in a query string:
            // grant_type=authorization_code&client_id=... and so on.
            parametros.Add("grant_type", "authorization_code");
            parametros.Add("client_id", appID);
            parametros.Add("client_secret", secretKey);
            parametros.Add("code", codigo);
            parametros.Add("redirect_uri", redirectURI);

            param = new List<string>();
            foreach (string key in parametros)
            {
                param.Add(key + "=" + parametros[key]);
            }

            string strParam = string.Join("&", param.ToArray());

            // The form fields travel in the query string of a POST that has no body.
            HttpWebRequest request = WebRequest.Create(Url + "?" + strParam) as HttpWebRequest;

            request.Method = "POST";

            HttpWebResponse response = null;
                
                try
                {

                    // GetResponse throws a WebException for an error status, so reaching the next
                    // line means the server answered with success.
                    response = (HttpWebResponse)request.GetResponse();

                    // Busca o status de retorno do Servidor 
                    string statusDescription = response.StatusDescription;

                    //Busca o retorno
                    string json = lerRetorno(response);

                    //Deserializa
                    Token resultado = new Token();

                    // If the body lacks access_token or refresh_token, those properties stay null
                    // and the row below is saved without them.
                    resultado = JsonConvert.DeserializeObject<Token>(json);

                    DataTable DtDadosIntegracao = new DataTable();
                    DtDadosIntegracao.Columns.Add("cd_dados_integracao_ecommerce", typeof(int));
                    DtDadosIntegracao.Columns.Add("ds_url_webservice", typeof(string));
                    DtDadosIntegracao.Columns.Add("ds_login_webservice", typeof(string));
                    DtDadosIntegracao.Columns.Add("ds_chave_webservice", typeof(string));
                    DtDadosIntegracao.Columns.Add("ds_indentificador_webservice", typeof(string));
                    DtDadosIntegracao.Columns.Add("ds_refresh_token", typeof(string));
                    DtDadosIntegracao.Columns.Add("cd_plataforma_ecommerce", typeof(int));
                    DtDadosIntegracao.Columns.Add("cd_centro_custo", typeof(int));

                    // Values follow the column order above: redirect URI into ds_url_webservice,
                    // access token into ds_login_webservice, secret into ds_chave_webservice, app
                    // id into ds_indentificador_webservice, and DBNull for cd_centro_custo.
                    // Category.buscaArvore reads a column of that name as its bearer token.
                    DtDadosIntegracao.Rows.Add(codigoDadosIntegracaoEcommerce, redirectURI, resultado.accessToken, secretKey, appID, resultado.refreshToken, codigoPlataforma, DBNull.Value );

                    clsECommerce.Incluir(DtDadosIntegracao, codigoUsuario);
                }
                catch (Exception ex)
                {
                    // Wraps every failure, including a save failure after tokens were received, as
                    // a plain Exception carrying only the original message.
                    throw new Exception("Falha gerando autenticação no Mercado Livre: " + ex.Message);
                }
        }

        /// <summary>
        /// Trades a refresh token for a new pair and saves it. If the pair is received but saving
        /// fails, the received Token is still returned; on any other failure it returns an empty
        /// Token whose fields are null, so callers must check accessToken instead of catching.
        /// </summary>
        public Token AtualizarToken(int codigoDadosIntegracaoEcommerce, int codigoPlataforma, string refreshToken, string appId, string secretKey, int codigoUsuarioLogado)
        {
            string url = "https://api.mercadolibre.com/oauth/token";

            NameValueCollection parametros = new NameValueCollection();

            parametros.Add("grant_type", "refresh_token");
            parametros.Add("client_id", appId);
            parametros.Add("client_secret", secretKey);
            parametros.Add("refresh_token", refreshToken);

            List<string> param = new List<string>();

            foreach (string key in parametros)
            {
                param.Add(key + "=" + parametros[key]);
            }

            string strParam = string.Join("&", param.ToArray());

            HttpWebRequest request = WebRequest.Create(url + "?" + strParam) as HttpWebRequest;
            request.Method = "POST";

            // Stays null until the body is parsed, which is how the catch below knows whether a
            // received token can be returned.
            Token resultado = null;

                try
                {
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                    string json = lerRetorno(response);

                    resultado = new Token();

                    resultado = JsonConvert.DeserializeObject<Token>(json);

                    clsECommerce ECommerce = new clsECommerce();

                    // The stored URL is copied from the first row loaded for the platform; with no
                    // stored rows, Rows[0] throws after the token arrived, so the new pair is
                    // returned but not saved.
                    ECommerce.CarregaDadosWebService(codigoPlataforma);

                    DataTable DtDados = new DataTable();
                    DtDados.Columns.Add("cd_dados_integracao_ecommerce", typeof(int));
                    DtDados.Columns.Add("ds_url_webservice", typeof(string));
                    DtDados.Columns.Add("ds_login_webservice", typeof(string));
                    DtDados.Columns.Add("ds_chave_webservice", typeof(string));
                    DtDados.Columns.Add("ds_indentificador_webservice", typeof(string));
                    DtDados.Columns.Add("ds_refresh_token", typeof(string));
                    DtDados.Columns.Add("cd_plataforma_ecommerce", typeof(int));
                    DtDados.Columns.Add("cd_centro_custo", typeof(int));

                    DtDados.Rows.Add(codigoDadosIntegracaoEcommerce, ECommerce.DadosWebService.Rows[0]["ds_url_webservice"].ToString(), resultado.accessToken, secretKey, appId, resultado.refreshToken, codigoPlataforma, DBNull.Value);

                    //salva na base de dados
                    clsECommerce.Incluir(DtDados, codigoUsuarioLogado);

                    return resultado;

                }
                catch (Exception ex)
                {
                    Error resultadoErro = new Error();

                    WebResponse webResponse;

                    // Only a WebException with a server reply has a body to read; timeouts without
                    // a reply and parse errors skip this step.
                    WebException webEx = ex as WebException;
                    webResponse = webEx != null ? webEx.Response : null;
                    // If the error body is not valid JSON, the deserialization inside throws from
                    // within this catch, so the method throws instead of returning a Token.
                    if (webResponse != null)
                    {
                        // The parsed error goes nowhere; the method returns the received or an
                        // empty Token either way.
                        resultadoErro = JsonConvert.DeserializeObject<Error>(lerRetorno(webResponse));
                    }
                    return resultado != null ? resultado : new Token();
                }
        }

        /// <summary>
        /// Returns true when the current-user endpoint answers with a success status for the given
        /// bearer token; any exception, whether an error status, a network failure or a timeout,
        /// gives false.
        /// </summary>
        public bool ValidaToken(string token)
        {
            string url = "https://api.mercadolibre.com/users/me";

            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;

            request.Method = "GET";
            request.Headers.Add("Authorization", "Bearer " + token);

                try
                {
                    HttpWebResponse response = request.GetResponse() as HttpWebResponse;

                    Stream stream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(stream);

                    // The body is read only so the response can be closed; its content does not
                    // affect the result.
                    string json = reader.ReadToEnd();
                    reader.Close();
                    response.Close();

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
        }

        /// <summary>
        /// Reads the whole body as UTF-8 text and disposes the body stream when done;
        /// AtualizarToken also passes in the error response of a WebException.
        /// </summary>
        public string lerRetorno(WebResponse response)
        {
            string toRe = string.Empty;

            using (System.IO.Stream dataReader = response.GetResponseStream())
            {
                try
                {

                    System.IO.StreamReader lector = new System.IO.StreamReader(dataReader, System.Text.Encoding.UTF8);

                    toRe = lector.ReadToEnd();

                }
                catch (Exception ex)
                {
                    // Rethrows with only the message, dropping the original exception type.
                    throw new Exception(ex.Message);
                }

            }

            return toRe;
        }
    }
}
