/*
 * Declares a link from a delivery policy to one commercial model code, loaded from a DataRow and
 * written to an XmlWriter.
 */
using System.Xml;
using System.Data;
using System.Data.Common;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    #region IclsPoliticaEntregaModeloComercial

    public interface IclsPoliticaEntregaModeloComercial
    {
        int CodigoModeloComercial
        { get; set; }

        void Carregar(DataRow dr);
		void GerarXml(XmlWriter writer);
    }

    #endregion
}
