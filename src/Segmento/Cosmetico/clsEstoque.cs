using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Cosmetico
{
    /// <summary>
    /// Classe de controle de Estoque
    /// </summary>
    public class clsEstoque : lormero.Negocio.Segmento.Tinta.clsEstoque, lormero.Negocio.Interfaces.IclsEstoque
    {
        #region Construtor da Classe
        /// <summary>
        /// Construtor que inicializa as variaveis de stored procedures
        /// </summary>
        public clsEstoque()
        {
            // Replaces the inherited procedure names with the cosmetic-segment ones. The
            // order-query procedure has no segment prefix.
            c_pr_movimentacao = "pr_segmento_cosmetico_estoque_movimentacao";
            c_pr_consulta = "pr_segmento_cosmetico_estoque_consulta";
            c_pr_consulta_movimentacao = "pr_segmento_cosmetico_estoque_movimentacao_consulta";
            c_pr_consulta_pedido_venda = "pr_estoque_consulta_pedido_venda";
            v_ds_local = string.Empty;
            v_fg_segregado = false;
        }
        #endregion
    }
}
