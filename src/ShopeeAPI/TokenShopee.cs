/*
 * Receives a token response through Newtonsoft.Json, holding the token fields and the error fields
 * side by side in one object.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.ShopeeAPI
{
    public class TokenShopee
    {
        private string refreshToken;
        private string accessToken;
        /// <summary>
        /// Nullable, so a missing expire_in stays null instead of reading as 0.
        /// </summary>
        private int? expireIn;
        private string requestId;
        /// <summary>
        /// Error and Message are null when the response omits them, so callers can test them before
        /// using the tokens.
        /// </summary>
        private string error;
        private string message;

        [JsonProperty("refresh_token")]
        public string RefreshToken { get => refreshToken; set => refreshToken = value; }

        [JsonProperty("access_token")]
        public string AccessToken { get => accessToken; set => accessToken = value; }

        [JsonProperty("expire_in")]
        public int? ExpireIn { get => expireIn; set => expireIn = value; }

        [JsonProperty("request_id")]
        public string RequestId { get => requestId; set => requestId = value; }

        [JsonProperty("error")]
        public string Error { get => error; set => error = value; }

        [JsonProperty("message")]
        public string Message { get => message; set => message = value; }
    }
}
