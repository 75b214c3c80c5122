/*
 * Holds a boleto beneficiary's tax ID, branch, account and account check digit as plain strings,
 * which Newtonsoft.Json maps to snake_case JSON keys.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.BoletoItau {
    public class clsBeneficiario {
        /// <summary>
        /// The backing fields start as null and are protected, so subclasses can set them directly.
        /// Under Newtonsoft's default settings, an unset value is written as JSON null.
        /// </summary>
        protected string v_cpf_cnpj_beneficiario = null;
        protected string v_agencia_beneficiario = null;
        protected string v_conta_beneficiario = null;
        protected string v_digito_verificador_conta_beneficiario = null;

        /// <summary>
        /// Newtonsoft uses this attribute name as the JSON key for both reading and writing, so
        /// renaming the C# property leaves the JSON unchanged.
        /// </summary>
        [JsonProperty("cpf_cnpj_beneficiario")]
        public string CpfCnpjBeneficiario {
            get { return v_cpf_cnpj_beneficiario; }
            set { v_cpf_cnpj_beneficiario = value; }
        }

        [JsonProperty("agencia_beneficiario")]
        public string AgenciaBeneficiario {
            get { return v_agencia_beneficiario; }
            set { v_agencia_beneficiario = value; }
        }

        [JsonProperty("conta_beneficiario")]
        public string ContaBeneficiario {
            get { return v_conta_beneficiario; }
            set { v_conta_beneficiario = value; }
        }

        [JsonProperty("digito_verificador_conta_beneficiario")]
        public string DigitoVerificadorContaBeneficiario {
            get { return v_digito_verificador_conta_beneficiario; }
            set { v_digito_verificador_conta_beneficiario = value; }
        }
    }
}
