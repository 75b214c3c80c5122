/*
 * Declares four parameterless members: a DataSet Pesquisar plus Inserir, Alterar and Excluir.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsNomenclatura
    {
        DataSet Pesquisar();
        void Inserir();
        void Alterar();
        void Excluir();
    }
}
