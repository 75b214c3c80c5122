/*
 * Holds the body posted by GetRangeTags, which serializes to {"codigoServico": ..., "quantidade":
 * ...} with the quantity written as a JSON number.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.CorreiosAPI
{
    public class RequestRangeTags
    {
		private string v_codigo_servico;
		private int v_quantidade;

		[JsonProperty("codigoServico")]
		public string CodigoServico
		{
			get { return v_codigo_servico; }
			set { v_codigo_servico = value; }
		}

		[JsonProperty("quantidade")]
		public int Quantidade
		{
			get { return v_quantidade; }
			set { v_quantidade = value; }
		}
    }
}
