/*
 * Loads and changes billing records through stored procedures. Carregar reads one record into the
 * object's fields from a multi-table result: the header from table 0, installments from table 1,
 * phones from table 2, and optional tables 3 and 4 when present. A database null becomes a
 * sentinel rather than a null field. The other methods each run one procedure for a billing code:
 * one lists related orders, one cancels or returns a billing, and one records electronic invoice
 * status. Cancelar can also call a remote invoice service.
 */
using System;
using System.Data;
using System.Configuration;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public partial class clsFaturamento : clsBase, IclsFaturamento
    {
        /// <summary>
        /// Reads only row 0 of table 0, so the procedure must return at least one header row or the
        /// first read throws. A database null becomes int.MinValue or decimal.MinValue for numbers,
        /// false or 0 for flags, and string.Empty for text. For example, a NULL cd_cliente gives
        /// int.MinValue, and 42 gives 42.
        /// </summary>
        public virtual void Carregar(int codigoFaturamento, int codigoOperacaoFiscal)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona
                , MinValueToNull(codigoFaturamento, codigoOperacaoFiscal));

            v_cd_cliente = ds.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
            // No null check is needed here: ToString on DBNull.Value yields an empty string, so a
            // null name becomes "".
            v_ds_cliente = ds.Tables[0].Rows[0]["ds_razao_social_cliente"].ToString();

            v_cd_executivo_conta = ds.Tables[0].Rows[0]["cd_executivo_conta"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_executivo_conta"]);
            v_ds_executivo_conta = ds.Tables[0].Rows[0]["ds_nome_executivo_conta"].ToString();

            v_ds_condicao_faturamento = ds.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
            v_cd_condicao_faturamento = ds.Tables[0].Rows[0]["cd_condicao_faturamento"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_condicao_faturamento"]);
            v_vlr_total_prod = ds.Tables[0].Rows[0]["vlr_total_prod"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total_prod"]);
            v_vlr_ipi = ds.Tables[0].Rows[0]["vlr_ipi"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_ipi"]);
            v_vlr_total_nf = ds.Tables[0].Rows[0]["vlr_total_nf"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total_nf"]);
            // The billing code comes from the parameter rather than the row, so it matches
            // whatever the caller passed.
            v_cd_faturamento = codigoFaturamento;
            v_fg_faturado = ds.Tables[0].Rows[0]["fg_faturado"] == DBNull.Value ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_faturado"]);
            // Unlike most numeric fields, these two indicators fall back to 0 rather than
            // int.MinValue, so a null reads as a real value.
            v_ind_movimentacao = ds.Tables[0].Rows[0]["ind_movimentacao"] == DBNull.Value ? Convert.ToInt32(0) : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_movimentacao"]);
            v_ind_frete = ds.Tables[0].Rows[0]["ind_frete"] == DBNull.Value ? Convert.ToInt32(0) : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_frete"]);
            v_cd_operacao_fiscal = ds.Tables[0].Rows[0]["cd_operacao_fiscal"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_operacao_fiscal"]);
            v_ds_observacao = ds.Tables[0].Rows[0]["ds_observacao"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_observacao"].ToString();
            v_ds_observacao_operao_fiscal = ds.Tables[0].Rows[0]["ds_observacao_operao_fiscal"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_observacao_operao_fiscal"].ToString();
            v_ds_placa = ds.Tables[0].Rows[0]["ds_placa"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_placa"].ToString();
            v_ds_uf_placa = ds.Tables[0].Rows[0]["ds_uf_placa"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_uf_placa"].ToString();
            v_ds_cliente_fone = ds.Tables[0].Rows[0]["ds_cliente_fone"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_cliente_fone"].ToString();
            v_dolar_faturamento = ds.Tables[0].Rows[0]["vlr_dolar_faturamento"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_dolar_faturamento"]);
            v_ind_dolar_faturamento = ds.Tables[0].Rows[0]["ind_dolar_faturamento"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_dolar_faturamento"]);
            v_ds_observacoes_comerciais_pedido_venda = ds.Tables[0].Rows[0]["ds_observacoes_comerciais"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_observacoes_comerciais"].ToString();
            v_nr_aliquota_iss = ds.Tables[0].Rows[0]["nr_aliquota_iss"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_aliquota_iss"]);
            v_vlr_total_iss = ds.Tables[0].Rows[0]["vlr_total_iss"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total_iss"]);
            v_vlr_total_servicos = ds.Tables[0].Rows[0]["vlr_total_servicos"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_total_servicos"]);
            v_ind_tipo_faturamento = ds.Tables[0].Rows[0]["ind_tipo_faturamento"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_tipo_faturamento"]);
            // Requires both that table 3 exists and that it has a row; without a row,
            // v_cd_inventario keeps its previous value.
            if (ds.Tables.Count > 3 && ds.Tables[3].Rows.Count > 0)
            {
                v_cd_inventario = ds.Tables[3].Rows[0]["cd_inventario"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[3].Rows[0]["cd_inventario"]); 
            }
            v_nr_codigo_requisicao_compra = ds.Tables[0].Rows[0]["nr_codigo_requisicao_compra"] == DBNull.Value ? string.Empty : Convert.ToString(ds.Tables[0].Rows[0]["nr_codigo_requisicao_compra"]);
            v_nr_rps = ds.Tables[0].Rows[0]["nr_rps"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_rps"]); 			

            // These four reads depend on the column being in the result. When it is absent, the
            // field is not touched and keeps any earlier value.
            if (ds.Tables[0].Columns.Contains("cd_transportadora"))
                v_cd_transportadora = ds.Tables[0].Rows[0]["cd_transportadora"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_transportadora"]);

            if (ds.Tables[0].Columns.Contains("cd_montagem_carga"))
                v_cd_montagem_carga = ds.Tables[0].Rows[0]["cd_montagem_carga"] == DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_montagem_carga"]);

            if (ds.Tables[0].Columns.Contains("nr_nota_fiscal"))
                v_nr_nota_fiscal = CarregaDataRowInt(ds.Tables[0].Rows[0], "nr_nota_fiscal");

            if (ds.Tables[0].Columns.Contains("nr_referencia"))
                v_nr_referencia = ds.Tables[0].Rows[0]["nr_referencia"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["nr_referencia"].ToString();

            clsFaturamentoParcela faturamentoParcela;
            // Each installment row becomes one clsFaturamentoParcela appended to
            // v_faturamento_parcela. The list is not cleared here, so loading twice into the same
            // instance adds the installments again.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                faturamentoParcela = new clsFaturamentoParcela(dr);
                v_faturamento_parcela.Add(faturamentoParcela);
            }
            // Table 2 is stored as-is without a count check, so the procedure must always return
            // at least three tables.
            v_dt_telefones = ds.Tables[2];

            // Like the guarded read above, table 3 is optional, so this field is set only when it exists.
            if (ds.Tables.Count > 3)
                v_dt_faturamento_pedido_venda = ds.Tables[3];

            // The full billing table is kept only when it has rows; an empty table 4 leaves the
            // field unchanged.
            if (ds.Tables.Count > 4 && ds.Tables[4].Rows.Count > 0)
                v_dt_faturamento_completa = ds.Tables[4];

            ds.Dispose();

        }

        /// <summary>
        /// Runs the same procedure as PesqusarPedidosAfinsPacking but hands back only its first
        /// table.
        /// </summary>
        public DataTable PesqusarPedidosAfins(int codigoFaturamento)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_faturamento_pedido_venda_afim_seleciona
                , MinValueToNull(codigoFaturamento));

            return ds.Tables[0];
        }

        /// <summary>
        /// Returns the whole DataSet, for callers that need more than the first table.
        /// </summary>
        public DataSet PesqusarPedidosAfinsPacking(int codigoFaturamento)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_faturamento_pedido_venda_afim_seleciona
                , MinValueToNull(codigoFaturamento));
        }

        public DataTable PesqusarOrdensServicoAfins(int codigoFaturamento)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_faturamento_ordem_servico_afim_seleciona
                , MinValueToNull(codigoFaturamento));

            return ds.Tables[0];
        }

        /// <summary>
        /// The database cancellation runs first and on its own. If the remote call later throws,
        /// the procedure has already executed, and nothing here undoes it.
        /// </summary>
        public void Cancelar(int codigoEmpresaAdmin ,int cd_faturamento,int cd_usuario, bool UtilizaNFe , string justificativa, int NumeroNFe, int tpAmb)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_faturamento_cancela
                , MinValueToNull(new Object[] { cd_faturamento, cd_usuario }));

            // Only when UtilizaNFe is true does the cancellation also go to the remote invoice
            // service. The service gets the company code, invoice number, justification and user.
            if(UtilizaNFe)
            {
                lormero.Negocio.NFe.lormeRoNFe ws = new NFe.lormeRoNFe();
                AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
                // The service address comes from the "lormero.WebService" app setting on every
                // call. If the key is missing, GetValue throws before any remote call is made.
                ws.Url = configurationAppSettings.GetValue("lormero.WebService", typeof(string)).ToString();

                ws.CancelarNotaFiscalEletronicaNaoAssinada(codigoEmpresaAdmin, NumeroNFe, justificativa, cd_usuario, 0 , "SERVICE_ACCESS_KEY_PLACEHOLDER" );
            }
        }

        /// <summary>
        /// Returns the first column of the first row of table 0, converted to int. It returns 0
        /// only when the procedure gives back no table at all; a table with no rows throws on the
        /// read.
        /// </summary>
        public virtual int Retornar(int cd_faturamento,int cd_pedido_venda,int cd_usuario)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_faturamento_retorna
                , MinValueToNull(new Object[] { cd_faturamento, cd_pedido_venda, cd_usuario }));

            if (ds.Tables.Count > 0)
            {
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }

            return 0;
        }

        /// <summary>
        /// Arguments are passed by position, so their order must match the parameters of the update
        /// procedure.
        /// </summary>
        public void AtualizarStatusNFe(int numeroNF, int statusNFe , int codigousuario,string chaveacesso,bool fgNfc)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_faturamento_atualiza_nfe
                , MinValueToNull(new Object[] { numeroNF, statusNFe, codigousuario, chaveacesso ,fgNfc}));
        }

        /// <summary>
        /// Same positional rule as AtualizarStatusNFe, with the RPS number placed ahead of the
        /// invoice number.
        /// </summary>
        public void AtualizarStatusNFSe(int nr_rps, int numeroNF, int statusNFe, int codigousuario, string chaveacesso)
        {
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_faturamento_atualiza_nfse
                , MinValueToNull(new Object[] { nr_rps, numeroNF, statusNFe, codigousuario, chaveacesso }));
        }
    }
}
