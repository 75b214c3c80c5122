/*
 * Declares a DataSet query and three parameterless void operations: Inserir, Alterar and Excluir.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsEspecificacaoTecnica
    {
        System.Data.DataSet Pesquisar();
        void Inserir();
        void Alterar();
        void Excluir();
    }
}
