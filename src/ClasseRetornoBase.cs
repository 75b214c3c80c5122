/*
 * Carries the result of an operation: a short CodigoRetorno, a MensagemRetorno text and two string
 * values, all plain properties that accept any value.
 */
namespace lormero.Negocio
{
	public class ClasseRetornoBase
	{
		private short codigoRetorno;
		private string mensagemRetorno;
		private string valorRetorno;
		private string valorRetornoComplementar;

		public short CodigoRetorno
		{
			get { return codigoRetorno; }
			set { codigoRetorno = value; }
		}

		public string MensagemRetorno
		{
			get { return mensagemRetorno; }
			set { mensagemRetorno = value; }
		}

		public string ValorRetorno
		{
			get { return valorRetorno; }
			set { valorRetorno = value; }
		}

		public string ValorRetornoComplementar
		{
			get { return valorRetornoComplementar; }
			set { valorRetornoComplementar = value; }
		}
	}
}
