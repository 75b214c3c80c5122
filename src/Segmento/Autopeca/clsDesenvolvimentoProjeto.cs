/*
 * Reuses the shared development-project queries and commands, but sends searches to a
 * segment-specific stored procedure instead of the default one.
 */
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Autopeca
{
    public class clsDesenvolvimentoProjeto : lormero.Negocio.clsDesenvolvimentoProjeto, IclsDesenvolvimentoProjeto
    {
        public clsDesenvolvimentoProjeto()
        {
            c_pr_seleciona  = "pr_segmento_autopeca_projeto_desenvolvimento_seleciona";
        }
    }
}
