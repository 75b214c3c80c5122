/*
 * Reuses the Bebida clsPedidoVenda, with the pr_pedido_venda procedure names and this namespace's
 * clsPedidoVendaProduto for line items.
 */
namespace lormero.Negocio.Segmento.Cosmetico
{
    public class clsPedidoVenda : lormero.Negocio.Segmento.Bebida.clsPedidoVenda, lormero.Negocio.Interfaces.IclsPedidoVenda
    {
        public clsPedidoVenda()
        {
            // This body runs after the base constructor, so these names replace any the base
            // assigned.
            c_pr_inclui = "pr_pedido_venda_inclui";
            c_pr_altera = "pr_pedido_venda_altera";
            c_pr_seleciona = "pr_pedido_venda_seleciona";
            c_pr_seleciona_paginada = "pr_pedido_venda_seleciona_paginada";
        }
        protected override lormero.Negocio.Interfaces.IclsPedidoVendaProduto newClsPedidoVendaProduto(System.Data.DataRow dr)
        {
            return new clsPedidoVendaProduto(dr);
        }
    }
}
