/*
 * Adds no members of its own: a serializable cosmetics product that inherits every field, load,
 * XML and search behaviour from the Garmefen product.
 */
using System;
using lormero.Negocio.Interfaces;
using System.Data.SqlClient;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Cosmetico
{
    [Serializable()]
    public class clsProduto : lormero.Negocio.Empresas.Garmefen.clsProduto, IclsProduto
    {
        #region construtor

        public clsProduto()
        {
         
        }
        #endregion

    }
}
