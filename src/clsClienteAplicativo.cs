/*
 * Builds a client object for the application from a DataSet whose first table holds the client row
 * and whose second holds address rows. CarregarApp and CarregarAppTodos run the same steps. Each
 * copies the fields of row 0 of the first table, then turns the leading address rows that carry
 * this client's code into clsEnderecoAplicativo objects. Those address rows are removed from the
 * caller's DataSet as they are read, so rows for other clients stay in place for a later call with
 * the same DataSet.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Data;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    /// <summary>
    /// Summary description for clsClienteAplicativo
    /// </summary>
    public class clsClienteAplicativo
    {
        #region Atributos
        protected int v_cd_cliente;
        protected String v_ds_razao_social;
        protected String v_nr_doc;
        protected ArrayList v_arr_endereco;
        protected String v_nr_inscricao_estadual;
        /// <summary>
        /// Passed to every clsEnderecoAplicativo.CarregarApp call. Neither load method sets it, so
        /// it holds Int32.MinValue unless CodigoEmpresa was assigned first.
        /// </summary>
        private int v_cd_empresa_admin;
        private int v_cd_regiao;
        private int v_cd_tipo_cliente;
        private int v_cd_condicao_faturamento;
        #endregion

        #region Propriedades

        public int Codigo
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }

        public String RazaoSocial
        {
            get { return v_ds_razao_social; }
            set { v_ds_razao_social = value; }
        }

        public String DOC
        {
            get { return v_nr_doc; }
            set { v_nr_doc = value; }
        }

        public String InscricaoEstadual
        {
            get { return v_nr_inscricao_estadual; }
            set { v_nr_inscricao_estadual = value; }
        }

        public ArrayList Endereco
        {
            get { return v_arr_endereco; }
            set { v_arr_endereco = value; }
        }

        public int CodigoEmpresa
        {
            get { return v_cd_empresa_admin; }
            set { v_cd_empresa_admin = value; }
        }

        public int Regiao
        {
            get { return v_cd_regiao; }
            set { v_cd_regiao = value; }
        }

        public int TipoCliente
        {
            get { return v_cd_tipo_cliente; }
            set { v_cd_tipo_cliente = value; }
        }

        public int CondicaoFaturamento
        {
            get { return v_cd_condicao_faturamento; }
            set { v_cd_condicao_faturamento = value; }
        }

        #endregion

        #region Construtor

        public clsClienteAplicativo()
        {
            // v_cd_tipo_cliente and v_cd_condicao_faturamento are not set here and keep 0 until a
            // load method runs.
            v_cd_cliente = Int32.MinValue;
            v_ds_razao_social = String.Empty;
            v_nr_doc = String.Empty;
            v_nr_inscricao_estadual = String.Empty;
            v_arr_endereco = new ArrayList();
            v_cd_empresa_admin = Int32.MinValue;
            v_cd_regiao = Int32.MinValue;
        }

        #endregion

        #region Métodos

        public void CarregarApp(DataSet dsCliente)
        {
            // Convert.ToInt32 throws InvalidCastException on a DBNull column, while ToString on
            // DBNull gives an empty string. So the three text fields accept nulls and the four
            // codes do not.
            v_cd_cliente = Convert.ToInt32(dsCliente.Tables[0].Rows[0]["cd_cliente"]);
            v_ds_razao_social = dsCliente.Tables[0].Rows[0]["ds_razao_social"].ToString();
            v_nr_doc = dsCliente.Tables[0].Rows[0]["nr_doc"].ToString();
            v_nr_inscricao_estadual = dsCliente.Tables[0].Rows[0]["nr_inscricao_estadual"].ToString();
            v_cd_regiao = Convert.ToInt32(dsCliente.Tables[0].Rows[0]["cd_regiao"]);
            v_cd_tipo_cliente = Convert.ToInt32(dsCliente.Tables[0].Rows[0]["cd_tipo_cliente"]);
            v_cd_condicao_faturamento = Convert.ToInt32(dsCliente.Tables[0].Rows[0]["cd_condicao_faturamento"]);

            #region Endereco
            clsEnderecoAplicativo c_endereco = new clsEnderecoAplicativo();
            // i is never incremented: each pass looks at row 0, and RemoveAt(0) shifts the next
            // row into that slot. The loop ends when the table is empty, or when row 0 belongs to
            // another client and i is set to Count. Example: with cd_cliente values 5, 5, 7 and a
            // client of 5, two addresses are added, both rows are removed and the row for 7 is
            // left first.
            for (int i = 0; i < dsCliente.Tables[1].Rows.Count; )
            {
                c_endereco = new clsEnderecoAplicativo();
                // Address rows must be grouped by client with this client's rows first; a matching
                // row that follows a different client's row is not read.
                if (Convert.ToInt32(dsCliente.Tables[1].Rows[i]["cd_cliente"]) != v_cd_cliente)
                {
                    i = dsCliente.Tables[1].Rows.Count;
                }
                else
                {
                    // The address object receives the whole DataSet rather than a row; the row
                    // being consumed is the one at index 0.
                    c_endereco.CarregarApp(dsCliente, v_cd_empresa_admin);
                    v_arr_endereco.Add(c_endereco);
                    // Removing the row changes the caller's DataSet and is what moves the loop
                    // forward.
                    dsCliente.Tables[1].Rows.RemoveAt(0);

                }
            }
            #endregion
        }

        /// <summary>
        /// Performs exactly the same steps as CarregarApp, including consuming the matching address
        /// rows from the caller's DataSet.
        /// </summary>
        public void CarregarAppTodos(DataSet dsCliente)
        {
            v_cd_cliente = Convert.ToInt32(dsCliente.Tables[0].Rows[0]["cd_cliente"]);
            v_ds_razao_social = dsCliente.Tables[0].Rows[0]["ds_razao_social"].ToString();
            v_nr_doc = dsCliente.Tables[0].Rows[0]["nr_doc"].ToString();
            v_nr_inscricao_estadual = dsCliente.Tables[0].Rows[0]["nr_inscricao_estadual"].ToString();
            v_cd_regiao = Convert.ToInt32(dsCliente.Tables[0].Rows[0]["cd_regiao"]);
            v_cd_tipo_cliente = Convert.ToInt32(dsCliente.Tables[0].Rows[0]["cd_tipo_cliente"]);
            v_cd_condicao_faturamento = Convert.ToInt32(dsCliente.Tables[0].Rows[0]["cd_condicao_faturamento"]);

            #region Endereco
            clsEnderecoAplicativo c_endereco = new clsEnderecoAplicativo();
            // Same loop as in CarregarApp: row 0 is checked on each pass and removed once it has
            // been turned into an address.
            for (int i = 0; i < dsCliente.Tables[1].Rows.Count; )
            {
                c_endereco = new clsEnderecoAplicativo();
                if (Convert.ToInt32(dsCliente.Tables[1].Rows[i]["cd_cliente"]) != v_cd_cliente)
                {
                    i = dsCliente.Tables[1].Rows.Count;
                }
                else
                {
                    c_endereco.CarregarApp(dsCliente, v_cd_empresa_admin);
                    v_arr_endereco.Add(c_endereco);
                    dsCliente.Tables[1].Rows.RemoveAt(0);

                }
            }
            #endregion
        }

        #endregion

    }
}
