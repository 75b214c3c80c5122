/*
 * Holds one record keyed by a chave and moves it between object fields and SQL Server stored
 * procedures. For writes, GerarXml serializes the fields into a small XML string. That string goes
 * to the insert or update procedure, sometimes with the raw document text as UTF-8 bytes and a
 * user code. Carregar reads the selection procedure's first row back into the same fields, turning
 * database nulls into the MinValue, empty-string, false or Nulo values the constructor uses as
 * defaults. The two search methods share one paged procedure and differ in a boolean argument and
 * in which filters they fill.
 */
using System;

using lormero.AcessoDados;

using System.Data;
using System.Data.SqlClient;

using System.IO;
using System.Text;
using System.Xml;

namespace lormero.Negocio.NotaFiscalBusca
{
    /// <summary>
    /// v_connectionstring, MinValueToNull and RetiraEspeciais are not declared here, so every
    /// database call depends on what clsBase supplies.
    /// </summary>
    public class clsNotaFiscalEletronicaBusca : clsBase
    {
        /// <summary>
        /// Procedure names are protected fields that are not readonly, so a subclass can point
        /// these methods at other procedures; Excluir and AtualizaStatus use literal names instead.
        /// </summary>
        protected string c_pr_inclui = "pr_nota_fiscal_eletronica_busca_inclui";
        protected string c_pr_altera = "pr_nota_fiscal_eletronica_busca_altera";
        protected string c_pr_seleciona = "pr_nota_fiscal_eletronica_busca_seleciona";
        protected string c_pr_seleciona_paginada = "pr_nota_fiscal_eletronica_busca_seleciona_paginada";

        /// <summary>
        /// Values are stored in v_operacao through Operacao, but GerarXml does not write that field
        /// and Carregar does not read it.
        /// </summary>
        public enum ManifestacaoDestinatario
        {
            CienciaDaOperacao = 210210,
            ConfirmacaoDaOperacao = 210200,
            DesconhecimentoDaOperacao = 210220,
            OperacaoNaoRealizada = 210240
        }

        /// <summary>
        /// Nulo is the unset marker; when cast to int for GerarXml or Pesquisar it becomes
        /// -2147483648, and Carregar maps a database null back to it.
        /// </summary>
        public enum StatusManifestacao
        {
            NF_Pendente_Manifestacao = 0,
            CienciaDaOperacao = 1,
            OperacaoConfirmada = 2,
            OperacaoDesconhecida = 3, 
            OperacaoNegada = 4, 
            Nulo = int.MinValue
        }

        /// <summary>
        /// A freshly constructed object has TipoXml equal to NFe (0), not NULO, because the
        /// constructor leaves v_tipo_xml at its default.
        /// </summary>
        public enum Tipo
        {
            NFe = 0,
            CTE = 1,
            NULO = int.MinValue
        }

        #region Variaveis
        /// <summary>
        /// The constructor does not set this, so it stays null until assigned or loaded, whereas
        /// Carregar gives String.Empty for a null column.
        /// </summary>
        private string v_nr_cnpj;
        private string v_nr_chave;
        private string v_nr_inscricao_estadual_emitente;
        private string v_nr_protocolo;
        private int v_nr_nota_fiscal_eletronica;
        private int v_nr_serie;
        private string v_ds_emitente;
        private string v_ds_uf_origem;
        private decimal v_nr_valor_total_nf;
        private bool v_fg_manifestacao_conclusiva;

        private DateTime v_dt_emissao;
        private DateTime v_dt_autorizacao;
        private DateTime v_dt_realizacao_ciencia;

        private StatusManifestacao v_ind_status_manifestacao;
        private Tipo v_tipo_xml;
        private bool v_fg_xml_completo;
        /// <summary>
        /// Filled only by Carregar; no property exposes it and GerarXml does not write it.
        /// </summary>
        private DateTime dt_inclusao;
        private ManifestacaoDestinatario v_operacao;
        private string v_ds_xml;
               
        #endregion

        #region Construtor

        /// <summary>
        /// Sets the "no value" markers: MinValue for numbers and dates, String.Empty for text, Nulo
        /// for status and false for the flag, the same values Carregar uses for database nulls.
        /// v_dt_autorizacao keeps its default, which equals DateTime.MinValue.
        /// </summary>
        public clsNotaFiscalEletronicaBusca()
        {
            v_nr_chave = String.Empty;
            v_nr_protocolo = String.Empty;
            v_nr_nota_fiscal_eletronica = Int32.MinValue;
            v_nr_serie = Int32.MinValue;
            v_ds_emitente = String.Empty;
            v_ds_uf_origem = String.Empty;
            v_nr_valor_total_nf = Decimal.MinValue;
            v_dt_emissao = DateTime.MinValue;
            v_ind_status_manifestacao = StatusManifestacao.Nulo;
            v_nr_inscricao_estadual_emitente = String.Empty;
            v_ds_xml = String.Empty;
            v_dt_realizacao_ciencia = DateTime.MinValue;
            v_fg_manifestacao_conclusiva = false;
        }

        #endregion

        #region Métodos publicos

        public ManifestacaoDestinatario Operacao
        {
            get { return v_operacao; }
            set { v_operacao = value; }
        }

        public string IEEmitente
        {
            get { return v_nr_inscricao_estadual_emitente; }
            set { v_nr_inscricao_estadual_emitente = value; }
        }

        public Tipo TipoXml
        {
            get { return v_tipo_xml; }
            set { v_tipo_xml = value; }
        }

        public string Chave
        {
            get { return v_nr_chave; }
            set { v_nr_chave = value; }
        }

        public bool XmlCompleto
        {
            get { return v_fg_xml_completo; }
            set { v_fg_xml_completo = value; }
        }     

        public string Xml
        {
            get { return v_ds_xml; }
            set { v_ds_xml = value; }
        }        

        public string CNPJ
        {
            get { return v_nr_cnpj; }
            set { v_nr_cnpj = value; }
        }

        public string Protocolo
        {
            get { return v_nr_protocolo; }
            set { v_nr_protocolo = value; }
        }

        public int NumeroNotaFiscal
        {
            get { return v_nr_nota_fiscal_eletronica; }
            set { v_nr_nota_fiscal_eletronica = value; }
        }

        public int Serie
        {
            get { return v_nr_serie; }
            set { v_nr_serie = value; }
        }

        public string Emitente
        {
            get { return v_ds_emitente; }
            set { v_ds_emitente = value; }
        }

        public string UfOrigem
        {
            get { return v_ds_uf_origem; }
            set { v_ds_uf_origem = value; }
        }

        public decimal ValorTotal
        {
            get { return v_nr_valor_total_nf; }
            set { v_nr_valor_total_nf = value; }
        }

        public bool ManifestacaoConclusiva
        {
            get { return v_fg_manifestacao_conclusiva; }
            set { v_fg_manifestacao_conclusiva = value; }
        }

        public DateTime DataEmissao
        {
            get { return v_dt_emissao; }
            set { v_dt_emissao = value; }
        }

        public DateTime DataRealizacaoCiencia
        {
            get { return v_dt_realizacao_ciencia; }
            set { v_dt_realizacao_ciencia = value; }
        }

        public DateTime DataAutorizacao
        {
            get { return v_dt_autorizacao; }
            set { v_dt_autorizacao = value; }
        }

        public StatusManifestacao StatusDaManifestacao
        {
            get { return v_ind_status_manifestacao; }
            set { v_ind_status_manifestacao = value; }
        }

        /// <summary>
        /// Sends the serialized fields with null in the raw-document slot. Convert.ToInt32 turns a
        /// null scalar into 0.
        /// </summary>
        public virtual int Inserir()
        {
            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(), null)));
        }

        /// <summary>
        /// The raw text goes through RetiraEspeciais and is then encoded as UTF-8. Carregar decodes
        /// ds_xml with the same encoding, so the two must stay in step.
        /// </summary>
        public virtual int Inserir(string xml)
        {
            string string_xml = RetiraEspeciais(xml);
            byte[] cxml = Encoding.UTF8.GetBytes(string_xml);

            return Convert.ToInt32(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_inclui, MinValueToNull(GerarXml(),cxml)));
        }

        /// <summary>
        /// The return value is the first cell of the first result table, or Int32.MinValue when
        /// that cell is a database null. A result with no table or no row throws on the indexing.
        /// The user code follows the two XML slots.
        /// </summary>
        public virtual int Alterar(int codigoUsuario)
        {
                DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), null, codigoUsuario));
                if (ds.Tables[0].Rows[0][0] == System.DBNull.Value)
                    return Int32.MinValue;

                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// Calls the status procedure with whatever MinValueToNull returns for no arguments, so
        /// none of this object's fields are sent, and the result is discarded.
        /// </summary>
        public void AtualizaStatus()
        {
            SqlHelper.ExecuteScalar(v_connectionstring, "pr_nota_fiscal_eletronica_busca_atualiza_status", MinValueToNull());
        }

        /// <summary>
        /// Same as the one-argument overload, except the cleaned raw text goes in the second slot
        /// as UTF-8 bytes.
        /// </summary>
        public virtual int Alterar(int codigoUsuario, string xml)
        {
            byte[] cxml = Encoding.UTF8.GetBytes(RetiraEspeciais(xml));
            
                DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_altera, MinValueToNull(GerarXml(), cxml, codigoUsuario));
                if (ds.Tables[0].Rows[0][0] == System.DBNull.Value)
                    return Int32.MinValue;
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// The parameter Chave hides the property of the same name, so the argument, not the loaded
        /// field, selects the row. The return value follows the same first-cell and null rules as
        /// Alterar.
        /// </summary>
        public int Excluir(string Chave)
        {
                DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, "pr_nota_fiscal_eletronica_busca_exclui", MinValueToNull(Chave));
                if (ds.Tables[0].Rows[0][0] == System.DBNull.Value)
                    return Int32.MinValue;

                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// Reads only row 0 of table 0, and extra rows are ignored. A chave that returns no row
        /// throws before any field changes. Each column is checked against DBNull and replaced by
        /// its marker value when null.
        /// </summary>
        public void Carregar(string Chave)
        {
            DataSet ds = null;

            ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(Chave));

            v_nr_cnpj = ds.Tables[0].Rows[0]["nr_cnpj"]==Convert.DBNull ? String.Empty : Convert.ToString(ds.Tables[0].Rows[0]["nr_cnpj"]);
            v_nr_chave = ds.Tables[0].Rows[0]["nr_chave"] == Convert.DBNull ? String.Empty : Convert.ToString(ds.Tables[0].Rows[0]["nr_chave"]);
            v_nr_inscricao_estadual_emitente = ds.Tables[0].Rows[0]["nr_inscricao_estadual_emitente"] == Convert.DBNull ? String.Empty : Convert.ToString(ds.Tables[0].Rows[0]["nr_inscricao_estadual_emitente"]);
            v_nr_protocolo = ds.Tables[0].Rows[0]["nr_protocolo"] == Convert.DBNull ? String.Empty : Convert.ToString(ds.Tables[0].Rows[0]["nr_protocolo"]);
            v_nr_nota_fiscal_eletronica = ds.Tables[0].Rows[0]["nr_nota_fiscal_eletronica"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_nota_fiscal_eletronica"]);
            v_nr_serie = ds.Tables[0].Rows[0]["nr_serie"] == Convert.DBNull ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_serie"]);
            v_ds_emitente = ds.Tables[0].Rows[0]["ds_emitente"] == Convert.DBNull ? String.Empty : Convert.ToString(ds.Tables[0].Rows[0]["ds_emitente"]);
            v_ds_uf_origem = ds.Tables[0].Rows[0]["ds_uf_origem"] == Convert.DBNull ? String.Empty : Convert.ToString(ds.Tables[0].Rows[0]["ds_uf_origem"]);
            v_nr_valor_total_nf = ds.Tables[0].Rows[0]["nr_valor_total_nf"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_valor_total_nf"]);
            v_dt_emissao = ds.Tables[0].Rows[0]["dt_emissao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_emissao"]);
            v_dt_autorizacao = ds.Tables[0].Rows[0]["dt_autorizacao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_autorizacao"]);
            // Enum.Parse works on the column's string form, so a stored 2 becomes
            // OperacaoConfirmada. A number with no matching member still parses, giving an
            // undefined enum value instead of failing.
            v_ind_status_manifestacao = ds.Tables[0].Rows[0]["ind_status_manifestacao"] == Convert.DBNull ? StatusManifestacao.Nulo : (StatusManifestacao)Enum.Parse(typeof(StatusManifestacao), Convert.ToString(ds.Tables[0].Rows[0]["ind_status_manifestacao"]));
            v_tipo_xml = ds.Tables[0].Rows[0]["tipo_xml"] == Convert.DBNull ? Tipo.NULO : (Tipo)Enum.Parse(typeof(Tipo), Convert.ToString(ds.Tables[0].Rows[0]["tipo_xml"]));
            v_fg_xml_completo = ds.Tables[0].Rows[0]["fg_xml_completo"] == Convert.DBNull ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_xml_completo"]);
            dt_inclusao = ds.Tables[0].Rows[0]["dt_inclusao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_inclusao"]);
            // ds_xml must come back as a byte array; it is decoded from UTF-8 to match how the
            // Inserir and Alterar overloads encode the raw text, and any other column type fails
            // the cast.
            v_ds_xml = ds.Tables[0].Rows[0]["ds_xml"] == Convert.DBNull ? String.Empty : Encoding.UTF8.GetString((byte[])ds.Tables[0].Rows[0]["ds_xml"]);
            v_dt_realizacao_ciencia = ds.Tables[0].Rows[0]["dt_realizacao_ciencia"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_realizacao_ciencia"]);
            v_fg_manifestacao_conclusiva = ds.Tables[0].Rows[0]["fg_manifestacao_conclusiva"] == Convert.DBNull ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_manifestacao_conclusiva"]);

            ds.Dispose();
        }

        /// <summary>
        /// Builds a single element nested as xml, dados_nfe_busca, dado_nfe_busca, and writes each
        /// field as an attribute through clsUtil.EscreverAtributo; dt_inclusao and v_operacao are
        /// left out.
        /// </summary>
        protected virtual string GerarXml()
        {
            StringWriter strw = new StringWriter();
            XmlWriter w = new XmlTextWriter(strw);
           
            w.WriteStartElement("xml");
            w.WriteStartElement("dados_nfe_busca");

            w.WriteStartElement("dado_nfe_busca");

            clsUtil.EscreverAtributo(w, "nr_cnpj", v_nr_cnpj);
            clsUtil.EscreverAtributo(w, "nr_chave", v_nr_chave);
            clsUtil.EscreverAtributo(w, "nr_protocolo", v_nr_protocolo);
            clsUtil.EscreverAtributo(w, "nr_inscricao_estadual_emitente", v_nr_inscricao_estadual_emitente);
            clsUtil.EscreverAtributo(w, "nr_nota_fiscal_eletronica", v_nr_nota_fiscal_eletronica);
            clsUtil.EscreverAtributo(w, "nr_serie", v_nr_serie);
            clsUtil.EscreverAtributo(w, "ds_emitente", v_ds_emitente);
            clsUtil.EscreverAtributo(w, "ds_uf_origem", v_ds_uf_origem);
            clsUtil.EscreverAtributo(w, "nr_valor_total_nf", v_nr_valor_total_nf);
            clsUtil.EscreverAtributo(w, "dt_emissao", v_dt_emissao);
            clsUtil.EscreverAtributo(w, "dt_autorizacao", v_dt_autorizacao);
            // Enums are written as their int values, so OperacaoNegada is written as 4 and Nulo as
            // -2147483648.
            clsUtil.EscreverAtributo(w, "ind_status_manifestacao", (int)v_ind_status_manifestacao);
            // The attribute names tipo and fg_completo differ from the tipo_xml and
            // fg_xml_completo columns Carregar reads, so any rename must be matched in the
            // procedures on both sides.
            clsUtil.EscreverAtributo(w, "tipo", (int)v_tipo_xml);
            clsUtil.EscreverAtributo(w, "fg_completo", v_fg_xml_completo);
            clsUtil.EscreverAtributo(w, "dt_realizacao_ciencia", v_dt_realizacao_ciencia);
            clsUtil.EscreverAtributo(w, "fg_manifestacao_conclusiva", v_fg_manifestacao_conclusiva);
            w.WriteEndElement();

            w.WriteEndElement();
            w.WriteEndElement();
            // Close finishes the open output into strw before its text is returned.
            w.Close();

            return strw.ToString();
        }

        /// <summary>
        /// Sends twelve values, all null except true in the ninth slot, where Pesquisar sends
        /// false, so every filter, page and sort value is left null.
        /// </summary>
        public DataSet PesquisarNotasBusca()
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(null, null, null, null, null, null, null, null, true, null, null, null)); 
        }

        /// <summary>
        /// Values go in the same twelve-slot order as in PesquisarNotasBusca, with false in the
        /// ninth slot. statusOP and tipo are cast to int, so passing Nulo or NULO sends -2147483648
        /// to MinValueToNull instead of an enum.
        /// </summary>
        public DataSet Pesquisar(string cnpj, int nrNF, StatusManifestacao statusOP, Tipo tipo, DateTime dtpDataEmissaoDe, DateTime dtpDataEmissaoAte, DateTime dtpDataInclusaoDe, DateTime dtpDataInclusaoAte, int pageNumber, int pageSize, string strSortExpression)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(cnpj, nrNF, (int)statusOP, (int)tipo, dtpDataEmissaoDe, dtpDataEmissaoAte, dtpDataInclusaoDe, dtpDataInclusaoAte, false, pageNumber, pageSize, strSortExpression));
        }
        #endregion
    }
}
