/*
 * Its single member, GerarXml, writes into an XmlWriter supplied by the caller.
 */
using System.Xml;

namespace lormero.Negocio.Interfaces
{
	public interface IclsFaturamentoLinha
	{
		void GerarXml(XmlWriter writer);
	}
}
