/*
 * Maps a nomenclature record, held in five fields, onto SQL Server stored procedures through
 * SqlHelper. Pesquisar, Inserir, Alterar and Excluir read the fields set through the properties,
 * so a caller fills Codigo, NumCodNomenclatura, Descricao, CodigoFornecedor and CodigoColecao
 * before calling them. The two search overloads that take arguments use only those arguments and
 * leave the fields alone. Each method builds a new SqlParameter array, passes it through the
 * inherited MinValueToNull and runs one procedure: reads return a DataSet and writes return
 * nothing. Writes also send the current CodigoUsuario as the including or altering user.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// Implementa a classe de acesso a dados.
    /// </summary>
    public class clsNomenclatura : clsBase, IclsNomenclatura //classe atribui todas as propriedades e chama a procedure para execução
    {

        #region Construtor

        /// <summary>
        /// Sets every field to the same defaults the field initializers give: Int32.MinValue for
        /// the three integer codes and an empty string for the two texts.
        /// </summary>
        public clsNomenclatura()
        {
            v_ds_nomenclatura = string.Empty;
            v_cd_nomenclatura = Int32.MinValue;
            v_nr_codigo_nomenclatura = string.Empty;
            v_cd_fornecedor = Int32.MinValue;
            v_cd_colecao = Int32.MinValue;
        }

        #endregion

        #region Atributos

        /// <summary>
        /// Every integer code here starts at Int32.MinValue. An instance that was never assigned
        /// carries that value into each parameter array, and each array goes through MinValueToNull
        /// before it is run.
        /// </summary>
        private Int32 v_cd_nomenclatura = Int32.MinValue;
        private string v_ds_nomenclatura = string.Empty;
        private string v_nr_codigo_nomenclatura = string.Empty;
        private Int32 v_cd_fornecedor = Int32.MinValue;
        private Int32 v_cd_colecao = Int32.MinValue;

        #endregion

        #region Propriedades

        public string Descricao
        {
            get { return v_ds_nomenclatura; }
            set { v_ds_nomenclatura = value; }
        }

        public string NumCodNomenclatura
        {
            get { return v_nr_codigo_nomenclatura; }
            set { v_nr_codigo_nomenclatura = value; }
        }

        public Int32 Codigo
        {
            get { return v_cd_nomenclatura; }
            set { v_cd_nomenclatura = value; }
        }

        public Int32 CodigoFornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value; }
        }

        public Int32 CodigoColecao
        {
            get { return v_cd_colecao; }
            set { v_cd_colecao = value; }
        }

        #endregion

        #region Procedures

        /// <summary>
        /// Pesquisar and PesquisarNomenclaturasColecao both use pr_nomenclatura_seleciona. Only
        /// PesquisarNomenclaturas uses this paginated procedure.
        /// </summary>
        private string v_pr_nomenclatura_seleciona_paginada = "pr_nomenclatura_seleciona_paginada";
        private string v_pr_nomenclatura_seleciona = "pr_nomenclatura_seleciona";
        private string v_pr_inclui = "pr_nomenclatura_inclui";
        private string v_pr_altera = "pr_nomenclatura_altera";
        private string v_pr_exclui = "pr_nomenclatura_exclui";

        #endregion

        #region Métodos

        /// <summary>
        /// Sends all five fields as filters, Codigo included, so on a new instance every filter
        /// holds its constructor default.
        /// </summary>
        public DataSet Pesquisar()
        {
            SqlParameter[] p = new SqlParameter[5];
            p[0] = new SqlParameter("@cd_nomenclatura", SqlDbType.Int);
            p[0].Value = v_cd_nomenclatura;

            p[1] = new SqlParameter("@nr_codigo_nomenclatura", SqlDbType.VarChar);
            p[1].Value = v_nr_codigo_nomenclatura;

            p[2] = new SqlParameter("@ds_nomenclatura", SqlDbType.VarChar);
            p[2].Value = v_ds_nomenclatura;

            p[3] = new SqlParameter("@cd_fornecedor", SqlDbType.Int);
            p[3].Value = v_cd_fornecedor;

            p[4] = new SqlParameter("@cd_colecao", SqlDbType.Int);
            p[4].Value = v_cd_colecao;

            // Runs after all five values are assigned, so it sees the whole array, including any
            // Int32.MinValue defaults.
            MinValueToNull(p);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure,
                v_pr_nomenclatura_seleciona, p);
        }

        /// <summary>
        /// The parameter names repeat the field names, so inside this method they hide the fields.
        /// The values sent come only from the arguments, and the instance's state is neither read
        /// nor changed.
        /// </summary>
        public DataSet PesquisarNomenclaturasColecao(Int32 v_Codigo, string v_nr_codigo_nomenclatura
        , string v_ds_nomenclatura, Int32 v_cd_fornecedor, Int32 v_cd_colecao)
        {
            SqlParameter[] p = new SqlParameter[5];
            p[0] = new SqlParameter("@cd_nomenclatura", SqlDbType.Int);
            p[0].Value = v_Codigo;

            p[1] = new SqlParameter("@nr_codigo_nomenclatura", SqlDbType.VarChar);
            p[1].Value = v_nr_codigo_nomenclatura;

            p[2] = new SqlParameter("@ds_nomenclatura", SqlDbType.VarChar);
            p[2].Value = v_ds_nomenclatura;

            p[3] = new SqlParameter("@cd_fornecedor", SqlDbType.Int);
            p[3].Value = v_cd_fornecedor;

            p[4] = new SqlParameter("@cd_colecao", SqlDbType.Int);
            p[4].Value = v_cd_colecao;

            // Gets the same five-entry layout as Pesquisar, so both reach the shared select
            // procedure with identical parameter names.
            MinValueToNull(p);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure,
                v_pr_nomenclatura_seleciona, p);
        }

        public DataSet PesquisarNomenclaturas(Int32 _Codigo, string _nr_codigo_nomenclatura
        , string _ds_nomenclatura, Int32 _cd_fornecedor, Int32 _cd_colecao
        , int _page, int _pagecount, string _sortexprecion)
        {
            SqlParameter[] p = new SqlParameter[8];
            p[0] = new SqlParameter("@cd_nomenclatura", SqlDbType.Int);
            p[0].Value = _Codigo;

            p[1] = new SqlParameter("@nr_codigo_nomenclatura", SqlDbType.VarChar);
            p[1].Value = _nr_codigo_nomenclatura;

            p[2] = new SqlParameter("@ds_nomenclatura", SqlDbType.VarChar);
            p[2].Value = _ds_nomenclatura;

            p[3] = new SqlParameter("@cd_fornecedor", SqlDbType.Int);
            p[3].Value = _cd_fornecedor;

            p[4] = new SqlParameter("@cd_colecao", SqlDbType.Int);
            p[4].Value = _cd_colecao;

            p[5] = new SqlParameter("@PAGE", SqlDbType.VarChar);
            p[5].Value = _page;

            p[6] = new SqlParameter("@PAGECOUNT", SqlDbType.VarChar);
            p[6].Value = _pagecount;

            p[7] = new SqlParameter("@SORTEXPRESSION", SqlDbType.VarChar);
            p[7].Value = _sortexprecion;

            // The array has eight entries here, so the paging values pass through MinValueToNull
            // together with the filters.
            MinValueToNull(p);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure,
                v_pr_nomenclatura_seleciona_paginada, p);
        }

        #endregion

        #region Executa :/..

        public void Inserir()
        {
            SqlParameter[] p = new SqlParameter[5];
            p[0] = new SqlParameter("@nr_codigo_nomenclatura", SqlDbType.VarChar);
            p[0].Value = v_nr_codigo_nomenclatura;

            p[1] = new SqlParameter("@ds_nomenclatura", SqlDbType.VarChar);
            p[1].Value = v_ds_nomenclatura;

            p[2] = new SqlParameter("@Cd_fornecedor", SqlDbType.Int);
            p[2].Value = v_cd_fornecedor;

            p[3] = new SqlParameter("@cd_colecao", SqlDbType.Int);
            p[3].Value = v_cd_colecao;

            p[4] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            // Takes whatever CodigoUsuario holds at the moment of the call, so it has to be set on
            // the instance first.
            p[4].Value = CodigoUsuario;

            MinValueToNull(p);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure,
                v_pr_inclui, p);

        }

        /// <summary>
        /// Updates the record picked by Codigo with the other four fields, so Codigo has to hold an
        /// existing code before the call.
        /// </summary>
        public void Alterar()
        {
            SqlParameter[] p = new SqlParameter[6];
            p[0] = new SqlParameter("@cd_nomenclatura", SqlDbType.Int);
            p[0].Value = v_cd_nomenclatura;

            p[1] = new SqlParameter("@nr_codigo_nomenclatura", SqlDbType.VarChar);
            p[1].Value = v_nr_codigo_nomenclatura;

            p[2] = new SqlParameter("@ds_nomenclatura", SqlDbType.VarChar);
            p[2].Value = v_ds_nomenclatura;

            p[3] = new SqlParameter("@Cd_fornecedor", SqlDbType.Int);
            p[3].Value = v_cd_fornecedor;

            p[4] = new SqlParameter("@cd_colecao", SqlDbType.Int);
            p[4].Value = v_cd_colecao;

            p[5] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            p[5].Value = CodigoUsuario;

            MinValueToNull(p);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure,
                v_pr_altera, p);
        }

        public void Excluir()
        {
            SqlParameter[] p = new SqlParameter[2];
            p[0] = new SqlParameter("@cd_nomenclatura", SqlDbType.Int);
            p[0].Value = v_cd_nomenclatura;

            p[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            p[1].Value = CodigoUsuario;

            MinValueToNull(p);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure,
                v_pr_exclui, p);
        }

        #endregion


    }
}
