/*
 * Keeps the general product category unchanged except that inserts and updates go to
 * Usinagem-segment stored procedures, whose names are set after the base constructor runs.
 */
using lormero.Negocio.Interfaces;
using lormero.Negocio;
using lormero.AcessoDados;
using System.Data.SqlClient;


namespace lormero.Negocio.Segmento.Usinagem
{
    public class clsCategoriaProduto : lormero.Negocio.clsCategoriaProduto, IclsCategoriaProduto
    {
        public clsCategoriaProduto()
        {
            c_pr_inclui = "pr_segmento_usinagem_categoria_produto_inclui";
            c_pr_altera = "pr_segmento_usinagem_categoria_produto_altera";
        }
    }
     

}
