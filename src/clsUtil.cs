/*
 * Static helpers shared by the business classes. Three XML writers turn typed values into
 * attributes or elements and treat each type's MinValue as not set. An error logger stores a
 * record in the admin database and mails it, a zip helper has its own stream copier, and one
 * routine strips accents and some symbols from text. RetornaDiaUtil is the one instance method: it
 * moves a date forward past weekends, optional bank float days and, if asked, dates found by the
 * holiday query. The entity classes call the XML helpers from their GerarXml methods, which is why
 * those classes initialise fields to MinValue.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Xml;
using System.Text;
using System.Security.Cryptography;
using System.Web;
using System.Net.Mail;
using System.Net.Sockets;
using System.Net;
using System.IO;
using System.IO.Packaging;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsUtil : clsBase
    {
        public clsUtil()
        {
            
        }

        // Necessario para escrever atributos num Xml, com verificação do valor entregue (nunca escrevendo null)
        public static void EscreverAtributo(XmlWriter writer, string nomeAtributo, object valor)
        {
            if (valor != null)
            {
                // Dispatches on Type.Name, which is Boolean, Double, Decimal, Int32, Int64,
                // DateTime or String for the handled types, so strings and every other type reach
                // the default branch. A numeric or date MinValue means not set and writes nothing.
                switch (valor.GetType().Name)
                {
                    case "Boolean":
                        // Bools are always written, as 1 or 0, since false has no sentinel.
                        writer.WriteAttributeString(nomeAtributo, XmlConvert.ToString(Convert.ToInt32(valor)));
                        break;
                    case "Double":
                        double nDouble = Convert.ToDouble(valor);
                        if (nDouble != Double.MinValue)
                            writer.WriteAttributeString(nomeAtributo, XmlConvert.ToString(nDouble));
                        break;
                    case "Decimal":
                        decimal nDecimal = Convert.ToDecimal(valor);
                        if (nDecimal != Decimal.MinValue)
                            writer.WriteAttributeString(nomeAtributo, XmlConvert.ToString(nDecimal));
                        break;
                    case "int":
                    case "Int32":
                        int nInt = (Int32)valor;
                        if (nInt != Int32.MinValue)
                            writer.WriteAttributeString(nomeAtributo, XmlConvert.ToString(nInt));
                        break;
                    case "long":
                    case "Int64":
                        long nLong = Convert.ToInt64(valor);
                        if (nLong != Int64.MinValue)
                            writer.WriteAttributeString(nomeAtributo, XmlConvert.ToString(nLong));
                        break;
                    case "DateTime":
                        DateTime dt = (DateTime)valor;
                        if (dt != DateTime.MinValue)
                            writer.WriteAttributeString(nomeAtributo, dt.ToString("yyyy-MM-ddTHH:mm:ss"));
                        break;
                    case "string":
                    default:
                        // Single quotes become an acute accent and double quotes a space, so
                        // "d'agua" is written as "d´agua"; a value that ends up empty is omitted.
                        string str = valor.ToString().Replace("'", "´").Replace("\"", " ");
                        if (str != String.Empty)
                            writer.WriteAttributeString(nomeAtributo, str);
                        break;
                }
            }
        }
        /// <summary>
        /// Same as EscreverAtributo except the default branch: strings are written unchanged,
        /// quotes included, and an empty string still yields an attribute with an empty value.
        /// </summary>
        public static void EscreverAtributoBranco(XmlWriter writer, string nomeAtributo, object valor)
        {
            if (valor != null)
            {
                switch (valor.GetType().Name)
                {
                    case "Boolean":
                        writer.WriteAttributeString(nomeAtributo, XmlConvert.ToString(Convert.ToInt32(valor)));
                        break;
                    case "Double":
                        double nDouble = Convert.ToDouble(valor);
                        if (nDouble != Double.MinValue)
                            writer.WriteAttributeString(nomeAtributo, XmlConvert.ToString(nDouble));
                        break;
                    case "Decimal":
                        decimal nDecimal = Convert.ToDecimal(valor);
                        if (nDecimal != Decimal.MinValue)
                            writer.WriteAttributeString(nomeAtributo, XmlConvert.ToString(nDecimal));
                        break;
                    case "int":
                    case "Int32":
                        int nInt = (Int32)valor;
                        if (nInt != Int32.MinValue)
                            writer.WriteAttributeString(nomeAtributo, XmlConvert.ToString(nInt));
                        break;
                    case "long":
                    case "Int64":
                        long nLong = Convert.ToInt64(valor);
                        if (nLong != Int64.MinValue)
                            writer.WriteAttributeString(nomeAtributo, XmlConvert.ToString(nLong));
                        break;
                    case "DateTime":
                        DateTime dt = (DateTime)valor;
                        if (dt != DateTime.MinValue)
                            writer.WriteAttributeString(nomeAtributo, dt.ToString("yyyy-MM-ddTHH:mm:ss"));
                        break;
                    case "string":
                    default:
                        string str = valor.ToString();
                        writer.WriteAttributeString(nomeAtributo, str);
                        break;
                }
            }
        }
        /// <summary>
        /// Writes child elements instead of attributes, with the same sentinels. Unlike the
        /// attribute writers it has no null check, so a null valor throws at GetType. The default
        /// branch writes the string unchanged and skips it only when empty.
        /// </summary>
        public static void EscreverElemento(XmlWriter writer, string nomeElemento, object valor)
        {
            switch (valor.GetType().Name)
            {
                case "Boolean":
                    writer.WriteElementString(nomeElemento, XmlConvert.ToString(Convert.ToInt32(valor)));
                    break;
                case "Double":
                    double nDouble = Convert.ToDouble(valor);
                    if (nDouble != Double.MinValue)
                        writer.WriteElementString(nomeElemento, XmlConvert.ToString(nDouble));
                    break;
                case "Decimal":
                    decimal nDecimal = Convert.ToDecimal(valor);
                    if (nDecimal != Decimal.MinValue)
                        writer.WriteElementString(nomeElemento, XmlConvert.ToString(nDecimal));
                    break;
                case "int":
                case "Int32":
                    int nInt = (Int32)valor;
                    if (nInt != Int32.MinValue)
                        writer.WriteElementString(nomeElemento, XmlConvert.ToString(nInt));
                    break;
                case "long":
                case "Int64":
                    long nLong = Convert.ToInt64(valor);
                    if (nLong != Int64.MinValue)
                        writer.WriteElementString(nomeElemento, XmlConvert.ToString(nLong));
                    break;
                case "DateTime":
                    DateTime dt = (DateTime)valor;
                    if (dt != DateTime.MinValue)
                        writer.WriteElementString(nomeElemento, dt.ToString("yyyy-MM-ddTHH:mm:ss"));
                    break;
                case "string":
                default:
                    string str = valor.ToString();
                    if (str != String.Empty)
                        writer.WriteElementString(nomeElemento, str);
                    break;
            }
        }
        
        /// <summary>
        /// Stores the error through pr_log_erro_inclui on the admin connection, then mails the same
        /// fields through the given SMTP host and port. Any exception from either step, including
        /// one from a null argument's ToString, is caught and written to the Windows event log. If
        /// the mail fails the database row is already stored; if the insert fails no mail is sent.
        /// A failure while writing the event log is swallowed, so this method does not throw for
        /// errors in its body.
        /// </summary>
        public static void GravaLogErro(Object dt_ocorrencia, Object ds_pagina_erro, Object ds_msg_erro, Object cd_usuario, Object ds_login_usuario, Object nr_ip, Object ds_trace_erro, Object ds_ambiente, string webConfigEmailSmtpServer, int webConfigEmailSmtpPort)
        {
            try
            {
                // Comparing ToString results works for a DateTime or a string already formatted
                // the same way; a match becomes DBNull so the database stores null. The mail body
                // then shows these fields as empty, because DBNull.ToString returns an empty
                // string.
                if (dt_ocorrencia.ToString() == DateTime.MinValue.ToString())
                    dt_ocorrencia = DBNull.Value;
                if (cd_usuario.ToString() == Int32.MinValue.ToString())
                    cd_usuario = DBNull.Value;
                if (ds_login_usuario.ToString() == String.Empty)
                    ds_login_usuario = DBNull.Value;


                SqlHelper.ExecuteNonQuery(v_connectionstring_admin, 
                    "pr_log_erro_inclui",
                    dt_ocorrencia,
                    ds_pagina_erro,
                    ds_msg_erro,
                    cd_usuario,
                    ds_login_usuario,
                    nr_ip,
                    ds_trace_erro,
                    ds_ambiente);

                
                MailMessage email = new MailMessage();
                SmtpClient clienteEmail = new SmtpClient();
                clienteEmail.Host = webConfigEmailSmtpServer;
                clienteEmail.Port = webConfigEmailSmtpPort;
                AppSettingsReader ConfigurationAppSettings = new System.Configuration.AppSettingsReader();
                // Credentials are set only when the user setting is non-empty, otherwise the
                // client sends without them. GetValue throws if the key is missing from app
                // settings, and that exception lands in the catch below.
                if (ConfigurationAppSettings.GetValue("lormero.nfe.Credentials.user", typeof(String)).ToString() != "")
                    clienteEmail.Credentials = new System.Net.NetworkCredential(Convert.ToString(ConfigurationAppSettings.GetValue("lormero.nfe.Credentials.user", typeof(String))), Convert.ToString(ConfigurationAppSettings.GetValue("lormero.nfe.Credentials.password", typeof(String))));
                email.From = new MailAddress("suporte@empresa.example");
                email.To.Add(new MailAddress("suporte@empresa.example"));
                email.BodyEncoding = System.Text.Encoding.UTF8;
                email.IsBodyHtml = false;
                email.Subject = "Erro e-Gestão";
                email.Body = "Data: " + dt_ocorrencia.ToString() +
                             "<br><br>Pagina: " + ds_pagina_erro.ToString() +
                             "<br><br>Mensagem de erro: " + ds_msg_erro.ToString() +
                             "<br><br>Código Usuario Admin: " + cd_usuario.ToString() +
                             "<br><br>Login: " + ds_login_usuario.ToString() +
                             "<br><br>IP usuario: " + nr_ip.ToString() +
                             "<br><br>Stack Trace: " + ds_trace_erro.ToString() +
                             "<br><br>Ambiente: " + ds_ambiente.ToString();
                clienteEmail.Send(email);
            }
            catch (Exception e)
            {
                try
                {
                    System.Diagnostics.EventLog log = new System.Diagnostics.EventLog();
                    log.Source = "Util.GravaLogErro";
                    log.WriteEntry("Erro na gravação do log de erros no banco de dados" + "\n" + e.Message);
                    log.Close();
                }
                catch (Exception exp)
                { string str = String.Empty; str += exp.Message; }
            }
        }


        // Utilizando o banco de feriados, retorna o próximo dia não-feriado
        // Prerequisito: ter banco de dados de feriados populado
        public DateTime RetornaDiaUtil(DateTime data, bool verificaFeriado, bool AcrescentaFloatingBancario)
        {
            // The floating days come from the system configuration loaded on each call. Example: a
            // Friday with a float of 1 moves 3 days to Monday, and a Wednesday with a float of 1
            // moves to Thursday. The loop below still checks the date it lands on.
            if (AcrescentaFloatingBancario)
            {
                clsConfiguracaoSistema configSistema = new clsConfiguracaoSistema();
                configSistema.Carregar();

                //Se for sexta-feira, deve acrescentar o floating + 2, pois o final de semana conta.
                if (data.DayOfWeek == DayOfWeek.Friday)
                    data = data.AddDays((double)(2 + configSistema.FloatingBancario));
                else
                    data = data.AddDays((double)configSistema.FloatingBancario);
            }

            bool verifica = true;
            clsFeriado Obj = new clsFeriado();

            // Each pass settles one day. A weekend day always moves forward. A weekday ends the
            // loop at once when verificaFeriado is false; otherwise it is looked up as a one-day
            // holiday range and ends the loop only when no table or no row comes back. Example:
            // Saturday without holiday checks becomes Monday, and a Monday holiday followed by an
            // ordinary Tuesday yields Tuesday after two queries. AddDays keeps the time of day.
            do
            {
                if (data.DayOfWeek == DayOfWeek.Saturday || data.DayOfWeek == DayOfWeek.Sunday)
                    data = data.AddDays(1);
                else if (verificaFeriado)
                {
                    using (System.Data.DataSet ds = Obj.Pesquisar(Int32.MinValue, string.Empty, data, data))
                    {
                        if (ds.Tables.Count == 0)
                            verifica = false;
                        else if (ds.Tables[0].Rows.Count == 0)
                            verifica = false;
                        else
                            data = data.AddDays(1);
                    }
                }
                else
                    verifica = false;
            }
            while (verifica);

            return data;
        }        
        /// <summary>
        /// Opens or creates the archive as a System.IO.Packaging package and stores the file at its
        /// root under its bare file name, so files of the same name from different folders replace
        /// each other. An existing part of that name is deleted first because CreatePart cannot
        /// create a part whose URI already exists.
        /// </summary>
        public static void AddFileToZip(string zipFilename, string fileToAdd)
        {
            using (System.IO.Packaging.Package zip = System.IO.Packaging.Package.Open(zipFilename, FileMode.OpenOrCreate))
            {
                string destFilename = ".\\" + Path.GetFileName(fileToAdd);
                Uri uri = PackUriHelper.CreatePartUri(new Uri(destFilename, UriKind.Relative));
                if (zip.PartExists(uri))
                {
                    zip.DeletePart(uri);
                }
                PackagePart part = zip.CreatePart(uri, "", CompressionOption.Normal);
                using (FileStream fileStream = new FileStream(fileToAdd, FileMode.Open, FileAccess.Read))
                {
                    using (Stream dest = part.GetStream())
                    {
                        CopyStream(fileStream, dest);
                    }
                }
            }
        }
        private const long BUFFER_SIZE = 4096;

        public static void CopyStream(FileStream inputStream, Stream outputStream)
        {
            // The buffer is the file length when that is under 4096 bytes. A zero-length file
            // gives an empty buffer, so Read returns 0 at once and nothing is copied. Example: a
            // 10,000-byte file is typically copied in reads of 4096, 4096 and 1808 bytes.
            long bufferSize = inputStream.Length < BUFFER_SIZE ? inputStream.Length : BUFFER_SIZE;
            byte[] buffer = new byte[bufferSize];
            int bytesRead = 0;
            long bytesWritten = 0;
            while ((bytesRead = inputStream.Read(buffer, 0, buffer.Length)) != 0)
            {
                outputStream.Write(buffer, 0, bytesRead);
                bytesWritten += bufferSize;
            }
        }
        /// <summary>
        /// Replaces accented vowels and cedillas with plain ASCII letters and removes tabs and line
        /// feeds, but not carriage returns. Degree and ordinal signs become a colon, and ampersand,
        /// ² and ³ become spaces. Example: "Ação &amp; Cia" becomes "Acao   Cia" with three spaces.
        /// A null argument throws at the first Replace.
        /// </summary>
        public static string RetiraEspeciais(string Campo)
        {
            Campo = Campo.Replace("ç", "c").Replace("Ç", "C");
            Campo = Campo.Replace("Ã", "A").Replace("ã", "a").Replace("Â", "A").Replace("â", "a").Replace("Á", "A").Replace("á", "a").Replace("À", "A").Replace("à", "a").Replace("Ä", "A").Replace("ä", "a");
            Campo = Campo.Replace("Ê", "E").Replace("ê", "e").Replace("É", "E").Replace("é", "e").Replace("È", "E").Replace("è", "e").Replace("Ë", "E").Replace("ë", "e");
            Campo = Campo.Replace("Î", "I").Replace("î", "i").Replace("Í", "I").Replace("í", "i").Replace("Ì", "I").Replace("ì", "i").Replace("Ï", "I").Replace("ï", "i");
            Campo = Campo.Replace("Õ", "O").Replace("õ", "o").Replace("Ô", "O").Replace("ô", "o").Replace("Ó", "O").Replace("ó", "o").Replace("Ò", "O").Replace("ò", "o").Replace("Ö", "O").Replace("ö", "o");
            Campo = Campo.Replace("Û", "U").Replace("û", "u").Replace("Ú", "U").Replace("ú", "u").Replace("Ù", "U").Replace("ù", "u").Replace("Ü", "U").Replace("ü", "u");
            Campo = Campo.Replace("\t", "").Replace("\n", "");
            Campo = Campo.Replace("°", ":").Replace("º", ":");
            Campo = Campo.Replace("&", " ");
            Campo = Campo.Replace("²", " ");
            Campo = Campo.Replace("³", " ");
            // Runs after "&" has already become a space, so it removes the "amp;" left over from
            // an escaped "&amp;".
            Campo = Campo.Replace("amp;", "");
            // Only the left curly quotation mark is removed; other quote characters pass through.
            Campo = Campo.Replace("“", "");
            return Campo;
        }

        /// <summary>The "not set" marker for decimal fields (see EscreverAtributo).</summary>
        public const decimal c_Dec_MinValue = Decimal.MinValue;
    }
}
