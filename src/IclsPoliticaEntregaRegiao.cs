/*
 * Declares a link from a delivery policy to one region, with a settable code and a read-only
 * description.
 */
using System.Xml;
using System.Data;
using System.Data.Common;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    #region IclsPoliticaEntregaRegiao

    public interface IclsPoliticaEntregaRegiao
    {
        int CodigoRegiao
        { get; set; }

        string DescricaoRegiao
        { get; }


        void Carregar(DataRow dr);
		void GerarXml(XmlWriter writer);
    }

    #endregion
}
