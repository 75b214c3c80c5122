/*
 * Declares one member: GerarXml writes into an XmlWriter the caller provides.
 */
using System.Xml;

namespace lormero.Negocio.Interfaces
{
    public interface IclsOperacaoFiscalExcessaoICMS
    {
        void GerarXml(XmlWriter writer);
    }
}
