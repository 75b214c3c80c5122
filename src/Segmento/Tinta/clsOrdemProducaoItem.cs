/*
 * Holds one paint production-order item in fields that start at MinValue or empty sentinels, fills
 * them from the select procedure and saves them back as XML through the update procedure. Carregar
 * copies the first row of the first result table into the fields. It keeps the second table as a
 * DataTable and also turns each of its rows into a clsOrdemProducaoItemMateriaPrima, keyed 0 to
 * n-1. GerarXml writes the item element and lets each raw-material object write its own child
 * element, so whatever the dictionary holds at save time is what Alterar sends. Alterar passes
 * that XML with the user code and switches to the update procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.IO;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Tinta
{
    /// <summary>
    /// Paint production-order item: the item with its produced, litre and filling quantities and its raw-material
    /// lines, loaded from and saved to the paint procedures. Autopeca builds on it.
    /// </summary>
    public class clsOrdemProducaoItem : lormero.Negocio.clsOrdemProducaoItem, IclsOrdemProducaoItemNovo
    {
        /// <summary>
        /// Carregar reads two result sets from this procedure: the item row first, then one row per
        /// raw material.
        /// </summary>
        protected static string c_pr_seleciona = "pr_segmento_tinta_ordem_producao_item_seleciona";
        /// <summary>
        /// Receives the item XML, the user code and three switches, in the order Alterar passes
        /// them.
        /// </summary>
        protected static string c_pr_altera = "pr_segmento_tinta_ordem_producao_item_altera";

        protected int v_cd_ordem_producao_item;
        protected int v_cd_ordem_producao;
        protected int v_cd_pedido_venda;
        protected int v_cd_produto;
        protected string v_nr_lote;
        protected int v_nr_quantidade_bombonas;
        protected string v_ds_observacao;
        protected DateTime v_dt_fabricacao;
        protected DateTime v_dt_validade;
        protected decimal v_nr_quantidade;
        protected decimal v_nr_quantidade_produzida;
        protected decimal v_nr_quantidade_litros;
        protected decimal v_nr_quantidade_envase;
        protected string v_nr_codigo_produto;
        protected string v_ds_produto;
        protected string v_nr_tempo_ciclo_total1;
        protected DataTable v_dt_ordem_producao_itens_materia_prima;
        protected Dictionary<int, clsOrdemProducaoItemMateriaPrima> v_ordem_producao_item_materia_prima;

        /// <summary>
        /// Declared with new, these hide the base class's members, so code holding the object as
        /// lormero.Negocio.clsOrdemProducaoItem reads and writes the base's storage, not these
        /// fields.
        /// </summary>
        public new int CodigoOrdemProducaoItem { get { return v_cd_ordem_producao_item; } set { v_cd_ordem_producao_item = value; } }
        public new int CodigoOrdemProducao { get { return v_cd_ordem_producao; } set { v_cd_ordem_producao = value; } }
        public new int CodigoPedidoVenda { get { return v_cd_pedido_venda; } set { v_cd_pedido_venda = value; } }
        public new int CodigoProduto { get { return v_cd_produto; } set { v_cd_produto = value; } }
        public new string Lote { get { return v_nr_lote; } set { v_nr_lote = value; } }
        public new string Observacao { get { return v_ds_observacao; } set { v_ds_observacao = value; } }
        public new DateTime DataFabricacao { get { return v_dt_fabricacao; } set { v_dt_fabricacao = value; } }
        public new DateTime DataValidade { get { return v_dt_validade; } set { v_dt_validade = value; } }
        public new decimal Quantidade { get { return v_nr_quantidade; } set { v_nr_quantidade = value; } }
        public decimal QuantidadeProduzida { get { return v_nr_quantidade_produzida; } set { v_nr_quantidade_produzida = value; } }
        public decimal QuantidadeLitros { get { return v_nr_quantidade_litros; } set { v_nr_quantidade_litros = value; } }
        public decimal QuantidadeEnvase { get { return v_nr_quantidade_envase; } set { v_nr_quantidade_envase = value; } }
        public new string NumeroCodigoProduto { get { return v_nr_codigo_produto; } set { v_nr_codigo_produto = value; } }
        public new string DescricaoProduto { get { return v_ds_produto; } set { v_ds_produto = value; } }
        public string TempoCicloTotal1 { get { return v_nr_tempo_ciclo_total1; } set { v_nr_tempo_ciclo_total1 = value; } }
        /// <summary>
        /// Has no setter; only Carregar replaces it. Edits made later to the objects in
        /// OrdemProducaoItemMateriaPrima are not reflected in this table.
        /// </summary>
        public DataTable ItensMateriaPrima { get { return v_dt_ordem_producao_itens_materia_prima; } }
        public Dictionary<int, clsOrdemProducaoItemMateriaPrima> OrdemProducaoItemMateriaPrima { get { return v_ordem_producao_item_materia_prima; } set { v_ordem_producao_item_materia_prima = value; } }

        public clsOrdemProducaoItem()
        {
            // IniciarVariavel is virtual, so a derived override runs here, before the derived
            // constructor's own body.
            IniciarVariavel();
        }

        /// <summary>
        /// Every field back to its "not set" value and an empty raw-material list.
        /// </summary>
        protected virtual void IniciarVariavel()
        {
            v_cd_ordem_producao_item = int.MinValue;
            v_cd_ordem_producao = int.MinValue;
            v_cd_pedido_venda = int.MinValue;
            v_cd_produto = int.MinValue;
            v_nr_lote = string.Empty;
            // Has no property, so only Carregar sets it and only GerarXml sends it back.
            v_nr_quantidade_bombonas = int.MinValue;
            v_ds_observacao = string.Empty;
            v_dt_fabricacao = DateTime.MinValue;
            v_dt_validade = DateTime.MinValue;
            v_nr_quantidade = decimal.MinValue;
            v_nr_quantidade_produzida = decimal.MinValue;
            v_nr_quantidade_litros = decimal.MinValue;
            v_nr_quantidade_envase = decimal.MinValue;
            v_nr_codigo_produto = string.Empty;
            v_ds_produto = string.Empty;
            v_nr_tempo_ciclo_total1 = string.Empty;
            // The field is declared in the base class and is reset here so the flag starts as
            // Status.Nulo with the rest.
            v_fg_finalizado = Status.Nulo;
            // These are new instances rather than cleared ones, so a table or dictionary handed
            // out before the reset keeps its contents.
            v_dt_ordem_producao_itens_materia_prima = new DataTable();
            v_ordem_producao_item_materia_prima = new Dictionary<int, clsOrdemProducaoItemMateriaPrima>();
        }

        /// <summary>
        /// One dado_ordem_producao_item element with its raw-material lines.
        /// </summary>
        public override void GerarXml(XmlWriter writer)
        {
            // NumeroCodigoProduto, DescricaoProduto and TempoCicloTotal1 are never written, so
            // changes to them do not reach the update procedure.
            writer.WriteStartElement("dado_ordem_producao_item");
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", v_cd_ordem_producao_item);
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao", v_cd_ordem_producao);
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "nr_lote", v_nr_lote);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_bombonas", v_nr_quantidade_bombonas);
            clsUtil.EscreverAtributo(writer, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(writer, "dt_fabricacao", v_dt_fabricacao);
            clsUtil.EscreverAtributo(writer, "dt_validade", v_dt_validade);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_produzida", v_nr_quantidade_produzida);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_litros", v_nr_quantidade_litros);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_envase", v_nr_quantidade_envase);
            // The status goes out as its integer value; Carregar reads it back through
            // CarregaDataRowByte and a cast to Status.
            clsUtil.EscreverAtributo(writer, "fg_finalizado", Convert.ToInt32(v_fg_finalizado));
            foreach (clsOrdemProducaoItemMateriaPrima materiaPrima in v_ordem_producao_item_materia_prima.Values)
            {
                // Each raw-material element is written before WriteEndElement, so it nests inside
                // this item's element.
                materiaPrima.GerarXml(writer);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// The item row in the first table, its raw materials in the second.
        /// </summary>
        public new virtual void Carregar(int codigoOrdemProducaoItem)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoOrdemProducaoItem));
            // If the first table is empty, Rows[0] throws IndexOutOfRangeException before any
            // field is assigned.
            DataRow dr = ds.Tables[0].Rows[0];
            v_cd_ordem_producao_item = CarregaDataRowInt(dr, "cd_ordem_producao_item");
            v_cd_ordem_producao = CarregaDataRowInt(dr, "cd_ordem_producao");
            v_cd_pedido_venda = CarregaDataRowInt(dr, "cd_pedido_venda");
            v_cd_produto = CarregaDataRowInt(dr, "cd_produto");
            v_nr_lote = CarregaDataRowString(dr, "nr_lote");
            v_nr_quantidade_bombonas = CarregaDataRowInt(dr, "nr_quantidade_bombonas");
            v_ds_observacao = CarregaDataRowString(dr, "ds_observacao");
            v_dt_fabricacao = CarregaDataRowDateTime(dr, "dt_fabricacao");
            v_dt_validade = CarregaDataRowDateTime(dr, "dt_validade");
            v_nr_quantidade = CarregaDataRowDecimal(dr, "nr_quantidade");
            v_nr_quantidade_produzida = CarregaDataRowDecimal(dr, "nr_quantidade_produzida");
            v_nr_quantidade_litros = CarregaDataRowDecimal(dr, "nr_quantidade_litros");
            v_nr_quantidade_envase = CarregaDataRowDecimal(dr, "nr_quantidade_envase");
            v_nr_codigo_produto = CarregaDataRowString(dr, "nr_codigo_produto");
            v_ds_produto = CarregaDataRowString(dr, "ds_produto");
            v_fg_finalizado = (Status)CarregaDataRowByte(dr, "fg_finalizado");
            // From here the DataTable and the dictionary are separate views of the same rows;
            // changing one does not change the other.
            v_dt_ordem_producao_itens_materia_prima = ds.Tables[1];
            // Without Clear, a second Carregar would start again at key 0 and Dictionary.Add would
            // throw ArgumentException on the duplicate key.
            v_ordem_producao_item_materia_prima.Clear();
            // Keys are row positions; three material rows give keys 0, 1 and 2 in result order.
            int i = 0;
            foreach (DataRow drMateriaPrima in ds.Tables[1].Rows)
            {
                v_ordem_producao_item_materia_prima.Add(i++, new clsOrdemProducaoItemMateriaPrima(drMateriaPrima));
            }
            ds.Dispose();
        }

        public void Alterar(int codigoUsuario, bool utilizaModeloEnvase)
        {
            // Calls the full overload with no fractioning and with FinalizadoEmpenho left at
            // int.MinValue.
            Alterar(codigoUsuario, utilizaModeloEnvase, false, int.MinValue);
        }

        /// <summary>
        /// Sends the item XML (GerarXml() wraps the element in the root) with the user and the three switches.
        /// </summary>
        public void Alterar(int codigoUsuario, bool utilizaModeloEnvase, bool fgFracionamento, int FinalizadoEmpenho)
        {
            // The XML is built at call time from the current fields and dictionary, so it carries
            // any changes made after Carregar.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario, utilizaModeloEnvase, fgFracionamento, FinalizadoEmpenho));
        }
    }
}
