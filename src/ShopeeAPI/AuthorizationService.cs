/*
 * Builds signed Shopee partner API requests for shop authorization, token exchange, token refresh
 * and cancellation, and stores the resulting tokens for the Shopee platform record. Each request
 * method builds a base string from the partner id, the API path and the current UTC timestamp,
 * signs it with HMAC-SHA256 using the partner key, and puts the same timestamp and signature into
 * the query string. GeraCredenciasShop and RegeraTokensShopee load partner credentials from the
 * platform table, call GerarTokens or RefreshAccessToken on a new instance, and write the returned
 * access and refresh tokens back through clsECommerce.Incluir. These two methods report the
 * outcome as a message string rather than throwing.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Linq;
using System.Diagnostics;
using System.Data;
using lormero.Negocio.ShopeeAPI;

namespace lormero.Negocio.ShopeeAPI
{
    public class AuthorizationService : BaseShopeeService
    {
        /// <summary>
        /// Partner id and key used by every signing method on this instance; GeraCredenciasShop and
        /// RegeraTokensShopee do not read it and build their own instance from database values
        /// instead.
        /// </summary>
        private CredenciaisShopee credenciais;

        public AuthorizationService(CredenciaisShopee credenciais)
        {
            this.credenciais = credenciais;
            GetBaseUrl();
        }

        /// <summary>
        /// Returns the URL a shop owner opens to grant access; the redirect URL is appended as
        /// given, with no escaping applied here.
        /// </summary>
        public string UrlAutorizacao(string redict_url)
        {
            // The timestamp is computed once and reused in both the signed base string and the
            // query, so the two always agree.
            var timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();

            // The base string is partner id, then path, then timestamp with no separators; for
            // partner id 10 and timestamp 1000 it is "10/api/v2/shop/auth_partner1000".
            var basestring = string.Format("{0}/api/v2/shop/auth_partner{1}", credenciais.PartnerId, timestamp);

            var sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);

            var baseUrl = GetBaseUrl();

            var url = $"{baseUrl}/api/v2/shop/auth_partner?partner_id={credenciais.PartnerId}&timestamp={timestamp}&sign={sign}&redirect={redict_url}";

            return url;
        }

        /// <summary>
        /// Exchanges the authorization code received for a shop for access and refresh tokens by
        /// POSTing a CodeAuthorization body to the token endpoint.
        /// </summary>
        public ResponseHelperShopee<TokenShopee> GerarTokens(string code, int shopId)
        {
            var timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();

            // The signed path must match the path in the URL below; a mismatch would give a
            // signature for a different endpoint.
            var basestring = string.Format("{0}/api/v2/auth/token/get{1}", credenciais.PartnerId, timestamp);

            var sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);

            var baseUrl = GetBaseUrl();

            var url = $"{baseUrl}/api/v2/auth/token/get?partner_id={credenciais.PartnerId}&timestamp={timestamp}&sign={sign}";

            var codeAuth = new CodeAuthorization(code, shopId, credenciais.PartnerId);

            var jsonPayload = JsonConvert.SerializeObject(codeAuth);

            // The body object itself is passed to SendHttpRequest; the jsonPayload string above is
            // not what gets sent.
            var resp = clsBase.SendHttpRequest(url, "POST", codeAuth);

            // ReadResponseHelper comes from BaseShopeeService and turns the raw response into a
            // status plus a typed TokenShopee.
            var result = this.ReadResponseHelper<TokenShopee>(resp);

            return result;
        }

        /// <summary>
        /// Handles the callback after authorization: obtains tokens for the given code and shop and
        /// saves them. Failures at any step are caught and returned as a message starting with the
        /// failure text.
        /// </summary>
        public string GeraCredenciasShop(string code, int shop_id)
        {
            string retorno;
            try
            {
                CredenciaisShopee credShopee = new CredenciaisShopee();
                clsECommerce Obj = new clsECommerce();
                clsSystax objSystax = new clsSystax();

                Obj.CarregaPlataformas();
                // CarregaDadosWebService fills DadosWebService for the Shopee platform, which is
                // read later to find an existing integration record.
                Obj.CarregaDadosWebService((Int32)EnumPlataformasECommerce.eShopeeAPI);

                // Takes the first platform row with the Shopee code; if none exists, indexing [0]
                // throws and the outer catch returns the failure message.
                var plataformaAtual = Obj.PlataformasEcommerce.Select($"cd_plataforma_ecommerce = {(Int32)EnumPlataformasECommerce.eShopeeAPI}")[0];

                credShopee.PartnerId = Convert.ToInt32(plataformaAtual["ds_parceiro_id"]);
                credShopee.PartnerKey = plataformaAtual["ds_parceiro_code"].ToString();

                // A fresh service built from the database credentials is used, not this instance's
                // credenciais.
                var AuthService = new AuthorizationService(credShopee);
                var respToken = AuthService.GerarTokens(code, shop_id);

                if (respToken.Status)
                {
                    // Only a masked prefix of the access token goes into the log.
                    objSystax.RegistraLog("SHOPEE API - AUTENTICACAO", 0, DateTime.Now, "Tokens Shopee Gerados com Sucesso", "OK", "Tokens de acesso e refresh da Shopee obtidos.", $"Access Token (parcial): {MascararToken(respToken.Response.AccessToken)}", "");

                    try
                    {
                        // The web service data is loaded again after the token call so the record
                        // lookup below uses the current table contents.
                        Obj.CarregaDadosWebService((Int32)EnumPlataformasECommerce.eShopeeAPI);

                        var access_token = respToken.Response.AccessToken;
                        var refresh_token = respToken.Response.RefreshToken;

                        Int32 cd_dados_integracao_ecommerce = 0;
                        Int32 cd_centro_custo = 0;

                        if (Obj.DadosWebService.Rows.Count > 0)
                        {
                            var drs = Obj.DadosWebService.Select();

                            // Only the first row is read; the loop breaks right after it, so later
                            // rows are ignored.
                            foreach (DataRow dr in drs)
                            {
                                cd_dados_integracao_ecommerce = Convert.ToInt32(dr["cd_dados_integracao_ecommerce"]);
                                cd_centro_custo = Convert.ToInt32(dr["cd_centro_custo"]);
                                objSystax.RegistraLog("SHOPEE API - AUTENTICACAO", 0, DateTime.Now, "Registro Existente para Shop ID", "OK", "Registro de integração existente encontrado para o Shop ID", $"Shop ID: {shop_id}ID do Registro:{cd_dados_integracao_ecommerce}Centro de Custo: {cd_centro_custo}", "");
                                break; // Usa o primeiro registro encontrado
                            }
                        }

                        // Cria estrutura da tabela
                        DataTable dt = new DataTable();
                        // Columns are added in the exact order the positional Rows.Add below
                        // relies on; reordering either one would put values in the wrong columns.
                        dt.Columns.Add("cd_dados_integracao_ecommerce", typeof(Int32));
                        dt.Columns.Add("ds_url_webservice", typeof(string));
                        dt.Columns.Add("ds_login_webservice", typeof(string));
                        dt.Columns.Add("ds_chave_webservice", typeof(string));
                        dt.Columns.Add("ds_indentificador_webservice", typeof(string));
                        dt.Columns.Add("ds_refresh_token", typeof(string));
                        dt.Columns.Add("cd_plataforma_ecommerce", typeof(Int32));
                        dt.Columns.Add("cd_centro_custo", typeof(Int32));

                        // An existing record keeps its own cost center, while a new one (id 0)
                        // gets cost center 1.
                        Int32 centroCustoFinal = 0;

                        if (cd_dados_integracao_ecommerce != 0)
                        {
                            centroCustoFinal = cd_centro_custo;
                        }
                        else
                        {
                            centroCustoFinal = 1;
                        }

                        dt.Rows.Add(cd_dados_integracao_ecommerce, // ID existente ou 0 para novo
                                    string.Empty,      // URL
                                    access_token,      // Login/Access Token
                                    string.Empty,      // Chave
                                    shop_id,           // Indentificador/Shop ID
                                    refresh_token,     // Refresh Token
                                    (Int32)EnumPlataformasECommerce.eShopeeAPI,    // Plataforma Shopee
                                    centroCustoFinal); // Centro de custo (mantém o existente ou usa 1)

                        objSystax.RegistraLog("SHOPEE API - AUTENTICACAO", 0, DateTime.Now, "Salvando Dados da Plataforma", "OK", "Preparando para incluir/atualizar dados da integração Shopee no banco de dados.", $"Shop ID: {shop_id}ID do Registro:{cd_dados_integracao_ecommerce}Centro de Custo: {cd_centro_custo}", "");

                        // The whole one-row table is passed to Incluir; id 0 marks a new record,
                        // while a nonzero id carries the existing record's id.
                        clsECommerce.Incluir(dt, -2);

                        objSystax.RegistraLog("SHOPEE API - AUTENTICACAO", 0, DateTime.Now, "Dados da Plataforma Salvos com Sucesso", "OK", "Tokens e dados da Shopee atualizados no banco de dados.", $"Shop ID: {shop_id}ID do Registro:{cd_dados_integracao_ecommerce}Centro de Custo: {cd_centro_custo}", "");

                        retorno = $"Token Gerado com sucesso e autenticação completa.";
                    }
                    catch (Exception exSave)
                    {
                        objSystax.RegistraLog("SHOPEE API - AUTENTICACAO", 2, DateTime.Now, "Erro ao Salvar Tokens Shopee no Banco de Dados", "DATABASE_ERROR", exSave.Message, exSave.StackTrace, $"Shop ID: {shop_id}");
                        // Save errors are logged with level 2 and the stack trace, and the message
                        // is appended to the returned failure text.
                        retorno = $"Falha ao gerar tokens de acesso a shopee." + exSave.Message;
                    }

                }
                else
                {
                    retorno = $"Falha ao gerar tokens de acesso a shopee.";
                }
            }
            catch (Exception ex)
            {
                retorno = $"Falha ao gerar tokens de acesso a shopee." + ex.Message;
            }
            return retorno;
        }

        /// <summary>
        /// Renews the tokens using the refresh token and shop id stored in the first Shopee web
        /// service row, then saves the new pair the same way GeraCredenciasShop does.
        /// </summary>
        public string RegeraTokensShopee()
        {
            string retorno;
            try
            {
                CredenciaisShopee credShopee = new CredenciaisShopee();
                clsECommerce Obj = new clsECommerce();
                clsSystax objSystax = new clsSystax();

                Obj.CarregaPlataformas();
                Obj.CarregaDadosWebService((Int32)EnumPlataformasECommerce.eShopeeAPI);

                var plataformaAtual = Obj.PlataformasEcommerce.Select($"cd_plataforma_ecommerce = {(Int32)EnumPlataformasECommerce.eShopeeAPI}")[0];

                credShopee.PartnerId = Convert.ToInt32(plataformaAtual["ds_parceiro_id"]);
                credShopee.PartnerKey = plataformaAtual["ds_parceiro_code"].ToString();

                var AuthService = new AuthorizationService(credShopee);

                string refreshToken = string.Empty;
                // If no web service row exists, the refresh call is still made, with an empty
                // refresh token and int.MinValue as the shop id.
                int shopId = int.MinValue;

                if (Obj.DadosWebService.Rows.Count > 0)
                {
                    refreshToken = Obj.DadosWebService.Rows[0]["ds_refresh_token"].ToString();
                    // The shop id is read back from the identifier column, where the earlier save
                    // stored it.
                    shopId = Convert.ToInt32(Obj.DadosWebService.Rows[0]["ds_indentificador_webservice"]);
                }

                var respToken = AuthService.RefreshAccessToken(refreshToken, shopId);

                if (respToken.Status)
                {
                    objSystax.RegistraLog("SHOPEE API - AUTENTICACAO", 0, DateTime.Now, "Tokens Shopee Gerados com Sucesso", "OK", "Tokens de acesso e refresh da Shopee obtidos.", $"Access Token (parcial): {MascararToken(respToken.Response.AccessToken)}", "");

                    try
                    {
                        // Reloaded after the API call, as in GeraCredenciasShop, before looking up
                        // the record to update.
                        Obj.CarregaDadosWebService((Int32)EnumPlataformasECommerce.eShopeeAPI);

                        var access_token = respToken.Response.AccessToken;
                        var refresh_token = respToken.Response.RefreshToken;

                        Int32 cd_dados_integracao_ecommerce = 0;
                        Int32 cd_centro_custo = 0;

                        if (Obj.DadosWebService.Rows.Count > 0)
                        {
                            var drs = Obj.DadosWebService.Select();

                            foreach (DataRow dr in drs)
                            {
                                cd_dados_integracao_ecommerce = Convert.ToInt32(dr["cd_dados_integracao_ecommerce"]);
                                cd_centro_custo = Convert.ToInt32(dr["cd_centro_custo"]);
                                objSystax.RegistraLog("SHOPEE API - AUTENTICACAO", 0, DateTime.Now, "Registro Existente para Shop ID", "OK", "Registro de integração existente encontrado para o Shop ID", $"Shop ID: {shopId}", "");
                                break; // Usa o primeiro registro encontrado
                            }
                        }

                        // Cria estrutura da tabela
                        DataTable dt = new DataTable();
                        dt.Columns.Add("cd_dados_integracao_ecommerce", typeof(Int32));
                        dt.Columns.Add("ds_url_webservice", typeof(string));
                        dt.Columns.Add("ds_login_webservice", typeof(string));
                        dt.Columns.Add("ds_chave_webservice", typeof(string));
                        dt.Columns.Add("ds_indentificador_webservice", typeof(string));
                        dt.Columns.Add("ds_refresh_token", typeof(string));
                        dt.Columns.Add("cd_plataforma_ecommerce", typeof(Int32));
                        dt.Columns.Add("cd_centro_custo", typeof(Int32));

                        Int32 centroCustoFinal = 0;

                        if (cd_dados_integracao_ecommerce != 0)
                        {
                            centroCustoFinal = cd_centro_custo;
                        }
                        else
                        {
                            centroCustoFinal = 1;
                        }

                        // The row writes the new refresh token over the stored one, so the next
                        // renewal uses the token returned here.
                        dt.Rows.Add(cd_dados_integracao_ecommerce, // ID existente ou 0 para novo
                                    string.Empty,      // URL
                                    access_token,      // Login/Access Token
                                    string.Empty,      // Chave
                                    shopId,           // Indentificador/Shop ID
                                    refresh_token,     // Refresh Token
                                    (Int32)EnumPlataformasECommerce.eShopeeAPI,    // Plataforma Shopee
                                    centroCustoFinal); // Centro de custo (mantém o existente ou usa 1)

                        objSystax.RegistraLog("SHOPEE API - AUTENTICACAO", 0, DateTime.Now, "Salvando Dados da Plataforma", "OK", "Preparando para incluir/atualizar dados da integração Shopee no banco de dados.", $"Shop ID: {shopId}", "");

                        clsECommerce.Incluir(dt, -2);

                        objSystax.RegistraLog("SHOPEE API - AUTENTICACAO", 0, DateTime.Now, "Dados da Plataforma Salvos com Sucesso", "OK", "Tokens e dados da Shopee atualizados no banco de dados.", $"Shop ID: {shopId}", "");

                        retorno = $"Token regerado com sucesso e autenticação completa.";
                    }
                    catch (Exception exSave)
                    {
                        objSystax.RegistraLog("SHOPEE API - AUTENTICACAO", 2, DateTime.Now, "Erro ao Salvar Tokens Shopee no Banco de Dados", "DATABASE_ERROR", exSave.Message, exSave.StackTrace, $"Shop ID: {shopId}");
                        // Unlike GeraCredenciasShop, a save failure here returns only the
                        // exception message, with no failure prefix.
                        retorno = exSave.Message;
                    }

                }
                else
                {
                    retorno = $"Falha ao regerar tokens de acesso a shopee.";
                }
            }
            catch (Exception ex)
            {
                retorno = $"Falha ao regerar tokens de acesso a shopee." + ex.Message;
            }
            return retorno;
        }

        /// <summary>
        /// Requests a new access token for a shop with a refresh token; signing follows the same
        /// base-string scheme with the access_token/get path.
        /// </summary>
        public ResponseHelperShopee<TokenShopee> RefreshAccessToken(string refreshToken, int shopId)
        {
            var timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();
            var basestring = string.Format("{0}/api/v2/auth/access_token/get{1}", credenciais.PartnerId, timestamp);

            var sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);
            var baseUrl = GetBaseUrl();

            var url = $"{baseUrl}/api/v2/auth/access_token/get?partner_id={credenciais.PartnerId}&timestamp={timestamp}&sign={sign}";

            // The body carries shop id, refresh token and partner id; the signature covers only
            // partner id, path and timestamp, not this body.
            var body = new RefreshTokenBody(shopId, refreshToken, credenciais.PartnerId);

            var jsonPayload = JsonConvert.SerializeObject(body);

            var resp = clsBase.SendHttpRequest(url, "POST", body);

            var result = this.ReadResponseHelper<TokenShopee>(resp);

            return result;
        }

        /// <summary>
        /// Builds the signed cancel-authorization URL and opens it with Process.Start instead of
        /// returning it, so the caller gets no result and cannot see failures.
        /// </summary>
        public void CancelAutorizacao(string redict_url)
        {
            var timestamp = Utils.ConvertDateToTimesTemp(DateTime.Now.ToUniversalTime()).ToString();

            var basestring = string.Format("{0}/api/v2/shop/cancel_auth_partner{1}", credenciais.PartnerId, timestamp);

            var sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, basestring);

            var baseUrl = GetBaseUrl();

            var url = $"{baseUrl}/api/v2/shop/cancel_auth_partner?partner_id={credenciais.PartnerId}&timestamp={timestamp}&sign={sign}&redirect={redict_url}";

            try
            {
                Process.Start(url);
            }
            catch (Win32Exception win32Ex)
            {
                // Only a Win32Exception with this error code has its message written to the
                // console; any other Win32Exception is swallowed silently.
                if (win32Ex.ErrorCode == -2147467259)
                {
                    Console.WriteLine(win32Ex.Message);
                }
            }
            catch (Exception ex)
            {
                // Any other failure to start the process is written to the console and not
                // rethrown.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Shortens a token for logging: null or empty is returned unchanged, six characters or
        /// fewer become "***", and longer tokens keep their first six characters, so "abcdefgh"
        /// becomes "abcdef...".
        /// </summary>
        private static string MascararToken(string token)
        {
            if (string.IsNullOrEmpty(token))
                return token;

            if (token.Length <= 6)
                return "***";

            return token.Substring(0, 6) + "...";
        }
    }
}
