/*
 * Construction runs InicializaVariaveis. That method creates the product through the overridden
 * factory only when v_produto is still null, resets cost and margin to decimal.MinValue, and then
 * defers to the base initialization. The DataRow constructor then calls Carregar with the row.
 */
using System.Data;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Cosmetico
{
    /// <summary>
    /// The Cosmetico line item reuses the Bebida behaviour but builds its products through
    /// Garmefen.clsProduto.
    /// </summary>
    public class clsPedidoVendaProduto : Bebida.clsPedidoVendaProduto, IclsPedidoVendaProduto
    {        
        public clsPedidoVendaProduto()
        {
            InicializaVariaveis();
        }

        public clsPedidoVendaProduto(System.Data.DataRow dr)
        {
            InicializaVariaveis();
            Carregar(dr);
        }

        protected override void InicializaVariaveis()
        {
            if (v_produto == null)
            {
                // An existing product is kept, so running the initialization again does not
                // replace it.
                v_produto = newClsProduto();
            }
            v_vlr_custo = decimal.MinValue;
            v_nr_perc_margem = decimal.MinValue;

            base.InicializaVariaveis();
        }

        protected override IclsProduto newClsProduto()
        {
            return new lormero.Negocio.Empresas.Garmefen.clsProduto();
        }

        protected override IclsProduto newClsProduto(DataRow dr)
        {
            return new lormero.Negocio.Empresas.Garmefen.clsProduto(dr);
        }

        
    }
}
