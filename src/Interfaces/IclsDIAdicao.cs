/*
 * Holds a single GerarXml that writes into a caller-supplied XmlWriter.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsDIAdicao
    {
        void GerarXml(System.Xml.XmlWriter writer);
    }
}
