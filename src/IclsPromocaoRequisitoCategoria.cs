/*
 * Declares one requirement category of a promotion. It has an order, a category and a subcategory,
 * each with a read-only description, plus a quantity and an operator string, loaded from a
 * DataRow.
 */
using System.Xml;
using System.Data;
using System.Data.Common;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    #region IclsPromocaoRequisitoCategoria

    public interface IclsPromocaoRequisitoCategoria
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

        void GerarXml(XmlWriter writer);
        void Carregar(DataRow dr);
    }

    #endregion
}
