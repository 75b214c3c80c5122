/*
 * Writes take codigoUsuario and Carregar loads by codigoIngrediente. Pesquisar has a DataTable
 * form and a paged, sorted DataSet form.
 */
using System;
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsIngrediente
    {
        void Inserir(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoIngrediente, int codigoUsuario);
        /// <summary>
        /// Only this overload takes IDIngrediente; the DataSet overload drops it and adds endereco
        /// plus paging and sort arguments.
        /// </summary>
        DataTable Pesquisar(int IDIngrediente, string CodigoIngrediente, string DescricaoIngrediente, string ApelidoIngrediente, int CodigoDescricaoOlfativa, int CodigoFornecedor, decimal Custo, decimal CustoAte);
        DataSet Pesquisar(string CodigoIngrediente, string DescricaoIngrediente, string ApelidoIngrediente, int CodigoDescricaoOlfativa, int CodigoFornecedor, decimal Custo, decimal CustoAte, String endereco, int pageSize, int pageNumber, string strSortExpression);
        void Carregar(int codigoIngrediente);
    }
}
