/*
 * Mirrors Destinatario field for field and key for key, describing the sending party. It nests the
 * shared Endereco type, which the constructor creates so that a fresh sender already has an
 * address to fill.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.CorreiosAPI
{
	public class Remetente
	{
		private string v_nome;
		private string v_ddd_telefone;
		private string v_telefone;
		private string v_ddd_celular;
		private string v_celular;
		private string v_email;
		private string v_cpf_cnpj;
		private string v_documento_estrangeiro;
		private string v_observacao;
		private Endereco v_endereco;

		public Remetente()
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
		/// Uses the "obs" key, matching Destinatario but not the "observacao" key on DadosEnvio.
		/// </summary>
		[JsonProperty("obs")]  
		public string Observacao
		{
			get { return v_observacao; }
			set { v_observacao = value; }
		}

		/// <summary>
		/// Setting this to null replaces the constructor's instance and serializes as "endereco":
		/// null; code that then writes through Endereco without a check would throw
		/// NullReferenceException.
		/// </summary>
		[JsonProperty("endereco")]
		public Endereco Endereco
		{
			get { return v_endereco; }
			set { v_endereco = value; }
		}

	}
}
