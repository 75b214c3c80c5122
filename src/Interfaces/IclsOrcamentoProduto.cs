using System.Data;
using System.Xml;

namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Quote line item. Carregar fills it from a DataRow.
    /// </summary>
    public interface IclsOrcamentoProduto
    {
        void GerarXml(XmlWriter writer);

        void Carregar(DataRow dr);
        IclsProduto Produto { get; set;}
        int CodigoOrcamento { get; set; }
        decimal ValorProduto { get; set; }
        decimal ValorUnitario { get; set; }
        decimal Quantidade { get; set; }
        decimal ValorAdicional { get; set; }
        /// <summary>
        /// Margem and Custo are kept alongside the unit and additional values.
        /// </summary>
        decimal Margem { get; set; }
        decimal Custo { get; set; }
    }
}
