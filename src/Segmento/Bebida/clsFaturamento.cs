/*
 * Loads a beverage-segment billing record from stored procedures into state inherited through the
 * paint-segment class. The constructor swaps in this segment's procedure names, which the loaders
 * then pass to SqlHelper. Carregar maps the header row onto inherited fields, turns each row of
 * the second table into a parcel object through the virtual factory, and keeps the third and
 * fourth tables as they are. A lighter overload reads only the observation, client and NF-e
 * indicator, and CarregarItensEntrada returns entry-note items as a table.
 */
using System;
using System.Data;

using lormero.AcessoDados;
using lormero.Negocio.Interfaces;
namespace lormero.Negocio.Segmento.Bebida
{
    [Serializable]
    public class clsFaturamento : lormero.Negocio.Segmento.Tinta.clsFaturamento
    {

        #region Construtor
        /// <summary>
        /// Runs after the paint-segment constructor, so these assignments replace the procedure
        /// names it set. Any name not assigned here keeps the value from the base chain.
        /// </summary>
        public clsFaturamento()
        {
            c_pr_gera_automatico = "pr_segmento_bebida_faturamento_gera_automatico";
            c_pr_faturamento_seleciona_observacao = "pr_faturamento_seleciona_observacao";
            c_pr_seleciona = "pr_faturamento_seleciona";
            c_pr_faturamento_entrada_seleciona = "pr_faturamento_entrada_seleciona";
        }
        #endregion

        #region carregamento
        /// <summary>
        /// Overrides the paint-segment load. It reads ind_tipo_faturamento, which that version
        /// skips, and does not read the advance-payment, document-type, packaging, weight,
        /// fg_presente or fg_espelho columns, so those fields keep whatever values the instance
        /// already held.
        /// </summary>
        public override void Carregar(int codigoFaturamento, int codigoOperacaoFiscal)
        {


            // The procedure must return at least four tables and at least one row in the first. If
            // the first table is empty, Rows[0] throws IndexOutOfRangeException.
            DataSet ds_dados = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoFaturamento, codigoOperacaoFiscal));

            // These columns are converted without a DBNull check: client, billing condition,
            // product total, IPI, invoice total, fg_faturado and ind_dolar_faturamento. A null in
            // any of them makes Convert throw InvalidCastException.
            v_cd_cliente = Convert.ToInt32(ds_dados.Tables[0].Rows[0]["cd_cliente"]);
            v_ds_cliente = ds_dados.Tables[0].Rows[0]["ds_razao_social_cliente"].ToString();

            // Nullable codes and amounts become int.MinValue or Decimal.MinValue, which this code
            // uses to mark a missing value. Nullable strings become String.Empty.
            v_cd_executivo_conta = ds_dados.Tables[0].Rows[0]["cd_executivo_conta"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds_dados.Tables[0].Rows[0]["cd_executivo_conta"]);
            v_ds_executivo_conta = ds_dados.Tables[0].Rows[0]["ds_nome_executivo_conta"].ToString();

            v_cd_condicao_faturamento = Convert.ToInt32(ds_dados.Tables[0].Rows[0]["cd_condicao_faturamento"]);
            v_ds_condicao_faturamento = ds_dados.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
            v_vlr_total_prod = Convert.ToDecimal(ds_dados.Tables[0].Rows[0]["vlr_total_prod"]);
            v_vlr_ipi = Convert.ToDecimal(ds_dados.Tables[0].Rows[0]["vlr_ipi"]);

            v_vlr_total_nf = Convert.ToDecimal(ds_dados.Tables[0].Rows[0]["vlr_total_nf"]);
            // The billing code is taken from the argument, not from the returned row.
            v_cd_faturamento = codigoFaturamento;
            v_fg_faturado = Convert.ToBoolean(ds_dados.Tables[0].Rows[0]["fg_faturado"]);
            // Unlike the other nullable fields, the movement and freight indicators fall back to 0
            // instead of MinValue.
            v_ind_movimentacao = ds_dados.Tables[0].Rows[0]["ind_movimentacao"] == DBNull.Value ? Convert.ToInt32(0) : Convert.ToInt32(ds_dados.Tables[0].Rows[0]["ind_movimentacao"]);
            v_ind_frete = ds_dados.Tables[0].Rows[0]["ind_frete"] == DBNull.Value ? Convert.ToInt32(0) : Convert.ToInt32(ds_dados.Tables[0].Rows[0]["ind_frete"]);

            v_cd_operacao_fiscal = ds_dados.Tables[0].Rows[0]["cd_operacao_fiscal"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds_dados.Tables[0].Rows[0]["cd_operacao_fiscal"]);
            v_ds_observacao = ds_dados.Tables[0].Rows[0]["ds_observacao"] == DBNull.Value ? String.Empty : ds_dados.Tables[0].Rows[0]["ds_observacao"].ToString();
            v_ds_observacao_operao_fiscal = ds_dados.Tables[0].Rows[0]["ds_observacao_operao_fiscal"] == DBNull.Value ? String.Empty : ds_dados.Tables[0].Rows[0]["ds_observacao_operao_fiscal"].ToString();
            v_ds_placa = ds_dados.Tables[0].Rows[0]["ds_placa"] == DBNull.Value ? String.Empty : ds_dados.Tables[0].Rows[0]["ds_placa"].ToString();
            v_ds_uf_placa = ds_dados.Tables[0].Rows[0]["ds_uf_placa"] == DBNull.Value ? String.Empty : ds_dados.Tables[0].Rows[0]["ds_uf_placa"].ToString();
            v_ds_cliente_fone = ds_dados.Tables[0].Rows[0]["ds_cliente_fone"] == DBNull.Value ? String.Empty : ds_dados.Tables[0].Rows[0]["ds_cliente_fone"].ToString();
            v_dolar_faturamento = ds_dados.Tables[0].Rows[0]["vlr_dolar_faturamento"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds_dados.Tables[0].Rows[0]["vlr_dolar_faturamento"]);
            v_ind_dolar_faturamento = Convert.ToInt32(ds_dados.Tables[0].Rows[0]["ind_dolar_faturamento"]);
            v_ds_observacoes_comerciais_pedido_venda = ds_dados.Tables[0].Rows[0]["ds_observacoes_comerciais"] == DBNull.Value ? String.Empty : ds_dados.Tables[0].Rows[0]["ds_observacoes_comerciais"].ToString();
            v_nr_aliquota_iss = ds_dados.Tables[0].Rows[0]["nr_aliquota_iss"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds_dados.Tables[0].Rows[0]["nr_aliquota_iss"]);
            v_vlr_total_iss = ds_dados.Tables[0].Rows[0]["vlr_total_iss"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds_dados.Tables[0].Rows[0]["vlr_total_iss"]);
            v_vlr_total_servicos = ds_dados.Tables[0].Rows[0]["vlr_total_servicos"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(ds_dados.Tables[0].Rows[0]["vlr_total_servicos"]);
            v_ind_tipo_faturamento = ds_dados.Tables[0].Rows[0]["ind_tipo_faturamento"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds_dados.Tables[0].Rows[0]["ind_tipo_faturamento"]);

            // Read only when the procedure returns this column. Otherwise v_cd_transportadora is
            // left unchanged.
            if (ds_dados.Tables[0].Columns.Contains("cd_transportadora"))
                v_cd_transportadora = ds_dados.Tables[0].Rows[0]["cd_transportadora"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds_dados.Tables[0].Rows[0]["cd_transportadora"]);

            // Each parcel row is built through newClsFaturamentoParcela and appended to the
            // existing list. Nothing here clears the list, so a second load on the same instance
            // adds the rows again; for example, two parcel rows loaded twice give four items.
            foreach (DataRow fatParcela in ds_dados.Tables[1].Rows)
            {
                IclsFaturamentoParcela item = (IclsFaturamentoParcela)this.newClsFaturamentoParcela(fatParcela);
                this.v_faturamento_parcela.Add(item);
            }

            // The phone and sales-order tables are kept as DataTable references, taken before the
            // DataSet is disposed.
            v_dt_telefones = ds_dados.Tables[2];
            v_dt_faturamento_pedido_venda = ds_dados.Tables[3];

            ds_dados.Dispose();


        }
        /// <summary>
        /// Carrega o clsFaturamento com apenas codigoCliente, indNfe e dsObservacao
        /// </summary>
        public void Carregar(int nr_rps)
        {

            // Unlike the full load, this fills only the observation, the client code and ind_nfe
            // from the first row, mapping DBNull to String.Empty or Int32.MinValue. Every other
            // field is left untouched, and an empty result throws IndexOutOfRangeException.
            DataSet ds_dados = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_faturamento_seleciona_observacao, MinValueToNull(nr_rps));

            v_ds_observacao = ds_dados.Tables[0].Rows[0]["ds_observacao"] == DBNull.Value ? String.Empty : ds_dados.Tables[0].Rows[0]["ds_observacao"].ToString();
            v_cd_cliente = ds_dados.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds_dados.Tables[0].Rows[0]["cd_cliente"]);
            v_ind_nfe = ds_dados.Tables[0].Rows[0]["ind_nfe"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds_dados.Tables[0].Rows[0]["ind_nfe"]);



            ds_dados.Dispose();


        }



        /// <summary>
        /// Carrega os itens da nota fiscal de entrada
        /// </summary>
        public System.Data.DataTable CarregarItensEntrada(int nr_nota_fiscal, int nr_percentual_quantidade, int cd_fornecedor)
        {
            // Returns only the first table of the result. The note number, percentage and supplier
            // are passed to the procedure in that order.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_faturamento_entrada_seleciona, MinValueToNull(nr_nota_fiscal, nr_percentual_quantidade,cd_fornecedor)).Tables[0];



        }



        #region Protected

        /// <summary>
        /// Parcel factories declared with the same signatures as the paint-segment ones. Calls made
        /// from this class's Carregar bind to these methods, and a subclass can override them to
        /// supply its own parcel type.
        /// </summary>
        protected virtual lormero.Negocio.Interfaces.IclsFaturamentoParcela newClsFaturamentoParcela()
        {
            return new clsFaturamentoParcela();
        }
        /// <summary>
        /// Builds one parcel from a row of the second result table.
        /// </summary>
        protected virtual lormero.Negocio.Interfaces.IclsFaturamentoParcela newClsFaturamentoParcela(DataRow dr)
        {
            return new clsFaturamentoParcela(dr);
        }
        #endregion



        #endregion


    }
}
