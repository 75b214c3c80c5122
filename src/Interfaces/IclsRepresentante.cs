/*
 * Declares the representative contract. Inserir, Alterar and Excluir return nothing and take only
 * user and record codes. Pesquisar returns a DataTable, or, with status, pageSize, pageNumber and
 * strSortExpression added, a DataSet.
 */
using System.Data;

namespace lormero.Negocio.Interfaces {
    /// <summary>
    /// Descrição resumida de IclsRepresentante
    /// </summary>
    public interface IclsRepresentante {
        void Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoRepresentante, int codigoUsuario);
        DataTable Pesquisar(string razaosocial, string nomefantasia, string contato, string cnpj, string cpf);
        DataSet Pesquisar(string razaosocial, string nomefantasia, string contato, string cnpj, string cpf,int status, int pageSize, int pageNumber, string strSortExpression);
        void Carregar(int codigoRepresentante);
    }
}
