using System.Data;

namespace lormero.Negocio.Segmento.Terceirista
{
    /// <summary>
    /// Raw-material line of a Terceirista production-order item: the paint line, loaded from the item select.
    /// </summary>
    public class clsOrdemProducaoItemMateriaPrima : lormero.Negocio.Segmento.Tinta.clsOrdemProducaoItemMateriaPrima
    {
        public clsOrdemProducaoItemMateriaPrima()
        {
        }

        public clsOrdemProducaoItemMateriaPrima(DataRow dr)
            : base(dr)
        {
        }
    }
}
