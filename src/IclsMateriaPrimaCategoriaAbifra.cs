/*
 * Declares one raw-material category share: a settable code and percentage and a read-only
 * description, loaded from a DataRow and written into a caller's XmlWriter.
 */
using System.Xml;
using System.Data;
using System.Data.Common;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    #region Inteface clsMateriaPrimaAbifra

    public interface IclsMateriaPrimaCategoriaAbifra
    {



        int CodigoCategoriaAbifra
        { get; set; }

        string DescricaoCategoriaAbifra
        { get; }

        decimal Percentual
        { get; set; }







        void GerarXml(XmlWriter writer);
        void Carregar(DataRow dr);


    }

    #endregion
}
