/*
 * Contract for one quality-check row: its order, quality code, characteristic, method,
 * specification, the values actually used, the result, and XML output.
 */
using System.Xml;

namespace lormero.Negocio.Interfaces
{
    public interface IclsQualidadeItem
    {
        int Ordem { get; set; }
        int CodigoQualidade { get; set; }
        string Caracteristica { get; set; }
        string Metodo { get; set; }
        string Especificacao { get; set; }
        string CaracteristicaUtilizada { get; set; }
        string EspecificacaoUtilizada { get; set; }
        string Resultado { get; set; }
        void GerarXml(XmlWriter writer);
    }
}
