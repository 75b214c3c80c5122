/*
 * Declares part of the partial IclsFaturamento contract. Faturar returns an int, Pesquisar returns
 * paged DataSets, Carregar is keyed by billing and fiscal-operation codes, the two lookups return
 * DataTables by codigoFaturamento, and Cancelar returns void.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
	public partial interface IclsFaturamento
	{
		int Faturar(int codigoUsuario);
        /// <summary>
        /// The out overload returns codigoFaturamento alongside the int result. The caller must
        /// pass a variable, and an implementation must assign it before returning.
        /// </summary>
        int Faturar(int codigoUsuario, out int codigoFaturamento);

		DataSet Pesquisar(int codigoCliente, DateTime dataParcelaDe, DateTime dataParcelaAte, bool bContasFaturadas, int executivo, int numeroNF, int codigoPedidoVenda, string CNPJ, string CPF, int indNfe, int pageSize, int pageNumber, string strSortExpression);
		/// <summary>
		/// Adds dtPrevisao, indServico, indMovimentacao and numeroRPS before the paging arguments,
		/// then codigoTransportadora, codigoCarga and numeroReferencia after them, so in this
		/// overload the paging arguments are not last.
		/// </summary>
		DataSet Pesquisar(int codigoCliente, DateTime dataParcelaDe, DateTime dataParcelaAte, bool bContasFaturadas, int executivo, int numeroNF, int codigoPedidoVenda, string CNPJ, string CPF, int indNfe, DateTime dtPrevisao, int indServico, int indMovimentacao, int numeroRPS, int pageSize, int pageNumber, string strSortExpression, int codigoTransportadora, int codigoCarga, string numeroReferencia);

		void Carregar(int codigoFaturamento, int codigoOperacaoFiscal);
		DataTable PesqusarPedidosAfins(int codigoFaturamento);

		void Cancelar(int codigoEmpresaAdmin, int cd_faturamento, int cd_usuario, Boolean UtilizaNFe, String justificativa, int NumeroNFe, int tpAmb);

		DataTable PesqusarOrdensServicoAfins(int codigoFaturamento);
	}
}
