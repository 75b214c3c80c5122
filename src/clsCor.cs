/*
 * Maps a color record (code, description, supplier and a color-code string) onto SQL Server stored
 * procedures. The caller fills the instance properties, then calls Pesquisar, Inserir, Alterar or
 * Excluir. Each of these builds a SqlParameter array from those properties, passes it through
 * MinValueToNull and runs it with SqlHelper against v_connectionstring. PesquisarCoresColecao and
 * PesquisarCores take their filters as arguments instead and never read or change instance state.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// CodigoUsuario, v_connectionstring and MinValueToNull are not declared in this class, so they
    /// come from clsBase and are shared by every method below.
    /// </summary>
    public class clsCor : clsBase, IclsCor
    {
        #region "VARIAVEIS PRIVADAS"

        /// <summary>
        /// Integer fields start at Int32.MinValue and strings start empty; these are the values
        /// sent for anything the caller never sets.
        /// </summary>
        private int v_cd_cor = Int32.MinValue;
        private string v_ds_cor = string.Empty;
        private int v_cd_fornecedor = Int32.MinValue;
        private string v_nr_codigo_cores = string.Empty;

        /// <summary>
        /// Pesquisar and PesquisarCoresColecao both use v_pr_cor_seleciona, while the paged
        /// procedure is used only by PesquisarCores.
        /// </summary>
        private string v_pr_cor_seleciona_paginada = "pr_cores_seleciona_paginada";
        private String v_pr_cor_seleciona = "pr_cores_seleciona";
        private String v_pr_inclui = "pr_cores_inclui";
        private String v_pr_altera = "pr_cores_altera";
        private String v_pr_exclui = "pr_cores_exclui";
        #endregion

        #region "CONSTRUTORES"
        /// <summary>
        /// Sets the same defaults as the field initializers, so a fresh instance sends
        /// Int32.MinValue and empty strings for every field.
        /// </summary>
        public clsCor()
        {
            this.v_ds_cor = string.Empty;
            this.v_cd_cor = Int32.MinValue;
            this.v_cd_fornecedor = Int32.MinValue;
            this.v_nr_codigo_cores = string.Empty;
        }
        #endregion

        #region "PROPRIEDADES"
        public string Descricao { get { return v_ds_cor; } set { v_ds_cor = value; } }
        public int Codigo { get { return v_cd_cor; } set { v_cd_cor = value; } }
        public int CodigoFornecedor { get { return v_cd_fornecedor; } set { v_cd_fornecedor = value; } }
        public string NumeroCodigoCores { get { return v_nr_codigo_cores; } set { v_nr_codigo_cores = value; } }
        #endregion

        #region "METODOS PUBLICOS"
        #region "Metodos de Pesquisa dos dados"
        /// <summary>
        /// Filters by Codigo, Descricao and CodigoFornecedor only; NumeroCodigoCores is never sent.
        /// For example, after setting just CodigoFornecedor = 5, the array holds Int32.MinValue, an
        /// empty string and 5 before MinValueToNull runs.
        /// </summary>
        public DataSet Pesquisar()
        {
            SqlParameter[] fields = 
            { 
            new SqlParameter("@cd_codigo", SqlDbType.Int)           ,new SqlParameter("@ds_descricao", SqlDbType.VarChar)
            ,new SqlParameter("@cd_fornecedor", SqlDbType.Int)
            };

            fields[0].Value = v_cd_cor;
            fields[1].Value = v_ds_cor;
            fields[2].Value = v_cd_fornecedor;

            // Runs after every Value is assigned, so it sees the final values; called earlier, it
            // would only see parameters that have no values yet.
            MinValueToNull(fields);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_cor_seleciona, fields);
        }
        /// <summary>
        /// The parameters v_ds_cor and v_cd_fornecedor hide the fields of the same names, so the
        /// assignments below use the arguments, not Descricao or CodigoFornecedor. The procedure
        /// and parameter list are the same as in Pesquisar.
        /// </summary>
        public DataSet PesquisarCoresColecao(Int32 v_Codigo, string v_ds_cor, int v_cd_fornecedor)
        {
            SqlParameter[] fields = 
            { 
                new SqlParameter("@cd_codigo", SqlDbType.Int),
                new SqlParameter("@ds_descricao", SqlDbType.VarChar),
                new SqlParameter("@cd_fornecedor", SqlDbType.Int)
            };

            fields[0].Value = v_Codigo;
            fields[1].Value = v_ds_cor;
            fields[2].Value = v_cd_fornecedor;

            MinValueToNull(fields);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_cor_seleciona, fields);
        }
        /// <summary>
        /// The index assignments below must follow the declaration order of the array: code,
        /// description, supplier, page, page count and sort expression.
        /// </summary>
        public DataSet PesquisarCores(Int32 _Codigo, string _ds_cor, int _cd_fornecedor,
                                      int _page, int _pagecount, string _sortexprecion)
        {
            SqlParameter[] fields =
            {      
                 new SqlParameter("@cd_codigo", SqlDbType.Int),           
                 new SqlParameter("@ds_descricao", SqlDbType.VarChar),
                 new SqlParameter("@cd_fornecedor", SqlDbType.Int),
                 new SqlParameter("@PAGE", SqlDbType.VarChar),
                 new SqlParameter("@PAGECOUNT", SqlDbType.VarChar),
                 new SqlParameter("@SORTEXPRESSION", SqlDbType.VarChar)
            };

            fields[0].Value = _Codigo;
            fields[1].Value = _ds_cor;
            fields[2].Value = _cd_fornecedor;
            fields[3].Value = _page;
            fields[4].Value = _pagecount;
            fields[5].Value = _sortexprecion;

            MinValueToNull(fields);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_cor_seleciona_paginada, fields);
        }
        #endregion

        #region "Metodos Para Manutencao de dados"
        public void Inserir()
        {
            SqlParameter[] fields = 
            { 
            new SqlParameter("@ds_descricao", SqlDbType.VarChar), new SqlParameter("@cd_fornecedor", SqlDbType.Int),
            new SqlParameter("@nr_codigo_cores",SqlDbType.VarChar)
            ,new SqlParameter("@cd_usuario_inclusao",SqlDbType.Int),
            };

            fields[0].Value = v_ds_cor;
            fields[1].Value = v_cd_fornecedor;
            fields[2].Value = v_nr_codigo_cores;
            fields[3].Value = CodigoUsuario;
            MinValueToNull(fields);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_inclui, fields);

        }
        /// <summary>
        /// Sends every property, with Codigo picking the row to change and CodigoUsuario recorded
        /// as the altering user. A Codigo left at Int32.MinValue goes through MinValueToNull like
        /// any other parameter.
        /// </summary>
        public void Alterar()
        {
            SqlParameter[] fields = 
            { 
            new SqlParameter("@cd_codigo", SqlDbType.Int),           
            new SqlParameter("@ds_descricao", SqlDbType.VarChar)
            ,new SqlParameter("@cd_fornecedor", SqlDbType.Int)
            ,new SqlParameter("@nr_codigo_cores",SqlDbType.VarChar)
            ,new SqlParameter("@cd_usuario_alteracao",SqlDbType.Int),
            };

            fields[0].Value = v_cd_cor;
            fields[1].Value = v_ds_cor;
            fields[2].Value = v_cd_fornecedor;
            fields[3].Value = v_nr_codigo_cores;
            fields[4].Value = CodigoUsuario;
            MinValueToNull(fields);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_altera, fields);

        }
        public void Excluir()
        {
            SqlParameter[] fields = 
            {
             new SqlParameter("@cd_codigo", SqlDbType.Int)
             ,new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int)
            };

            fields[0].Value = v_cd_cor;
            fields[1].Value = CodigoUsuario;
            MinValueToNull(fields);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_exclui, fields);
        }
        #endregion
        #endregion

    }
}
