/*
 * Subclass whose only change from its base is setting c_pr_seleciona to a segment-specific
 * selection name in its constructor.
 */
namespace lormero.Negocio.Segmento.Tinta
{
    public class clsDesenvolvimentoProjeto : lormero.Negocio.clsDesenvolvimentoProjeto, lormero.Negocio.Interfaces.IclsDesenvolvimentoProjeto
    {
        public clsDesenvolvimentoProjeto() {
            c_pr_seleciona = "pr_segmento_tinta_projeto_desenvolvimento_seleciona";
        }
    }
}
