/*
 * Loads a paint-segment billing record into the fields of the general billing class. The
 * constructor sets the automatic-generation and selection procedure names. Carregar runs the
 * selection procedure, copies the header row into fields with DBNull mapped to MinValue, zero or
 * empty defaults, builds parcels from the second table through an overridable factory, and keeps
 * the phone and sales-order tables. Several columns are optional and are read only when the result
 * set includes them.
 */
using System;
using System.Data;

using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
namespace lormero.Negocio.Segmento.Tinta
{
    [Serializable]
    public class clsFaturamento : lormero.Negocio.clsFaturamento
    {

        #region Construtor
        /// <summary>
        /// Runs after the general billing constructor, so these two names replace whatever it
        /// assigned. Every other procedure name keeps the base value.
        /// </summary>
        public clsFaturamento()
        {
            c_pr_gera_automatico = "pr_segmento_tinta_faturamento_gera_automatico";
            c_pr_seleciona = "pr_faturamento_seleciona";
        }
        #endregion

        #region carregamento
        /// <summary>
        /// Requires at least four result tables and at least one row in the first. Rows[0] on an
        /// empty first table throws IndexOutOfRangeException.
        /// </summary>
        public override void Carregar(int codigoFaturamento, int codigoOperacaoFiscal)
        {

            DataSet ds_dados = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoFaturamento, codigoOperacaoFiscal));

            // These columns are converted with no DBNull check: client, billing condition, product
            // total, IPI, invoice total and fg_faturado. A null in any of them makes Convert throw
            // InvalidCastException.
            v_cd_cliente = Convert.ToInt32(ds_dados.Tables[0].Rows[0]["cd_cliente"]);
            v_ds_cliente = ds_dados.Tables[0].Rows[0]["ds_razao_social_cliente"].ToString();

            v_cd_executivo_conta = ds_dados.Tables[0].Rows[0]["cd_executivo_conta"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds_dados.Tables[0].Rows[0]["cd_executivo_conta"]);
            v_ds_executivo_conta = ds_dados.Tables[0].Rows[0]["ds_nome_executivo_conta"].ToString();

            // Optional column. When the procedure omits it, the field is not assigned and keeps
            // its current value.
            if (ds_dados.Tables[0].Columns.Contains("vlr_total_antecipado"))
                v_vlr_total_antecipado = ds_dados.Tables[0].Rows[0]["vlr_total_antecipado"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds_dados.Tables[0].Rows[0]["vlr_total_antecipado"]);
            // When this column is present, it is converted with no DBNull check, so it must hold a
            // value.
            if (ds_dados.Tables[0].Columns.Contains("fg_antecipado_igual_total_pedido_venda"))
                v_fg_antecipado_igual_total_pedido_venda = Convert.ToBoolean(ds_dados.Tables[0].Rows[0]["fg_antecipado_igual_total_pedido_venda"]);

            v_cd_condicao_faturamento = Convert.ToInt32(ds_dados.Tables[0].Rows[0]["cd_condicao_faturamento"]);
            v_ds_condicao_faturamento = ds_dados.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
            // Optional column. When present, a DBNull value becomes an empty string through
            // ToString.
            if (ds_dados.Tables[0].Columns.Contains("ds_tipo_documento"))
                v_ds_tipo_documento = ds_dados.Tables[0].Rows[0]["ds_tipo_documento"].ToString();
            v_vlr_total_prod = Convert.ToDecimal(ds_dados.Tables[0].Rows[0]["vlr_total_prod"]);
            v_vlr_ipi = Convert.ToDecimal(ds_dados.Tables[0].Rows[0]["vlr_ipi"]);

            v_vlr_total_nf = Convert.ToDecimal(ds_dados.Tables[0].Rows[0]["vlr_total_nf"]);
            // The billing code is taken from the argument rather than the row.
            v_cd_faturamento = codigoFaturamento;
            v_fg_faturado = Convert.ToBoolean(ds_dados.Tables[0].Rows[0]["fg_faturado"]);
            // Missing movement and freight indicators default to 0, not MinValue.
            v_ind_movimentacao = ds_dados.Tables[0].Rows[0]["ind_movimentacao"] == DBNull.Value ? Convert.ToInt32(0) : Convert.ToInt32(ds_dados.Tables[0].Rows[0]["ind_movimentacao"]);
            v_ind_frete = ds_dados.Tables[0].Rows[0]["ind_frete"] == DBNull.Value ? Convert.ToInt32(0) : Convert.ToInt32(ds_dados.Tables[0].Rows[0]["ind_frete"]);

            v_cd_operacao_fiscal = ds_dados.Tables[0].Rows[0]["cd_operacao_fiscal"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds_dados.Tables[0].Rows[0]["cd_operacao_fiscal"]);
            v_ds_observacao = ds_dados.Tables[0].Rows[0]["ds_observacao"] == DBNull.Value ? String.Empty : ds_dados.Tables[0].Rows[0]["ds_observacao"].ToString();
            v_ds_observacao_operao_fiscal = ds_dados.Tables[0].Rows[0]["ds_observacao_operao_fiscal"] == DBNull.Value ? String.Empty : ds_dados.Tables[0].Rows[0]["ds_observacao_operao_fiscal"].ToString();
            v_ds_placa = ds_dados.Tables[0].Rows[0]["ds_placa"] == DBNull.Value ? String.Empty : ds_dados.Tables[0].Rows[0]["ds_placa"].ToString();
            v_ds_uf_placa = ds_dados.Tables[0].Rows[0]["ds_uf_placa"] == DBNull.Value ? String.Empty : ds_dados.Tables[0].Rows[0]["ds_uf_placa"].ToString();
            v_ds_cliente_fone = ds_dados.Tables[0].Rows[0]["ds_cliente_fone"] == DBNull.Value ? String.Empty : ds_dados.Tables[0].Rows[0]["ds_cliente_fone"].ToString();
            v_dolar_faturamento = ds_dados.Tables[0].Rows[0]["vlr_dolar_faturamento"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds_dados.Tables[0].Rows[0]["vlr_dolar_faturamento"]);
            // Unlike the beverage override, a null ind_dolar_faturamento is accepted here and
            // becomes int.MinValue.
            v_ind_dolar_faturamento = ds_dados.Tables[0].Rows[0]["ind_dolar_faturamento"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds_dados.Tables[0].Rows[0]["ind_dolar_faturamento"]);
            v_ds_observacoes_comerciais_pedido_venda = ds_dados.Tables[0].Rows[0]["ds_observacoes_comerciais"] == DBNull.Value ? String.Empty : ds_dados.Tables[0].Rows[0]["ds_observacoes_comerciais"].ToString();
            v_nr_aliquota_iss = ds_dados.Tables[0].Rows[0]["nr_aliquota_iss"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds_dados.Tables[0].Rows[0]["nr_aliquota_iss"]);
            v_vlr_total_iss = ds_dados.Tables[0].Rows[0]["vlr_total_iss"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds_dados.Tables[0].Rows[0]["vlr_total_iss"]);
            v_vlr_total_servicos = ds_dados.Tables[0].Rows[0]["vlr_total_servicos"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds_dados.Tables[0].Rows[0]["vlr_total_servicos"]);

            if (ds_dados.Tables[0].Columns.Contains("cd_transportadora"))
                v_cd_transportadora = ds_dados.Tables[0].Rows[0]["cd_transportadora"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds_dados.Tables[0].Rows[0]["cd_transportadora"]);
            // The packaging and weight fields go through the inherited CarregaDataRow helpers
            // instead of inline DBNull checks. Unlike fg_presente and fg_espelho below, they are
            // not guarded by Columns.Contains.
            v_ds_especie = CarregaDataRowString(ds_dados.Tables[0].Rows[0], "ds_especie");
            v_vlr_qtde = CarregaDataRowDecimal(ds_dados.Tables[0].Rows[0], "nr_quantidade");
            v_dec_peso_bruto = CarregaDataRowDecimal(ds_dados.Tables[0].Rows[0], "nr_peso_bruto");
            v_dec_peso_liquido = CarregaDataRowDecimal(ds_dados.Tables[0].Rows[0], "nr_peso_liquido");

            if (ds_dados.Tables[0].Columns.Contains("fg_presente"))
                v_fg_presente = CarregaDataRowBoolean(ds_dados.Tables[0].Rows[0], "fg_presente");

            if(ds_dados.Tables[0].Columns.Contains("fg_espelho"))
                v_fg_espelho = CarregaDataRowBoolean(ds_dados.Tables[0].Rows[0], "fg_espelho");

            // Each parcel row goes through the virtual factory, so a subclass can supply its own
            // parcel type. Items are appended, and nothing here clears the list first.
            foreach (DataRow fatParcela in ds_dados.Tables[1].Rows)
            {
                IclsFaturamentoParcela item = (IclsFaturamentoParcela)this.newClsFaturamentoParcela(fatParcela);
                this.v_faturamento_parcela.Add(item);
            }

            // Tables 2 and 3 are stored as references before the DataSet is disposed.
            v_dt_telefones = ds_dados.Tables[2];
            v_dt_faturamento_pedido_venda = ds_dados.Tables[3];

            ds_dados.Dispose();


        }

        /// <summary>
        /// Parcel factories. Carregar calls the DataRow overload once per row of the second table.
        /// </summary>
        protected virtual lormero.Negocio.Interfaces.IclsFaturamentoParcela newClsFaturamentoParcela()
        {
            return new clsFaturamentoParcela();
        }
        protected virtual lormero.Negocio.Interfaces.IclsFaturamentoParcela newClsFaturamentoParcela(DataRow dr)
        {
            return new clsFaturamentoParcela(dr);
        }
        #endregion
    }
}
