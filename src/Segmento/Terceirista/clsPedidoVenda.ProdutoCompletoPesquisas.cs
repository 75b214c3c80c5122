/*
 * Reads, updates and searches sales orders through stored procedures called with SqlHelper, adding
 * these members to the shared clsPedidoVenda partial class. CarregarProdutoCompleto runs one
 * procedure, copies the first row of its first table into the instance's v_ fields, rebuilds the
 * product list from the second table and keeps the third to fifth tables on the instance as
 * DataTables. The search and update methods send positional value arrays through
 * clsBase.MinValueToNull, so the order of each array is the contract with its procedure. The
 * loader turns database NULL into MinValue sentinels, string.Empty or false, and the searches use
 * those same sentinels for filters the caller leaves unset. CarregarAjustado only picks a
 * different procedure and hands the result to Carregar.
 */
using System;
using lormero.AcessoDados;
using System.Data;

namespace lormero.Negocio.Segmento.Terceirista
{
    /// <summary>
    /// Classe de Negócio que implementa Métodos de Manipulação de Dados de Pedido de Venda referentes ao cliente
    /// </summary>
    public partial class clsPedidoVenda : Negocio.clsPedidoVenda, Negocio.Interfaces.IclsPedidoVenda
    {
        #region Métodos Públicos

        /// <summary>
        /// Carrega os dados completos de um determinado Pedido de Venda.
        /// </summary>
        public void CarregarProdutoCompleto(int codigoPedidoVenda, bool expedicao)
        {
            // The result is read table by table below. Table 0 holds the order header in its first
            // row and table 1 holds the product lines. Tables 2 to 4 are kept whole.
            System.Data.DataSet ds;

            // The order code goes in the procedure's sixth slot, as in Carregar, and the
            // expedition flag in the seventh.
            ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(new object[] { null, null, null, null, null, codigoPedidoVenda, expedicao }));

            // The code is taken from the argument, not read back from the result row, so it is set
            // before any read below can fail.
            v_cd_pedido_venda = codigoPedidoVenda;
            // Every unguarded read from here on needs two things. Table 0 must have at least one
            // row, or Rows[0] throws IndexOutOfRangeException. The named column must exist, or the
            // DataRow indexer throws ArgumentException. If a read throws partway, the fields
            // assigned so far keep their new values and the rest keep their old ones. A NULL code
            // becomes int.MinValue, so a NULL cd_cliente leaves v_cd_cliente at -2147483648.
            v_cd_cliente = ds.Tables[0].Rows[0]["cd_cliente"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
            v_cd_endereco_cliente = ds.Tables[0].Rows[0]["cd_endereco_cliente"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_endereco_cliente"]);
            v_cd_pessoa = ds.Tables[0].Rows[0]["cd_pessoa"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pessoa"]);
            v_cd_telefone = ds.Tables[0].Rows[0]["cd_telefone"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_telefone"]);
            // A NULL delivery date becomes DateTime.MinValue. This is the same sentinel the short
            // Pesquisar overload passes for an unset date filter.
            v_dt_entrega = ds.Tables[0].Rows[0]["dt_entrega"] == System.Convert.DBNull ? System.DateTime.MinValue : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_entrega"]);
            v_nr_dias_entrega = ds.Tables[0].Rows[0]["nr_dias_entrega"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["nr_dias_entrega"]);
            // Columns.Contains guards the optional columns. When the procedure does not return a
            // column, its field is not touched and is not reset to a sentinel. It keeps whatever
            // it held before, including a value from an earlier load on the same instance.
            if (ds.Tables[0].Columns.Contains("cd_cliente_paciente"))
                v_cd_cliente_paciente = ds.Tables[0].Rows[0]["cd_cliente_paciente"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente_paciente"]);

            if (ds.Tables[0].Columns.Contains("cd_cliente_hospital"))
                v_cd_cliente_hospital = ds.Tables[0].Rows[0]["cd_cliente_hospital"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente_hospital"]);

            if (ds.Tables[0].Columns.Contains("cd_endereco_hospital"))
                v_cd_endereco_hospital = ds.Tables[0].Rows[0]["cd_endereco_hospital"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_endereco_hospital"]);

            if (ds.Tables[0].Columns.Contains("cd_contato_hospital"))
                v_cd_contato_hospital = ds.Tables[0].Rows[0]["cd_contato_hospital"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_contato_hospital"]);

            if (ds.Tables[0].Columns.Contains("cd_telefone_contato_hospital"))
                v_cd_telefone_contato_hospital = ds.Tables[0].Rows[0]["cd_telefone_contato_hospital"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_telefone_contato_hospital"]);

            if (ds.Tables[0].Columns.Contains("cd_inventario_destino"))
                v_cd_inventario_destino = ds.Tables[0].Rows[0]["cd_inventario_destino"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_inventario_destino"]);

            if (ds.Tables[0].Columns.Contains("ind_cliente_faturamento"))
                v_ind_cliente_faturamento = ds.Tables[0].Rows[0]["ind_cliente_faturamento"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["ind_cliente_faturamento"]);

            if (ds.Tables[0].Columns.Contains("ind_tipo_desconto_cliente"))
                v_ind_tipo_desconto_cliente = ds.Tables[0].Rows[0]["ind_tipo_desconto_cliente"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["ind_tipo_desconto_cliente"]);

            if (ds.Tables[0].Columns.Contains("ind_destinacao"))
                v_ind_destinacao = ds.Tables[0].Rows[0]["ind_destinacao"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["ind_destinacao"]);

            // From here some columns go through clsBase.CarregaDataRow helpers, which take the row
            // and the column name. The inline DBNull test above is used for other columns, so both
            // styles appear side by side for fields of the same type.
            if (ds.Tables[0].Columns.Contains("ind_modo_lancamento_financeiro"))
                v_ind_modo_lancamento_financeiro = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_modo_lancamento_financeiro");

            if (ds.Tables[0].Columns.Contains("ind_tipo_logistica"))
                v_ind_tipo_logistica = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_tipo_logistica");

            if (ds.Tables[0].Columns.Contains("ind_status_pedido_MLB"))
                v_ind_status_pedido_MLB = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_status_pedido_MLB");

            v_cd_executivo_conta = ds.Tables[0].Rows[0]["cd_executivo_conta"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_executivo_conta"]);
            v_cd_condicao_faturamento = ds.Tables[0].Rows[0]["cd_condicao_faturamento"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_condicao_faturamento"]);
            // The cast to eDolar accepts any int. A NULL column therefore yields an eDolar whose
            // numeric value is int.MinValue, which is not a named member unless the enum defines
            // one with that value.
            v_ind_dolar_faturamento = (eDolar)(ds.Tables[0].Rows[0]["ind_dolar_faturamento"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_dolar_faturamento"]));
            // Money and percentage columns use decimal.MinValue for NULL, so a stored zero and a
            // NULL stay distinct after loading. A 0 stays 0, while NULL becomes
            // -79228162514264337593543950335.
            v_vlr_dolar_faturamento = ds.Tables[0].Rows[0]["vlr_dolar_faturamento"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_dolar_faturamento"]);
            v_vlr_markup_venda = ds.Tables[0].Rows[0]["vlr_markup_venda"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_markup_venda"]);
            v_nr_perc_markup_venda = ds.Tables[0].Rows[0]["nr_perc_markup_venda"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_perc_markup_venda"]);
            // Text columns map NULL to string.Empty. After loading, a NULL note and an empty note
            // cannot be told apart.
            v_ds_obs_executivo = ds.Tables[0].Rows[0]["ds_obs_executivo"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_obs_executivo"].ToString();
            v_ds_obs_comerciais = ds.Tables[0].Rows[0]["ds_obs_comerciais"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_obs_comerciais"].ToString();
            v_ds_obs_producao = ds.Tables[0].Rows[0]["ds_obs_producao"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_obs_producao"].ToString();
            // The status is cast the same way as the exchange flag. A NULL status gives an
            // eStatusPedidoVenda holding int.MinValue.
            v_ind_status_pedido_venda = (eStatusPedidoVenda)(ds.Tables[0].Rows[0]["ind_status_pedido_venda"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_status_pedido_venda"]));
            v_vlr_comissao = ds.Tables[0].Rows[0]["vlr_comissao"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_comissao"]);
            v_vlr_total = ds.Tables[0].Rows[0]["vlr_total"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total"]);
            v_vlr_total_faturamento_real = ds.Tables[0].Rows[0]["vlr_total_faturamento_real"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total_faturamento_real"]);
            if (ds.Tables[0].Columns.Contains("vlr_bonificado_faixa"))
                v_vlr_bonificado_faixa = ds.Tables[0].Rows[0]["vlr_bonificado_faixa"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_bonificado_faixa"]);
            v_vlr_net = ds.Tables[0].Rows[0]["vlr_net"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_net"]);
            v_ds_aplicacao = ds.Tables[0].Rows[0]["ds_aplicacao"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_aplicacao"].ToString();
            v_ds_razao_social_cliente = ds.Tables[0].Rows[0]["ds_razao_social_cliente"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_razao_social_cliente"].ToString();
            v_ds_nome_fantasia_cliente = ds.Tables[0].Rows[0]["ds_nome_fantasia_cliente"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_fantasia_cliente"].ToString();
            v_ds_condicao_faturamento = ds.Tables[0].Rows[0]["ds_condicao_faturamento"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
            // The field and column names differ here: v_ds_executivo_conta is filled from the
            // column ds_nome_executivo_conta.
            v_ds_executivo_conta = ds.Tables[0].Rows[0]["ds_nome_executivo_conta"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_executivo_conta"].ToString();
            v_nr_ordem_compra = ds.Tables[0].Rows[0]["nr_ordem_compra"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_ordem_compra"].ToString();
            // The column is looked up as ds_prazo_enrega, spelled exactly like that. A result
            // column with any other spelling throws at this read.
            v_ds_prazo_enrega = ds.Tables[0].Rows[0]["ds_prazo_enrega"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_prazo_enrega"].ToString();
            v_nr_quantidade_nota_fiscal = ds.Tables[0].Rows[0]["nr_quantidade_nota_fiscal"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_quantidade_nota_fiscal"]);
            v_cd_unidade_medida_nota_fiscal = ds.Tables[0].Rows[0]["cd_unidade_medida_nota_fiscal"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_unidade_medida_nota_fiscal"]);
            v_fg_item_pendente = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_item_pendente");
            v_fg_liberado = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_liberado");
            v_fg_erro_separacao = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_erro_separacao");
            v_ind_replicado = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_replicado");
            v_cd_pedido_venda_replicado = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_pedido_venda_replicado");
            // In this inline flag read, NULL gives false, so an unset flag and a false flag look
            // the same once loaded.
            v_fg_envio_selo = ds.Tables[0].Rows[0]["fg_envio_selo"] == System.Convert.DBNull ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_envio_selo"]);
            v_ds_lista_cor_selo = ds.Tables[0].Rows[0]["ds_lista_cor_selo"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_lista_cor_selo"].ToString();
            // Each tax forecast goes into its own decimal field. Nothing here sums them or checks
            // them against vlr_total.
            v_vlr_previsao_icms = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_previsao_icms");
            v_vlr_previsao_ipi = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_previsao_ipi");
            v_vlr_previsao_icms_st = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_previsao_icms_st");
            v_vlr_previsao_pis = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_previsao_pis");
            v_nr_perc_desconto_ate_vencimento = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_perc_desconto_ate_vencimento");
            v_vlr_previsao_cofins = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_previsao_cofins");
            v_cd_tipo_documento = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_tipo_documento");
            v_ds_tipo_documento = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_tipo_documento");
            v_cd_centro_custo_pdv = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_centro_custo_pdv");
            v_cd_modelo_comercial = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_modelo_comercial");
            v_nr_codigo_modelo_comercial = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_codigo_modelo_comercial");
            v_ds_modelo_comercial = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_modelo_comercial");
            v_cd_tipo_cliente_modelo_comercial = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_tipo_cliente_modelo_comercial");
            v_ds_tipo_cliente_modelo_comercial = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_tipo_cliente_modelo_comercial");
            v_nr_perc_desconto_padrao_modelo_comercial = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_perc_desconto_padrao_modelo_comercial");
            v_fg_primeira_venda = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_primeira_venda");
            v_fg_inclui_produto_padrao_primeira_venda = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_inclui_produto_padrao_primeira_venda");
            v_nr_quantidade_pedido_realizado_dia = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_pedido_realizado_dia");
            v_nr_quantidade_maxima_pedido_venda_por_dia = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_maxima_pedido_venda_por_dia");
            v_nr_quantidade_minima_pontos_por_dia = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_minima_pontos_por_dia");
            v_nr_quantidade_maxima_pontos_por_dia = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_maxima_pontos_por_dia");
            v_cd_cliente_indicou_novo_cliente = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_cliente_indicou_novo_cliente");
            v_nr_quantidade_total_ponto_concedido_cliente_pv = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_total_ponto_concedido_cliente_pv");
            v_nr_quantidade_total_ponto_concedido_cliente_indicou = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_total_ponto_concedido_cliente_indicou");
            v_nr_quantidade_minima_itens_por_dia = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_minima_itens_por_dia");
            v_nr_quantidade_maxima_itens_por_dia = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_quantidade_maxima_itens_por_dia");
            v_cd_plano_recebimento = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_plano_recebimento");
            v_ds_plano_recebimento = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_plano_recebimento");
            v_vlr_desconto_avista = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_desconto_avista");
            v_cd_politica_entrega = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_politica_entrega");
            v_ds_politica_entrega = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_politica_entrega");
            v_ind_frete = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_frete");
            v_fg_pedido_nao_finalizado = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_pedido_nao_finalizado");
            v_cd_promocao = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_promocao");
            v_ds_razao_social_transportadora = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_razao_social_transportadora");
            // A NULL column becomes whatever CarregaDataRowInt returns for NULL (int.MinValue).
            v_ind_tipo_pedido_venda = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_tipo_pedido_venda");
            // The two status enums here come straight from the helper's int with no range check.
            // Any stored number, named or not, becomes an enum value.
            v_ind_status_financeiro = (eStatusFinanceiroPedidoVenda)clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_status_financeiro");
            v_fg_liberado_financeiro = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_liberado_financeiro");
            v_fg_liberado_comercial = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_liberado_comercial");
            // Like the other status fields, the transport status is kept as the cast enum value of
            // the stored number.
            v_ind_status_transporte = (eStatusTransportePedidoVenda)clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_status_transporte");

            // A guarded flag: if the column is absent, v_fg_pedido_terceirizacao keeps its
            // previous value.
            if (ds.Tables[0].Columns.Contains("fg_pedido_terceirizacao"))
                v_fg_pedido_terceirizacao = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_pedido_terceirizacao");

            // These reads convert through ToString() first. The value is therefore parsed from its
            // text form under the current culture, rather than converted directly from the stored
            // type.
            v_vlr_frete = ds.Tables[0].Rows[0]["vlr_frete"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_frete"].ToString());
            v_cd_transportadora = ds.Tables[0].Rows[0]["cd_transportadora"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_transportadora"].ToString());
            v_ind_pre_faturamento = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_pre_faturamento");
            v_cd_plataforma_integracao = ds.Tables[0].Rows[0]["cd_plataforma_integracao"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_plataforma_integracao"].ToString());
            // The site order code is kept as text, with NULL turned into string.Empty.
            // AlterarStatusMeli takes a string of the same name as its key.
            v_cd_pedido_venda_site = ds.Tables[0].Rows[0]["cd_pedido_venda_site"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["cd_pedido_venda_site"].ToString();
            v_ind_tipo_loja = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_tipo_loja");

            // The guarded block from here to fg_excecao_faturamento_automatico follows the same
            // rule: a missing column leaves its field unchanged.
            if (ds.Tables[0].Columns.Contains("cd_empresa_admin"))
                v_cd_empresa_admin = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_empresa_admin");

            if (ds.Tables[0].Columns.Contains("cd_inventario"))
                v_cd_inventario = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_inventario");

            if (ds.Tables[0].Columns.Contains("fg_feira"))
                v_fg_feira = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_feira");

            if (ds.Tables[0].Columns.Contains("ind_impressao_feira"))
                v_ind_impressao_feira = ds.Tables[0].Rows[0]["ind_impressao_feira"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["ind_impressao_feira"]);

            if (ds.Tables[0].Columns.Contains("fg_tem_presente"))
                v_fg_tem_presente = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_tem_presente");

            if (ds.Tables[0].Columns.Contains("cd_endereco_presente"))
                v_cd_endereco_presente = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_endereco_presente");

            if (ds.Tables[0].Columns.Contains("cd_telefone_presente"))
                v_cd_telefone_presente = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_telefone_presente");

            // The column ds_contato fills v_ds_contatoPresente; the field name and the column name
            // differ.
            if (ds.Tables[0].Columns.Contains("ds_contato"))
                v_ds_contatoPresente = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_contato");

            if (ds.Tables[0].Columns.Contains("ds_mensagem"))
                v_ds_mensagem = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_mensagem");

            if (ds.Tables[0].Columns.Contains("vlr_previsao_fundo_pobreza"))
                v_vlr_previsao_fundo_pobreza = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_previsao_fundo_pobreza");

            if (ds.Tables[0].Columns.Contains("fg_intercompany"))
                v_fg_intercompany = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_intercompany");

            if (ds.Tables[0].Columns.Contains("fg_excecao_faturamento_automatico"))
                v_fg_excecao_faturamento_automatico = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_excecao_faturamento_automatico");
            

            // The result set must hold at least five tables (0 to 4), or indexing throws.
            v_pedido_venda_produto.Clear();
            // The Clear above empties the list first, so reloading the same instance replaces the
            // product lines instead of adding to them. Each row of table 1 becomes one
            // clsPedidoVendaProduto, added in the order the procedure returns the rows.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                clsPedidoVendaProduto objPedidoVendaProduto = new clsPedidoVendaProduto(dr, true);

                v_pedido_venda_produto.Add(objPedidoVendaProduto);

            }
            
            // Both expedition fields get the same DataTable object from table 2. A change made
            // through either field is seen through the other.
            v_tb_embalagens_expedicao = ds.Tables[2];
            v_tb_reserva_expedicao = ds.Tables[2];

            // The promotion tables are assigned only when they have rows. An empty table leaves
            // the field as it was, so reloading an order without promotions on a used instance
            // keeps the tables from the earlier load.
            if (ds.Tables[3].Rows.Count > 0)
                v_dt_promocao_premio = ds.Tables[3];
            if (ds.Tables[4].Rows.Count > 0)
                v_dt_promocao = ds.Tables[4];

            // These guarded reads still come from table 0's header row. They sit after the table
            // handling, but each sets a separate field, so moving them changes nothing.
            if (ds.Tables[0].Columns.Contains("nr_peso_bruto_pedido"))
                v_nr_peso_bruto_pedido = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_peso_bruto_pedido");

            if (ds.Tables[0].Columns.Contains("ds_razao_social_transportadora_redespacho"))
                v_ds_razao_social_transportadora_redespacho = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_razao_social_transportadora_redespacho");

            // After disposal, the fields set from tables 2 to 4 still reference those DataTable
            // objects.
            ds.Dispose();
        }

        /// <summary>
        /// The key is the site order code string, not the numeric order code. The three values go
        /// to c_pr_altera_status_meli in this order after MinValueToNull, so a new parameter must
        /// be added in the procedure's position.
        /// </summary>
        public void AlterarStatusMeli(string cd_pedido_venda_site, int status_meli, int cd_usuario_Alteracao)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera_status_meli, clsBase.MinValueToNull(new object[] { cd_pedido_venda_site, status_meli, cd_usuario_Alteracao }));
        }

        /// <summary>
        /// This follows the same pattern, keyed by the numeric order code. It sends the code, the
        /// printed flag and the user in that positional order to c_pr_altera_impressao.
        /// </summary>
        public void AlterarImpresso(int cd_pedido_venda, bool impresso, int cd_usuario_Alteracao)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_altera_impressao, clsBase.MinValueToNull(new object[] { cd_pedido_venda, impresso, cd_usuario_Alteracao }));
        }

        /// <summary>
        /// Pesquisa
        /// </summary>
        public DataSet PesquisarStatusMELI()
        {
            // This calls the same paged procedure as Pesquisar but supplies no values at all. It
            // relies on the procedure accepting a call with none.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada);
        }

        /// <summary>
        /// Pesquisar
        /// </summary>
        public DataTable PesquisarPedidoDI(string NumeroDI)
        {
            // Only the first table is returned; a result with no tables throws
            // IndexOutOfRangeException at Tables[0]. The number is passed as a single value
            // without going through MinValueToNull.
            DataTable dt = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pesquisa_pedido_di, NumeroDI).Tables[0];
            return dt;
        }

        public DataTable PesquisarProdutosRemessa(string numeroReferencia)
        {
            // This has the same shape as PesquisarPedidoDI: one value sent to
            // c_pr_pesquisa_produtos_remessa, and only the first table returned.
            DataTable dt = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_pesquisa_produtos_remessa, numeroReferencia).Tables[0];
            return dt;
        }

        /// <summary>
		/// Pesquisa
		/// </summary>
		public DataSet Pesquisar(int codigoCliente, string codigoOrdemCompraCliente, string codigoProposta, int codigoExecutivoConta,
            eStatusPedidoVenda statusPedidoVenda, int codigoCategoriaProduto, int codigoPedidoVendaPesq, string codigoPedidoVendaSitePesq, DateTime dataInclusao, DateTime dataInclusaoFinal, int numeroNF, bool Liberado,
            eEcommerce ecommerce, bool atualizaStatus, int statusTransporte, int statusfinanceiro, int tipo, int centro_custo, int tipoLogisticaPesq, int statusPedidoMELIpesq, int pickingListImpresso, int pedidoImpresso,
            int pageSize, int pageNumber, string strSortExpression, int amostra, bool Feira, int codigoFormaPagamento, DateTime dtInclusaoInicialPv, DateTime dtInclusaoFinalPv, int codigoMotivoRetornoPv ,int codigoMontagemCarga, bool consolidado,
            int CodigoFranqueado, bool reservaPrePicking, string numeroReferencia, int codigoProduto, int codigoTipoPedidoVenda)
        {
            // Values reach the procedure by position, so the array order is the contract. The
            // ninth slot is a fixed null, and both enums are converted to int first. pageNumber
            // comes before pageSize, the reverse of the method signature. Numeric and date filters
            // use MinValue sentinels for unset, but booleans have none, so false is always a real
            // value. Example: a caller passing pageSize 20 and pageNumber 3 sends 3 and then 20.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, clsBase.MinValueToNull(new object[] { codigoCliente, codigoOrdemCompraCliente, codigoProposta, codigoExecutivoConta,
            Convert.ToInt32(statusPedidoVenda), codigoCategoriaProduto, codigoPedidoVendaPesq, codigoPedidoVendaSitePesq, null,
            dataInclusao, dataInclusaoFinal, numeroNF, Liberado, Convert.ToInt32(ecommerce), atualizaStatus, statusTransporte, statusfinanceiro, tipo, centro_custo, 
            tipoLogisticaPesq, statusPedidoMELIpesq, pickingListImpresso, pedidoImpresso, pageNumber, pageSize, strSortExpression, amostra, Feira, codigoFormaPagamento,
                dtInclusaoInicialPv, dtInclusaoFinalPv, codigoMotivoRetornoPv ,codigoMontagemCarga, consolidado, CodigoFranqueado, reservaPrePicking, numeroReferencia, codigoProduto, codigoTipoPedidoVenda}));
        }

        /// <summary>
        /// The same search with its first twelve filters only, every order in one page (the Pipefy integration's form).
        /// </summary>
        public DataSet Pesquisar(int codigoCliente, string codigoOrdemCompraCliente, string codigoProposta, int codigoExecutivoConta,
            eStatusPedidoVenda statusPedidoVenda, int codigoCategoriaProduto, int codigoPedidoVendaPesq, string codigoPedidoVendaSitePesq, DateTime dataInclusao, DateTime dataInclusaoFinal, int numeroNF, bool Liberado)
        {
            // The twelve given filters pass through unchanged. The remaining 26 of the full
            // overload's 38 parameters are filled as follows: eEcommerce.Nulo, then false for
            // atualizaStatus, then int.MinValue for the ten ints from statusTransporte through
            // pageNumber. The sort gets string.Empty, and the rest get int.MinValue,
            // DateTime.MinValue, string.Empty or false. Liberado is still whatever the caller
            // passed, so this form always filters on it.
            return Pesquisar(codigoCliente, codigoOrdemCompraCliente, codigoProposta, codigoExecutivoConta, statusPedidoVenda, codigoCategoriaProduto, codigoPedidoVendaPesq,
                codigoPedidoVendaSitePesq, dataInclusao, dataInclusaoFinal, numeroNF, Liberado, eEcommerce.Nulo, false, int.MinValue, int.MinValue, int.MinValue, int.MinValue,
                int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, string.Empty, int.MinValue, false, int.MinValue, DateTime.MinValue,
                DateTime.MinValue, int.MinValue, int.MinValue, false, int.MinValue, false, string.Empty, int.MinValue, int.MinValue);
        }

        /// <summary>
        /// Pesquisa
        /// </summary>
        public DataSet PesquisarAplicativo(int cd_usuario, string codigoOrdemCompraCliente, string codigoProposta, int codigoExecutivoConta,
            eStatusPedidoVenda statusPedidoVenda, int codigoCategoriaProduto, int codigoPedidoVendaPesq, string codigoPedidoVendaSitePesq, DateTime dataInclusao, DateTime dataInclusaoFinal, int numeroNF, bool Liberado,
            eEcommerce ecommerce, bool atualizaStatus, int statusTransporte, int statusfinanceiro, int tipo, int centro_custo, int tipoLogisticaPesq, int statusPedidoMELIpesq, int pickingListImpresso,
            int pageSize, int pageNumber, string strSortExpression)
        {
            // This uses a separate procedure whose first slot carries cd_usuario where Pesquisar
            // carries the customer code. The fixed null stays in the ninth slot and pageNumber
            // again comes before pageSize. The array ends at the sort expression, with no
            // printed-order flag and none of Pesquisar's later filters.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada_aplicativo, clsBase.MinValueToNull(new object[] { cd_usuario, codigoOrdemCompraCliente, codigoProposta, codigoExecutivoConta,
            Convert.ToInt32(statusPedidoVenda), codigoCategoriaProduto, codigoPedidoVendaPesq, codigoPedidoVendaSitePesq, null,
            dataInclusao, dataInclusaoFinal, numeroNF, Liberado, Convert.ToInt32(ecommerce), atualizaStatus, statusTransporte, statusfinanceiro, tipo, centro_custo, 
            tipoLogisticaPesq, statusPedidoMELIpesq, pickingListImpresso, pageNumber, pageSize, strSortExpression}));
        }

        #endregion

        #region Métodos Private

        public void CarregarAjustado(int codigoPedidoVenda)
        {
            // The column and table reading is not repeated here. The DataSet from
            // c_pr_seleciona_ajustado goes straight to Carregar, which applies its own reading
            // logic to this procedure's result.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_ajustado, clsBase.MinValueToNull(new object[] { codigoPedidoVenda }));

            Carregar(ds);
        }

        #endregion
    }
}
