/*
 * Maps one string field to the JSON key tipo_autorizacao_recebimento through the Newtonsoft.Json
 * attribute, whatever the C# property is called, for the request-side payload.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.BoletoItau
{
    #region Usados na parte de REQUISICAO

    public class clsRecebimentoDivergente
    {
        #region Variaveis

        protected string v_tipo_autorizacao_recebimento;

        #endregion

        #region Metodos Get/Set

        [JsonProperty("tipo_autorizacao_recebimento")]
        public string TipoAutorizacaoRecebimento
        {
            get { return v_tipo_autorizacao_recebimento; }
            set { this.v_tipo_autorizacao_recebimento = value; }
        }

        #endregion
    }
    #endregion
}
