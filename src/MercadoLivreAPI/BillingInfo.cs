/*
 * Holds a billing document's number and type as text, plus extra type/value pairs; it is reached
 * through BillingInfoRoot.billing_info or Buyer.billing_info.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace lormero.Negocio.MercadoLivreAPI
{
    public class BillingInfo
    {
        /// <summary>
        /// A string, so leading zeros or punctuation in the document number survive when the JSON
        /// sends it as text.
        /// </summary>
        private string v_doc_number;
        private string v_doc_type;
        private List<AdditionalInfo> v_additional_info;

        [JsonProperty("doc_number")]
        public string doc_number
        {
            get
            {
                return this.v_doc_number;
            }
            set
            {
                this.v_doc_number = value;
            }
        }

        [JsonProperty("doc_type")]
        public string doc_type
        {
            get
            {
                return this.v_doc_type;
            }
            set
            {
                this.v_doc_type = value;
            }
        }

        /// <summary>
        /// Null when the key is missing or null, so check before iterating.
        /// </summary>
        [JsonProperty("additional_info")]
        public List<AdditionalInfo> AdditionalInfo
        {
            get
            {
                return this.v_additional_info;
            }
            set
            {
                this.v_additional_info = value;
            }
        }
    }
}
