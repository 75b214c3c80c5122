/*
 * Record of three strings (code, message and value). The JsonProperty attributes fix the JSON keys
 * to the property names, and each property only stores its own private field.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.MercadoLivreAPI
{
    public class Retorno
    {
        private string v_Codigo_retorno;
        private string v_Mensagem_retorno;
        /// <summary>
        /// Kept as text whatever the result is, so callers convert it themselves.
        /// </summary>
        private string v_Valor_retorno;

        [JsonProperty("CodigoRetorno")]
        public string CodigoRetorno
        {
            get { return v_Codigo_retorno; }
            set { v_Codigo_retorno = value; }
        }

        [JsonProperty("MensagemRetorno")]
        public string MensagemRetorno
        {
            get { return v_Mensagem_retorno; }
            set { v_Mensagem_retorno = value; }
        }

        [JsonProperty("ValorRetorno")]
        public string ValorRetorno
        {
            get { return v_Valor_retorno; }
            set { v_Valor_retorno = value; }
        }
    }
}
