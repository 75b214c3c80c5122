/*
 * Another clsBancoRoot subclass with only an empty constructor.
 */
namespace lormero.Negocio.clsBancoAPI
{
    public class clsBancoItauAPI : clsBancoRoot
    {
        #region CONSTRUTORES

        public clsBancoItauAPI()
        {

        }


        #endregion 

    }
}
