/*
 * Keeps one cheque's data in memory and moves it to and from the database through stored
 * procedures. Unset numeric and date fields hold MinValue and unset strings are empty, which is
 * also what loading produces for database nulls. Loading, from the current database or from
 * another named one, runs a select and copies its first row into the fields. Inserting and
 * updating turn all fields into one XML document with GerarXml and send it with the user code.
 * Unlinking, deleting and the paged search take their keys and filters as arguments and neither
 * read nor change the fields.
 */
using System;
using System.IO;
using System.Xml;
using System.Data.SqlClient;
using lormero.Negocio;
using System.Data;

namespace lormero.Negocio

{
    public class clsCheque : clsBase
    {
        #region Constantes e atributos

        /// <summary>
        /// Procedure names are plain protected fields set in the constructor, not constants, so a
        /// derived class can point any operation at another procedure before calling it.
        /// </summary>
        protected string c_pr_inclui;
        protected string c_pr_altera;
        protected string c_pr_seleciona;
        protected string c_pr_exclui;
        protected string c_pr_desvincula;
        protected string c_pr_seleciona_paginada;

        /// <summary>
        /// Backing fields for the properties, each read by GerarXml and written by the private
        /// Carregar.
        /// </summary>
        protected string v_nr_banco;
        protected string v_nr_agencia;
        protected string v_nr_conta;
        protected string v_ds_emitente;
        protected string v_ds_observacoes;
        protected string v_nr_cheque;
        protected int v_cd_situacao_cheque;
        protected decimal v_vlr_cheque;
        protected DateTime v_dt_cheque;
        protected int v_cd_cheque;
        protected int v_ind_tipo_cheque;

        /// <summary>
        /// Fields start in the same state Carregar gives a row whose columns are all null: MinValue
        /// for numbers and the date, empty for strings.
        /// </summary>
        public clsCheque()
        {
            c_pr_inclui = "pr_cheque_inclui";
            c_pr_altera = "pr_cheque_altera";
            c_pr_seleciona = "pr_cheque_seleciona";
            c_pr_exclui = "pr_cheque_exclui";
            c_pr_desvincula = "pr_cheque_desvincula";
            c_pr_seleciona_paginada = "pr_cheque_seleciona_paginada";

            v_nr_banco = string.Empty;
            v_nr_agencia = string.Empty;
            v_nr_conta = string.Empty;
            v_ds_emitente = string.Empty;
            v_ds_observacoes = string.Empty;
            v_nr_cheque = string.Empty;
            v_cd_situacao_cheque = Int32.MinValue;
            v_vlr_cheque = Decimal.MinValue;
            v_dt_cheque = DateTime.MinValue;
            v_cd_cheque = Int32.MinValue;
            v_ind_tipo_cheque = Int32.MinValue;
        }

        #endregion

        #region Propriedades

        public int CodigoCheque
        {
            get { return v_cd_cheque; }
            set { v_cd_cheque = value; }
        }

        public decimal ValorCheque
        {
            get { return v_vlr_cheque; }
            set { v_vlr_cheque = value; }
        }
        public DateTime DataCheque
        {
            get { return v_dt_cheque; }
            set { v_dt_cheque = value; }
        }
        public string NumeroCheque
        {
            get { return v_nr_cheque; }
            set { v_nr_cheque = value; }
        }
        public string NumeroBanco
        {
            get { return v_nr_banco; }
            set { v_nr_banco = value; }
        }
        public string NumeroConta
        {
            get { return v_nr_conta; }
            set { v_nr_conta = value; }
        }
        public string NumeroAgencia
        {
            get { return v_nr_agencia; }
            set { v_nr_agencia = value; }
        }
        public string Emitente
        {
            get { return v_ds_emitente; }
            set { v_ds_emitente = value; }
        }
        public string Observacoes
        {
            get { return v_ds_observacoes; }
            set { v_ds_observacoes = value; }
        }
        public int SituacaoCheque
        {
            get { return v_cd_situacao_cheque; }
            set { v_cd_situacao_cheque = value; }
        }
        public int TipoCheque
        {
            get { return v_ind_tipo_cheque; }
            set { v_ind_tipo_cheque = value; }
        }

        #endregion

        #region Métodos protegidos

        /// <summary>
        /// Builds an xml element holding a dados_cheque element, which holds one dado_cheque
        /// element whose attributes carry every field. Inserir and Alterar send this string as the
        /// procedure's first argument. It is virtual, so a derived class can add attributes.
        /// </summary>
        protected virtual string GerarXml()
        {
            StringWriter xmlString = new StringWriter();
            XmlWriter xml = new XmlTextWriter(xmlString);

            xml.WriteStartElement("xml");
            xml.WriteStartElement("dados_cheque");
            xml.WriteStartElement("dado_cheque");

            // The code, bank, status, value, date and type pass through MinValueToNull before
            // being written. Agency, account, issuer, notes and cheque number are written as they
            // stand.
            clsUtil.EscreverAtributo(xml, "cd_cheque", MinValueToNull(v_cd_cheque));
            clsUtil.EscreverAtributo(xml, "nr_banco", MinValueToNull(v_nr_banco));
            clsUtil.EscreverAtributo(xml, "nr_agencia", v_nr_agencia);
            clsUtil.EscreverAtributo(xml, "nr_conta", v_nr_conta);
            clsUtil.EscreverAtributo(xml, "ds_emitente", v_ds_emitente);
            clsUtil.EscreverAtributo(xml, "ds_observacoes", v_ds_observacoes);
            clsUtil.EscreverAtributo(xml, "nr_cheque", v_nr_cheque);
            clsUtil.EscreverAtributo(xml, "cd_situacao_cheque", MinValueToNull(v_cd_situacao_cheque));
            clsUtil.EscreverAtributo(xml, "vlr_cheque", MinValueToNull(v_vlr_cheque));
            clsUtil.EscreverAtributo(xml, "dt_cheque", MinValueToNull(v_dt_cheque));
            clsUtil.EscreverAtributo(xml, "ind_tipo_cheque", MinValueToNull(v_ind_tipo_cheque));

            // The three calls close dado_cheque, dados_cheque and xml, innermost first.
            xml.WriteEndElement();
            xml.WriteEndElement();
            xml.WriteEndElement();

            // Closing flushes the writer into the StringWriter, so the string read next is
            // complete.
            xml.Close();

            return xmlString.ToString();
        }

		/// <summary>
		/// Loads a cheque from a database other than the connection's own by building a SQL command
		/// as text. The command is run by clsRelatorios.ExecutarComandoStrng, and its result is
		/// copied into the fields by the private Carregar.
		/// </summary>
		public virtual void CarregarChequeOutraBase(int codigoCheque, string nomeBase)
		{
			lormero.Negocio.clsRelatorios objRelatorios = new lormero.Negocio.clsRelatorios();

			// Removes every character that is not a letter, digit, underscore, dot or square
			// bracket, and treats a null name as empty. For example "[Outra Base]" becomes
			// "[OutraBase]", so code 15 gives "[OutraBase].dbo.pr_cheque_seleciona 15".
			string nomeBaseSeguro = System.Text.RegularExpressions.Regex.Replace(nomeBase ?? string.Empty, @"[^\w\.\[\]]", "");
			string strSQL = nomeBaseSeguro + ".dbo.pr_cheque_seleciona " + codigoCheque;
			Carregar(objRelatorios.ExecutarComandoStrng(strSQL));
		}

        /// <summary>
        /// Copies the first row of the first table into all fields, turning DBNull into MinValue or
        /// an empty string. The result must have at least one row. With none, the first read throws
        /// before any field has changed.
        /// </summary>
        private void Carregar(DataSet dsDados)
        {
            v_cd_cheque = dsDados.Tables[0].Rows[0]["cd_cheque"] == System.DBNull.Value ? Int32.MinValue : Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_cheque"]);
            v_nr_banco = dsDados.Tables[0].Rows[0]["nr_banco"] == DBNull.Value ? string.Empty : dsDados.Tables[0].Rows[0]["nr_banco"].ToString();
            v_nr_agencia = dsDados.Tables[0].Rows[0]["nr_agencia"] == DBNull.Value ? string.Empty : dsDados.Tables[0].Rows[0]["nr_agencia"].ToString();
            v_nr_conta = dsDados.Tables[0].Rows[0]["nr_conta"] == DBNull.Value ? string.Empty : dsDados.Tables[0].Rows[0]["nr_conta"].ToString();
            v_ds_emitente = dsDados.Tables[0].Rows[0]["ds_emitente"] == DBNull.Value ? string.Empty : dsDados.Tables[0].Rows[0]["ds_emitente"].ToString();
            v_nr_cheque = dsDados.Tables[0].Rows[0]["nr_cheque"] == DBNull.Value ? string.Empty : dsDados.Tables[0].Rows[0]["nr_cheque"].ToString();
            v_cd_situacao_cheque = dsDados.Tables[0].Rows[0]["cd_situacao_cheque"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dsDados.Tables[0].Rows[0]["cd_situacao_cheque"]);
            v_vlr_cheque = dsDados.Tables[0].Rows[0]["vlr_cheque"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dsDados.Tables[0].Rows[0]["vlr_cheque"]);
            v_dt_cheque = dsDados.Tables[0].Rows[0]["dt_cheque"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dsDados.Tables[0].Rows[0]["dt_cheque"]);
            v_ds_observacoes = dsDados.Tables[0].Rows[0]["ds_observacoes"] == DBNull.Value ? string.Empty : dsDados.Tables[0].Rows[0]["ds_observacoes"].ToString();
            v_ind_tipo_cheque = dsDados.Tables[0].Rows[0]["ind_tipo_cheque"] == System.DBNull.Value ? Int32.MinValue : Convert.ToInt32(dsDados.Tables[0].Rows[0]["ind_tipo_cheque"]);

            // The dataset passed in is disposed here, so callers must not use it afterwards.
            dsDados.Dispose();
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Loads by code from the current database through c_pr_seleciona, with the same row
        /// handling as loading from another base.
        /// </summary>
        public virtual void Carregar(int codigoCheque)
        {
            Carregar(lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(codigoCheque)));
        }

        /// <summary>
        /// Sends the XML of the current fields and the user code to the insert procedure and
        /// returns its scalar result as an int.
        /// </summary>
        public virtual int Inserir(int codigoUsuario)
        {
            return Convert.ToInt32(lormero.AcessoDados.SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), codigoUsuario)));
        }

        /// <summary>
        /// Sends the same XML to the update procedure and returns the first column of the first
        /// row, or MinValue when that value is null. The result must contain at least one row.
        /// </summary>
        public virtual int Alterar(int codigoUsuario)
        {
            System.Data.DataSet dsResultado = lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), codigoUsuario));
            return dsResultado.Tables[0].Rows[0][0] == System.DBNull.Value ? System.Int32.MinValue : Convert.ToInt32(dsResultado.Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// Takes the cheque code as an argument instead of CodigoCheque, so it works without
        /// loading the cheque first.
        /// </summary>
        public virtual void Desvincular(int codigoCheque, int codigoUsuario)
        {
            lormero.AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_desvincula, MinValueToNull(codigoCheque, codigoUsuario));
        }

        /// <summary>
        /// Like Desvincular, this acts on the codes it is given and leaves the object's fields
        /// unchanged.
        /// </summary>
        public virtual void Excluir(int codigoCheque, int codigoUsuario)
        {
            lormero.AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_exclui, MinValueToNull(codigoCheque, codigoUsuario));
        }

        /// <summary>
        /// Passes every filter, the paging values and the sort expression, in this order, to the
        /// paged select, and returns its dataset unchanged.
        /// </summary>
        public System.Data.DataSet Pesquisar(int situacaoCheque, string nroCheque, DateTime dataDe, DateTime dataAte, int diasCompensacaoInicio, int diasCompensacaoFim, int tipoCheque, bool consolidado, bool somenteNaoUtilizados, int pageSize, int pageNumber, string strSortExpression)
        {
            return lormero.AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(situacaoCheque, nroCheque, dataDe, dataAte, diasCompensacaoInicio, diasCompensacaoFim, tipoCheque, consolidado, somenteNaoUtilizados, pageSize, pageNumber, strSortExpression));
        }

	    #endregion
    }
}
