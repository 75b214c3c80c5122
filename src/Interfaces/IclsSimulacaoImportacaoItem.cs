using System.Xml;

namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// One item of an import simulation; the simulation writes each item into its own XML.
    /// </summary>
    public interface IclsSimulacaoImportacaoItem
    {
        void GerarXml(XmlWriter writer);
    }
}
