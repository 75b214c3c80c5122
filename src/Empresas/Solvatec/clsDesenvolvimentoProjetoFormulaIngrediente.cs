using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;

namespace lormero.Negocio.Empresas.Solvatec
{
    /// <summary>
    /// Customer-specific variant of the paint-segment ingredient class. It only swaps the stored
    /// procedure used for lookups.
    /// </summary>
    public class clsDesenvolvimentoProjetoFormulaIngrediente : lormero.Negocio.Segmento.Tinta.clsDesenvolvimentoProjetoFormulaIngrediente
    {
        public clsDesenvolvimentoProjetoFormulaIngrediente()
        {
            // Overrides the procedure name after the base constructor has run, so searches go
            // through the customer's own procedure.
            c_pr_seleciona = "pr_empresa_solvatec_projeto_desenvolvimento_ingrediente_seleciona";
        }

        /// <summary>
        /// Construtor que carrega os dados a partir de um DataRow.
        /// </summary>
        /// <param name="dr">DataRow com os dados da tabela.</param>
        public clsDesenvolvimentoProjetoFormulaIngrediente(System.Data.DataRow dr)
        {
            Carregar(dr);
        }
    }
}
