/*
 * Contract for one forecast item that writes itself into a supplied XmlWriter.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsPrevisaoDespesaItem
    {
        void GerarXML(System.Xml.XmlWriter writer);
    }
}
