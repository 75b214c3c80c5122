/*
 * Declares one interest-and-fine band of a plan, covering an order and a late-period range from
 * PeriodoAtrasoInicial to PeriodoAtrasoFinal with fine and interest percentages, loaded from a
 * DataRow and written to an XmlWriter.
 */
using System.Xml;
using System.Data;
using System.Data.Common;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    #region Inteface clsPlanoRecebimentoJuroMulta

    public interface IclsPlanoRecebimentoJuroMulta
    {



        int Ordem
        { get; set; }


        int PeriodoAtrasoInicial
        { get; set; }

        int PeriodoAtrasoFinal
        { get; set; }

        decimal PercentualMulta
        { get; set; }

        decimal PercentualJuros
        { get; set; }





        void GerarXml(XmlWriter writer);
        void Carregar(DataRow dr);
    }

    #endregion
}
