/*
 * Paint-segment sales-order product line that adds a service-order code and status to the base
 * line. An empty instance is prepared by InicializaVariaveis. A row-based instance is filled by
 * Carregar, which builds the product from the same row, reads the required columns directly and
 * reads the optional ones only when the table has them. GerarXml writes every field as an
 * attribute and then nests the product's own XML inside the element. Two lookup methods call fixed
 * stored procedures through SqlHelper.
 */
using System;
namespace lormero.Negocio.Segmento.Tinta
{
    [Serializable]
    public class clsPedidoVendaProduto : lormero.Negocio.clsPedidoVendaProduto, lormero.Negocio.Interfaces.IclsPedidoVendaProduto
    {

        #region Variáveis
        /// <summary>
        /// Procedure name used by PesquisarDadosFaturamento.
        /// </summary>
        protected const string c_pr_seleciona_faturamento = "pr_segmento_bebida_pedido_venda_seleciona_faturamento";
        /// <summary>
        /// Procedure name used by PesquisaOrdemServicoProduto.
        /// </summary>
        protected const string c_pr_ordem_servico_produto_seleciona = "pr_ordem_servico_produto_seleciona";
        /// <summary>
        /// Written to XML as cd_ordem_producao; Carregar does not read it from the row.
        /// </summary>
        protected int v_cd_ordem_servico;
        /// <summary>
        /// Written to XML as ds_status_ordem_servico; like the code above, it is set only through
        /// its property or InicializaVariaveis.
        /// </summary>
        protected string v_ds_status_ordem_servico;
        #endregion

        #region Propriedades
        public int CodigoOrdemServico
        {
            get { return v_cd_ordem_servico; }
            set { v_cd_ordem_servico = value; }
        }

        public string StatusOrdemServico
        {
            get { return v_ds_status_ordem_servico; }
            set { v_ds_status_ordem_servico = value; }
        }
        #endregion

        #region Construtores

        public clsPedidoVendaProduto() :
            base()
        {
            // base() has already run when this executes, so the product and the service-order
            // fields are set up on top of the base state.
            InicializaVariaveis();
        }

        protected override void InicializaVariaveis()
        {
            // The null check keeps an existing product, so calling this again does not replace it.
            if (v_produto == null)
            {
                // The product comes from the overridable factory, which in this class returns a
                // clsProduto; GerarXml relies on that type.
                v_produto = this.newClsProduto();
            }

            v_cd_ordem_servico = Int32.MinValue;
            v_ds_status_ordem_servico = String.Empty;
            // The base initialization runs last, after this class's own fields are set.
            base.InicializaVariaveis();
        }

        public clsPedidoVendaProduto(System.Data.DataRow dr) :
            base()
        {
            // Carregar assigns a new clsProduto built from the row, so InicializaVariaveis is not
            // called here.
            Carregar(dr);
        }

        #endregion

        #region Métodos
        public override void GerarXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("dado_pedido_venda_produto");

            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
            // The attribute name matches the column Carregar reads for v_cd_pedido_compra.
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra_edi", v_cd_pedido_compra);
            clsUtil.EscreverAtributo(writer, "vlr_produto", v_vlr_produto);
            clsUtil.EscreverAtributo(writer, "vlr_unitario", v_vlr_unitario);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "vlr_adicional", v_vlr_adicional);
            clsUtil.EscreverAtributo(writer, "nr_ipi", v_nr_ipi);

            clsUtil.EscreverAtributo(writer, "vlr_preco_tabela", v_vlr_preco_tabela);
            clsUtil.EscreverAtributo(writer, "vlr_custo_total", v_vlr_custo_total);
            clsUtil.EscreverAtributo(writer, "nr_perc_desconto", v_nr_perc_desconto);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_atendida", v_nr_quantidade_atendida);
            clsUtil.EscreverAtributo(writer, "nr_perc_comissao", v_nr_perc_comissao);
            clsUtil.EscreverAtributo(writer, "nr_codigo_requisicao_compra", v_nr_codigo_requisicao_compra);
            // The service-order code goes out under the attribute name cd_ordem_producao.
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao", v_cd_ordem_servico);
            clsUtil.EscreverAtributo(writer, "ds_status_ordem_servico", v_ds_status_ordem_servico);
            clsUtil.EscreverAtributo(writer, "nr_perc_desconto_adicional", v_nr_perc_desconto_adicional);            
            clsUtil.EscreverAtributo(writer, "nr_perc_desconto_cliente", v_nr_perc_desconto_cliente);
            clsUtil.EscreverAtributo(writer, "fg_servico", v_fg_servico);
            clsUtil.EscreverAtributo(writer, "vlr_previsao_st", v_vlr_previsao_st);
            clsUtil.EscreverAtributo(writer, "vlr_previsao_bc_st", v_vlr_previsao_bc_st);
            clsUtil.EscreverAtributo(writer, "vlr_previsao_ipi", v_vlr_previsao_ipi);
            clsUtil.EscreverAtributo(writer, "vlr_bc_icms", v_vlr_bc_icms);
            clsUtil.EscreverAtributo(writer, "nr_previsao_aliquota_icms", v_nr_icms);
            clsUtil.EscreverAtributo(writer, "vlr_icms", v_nr_previsao_aliquota_icms);
            clsUtil.EscreverAtributo(writer, "cd_produto_kit", v_cd_produto_kit);
            clsUtil.EscreverAtributo(writer, "nr_sequencia_digitacao", v_nr_sequencia_digitacao);
            clsUtil.EscreverAtributo(writer, "fg_brinde", v_fg_brinde);
            clsUtil.EscreverAtributo(writer, "nr_perc_desconto_pedido", v_nr_perc_desconto_pedido);
            //Gera os xmls Auxiliares
            ((clsProduto)v_produto).GerarXml(writer);
            
            // The element closes after the product's XML, so that output is nested inside
            // dado_pedido_venda_produto.
            writer.WriteEndElement();
        }

        protected override void Carregar(System.Data.DataRow dr)
        {
            // The product is built from this same row, so the row must also carry the columns
            // clsProduto reads.
            v_produto = new clsProduto(dr);
            v_cd_pedido_venda = dr["cd_pedido_venda"] == System.DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_pedido_venda"]);
            v_cd_pedido_compra = CarregaDataRowInt(dr, "cd_pedido_compra_edi");
            v_vlr_produto = dr["vlr_produto"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_produto"]);
            v_vlr_unitario = dr["vlr_unitario"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_unitario"]);
            v_nr_quantidade = dr["nr_quantidade"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade"]);
            v_vlr_adicional = dr["vlr_adicional"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_adicional"]);
            
            v_vlr_preco_tabela = dr["vlr_preco_tabela"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_preco_tabela"]);
            v_vlr_custo_total = dr["vlr_custo_total"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_custo_total"]);            
            v_nr_ipi = CarregaDataRowDecimal(dr, "nr_ipi");
            v_nr_perc_desconto = dr["nr_perc_desconto"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["nr_perc_desconto"]);
            v_nr_quantidade_atendida = dr["nr_quantidade_atendida"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade_atendida"]);
            // A DBNull check runs before the helper, so a null commission becomes
            // Decimal.MinValue.
            v_nr_perc_comissao = dr["nr_perc_comissao"] == System.DBNull.Value ? Decimal.MinValue : CarregaDataRowDecimal(dr, "nr_perc_comissao");
            v_nr_codigo_requisicao_compra = dr["nr_codigo_requisicao_compra"] == System.DBNull.Value ? String.Empty : Convert.ToString(dr["nr_codigo_requisicao_compra"]);
            v_nr_perc_desconto_adicional = dr["nr_perc_desconto_adicional"] == System.DBNull.Value ? Decimal.MinValue : CarregaDataRowDecimal(dr, "nr_perc_desconto_adicional");
            v_nr_perc_desconto_cliente = dr["nr_perc_desconto_cliente"] == System.DBNull.Value ? Decimal.MinValue : CarregaDataRowDecimal(dr, "nr_perc_desconto_cliente");
            // Optional columns start here: when a column is absent, its field keeps whatever value
            // it held before Carregar ran.
            if (dr.Table.Columns.Contains("nr_sequencia_digitacao"))
            {
                v_nr_sequencia_digitacao = dr["nr_sequencia_digitacao"] == System.DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["nr_sequencia_digitacao"]);
            }
            if (dr.Table.Columns.Contains("fg_servico"))
            {
                // Because of the && short-circuit, DBNull gives false without calling
                // CarregaDataRowBoolean.
                v_fg_servico = dr["fg_servico"] != System.DBNull.Value && CarregaDataRowBoolean(dr, "fg_servico");
            }
            if (dr.Table.Columns.Contains("fg_brinde"))
            {
                v_fg_brinde = dr["fg_brinde"] != System.DBNull.Value && CarregaDataRowBoolean(dr, "fg_brinde");
            }
            // DBNull.ToString() returns an empty string, so a null kit code skips this block. Text
            // such as "12" becomes 12, and non-numeric text makes Convert.ToInt32 throw.
            if (dr.Table.Columns.Contains("cd_produto_kit") && dr["cd_produto_kit"].ToString() != String.Empty)
            {
                v_cd_produto_kit = Convert.ToInt32(dr["cd_produto_kit"].ToString());
            }
            if (dr.Table.Columns.Contains("vlr_previsao_ipi"))
            {
                v_vlr_previsao_ipi = dr["vlr_previsao_ipi"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_previsao_ipi"]);
            }

            if (dr.Table.Columns.Contains("vlr_previsao_st"))
            {
                v_vlr_previsao_st = dr["vlr_previsao_st"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_previsao_st"]);
            }
            if (dr.Table.Columns.Contains("nr_icms"))
            {
                v_nr_icms = dr["nr_icms"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["nr_icms"]);
            }

            if (dr.Table.Columns.Contains("nr_previsao_aliquota_icms"))
            {
                v_nr_previsao_aliquota_icms = dr["nr_previsao_aliquota_icms"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["nr_previsao_aliquota_icms"]);
            }

            if (dr.Table.Columns.Contains("nr_perc_desconto_pedido"))
            {
                v_nr_perc_desconto_pedido = dr["nr_perc_desconto_pedido"] == System.DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["nr_perc_desconto_pedido"]);
            }

        }

        /// <summary>
        /// InicializaVariaveis uses this factory when no product exists yet.
        /// </summary>
        protected override lormero.Negocio.Interfaces.IclsProduto newClsProduto()
        {
            return new clsProduto();
        }
        #endregion
        #region Métodos de Consulta
        /// <summary>
        /// Returns the whole DataSet, so callers get every table the billing procedure produces.
        /// </summary>
        public System.Data.DataSet PesquisarDadosFaturamento(int codigoPedidoVenda)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_faturamento,
                MinValueToNull(new object[] { codigoPedidoVenda }));
        }

        /// <summary>
        /// Arguments are passed in the order product code, then order code; only the first result
        /// table is returned.
        /// </summary>
        public System.Data.DataTable PesquisaOrdemServicoProduto(int codigoProduto, int codigoPedidoVenda)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_ordem_servico_produto_seleciona,
                MinValueToNull(new object[] { codigoProduto, codigoPedidoVenda })).Tables[0];
        }
        #endregion
    }
}
