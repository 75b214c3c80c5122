using System.Xml;

namespace lormero.Negocio.Interfaces
{
    /// <summary>
    /// Descrição resumida de IclsSolicitacaoProjetoBriefing
    /// </summary>
    public interface IclsSolicitacaoProjetoBriefing
    {
        /// <summary>
        /// Writes to the caller's XmlWriter.
        /// </summary>
        void GerarXml(XmlWriter writer);
    }
}
