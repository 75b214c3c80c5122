/*
 * Holds an order's status as sent under "situacao". The id, description, status text, colour and
 * change time are strings, and three flags mark whether it may be deleted, is final or is a
 * cancellation.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lormero.Negocio.CentralFranqueado
{
    public class SituacaoPedido
    {
        private string v_id;
        private string v_descricao;
        private string v_status;
        /// <summary>
        /// These flags bind from JSON true or false; a missing key leaves them false.
        /// </summary>
        private bool v_pode_excluir;
        private bool v_is_situacao_final;
        private bool v_is_cancelamento;
        private string v_cor;
        private string v_data_alteracao;

        /// <summary>
        /// The identifier key is "_id" with a leading underscore, the same form Root uses for its
        /// own id.
        /// </summary>
        [JsonProperty("_id")]
        public string ID { get => v_id; set => v_id = value; }
        [JsonProperty("descricao")]
        public string Descricao { get => v_descricao; set => v_descricao = value; }
        [JsonProperty("status")]
        public string Status { get => v_status; set => v_status = value; }
        [JsonProperty("podeExcluir")]
        public bool PodeExcluir { get => v_pode_excluir; set => v_pode_excluir = value; }
        [JsonProperty("isSituacaoFinal")]
        public bool IsSituacaoFinal { get => v_is_situacao_final; set => v_is_situacao_final = value; }
        [JsonProperty("isCancelamento")]
        public bool IsCancelamento { get => v_is_cancelamento; set => v_is_cancelamento = value; }
        [JsonProperty("cor")]
        public string Cor { get => v_cor; set => v_cor = value; }
        [JsonProperty("dataAlteracao")]
        public string DataAlteracao { get => v_data_alteracao; set => v_data_alteracao = value; }
    }
}
