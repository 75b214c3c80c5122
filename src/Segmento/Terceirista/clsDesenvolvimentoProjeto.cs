/*
 * Behaves like the shared project-development class, except that its constructor points the
 * inherited select procedure name at a segment-specific procedure.
 */
using lormero.Negocio.Interfaces;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Terceirista {
    public class clsDesenvolvimentoProjeto : lormero.Negocio.clsDesenvolvimentoProjeto
        , lormero.Negocio.Interfaces.IclsDesenvolvimentoProjeto {

        public clsDesenvolvimentoProjeto()
        {
            c_pr_seleciona = "pr_segmento_cosmetico_projeto_desenvolvimento_seleciona";
        }
    }
}
