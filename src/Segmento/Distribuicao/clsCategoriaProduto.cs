/*
 * Subclass of the base product category class that swaps in this segment's insert and update
 * stored procedure names.
 */
namespace lormero.Negocio.Segmento.Distribuicao
{
    public class clsCategoriaProduto : lormero.Negocio.clsCategoriaProduto, Interfaces.IclsCategoriaProduto
    {
        public clsCategoriaProduto(): base()
        {
            this.c_pr_inclui = "pr_segmento_Distribuicao_categoria_produto_inclui";
            this.c_pr_altera = "pr_segmento_Distribuicao_categoria_produto_altera";
        }
    }
}
