namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Parameterless CRUD; set the instance's values before calling Inserir, Alterar or Excluir.
    /// </summary>
    public interface IclsClienteFornecedor
    {
        System.Data.DataSet Pesquisar();
        void Inserir();
        void Alterar();
        void Excluir();
    }
}
