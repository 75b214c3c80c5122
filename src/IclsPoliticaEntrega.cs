/*
 * Declares the contract for a delivery policy. It names a carrier, a freight flag, a delivery lead
 * time and an active flag. It owns three int-keyed child dictionaries for freight bands,
 * commercial models and regions. These sit beside the usual save, delete, load, paged search and
 * string XML methods.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    #region Inteface clsPoliticaEntrega

    public interface IclsPoliticaEntrega
    {

        int CodigoPoliticaEntrega
        { get; set; }

        string NumeroCodigoPoliticaEntrega
        { get; set; }

        string DescricaoPoliticaEntrega
        { get; set; }

        int CodigoTransportadora
        { get; set; }

        bool Frete
        { get; set; }

        int QuantidadeDiasPrazoEntrega
        { get; set; }

        bool Ativo
        { get; set; }

        /// <summary>
        /// Each child type below loads from a DataRow and writes itself into an XmlWriter.
        /// </summary>
        Dictionary<int, clsPoliticaEntregaFrete> PoliticaEntregaFrete
        { get; set; }

        Dictionary<int, clsPoliticaEntregaModeloComercial> PoliticaEntregaModeloComercial
        { get; set; }

        Dictionary<int, clsPoliticaEntregaRegiao> PoliticaEntregaRegiao
        { get; set; }


        void Inserir(int codigoUsuario);

        int InserirRetorno(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoPoliticaEntrega, int codigoUsuarioAlteracao);

        void Carregar(DataSet ds);
        void Carregar(int codigoPoliticaEntrega);
        /// <summary>
        /// Filtering by codigoModeloComercial searches on a linked model, not on a field of the
        /// policy itself.
        /// </summary>
        System.Data.DataSet Pesquisar(string codigoPoliticaEntrega, string descricaoPoliticaEntrega, int codigoTransportadora, int codigoModeloComercial, bool ativo, int PAGE, int PAGECOUNT, string SORTEXPRESSION);

        string GerarXml();
    }

    #endregion
}
