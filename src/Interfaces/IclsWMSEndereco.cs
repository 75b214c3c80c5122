/*
 * Save and delete calls take user and address codes. Every search returns a DataSet, and the paged
 * one takes four description strings before TipoEndereco and codigoCategoriaProduto.
 */
using System.Data;
namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Descrição resumida de IclsWMSEndereco
    /// </summary>
    public interface IclsWMSEndereco
    {
        void Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoWMSEndereco, int codigoUsuario);
        DataSet Pesquisar(int TipoEndereco);
        DataSet Pesquisar(string DescricaoWMSEndereco, string DescricaoRua, string DescricaoPredio, string DescricaoAndar, int TipoEndereco,int codigoCategoriaProduto ,int pageSize, int pageNumber, string strSortExpression);
        /// <summary>
        /// Loading requires TipoEndereco in addition to the address code, and the call returns
        /// nothing.
        /// </summary>
        void Carregar(int codigoWMSEndereco, int TipoEndereco);
        DataTable PesquisarCategoriaProduto(int codigoWMSEndereco);
    }
}
