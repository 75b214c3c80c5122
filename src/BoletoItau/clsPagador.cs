using Newtonsoft.Json;

namespace lormero.Negocio.BoletoItau
{
    /// <summary>
    /// Entidade do Pagador do Boleto, Contém dados do Pagador do Boleto
    /// </summary>
    public class clsPagador
    {

        #region Atributos

        /// <summary>
        /// These are protected, so subclasses can set them without going through the properties.
        /// </summary>
        protected string v_cpf_cnpj_pagador; //CPF/CNPJ do Pagador do Boleto
        protected string v_nome_pagador;     //Nome do Pagador do Boleto
        protected string v_logradouro_pagador; //Logradouro do Pagador do Boleto
        protected string v_cidade_pagador;     //Cidade do Pagador do Boleto
        protected string v_uf_pagador;         //UF do Pagador do Boleto
        protected string v_cep_pagador;        //CEP do Pagador do Boleto
        protected string v_bairro_pagador;     //Bairro do Pagador do Boleto

        #endregion

        #region Propriedades

        /// <summary>
        /// The JSON names are what the slip service reads; the C# property can be renamed safely,
        /// but changing this string breaks the mapping.
        /// </summary>
        [JsonProperty("cpf_cnpj_pagador")]
        public string CpfCnpjPagador
        {
            get { return this.v_cpf_cnpj_pagador; }
            // Setters store values unchecked and unformatted, so a null stays null and Newtonsoft
            // writes it out as null by default.
            set { this.v_cpf_cnpj_pagador = value; }
        }

        [JsonProperty("nome_pagador")]
        public string NomePagador
        {
            get { return this.v_nome_pagador; }
            set { this.v_nome_pagador = value; }
        }

        [JsonProperty("logradouro_pagador")]
        public string LogradouroPagador
        {
            get { return this.v_logradouro_pagador; }
            set { this.v_logradouro_pagador = value; }
        }

        /// <summary>
        /// Newtonsoft writes properties in declaration order, so the JSON follows this order, not
        /// the field order.
        /// </summary>
        [JsonProperty("bairro_pagador")]
        public string BairroPagador
        {
            get { return this.v_bairro_pagador; }
            set { this.v_bairro_pagador = value; }
        }

        [JsonProperty("cidade_pagador")]
        public string CidadePagador
        {
            get { return this.v_cidade_pagador; }
            set { this.v_cidade_pagador = value; }
        }

        [JsonProperty("uf_pagador")]
        public string UfPagador
        {
            get { return this.v_uf_pagador; }
            set { this.v_uf_pagador = value; }
        }

        [JsonProperty("cep_pagador")]
        public string CepPagador
        {
            get { return this.v_cep_pagador; }
            set { this.v_cep_pagador = value; }
        }

        #endregion
    }
}
