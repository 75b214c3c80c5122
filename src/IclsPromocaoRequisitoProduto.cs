/*
 * Declares one requirement product of a promotion, with an order, product code, quantity and
 * operator, loaded from a DataRow and written into an XmlWriter.
 */
using System.Xml;
using System.Data;
using System.Data.Common;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    #region IclsPromocaoRequisitoProduto

    public interface IclsPromocaoRequisitoProduto
    {


        int Ordem
        { get; set; }

        int CodigoProduto
        { get; set; }

        int Quantidade
        { get; set; }

        string Operador
        { get; set; }

        void GerarXml(XmlWriter writer);
        void Carregar(DataRow dr);
    }

    #endregion
}
