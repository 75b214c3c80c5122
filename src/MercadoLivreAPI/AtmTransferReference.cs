/*
 * Holds the ATM transfer reference that Payment exposes as atm_transfer_reference: a text
 * transaction id and an untyped company id.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    using Newtonsoft.Json;

    public class AtmTransferReference
    {
        private string v_transaction_id;
        private object v_company_id;

        [JsonProperty("transaction_id")]
        public string transaction_id
        {
            get
            {
                return this.v_transaction_id;
            }
            set
            {
                this.v_transaction_id = value;
            }
        }

        /// <summary>
        /// Typed object, so Newtonsoft.Json stores whatever JSON value arrives (a boxed primitive,
        /// JObject, JArray or null); callers must check its type.
        /// </summary>
        [JsonProperty("company_id")]
        public object company_id
        {
            get
            {
                return this.v_company_id;
            }
            set
            {
                this.v_company_id = value;
            }
        }
    }
}
