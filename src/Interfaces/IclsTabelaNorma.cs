/*
 * Pesquisar takes no arguments and returns a DataSet. Inserir, Alterar and Excluir take only a
 * user code.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Descrição resumida de IclsTabelaNorma
    /// </summary>
    public interface IclsTabelaNorma
    {
        DataSet Pesquisar();
        void Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoUsuario);
    }
}
