/*
 * Declares the contract for a category record that owns a dictionary of product entries. It offers
 * the same insert, alter, delete, load and paged-search operations, plus GerarXml, which returns
 * the record as a string.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using lormero.AcessoDados;


namespace lormero.Negocio
{
    #region Inteface clsCategoriaAbifra

    public interface IclsCategoriaAbifra
    {



        int CodigoCategoriaAbifra
        { get; set; }

        string DescricaoCategoriaAbifra
        { get; set; }






        /// <summary>
        /// The children are keyed by int and are replaced as a whole through the setter.
        /// </summary>
        Dictionary<int, clsCategoriaAbifraProduto> CategoriaProduto
        { get; set; }




        void Inserir(int codigoUsuario);

        int InserirRetorno(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigocategoria_abifra, int codigoUsuarioAlteracao);

        void Carregar(DataSet ds);
        void Carregar(int codigocategoria_abifra);
        System.Data.DataSet Pesquisar(string ds_categoria_abifra, int PAGE, int PAGECOUNT, string SORTEXPRESSION);

        string GerarXml();


    }

    #endregion
}
