/*
 * Maps an article (artigo) record to stored-procedure calls. The public properties hold the
 * article's key, code number, description, supplier code and collection code, and the search,
 * insert, update and delete methods copy those values into SqlParameter arrays. Each array runs
 * the matching procedure through SqlHelper, using the connection string inherited from clsBase.
 * Callers assign the properties first and then call one operation; each operation reads the fields
 * at call time and writes nothing back into the object. Every array is passed through
 * clsBase.MinValueToNull before execution, and the paginated search takes all its filters as
 * arguments instead of reading fields.
 */
using System.Data.SqlClient;

using System.Data;

using lormero.AcessoDados;

namespace lormero.Negocio
{
    /// <summary>
    /// Inherits v_connectionstring, CodigoUsuario and the MinValueToNull helper from clsBase, none
    /// of which is declared here, and implements IclsArtigo.
    /// </summary>
    public class clsArtigo :clsBase, lormero.Negocio.Interfaces.IclsArtigo
    {
        /// <summary>
        /// int fields start at int.MinValue and strings at empty, so any property never assigned is
        /// sent to the procedures with that default value.
        /// </summary>
        int v_cd_artigo = int.MinValue;
        string v_ds_artigo= string.Empty;
        string v_nr_codigo_artigo = string.Empty;
        int v_cd_fornecedor = int.MinValue;
        int v_cd_colecao = int.MinValue;
        
        /// <summary>
        /// Procedure names: Pesquisar and PesquisarArtigosColecao both call v_pr_artigo_seleciona,
        /// PesquisarArtigos calls the paginated one, and the other three each have their own.
        /// </summary>
        string v_pr_artigo_seleciona_paginada = "pr_artigo_seleciona_paginada";
        string v_pr_artigo_seleciona = "pr_artigo_seleciona";
        string v_pr_inclui = "pr_artigo_inclui";
        string v_pr_altera = "pr_artigo_altera";
        string v_pr_exclui = "pr_artigo_exclui";       
        
        
        
        public clsArtigo()
        {
            // Repeats the field initializers, so a new instance holds exactly the defaults
            // described on the fields.
            v_ds_artigo= string.Empty;
            v_cd_artigo = int.MinValue;
            v_nr_codigo_artigo = string.Empty;
            v_cd_fornecedor = int.MinValue;
            v_cd_colecao = int.MinValue;
        }

        /// <summary>
        /// Propriedade que determina a descrição do artigo
        /// </summary>
        public string Descricao
        {
            get { return v_ds_artigo; }
            set { v_ds_artigo = value; }
        }

        /// <summary>
        /// Retorna o numero do código do artigo
        /// </summary>
        public string NumCodArtigo
        {
            get { return v_nr_codigo_artigo; }
            set { v_nr_codigo_artigo = value; }
        }

        /// <summary>
        /// Propriedade que retorna o código do artigo
        /// </summary>
        public int Codigo
        {
            get { return v_cd_artigo; }
            set { v_cd_artigo = value; }
        }

        /// <summary>
        /// Propriedade que retorna o código do fornecedor
        /// </summary>
        public int CodigoFornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value; }
        }

        /// <summary>
        /// Propriedade que retorna o código da coleção
        /// </summary>
        public int CodigoColecao
        {
            get { return v_cd_colecao; }
            set { v_cd_colecao = value; }
        }

        /// <summary>
        /// Realiza a pesquisa de Artigos
        /// </summary>
        public DataSet Pesquisar()
        {

            // Sends all five fields as filters in the order key, code number, description,
            // supplier, collection; each name must match a parameter of pr_artigo_seleciona.
            SqlParameter[] sqlParam = new SqlParameter[5];
            sqlParam[0] = new SqlParameter("@Cd_artigo", SqlDbType.Int);
            sqlParam[0].Value = v_cd_artigo;

            sqlParam[1] = new SqlParameter("@Nr_Codigo_artigo", SqlDbType.VarChar);
            sqlParam[1].Value = v_nr_codigo_artigo;

            sqlParam[2] = new SqlParameter("@Ds_artigo", SqlDbType.VarChar);
            sqlParam[2].Value = v_ds_artigo;

            sqlParam[3] = new SqlParameter("@cd_fornecedor", SqlDbType.Int);
            sqlParam[3].Value = v_cd_fornecedor;

            sqlParam[4] = new SqlParameter("@cd_colecao", SqlDbType.Int);
            sqlParam[4].Value = v_cd_colecao;

            // Applied to the whole array only after every slot is filled, so it sees all five
            // values, including any int.MinValue or empty defaults.
            clsBase.MinValueToNull(sqlParam);

            // The DataSet is returned to the caller as is; none of the object's fields is updated
            // from it.
            return SqlHelper.ExecuteDataset(this.v_connectionstring, CommandType.StoredProcedure, v_pr_artigo_seleciona, sqlParam);       
        }

        /// <summary>
        /// Realiza a pesquisa de Artigos por uma coleção específica
        /// </summary>
        /// <param name="CodFornecedor"></param>
        /// <param name="CodColecao"></param>
        public DataSet PesquisarArtigosColecao(int CodFornecedor, int CodColecao)
        {

            // Same filters and procedure as Pesquisar, except that supplier and collection come
            // from the arguments rather than from CodigoFornecedor and CodigoColecao. A caller can
            // therefore list a collection's articles without changing those properties, while key,
            // code number and description still come from the fields.
            SqlParameter[] sqlParam = new SqlParameter[5];
            sqlParam[0] = new SqlParameter("@Cd_artigo", SqlDbType.Int);
            sqlParam[0].Value = v_cd_artigo;

            sqlParam[1] = new SqlParameter("@Nr_Codigo_artigo", SqlDbType.VarChar);
            sqlParam[1].Value = v_nr_codigo_artigo;

            sqlParam[2] = new SqlParameter("@Ds_artigo", SqlDbType.VarChar);
            sqlParam[2].Value = v_ds_artigo;

            sqlParam[3] = new SqlParameter("@cd_fornecedor", SqlDbType.Int);
            sqlParam[3].Value = CodFornecedor;

            sqlParam[4] = new SqlParameter("@cd_colecao", SqlDbType.Int);
            sqlParam[4].Value = CodColecao;

            clsBase.MinValueToNull(sqlParam);

            return SqlHelper.ExecuteDataset(this.v_connectionstring, CommandType.StoredProcedure, v_pr_artigo_seleciona, sqlParam);

        }

        /// <summary>
        /// Realiza a pesquisa de Artigos com paginação
        /// </summary>
        /// <param name="_page"></param>
        /// <param name="_pagecount"></param>
        /// <param name="_sortexprecion"></param>
        public DataSet PesquisarArtigos(int _Codigo, string _nr_codigo_artigo, string _ds_artigo, int _cd_fornecedor, int _cd_colecao, int _page, int _pagecount, string _sortexprecion)
        {
            // Every filter comes from the arguments and no field is read, so the result does not
            // depend on the instance's properties. _page is bound to @PAGE, _pagecount to
            // @PAGECOUNT and _sortexprecion to @SORTEXPRESSION.
            SqlParameter[] sqlParam = new SqlParameter[8];
            sqlParam[0] = new SqlParameter("@Cd_artigo", SqlDbType.Int);
            sqlParam[0].Value = _Codigo;

            sqlParam[1] = new SqlParameter("@Nr_Codigo_artigo", SqlDbType.VarChar);
            sqlParam[1].Value = _nr_codigo_artigo;

            sqlParam[2] = new SqlParameter("@Ds_artigo", SqlDbType.VarChar);
            sqlParam[2].Value = _ds_artigo;

            sqlParam[3] = new SqlParameter("@cd_fornecedor", SqlDbType.Int);
            sqlParam[3].Value = _cd_fornecedor;

            sqlParam[4] = new SqlParameter("@cd_colecao", SqlDbType.Int);
            sqlParam[4].Value = _cd_colecao;

            sqlParam[5] = new SqlParameter("@PAGE", SqlDbType.VarChar);
            sqlParam[5].Value = _page;

            sqlParam[6] = new SqlParameter("@PAGECOUNT", SqlDbType.VarChar);
            sqlParam[6].Value = _pagecount;

            sqlParam[7] = new SqlParameter("@SORTEXPRESSION", SqlDbType.VarChar);
            sqlParam[7].Value = _sortexprecion;

           clsBase.MinValueToNull(sqlParam);

           return SqlHelper.ExecuteDataset(this.v_connectionstring, CommandType.StoredProcedure, v_pr_artigo_seleciona_paginada, sqlParam);

           
        
        }
       

        /// <summary>
        /// Realiza o processo de inclusão de Artigo
        /// </summary>
        public void Inserir()
        {
            // No @Cd_artigo is sent: the insert procedure receives only code number, description,
            // supplier, collection and the including user, and Codigo is left unchanged by this
            // call.
            SqlParameter[] sqlParam = new SqlParameter[5];
            sqlParam[0] = new SqlParameter("@Nr_Codigo_artigo", SqlDbType.VarChar);
            sqlParam[0].Value = v_nr_codigo_artigo;

            sqlParam[1] = new SqlParameter("@Ds_artigo", SqlDbType.VarChar);
            sqlParam[1].Value = v_ds_artigo;

            sqlParam[2] = new SqlParameter("@Cd_fornecedor", SqlDbType.Int);
            sqlParam[2].Value = v_cd_fornecedor;

            sqlParam[3] = new SqlParameter("@cd_colecao", SqlDbType.Int);
            sqlParam[3].Value = v_cd_colecao;

            // The inherited CodigoUsuario is recorded as the user who created the row.
            sqlParam[4] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            sqlParam[4].Value = CodigoUsuario;

            clsBase.MinValueToNull(sqlParam);

            SqlHelper.ExecuteNonQuery(this.v_connectionstring, CommandType.StoredProcedure, v_pr_inclui, sqlParam);
        
        }

        /// <summary>
        /// Realiza o processo de alteração de Artigo
        /// </summary>
        public void Alterar()
        {
            // Sends the full record keyed by @Cd_artigo, so Codigo must identify the article.
            // Every other field is sent as currently held, including the defaults of fields never
            // assigned.
            SqlParameter[] sqlParam = new SqlParameter[6];
            sqlParam[0] = new SqlParameter("@Cd_artigo", SqlDbType.Int);
            sqlParam[0].Value = v_cd_artigo;

            sqlParam[1] = new SqlParameter("@Nr_Codigo_artigo", SqlDbType.VarChar);
            sqlParam[1].Value = v_nr_codigo_artigo;

            sqlParam[2] = new SqlParameter("@Ds_artigo", SqlDbType.VarChar);
            sqlParam[2].Value = v_ds_artigo;

            sqlParam[3] = new SqlParameter("@Cd_fornecedor", SqlDbType.Int);
            sqlParam[3].Value = v_cd_fornecedor;

            sqlParam[4] = new SqlParameter("@cd_colecao", SqlDbType.Int);
            sqlParam[4].Value = v_cd_colecao;

            sqlParam[5] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            sqlParam[5].Value = CodigoUsuario;

            clsBase.MinValueToNull(sqlParam);

            SqlHelper.ExecuteNonQuery(this.v_connectionstring, CommandType.StoredProcedure, v_pr_altera, sqlParam);
        
        }

        /// <summary>
        /// Realiza o processo de exclusão de Artigo
        /// </summary>
        public void Excluir()
        {
            // Deletion sends only the key and the current user; the user is bound to
            // @cd_usuario_alteracao, the same name Alterar uses.
            SqlParameter[] sqlparam = new SqlParameter[2];
            sqlparam[0] = new SqlParameter("@Cd_artigo", SqlDbType.Int);
            sqlparam[0].Value = v_cd_artigo;

            sqlparam[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            sqlparam[1].Value = CodigoUsuario;


            clsBase.MinValueToNull(sqlparam);

            SqlHelper.ExecuteNonQuery(this.v_connectionstring, CommandType.StoredProcedure, v_pr_exclui, sqlparam);
        
        }
    }
}
