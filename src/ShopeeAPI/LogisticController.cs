/*
 * Declares LogisticController, whose only method, CarregarEtiqueta, has an empty body.
 */
namespace lormero.Negocio.ShopeeAPI
{
    public class LogisticController
    {
        public void CarregarEtiqueta()
        { 
        }
    }
}
