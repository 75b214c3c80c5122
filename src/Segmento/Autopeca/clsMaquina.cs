/*
 * Sets the starting values for this clsMaquina on top of the Usinagem clsMaquina it extends: int
 * fields start at int.MinValue and text fields start empty.
 */
namespace lormero.Negocio.Segmento.Autopeca
{
    public class clsMaquina : lormero.Negocio.Segmento.Usinagem.clsMaquina, lormero.Negocio.Interfaces.IclsMaquina
    {
        public clsMaquina()
        {
            v_cd_segmento_usinagem_maquina = int.MinValue;
            v_ds_nome = string.Empty;
            v_ds_maquina = string.Empty;
            v_cd_centro_custo = int.MinValue;
            v_cd_tipo_rastreamento = int.MinValue;
            // The cost fields start at -1 rather than int.MinValue.
            v_nr_custo_setup = -1;
            v_dt_tempo_setup = int.MinValue;
            v_nr_custo_hora_interno = -1;
            v_nr_custo_hora_externo = -1;
        }
    }
}
