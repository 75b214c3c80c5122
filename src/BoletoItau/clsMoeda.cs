/*
 * Holds one code string, which Newtonsoft.Json reads and writes through the public property under
 * the JSON key codigo_moeda_cnab.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.BoletoItau
{
    public class clsMoeda
    {
        /// <summary>
        /// Protected, so derived classes can reach the stored value directly.
        /// </summary>
        protected string v_codigo_moeda_cnab;

        [JsonProperty("codigo_moeda_cnab")]
        public string CodigoMoedaCnab
        {
            get { return v_codigo_moeda_cnab; }
            set { v_codigo_moeda_cnab = value; }
        }
    }
}
