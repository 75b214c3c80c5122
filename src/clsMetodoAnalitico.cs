/*
 * Keeps one analytical-method record in private fields, exposed as properties, and moves it to and
 * from the database through the five stored procedures named in the constants. Inserir and
 * Carregar pass positional object arrays to SqlHelper, while Alterar, Excluir and both Pesquisar
 * overloads build named SqlParameter arrays and pass CommandType.StoredProcedure. Every call first
 * passes its values through MinValueToNull and uses v_connectionstring, both inherited from
 * clsBase. Alterar sends the instance's current field values, so a record is normally filled by
 * Carregar or through the properties before it is altered.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace lormero.Negocio
{
    public class clsMetodoAnalitico : clsBase
    {

        #region "Variáveis"
            /// <summary>
            /// The procedure named by v_pr_seleciona serves both the two-argument Pesquisar and
            /// Carregar; the paged search uses its own procedure.
            /// </summary>
            protected const string v_pr_seleciona_paginada = "pr_metodo_analitico_seleciona_paginada";
            protected const string v_pr_seleciona = "pr_metodo_analitico_seleciona";
            protected const string v_pr_inclui = "pr_metodo_analitico_inclui";
            protected const string v_pr_altera = "pr_metodo_analitico_altera";
            protected const string v_pr_exclui = "pr_metodo_analitico_exclui";

            private int v_cd_metodo_analitico;
            private string v_nr_codigo_metodo_analitico;
            private string v_ds_metodo_analitico;
            private string v_ds_titulo;
            private string v_ds_fonte;
            private bool v_fg_ativo;
            private string v_ds_materiais;
            private string v_ds_reagentes;
            private string v_ds_procedimentos;
            private string v_ds_anvisa;
            #endregion
            #region "Propriedades"
            public int Codigo { get { return v_cd_metodo_analitico; } set { v_cd_metodo_analitico = value; } }
            public string CodigoMetodoAnalitico { get { return v_nr_codigo_metodo_analitico; } set { v_nr_codigo_metodo_analitico = value; } }
            public string Descricao { get { return v_ds_metodo_analitico; } set { v_ds_metodo_analitico = value; } }
            public string Titulo { get { return v_ds_titulo; } set { v_ds_titulo = value; } }
            public string Fonte { get { return v_ds_fonte; } set { v_ds_fonte = value; } }
            public bool Ativo { get { return v_fg_ativo; } set { v_fg_ativo = value; } }
            public string Materiais { get { return v_ds_materiais; } set { v_ds_materiais = value; } }
            public string Reagentes { get { return v_ds_reagentes; } set { v_ds_reagentes = value; } }
            public string Procedimentos { get { return v_ds_procedimentos; } set { v_ds_procedimentos = value; } }
            public string Anvisa { get { return v_ds_anvisa; } set { v_ds_anvisa = value; } }
            #endregion
            /// <summary>
            /// A new instance holds Codigo at int.MinValue, empty strings rather than null in every
            /// text field, and Ativo false.
            /// </summary>
            public clsMetodoAnalitico()
            {
                v_cd_metodo_analitico = int.MinValue;
                v_nr_codigo_metodo_analitico = string.Empty;
                v_ds_metodo_analitico = string.Empty;
                v_ds_titulo = string.Empty;
                v_ds_fonte = string.Empty;
                v_fg_ativo = false;
                v_ds_materiais = string.Empty;
                v_ds_reagentes = string.Empty;
                v_ds_procedimentos = string.Empty;
                v_ds_anvisa = string.Empty;
            }

            /// <summary>
            /// The array is positional, so its order must match the insert procedure's parameters:
            /// nine field values, then the user code. Codigo is not sent. The scalar that comes
            /// back is converted with Convert.ToInt32 and returned; a null scalar gives 0.
            /// </summary>
            public int Inserir(int codigoUsuario)
            {
                return Convert.ToInt32(
                    lormero.AcessoDados.SqlHelper.ExecuteScalar(v_connectionstring, v_pr_inclui, MinValueToNull(new object[]
                    {
                        v_nr_codigo_metodo_analitico, v_ds_metodo_analitico, v_ds_titulo, v_ds_fonte, v_fg_ativo,
                        v_ds_materiais, v_ds_reagentes, v_ds_procedimentos, v_ds_anvisa,
                        codigoUsuario
                    })));
            }

            public void Alterar(int codigoUsuario)
            {
                SqlParameter[] p = new SqlParameter[11];
                p[0] = new SqlParameter("@cd_metodo_analitico", SqlDbType.Int); p[0].Value = v_cd_metodo_analitico;
                p[1] = new SqlParameter("@nr_codigo_metodo_analitico", SqlDbType.VarChar); p[1].Value = v_nr_codigo_metodo_analitico;
                p[2] = new SqlParameter("@ds_metodo_analitico", SqlDbType.VarChar); p[2].Value = v_ds_metodo_analitico;
                p[3] = new SqlParameter("@ds_titulo", SqlDbType.VarChar); p[3].Value = v_ds_titulo;
                p[4] = new SqlParameter("@ds_fonte", SqlDbType.VarChar); p[4].Value = v_ds_fonte;
                p[5] = new SqlParameter("@fg_ativo", SqlDbType.Bit); p[5].Value = v_fg_ativo;
                p[6] = new SqlParameter("@ds_materiais", SqlDbType.VarChar); p[6].Value = v_ds_materiais;
                p[7] = new SqlParameter("@ds_reagentes", SqlDbType.VarChar); p[7].Value = v_ds_reagentes;
                p[8] = new SqlParameter("@ds_procedimentos", SqlDbType.VarChar); p[8].Value = v_ds_procedimentos;
                p[9] = new SqlParameter("@ds_anvisa", SqlDbType.VarChar); p[9].Value = v_ds_anvisa;
                p[10] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int); p[10].Value = codigoUsuario;

                MinValueToNull(p);
                lormero.AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_altera, p);
            }

            /// <summary>
            /// The key to delete comes from the argument, not from Codigo, and no field of this
            /// instance is read or changed.
            /// </summary>
            public void Excluir(int codigoMetodoAnalitico, int codigoUsuario)
            {
                SqlParameter[] p = new SqlParameter[2];
                p[0] = new SqlParameter("@cd_metodo_analitico", SqlDbType.Int); p[0].Value = codigoMetodoAnalitico;
                p[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int); p[1].Value = codigoUsuario;

                MinValueToNull(p);
                lormero.AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_exclui, p);
            }

            /// <summary>
            /// This searches by code, description and title and returns the whole DataSet from the
            /// paged procedure. page and pageCount are passed through unchanged. The declared sizes
            /// are 20 for the code, 1000 for description and title, and 300 for the sort text.
            /// </summary>
            public DataSet Pesquisar(string codigoMetodoAnalitico, string descricaoMetodoAnalitico, string descricaoTitulo, int page, int pageCount, string sortExpression)
            {
                SqlParameter[] p = new SqlParameter[6];
                p[0] = new SqlParameter("@nr_codigo_metodo_analitico", SqlDbType.VarChar, 20); p[0].Value = codigoMetodoAnalitico;
                p[1] = new SqlParameter("@ds_metodo_analitico", SqlDbType.VarChar, 1000); p[1].Value = descricaoMetodoAnalitico;
                p[2] = new SqlParameter("@ds_titulo", SqlDbType.VarChar, 1000); p[2].Value = descricaoTitulo;
                p[3] = new SqlParameter("@PAGE", SqlDbType.Int); p[3].Value = page;
                p[4] = new SqlParameter("@PAGECOUNT", SqlDbType.Int); p[4].Value = pageCount;
                // Only a null sortExpression falls back to "ds_metodo_analitico". An empty string
                // is sent as it is.
                p[5] = new SqlParameter("@SORTEXPRESSION", SqlDbType.VarChar, 300); p[5].Value = sortExpression ?? "ds_metodo_analitico";

                MinValueToNull(p);
                return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_seleciona_paginada, p);
            }

            /// <summary>
            /// In this overload the string argument is the code text and the int argument is the
            /// key. It returns only the first table of the result.
            /// </summary>
            public DataTable Pesquisar(string codigoMetodoAnalitico, int codigoMetodo)
            {
                SqlParameter[] p = new SqlParameter[2];
                p[0] = new SqlParameter("@cd_metodo_analitico", SqlDbType.Int); p[0].Value = codigoMetodo;
                p[1] = new SqlParameter("@nr_codigo_metodo_analitico", SqlDbType.VarChar, 300); p[1].Value = codigoMetodoAnalitico;

                MinValueToNull(p);
                return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_seleciona, p).Tables[0];
            }

            public void Carregar(int codigoMetodoAnalitico)
            {
                // The array { codigoMetodoAnalitico, null } fills the two parameters of the select
                // procedure by position, key first and code text second. This is the same order
                // the named overload above uses.
                var dsCarregar = lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, v_pr_seleciona, MinValueToNull(new object[] { codigoMetodoAnalitico, null }));

                // Codigo is taken from the argument, not from the row. It is assigned before
                // Rows[0] is read, so the procedure must return at least one row.
                v_cd_metodo_analitico = codigoMetodoAnalitico;
                // Each text column that comes back as DBNull becomes string.Empty, so the fields
                // never hold DBNull. For example, a null ds_fonte leaves Fonte as "".
                v_nr_codigo_metodo_analitico = dsCarregar.Tables[0].Rows[0]["nr_codigo_metodo_analitico"] == Convert.DBNull ? string.Empty : dsCarregar.Tables[0].Rows[0]["nr_codigo_metodo_analitico"].ToString();
                v_ds_metodo_analitico = dsCarregar.Tables[0].Rows[0]["ds_metodo_analitico"] == Convert.DBNull ? string.Empty : dsCarregar.Tables[0].Rows[0]["ds_metodo_analitico"].ToString();
                v_ds_titulo = dsCarregar.Tables[0].Rows[0]["ds_titulo"] == Convert.DBNull ? string.Empty : dsCarregar.Tables[0].Rows[0]["ds_titulo"].ToString();
                v_ds_fonte = dsCarregar.Tables[0].Rows[0]["ds_fonte"] == Convert.DBNull ? string.Empty : dsCarregar.Tables[0].Rows[0]["ds_fonte"].ToString();
                // A DBNull flag short-circuits to false. Any other value goes through
                // Convert.ToBoolean, so a bit value of 1 gives true.
                v_fg_ativo = dsCarregar.Tables[0].Rows[0]["fg_ativo"] != Convert.DBNull && Convert.ToBoolean(dsCarregar.Tables[0].Rows[0]["fg_ativo"]);
                v_ds_materiais = dsCarregar.Tables[0].Rows[0]["ds_materiais"] == Convert.DBNull ? string.Empty : dsCarregar.Tables[0].Rows[0]["ds_materiais"].ToString();
                v_ds_reagentes = dsCarregar.Tables[0].Rows[0]["ds_reagentes"] == Convert.DBNull ? string.Empty : dsCarregar.Tables[0].Rows[0]["ds_reagentes"].ToString();
                v_ds_procedimentos = dsCarregar.Tables[0].Rows[0]["ds_procedimentos"] == Convert.DBNull ? string.Empty : dsCarregar.Tables[0].Rows[0]["ds_procedimentos"].ToString();
                v_ds_anvisa = dsCarregar.Tables[0].Rows[0]["ds_anvisa"] == Convert.DBNull ? string.Empty : dsCarregar.Tables[0].Rows[0]["ds_anvisa"].ToString();
                dsCarregar.Dispose();
            }
    }
}
