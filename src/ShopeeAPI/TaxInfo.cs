/*
 * Holds the tax block that Product sends under tax_info: NCM, CFOP for same and different states,
 * CSOSN, origin, CEST and measure unit, all as strings. Every key is null-ignored, so only the
 * values a caller sets appear in the JSON, and a fresh TaxInfo serializes as an empty object.
 */
using global::Newtonsoft.Json;
namespace lormero.Negocio.ShopeeAPI


{
    public class TaxInfo
    {
        private string v_ncm;
        private string v_sameStateCfop;
        /// <summary>
        /// This is a string, unlike the bool stored under the same key in ComplaintPolicy.
        /// </summary>
        private string v_diffStateCfop;
        private string v_csosn;
        private string c_origin;
        private string v_cest;
        private string v_measureUnit;

        /// <summary>
        /// Kept as strings, so values pass through unchanged, with no numeric parsing or
        /// formatting.
        /// </summary>
        [JsonProperty("ncm", NullValueHandling = NullValueHandling.Ignore)]
        public string Ncm
        {
            get
            {
                return v_ncm;
            }

            set
            {
                v_ncm = value;
            }
        }

        [JsonProperty("same_state_cfop", NullValueHandling = NullValueHandling.Ignore)]
        public string SameStateCfop
        {
            get
            {
                return v_sameStateCfop;
            }

            set
            {
                v_sameStateCfop = value;
            }
        }

        [JsonProperty("diff_state_cfop", NullValueHandling = NullValueHandling.Ignore)]
        public string DiffStateCfop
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

        [JsonProperty("csosn", NullValueHandling = NullValueHandling.Ignore)]
        public string Csosn
        {
            get
            {
                return v_csosn;
            }

            set
            {
                v_csosn = value;
            }
        }

        [JsonProperty("origin", NullValueHandling = NullValueHandling.Ignore)]
        public string Origin
        {
            get
            {
                return c_origin;
            }

            set
            {
                c_origin = value;
            }
        }

        [JsonProperty("cest", NullValueHandling = NullValueHandling.Ignore)]
        public string Cest
        {
            get
            {
                return v_cest;
            }

            set
            {
                v_cest = value;
            }
        }

        [JsonProperty("measure_unit", NullValueHandling = NullValueHandling.Ignore)]
        public string MeasureUnit
        {
            get
            {
                return v_measureUnit;
            }

            set
            {
                v_measureUnit = value;
            }
        }
    }
    }
