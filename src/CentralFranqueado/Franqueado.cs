/*
 * Holds a franchisee's id and name bound from JSON; order insertion passes the name to the client
 * search.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lormero.Negocio.CentralFranqueado
{
    public class Franqueado
    {
        private string v_id;
        private string v_nome;

        [JsonProperty("id")]
        public string ID { get => v_id; set => v_id = value; }
        [JsonProperty("nome")]
        public string Nome { get => v_nome; set => v_nome = value; }
    }
}
