/*
 * Declares one product entry of a category: a settable code and a read-only description, loaded
 * from a single DataRow and written into a caller's XmlWriter.
 */
using System.Xml;
using System.Data;
using System.Data.Common;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    #region Inteface clsCategoriaAbifraProduto

    public interface IclsCategoriaAbifraProduto
    {


        int CodigoCategoriaProduto
        { get; set; }

        string DescricaoCategoriaProduto
        { get; }




        void GerarXml(XmlWriter writer);
        void Carregar(DataRow dr);

    }

    #endregion
}
