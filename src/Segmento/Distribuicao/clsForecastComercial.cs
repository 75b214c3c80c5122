/*
 * Points the inherited forecast logic at the Distribuicao stored procedures, and adds searches and
 * a load by code. Every query goes through SqlHelper. Its arguments are wrapped by MinValueToNull
 * in a fixed positional order that the procedure's parameters depend on. Carregar reuses the plain
 * select procedure with only the last slot filled. It copies the first returned row into the
 * inherited fields.
 */
using System;
using System.Data;

using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Distribuicao
{
    /// <summary>
    /// Classe de controle de Forecast Comercial
    /// </summary>
    public class clsForecastComercial : lormero.Negocio.clsForecastComercial
    {

        /// <summary>
        /// Construtor que inicializa as variaveis de stored procedures
        /// </summary>
        public clsForecastComercial()
        {
            // The base constructor runs first, so these assignments replace its procedure names.
            // Inherited members that read these fields then call the Distribuicao procedures.
            c_pr_inclui = "pr_segmento_distribuicao_forecast_inclui";
            c_pr_altera = "pr_segmento_distribuicao_forecast_altera";
            c_pr_seleciona = "pr_segmento_distribuicao_forecast_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_distribuicao_forecast_seleciona_paginada";
        }

        public DataTable Pesquisar(DateTime data_inicial, DateTime data_final, Int32 codigoExecutivo, bool novonegocio)
        {
            // The fifth slot, which Carregar uses for the forecast code, is null here so the date,
            // executive and new-business filters drive the search. Only the first table is
            // returned.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, 
                                            MinValueToNull(data_inicial, data_final, codigoExecutivo, novonegocio, null)).Tables[0];
        }

        public DataSet Pesquisar(DateTime data_inicial, DateTime data_final, Int32 codigoExecutivo, bool novonegocio,
                                 int pageSize, int pageNumber, string strSortExpression)
        {
            // The arguments go in as pageNumber then pageSize, the reverse of the signature,
            // because position decides which procedure parameter receives each value.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_paginada,MinValueToNull(data_inicial, 
                                            data_final, codigoExecutivo, novonegocio, null, pageNumber, pageSize, strSortExpression));
        }

        #region Métodos Abstratos Herdados
        public override void Carregar(int codigoForecast)
        {
            // This is the same procedure as the unpaged search. Here the four filter slots are
            // null and only the forecast code is set.
            DataSet dsDados = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona,
                                                       MinValueToNull(null, null, null, null, codigoForecast));

            // An unknown code yields no rows, and then Rows[0] throws before any field below is
            // set.
            this.v_cd_forecast = codigoForecast;
            // Null amount and null executive come back as Decimal.MinValue and Int32.MinValue, and
            // null text as String.Empty, so the fields never hold DBNull.
            this.v_vlr_total = dsDados.Tables[0].Rows[0]["vlr_total"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dsDados.Tables[0].Rows[0]["vlr_total"]);
            this.v_cd_executivo_conta = dsDados.Tables[0].Rows[0]["cd_executivo_conta"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_executivo_conta"]);
            this.v_ds_observacoes = dsDados.Tables[0].Rows[0]["ds_observacoes"] == DBNull.Value ? String.Empty : dsDados.Tables[0].Rows[0]["ds_observacoes"].ToString();
            this.v_fg_novo_negocio = Convert.ToBoolean(dsDados.Tables[0].Rows[0]["fg_novo_negocio"]);
            this.v_dt_forecast = Convert.ToDateTime(dsDados.Tables[0].Rows[0]["dt_forecast"]);
            this.v_ds_nomeExecutivo = dsDados.Tables[0].Rows[0]["executivo_conta"] == DBNull.Value ? string.Empty : dsDados.Tables[0].Rows[0]["executivo_conta"].ToString();

            // The product table is optional. When the procedure returns one table, v_arr_produto
            // keeps whatever it held before.
            if (dsDados.Tables.Count > 1)
            {
                this.v_arr_produto = dsDados.Tables[1];
            }

            dsDados.Dispose();
        }
        #endregion
    }
}
