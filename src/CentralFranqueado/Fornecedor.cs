/*
 * Holds a supplier's id and name as bound from JSON under the lower-case keys "id" and "nome".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lormero.Negocio.CentralFranqueado
{
    public class Fornecedor
    {
        private string v_id;
        private string v_nome;

        [JsonProperty("id")]
        public string ID { get => v_id; set => v_id = value; }
        [JsonProperty("nome")]
        public string Nome { get => v_nome; set => v_nome = value; }
    }
}
