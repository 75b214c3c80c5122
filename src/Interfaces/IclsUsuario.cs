/*
 * Declares login, logout, password and user-maintenance calls. Logout has an overload taking a
 * connection string, Login and LoginAdmin return DataSets, and TrocaSenha and
 * VerificaQuantidadeMaximaUsuario return bools.
 */
using System.Data;
namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Descrição resumida de IclsUsuario
    /// </summary>
    public interface IclsUsuario
    {
        void Logout();
        void Logout(string connection);
        DataSet Login();
        string ConectionStringUsuario();
        string EsqueciSenha();
        void Inserir();
        void Alterar();
        bool VerificaQuantidadeMaximaUsuario(int codigoEmpresa);
        void Excluir();
        DataSet Pesquisar();
        string GeraSenha();
        bool TrocaSenha(bool blnNova);

        DataSet LoginAdmin();
    }
}
