/*
 * Represents one document-type record and moves it to and from the database through stored
 * procedures run by SqlHelper. Callers set the properties and then call Inserir or Alterar, or
 * call Pesquisar to fill the object from the first returned row, or set Codigo and call Excluir.
 * Numeric fields use int.MinValue and the type indicator uses eTipoDocumento.Nulo to mean "no
 * value", and text fields use an empty string. The constructor and Pesquisar both write these same
 * defaults, so a new object and a loaded row with database nulls look the same. Every write path
 * passes its parameters through MinValueToNull before execution.
 */
using System.Data;
using lormero.AcessoDados;
using System.Data.SqlClient;

namespace lormero.Negocio
{
    public class clsTipoDocumento : clsBase
    {
        #region Propriedades

        protected string v_ds_descricao = string.Empty;
        /// <summary>
        /// The record key starts at int.MinValue, the "unset" marker. Alterar, the paged Pesquisar
        /// and Excluir all send this field as it stands, so it must hold a real code before they
        /// run.
        /// </summary>
        protected int v_cd_codigo = int.MinValue;
        /// <summary>
        /// Combo is only read and written through its property; no method here sends it to or loads
        /// it from the database.
        /// </summary>
        protected int v_combo = int.MinValue;
        /// <summary>
        /// Pesquisar writes int.MinValue here when the column holds DBNull, matching the
        /// constructor's default.
        /// </summary>
        protected int v_nr_float_bancario = int.MinValue;

        public string Descricao
        {
            get { return v_ds_descricao; }
            set { v_ds_descricao = value; }
        }

        public int Codigo
        {
            get { return v_cd_codigo; }
            set { v_cd_codigo = value; }
        }

        public int Combo
        {
            get { return v_combo; }
            set { v_combo = value; }
        }

        public int FloatBancario
        {
            get { return v_nr_float_bancario; }
            set { v_nr_float_bancario = value; }
        }

        /// <summary>
        /// Values are numbered from 1, so TED is 1, DOC 2, Transferencia_CC 3, Transferencia_PP 4,
        /// Boleto 5, and so on up to Concessionarias at 10. Nulo sits outside that range as the "no
        /// type" marker that the constructor and Pesquisar use.
        /// </summary>
        public enum eTipoDocumento
        {
            TED = 1,
            DOC,
            Transferencia_CC,
            Transferencia_PP,
            Boleto,
            Imposto_CB,
            Imposto_GPS,
            Imposto_DARF_SIMPLES,
            Imposto_DAF,
            Concessionarias,
            Nulo = int.MinValue
        }

        private string v_nr_cnpj_credenciadora;
        private string v_ds_bandeira_cartao;
        private eTipoDocumento v_ind_tipo_documento_pagamento;
        private string v_nr_tipo_servico;
        private string v_nr_forma_lancamento;
        private string v_nr_finalidade_doc;
        private string v_nr_finalidade_ted;
        private string v_nr_finalidade_complementar;
        private string v_cd_camara_compensacao;
        private string v_cd_historico_credito;
        /// <summary>
        /// A DBNull in the database loads as false here, so "not set" and "false" cannot be told
        /// apart after Pesquisar.
        /// </summary>
        private bool v_fg_considera_credito;
        private string v_nr_codigo_tipo_pagamento_nf;

        public string CNPJCredenciadora
        {
            get { return v_nr_cnpj_credenciadora; }
            set { v_nr_cnpj_credenciadora = value; }
        }

        public string BandeiraCartao
        {
            get { return v_ds_bandeira_cartao; }
            set { v_ds_bandeira_cartao = value; }
        }

        public string TipoServico
        {
            get { return v_nr_tipo_servico; }
            set { v_nr_tipo_servico = value; }
        }
        public string FormaLancamento
        {
            get { return v_nr_forma_lancamento; }
            set { v_nr_forma_lancamento = value; }
        }

        public string FinalidadeDOC
        {
            get { return v_nr_finalidade_doc; }
            set { v_nr_finalidade_doc = value; }
        }
        public string FinalidadeTED
        {
            get { return v_nr_finalidade_ted; }
            set { v_nr_finalidade_ted = value; }
        }
        public string FinalidadeComplementar
        {
            get { return v_nr_finalidade_complementar; }
            set { v_nr_finalidade_complementar = value; }
        }
        public string CodCamaraCompensacao
        {
            get { return v_cd_camara_compensacao; }
            set { v_cd_camara_compensacao = value; }
        }
        public string CodHistoricoCredito
        {
            get { return v_cd_historico_credito; }
            set { v_cd_historico_credito = value; }
        }
        public string CodTipoPagamentoNF
        {
            get { return v_nr_codigo_tipo_pagamento_nf; }
            set { v_nr_codigo_tipo_pagamento_nf = value; }
        }

        public eTipoDocumento TipoDocumentoPagamento
        {
            get { return v_ind_tipo_documento_pagamento; }
            set { v_ind_tipo_documento_pagamento = value; }
        }

        public bool ConsideraCredito
        {
            get { return v_fg_considera_credito; }
            set { v_fg_considera_credito = value; }
        }

        #endregion

        #region Construtor

        /// <summary>
        /// Puts every field at its "empty" value: int.MinValue for numbers, empty string for text,
        /// Nulo for the enum and false for the flag. Pesquisar uses the same values for null
        /// columns.
        /// </summary>
        public clsTipoDocumento()
        {
            v_cd_codigo = int.MinValue;
            v_ds_descricao = string.Empty;
            v_nr_float_bancario = int.MinValue;
            v_ds_bandeira_cartao = string.Empty;
            v_nr_cnpj_credenciadora = string.Empty;
            // Nulo is int.MinValue, so an unset type is sent through the same marker as an unset
            // number.
            v_ind_tipo_documento_pagamento = eTipoDocumento.Nulo;
            v_nr_tipo_servico = string.Empty;
            v_nr_forma_lancamento = string.Empty;
            v_nr_finalidade_doc = string.Empty;
            v_nr_finalidade_ted = string.Empty;
            v_nr_finalidade_complementar = string.Empty;
            v_cd_camara_compensacao = string.Empty;
            v_cd_historico_credito = string.Empty;
            v_nr_codigo_tipo_pagamento_nf = string.Empty;
            v_fg_considera_credito = false;
        }

        #endregion

        #region Metodos
        private const string c_pr_inclui = "pr_tipo_documento_inclui";

        /// <summary>
        /// Sends every editable field plus CodigoUsuario as the creating user. The key is not sent,
        /// so the new row's code comes from the procedure, and this method does not write it back
        /// into Codigo.
        /// </summary>
        public void Inserir()
        {
            // The array holds 15 entries with fixed indexes, so adding a column means growing the
            // size and renumbering the later slots.
            SqlParameter[] arrParam = new SqlParameter[15];
            arrParam[0] = new SqlParameter("@ds_descricao", SqlDbType.NVarChar);
            arrParam[0].Value = v_ds_descricao;
            arrParam[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            // CodigoUsuario comes from clsBase and is sent as the creating user.
            arrParam[1].Value = CodigoUsuario;
            arrParam[2] = new SqlParameter("@nr_float_bancario", SqlDbType.Int);
            arrParam[2].Value = v_nr_float_bancario;
            arrParam[3] = new SqlParameter("@nr_cnpj_credenciadora", SqlDbType.NVarChar);
            arrParam[3].Value = v_nr_cnpj_credenciadora;
            arrParam[4] = new SqlParameter("@ds_bandeira_cartao", SqlDbType.NVarChar);
            arrParam[4].Value = v_ds_bandeira_cartao;
            arrParam[5] = new SqlParameter("@ind_tipo_documento_pagamento", SqlDbType.NVarChar);
            // The enum is sent as its number, for example Boleto as 5 and an unset type as
            // int.MinValue. The value is not sent as its name.
            arrParam[5].Value = (int)v_ind_tipo_documento_pagamento;
            arrParam[6] = new SqlParameter("@nr_tipo_servico", SqlDbType.NVarChar);
            arrParam[6].Value = v_nr_tipo_servico;
            arrParam[7] = new SqlParameter("@nr_forma_lancamento", SqlDbType.NVarChar);
            arrParam[7].Value = v_nr_forma_lancamento;
            arrParam[8] = new SqlParameter("@nr_finalidade_doc", SqlDbType.NVarChar);
            arrParam[8].Value = v_nr_finalidade_doc;
            arrParam[9] = new SqlParameter("@nr_finalidade_ted", SqlDbType.NVarChar);
            arrParam[9].Value = v_nr_finalidade_ted;
            arrParam[10] = new SqlParameter("@nr_finalidade_complementar", SqlDbType.NVarChar);
            arrParam[10].Value = v_nr_finalidade_complementar;
            arrParam[11] = new SqlParameter("@cd_camara_compensacao", SqlDbType.NVarChar);
            arrParam[11].Value = v_cd_camara_compensacao;
            arrParam[12] = new SqlParameter("@cd_historico_credito", SqlDbType.NVarChar);
            arrParam[12].Value = v_cd_historico_credito;
            arrParam[13] = new SqlParameter("@fg_considera_credito", SqlDbType.Bit);
            arrParam[13].Value = v_fg_considera_credito;
            arrParam[14] = new SqlParameter("@nr_codigo_tipo_pagamento_nf", SqlDbType.NVarChar);
            arrParam[14].Value = v_nr_codigo_tipo_pagamento_nf;
            // This runs after every slot is filled, so it sees the whole array, including the
            // int.MinValue markers.
            MinValueToNull(arrParam);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, arrParam);
        }

        private const string c_pr_altera = "pr_tipo_documento_altera";
        public void Alterar()
        {
            // Sixteen slots: the key at index 0, then the same order as Inserir with each index
            // one higher.
            SqlParameter[] arrParam = new SqlParameter[16];
            arrParam[0] = new SqlParameter("@cd_codigo", SqlDbType.Int);
            arrParam[0].Value = v_cd_codigo;
            arrParam[1] = new SqlParameter("@ds_descricao", SqlDbType.NVarChar);
            arrParam[1].Value = v_ds_descricao;
            arrParam[2] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            arrParam[2].Value = CodigoUsuario;
            arrParam[3] = new SqlParameter("@nr_float_bancario", SqlDbType.Int);
            arrParam[3].Value = v_nr_float_bancario;
            arrParam[4] = new SqlParameter("@nr_cnpj_credenciadora", SqlDbType.NVarChar);
            arrParam[4].Value = v_nr_cnpj_credenciadora;
            arrParam[5] = new SqlParameter("@ds_bandeira_cartao", SqlDbType.NVarChar);
            arrParam[5].Value = v_ds_bandeira_cartao;
            arrParam[6] = new SqlParameter("@ind_tipo_documento_pagamento", SqlDbType.NVarChar);
            arrParam[6].Value = (int)v_ind_tipo_documento_pagamento;
            arrParam[7] = new SqlParameter("@nr_tipo_servico", SqlDbType.NVarChar);
            arrParam[7].Value = v_nr_tipo_servico;
            arrParam[8] = new SqlParameter("@nr_forma_lancamento", SqlDbType.NVarChar);
            arrParam[8].Value = v_nr_forma_lancamento;
            arrParam[9] = new SqlParameter("@nr_finalidade_doc", SqlDbType.NVarChar);
            arrParam[9].Value = v_nr_finalidade_doc;
            arrParam[10] = new SqlParameter("@nr_finalidade_ted", SqlDbType.NVarChar);
            arrParam[10].Value = v_nr_finalidade_ted;
            arrParam[11] = new SqlParameter("@nr_finalidade_complementar", SqlDbType.NVarChar);
            arrParam[11].Value = v_nr_finalidade_complementar;
            arrParam[12] = new SqlParameter("@cd_camara_compensacao", SqlDbType.NVarChar);
            arrParam[12].Value = v_cd_camara_compensacao;
            arrParam[13] = new SqlParameter("@cd_historico_credito", SqlDbType.NVarChar);
            arrParam[13].Value = v_cd_historico_credito;
            arrParam[14] = new SqlParameter("@fg_considera_credito", SqlDbType.Bit);
            arrParam[14].Value = v_fg_considera_credito;
            arrParam[15] = new SqlParameter("@nr_codigo_tipo_pagamento_nf", SqlDbType.NVarChar);
            arrParam[15].Value = v_nr_codigo_tipo_pagamento_nf;
            MinValueToNull(arrParam);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera, arrParam);
        }

        private const string v_pr_seleciona_paginada = "pr_tipo_documento_seleciona_paginada";
        /// <summary>
        /// Filters by the object's current Codigo and Descricao and passes paging and sort values
        /// straight through. It only returns the DataSet and does not change any field.
        /// </summary>
        public DataSet Pesquisar(int intPage, int intPageCount, string strSortExpression)
        {

            return SqlHelper.ExecuteDataset(v_connectionstring, v_pr_seleciona_paginada,
                MinValueToNull(v_cd_codigo, v_ds_descricao, intPage, intPageCount, strSortExpression));

        }

        private const string v_pr_seleciona = "pr_tipo_documento_seleciona";
        /// <summary>
        /// Runs the lookup and, when at least one row comes back, copies the first row into this
        /// object. If no rows come back, every field keeps its earlier value. The DataSet is
        /// returned either way, so callers can still read all rows.
        /// </summary>
        public virtual DataSet Pesquisar(int codigo, string descricao)
        {
            DataSet dst = SqlHelper.ExecuteDataset(v_connectionstring, v_pr_seleciona,
                MinValueToNull(codigo, descricao));
            // Only the first table and its first row are read. Any further rows are left for the
            // caller.
            if (dst.Tables[0].Rows.Count > 0)
            {
                // Codigo is taken from the argument, not from the row. A search by description
                // alone therefore leaves Codigo at int.MinValue even when a row is found.
                this.v_cd_codigo = codigo;
                // The description is read from the column ds_tipo_documento, not from a column
                // named ds_descricao.
                this.v_ds_descricao = dst.Tables[0].Rows[0]["ds_tipo_documento"] == System.DBNull.Value ? string.Empty : (string)dst.Tables[0].Rows[0]["ds_tipo_documento"];
                // The detail fields load only when a filter was given and the result carries
                // nr_float_bancario. For example, Pesquisar(int.MinValue, "") that returns rows
                // sets only Codigo and Descricao. Pesquisar(3, "") loads everything when the
                // column is present.
                if (codigo != int.MinValue || descricao != string.Empty)
                    if (dst.Tables[0].Columns.Contains("nr_float_bancario"))
                    {
                        v_nr_float_bancario = dst.Tables[0].Rows[0]["nr_float_bancario"] == System.DBNull.Value ? int.MinValue : (int)dst.Tables[0].Rows[0]["nr_float_bancario"];
                        // A null indicator becomes Nulo. Otherwise the stored number is cast to
                        // the enum, so 5 reads back as Boleto.
                        v_ind_tipo_documento_pagamento = dst.Tables[0].Rows[0]["ind_tipo_documento_pagamento"] == System.DBNull.Value ? eTipoDocumento.Nulo : (eTipoDocumento)dst.Tables[0].Rows[0]["ind_tipo_documento_pagamento"];
                        v_nr_cnpj_credenciadora = dst.Tables[0].Rows[0]["nr_cnpj_credenciadora"] == System.DBNull.Value ? string.Empty : (string)dst.Tables[0].Rows[0]["nr_cnpj_credenciadora"];
                        v_ds_bandeira_cartao = dst.Tables[0].Rows[0]["ds_bandeira_cartao"] == System.DBNull.Value ? string.Empty : (string)dst.Tables[0].Rows[0]["ds_bandeira_cartao"];
                        v_nr_tipo_servico = dst.Tables[0].Rows[0]["nr_tipo_servico"] == System.DBNull.Value ? string.Empty : (string)dst.Tables[0].Rows[0]["nr_tipo_servico"];
                        v_nr_forma_lancamento = dst.Tables[0].Rows[0]["nr_forma_lancamento"] == System.DBNull.Value ? string.Empty : (string)dst.Tables[0].Rows[0]["nr_forma_lancamento"];
                        v_nr_finalidade_doc = dst.Tables[0].Rows[0]["nr_finalidade_doc"] == System.DBNull.Value ? string.Empty : (string)dst.Tables[0].Rows[0]["nr_finalidade_doc"];
                        v_nr_finalidade_ted = dst.Tables[0].Rows[0]["nr_finalidade_ted"] == System.DBNull.Value ? string.Empty : (string)dst.Tables[0].Rows[0]["nr_finalidade_ted"];
                        v_nr_finalidade_complementar = dst.Tables[0].Rows[0]["nr_finalidade_complementar"] == System.DBNull.Value ? string.Empty : (string)dst.Tables[0].Rows[0]["nr_finalidade_complementar"];
                        v_cd_camara_compensacao = dst.Tables[0].Rows[0]["cd_camara_compensacao"] == System.DBNull.Value ? string.Empty : (string)dst.Tables[0].Rows[0]["cd_camara_compensacao"];
                        v_cd_historico_credito = dst.Tables[0].Rows[0]["cd_historico_credito"] == System.DBNull.Value ? string.Empty : (string)dst.Tables[0].Rows[0]["cd_historico_credito"];
                        // The && stops before the cast when the column is DBNull, so a null flag
                        // yields false instead of a cast error.
                        v_fg_considera_credito = dst.Tables[0].Rows[0]["fg_considera_credito"] != System.DBNull.Value && (bool)dst.Tables[0].Rows[0]["fg_considera_credito"];
                        v_nr_codigo_tipo_pagamento_nf = dst.Tables[0].Rows[0]["nr_codigo_tipo_pagamento_nf"] == System.DBNull.Value ? string.Empty : (string)dst.Tables[0].Rows[0]["nr_codigo_tipo_pagamento_nf"];
                    }
            }
            return dst;
        }

        private const string v_pr_exclui = "pr_tipo_documento_exclui";
        /// <summary>
        /// new hides the base class's Excluir, so a call made through a clsBase reference runs the
        /// base version, not this one.
        /// </summary>
        public new void Excluir()
        {

            // Deletes by the current Codigo and passes CodigoUsuario along with it.
            SqlHelper.ExecuteNonQuery(v_connectionstring, v_pr_exclui, MinValueToNull(v_cd_codigo, CodigoUsuario));

        }
        #endregion
    }
}
