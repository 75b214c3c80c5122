/*
 * Maps one benchmark row, with its category codes for several e-commerce platforms, onto
 * properties and moves it to and from SQL Server through stored procedures. Callers set the
 * properties, then call Pesquisar, Inserir, Alterar or Excluir. Each of these builds its own
 * SqlParameter array from the current field values, passes it through the inherited MinValueToNull
 * and runs a procedure with the inherited connection string. Integer fields start at int.MinValue
 * and strings at string.Empty, so a field the caller never sets still carries that marker into the
 * parameters. Two further Pesquisar overloads take their filters as arguments instead of reading
 * the fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio {
    /// <summary>
    /// Implements IclsDominioBenchmark on top of clsBase, which supplies v_connectionstring,
    /// CodigoUsuario and the MinValueToNull helpers used by every data method below.
    /// </summary>
    public class clsDominioBenchmark : clsBase, IclsDominioBenchmark {

        #region Construtores e Destrutores
        /// <summary>
        /// Sets every field to its unset marker, int.MinValue for codes and string.Empty for text,
        /// the same values the field initializers give, so a new instance sends no assigned value
        /// until properties are set.
        /// </summary>
        public clsDominioBenchmark()
        {
            v_ds_descricao = string.Empty;
            v_cd_codigo = int.MinValue;
            v_cd_categoria_produto = int.MinValue;
            v_cd_tipo_produto = int.MinValue;
            v_cd_descricao_olfativa = int.MinValue;
            v_nr_codigo_categoria_ml = string.Empty;
            v_categoria_ml = string.Empty;
            v_cd_categoria_tray = int.MinValue;
            v_ds_categoria_tray = string.Empty;
            v_ds_categoria_jetcommerce = string.Empty;
            v_cd_categoria_jetcommerce = int.MinValue;
            v_cd_subcategoria_jetcommerce = Int32.MinValue;
            v_nr_nivel_jetcommerce = Int32.MinValue;
            v_cd_categoria_shopee = int.MinValue;
            v_ds_categoria_shopee = string.Empty;
            v_ds_prefixo = string.Empty;
            v_cd_categoria_vtex = int.MinValue;
            v_ds_categoria_vtex = string.Empty;
            v_cd_categoria_nuvem_shop = int.MinValue;
            v_ds_categoria_nuvem_shop = string.Empty;
            v_cd_categoria_any_market = int.MinValue;
            v_ds_categoria_any_market = string.Empty;

        }
		#endregion

		#region Propriedades 
		/// <summary>
		/// Backing fields read directly by the data methods rather than through the properties;
		/// each one starts at int.MinValue or string.Empty.
		/// </summary>
		private string v_ds_descricao = string.Empty;
		private int v_cd_codigo = int.MinValue;
		private int v_cd_categoria_produto = int.MinValue;
		private int v_cd_tipo_produto = int.MinValue;
		private int v_cd_descricao_olfativa = int.MinValue;
        /// <summary>
        /// The ML category code is held as a string, unlike the other platform codes, and goes to
        /// the procedures as VarChar.
        /// </summary>
        private string v_nr_codigo_categoria_ml = string.Empty;
        private string v_categoria_ml = string.Empty;
        private int v_cd_categoria_tray = int.MinValue;
        private string v_ds_categoria_tray = string.Empty;
        private string v_ds_categoria_jetcommerce = string.Empty;
        private int v_cd_categoria_jetcommerce = int.MinValue;
        private int v_cd_subcategoria_jetcommerce = int.MinValue;
        private int v_nr_nivel_jetcommerce = int.MinValue;
        private int v_cd_categoria_shopee = int.MinValue;
        private string v_ds_categoria_shopee = string.Empty;
        private string v_ds_prefixo = string.Empty;
        private int v_cd_categoria_vtex = int.MinValue;
        private string v_ds_categoria_vtex = string.Empty;
        private int v_cd_categoria_nuvem_shop = int.MinValue;
        private string v_ds_categoria_nuvem_shop = string.Empty;
        private int v_cd_categoria_any_market = int.MinValue;
        private string v_ds_categoria_any_market = string.Empty;

        /// <summary>
        /// Plain accessors with no validation; any value, including int.MinValue or null, is stored
        /// as given and sent on the next Inserir or Alterar.
        /// </summary>
        public int CodigoCategoriaTray
        {
            get => v_cd_categoria_tray;
            set => v_cd_categoria_tray = value;
        }

        public string DescricaoCategoriaTray
        {
            get => v_ds_categoria_tray;
            set => v_ds_categoria_tray = value;
        }

        public string CodigoCategoriaML
        {
            get => v_nr_codigo_categoria_ml;
            set => v_nr_codigo_categoria_ml = value;
        }

        public string DescricaoCategoriaML
        {
            get => v_categoria_ml;
            set => v_categoria_ml = value;
        }

        public int CodigoCategoriaJetCommerce
        {
            get => v_cd_categoria_jetcommerce;
            set => v_cd_categoria_jetcommerce = value;
        }

        public string DescricaoCategoriaJetCommerce
        {
            get => v_ds_categoria_jetcommerce;
            set => v_ds_categoria_jetcommerce = value;
        }


        public int CodigoCategoriaShopee
        {
            get => v_cd_categoria_shopee;
            set => v_cd_categoria_shopee = value;
        }

        public string DescricaoCategoriaShopee
        {
            get => v_ds_categoria_shopee;
            set => v_ds_categoria_shopee = value;
        }

        /// <summary>
        /// Codigo identifies the row for Alterar and Excluir and is a filter in the parameterless
        /// Pesquisar; Inserir does not send it.
        /// </summary>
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

        public int CategoriaProduto
        {
            get { return v_cd_categoria_produto; }
            set { v_cd_categoria_produto = value; }
        }

        public int TipoProduto
        {
            get { return v_cd_tipo_produto; }
            set { v_cd_tipo_produto = value; }
        }

        public int DescricaoOlfativa
        {
            get { return v_cd_descricao_olfativa; }
            set { v_cd_descricao_olfativa = value; }
        }

        public int CodigoSubcategoriaJetcommerce
        {
            get => v_cd_subcategoria_jetcommerce;
            set => v_cd_subcategoria_jetcommerce = value;
        }

        public int Nivel
        {
            get => v_nr_nivel_jetcommerce;
            set => v_nr_nivel_jetcommerce = value;
        }

        /// <summary>
        /// Sent only by Inserir and Alterar; none of the Pesquisar overloads filter on it.
        /// </summary>
        public string Prefixo
        {
            get
            {
                return v_ds_prefixo;
            }
            set
            {
                v_ds_prefixo = value;
            }
        }

        public int CodigoCategoriaVtex
        {
            get
            {
                return v_cd_categoria_vtex;
            }
            set
            {
                v_cd_categoria_vtex = value;
            }
        }

        public string DescricaoCategoriaVtex
        {
            get
            {
                return v_ds_categoria_vtex;
            }
            set
            {
                v_ds_categoria_vtex = value;
            }
        }

        public int CodigoCategoriaNuvemShop
        {
            get => v_cd_categoria_nuvem_shop;
            set => v_cd_categoria_nuvem_shop = value;
        }

        public string DescricaoCategoriaNuvemShop
        {
            get => v_ds_categoria_nuvem_shop;
            set => v_ds_categoria_nuvem_shop = value;
        }

        public int CodigoCategoriaAnyMarket
        {
            get { return v_cd_categoria_any_market; }
            set { v_cd_categoria_any_market = value; }
        }

        public string DescricaoCategoriaAnyMarket
        {
            get { return v_ds_categoria_any_market; }
            set { v_ds_categoria_any_market = value; }
        }


        #endregion

        #region Métodos Utilizados Pelo PREENCHE GRID

        /// <summary>
        /// The seleciona, inclui, altera and exclui procedures are run with named SqlParameter
        /// arrays, while the paginated and ecommerce ones receive whatever MinValueToNull returns
        /// for plain argument values.
        /// </summary>
        private const string c_pr_seleciona = "pr_benchmark_seleciona";
        private const string c_pr_inclui = "pr_benchmark_inclui";
        private const string c_pr_altera = "pr_benchmark_altera";
        private const string c_pr_exclui = "pr_benchmark_exclui";
        private const string c_pr_seleciona_paginada = "pr_benchmark_seleciona_paginada";
        private const string c_pr_seleciona_ecommerce = "pr_benchmark_seleciona_ecommerce";

        /// <summary>
        /// Searches with five filter fields, Codigo, Descricao, CategoriaProduto, TipoProduto and
        /// DescricaoOlfativa; the platform fields are not read. On a fresh instance these hold
        /// int.MinValue and an empty description when MinValueToNull runs.
        /// </summary>
        public DataSet Pesquisar()
        {
            SqlParameter[] arParms = new SqlParameter[5];            

            arParms[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            arParms[0].Value = v_cd_codigo;

            arParms[1] = new SqlParameter("@ds_descricao", SqlDbType.VarChar);
            arParms[1].Value = v_ds_descricao;

            arParms[2] = new SqlParameter("@cd_categoria_produto", SqlDbType.Int);
            arParms[2].Value = v_cd_categoria_produto;

            arParms[3] = new SqlParameter("@cd_tipo_produto", SqlDbType.Int);
            arParms[3].Value = v_cd_tipo_produto;

            arParms[4] = new SqlParameter("@cd_descricao_olfativa", SqlDbType.Int);
            arParms[4].Value = v_cd_descricao_olfativa;

            // Runs over the whole array after every value is assigned, so it must stay after the
            // last assignment; a parameter added after this call would not pass through it.
            MinValueToNull(arParms);
            // Returns the procedure's result sets as a DataSet; nothing from the result is copied
            // back into the fields.
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, arParms);
        }

        /// <summary>
        /// Sends all 21 data fields plus the current user; Codigo is not sent. For example, with
        /// only Descricao and CategoriaProduto set, the other 19 data values are still the
        /// constructor markers when MinValueToNull runs.
        /// </summary>
        public void Inserir()
        {


            // The size must match the assignments below; an index left unassigned stays null in
            // the array.
            SqlParameter[] arParms = new SqlParameter[22];

            arParms[0] = new SqlParameter("@ds_descricao", SqlDbType.VarChar);
            arParms[0].Value = v_ds_descricao;

            arParms[1] = new SqlParameter("@cd_categoria_produto", SqlDbType.Int);
            arParms[1].Value = v_cd_categoria_produto;

            arParms[2] = new SqlParameter("@cd_tipo_produto", SqlDbType.Int);
            arParms[2].Value = v_cd_tipo_produto;

            arParms[3] = new SqlParameter("@cd_descricao_olfativa", SqlDbType.Int);
            arParms[3].Value = v_cd_descricao_olfativa;

            // CodigoUsuario is inherited from clsBase and is not set in this class.
            arParms[4] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            arParms[4].Value = CodigoUsuario;

            arParms[5] = new SqlParameter("@nr_codigo_categoria_ml", SqlDbType.VarChar);
            arParms[5].Value = v_nr_codigo_categoria_ml;

            arParms[6] = new SqlParameter("@ds_categoria_ml", SqlDbType.VarChar);
            arParms[6].Value = v_categoria_ml;

            arParms[7] = new SqlParameter("@cd_categoria_tray", SqlDbType.Int);
            arParms[7].Value = v_cd_categoria_tray;

            arParms[8] = new SqlParameter("@ds_categoria_tray", SqlDbType.VarChar);
            arParms[8].Value = v_ds_categoria_tray;

            arParms[9] = new SqlParameter("@cd_categoria_jetcommerce", SqlDbType.VarChar);
            arParms[9].Value = v_cd_categoria_jetcommerce;

            arParms[10] = new SqlParameter("@ds_categoria_jetcommerce", SqlDbType.VarChar);
            arParms[10].Value = v_ds_categoria_jetcommerce;

            arParms[11] = new SqlParameter("@cd_subcategoria_jetcommerce", SqlDbType.Int);
            arParms[11].Value = v_cd_subcategoria_jetcommerce;

            arParms[12] = new SqlParameter("@nr_nivel_jetcommerce", SqlDbType.Int);
            arParms[12].Value = v_nr_nivel_jetcommerce;

            arParms[13] = new SqlParameter("@cd_categoria_shopee", SqlDbType.Int);
            arParms[13].Value = v_cd_categoria_shopee;

            arParms[14] = new SqlParameter("@ds_categoria_shopee", SqlDbType.VarChar);
            arParms[14].Value = v_ds_categoria_shopee;

            arParms[15] = new SqlParameter("@ds_prefixo", SqlDbType.VarChar);
            arParms[15].Value = v_ds_prefixo;

            arParms[16] = new SqlParameter("@cd_categoria_vtex", SqlDbType.Int);
            arParms[16].Value = v_cd_categoria_vtex;

            arParms[17] = new SqlParameter("@ds_categoria_vtex", SqlDbType.VarChar);
            arParms[17].Value = v_ds_categoria_vtex;

            arParms[18] = new SqlParameter("@cd_categoria_nuvem_shop", SqlDbType.Int);
            arParms[18].Value = v_cd_categoria_nuvem_shop;

            arParms[19] = new SqlParameter("@ds_categoria_nuvem_shop", SqlDbType.VarChar);
            arParms[19].Value = v_ds_categoria_nuvem_shop;

            arParms[20] = new SqlParameter("@cd_categoria_any_market", SqlDbType.Int);
            arParms[20].Value = v_cd_categoria_any_market;

            arParms[21] = new SqlParameter("@ds_categoria_any_market", SqlDbType.VarChar);
            arParms[21].Value = v_ds_categoria_any_market;

            MinValueToNull(arParms);
            // The result of ExecuteNonQuery is discarded, so Codigo keeps its previous value after
            // the insert and the caller learns nothing about the new row.
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, arParms);
        }

        public void Alterar()
        {
            // Twenty-three entries: the 22 of Inserir plus @cd_codigo at index 0, which shifts
            // every later index by one compared with Inserir.
            SqlParameter[] arParms = new SqlParameter[23];

            arParms[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            arParms[0].Value = v_cd_codigo;

            arParms[1] = new SqlParameter("@ds_descricao", SqlDbType.VarChar);
            arParms[1].Value = v_ds_descricao;

            arParms[2] = new SqlParameter("@cd_categoria_produto", SqlDbType.Int);
            arParms[2].Value = v_cd_categoria_produto;

            arParms[3] = new SqlParameter("@cd_tipo_produto", SqlDbType.Int);
            arParms[3].Value = v_cd_tipo_produto;

            arParms[4] = new SqlParameter("@cd_descricao_olfativa", SqlDbType.Int);
            arParms[4].Value = v_cd_descricao_olfativa;

            arParms[5] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            arParms[5].Value = CodigoUsuario;

            arParms[6] = new SqlParameter("@nr_codigo_categoria_ml", SqlDbType.VarChar);
            arParms[6].Value = v_nr_codigo_categoria_ml;

            arParms[7] = new SqlParameter("@ds_categoria_ml", SqlDbType.VarChar);
            arParms[7].Value = v_categoria_ml;

            arParms[8] = new SqlParameter("@cd_categoria_tray", SqlDbType.Int);
            arParms[8].Value = v_cd_categoria_tray;

            arParms[9] = new SqlParameter("@ds_categoria_tray", SqlDbType.VarChar);
            arParms[9].Value = v_ds_categoria_tray;

            arParms[10] = new SqlParameter("@cd_categoria_jetcommerce", SqlDbType.VarChar);
            arParms[10].Value = v_cd_categoria_jetcommerce;

            arParms[11] = new SqlParameter("@ds_categoria_jetcommerce", SqlDbType.VarChar);
            arParms[11].Value = v_ds_categoria_jetcommerce;

            arParms[12] = new SqlParameter("@cd_subcategoria_jetcommerce", SqlDbType.VarChar);
            arParms[12].Value = v_cd_subcategoria_jetcommerce;

            arParms[13] = new SqlParameter("@nr_nivel_jetcommerce", SqlDbType.VarChar);
            arParms[13].Value = v_nr_nivel_jetcommerce;

            arParms[14] = new SqlParameter("@cd_categoria_shopee", SqlDbType.Int);
            arParms[14].Value = v_cd_categoria_shopee;

            arParms[15] = new SqlParameter("@ds_categoria_shopee", SqlDbType.VarChar);
            arParms[15].Value = v_ds_categoria_shopee;

            arParms[16] = new SqlParameter("@ds_prefixo", SqlDbType.VarChar);
            arParms[16].Value = v_ds_prefixo;

            arParms[17] = new SqlParameter("@cd_categoria_vtex", SqlDbType.Int);
            arParms[17].Value = v_cd_categoria_vtex;

            arParms[18] = new SqlParameter("@ds_categoria_vtex", SqlDbType.VarChar);
            arParms[18].Value = v_ds_categoria_vtex;

            arParms[19] = new SqlParameter("@cd_categoria_nuvem_shop", SqlDbType.Int);
            arParms[19].Value = v_cd_categoria_nuvem_shop;

            arParms[20] = new SqlParameter("@ds_categoria_nuvem_shop", SqlDbType.VarChar);
            arParms[20].Value = v_ds_categoria_nuvem_shop;

            arParms[21] = new SqlParameter("@cd_categoria_any_market", SqlDbType.Int);
            arParms[21].Value = v_cd_categoria_any_market;

            arParms[22] = new SqlParameter("@ds_categoria_any_market", SqlDbType.VarChar);
            arParms[22].Value = v_ds_categoria_any_market;

            MinValueToNull(arParms);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera, arParms);
        }

        /// <summary>
        /// Reads only Codigo and the inherited CodigoUsuario; every other field is ignored, so the
        /// instance need not be loaded first.
        /// </summary>
        public void Excluir()
        {
            SqlParameter[] arParms = new SqlParameter[2];
            arParms[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            arParms[0].Value = v_cd_codigo;

            arParms[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            arParms[1].Value = CodigoUsuario;

            MinValueToNull(arParms);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_exclui, arParms);
        }

        /// <summary>
        /// Ignores the instance fields and takes its filters as arguments. Unlike the methods
        /// above, no parameter names appear here: the seven arguments are handed to MinValueToNull
        /// in this order and its result goes straight to ExecuteDataset.
        /// </summary>
        public DataSet Pesquisar(string descricaoBenchMark, int categoriaProduto, int descricaoOlfativa, int tipoProduto, int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring,c_pr_seleciona_paginada , MinValueToNull(descricaoBenchMark, categoriaProduto, descricaoOlfativa, tipoProduto, pageSize, pageNumber, strSortExpression));
        }

        /// <summary>
        /// Filters only by the platform code through the ecommerce procedure and, like the
        /// paginated overload, ignores the instance fields; passing int.MinValue gives
        /// MinValueToNull the same marker the fields use when unset.
        /// </summary>
        public DataSet Pesquisar(int codigoPlataforma)
        {
            
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_ecommerce, MinValueToNull(codigoPlataforma));
        }

        #endregion
    }
}
