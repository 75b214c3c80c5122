/*
 * Declares four parameterless members: Inserir, Alterar, Excluir and a DataSet Pesquisar.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsFuncionario
    {
        void Inserir();
        void Alterar();
        void Excluir();
        DataSet Pesquisar();
    }
}
