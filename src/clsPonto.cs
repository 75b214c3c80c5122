/*
 * Handles employee time-clock records. Inserir cuts each line of a collector's text file at
 * character positions taken from the collector-type settings and uploads the result as XML, and
 * EnviarEmail mails the file. The other methods query records, release pendencies, save adjustment
 * history, count overtime and finalize a month, each through a stored procedure. These procedure
 * methods read their filter and record values from the instance fields and take only file names or
 * paging values as arguments, so callers set the properties first. Each parameter array or value
 * list passes through MinValueToNull, inherited from clsBase like CodigoUsuario and
 * v_connectionstring, before SqlHelper runs the procedure.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using lormero.Negocio.Interfaces;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    /// <summary>
    /// Takes CodigoUsuario, the connection string and MinValueToNull from clsBase and implements
    /// IclsPonto.
    /// </summary>
    public class clsPonto : clsBase, IclsPonto
    {
        #region [ procedures ]
        /// <summary>
        /// PesquisarPontoTratado and PesquisarPontoFuncionarioAbonar both use
        /// c_pr_seleciona_ponto_tratado; each other method has its own procedure.
        /// </summary>
        private const string c_pr_upload = "pr_upload_inclui";
        private const string c_pr_seleciona_ponto_carregado = "pr_ponto_carregado_seleciona";
        private const string c_pr_seleciona_ponto_carregado_paginada = "pr_ponto_carregado_seleciona_paginada";
        private const string c_pr_libera_pendencia_ponto = "pr_ponto_pendencia_libera";
        private const string c_pr_seleciona_ponto_tratado = "pr_ponto_tratado_seleciona";
        private const string c_pr_seleciona_ponto_tratado_detalhe = "pr_ponto_tratado_seleciona_detalhe";
        private const string c_pr_seleciona_ponto_funcionario_tratar = "pr_ponto_funcionario_tratar_seleciona";
        private const string c_pr_seleciona_ponto_funcionario_tratar_paginada = "pr_ponto_funcionario_tratar_seleciona_paginada";
        private const string c_pr_gravar_tratamento_ponto = "pr_ponto_tratamento_inclui";
        private const string c_pr_ponto_horas_extras_contabiliza = "pr_ponto_horas_extras_contabiliza";
        private const string c_pr_ponto_tratamento_finaliza = "pr_ponto_tratamento_finaliza";
        private const string c_pr_seleciona_ponto_carregado_detalhe = "pr_ponto_carregado_seleciona_detalhe";
        #endregion

        #region [ variaveis ]
        /// <summary>
        /// These back properties only; Inserir and EnviarEmail take the file names as arguments and
        /// do not read these fields.
        /// </summary>
        private string v_arquivo;
        private string v_arquivo_completo;
        /// <summary>
        /// Picks the layout that Inserir loads through clsTipoColetor, so it must be set before
        /// Inserir is called.
        /// </summary>
        private int v_cd_tipo_coletor;
        private int v_cd_funcionario;
        /// <summary>
        /// Month and year are plain ints. The queries send only the month, and
        /// FinalizarTratamentoPonto is the one method that sends the year as well.
        /// </summary>
        private int v_dt_mes_ponto;
        private int v_dt_ano_ponto;
        private Boolean v_fg_ponto_tratado;
        private string v_ds_matricula;
        private string v_ds_nome;
        private DateTime v_dt_ponto_especifico;
        /// <summary>
        /// This and v_cd_tipo_abono_array are each sent as one NText string, unchanged by this
        /// class, in GravarHistoricoTratamentoPonto.
        /// </summary>
        private string v_cd_ponto_tratado_array;
        private string v_ds_hora_atual_1;
        private string v_ds_hora_atual_2;
        private string v_ds_hora_atual_3;
        private string v_ds_hora_atual_4;
        private string v_ds_hora_anterior_1;
        private string v_ds_hora_anterior_2;
        private string v_ds_hora_anterior_3;
        private string v_ds_hora_anterior_4;
        private string v_cd_tipo_abono_array;
        private int v_nr_horas_extras;
        #endregion

        #region [ propriedades ]
        public string Arquivo
        {
            get { return v_arquivo; }
            set { v_arquivo = value; }
        }
        public string ArquivoCompleto
        {
            get { return v_arquivo_completo; }
            set { v_arquivo_completo = value; }
        }
        public int CodigoTipoColetor
        {
            get { return v_cd_tipo_coletor; }
            set { v_cd_tipo_coletor = value; }
        }
        /// <summary>
        /// Read by every procedure method except Inserir and the two
        /// PesquisarPontoFuncionarioTratar overloads, which filter by Matricula and NomeFuncionario
        /// instead.
        /// </summary>
        public int CodigoFuncionario
        {
            get { return v_cd_funcionario; }
            set { v_cd_funcionario = value; }
        }
        public int MesPonto
        {
            get { return v_dt_mes_ponto; }
            set { v_dt_mes_ponto = value; }
        }
        public int AnoPonto
        {
            get { return v_dt_ano_ponto; }
            set { v_dt_ano_ponto = value; }
        }
        public Boolean FlagPontoTratado
        {
            get { return v_fg_ponto_tratado; }
            set { v_fg_ponto_tratado = value; }
        }
        public string Matricula
        {
            get { return v_ds_matricula; }
            set { v_ds_matricula = value; }
        }
        public string NomeFuncionario
        {
            get { return v_ds_nome; }
            set { v_ds_nome = value; }
        }
        /// <summary>
        /// Sent by both detail queries, GravarHistoricoTratamentoPonto and ContabilizarHorasExtras.
        /// </summary>
        public DateTime DataPontoEspecifico
        {
            get { return v_dt_ponto_especifico; }
            set { v_dt_ponto_especifico = value; }
        }
        public string CodigoPontoTratadoArray
        {
            get { return v_cd_ponto_tratado_array; }
            set { v_cd_ponto_tratado_array = value; }
        }
        public string HoraTextoAtual1
        {
            get { return v_ds_hora_atual_1; }
            set { v_ds_hora_atual_1 = value; }
        }
        public string HoraTextoAtual2
        {
            get { return v_ds_hora_atual_2; }
            set { v_ds_hora_atual_2 = value; }
        }
        public string HoraTextoAtual3
        {
            get { return v_ds_hora_atual_3; }
            set { v_ds_hora_atual_3 = value; }
        }
        public string HoraTextoAtual4
        {
            get { return v_ds_hora_atual_4; }
            set { v_ds_hora_atual_4 = value; }
        }
        public string HoraTextoAnterior1
        {
            get { return v_ds_hora_anterior_1; }
            set { v_ds_hora_anterior_1 = value; }
        }
        public string HoraTextoAnterior2
        {
            get { return v_ds_hora_anterior_2; }
            set { v_ds_hora_anterior_2 = value; }
        }
        public string HoraTextoAnterior3
        {
            get { return v_ds_hora_anterior_3; }
            set { v_ds_hora_anterior_3 = value; }
        }
        public string HoraTextoAnterior4
        {
            get { return v_ds_hora_anterior_4; }
            set { v_ds_hora_anterior_4 = value; }
        }
        public string TipoAbonoArray
        {
            get { return v_cd_tipo_abono_array; }
            set { v_cd_tipo_abono_array = value; }
        }
        public int NrHorasExtras
        {
            get { return v_nr_horas_extras; }
            set { v_nr_horas_extras = value; }
        }
        #endregion
        #region [ Construtor ]
        /// <summary>
        /// Numeric fields start at int.MinValue, the date at DateTime.MinValue, strings as empty
        /// and the flag as false. An unset property reaches MinValueToNull with these values.
        /// </summary>
        public clsPonto()
        {
            v_arquivo = string.Empty;
            v_arquivo_completo = string.Empty;
            v_cd_tipo_coletor = int.MinValue;
            v_cd_funcionario = int.MinValue;
            v_dt_mes_ponto = int.MinValue;
            v_dt_ano_ponto = int.MinValue;
            v_fg_ponto_tratado = false ;
            v_ds_matricula = string.Empty ;
            v_ds_nome = string.Empty ;
            v_dt_ponto_especifico = DateTime.MinValue ;
            v_cd_ponto_tratado_array = string.Empty ;
            v_ds_hora_atual_1 = string.Empty ;
            v_ds_hora_atual_2 = string.Empty ;
            v_ds_hora_atual_3 = string.Empty ;
            v_ds_hora_atual_4 = string.Empty ;
            v_ds_hora_anterior_1 = string.Empty ;
            v_ds_hora_anterior_2 = string.Empty ;
            v_ds_hora_anterior_3 = string.Empty ;
            v_ds_hora_anterior_4 = string.Empty ;
            v_cd_tipo_abono_array = string.Empty;
            v_nr_horas_extras = int.MinValue;
        }
        #endregion
        #region [ Metodos]
        public void Inserir(string Arquivo, string ArquivoCompleto)
        {
             #region [ Montar XML ]
             string pos_matric_ini = "";
             string pos_matric_tam = "";
             string pos_hora_ini = "";
             string pos_hora_tam = "";
             string pos_min_ini = "";
             string pos_min_tam = "";
             string pos_dia_ini = "";
             string pos_dia_tam = "";
             string pos_mes_ini = "";
             string pos_mes_tam = "";
             string pos_ano_ini = "";
             string pos_ano_tam = "";
             // Busca os dados de Parametros 
             clsTipoColetor objTipoColetor = new clsTipoColetor();
             objTipoColetor.CodigoTipoColetor = v_cd_tipo_coletor;
             // Loads the layout rows for CodigoTipoColetor; the twelve strings below hold
             // zero-based starts and lengths for each part of a line.
             DataSet DS_tipocoletor = objTipoColetor.Pesquisar();
             // Each row overwrites all twelve values, so with several rows the last one wins. With
             // no rows, or a DBNull column, a value stays empty and Convert.ToInt32 throws
             // FormatException on the first parsed line.
             for (int i = 0; i < DS_tipocoletor.Tables[0].Rows.Count; i++)
             {
                pos_matric_ini = DS_tipocoletor.Tables[0].Rows[i]["ds_matricula_inicio"].ToString();
                pos_matric_tam = DS_tipocoletor.Tables[0].Rows[i]["ds_matricula_tamanho"].ToString();
                pos_hora_ini = DS_tipocoletor.Tables[0].Rows[i]["ds_hora_inicio"].ToString();
                pos_hora_tam = DS_tipocoletor.Tables[0].Rows[i]["ds_hora_tamanho"].ToString();
                pos_min_ini = DS_tipocoletor.Tables[0].Rows[i]["ds_minuto_inicio"].ToString();
                pos_min_tam = DS_tipocoletor.Tables[0].Rows[i]["ds_minuto_tamanho"].ToString();
                pos_dia_ini = DS_tipocoletor.Tables[0].Rows[i]["ds_dia_inicio"].ToString();
                pos_dia_tam = DS_tipocoletor.Tables[0].Rows[i]["ds_dia_tamanho"].ToString();
                pos_mes_ini = DS_tipocoletor.Tables[0].Rows[i]["ds_mes_inicio"].ToString();
                pos_mes_tam = DS_tipocoletor.Tables[0].Rows[i]["ds_mes_tamanho"].ToString();
                pos_ano_ini = DS_tipocoletor.Tables[0].Rows[i]["ds_ano_inicio"].ToString();
                pos_ano_tam = DS_tipocoletor.Tables[0].Rows[i]["ds_ano_tamanho"].ToString();
             }
             #endregion

             #region [ monta XML ]
             // Built by name and type here, unlike the unnamed value lists of the paged queries.
             SqlParameter[] arParms = new SqlParameter[3];
             arParms[0] = new SqlParameter("@xml_dados_ponto", SqlDbType.NText);
             System.IO.StringWriter stringWriter = new System.IO.StringWriter();
             System.Xml.XmlWriter writer = new System.Xml.XmlTextWriter(stringWriter);

             writer.WriteStartElement("xml");
             writer.WriteStartElement("dados_ponto");
             
             // The whole file is read and the XML is built in memory before any database call, so
             // an exception while parsing leaves nothing uploaded.
             using (var sr = new System.IO.StreamReader(ArquivoCompleto))
             {
                 while (!sr.EndOfStream)
                 {
                     var line = sr.ReadLine();
                     // Every line yields one dados_ponto_quebra element, blank filler lines
                     // included, so the element count equals the line count.
                     writer.WriteStartElement("dados_ponto_quebra");
                     // A line equal to the exact tab-and-space filler string is kept as an element
                     // without attributes instead of being cut up.
                     if (line != "\t\t\t       ")
                     {
                         // Substring takes a zero-based start and a length. With day at 0/2, month
                         // at 2/2, year at 4/4 and a line starting 150320240812, dt_ponto is
                         // 20240315. With hour at 8/2 and minute at 10/2, nr_hora below is 08:12.
                         // A line shorter than any start plus length throws
                         // ArgumentOutOfRangeException.
                         clsUtil.EscreverAtributo(writer, "dt_ponto", line.Substring(Convert.ToInt32(pos_ano_ini), Convert.ToInt32(pos_ano_tam)) + line.Substring(Convert.ToInt32(pos_mes_ini), Convert.ToInt32(pos_mes_tam)) + line.Substring(Convert.ToInt32(pos_dia_ini), Convert.ToInt32(pos_dia_tam)));
                         clsUtil.EscreverAtributo(writer, "nr_hora", (line.Substring(Convert.ToInt32(pos_hora_ini), Convert.ToInt32(pos_hora_tam)) + ":" + line.Substring(Convert.ToInt32(pos_min_ini), Convert.ToInt32(pos_min_tam))));
                         // The registration number is taken as the raw substring, without
                         // trimming.
                         clsUtil.EscreverAtributo(writer, "ds_matricula", (line.Substring(Convert.ToInt32(pos_matric_ini), Convert.ToInt32(pos_matric_tam))));
                     }
                     writer.WriteEndElement();
                 }
             }
                         
             // Closes dados_ponto and then the xml root. Close then flushes the writer so
             // stringWriter holds the complete text.
             writer.WriteEndElement();
             writer.WriteEndElement();
             writer.Close();
             stringWriter.ToString();

             arParms[0].Value = stringWriter.ToString();
             // @ds_arquivo gets the Arquivo argument, while the content came from the path in
             // ArquivoCompleto.
             arParms[1] = new SqlParameter("@ds_arquivo", SqlDbType.VarChar);
             arParms[1].Value = Arquivo;
             arParms[2] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
             arParms[2].Value = CodigoUsuario;

             // Called after all three values are set, so the user code and file name go through
             // MinValueToNull together with the XML.
             MinValueToNull(arParms);
             SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_upload, arParms);
             #endregion
        }
        /// <summary>
        /// Emails ArquivoCompleto as an attachment to the address in lormero.ponto.email. Returns
        /// false when that setting is empty and true after a send. AppSettingsReader.GetValue
        /// throws InvalidOperationException when a key is missing from the config.
        /// </summary>
        public Boolean EnviarEmail(string Arquivo, string ArquivoCompleto)
        {
             // Pegando do Config
             AppSettingsReader configurationAppSettings = new AppSettingsReader();
             System.Net.Mail.MailMessage objMensagem = new System.Net.Mail.MailMessage();
             System.Net.Mail.SmtpClient objSMTP = new System.Net.Mail.SmtpClient();
             
             objSMTP.Host = configurationAppSettings.GetValue("lormero.email.SMTPServer", typeof(string)).ToString();
             // The port is requested as int, but GetValue returns object, hence the
             // Convert.ToInt32.
             objSMTP.Port = Convert.ToInt32(configurationAppSettings.GetValue("lormero.email.port", typeof(int)));
             // MailAddress throws FormatException when the From setting is not a valid address,
             // before any credentials or recipients are read.
             objMensagem.From = new System.Net.Mail.MailAddress(configurationAppSettings.GetValue("lormero.email.From", typeof(string)).ToString());
             
             objMensagem.BodyEncoding = System.Text.Encoding.UTF8;
             objMensagem.IsBodyHtml = false;

             // Credentials are attached only when the user setting is non-empty. Otherwise the
             // SmtpClient keeps its default credentials. The user and password come from the
             // lormero.nfe keys, not the lormero.ponto ones.
             if (configurationAppSettings.GetValue("lormero.nfe.Credentials.user", typeof(string)).ToString() != "")
             {
                 objSMTP.Credentials = new System.Net.NetworkCredential(Convert.ToString(configurationAppSettings.GetValue("lormero.nfe.Credentials.user", typeof(string))), Convert.ToString(configurationAppSettings.GetValue("lormero.nfe.Credentials.password", typeof(string))));
             }

             // Subject and body come from the lormero.ponto keys and are sent as plain UTF-8 text.
             objMensagem.Subject = configurationAppSettings.GetValue("lormero.ponto.email.Subject", typeof(string)).ToString();
             objMensagem.Body = configurationAppSettings.GetValue("lormero.ponto.email.Body", typeof(string)).ToString();

             if (configurationAppSettings.GetValue("lormero.ponto.email", typeof(string)).ToString() != "")
             {
                objMensagem.To.Add(configurationAppSettings.GetValue("lormero.ponto.email", typeof(string)).ToString());
             }
             else
             {
                 return false;
             }

             string CaminhoFisico = configurationAppSettings.GetValue("lormero.caminho.fisico", typeof(string)).ToString();

             // Only the lormero.caminho.fisico directory is checked for existence. The attachment
             // path is independent of it.
             if (!System.IO.Directory.Exists(CaminhoFisico))
             {
                 throw new Exception("Diretório de saída não encontrado.");
             }

             // The Attachment constructor opens the file at ArquivoCompleto, so a missing file
             // throws here, before anything is sent.
             objMensagem.Attachments.Add(new System.Net.Mail.Attachment(ArquivoCompleto));

             if (objMensagem.To.Count > 0)
             {
                // Send is synchronous; an exception from it propagates to the caller.
                objSMTP.Send(objMensagem);
                objMensagem.Dispose();
                objMensagem = null;
                return true;
             }
             else
             {
                objMensagem.Dispose();
                objMensagem = null;
                return false;
             }
        }
        /// <summary>
        /// Filters only by CodigoFuncionario and MesPonto; AnoPonto and FlagPontoTratado are not
        /// sent.
        /// </summary>
        public DataSet PesquisarPontoCarregado()
        {
            SqlParameter[] arParms = new SqlParameter[2];
            arParms[0] = new SqlParameter("@cd_funcionario", SqlDbType.Int);
            arParms[0].Value = v_cd_funcionario;
            arParms[1] = new SqlParameter("@dt_mes_ponto", SqlDbType.Int);
            arParms[1].Value = v_dt_mes_ponto;

            MinValueToNull(arParms);
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona_ponto_carregado, arParms);
        }
        public DataSet PesquisarPontoCarregado(int pageSize, int pageNumber, string strSortExpression)
        {
            // Values go in the order employee, month, page number, page size, sort expression.
            // This is not the order of this overload's own parameters, so keep the procedure's
            // order when editing.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_ponto_carregado_paginada, MinValueToNull(v_cd_funcionario, v_dt_mes_ponto, pageNumber, pageSize, strSortExpression));
        }
        public void LiberarPendencias()
        {
            SqlParameter[] arParms = new SqlParameter[3];
            arParms[0] = new SqlParameter("@cd_funcionario", SqlDbType.Int);
            arParms[0].Value = v_cd_funcionario;
            arParms[1] = new SqlParameter("@dt_mes_ponto", SqlDbType.Int);
            arParms[1].Value = v_dt_mes_ponto;
            arParms[2] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            arParms[2].Value = CodigoUsuario;

            MinValueToNull(arParms);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_libera_pendencia_ponto, arParms);
        }
        public DataSet PesquisarPontoTratado()
        {
            SqlParameter[] arParms = new SqlParameter[3];
            arParms[0] = new SqlParameter("@cd_funcionario", SqlDbType.Int);
            arParms[0].Value = v_cd_funcionario;
            arParms[1] = new SqlParameter("@dt_mes_ponto", SqlDbType.Int);
            arParms[1].Value = v_dt_mes_ponto;
            arParms[2] = new SqlParameter("@fg_ponto_tratado", SqlDbType.Bit);
            // FlagPontoTratado is a bool that starts false in the constructor, so this filter
            // always carries 0 or 1.
            arParms[2].Value = v_fg_ponto_tratado;

            MinValueToNull(arParms);
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona_ponto_tratado, arParms);
        }
        /// <summary>
        /// Matricula and NomeFuncionario are the filters here, sent as NText; both start as empty
        /// strings.
        /// </summary>
        public DataSet PesquisarPontoFuncionarioTratar()
        {
            SqlParameter[] arParms = new SqlParameter[2];
            arParms[0] = new SqlParameter("@ds_matricula", SqlDbType.NText);
            arParms[0].Value = v_ds_matricula; 
            arParms[1] = new SqlParameter("@ds_nome", SqlDbType.NText);
            arParms[1].Value = v_ds_nome;
            
            MinValueToNull(arParms);
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona_ponto_funcionario_tratar, arParms);
        }
        public DataSet PesquisarPontoFuncionarioTratar(int pageSize, int pageNumber, string strSortExpression)
        {
            // Values go in the order registration, name, page number, page size, sort expression,
            // again unlike the signature's order.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_ponto_funcionario_tratar_paginada, MinValueToNull(v_ds_matricula, v_ds_nome, pageNumber, pageSize, strSortExpression));
        }
        /// <summary>
        /// Sends the same three values to the same procedure as PesquisarPontoTratado, so for the
        /// same instance state both return the same data.
        /// </summary>
        public DataSet PesquisarPontoFuncionarioAbonar()
        {
            SqlParameter[] arParms = new SqlParameter[3];
            arParms[0] = new SqlParameter("@cd_funcionario", SqlDbType.Int);
            arParms[0].Value = v_cd_funcionario;
            arParms[1] = new SqlParameter("@dt_mes_ponto", SqlDbType.Int);
            arParms[1].Value = v_dt_mes_ponto;
            arParms[2] = new SqlParameter("@fg_ponto_tratado", SqlDbType.Bit);
            arParms[2].Value = v_fg_ponto_tratado;

            MinValueToNull(arParms);
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona_ponto_tratado, arParms);
        }
        /// <summary>
        /// Adds DataPontoEspecifico to the PesquisarPontoTratado filters and calls the detail
        /// procedure instead.
        /// </summary>
        public DataSet PesquisarPontoFuncionarioDetalhe()
        {
            SqlParameter[] arParms = new SqlParameter[4];
            arParms[0] = new SqlParameter("@cd_funcionario", SqlDbType.Int);
            arParms[0].Value = v_cd_funcionario;
            arParms[1] = new SqlParameter("@dt_mes_ponto", SqlDbType.Int);
            arParms[1].Value = v_dt_mes_ponto;
            arParms[2] = new SqlParameter("@fg_ponto_tratado", SqlDbType.Bit);
            arParms[2].Value = v_fg_ponto_tratado;
            arParms[3] = new SqlParameter("@dt_ponto_especifico", SqlDbType.DateTime);
            arParms[3].Value = v_dt_ponto_especifico;

            MinValueToNull(arParms);
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona_ponto_tratado_detalhe, arParms);
        }
        public DataSet PesquisarPontoCarregadoDetalhe()
        {
            SqlParameter[] arParms = new SqlParameter[4];
            arParms[0] = new SqlParameter("@cd_funcionario", SqlDbType.Int);
            arParms[0].Value = v_cd_funcionario;
            arParms[1] = new SqlParameter("@dt_mes_ponto", SqlDbType.Int);
            arParms[1].Value = v_dt_mes_ponto;
            arParms[2] = new SqlParameter("@fg_ponto_liberado", SqlDbType.Bit);
            // Always true here; FlagPontoTratado is not sent by this method.
            arParms[2].Value = true;
            arParms[3] = new SqlParameter("@dt_ponto_especifico", SqlDbType.DateTime);
            arParms[3].Value = v_dt_ponto_especifico;

            MinValueToNull(arParms);
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona_ponto_carregado_detalhe, arParms);
        }
        /// <summary>
        /// Sends thirteen values: the two array strings, four current and four earlier times, the
        /// user, the employee and the day.
        /// </summary>
        public void GravarHistoricoTratamentoPonto()
        {
            SqlParameter[] arParms = new SqlParameter[13];
            arParms[0] = new SqlParameter("@cd_ponto_tratado_array", SqlDbType.NText);
            arParms[0].Value = v_cd_ponto_tratado_array;
            arParms[1] = new SqlParameter("@ds_hora_atual_1", SqlDbType.NText);
            arParms[1].Value = v_ds_hora_atual_1;
            arParms[2] = new SqlParameter("@ds_hora_atual_2", SqlDbType.NText);
            arParms[2].Value = v_ds_hora_atual_2;
            arParms[3] = new SqlParameter("@ds_hora_atual_3", SqlDbType.NText);
            arParms[3].Value = v_ds_hora_atual_3;
            arParms[4] = new SqlParameter("@ds_hora_atual_4", SqlDbType.NText);
            arParms[4].Value = v_ds_hora_atual_4;
            arParms[5] = new SqlParameter("@ds_hora_anterior_1", SqlDbType.NText);
            arParms[5].Value = v_ds_hora_anterior_1;
            arParms[6] = new SqlParameter("@ds_hora_anterior_2", SqlDbType.NText);
            arParms[6].Value = v_ds_hora_anterior_2;
            arParms[7] = new SqlParameter("@ds_hora_anterior_3", SqlDbType.NText);
            arParms[7].Value = v_ds_hora_anterior_3;
            arParms[8] = new SqlParameter("@ds_hora_anterior_4", SqlDbType.NText);
            arParms[8].Value = v_ds_hora_anterior_4;
            arParms[9] = new SqlParameter("@cd_tipo_abono_array", SqlDbType.NText);
            arParms[9].Value = v_cd_tipo_abono_array;
            arParms[10] = new SqlParameter("@cd_usuario", SqlDbType.Int);
            arParms[10].Value = CodigoUsuario;
            arParms[11] = new SqlParameter("@cd_funcionario", SqlDbType.Int);
            arParms[11].Value = CodigoFuncionario;
            // SmallDateTime holds only 1900-01-01 through 2079-06-06 and rounds to the minute, so
            // a set DataPontoEspecifico must fall in that range.
            arParms[12] = new SqlParameter("@dt_ponto", SqlDbType.SmallDateTime);
            arParms[12].Value = DataPontoEspecifico;

            MinValueToNull(arParms);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_gravar_tratamento_ponto, arParms);
        }
        /// <summary>
        /// Uses the properties, which return the same fields, for employee, day, hours and user.
        /// </summary>
        public void ContabilizarHorasExtras()
        {
            SqlParameter[] arParms = new SqlParameter[4];
            arParms[0] = new SqlParameter("@cd_funcionario", SqlDbType.Int);
            arParms[0].Value = CodigoFuncionario;
            arParms[1] = new SqlParameter("@dt_ponto", SqlDbType.SmallDateTime);
            arParms[1].Value = DataPontoEspecifico;
            arParms[2] = new SqlParameter("@nr_horas", SqlDbType.Int);
            arParms[2].Value = NrHorasExtras;
            arParms[3] = new SqlParameter("@cd_usuario", SqlDbType.Int);
            arParms[3].Value = CodigoUsuario;

            MinValueToNull(arParms);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_ponto_horas_extras_contabiliza, arParms);
        }
        public void FinalizarTratamentoPonto()
        {
            SqlParameter[] arParms = new SqlParameter[4];
            arParms[0] = new SqlParameter("@cd_funcionario", SqlDbType.Int);
            arParms[0].Value = CodigoFuncionario;
            arParms[1] = new SqlParameter("@nr_mes_ponto", SqlDbType.Int);
            arParms[1].Value = MesPonto;
            arParms[2] = new SqlParameter("@nr_ano_ponto", SqlDbType.Int);
            arParms[2].Value = AnoPonto;
            arParms[3] = new SqlParameter("@cd_usuario", SqlDbType.Int);
            arParms[3].Value = CodigoUsuario;

            MinValueToNull(arParms);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_ponto_tratamento_finaliza, arParms);
        }
        #endregion
    }
}
