/*
 * Subclass of clsBancoRoot that adds no members, carrying only the inherited status, message and
 * token state.
 */
using System.Data.SqlClient;
using lormero.AcessoDados;

namespace lormero.Negocio.clsBancoAPI
{
    public class clsBancoBrasilAPI : clsBancoRoot
    { 
        #region VARIÁVEIS
        #endregion
        #region CONSTRUTORES
        public clsBancoBrasilAPI()
        {
            
        }
        #endregion
    }
}
