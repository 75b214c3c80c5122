using Newtonsoft.Json;

namespace lormero.Negocio.JetAPI
{
    /// <summary>
    /// Mensagem retornada pela API
    /// </summary>
    public class ResponseMessage
    {
        private string v_message;


        /// <summary>
        /// Maps the "message" field of an error body returned by the API.
        /// </summary>
        [JsonProperty("message")]
        public string Message { get => v_message; set => v_message = value; }

    }
}
