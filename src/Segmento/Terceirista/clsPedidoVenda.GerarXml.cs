/*
 * Turns this order's fields and DataTables into one XML string and returns it. GerarXml writes a
 * fixed tree into a StringWriter. The root "xml" holds "dados_pedido_venda", which holds a single
 * "dado_pedido_venda". That element first receives every header value through
 * clsUtil.EscreverAtributo, then child sections for promotions, prizes, products, import data,
 * import costs, shipping packages, packages and billing conditions. Some sections appear only when
 * their table is non-null and has rows, while others are always opened even if empty. The packing
 * sections call clsRelatorios.RetornaCaixasProduto for each row that has a product, to split a
 * quantity across box sizes, and the static setting
 * clsStaticConfiguracaoSistema.objConfig.ReservaLotePv decides which package rows and boxes are
 * produced.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Web;
using lormero.Negocio.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lormero.Negocio.Segmento.Terceirista
{
    /// <summary>
    /// Representar uma requisição feita por um cliente à nossa empresa. 
    /// Ela pode ser tanto enviada pelo cliente através 
    /// do site ou do representante executivo que está executando a emissão do pedido de venda no faturamento.
    /// </summary>
    public partial class clsPedidoVenda : lormero.Negocio.clsPedidoVenda, IclsPedidoVenda
    {

        #region Métodos

        /// <summary>
        /// Builds the whole document in memory and returns it as a string; nothing is sent or
        /// stored here. Every WriteStartElement below is paired with a WriteEndElement, and the
        /// last three end calls close dado_pedido_venda, dados_pedido_venda and xml. A new section
        /// must therefore open and close inside that nesting, or the tree shifts. v_dt_promocao,
        /// v_dt_promocao_premio and v_pedido_venda_produto are read without a null check and must
        /// be set before calling. The method also stores defaults into three fields, so the object
        /// changes as a side effect.
        /// </summary>
        protected override string GerarXml()
        {
            // The StringWriter only accumulates text, and its content is read at the very end,
            // after the XmlTextWriter has been closed and has flushed. The XmlTextWriter keeps its
            // default formatting, so the output has no indentation or line breaks.
            // WriteStartDocument is never called, so the output has no XML declaration either.
            System.IO.StringWriter strmXML = new System.IO.StringWriter();
            System.Xml.XmlWriter xmlWriter = new System.Xml.XmlTextWriter(strmXML);
            // The root element is named xml and is closed by the last of the three final
            // WriteEndElement calls.
            xmlWriter.WriteStartElement("xml");

            // dados_pedido_venda always wraps exactly one dado_pedido_venda. All sections written
            // further down are children of that inner element, not of this wrapper.
            xmlWriter.WriteStartElement("dados_pedido_venda");
            // Header values are written onto this element while it has no child yet. If a header
            // value were placed after any WriteStartElement below, it would be written while that
            // child was the open element instead, so new header values belong above the promotion
            // loop.
            xmlWriter.WriteStartElement("dado_pedido_venda");

            // The three defaults are stored back into the fields, not into locals. After this
            // method runs, the object holds 0, 0 and 2 where it held null, and later code reading
            // these fields sees the defaults. They are applied before the header is written, so
            // the Convert.ToDecimal and Convert.ToInt32 calls for these values further down never
            // receive null.
            if (v_nr_perc_desconto_boleto == null)
                v_nr_perc_desconto_boleto = 0;

            if (v_vlr_desconto_boleto == null)
                v_vlr_desconto_boleto = 0;

            if (v_fg_pedido_amostra == null)
                v_fg_pedido_amostra = 2; // 2 é FALSE

            // From here on, each call takes an output name and a field's value. The name on the
            // left is what readers of the XML see, and it does not always match the field:
            // ds_contato, for example, is filled from v_ds_contatoPresente. The order of these
            // calls decides the order in which the values are written.
            clsUtil.EscreverAtributo(xmlWriter, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(xmlWriter, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(xmlWriter, "cd_endereco_cliente", v_cd_endereco_cliente);
            clsUtil.EscreverAtributo(xmlWriter, "cd_endereco_entrega", v_cd_endereco_entrega);
            clsUtil.EscreverAtributo(xmlWriter, "cd_pessoa", v_cd_pessoa);
            clsUtil.EscreverAtributo(xmlWriter, "cd_telefone", v_cd_telefone);
            clsUtil.EscreverAtributo(xmlWriter, "dt_entrega", v_dt_entrega);
            clsUtil.EscreverAtributo(xmlWriter, "nr_dias_entrega", v_nr_dias_entrega);
            clsUtil.EscreverAtributo(xmlWriter, "cd_cliente_paciente", v_cd_cliente_paciente);
            clsUtil.EscreverAtributo(xmlWriter, "cd_cliente_hospital", v_cd_cliente_hospital);
            clsUtil.EscreverAtributo(xmlWriter, "cd_endereco_hospital", v_cd_endereco_hospital);
            clsUtil.EscreverAtributo(xmlWriter, "cd_contato_hospital", v_cd_contato_hospital);
            clsUtil.EscreverAtributo(xmlWriter, "cd_telefone_contato_hospital", v_cd_telefone_contato_hospital);
            clsUtil.EscreverAtributo(xmlWriter, "cd_inventario_destino", v_cd_inventario_destino);
            clsUtil.EscreverAtributo(xmlWriter, "ind_cliente_faturamento", v_ind_cliente_faturamento);
            clsUtil.EscreverAtributo(xmlWriter, "ind_tipo_desconto_cliente", v_ind_tipo_desconto_cliente);
            clsUtil.EscreverAtributo(xmlWriter, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(xmlWriter, "cd_condicao_faturamento", v_cd_condicao_faturamento);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_alteracao", v_cd_usuario_alteracao);
            clsUtil.EscreverAtributo(xmlWriter, "cd_usuario_inclusao", v_cd_usuario_inclusao);
            // Convert.ToInt32 here, and on the other ind_ and fg_ fields wrapped the same way,
            // hands EscreverAtributo an int. The integer form of the field is written rather than
            // whatever the field's own type would produce.
            clsUtil.EscreverAtributo(xmlWriter, "ind_dolar_faturamento", Convert.ToInt32(v_ind_dolar_faturamento));
            clsUtil.EscreverAtributo(xmlWriter, "vlr_dolar_faturamento", v_vlr_dolar_faturamento);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_encargos_cliente", v_vlr_encargos_cliente);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_markup_venda", v_vlr_markup_venda);
            clsUtil.EscreverAtributo(xmlWriter, "nr_perc_markup_venda", v_nr_perc_markup_venda);
            clsUtil.EscreverAtributo(xmlWriter, "ds_obs_executivo", v_ds_obs_executivo);
            clsUtil.EscreverAtributo(xmlWriter, "ds_obs_comerciais", v_ds_obs_comerciais);
            clsUtil.EscreverAtributo(xmlWriter, "ds_obs_producao", v_ds_obs_producao);
            clsUtil.EscreverAtributo(xmlWriter, "ind_status_pedido_venda", Convert.ToInt32(v_ind_status_pedido_venda));
            clsUtil.EscreverAtributo(xmlWriter, "vlr_comissao", v_vlr_comissao);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_total", v_vlr_total);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_total_faturamento_real", v_vlr_total_faturamento_real);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_bonificado_faixa", v_vlr_bonificado_faixa);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_pago_antecipado", v_vlr_pago_antecipado);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_net", v_vlr_net);
            clsUtil.EscreverAtributo(xmlWriter, "ds_aplicacao", v_ds_aplicacao);
            clsUtil.EscreverAtributo(xmlWriter, "nr_ordem_compra", v_nr_ordem_compra);
            clsUtil.EscreverAtributo(xmlWriter, "ds_prazo_enrega", v_ds_prazo_enrega);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_nota_fiscal", v_nr_quantidade_nota_fiscal);
            clsUtil.EscreverAtributo(xmlWriter, "cd_unidade_medida_nota_fiscal", v_cd_unidade_medida_nota_fiscal);
            clsUtil.EscreverAtributo(xmlWriter, "nr_volume_quantidade", v_nr_volume_quantidade);
            clsUtil.EscreverAtributo(xmlWriter, "cd_volume_embalagem", v_cd_volume_embalagem);
            clsUtil.EscreverAtributo(xmlWriter, "fg_item_pendente", v_fg_item_pendente);
            clsUtil.EscreverAtributo(xmlWriter, "fg_pedido_terceirizacao", v_fg_pedido_terceirizacao);
            clsUtil.EscreverAtributo(xmlWriter, "nr_nota_fiscal_logistica", v_nr_nota_fiscal_logistica);
            clsUtil.EscreverAtributo(xmlWriter, "fg_liberado", v_fg_liberado);
            clsUtil.EscreverAtributo(xmlWriter, "fg_erro_separacao", v_fg_erro_separacao);
            clsUtil.EscreverAtributo(xmlWriter, "cd_produto_comissao", v_cd_produto_comissao);
            clsUtil.EscreverAtributo(xmlWriter, "ind_replicado", v_ind_replicado);
            clsUtil.EscreverAtributo(xmlWriter, "cd_pedido_venda_replicado", v_cd_pedido_venda_replicado);
            clsUtil.EscreverAtributo(xmlWriter, "fg_envio_selo", v_fg_envio_selo);
            clsUtil.EscreverAtributo(xmlWriter, "ds_lista_cor_selo", v_ds_lista_cor_selo);
            clsUtil.EscreverAtributo(xmlWriter, "cd_inventario", v_cd_inventario);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_previsao_icms", v_vlr_previsao_icms);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_previsao_fundo_pobreza", v_vlr_previsao_fundo_pobreza);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_previsao_ipi", v_vlr_previsao_ipi);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_previsao_icms_st", v_vlr_previsao_icms_st);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_previsao_pis", v_vlr_previsao_pis);
            clsUtil.EscreverAtributo(xmlWriter, "nr_perc_desconto_ate_vencimento", v_nr_perc_desconto_ate_vencimento);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_previsao_cofins", v_vlr_previsao_cofins);
            clsUtil.EscreverAtributo(xmlWriter, "cd_tipo_documento", v_cd_tipo_documento);
            clsUtil.EscreverAtributo(xmlWriter, "cd_centro_custo_pdv", v_cd_centro_custo_pdv);
            clsUtil.EscreverAtributo(xmlWriter, "nr_codigo_aprovacao_cartao", v_nr_codigo_aprovacao_cartao);
            clsUtil.EscreverAtributo(xmlWriter, "nr_cpf_pv", v_nr_cpf_pv);
            clsUtil.EscreverAtributo(xmlWriter, "nr_cnpj_pv", v_nr_cnpj_pv);
            clsUtil.EscreverAtributo(xmlWriter, "nr_codigo_tid", v_nr_codigo_tid);
            clsUtil.EscreverAtributo(xmlWriter, "nr_nsu", v_nr_nsu);
            clsUtil.EscreverAtributo(xmlWriter, "cd_modelo_comercial", v_cd_modelo_comercial);
            clsUtil.EscreverAtributo(xmlWriter, "ds_modelo_comercial", v_ds_modelo_comercial);
            clsUtil.EscreverAtributo(xmlWriter, "cd_tipo_cliente_modelo_comercial", v_cd_tipo_cliente_modelo_comercial);
            clsUtil.EscreverAtributo(xmlWriter, "nr_perc_desconto_padrao_modelo_comercial", v_nr_perc_desconto_padrao_modelo_comercial);
            clsUtil.EscreverAtributo(xmlWriter, "fg_primeira_venda", v_fg_primeira_venda);
            clsUtil.EscreverAtributo(xmlWriter, "fg_inclui_produto_padrao_primeira_venda", v_fg_inclui_produto_padrao_primeira_venda);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_pedido_realizado_dia", v_nr_quantidade_pedido_realizado_dia);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_maxima_pedido_venda_por_dia", v_nr_quantidade_maxima_pedido_venda_por_dia);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_minima_pontos_por_dia", v_nr_quantidade_minima_pontos_por_dia);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_maxima_pontos_por_dia", v_nr_quantidade_maxima_pontos_por_dia);
            clsUtil.EscreverAtributo(xmlWriter, "cd_cliente_indicou_novo_cliente", v_cd_cliente_indicou_novo_cliente);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_total_ponto_concedido_cliente_pv", v_nr_quantidade_total_ponto_concedido_cliente_pv);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_total_ponto_concedido_cliente_indicou", v_nr_quantidade_total_ponto_concedido_cliente_indicou);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_maxima_itens_por_dia", v_nr_quantidade_maxima_itens_por_dia);
            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade_minima_itens_por_dia", v_nr_quantidade_minima_itens_por_dia);
            clsUtil.EscreverAtributo(xmlWriter, "cd_plano_recebimento", v_cd_plano_recebimento);
            clsUtil.EscreverAtributo(xmlWriter, "ds_plano_recebimento", v_ds_plano_recebimento);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_desconto_avista", v_vlr_desconto_avista);
            clsUtil.EscreverAtributo(xmlWriter, "cd_politica_entrega", v_cd_politica_entrega);
            clsUtil.EscreverAtributo(xmlWriter, "ds_politica_entrega", v_ds_politica_entrega);
            clsUtil.EscreverAtributo(xmlWriter, "fg_pedido_nao_finalizado", v_fg_pedido_nao_finalizado);
            clsUtil.EscreverAtributo(xmlWriter, "cd_promocao", v_cd_promocao);
            clsUtil.EscreverAtributo(xmlWriter, "fg_concessao_ponto", v_fg_concessao_ponto);
            clsUtil.EscreverAtributo(xmlWriter, "ind_frete", v_ind_frete);
            clsUtil.EscreverAtributo(xmlWriter, "ind_tipo_pedido_venda", v_ind_tipo_pedido_venda);
            clsUtil.EscreverAtributo(xmlWriter, "ind_status_financeiro", Convert.ToInt32(v_ind_status_financeiro));
            clsUtil.EscreverAtributo(xmlWriter, "fg_liberado_financeiro", v_fg_liberado_financeiro);
            clsUtil.EscreverAtributo(xmlWriter, "fg_liberado_comercial", v_fg_liberado_comercial);
            clsUtil.EscreverAtributo(xmlWriter, "ind_status_transporte", Convert.ToInt32(v_ind_status_transporte));
            clsUtil.EscreverAtributo(xmlWriter, "cd_transportadora", v_cd_transportadora);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_frete", v_vlr_frete);
            clsUtil.EscreverAtributo(xmlWriter, "ind_pre_faturamento", v_ind_pre_faturamento);
            // The two weights and, further down, the two boleto values are converted to decimal
            // before writing. EscreverAtributo gets a decimal whatever the field's own numeric
            // type is.
            clsUtil.EscreverAtributo(xmlWriter, "nr_peso_bruto_nota_fiscal", Convert.ToDecimal(v_nr_peso_bruto_nota_fiscal));
            clsUtil.EscreverAtributo(xmlWriter, "nr_peso_liquido_nota_fiscal", Convert.ToDecimal(v_nr_peso_liquido_nota_fiscal));
            clsUtil.EscreverAtributo(xmlWriter, "fg_pedido_pdv", v_fg_pedido_pdv);
            clsUtil.EscreverAtributo(xmlWriter, "ind_tipo_desconto", v_ind_tipo_desconto);
            clsUtil.EscreverAtributo(xmlWriter, "fg_orcamento", v_fg_orcamento);
            clsUtil.EscreverAtributo(xmlWriter, "ind_aprovacao_orcamento", Convert.ToInt32(v_ind_aprovacao_orcamento));
            // Because of the default set above, a field that was null comes out here as 2.
            clsUtil.EscreverAtributo(xmlWriter, "fg_pedido_amostra", Convert.ToInt32(v_fg_pedido_amostra));
            clsUtil.EscreverAtributo(xmlWriter, "vlr_desconto_boleto", Convert.ToDecimal(v_vlr_desconto_boleto));
            clsUtil.EscreverAtributo(xmlWriter, "nr_perc_desconto_boleto", Convert.ToDecimal(v_nr_perc_desconto_boleto));
            clsUtil.EscreverAtributo(xmlWriter, "fg_pedido_venda_nfc", v_fg_pedido_venda_nfc);
            clsUtil.EscreverAtributo(xmlWriter, "nr_cpf_consumidor", v_nr_cpf_consumidor);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_despesas", v_vlr_despesas);
            clsUtil.EscreverAtributo(xmlWriter, "fg_pedido_servico", v_fg_pedido_servico);
            clsUtil.EscreverAtributo(xmlWriter, "cd_empresa_admin", v_cd_empresa_admin);
            clsUtil.EscreverAtributo(xmlWriter, "fg_feira", v_fg_feira);
            clsUtil.EscreverAtributo(xmlWriter, "ind_impressao_feira", Convert.ToInt32(v_ind_impressao_feira));
            clsUtil.EscreverAtributo(xmlWriter, "fg_tem_presente", v_fg_tem_presente);
            clsUtil.EscreverAtributo(xmlWriter, "ds_contato", v_ds_contatoPresente);
            clsUtil.EscreverAtributo(xmlWriter, "ds_mensagem", v_ds_mensagem);
            clsUtil.EscreverAtributo(xmlWriter, "ind_destinacao", v_ind_destinacao);
            clsUtil.EscreverAtributo(xmlWriter, "ds_empresa_destino", v_ds_empresa_destino);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_desconto_faixa", v_vlr_desconto_faixa);
            clsUtil.EscreverAtributo(xmlWriter, "ind_modo_lancamento_financeiro", v_ind_modo_lancamento_financeiro);
            clsUtil.EscreverAtributo(xmlWriter, "fg_excecao_faturamento_automatico", v_fg_excecao_faturamento_automatico);
            clsUtil.EscreverAtributo(xmlWriter, "cd_plataforma_integracao", v_cd_plataforma_integracao);
            clsUtil.EscreverAtributo(xmlWriter, "cd_pedido_venda_site", v_cd_pedido_venda_site);
            clsUtil.EscreverAtributo(xmlWriter, "ind_tipo_logistica", v_ind_tipo_logistica);
            clsUtil.EscreverAtributo(xmlWriter, "ind_status_pedido_MLB", v_ind_status_pedido_MLB);
            clsUtil.EscreverAtributo(xmlWriter, "fg_dias_restantes", v_fg_dias_restantes);
            clsUtil.EscreverAtributo(xmlWriter, "fg_picking_list_impresso", v_fg_picking_list_impresso);
            clsUtil.EscreverAtributo(xmlWriter, "dt_inicio_restante_dias", v_dt_inicio_restante_dias);
            clsUtil.EscreverAtributo(xmlWriter, "fg_impresso", v_fg_impresso);
            clsUtil.EscreverAtributo(xmlWriter, "fg_reserva_pre_picking", v_fg_reserva_pre_picking);
            clsUtil.EscreverAtributo(xmlWriter, "fg_expedicao_parcial", v_fg_expedicao_parcial);
            clsUtil.EscreverAtributo(xmlWriter, "fg_pre_picking", v_fg_pre_picking);
            clsUtil.EscreverAtributo(xmlWriter, "nr_referencia", v_nr_referencia);
            clsUtil.EscreverAtributo(xmlWriter, "nr_chave_referenciada", v_nr_chave_referenciada);
            clsUtil.EscreverAtributo(xmlWriter, "nr_cnpj_marketplace", v_nr_cnpj_marketplace);
            clsUtil.EscreverAtributo(xmlWriter, "ds_loja_marketplace", v_ds_loja_marketplace);
            clsUtil.EscreverAtributo(xmlWriter, "cd_transportadora_redespacho", v_cd_transportadora_redespacho);
            clsUtil.EscreverAtributo(xmlWriter, "fg_pedido_venda_troca", v_fg_pedido_venda_troca);
            clsUtil.EscreverAtributo(xmlWriter, "fg_pedido_venda_encerra_expedicao", v_fg_pedido_venda_encerra_expedicao);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_credito_utilizado", v_vlr_credito_utilizado);
            clsUtil.EscreverAtributo(xmlWriter, "cd_motivo_retorno_pv", v_cd_motivo_retorno_pv);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_dolar_simulacao_cotacao", v_vlr_dolar_simulacao_cotacao);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_lucro_percentual", v_vlr_lucro_percentual);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_lucro_reais", v_vlr_lucro_reais);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_frete_simulacao_cotacao", v_vlr_frete_simulacao_cotacao);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_despesas_aduaneiras_simulacao_cotacao", v_vlr_despesas_aduaneiras_simulacao_cotacao);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_margem_simulacao_cotacao", v_vlr_margem_simulacao_cotacao);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_siscomex_simulacao_cotacao", v_vlr_siscomex_simulacao_cotacao);
            clsUtil.EscreverAtributo(xmlWriter, "fg_permite_nfce", v_fg_permite_nfce);
            clsUtil.EscreverAtributo(xmlWriter, "fg_ecommerce", v_fg_ecommerce);
            clsUtil.EscreverAtributo(xmlWriter, "ind_origem_pedido_ecommerce", Convert.ToInt32(v_ind_origem_pedido_ecommerce));
            clsUtil.EscreverAtributo(xmlWriter, "vlr_desconto_produto_reais", v_vlr_desconto_produto_reais);
            clsUtil.EscreverAtributo(xmlWriter, "cd_tipo_pedido_venda", v_cd_tipo_pedido_venda);
            clsUtil.EscreverAtributo(xmlWriter, "nr_DI", v_nr_DI);
            clsUtil.EscreverAtributo(xmlWriter, "nr_perc_venda", v_nr_perc_venda);

            // These two totals are header values. The import figures per product are written
            // separately, in dados_calculo_importacao.
            clsUtil.EscreverAtributo(xmlWriter, "vlr_total_ii", v_vlr_total_ii);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_total_taxa_armazenagem", v_vlr_total_taxa_armazenagem);

            //Despachantes Aduaeiros
            clsUtil.EscreverAtributo(xmlWriter, "ds_pais_origem", v_ds_pais_origem);
            clsUtil.EscreverAtributo(xmlWriter, "ds_responsavel", v_ds_responsavel);
            clsUtil.EscreverAtributo(xmlWriter, "ds_prescritor", v_ds_prescritor);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_despachante", v_vlr_despachante);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_corretagem", v_vlr_corretagem);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_cool_box", v_vlr_cool_box);
            clsUtil.EscreverAtributo(xmlWriter, "ds_paciente", v_ds_paciente);
            clsUtil.EscreverAtributo(xmlWriter, "nr_perc_margem", v_nr_perc_margem);
            clsUtil.EscreverAtributo(xmlWriter, "vlr_frete_nacional_internacional", v_vlr_frete_nacional_internacional);
            
            //incoterms
            clsUtil.EscreverAtributo(xmlWriter, "ind_incoterms", v_ind_incoterms);

            #region Promoção
            // Each promotion row becomes a dado_pedido_venda_promocao element directly under
            // dado_pedido_venda. Unlike the import sections, there is no wrapper element around
            // them, and an empty table writes nothing.
            for (int i = 0; (i < v_dt_promocao.Rows.Count); i++)
            {
                xmlWriter.WriteStartElement("dado_pedido_venda_promocao");
                // cd_promocao comes from the row, while cd_pedido_venda is this order's own code,
                // repeated in every promotion element. A table lacking the cd_promocao column
                // makes the DataRow indexer throw.
                clsUtil.EscreverAtributo(xmlWriter, "cd_promocao", v_dt_promocao.Rows[i]["cd_promocao"]);
                clsUtil.EscreverAtributo(xmlWriter, "cd_pedido_venda", v_cd_pedido_venda);
                xmlWriter.WriteEndElement();
            }
            #endregion

            #region Promoção Prêmio

            // Prize rows likewise become direct children, named dado_promocao_premio. The element
            // is opened before any check, so a row whose three values are all skipped still yields
            // an empty dado_promocao_premio.
            for (int j = 0; (j < this.v_dt_promocao_premio.Rows.Count); j++)
            {
                xmlWriter.WriteStartElement("dado_promocao_premio");
                // A value is left out when its text equals the text of Int32.MinValue, which this
                // code treats as unset. The test compares strings, so a DBNull cell, whose text is
                // empty, passes the check and is passed to EscreverAtributo as an empty string.
                // Only the exact sentinel is skipped.
                if (v_dt_promocao_premio.Rows[j]["cd_promocao_premio_produto"].ToString() != Int32.MinValue.ToString())
                {
                    clsUtil.EscreverAtributo(xmlWriter, "cd_promocao_premio_produto", v_dt_promocao_premio.Rows[j]["cd_promocao_premio_produto"].ToString());
                }
                if (v_dt_promocao_premio.Rows[j]["cd_promocao_premio_categoria_subcategoria"].ToString() != Int32.MinValue.ToString())
                {
                    clsUtil.EscreverAtributo(xmlWriter, "cd_promocao_premio_categoria_subcategoria", v_dt_promocao_premio.Rows[j]["cd_promocao_premio_categoria_subcategoria"].ToString());
                }
                if (v_dt_promocao_premio.Rows[j]["nr_quantidade"].ToString() != Int32.MinValue.ToString())
                {
                    clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", v_dt_promocao_premio.Rows[j]["nr_quantidade"].ToString());
                }

                xmlWriter.WriteEndElement();
            }

            #endregion Promoção Prêmio

            #region Produto
            // Each product writes its own XML through the same writer, so its elements appear as
            // children of dado_pedido_venda at this point. A product's GerarXml has to close every
            // element it opens; one left open would make all sections that follow nest inside it.
            foreach (clsPedidoVendaProduto fl in v_pedido_venda_produto)
            {
                fl.GerarXml(xmlWriter);
            }
            #endregion
            #region DataSet Importação
            // The import block is written only when the table exists and has at least one row.
            // Otherwise no dados_importacao element appears at all, not even an empty one.
            if (v_dt_importacao != null)
            {
                if (v_dt_importacao.Rows.Count > 0)
                {
                    xmlWriter.WriteStartElement("dados_importacao");
                    for (int j = 0; j < this.v_dt_importacao.Rows.Count; j++)
                    {
                        xmlWriter.WriteStartElement("dado_importacao");
                        // Source column names such as Acrescimos or CFOPEntrada differ from the
                        // output names, and each line here is one pair of that mapping. A table
                        // lacking any of these source columns makes the DataRow indexer throw an
                        // ArgumentException.
                        clsUtil.EscreverAtributo(xmlWriter, "nr_acrescimos", v_dt_importacao.Rows[j]["Acrescimos"]);
                        clsUtil.EscreverAtributo(xmlWriter, "cd_modalidade_transporte", v_dt_importacao.Rows[j]["ModalidadeTransporte"]);
                        clsUtil.EscreverAtributo(xmlWriter, "cd_modalidade_importacao", v_dt_importacao.Rows[j]["ModalidadeImportacao"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_fob", v_dt_importacao.Rows[j]["FOB"]);
                        clsUtil.EscreverAtributo(xmlWriter, "ds_procedencia", v_dt_importacao.Rows[j]["Procedencia"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_frete_internacional", v_dt_importacao.Rows[j]["FreteInternacional"]);
                        clsUtil.EscreverAtributo(xmlWriter, "cd_operacao_fiscal", v_dt_importacao.Rows[j]["CFOPEntrada"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_seguro_internacional", v_dt_importacao.Rows[j]["SeguroInternacional"]);
                        clsUtil.EscreverAtributo(xmlWriter, "cd_incoterm", v_dt_importacao.Rows[j]["Incoterm"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_preco_unitario_medio", v_dt_importacao.Rows[j]["PrecoUnitMedio"]);
                        clsUtil.EscreverAtributo(xmlWriter, "ds_moeda_negociada", v_dt_importacao.Rows[j]["MoedaNegociada"]);
                        clsUtil.EscreverAtributo(xmlWriter, "ds_container", v_dt_importacao.Rows[j]["Container"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_taxa_moeda", v_dt_importacao.Rows[j]["TaxaMoeda"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_peso_total", v_dt_importacao.Rows[j]["PesoTotal"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_armazenagem", v_dt_importacao.Rows[j]["Armazenagem"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_desembaraco_aduaneiro", v_dt_importacao.Rows[j]["DesembaracoAduaneiro"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_tarifa_unica_cambio", v_dt_importacao.Rows[j]["TarifaUnicaCambio"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_remessa_documentos", v_dt_importacao.Rows[j]["RemessaDocumentos"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_representacao_comercial", v_dt_importacao.Rows[j]["RepresentacaoComercial"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_afrmm", v_dt_importacao.Rows[j]["AFRMM"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_trading_service", v_dt_importacao.Rows[j]["TradingService"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_despesas_locais", v_dt_importacao.Rows[j]["DespesasLocais"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_taxa_siscomex", v_dt_importacao.Rows[j]["TaxaSiscomex"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_margem_lucro", v_dt_importacao.Rows[j]["MargemLucro"]);
                        // fg_informou_fob_total is the one column read under the same name it is
                        // written with.
                        clsUtil.EscreverAtributo(xmlWriter, "fg_informou_fob_total", v_dt_importacao.Rows[j]["fg_informou_fob_total"]);

                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                }
            }
            #endregion

            #region DataSet Cálculo de Importação
            // Same rule as the import block: there is no wrapper unless the table exists and has
            // rows. Each row yields one dado_calculo_importacao whose cells are passed on without
            // conversion, except valorTotalProdutos.
            if (v_dt_calculo_importacao != null)
            {
                if (v_dt_calculo_importacao.Rows.Count > 0)
                {
                    xmlWriter.WriteStartElement("dados_calculo_importacao");
                    for (int j = 0; j < this.v_dt_calculo_importacao.Rows.Count; j++)
                    {
                        xmlWriter.WriteStartElement("dado_calculo_importacao");
                        clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_dt_calculo_importacao.Rows[j]["cd_produto"]);
                        clsUtil.EscreverAtributo(xmlWriter, "ds_produto", v_dt_calculo_importacao.Rows[j]["ds_produto"]);
                        clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", v_dt_calculo_importacao.Rows[j]["nr_quantidade"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_fob_unitario", v_dt_calculo_importacao.Rows[j]["FOBUnitario"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_fob_total", v_dt_calculo_importacao.Rows[j]["FOBTotal"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_frete_internacional", v_dt_calculo_importacao.Rows[j]["FreteInternacional"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_seguro_internacional", v_dt_calculo_importacao.Rows[j]["SeguroInternacional"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_acrescimos", v_dt_calculo_importacao.Rows[j]["Acrescimos"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_aduaneiro", v_dt_calculo_importacao.Rows[j]["valorAduaneiro"]);      
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_ii", v_dt_calculo_importacao.Rows[j]["ImpostodeImportacao"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_ipi_entrada", v_dt_calculo_importacao.Rows[j]["Ipi"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_pis_entrada", v_dt_calculo_importacao.Rows[j]["Pis"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_cofins_entrada", v_dt_calculo_importacao.Rows[j]["Cofins"]);                        
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_resumo_impostos_entrada", v_dt_calculo_importacao.Rows[j]["ResumoImpostosEntrada"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_despesas_locais", v_dt_calculo_importacao.Rows[j]["DespesasLocais"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_margem_lucro", v_dt_calculo_importacao.Rows[j]["valorMargemLucro"]);      
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_x", v_dt_calculo_importacao.Rows[j]["valorX"]);                      
                        clsUtil.EscreverAtributo(xmlWriter, "nr_icms_saida", v_dt_calculo_importacao.Rows[j]["aliqICMSSaida"]);
                        clsUtil.EscreverAtributo(xmlWriter, "nr_ipi_saida", v_dt_calculo_importacao.Rows[j]["aliqIPISaida"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_icms_saida", v_dt_calculo_importacao.Rows[j]["valorIcmsSaida"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_ipi_saida", v_dt_calculo_importacao.Rows[j]["valorIPISaida"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_total_operacao", v_dt_calculo_importacao.Rows[j]["ValorTotalOperacao"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_produto_ii", v_dt_calculo_importacao.Rows[j]["Produto_II"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_v_a", v_dt_calculo_importacao.Rows[j]["V_A"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_bc", v_dt_calculo_importacao.Rows[j]["BaseDeCalculo"]);
                        clsUtil.EscreverAtributo(xmlWriter, "nr_cofins_saida", v_dt_calculo_importacao.Rows[j]["aliqCofinsSaida"]);
                        clsUtil.EscreverAtributo(xmlWriter, "nr_pis_saida", v_dt_calculo_importacao.Rows[j]["aliqPisSaida"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_bc_icms_saida", v_dt_calculo_importacao.Rows[j]["valorBcIcmsSaida"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_bc_icms_st_saida", v_dt_calculo_importacao.Rows[j]["valorBcIcmsStSaida"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_pis_saida", v_dt_calculo_importacao.Rows[j]["valorPisSaida"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_cofins_saida", v_dt_calculo_importacao.Rows[j]["valorCofinsSaida"]);
                        // This is an unboxing cast, not a conversion, so it succeeds only if the
                        // cell holds a decimal. A DBNull, double or int in valorTotalProdutos
                        // throws InvalidCastException.
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_total_produtos", (decimal)v_dt_calculo_importacao.Rows[j]["valorTotalProdutos"]);
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_faturamento", v_dt_calculo_importacao.Rows[j]["vlr_faturamento"]);
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                }
            }

            #endregion

            #region DataSet Despesas de Importação
            // The wrapper is opened as soon as the table has rows, before the rows are filtered.
            // If every row is skipped, the output holds an empty dados_despesas_importacao.
            if (v_dt_despesas_importacao != null)
            {
                if (v_dt_despesas_importacao.Rows.Count > 0)
                {
                    xmlWriter.WriteStartElement("dados_despesas_importacao");
                    for (int j = 0; j < this.v_dt_despesas_importacao.Rows.Count; j++)
                    {
                        // A cost row is skipped when the text of vlr_despesa equals the text of
                        // decimal.MinValue or is empty. DBNull gives empty text, so null costs are
                        // dropped, while a cost of 0 is kept and written.
                        if (v_dt_despesas_importacao.Rows[j]["vlr_despesa"].ToString() != decimal.MinValue.ToString() && v_dt_despesas_importacao.Rows[j]["vlr_despesa"].ToString() != String.Empty)
                        {
                            xmlWriter.WriteStartElement("dado_despesa_importacao");
                            clsUtil.EscreverAtributo(xmlWriter, "ds_nome_despesa", v_dt_despesas_importacao.Rows[j]["ds_nome_despesa"]); 
                            clsUtil.EscreverAtributo(xmlWriter, "vlr_despesa", v_dt_despesas_importacao.Rows[j]["vlr_despesa"]);
                            xmlWriter.WriteEndElement();
                        }
                    }
                    xmlWriter.WriteEndElement();
                }
            }

            #endregion

            #region Embalagens Expedição
            // Shipping packages: one dado_embalagem_expedicao for each row that has an item. Each
            // may be followed by dado_embalagem_expedicao_embalagem elements that split its
            // quantity across the product's box sizes, and all of them are children of
            // dados_embalagem_expedicao.
            if (v_tb_embalagens_expedicao != null)
            {
                // The gate looks only at the first row. If its cd_materia_prima is DBNull, the
                // whole section is left out, including later rows that do have values.
                if (v_tb_embalagens_expedicao.Rows.Count > 0 && v_tb_embalagens_expedicao.Rows[0]["cd_materia_prima"] != DBNull.Value)
                {
                    xmlWriter.WriteStartElement("dados_embalagem_expedicao");
                    for (int i = 0; i < v_tb_embalagens_expedicao.Rows.Count; i++)
                    {
                        // A row is written if either cd_materia_prima or cd_produto is set, where
                        // set means neither DBNull nor Int32.MinValue. The DBNull test comes first
                        // and && short-circuits, so Convert.ToInt32 never sees DBNull here.
                        if ((v_tb_embalagens_expedicao.Rows[i]["cd_materia_prima"] != DBNull.Value && Convert.ToInt32(v_tb_embalagens_expedicao.Rows[i]["cd_materia_prima"]) != Int32.MinValue)
                            || (v_tb_embalagens_expedicao.Rows[i]["cd_produto"] != DBNull.Value && Convert.ToInt32(v_tb_embalagens_expedicao.Rows[i]["cd_produto"]) != Int32.MinValue))
                        {
                            xmlWriter.WriteStartElement("dado_embalagem_expedicao");
                            clsUtil.EscreverAtributo(xmlWriter, "cd_materia_prima", v_tb_embalagens_expedicao.Rows[i]["cd_materia_prima"]);
                            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", v_tb_embalagens_expedicao.Rows[i]["nr_quantidade"]);

                            // nr_volume defaults to 1 in three cases: the column is absent, the
                            // cell is DBNull, or the cell holds decimal.MinValue. Any other value,
                            // including 0, is written as it is.
                            if (!v_tb_embalagens_expedicao.Columns.Contains("nr_volume") || v_tb_embalagens_expedicao.Rows[i]["nr_volume"] == DBNull.Value)
                            {
                                clsUtil.EscreverAtributo(xmlWriter, "nr_volume", 1);
                            }
                            else
                                if (Convert.ToDecimal(v_tb_embalagens_expedicao.Rows[i]["nr_volume"]) != decimal.MinValue)
                                    clsUtil.EscreverAtributo(xmlWriter, "nr_volume", v_tb_embalagens_expedicao.Rows[i]["nr_volume"]);
                                else
                                    clsUtil.EscreverAtributo(xmlWriter, "nr_volume", 1);

                            clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_embalagens_expedicao.Rows[i]["cd_produto"]);
                            clsUtil.EscreverAtributo(xmlWriter, "cd_produto_kit", v_tb_embalagens_expedicao.Rows[i]["cd_produto_kit"]);
                            clsUtil.EscreverAtributo(xmlWriter, "nr_lote", v_tb_embalagens_expedicao.Rows[i]["nr_lote"]);
                            clsUtil.EscreverAtributo(xmlWriter, "ds_responsavel", v_tb_embalagens_expedicao.Rows[i]["ds_responsavel"]);
                            clsUtil.EscreverAtributo(xmlWriter, "fg_brinde", v_tb_embalagens_expedicao.Rows[i]["fg_brinde"]);
                            clsUtil.EscreverAtributo(xmlWriter, "cd_inventario", v_tb_embalagens_expedicao.Rows[i]["cd_inventario"]);

                            // ds_local and cd_wms_endereco are written only when the table has
                            // those columns, so tables without them still serialize. A DBNull cell
                            // in a column that is present is still passed on.
                            if (v_tb_embalagens_expedicao.Columns.Contains("ds_local"))
                                clsUtil.EscreverAtributo(xmlWriter, "ds_local", v_tb_embalagens_expedicao.Rows[i]["ds_local"]);

                            if (v_tb_embalagens_expedicao.Columns.Contains("cd_wms_endereco"))
                                clsUtil.EscreverAtributo(xmlWriter, "cd_wms_endereco", v_tb_embalagens_expedicao.Rows[i]["cd_wms_endereco"]);

                            // The item element is closed before the box elements start, so the
                            // boxes become siblings that follow the item, not children of it.
                            xmlWriter.WriteEndElement();

                            // A new clsRelatorios is created for each written row, and
                            // RetornaCaixasProduto is queried once for each row that has a
                            // product.
                            lormero.Negocio.clsRelatorios objClsRelatorios = new lormero.Negocio.clsRelatorios();

                            DataTable dtCaixasProduto = new DataTable();
                            // dtCaixasProduto starts as an empty table with zero rows. When the
                            // row has no product, the query is skipped and neither box branch
                            // below runs, so an item with only cd_materia_prima gets no box
                            // elements.
                            if (v_tb_embalagens_expedicao.Rows[i]["cd_produto"] != DBNull.Value && Convert.ToInt32(v_tb_embalagens_expedicao.Rows[i]["cd_produto"]) != Int32.MinValue)
                                dtCaixasProduto = objClsRelatorios.RetornaCaixasProduto(Convert.ToInt32(v_tb_embalagens_expedicao.Rows[i]["cd_produto"]));

                            // With two or more box sizes, call the quantity q, row 0's capacity c0
                            // and row 1's capacity c1; the rows are used by position, in the order
                            // returned. Four cases follow: q below c0; q % c0 different from c1; q
                            // % c0 equal to c1 and equal to 0; q % c0 equal to c1 but not 0. A c0
                            // of 0 makes the decimal modulo throw DivideByZeroException.
                            if (dtCaixasProduto.Rows.Count > 1)
                            {
                                // Both values are computed in decimal, and nrQuantidade is rounded
                                // down to whole boxes. With a quantity of 25 and a largest capacity
                                // of 10, nrModulo = 5 and nrQuantidade = 2, and 2 is what gets
                                // written.
                                decimal nrModulo = Convert.ToInt32(v_tb_embalagens_expedicao.Rows[i]["nr_quantidade"]) % Convert.ToDecimal(dtCaixasProduto.Rows[0]["nr_capacidade"]);
                                decimal nrQuantidade = Math.Floor(Convert.ToInt32(v_tb_embalagens_expedicao.Rows[i]["nr_quantidade"]) / Convert.ToDecimal(dtCaixasProduto.Rows[0]["nr_capacidade"]));
                                // cdEmbalagemMenorCapacidade stays 0 unless the search below finds
                                // a box whose capacity equals q exactly.
                                int cdEmbalagemMenorCapacidade = 0;

                                // Case q < c0: exactly one box element is written with count 1.
                                // Its code comes from a box whose capacity matches q exactly, not
                                // from the nearest larger box.
                                if (Convert.ToInt32(v_tb_embalagens_expedicao.Rows[i]["nr_quantidade"]) < Convert.ToDecimal(dtCaixasProduto.Rows[0]["nr_capacidade"]))
                                {

                                    for (int j = 0; j < dtCaixasProduto.Rows.Count; j++)
                                    {
                                        // The loop does not stop at the first match, so if several
                                        // rows share the capacity, the last one's code wins. With
                                        // capacities 10 and 5, q = 5 picks row 1's code; q = 3
                                        // matches nothing, and code 0 is written.
                                        if (Convert.ToInt32(v_tb_embalagens_expedicao.Rows[i]["nr_quantidade"]) == Convert.ToDecimal(dtCaixasProduto.Rows[j]["nr_capacidade"]))
                                        {
                                            cdEmbalagemMenorCapacidade = Convert.ToInt32(dtCaixasProduto.Rows[j]["cd_embalagem"]);
                                        }
                                    }

                                    xmlWriter.WriteStartElement("dado_embalagem_expedicao_embalagem");
                                    clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_embalagens_expedicao.Rows[i]["cd_produto"]);
                                    clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", cdEmbalagemMenorCapacidade);
                                    clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", 1);
                                    xmlWriter.WriteEndElement();
                                }
                                else
                                    if (nrModulo != Convert.ToDecimal(dtCaixasProduto.Rows[1]["nr_capacidade"]))
                                    {
                                        // Case remainder different from c1: row 0's code is
                                        // written first with the whole-box count, then the loop
                                        // below spends the remainder on rows 1 and up. With
                                        // capacities 10 and 4 and q = 22, the remainder is 2 and
                                        // row 0 gets 2 here. When the remainder is 0, the loop
                                        // writes nothing and this element is the only one.
                                        xmlWriter.WriteStartElement("dado_embalagem_expedicao_embalagem");
                                        clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_embalagens_expedicao.Rows[i]["cd_produto"]);
                                        clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", dtCaixasProduto.Rows[0]["cd_embalagem"]);
                                        clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", nrQuantidade);
                                        xmlWriter.WriteEndElement();

                                        //Método que separa as formas de adicionar elementos dado_embalagem_expedicao_embalagem
                                        for (int j = 1; j < dtCaixasProduto.Rows.Count; j++)
                                        {
                                            // nrModulo is the part of q still to be placed. Each
                                            // step acts only while it is positive, and it shrinks
                                            // by modulo at each box size it reaches, so the result
                                            // depends on the order of the rows.
                                            if (nrModulo > 0)
                                            {

                                                if (nrModulo >= Convert.ToDecimal(dtCaixasProduto.Rows[j]["nr_capacidade"]))
                                                {

                                                    nrModulo %= Convert.ToDecimal(dtCaixasProduto.Rows[j]["nr_capacidade"]);

                                                    // After %= the remainder is always below row j's
                                                    // capacity, so on the last row any leftover is
                                                    // written with count 2. With capacities 10 and 4 and
                                                    // q = 25, the remainder 5 becomes 1 at row 1, which
                                                    // is the last row, so row 1 gets count 2.
                                                    if (j == dtCaixasProduto.Rows.Count - 1 && nrModulo > 0 && nrModulo < Convert.ToDecimal(dtCaixasProduto.Rows[j]["nr_capacidade"]))
                                                    {
                                                        xmlWriter.WriteStartElement("dado_embalagem_expedicao_embalagem");
                                                        clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_embalagens_expedicao.Rows[i]["cd_produto"]);
                                                        clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", dtCaixasProduto.Rows[j]["cd_embalagem"]);
                                                        clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", 2);
                                                        xmlWriter.WriteEndElement();
                                                    }
                                                    else
                                                        if (j != Convert.ToInt32(dtCaixasProduto.Rows.Count) - 1 && nrModulo > Convert.ToDecimal(dtCaixasProduto.Rows[j + 1]["nr_capacidade"]) && nrModulo <= Convert.ToDecimal(dtCaixasProduto.Rows[j]["nr_capacidade"]))
                                                        {
                                                            // This branch uses up the rest of the remainder. It
                                                            // needs a next row, and the leftover must exceed
                                                            // that next row's capacity. With capacities 20, 6
                                                            // and 3 and q = 31, the remainder 11 becomes 5 at
                                                            // row 1; 5 is above 3, so row 1 gets count 2, and
                                                            // nrModulo set to 0 makes row 2 write nothing.
                                                            nrModulo = 0;
                                                            xmlWriter.WriteStartElement("dado_embalagem_expedicao_embalagem");
                                                            clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_embalagens_expedicao.Rows[i]["cd_produto"]);
                                                            clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", dtCaixasProduto.Rows[j]["cd_embalagem"]);
                                                            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", 2);
                                                            xmlWriter.WriteEndElement();
                                                        }
                                                        else
                                                        {
                                                            // Otherwise row j gets count 1 and the reduced
                                                            // remainder stays for the next row. With capacities
                                                            // 10, 5 and 2 and q = 26, the remainder 6 becomes 1
                                                            // at row 1; 1 is not above 2, so row 1 gets 1 here.
                                                            // This also runs on the last row when the modulo
                                                            // leaves 0: with q = 27, row 2 is written with count
                                                            // 1.
                                                            xmlWriter.WriteStartElement("dado_embalagem_expedicao_embalagem");
                                                            clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_embalagens_expedicao.Rows[i]["cd_produto"]);
                                                            clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", dtCaixasProduto.Rows[j]["cd_embalagem"]);
                                                            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", 1);
                                                            xmlWriter.WriteEndElement();
                                                        }
                                                }
                                                else if (j == dtCaixasProduto.Rows.Count - 1 && nrModulo < Convert.ToDecimal(dtCaixasProduto.Rows[j]["nr_capacidade"]))
                                                {
                                                    // A remainder smaller than the current box is placed
                                                    // only when that box is the last one, and then with
                                                    // count 1. Continuing q = 26 with capacities 10, 5
                                                    // and 2, the leftover 1 reaches row 2, is below 2,
                                                    // and row 2 gets count 1.
                                                    xmlWriter.WriteStartElement("dado_embalagem_expedicao_embalagem");
                                                    clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_embalagens_expedicao.Rows[i]["cd_produto"]);
                                                    clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", dtCaixasProduto.Rows[j]["cd_embalagem"]);
                                                    clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", 1);
                                                    xmlWriter.WriteEndElement();
                                                }
                                            }
                                        }// fim do for        
                                    }// fim do if/else
                                    else if (nrModulo == 0)
                                    {
                                        // This case needs the remainder to equal c1, since the
                                        // branch above did not run, and also to be 0. It is
                                        // therefore reached only when row 1's capacity is 0, and
                                        // then row 0's code alone is written with the whole-box
                                        // count.
                                        xmlWriter.WriteStartElement("dado_embalagem_expedicao_embalagem");
                                        clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_embalagens_expedicao.Rows[i]["cd_produto"]);
                                        clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", dtCaixasProduto.Rows[0]["cd_embalagem"]);
                                        clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", nrQuantidade);
                                        xmlWriter.WriteEndElement();
                                    }
                                    else
                                    {
                                        // Last case, remainder equal to c1 and not 0: exactly two
                                        // elements are written, row 0 with the whole-box count and
                                        // row 1 with count 1; the flag lets only the first pass
                                        // use nrQuantidade. With capacities 10 and 5 and q = 25,
                                        // row 0 gets 2 and row 1 gets 1.
                                        bool insNrQuantidadePrimeiroItem = true;//Inseri na primeira iteração o valor da quantidade
                                        for (int j = 0; j < 2; j++)
                                        {
                                            xmlWriter.WriteStartElement("dado_embalagem_expedicao_embalagem");
                                            clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_embalagens_expedicao.Rows[i]["cd_produto"]);
                                            clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", dtCaixasProduto.Rows[j]["cd_embalagem"]);
                                            if (insNrQuantidadePrimeiroItem == true)
                                            {
                                                clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", nrQuantidade);
                                                insNrQuantidadePrimeiroItem = false;
                                            }
                                            else
                                                clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", 1);
                                            xmlWriter.WriteEndElement();
                                        }
                                    }
                            }
                            else if (dtCaixasProduto.Rows.Count == 1 && !clsStaticConfiguracaoSistema.objConfig.ReservaLotePv)
                            {
                                // The count is rounded up by adding 1 to the whole-box quotient when
                                // anything is left over. With a quantity of 25 and a capacity of
                                // 10, 2 + 1 = 3 is written. With 20, the result is exactly 2.
                                decimal nrModulo = Convert.ToDecimal(v_tb_embalagens_expedicao.Rows[i]["nr_quantidade"]) % Convert.ToDecimal(dtCaixasProduto.Rows[0]["nr_capacidade"]);
                                // This one-size branch runs only while ReservaLotePv is off; with
                                // it on, a product that has one box size gets no box element in
                                // this section. The remainder uses Convert.ToDecimal of the
                                // quantity, while the quotient uses Convert.ToInt32.
                                decimal nrQuantidade = Math.Floor(Convert.ToInt32(v_tb_embalagens_expedicao.Rows[i]["nr_quantidade"]) / Convert.ToDecimal(dtCaixasProduto.Rows[0]["nr_capacidade"]));
                                if (nrModulo > 0)
                                    nrQuantidade = nrQuantidade + 1;

                                // The box element carries row 0's code and the rounded-up count. A
                                // quantity of 0 gives a count of 0, still written as an element.
                                xmlWriter.WriteStartElement("dado_embalagem_expedicao_embalagem");
                                clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_embalagens_expedicao.Rows[i]["cd_produto"]);
                                clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", dtCaixasProduto.Rows[0]["cd_embalagem"]);
                                clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", nrQuantidade);
                                xmlWriter.WriteEndElement();
                            }
                        }
                    }
                    xmlWriter.WriteEndElement();
                }
            }

            #endregion

            #region Embalagens Expedição Reserva
            // Reserved shipping packages are written with the same layout and splitting rules as
            // the section above, reading v_tb_reserva_expedicao instead.
            if (v_tb_reserva_expedicao != null)
            {
                if (v_tb_reserva_expedicao.Rows.Count > 0 && v_tb_reserva_expedicao.Rows[0]["cd_materia_prima"] != DBNull.Value)
                {
                    // This wrapper has the same name as the one above. When both tables qualify,
                    // the output holds two sibling dados_embalagem_expedicao elements, one for
                    // each table.
                    xmlWriter.WriteStartElement("dados_embalagem_expedicao");
                    for (int i = 0; i < v_tb_reserva_expedicao.Rows.Count; i++)
                    {
                        // Unlike the section above, there is no DBNull test before
                        // Convert.ToInt32, and Convert.ToInt32 throws InvalidCastException on
                        // DBNull, so absent ids in this table have to be stored as Int32.MinValue.
                        // Because || short-circuits, cd_produto is converted only when
                        // cd_materia_prima equals Int32.MinValue.
                        if (Convert.ToInt32(v_tb_reserva_expedicao.Rows[i]["cd_materia_prima"]) != Int32.MinValue
                            || Convert.ToInt32(v_tb_reserva_expedicao.Rows[i]["cd_produto"]) != Int32.MinValue)
                        {
                            xmlWriter.WriteStartElement("dado_embalagem_expedicao");
                            clsUtil.EscreverAtributo(xmlWriter, "cd_materia_prima", v_tb_reserva_expedicao.Rows[i]["cd_materia_prima"]);
                            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", v_tb_reserva_expedicao.Rows[i]["nr_quantidade"]);

                            // Here the nr_volume column is read without checking that it exists,
                            // so this table must contain it. A DBNull or decimal.MinValue cell
                            // still falls back to 1.
                            if (v_tb_reserva_expedicao.Rows[i]["nr_volume"] == DBNull.Value)
                                clsUtil.EscreverAtributo(xmlWriter, "nr_volume", 1);
                            else
                                if (Convert.ToDecimal(v_tb_reserva_expedicao.Rows[i]["nr_volume"]) != decimal.MinValue)
                                    clsUtil.EscreverAtributo(xmlWriter, "nr_volume", v_tb_reserva_expedicao.Rows[i]["nr_volume"]);
                                else
                                    clsUtil.EscreverAtributo(xmlWriter, "nr_volume", 1);

                            clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_reserva_expedicao.Rows[i]["cd_produto"]);
                            clsUtil.EscreverAtributo(xmlWriter, "cd_produto_kit", v_tb_reserva_expedicao.Rows[i]["cd_produto_kit"]);
                            clsUtil.EscreverAtributo(xmlWriter, "nr_lote", v_tb_reserva_expedicao.Rows[i]["nr_lote"]);
                            clsUtil.EscreverAtributo(xmlWriter, "ds_responsavel", v_tb_reserva_expedicao.Rows[i]["ds_responsavel"]);
                            clsUtil.EscreverAtributo(xmlWriter, "fg_brinde", v_tb_reserva_expedicao.Rows[i]["fg_brinde"]);
                            clsUtil.EscreverAtributo(xmlWriter, "cd_inventario", v_tb_reserva_expedicao.Rows[i]["cd_inventario"]);

                            if (v_tb_reserva_expedicao.Columns.Contains("ds_local"))
                                clsUtil.EscreverAtributo(xmlWriter, "ds_local", v_tb_reserva_expedicao.Rows[i]["ds_local"]);

                            if (v_tb_reserva_expedicao.Columns.Contains("cd_wms_endereco"))
                                clsUtil.EscreverAtributo(xmlWriter, "cd_wms_endereco", v_tb_reserva_expedicao.Rows[i]["cd_wms_endereco"]);

                            // Closed before the box elements, as above, so the boxes follow the
                            // item as siblings.
                            xmlWriter.WriteEndElement();

                            lormero.Negocio.clsRelatorios objClsRelatorios = new lormero.Negocio.clsRelatorios();

                            DataTable dtCaixasProduto = new DataTable();
                            if (v_tb_reserva_expedicao.Rows[i]["cd_produto"] != DBNull.Value && Convert.ToInt32(v_tb_reserva_expedicao.Rows[i]["cd_produto"]) != Int32.MinValue)
                                dtCaixasProduto = objClsRelatorios.RetornaCaixasProduto(Convert.ToInt32(v_tb_reserva_expedicao.Rows[i]["cd_produto"]));

                            // Same four-case split across box sizes as in the section above, with
                            // the same use of rows 0 and 1 by position and the same worked
                            // numbers.
                            if (dtCaixasProduto.Rows.Count > 1)
                            {
                                decimal nrModulo = Convert.ToInt32(v_tb_reserva_expedicao.Rows[i]["nr_quantidade"]) % Convert.ToDecimal(dtCaixasProduto.Rows[0]["nr_capacidade"]);
                                decimal nrQuantidade = Math.Floor(Convert.ToInt32(v_tb_reserva_expedicao.Rows[i]["nr_quantidade"]) / Convert.ToDecimal(dtCaixasProduto.Rows[0]["nr_capacidade"]));
                                int cdEmbalagemMenorCapacidade = 0;

                                if (Convert.ToInt32(v_tb_reserva_expedicao.Rows[i]["nr_quantidade"]) < Convert.ToDecimal(dtCaixasProduto.Rows[0]["nr_capacidade"]))
                                {

                                    for (int j = 0; j < dtCaixasProduto.Rows.Count; j++)
                                    {
                                        if (Convert.ToInt32(v_tb_reserva_expedicao.Rows[i]["nr_quantidade"]) == Convert.ToDecimal(dtCaixasProduto.Rows[j]["nr_capacidade"]))
                                        {
                                            cdEmbalagemMenorCapacidade = Convert.ToInt32(dtCaixasProduto.Rows[j]["cd_embalagem"]);
                                        }
                                    }

                                    xmlWriter.WriteStartElement("dado_embalagem_expedicao_embalagem");
                                    clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_reserva_expedicao.Rows[i]["cd_produto"]);
                                    clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", cdEmbalagemMenorCapacidade);
                                    clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", 1);
                                    xmlWriter.WriteEndElement();
                                }
                                else
                                    if (nrModulo != Convert.ToDecimal(dtCaixasProduto.Rows[1]["nr_capacidade"]))
                                    {
                                        xmlWriter.WriteStartElement("dado_embalagem_expedicao_embalagem");
                                        clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_reserva_expedicao.Rows[i]["cd_produto"]);
                                        clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", dtCaixasProduto.Rows[0]["cd_embalagem"]);
                                        clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", nrQuantidade);
                                        xmlWriter.WriteEndElement();

                                        //Método que separa as formas de adicionar elementos dado_embalagem_expedicao_embalagem
                                        for (int j = 1; j < dtCaixasProduto.Rows.Count; j++)
                                        {
                                            if (nrModulo > 0)
                                            {

                                                if (nrModulo >= Convert.ToDecimal(dtCaixasProduto.Rows[j]["nr_capacidade"]))
                                                {

                                                    nrModulo %= Convert.ToDecimal(dtCaixasProduto.Rows[j]["nr_capacidade"]);

                                                    if (j == dtCaixasProduto.Rows.Count - 1 && nrModulo > 0 && nrModulo < Convert.ToDecimal(dtCaixasProduto.Rows[j]["nr_capacidade"]))
                                                    {
                                                        xmlWriter.WriteStartElement("dado_embalagem_expedicao_embalagem");
                                                        clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_reserva_expedicao.Rows[i]["cd_produto"]);
                                                        clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", dtCaixasProduto.Rows[j]["cd_embalagem"]);
                                                        clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", 2);
                                                        xmlWriter.WriteEndElement();
                                                    }
                                                    else
                                                        if (j != Convert.ToInt32(dtCaixasProduto.Rows.Count) - 1 && nrModulo > Convert.ToDecimal(dtCaixasProduto.Rows[j + 1]["nr_capacidade"]) && nrModulo <= Convert.ToDecimal(dtCaixasProduto.Rows[j]["nr_capacidade"]))
                                                        {
                                                            nrModulo = 0;
                                                            xmlWriter.WriteStartElement("dado_embalagem_expedicao_embalagem");
                                                            clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_reserva_expedicao.Rows[i]["cd_produto"]);
                                                            clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", dtCaixasProduto.Rows[j]["cd_embalagem"]);
                                                            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", 2);
                                                            xmlWriter.WriteEndElement();
                                                        }
                                                        else
                                                        {
                                                            xmlWriter.WriteStartElement("dado_embalagem_expedicao_embalagem");
                                                            clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_reserva_expedicao.Rows[i]["cd_produto"]);
                                                            clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", dtCaixasProduto.Rows[j]["cd_embalagem"]);
                                                            clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", 1);
                                                            xmlWriter.WriteEndElement();
                                                        }
                                                }
                                                else if (j == dtCaixasProduto.Rows.Count - 1 && nrModulo < Convert.ToDecimal(dtCaixasProduto.Rows[j]["nr_capacidade"]))
                                                {
                                                    xmlWriter.WriteStartElement("dado_embalagem_expedicao_embalagem");
                                                    clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_reserva_expedicao.Rows[i]["cd_produto"]);
                                                    clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", dtCaixasProduto.Rows[j]["cd_embalagem"]);
                                                    clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", 1);
                                                    xmlWriter.WriteEndElement();
                                                }
                                            }
                                        }// fim do for        
                                    }// fim do if/else
                                    else if (nrModulo == 0)
                                    {
                                        xmlWriter.WriteStartElement("dado_embalagem_expedicao_embalagem");
                                        clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_reserva_expedicao.Rows[i]["cd_produto"]);
                                        clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", dtCaixasProduto.Rows[0]["cd_embalagem"]);
                                        clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", nrQuantidade);
                                        xmlWriter.WriteEndElement();
                                    }
                                    else
                                    {
                                        bool insNrQuantidadePrimeiroItem = true;//Inseri na primeira iteração o valor da quantidade
                                        for (int j = 0; j < 2; j++)
                                        {
                                            xmlWriter.WriteStartElement("dado_embalagem_expedicao_embalagem");
                                            clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_reserva_expedicao.Rows[i]["cd_produto"]);
                                            clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", dtCaixasProduto.Rows[j]["cd_embalagem"]);
                                            if (insNrQuantidadePrimeiroItem == true)
                                            {
                                                clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", nrQuantidade);
                                                insNrQuantidadePrimeiroItem = false;
                                            }
                                            else
                                                clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", 1);
                                            xmlWriter.WriteEndElement();
                                        }
                                    }
                            }
                            else if (dtCaixasProduto.Rows.Count == 1)
                            {
                                // Unlike the matching branch above, this one-size case does not
                                // depend on ReservaLotePv, and it reads the quantity with
                                // Convert.ToInt32 for both the remainder and the quotient. With a
                                // quantity of 7 and a capacity of 3, the remainder is 1 and the
                                // quotient 2, so 3 is written.
                                decimal nrModulo = Convert.ToInt32(v_tb_reserva_expedicao.Rows[i]["nr_quantidade"]) % Convert.ToDecimal(dtCaixasProduto.Rows[0]["nr_capacidade"]);
                                decimal nrQuantidade = Math.Floor(Convert.ToInt32(v_tb_reserva_expedicao.Rows[i]["nr_quantidade"]) / Convert.ToDecimal(dtCaixasProduto.Rows[0]["nr_capacidade"]));
                                if (nrModulo > 0)
                                    nrQuantidade = nrQuantidade + 1;

                                xmlWriter.WriteStartElement("dado_embalagem_expedicao_embalagem");
                                clsUtil.EscreverAtributo(xmlWriter, "cd_produto", v_tb_reserva_expedicao.Rows[i]["cd_produto"]);
                                clsUtil.EscreverAtributo(xmlWriter, "cd_embalagem", dtCaixasProduto.Rows[0]["cd_embalagem"]);
                                clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", nrQuantidade);
                                xmlWriter.WriteEndElement();
                            }
                        }
                    }
                    // Closes this section's wrapper. Nothing is written when the table is null or
                    // empty, or when its first row has no cd_materia_prima.
                    xmlWriter.WriteEndElement();
                }
            }

            #endregion

            // dados_embalagem is always written, even when empty. With ReservaLotePv on, or with a
            // null table, the output holds this element with no rows.
            xmlWriter.WriteStartElement("dados_embalagem");
                                                                                       
            // Package rows come only from v_tb_embalagem and only while ReservaLotePv is off, the
            // same condition that lets one-size products get box elements in the shipping section.
            if (!clsStaticConfiguracaoSistema.objConfig.ReservaLotePv)
            {
                if (v_tb_embalagem != null)
                {
                    foreach (DataRow dr in v_tb_embalagem.Rows)
                    {
                        xmlWriter.WriteStartElement("dado_embalagem");
                        // The order's own code is left out while it equals Int32.MinValue, the
                        // value this code treats as unset; the other values are written
                        // regardless.
                        if (v_cd_pedido_venda != Int32.MinValue)
                        {
                            clsUtil.EscreverAtributo(xmlWriter, "cd_pedido_venda", v_cd_pedido_venda);
                        }

                        // cd_produto, nr_quantidade and vlr_embalagem are converted without a
                        // DBNull test, so every row must hold them, because Convert throws
                        // InvalidCastException on DBNull. cd_materia_prima, by contrast, is
                        // optional.
                        clsUtil.EscreverAtributo(xmlWriter, "cd_produto", Convert.ToInt32(dr["cd_produto"]));
                        if(dr["cd_materia_prima"] != DBNull.Value)
                        {
                            clsUtil.EscreverAtributo(xmlWriter, "cd_materia_prima", Convert.ToInt32(dr["cd_materia_prima"]));
                        }
                        clsUtil.EscreverAtributo(xmlWriter, "nr_quantidade", Convert.ToInt32(dr["nr_quantidade"]));
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_embalagem", Convert.ToDecimal(dr["vlr_embalagem"]));

                        // cd_produto_embalagem is optional in two ways: the column may be absent
                        // from the table, and a cell in a column that is present may be DBNull.
                        if (v_tb_embalagem.Columns.Contains("cd_produto_embalagem") && dr["cd_produto_embalagem"] != DBNull.Value) {
                            clsUtil.EscreverAtributo(xmlWriter, "cd_produto_embalagem", Convert.ToInt32(dr["cd_produto_embalagem"])); 
                        }

                        xmlWriter.WriteEndElement();
                    }
                }
            }

            // Closes dados_embalagem whether or not any rows were written.
            xmlWriter.WriteEndElement();

            // Billing conditions are written only when v_tb_condicao_faturamento is set. When it
            // is null, neither dados_condicao_faturamento nor the installments are written, even
            // if v_tb_condicao_faturamento_parcela holds rows.
            if (v_tb_condicao_faturamento != null)
            {
                xmlWriter.WriteStartElement("dados_condicao_faturamento");

                foreach (DataRow dr in v_tb_condicao_faturamento.Rows)
                {
                    xmlWriter.WriteStartElement("dado_condicao_faturamento");
    
                    // cd_pedido_venda_condicao_faturamento is passed only when the column exists
                    // and holds a value, so rows of a table without that column still serialize.
                    if(v_tb_condicao_faturamento.Columns.Contains("cd_pedido_venda_condicao_faturamento") && dr["cd_pedido_venda_condicao_faturamento"]!=DBNull.Value)
                    {
                        clsUtil.EscreverAtributo(xmlWriter, "cd_pedido_venda_condicao_faturamento", Convert.ToInt32(dr["cd_pedido_venda_condicao_faturamento"]));
                    }
                    
                    // The document type, the condition code and the value are converted without a
                    // DBNull test and must be present in every row.
                    clsUtil.EscreverAtributo(xmlWriter, "cd_tipo_documento", Convert.ToInt32(dr["cd_tipo_documento"]));
                    clsUtil.EscreverAtributo(xmlWriter, "cd_condicao_faturamento", Convert.ToInt32(dr["cd_condicao_faturamento"]));
                    clsUtil.EscreverAtributo(xmlWriter, "vlr_condicao_faturamento", Convert.ToDecimal(dr["vlr_condicao_faturamento"]));

                    xmlWriter.WriteEndElement();
                }

                // The installments wrapper is opened after the last dado_condicao_faturamento but
                // before dados_condicao_faturamento is closed, so it is nested inside that
                // element. It is written even when the installments table is null.
                xmlWriter.WriteStartElement("dados_condicao_faturamento_parcela");

                if (v_tb_condicao_faturamento_parcela != null)
                {
                    foreach (DataRow dr in v_tb_condicao_faturamento_parcela.Rows)
                    {
                        xmlWriter.WriteStartElement("dado_condicao_faturamento_parcela");
                        // Each installment requires cd_pedido_venda_condicao_faturamento,
                        // converted without a DBNull test; the condition rows above may carry the
                        // same attribute name.
                        clsUtil.EscreverAtributo(xmlWriter, "cd_pedido_venda_condicao_faturamento", Convert.ToInt32(dr["cd_pedido_venda_condicao_faturamento"]));
                        // Convert.ToDateTime gives EscreverAtributo a DateTime. A DBNull cell
                        // here, or in vlr_parcela, throws InvalidCastException, so every
                        // installment needs a due date and a value.
                        clsUtil.EscreverAtributo(xmlWriter, "dt_vencimento", Convert.ToDateTime(dr["dt_vencimento"]));
                        clsUtil.EscreverAtributo(xmlWriter, "vlr_parcela", Convert.ToDecimal(dr["vlr_parcela"]));
                        xmlWriter.WriteEndElement();
                    }
                }

                // The first end closes dados_condicao_faturamento_parcela and the second closes
                // dados_condicao_faturamento. Both sit inside the null check, so the nesting stays
                // balanced when the table is null.
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();
            }

            // These three ends close dado_pedido_venda, dados_pedido_venda and the root xml. Every
            // section above must have closed its own elements for them to line up.
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            // Close flushes the writer into the StringWriter before the text is read; reading
            // strmXML earlier could return incomplete output.
            xmlWriter.Close();

            // The result is the full document as one string, with no XML declaration and no
            // whitespace between elements.
            return strmXML.ToString();
        }

        #endregion Métodos

    }
}
