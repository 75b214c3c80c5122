/*
 * Holds the complaint-policy block that Product sends under complaint_policy: warranty time,
 * entrepreneur-warranty exclusion, a CFOP flag, a complaint address id and extra text. Every key
 * is marked null-ignore, so null strings drop out of the JSON while the bool and the int always
 * appear.
 */
namespace lormero.Negocio.ShopeeAPI


{
    using global::Newtonsoft.Json;

    public class ComplaintPolicy
    {
        private string v_warrantyTime;
        private string v_excludeEntrepreneurWarranty;
        private bool v_diffStateCfop;
        private int v_complaintAddressId;
        private string v_additionalInformation;

        [JsonProperty("warranty_time", NullValueHandling = NullValueHandling.Ignore)]
        public string WarrantyTime
        {
            get
            {
                return v_warrantyTime;
            }

            set
            {
                v_warrantyTime = value;
            }
        }

        [JsonProperty("exclude_entrepreneur_warranty", NullValueHandling = NullValueHandling.Ignore)]
        public string ExcludeEntrepreneurWarranty
        {
            get
            {
                return v_excludeEntrepreneurWarranty;
            }

            set
            {
                v_excludeEntrepreneurWarranty = value;
            }
        }

        /// <summary>
        /// As a non-nullable bool this is never omitted, so an unset policy sends false. TaxInfo
        /// maps the same key name to a string, so the two types must not be mixed up.
        /// </summary>
        [JsonProperty("diff_state_cfop", NullValueHandling = NullValueHandling.Ignore)]
        public bool DiffStateCfop
        {
            get
            {
                return v_diffStateCfop;
            }

            set
            {
                v_diffStateCfop = value;
            }
        }

        /// <summary>
        /// An unset address id is written as 0, because an int cannot be null and null-ignore then
        /// has nothing to drop.
        /// </summary>
        [JsonProperty("complaint_address_id", NullValueHandling = NullValueHandling.Ignore)]
        public int ComplaintAddressId
        {
            get
            {
                return v_complaintAddressId;
            }

            set
            {
                v_complaintAddressId = value;
            }
        }

        [JsonProperty("additional_information", NullValueHandling = NullValueHandling.Ignore)]
        public string AdditionalInformation
        {
            get
            {
                return v_additionalInformation;
            }

            set
            {
                v_additionalInformation = value;
            }
        }
    }
    }
