using System.Data;

namespace lormero.Negocio.Segmento.Terceirista
{
    /// <summary>
    /// Procedure step of a Terceirista production-order item: the machining step row, loaded from the item select.
    /// </summary>
    public class clsOrdemProducaoItemProcedimento : lormero.Negocio.Segmento.Usinagem.clsOrdemProducaoItemProcedimento
    {
        public clsOrdemProducaoItemProcedimento()
        {
        }

        public clsOrdemProducaoItemProcedimento(DataRow dr)
            : base(dr)
        {
        }
    }
}
