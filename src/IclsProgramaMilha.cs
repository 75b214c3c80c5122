/*
 * Declares the contract for a miles program. It has a program type, a client type, an abrangencia,
 * a point-grant flag and an active flag, and owns int-keyed point bands. It offers save, delete,
 * load, paged search and string XML output, plus a per-client redemption query.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    #region Inteface clsProgramaMilha

    public interface IclsProgramaMilha
    {



        int CodigoProgramaMilha
        { get; set; }

        string NumeroCodigoPrograma
        { get; set; }

        string DescricaoProgramaMilha
        { get; set; }

        int TipoPrograma
        { get; set; }

        int CodigoTipoCliente
        { get; set; }

        string DescricaoTipoCliente
        { get; }

        bool ConcecaoPonto
        { get; set; }

        int CodigoAbrangencia
        { get; set; }

        string DescricaoAbrangencia
        { get; }

        bool Ativo
        { get; set; }

        /// <summary>
        /// Point bands keyed by int, replaced as a whole through the setter.
        /// </summary>
        Dictionary<int, clsProgramaMilhaPonto> Pontos
        { get; set; }





        void Inserir(int codigoUsuario);

        int InserirRetorno(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoProgramaMilha, int codigoUsuarioAlteracao);

        void Carregar(DataSet ds);
        void Carregar(int codigoProgramaMilha);
        System.Data.DataSet Pesquisar(string codigoProgramaMilha, string descricaoProgramaMilha, int TipoPrograma, int codigoTipoCliente, bool Ativo, int PAGE, int PAGECOUNT, string SORTEXPRESSION);


        string GerarXml();




        /// <summary>
        /// Unlike Pesquisar, this returns a single DataTable and takes only a client code, with no
        /// paging.
        /// </summary>
        System.Data.DataTable PesquisarResgatePonto(int codigoCliente);
    }

    #endregion
}
