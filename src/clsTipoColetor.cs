/*
 * Keeps one tipo coletor record in memory and maps it to five stored procedures for insert,
 * update, delete, filtered search and paged search. The record is an integer code plus a
 * description and seven start/length pairs, all held and sent as strings. The write methods build
 * named SqlParameter arrays from the fields and the inherited CodigoUsuario, pass them through
 * MinValueToNull and execute them without reading a result; the two searches return DataSets.
 * Callers must set the properties before calling a method, since every method reads the fields at
 * call time and none of them changes the fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// Uses v_connectionstring, CodigoUsuario and MinValueToNull from clsBase; every database call
    /// goes through SqlHelper with that connection string.
    /// </summary>
    public class clsTipoColetor : clsBase, IclsTipoColetor
    {
        /// <summary>
        /// Each procedure name is used by exactly one method: inclui by Inserir, altera by Alterar,
        /// exclui by Excluir, seleciona by the parameterless Pesquisar and seleciona_paginada by
        /// the paged overload.
        /// </summary>
        private const string c_pr_inclui = "pr_tipo_coletor_inclui";
        private const string c_pr_altera = "pr_tipo_coletor_altera";
        private const string c_pr_exclui = "pr_tipo_coletor_exclui";
        private const string c_pr_seleciona = "pr_tipo_coletor_seleciona";
        private const string c_pr_seleciona_paginada = "pr_tipo_coletor_seleciona_paginada";

        private int v_cd_tipo_coletor;
        private string v_ds_tipo_coletor;
        /// <summary>
        /// Each Inicio/Tamanho pair is kept as a string rather than a number and is sent as NText;
        /// nothing in this class checks that the text is numeric.
        /// </summary>
        private string v_ds_matricula_inicio;
        private string v_ds_matricula_tamanho;
        private string v_ds_dia_inicio;
        private string v_ds_dia_tamanho;
        private string v_ds_mes_inicio;
        private string v_ds_mes_tamanho;
        private string v_ds_ano_inicio;
        private string v_ds_ano_tamanho;
        private string v_ds_hora_inicio;
        private string v_ds_hora_tamanho;
        private string v_ds_minuto_inicio;
        private string v_ds_minuto_tamanho;
        private string v_ds_funcao_inicio;
        private string v_ds_funcao_tamanho;

        public int CodigoTipoColetor
        {
            get { return v_cd_tipo_coletor; }
            set { v_cd_tipo_coletor = value; }
        }

        public string TipoColetor
        {
            get { return v_ds_tipo_coletor; }
            set { v_ds_tipo_coletor = value; }
        }

        public string MatriculaInicio
        {
            get { return v_ds_matricula_inicio; }
            set { v_ds_matricula_inicio = value; }
        }

        public string MatriculaTamanho
        {
            get { return v_ds_matricula_tamanho; }
            set { v_ds_matricula_tamanho = value; }
        }

        public string DiaInicio
        {
            get { return v_ds_dia_inicio; }
            set { v_ds_dia_inicio = value; }
        }

        public string DiaTamanho
        {
            get { return v_ds_dia_tamanho; }
            set { v_ds_dia_tamanho = value; }
        }

        public string MesInicio
        {
            get { return v_ds_mes_inicio; }
            set { v_ds_mes_inicio = value; }
        }

        public string MesTamanho
        {
            get { return v_ds_mes_tamanho; }
            set { v_ds_mes_tamanho = value; }
        }

        public string AnoInicio
        {
            get { return v_ds_ano_inicio; }
            set { v_ds_ano_inicio = value; }
        }

        public string AnoTamanho
        {
            get { return v_ds_ano_tamanho; }
            set { v_ds_ano_tamanho = value; }
        }

        public string HoraInicio
        {
            get { return v_ds_hora_inicio; }
            set { v_ds_hora_inicio = value; }
        }

        public string HoraTamanho
        {
            get { return v_ds_hora_tamanho; }
            set { v_ds_hora_tamanho = value; }
        }

        public string MinutoInicio
        {
            get { return v_ds_minuto_inicio; }
            set { v_ds_minuto_inicio = value; }
        }

        public string MinutoTamanho
        {
            get { return v_ds_minuto_tamanho; }
            set { v_ds_minuto_tamanho = value; }
        }

        public string FuncaoInicio
        {
            get { return v_ds_funcao_inicio; }
            set { v_ds_funcao_inicio = value; }
        }

        public string FuncaoTamanho
        {
            get { return v_ds_funcao_tamanho; }
            set { v_ds_funcao_tamanho = value; }
        }

        /// <summary>
        /// Puts every field in its empty state, with the code at Int32.MinValue and all fifteen
        /// strings at String.Empty, so no getter returns null unless a caller assigns null.
        /// </summary>
        public clsTipoColetor()
        {
            v_cd_tipo_coletor = Int32.MinValue;
            v_ds_tipo_coletor = String.Empty;
            v_ds_matricula_inicio = String.Empty;
            v_ds_matricula_tamanho = String.Empty;
            v_ds_dia_inicio = String.Empty;
            v_ds_dia_tamanho = String.Empty;
            v_ds_mes_inicio = String.Empty;
            v_ds_mes_tamanho = String.Empty;
            v_ds_ano_inicio = String.Empty;
            v_ds_ano_tamanho = String.Empty;
            v_ds_hora_inicio = String.Empty;
            v_ds_hora_tamanho = String.Empty;
            v_ds_minuto_inicio = String.Empty;
            v_ds_minuto_tamanho = String.Empty;
            v_ds_funcao_inicio = String.Empty;
            v_ds_funcao_tamanho = String.Empty;
        }

        /// <summary>
        /// Sends the fifteen text fields and the current user as the inserting user. The code field
        /// is neither sent nor refreshed afterwards, so CodigoTipoColetor still holds its earlier
        /// value after an insert.
        /// </summary>
        public void Inserir()
        {
            // The array length must match the slots filled below; an unfilled slot would stay null
            // inside the array handed to SqlHelper.
            SqlParameter[] pp =
				new SqlParameter[16];

            pp[00] = new SqlParameter("@ds_descricao", SqlDbType.NText);
            pp[00].Value = v_ds_tipo_coletor;

            pp[01] = new SqlParameter("@ds_matricula_inicio", SqlDbType.NText);
            pp[01].Value = v_ds_matricula_inicio;

            pp[02] = new SqlParameter("@ds_matricula_tamanho", SqlDbType.NText);
            pp[02].Value = v_ds_matricula_tamanho;

            pp[03] = new SqlParameter("@ds_dia_inicio", SqlDbType.NText);
            pp[03].Value = v_ds_dia_inicio;

            pp[04] = new SqlParameter("@ds_dia_tamanho", SqlDbType.NText);
            pp[04].Value = v_ds_dia_tamanho;

            pp[05] = new SqlParameter("@ds_mes_inicio", SqlDbType.NText);
            pp[05].Value = v_ds_mes_inicio;

            pp[06] = new SqlParameter("@ds_mes_tamanho", SqlDbType.NText);
            pp[06].Value = v_ds_mes_tamanho;

            pp[07] = new SqlParameter("@ds_ano_inicio", SqlDbType.NText);
            pp[07].Value = v_ds_ano_inicio;

            pp[08] = new SqlParameter("@ds_ano_tamanho", SqlDbType.NText);
            pp[08].Value = v_ds_ano_tamanho;

            pp[09] = new SqlParameter("@ds_hora_inicio", SqlDbType.NText);
            pp[09].Value = v_ds_hora_inicio;

            pp[10] = new SqlParameter("@ds_hora_tamanho", SqlDbType.NText);
            pp[10].Value = v_ds_hora_tamanho;

            pp[11] = new SqlParameter("@ds_minuto_inicio", SqlDbType.NText);
            pp[11].Value = v_ds_minuto_inicio;

            pp[12] = new SqlParameter("@ds_minuto_tamanho", SqlDbType.NText);
            pp[12].Value = v_ds_minuto_tamanho;

            pp[13] = new SqlParameter("@ds_funcao_inicio", SqlDbType.NText);
            pp[13].Value = v_ds_funcao_inicio;

            pp[14] = new SqlParameter("@ds_funcao_tamanho", SqlDbType.NText);
            pp[14].Value = v_ds_funcao_tamanho;

            // The user code comes from clsBase, not from this record.
            pp[15] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            pp[15].Value = CodigoUsuario;

            // Runs on the fully built array just before execution, and its return value is not
            // used here, so every parameter must already hold its final value at this point.
            MinValueToNull(pp);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, pp
                );
        }

        public void Alterar()
        {
            SqlParameter[] pp =
				new SqlParameter[17];

            pp[00] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            pp[00].Value = v_cd_tipo_coletor;

            pp[01] = new SqlParameter("@ds_descricao", SqlDbType.NText);
            pp[01].Value = v_ds_tipo_coletor;

            pp[02] = new SqlParameter("@ds_matricula_inicio", SqlDbType.NText);
            pp[02].Value = v_ds_matricula_inicio;

            pp[03] = new SqlParameter("@ds_matricula_tamanho", SqlDbType.NText);
            pp[03].Value = v_ds_matricula_tamanho;

            pp[04] = new SqlParameter("@ds_dia_inicio", SqlDbType.NText);
            pp[04].Value = v_ds_dia_inicio;

            pp[05] = new SqlParameter("@ds_dia_tamanho", SqlDbType.NText);
            pp[05].Value = v_ds_dia_tamanho;

            pp[06] = new SqlParameter("@ds_mes_inicio", SqlDbType.NText);
            pp[06].Value = v_ds_mes_inicio;

            pp[07] = new SqlParameter("@ds_mes_tamanho", SqlDbType.NText);
            pp[07].Value = v_ds_mes_tamanho;

            pp[08] = new SqlParameter("@ds_ano_inicio", SqlDbType.NText);
            pp[08].Value = v_ds_ano_inicio;

            pp[09] = new SqlParameter("@ds_ano_tamanho", SqlDbType.NText);
            pp[09].Value = v_ds_ano_tamanho;

            pp[10] = new SqlParameter("@ds_hora_inicio", SqlDbType.NText);
            pp[10].Value = v_ds_hora_inicio;

            pp[11] = new SqlParameter("@ds_hora_tamanho", SqlDbType.NText);
            pp[11].Value = v_ds_hora_tamanho;

            pp[12] = new SqlParameter("@ds_minuto_inicio", SqlDbType.NText);
            pp[12].Value = v_ds_minuto_inicio;

            pp[13] = new SqlParameter("@ds_minuto_tamanho", SqlDbType.NText);
            pp[13].Value = v_ds_minuto_tamanho;

            pp[14] = new SqlParameter("@ds_funcao_inicio", SqlDbType.NText);
            pp[14].Value = v_ds_funcao_inicio;

            pp[15] = new SqlParameter("@ds_funcao_tamanho", SqlDbType.NText);
            pp[15].Value = v_ds_funcao_tamanho;

            pp[16] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            pp[16].Value = CodigoUsuario;

            MinValueToNull(pp);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera, pp
                );
        }

        public void Excluir()
        {
            SqlParameter[] pp =
				new SqlParameter[2];

            pp[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            pp[0].Value = CodigoTipoColetor;

            pp[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            pp[1].Value = CodigoUsuario;

            MinValueToNull(pp);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_exclui, pp
                );
        }

        /// <summary>
        /// Filters by code and description only; the fourteen start/length fields take no part. On
        /// a freshly constructed object the code is Int32.MinValue and the description is
        /// String.Empty, and both pass through MinValueToNull before the call.
        /// </summary>
        public DataSet Pesquisar()
        {
            SqlParameter[] pp =
				new SqlParameter[2];

            pp[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            pp[0].Value = v_cd_tipo_coletor;

            pp[1] = new SqlParameter("@ds_descricao", SqlDbType.NText);
            pp[1].Value = v_ds_tipo_coletor;

            MinValueToNull(pp);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona,
                                            pp);
        }

        /// <summary>
        /// Runs a paged search on the description alone, without sending the code. The values carry
        /// no parameter names, so only their position in the array ties each one to an input of the
        /// procedure. The array puts pageNumber before pageSize, the reverse of this method's
        /// parameter order, so Pesquisar(20, 3, sort) sends the description, then 3, then 20, then
        /// sort.
        /// </summary>
        public DataSet Pesquisar(int pageSize, int pageNumber, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada
                                            , MinValueToNull(new object[]
                                                                 {
                                                                     v_ds_tipo_coletor,
                                                                     pageNumber,
                                                                     pageSize,
                                                                     strSortExpression
                                                                 }));
        }
    }
}
