using lormero.Paginas;
using Newtonsoft.Json;

namespace lormero.Negocio.JetAPI
{
    /// <summary>
    /// Representa o token de acesso
    /// </summary>
    public class Token: Ipadraopagina
    {
        /// <summary>
        /// Chave do acesso
        /// </summary>
        [JsonProperty("access_token")]
        public string Acesso
        {
            get { return v_acesso; }
            set { v_acesso = value; }
        }

        /// <summary>
        /// Tempo do token ativo em segundos
        /// </summary>
        [JsonProperty("expires_in")]
        public string Validade
        {
            get { return v_validade; }
            set { v_validade = value; }
        }

        protected string v_acesso;
        protected string v_validade;
    }
}
