/*
 * Specializes the general purchase-order business object for the machining segment. The
 * constructor points the inherited stored-procedure name fields at segment procedures, and the
 * class adds a related sales order code and a product table beside the inherited raw-material
 * table. Carregar fills the header fields from the first table returned by the selection procedure
 * and takes the second and third tables as raw-material and product lines. GerarXml turns the
 * header and both line tables into one XML string. Pesquisar runs the paged selection procedure
 * and hands its DataSet straight back.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Usinagem
{
    /// <summary>
    /// Negócio de Pedido de Compra.
    /// </summary>
    public class clsPedidoCompra : lormero.Negocio.clsPedidoCompra, Interfaces.IclsPedidoCompra
    {
        /// <summary>
        /// Product lines of the order; Carregar replaces it with the third table of the selection
        /// result, and GerarXml writes one produto element per row.
        /// </summary>
        private DataTable v_arr_produto;
        /// <summary>
        /// Sales order linked to this purchase order; it is read from cd_pedido_venda in Carregar,
        /// becomes int.MinValue when that column is DBNull, and is written back as the
        /// cd_pedido_venda attribute.
        /// </summary>
        private int v_cd_pedido_venda_relacionado;

        public int CodigoPedidoVendaRelacionado
        {
            get { return v_cd_pedido_venda_relacionado; }
            set { v_cd_pedido_venda_relacionado = value; }
        }

        /// <summary>
        /// Array de produto 
        /// </summary>
        public DataTable Produto
        {
            // A null assigned here makes GerarXml skip the product section instead of reading
            // rows.
            get { return v_arr_produto; }
            set { v_arr_produto = value; }
        }

        /// <summary>
        /// Runs the base constructor first and then overwrites the procedure names it holds, so
        /// calls made through these fields reach the machining-segment procedures; Carregar uses
        /// c_pr_seleciona and Pesquisar uses c_pr_seleciona_paginada.
        /// </summary>
        public clsPedidoCompra()
            : base()
        {
            c_pr_inclui = "pr_segmento_usinagem_pedido_compra_inclui";
            c_pr_altera = "pr_segmento_usinagem_pedido_compra_altera";
            c_pr_seleciona = "pr_segmento_usinagem_pedido_compra_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_usinagem_pedido_compra_seleciona_paginada";
            c_pr_movimento_pedido_compra_consulta = "pr_segmento_usinagem_estoque_movimentacao_pedido_compra_consulta";
            c_pr_movimento_pedido_compra = "pr_segmento_usinagem_estoque_movimentacao_pedido_compra";
            c_pr_seleciona_a_receber = "pr_segmento_usinagem_pedido_compra_seleciona_recebimento";
            // Starts as an empty table with no columns, so GerarXml on a new object writes no
            // produto elements until Carregar or the Produto setter supplies rows.
            v_arr_produto = new DataTable();
        }

        /// <summary>
        /// GerarXml.
        /// </summary>
        /// <returns>srt xml.</returns>
        public override string GerarXml()
        {
            // The output nests as xml > dados_pedido_compra. That element holds first one
            // dado_pedido_compra element with the header attributes, then, as its siblings, one
            // materia_prima element per raw-material row followed by one produto element per
            // product row.
            StringWriter sw = new StringWriter();
            XmlWriter xw = new XmlTextWriter(sw);

            xw.WriteStartElement("xml");

            xw.WriteStartElement("dados_pedido_compra");
            xw.WriteStartElement("dado_pedido_compra");

            // informações gerais do pedido.
            clsUtil.EscreverAtributo(xw, "cd_pedido_compra", v_cd_pedido_compra);
            clsUtil.EscreverAtributo(xw, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(xw, "dt_pedido_compra", v_dt_pedido_compra);
            clsUtil.EscreverAtributo(xw, "vlr_total_dolar", v_vlr_total_dolar);
            clsUtil.EscreverAtributo(xw, "cd_condicao_faturamento", v_cd_condicao_faturamento);
            clsUtil.EscreverAtributo(xw, "cd_usuario_responsavel", v_cd_usuario_responsavel);
            clsUtil.EscreverAtributo(xw, "ds_observacoes_comerciais", v_ds_observacoes_comerciais);
            // Attribute names do not always match the field: cd_operacao_fiscal takes the
            // receiving operation code, cd_endereco_fornecedor takes v_cd_endereco and
            // cd_pedido_venda takes the related sales order.
            clsUtil.EscreverAtributo(xw, "cd_operacao_fiscal", v_cd_operacao_fiscal_recebimento);
            clsUtil.EscreverAtributo(xw, "ind_tipo_dolar", v_ind_tipo_dolar);
            clsUtil.EscreverAtributo(xw, "vlr_dolar", v_vlr_dolar);
            // The approval flag is written as an Int32 and the adjusted indicator as an Int16.
            clsUtil.EscreverAtributo(xw, "fg_aprovado", Convert.ToInt32(v_fg_aprovado));
            clsUtil.EscreverAtributo(xw, "vlr_total", v_vlr_total);
            clsUtil.EscreverAtributo(xw, "vlr_icms", v_vlr_icms);
            clsUtil.EscreverAtributo(xw, "vlr_aliquota_icms", v_vlr_aliquota_icms);
            clsUtil.EscreverAtributo(xw, "vlr_ipi", v_vlr_ipi);
            clsUtil.EscreverAtributo(xw, "cd_endereco_fornecedor", v_cd_endereco);
            clsUtil.EscreverAtributo(xw, "ind_ajustado", Convert.ToInt16(v_ind_ajutado));
            clsUtil.EscreverAtributo(xw, "cd_pedido_venda", v_cd_pedido_venda_relacionado);

            // Closes only dado_pedido_compra, so the line elements written next land inside
            // dados_pedido_compra beside it.
            xw.WriteEndElement();

            // informa os itens do pedido.
            // Matéria Prima.
            if (v_arr_materia_prima != null)
            {
                // Each row must hold all nine columns read below with non-null values, or the
                // Convert calls throw. The columns converted from their ToString text are parsed
                // with the current culture.
                for (int i = 0; i < v_arr_materia_prima.Rows.Count; i++)
                {
                    xw.WriteStartElement("materia_prima");

                    clsUtil.EscreverAtributo(xw, "cd_materia_prima", Convert.ToInt32(v_arr_materia_prima.Rows[i]["cd_materia_prima"]));
                    clsUtil.EscreverAtributo(xw, "vlr_materia_prima_dolar", Convert.ToDouble(v_arr_materia_prima.Rows[i]["vlr_materia_prima_dolar"]));
                    clsUtil.EscreverAtributo(xw, "nr_quantidade", Convert.ToDouble(v_arr_materia_prima.Rows[i]["nr_quantidade"].ToString()));
                    clsUtil.EscreverAtributo(xw, "vlr_adicional", Convert.ToDecimal(v_arr_materia_prima.Rows[i]["vlr_adicional"].ToString()));
                    clsUtil.EscreverAtributo(xw, "dt_previsao_entrega", Convert.ToDateTime(v_arr_materia_prima.Rows[i]["dt_previsao_entrega"].ToString()));
                    clsUtil.EscreverAtributo(xw, "fg_entrega_fornecedor", Convert.ToBoolean(v_arr_materia_prima.Rows[i]["fg_entrega_fornecedor"]));
                    clsUtil.EscreverAtributo(xw, "nr_icms", Convert.ToDecimal(v_arr_materia_prima.Rows[i]["nr_icms"]));
                    clsUtil.EscreverAtributo(xw, "nr_ipi", Convert.ToDecimal(v_arr_materia_prima.Rows[i]["nr_ipi"]));
                    clsUtil.EscreverAtributo(xw, "nr_situacao", Convert.ToBoolean(v_arr_materia_prima.Rows[i]["nr_situacao"]));
                    
                    xw.WriteEndElement();
                }
            }

            // Produto.
            if (v_arr_produto != null)
            {
                // Uses the same per-row conversion as the raw-material loop, plus
                // fg_envia_material, which only product rows carry.
                for (int i = 0; i < v_arr_produto.Rows.Count; i++)
                {
                    xw.WriteStartElement("produto");

                    clsUtil.EscreverAtributo(xw, "cd_produto", Convert.ToInt32(v_arr_produto.Rows[i]["cd_produto"]));
                    clsUtil.EscreverAtributo(xw, "vlr_produto_dolar", Convert.ToDouble(v_arr_produto.Rows[i]["vlr_produto_dolar"]));
                    clsUtil.EscreverAtributo(xw, "nr_quantidade", Convert.ToDouble(v_arr_produto.Rows[i]["nr_quantidade"].ToString()));
                    clsUtil.EscreverAtributo(xw, "vlr_adicional", Convert.ToDecimal(v_arr_produto.Rows[i]["vlr_adicional"].ToString()));
                    clsUtil.EscreverAtributo(xw, "dt_previsao_entrega", Convert.ToDateTime(v_arr_produto.Rows[i]["dt_previsao_entrega"].ToString()));
                    clsUtil.EscreverAtributo(xw, "fg_entrega_fornecedor", Convert.ToBoolean(v_arr_produto.Rows[i]["fg_entrega_fornecedor"]));
                    clsUtil.EscreverAtributo(xw, "fg_envia_material", Convert.ToBoolean(v_arr_produto.Rows[i]["fg_envia_material"]));
                    clsUtil.EscreverAtributo(xw, "nr_icms", Convert.ToDecimal(v_arr_produto.Rows[i]["nr_icms"]));
                    clsUtil.EscreverAtributo(xw, "nr_ipi", Convert.ToDecimal(v_arr_produto.Rows[i]["nr_ipi"]));
                    clsUtil.EscreverAtributo(xw, "nr_situacao", Convert.ToBoolean(v_arr_produto.Rows[i]["nr_situacao"]));

                    xw.WriteEndElement();
                }
            }

            // Closes dados_pedido_compra and then the xml root. Closing the writer afterwards
            // flushes the text into sw before it is read.
            xw.WriteEndElement();

            xw.WriteEndElement();

            xw.Close();

            return sw.ToString();
        }

        /// <summary>
        /// Carregar.
        /// </summary>
        /// <param name="codigoPedido">Código do pedido.</param>
        public override void Carregar(int codigoPedido)
        {
            // recupera o pedido de compra
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(codigoPedido));

            // The order code comes from the argument, not from the result. Every later line reads
            // row 0 of the first table, so a result with no header row throws at the first Rows[0]
            // access.
            v_cd_pedido_compra = codigoPedido;
            // Each nullable column maps DBNull to MinValue for numbers and dates, or to
            // string.Empty for text; for example, a null cd_fornecedor leaves v_cd_fornecedor at
            // int.MinValue.
            v_cd_fornecedor = ds.Tables[0].Rows[0]["cd_fornecedor"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_fornecedor"]);
            v_dt_pedido_compra = ds.Tables[0].Rows[0]["dt_pedido_compra"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_pedido_compra"]);
            v_vlr_total_dolar = ds.Tables[0].Rows[0]["vlr_total_dolar"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total_dolar"]);
            v_cd_condicao_faturamento = ds.Tables[0].Rows[0]["cd_condicao_faturamento"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_condicao_faturamento"]);
            v_cd_usuario_responsavel = ds.Tables[0].Rows[0]["cd_usuario_responsavel"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_usuario_responsavel"]);
            v_ds_observacoes_comerciais = ds.Tables[0].Rows[0]["ds_observacoes_comerciais"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_observacoes_comerciais"].ToString();
            // This name, the supplier name and ds_condicao_faturamento are only read here;
            // GerarXml writes none of them back.
            v_ds_nome_responsavel = ds.Tables[0].Rows[0]["ds_nome"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_nome"].ToString();
            v_ds_nome_fornecedor = ds.Tables[0].Rows[0]["ds_razao_social"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_razao_social"].ToString();
            v_vlr_dolar = ds.Tables[0].Rows[0]["vlr_dolar"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_dolar"]);
            // ind_tipo_dolar and fg_aprovado are converted without a DBNull check, so the
            // procedure must return a value in both; a null there throws InvalidCastException.
            v_ind_tipo_dolar = Convert.ToInt32(ds.Tables[0].Rows[0]["ind_tipo_dolar"]);
            v_fg_aprovado = Convert.ToInt32(ds.Tables[0].Rows[0]["fg_aprovado"]);
            v_vlr_total = ds.Tables[0].Rows[0]["vlr_total"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total"]);
            v_vlr_ipi = ds.Tables[0].Rows[0]["vlr_ipi"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_ipi"]);
            v_vlr_icms = ds.Tables[0].Rows[0]["vlr_icms"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_icms"]);
            v_vlr_aliquota_icms = ds.Tables[0].Rows[0]["vlr_aliquota_icms"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_aliquota_icms"]);
            v_ds_condicao_faturamento = ds.Tables[0].Rows[0]["ds_condicao_faturamento"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
            v_cd_endereco = ds.Tables[0].Rows[0]["cd_endereco_fornecedor"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_endereco_fornecedor"]);
            // The result must also carry a second and a third table, which become the raw-material
            // and product lines. The DataSet is disposed only after both tables are stored in
            // fields.
            v_cd_pedido_venda_relacionado = ds.Tables[0].Rows[0]["cd_pedido_venda"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pedido_venda"]);

            // amrazena a matéria prima
            v_arr_materia_prima = ds.Tables[1];

            // armazena os produtos
            v_arr_produto = ds.Tables[2];

            // dispose
            ds.Dispose();
        }

        /// <summary>
        /// Pesquisar.
        /// </summary>
        /// <param name="codigoPedido">Código do pedido.</param>
        /// <param name="codigoFornecedor">Código do fornecedor.</param>
        /// <param name="situacao">Situação.</param>
        /// <param name="pageSize">tamanho da página.</param>
        /// <param name="pageNumber">número da página.</param>
        /// <param name="strSortExpression">strSortExpression.</param>
        /// <returns>pesquisa.</returns>
        public DataSet Pesquisar(string codigoPedido, int codigoFornecedor, int situacao, int aprovado, int pageSize, int pageNumber, string strSortExpression)
        {
            // Arguments go positionally in the order pedido, fornecedor, situação, aprovado,
            // pageNumber, pageSize, sort expression. pageNumber comes ahead of pageSize, unlike in
            // this method's signature, and that is the sequence the paged procedure receives.
            // codigoPedido is a string here, not an int.
            return SqlHelper.ExecuteDataset(
                v_connectionstring,
                c_pr_seleciona_paginada,
                clsBase.MinValueToNull(codigoPedido, codigoFornecedor, situacao,aprovado, pageNumber, pageSize, strSortExpression));
        }
    }
}
