/*
 * Save and delete calls take user and record codes. Pesquisar returns a DataTable from three
 * filters, or a paged DataSet that adds numeroCPF and ends with a codigoTransp string after the
 * sort expression.
 */
using System.Data;
namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Descrição resumida de IclsTransportadora
    /// </summary>
    public interface IclsTransportadora
    {
        void Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoFornecedor, int codigoUsuario);
        DataTable Pesquisar(string razaoSocial, string nomeFantasia, string numeroCNPJ);
	    DataSet Pesquisar(string razaoSocial,string nomeFantasia,string numeroCNPJ,string numeroCPF,int pageSize,int pageNumber, string strSortExpression, string codigoTransp);
        void Carregar(int codigoFornecedor);
    }
}
