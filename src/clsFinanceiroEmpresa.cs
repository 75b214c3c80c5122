/*
 * Keeps one financial company record (code, description, CNPJ) and sends it to its stored
 * procedures. Inserir and Alterar build named SqlParameters, while the two Pesquisar overloads and
 * Excluir pass positional values. Every parameter set goes through MinValueToNull, and
 * Int32.MinValue marks the code as unset.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsFinanceiroEmpresa : clsBase
    {
        // Atributos        
        protected string v_ds_descricao = string.Empty;
        protected int v_cd_codigo = Int32.MinValue;
        private string v_nr_cnpj;

        //Constantes        
        private const string c_pr_inclui = "pr_financeiro_empresa_inclui";
        private const string c_pr_altera = "pr_financeiro_empresa_altera";
        /// <summary>
        /// Paginated search procedure, which Pesquisar feeds with the current code and description
        /// as filters.
        /// </summary>
        private const string v_pr_seleciona_paginada = "pr_financeiro_empresa_seleciona_paginada";
        private const string v_pr_seleciona = "pr_financeiro_empresa_seleciona";
        private const string v_pr_exclui = "pr_financeiro_empresa_exclui";        

        // Propriedades        
        public string Descricao
        {
            get 
            {
                return v_ds_descricao;
            }
            set 
            {
                v_ds_descricao = value;
            }
        }

        public Int32 Codigo
        {
            get 
            {
                return v_cd_codigo;
            }
            set 
            {
                v_cd_codigo = value;
            }
        }
        
        public string CNPJ
        {
            get
            {
                return v_nr_cnpj;
            }
            set
            {
                v_nr_cnpj = value;
            }
        }

        /// <summary>
        /// The code starts at Int32.MinValue, the unset marker, and both strings start empty. The
        /// paginated Pesquisar sends these values as its filters.
        /// </summary>
        public clsFinanceiroEmpresa()
        {
            v_cd_codigo = Int32.MinValue;            
            v_ds_descricao = String.Empty;
            v_nr_cnpj = string.Empty;
        }

        /// <summary>
        /// Inserts the description and CNPJ with the creating user's code. No code is sent and none
        /// is read back, so Codigo stays unchanged.
        /// </summary>
        public void Inserir()
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@ds_descricao", SqlDbType.NVarChar);
            parametros[0].Value = v_ds_descricao;
            parametros[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            parametros[1].Value = this.CodigoUsuario;
            parametros[2] = new SqlParameter("@nr_cnpj", SqlDbType.NVarChar);
            parametros[2].Value = v_nr_cnpj;
            MinValueToNull(parametros);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, parametros);
        }

        /// <summary>
        /// Updates the row identified by v_cd_codigo, so Codigo must be set first.
        /// </summary>
        public void Alterar()
        {
            SqlParameter[] parametros = new SqlParameter[4];
            parametros[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            parametros[0].Value = v_cd_codigo;
            parametros[1] = new SqlParameter("@ds_descricao", SqlDbType.NVarChar);
            parametros[1].Value = v_ds_descricao;
            parametros[2] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            parametros[2].Value = this.CodigoUsuario;
            parametros[3] = new SqlParameter("@nr_cnpj", SqlDbType.NVarChar);
            parametros[3].Value = v_nr_cnpj;
            MinValueToNull(parametros);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera, parametros);
        }

        /// <summary>
        /// Filters by the object's current code and description, then passes page number, page size
        /// and sort expression in that order. The result is returned unchanged.
        /// </summary>
        public DataSet Pesquisar(Int32 intPage, Int32 intPageCount, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, v_pr_seleciona_paginada, MinValueToNull(new object[] { v_cd_codigo, v_ds_descricao, intPage, intPageCount, strSortExpression }));
        }

        /// <summary>
        /// Fills the fields only when table 0 has a row. The code is taken from the argument rather
        /// than the row, and null description or CNPJ columns become empty strings. With no rows,
        /// the fields keep their earlier values and the DataSet is still returned.
        /// </summary>
        public virtual DataSet Pesquisar(Int32 codigo, string descricao)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, v_pr_seleciona, MinValueToNull(new object[] { codigo, descricao }));

            if (ds.Tables[0].Rows.Count > 0)
            {
                v_cd_codigo = codigo;
                v_ds_descricao = ds.Tables[0].Rows[0]["ds_financeiro_empresa"] == DBNull.Value ? string.Empty : (string)ds.Tables[0].Rows[0]["ds_financeiro_empresa"];
                v_nr_cnpj = ds.Tables[0].Rows[0]["nr_cnpj"] == DBNull.Value ? string.Empty : (string)ds.Tables[0].Rows[0]["nr_cnpj"];
            }
            return ds;
        }

        public void Excluir()
        {
            // Deletes by the current code, passing the user code positionally after it.
            SqlHelper.ExecuteNonQuery(v_connectionstring, v_pr_exclui, MinValueToNull(new object[] { v_cd_codigo, this.CodigoUsuario }));
        }
    }
}
