/*
 * Declares a per-abrangencia override of a model's daily minimum and maximum points, with a
 * read-only description. It exposes no load or save methods, only GerarXml returning a string.
 */
using System.Data.Common;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    #region Inteface clsModeloComercialExcecaoPontuacao

    public interface IclsModeloComercialExcecaoPontuacao
    {


        int CodigoModeloComercial
        { get; set; }

        int CodigoAbrangencia
        { get; set; }

        string DescricaoAbrangencia
        { get; }

        int QuantidadeMinimaPontosPorDiaExcecao
        { get; set; }

        int QuantidadeMaximaPontosPorDiaExcecao
        { get; set; }



        string GerarXml();



    }

    #endregion
}
