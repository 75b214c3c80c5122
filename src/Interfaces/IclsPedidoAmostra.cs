/*
 * Contract for a sample order that is loaded by order code, saved or deleted for a user, and
 * searched by client, executive, status and dates.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Sample order sent to a client.
    /// </summary>
    public interface IclsPedidoAmostra
    {
        void Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoPedido, int codigoUsuario);
        DataTable Pesquisar(int cliente, int executivo, bool situacao, DateTime datainicial, DateTime datafinal);
        /// <summary>
        /// Takes the same filters as the overload above, plus paging and sorting, and returns a
        /// DataSet.
        /// </summary>
        DataSet Pesquisar(int cliente, int executivo, bool situacao, DateTime datainicial, DateTime datafinal, int pageSize, int pageNumber, string strSortExpression);
        void Carregar(int codigoPedido);
    }
}
