/*
 * Holds one raw-material record: its key, its description, its code text and a compatibility type
 * code. It writes the record out as one XML element. The object is filled either through the
 * setters, starting from the markers set by the parameterless constructor, or from a query DataRow
 * through the clsBase readers. GerarXml then emits the same four values as attributes.
 */
using System.Xml;
using lormero.AcessoDados;
using System.Data;

namespace lormero.Negocio.Segmento.Autopeca
{
    public class clsMateriaPrimaIncompativel : clsBase
    {
        #region variaveis

        /// <summary>
        /// int.MinValue marks "no key" here, set by the parameterless constructor.
        /// </summary>
        protected int v_cd_materia_prima;
        protected string v_ds_materia_prima;
        protected string v_nr_codigo_materia_prima;
        
        #endregion

        #region propriedades
        public int CodigoMateriaPrima
        {
            get { return this.v_cd_materia_prima; }
            set { this.v_cd_materia_prima = value; }
        }
        public string DescricaoMateriaPrima
        {
            get { return this.v_ds_materia_prima; }
            set { this.v_ds_materia_prima = value; }
        }
        public string DescricaoCodigoMateriaPrima
        {
            get { return this.v_nr_codigo_materia_prima; }
            set { this.v_nr_codigo_materia_prima = value; }
        }
        #endregion

        /// <summary>
        /// Declared outside the regions, but it follows the same pattern as the other fields:
        /// int.MinValue when empty, read from cd_tp_compatibilidade and written back under that
        /// same attribute name.
        /// </summary>
        protected int v_cd_tp_compatibilidade;
        public int CodigoTipoCompatibilidade
        {
            get { return v_cd_tp_compatibilidade; }
            set { v_cd_tp_compatibilidade = value; }
        }


        #region construtores

        /// <summary>
        /// int.MinValue and string.Empty stand for "no value". GerarXml passes these markers to
        /// clsUtil.EscreverAtributo unchanged, and that helper decides how they appear.
        /// </summary>
        public clsMateriaPrimaIncompativel()
        {
            this.v_cd_materia_prima = int.MinValue;
            this.v_ds_materia_prima = string.Empty;
            this.v_nr_codigo_materia_prima = string.Empty;
            v_cd_tp_compatibilidade = int.MinValue;
        }

        /// <summary>
        /// Reads the four columns by name, so the row must come from a result set that carries all
        /// of them. How a null cell becomes a value is decided by the clsBase helpers.
        /// </summary>
        public clsMateriaPrimaIncompativel(DataRow dr)
        {
            this.v_cd_materia_prima = clsBase.CarregaDataRowInt(dr, "cd_materia_prima");
            this.v_ds_materia_prima = clsBase.CarregaDataRowString(dr, "ds_materia_prima");
            this.v_nr_codigo_materia_prima = clsBase.CarregaDataRowString(dr, "nr_codigo_materia_prima");
            v_cd_tp_compatibilidade = clsBase.CarregaDataRowInt(dr, "cd_tp_compatibilidade");
        }

        /// <summary>
        /// Writes one self-contained element, and the caller owns the writer and its enclosing
        /// element. Attribute names match the column names read by the DataRow constructor, so
        /// output can be read back the same way.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_materia_prima_incompativel");
            clsUtil.EscreverAtributo(writer, "cd_materia_prima", this.v_cd_materia_prima);
            clsUtil.EscreverAtributo(writer, "ds_materia_prima", this.v_ds_materia_prima);
            clsUtil.EscreverAtributo(writer, "nr_codigo_materia_prima", this.v_nr_codigo_materia_prima);
            clsUtil.EscreverAtributo(writer, "cd_tp_compatibilidade", v_cd_tp_compatibilidade);
            writer.WriteEndElement();
        }
        #endregion
    }//fim da classe
}
