/*
 * Represents one region within a coverage area, loadable from a database row and writable as an
 * XML element. The DataRow constructor fills only the region code and description, leaving the
 * coverage code at 0. The empty constructor instead sets all three fields to the markers
 * int.MinValue and String.Empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// Classe que representa abrangência por região
    /// </summary>
    [Serializable()]
    public class clsAbrangenciaRegiao : clsBase, IclsAbrangenciaRegiao
    {
        #region Variáveis Privadas

        protected int v_cd_abrangencia;
        protected int v_cd_regiao;
        protected string v_ds_regiao;

        #endregion

        #region Construtores

        public clsAbrangenciaRegiao(System.Data.DataRow dr)
        {
            Carregar(dr);
        }

        public clsAbrangenciaRegiao()
        {
            v_cd_abrangencia = int.MinValue;
            v_cd_regiao = int.MinValue;
            v_ds_regiao = String.Empty;
        }

        #endregion

        #region Propriedades Públicas

        public int CodigoAbrangencia
        {
            get { return v_cd_abrangencia; }
            set { v_cd_abrangencia = value; }
        }

        public int CodigoRegiao
        {
            get { return v_cd_regiao; }
            set { v_cd_regiao = value; }
        }

        public string DescricaoRegiao
        {
            get { return v_ds_regiao; }
            set { v_ds_regiao = value; }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Gera um arquivo XML com todos os campos da classe
        /// </summary>
        /// <param name="writer">Variável que gerencia a montagem do XML</param>
        public virtual void GerarXml(XmlWriter writer)
        {
            // Writes a "regiao" element with all three fields as attributes, each formatted by
            // clsUtil.EscreverAtributo.
            writer.WriteStartElement("regiao");
            clsUtil.EscreverAtributo(writer, "cd_abrangencia", (object)this.v_cd_abrangencia);
            clsUtil.EscreverAtributo(writer, "cd_regiao", (object)this.v_cd_regiao);
            clsUtil.EscreverAtributo(writer, "ds_regiao", this.v_ds_regiao);
            writer.WriteEndElement();
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Carrega os dados do banco para a classe
        /// </summary>
        public void Carregar(System.Data.DataRow dr)
        {
            // DBNull maps to int.MinValue and String.Empty, the same markers the empty constructor
            // uses. The coverage code is not read from the row.
            v_cd_regiao = (dr["cd_regiao"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["cd_regiao"]));
            v_ds_regiao = (dr["ds_regiao"] == System.Convert.DBNull ? String.Empty : dr["ds_regiao"].ToString());
        }

        #endregion
    }

}
