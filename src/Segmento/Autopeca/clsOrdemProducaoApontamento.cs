/*
 * Loads one production-order item from the database into fields, exposes them as properties, and
 * writes part of them back as XML. Carregar copies the first row of the select procedure's first
 * result set into the scalar fields and keeps its second result set as DtItens. Alterar serializes
 * the current fields with GerarXml and passes that string, with a user code, to the update
 * procedure. Fields start at MinValue. Carregar turns null code columns into the same MinValue,
 * but turns null quantities into 0.
 */
using System;
using lormero.Negocio;
using System.Data;
using lormero.AcessoDados;
using System.IO;
using System.Xml;

namespace lormero.Negocio.Segmento.Autopeca
{
    [Serializable]
    public class clsOrdemProducaoApontamento : clsBase
    {
        /// <summary>
        /// Update procedure: Alterar sends it the XML from GerarXml followed by the user code, both
        /// through MinValueToNull.
        /// </summary>
        protected const string c_pr_altera = "pr_ordem_producao_item_apontamento_altera";
        /// <summary>
        /// Select procedure: Carregar reads two result sets from it, the item row in table 0 and
        /// the rows kept as DtItens in table 1.
        /// </summary>
        protected const string c_pr_seleciona = "pr_ordem_producao_item_apontamento_seleciona";

        protected int v_cd_ordem_producao;
        protected int v_cd_ordem_producao_item;
        protected String v_nr_codigo_produto;
        protected String v_ds_produto;
        protected int v_cd_pedido_venda;
        protected int v_cd_produto;
        protected int v_cd_orcamento;
        protected decimal v_nr_quantidade;
        protected int v_cd_tipo_segmento;
        protected decimal v_nr_quantidade_produzida;
        /// <summary>
        /// Carregar never reads the entered quantity. It only holds what a caller assigned, and
        /// Alterar sends that as nr_quantidade_entrada.
        /// </summary>
        protected decimal v_nr_quantidade_entrada;
        protected Boolean v_fg_finalizado;
        /// <summary>
        /// Starts as an empty table, so DtItens is not null before Carregar runs. Carregar then
        /// replaces it with the dataset's second table rather than copying rows into it.
        /// </summary>
        protected DataTable dtItens;

        public int CodigoOrdemProducao
        {
            get { return v_cd_ordem_producao; }
            set { v_cd_ordem_producao = value; }
        }
        public int CodigoOrdemProducaoItem
        {
            get { return v_cd_ordem_producao_item; }
            set { v_cd_ordem_producao_item = value; }
        }
        public int CdProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }
        public int CodigoPedidoVenda
        {
            get { return v_cd_pedido_venda; }
            set { v_cd_pedido_venda = value; }
        }
        public decimal Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }
        public decimal QuantidadeProduzida
        {
            get { return v_nr_quantidade_produzida; }
            set { v_nr_quantidade_produzida = value; }
        }
        public decimal QuantidadeEntrada
        {
            get { return v_nr_quantidade_entrada; }
            set { v_nr_quantidade_entrada = value; }
        }
        public DataTable DtItens
        {
            get { return dtItens; }
            set { dtItens = value; }
        }
        public String CodigoProduto
        {
            get { return v_nr_codigo_produto; }
            set { v_nr_codigo_produto = value; }
        }
        public String DescricaoProduto
        {
            get { return v_ds_produto; }
            set { v_ds_produto = value; }
        }
        public int Segmento
        {
            get { return v_cd_tipo_segmento; }
            set { v_cd_tipo_segmento = value; }
        }
        public int Orcamento
        {
            get { return v_cd_orcamento; }
            set { v_cd_orcamento = value; }
        }
        public Boolean Finalizado
        {
            get { return v_fg_finalizado; }
            set { v_fg_finalizado = value; }
        }

        public clsOrdemProducaoApontamento()
        {
            v_cd_ordem_producao = Int32.MinValue;
            v_cd_ordem_producao_item =Int32.MinValue;
            v_cd_pedido_venda = Int32.MinValue;
            // The chained assignment sets both quantities to Decimal.MinValue.
            // v_nr_quantidade_entrada, v_cd_produto and v_fg_finalizado are not set here and keep
            // their type defaults.
            v_nr_quantidade = v_nr_quantidade_produzida = Decimal.MinValue;
            v_cd_orcamento = Int32.MinValue;
            v_ds_produto = String.Empty;
            v_nr_codigo_produto = String.Empty;
            v_cd_tipo_segmento = Int32.MinValue;
            dtItens = new DataTable();
        }
        /// <summary>
        /// Builds one root element named xml holding a single dados_op element whose attributes
        /// carry the codes, the product text and the three quantities. No XML declaration is
        /// written because WriteStartDocument is never called. cd_orcamento, cd_tipo_segmento,
        /// fg_finalizado and dtItens are not written, so they never reach the update procedure. The
        /// method is virtual, so a subclass override changes what Alterar sends.
        /// </summary>
        protected virtual String GerarXml()
        {
            StringWriter w = new System.IO.StringWriter();
            XmlWriter writer = new XmlTextWriter(w);

            writer.WriteStartElement("xml");

            writer.WriteStartElement("dados_op");

            clsUtil.EscreverAtributo(writer, "cd_ordem_producao", v_cd_ordem_producao);
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao_item", v_cd_ordem_producao_item);
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "nr_codigo_produto", v_nr_codigo_produto);
            clsUtil.EscreverAtributo(writer, "ds_produto", v_ds_produto);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_produzida", v_nr_quantidade_produzida); 
            clsUtil.EscreverAtributo(writer, "nr_quantidade_entrada", v_nr_quantidade_entrada); 

            writer.WriteEndElement();

            writer.WriteEndElement();
            
            // Close flushes the XmlTextWriter into the StringWriter; reading w before this could
            // miss buffered output.
            writer.Close();

            return w.ToString();
        }

        public void Carregar(int codigoOrdemProducaoItem)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoOrdemProducaoItem));

            // Each read indexes Rows[0] without checking the row count, so an empty first result
            // set throws before any field is changed.
            v_cd_ordem_producao = ds.Tables[0].Rows[0]["cd_ordem_producao"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_ordem_producao"]);
            v_cd_ordem_producao_item = ds.Tables[0].Rows[0]["cd_ordem_producao_item"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_ordem_producao_item"]);
            v_cd_pedido_venda = ds.Tables[0].Rows[0]["cd_pedido_venda"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pedido_venda"]);
            v_cd_orcamento = ds.Tables[0].Rows[0]["cd_orcamento"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_orcamento"]);
            v_cd_produto = ds.Tables[0].Rows[0]["cd_produto"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_produto"]);
            v_cd_tipo_segmento = ds.Tables[0].Rows[0]["cd_tipo_segmento"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_tipo_segmento"]);
            v_nr_codigo_produto = ds.Tables[0].Rows[0]["nr_codigo_produto"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["nr_codigo_produto"].ToString();
            v_ds_produto = ds.Tables[0].Rows[0]["ds_produto"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_produto"].ToString();
            // Null quantities become 0 here, not the Decimal.MinValue the constructor uses, so
            // after loading, a missing quantity reads as zero.
            v_nr_quantidade = ds.Tables[0].Rows[0]["nr_quantidade"] == DBNull.Value ? 0 : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_quantidade"]);
            v_nr_quantidade_produzida = ds.Tables[0].Rows[0]["nr_quantidade_produzida"] == DBNull.Value ? 0 : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_quantidade_produzida"]);
            v_fg_finalizado = ds.Tables[0].Rows[0]["fg_finalizado"] == DBNull.Value ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_finalizado"]);
            // Needs a second result set. With only one table this line throws after the scalar
            // fields above have already been overwritten.
            dtItens = ds.Tables[1];
               
        }

        /// <summary>
        /// Sends whatever the fields hold now, so values loaded by Carregar and values later
        /// changed through the properties go out together in one XML string.
        /// </summary>
        public void Alterar(int codigoUsuario)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
        }
    }
}
