/*
 * Reuses the base forecast logic unchanged under the machining segment namespace.
 */
namespace lormero.Negocio.Segmento.Usinagem
{
    public class clsForecastComercial : lormero.Negocio.clsForecastComercial
    {
        public clsForecastComercial()
        {
        }
    }
}
