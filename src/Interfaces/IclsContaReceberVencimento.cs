/*
 * Writes into a caller's XmlWriter and exposes a settable DocumentoRecebido flag.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsContaReceberVencimento
    {
        void GerarXml(System.Xml.XmlWriter writer);

        bool DocumentoRecebido { get;  set; }

    }
}
