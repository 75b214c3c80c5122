/*
 * Contract for a sales-order product that serializes itself into a caller-supplied XmlWriter.
 */
using System.Xml;

namespace lormero.Negocio.Interfaces
{
    public interface IclsPedidoVendaProduto
    {
        void GerarXml(XmlWriter writer);
    }
}
