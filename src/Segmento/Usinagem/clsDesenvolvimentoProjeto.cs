/*
 * Usinagem-segment subclass whose only change is pointing c_pr_seleciona at the segment's
 * project-development selection procedure, so base members reading that field call it instead.
 */
using System.Data.SqlClient;

using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Usinagem {
    public class clsDesenvolvimentoProjeto : lormero.Negocio.clsDesenvolvimentoProjeto,
                                            lormero.Negocio.Interfaces.IclsDesenvolvimentoProjeto {
        #region "Construtores"
        public clsDesenvolvimentoProjeto() : base() {
            c_pr_seleciona = "pr_segmento_usinagem_projeto_desenvolvimento_seleciona";
        }
        #endregion
    }
}
