/*
 * Declares one prize product of a promotion, with an order, a product code, a read-only code text
 * and description, a quantity, an operator and a discount.
 */
using System.Xml;
using System.Data;
using System.Data.Common;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    #region IclsPromocaoPremioProduto

    public interface IclsPromocaoPremioProduto
    {



        int Ordem
        { get; set; }

        int CodigoProduto
        { get; set; }

        string NumeroCodigoProduto
        { get; }

        string DescricaoProduto
        { get; }

        int Quantidade
        { get; set; }

        string Operador
        { get; set; }

        /// <summary>
        /// A bool here, so it holds only two prize kinds.
        /// </summary>
        bool TipoPremio
        { get; set; }

        decimal PercentualDesconto
        { get; set; }


        void GerarXml(XmlWriter writer);
        void Carregar(DataRow dr);
    }

    #endregion
}
