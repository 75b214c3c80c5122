/*
 * Holds one tax record that links an NCM code and a goods-origin code to a destination state, an
 * ICMS rate and a client, and writes it out as XML. An instance starts either empty, with sentinel
 * values, or filled from a DataRow through Carregar. GeraXml then emits the five values as
 * attributes of a single element inside whatever XML the caller is building. Both construction
 * paths use the same sentinels, so a missing column value and a field that was never set are
 * stored the same way.
 */
using System;
using System.Xml;
using System.Data;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public class clsNcmOrigemMercadoria : clsBase, IclsNcmOrigemMercadoria
    {
        #region Atributos

        /// <summary>
        /// Every field uses a "no value" marker: string.Empty for the state, int.MinValue for the
        /// integer codes and decimal.MinValue for the rate.
        /// </summary>
        protected string v_ds_uf_destino;
        protected int v_cd_ncm;
        protected int v_cd_icms_origem_mercadoria;
        protected decimal v_nr_aliquota_icms;
        protected int v_cd_cliente;

        #endregion

        #region Propriedades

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

        public int CodigoOrigemMercadoria
        {
            get { return v_cd_icms_origem_mercadoria; }
            set { v_cd_icms_origem_mercadoria = value; }
        }

        public decimal AliquotaIcms
        {
            get { return v_nr_aliquota_icms; }
            set { v_nr_aliquota_icms = value; }
        }

        public int CodigoCliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }

        #endregion

        #region Construtores
        //construtor default
        public clsNcmOrigemMercadoria()
        {
            // These are the same markers Carregar stores for DBNull columns, so an empty object
            // and a row of nulls end up holding identical values.
            v_ds_uf_destino = string.Empty;
            v_cd_ncm = int.MinValue;
            v_cd_icms_origem_mercadoria = int.MinValue;
            v_nr_aliquota_icms = decimal.MinValue;
            v_cd_cliente = int.MinValue;
        }

        /// <summary>
        /// The row must contain all five named columns, since the DataRow indexer throws
        /// ArgumentException for an unknown column name.
        /// </summary>
        public clsNcmOrigemMercadoria(DataRow dr)
        {
            Carregar(dr);
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Only this one element is opened and closed, so the caller must already have the parent
        /// element open on the writer. Sentinel values are passed to EscreverAtributo unchanged.
        /// </summary>
        public void GeraXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_origem_mercadoria");

            clsUtil.EscreverAtributo(writer, "ds_uf_destino", v_ds_uf_destino);
            clsUtil.EscreverAtributo(writer, "cd_ncm", v_cd_ncm);
            clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria", v_cd_icms_origem_mercadoria);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_icms", v_nr_aliquota_icms);
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);

            writer.WriteEndElement();
        }

        private void Carregar(DataRow dr)
        {
            // Each column is compared with DBNull before it is converted, because Convert.ToInt32
            // and Convert.ToDecimal throw on DBNull. For example, a null nr_aliquota_icms becomes
            // decimal.MinValue, while 18 becomes 18m.
            v_ds_uf_destino = dr["ds_uf_destino"] == Convert.DBNull ? string.Empty : dr["ds_uf_destino"].ToString();
            v_cd_ncm = dr["cd_ncm"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_ncm"]);
            v_cd_icms_origem_mercadoria = dr["cd_icms_origem_mercadoria"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_icms_origem_mercadoria"]);
            v_nr_aliquota_icms = dr["nr_aliquota_icms"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dr["nr_aliquota_icms"]);
            v_cd_cliente = dr["cd_cliente"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_cliente"]);
        }

        #endregion
    }
}
