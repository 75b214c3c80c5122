/*
 * Reuses the base development-formula class unchanged and points its insert, update and select
 * calls at other stored procedures. Delete still uses the base procedure.
 */
using lormero.AcessoDados;
using lormero.Negocio.Segmento.Tinta;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Empresas.Solvatec
{
    public class clsDesenvolvimentoProjetoFormula : lormero.Negocio.Segmento.Tinta.clsDesenvolvimentoProjetoFormula
    {
        public clsDesenvolvimentoProjetoFormula()
        {
            c_pr_inclui = "pr_empresa_solvatec_projeto_desenvolvimento_inclui";
            c_pr_altera = "pr_empresa_solvatec_projeto_desenvolvimento_altera";
            c_pr_seleciona = "pr_empresa_solvatec_projeto_desenvolvimento_seleciona";
        }
    }

}
