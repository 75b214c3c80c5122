/*
 * Holds the fields of a boleto request as an object annotated for Newtonsoft.Json, so serializing
 * it gives snake_case keys with Beneficiario, Pagador, Moeda, Juros, Multa, the GrupoDesconto list
 * and RecebimentoDivergente nested inside. The constructor sets every long to long.MinValue and
 * every string to empty, and it creates fresh nested objects, so no property reads null until a
 * caller assigns null. Carregar then overwrites all fields with fixed literal values.
 * CalculaDigitoMod10 touches no field and turns a digit string into one check digit.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace lormero.Negocio.BoletoItau
{
    public class clsBoletoItau
    {
		#region variaveis

		// definicao de atributos
		protected long v_tipo_ambiente;
        /// <summary>
        /// The long fields start at long.MinValue rather than 0, so an unassigned value can be told
        /// apart from an explicit zero.
        /// </summary>
        protected long v_tipo_registro;
        protected long v_tipo_cobranca;
        protected string v_tipo_produto;
        protected string v_subproduto;
        /// <summary>
        /// Fields with no access modifier, like this one, are private, so subclasses reach these
        /// nested objects only through the public properties.
        /// </summary>
        clsBeneficiario v_beneficiario;
        protected string v_titulo_aceite;
        clsPagador v_pagador;
        protected long v_tipo_carteira_titulo;
        clsMoeda v_moeda;
        protected string v_nosso_numero;
        protected string v_digito_verificador_nosso_numero;
        protected string v_data_vencimento;
        protected string v_valor_cobrado;
        protected string v_especie;
        protected string v_data_emissao;
        protected long v_tipo_pagamento;
        protected bool v_indicador_pagamento_parcial;
        clsJuros v_juros;
        clsMulta v_multa;
        /// <summary>
        /// The constructor starts the discount list empty, and Carregar appends to it instead of
        /// replacing it.
        /// </summary>
        List<clsGrupoDesconto> v_grupo_desconto;
        protected clsRecebimentoDivergente v_recebimento_divergente;

		#endregion // variaveis

		#region construtor
		/// <summary>
		/// Gives every field a non-null starting value, so a caller can set members of Pagador or
		/// Juros right after construction without creating those objects first.
		/// </summary>
		public clsBoletoItau()
        {
			// inicializa as variaveis
			v_tipo_ambiente = long.MinValue;
            v_tipo_registro = long.MinValue;
            v_tipo_cobranca = long.MinValue;
            v_tipo_produto = string.Empty;
            v_subproduto = string.Empty;
            v_beneficiario = new clsBeneficiario();
            v_titulo_aceite = string.Empty;
            v_pagador = new clsPagador();
            v_tipo_carteira_titulo = long.MinValue;
            v_moeda = new clsMoeda();
            v_nosso_numero = string.Empty;
            v_digito_verificador_nosso_numero = string.Empty;
            v_data_vencimento = string.Empty;
            v_valor_cobrado = string.Empty;
            v_especie = string.Empty;
            v_data_emissao = string.Empty;
            v_tipo_pagamento = long.MinValue;
            v_indicador_pagamento_parcial = false;
            v_juros = new clsJuros();
            v_multa = new clsMulta();
            v_grupo_desconto = new List<clsGrupoDesconto>();
            v_recebimento_divergente = new clsRecebimentoDivergente();
        }

		#endregion // construtor

		#region propriedades

		/// <summary>
		/// Each JsonProperty name fixes the JSON key used when Newtonsoft.Json serializes or
		/// deserializes this object, whatever the C# property is called.
		/// </summary>
		[JsonProperty("tipo_ambiente")]
        public long TipoAmbiente
        {
            get { return v_tipo_ambiente; }
            set { v_tipo_ambiente = value; }
        }

        [JsonProperty("tipo_registro")]
        public long TipoRegistro
        {
            get { return v_tipo_registro; }
            set { v_tipo_registro = value; }
        }

        [JsonProperty("tipo_cobranca")]
        public long TipoCobranca
        {
            get { return v_tipo_cobranca; }
            set { v_tipo_cobranca = value; }
        }

        [JsonProperty("tipo_produto")]
        public string TipoProduto
        {
            get { return v_tipo_produto; }
            set { v_tipo_produto = value; }
        }

        [JsonProperty("subproduto")]
        public string Subproduto
        {
            get { return v_subproduto; }
            set { v_subproduto = value; }
        }

        /// <summary>
        /// Setters store the reference as given, so assigning null replaces the constructor's empty
        /// instance and the property then reads back null.
        /// </summary>
        [JsonProperty("beneficiario")]
        public clsBeneficiario Beneficiario
        {
            get { return v_beneficiario; }
            set { v_beneficiario = value; }
        }

        [JsonProperty("titulo_aceite")]
        public string TituloAceite
        {
            get { return v_titulo_aceite; }
            set { v_titulo_aceite = value; }
        }

        [JsonProperty("pagador")]
        public clsPagador Pagador
        {
            get { return v_pagador; }
            set { v_pagador = value; }
        }

        [JsonProperty("tipo_carteira_titulo")]
        public long TipoCarteiraTitulo
        {
            get { return v_tipo_carteira_titulo; }
            set { v_tipo_carteira_titulo = value; }
        }

        [JsonProperty("moeda")]
        public clsMoeda Moeda
        {
            get { return v_moeda; }
            set { v_moeda = value; }
        }

        [JsonProperty("nosso_numero")]
        public string NossoNumero
        {
            get { return v_nosso_numero; }
            set { v_nosso_numero = value; }
        }

        [JsonProperty("digito_verificador_nosso_numero")]
        public string DigitoVerificadorNossoNumero
        {
            get { return v_digito_verificador_nosso_numero; }
            set { v_digito_verificador_nosso_numero = value; }
        }

        [JsonProperty("data_vencimento")]
        public string DataVencimento
        {
            get { return v_data_vencimento; }
            set { v_data_vencimento = value; }
        }

        [JsonProperty("valor_cobrado")]
        public string ValorCobrado
        {
            get { return v_valor_cobrado; }
            set { v_valor_cobrado = value; }
        }

        [JsonProperty("especie")]
        public string Especie
        {
            get { return v_especie; }
            set { v_especie = value; }
        }

        [JsonProperty("data_emissao")]
        public string DataEmissao
        {
            get { return v_data_emissao; }
            set { v_data_emissao = value; }
        }

        [JsonProperty("tipo_pagamento")]
        public long TipoPagamento
        {
            get { return v_tipo_pagamento; }
            set { v_tipo_pagamento = value; }
        }

        [JsonProperty("indicador_pagamento_parcial")]
        public bool IndicadorPagamentoParcial
        {
            get { return v_indicador_pagamento_parcial; }
            set { v_indicador_pagamento_parcial = value; }
        }

        [JsonProperty("juros")]
        public clsJuros Juros
        {
            get { return v_juros; }
            set { v_juros = value; }
        }

        [JsonProperty("multa")]
        public clsMulta Multa
        {
            get { return v_multa; }
            set { v_multa = value; }
        }

        /// <summary>
        /// The getter hands out the live list, so a caller adding to GrupoDesconto changes this
        /// boleto directly.
        /// </summary>
        [JsonProperty("grupo_desconto")]
        public List<clsGrupoDesconto> GrupoDesconto
        {
            get { return v_grupo_desconto; }
            set { v_grupo_desconto = value; }
        }

        [JsonProperty("recebimento_divergente")]
        public clsRecebimentoDivergente RecebimentoDivergente
        {
            get { return v_recebimento_divergente; }
            set { v_recebimento_divergente = value; }
        }
		#endregion

		/// <summary>
		/// Builds fresh nested objects, fills them and swaps them in, so the previous nested
		/// instances are dropped. GrupoDesconto is the exception: its entry is appended to the
		/// existing list, so calling Carregar twice leaves two discount entries.
		/// </summary>
		public void Carregar()
        {
            clsBeneficiario b = new clsBeneficiario();
            clsPagador p = new clsPagador();
            clsMoeda m = new clsMoeda();
            clsJuros j = new clsJuros();
            clsMulta m2 = new clsMulta();
            clsGrupoDesconto gd = new clsGrupoDesconto();
            clsRecebimentoDivergente rd = new clsRecebimentoDivergente();

            v_tipo_ambiente = 1;
            v_tipo_registro = 1;
            v_tipo_cobranca = 1;
            v_tipo_produto = "00006";
            v_subproduto = "00008";

            b.CpfCnpjBeneficiario              = "11111111000111";
            b.AgenciaBeneficiario              = "0001";
            b.ContaBeneficiario                = "0000000";
            b.DigitoVerificadorContaBeneficiario = "0";

            v_beneficiario = b;
            v_titulo_aceite = "S";

            p.CpfCnpjPagador = "22222222000122";
            p.NomePagador = "EMPRESA EXEMPLO";
            p.LogradouroPagador = "Rua Exemplo";
            p.CidadePagador = "São Paulo";
            p.UfPagador = "SP";
            p.CepPagador = "01000000";

            v_pagador = p;
            v_tipo_carteira_titulo = 109;

            m.CodigoMoedaCnab = "09";
            v_moeda = m;
            v_nosso_numero = "00000064";
            v_digito_verificador_nosso_numero = "9";
            v_data_vencimento = "2020-05-01";
            // The amount is kept as a zero-padded digit string, not a number, and is serialized
            // exactly as written.
            v_valor_cobrado = "00000000000015000";
            v_especie = "01";
            // DataEmissao comes from the local clock in yyyy-MM-dd form, so unlike the other
            // values it changes from day to day.
            v_data_emissao = DateTime.Now.ToString("yyyy-MM-dd");
            v_tipo_pagamento = 3;
            v_indicador_pagamento_parcial = false;

            j.TipoJuros = 5;
            v_juros = j;

            m2.TipoMulta = 3;
            v_multa = m2;

            gd.TipoDesconto = 0;
            v_grupo_desconto.Add(gd);

            rd.TipoAutorizacaoRecebimento = "1";
            v_recebimento_divergente = rd;
        }

        /// <summary>
        /// Reads the digits from right to left with weights 2, 1, 2, 1 and so on, and a two-digit
        /// product adds its two digits. The result is 10 minus the sum modulo 10, with 10 mapped to
        /// 0. For "261": 1*2=2, 6*1=6, 2*2=4, sum 12, 12 % 10 = 2, 10 - 2 = 8, so it returns "8".
        /// </summary>
        public string CalculaDigitoMod10(string valor)
        {
            string retorno = "";
            string valor_temp = "";
            int multiplicador = 2;
            int num_temp = 0;
            int num_ret = 0;
            int contador = 0;

            // Each pass removes the last character of valor. An empty input skips the loop and
            // returns "0", and any non-digit character makes Convert.ToInt32 throw
            // FormatException.
            while (valor.Length > 0)
            {
                valor_temp = valor.Substring(valor.Length - 1, 1);
                valor = valor.Substring(0, valor.Length - 1);
                num_temp = Convert.ToInt32(valor_temp) * multiplicador;
                // A digit times 2 is at most 18, so a product has one or two digits; for 7*2=14
                // the sum gains 1+4=5, not 14.
                if (num_temp.ToString().Length == 1)
                {
                    num_ret += num_temp;
                }
                else
                {
                    num_ret += Convert.ToInt32(num_temp.ToString().Substring(0, 1)) + Convert.ToInt32(num_temp.ToString().Substring(1, 1));
                }
                // Toggling after each digit gives the rightmost digit weight 2, the next weight 1,
                // and so on.
                if (multiplicador == 2)
                {
                    multiplicador = 1;
                }
                else
                {
                    multiplicador = 2;
                }
                contador++;
            }

            int resto = num_ret % 10;
            resto = 10 - resto;

            // A sum that is already a multiple of 10 gives 10 - 0 = 10, which is folded to 0 so
            // the result is always one digit.
            if (resto == 10)
            {
                resto = 0;
            }

            retorno = resto.ToString();

            return retorno;
        }

    }
}
