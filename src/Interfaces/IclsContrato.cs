/*
 * Write calls take the user code, and carregar works by code. The one Pesquisar filters by codes,
 * nr_contrato, two dates and a vencido flag, followed by page size, page number and sort.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsContrato
    {
        void Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int cd_contrato, int codigoUsuario);
        /// <summary>
        /// Lowercase carregar must be called with exactly this spelling.
        /// </summary>
        void carregar(int codigoContrato);
        DataSet Pesquisar(
            int codigocontrato,
            string nr_contrato,
            int cd_cliente,
            System.DateTime dt_inicio,
            System.DateTime dt_vencimento,
            bool vencido,
            int codigoproduto,
            int pageSize,
            int pageNumber,
            string strSortExpression);

    }
}
