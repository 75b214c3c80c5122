/*
 * Declares one freight band of a delivery policy, with an order, an initial and final value range,
 * the freight value charged, DataRow loading and XmlWriter output.
 */
using System.Xml;
using System.Data;
using System.Data.Common;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    #region Inteface clsPoliticaEntregaFrete

    public interface IclsPoliticaEntregaFrete
    {



        int Ordem
        { get; set; }

        decimal ValorFaixaInicial
        { get; set; }

        decimal ValorFaixaFinal
        { get; set; }

        decimal ValorFrete
        { get; set; }

        void GerarXml(XmlWriter writer);
        void Carregar(DataRow dr);
    }

    #endregion
}
