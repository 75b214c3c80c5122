/*
 * Reads records from the stored procedure named in c_pr_seleciona. It either loads one row by code
 * into this object's three fields or returns the procedure's whole DataSet. Both methods build a
 * two-element argument array, pass it through the inherited MinValueToNull and use the inherited
 * connection string. Carregar puts the code in the first slot, while Pesquisar leaves both slots
 * null.
 */
using System;
using System.Data;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public class clsSituacaoTributariaIpi : clsBase, IclsSituacaoTributaria
    {
        #region "Constantes"
        /// <summary>
        /// Public so other code can read the name; the same procedure serves both the single-row
        /// load and the unfiltered search.
        /// </summary>
        public const string c_pr_seleciona = "pr_situacao_tributaria_ipi_seleciona";
        #endregion

        #region "Propriedades"
        private int v_cd_situacao_tributaria_ipi;
        public int CodigoSituacaoTributariaIpi
        {
            get { return v_cd_situacao_tributaria_ipi; }
            set { v_cd_situacao_tributaria_ipi = value; }
        }

        private string v_nr_situacao_tributaria_ipi;
        public string NumeroSituacaoTributariaIpi
        {
            get { return v_nr_situacao_tributaria_ipi; }
            set { v_nr_situacao_tributaria_ipi = value; }
        }

        private string v_ds_situacao_tributaria_ipi;
        public string DescricaoSituacaoTributariaIpi
        {
            get { return v_ds_situacao_tributaria_ipi; }
            set { v_ds_situacao_tributaria_ipi = value; }
        }
        #endregion

        #region "Construtores"
        public clsSituacaoTributariaIpi() { }
        #endregion

        #region "Métodos"        
        /// <summary>
        /// Takes the first row of the first returned table and throws a plain Exception when that
        /// table has no rows. That check runs before any field is assigned, so a failed load leaves
        /// the previous values in place.
        /// </summary>
        public void Carregar(int codigoSituacaoTributariaIpi)
        {
            DataTable dtSituacaoTributariaIpi =
                SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                                         MinValueToNull(new object[] { codigoSituacaoTributariaIpi, null })).Tables[0];
            DataRow drSituacaoTributariaIpi =
                dtSituacaoTributariaIpi.Rows.Count > 0
                    ? dtSituacaoTributariaIpi.Rows[0]
                    : throw (new Exception("Situação tributária não encontrada."));

            // A database null becomes int.MinValue for the code and String.Empty for the two text
            // columns, so no field is ever left holding DBNull.
            v_cd_situacao_tributaria_ipi = drSituacaoTributariaIpi["cd_situacao_tributaria_ipi"] == System.Convert.DBNull
                                                        ? int.MinValue
                                                        : Convert.ToInt32(drSituacaoTributariaIpi["cd_situacao_tributaria_ipi"]);
            v_nr_situacao_tributaria_ipi = drSituacaoTributariaIpi["nr_situacao_tributaria_ipi"] == System.Convert.DBNull
                                                       ? string.Empty
                                                       : drSituacaoTributariaIpi["nr_situacao_tributaria_ipi"].ToString();
            v_ds_situacao_tributaria_ipi = drSituacaoTributariaIpi["ds_situacao_tributaria_ipi"] == System.Convert.DBNull
                                                       ? string.Empty
                                                       : drSituacaoTributariaIpi["ds_situacao_tributaria_ipi"].ToString();

            dtSituacaoTributariaIpi.Dispose();
            drSituacaoTributariaIpi = null;
        }

        /// <summary>
        /// Sends an array of two null elements, so no code is passed; the DataSet comes back to the
        /// caller exactly as SqlHelper returns it.
        /// </summary>
        public DataSet Pesquisar()
        {
            return
                SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona,
                                         MinValueToNull(new object[2]));
        }
        #endregion
    }
}
