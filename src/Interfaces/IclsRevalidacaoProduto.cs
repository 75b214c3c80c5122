/*
 * Matches the raw-material revalidation contract, with codigoProduto in place of
 * codigoMateriaPrima in the paged search. Inserir takes only a user code.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Descrição resumida de IclsRevalidacaoProduto
    /// </summary>
    public interface IclsRevalidacaoProduto
    {
        void Inserir(int codigoUsuario);
        DataTable Pesquisar(int codigoCliente, int codigoExecutivoConta, int codigoOrdemProducao, string numeroLote);
        DataSet Pesquisar(int codigoProduto, string numeroLote, DateTime dataDe, DateTime dataAte, int pageSize, int pageNumber, string strSortExpression);
    }
}
