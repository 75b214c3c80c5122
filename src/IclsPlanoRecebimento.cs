/*
 * Declares the contract for a receivables plan. It links to an abrangencia, a document type and a
 * billing condition, and carries a minimum amount, a slip validity in days and flags. Each linked
 * code has a matching read-only description. Save, delete, load, paged search and string XML
 * output follow the same pattern as the other plan and policy contracts.
 */
using System.Data;
using System.Data.Common;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    #region Inteface clsPlanoRecebimento

    public interface IclsPlanoRecebimento
    {




        int CodigoPlanoRecebimento
        { get; set; }

        string NumeroCodigoPlanoRecebimento
        { get; set; }

        string DescricaoPlanoRecebimento
        { get; set; }




        int CodigoAbrangencia
        { get; set; }

        /// <summary>
        /// Read-only: set CodigoAbrangencia to change it.
        /// </summary>
        string DescricaoAbrangencia
        { get; }




        int CodigoTipoDocumento
        { get; set; }

        /// <summary>
        /// Read-only: set CodigoTipoDocumento to change it.
        /// </summary>
        string DescricaoTipoDocumento
        { get; }




        int CodigoCondicaoFaturamento
        { get; set; }

        /// <summary>
        /// Read-only: set CodigoCondicaoFaturamento to change it.
        /// </summary>
        string DescricaoCondicaoFaturamento
        { get; }




        decimal ValorMinimoRecebimento
        { get; set; }





        int QuantidadeDiasValidadeBoleto
        { get; set; }


        bool PlanoLiberadoClienteInadimplente
        { get; set; }







        bool Ativo
        { get; set; }



        void Inserir(int codigoUsuario);

        int InserirRetorno(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoPlanoRecebimento, int codigoUsuarioAlteracao);

        void Carregar(DataSet ds);
        void Carregar(int codigoAbrangencia);
        /// <summary>
        /// Filters by code text, description, abrangencia, document type and active flag before
        /// paging.
        /// </summary>
        System.Data.DataSet Pesquisar(string codigoPlanoRecebimento, string descricaoPlanoRecebimento, int codigoAbrangencia, int codigoTipoDocumento, bool ativo, int PAGE, int PAGECOUNT, string SORTEXPRESSION);

        string GerarXml();


    }

    #endregion
}
