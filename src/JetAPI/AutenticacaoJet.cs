/*
 * Gets an access token by posting the stored credentials to one of two auth endpoints, chosen once
 * in the constructor from the tipo string. The service classes keep one instance of this class.
 * Before each request they call GetToken, and they read Credenciais for the escaped integration
 * key that goes in their query strings.
 */
using System;
using System.Net;

namespace lormero.Negocio.JetAPI
{
    /// <summary>
    /// Classe que permite o acesso as Apis da Jet.
    /// </summary>
    public class AutenticacaoJet : BaseJetService
    {
        private string v_credenciaisSerializada;
        private Credenciais v_credenciais;
        /// <summary>
        /// GetToken reads this field directly, so whatever was last assigned through Url is the
        /// endpoint the next token request goes to.
        /// </summary>
        private string v_url;
        public Credenciais Credenciais
        {
            get { return v_credenciais; }
            set { v_credenciais = value; }
        }
        protected string Url
        {
            get { return v_url; }
            set { v_url = value; }
        }
        private const string C_URL_PRODUTO = "https://adm-produto-neo1.plataformaneo.com.br/api/v1/auth";
        private const string C_URL_PEDIDO = "https://adm-pedido-neo1.plataformaneo.com.br/api/v1/auth";
        /// <summary>
        /// Inicializa a Classe
        /// </summary>
        /// <param name="tipo"></param>
        /// <param name="credenciais"></param>
        /// <param name="chaveIntegracao"></param>
        public AutenticacaoJet(string tipo, Credenciais credenciais, string chaveIntegracao)
        {
            this.Credenciais = credenciais;
            // The match is exact and case-sensitive: only "produto" and "pedido" pick an endpoint,
            // and "Produto", null or any other value throws.
            switch (tipo)
            {
                case "produto":
                    Url = C_URL_PRODUTO;
                    break;
                case "pedido":
                    Url = C_URL_PEDIDO;
                    break;
                default:
                    throw new Exception("Tipo de autenticação não informado");
            }
        }

        /// <summary>
        /// Solicita acesso ao serviço de produto via api
        /// </summary>
        /// <returns></returns>
        public Token GetToken()
        {
            // Nothing is cached, so every call makes a fresh POST. Credenciais marks the
            // integration key JsonIgnore, so a JSON body carries only user, password and store id.
            // A status above HTTP_CODE_MAX throws, while a status equal to it still goes to
            // ReadResponse.
            HttpWebResponse response = clsBase.SendHttpRequest(v_url, "POST", v_credenciais, null);
            if ((int)response.StatusCode > HTTP_CODE_MAX) throw new ArgumentException("Credenciais invalidas: Código de retorno " + (int)response.StatusCode, "AutenticacaoJet.GetToken()");
            return clsBase.ReadResponse<Token>(response);
        }
    }
}
