/*
 * Terceirista variant of the paint-segment machine step; it differs only in which select procedure
 * its lookups call.
 */
using System;
using lormero.AcessoDados;
using System.Data;

namespace lormero.Negocio.Segmento.Terceirista
{
    [Serializable]
    public class clsDesenvolvimentoProjetoFormulaMaquina : lormero.Negocio.Segmento.Tinta.clsDesenvolvimentoProjetoFormulaMaquina, lormero.Negocio.Interfaces.IclsDesenvolvimentoProjetoFormulaIngrediente
    {
        #region Construtores

        public clsDesenvolvimentoProjetoFormulaMaquina() :
            base()
        {
            // This runs after the base constructor, so it overrides the paint procedure name that
            // Pesquisar and Carregar(int, int) use.
            c_pr_seleciona = "pr_segmento_cosmetico_projeto_desenvolvimento_maquina_seleciona";
        }

        /// <summary>
        /// This does not set c_pr_seleciona, so an instance built from a row keeps the paint
        /// procedure name.
        /// </summary>
        public clsDesenvolvimentoProjetoFormulaMaquina(DataRow dr)
        {
            this.Carregar(dr);
        }

        #endregion
    }
}
