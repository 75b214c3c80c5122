/*
 * Writes take codigoUsuario and Carregar loads by codigoFornecedor. A DataTable search filters by
 * names, CNPJ and CPF, and a paged DataSet search adds codigoFornecedor and tipoFornecedor. Three
 * settable properties carry the billing condition and transport type.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
	public interface IclsFornecedor
	{
		void Inserir(int codigoUsuario);
		void Alterar(int codigoUsuario);
		void Excluir(int codigoFornecedor, int codigoUsuario);
		DataTable Pesquisar(string razaoSocial, string nomeFantasia, string nomeContato, string numeroCNPJ, string numeroCPF);
		DataSet Pesquisar(int codigoFornecedor, string razaoSocial, string nomeFantasia, string numeroCNPJ, string numeroCPF, int pageSize, int pageNumber, string strSortExpression,int tipoFornecedor);
        void Carregar(int codigoFornecedor);

        int CodigoCondicaoFaturamento { get; set; }
        int TipoTransporte { get; set; }
        string DescricaoCondicaoFaturamento { get; set; }
	}
}
