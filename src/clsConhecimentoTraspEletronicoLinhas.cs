/*
 * Holds an int unit code and two strings, a measure type and a quantity, behind plain get/set
 * properties with no checks; until set, the code reads 0 and both strings are null.
 */
namespace lormero.Negocio
{
    public class clsConhecimentoTraspEletronicoLinhas
    {
        private int v_nr_cUnid;
        private string v_ds_tpMed;
        private string v_nr_qCarga;

        public int CodigoUnidadeMedida
        {
            get { return v_nr_cUnid; }
            set { v_nr_cUnid = value; }
        }

        public string Tipo_Medida
        {
            get { return v_ds_tpMed; }
            set { v_ds_tpMed = value; }
        }

        public string Numero_Quantidade
        {
            get { return v_nr_qCarga; }
            set { v_nr_qCarga = value; }
        }
    }
}
