/*
 * Inserir returns an int and Selecionar returns a DataSet. Two DataTable queries take
 * codigoCliente or codigoFornecedor, and UF is settable.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsEndereco
    {
        int Inserir();
        void Excluir();
        void Alterar();
        System.Data.DataSet Selecionar();
        void Carregar(int codigoEndereco);
        System.Data.DataTable Pesquisar(int codigoCliente);
        System.Data.DataTable PesquisarFornecedor(int codigoFornecedor);
        string UF { get; set; }
    
    }
}
