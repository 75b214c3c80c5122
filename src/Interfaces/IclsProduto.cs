using System.Xml;

namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Product as the order, quote and service rows hold it.
    /// </summary>
    public interface IclsProduto
    {
        int CodigoProduto { get; set; }
        string NumeroCodigoProduto { get; set; }
        string NomeProduto { get; set; }
        decimal ValorCustoTotal { get; set; }
        bool Ativo { get; set; }
        void Carregar(int codigoProduto);
        void GerarXml(XmlWriter writer);
    }
}
