/*
 * Carries one tax-rate row keyed by destination UF, NCM code and CNAE, loaded from a DataRow and
 * emitted as a "dado_cnae" XML element. The parameterless constructor and Carregar use the same
 * markers for missing data: string.Empty for text, Int32.MinValue for codes and Decimal.MinValue
 * for the rate.
 */
using System;
using System.Data;
using lormero.AcessoDados;
using System.Xml;

namespace lormero.Negocio
{
    public class clsNcmCNAE : clsBase, Interfaces.IclsNcmCNAE
    {
        #region Variaveis Privadas
        protected string v_ds_uf_destino;
        protected Int32 v_cd_ncm;
        protected decimal v_nr_aliquota_mva;
        protected Int32 v_nr_cnae;
        #endregion

        #region Propriedades Publicas

        public string UFDestino
        {
            get { return v_ds_uf_destino; }
            set { v_ds_uf_destino = value; }
        }
        public int CodigoNCM
        {
            get { return v_cd_ncm; }
            set { v_cd_ncm = value; }
        }
        /// <summary>
        /// Both Carregar and GerarXml use the column and attribute name nr_aliquota_iva for this
        /// value.
        /// </summary>
        public decimal AliquotaMVA
        {
            get { return v_nr_aliquota_mva; }
            set { v_nr_aliquota_mva = value; }
        }
        public int CNAE
        {
            get { return v_nr_cnae; }
            set { v_nr_cnae = value; }
        }

        #endregion

        #region Classes

        public clsNcmCNAE()
        {
            v_ds_uf_destino = string.Empty;
            v_cd_ncm = Int32.MinValue;
            // Decimal.MinValue marks an unset rate, so a real rate of 0 remains distinct from "not
            // loaded".
            v_nr_aliquota_mva = Decimal.MinValue;
            v_nr_cnae = Int32.MinValue;
        }

        public clsNcmCNAE(DataRow dr)
        {
            Carregar(dr);
        }
        #endregion

        /// <summary>
        /// Writes the four fields as attributes at the writer's current position, unset markers
        /// included, and leaves the writer open for the caller.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_cnae");
            clsUtil.EscreverAtributo(writer, "ds_uf_destino", v_ds_uf_destino);
            clsUtil.EscreverAtributo(writer, "cd_ncm", v_cd_ncm);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_iva", v_nr_aliquota_mva);
            clsUtil.EscreverAtributo(writer, "nr_cnae", v_nr_cnae);
            writer.WriteEndElement();

        }

        /// <summary>
        /// Private, reached only through the DataRow constructor. The first three columns are
        /// null-checked inline, while nr_cnae goes through the base helper CarregaDataRowInt.
        /// </summary>
        private void Carregar(DataRow dr)
        {
            v_ds_uf_destino = dr["ds_uf_destino"] == DBNull.Value ? string.Empty : dr["ds_uf_destino"].ToString();
            v_cd_ncm = dr["cd_ncm"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_ncm"]);
            v_nr_aliquota_mva = dr["nr_aliquota_iva"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["nr_aliquota_iva"]);
            v_nr_cnae = CarregaDataRowInt(dr, "nr_cnae");
        }
    }
}
