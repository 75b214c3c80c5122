/*
 * Heat-treatment raw material. It inherits every field, property and method of the paint-segment
 * raw material and replaces only its four main procedure names. The supplier-file procedures keep
 * the paint-segment names.
 */
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.TratamentoTermico
{
    public class clsMateriaPrima : lormero.Negocio.Segmento.Tinta.clsMateriaPrima, lormero.Negocio.Interfaces.IclsMateriaPrima
    {
        #region construtores
        /// <summary>
        /// Runs after the paint constructor, so these assignments override the names set there.
        /// </summary>
        public clsMateriaPrima()
            : base()
        {
            //Armazena uma referência dos procedimentos da classe atual
            c_pr_inclui = "pr_segmento_tratamentotermico_materia_prima_inclui";
            c_pr_altera = "pr_segmento_tratamentotermico_materia_prima_altera";
            c_pr_seleciona = "pr_segmento_tratamentotermico_materia_prima_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_tratamentotermico_materia_prima_seleciona_paginada";
        }

        #endregion
    }

}
