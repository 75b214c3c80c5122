/*
 * Declares the contract for a commercial model. It holds discount, first-sale default product,
 * daily order limits and daily point limits, plus order counters. It offers save, delete, XML and
 * paged-search operations, and loads either from a DataRow or by model and client codes.
 */
using System.Data;
using System.Data.Common;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    #region Inteface clsModeloComercial

    public interface IclsModeloComercial
    {

        int CodigoModeloComercial
        { get; set; }

        string NumeroCodigoModeloComercial
        { get; set; }

        string DescricaoModeloComercial
        { get; set; }

        int TipoCliente
        { get; set; }

        decimal PercentualDesconto
        { get; set; }

        bool ControleIncluiProdutoPadraoPrimeiraVenda
        { get; set; }

        int CodigoProdutoPadraoPrimeiraVenda
        { get; set; }

        int QuantidadeMaximaPedidoVendaPorDia
        { get; set; }

        int QuantidadeMinimaPontosPorDia
        { get; set; }

        int QuantidadeMaximaPontosPorDia
        { get; set; }

        /// <summary>
        /// Read-only here; the client type is set only through TipoCliente.
        /// </summary>
        string DescricaoTipoCliente
        { get; }

        int QuantidadeTotalPedidoGerado
        { get; set; }

        int QuantidadeTotalPedidoGeradoDia
        { get; set; }


        void Inserir(int codigoUsuario);

        int InserirRetorno(int codigoUsuario);
        void Alterar(int codigoUsuario);
        void Excluir(int codigoAbrangencia, int codigoUsuarioAlteracao);

        string GerarXml();
        /// <summary>
        /// Paging arguments come as pageSize then pageNumber, the reverse of the PAGE, PAGECOUNT
        /// order the other search methods use.
        /// </summary>
        System.Data.DataSet Pesquisar(string codigoModeloComercial, string descricaoModeloComercial, int codigoTipoCliente,  bool ativo, int pageSize, int pageNumber, string strSortExpression);
        void Carregar(DataRow drModeloComercial);
        /// <summary>
        /// Loading needs both a model code and a client code.
        /// </summary>
        void Carregar(int codigoModeloComercial, int codigoCliente);

    }

    #endregion
}
