/*
 * Pesquisar and Carregar are keyed by the same two codes; GerarXml writes into a caller's
 * XmlWriter.
 */
using System.Data;

namespace lormero.Negocio.Interfaces
{
    public interface IclsDesenvolvimentoProjetoFormulaIngrediente
    {
        void GerarXml(System.Xml.XmlWriter writer);
        DataTable Pesquisar(int codigoDesenvolvimentoProjeto, int codigoMateriaPrima);
        void Carregar(int codigoDesenvolvimentoProjeto, int codigoMateriaPrima);
    }
}
