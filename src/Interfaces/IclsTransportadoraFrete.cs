using System.Xml;

namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Descrição resumida de IclsTransportadoraFrete
    /// </summary>
    public interface IclsTransportadoraFrete
    {
        /// <summary>
        /// Writes to the caller's XmlWriter.
        /// </summary>
        void GerarXml(XmlWriter writer);
    }
}
