/*
 * Declares one DataSet query plus three parameterless void operations: Inserir, Alterar and
 * Excluir.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsAcabamento
    {
        System.Data.DataSet Pesquisar();
        void Inserir();
        void Alterar();
        void Excluir();
    }
}
