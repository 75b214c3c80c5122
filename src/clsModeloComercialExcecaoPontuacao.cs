/*
 * Holds one exception to a commercial model's per-day points range, tied to an abrangencia code,
 * and carries it from a DataRow to an "excecao" XML element. Carregar turns DBNull columns into
 * Int32.MinValue or string.Empty, the same values the parameterless constructor uses for "not
 * set", so both paths leave every field with a defined value. GerarXml then writes all six fields
 * as attributes through clsUtil.EscreverAtributo, sentinels included, using the same column names
 * Carregar reads.
 */
using System;
using System.Xml;

namespace lormero.Negocio
{
    /// <summary>
    /// Marked serializable so runtime formatters can copy instances; any field added later must
    /// itself be of a serializable type.
    /// </summary>
    [Serializable()]
    public class clsModeloComercialExcecaoPontuacao : clsBase
    {
        #region Atributos protegidos

        protected int v_cd_modelo_comercial;
        protected int v_cd_abrangencia;
        protected string v_nr_codigo_abrangencia;
        protected string v_ds_abrangencia;
        /// <summary>
        /// Per-day minimum for this exception; Carregar fills it from the column
        /// nr_quantidade_minima_pontos_por_dia, which lacks the "_excecao" suffix the field name
        /// carries, and the maximum below follows the same pattern.
        /// </summary>
        protected int v_nr_quantidade_minima_pontos_por_dia_excecao;
        protected int v_nr_quantidade_maxima_pontos_por_dia_excecao;

        #endregion

        #region Propriedades

        public int CodigoModeloComercial
        {
            get { return v_cd_modelo_comercial; }
            set { v_cd_modelo_comercial = value; }
        }

        public int CodigoAbrangencia
        {
            get { return v_cd_abrangencia; }
            set { v_cd_abrangencia = value; }
        }

        public string NumeroCodigoAbrangencia
        {
            get { return v_nr_codigo_abrangencia; }
            set { v_nr_codigo_abrangencia = value; }
        }

        /// <summary>
        /// Read-only: only Carregar sets it, so an instance built with the parameterless
        /// constructor keeps string.Empty here whatever the caller does.
        /// </summary>
        public string DescricaoAbrangencia
        {
            get { return v_ds_abrangencia; }
        }

        public int QuantidadeMinimaPontosPorDiaExcecao
        {
            get { return v_nr_quantidade_minima_pontos_por_dia_excecao; }
            set { v_nr_quantidade_minima_pontos_por_dia_excecao = value; }
        }

        public int QuantidadeMaximaPontosPorDiaExcecao
        {
            get { return v_nr_quantidade_maxima_pontos_por_dia_excecao; }
            set { v_nr_quantidade_maxima_pontos_por_dia_excecao = value; }
        }

        /// <summary>
        /// Int32.MinValue marks an unset number, so a fresh instance stays distinguishable from one
        /// whose point quantities really are zero.
        /// </summary>
        public clsModeloComercialExcecaoPontuacao()
        {
            v_cd_modelo_comercial = Int32.MinValue;
            v_cd_abrangencia = Int32.MinValue;
            v_nr_codigo_abrangencia = string.Empty;
            v_ds_abrangencia = string.Empty;
            v_nr_quantidade_minima_pontos_por_dia_excecao = Int32.MinValue;
            v_nr_quantidade_maxima_pontos_por_dia_excecao = Int32.MinValue;
        }

        public clsModeloComercialExcecaoPontuacao(System.Data.DataRow dr)
        {
            Carregar(dr);
        }

        /// <summary>
        /// Each column is compared with DBNull.Value before converting; for example a row whose
        /// cd_abrangencia is null yields Int32.MinValue (-2147483648) instead of an
        /// InvalidCastException from Convert.ToInt32. A column absent from the row's table makes
        /// the DataRow indexer throw. Every field is overwritten, so nothing survives from an
        /// earlier load.
        /// </summary>
        public void Carregar(System.Data.DataRow dr)
        {
            v_cd_modelo_comercial = dr["cd_modelo_comercial"] == System.DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_modelo_comercial"]);
            v_cd_abrangencia = dr["cd_abrangencia"] == System.DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_abrangencia"]);
            v_nr_codigo_abrangencia = dr["nr_codigo_abrangencia"] == System.DBNull.Value ? string.Empty : dr["nr_codigo_abrangencia"].ToString();
            v_ds_abrangencia = dr["ds_abrangencia"] == System.DBNull.Value ? string.Empty : dr["ds_abrangencia"].ToString();
            v_nr_quantidade_minima_pontos_por_dia_excecao = dr["nr_quantidade_minima_pontos_por_dia"] == System.DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["nr_quantidade_minima_pontos_por_dia"]);
            v_nr_quantidade_maxima_pontos_por_dia_excecao = dr["nr_quantidade_maxima_pontos_por_dia"] == System.DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["nr_quantidade_maxima_pontos_por_dia"]);
        }
        #endregion

        /// <summary>
        /// Writes at the writer's current position and leaves it open; the caller must have a
        /// parent element or document started and is responsible for flushing and closing. The
        /// minimum goes out as nr_quantidade_minima_pontos_por_dia, mirroring Carregar.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("excecao");
            clsUtil.EscreverAtributo(writer, "cd_modelo_comercial", v_cd_modelo_comercial);
            clsUtil.EscreverAtributo(writer, "cd_abrangencia", v_cd_abrangencia);
            clsUtil.EscreverAtributo(writer, "nr_codigo_abrangencia", v_nr_codigo_abrangencia);
            clsUtil.EscreverAtributo(writer, "ds_abrangencia", v_ds_abrangencia);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_minima_pontos_por_dia", v_nr_quantidade_minima_pontos_por_dia_excecao);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_maxima_pontos_por_dia", v_nr_quantidade_maxima_pontos_por_dia_excecao);
            writer.WriteEndElement();
        }

    }
}
