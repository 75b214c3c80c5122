/*
 * GerarXml has a string-returning form and an XmlWriter form, and Carregar fills the instance from
 * a DataRow.
 */
using System.Data;
using System.Xml;

namespace lormero.Negocio.Interfaces
{
    public interface IclsNcmCliente
    {
        string GerarXml();

        void GerarXml(XmlWriter writer);
        void Carregar(DataRow dr);
    }
}
