/*
 * Declares a DataSet query and parameterless Inserir, Alterar and Excluir.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsDominioModelo
    {
        System.Data.DataSet Pesquisar();
        void Inserir();
        void Alterar();
        void Excluir();
    }
}
