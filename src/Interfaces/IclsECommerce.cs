/*
 * GerarXml writes into a caller's XmlWriter, Pesquisar is unfiltered, and Carregar takes
 * codigoProduto and a strTipoConsulta string.
 */
namespace lormero.Negocio.Interfaces
{
    public interface IclsECommerce
    {
        void GerarXml(System.Xml.XmlWriter writer);
        System.Data.DataSet Pesquisar();
        void Carregar(int codigoProduto, string strTipoConsulta);
    }
}
