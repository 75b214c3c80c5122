/*
 * Declares the contract for a collection-action record: code, description, overdue day count,
 * minimum balance, type code and detail text. Callers set these properties, then use the save,
 * delete, load and paged-search operations; Inserir returns nothing, while InserirRetorno returns
 * an int.
 */
using System.Data;
using System.Data.Common;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    #region Interface clsAcaoCobranca

    public interface IclsAcaoCobranca
    {




        int CodigoAcaoCobranca
        { get; set; }

        string DescricaoAcaoCobranca
        { get; set; }

        int QuantidadeDiasAtrasao
        { get; set; }

        decimal SaldoMinimoCobranca
        { get; set; }

        int CodigoTipoAcaoCobranca
        { get; set; }

        /// <summary>
        /// Read-only through this interface, so the type is changed only via
        /// CodigoTipoAcaoCobranca.
        /// </summary>
        string DescricaoTipoAcaoCobranca
        { get; }

        string DescricaoDetalhe
        { get; set; }




        void Inserir(int codigoUsuario);

        int InserirRetorno(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoAbrangencia, int codigoUsuarioAlteracao);

        void Carregar(DataSet ds);
        void Carregar(int codigoAbrangencia);
        /// <summary>
        /// Takes paging and a sort expression and returns a whole DataSet.
        /// </summary>
        System.Data.DataSet Pesquisar(string descricaoAcaoCobranca, string detalhe, int codigoTipoAcaoCobranca, int PAGE, int PAGECOUNT, string SORTEXPRESSION);


    }

    #endregion
}
