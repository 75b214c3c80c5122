/*
 * Loads one sales order for the Terceirista segment from a single stored-procedure call and fills
 * this object's fields from the returned result sets. The first row of the first table supplies
 * the header fields. The second table becomes the item list. Later tables are kept as DataTables
 * by their position, and some are taken only when enough tables come back. Columns read without a
 * Contains check must be present; guarded columns are optional and, when absent, leave their field
 * with the value it already held. Database nulls become sentinels (Int32.MinValue,
 * Decimal.MinValue, DateTime.MinValue or String.Empty), and the v_endereco_presente and
 * v_telefone_presente objects are loaded through their own Carregar calls when their codes are
 * set.
 */
#region Referências
using lormero.AcessoDados;
using System;
using System.Data;

using lormero.Negocio.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
#endregion

namespace lormero.Negocio.Segmento.Terceirista
{
    public partial class clsPedidoVenda : lormero.Negocio.clsPedidoVenda, IclsPedidoVenda
    {

        /// <summary>
        /// Overrides the base loader. When v_fg_partilha is set, v_cd_cliente must already hold the
        /// client to filter by, because it is sent as a parameter before it is overwritten from the
        /// result. A failed query or a missing required column propagates as an exception, and
        /// fields assigned up to that point stay changed.
        /// </summary>
        public override void Carregar(int codigoPedidoVenda)
        {
            #region Carrega Informações da PedidoVenda
            // Both branches pass eight positional arguments, with the order code in the sixth
            // slot. The partilha branch also fills the first slot with v_cd_cliente and the last
            // slot with the flag. The other branch leaves those slots null, so the procedure
            // receives no client filter.
            DataSet ds;
            if (v_fg_partilha) //Devido ao novo parâmetro que informa se é partilha ou não
                ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(v_cd_cliente, null, null, null, null, codigoPedidoVenda, null, v_fg_partilha));
            else
                ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(null, null, null, null, null, codigoPedidoVenda, null, null));
            // The code is stored from the argument rather than from the row, and before any row is
            // read, so it is already set if a later read throws.
            v_cd_pedido_venda = codigoPedidoVenda;
            // Every header value comes from Rows[0] of the first table. If the procedure returns
            // no row for the code, this first access throws and nothing beyond the stored code is
            // loaded. A column read here without a Contains check must exist in the result, or the
            // indexer throws.
            v_fg_pedido_pdv = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_pedido_pdv");
            v_fg_pedido_venda_nfc = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_pedido_venda_nfc");
            // Example: a null cd_cliente gives Int32.MinValue (-2147483648), and a stored 57 gives
            // 57. When partilha is on, this value replaces the client that was sent as a
            // parameter.
            v_cd_cliente = ds.Tables[0].Rows[0]["cd_cliente"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
            v_cd_endereco_cliente = ds.Tables[0].Rows[0]["cd_endereco_cliente"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_endereco_cliente"]);
            v_cd_pessoa = ds.Tables[0].Rows[0]["cd_pessoa"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pessoa"]);
            v_cd_telefone = ds.Tables[0].Rows[0]["cd_telefone"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_telefone"]);
            // A null delivery date becomes DateTime.MinValue, so code that tests for an unset date
            // must compare against that value rather than against null.
            v_dt_entrega = ds.Tables[0].Rows[0]["dt_entrega"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_entrega"]);
            v_nr_dias_entrega = ds.Tables[0].Rows[0]["nr_dias_entrega"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_dias_entrega"]);
            // This column is optional. When the result omits it, v_cd_cliente_paciente is not
            // touched, so on a reused object it keeps the value from the previous load. The same
            // holds for every guarded field below.
            if (ds.Tables[0].Columns.Contains("cd_cliente_paciente"))
            {
                v_cd_cliente_paciente = ds.Tables[0].Rows[0]["cd_cliente_paciente"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente_paciente"]);
            }
            if (ds.Tables[0].Columns.Contains("cd_cliente_hospital"))
            {
                v_cd_cliente_hospital = ds.Tables[0].Rows[0]["cd_cliente_hospital"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente_hospital"]);
            }
            if (ds.Tables[0].Columns.Contains("cd_endereco_hospital"))
            {
                v_cd_endereco_hospital = ds.Tables[0].Rows[0]["cd_endereco_hospital"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_endereco_hospital"]);
            }
            if (ds.Tables[0].Columns.Contains("cd_contato_hospital"))
            {
                v_cd_contato_hospital = ds.Tables[0].Rows[0]["cd_contato_hospital"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_contato_hospital"]);
            }
            if (ds.Tables[0].Columns.Contains("cd_telefone_contato_hospital"))
            {
                v_cd_telefone_contato_hospital = ds.Tables[0].Rows[0]["cd_telefone_contato_hospital"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_telefone_contato_hospital"]);
            }
            if (ds.Tables[0].Columns.Contains("cd_inventario_destino"))
            {
                v_cd_inventario_destino = ds.Tables[0].Rows[0]["cd_inventario_destino"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_inventario_destino"]);
            }
            if (ds.Tables[0].Columns.Contains("ind_cliente_faturamento"))
            {
                v_ind_cliente_faturamento = ds.Tables[0].Rows[0]["ind_cliente_faturamento"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_cliente_faturamento"]);
            }
            if (ds.Tables[0].Columns.Contains("ind_tipo_desconto_cliente"))
            {
                v_ind_tipo_desconto_cliente = ds.Tables[0].Rows[0]["ind_tipo_desconto_cliente"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_tipo_desconto_cliente"]);
            }
            // From here on, many fields go through the clsBase.CarregaDataRow helpers instead of
            // inline null checks. What they yield for null is defined by those helpers and need
            // not match the Int32.MinValue and Decimal.MinValue sentinels used inline.
            v_dt_inclusao = clsBase.CarregaDataRowDateTime(ds.Tables[0].Rows[0], "dt_inclusao");
            v_cd_executivo_conta = ds.Tables[0].Rows[0]["cd_executivo_conta"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_executivo_conta"]);
            v_cd_condicao_faturamento = ds.Tables[0].Rows[0]["cd_condicao_faturamento"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_condicao_faturamento"]);
            // The sentinel is applied before the cast. A null column therefore leaves the enum
            // field holding Int32.MinValue as its underlying value, which matches a named member
            // only if eDolar defines one with that value.
            v_ind_dolar_faturamento = (eDolar)(ds.Tables[0].Rows[0]["ind_dolar_faturamento"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_dolar_faturamento"]));
            v_vlr_dolar_faturamento = ds.Tables[0].Rows[0]["vlr_dolar_faturamento"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_dolar_faturamento"]);
            v_vlr_markup_venda = ds.Tables[0].Rows[0]["vlr_markup_venda"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_markup_venda"]);
            v_vlr_encargos_cliente = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_encargos_cliente");
            v_nr_perc_markup_venda = ds.Tables[0].Rows[0]["nr_perc_markup_venda"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_perc_markup_venda"]);
            // Text columns map null to String.Empty, so after loading a stored empty string cannot
            // be told apart from a null.
            v_ds_obs_executivo = ds.Tables[0].Rows[0]["ds_obs_executivo"] == Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["ds_obs_executivo"].ToString();
            v_ds_obs_comerciais = ds.Tables[0].Rows[0]["ds_obs_comerciais"] == Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["ds_obs_comerciais"].ToString();
            v_ds_obs_producao = ds.Tables[0].Rows[0]["ds_obs_producao"] == Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["ds_obs_producao"].ToString();
            // This follows the same pattern as the currency indicator: a null status yields an
            // eStatusPedidoVenda whose underlying value is Int32.MinValue.
            v_ind_status_pedido_venda = (eStatusPedidoVenda)(ds.Tables[0].Rows[0]["ind_status_pedido_venda"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_status_pedido_venda"]));
            v_vlr_comissao = ds.Tables[0].Rows[0]["vlr_comissao"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_comissao"]);
            v_vlr_total = ds.Tables[0].Rows[0]["vlr_total"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total"]);
            v_vlr_total_faturamento_real = ds.Tables[0].Rows[0]["vlr_total_faturamento_real"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total_faturamento_real"]);
            if (ds.Tables[0].Columns.Contains("vlr_bonificado_faixa"))
            {
                v_vlr_bonificado_faixa = ds.Tables[0].Rows[0]["vlr_bonificado_faixa"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_bonificado_faixa"]);
            }
            v_vlr_net = ds.Tables[0].Rows[0]["vlr_net"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_net"]);
            v_ds_aplicacao = ds.Tables[0].Rows[0]["ds_aplicacao"] == Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["ds_aplicacao"].ToString();
            v_ds_razao_social_cliente = ds.Tables[0].Rows[0]["ds_razao_social_cliente"] == Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["ds_razao_social_cliente"].ToString();
            v_ds_nome_fantasia_cliente = ds.Tables[0].Rows[0]["ds_nome_fantasia_cliente"] == Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["ds_nome_fantasia_cliente"].ToString();
            v_ds_condicao_faturamento = ds.Tables[0].Rows[0]["ds_condicao_faturamento"] == Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
            // The column ds_nome_executivo_conta feeds v_ds_executivo_conta. The names differ, so
            // a search by one name will not find the other.
            v_ds_executivo_conta = ds.Tables[0].Rows[0]["ds_nome_executivo_conta"] == Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["ds_nome_executivo_conta"].ToString();
            v_nr_ordem_compra = ds.Tables[0].Rows[0]["nr_ordem_compra"] == Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["nr_ordem_compra"].ToString();
            v_ds_prazo_enrega = ds.Tables[0].Rows[0]["ds_prazo_enrega"] == Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["ds_prazo_enrega"].ToString();
            v_nr_quantidade_nota_fiscal = ds.Tables[0].Rows[0]["nr_quantidade_nota_fiscal"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_quantidade_nota_fiscal"]);
            v_cd_unidade_medida_nota_fiscal = ds.Tables[0].Rows[0]["cd_unidade_medida_nota_fiscal"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_unidade_medida_nota_fiscal"]);
            if (ds.Tables[0].Columns.Contains("fg_pedido_terceirizacao"))
            {
                v_fg_pedido_terceirizacao = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_pedido_terceirizacao");
            }
            v_fg_item_pendente = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_item_pendente");
            v_fg_liberado = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_liberado");
            v_fg_erro_separacao = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_erro_separacao");
            v_ind_replicado = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_replicado");
            v_cd_pedido_venda_replicado = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_pedido_venda_replicado");
            // This flag is computed inline. The && short-circuits, so a null yields false without
            // calling Convert.ToBoolean, and a non-null value is converted normally.
            v_fg_envio_selo = ds.Tables[0].Rows[0]["fg_envio_selo"] != Convert.DBNull && Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_envio_selo"]);
            v_ds_lista_cor_selo = ds.Tables[0].Rows[0]["ds_lista_cor_selo"] == Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["ds_lista_cor_selo"].ToString();
            v_vlr_previsao_icms = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_previsao_icms");
            v_vlr_previsao_ipi = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_previsao_ipi");
            v_vlr_previsao_icms_st = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_previsao_icms_st");
            v_vlr_previsao_pis = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_previsao_pis");
            v_nr_perc_desconto_ate_vencimento = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_perc_desconto_ate_vencimento");
            v_vlr_previsao_cofins = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_previsao_cofins");
            v_cd_tipo_documento = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_tipo_documento");
            v_cd_centro_custo_pdv = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_centro_custo_pdv");
            v_ds_tipo_documento = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_tipo_documento");
            v_nr_codigo_aprovacao_cartao = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_codigo_aprovacao_cartao");
            v_nr_codigo_tid = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_codigo_tid");
            v_nr_nsu = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_nsu");
            if (ds.Tables[0].Columns.Contains("nr_cnpj_pv"))
            {
                v_nr_cnpj_pv = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_cnpj_pv");
            }
            if (ds.Tables[0].Columns.Contains("nr_cpf_pv"))
            {
                v_nr_cpf_pv = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_cpf_pv");
            }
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
            v_ind_tipo_pedido_venda = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_tipo_pedido_venda");
            // Here the integer comes from the helper and is then cast, so the enum value for a
            // null column is whatever CarregaDataRowInt returns for null.
            v_ind_status_financeiro = (eStatusFinanceiroPedidoVenda)clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_status_financeiro");
            v_fg_liberado_financeiro = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_liberado_financeiro");
            v_fg_liberado_comercial = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_liberado_comercial");
            v_ind_status_transporte = (eStatusTransportePedidoVenda)clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_status_transporte");
            // The value is converted through its string form. Convert.ToDecimal(string) parses
            // with the current culture, the same culture ToString used, so the number round-trips;
            // the transporter code on the next line does the same with an int.
            v_vlr_frete = ds.Tables[0].Rows[0]["vlr_frete"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_frete"].ToString());
            v_cd_transportadora = ds.Tables[0].Rows[0]["cd_transportadora"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_transportadora"].ToString());
            v_ind_pre_faturamento = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_pre_faturamento");
            v_nr_peso_bruto_nota_fiscal = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_peso_bruto_nota_fiscal");
            v_fg_orcamento = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_orcamento");
            v_nr_peso_liquido_nota_fiscal = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_peso_liquido_nota_fiscal");
            v_nr_quantidade_nota_fiscal = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_quantidade_nota_fiscal");
            v_ind_tipo_desconto = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_tipo_desconto");
            v_cd_orcamento = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_orcamento");
            v_fg_pedido_servico = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_pedido_servico");
            v_fg_pedido_amostra = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_pedido_amostra");
            v_ind_tipo_loja = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_tipo_loja");
            v_cd_plataforma_integracao = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_plataforma_integracao");
            v_cd_pedido_venda_site = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "cd_pedido_venda_site");
            v_vlr_desconto_boleto = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_desconto_boleto");
            v_nr_perc_desconto_boleto = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_perc_desconto_boleto");
            v_nr_cpf_consumidor = ds.Tables[0].Rows[0]["nr_cpf_consumidor"] == Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["nr_cpf_consumidor"].ToString();
            v_vlr_despesas = ds.Tables[0].Rows[0]["vlr_despesas"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_despesas"].ToString());
            v_fg_teleatendimento = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_teleatendimento");
            if (ds.Tables[0].Columns.Contains("cd_empresa_admin"))
            {
                v_cd_empresa_admin = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_empresa_admin");
            }
            if (ds.Tables[0].Columns.Contains("cd_inventario"))
            {
                v_cd_inventario = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_inventario");
            }
            if (ds.Tables[0].Columns.Contains("fg_feira"))
            {
                v_fg_feira = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_feira");
            }
            if (ds.Tables[0].Columns.Contains("ind_impressao_feira"))
            {
                v_ind_impressao_feira = ds.Tables[0].Rows[0]["ind_impressao_feira"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_impressao_feira"]);
            }
            if (ds.Tables[0].Columns.Contains("fg_tem_presente"))
            {
                v_fg_tem_presente = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_tem_presente");
            }
            if (ds.Tables[0].Columns.Contains("cd_endereco_presente"))
            {
                v_cd_endereco_presente = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_endereco_presente");
            }
            if (ds.Tables[0].Columns.Contains("cd_telefone_presente"))
            {
                v_cd_telefone_presente = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_telefone_presente");
            }
            if (ds.Tables[0].Columns.Contains("ds_contato"))
            {
                // The column ds_contato fills v_ds_contatoPresente. Column and field names differ
                // here, so a change to one must be matched by hand on the other.
                v_ds_contatoPresente = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_contato");
            }
            if (ds.Tables[0].Columns.Contains("ds_mensagem"))
            {
                v_ds_mensagem = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_mensagem");
            }
            if (ds.Tables[0].Columns.Contains("ind_destinacao"))
            {
                v_ind_destinacao = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_destinacao");
            }
            if (ds.Tables[0].Columns.Contains("ind_modo_lancamento_financeiro"))
            {
                v_ind_modo_lancamento_financeiro = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_modo_lancamento_financeiro");
            }
            if (ds.Tables[0].Columns.Contains("ind_tipo_logistica"))
            {
                v_ind_tipo_logistica = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_tipo_logistica");
            }
            if (ds.Tables[0].Columns.Contains("ind_status_pedido_MLB"))
            {
                v_ind_status_pedido_MLB = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_status_pedido_MLB");
            }
            if (ds.Tables[0].Columns.Contains("vlr_desconto_faixa"))
            {
                v_vlr_desconto_faixa = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_desconto_faixa");
            }
            if (ds.Tables[0].Columns.Contains("fg_intercompany"))
            {
                v_fg_intercompany = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_intercompany");
            }
            // These checks run after the guarded reads above. When the result lacks
            // cd_endereco_presente, the field's earlier value decides whether an address is
            // loaded. A set code triggers a separate load on v_endereco_presente, so that object
            // must already be constructed.
            if (!v_cd_endereco_presente.Equals(Int32.MinValue))
            {
                v_endereco_presente.Carregar(v_cd_endereco_presente);
            }
            // The phone follows the same rule: Int32.MinValue means no phone, and the extra load
            // is skipped.
            if (!v_cd_telefone_presente.Equals(Int32.MinValue))
            {
                v_telefone_presente.Carregar(v_cd_telefone_presente);
            }
            if (ds.Tables[0].Columns.Contains("vlr_previsao_fundo_pobreza"))
            {
                v_vlr_previsao_fundo_pobreza = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_previsao_fundo_pobreza");
            }
            if (ds.Tables[0].Columns.Contains("fg_excecao_faturamento_automatico"))
            {
                v_fg_excecao_faturamento_automatico = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_excecao_faturamento_automatico");
            }
            if (ds.Tables[0].Columns.Contains("fg_impresso"))
            {
                v_fg_impresso = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_impresso");
            }
            if (ds.Tables[0].Columns.Contains("fg_expedicao_parcial"))
            {
                v_fg_expedicao_parcial = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_expedicao_parcial");
            }
            if (ds.Tables[0].Columns.Contains("fg_reserva_pre_picking"))
            {
                v_fg_reserva_pre_picking = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_reserva_pre_picking");
            }
            if (ds.Tables[0].Columns.Contains("nr_referencia"))
            {
                v_nr_referencia = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_referencia");
            }
            if (ds.Tables[0].Columns.Contains("nr_chave_referenciada"))
            {
                v_nr_chave_referenciada = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_chave_referenciada");
            }
            if (ds.Tables[0].Columns.Contains("fg_picking_list_impresso"))
            {
                v_fg_picking_list_impresso = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_picking_list_impresso");
            }
            if (ds.Tables[0].Columns.Contains("cd_endereco_entrega"))
            {
                v_cd_endereco_entrega = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_endereco_entrega");
            }
            #endregion
            #region Informação dos itens da PedidoVenda
            // Each row of the second result set becomes one item.
            v_pedido_venda_produto.Clear();
            // The list is cleared just before this loop, so a second call replaces the items
            // instead of appending to them. An empty second table leaves the list empty.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                // Each item is built directly from its DataRow, and the clsPedidoVendaProduto
                // constructor decides which columns it reads.
                clsPedidoVendaProduto item = new clsPedidoVendaProduto(dr);
                v_pedido_venda_produto.Add(item);
            }
            #endregion
            #region Informação dos Embalagens do Pedido de Venda
            // Table 2 is read without a guard, so the result must contain at least three tables,
            // or this access throws.
            v_tb_embalagens_expedicao = ds.Tables[2];
            #endregion
            #region Informação de Reserva de Expedição
            // v_tb_reserva_expedicao receives the same DataTable instance as
            // v_tb_embalagens_expedicao. Both fields refer to one object, so a change made through
            // either is seen through the other.
            v_tb_reserva_expedicao = ds.Tables[2];
            #endregion
            #region Datas das Tabelas de Preço
            // Tables 3 and 4 must also exist, because their row counts are read without checking
            // ds.Tables.Count. An empty table leaves the field as it was instead of clearing it.
            if (ds.Tables[3].Rows.Count > 0)
                v_dt_promocao_premio = ds.Tables[3];
            #endregion
            #region Datas das Promoções
            if (ds.Tables[4].Rows.Count > 0)
                v_dt_promocao = ds.Tables[4];
            #endregion
            #region Tabela de Embalagens
            // Tables from index 5 on are optional and are taken in order. For example, a result of
            // eight tables sets the fields for tables 5, 6 and 7. It leaves the fields for tables
            // 8 and 9 and for the client-product tables untouched.
            if (ds.Tables.Count > 5)
                v_tb_embalagem = ds.Tables[5];
            #endregion
            #region Tabela de Condições de Faturamento
            if (ds.Tables.Count > 6)
                v_tb_condicao_faturamento = ds.Tables[6];
            #endregion
            #region Tabela de Condições de Faturamento Parcela
            if (ds.Tables.Count > 7)
                v_tb_condicao_faturamento_parcela = ds.Tables[7];
            #endregion
            #region Datas das Importações
            if (ds.Tables.Count > 8)
                v_dt_importacao = ds.Tables[8];
            #endregion
            #region Datas das Despesas de Importações
            if (ds.Tables.Count > 9)
                v_dt_despesas_importacao = ds.Tables[9];
            #endregion
            #region Tabelas de Produtos por Clientes
            // A result with more than ten tables causes both index 10 and index 11 to be read. The
            // procedure must therefore return these two tables together, or the access to index 11
            // throws.
            if (ds.Tables.Count > 10)
            {
                DataTable t1 = ds.Tables[10];
                DataTable t2 = ds.Tables[11];
                // The tables are renamed before the Contains checks, so the names being tested
                // match the names the copies will carry.
                t1.TableName = "tb_pedido_venda_cliente_produto_faturamento";
                // Making cd_cliente the primary key requires unique client codes in this table,
                // and duplicates make the assignment throw. Copy carries the key over to the
                // stored table.
                t1.PrimaryKey = new DataColumn[] { t1.Columns["cd_cliente"] };
                t2.TableName = "tb_pedido_venda_produto";
                // A copy is added only when no table of that name exists yet. On a second load of
                // the same object, the tables from the first load stay and the new data is not
                // added.
                if (!v_ds_clientes_produtos_faturamento.Tables.Contains(t1.TableName.ToString()))
                    v_ds_clientes_produtos_faturamento.Tables.Add(t1.Copy());
                if (!v_ds_clientes_produtos_faturamento.Tables.Contains(t2.TableName.ToString()))
                    v_ds_clientes_produtos_faturamento.Tables.Add(t2.Copy());
                if (!v_ds_clientes_produtos_faturamento.Relations.Contains("tmp1"))
                {
                    // The relation is built by table position. It assumes the two tables just
                    // added sit at indexes 0 and 1 of v_ds_clientes_produtos_faturamento. Passing
                    // false creates no constraints, so product rows whose cd_cliente has no parent
                    // row are still accepted.
                    v_ds_clientes_produtos_faturamento.Relations.Add(new DataRelation("tmp1", v_ds_clientes_produtos_faturamento.Tables[0].Columns["cd_cliente"], v_ds_clientes_produtos_faturamento.Tables[1].Columns["cd_cliente"], false));
                }
                // The dataset keeps its own copies, so the original tables from the query result
                // can be disposed here.
                t1.Dispose();
                t2.Dispose();
            }
            // This sits inside the client-product region but reads the header row, and it runs
            // whether or not the extra tables were returned.
            if (ds.Tables[0].Columns.Contains("nr_peso_bruto_pedido"))
            {
                v_nr_peso_bruto_pedido = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_peso_bruto_pedido");
            }

            #endregion
            // This column is read without a guard, so the result must always include it.
            v_fg_utiliza_preco_fixo = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_utiliza_preco_fixo");
            #region Nome da Transportadora Redespacho, Descrição do Picking e Código da Transportadora Redespacho
            if (ds.Tables[0].Columns.Contains("ds_razao_social_transportadora_redespacho"))
            {
                v_ds_razao_social_transportadora_redespacho = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_razao_social_transportadora_redespacho");
            }
            if (ds.Tables[0].Columns.Contains("ind_status_picking_wms"))
            {
                v_ind_status_picking_wms = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_status_picking_wms");
            }
            if (ds.Tables[0].Columns.Contains("cd_transportadora_redespacho"))
            {
                v_cd_transportadora_redespacho = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_transportadora_redespacho");
            }
            #endregion
            #region Troca
            if (ds.Tables[0].Columns.Contains("fg_pedido_venda_troca"))
            {
                v_fg_pedido_venda_troca = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_pedido_venda_troca");
            }
            #endregion
            #region Forçar Encerramento de Expedição
            if (ds.Tables[0].Columns.Contains("fg_pedido_venda_encerra_expedicao"))
            {
                v_fg_pedido_venda_encerra_expedicao = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_pedido_venda_encerra_expedicao");
            }
            #endregion
            #region Crédito Utilizado
            if (ds.Tables[0].Columns.Contains("vlr_credito_utilizado"))
            {
                v_vlr_credito_utilizado = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_credito_utilizado");
            }
            #endregion
            #region Motivo de Retorno PV
            if (ds.Tables[0].Columns.Contains("cd_motivo_retorno_pv"))
            {
                v_cd_motivo_retorno_pv = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_motivo_retorno_pv");
            }
            #endregion
            #region Informações da tabela Simulacao_Cotacao
            if (ds.Tables[0].Columns.Contains("vlr_lucro_percentual"))
            {
                v_vlr_lucro_percentual = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_lucro_percentual");
            }
            if (ds.Tables[0].Columns.Contains("vlr_dolar_simulacao_cotacao"))
            {
                v_vlr_dolar_simulacao_cotacao = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_dolar_simulacao_cotacao");
            }
            if (ds.Tables[0].Columns.Contains("vlr_lucro_reais"))
            {
                v_vlr_lucro_reais = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_lucro_reais");
            }
            if (ds.Tables[0].Columns.Contains("vlr_frete_simulacao_cotacao"))
            {
                v_vlr_frete_simulacao_cotacao = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_frete_simulacao_cotacao");
            }
            if (ds.Tables[0].Columns.Contains("vlr_despesas_aduaneiras_simulacao_cotacao"))
            {
                v_vlr_despesas_aduaneiras_simulacao_cotacao = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_despesas_aduaneiras_simulacao_cotacao");
            }
            if (ds.Tables[0].Columns.Contains("vlr_margem_simulacao_cotacao"))
            {
                v_vlr_margem_simulacao_cotacao = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_margem_simulacao_cotacao");
            }
            if (ds.Tables[0].Columns.Contains("vlr_siscomex_simulacao_cotacao"))
            {
                v_vlr_siscomex_simulacao_cotacao = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_siscomex_simulacao_cotacao");
            }
            if (ds.Tables[0].Columns.Contains("fg_permite_nfce"))
            {
                v_fg_permite_nfce = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_permite_nfce");
            }
            if (ds.Tables[0].Columns.Contains("vlr_desconto_produto_reais"))
            {
                // Unlike the other guarded decimals in this region, this one uses the inline
                // Decimal.MinValue sentinel instead of the helper.
                v_vlr_desconto_produto_reais = ds.Tables[0].Rows[0]["vlr_desconto_produto_reais"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_desconto_produto_reais"]);
            }
            #endregion
            #region Informações do tipo do pedido de venda
            if (ds.Tables[0].Columns.Contains("cd_tipo_pedido_venda"))
            {
                v_cd_tipo_pedido_venda = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "cd_tipo_pedido_venda");
            }
            #endregion
            #region Informações de DI
            if (ds.Tables[0].Columns.Contains("nr_DI"))
            {
                v_nr_DI = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "nr_DI");
            }
            if (ds.Tables[0].Columns.Contains("nr_perc_venda"))
            {
                v_nr_perc_venda = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_perc_venda");
            }
            if (ds.Tables[0].Columns.Contains("vlr_total_ii"))
            {
                v_vlr_total_ii = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_total_ii");
            }
            if (ds.Tables[0].Columns.Contains("vlr_total_taxa_armazenagem"))
            {
                v_vlr_total_taxa_armazenagem = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_total_taxa_armazenagem");
            }
            if (ds.Tables[0].Columns.Contains("vlr_despachante"))
            {
                v_vlr_despachante = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_despachante");
            }
            if (ds.Tables[0].Columns.Contains("vlr_corretagem"))
            {
                v_vlr_corretagem = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_corretagem");
            }
            if (ds.Tables[0].Columns.Contains("vlr_cool_box"))
            {
                v_vlr_cool_box = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_cool_box");
            }
            if (ds.Tables[0].Columns.Contains("nr_perc_margem"))
            {
                v_nr_perc_margem = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_perc_margem");
            }

            if (ds.Tables[0].Columns.Contains("vlr_frete_nacional_internacional"))
            {
                v_vlr_frete_nacional_internacional = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_frete_nacional_internacional");
            }

            if (ds.Tables[0].Columns.Contains("ds_pais_origem"))
            {
                // This is read with ToString instead of a helper. A null becomes DBNull's string
                // form, which is empty, so it matches the String.Empty sentinel used elsewhere.
                v_ds_pais_origem = ds.Tables[0].Rows[0]["ds_pais_origem"].ToString();
            }
            #endregion
            // Checking through the row's Table reaches the same first table as the other checks.
            // These three text reads also use plain ToString, so a null turns into an empty
            // string.
            if (ds.Tables[0].Rows[0].Table.Columns.Contains("ds_responsavel"))
                v_ds_responsavel = ds.Tables[0].Rows[0]["ds_responsavel"].ToString();
            if (ds.Tables[0].Columns.Contains("ds_prescritor"))
                v_ds_prescritor = ds.Tables[0].Rows[0]["ds_prescritor"].ToString();
            if (ds.Tables[0].Columns.Contains("ds_paciente"))
                v_ds_paciente = ds.Tables[0].Rows[0]["ds_paciente"].ToString();
            if (ds.Tables[0].Columns.Contains("ind_incoterms"))
            {
                v_ind_incoterms = clsBase.CarregaDataRowInt(ds.Tables[0].Rows[0], "ind_incoterms");
            }
            // The dataset is disposed only after every table has been read or copied. Fields such
            // as v_tb_embalagem and v_tb_condicao_faturamento still hold references to tables that
            // came from this dataset.
            ds.Dispose();
        }

    }
}
