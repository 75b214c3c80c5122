/*
 * Holds one kit component row for the auto-parts segment. The object is filled either with default
 * values or from a DataRow, exposed through properties, and written out as a single XML element.
 * int.MinValue and decimal.MinValue mark a missing value, so a DBNull column loads as that
 * sentinel rather than as zero.
 */
using System;
using System.Data;
using System.Xml;

using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Autopeca
{
    [System.Serializable]
    public class clsProdutoKit : clsBase
    {
        #region Atributos

        private int v_cd_produto_kit;
        private string v_nr_codigo_produto;
        private string v_ds_produto;
        private decimal v_vlr_preco_venda;
        private decimal v_vlr_custo_total;
        private decimal v_nr_perc_kit;
        private bool v_fg_acessorio;
        #endregion

        #region Construtores

        /// <summary>
        /// Every numeric field starts at its type's MinValue sentinel and the accessory flag starts
        /// at false, so an untouched object reads as empty.
        /// </summary>
        public clsProdutoKit()
        {
            v_cd_produto_kit = int.MinValue;
            v_nr_codigo_produto = string.Empty;
            v_ds_produto = string.Empty;
            v_vlr_preco_venda = decimal.MinValue;
            v_vlr_custo_total = decimal.MinValue;
            v_nr_perc_kit = decimal.MinValue;
            v_fg_acessorio = false;
        }

        public clsProdutoKit(DataRow dr)
        {
            v_cd_produto_kit = int.MinValue;
            v_nr_codigo_produto = string.Empty;
            v_ds_produto = string.Empty;
            v_vlr_preco_venda = decimal.MinValue;
            v_vlr_custo_total = decimal.MinValue;
            v_nr_perc_kit = decimal.MinValue;
            v_fg_acessorio = false;
            v_cd_produto_kit = (dr["cd_produto_kit"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_produto_kit"]));
            v_nr_codigo_produto = (dr["nr_codigo_produto"] == DBNull.Value ? string.Empty : dr["nr_codigo_produto"].ToString());
            v_ds_produto = (dr["ds_produto"] == DBNull.Value ? string.Empty : dr["ds_produto"].ToString());
            // The field exposed as ValorTotal is filled from the vlr_preco_custo column, while
            // GerarXml writes it back under the vlr_custo_total attribute.
            v_vlr_custo_total = (dr["vlr_preco_custo"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_preco_custo"]));
            v_vlr_preco_venda = (dr["vlr_preco_venda"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_preco_venda"]));
            // nr_perc_kit goes through the clsBase helper instead of the inline DBNull test used
            // for the other columns.
            v_nr_perc_kit = clsBase.CarregaDataRowDecimal(dr, "nr_perc_kit");
            // fg_acessorio is optional in the source row. Checking for the column first avoids the
            // ArgumentException the DataRow indexer raises for an unknown column, and when the
            // column is absent the flag stays false.
            if (dr.Table.Columns.Contains("fg_acessorio"))
            {
                v_fg_acessorio = clsBase.CarregaDataRowBoolean(dr, "fg_acessorio");
            }
        }
        #endregion

        #region Propriedades
        public int CodigoProduto
        {
            get { return v_cd_produto_kit; }
            set { v_cd_produto_kit = value; }
        }

        public string NumeroCodigoProduto
        {
            get { return v_nr_codigo_produto; }
            set { v_nr_codigo_produto = value; }
        }

        public string NomeProduto
        {
            get { return v_ds_produto; }
            set { v_ds_produto = value; }
        }

        public decimal ValorTotal
        {
            get { return v_vlr_custo_total; }
            set { v_vlr_custo_total = value; }
        }

        /// <summary>
        /// ValorCusto reads and writes the sale-price field, the one loaded from vlr_preco_venda.
        /// </summary>
        public decimal ValorCusto
        {
            get { return v_vlr_preco_venda; }
            set { v_vlr_preco_venda = value; }
        }
        
        public decimal PorcentagemKit
        {
            get { return v_nr_perc_kit; }
            set { v_nr_perc_kit = value; }
        }

        public bool ProdutoAcessorio
        {
            get { return v_fg_acessorio; }
            set { v_fg_acessorio = value; }
        }
          
        #endregion

        /// <summary>
        /// Writes one element with one attribute per field, passing the values as they stand,
        /// including the MinValue sentinels. How those sentinels are rendered is left to
        /// clsUtil.EscreverAtributo.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_segmento_autopeca_produto_kit");
            clsUtil.EscreverAtributo(writer, "cd_produto_kit", v_cd_produto_kit);
            clsUtil.EscreverAtributo(writer, "nr_codigo_produto", v_nr_codigo_produto);
            clsUtil.EscreverAtributo(writer, "ds_produto", v_ds_produto);
            clsUtil.EscreverAtributo(writer, "vlr_preco_venda", v_vlr_preco_venda);
            clsUtil.EscreverAtributo(writer, "vlr_custo_total", v_vlr_custo_total);
            clsUtil.EscreverAtributo(writer, "nr_perc_kit", v_nr_perc_kit);
            clsUtil.EscreverAtributo(writer, "fg_acessorio", v_fg_acessorio);
            writer.WriteEndElement();
        }
    }
}
