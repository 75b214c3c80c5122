/*
 * Writes itself into a caller-supplied XmlWriter and exposes settable CodigoRegiao and
 * DescricaoRegiao.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsAbrangenciaRegiao
    {
        void GerarXml(System.Xml.XmlWriter writer);

        int CodigoRegiao { get; set; }
        string DescricaoRegiao { get; set; }
    }
}
