/*
 * Holds one model record's code, number and description, and uses them to search, insert, update
 * and delete through SQL Server stored procedures. Callers set the properties first. Each method
 * then copies the current field values into a new SqlParameter array and runs it through the
 * inherited MinValueToNull. It then executes the matching procedure through SqlHelper, using the
 * inherited connection string. Insert, update and delete also send the inherited CodigoUsuario,
 * and only Pesquisar returns data, as a DataSet.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public class clsDominioModelo : clsBase, IclsDominioModelo
    {
        #region Atributos

        private string v_ds_descricao = string.Empty;
        private int v_cd_codigo = int.MinValue;
        private string v_ds_numero_modelo = string.Empty;

        /// <summary>
        /// One stored procedure name per operation. The parameter names built in each method must
        /// match the ones these procedures declare.
        /// </summary>
        private string v_pr_seleciona = "pr_modelo_seleciona";
        private string v_pr_inclui = "pr_modelo_inclui";
        private string v_pr_altera = "pr_modelo_altera";
        private string v_pr_exclui = "pr_modelo_exclui";

        #endregion

        #region Construtor


        /// <summary>
        /// Construtor
        /// </summary>
        public clsDominioModelo()
        {
            v_ds_descricao = string.Empty;
            v_cd_codigo = int.MinValue;
            v_ds_numero_modelo = string.Empty;

        }

        #endregion

        #region Propriedades

        public int Codigo
        {
            get { return v_cd_codigo; }
            set { v_cd_codigo = value; }
        }

        public string Descricao
        {
            get { return v_ds_descricao; }
            set { v_ds_descricao = value; }
        }

       
        public string NumeroModelo
        {
            get { return v_ds_numero_modelo; }
            set { v_ds_numero_modelo = value; }
        }


        #endregion

        #region Métodos

        /// <summary>
        /// Pesquisa modelo pelo seu numero e descricao
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet Pesquisar()
        {
            // Only the number and description are sent, so Codigo has no effect on the search. The
            // number goes as fixed-length Char and the description as VarChar.
            SqlParameter[] parametros = new SqlParameter[]{
                new SqlParameter("@ds_numero_modelo", SqlDbType.Char){ Value = v_ds_numero_modelo},
                new SqlParameter("@ds_descricao", SqlDbType.VarChar){ Value = v_ds_descricao}
            };

            MinValueToNull(parametros);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_seleciona, parametros);
        }

        /// <summary>
        /// Inclui um modelo
        /// </summary>
        public void Inserir()
        {
            // No @cd_codigo is sent, and nothing the call returns is read back, so Codigo keeps
            // its previous value after inserting.
            SqlParameter[] parametros = new SqlParameter[]{
                new SqlParameter("@ds_numero_modelo", SqlDbType.Char){ Value = v_ds_numero_modelo},
                new SqlParameter("@ds_descricao", SqlDbType.VarChar){ Value = v_ds_descricao}, 
                new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int){ Value = CodigoUsuario}
            };

            MinValueToNull(parametros);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_inclui, parametros);
        }

        /// <summary>
        /// Altera o modelo
        /// </summary>
        public void Alterar()
        {
            // Codigo selects the row to change, and the current user is sent as
            // @cd_usuario_alteracao alongside the new number and description.
            SqlParameter[] parametros = new SqlParameter[]{
                new SqlParameter("@cd_codigo", SqlDbType.Int){ Value = v_cd_codigo},
                new SqlParameter("@ds_numero_modelo", SqlDbType.Char){ Value = v_ds_numero_modelo},
                new SqlParameter("@ds_descricao", SqlDbType.VarChar){ Value = v_ds_descricao},                
                new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int){ Value = CodigoUsuario}
            };

            MinValueToNull(parametros);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_altera, parametros);
        }

        /// <summary>
        /// Exclui o modelo
        /// </summary>
        public void Excluir()
        {
            // Deleting sends only the code and the user, reusing the @cd_usuario_alteracao
            // parameter name that Alterar also sends.
            SqlParameter[] parametros = new SqlParameter[]{
                new SqlParameter("@cd_codigo", SqlDbType.Int){ Value = v_cd_codigo},
                new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int){ Value = CodigoUsuario}
            };

            MinValueToNull(parametros);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_exclui, parametros);
        }

        #endregion
    }
}
