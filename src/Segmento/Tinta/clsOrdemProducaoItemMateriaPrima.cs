/*
 * Represents one raw-material line of a production-order item, filled from a row of the item
 * select and written back as a child element of the item XML. The DataRow constructor first runs
 * the parameterless one for sentinel values, then reads the row's columns. It also splits ds_lotes
 * into two parallel '|'-separated lists: the lots used and the quantities used. GerarXml sends
 * those two lists, not ds_lotes itself, together with the quantity, share, flags and requisition
 * codes. Values that only the DataRow constructor fills, or only the properties set, travel to the
 * XML only when GerarXml writes them.
 */
using System;
using System.Data;
using System.Xml;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Tinta
{
    /// <summary>
    /// Raw-material line of a paint production-order item: the material, its planned quantity and share, the
    /// lots and quantities used and suggested ('|'-separated lists), and the requisition it came from.
    /// </summary>
    public class clsOrdemProducaoItemMateriaPrima : clsBase, IclsOrdemProducaoItemMateriaPrima
    {
        protected int v_cd_materia_prima;
        protected decimal v_nr_quantidade;
        protected string v_ds_materia_prima;
        protected decimal v_nr_perc_materia_prima;
        protected string v_nr_codigo_materia_prima;
        protected string v_ds_lotes;
        protected string v_ds_quantidade_utilizado;
        /// <summary>
        /// Filled by the DataRow constructor; position n in this list pairs with position n in
        /// v_ds_quantidade_utilizado.
        /// </summary>
        protected string v_ds_lote_utilizado;
        protected string v_ds_lotes_sugerido;
        protected string v_ds_quantidade_sugerido;
        protected string v_ds_lote_sugerido;
        protected bool v_bln_produto;
        protected string v_ds_observacao;
        protected decimal v_nr_correcao;
        protected bool v_fg_movimentacao;
        /// <summary>
        /// These two go out as cd_inventario and nr_indice. The DataRow constructor does not read
        /// them, so they stay int.MinValue unless set through the properties.
        /// </summary>
        protected int p_codigo_material_requisicao;
        protected int p_codigo_material_requisicao_item;

        public int CodigoMateriaPrima { get { return v_cd_materia_prima; } set { v_cd_materia_prima = value; } }
        public decimal Quantidade { get { return v_nr_quantidade; } set { v_nr_quantidade = value; } }
        public string DescricaoMateriaPrima { get { return v_ds_materia_prima; } set { v_ds_materia_prima = value; } }
        public decimal PercentualMateriaPrima { get { return v_nr_perc_materia_prima; } set { v_nr_perc_materia_prima = value; } }
        public string NumeroCodigoMateriaPrima { get { return v_nr_codigo_materia_prima; } set { v_nr_codigo_materia_prima = value; } }
        public string Lotes { get { return v_ds_lotes; } set { v_ds_lotes = value; } }
        public string QuantidadeUtilizada { get { return v_ds_quantidade_utilizado; } set { v_ds_quantidade_utilizado = value; } }
        public string LoteUtilizado { get { return v_ds_lote_utilizado; } set { v_ds_lote_utilizado = value; } }
        public string LotesSugeridos { get { return v_ds_lotes_sugerido; } set { v_ds_lotes_sugerido = value; } }
        public string QuantidadeSugerida { get { return v_ds_quantidade_sugerido; } set { v_ds_quantidade_sugerido = value; } }
        public string LoteSugerido { get { return v_ds_lote_sugerido; } set { v_ds_lote_sugerido = value; } }
        public bool Produto { get { return v_bln_produto; } set { v_bln_produto = value; } }
        public string Observacao { get { return v_ds_observacao; } set { v_ds_observacao = value; } }
        public decimal Correcao { get { return v_nr_correcao; } set { v_nr_correcao = value; } }
        public bool Movimentacao { get { return v_fg_movimentacao; } set { v_fg_movimentacao = value; } }
        public int CodigoMaterialRequisicao { get { return p_codigo_material_requisicao; } set { p_codigo_material_requisicao = value; } }
        public int CodigoMaterialRequisicaoItem { get { return p_codigo_material_requisicao_item; } set { p_codigo_material_requisicao_item = value; } }

        /// <summary>
        /// The bool fields are not set here and keep their default of false.
        /// </summary>
        public clsOrdemProducaoItemMateriaPrima()
        {
            v_cd_materia_prima = int.MinValue;
            v_nr_quantidade = decimal.MinValue;
            v_ds_materia_prima = string.Empty;
            v_nr_perc_materia_prima = decimal.MinValue;
            v_nr_codigo_materia_prima = string.Empty;
            v_ds_lotes = string.Empty;
            v_ds_quantidade_utilizado = string.Empty;
            v_ds_lote_utilizado = string.Empty;
            v_ds_lotes_sugerido = string.Empty;
            v_ds_quantidade_sugerido = string.Empty;
            v_ds_lote_sugerido = string.Empty;
            v_ds_observacao = string.Empty;
            v_nr_correcao = decimal.MinValue;
            p_codigo_material_requisicao = int.MinValue;
            p_codigo_material_requisicao_item = int.MinValue;
        }

        /// <summary>
        /// One raw-material row of the item select.
        /// </summary>
        public clsOrdemProducaoItemMateriaPrima(DataRow dr)
            : this()
        {
            // Calling this() first sets the two used lists to string.Empty, which the separator
            // test in the loop relies on; starting from null, the first lot would get a leading
            // '|'.
            v_cd_materia_prima = CarregaDataRowInt(dr, "cd_materia_prima");
            v_nr_quantidade = CarregaDataRowDecimal(dr, "nr_quantidade");
            v_ds_materia_prima = CarregaDataRowString(dr, "ds_materia_prima");
            v_nr_perc_materia_prima = CarregaDataRowDecimal(dr, "nr_perc_materia_prima");
            v_nr_codigo_materia_prima = CarregaDataRowString(dr, "nr_codigo_materia_prima");
            v_ds_lotes = CarregaDataRowString(dr, "ds_lotes");
            // ds_lotes: 'lot|validity|quantity#...'; the lots and quantities used become '|'-separated lists.
            foreach (string lote in v_ds_lotes.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // For example, "A|v|10#B|v|5" gives lots "A|B" and quantities "10|5". An entry
                // with fewer than three fields adds its lot but an empty quantity, so "A|v|10#B"
                // gives quantities "10|". Empty entries from "##" are dropped by
                // RemoveEmptyEntries.
                string[] campos = lote.Split('|');
                v_ds_lote_utilizado += (v_ds_lote_utilizado == string.Empty ? "" : "|") + campos[0];
                v_ds_quantidade_utilizado += (v_ds_quantidade_utilizado == string.Empty ? "" : "|") + (campos.Length > 2 ? campos[2] : string.Empty);
            }
            // Stored as read; this constructor does not split it into LoteSugerido or
            // QuantidadeSugerida.
            v_ds_lotes_sugerido = CarregaDataRowString(dr, "ds_lotes_sugerido");
            // Any positive ind_produto marks the line as a product; GerarXml writes it back as 1
            // or 0.
            v_bln_produto = CarregaDataRowInt(dr, "ind_produto") > 0;
            v_ds_observacao = CarregaDataRowString(dr, "ds_observacao");
            v_fg_movimentacao = CarregaDataRowBoolean(dr, "fg_movimentacao");
            v_nr_correcao = CarregaDataRowDecimal(dr, "correcao");
        }

        /// <summary>
        /// One dado_ordem_producao_item_materia_prima element inside the item's element.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_ordem_producao_item_materia_prima");
            clsUtil.EscreverAtributo(writer, "cd_materia_prima", v_cd_materia_prima);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "nr_perc_materia_prima", v_nr_perc_materia_prima);
            clsUtil.EscreverAtributo(writer, "ds_lote_utilizado", v_ds_lote_utilizado);
            clsUtil.EscreverAtributo(writer, "ds_quantidade_utilizado", v_ds_quantidade_utilizado);
            clsUtil.EscreverAtributo(writer, "ind_produto", Convert.ToInt32(v_bln_produto));
            clsUtil.EscreverAtributo(writer, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(writer, "correcao", v_nr_correcao);
            clsUtil.EscreverAtributo(writer, "cd_inventario", p_codigo_material_requisicao);
            clsUtil.EscreverAtributo(writer, "nr_indice", p_codigo_material_requisicao_item);
            writer.WriteEndElement();
        }
    }
}
