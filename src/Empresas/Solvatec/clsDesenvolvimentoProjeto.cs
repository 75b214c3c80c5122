/*
 * Reuses the Segmento.Tinta project development class, with only the selection procedure name
 * replaced in the constructor.
 */
using lormero.Negocio.Segmento.Tinta;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Empresas.Solvatec
{
    public class clsDesenvolvimentoProjeto : lormero.Negocio.Segmento.Tinta.clsDesenvolvimentoProjeto, IclsDesenvolvimentoProjeto
    {
        public clsDesenvolvimentoProjeto()
        {
            c_pr_seleciona = "pr_empresa_solvatec_projeto_desenvolvimento_seleciona";
        }
    }
}
