/*
 * Heat-treatment billing record. The constructor points two inherited procedure names at this
 * segment's procedures, and Carregar fills the billing fields from one call to the select
 * procedure. That call must return five tables: the header row, installments, client phones,
 * service orders and a packaging row. Installment objects are built through virtual factory
 * methods that a subclass can override.
 */
using System;
using System.Data;

using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.TratamentoTermico
{
    [Serializable]
    public class clsFaturamento : lormero.Negocio.clsFaturamento
    {

        /// <summary>
        /// Runs after the base constructor, so these two names replace the base ones. Every other
        /// procedure name stays as the base set it.
        /// </summary>
        public clsFaturamento()
            : base()
        {
            //Armazena uma referência dos procedimentos da classe atual
            c_pr_gera_automatico = "pr_segmento_tratamentotermico_faturamento_gera_automatico";
            c_pr_seleciona = "pr_segmento_tratamentotermico_faturamento_seleciona";
        }

        /// <summary>
        /// Most nullable columns map to markers: int fields to int.MinValue, decimals to
        /// decimal.MinValue, strings to String.Empty, and ind_movimentacao and ind_frete to 0.
        /// Columns converted directly must be non-null or the conversion throws. These include
        /// cd_cliente, cd_condicao_faturamento, the three totals, fg_faturado and
        /// ind_dolar_faturamento.
        /// </summary>
        override public void Carregar(int codigoFaturamento, int codigoOperacaoFiscal)
        {

            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona,
              clsBase.MinValueToNull(codigoFaturamento, codigoOperacaoFiscal));

            // Table 0 needs at least one row, or Rows[0] throws here before any field is set.
            v_cd_cliente = System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
            v_ds_cliente = ds.Tables[0].Rows[0]["ds_razao_social_cliente"].ToString();
            v_cd_executivo_conta = ds.Tables[0].Rows[0]["cd_executivo_conta"] == DBNull.Value ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_executivo_conta"]);
            v_ds_executivo_conta = ds.Tables[0].Rows[0]["ds_nome_executivo_conta"].ToString();
            v_cd_condicao_faturamento = System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_condicao_faturamento"]);
            v_ds_condicao_faturamento = ds.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
            v_vlr_total_prod = System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total_prod"]);
            v_vlr_ipi = System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_ipi"]);
            v_vlr_total_nf = System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total_nf"]);
            // Taken from the argument. cd_operacao_fiscal, by contrast, is read from the row
            // below.
            v_cd_faturamento = codigoFaturamento;
            v_fg_faturado = System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_faturado"]);

            v_ind_movimentacao = ds.Tables[0].Rows[0]["ind_movimentacao"] == DBNull.Value
                                                                ? System.Convert.ToInt32(0)
                                                                : System.Convert.ToInt32(ds.Tables[0].Rows[0]["ind_movimentacao"]);

            v_ind_frete = ds.Tables[0].Rows[0]["ind_frete"] == DBNull.Value
                                                                ? System.Convert.ToInt32(0)
                                                                : System.Convert.ToInt32(ds.Tables[0].Rows[0]["ind_frete"]);


            v_cd_operacao_fiscal = ds.Tables[0].Rows[0]["cd_operacao_fiscal"] == DBNull.Value ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_operacao_fiscal"]);
            v_ds_observacao = ds.Tables[0].Rows[0]["ds_observacao"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_observacao"].ToString();
            v_ds_observacao_operao_fiscal = ds.Tables[0].Rows[0]["ds_observacao_operao_fiscal"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_observacao_operao_fiscal"].ToString();
            v_ds_placa = ds.Tables[0].Rows[0]["ds_placa"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_placa"].ToString();
            v_ds_uf_placa = ds.Tables[0].Rows[0]["ds_uf_placa"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_uf_placa"].ToString();
            v_ds_cliente_fone = ds.Tables[0].Rows[0]["ds_cliente_fone"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_cliente_fone"].ToString();
            v_dolar_faturamento = ds.Tables[0].Rows[0]["vlr_dolar_faturamento"] == DBNull.Value ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_dolar_faturamento"]);
            v_ind_dolar_faturamento = System.Convert.ToInt32(ds.Tables[0].Rows[0]["ind_dolar_faturamento"]);
            v_ds_observacoes_comerciais_pedido_venda = ds.Tables[0].Rows[0]["ds_observacoes_comerciais"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_observacoes_comerciais"].ToString();
            v_nr_aliquota_iss = ds.Tables[0].Rows[0]["nr_aliquota_iss"] == DBNull.Value ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_aliquota_iss"]);
            // The ISS total and the services total are each filled from their own columns.
            v_vlr_total_iss = ds.Tables[0].Rows[0]["vlr_total_iss"] == DBNull.Value ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total_iss"]);
            v_vlr_total_servicos = ds.Tables[0].Rows[0]["vlr_total_servicos"] == DBNull.Value ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total_servicos"]);
            v_ds_uf_cliente = ds.Tables[0].Rows[0]["ds_uf_cliente"] == DBNull.Value ? String.Empty : ds.Tables[0].Rows[0]["ds_uf_cliente"].ToString();

            // Table 4 also needs at least one row, and only its first row is read.
            v_cd_embalagem = ds.Tables[4].Rows[0]["cd_embalagem"] == DBNull.Value ? int.MinValue : System.Convert.ToInt32(ds.Tables[4].Rows[0]["cd_embalagem"]);
            v_nr_quantidade_embalagem = ds.Tables[4].Rows[0]["nr_quantidade_embalagem"] == DBNull.Value ? int.MinValue : System.Convert.ToInt32(ds.Tables[4].Rows[0]["nr_quantidade_embalagem"]);

            // Read only when the result carries this column. Otherwise v_cd_transportadora keeps
            // whatever value it held before the call.
            if (ds.Tables[0].Columns.Contains("cd_transportadora"))
            {
                v_cd_transportadora = ds.Tables[0].Rows[0]["cd_transportadora"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_transportadora"]);
            }
            //carregar o dataset de parcelas
            clsFaturamentoParcela faturamentoParcela;
            // Installments are appended to v_faturamento_parcela without clearing it, so a second
            // Carregar on the same instance adds the same rows again.
            foreach (DataRow dtRwParcela in ds.Tables[1].Rows)
            {
                // The factory result is cast to clsFaturamentoParcela. An override of
                // newClsFaturamentoParcela must return that type or a subclass of it, or this cast
                // throws InvalidCastException.
                faturamentoParcela = (clsFaturamentoParcela)newClsFaturamentoParcela(dtRwParcela);
                v_faturamento_parcela.Add(faturamentoParcela);

            }

            //Preenche a variável dt_telefones com a tabela relativa ao retorno da
            //stored procedure que lista os telefones do cliente
            this.v_dt_telefones = ds.Tables[2];

            //Preenche a variável com a tabela das ordens de serviço
            this.v_dt_ordem_servico = ds.Tables[3];

            ds.Dispose();
        }
        /// <summary>
        /// Lets a subclass supply its own installment type. This parameterless factory builds an
        /// empty installment, and Carregar does not call it.
        /// </summary>
        protected virtual lormero.Negocio.Interfaces.IclsFaturamentoParcela newClsFaturamentoParcela()
        {
            return new clsFaturamentoParcela();
        }
        protected virtual lormero.Negocio.Interfaces.IclsFaturamentoParcela newClsFaturamentoParcela(DataRow dr)
        {
            return new clsFaturamentoParcela(dr);
        }
    }
}
