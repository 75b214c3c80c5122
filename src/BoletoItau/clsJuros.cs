/*
 * Holds a single 64-bit interest-type code that Newtonsoft.Json serializes and deserializes under
 * the JSON name tipo_juros.
 */
using System;


using Newtonsoft.Json;



namespace lormero.Negocio.BoletoItau
{
    public class clsJuros
    {
        protected Int64 v_tipo_juros;

        [JsonProperty("tipo_juros")]
        public Int64 TipoJuros
        {
            get { return v_tipo_juros; }
            set { v_tipo_juros = value; }
        }

        public clsJuros()
        {

        }
    }
}
