/*
 * Declares one DataSet query and parameterless void Inserir, Alterar and Excluir.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsDominioBanco
    {

        System.Data.DataSet Pesquisar();
        void Inserir();
        void Alterar();
        void Excluir();
    }
}
