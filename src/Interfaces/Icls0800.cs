/*
 * Declares a DataSet query, an Inserir returning a DataTable, and parameterless Alterar and
 * Excluir.
 */
namespace lormero.Negocio.Interfaces
{
    public interface Icls0800
    {
        System.Data.DataSet Pesquisar();
        System.Data.DataTable Inserir();
        void Alterar();
        void Excluir();
    }
}
