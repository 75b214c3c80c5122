/*
 * Maps a management account (conta gerencial) to stored procedures. The fields hold the account's
 * key (ID), its number (Codigo), description, group, type, subtype and nature codes and an active
 * flag, plus four descriptions that only Carregar fills. Inserir, Alterar and Excluir build named
 * SqlParameter arrays from the fields, with Preenche supplying the insert layout, and run them
 * through SqlHelper as non-queries. Carregar copies the fields from the first row returned by the
 * select procedure. Both Pesquisar overloads and RelatorioMatriz return DataSets without changing
 * state, and the paginated search and the report pass plain values in argument order instead of
 * named parameters.
 */
using System;
using System.Data.SqlClient;
using System.Data;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    /// <summary>
    /// Inherits the connection string, CodigoUsuario, MinValueToNull and the CarregaDataRow readers
    /// from clsBase.
    /// </summary>
    public class clsContaGerencial : clsBase
    {
        #region Declaração de Variáveis

        /// <summary>
        /// v_cd_conta_Gerencial is the record key exposed as ID, and v_nr_conta_Gerencial is the
        /// account number exposed as Codigo; the procedures receive them as different parameters.
        /// </summary>
        private int v_cd_conta_Gerencial = int.MinValue;
        private int v_nr_conta_Gerencial = int.MinValue;
        private string v_ds_conta_Gerencial = string.Empty;
        private int v_cd_conta_gerencial_grupo = int.MinValue;
        private int v_cd_conta_gerencial_tipo = int.MinValue;
        private int v_cd_conta_gerencial_subtipo = int.MinValue;
        private int v_cd_conta_gerencial_natureza = int.MinValue;
        /// <summary>
        /// The four description fields have no setters, so outside Carregar they stay empty.
        /// </summary>
        private string v_ds_conta_gerencial_grupo = string.Empty;
        private string v_ds_conta_gerencial_tipo = string.Empty;
        private string v_ds_conta_gerencial_subtipo = string.Empty;
        private string v_ds_conta_gerencial_natureza = string.Empty;
        private bool v_fg_ativa = true;

        #endregion
        
        #region Construtor

        public clsContaGerencial()
        {
            v_cd_conta_Gerencial = int.MinValue;
            v_nr_conta_Gerencial = int.MinValue;
            v_ds_conta_Gerencial = string.Empty;
            v_cd_conta_gerencial_grupo = int.MinValue;
            v_cd_conta_gerencial_tipo = int.MinValue;
            v_cd_conta_gerencial_subtipo = int.MinValue;
            v_cd_conta_gerencial_natureza = int.MinValue;
            v_ds_conta_gerencial_grupo = string.Empty;
            v_ds_conta_gerencial_tipo = string.Empty;
            v_ds_conta_gerencial_subtipo = string.Empty;
            v_ds_conta_gerencial_natureza = string.Empty;
            v_fg_ativa = true;        
        }

        #endregion

        #region Propriedades

        public int ID
        {
            get { return v_cd_conta_Gerencial; }
            set { v_cd_conta_Gerencial = value; }
        }

        /// <summary>
        /// Propriedade que define o código da conta gerencial
        /// </summary>
        public int Codigo
        {
            get { return v_nr_conta_Gerencial; }
            set { v_nr_conta_Gerencial = value; }
        }

        /// <summary>
        /// Propriedade que define a descrição da conta gerencial
        /// </summary>
        public string Descricao
        {
            get { return v_ds_conta_Gerencial; }
            set { v_ds_conta_Gerencial = value; }
        }

        /// <summary>
        /// Propriedade que define o grupo da conta gerencial
        /// </summary>
        public int CodigoContaGerencialGrupo
        {
            get { return v_cd_conta_gerencial_grupo; }
            set { v_cd_conta_gerencial_grupo = value; }
        }

        public int CodigoContaGerencialTipo
        {
            get { return v_cd_conta_gerencial_tipo; }
            set { v_cd_conta_gerencial_tipo = value; }
        }

        public int CodigoContaGerencialSubTipo
        {
            get { return v_cd_conta_gerencial_subtipo; }
            set { v_cd_conta_gerencial_subtipo = value; }
        }

        public int CodigoContaGerencialNatureza
        {
            get { return v_cd_conta_gerencial_natureza; }
            set { v_cd_conta_gerencial_natureza = value; }
        }

 

        public bool Ativa
        {
            get { return v_fg_ativa; }
            set { v_fg_ativa = value; }
        }

        /// <summary>
        /// Read-only; stays empty until Carregar copies ds_conta_gerencial_tipo from the loaded
        /// row.
        /// </summary>
        public string DescricaoContaGerencialTipo
        {
            get { return v_ds_conta_gerencial_tipo; } 
        }

        public string DescricaoContaGerencialSubTipo
        {
            get { return v_ds_conta_gerencial_subtipo; }
        }

        public string DescricaoContaGerencialGrupo
        {
            get { return v_ds_conta_gerencial_grupo; }
        }

        public string DescricaoContaGerencialNatureza
        {
            get { return v_ds_conta_gerencial_natureza; }
        }
        #endregion

        /// <summary>
        /// c_pr_seleciona serves both Carregar and the unpaged Pesquisar.
        /// </summary>
        private const string c_pr_inclui = "pr_conta_Gerencial_inclui";
        private const string c_pr_altera = "pr_conta_Gerencial_altera";
        private const string c_pr_exclui = "pr_conta_Gerencial_exclui";
        private const string c_pr_seleciona = "pr_conta_Gerencial_seleciona";
        private const string c_pr_seleciona_paginada = "pr_conta_Gerencial_seleciona_paginada";

        private void Preenche(ref SqlParameter[] param)
        {
            param[0] = new SqlParameter("@ds_conta_Gerencial", SqlDbType.VarChar);
            param[0].Value = v_ds_conta_Gerencial;

            param[1] = new SqlParameter("@nr_conta_Gerencial", SqlDbType.Int);
            param[1].Value = v_nr_conta_Gerencial;

            param[2] = new SqlParameter("@cd_conta_gerencial_grupo", SqlDbType.Int);
            param[2].Value = v_cd_conta_gerencial_grupo;

            param[3] = new SqlParameter("@cd_conta_gerencial_tipo", SqlDbType.Int);
            param[3].Value = v_cd_conta_gerencial_tipo;;

            param[4] = new SqlParameter("@cd_conta_gerencial_subtipo", SqlDbType.Int);
            param[4].Value = v_cd_conta_gerencial_subtipo;

            param[5] = new SqlParameter("@cd_conta_gerencial_natureza", SqlDbType.Int);
            param[5].Value = v_cd_conta_gerencial_natureza;


            param[6] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            param[6].Value = CodigoUsuario;

            // Runs last so it sees all seven filled values.
            clsBase.MinValueToNull(param);
        }

        /// <summary>
        /// Realiza a inserção da conta gerencial
        /// </summary>
        public void Inserir()
        {
            // Size 7 matches exactly the slots Preenche writes.
            SqlParameter[] param = new SqlParameter[7];
            this.Preenche(ref param);
            SqlHelper.ExecuteNonQuery(this.v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, param);
        }

        /// <summary>
        /// Realiza a alteração da conta gerencial
        /// </summary>
        public void Alterar()
        {
            // Nine parameters: compared with the insert layout, the key comes first, @fg_ativo
            // comes last, and the user is bound as @cd_usuario_alteracao.
            SqlParameter[] param = new SqlParameter[9];

            param[0] = new SqlParameter("@cd_conta_Gerencial", SqlDbType.Int);
            param[0].Value = v_cd_conta_Gerencial;

            param[1] = new SqlParameter("@ds_conta_Gerencial", SqlDbType.VarChar);
            param[1].Value = v_ds_conta_Gerencial;

            param[2] = new SqlParameter("@nr_conta_Gerencial", SqlDbType.Int);
            param[2].Value = v_nr_conta_Gerencial;

            param[3] = new SqlParameter("@cd_conta_gerencial_grupo", SqlDbType.Int);
            param[3].Value = v_cd_conta_gerencial_grupo;

            param[4] = new SqlParameter("@cd_conta_gerencial_tipo", SqlDbType.Int);
            param[4].Value = v_cd_conta_gerencial_tipo;;

            param[5] = new SqlParameter("@cd_conta_gerencial_subtipo", SqlDbType.Int);
            param[5].Value = v_cd_conta_gerencial_subtipo;

            param[6] = new SqlParameter("@cd_conta_gerencial_natureza", SqlDbType.Int);
            param[6].Value = v_cd_conta_gerencial_natureza;

            param[7] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            param[7].Value = CodigoUsuario;

            // Ativa is sent as a bit, so activating or deactivating an account goes through this
            // update.
            param[8] = new SqlParameter("@fg_ativo", SqlDbType.Bit);
            param[8].Value = v_fg_ativa;

            clsBase.MinValueToNull(param);

            SqlHelper.ExecuteNonQuery(this.v_connectionstring, CommandType.StoredProcedure, c_pr_altera, param);
        }

        /// <summary>
        /// Realiza o carregamento da conta gerencial
        /// </summary>
        /// <param name="Codigo"></param>
        /// <param name="Descricao"></param>
        public void Carregar(int Codigo, string Descricao, int Numero)
        {
        
            // Codigo, Descricao and Numero are passed through MinValueToNull as unnamed values in
            // that order, and only the first table of the result is kept.
            DataTable dtbContaGerencial = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(Codigo, Descricao, Numero)).Tables[0];

            // Every field is read from the first row only, and extra rows are ignored. If the
            // table is empty, Rows[0] throws before the first assignment, so no field changes.
            v_cd_conta_Gerencial = clsBase.CarregaDataRowInt(dtbContaGerencial.Rows[0], "cd_conta_gerencial");
            v_nr_conta_Gerencial = clsBase.CarregaDataRowInt(dtbContaGerencial.Rows[0], "nr_conta_gerencial");
            v_ds_conta_Gerencial = clsBase.CarregaDataRowString(dtbContaGerencial.Rows[0], "ds_conta_gerencial");
            v_cd_conta_gerencial_tipo = clsBase.CarregaDataRowInt(dtbContaGerencial.Rows[0], "cd_conta_gerencial_tipo");
            v_cd_conta_gerencial_subtipo = clsBase.CarregaDataRowInt(dtbContaGerencial.Rows[0], "cd_conta_gerencial_subtipo");
            v_cd_conta_gerencial_grupo = clsBase.CarregaDataRowInt(dtbContaGerencial.Rows[0], "cd_conta_gerencial_grupo");
            v_cd_conta_gerencial_natureza = clsBase.CarregaDataRowInt(dtbContaGerencial.Rows[0], "cd_conta_gerencial_natureza");

            // Column fg_ativo feeds Ativa, which Alterar sends back as @fg_ativo.
            v_fg_ativa = clsBase.CarregaDataRowBoolean(dtbContaGerencial.Rows[0], "fg_ativo");


            // The only place the four description fields are set.
            v_ds_conta_gerencial_tipo = clsBase.CarregaDataRowString(dtbContaGerencial.Rows[0], "ds_conta_gerencial_tipo");
            v_ds_conta_gerencial_subtipo = clsBase.CarregaDataRowString(dtbContaGerencial.Rows[0], "ds_conta_gerencial_subtipo");
            v_ds_conta_gerencial_grupo = clsBase.CarregaDataRowString(dtbContaGerencial.Rows[0], "ds_conta_gerencial_grupo");
            v_ds_conta_gerencial_natureza = clsBase.CarregaDataRowString(dtbContaGerencial.Rows[0], "ds_conta_gerencial_natureza");

        }

        /// <summary>
        /// Realiza a exclusão da conta gerencial
        /// </summary>
        public void Excluir()
        {
            // Deletes by key alone and records the current user as @cd_usuario_alteracao.
            SqlParameter[] param = new SqlParameter[2];

            param[0] = new SqlParameter("@cd_conta_Gerencial", SqlDbType.Int);
            param[0].Value = v_cd_conta_Gerencial;

            param[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            param[1].Value = CodigoUsuario;

            clsBase.MinValueToNull(param);

            SqlHelper.ExecuteNonQuery(this.v_connectionstring, CommandType.StoredProcedure, c_pr_exclui, param);
        }

        /// <summary>
        /// Realiza a pesquisa das conta gerencial
        /// </summary>
        /// <returns></returns>
        public DataSet Pesquisar()
        {
            // Filters only by key, description and number; group, type, subtype, nature and the
            // active flag are not sent.
            SqlParameter[] param = new SqlParameter[3];

            param[0] = new SqlParameter("@cd_conta_Gerencial", SqlDbType.Int);
            param[0].Value = v_cd_conta_Gerencial;

            param[1] = new SqlParameter("@ds_conta_Gerencial", SqlDbType.VarChar);
            param[1].Value = v_ds_conta_Gerencial;

            param[2] = new SqlParameter("@nr_conta_Gerencial", SqlDbType.Int);
            param[2].Value = v_nr_conta_Gerencial;

            clsBase.MinValueToNull(param);

            return SqlHelper.ExecuteDataset(this.v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, param);
        }

        /// <summary>
        /// The eleven values go through MinValueToNull and are passed unnamed in argument order:
        /// account, description, group, type, subtype, nature, active, cost centre, page size, page
        /// number, sort. Reordering the arguments changes which value each position carries, and no
        /// field of the instance is read.
        /// </summary>
        public DataSet Pesquisar(int CodigoContaGerencial, string DescricaoContaGerencial, int CodigoGrupoContaGerencial, int CodigoTipoContaGerencial, int CodigoSubTipoContaGerencial, int codigoNaturezaContaGerencial, int Ativo, int CentroCusto, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(CodigoContaGerencial, DescricaoContaGerencial, CodigoGrupoContaGerencial, CodigoTipoContaGerencial, CodigoSubTipoContaGerencial, codigoNaturezaContaGerencial, Ativo, CentroCusto, pageSize, pageNumber, strSortExpression));
        }


        /// <summary>
        /// Runs pr_relatorio_matriz with the ten arguments passed unnamed in declared order,
        /// starting with the date range; no field of the instance is used.
        /// </summary>
        public DataSet RelatorioMatriz(DateTime DataInicial, DateTime DataFinal, int CodigoCentroCusto, int ContaContabil, int CodigoFuncao, int CodigoNatureza, int CodigoEmpresa, int Tipo, int TipoOperacao, int TipoReceber)
        {
            return SqlHelper.ExecuteDataset(this.v_connectionstring, "pr_relatorio_matriz", MinValueToNull(DataInicial, DataFinal, CodigoCentroCusto, ContaContabil, CodigoFuncao, CodigoNatureza, CodigoEmpresa, Tipo, TipoOperacao, TipoReceber));
        }
    }
}
