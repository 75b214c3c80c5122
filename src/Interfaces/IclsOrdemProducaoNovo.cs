using System.Data;

namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Production order of the segments built on the paint order (string order code in the paged search).
    /// </summary>
    public interface IclsOrdemProducaoNovo
    {
        void Alterar(int codigoUsuario);
        void Carregar(int codigoOrdemProducao);
        DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, string codigoOrdemProducaoPesq, bool flagIncompleta, string CodigoProduto, int pageSize, int pageNumber, string strSortExpression);
    }
}
