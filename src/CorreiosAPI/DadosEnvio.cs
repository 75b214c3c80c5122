/*
 * Models one shipment as a JSON document for the postal API, mapping each part to a camelCase key
 * through JsonProperty: sender, recipient, service, invoice, package measures, declared content
 * items and extra services. The constructor builds the nested Remetente and Destinatario objects
 * and both lists, so a caller can fill them in place without null checks. Almost every scalar is a
 * string, including prices, weight, dimensions and dates. Those values therefore travel as JSON
 * strings, and their format is left to whoever sets them.
 */
using System.Collections.Generic;
using Newtonsoft.Json;


namespace lormero.Negocio.CorreiosAPI
{
    public class DadosEnvio
    {
        private string v_id_correios;
        private Remetente v_remetente;
        private Destinatario v_destinatario;
        private string v_codigo_servico;
        private string v_preco_servico;
        private string v_preco_pre_postagem;
        private string v_numero_nota_fiscal;
        private string v_numero_cartao_postagem;
        private string v_chave_nfe;
		private List<ServicoAdicional> v_lista_servico_adicional;
		private List<ItemDeclaracaoConteudo> v_itens_declaracao_conteudo;
		private string v_peso_informado;
		private string v_codigo_formato_objeto_informado;
		private string v_altura_informada;
		private string v_largura_informada;
		private string v_comprimento_informado;
		private string v_diametro_informado;
		private string v_ncm_objeto;
		private string v_rfid_objeto;
		private string v_ciente_objeto_nao_proibido;
		private string v_id_atendimento;
		private string v_solicitar_coleta;
		private string v_codigo_objeto;
		private string v_data_prevista_postagem;
		private string v_ds_observacao;
		private string v_modalidade_pagamento;
		private string v_logistica_reversa;
		private string v_data_validade_log_reversa;

        /// <summary>
        /// Pre-creates the nested sender, recipient and both lists, so code such as
        /// dados.Remetente.Endereco.CEP = value works on a fresh instance without first assigning
        /// the intermediate objects. Deserialized JSON can still replace them, and an explicit null
        /// in the input leaves them null.
        /// </summary>
        public DadosEnvio()
        {
            v_destinatario = new Destinatario();
            v_remetente = new Remetente();
			v_lista_servico_adicional = new List<ServicoAdicional>();
			v_itens_declaracao_conteudo = new List<ItemDeclaracaoConteudo>();
        }

        [JsonProperty("idCorreios")]
        public string IdCorreios
        {
            get { return v_id_correios; }
            set { v_id_correios = value; }
        }

        /// <summary>
        /// The setter accepts null, which discards the constructor's pre-created object, and
        /// serialization then writes "remetente": null; the same holds for Destinatario below.
        /// </summary>
        [JsonProperty("remetente")]
        public Remetente Remetente
        {
            get { return v_remetente; }
            set { v_remetente = value; }
        }

        [JsonProperty("destinatario")]
        public Destinatario Destinatario
        {
            get { return v_destinatario; }
            set { v_destinatario = value; }
        }

        [JsonProperty("codigoServico")]
        public string CodigoServico
        {
            get { return v_codigo_servico; }
            set { v_codigo_servico = value; }
        }

        /// <summary>
        /// Price is held as a string, so nothing here rounds it or handles decimal separators; the
        /// text that is set is the text that is sent.
        /// </summary>
        [JsonProperty("precoServico")]
        public string PrecoServico
        {
            get { return v_preco_servico; }
            set { v_preco_servico = value; }
        }

        [JsonProperty("precoPrePostagem")]
        public string PrecoPrePostagem
        {
            get { return v_preco_pre_postagem ; }
            set { v_preco_pre_postagem = value; }
        }

        [JsonProperty("numeroNotaFiscal")]
        public string NumeroNotaFiscal
        {
            get { return v_numero_nota_fiscal; }
            set { v_numero_nota_fiscal = value; }
        }

        [JsonProperty("numeroCartaoPostagem")]
        public string NumeroCartaoPostagem
        {
            get { return v_numero_cartao_postagem; }
            set { v_numero_cartao_postagem = value; }
        }

        [JsonProperty("chaveNFe")]
        public string ChaveNfe
        {
            get { return v_chave_nfe; }
            set { v_chave_nfe = value; }
        }

		/// <summary>
		/// Starts as an empty list from the constructor, so a shipment with no extra services
		/// serializes this key as an empty array [] rather than null.
		/// </summary>
		[JsonProperty("listaServicoAdicional")]
		public List<ServicoAdicional> ListaServicoAdicional
		{
			get { return v_lista_servico_adicional; }
			set { v_lista_servico_adicional = value; }
		}

		/// <summary>
		/// Each entry becomes an object with conteudo, quantidade and valor keys; an untouched list
		/// serializes as [].
		/// </summary>
		[JsonProperty("itensDeclaracaoConteudo")]
		public List<ItemDeclaracaoConteudo> ItensDeclaracaoConteudo
		{
			get { return v_itens_declaracao_conteudo; }
			set { v_itens_declaracao_conteudo = value; }
		}

		/// <summary>
		/// Weight and the four dimension properties below are strings; a value left unset
		/// serializes as null, not as 0.
		/// </summary>
		[JsonProperty("pesoInformado")]
		public string PesoInformado
		{
			get { return v_peso_informado; }
			set { v_peso_informado = value; }
		}

		[JsonProperty("codigoFormatoObjetoInformado")]
		public string CodigoFormatoObjetoInformado
		{
			get { return v_codigo_formato_objeto_informado; }
			set { v_codigo_formato_objeto_informado = value; }
		}

		[JsonProperty("alturaInformada")]
		public string AlturaInformada
		{
			get { return v_altura_informada; }
			set { v_altura_informada = value; }
		}

		[JsonProperty("larguraInformada")]
		public string LarguraInformada
		{
			get { return v_largura_informada; }
			set { v_largura_informada = value; }
		}

		[JsonProperty("comprimentoInformado")]
		public string ComprimentoInformado
		{
			get { return v_comprimento_informado; }
			set { v_comprimento_informado = value; }
		}

		[JsonProperty("diametroInformado")]
		public string DiametroInformado
		{
			get { return v_diametro_informado; }
			set { v_diametro_informado = value; }
		}

		[JsonProperty("ncmObjeto")]
		public string NcmObjeto
		{
			get { return v_ncm_objeto; }
			set { v_ncm_objeto = value; }
		}

		[JsonProperty("rfidObjeto")]
		public string RfidObjeto
		{
			get { return v_rfid_objeto; }
			set { v_rfid_objeto = value; }
		}

		[JsonProperty("cienteObjetoNaoProibido")]
		public string CienteObjetoNaoProibido
		{
			get { return v_ciente_objeto_nao_proibido; }
			set { v_ciente_objeto_nao_proibido = value; }
		}

		[JsonProperty("idAtendimento")]
		public string IdAtendimento
		{
			get { return v_id_atendimento; }
			set { v_id_atendimento = value; }
		}

		[JsonProperty("solicitarColeta") ]
		public string SolicitarColeta
		{
			get { return v_solicitar_coleta; }
			set { v_solicitar_coleta = value; }
		}

		[JsonProperty("codigoObjeto")]
		public string CodigoObjeto
		{
			get { return v_codigo_objeto; }
			set { v_codigo_objeto = value; }
		}

		[JsonProperty("dataPrevistaPostagem")]
		public string DataPrevistaPostagem
		{
			get { return v_data_prevista_postagem; }
			set { v_data_prevista_postagem = value; }
		}

		/// <summary>
		/// Serialized under "observacao", whereas Remetente and Destinatario put their own
		/// Observacao under "obs". The backing field name does not match the key, but only the key
		/// reaches the JSON.
		/// </summary>
		[JsonProperty("observacao")]
		public string Observacao
		{
			get { return v_ds_observacao; }
			set { v_ds_observacao = value; }
		}

		[JsonProperty("modalidadePagamento")]
		public string ModalidadePagamento
		{
			get { return v_modalidade_pagamento; }
			set { v_modalidade_pagamento = value; }
		}

		/// <summary>
		/// LogisticaReversa and DataValidadeLogReversa are plain strings with no check tying one to
		/// the other; setting only one of them sends the other as null.
		/// </summary>
		[JsonProperty("logisticaReversa")]
		public string LogisticaReversa
		{
			get { return v_logistica_reversa; }
			set { v_logistica_reversa = value; }
		}

		[JsonProperty("dataValidadeLogReversa")]
		public string DataValidadeLogReversa
		{
			get { return v_data_validade_log_reversa; }
			set { v_data_validade_log_reversa = value; }
		}
    }
}
