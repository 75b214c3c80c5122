/*
 * Points the inherited project-development selection at a different stored procedure name, which
 * the constructor assigns to c_pr_seleciona.
 */
using lormero.AcessoDados;
using MySql.Data.MySqlClient;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Empresas.GalraRix
{
	public class clsDesenvolvimentoProjeto : lormero.Negocio.clsDesenvolvimentoProjeto, lormero.Negocio.Interfaces.IclsDesenvolvimentoProjeto
	{
        public clsDesenvolvimentoProjeto()
        {
            c_pr_seleciona = "pr_segmento_tinta_projeto_desenvolvimento_seleciona";
        }
	}
}
