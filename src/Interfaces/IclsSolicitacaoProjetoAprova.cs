/*
 * Declares one member, GerarXml, which writes into a caller-supplied XmlWriter rather than
 * returning text.
 */
using System.Xml;

namespace lormero.Negocio.Interfaces
{
    public interface IclsSolicitacaoProjetoAprova
    {
	    void GerarXml(XmlWriter writer);
    }
}
