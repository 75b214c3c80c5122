/*
 * Its only method is named GeraXml and writes into a caller-supplied XmlWriter.
 */
using System.Xml;

namespace lormero.Negocio.Interfaces
{
    public interface IclsNcmOrigemMercadoria
    {
        void GeraXml(XmlWriter writer);
    }
}
