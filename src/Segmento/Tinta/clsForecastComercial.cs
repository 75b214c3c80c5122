/*
 * Tinta segment forecast, reusing the base forecast's procedures and behaviour unchanged.
 */
namespace lormero.Negocio.Segmento.Tinta
{
    public class clsForecastComercial : lormero.Negocio.clsForecastComercial
    {
        public clsForecastComercial()
        {
        }
    }
}
