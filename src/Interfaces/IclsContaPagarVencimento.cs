/*
 * Writes itself into a caller's XmlWriter and exposes settable properties: a date, four decimal
 * amounts, a bool and two int codes.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsContaPagarVencimento
    {
        void GerarXml(System.Xml.XmlWriter writer);

        System.DateTime DataParcela { get; set; }
        decimal ICMS { get; set; }
        decimal IPI { get; set; }
        decimal ICMS_ST { get; set; }
        decimal ValorParcela { get; set; }
        bool DocumentoRecebido { get; set; }
        int CodigoTipoDocumento { get; set; }
        int CodigoBanco { get; set; }
    }
}
