namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Insert, update and delete take no arguments and act on instance state.
    /// </summary>
    public interface IclsColecao
    {
        System.Data.DataSet Pesquisar();
        void Inserir();
        void Alterar();
        void Excluir();
    }
}
