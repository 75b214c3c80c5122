/*
 * Models an extra service attached to a shipment, together with its checklist subitems; these
 * objects appear under the listaServicoAdicional key of DadosEnvio. ServicoAdicional holds strings
 * for code, type, name, values and delivery instructions. It also holds a list of SubitemCheckList
 * entries, each of which carries only a code.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace lormero.Negocio.CorreiosAPI
{
	public class SubitemCheckList
	{
		private string v_codigo;
		[JsonProperty("codigo")]
		public string Codigo
		{
			get { return v_codigo; }
			set { v_codigo = value; }
		}
	} 

	public class ServicoAdicional
    {
		private string v_codigo_servico_adicional;
		private string v_tipo_servico_adicional;
		private string v_nome_servico_adicional;
		private string v_valor_servico_adicional;
		private string v_valor_declarado;
		private string v_sigla_servico_adicional;
		private string v_orientacao_entrega_vizinho;
		private string v_tipo_check_list;
		private List<SubitemCheckList> v_subitens_checklist;

		/// <summary>
		/// Creates the subitem list up front, so subitems can be added directly and an unused list
		/// serializes as [] instead of null.
		/// </summary>
		public ServicoAdicional()
		{
			v_subitens_checklist = new List<SubitemCheckList>();

		}
         
		[JsonProperty("codigoServicoAdicional")]
		public string CodigoServicoAdicional
		{
			get { return v_codigo_servico_adicional; }
			set { v_codigo_servico_adicional = value; }
		}

		[JsonProperty("tipoServicoAdicional")]
		public string TipoServicoAdicional
		{
			get { return v_tipo_servico_adicional; }
			set { v_tipo_servico_adicional = value; }
		}

		[JsonProperty("nomeServicoAdicional")]
		public string NomeServicoAdicional
		{
			get { return v_nome_servico_adicional; }
			set { v_nome_servico_adicional = value; }
		}

		[JsonProperty("valorServicoAdicional")]
		public string ValorServicoAdicional
		{
			get { return v_valor_servico_adicional; }
			set { v_valor_servico_adicional = value; }
		}

		/// <summary>
		/// The declared value is a string like every other value here, and nothing converts or
		/// checks it.
		/// </summary>
		[JsonProperty("valorDeclarado")]
		public string ValorDeclarado
		{
			get { return v_valor_declarado; }
			set { v_valor_declarado = value; }
		}

		[JsonProperty("siglaServicoAdicional")]
		public string SiglaServicoAdicional
		{
			get { return v_sigla_servico_adicional; }
			set { v_sigla_servico_adicional = value; }
		}

		[JsonProperty("orientacaoEntregaVizinho")]
		public string OrientacaoEntregaVizinho
		{
			get { return v_orientacao_entrega_vizinho; }
			set { v_orientacao_entrega_vizinho = value; }
		}

		/// <summary>
		/// The key is written as "tipoChecklist" with a lowercase l, while the list below uses
		/// "subitensCheckList". The two spellings differ, and each is sent exactly as given.
		/// </summary>
		[JsonProperty("tipoChecklist")]
		public string TipoCheckList
		{
			get { return v_tipo_check_list; }
			set { v_tipo_check_list = value; }
		}

		[JsonProperty("subitensCheckList")]
		public List<SubitemCheckList> SubitensCheckList
		{
			get { return v_subitens_checklist; }
			set { v_subitens_checklist = value; }
		}
    }
}
