/*
 * Holds an authorization code with its shop and partner ids, written through Json.NET under the
 * keys "code", "shop_id" and "partner_id".
 */
using Newtonsoft.Json;

namespace lormero.Negocio.ShopeeAPI
{
    public class CodeAuthorization
    {

        private int v_idShop;
        [JsonProperty("shop_id")]
        public int IdShop {
            get { return v_idShop; }
            set { v_idShop = value; }
        }

        private string v_code;
        [JsonProperty("code")]
        public string Code {
            get { return v_code; }
            set { v_code = value; }
        }

        private int v_partnerId;
        [JsonProperty("partner_id")]
        public int PartnerId {
            get { return v_partnerId; }
            set { v_partnerId = value; }
        }

        /// <summary>
        /// There is no parameterless constructor, so every instance made in code starts with all
        /// three values set; the setters still allow later changes.
        /// </summary>
        public CodeAuthorization(string code, int shopId, int partnerId) {
            this.Code = code;
            this.IdShop = shopId;
            this.PartnerId = partnerId;
        }

    }
}
