/*
 * Holds one region's code and description, filled from a database row through the clsBase column
 * readers and written out as a single regiao XML element. Carregar sets both fields and GerarXml
 * writes them.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace lormero.Negocio
{
    [Serializable()]
    public class clsPoliticaEntregaRegiao : clsBase, IclsPoliticaEntregaRegiao
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public clsPoliticaEntregaRegiao()
        {
            // int.MinValue is the empty marker for the code until Carregar or the CodigoRegiao
            // setter assigns one.
            v_cd_regiao = int.MinValue;
            v_ds_regiao = string.Empty;
        }


        protected int v_cd_regiao;
        public int CodigoRegiao
        {
            get { return v_cd_regiao; }
            set { v_cd_regiao = value; }
        }


        protected string v_ds_regiao;
        /// <summary>
        /// The property has no setter, so outside code can change the description only by calling
        /// Carregar.
        /// </summary>
        public string DescricaoRegiao
        {
            get { return v_ds_regiao; }
        }


        public void Carregar(DataRow dr)
        {
            v_cd_regiao = clsBase.CarregaDataRowInt(dr, "cd_regiao");
            v_ds_regiao = clsBase.CarregaDataRowString(dr, "ds_regiao");
        }


        /// <summary>
        /// Writes one self-contained element with cd_regiao and ds_regiao attributes. The writer
        /// must be at a point where a new element is allowed.
        /// </summary>
        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("regiao");
                clsUtil.EscreverAtributo(writer, "cd_regiao", v_cd_regiao);
                clsUtil.EscreverAtributo(writer, "ds_regiao", v_ds_regiao);
            writer.WriteEndElement();
        }
    }
}
