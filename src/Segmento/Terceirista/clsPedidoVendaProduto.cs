/*
 * Represents a sales order line item for this segment, loaded from a DataRow and written back as a
 * dado_pedido_venda_produto XML element. Carregar fills the line fields and builds the product
 * either from the same row or, when v_fg_carrega_completo is set, by loading it through its
 * cd_produto. CarregarApp is a shorter variant that fills only a few fields. GerarXml writes the
 * line fields as attributes, adds nr_diluicao, and then nests the product's own XML.
 * GerarXmlConsultaPromocao writes only the quantity and the product's promotion data.
 */
using System;
using System.Xml;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Terceirista
{
    [Serializable]
    public class clsPedidoVendaProduto : Negocio.clsPedidoVendaProduto, IclsPedidoVendaProduto
    {
        /// <summary>
        /// Starts with an empty product, so GerarXml has a product to nest even before any load.
        /// </summary>
        public clsPedidoVendaProduto()
        {
            v_produto = new clsProduto();
        }

        /// <summary>
        /// Carregar assigns v_produto itself, so this path creates no product beforehand.
        /// </summary>
        public clsPedidoVendaProduto(System.Data.DataRow dr)
        {
            Carregar(dr);
        }

        /// <summary>
        /// The flag must be set before Carregar runs, because Carregar checks it first to decide
        /// whether to load the product by its code.
        /// </summary>
        public clsPedidoVendaProduto(System.Data.DataRow dr, bool Completo)
        {
            v_fg_carrega_completo = true;
            Carregar(dr);
        }

        /// <summary>
        /// Every attribute is written before the nested product element, since XmlWriter rejects
        /// attributes after child content. cd_pedido_compra_edi, nr_perc_margem and vlr_custo take
        /// their values from the fields that Carregar fills from those same column names.
        /// vlr_custo_total, vlr_previsao_pobrezast and vlr_unitario_original are written here but
        /// not set by Carregar, so they carry whatever value the object already held. The cast to
        /// clsProduto throws InvalidCastException if v_produto holds another IclsProduto type.
        /// </summary>
        public override void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_pedido_venda_produto");
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra_edi", v_cd_pedido_compra);
            clsUtil.EscreverAtributo(writer, "vlr_produto", v_vlr_produto);
            clsUtil.EscreverAtributo(writer, "vlr_unitario", v_vlr_unitario);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_prepicking", v_nr_quantidade_prepicking);
            clsUtil.EscreverAtributo(writer, "vlr_preco_venda_completo", v_vlr_preco_venda_completo);
            clsUtil.EscreverAtributo(writer, "vlr_preco_euro", v_vlr_preco_euro);
            clsUtil.EscreverAtributo(writer, "nr_peso", v_nr_peso);
            clsUtil.EscreverAtributo(writer, "nr_perc_desconto_pedido", v_nr_perc_desconto_pedido);
            clsUtil.EscreverAtributo(writer, "vlr_adicional", v_vlr_adicional);
            clsUtil.EscreverAtributo(writer, "vlr_desconto_uf", v_vlr_desconto_uf);
            clsUtil.EscreverAtributo(writer, "nr_perc_desconto", v_nr_perc_desconto);
            clsUtil.EscreverAtributo(writer, "nr_perc_comissao", v_nr_perc_comissao);
            clsUtil.EscreverAtributo(writer, "nr_perc_desconto_adicional", v_nr_perc_desconto_adicional);
            clsUtil.EscreverAtributo(writer, "nr_perc_desconto_cliente", v_nr_perc_desconto_cliente);
            clsUtil.EscreverAtributo(writer, "nr_codigo_requisicao_compra", v_nr_codigo_requisicao_compra);
            clsUtil.EscreverAtributo(writer, "nr_ipi", v_nr_ipi);
            clsUtil.EscreverAtributo(writer, "nr_icms", v_nr_icms);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_ponto_unitario_modelo_comercial", v_nr_quantidade_ponto_unitario_modelo_comercial);
            clsUtil.EscreverAtributo(writer, "fg_produto_padrao_obrigatorio_modelo_comercial", v_fg_produto_padrao_obrigatorio_modelo_comercial);
            clsUtil.EscreverAtributo(writer, "fg_resgate_ponto_programa_milha", v_fg_resgate_ponto_programa_milha);
            clsUtil.EscreverAtributo(writer, "fg_brinde", v_fg_brinde);
            clsUtil.EscreverAtributo(writer, "fg_servico", v_fg_servico);
            clsUtil.EscreverAtributo(writer, "vlr_taxa_servico", v_vlr_taxa_servico);
            clsUtil.EscreverAtributo(writer, "vlr_mao_de_obra_servico", v_vlr_mao_de_obra_servico);
            clsUtil.EscreverAtributo(writer, "vlr_previsao_st", v_vlr_previsao_st);
            clsUtil.EscreverAtributo(writer, "vlr_previsao_bc_st", v_vlr_previsao_bc_st);
            clsUtil.EscreverAtributo(writer, "nr_previsao_aliquota_mva", v_nr_previsao_aliquota_mva);
            clsUtil.EscreverAtributo(writer, "nr_previsao_aliquota_ipi", v_nr_previsao_aliquota_ipi);
            clsUtil.EscreverAtributo(writer, "nr_previsao_aliquota_ii", v_nr_previsao_aliquota_ii);
            clsUtil.EscreverAtributo(writer, "nr_previsao_aliquota_cofins", v_nr_previsao_aliquota_cofins);
            clsUtil.EscreverAtributo(writer, "vlr_previsao_cofins", v_vlr_previsao_cofins);
            clsUtil.EscreverAtributo(writer, "vlr_bc_cofins", v_vlr_bc_cofins);
            clsUtil.EscreverAtributo(writer, "vlr_bc_icms", v_vlr_bc_icms);
            clsUtil.EscreverAtributo(writer, "vlr_pis", v_vlr_pis);
            clsUtil.EscreverAtributo(writer, "vlr_previsao_ipi", v_vlr_previsao_ipi);
            clsUtil.EscreverAtributo(writer, "nr_previsao_aliquota_icms", v_nr_previsao_aliquota_icms);
            clsUtil.EscreverAtributo(writer, "nr_perc_margem", ci_nr_margem);
            clsUtil.EscreverAtributo(writer, "vlr_custo", ci_vlr_custo);
            clsUtil.EscreverAtributo(writer, "vlr_custo_total", v_vlr_custo_total);
            clsUtil.EscreverAtributo(writer, "cd_produto_kit", v_cd_produto_kit);
            clsUtil.EscreverAtributo(writer, "nr_situacao_tributaria", v_nr_situacao_tributaria);
            clsUtil.EscreverAtributo(writer, "vlr_previsao_pobrezast", v_vlr_previsao_pobrezast);
            clsUtil.EscreverAtributo(writer, "nr_sequencia_digitacao", v_nr_sequencia_digitacao);
            clsUtil.EscreverAtributo(writer, "cd_tipo_cliente_tabela", v_cd_tipo_cliente_tabela);
            clsUtil.EscreverAtributo(writer, "vlr_unitario_original", v_vlr_unitario_original);

            //<Terceirista>
            clsUtil.EscreverAtributo(writer, "nr_diluicao", v_nr_diluicao);
            //</Terceirista>
            
            //produto
            ((clsProduto)v_produto).GerarXml(writer);
            // Closes dado_pedido_venda_produto after the product XML, so the product element sits
            // inside the line item element.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Builds the product through CarregarAplicativo from the same row and reads just five line
        /// columns, all of them required. Every other field keeps its previous value. Null numbers
        /// become int.MinValue or decimal.MinValue, and a null fg_brinde becomes false.
        /// </summary>
        public void CarregarApp(System.Data.DataRow dr)
        {
            clsProduto clsProduto = new clsProduto();
            clsProduto.CarregarAplicativo(dr);
            
            v_produto = clsProduto;
            v_cd_pedido_venda = dr["cd_pedido_venda"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["cd_pedido_venda"]);
            v_vlr_produto = dr["vlr_produto"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["vlr_produto"]);
            v_vlr_unitario = dr["vlr_unitario"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["vlr_unitario"]);
            v_nr_quantidade = dr["nr_quantidade"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["nr_quantidade"]);
            // The && short-circuits on DBNull, so Convert.ToBoolean only runs on a real value.
            v_fg_brinde = dr["fg_brinde"] != System.Convert.DBNull && System.Convert.ToBoolean(dr["fg_brinde"]);
        }
        /// <summary>
        /// Columns read without a Contains check must exist in the row's table, or the DataRow
        /// indexer throws ArgumentException. Columns behind a Contains check are optional; when one
        /// is absent, its field keeps its previous value instead of being reset. For example, a row
        /// without nr_peso leaves v_nr_peso as it was.
        /// </summary>
        protected override void Carregar(System.Data.DataRow dr)
        {
            // In full mode the product is loaded separately by cd_produto, which must be non-null
            // here, since Convert.ToInt32 throws InvalidCastException on DBNull. Otherwise the
            // product is built from this same row.
            if (v_fg_carrega_completo)
            {
                clsProduto clsProduto = new clsProduto();
                clsProduto.Carregar(System.Convert.ToInt32(dr["cd_produto"]));
                v_produto = clsProduto;
            }
            else
            {
                v_produto = new clsProduto(dr);
            }

            // Null numeric columns map to int.MinValue or decimal.MinValue, the same values used
            // throughout this method.
            v_cd_pedido_venda = dr["cd_pedido_venda"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["cd_pedido_venda"]);
            v_cd_pedido_compra = clsBase.CarregaDataRowInt(dr, "cd_pedido_compra_edi");
            v_vlr_produto = dr["vlr_produto"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["vlr_produto"]);
            v_vlr_unitario = dr["vlr_unitario"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["vlr_unitario"]);
            v_nr_quantidade = dr["nr_quantidade"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["nr_quantidade"]);

            if (dr.Table.Columns.Contains("nr_quantidade_prepicking"))
            {
                v_nr_quantidade_prepicking = dr["nr_quantidade_prepicking"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["nr_quantidade_prepicking"]);
            }
            if (dr.Table.Columns.Contains("vlr_preco_venda_completo"))
            {
                v_vlr_preco_venda_completo = dr["vlr_preco_venda_completo"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["vlr_preco_venda_completo"]);
            }
            if (dr.Table.Columns.Contains("vlr_preco_euro"))
            {
                v_vlr_preco_euro = dr["vlr_preco_euro"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["vlr_preco_euro"]);
            }
            if (dr.Table.Columns.Contains("nr_peso"))
            {
                v_nr_peso = dr["nr_peso"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["nr_peso"]);
            }
            if (dr.Table.Columns.Contains("nr_perc_desconto_pedido"))
            {
                v_nr_perc_desconto_pedido = dr["nr_perc_desconto_pedido"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["nr_perc_desconto_pedido"]);
            }
            // vlr_adicional is read with no Contains check, so it is a required column even though
            // its neighbours are optional.
            v_vlr_adicional = dr["vlr_adicional"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["vlr_adicional"]);
            if (dr.Table.Columns.Contains("vlr_desconto_uf"))
            {
                v_vlr_desconto_uf = dr["vlr_desconto_uf"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["vlr_desconto_uf"]);
            }

            // This field, like fg_excecao_ipi, cd_categoria, cd_subcategoria and the lot, WMS and
            // validity fields below, is loaded here but never written by GerarXml.
            v_nr_quantidade_atendida = dr["nr_quantidade_atendida"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["nr_quantidade_atendida"]);
            v_nr_perc_comissao = clsBase.CarregaDataRowDecimal(dr, "nr_perc_comissao");
            // A null flag becomes false through the short-circuit before Convert.ToBoolean.
            v_fg_excecao_ipi = dr["fg_excecao_ipi"] != System.Convert.DBNull && System.Convert.ToBoolean(dr["fg_excecao_ipi"]);
            v_nr_perc_desconto = clsBase.CarregaDataRowDecimal(dr, "nr_perc_desconto");
            v_nr_perc_desconto_cliente = clsBase.CarregaDataRowDecimal(dr, "nr_perc_desconto_cliente");
            v_nr_perc_desconto_adicional = clsBase.CarregaDataRowDecimal(dr, "nr_perc_desconto_adicional");
            v_vlr_previsao_bc_st = clsBase.CarregaDataRowDecimal(dr, "vlr_previsao_bc_st");
            v_vlr_previsao_st = clsBase.CarregaDataRowDecimal(dr, "vlr_previsao_st");
            v_nr_previsao_aliquota_mva = clsBase.CarregaDataRowDecimal(dr, "nr_previsao_aliquota_mva");
            v_nr_previsao_aliquota_ipi = clsBase.CarregaDataRowDecimal(dr, "nr_previsao_aliquota_ipi");

            // Without this column, v_nr_ipi keeps its previous value.
            if (dr.Table.Columns.Contains("nr_ipi"))
            {
                v_nr_ipi = clsBase.CarregaDataRowDecimal(dr, "nr_ipi");
            }

            v_nr_previsao_aliquota_ii = clsBase.CarregaDataRowDecimal(dr, "nr_previsao_aliquota_ii");
            v_nr_previsao_aliquota_cofins = clsBase.CarregaDataRowDecimal(dr, "nr_previsao_aliquota_cofins");
            v_vlr_previsao_cofins = clsBase.CarregaDataRowDecimal(dr, "vlr_previsao_cofins");
            v_vlr_bc_cofins = clsBase.CarregaDataRowDecimal(dr, "vlr_bc_cofins");
            v_vlr_bc_icms = clsBase.CarregaDataRowDecimal(dr, "vlr_bc_icms");
            v_vlr_pis = clsBase.CarregaDataRowDecimal(dr, "vlr_pis");
            v_vlr_previsao_ipi = clsBase.CarregaDataRowDecimal(dr, "vlr_previsao_ipi");
            v_nr_previsao_aliquota_icms = clsBase.CarregaDataRowDecimal(dr, "nr_previsao_aliquota_icms");
            // A null requisition code becomes String.Empty rather than null.
            v_nr_codigo_requisicao_compra = dr["nr_codigo_requisicao_compra"] == System.Convert.DBNull ? String.Empty : System.Convert.ToString(dr["nr_codigo_requisicao_compra"]);
            // A null point quantity becomes int.MinValue.
            v_nr_quantidade_ponto_unitario_modelo_comercial = dr["nr_quantidade_ponto_unitario_modelo_comercial"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["nr_quantidade_ponto_unitario_modelo_comercial"]);
            v_fg_produto_padrao_obrigatorio_modelo_comercial = dr["fg_produto_padrao_obrigatorio_modelo_comercial"] != System.Convert.DBNull && System.Convert.ToBoolean(dr["fg_produto_padrao_obrigatorio_modelo_comercial"]);
            v_fg_resgate_ponto_programa_milha = dr["fg_resgate_ponto_programa_milha"] != System.Convert.DBNull && System.Convert.ToBoolean(dr["fg_resgate_ponto_programa_milha"]);
            v_fg_brinde = dr["fg_brinde"] != System.Convert.DBNull && System.Convert.ToBoolean(dr["fg_brinde"]);
            v_fg_servico = dr["fg_servico"] != System.Convert.DBNull && System.Convert.ToBoolean(dr["fg_servico"]);
            v_vlr_taxa_servico = dr["vlr_taxa_servico"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["vlr_taxa_servico"]);
            if (dr.Table.Columns.Contains("vlr_mao_de_obra_servico"))
            {
                v_vlr_mao_de_obra_servico = dr["vlr_mao_de_obra_servico"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["vlr_mao_de_obra_servico"]);
            }
            v_cd_categoria = dr["cd_categoria"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["cd_categoria"]);
            v_cd_subcategoria = dr["cd_subcategoria"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["cd_subcategoria"]);
            // Cost and margin go into the ci_ fields, which GerarXml writes as vlr_custo and
            // nr_perc_margem.
            ci_vlr_custo = clsBase.CarregaDataRowDecimal(dr, "vlr_custo");
            ci_nr_margem = clsBase.CarregaDataRowDecimal(dr, "nr_perc_margem");
            v_cd_produto_kit = clsBase.CarregaDataRowInt(dr, "cd_produto_kit");
            v_nr_situacao_tributaria = clsBase.CarregaDataRowDecimal(dr, "nr_situacao_tributaria");
            if (dr.Table.Columns.Contains("nr_sequencia_digitacao"))
            {
                v_nr_sequencia_digitacao = dr["nr_sequencia_digitacao"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["nr_sequencia_digitacao"]);
            }

            if (dr.Table.Columns.Contains("cd_tipo_cliente_tabela"))
            {
                v_cd_tipo_cliente_tabela = dr["cd_tipo_cliente_tabela"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dr["cd_tipo_cliente_tabela"]);
            }

            if (dr.Table.Columns.Contains("nr_lote"))
            {
                v_ds_lote = clsBase.CarregaDataRowString(dr, "nr_lote");
            }
            if (dr.Table.Columns.Contains("ind_picking_wms"))
            {
                v_ind_picking_wms = clsBase.CarregaDataRowInt(dr, "ind_picking_wms");
            }            
            if (dr.Table.Columns.Contains("nr_quantidade_reserva_wms"))
            {
                v_nr_quantidade_reserva_wms = clsBase.CarregaDataRowDecimal(dr, "nr_quantidade_reserva_wms");
            }
            if (dr.Table.Columns.Contains("nr_lote_produto"))
            {
                v_nr_lote_produto = dr["nr_lote_produto"] == System.Convert.DBNull ? String.Empty : System.Convert.ToString(dr["nr_lote_produto"]);
            }
            if (dr.Table.Columns.Contains("dt_validade_produto"))
            {
                // The validity date is kept as text, and Convert.ToString formats a DateTime value
                // using the current culture.
                v_dt_validade_produto = dr["dt_validade_produto"] == System.Convert.DBNull ? String.Empty : System.Convert.ToString(dr["dt_validade_produto"]);
            }

            //<Terceirista>
            if (dr.Table.Columns.Contains("nr_diluicao"))
            {
                // The dilution column is optional, and a null value becomes decimal.MinValue.
                // GerarXml writes this field as nr_diluicao.
                v_nr_diluicao = dr["nr_diluicao"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dr["nr_diluicao"]);
            }

            //</Terceirista>            

        }

        /// <summary>
        /// Writes a reduced line element for a promotion query that carries only the quantity and
        /// the product's promotion XML. The quantity attribute has to come before the nested
        /// product element.
        /// </summary>
        public void GerarXmlConsultaPromocao(XmlWriter writer)
        {
            writer.WriteStartElement("dado_pedido_venda_produto");
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            //produto
            ((clsProduto)v_produto).GerarXmlConsultaPromocao(writer);
            // Closing after the product call keeps the product's promotion XML nested inside this
            // line element. That product call casts v_produto to clsProduto, so v_produto must
            // hold that type.
            writer.WriteEndElement();
        }
    }
}
