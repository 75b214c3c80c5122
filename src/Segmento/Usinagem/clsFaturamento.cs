/*
 * Machining billing record that keeps the base behaviour but uses its own automatic-billing
 * procedure.
 */
using System;

namespace lormero.Negocio.Segmento.Usinagem
{
    [Serializable()]
    public class clsFaturamento : Negocio.clsFaturamento
    {
        public clsFaturamento()
            : base()
        {
            this.c_pr_gera_automatico = "pr_segmento_usinagem_faturamento_gera_automatico";
        }
    }
}
