/*
 * Maps one sample-box record onto four stored procedures for search, insert, update and delete,
 * using the connection string and current user code inherited from clsBase. Callers set the
 * properties, then call one of the four methods. Each method builds a SqlParameter array from the
 * fields, passes it through MinValueToNull and runs the matching procedure through SqlHelper.
 * Pesquisar returns the procedure's DataSet and the others return nothing. The parameters are
 * bound by name for a stored procedure call, so the differing parameter order between methods does
 * not matter.
 */
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;


namespace lormero.Negocio

{
    public class clsCaixaAmostra : clsBase, IclsDominioBanco
    {

        #region Atributos

        int v_cd_caixa_amostra;
        int v_nr_caixa_amostra;
        string v_ds_tipo;
        string v_ds_observacao;
        int v_cd_ordem_producao;
        int v_cd_projeto_desenvolvimento;
        int v_cd_cliente;

        #endregion



        #region PROPRIEDADES

        /// <summary>
        /// Every int starts at int.MinValue and every string at string.Empty rather than 0, so a
        /// method called on a fresh object hands those values, not zeros, to MinValueToNull; set
        /// the fields to be sent before calling.
        /// </summary>
        public clsCaixaAmostra()
        {
            v_cd_caixa_amostra = int.MinValue;
            v_nr_caixa_amostra = int.MinValue;
            v_ds_tipo = string.Empty;
            v_ds_observacao = string.Empty;
            v_cd_ordem_producao = int.MinValue;
            v_cd_projeto_desenvolvimento = int.MinValue;
            v_cd_cliente = int.MinValue;
        }

        public int Cliente
        {
            get
            {
                return v_cd_cliente;
            }
            set
            {
                v_cd_cliente = value;
            }
        }

        public int ID
        {
            get
            {
                return v_cd_caixa_amostra;
            }
            set
            {
                v_cd_caixa_amostra = value;
            }
        }
        public int Numeroi
        {
            get
            {
                return v_nr_caixa_amostra;
            }
            set
            {
                v_nr_caixa_amostra = value;
            }
        }
        public string Tipo
        {
            get
            {
                return v_ds_tipo;
            }
            set
            {
                v_ds_tipo = value;
            }
        }
        public string Observacao
        {
            get
            {
                return v_ds_observacao;
            }
            set
            {
                v_ds_observacao = value;
            }
        }
        public int CodigoOP
        {
            get
            {
                return v_cd_ordem_producao;
            }
            set
            {
                v_cd_ordem_producao = value;
            }
        }
        public int CodigoReceita
        {
            get
            {
                return v_cd_projeto_desenvolvimento;
            }
            set
            {
                v_cd_projeto_desenvolvimento = value;
            }
        }

        #endregion
        /// <summary>
        /// Names of the stored procedures the methods run; changing one here changes which
        /// procedure is called, and each must accept the parameter names built below.
        /// </summary>
        private string v_pr_seleciona = "pr_caixa_amostra_seleciona";
        private string v_pr_inclui = "pr_caixa_amostra_inclui";
        private string v_pr_altera = "pr_caixa_amostra_altera";
        private string v_pr_exclui = "pr_caixa_amostra_exclui";


        #region IclsDominioBanco Members

        /// <summary>
        /// Sends six values, including the client code, and returns the DataSet from the selection
        /// procedure; ID is not among them.
        /// </summary>
        public DataSet Pesquisar()
        {
            SqlParameter[] p = new SqlParameter[6];

            p[0] = new SqlParameter("@ds_tipo", SqlDbType.VarChar);
            p[0].Value = v_ds_tipo;

            p[1] = new SqlParameter("@nr_caixa_amostra", SqlDbType.Int);
            p[1].Value = v_nr_caixa_amostra;

            p[2] = new SqlParameter("@ds_observacao", SqlDbType.VarChar);
            p[2].Value = v_ds_observacao;

            p[3] = new SqlParameter("@cd_projeto_desenvolvimento", SqlDbType.Int);
            p[3].Value = v_cd_projeto_desenvolvimento;

            p[4] = new SqlParameter("@cd_ordem_producao", SqlDbType.Int);
            p[4].Value = v_cd_ordem_producao;

            p[5] = new SqlParameter("@cd_cliente", SqlDbType.Int);
            p[5].Value = v_cd_cliente;

            // Runs after every value is assigned, so the constructor's sentinel defaults still
            // present in unset fields reach MinValueToNull before the call.
            MinValueToNull(p);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_seleciona, p);

        }

        public void Inserir()
        {
            SqlParameter[] p = new SqlParameter[6];

            p[0] = new SqlParameter("@ds_tipo", SqlDbType.VarChar);
            p[0].Value = v_ds_tipo;

            p[1] = new SqlParameter("@nr_caixa_amostra", SqlDbType.Int);
            p[1].Value = v_nr_caixa_amostra;

            p[2] = new SqlParameter("@cd_ordem_producao", SqlDbType.Int);
            p[2].Value = v_cd_ordem_producao;

            p[3] = new SqlParameter("@cd_projeto_desenvolvimento", SqlDbType.Int);
            p[3].Value = v_cd_projeto_desenvolvimento;

            p[4] = new SqlParameter("@ds_observacao", SqlDbType.VarChar);
            p[4].Value = v_ds_observacao;

            p[5] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            p[5].Value = CodigoUsuario;

            MinValueToNull(p);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_inclui, p);
        }


        public void Alterar()
        {
            SqlParameter[] p = new SqlParameter[7];

            p[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            p[0].Value = v_cd_caixa_amostra;

            p[1] = new SqlParameter("@nr_caixa_amostra", SqlDbType.Int);
            p[1].Value = v_nr_caixa_amostra;

            p[2] = new SqlParameter("@cd_ordem_producao", SqlDbType.Int);
            p[2].Value = v_cd_ordem_producao;

            p[3] = new SqlParameter("@cd_projeto_desenvolvimento", SqlDbType.Int);
            p[3].Value = v_cd_projeto_desenvolvimento;

            p[4] = new SqlParameter("@ds_observacao", SqlDbType.VarChar);
            p[4].Value = v_ds_observacao;

            p[5] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            p[5].Value = CodigoUsuario;

            p[6] = new SqlParameter("@ds_tipo", SqlDbType.VarChar);
            p[6].Value = v_ds_tipo;

            MinValueToNull(p);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_altera, p);
        }

        public void Excluir()
        {

            SqlParameter[] p = new SqlParameter[2];

            p[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            p[0].Value = v_cd_caixa_amostra;

            p[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            p[1].Value = CodigoUsuario;

            MinValueToNull(p);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_exclui, p);

        }
        #endregion
    }
}
