/*
 * Sends customer and product records to a remote REST API with one PUT per record, authenticating
 * with a bearer token obtained by logging in with a per-company key pair. Each entry point maps
 * the company code to credentials via TryResolverCredencial, gets a token from ObterToken, fills a
 * DTO and hands it to UpsertViaPut, which serializes it to JSON. Tokens are shared by all callers
 * and threads through a dictionary keyed by api-key and guarded by one lock. The "Agora" methods
 * let failures propagate, the background methods run on the thread pool and swallow errors, and
 * the debug method turns every outcome into text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    /// <summary>
    /// Integração com a API da AUVO via REST/JSON + Bearer token.
    /// Login via POST e sem lote dedicado: cada upsert é uma chamada individual.
    /// </summary>
    public static class clsIntegracaoAuvo
    {
        /// <summary>
        /// Every path, including the login path, is appended to this base and starts with "/", so
        /// the base must not end with a slash.
        /// </summary>
        private const string c_base_url = "https://api.auvo.com.br/v2";

        // -------------------------------------------------------------------
        // Empresa-piloto: cd_empresa 636
        // -------------------------------------------------------------------
        private const int c_cd_empresa_1 = 636;
        // api-key fornecida pela AUVO para a empresa 636
        private const string c_api_key_empresa_1 = "YOUR_API_KEY_EMPRESA_1";
        // api-token fornecido pela AUVO para a empresa 636
        private const string c_api_token_empresa_1 = "YOUR_API_TOKEN_EMPRESA_1";

        // -------------------------------------------------------------------
        // Empresa-piloto: cd_empresa 686
        // -------------------------------------------------------------------
        private const int c_cd_empresa_2 = 686;
        // api-key fornecida pela AUVO para a empresa 686
        private const string c_api_key_empresa_2 = "YOUR_API_KEY_EMPRESA_2";
        // api-token fornecido pela AUVO para a empresa 686
        private const string c_api_token_empresa_2 = "YOUR_API_TOKEN_EMPRESA_2";

        /// <summary>
        /// Cache do token da AUVO por api-key; o token guardado vale 29 minutos.
        /// </summary>
        private class TokenCache
        {
            /// <summary>
            /// Token returned by the login call, later sent unchanged after "Bearer " in the
            /// Authorization header.
            /// </summary>
            public string Token;
            /// <summary>
            /// Local clock time after which ObterToken logs in again instead of reusing Token.
            /// </summary>
            public DateTime Expira;
        }

        /// <summary>
        /// One entry per api-key, so both companies can hold valid tokens at once; entries are
        /// overwritten on renewal and never removed.
        /// </summary>
        private static readonly Dictionary<string, TokenCache> c_cache_token = new Dictionary<string, TokenCache>();
        /// <summary>
        /// Guards every read and write of c_cache_token, because thread-pool work items and
        /// foreground calls can reach ObterToken at the same time.
        /// </summary>
        private static readonly object c_lock_token = new object();

        // -------------------------------------------------------------------
        // Disparo imediato para cliente/produto
        // -------------------------------------------------------------------
        public static void SincronizarProdutoAgora(int cdEmpresa, string codigoProduto, string nomeProduto, string ncm, string unidadeMedida, bool ativo)
        {
            string apiKey, apiToken;
            // Unlike the background variants, an unmapped company is an error here, so the caller
            // learns that nothing was sent.
            if (!TryResolverCredencial(cdEmpresa, out apiKey, out apiToken))
            {
                throw new Exception("Empresa nao habilitada para a integracao com a AUVO.");
            }

            // May return a cached token; login failures, HTTP or parsing, propagate to the caller.
            string token = ObterToken(apiKey, apiToken);

            // Only non-empty values become specifications, so a product with neither NCM nor unit
            // is sent with an empty list, not null; with only ncm set, the list holds one item
            // named "NCM".
            List<ProductSpecificationItem> specs = new List<ProductSpecificationItem>();
            if (!string.IsNullOrEmpty(ncm))
            {
                specs.Add(new ProductSpecificationItem("NCM", ncm));
            }
            if (!string.IsNullOrEmpty(unidadeMedida))
            {
                specs.Add(new ProductSpecificationItem("Unidade de Medida", unidadeMedida));
            }

            ProductUpsertRequest req = new ProductUpsertRequest();
            req.externalId = codigoProduto;
            req.name = nomeProduto;
            req.active = ativo;
            req.productSpecifications = specs;
            // A non-success HTTP status makes GetResponse throw a WebException, which reaches the
            // caller unchanged.
            UpsertViaPut(token, "/products", req);
        }

        public static void SincronizarClienteAgora(int cdEmpresa, int codigoCliente, string nome, string cpfCnpj, string endereco, bool ativo)
        {
            string apiKey, apiToken;
            if (!TryResolverCredencial(cdEmpresa, out apiKey, out apiToken))
            {
                throw new Exception("Empresa nao habilitada para a integracao com a AUVO.");
            }

            string token = ObterToken(apiKey, apiToken);
            CustomerUpsertRequest req = new CustomerUpsertRequest();
            // The integer customer code is sent as text, for example 1234 becomes externalId
            // "1234".
            req.externalId = codigoCliente.ToString();
            req.name = nome;
            req.cpfCnpj = cpfCnpj;
            req.address = endereco;
            req.active = ativo;
            UpsertViaPut(token, "/customers", req);
        }
        // -------------------------------------------------------------------
        // Background: dispara assincrono para uso normal do sistema (sem travar a UI).
        // Se falhar a integracao com a AUVO, a gravacao principal no banco NAO e afetada.
        // -------------------------------------------------------------------
        public static void SincronizarClienteEmBackground(int cdEmpresa, int codigoCliente, string nome, string cpfCnpj, string endereco, bool ativo)
        {
            // Cada empresa elegivel (636 e 686) tem sua propria credencial. Se a empresa
            // do cliente nao estiver mapeada, simplesmente nao dispara.
            string apiKeyClone, apiTokenClone;
            // Credentials are resolved on the calling thread, so an unmapped company queues no
            // work at all.
            if (!TryResolverCredencial(cdEmpresa, out apiKeyClone, out apiTokenClone))
            {
                return;
            }

            // The delegate captures the parameters and the resolved credentials; the caller
            // returns at once and never sees the outcome.
            ThreadPool.QueueUserWorkItem(delegate(object state)
            {
                // Login is inside the try too, so no exception escapes onto the thread-pool
                // thread, where an unhandled one would end the process.
                try
                {
                    string token = ObterToken(apiKeyClone, apiTokenClone);
                    CustomerUpsertRequest req = new CustomerUpsertRequest();
                    req.externalId = codigoCliente.ToString();
                    req.name = nome;
                    req.cpfCnpj = cpfCnpj;
                    req.address = endereco;
                    req.active = ativo;
                    UpsertViaPut(token, "/customers", req);
                }
                catch (Exception)
                {
                    // Falha silenciosa: a gravacao principal no banco NAO e afetada por erro aqui.
                }
            });
        }

        /// <summary>
        /// Product counterpart of SincronizarClienteEmBackground, building specifications with the
        /// same non-empty rules as SincronizarProdutoAgora.
        /// </summary>
        public static void SincronizarProdutoEmBackground(int cdEmpresa, string codigoProduto, string nomeProduto, string ncm, string unidadeMedida, bool ativo)
        {
            string apiKeyClone, apiTokenClone;
            if (!TryResolverCredencial(cdEmpresa, out apiKeyClone,out apiTokenClone))
            {
                return;
            }

            ThreadPool.QueueUserWorkItem(delegate(object state)
            {
                try
                {
                    string token = ObterToken(apiKeyClone, apiTokenClone);
                    List<ProductSpecificationItem> specs = new List<ProductSpecificationItem>();
                    if (!string.IsNullOrEmpty(ncm))
                    {
                        specs.Add(new ProductSpecificationItem("NCM", ncm));
                    }
                    if (!string.IsNullOrEmpty(unidadeMedida))
                    {
                        specs.Add(new ProductSpecificationItem("Unidade de Medida", unidadeMedida));
                    }

                    ProductUpsertRequest req = new ProductUpsertRequest();
                    req.externalId = codigoProduto;
                    req.name = nomeProduto;
                    req.active = ativo;
                    req.productSpecifications = specs;
                    UpsertViaPut(token, "/products", req);
                }
                catch (Exception)
                {
                    // Falha silenciosa, ela nao afeta a gravacao principal no banco.
                }
            });
        }

        /// <summary>
        /// Dispara o upsert manualmente e devolve um texto com o que aconteceu:
        /// sucesso, falha HTTP (com o corpo da resposta), outra falha, ou empresa
        /// fora da lista de credenciais (cdEmpresa fora de 636/686).
        /// </summary>
        public static string SincronizarClienteDebug(int cdEmpresa, int codigoCliente, string nome, string cpfCnpj, string endereco, bool ativo)
        {
            // The try spans credential lookup, login and PUT, so every failure comes back as a
            // returned string rather than an exception.
            try
            {
                string apiKey, apiToken;
                if (!TryResolverCredencial(cdEmpresa, out apiKey, out apiToken))
                {
                    return "DEBUG AUVO: cdEmpresa=" + cdEmpresa.ToString()
                        + " NAO esta na lista de credenciais (c_cd_empresa_1/c_cd_empresa_2). "
                        + "A sincronizacao nao dispara para essa empresa. Confirma se os TODO: AJUSTAR de credencial ja foram preenchidos.";
                }

                string token = ObterToken(apiKey, apiToken);
                CustomerUpsertRequest req = new CustomerUpsertRequest();
                req.externalId = codigoCliente.ToString();
                req.name = nome;
                req.cpfCnpj = cpfCnpj;
                req.address = endereco;
                req.active = ativo;
                UpsertViaPut(token, "/customers", req);
                return "DEBUG AUVO: sincronizacao OK. externalId=" + codigoCliente.ToString()
                    + ", name=" + nome + ", cpfCnpj=" + cpfCnpj + ", address=" + endereco + ", active=" + ativo.ToString();
            }
            catch (WebException wex)
            {
                // The WebException handler comes before the general one so HTTP failures can also
                // report the server's response body.
                string corpo = string.Empty;
                // Response is null when no HTTP reply arrived, such as a connection or
                // name-resolution failure; the body then stays empty.
                if (wex.Response != null)
                {
                    // Reading the error body can fail as well; that yields placeholder text
                    // instead of replacing the original error.
                    try
                    {
                        using (StreamReader sr = new StreamReader(wex.Response.GetResponseStream()))
                        {
                            corpo = sr.ReadToEnd();
                        }
                    }
                    catch
                    {
                        corpo = "(nao foi possivel ler o corpo da resposta de erro)";
                    }
                }
                return "DEBUG AUVO: FALHA HTTP. " + wex.Message + " | Corpo da resposta: " + corpo;
            }
            catch (Exception ex)
            {
                // Wrapped failures often carry the useful detail in the inner exception, so its
                // message is reported alongside.
                string inner = ex.InnerException != null ? ex.InnerException.Message : "(sem inner exception)";
                return "DEBUG AUVO: FALHA. " + ex.Message + " | Inner: " + inner;
            }
        }

        // -------------------------------------------------------------------
        // Helpers de montagem de payload e resolução de empresa
        // -------------------------------------------------------------------
        public static string MontarEndereco(clsEndereco end)
        {
            // A missing address yields an empty string instead of a NullReferenceException.
            if (end == null)
            {
                return string.Empty;
            }

            string cep = FormatarCEP(end.CEP);
            // Example: Endereco "Rua A", Numero "10", Bairro "Centro", Cidade "Lins", UF "SP", CEP
            // "16400000" gives "Rua A, 10 - Centro, Lins - SP, 16400-000".
            return string.Format("{0}, {1} - {2}, {3} - {4}, {5}", end.Endereco, end.Numero, end.Bairro, end.Cidade, end.UF, cep);
        }

        private static string FormatarCEP(string cep)
        {
            if (string.IsNullOrEmpty(cep))
            {
                return string.Empty;
            }

            // Only hyphens are removed, so a CEP with dots or inner spaces keeps them and fails
            // the length test below.
            string apenasDigitos = cep.Replace("-", "").Trim();
            // Exactly eight characters are split 5+3: "16400000" and "16400-000" both give
            // "16400-000"; any other length comes back hyphen-free, e.g. "1640000" stays
            // "1640000".
            if (apenasDigitos.Length == 8)
            {
                return apenasDigitos.Substring(0, 5) + "-" + apenasDigitos.Substring(5);
            }

            return apenasDigitos;
        }

        /// <summary>
        /// Lets callers test eligibility before building a payload; the resolved credentials are
        /// discarded.
        /// </summary>
        public static bool EmpresaElegivel(int cdEmpresa)
        {
            string apiKey, apiToken;
            return TryResolverCredencial(cdEmpresa, out apiKey, out apiToken);
        }

        /// <summary>
        /// Devolve a api-key e a api-token da empresa que disparou o cadastro.
        /// Retorna false se a empresa nao for a empresa-piloto (636/686), ou seja,
        /// sincronizacao desabilitada para essa empresa.
        /// </summary>
        private static bool TryResolverCredencial(int cdEmpresa, out string apiKey, out string apiToken)
        {
            if (cdEmpresa == c_cd_empresa_1)
            {
                apiKey = c_api_key_empresa_1;
                apiToken = c_api_token_empresa_1;
                return true;
            }

            if (cdEmpresa == c_cd_empresa_2)
            {
                apiKey = c_api_key_empresa_2;
                apiToken = c_api_token_empresa_2;
                return true;
            }

            // Out parameters must be assigned on every path; callers only read them when the
            // method returns true.
            apiKey = null;
            apiToken = null;
            return false;
        }

        // -------------------------------------------------------------------
        // Login AUVO (POST /v2/login, JSON (apiKey/apiToken) -> retorno result.accessToken)
        // -------------------------------------------------------------------
        private static string ObterToken(string apiKey, string apiToken)
        {
            // The lock covers only the lookup and is released before any network call, so a slow
            // login does not block cache hits for other keys.
            lock (c_lock_token)
            {
                TokenCache cache;
                if (c_cache_token.TryGetValue(apiKey, out cache))
                {
                    // An expired entry is left in place and overwritten once the new login
                    // succeeds.
                    if (cache.Expira > DateTime.Now)
                    {
                        return cache.Token;
                    }
                }
            }

            // This sets the protocol process-wide, affecting every other ServicePointManager-based
            // connection, and it runs before each login.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            string loginUrl = c_base_url + "/login";
            LoginRequest loginReq = new LoginRequest();
            loginReq.apiKey = apiKey;
            loginReq.apiToken = apiToken;
            // Produces {"apiKey":...,"apiToken":...}, since Json.NET uses the DTO property names
            // as keys.
            string corpo = JsonConvert.SerializeObject(loginReq);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(loginUrl);
            request.Method = "POST";
            request.ContentType = "application/json";
            byte[] buf = Encoding.UTF8.GetBytes(corpo);
            // ContentLength counts UTF-8 bytes, not characters, so non-ASCII credentials are
            // measured correctly.
            request.ContentLength = buf.Length;
            using (Stream st = request.GetRequestStream())
            {
                st.Write(buf, 0, buf.Length);
            }

            // A failed login throws here as a WebException, before anything is cached.
            using (HttpWebResponse resp = (HttpWebResponse)request.GetResponse())
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
            {
                string texto = sr.ReadToEnd();
                JObject obj = JObject.Parse(texto);
                // O token vem em "result": como texto direto ou dentro do objeto result.
                JToken resultToken = obj["result"];
                string token = null;
                if (resultToken != null)
                {
                    if (resultToken.Type == JTokenType.String)
                    {
                        token = (string)resultToken;
                    }
                    else if (resultToken.Type == JTokenType.Object)
                    {
                        // Keys are tried in this order and the first present wins, e.g.
                        // {"result":{"token":"x"}} yields "x" because accessToken is absent.
                        JToken tokenValor = resultToken["accessToken"];
                        if (tokenValor == null)
                        {
                            tokenValor = resultToken["token"];
                        }
                        if (tokenValor == null)
                        {
                            tokenValor = resultToken["Token"];
                        }
                        if (tokenValor == null)
                        {
                            tokenValor = resultToken["access_token"];
                        }
                        if (tokenValor != null)
                        {
                            token = (string)tokenValor;
                        }
                    }
                }
                // Covers a missing result, a result of another JSON type, no recognised key, or an
                // empty string; the raw body goes into the message for diagnosis.
                if (string.IsNullOrEmpty(token))
                {
                    throw new Exception("Nao foi possivel extrair o token da resposta do login. Corpo bruto da resposta: " + texto);
                }

                // The cache is written only after a token was extracted, so a failed login leaves
                // any previous entry untouched.
                lock (c_lock_token)
                {
                    TokenCache cacheNovo = new TokenCache();
                    cacheNovo.Token = token;
                    // Token guardado por 29 minutos
                    cacheNovo.Expira = DateTime.Now.AddMinutes(29);
                    c_cache_token[apiKey] = cacheNovo;
                }
                // The same token is returned to this caller and reused by later callers with the
                // same api-key until it expires.
                return token;
            }
        }

        // -------------------------------------------------------------------
        // Upsert via PUT genérico (body JSON; a AUVO NAO tem endpoint /bulk dedicado)
        // -------------------------------------------------------------------
        private static void UpsertViaPut(string token, string path, object body)
        {
            // path must begin with "/", e.g. "/customers" gives the base followed by "/customers".
            string url = c_base_url + path;
            string corpo = JsonConvert.SerializeObject(body);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "PUT";
            request.ContentType = "application/json";
            // The token is whatever ObterToken returned, possibly cached, and is not validated
            // here.
            request.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + token);
            byte[] buf = Encoding.UTF8.GetBytes(corpo);
            request.ContentLength = buf.Length;
            using (Stream st = request.GetRequestStream())
            {
                st.Write(buf, 0, buf.Length);
            }
            // The response is opened only so a non-success status throws, then disposed at once;
            // its body is ignored, so success means just that no exception occurred.
            using ((HttpWebResponse)request.GetResponse()) { }
        }

        // -------------------------------------------------------------------
        // Tipos DTO para serialização JSON
        // -------------------------------------------------------------------
        private class LoginRequest
        {
            /// <summary>
            /// Property names are lower camel case because Json.NET writes them unchanged as the
            /// JSON keys the login expects.
            /// </summary>
            public string apiKey { get; set; }
            public string apiToken { get; set; }
        }

        /// <summary>
        /// With default Json.NET settings all five properties are written, and null strings appear
        /// as JSON null.
        /// </summary>
        private class CustomerUpsertRequest
        {
            public string externalId { get; set; }
            public string name { get; set; }
            public string cpfCnpj { get; set; }
            public string address { get; set; }
            public bool active { get; set; }
        }

        // Especificação do produto na AUVO ("productSpecifications": [{"name": "...", "specification": "..."}]).
        private class ProductSpecificationItem
        {
            /// <summary>
            /// Json.NET skips private fields by default, so only the name and specification
            /// properties reach the JSON.
            /// </summary>
            private string v_name;
            private string v_specification;

            /// <summary>
            /// Both values are stored as given; callers here pass only non-empty values.
            /// </summary>
            public ProductSpecificationItem(string nome, string valorEspecificacao)
            {
                v_name = nome;
                v_specification = valorEspecificacao;
            }

            public string name
            {
                get { return v_name; }
                set { v_name = value; }
            }

            public string specification
            {
                get { return v_specification; }
                set { v_specification = value; }
            }
        }

        /// <summary>
        /// Every caller here sets productSpecifications to a list, possibly empty, before sending.
        /// </summary>
        private class ProductUpsertRequest
        {
            public string externalId { get; set; }
            public string name { get; set; }
            public bool active { get; set; }
            public List<ProductSpecificationItem> productSpecifications { get; set; }
        }
    }
}
