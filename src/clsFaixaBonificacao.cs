/*
 * Stores one bonus band, a decimal band value paired with a bonus percentage, and reads or writes
 * it through five stored procedures via SqlHelper. Both fields start at Decimal.MinValue, and
 * every parameter set passes through MinValueToNull before it is sent. Carregar fills the object
 * by running Selecionar with the current band value, so the band value must be set first. Inserir
 * and Alterar send both fields plus CodigoUsuario, while Excluir and Selecionar send only the band
 * value.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsFaixaBonificacao : clsBase
    {
        #region Propriedades

        //INSERE
        private const string c_pr_inclui = "pr_faixa_bonificacao_inclui";
        //ALTERA
        private const string c_pr_altera = "pr_faixa_bonificacao_altera";
        //EXCLUI 
        private const string c_pr_exclui = "pr_faixa_bonificacao_exclui";
        //SELECIONA
        private const string c_pr_seleciona = "pr_faixa_bonificacao_seleciona";
        //SELECIONA PAGINADA
        private const string c_pr_seleciona_paginada = "pr_faixa_bonificacao_seleciona_paginada";

        private decimal v_vlr_faixa_bonificacao;
        private decimal v_nr_perc_bonificacao;

        public decimal ValorFaixa
        {
            get { return v_vlr_faixa_bonificacao; }
            set { v_vlr_faixa_bonificacao = value; }
        }

        public decimal PercentualBonificacao
        {
            get { return v_nr_perc_bonificacao; }
            set { v_nr_perc_bonificacao = value; }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Decimal.MinValue marks a field as not yet set, and that value goes through
        /// MinValueToNull in every call until a setter or Carregar replaces it.
        /// </summary>
        public clsFaixaBonificacao()
        {
            v_vlr_faixa_bonificacao = Decimal.MinValue;
            v_nr_perc_bonificacao = Decimal.MinValue;
        }

        #endregion

        #region Metodos
        public void Inserir()
        {
            SqlParameter[] parms =
            {
                new SqlParameter("@vlr_faixa_bonificacao", SqlDbType.Decimal),
                new SqlParameter("@nr_perc_bonificacao", SqlDbType.Decimal),
                new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int)
            };

            parms[0].Value = this.v_vlr_faixa_bonificacao;
            parms[1].Value = this.v_nr_perc_bonificacao;
            parms[2].Value = this.CodigoUsuario;

            MinValueToNull(parms);

            SqlHelper.ExecuteNonQuery(this.v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, parms);
        }

        public void Alterar()
        {
            SqlParameter[] parms =
            {
                new SqlParameter("@vlr_faixa_bonificacao", SqlDbType.Decimal),
                new SqlParameter("@nr_perc_bonificacao", SqlDbType.Decimal),
                new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int)
            };

            parms[0].Value = this.v_vlr_faixa_bonificacao;
            parms[1].Value = this.v_nr_perc_bonificacao;
            parms[2].Value = this.CodigoUsuario;

            MinValueToNull(parms);

            SqlHelper.ExecuteNonQuery(this.v_connectionstring, CommandType.StoredProcedure, c_pr_altera, parms);
        }

        public void Excluir()
        {
            // The name @vlr_faixa differs from the @vlr_faixa_bonificacao used by Inserir and
            // Alterar, so it must stay matched to the delete procedure.
            SqlParameter[] parms =
            {
                new SqlParameter("@vlr_faixa", SqlDbType.Decimal),
            };

            parms[0].Value = this.v_vlr_faixa_bonificacao;

            MinValueToNull(parms);

            SqlHelper.ExecuteNonQuery(this.v_connectionstring, CommandType.StoredProcedure, c_pr_exclui, parms);
        }

        public void Carregar(decimal vlr_faixa)
        {
            this.v_vlr_faixa_bonificacao = vlr_faixa;
            this.Carregar();
        }

        public void Carregar()
        {
            // Selecionar filters on the current band value, which is why Carregar(decimal) stores
            // its argument before calling this.
            DataSet ds = Selecionar();

            // When no row comes back, both fields keep their current values: Carregar(100m) on a
            // missing band leaves ValorFaixa at 100 and the percentage unchanged.
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.v_vlr_faixa_bonificacao = CarregaDataRowDecimal(ds.Tables[0].Rows[0], "vlr_faixa_bonificacao");
                this.v_nr_perc_bonificacao = CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_perc_bonificacao");
            }
        }

        public DataSet Selecionar()
        {
            SqlParameter[] parms =
            {
                new SqlParameter("@vlr_faixa", SqlDbType.Decimal)
            };

            parms[0].Value = this.v_vlr_faixa_bonificacao;

            MinValueToNull(parms);

            return SqlHelper.ExecuteDataset(this.v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, parms);
        }

        public DataSet SelecionaPaginada(decimal vlr_min, decimal vlr_max, decimal nr_perc)
        {
            // This SqlHelper overload takes plain values and matches them to the procedure's
            // parameters by position, so the order min, max, percentage must follow the
            // procedure's declaration.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(new object[] { vlr_min, vlr_max, nr_perc }));
        }
        #endregion
    }
}
