/*
 * Its only method, GeraXml, writes into an XmlWriter passed in by the caller.
 */
using System.Xml;

namespace lormero.Negocio.Interfaces
{
    public interface IclsOperacaoFiscalExcecaoProdutoPisCofins
    {
        void GeraXml(XmlWriter writer);
    }
}
