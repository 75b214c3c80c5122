/*
 * Describes one line of a shipment's content declaration as three string fields, serialized inside
 * the itensDeclaracaoConteudo array of DadosEnvio.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.CorreiosAPI
{
	public class ItemDeclaracaoConteudo {
		                  
		private string v_conteudo            ;
		/// <summary>
		/// Quantity and value are strings, so no numeric parsing or formatting happens here.
		/// </summary>
		private string v_quantidade          ;
		private string v_valor               ;

		[JsonProperty("conteudo")]
		public string Conteudo
		{
			get { return v_conteudo; }
			set { v_conteudo = value; }
		}
		[JsonProperty("quantidade")]
		public string Quantidade
		{
			get { return v_quantidade; }
			set { v_quantidade = value; }
		}
		[JsonProperty("valor")]
		public string Valor
		{
			get { return v_valor; }
			set { v_valor = value; }
		}
		  
	}
}
