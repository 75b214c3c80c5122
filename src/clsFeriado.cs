/*
 * Reads and maintains holiday records through stored procedures: a search by code and description,
 * a date-range search, an existence check and a count, a paged search, and insert, update and
 * delete from the fields. Five of the methods call pr_feriado_seleciona_paginada and differ only
 * in the arguments they send. Every call builds its values, passes them through MinValueToNull and
 * runs through SqlHelper with the inherited connection string and user code.
 */
using System;
using System.Data.SqlClient;
using System.Data;

using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
	public class clsFeriado: clsBase, IclsFeriado
	{
		#region Atributos

		/// <summary>
		/// The initializers and the constructor set the same defaults, so either one alone leaves
		/// the fields at the MinValue and empty sentinels.
		/// </summary>
		private string v_ds_descricao = string.Empty;
		private int v_cd_codigo = int.MinValue;
		private DateTime v_dt_feriado = DateTime.MinValue;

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
		public DateTime Feriado
		{
			get { return v_dt_feriado; }
			set { v_dt_feriado = value; }
		}
		#endregion
		#region construtor
		public clsFeriado()
		{
			v_ds_descricao = string.Empty;
			v_cd_codigo = int.MinValue;
			v_dt_feriado = DateTime.MinValue;
		} 
		#endregion

		private const string v_pr_seleciona = "pr_feriado_seleciona";
		private const string v_pr_inclui = "pr_feriado_inclui";
		private const string v_pr_altera = "pr_feriado_altera";
		private const string v_pr_exclui = "pr_feriado_exclui";

        #region IclsFeriado Members

        /// <summary>
        /// Filters by its arguments, not by the fields, so it can be called on any instance;
        /// passing int.MinValue as codigo hands that sentinel to MinValueToNull, as the other
        /// methods do.
        /// </summary>
        public DataSet Pesquisar(int codigo, string descricao)
        {
            SqlParameter[] p = new SqlParameter[2];

            p[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            p[0].Value = codigo;

            p[1] = new SqlParameter("@ds_descricao", SqlDbType.VarChar);
            p[1].Value = descricao;

            MinValueToNull(p);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, v_pr_seleciona, p);
        }

        ///Pesquisar feriados de um período 
        private const string c_pr_seleciona_paginada = "pr_feriado_seleciona_paginada";
        
        /// <summary>
        /// Same procedure as the paged overload but with named parameters and no page size, page
        /// number or sort; named binding means the order here need not match the procedure's.
        /// </summary>
        public DataSet Pesquisar(int codigo, string descricao, DateTime inicial, DateTime final)
        {
            SqlParameter[] p = new SqlParameter[4];

            p[0] = new SqlParameter("@dt_feriado_inicial", SqlDbType.DateTime);
            p[0].Value = inicial;

            p[1] = new SqlParameter("@dt_feriado_final", SqlDbType.DateTime);
            p[1].Value = final;

            p[2] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            p[2].Value = codigo;

            p[3] = new SqlParameter("@ds_descricao", SqlDbType.VarChar);
            p[3].Value = descricao;

            MinValueToNull(p);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona_paginada, p);
        }

        /// <summary>
        /// Sends data as both bounds, so the range is that single date, and reports whether the
        /// first result table has at least one row; code and description are left null.
        /// </summary>
        public bool Exists(DateTime data)
        {
            SqlParameter[] p = new SqlParameter[4];

            p[0] = new SqlParameter("@dt_feriado_inicial", SqlDbType.DateTime);
            p[0].Value = data;

            p[1] = new SqlParameter("@dt_feriado_final", SqlDbType.DateTime);
            p[1].Value = data;

            p[2] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            p[2].Value = null;

            p[3] = new SqlParameter("@ds_descricao", SqlDbType.VarChar);
            p[3].Value = null;

            MinValueToNull(p);

            // Indexing Tables[0] needs the procedure to return at least one result set, otherwise
            // this line throws instead of returning false.
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona_paginada, p).Tables[0].Rows.Count > 0;

        }

        
        /// <summary>
        /// Returns the row count of the range query rather than doing day arithmetic: if the
        /// procedure returns 2 rows between the two dates, the result is 2 however many days the
        /// range spans.
        /// </summary>
        public int QuantidadeDiasNaoUteis(DateTime datainicial, DateTime dataFinal)
        {
            SqlParameter[] p = new SqlParameter[4];

            p[0] = new SqlParameter("@dt_feriado_inicial", SqlDbType.DateTime);
            p[0].Value = datainicial;

            p[1] = new SqlParameter("@dt_feriado_final", SqlDbType.DateTime);
            p[1].Value = dataFinal;

            p[2] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            p[2].Value = null;

            p[3] = new SqlParameter("@ds_descricao", SqlDbType.VarChar);
            p[3].Value = null;

            MinValueToNull(p);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona_paginada, p).Tables[0].Rows.Count;

        }

        public void Inserir()
        {
            SqlParameter[] p = new SqlParameter[3];

            p[0] = new SqlParameter("@ds_descricao", SqlDbType.VarChar);
            p[0].Value = v_ds_descricao;

            p[1] = new SqlParameter("@dt_feriado", SqlDbType.DateTime);
            p[1].Value = v_dt_feriado;

            p[2] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            p[2].Value = CodigoUsuario;

            MinValueToNull(p);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_inclui, p);
        }

        public void Alterar()
        {
            SqlParameter[] p = new SqlParameter[4];

            p[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            p[0].Value = v_cd_codigo;

            p[1] = new SqlParameter("@ds_descricao", SqlDbType.VarChar);
            p[1].Value = v_ds_descricao;

            p[2] = new SqlParameter("@dt_feriado", SqlDbType.DateTime);
            p[2].Value = v_dt_feriado;

            p[3] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            p[3].Value = CodigoUsuario;

            MinValueToNull(p);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_altera, p);
        }

        public void Excluir()
        {

            SqlParameter[] p = new SqlParameter[2];

            p[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            p[0].Value = v_cd_codigo;

            p[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            p[1].Value = CodigoUsuario;

            MinValueToNull(p);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, v_pr_exclui, p);

        }

        #endregion

		#region IclsFeriado Members

		/// <summary>
		/// Passes seven values by position through SqlHelper's object-array overload, so the array
		/// order (both dates, code, description, page size, page number, sort expression) must
		/// match the procedure's parameter order.
		/// </summary>
		public DataSet Pesquisar(int codigo, string descricao, DateTime feriadoInicial, DateTime feriadoFinal, int pageSize, int pageNumber, string strSortExpression)
		{
			return SqlHelper.ExecuteDataset(	v_connectionstring
											, c_pr_seleciona_paginada
											, MinValueToNull
											(
												new object[]
												{
													feriadoInicial
													, feriadoFinal
													, codigo
													, descricao
													, pageSize
													, pageNumber
													, strSortExpression
												}
											)
			);
		}

		#endregion
	}
}
