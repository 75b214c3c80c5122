using Newtonsoft.Json;
using System;
using System.Text;

namespace lormero.Negocio.JetAPI
{
    /// <summary>
    /// Login payload. Every value is stored already Base64-encoded, so assigning the properties
    /// directly skips that encoding.
    /// </summary>
    public class Credenciais
    {
        /// <summary>
        /// Usuário em base64
        /// </summary>
        [JsonProperty("UserName")]
        public string NomeUsuario
        {
            get { return v_nomeUsuario; }
            set { v_nomeUsuario = value; }
        }

        /// <summary>
        /// Senha em base64
        /// </summary>
        [JsonProperty("Password")]
        public string Senha
        {
            get { return v_senha; }
            set { v_senha = value; }
        }

        /// <summary>
        /// Id da loja em base64
        /// </summary>
        [JsonProperty("StoreID")]
        public string IdLoja
        {
            get { return v_idLoja; }
            set { v_idLoja = value; }
        }

        /// <summary>
        /// Chave de integração do cliente base64
        /// </summary>
        [JsonIgnore]
        public string ApiIntegracao
        {
            get { return v_apiIntegracao; }
            set { v_apiIntegracao = value; }
        }

        /// <summary>
        /// The integration key escaped for a query string.
        /// </summary>
        internal string ApiIntegracaoEscapada
        {
            get { return Uri.EscapeDataString(v_apiIntegracao); }
        }

        /// <summary>
        /// A null argument makes Encoding.GetBytes throw, so all four values are required. Example:
        /// "abc" becomes "YWJj".
        /// </summary>
        public Credenciais(string usuario, string senha, string idLoja, string chaveIntegracao)
        {
            NomeUsuario = Convert.ToBase64String(Encoding.UTF8.GetBytes(usuario));
            Senha = Convert.ToBase64String(Encoding.UTF8.GetBytes(senha));
            IdLoja = Convert.ToBase64String(Encoding.UTF8.GetBytes(idLoja));
            // Base64 output can contain '+', '/' and '=': the services send ApiIntegracaoEscapada in query strings.
            ApiIntegracao = Convert.ToBase64String(Encoding.UTF8.GetBytes(chaveIntegracao));
        }

        private string v_nomeUsuario;
        private string v_senha;
        private string v_idLoja;
        private string v_apiIntegracao;
    }
}
