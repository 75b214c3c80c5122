/*
 * Holds two values that Newtonsoft.Json serializes under the keys tipo_multa and valor_multa.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.BoletoItau
{
    public class clsMulta
    {
        protected long v_tipo_multa;
        protected string v_valor_multa;

        [JsonProperty("tipo_multa")]
        public long TipoMulta
        {
            get
            {
                return v_tipo_multa;
            }
            set
            {
                v_tipo_multa = value;
            }
        }

        /// <summary>
        /// The amount is kept as a string, so its text goes into the JSON as given, with no numeric
        /// formatting done here.
        /// </summary>
        [JsonProperty("valor_multa")]
        public string ValorMulta
        {
            get
            {
                return v_valor_multa;
            }
            set
            {
                v_valor_multa = value;
            }
        }

    }
}
