/*
 * Exposes the Terceirista clsMateriaPrima unchanged under Cosmetico as an IclsMateriaPrima.
 */
namespace lormero.Negocio.Segmento.Cosmetico
{
    public class clsMateriaPrima : lormero.Negocio.Segmento.Terceirista.clsMateriaPrima, lormero.Negocio.Interfaces.IclsMateriaPrima
    {
        public clsMateriaPrima()
        {
        }
    }
}
