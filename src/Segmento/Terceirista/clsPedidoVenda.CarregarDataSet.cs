/*
 * Fills a sales order object from a DataSet in one pass. Header fields come from the first row of
 * table 0, item lines come from every row of table 1, and tables 2 and 3 (and table 4 when
 * present) are stored by reference. Database nulls become sentinel values: int.MinValue,
 * decimal.MinValue, DateTime.MinValue or string.Empty. Later steps in the method test these
 * sentinels, as with the gift address and phone. Columns guarded by Columns.Contains are optional;
 * when absent, their fields keep the value they had before the call. The DataSet is disposed at
 * the end, so the caller hands it over for good.
 */
using System;
using System.Data;

namespace lormero.Negocio.Segmento.Terceirista
{
    public partial class clsPedidoVenda : lormero.Negocio.clsPedidoVenda, lormero.Negocio.Interfaces.IclsPedidoVenda
    {
        #region Métodos
        // carrega as propriedades da classe a partir de um dataset
        public virtual void Carregar(DataSet dsDados)
        {
            // Every header value comes from row 0 of table 0, so table 0 needs at least one row;
            // otherwise Rows[0] throws before any field is set. A DBNull maps to the type's
            // sentinel: a null cd_pedido_venda gives int.MinValue, while 42 gives 42.
            v_cd_pedido_venda = dsDados.Tables[0].Rows[0]["cd_pedido_venda"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_pedido_venda"]);
            // Unguarded reads like this one require the column to exist, since the DataRow indexer
            // throws for an unknown column name. A result set without cd_cliente stops the load
            // partway, with the fields before it already overwritten.
            v_cd_cliente = dsDados.Tables[0].Rows[0]["cd_cliente"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_cliente"]);
            v_cd_endereco_cliente = dsDados.Tables[0].Rows[0]["cd_endereco_cliente"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_endereco_cliente"]);
            v_cd_pessoa = dsDados.Tables[0].Rows[0]["cd_pessoa"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_pessoa"]);
            v_cd_telefone = dsDados.Tables[0].Rows[0]["cd_telefone"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_telefone"]);
            // A null delivery date becomes DateTime.MinValue rather than a nullable value, so code
            // reading v_dt_entrega compares against that value to detect that no date was set.
            v_dt_entrega = dsDados.Tables[0].Rows[0]["dt_entrega"] == System.Convert.DBNull ? DateTime.MinValue : System.Convert.ToDateTime(dsDados.Tables[0].Rows[0]["dt_entrega"]);
            v_nr_dias_entrega = dsDados.Tables[0].Rows[0]["nr_dias_entrega"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["nr_dias_entrega"]);
            // From here, columns wrapped in Columns.Contains are optional in the result set. When
            // such a column is missing, the assignment is skipped and the field keeps its value
            // from before this call, for example from an earlier Carregar on the same object,
            // instead of being reset to the sentinel.
            if (dsDados.Tables[0].Columns.Contains("cd_cliente_paciente"))
            {
                // Patient and hospital codes follow the optional-column rule. When the column is
                // present but null, the field gets int.MinValue.
                v_cd_cliente_paciente = dsDados.Tables[0].Rows[0]["cd_cliente_paciente"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_cliente_paciente"]);
            }
            if (dsDados.Tables[0].Columns.Contains("cd_cliente_hospital"))
            {
                v_cd_cliente_hospital = dsDados.Tables[0].Rows[0]["cd_cliente_hospital"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_cliente_hospital"]);
            }
            if (dsDados.Tables[0].Columns.Contains("cd_endereco_hospital"))
            {
                v_cd_endereco_hospital = dsDados.Tables[0].Rows[0]["cd_endereco_hospital"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_endereco_hospital"]);
            }
            if (dsDados.Tables[0].Columns.Contains("cd_contato_hospital"))
            {
                v_cd_contato_hospital = dsDados.Tables[0].Rows[0]["cd_contato_hospital"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_contato_hospital"]);
            }
            if (dsDados.Tables[0].Columns.Contains("cd_telefone_contato_hospital"))
            {
                v_cd_telefone_contato_hospital = dsDados.Tables[0].Rows[0]["cd_telefone_contato_hospital"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_telefone_contato_hospital"]);
            }
            if (dsDados.Tables[0].Columns.Contains("cd_inventario_destino"))
            {
                v_cd_inventario_destino = dsDados.Tables[0].Rows[0]["cd_inventario_destino"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_inventario_destino"]);
            }
            if (dsDados.Tables[0].Columns.Contains("ind_cliente_faturamento"))
            {
                // For these indicator columns int.MinValue again marks null, which keeps 0
                // available as a real value distinct from a missing one.
                v_ind_cliente_faturamento = dsDados.Tables[0].Rows[0]["ind_cliente_faturamento"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["ind_cliente_faturamento"]);
            }
            if (dsDados.Tables[0].Columns.Contains("ind_tipo_desconto_cliente"))
            {
                v_ind_tipo_desconto_cliente = dsDados.Tables[0].Rows[0]["ind_tipo_desconto_cliente"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["ind_tipo_desconto_cliente"]);
            }
            v_cd_executivo_conta = dsDados.Tables[0].Rows[0]["cd_executivo_conta"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_executivo_conta"]);
            v_cd_condicao_faturamento = dsDados.Tables[0].Rows[0]["cd_condicao_faturamento"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_condicao_faturamento"]);
            // A null is cast to eDolar as int.MinValue, so the field can hold a value that matches
            // no named member. The cast itself does not fail.
            v_ind_dolar_faturamento = (eDolar)(dsDados.Tables[0].Rows[0]["ind_dolar_faturamento"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["ind_dolar_faturamento"]));
            // Decimal nulls become decimal.MinValue. Arithmetic on this field without first
            // testing for that sentinel would use a very large negative number.
            v_vlr_dolar_faturamento = dsDados.Tables[0].Rows[0]["vlr_dolar_faturamento"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dsDados.Tables[0].Rows[0]["vlr_dolar_faturamento"]);
            v_vlr_markup_venda = dsDados.Tables[0].Rows[0]["vlr_markup_venda"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dsDados.Tables[0].Rows[0]["vlr_markup_venda"]);
            v_nr_perc_markup_venda = dsDados.Tables[0].Rows[0]["nr_perc_markup_venda"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dsDados.Tables[0].Rows[0]["nr_perc_markup_venda"]);
            v_ds_obs_executivo = dsDados.Tables[0].Rows[0]["ds_obs_executivo"] == System.Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_obs_executivo"].ToString();
            v_ds_obs_comerciais = dsDados.Tables[0].Rows[0]["ds_obs_comerciais"] == System.Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_obs_comerciais"].ToString();
            v_ds_obs_producao = dsDados.Tables[0].Rows[0]["ds_obs_producao"] == System.Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_obs_producao"].ToString();
            // This uses the same enum cast pattern as the currency indicator, so a null status
            // yields (eStatusPedidoVenda)int.MinValue.
            v_ind_status_pedido_venda = (eStatusPedidoVenda)(dsDados.Tables[0].Rows[0]["ind_status_pedido_venda"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["ind_status_pedido_venda"]));
            v_vlr_comissao = dsDados.Tables[0].Rows[0]["vlr_comissao"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dsDados.Tables[0].Rows[0]["vlr_comissao"]);
            v_vlr_total = dsDados.Tables[0].Rows[0]["vlr_total"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dsDados.Tables[0].Rows[0]["vlr_total"]);
            v_vlr_total_faturamento_real = dsDados.Tables[0].Rows[0]["vlr_total_faturamento_real"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dsDados.Tables[0].Rows[0]["vlr_total_faturamento_real"]);
            if (dsDados.Tables[0].Columns.Contains("vlr_bonificado_faixa"))
            {
                v_vlr_bonificado_faixa = dsDados.Tables[0].Rows[0]["vlr_bonificado_faixa"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dsDados.Tables[0].Rows[0]["vlr_bonificado_faixa"]);
            }
            v_vlr_net = dsDados.Tables[0].Rows[0]["vlr_net"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dsDados.Tables[0].Rows[0]["vlr_net"]);
            v_ds_aplicacao = dsDados.Tables[0].Rows[0]["ds_aplicacao"] == System.Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_aplicacao"].ToString();
            v_ds_razao_social_cliente = dsDados.Tables[0].Rows[0]["ds_razao_social_cliente"] == System.Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_razao_social_cliente"].ToString();
            v_ds_nome_fantasia_cliente = dsDados.Tables[0].Rows[0]["ds_nome_fantasia_cliente"] == System.Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_nome_fantasia_cliente"].ToString();
            v_ds_condicao_faturamento = dsDados.Tables[0].Rows[0]["ds_condicao_faturamento"] == System.Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
            // The field v_ds_executivo_conta is filled from the column ds_nome_executivo_conta, so
            // the column and field names differ here.
            v_ds_executivo_conta = dsDados.Tables[0].Rows[0]["ds_nome_executivo_conta"] == System.Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_nome_executivo_conta"].ToString();
            v_nr_ordem_compra = dsDados.Tables[0].Rows[0]["nr_ordem_compra"] == System.Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["nr_ordem_compra"].ToString();
            v_ds_prazo_enrega = dsDados.Tables[0].Rows[0]["ds_prazo_enrega"] == System.Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_prazo_enrega"].ToString();
            // The invoice quantity is read as a decimal, so fractional quantities are kept as
            // stored. A null gives decimal.MinValue.
            v_nr_quantidade_nota_fiscal = dsDados.Tables[0].Rows[0]["nr_quantidade_nota_fiscal"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dsDados.Tables[0].Rows[0]["nr_quantidade_nota_fiscal"]);
            v_cd_unidade_medida_nota_fiscal = dsDados.Tables[0].Rows[0]["cd_unidade_medida_nota_fiscal"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_unidade_medida_nota_fiscal"]);

            // From here many columns go through CarregaDataRowBoolean, CarregaDataRowInt,
            // CarregaDataRowDecimal and CarregaDataRowString, each taking the row and the column
            // name. How nulls are handled for these columns is decided inside those helpers, not
            // by the inline checks used above.
            v_fg_item_pendente = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_item_pendente");

            v_fg_liberado = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_liberado");

            v_ind_replicado = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "ind_replicado");

            v_cd_pedido_venda_replicado = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_pedido_venda_replicado");

            v_fg_envio_selo = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_envio_selo");

            v_ds_lista_cor_selo = dsDados.Tables[0].Rows[0]["ds_lista_cor_selo"] == System.Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["ds_lista_cor_selo"].ToString();

            v_vlr_previsao_icms = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_previsao_icms");

            v_vlr_previsao_ipi = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_previsao_ipi");

            v_vlr_previsao_icms_st = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_previsao_icms_st");

            v_vlr_previsao_pis = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_previsao_pis");

            v_nr_perc_desconto_ate_vencimento = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "nr_perc_desconto_ate_vencimento");

            v_vlr_previsao_cofins = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_previsao_cofins");

            v_cd_tipo_documento = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_tipo_documento");

            v_ds_tipo_documento = CarregaDataRowString(dsDados.Tables[0].Rows[0], "ds_tipo_documento");

            v_cd_centro_custo_pdv = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_centro_custo_pdv");

            // The integer returned by CarregaDataRowInt is cast straight to the enum, with no
            // check that it names a member.
            v_ind_status_financeiro = (eStatusFinanceiroPedidoVenda)CarregaDataRowInt(dsDados.Tables[0].Rows[0], "ind_status_financeiro");

            v_fg_liberado_financeiro = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_liberado_financeiro");

            v_fg_liberado_comercial = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_liberado_comercial");

            v_ind_status_transporte = (eStatusTransportePedidoVenda)CarregaDataRowInt(dsDados.Tables[0].Rows[0], "ind_status_transporte");

            if (dsDados.Tables[0].Columns.Contains("fg_pedido_terceirizacao"))
            {
                // fg_pedido_terceirizacao is optional here, whereas flags such as fg_pedido_pdv
                // further down are read without a Columns.Contains check and must be present.
                v_fg_pedido_terceirizacao = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_pedido_terceirizacao");
            }

            v_ind_frete = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "ind_frete");

            // Freight, expenses and carrier convert through ToString(), so Convert parses the
            // value as text using the current culture's number format instead of converting the
            // stored numeric type directly.
            v_vlr_frete = dsDados.Tables[0].Rows[0]["vlr_frete"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dsDados.Tables[0].Rows[0]["vlr_frete"].ToString());

            v_vlr_despesas = dsDados.Tables[0].Rows[0]["vlr_despesas"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dsDados.Tables[0].Rows[0]["vlr_despesas"].ToString());

            v_cd_transportadora = dsDados.Tables[0].Rows[0]["cd_transportadora"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_transportadora"].ToString());

            v_ind_pre_faturamento = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "ind_pre_faturamento");

            v_ind_tipo_loja = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "ind_tipo_loja");

            // This uses the same text-based conversion as the freight fields. A null platform code
            // gives int.MinValue.
            v_cd_plataforma_integracao = dsDados.Tables[0].Rows[0]["cd_plataforma_integracao"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_plataforma_integracao"].ToString());

            // The site order code is kept as text, with a null becoming string.Empty.
            v_cd_pedido_venda_site = dsDados.Tables[0].Rows[0]["cd_pedido_venda_site"] == System.Convert.DBNull ? string.Empty : dsDados.Tables[0].Rows[0]["cd_pedido_venda_site"].ToString();

            if (dsDados.Tables[0].Columns.Contains("fg_excecao_faturamento_automatico"))
            {
                v_fg_excecao_faturamento_automatico = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_excecao_faturamento_automatico");
            }
            
            if (dsDados.Tables[0].Columns.Contains("cd_endereco_entrega"))
            {
                v_cd_endereco_entrega = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_endereco_entrega");
            }

            // Each row of table 1 becomes one item line, built by the outsourcing segment's
            // clsPedidoVendaProduto. An empty table 1 adds no lines.
            v_pedido_venda_produto.Clear();
            // The list is cleared just above, so calling Carregar again on the same object
            // replaces the item lines instead of appending to them. Table 1 must exist even when
            // empty, or Tables[1] throws.
            foreach (DataRow dr in dsDados.Tables[1].Rows)
            {
                // Each item is built from its own DataRow using the outsourcing segment's product
                // class, and lines are added in table row order.
                clsPedidoVendaProduto pedidovendaproduto = new Segmento.Terceirista.clsPedidoVendaProduto(dr);
                v_pedido_venda_produto.Add(pedidovendaproduto);
            }

            // Both expedition fields get the same DataTable instance, table 2, so a change made
            // through one field shows through the other.
            v_tb_embalagens_expedicao = dsDados.Tables[2];

            v_tb_reserva_expedicao = dsDados.Tables[2];

            // Table 3 is also required. A DataSet with fewer than four tables throws here, after
            // the header and item lines have already been loaded.
            v_tb_notas_retorno_mercadoria = dsDados.Tables[3];

            v_fg_pedido_pdv = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_pedido_pdv");

            v_ind_tipo_desconto = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "ind_tipo_desconto");

            v_fg_pedido_amostra = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_pedido_amostra");

            v_vlr_desconto_boleto = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_desconto_boleto");

            v_nr_perc_desconto_boleto = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "nr_perc_desconto_boleto");

            v_vlr_pago_antecipado = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_pago_antecipado");
			
            v_vlr_antecipado_nf = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_antecipado_nf");

            v_fg_meia_nota = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_meia_nota");

            if (dsDados.Tables[0].Columns.Contains("cd_empresa_admin"))
            {
                v_cd_empresa_admin = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_empresa_admin");
            }

            if (dsDados.Tables[0].Columns.Contains("cd_inventario"))
            {
                v_cd_inventario = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_inventario");
            }

            if (dsDados.Tables[0].Columns.Contains("fg_feira"))
            {
                v_fg_feira = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_feira");
            }

            if (dsDados.Tables[0].Columns.Contains("ind_impressao_feira"))
            {
                // This optional column uses the inline DBNull check rather than a helper, so a
                // null gives int.MinValue directly.
                v_ind_impressao_feira = dsDados.Tables[0].Rows[0]["ind_impressao_feira"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(dsDados.Tables[0].Rows[0]["ind_impressao_feira"]);
            }

            if (dsDados.Tables[0].Columns.Contains("fg_tem_presente"))
            {
                v_fg_tem_presente = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_tem_presente");
            }

            if (dsDados.Tables[0].Columns.Contains("cd_endereco_presente"))
            {
                v_cd_endereco_presente = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_endereco_presente");
            }

            if (dsDados.Tables[0].Columns.Contains("cd_telefone_presente"))
            {
                v_cd_telefone_presente = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_telefone_presente");
            }

            if (dsDados.Tables[0].Columns.Contains("ds_contato"))
            {
                // The column ds_contato fills v_ds_contatoPresente, whose name differs from the
                // column.
                v_ds_contatoPresente = CarregaDataRowString(dsDados.Tables[0].Rows[0], "ds_contato");
            }

            if (dsDados.Tables[0].Columns.Contains("ds_mensagem"))
            {
                v_ds_mensagem = CarregaDataRowString(dsDados.Tables[0].Rows[0], "ds_mensagem");
            }

            if (dsDados.Tables[0].Columns.Contains("ind_destinacao"))
            {
                v_ind_destinacao = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "ind_destinacao");
            }

            if (dsDados.Tables[0].Columns.Contains("ind_modo_lancamento_financeiro"))
            {
                v_ind_modo_lancamento_financeiro = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "ind_modo_lancamento_financeiro");
            }

            if (dsDados.Tables[0].Columns.Contains("ind_tipo_logistica"))
            {
                v_ind_tipo_logistica = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "ind_tipo_logistica");
            }

            if (dsDados.Tables[0].Columns.Contains("ind_status_pedido_MLB"))
            {
                v_ind_status_pedido_MLB = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "ind_status_pedido_MLB");
            }

            if (dsDados.Tables[0].Columns.Contains("vlr_desconto_faixa"))
            {
                v_vlr_desconto_faixa = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_desconto_faixa");
            }

            if (dsDados.Tables[0].Columns.Contains("fg_intercompany"))
            {
                v_fg_intercompany = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_intercompany");
            }

            // endereco presente
            if (v_cd_endereco_presente != int.MinValue)
            {
                // This runs only after cd_endereco_presente has been read above. int.MinValue
                // means no gift address, and the nested Carregar is skipped. If the column was
                // absent, the test uses whatever value the field held before this call.
                v_endereco_presente.Carregar(v_cd_endereco_presente);
            }

            //telefone presente
            if (v_cd_telefone_presente != int.MinValue)
            {
                // The gift phone follows the same rule: the nested load is skipped when the code
                // is int.MinValue.
                v_telefone_presente.Carregar(v_cd_telefone_presente);
            }

            if (dsDados.Tables[0].Columns.Contains("fg_impresso"))
            {
                v_fg_impresso = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_impresso");
            }

            if (dsDados.Tables[0].Columns.Contains("fg_expedicao_parcial"))
            {
                v_fg_expedicao_parcial = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_expedicao_parcial");
            }

            if (dsDados.Tables[0].Columns.Contains("fg_reserva_pre_picking"))
            {
                v_fg_reserva_pre_picking = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_reserva_pre_picking");
            }

            if (dsDados.Tables[0].Columns.Contains("nr_referencia"))
            {
                v_nr_referencia = CarregaDataRowString(dsDados.Tables[0].Rows[0], "nr_referencia");
            }

            if (dsDados.Tables[0].Columns.Contains("nr_chave_referenciada"))
            {
                v_nr_chave_referenciada = CarregaDataRowString(dsDados.Tables[0].Rows[0], "nr_chave_referenciada");
            }
            
            if (dsDados.Tables[0].Columns.Contains("fg_picking_list_impresso"))
            {
                v_fg_picking_list_impresso = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_picking_list_impresso");
            }

            // The fifth table is optional. With exactly four tables the condition fails and
            // v_tb_condicao_faturamento keeps its previous value.
            if (dsDados.Tables.Count > 4)
            {
                v_tb_condicao_faturamento = dsDados.Tables[4];
            }

            if (dsDados.Tables[0].Columns.Contains("vlr_previsao_fundo_pobreza"))
            {
                v_vlr_previsao_fundo_pobreza = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_previsao_fundo_pobreza");
            }

            if (dsDados.Tables[0].Columns.Contains("nr_peso_bruto_pedido"))
            {
                v_nr_peso_bruto_pedido = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "nr_peso_bruto_pedido");
            }

            // Unlike the guarded flags around it, fg_utiliza_preco_fixo has no Columns.Contains
            // check, so the column must be present.
            v_fg_utiliza_preco_fixo = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_utiliza_preco_fixo");

            if (dsDados.Tables[0].Columns.Contains("fg_pedido_venda_troca"))
            {
                v_fg_pedido_venda_troca = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_pedido_venda_troca");
            }

            if (dsDados.Tables[0].Columns.Contains("fg_pedido_venda_encerra_expedicao"))
            {
                v_fg_pedido_venda_encerra_expedicao = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_pedido_venda_encerra_expedicao");
            }

            if (dsDados.Tables[0].Columns.Contains("vlr_credito_utilizado"))
            {
                v_vlr_credito_utilizado = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_credito_utilizado");
            }

            if (dsDados.Tables[0].Columns.Contains("cd_motivo_retorno_pv"))
            {
                v_cd_motivo_retorno_pv = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_motivo_retorno_pv");
            }

            if (dsDados.Tables[0].Columns.Contains("fg_permite_nfce"))
            {
                v_fg_permite_nfce = CarregaDataRowBoolean(dsDados.Tables[0].Rows[0], "fg_permite_nfce");
            }

            if (dsDados.Tables[0].Columns.Contains("vlr_desconto_produto_reais"))
            {
                // This is an inline DBNull check on an optional column; a null gives
                // decimal.MinValue.
                v_vlr_desconto_produto_reais = dsDados.Tables[0].Rows[0]["vlr_desconto_produto_reais"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(dsDados.Tables[0].Rows[0]["vlr_desconto_produto_reais"]);
            }

            if (dsDados.Tables[0].Columns.Contains("cd_tipo_pedido_venda"))
            {
                v_cd_tipo_pedido_venda = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "cd_tipo_pedido_venda");
            }

            if (dsDados.Tables[0].Columns.Contains("nr_DI"))
            {
                v_nr_DI = CarregaDataRowString(dsDados.Tables[0].Rows[0], "nr_DI");
            }

            if (dsDados.Tables[0].Columns.Contains("nr_perc_venda"))
            {
                v_nr_perc_venda = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "nr_perc_venda");
            }

            if (dsDados.Tables[0].Columns.Contains("vlr_total_ii"))
            {
                v_vlr_total_ii = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_total_ii");
            }

            if (dsDados.Tables[0].Columns.Contains("vlr_total_taxa_armazenagem"))
            {
                v_vlr_total_taxa_armazenagem = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_total_taxa_armazenagem");
            }

            if (dsDados.Tables[0].Columns.Contains("vlr_despachante"))
            {
                v_vlr_despachante = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_despachante");
            }

            if (dsDados.Tables[0].Columns.Contains("vlr_corretagem"))
            {
                v_vlr_corretagem = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_corretagem");
            }

            if (dsDados.Tables[0].Columns.Contains("vlr_cool_box"))
            {
                v_vlr_cool_box = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_cool_box");
            }

            if (dsDados.Tables[0].Columns.Contains("nr_perc_margem"))
            {
                v_nr_perc_margem = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "nr_perc_margem");
            }

            if (dsDados.Tables[0].Columns.Contains("vlr_frete_nacional_internacional"))
            {
                v_vlr_frete_nacional_internacional = CarregaDataRowDecimal(dsDados.Tables[0].Rows[0], "vlr_frete_nacional_internacional");
            }

            if (dsDados.Tables[0].Columns.Contains("ds_pais_origem"))
            {
                // These text columns need no DBNull test, because DBNull.ToString() returns an
                // empty string, which matches the string.Empty sentinel used elsewhere.
                v_ds_pais_origem = dsDados.Tables[0].Rows[0]["ds_pais_origem"].ToString();
            }

            // Rows[0].Table is table 0 itself, so this check is equivalent to the Columns.Contains
            // tests on dsDados.Tables[0].
            if (dsDados.Tables[0].Rows[0].Table.Columns.Contains("ds_responsavel"))
            {
                v_ds_responsavel = dsDados.Tables[0].Rows[0]["ds_responsavel"].ToString();
            }

            if (dsDados.Tables[0].Columns.Contains("ds_prescritor"))
            {
                v_ds_prescritor = dsDados.Tables[0].Rows[0]["ds_prescritor"].ToString();
            }

            if (dsDados.Tables[0].Columns.Contains("ds_paciente"))
            {
                v_ds_paciente = dsDados.Tables[0].Rows[0]["ds_paciente"].ToString();
            }

            if (dsDados.Tables[0].Columns.Contains("ind_incoterms"))
            {
                v_ind_incoterms = CarregaDataRowInt(dsDados.Tables[0].Rows[0], "ind_incoterms");
            }

            // The DataSet passed in is disposed here, so callers must not use it after this call.
            // The fields set from tables 2, 3 and 4 still reference tables that belonged to it.
            dsDados.Dispose();
        }

        #endregion
    }
}
