/*
 * Declares one points band of a miles program. It pairs order-count and order-value ranges, each
 * with an initial and final bound, with the points granted, and it loads from a DataRow and writes
 * to an XmlWriter.
 */
using System.Xml;
using System.Data;
using System.Data.Common;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    #region Inteface clsProgramaMilhaPonto

    public interface IclsProgramaMilhaPonto
    {

        int CodigoProgramaMilhaPonto
        { get; set; }

        int QuantidadePedidoFaixaInicial
        { get; set; }

        int QuantidadePedidoFaixaFinal
        { get; set; }

        decimal ValorPedidoVendaFaixaInicial
        { get; set; }

        decimal ValorPedidoVendaFaixaFinal
        { get; set; }

        int QuantidadePontos
        { get; set; }


        void GerarXml(XmlWriter writer);
        void Carregar(DataRow dr);
    }

    #endregion
}
