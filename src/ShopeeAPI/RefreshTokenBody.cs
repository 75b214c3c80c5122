/*
 * Carries the three values sent to refresh an access token, serialized by Newtonsoft.Json under
 * snake_case keys.
 */
using Newtonsoft.Json;


namespace lormero.Negocio.ShopeeAPI
{
    public class RefreshTokenBody
    {
        int v_shop_id;
        string v_refresh_token;
        int v_partner_id;

        /// <summary>
        /// Requires all three arguments; the int ids are always written, even when they are 0.
        /// </summary>
        public RefreshTokenBody(int shop_id, string refresh_token, int partner_id) {
            Shop_id = shop_id;
            Refresh_token = refresh_token;
            Partner_id = partner_id;
        }

        [JsonProperty("shop_id")]
        public int Shop_id { get => v_shop_id; set => v_shop_id = value; }

        [JsonProperty("refresh_token")]
        public string Refresh_token { get => v_refresh_token; set => v_refresh_token = value; }

        [JsonProperty("partner_id")]
        public int Partner_id { get => v_partner_id; set => v_partner_id = value; }
    }
}
