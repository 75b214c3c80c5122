/*
 * Declares one prize category of a promotion. It has an order, a category and a subcategory, each
 * with a read-only description, plus a quantity, an operator string and a discount percentage.
 */
using System.Xml;
using System.Data;
using System.Data.Common;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    #region IclsPromocaoPremioCategoria

    public interface IclsPromocaoPremioCategoria
    {



        int Ordem
        { get; set; }

        int CodigoCategoria
        { get; set; }

        string DescricaoCategoria
        { get; }

        int CodigoSubCategoria
        { get; set; }

        string DescricaoSubCategoria
        { get; }

        int Quantidade
        { get; set; }

        string Operador
        { get; set; }

        decimal PercentualDesconto
        { get; set; }

        void GerarXml(XmlWriter writer);
        void Carregar(DataRow dr);
    }

    #endregion
}
