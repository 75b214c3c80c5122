/*
 * Excluir and Alterar take no arguments, and CodigoTelefone is the only settable member. Inserir
 * returns an int, and Pesquisar returns a DataTable by codigoPessoa.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Descrição resumida de IclsTelefone
    /// </summary>
    public interface IclsTelefone
    {
        DataSet Selecionar();
        void Excluir();
        void Alterar();
        int Inserir();
        void Carregar(int codigoTelefone);
        DataTable Pesquisar(int codigoPessoa);
        int CodigoTelefone { get; set; }

       
    }
}
