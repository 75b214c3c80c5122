/*
 * Reuses the inherited production-order logic and points only its update and select procedure
 * names at usinagem procedures.
 */
namespace lormero.Negocio.Segmento.Usinagem
{
    public class clsOrdemProducao : lormero.Negocio.clsOrdemProducao
    {
        public clsOrdemProducao():base()
        {
            c_pr_altera = "pr_segmento_usinagem_ordem_producao_altera";
            c_pr_seleciona = "pr_segmento_usinagem_ordem_producao_seleciona";
        }
    }
}
