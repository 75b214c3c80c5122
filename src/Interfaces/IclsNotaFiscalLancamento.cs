/*
 * Inserir returns an int, GerarXml returns a string, and Carregar and Excluir are keyed by
 * codigoNotaFiscalLancamento. Pesquisar comes in a DataTable form and a paged DataSet form.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsNotaFiscalLancamento
    {
        int Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        string GerarXml();
        void Excluir(int codigoNotaFiscalLancamento, int codigoUsuario);
        DataTable Pesquisar(int codigoFornecedor, DateTime dataEmissaoDe, DateTime dataEmissaoAte, DateTime dataEntradaDe, DateTime dataEntradaAte, decimal valorNF, string numeroDocumento);
        /// <summary>
        /// Inserts codigoTransportadora after codigoFornecedor, which shifts every later argument
        /// one place relative to the DataTable overload.
        /// </summary>
        DataSet Pesquisar(int codigoFornecedor, int codigoTransportadora, DateTime dataEmissaoDe, DateTime dataEmissaoAte, DateTime dataEntradaDe, DateTime dataEntradaAte, decimal valorNF, string numeroDocumento, int pageSize, int pageNumber, string strSortExpression);
        void Carregar(int codigoNotaFiscalLancamento);
    }
}
