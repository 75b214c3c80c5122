/*
 * Turns a table of order lines, supplied through ItemPedido, into one XML string and passes it
 * with the user code to a backlog insert procedure. GeraXML walks the rows in order and stops at
 * the first row whose PSD cell is empty. It converts named columns such as PSD, OnDock Date,
 * CustPO, Qty and Unit Price into typed attributes. The XML is built from the table alone, so
 * ItemPedido must be set before Inserir, which calls GeraXML itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.IO;

using lormero.Negocio.Interfaces;
using exDAL = lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsShiplog : lormero.Negocio.clsBase
    {
        #region String dos Procedimentos armazenados

        protected string c_pr_inclui = "pr_pedido_compra_backlog_inclui";

        #endregion

        #region Variaveis

        private string v_nr_codigo_ordem = string.Empty;       
        private int v_nr_atualizacao = int.MinValue;
        private int v_nr_linhas = int.MinValue;
        private decimal v_nr_quantidade = decimal.MinValue;
        private int v_nr_codigo_pedido_fornecedor = int.MinValue;
        private int v_nr_codigo_pedido_compra = int.MinValue;
        private string v_ds_descricao_produto_fornecedor = string.Empty;
        private DateTime v_dt_previsao_entrega = System.DateTime.MinValue;
        private string v_ds_descricao_produto_cliente = string.Empty;
        private DateTime v_dt_pedido_compra = System.DateTime.MinValue;
        private DateTime v_dt_inclusao = System.DateTime.MinValue;
        private DateTime v_dt_liberacao_entrega = System.DateTime.MinValue;
        private DateTime v_CESD = System.DateTime.MinValue;
        private string v_ds_tipo_moeda = string.Empty;
        private decimal v_vlr_unitario = decimal.MinValue;
        private decimal v_vlr_total = decimal.MinValue;

        /// <summary>
        /// This class never creates the table itself. GeraXML reads it without a null check and by
        /// fixed column names, so the caller must assign a table whose columns have those names.
        /// </summary>
        protected System.Data.DataTable v_arr_item_pedido;

        #endregion

        #region Properties

        public string CodigoOrdem
        {
            get { return v_nr_codigo_ordem; }
            set { v_nr_codigo_ordem = value; }
        }
              
        public int Atualizacao 
        {
            get { return v_nr_atualizacao; }
            set { v_nr_atualizacao = value; }
        }       
        
        public int Linhas 
        {
            get { return v_nr_linhas; }
            set { v_nr_linhas = value; }
        }
			
        public decimal Quantidade 
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }
			
        public int CodigoPedidoFornecedor 
        {
            get { return v_nr_codigo_pedido_fornecedor; }
            set { v_nr_codigo_pedido_fornecedor = value; }
        }
			
        public int CodigoPedidoCompra 
        {
            get { return v_nr_codigo_pedido_compra; }
            set { v_nr_codigo_pedido_compra = value; }
        }
			
        public string DecricaoProdutoFornecedor 
        {
            get { return v_ds_descricao_produto_fornecedor; }
            set { v_ds_descricao_produto_fornecedor = value; }
        }
			
        public DateTime PrevisaoEntrega 
        {
            get { return v_dt_previsao_entrega; }
            set { v_dt_previsao_entrega = value; }
        }
			
        public string DescricaoProdutoCliente 
        {
            get { return v_ds_descricao_produto_cliente; }
            set { v_ds_descricao_produto_cliente = value; }
        }
			
        public DateTime PedidoCompra 
        {
            get { return v_dt_pedido_compra; }
            set { v_dt_pedido_compra = value; }
        }
			
        public DateTime DataInclusao 
        {
            get { return v_dt_inclusao; }
            set { v_dt_inclusao = value; }
        }
			
        public DateTime LiberacaoEntrega 
        {
            get { return v_dt_liberacao_entrega; }
            set { v_dt_liberacao_entrega = value; }
        }
			
        public DateTime CESD 
        {
            get { return v_CESD; }
            set { v_CESD = value; }
        }
        
        public string TipoMoeda 
        {
            get { return v_ds_tipo_moeda; }
            set { v_ds_tipo_moeda = value; }
        }
			
        public decimal  ValorUnitario 
        {
            get { return v_vlr_unitario; }
            set { v_vlr_unitario = value; }
        }
			
        public decimal  ValorTotal 
        {
            get { return v_vlr_total; }
            set { v_vlr_total = value; }
        }

        public DataTable ItemPedido
        {
            get { return v_arr_item_pedido; }
            set { v_arr_item_pedido = value; }
        }

        #endregion

        /// <summary>
        /// Returns the integer from ExecuteNonQuery unchanged. A conversion error inside GeraXML is
        /// thrown here, before the procedure is called.
        /// </summary>
        public int Inserir(int codigoUsuario)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring
                                                    , c_pr_inclui
                                                    , MinValueToNull(new object[]{ GeraXML()
                                                                                 , codigoUsuario}));
        }
        
        /// <summary>
        /// Virtual, so a subclass can change the XML that Inserir sends.
        /// </summary>
        public virtual string GeraXML()
        {
            var sb = new StringWriter();
            var writer = new XmlTextWriter(sb);

            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_pedido_compra_backlog");

            for (int i = 0; i < v_arr_item_pedido.Rows.Count; i++)
            {
                // An empty PSD cell ends the whole loop, not just the current row. With rows 0 and
                // 2 filled and row 1 empty, only row 0 is written.
                if (v_arr_item_pedido.Rows[i]["PSD"].ToString() == "")
                {
                    break;
                }

                writer.WriteStartElement("dado_pedido_compra_backlog");

                // Each cell is read as text and then converted, so PSD and OnDock Date must parse
                // as dates and CustPO as an Int32. A cell that does not parse throws, and no XML
                // is returned.
                clsUtil.EscreverAtributo(writer, "dt_previsao_psd", Convert.ToDateTime(v_arr_item_pedido.Rows[i]["PSD"].ToString()));
                clsUtil.EscreverAtributo(writer, "dt_previsao_entrega", Convert.ToDateTime(v_arr_item_pedido.Rows[i]["OnDock Date"].ToString()));
                clsUtil.EscreverAtributo(writer, "cd_pedido_compra", Convert.ToInt32(v_arr_item_pedido.Rows[i]["CustPO"].ToString()));
                clsUtil.EscreverAtributo(writer, "nr_codigo_produto", v_arr_item_pedido.Rows[i]["Part Number"].ToString());
                // Dots are replaced with commas before Convert.ToDecimal, so a Qty of "12.5" is
                // parsed as "12,5" under the current culture. Unit Price is treated the same way.
                clsUtil.EscreverAtributo(writer, "nr_quantidade", Convert.ToDecimal(v_arr_item_pedido.Rows[i]["Qty"].ToString().Replace(".", ",")));
                clsUtil.EscreverAtributo(writer, "vlr_produto_dolar", Convert.ToDecimal(v_arr_item_pedido.Rows[i]["Unit Price"].ToString().Replace(".", ",")));
                // Part Number and Obs# are copied as text, with no conversion.
                clsUtil.EscreverAtributo(writer, "ds_observacao", v_arr_item_pedido.Rows[i]["Obs#"].ToString());

                writer.WriteEndElement();
            }
            // This closes dados_pedido_compra_backlog. The outer xml element is left open here and
            // is closed automatically by Close.
            writer.WriteEndElement();
            writer.Close();

            // The StringWriter's text is read only after Close has flushed the writer.
            return sb.ToString();
        }
    }
}
