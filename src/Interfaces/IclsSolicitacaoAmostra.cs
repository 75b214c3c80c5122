/*
 * Declares the sample-request contract. Save and delete calls take a user code, and Carregar takes
 * a request code and returns nothing. Pesquisar comes in a DataTable form with nine filters and a
 * DataSet form.
 */
using System;
using System.Data;
namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Descrição resumida de IclsSolicitacaoAmostra
    /// </summary>
    public interface IclsSolicitacaoAmostra
    {
        void Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoSolicitacao, int codigoUsuario);
        DataTable Pesquisar(int cliente,int projeto,int executivo_conta,int responsavel,DateTime datainicial,DateTime datafinal,int tipoSolicitacao,int tipoNecessidade, bool entregue);
        /// <summary>
        /// This repeats the nine filters of the DataTable overload in the same order and appends
        /// pageSize, pageNumber and strSortExpression.
        /// </summary>
        DataSet Pesquisar(int cliente, int projeto, int executivo_conta,int responsavel, DateTime datainicial, DateTime datafinal,int tipoSolicitacao,int tipoNecessidade, bool entregue, int pageSize, int pageNumber, string strSortExpression);
        void Carregar(int codigoSolicitacao);
        
    }
}
