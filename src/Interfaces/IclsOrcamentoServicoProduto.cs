/*
 * Has the shape of IclsOrcamentoProduto without ValorAdicional, Margem and Custo: it loads from a
 * DataRow, writes to an XmlWriter, and holds an IclsProduto with decimal amounts.
 */
using System.Data;
using System.Xml;

namespace lormero.Negocio.Interfaces
{
    public interface IclsOrcamentoServicoProduto
    {
        void GerarXml(XmlWriter writer);

        void Carregar(DataRow dr);
        IclsProduto Produto { get; set; }
        int CodigoOrcamento { get; set; }
        decimal ValorProduto { get; set; }
        decimal ValorUnitario { get; set; }
        decimal Quantidade { get; set; }
    
    }
}
