/*
 * Holds one tax-situation record, made of a code, a number, a description and seven yes/no flags.
 * Carregar fills the record from the first row returned by the pr_situacao_tributaria_seleciona
 * procedure. Pesquisar runs the same procedure with null filters and returns the raw DataSet. The
 * connection string and MinValueToNull come from clsBase.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsSituacaoTributaria : clsBase, Interfaces.IclsSituacaoTributaria
    {
        public const string c_pr_seleciona = "pr_situacao_tributaria_seleciona";

        /// <summary>
        /// Before Carregar runs, the fields keep the language defaults: 0 for the code, null for
        /// the strings and false for the flags.
        /// </summary>
        private int v_cd_situacao_tributaria;
        private string v_nr_situacao_tributaria;
        private string v_ds_situacao_tributaria;
        private bool v_fg_isento;
        private bool v_fg_tributado;
        private bool v_fg_substituicao_tributaria;
        private bool v_fg_reducao_base;
        private bool v_fg_icms_compra_anterior;
        private bool v_fg_deferimento;
        private bool v_fg_suspenso;

        public int CodigoSituacaoTributaria
        {
            get { return v_cd_situacao_tributaria; }

            set { v_cd_situacao_tributaria = value; }
        }

        public string NumeroSituacaoTributaria
        {
            get { return v_nr_situacao_tributaria; }

            set { v_nr_situacao_tributaria = value; }
        }

        public string DescricaoSituacaoTributaria
        {
            get { return v_ds_situacao_tributaria; }

            set { v_ds_situacao_tributaria = value; }
        }

        public bool FlagIsento
        {
            get { return v_fg_isento; }

            set { v_fg_isento = value; }
        }

        public bool FlagTributado
        {
            get { return v_fg_tributado; }

            set { v_fg_tributado = value; }
        }

        public bool FlagSubstituicaoTributaria
        {
            get { return v_fg_substituicao_tributaria; }

            set { v_fg_substituicao_tributaria = value; }
        }

        public bool FlagReducaoBase
        {
            get { return v_fg_reducao_base; }

            set { v_fg_reducao_base = value; }
        }

        public bool FlagIcmsCompraAnterior
        {
            get { return v_fg_icms_compra_anterior; }

            set { v_fg_icms_compra_anterior = value; }
        }

        public bool FlagDeferimento
        {
            get { return v_fg_deferimento; }

            set { v_fg_deferimento = value; }
        }

        public bool FlagSuspenso
        {
            get { return v_fg_suspenso; }

            set { v_fg_suspenso = value; }
        }

        public clsSituacaoTributaria()
        { }

        /// <summary>
        /// Runs the select procedure filtered by the given code and copies the first result row
        /// into the fields. Any further rows are ignored.
        /// </summary>
        public void Carregar(int codigoSituacaoTributaria)
        {
            DataRow dr;
            using (DataTable dt = SqlHelper.ExecuteDataset(v_connectionstring
                , c_pr_seleciona
                , clsBase.MinValueToNull(codigoSituacaoTributaria, null)).Tables[0])
            {
                // When no row comes back, an exception is thrown before any field is written, so
                // the object keeps its earlier values.
                if (dt.Rows.Count > 0)
                {
                    dr = dt.Rows[0];
                }
                else
                {
                    throw new Exception("Situação tributária não encontrada.");
                }

                // A null code becomes int.MinValue, and null number or description columns become
                // string.Empty.
                v_cd_situacao_tributaria = (dr["cd_situacao_tributaria"] == System.Convert.DBNull) ? int.MinValue : System.Convert.ToInt32(dr["cd_situacao_tributaria"]);
                v_nr_situacao_tributaria = (dr["nr_situacao_tributaria"] == System.Convert.DBNull) ? string.Empty : dr["nr_situacao_tributaria"].ToString();
                v_ds_situacao_tributaria = (dr["ds_situacao_tributaria"] == System.Convert.DBNull) ? string.Empty : dr["ds_situacao_tributaria"].ToString();
                // The && short-circuits, so a DBNull flag yields false without reaching
                // Convert.ToBoolean. This applies to every flag below.
                v_fg_isento = (dr["fg_isento"] != System.Convert.DBNull && System.Convert.ToBoolean(dr["fg_isento"]));
                v_fg_tributado = (dr["fg_tributado"] != System.Convert.DBNull && System.Convert.ToBoolean(dr["fg_tributado"]));
                v_fg_substituicao_tributaria = (dr["fg_substituicao_tributaria"] != System.Convert.DBNull && System.Convert.ToBoolean(dr["fg_substituicao_tributaria"]));
                v_fg_reducao_base = (dr["fg_reducao_base"] != System.Convert.DBNull && System.Convert.ToBoolean(dr["fg_reducao_base"]));
                v_fg_icms_compra_anterior = (dr["fg_icms_compra_anterior"] != System.Convert.DBNull && System.Convert.ToBoolean(dr["fg_icms_compra_anterior"]));
                v_fg_deferimento = (dr["fg_deferimento"] != System.Convert.DBNull && System.Convert.ToBoolean(dr["fg_deferimento"]));
                v_fg_suspenso = (dr["fg_suspenso"] != System.Convert.DBNull && System.Convert.ToBoolean(dr["fg_suspenso"]));
                dt.Dispose();
                dr = null;
            }
        }
        /// <summary>
        /// Passes null for the filter parameter and returns the whole DataSet, not just its first
        /// table.
        /// </summary>
        public System.Data.DataSet Pesquisar()
        {
            return SqlHelper.ExecuteDataset(v_connectionstring
                , c_pr_seleciona
                , clsBase.MinValueToNull(null, null));
        }
    }
}
