/*
 * Defines the address block and the recipient party of a shipment, both serialized with Newtonsoft
 * through camelCase JsonProperty keys. Destinatario owns an Endereco created in its constructor,
 * so the nested "endereco" object is present unless a caller sets it to null. Remetente uses the
 * same Endereco type, so changing a key here changes the JSON of both parties.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.CorreiosAPI
{
    /// <summary>
    /// Every address part is a string, including CEP, number and state, so leading zeros in a CEP
    /// are kept exactly as typed.
    /// </summary>
    public class Endereco
    {
        private string v_bairro;
        private string v_cep;
        private string v_cidade;
        private string v_logradouro;
        private string v_numero;
        private string v_uf;
        private string v_pais;
        private string v_complemento;

        
        [JsonProperty("bairro")]
        public string Bairro
        {
            get { return v_bairro; }
            set { v_bairro = value; }
        }
        /// <summary>
        /// The property names CEP and UF are uppercase, but the values are written under the
        /// lowercase keys "cep" and "uf".
        /// </summary>
        [JsonProperty("cep")]
        public string CEP
        {
            get { return v_cep; }
            set { v_cep = value; }
        }

        [JsonProperty("cidade")]
        public string Cidade
        {
            get { return v_cidade; }
            set { v_cidade = value; }
        }
        [JsonProperty("logradouro")]
        public string Logradouro
        {
            get { return v_logradouro; }
            set { v_logradouro = value; }
        }

        [JsonProperty("numero")]
        public string Numero
        {
            get { return v_numero; }
            set { v_numero = value; }
        }

        [JsonProperty("uf")]
        public string UF
        {
            get { return v_uf; }
            set { v_uf = value; }
        }

        [JsonProperty("pais")]
        public string Pais
        {
            get { return v_pais; }
            set { v_pais = value; }
        }

        [JsonProperty("complemento")]
        public string Complemento
        {
            get { return v_complemento; }
            set { v_complemento = value; }
        }

    }    
    public class Destinatario
    {
        private string v_nome;
        /// <summary>
        /// Phone numbers are split into area-code and number fields for both landline and mobile;
        /// this class neither joins nor validates them.
        /// </summary>
        private string v_ddd_telefone;
        private string v_telefone;
        private string v_ddd_celular;
        private string v_celular;
        private string v_email;
        /// <summary>
        /// CpfCnpj and DocumentoEstrangeiro are independent strings; nothing here requires one of
        /// them or forbids setting both.
        /// </summary>
        private string v_cpf_cnpj;
        private string v_documento_estrangeiro;
        private string v_observacao;
        private Endereco v_endereco;
     
        public Destinatario()
        {
            v_endereco = new Endereco();
        }

        [JsonProperty("nome")]
        public string Nome
        {
            get { return v_nome; }
            set { v_nome = value; }
        }

        [JsonProperty("dddTelefone")]
        public string DddTelefone
        {
            get { return v_ddd_telefone; }
            set { v_ddd_telefone = value; }
        }

        [JsonProperty("telefone")]
        public string Telefone
        {
            get { return v_telefone; }
            set { v_telefone = value; }
        }

        [JsonProperty("dddCelular")]
        public string DddCelular
        {
            get { return v_ddd_celular; }
            set { v_ddd_celular = value; }
        }

        [JsonProperty("celular")]
        public string Celular
        {
            get { return v_celular; }
            set { v_celular = value; }
        }

        [JsonProperty("email")]
        public string Email
        {
            get { return v_email; }
            set { v_email = value; }
        }

        [JsonProperty("cpfCnpj")]
        public string CpfCnpj
        {
            get { return v_cpf_cnpj; }
            set { v_cpf_cnpj = value; }
        }

        [JsonProperty("documentoEstrangeiro")]
        public string DocumentoEstrangeiro
        {
            get { return v_documento_estrangeiro; }
            set { v_documento_estrangeiro = value; }
        }

        /// <summary>
        /// The key is "obs", not "observacao" as on DadosEnvio, so renaming it to match would
        /// change the JSON the API receives.
        /// </summary>
        [JsonProperty("obs")]
        public string Observacao
        {
            get { return v_observacao; }
            set { v_observacao = value; }
        }
             
        /// <summary>
        /// Setting this to null drops the constructor's instance and makes serialization write
        /// "endereco": null.
        /// </summary>
        [JsonProperty("endereco")] 
        public Endereco Endereco
        {
            get { return v_endereco; }
            set { v_endereco = value; } 
        }

    }
}
