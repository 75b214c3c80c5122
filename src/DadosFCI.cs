/*
 * Carries four values for one product as a plain data holder: a product number and a return code
 * as strings, and two decimal amounts, each exposed through a get/set property with no checks or
 * conversion. Nothing is loaded or saved here; other code fills and reads the properties.
 */
using System.Data.SqlClient;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class DadosFCI
    {
        public DadosFCI()
        {
        }

		/// <summary>
		/// Protected, unlike the two decimal fields, so derived classes can read and write the
		/// product number and return code directly without going through the properties.
		/// </summary>
		protected string nr_produto;
		public string NrProduto
		{
			get
			{
				return nr_produto;
			}
			set
			{
				nr_produto = value;
			}
		}

                protected string cd_retornofci;
                public string CodigoRetornoFCI
                {
                        get
                        {
                                return cd_retornofci;
                        }
                        set
                        {
                                cd_retornofci = value;
                        }
                }

                private decimal v_nr_conteudo_importacao_enviado;
                public decimal ConteudoImportacaoEnviado
                {
                        get
                        {
                                return v_nr_conteudo_importacao_enviado;
                        }

                        set
                        {
                                v_nr_conteudo_importacao_enviado = value;
                        }
                }

                private decimal v_vlr_valor_parcela_importada_exterior_enviado;
                public decimal ValorParcelaImportadaExteriorEnviado
                {
                        get
                        {
                                return v_vlr_valor_parcela_importada_exterior_enviado;
                        }

                        set
                        {
                                v_vlr_valor_parcela_importada_exterior_enviado = value;
                        }
                }

	}
}
