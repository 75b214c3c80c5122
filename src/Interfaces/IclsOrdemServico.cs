/*
 * Contract for a service-order object: Carregar loads it by production-order code, Inserir and
 * Alterar save it for a user, Pesquisar returns a filtered DataSet, and Cancela takes a string
 * order code.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Service order (heat treatment).
    /// </summary>
    public interface IclsOrdemServico
    {
        void Carregar(int codigoOrdemProducao);
        int Inserir(int codigoUsuario, bool retornaValor);
        void Alterar(int codigoUsuario);
        DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, bool opIncompleta, string codigoOrdemServico, int codigoProduto, int NFCliente, int NFFaturamento, int pageNumber, int PageCount, string SortExpression);
        int Cancela(string CodigoOrdemServico);
    }
}
