/*
 * Sends an electronic fiscal document by e-mail. DisparaEmail loads the system configuration and
 * the stored note, then picks the subject and body from the note type, any text the caller passed
 * in and the configuration. It takes recipients from the caller or from the note. It writes the
 * files to attach into an output folder named in app settings: the raw XML for cancellations, a
 * distribution XML that wraps the sent XML with the authority's response, a PDF rendered through
 * report classes and, when enabled, payment slip PDFs found after an HTTP call. Report values are
 * placed in ASP.NET session keys. The generated files are deleted after sending, or when no
 * recipient is left, and the return value says whether a message went out.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using MySql.Data.MySqlClient;
using System.Data;
using lormero.Negocio.Interfaces;
using DataDynamics.ActiveReports.Export.Pdf;
using DataDynamics.ActiveReports.DataSources;
using braveLia.Relatorios;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Net;
using System.Configuration;
using Newtonsoft.Json;
using System.IO;
using lormero.Paginas;
using System.Web;
using System.Web.UI;
using System.Security;
using lormero.Web.Controls;
using System.Collections.Specialized;

using System.Net.Mail;
using System.Text;

namespace lormero.Negocio
{
    public partial class clsNotaFiscalEletronica : clsBase, IclsNotaFiscalEletronica
    {
        #region DisparaEmail

        /// <summary>
        /// Returns true only when a message is handed to the SMTP client. It returns false early
        /// when the recipient text is empty or a lone ';', and false at the end when the recipient
        /// list is still empty. The note type can raise the cancelamento argument to true but never
        /// lowers it. Exceptions from XML parsing, file I/O, report export or sending reach the
        /// caller; only the payment slip block catches its own.
        /// </summary>
        public bool DisparaEmail(int codigoNotafiscalEletronica, bool cancelamento, int codigoEmpresaAdmin, string strDestinatario, string AssuntoEmail, string CorpoEmail)
        {
            // Receiver name for the custom body placeholder. It stays empty unless the note is of
            // type NotaFiscal, so every other type substitutes an empty string.
            string destinatario = string.Empty;

            // This configuration supplies the emitter names, the CNPJ, the custom subject and
            // body, and the flags that control the default copy address, payment slips and the
            // DANFE layout.
            clsConfiguracaoSistema configSistema = new clsConfiguracaoSistema();
            configSistema.Carregar();

            // Buscando dados da nota
            clsNotaFiscalEletronica notaFiscal = new clsNotaFiscalEletronica();
            // Loads a separate instance by admin company and note code, and the note fields below
            // are read from it. The situation code and user code in the payment slip queries are
            // the exceptions: they come from the current object.
            notaFiscal.Carregar(codigoEmpresaAdmin, codigoNotafiscalEletronica);

            // Only full NF-e documents are parsed here. The document must contain
            // NFe/infNFe/dest/xNome in the portal namespace, because Current.Value is read
            // straight after MoveNext.
            if (Convert.ToInt32(notaFiscal.CodigoNotaFiscalEletronicaTipo) == (int)Tipo.NotaFiscal)
            {
                XmlDocument xmlDocumentoEmitente = new XmlDocument();
                //Corrigindo o problema com campos com acentuação.
                xmlDocumentoEmitente.LoadXml(RetiraEspeciais(notaFiscal.Xml));
                
                XPathNavigator nviEmitente = xmlDocumentoEmitente.CreateNavigator();
                XmlNamespaceManager nsmgrEmitente = new XmlNamespaceManager(nviEmitente.NameTable);
                nsmgrEmitente.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");
                // The nfe prefix is bound to the namespace URI so the XPath can match elements of
                // a document that uses it as the default namespace; unprefixed steps would find
                // nothing.
                XPathNodeIterator it = nviEmitente.Select("/nfe:NFe/nfe:infNFe/nfe:dest/nfe:xNome", nsmgrEmitente);                
                it.MoveNext();
                // The receiver's name is kept only for the "(razão social destinatario)" token of
                // a custom body.
                destinatario = it.Current.Value;
            }

            // Vendo se é o xml de cancelamento.
            if (notaFiscal.CodigoNotaFiscalEletronicaTipo == Tipo.Cancelamento ||
                notaFiscal.CodigoNotaFiscalEletronicaTipo == Tipo.CancelamentoNFS)
            {
                // Both cancellation types force the cancellation path for subject, body and raw
                // XML attachment. NFSCancelamento is not in this check, so for that type the path
                // follows the caller's flag.
                cancelamento = true;
            }

            // Every setting below is read through this reader. GetValue throws when a key is
            // missing from appSettings, so a missing key fails as soon as its branch runs.
            AppSettingsReader configurationAppSettings = new AppSettingsReader();

            // Criando as variáveis de Email
            MailMessage email = new MailMessage();
            // Host and port come from app settings. A port value that cannot be converted to an
            // integer throws before anything is sent.
            SmtpClient configServer = new SmtpClient();

            configServer.Host = configurationAppSettings.GetValue("lormero.nfe.email.SMTPServer", typeof(string)).ToString(); //Smtp server
            configServer.Port = Convert.ToInt32(configurationAppSettings.GetValue("lormero.email.port", typeof(int))); //Port Number

            // The sender address comes from settings. The body is plain UTF-8 text, so the
            // templates below use line breaks rather than markup.
            email.From = new MailAddress(configurationAppSettings.GetValue("lormero.nfe.email.From", typeof(string)).ToString());
            email.BodyEncoding = Encoding.UTF8;
            email.IsBodyHtml = false;

            // Setando as credenciais do servidor de e-mail
            if (configurationAppSettings.GetValue("lormero.nfe.Credentials.user", typeof(string)).ToString() != "")
            {
                // Credentials are assigned only when a user name is configured. With an empty user
                // name the client keeps whatever credentials it has by default.
                configServer.Credentials = new NetworkCredential(configurationAppSettings.GetValue("lormero.nfe.Credentials.user", typeof(string)).ToString(),
                Convert.ToString(configurationAppSettings.GetValue("lormero.nfe.Credentials.password", typeof(string))));
            }

            // Setando uma mensagem e assunto padrão ou informados pelo cliente
            if (cancelamento)
            {
                #region Exibindo informações no Email
                // Subject order on cancellation: a non-empty caller subject wins. Otherwise the
                // configured cancellation subject is used, followed by a space and the trade name.
                if (AssuntoEmail == string.Empty)
                {
                    email.Subject = configurationAppSettings.GetValue("lormero.nfe.cancelamento.email.Subject", typeof(string))
                    .ToString() + " " + configSistema.NomeFantasia;
                }
                else
                {
                    // The caller's subject is used as given, with nothing appended.
                    email.Subject = AssuntoEmail;
                }

                // The default cancellation body is a configured text followed by the emitter's
                // legal name and CNPJ on separate lines. Service-note types use the NFS-e text;
                // all others use the NF-e text.
                if (CorpoEmail == string.Empty)
                {
                    if (Convert.ToInt32(notaFiscal.CodigoNotaFiscalEletronicaTipo) == (int)Tipo.NFSV1 || Convert.ToInt32(notaFiscal.CodigoNotaFiscalEletronicaTipo) == (int)Tipo.NFSCancelamento)
                    {
                        // NFSV1 and NFSCancelamento share the service-note cancellation text.
                        email.Body = configurationAppSettings.GetValue("lormero.nfse.cancelamento.email.Body", typeof(string)).ToString() + System.Environment.NewLine + "Razão Social do Emitente: " + configSistema.RazaoSocialEmpresa + System.Environment.NewLine + " CNPJ do Emitente: " + configSistema.NumeroCnpj;
                    }
                    else
                    {
                        email.Body = configurationAppSettings.GetValue("lormero.nfe.cancelamento.email.Body", typeof(string)).ToString() + System.Environment.NewLine + "Razão Social do Emitente: " + configSistema.RazaoSocialEmpresa + System.Environment.NewLine + " CNPJ do Emitente: " + configSistema.NumeroCnpj;
                    }
                }
                else
                {
                    // A non-empty caller body replaces the whole template, emitter lines included.
                    email.Body = CorpoEmail;
                }
                #endregion
            }
            else if (Convert.ToInt32(notaFiscal.CodigoNotaFiscalEletronicaTipo) == (int)Tipo.CCE)
            {
                XmlDocument doc = new XmlDocument();
            	doc.LoadXml(notaFiscal.Xml);
            	// The element indexers walk evento/infEvento/chNFe from the root and return null
            	// for a missing element, so an event XML of any other shape throws here. The key
            	// is placed in the default body below.
            	string chave = doc["evento"]["infEvento"]["chNFe"].InnerText;                

                // Correction letters use the same order: the caller's subject, otherwise the
                // configured correction-letter subject plus the trade name.
                if (AssuntoEmail == string.Empty)
                {
                    email.Subject = configurationAppSettings.GetValue("lormero.cce.email.Subject", typeof(string))
                    .ToString() + " " + configSistema.NomeFantasia;
                }
                else
                {
                    email.Subject = AssuntoEmail;
                }

                if (CorpoEmail == string.Empty)
                {
                // The default body cites the referenced key and then the emitter's legal name and
                // CNPJ. It mixes "\n" with Environment.NewLine, and it ends with two "\n".
                email.Body = configurationAppSettings.GetValue("lormero.cce.email.Body", typeof(string)).ToString() +
                " - Ref. A nota fiscal eletrônica com a chave de Número: " + chave + "\nRazão Social do Emitente: " + configSistema.RazaoSocialEmpresa + System.Environment.NewLine + " CNPJ do Emitente: " + configSistema.NumeroCnpj + "\n\n";
                }
                else
                {
                    email.Body = CorpoEmail;
                }
            }
            else
            {
                #region Exibindo informações no Email
                // Subject order for issued notes: the caller's subject, then a custom subject from
                // configuration, then a number-and-name form for three fixed admin codes, then the
                // configured subject with the trade name.
                if (AssuntoEmail == string.Empty)
                {
                    // Alterando o assunto do e-mail
                    if (!String.IsNullOrEmpty(configSistema.AssuntoEmailPersonalizado))
                    {
                        //Alterando o assunto do e-mail
                        email.Subject = configSistema.AssuntoEmailPersonalizado;

                    }
                    else if (codigoEmpresaAdmin == 357 || codigoEmpresaAdmin == 380 || codigoEmpresaAdmin == 544)
                    {
                        // Example: NumeroNF 42 gives "NF-e 42 - " followed by the legal name.
                        email.Subject = "NF-e " + notaFiscal.NumeroNF + " - " + configSistema.RazaoSocialEmpresa;
                    }
                    else
                    {
                        // The fallback is the configured subject plus a space and the trade name.
                        email.Subject = configurationAppSettings.GetValue("lormero.nfe.email.Subject", typeof(string))
                        .ToString() + " " + configSistema.NomeFantasia;
                    }
                }
                else
                {
                    email.Subject = AssuntoEmail;
                }

                // Alterando o corpo do e-mail.
                if (CorpoEmail == string.Empty)
                {
                    // Body order: the caller's body, then a fixed contact text for two admin
                    // codes, then the custom template, then the configured service or product
                    // text. For those two codes the fixed text is used even when a custom template
                    // is set.
                    if (codigoEmpresaAdmin == 364 || codigoEmpresaAdmin == 365)
                    {
                        email.Body = "Segue anexo a NF-e que foi emitida em seu CNPJ / CPF." + System.Environment.NewLine +
                        System.Environment.NewLine +
                        "Por favor confirme se a NF-e esta de acordo com seu pedido e nos posicione." + System.Environment.NewLine +
                        System.Environment.NewLine;

                        email.Body += "Caso não haja resposta acreditaremos que esta tudo de acordo com o pedido realizado." + System.Environment.NewLine +
                        System.Environment.NewLine +
                        System.Environment.NewLine;

                        email.Body += "Atenciosamente" + System.Environment.NewLine;
                        email.Body += "João Silva" + System.Environment.NewLine;
                        email.Body += "Contatos: " + System.Environment.NewLine;
                        email.Body += "0(11)5555-0100 (fixo)" + System.Environment.NewLine;
                        email.Body += "0(11)95555-0101 (VIVO)" + System.Environment.NewLine;
                        email.Body += "0(11)95555-0102 (TIM, whats)" + System.Environment.NewLine;
                        email.Body += "0(11)95555-0103 (CLARO)" + System.Environment.NewLine;
                        email.Body += "0(11)95555-0104 (OI)" + System.Environment.NewLine;
                        email.Body += "Skype: joao.silva.contato " + System.Environment.NewLine;
                        email.Body += "Facebook: facebook.com/joao.silva.contato" + System.Environment.NewLine +
                        System.Environment.NewLine +
                        System.Environment.NewLine;

                        // The fixed text always ends with the note's access key.
                        email.Body += "Chave da NFe:" + notaFiscal.ChaveAcesso;
                    }
                    else if (!String.IsNullOrEmpty(configSistema.CorpoEmailPersonalizado))
                    {
                        string corpoEmail = string.Empty;
                        corpoEmail = configSistema.CorpoEmailPersonalizado;

                        // Tokens are replaced literally and case-sensitively. For the template
                        // "Nota (numero da nota fiscal)" with NumeroNF 42 the body is "Nota 42".
                        // The receiver token becomes empty for every type other than NotaFiscal.
                        corpoEmail = corpoEmail.Replace("(razão social remetente)", configSistema.RazaoSocialEmpresa)
                            .Replace("(nome fantasia remetente)", configSistema.NomeFantasia)
                            .Replace("(razão social destinatario)", destinatario)
                            .Replace("(numero da nota fiscal)", notaFiscal.NumeroNF.ToString());

                        email.Body = corpoEmail;
                    }
                    else if (Convert.ToInt32(notaFiscal.CodigoNotaFiscalEletronicaTipo) == (int)Tipo.NFSV1 || Convert.ToInt32(notaFiscal.CodigoNotaFiscalEletronicaTipo) == (int)Tipo.NFSCancelamento)
                    {
                        // Service-note types use the NFS-e body text, then the emitter's legal
                        // name and CNPJ.
                        email.Body = configurationAppSettings.GetValue("lormero.nfse.email.Body", typeof(string)).ToString() +
                System.Environment.NewLine + "Razão Social do Emitente: " + configSistema.RazaoSocialEmpresa + "\n CNPJ do Emitente: " + configSistema.NumeroCnpj;
                    }
                    else
                    {
                        // All other issued notes use the NF-e body text with the same emitter
                        // lines.
                        email.Body = configurationAppSettings.GetValue("lormero.nfe.email.Body", typeof(string)).ToString() +
                System.Environment.NewLine + "Razão Social do Emitente: " + configSistema.RazaoSocialEmpresa + "\n CNPJ do Emitente: " + configSistema.NumeroCnpj;
                    }
                }
                else
                {
                    // A non-empty caller body is used exactly as given.
                    email.Body = CorpoEmail;
                }
                #endregion
            }

            // Setando um destinatário para envio para qualquer outra pessoa que não esteja previamente cadastrada
            if (strDestinatario == string.Empty)
            {
                // With no caller address the note's stored list is used. A trimmed value of ";" or
                // an empty string means no recipient, and the method returns false before any file
                // is written.
                if (notaFiscal.emailDestinatario.Trim() == ";")
                {
                    return false;
                }
                else
                {
                    if (notaFiscal.emailDestinatario != "")
                    {
                        // Splitting on ';' leaves empty segments for doubled or trailing
                        // separators, and those are skipped. Example: "A;B;" splits into A, B and
                        // an empty string, so two recipients are added.
                        string[] destinatarios = notaFiscal.emailDestinatario.Split(System.Convert.ToChar(";"));

                        for (int i = 0; i < destinatarios.Length; i++)
                        {
                            if (destinatarios[i].ToString() != "" && destinatarios[i].ToString().Trim() != ";")
                            {
                                // To.Add parses each segment as an address and throws on text it
                                // cannot parse, such as a segment made only of spaces.
                                email.To.Add(destinatarios[i].ToString().Replace(";", ""));
                            }
                        }
                    }
                    else
                    {
                        // An empty stored list ends the method with false and no mail.
                        return false;
                    }
                }
            }
            else
            {
                // A list from the caller follows the same rules: a lone ';' or an empty string
                // returns false.
                if (strDestinatario.Trim() == ";")
                {
                    return false;
                }

                if (strDestinatario != "")
                {
                    // Example: ";;" passes both checks and splits into three empty segments, so
                    // nobody is added. The send step then finds no recipient unless the default
                    // copy address is added next.
                    string[] destinatarios = strDestinatario.Split(System.Convert.ToChar(";"));

                    for (int i = 0; i < destinatarios.Length; i++)
                    {
                        if (destinatarios[i].ToString() != "" && destinatarios[i].ToString().Trim() != ";")
                        {
                            email.To.Add(destinatarios[i].ToString().Replace(";", ""));
                        }
                    }
                }
                else
                {
                    // An empty caller string returns false.
                    return false;
                }
            }

            // Verificando se tem e-mail cadastrado como default para receber as notas emitidas.
            if (configSistema.DisparaEmails && configSistema.emailEnvioEmissaoNFe != string.Empty)
                email.To.Add(configSistema.emailEnvioEmissaoNFe);

            //Método para adicionar o caminho donde se encontra o arquivo XML.
            string RutaXml = configurationAppSettings.GetValue("lormero.nfe.caminho.fisico", typeof(string)).ToString() + "saida\\";
            // Three file names are tracked for cleanup at the end. Each stays empty when its file
            // is not produced, and an empty name makes the path the output folder itself, which
            // File.Exists reports as false. The output folder is the configured physical path with
            // saida\ appended, so that setting must end with a separator.
            string caminhoRetornoDanfe = "";
            string nomeNota = "";
            string caminhoRetornoNota = "";

            // Verificando se tem XMl da nota fiscal e cancelamento.
            if (Convert.ToInt32(notaFiscal.CodigoNotaFiscalEletronicaTipo) == (int)Tipo.CCE)
            {
                // The name chosen here is written only on the cancellation path below. For a CCE
                // with key K it is K-ped-cce.xml.
                caminhoRetornoDanfe = notaFiscal.ChaveAcesso + "-ped-cce.xml";

            }
            else if (Convert.ToInt32(notaFiscal.CodigoNotaFiscalEletronicaTipo) == (int)Tipo.CancelamentoNFS)
            {
                // A service cancellation uses key plus -ped-can.xml.
                caminhoRetornoDanfe = notaFiscal.ChaveAcesso + "-ped-can.xml";
            }
            else if (Convert.ToInt32(notaFiscal.CodigoNotaFiscalEletronicaTipo) == (int)Tipo.NFSV1)
            {
                // NFSV1 uses key plus -NFServico.xml.
                caminhoRetornoDanfe = notaFiscal.ChaveAcesso +"-NFServico.xml";
            } else if(Convert.ToInt32(notaFiscal.CodigoNotaFiscalEletronicaTipo) == (int)Tipo.NFSCancelamento)
            {
                // NFSCancelamento uses key plus -NFSCancelamento.xml.
                caminhoRetornoDanfe = notaFiscal.ChaveAcesso + "-NFSCancelamento.xml";
            }
            else
            {
                // The default is key plus -ped-nfe.xml. Tipo.Cancelamento has no case of its own,
                // so its raw XML is saved under this name.
                caminhoRetornoDanfe = notaFiscal.ChaveAcesso + "-ped-nfe.xml";
            }

            if (!Directory.Exists(RutaXml))
            {
                // The output folder is never created here; if it is missing, the method throws
                // before any file is written.
                throw new Exception("Diretório de saída não encontrado.");
            }
            // Raw XML is saved only when the note has stored XML and the cancellation path is
            // active.
            if (notaFiscal.Xml != "")
            {
                if (cancelamento)
                {
                    if (System.IO.File.Exists(RutaXml + caminhoRetornoDanfe))
                    {
                        // An earlier file with the same name is deleted first, so the writer
                        // starts from an empty file.
                        System.IO.File.Delete(RutaXml + caminhoRetornoDanfe);
                    }

                    StreamWriter _arc_envio;
                    _arc_envio = new StreamWriter(RutaXml + caminhoRetornoDanfe);
                    // SetLength sizes the file to the text's character count. In UTF-8 each
                    // character takes at least one byte, so the bytes written cover that length
                    // and extend it when accented characters need more.
                    _arc_envio.BaseStream.SetLength(notaFiscal.Xml.Length);
                    _arc_envio.Write(notaFiscal.Xml);
                    _arc_envio.Flush();
                    // Dispose closes the file so the Attachment can open it for reading.
                    _arc_envio.Dispose();
                    _arc_envio = null;

                    // NFSCancelamento XML is saved but not attached here; that type's attachment
                    // is the distribution file built later.
                    if (Convert.ToInt32(notaFiscal.CodigoNotaFiscalEletronicaTipo) != (int)Tipo.NFSCancelamento)
                    {
                        email.Attachments.Add(new Attachment(RutaXml + caminhoRetornoDanfe));
                    }
                    
                    
                }
            }

            // Payment slips are added only to non-cancellation mail and only when configuration
            // enables it. Any exception inside is caught and discarded, so after a failed lookup
            // or download the mail still goes out with whatever was attached before the failure.
            if (configSistema.EnviaBoletoAutomaticamenteFaturamento && !cancelamento)
            {
                // Buscando parcelas do faturamento                    
                try
                {
                    string url = string.Empty;
                    // The code keeps int.MinValue when no invoicing row is found, and the slip
                    // lookup is then skipped.
                    int codigoFatura = int.MinValue;
                    clsFaturamento objFatura = new clsFaturamento();
                    // Invoicing is searched by the note number and by the current object's
                    // situation code. The other arguments are minimum values or fixed numbers
                    // whose meaning belongs to Pesquisar.
                    DataSet ds = objFatura.Pesquisar(
                        int.MinValue,               //Codigo Faturamento                       
                        DateTime.MinValue,
                        DateTime.MinValue, true,
                        int.MinValue,               //Codigo do Aluno
                        notaFiscal.NumeroNF,  //NumeroNotaFiscal. 
                        int.MinValue,
                        string.Empty, 
                        string.Empty,
                        Convert.ToInt32(CodigoNotaFiscalEletronicaSituacao),//Codigo da situaçãoNotaFiscal
                        DateTime.MinValue,              //Mes para busca
                        int.MinValue,
                        1,
                        int.MinValue,
                        10,
                        1,
                        string.Empty,
                        int.MinValue,
                        int.MinValue,
                        string.Empty);
                    // Only the first row's cd_faturamento is used, even when several rows match.
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        codigoFatura = int.Parse(ds.Tables[0].Rows[0]["cd_faturamento"].ToString());
                    if (codigoFatura != int.MinValue)
                    {
                        clsContaReceber objContaReceber = new clsContaReceber();
                        ds = new DataSet();
                        // Receivables are searched by the invoicing code and the current user
                        // code. Each returned row is one possible slip.
                        ds = objContaReceber.Pesquisar(int.MinValue, int.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue,
                            DateTime.MinValue, DateTime.MinValue,
                            false, false, string.Empty, -1, int.MinValue, string.Empty, 100, 1, string.Empty, int.MinValue, int.MinValue, DateTime.MinValue, DateTime.MinValue,
                            false, false, string.Empty, int.MinValue, string.Empty, false, false, false, int.MinValue, int.MinValue, int.MinValue, int.MinValue,
                            DateTime.MinValue, DateTime.MinValue, codigoFatura, false, int.MinValue, CodigoUsuario, int.MinValue, int.MinValue);
                        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow r in ds.Tables[0].Rows)
                            {
                                // Rows whose nr_nosso_numero is the text "0" are skipped. Every
                                // other row triggers one HTTP request.
                                if (r["nr_nosso_numero"].ToString() != "0")
                                {
                                    #region Baixando Boleto
                                    string dados = string.Empty;

                                    NameValueCollection values = new NameValueCollection();
                                    string parametros = string.Empty;
                                    List<string> listaParametros = new List<string>();
                                    // The address is fixed in code and is not read from app
                                    // settings.
                                    url = "https://api.sistema-fiscal.example/integracao/api/financeiro";


                                    values.Clear();
                                    values.Add("codigoAluno", r["cd_cliente"].ToString());
                                    values.Add("nossoNumero", r["nr_nosso_numero"].ToString());
                                    values.Add("tipoRetorno", "0");
                                    // The CNPJ is sent without '.', '/' and '-', which leaves only
                                    // its digits.
                                    values.Add("CNPJ", configSistema.NumeroCnpj.Replace("-", "").Replace("/", "").Replace(".", ""));
                                    values.Add("token", configSistema.TokenIntegracaoAPIlormeRo);
                                    values.Add("codigoEmpresa", configSistema.CodigoEmpresa.ToString());

                                    listaParametros.Clear();
                                    // The query string is built by hand: each name=value pair has
                                    // its value URL-encoded, and the pairs are joined with '&' in
                                    // the order they were added, so the query starts with
                                    // codigoAluno and ends with codigoEmpresa.
                                    foreach (string nomeParametro in values)
                                    {
                                        listaParametros.Add(nomeParametro + "=" + HttpUtility.UrlEncode(values[nomeParametro]));
                                    }
                                    parametros = string.Join("&", listaParametros.ToArray());

                                    // This is a GET request sent with the process's default
                                    // credentials.
                                    WebRequest request = WebRequest.Create(url + "?" + parametros);

                                    request.Credentials = CredentialCache.DefaultCredentials;
                                    // GetResponse throws on network errors and on HTTP error
                                    // status codes. The surrounding catch absorbs these.
                                    WebResponse response = request.GetResponse();
                                    Stream dataStream = response.GetResponseStream();
                                    StreamReader reader = new StreamReader(dataStream);
                                    dados = reader.ReadToEnd();

                                    // The reader and the response are closed before the JSON is
                                    // parsed, which releases the connection.
                                    reader.Close();
                                    response.Close();

                                    // The JSON reply is mapped onto ClasseRetornoBase. A PDF is
                                    // attached only when CodigoRetorno is not zero and a matching
                                    // file exists.
                                    ClasseRetornoBase retornoConsulta = JsonConvert.DeserializeObject<ClasseRetornoBase>(dados);

                                    if (retornoConsulta.CodigoRetorno != 0)
                                    {
                                        // The slip path replaces every "sistema" in the configured
                                        // path with "integracao", then adds the company folder and
                                        // the number. For number 12345 the file is that folder's
                                        // 12345.pdf.
                                        if (File.Exists(configurationAppSettings.GetValue("lormero.nfe.caminho.fisico", typeof(string)).ToString().Replace("sistema", "integracao") + configSistema.PastaEmpresa + "\\" + r["nr_nosso_numero"].ToString() + ".pdf"))
                                        {
                                            email.Attachments.Add(new Attachment(configurationAppSettings.GetValue("lormero.nfe.caminho.fisico", typeof(string)).ToString().Replace("sistema", "integracao") + configSistema.PastaEmpresa + "\\" + r["nr_nosso_numero"].ToString() + ".pdf"));
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            #region Verificando se tem XMl da nota fiscal e cancelamento.
            // Issued notes other than correction letters get a distribution XML and a rendered
            // PDF. Cancellations and correction letters go to the else branch, which builds only
            // an event XML.
            if (!cancelamento && Convert.ToInt32(notaFiscal.CodigoNotaFiscalEletronicaTipo) != (int)Tipo.CCE)
            {
                if (Convert.ToInt32(notaFiscal.CodigoNotaFiscalEletronicaTipo) == (int)Tipo.NFSV1)
                {
                    // The service-note distribution file is Distribuicao_ plus the key plus
                    // -NFServico.xml.
                    nomeNota = "Distribuicao_" + notaFiscal.ChaveAcesso + "-NFServico.xml";
                    

                    if (!Directory.Exists(RutaXml))
                    {
                        throw new Exception("Diretório de saída não encontrado.");
                    }

                    // Without an authority response no distribution XML is written or attached.
                    // The PDF below is still rendered, and it reads from that response.
                    if (notaFiscal.XmlResposta != "")
                    {

                        XmlDocument docXml = new XmlDocument();
                        string _versao = "";
                        docXml.LoadXml(notaFiscal.Xml);
                        XPathNavigator navigatorXml = docXml.CreateNavigator();
                        XmlNamespaceManager namespaceManagerXml = new XmlNamespaceManager(navigatorXml.NameTable);
                        namespaceManagerXml.AddNamespace("nfse", "http://www.prefeitura.sp.gov.br/nfe");
                        // Cabecalho is selected without a prefix, so it has to be in no namespace
                        // under the prefixed PedidoEnvioRPS.
                        XPathNodeIterator iteradorXml = navigatorXml.Select("//nfse:PedidoEnvioRPS/Cabecalho", namespaceManagerXml);
                        iteradorXml.MoveNext();
                        // GetAttribute returns an empty string when Versao is absent, and that
                        // empty value then goes into the wrapper's versao.
                        _versao = iteradorXml.Current.GetAttribute("Versao", "");


                        // Any earlier distribution file is removed so the writer starts from an
                        // empty file.
                        if (File.Exists(RutaXml + nomeNota))
                        {
                            File.Delete(RutaXml + nomeNota);
                        }

                        StreamWriter _arc_envio;
                        _arc_envio = new StreamWriter(RutaXml + nomeNota);


                        // There are two wrapper styles. Admin codes below 10000 repeat the
                        // namespace on the inner protNFSe element, and higher codes leave it out.
                        // Within each style the declaration test decides how the wrapper is
                        // spliced in.
                        if (codigoEmpresaAdmin < 10000)
                        {
                            // IndexOf is above 0 only when this exact declaration appears after
                            // the first character. A declaration at position 0, or one written
                            // differently (for example UTF-8 in capitals), takes the else branch.
                            if (notaFiscal.Xml.IndexOf("<?xml version=\"1.0\" encoding=\"utf-8\"?>") > 0)
                            {

                                _arc_envio.BaseStream.SetLength(notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?><nfseProc versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" >").Length +
                                                        Convert.ToString("<protNFSe versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\">").Length +
                                                        notaFiscal.XmlResposta.Length + Convert.ToString("</protNFSe>").Length +
                                                        Convert.ToString("</nfseProc>").Length);
                                // The declaration is replaced by itself plus the opening root and
                                // protNFSe tags. The request body that followed the declaration
                                // therefore ends up inside protNFSe, ahead of the response and the
                                // closing tags.
                                _arc_envio.Write(notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?><nfseProc versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" ><protNFSe versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\">") + notaFiscal.XmlResposta + "</protNFSe></nfseProc>");

                            }
                            else
                            {
                                _arc_envio.BaseStream.SetLength(Convert.ToString("<?xml version=\"1.0\" encoding=\"utf-8\"?><nfsProc versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" >").Length +
                                                        Convert.ToString("<protNFSe versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" >").Length +
                                                        notaFiscal.XmlResposta.Length + Convert.ToString("</protNFSe></nfsProc>").Length);
                                // A new declaration and nfsProc root are placed first. The request
                                // loses its declaration, and the response loses an upper-case
                                // UTF-8 declaration. Example: request R and response S give
                                // declaration, nfsProc, R, protNFSe, S, then the closing tags.
                                _arc_envio.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?><nfsProc versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" >" + notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "") + "<protNFSe versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" >" + notaFiscal.XmlResposta.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "") + "</protNFSe></nfsProc>");
                            }
                        }
                        else
                        {
                            if (notaFiscal.Xml.IndexOf("<?xml version=\"1.0\" encoding=\"utf-8\"?>") > 0)
                            {

                                _arc_envio.BaseStream.SetLength(notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?><nfseProc versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" >").Length +
                                                        Convert.ToString("<protNFSe versao=\"" + _versao + "\">").Length +
                                                        notaFiscal.XmlResposta.Length + Convert.ToString("</protNFSe>").Length +
                                                        Convert.ToString("</nfseProc>").Length);
                                // Same splice for admin codes of 10000 and above, but protNFSe has
                                // no namespace attribute.
                                _arc_envio.Write(notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?><nfseProc versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" ><protNFSe versao=\"" + _versao + "\">") + notaFiscal.XmlResposta + "</protNFSe></nfseProc>");

                            }
                            else
                            {
                                _arc_envio.BaseStream.SetLength(Convert.ToString("<?xml version=\"1.0\" encoding=\"utf-8\" ?><nfseProc versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" >").Length +
                                                        Convert.ToString("<protNFSe versao=\"" + _versao + "\">").Length +
                                                        notaFiscal.XmlResposta.Length + Convert.ToString("</protNFSe></nfseProc>").Length);
                                // This prepend form uses the nfseProc root and leaves any
                                // declaration inside the response as it is.
                                _arc_envio.Write("<?xml version=\"1.0\" encoding=\"utf-8\" ?><nfseProc versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" >" + notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "") + "<protNFSe versao=\"" + _versao + "\">" + notaFiscal.XmlResposta + "</protNFSe></nfseProc>");
                            }
                        }

                        // Flush and Dispose release the file before it is attached.
                        _arc_envio.Flush();
                        _arc_envio.Dispose();
                        _arc_envio = null;
                        email.Attachments.Add(new Attachment(RutaXml + nomeNota));
                    }

                    // DANFSe PDF name. An existing file is removed so the export writes a fresh
                    // one.
                    caminhoRetornoNota = "DANFSe_" + notaFiscal.ChaveAcesso + "-NFServico.pdf";


                    if (File.Exists(RutaXml + caminhoRetornoNota))
                    {
                        File.Delete(RutaXml + caminhoRetornoNota);
                    }
                    
                    Page pagina = new Page();
                    #region DANFse
                    // Page.Session reaches the current request's session, so this code needs an
                    // HTTP context with session state, and reading v_admin_empresa_pasta throws if
                    // that key is unset. The logo path replaces every "nfe" in the configured path
                    // with "empresas", then adds the company folder, Images and LogoDanfs.jpg.
                    pagina.Session["caminhoimagem"] = Path.Combine(configurationAppSettings.GetValue("lormero.nfe.caminho.fisico", typeof(string)).ToString().Replace("nfe", "empresas") + pagina.Session["v_admin_empresa_pasta"].ToString(), "Images", "LogoDanfs.jpg");

                    XmlDocument docNFe = new XmlDocument();
                    docNFe.LoadXml(notaFiscal.XmlResposta);
                    XPathNavigator navigatorNFe = docNFe.CreateNavigator();
                    XmlNamespaceManager namespaceManagerNFe = new XmlNamespaceManager(navigatorNFe.NameTable);
                    namespaceManagerNFe.AddNamespace("nfse", "http://www.prefeitura.sp.gov.br/nfe");
                    string consultaXmlResposta = string.Empty;

                    // The response must contain RetornoEnvioRPS/ChaveNFeRPS/CodigoVerificacao in
                    // the municipal namespace. The verification code found there is stored under
                    // dados_uso_nfe.
                    XPathNodeIterator iteradorNFe = navigatorNFe.Select("/nfse:RetornoEnvioRPS/nfse:ChaveNFeRPS/nfse:CodigoVerificacao", namespaceManagerNFe);
                    iteradorNFe.MoveNext();
                    consultaXmlResposta = iteradorNFe.Current.Value;

                    pagina.Session["dados_uso_nfe"] = consultaXmlResposta;


                    // totalPaginas carries the page count from the first report run into the
                    // second.
                    long totalPaginas = 0;

                    PdfExport exporter = null;
                    XMLDataSource ds = null;

                    docNFe.LoadXml(notaFiscal.Xml);
                    // The request XML is reloaded and its default declaration of the municipal
                    // namespace is removed as text. Elements it covered become namespace-free, so
                    // the data source's unprefixed patterns can match them.
                    string xml = docNFe.OuterXml.Replace("xmlns=\"http://www.prefeitura.sp.gov.br/nfe\"", "");

                    ds = new XMLDataSource();

                    pagina.Session["XML"] = xml;

                    // The data source reads the same string stored under session key XML, one
                    // record per RPS element, without validation.
                    ds.LoadXML(pagina.Session["XML"].ToString());
                    ds.RecordsetPattern = "//RPS";
                    ds.ValidateOnParse = false;
                    navigatorNFe = docNFe.CreateNavigator();
                    namespaceManagerNFe = new XmlNamespaceManager(navigatorNFe.NameTable);
                    namespaceManagerNFe.AddNamespace("nfse", "http://www.prefeitura.sp.gov.br/nfe");



                    exporter = new PdfExport();

                    if (Convert.ToInt32(notaFiscal.CodigoNotaFiscalEletronicaTipo) == (int)Tipo.NFSV1)
                    {
                        //outroRT
                        NotaFiscalServico outroRt = null;

                        outroRt = new NotaFiscalServico();
                        outroRt.Document.Printer.PrinterName = string.Empty;
                        outroRt.DataSource = ds;
                        // The report runs twice. The first run only yields the page count, which
                        // is passed as TotalPaginas to a fresh instance. That second run produces
                        // the document exported to the PDF path. Both instances get an empty
                        // printer name.
                        outroRt.Run();
                        totalPaginas = outroRt.Paginas;

                        outroRt = new NotaFiscalServico();
                        outroRt.Document.Printer.PrinterName = string.Empty;
                        outroRt.TotalPaginas = totalPaginas;
                        outroRt.DataSource = ds;
                        outroRt.Run();
                        totalPaginas = outroRt.Paginas;

                        // The exported PDF is written to the output folder and attached on the
                        // next line.
                        exporter.Export(outroRt.Document, RutaXml + caminhoRetornoNota);
                    }

                    email.Attachments.Add(new Attachment(RutaXml + caminhoRetornoNota));
                    #endregion
                    
                }
                else
                {
                    // Admin codes 357 and 380 get names without the Distribuicao_ and DANFe_
                    // prefixes; every other code keeps them.
                    if(codigoEmpresaAdmin == 357 || codigoEmpresaAdmin == 380)
                    {
                       nomeNota = notaFiscal.ChaveAcesso + "-nfe.xml";
                    }
                    else
                    {
                        nomeNota = "Distribuicao_" + notaFiscal.ChaveAcesso + "-nfe.xml";
                    }                    
                    // The folder is checked again with the same message as above.
                    if (!Directory.Exists(RutaXml))
                    {
                        throw new Exception("Diretório de saída não encontrado.");
                    }

                    // Without a response, no distribution XML is written or attached.
                    if (notaFiscal.XmlResposta != "")
                    {

                        XmlDocument docXml = new XmlDocument();
                        string _versao = "";
                        docXml.LoadXml(notaFiscal.Xml);
                        XPathNavigator navigatorXml = docXml.CreateNavigator();
                        XmlNamespaceManager namespaceManagerXml = new XmlNamespaceManager(navigatorXml.NameTable);
                        namespaceManagerXml.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");
                        XPathNodeIterator iteradorXml = navigatorXml.Select("//nfe:NFe/nfe:infNFe", namespaceManagerXml);
                        iteradorXml.MoveNext();
                        // The version comes from the versao attribute of infNFe in the portal
                        // namespace. It is empty if the attribute is absent.
                        _versao = iteradorXml.Current.GetAttribute("versao", "");


                        // Any stale file with this name is deleted before writing.
                        if (File.Exists(RutaXml + nomeNota))
                        {
                            File.Delete(RutaXml + nomeNota);
                        }

                        StreamWriter _arc_envio;
                        _arc_envio = new StreamWriter(RutaXml + nomeNota);


                        // Same two wrapper styles as for service notes, with nfeProc and protNFe.
                        // Codes below 10000 repeat the namespace on protNFe.
                        if (codigoEmpresaAdmin < 10000)
                        {
                            if (notaFiscal.Xml.IndexOf("<?xml version=\"1.0\" encoding=\"utf-8\"?>") > 0)
                            {

                                _arc_envio.BaseStream.SetLength(notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?><nfeProc versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >").Length +
                                                        Convert.ToString("<protNFe versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\">").Length +
                                                        notaFiscal.XmlResposta.Length + Convert.ToString("</protNFe>").Length +
                                                        Convert.ToString("</nfeProc>").Length);
                                // Splice form: the opening tags follow the declaration in place,
                                // so the request body sits inside protNFe before the response.
                                _arc_envio.Write(notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?><nfeProc versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" ><protNFe versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\">") + notaFiscal.XmlResposta + "</protNFe></nfeProc>");

                            }
                            else
                            {
                                _arc_envio.BaseStream.SetLength(Convert.ToString("<?xml version=\"1.0\" encoding=\"utf-8\" ?><nfeProc versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >").Length +
                                                        Convert.ToString("<protNFe versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\">").Length +
                                                        notaFiscal.XmlResposta.Length + Convert.ToString("</protNFe></nfeProc>").Length);
                                // Prepend form: the request loses its declaration and is followed
                                // by protNFe holding the response. The response keeps any
                                // declaration it has.
                                _arc_envio.Write("<?xml version=\"1.0\" encoding=\"utf-8\" ?><nfeProc versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >" + notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "") + "<protNFe versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\">" + notaFiscal.XmlResposta + "</protNFe></nfeProc>");
                            }
                        }
                        else
                        {
                            if (notaFiscal.Xml.IndexOf("<?xml version=\"1.0\" encoding=\"utf-8\"?>") > 0)
                            {

                                _arc_envio.BaseStream.SetLength(notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?><nfeProc versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >").Length +
                                                        Convert.ToString("<protNFe versao=\"" + _versao + "\">").Length +
                                                        notaFiscal.XmlResposta.Length + Convert.ToString("</protNFe>").Length +
                                                        Convert.ToString("</nfeProc>").Length);
                                // Splice form for codes of 10000 and above: protNFe carries only
                                // versao.
                                _arc_envio.Write(notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?><nfeProc versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" ><protNFe versao=\"" + _versao + "\">") + notaFiscal.XmlResposta + "</protNFe></nfeProc>");

                            }
                            else
                            {
                                _arc_envio.BaseStream.SetLength(Convert.ToString("<?xml version=\"1.0\" encoding=\"utf-8\" ?><nfeProc versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >").Length +
                                                        Convert.ToString("<protNFe versao=\"" + _versao + "\">").Length +
                                                        notaFiscal.XmlResposta.Length + Convert.ToString("</protNFe></nfeProc>").Length);
                                // Prepend form for codes of 10000 and above: the nfeProc root
                                // keeps the namespace, and protNFe does not.
                                _arc_envio.Write("<?xml version=\"1.0\" encoding=\"utf-8\" ?><nfeProc versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >" + notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "") + "<protNFe versao=\"" + _versao + "\">" + notaFiscal.XmlResposta + "</protNFe></nfeProc>");
                            }
                        }

                        // The writer is released before the file is attached.
                        _arc_envio.Flush();
                        _arc_envio.Dispose();
                        _arc_envio = null;
                        email.Attachments.Add(new Attachment(RutaXml + nomeNota));
                    }

                    if (codigoEmpresaAdmin == 357 || codigoEmpresaAdmin == 380)
                    {
                        caminhoRetornoNota = notaFiscal.ChaveAcesso + "-nfe.pdf";
                    }
                    else
                    {
                        // Other admin codes get the name DANFe_ plus the key plus -nfe.pdf.
                        caminhoRetornoNota = "DANFe_" + notaFiscal.ChaveAcesso + "-nfe.pdf";
                    }


                    // A stale PDF is removed before the export writes a new one.
                    if (File.Exists(RutaXml + caminhoRetornoNota))
                    {
                        File.Delete(RutaXml + caminhoRetornoNota);
                    }

                    Page pagina = new Page();
                    #region DANFE                    
                    // The logo path is built as for DANFSe, but it ends in images and
                    // LogoDanf.gif.
                    pagina.Session["caminhoimagem"] = Path.Combine(configurationAppSettings.GetValue("lormero.nfe.caminho.fisico", typeof(string)).ToString().Replace("nfe", "empresas") + pagina.Session["v_admin_empresa_pasta"].ToString(), "images", "LogoDanf.gif");
                    XmlDocument docNFe = new XmlDocument();
                    docNFe.LoadXml(notaFiscal.XmlResposta);
                    XPathNavigator navigatorNFe = docNFe.CreateNavigator();
                    XmlNamespaceManager namespaceManagerNFe = new XmlNamespaceManager(navigatorNFe.NameTable);
                    namespaceManagerNFe.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");
                    string consultaXmlResposta = string.Empty;

                    // The response root must be infProt in the portal namespace, with nProt and
                    // dhRecbto children.
                    XPathNodeIterator iteradorNFe = navigatorNFe.Select("/nfe:infProt/nfe:nProt", namespaceManagerNFe);
                    iteradorNFe.MoveNext();
                    consultaXmlResposta = iteradorNFe.Current.Value;
                    iteradorNFe = navigatorNFe.Select("/nfe:infProt/nfe:dhRecbto", namespaceManagerNFe);
                    iteradorNFe.MoveNext();
                    // The protocol number, the receipt date and the receipt time are joined with
                    // spaces. The date and time are parsed with Convert.ToDateTime and written in
                    // the current culture's short formats.
                    consultaXmlResposta = consultaXmlResposta + " " + Convert.ToDateTime(iteradorNFe.Current.Value).ToShortDateString() + " " + Convert.ToDateTime(iteradorNFe.Current.Value).ToShortTimeString();

                    pagina.Session["dados_uso_nfe"] = consultaXmlResposta;




                    long totalPaginas = 0;

                    PdfExport exporter = null;
                    XMLDataSource ds = null;

                    docNFe.LoadXml(notaFiscal.Xml);
                    // As for service notes, the default namespace declaration is stripped as text
                    // so the unprefixed //infNFe pattern can match.
                    string xml = docNFe.OuterXml.Replace("xmlns=\"http://www.portalfiscal.inf.br/nfe\"", "");

                    ds = new XMLDataSource();

                    pagina.Session["XML"] = xml;

                    ds.LoadXML(pagina.Session["XML"].ToString());
                    ds.RecordsetPattern = "//infNFe";
                    ds.ValidateOnParse = false;
                    navigatorNFe = docNFe.CreateNavigator();
                    namespaceManagerNFe = new XmlNamespaceManager(navigatorNFe.NameTable);
                    namespaceManagerNFe.AddNamespace("nfe", "http://www.portalfiscal.inf.br/nfe");

                    // The dup nodes under cobr are listed. After MoveNext the iterator is on the
                    // first one, and Count gives how many there are.
                    iteradorNFe = navigatorNFe.Select("/nfe:NFe/nfe:infNFe/nfe:cobr/nfe:dup", namespaceManagerNFe);
                    iteradorNFe.MoveNext();

                    // All the slots are reset first so that values left from an earlier note in
                    // the same session cannot appear when this note has fewer duplicates.
                    // dtFaturaNotaFiscalCorpo is replaced by a table only when all installments
                    // are printed.
                    pagina.Session["dtFaturaNotaFiscalCorpo"] = "";
                    pagina.Session["NumeroDuplicata1"] = "";
                    pagina.Session["DataDuplicata1"] = "";
                    pagina.Session["ValorDuplicata1"] = "";
                    pagina.Session["NumeroDuplicata2"] = "";
                    pagina.Session["DataDuplicata2"] = "";
                    pagina.Session["ValorDuplicata2"] = "";
                    pagina.Session["NumeroDuplicata3"] = "";
                    pagina.Session["DataDuplicata3"] = "";
                    pagina.Session["ValorDuplicata3"] = "";
                    pagina.Session["NumeroDuplicata4"] = "";
                    pagina.Session["DataDuplicata4"] = "";
                    pagina.Session["ValorDuplicata4"] = "";

                    // At most four duplicates fill the numbered slots, and any beyond the fourth
                    // are ignored here. For each one, the first three child elements give the
                    // number, date and value, and the value's '.' becomes ','. Example: 150.75 is
                    // stored as 150,75.
                    for (int i = 0; ((i < iteradorNFe.Count) && (i < 4)); i++)
                    {
                        if (i == 0)
                        {
                            iteradorNFe.Current.MoveToFirstChild();
                            pagina.Session["NumeroDuplicata1"] = iteradorNFe.Current.InnerXml;
                            iteradorNFe.Current.MoveToNext();
                            pagina.Session["DataDuplicata1"] = iteradorNFe.Current.InnerXml;
                            iteradorNFe.Current.MoveToNext();
                            pagina.Session["ValorDuplicata1"] = iteradorNFe.Current.InnerXml.Replace(".", ",");
                        }
                        else if (i == 1)
                        {
                            iteradorNFe.Current.MoveToFirstChild();
                            pagina.Session["NumeroDuplicata2"] = iteradorNFe.Current.InnerXml;
                            iteradorNFe.Current.MoveToNext();
                            pagina.Session["DataDuplicata2"] = iteradorNFe.Current.InnerXml;
                            iteradorNFe.Current.MoveToNext();
                            pagina.Session["ValorDuplicata2"] = iteradorNFe.Current.InnerXml.Replace(".", ",");
                        }
                        else if (i == 2)
                        {
                            iteradorNFe.Current.MoveToFirstChild();
                            pagina.Session["NumeroDuplicata3"] = iteradorNFe.Current.InnerXml;
                            iteradorNFe.Current.MoveToNext();
                            pagina.Session["DataDuplicata3"] = iteradorNFe.Current.InnerXml;
                            iteradorNFe.Current.MoveToNext();
                            pagina.Session["ValorDuplicata3"] = iteradorNFe.Current.InnerXml.Replace(".", ",");
                        }
                        else if (i == 3)
                        {
                            iteradorNFe.Current.MoveToFirstChild();
                            pagina.Session["NumeroDuplicata4"] = iteradorNFe.Current.InnerXml;
                            iteradorNFe.Current.MoveToNext();
                            pagina.Session["DataDuplicata4"] = iteradorNFe.Current.InnerXml;
                            iteradorNFe.Current.MoveToNext();
                            pagina.Session["ValorDuplicata4"] = iteradorNFe.Current.InnerXml.Replace(".", ",");
                        }
                        iteradorNFe.MoveNext();
                    }
                    // A second configuration object is loaded for the CNPJ comparison and the
                    // all-installments flag. The layout flag below still comes from the first one.
                    clsConfiguracaoSistema confSistema = new clsConfiguracaoSistema();
                    confSistema.Carregar();

                    // fg_carga is true when the CNPJ digits differ from the inner XML of the node
                    // the iterator is on after the loop.
                    pagina.Session["fg_carga"] = (confSistema.NumeroCnpj.Replace(".", "").Replace("-", "").Replace("/", "") != iteradorNFe.Current.InnerXml);

                    exporter = new PdfExport();

                    if (confSistema.ExibirTodasParcelasImpressaoNFe)
                    {
                        // There is one table row per group of four duplicates, with at least one
                        // row. Five duplicates give ceil(5/4) = 2 rows, and zero give one empty
                        // row.
                        int qtdCorpos = ((iteradorNFe.Count == 0) ? 1 : Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(Convert.ToDecimal(iteradorNFe.Count) / 4))));
                        DataTable dtDuplicata = new DataTable();
                        dtDuplicata.Columns.Add("nr_duplicata1");
                        dtDuplicata.Columns.Add("dt_duplicata1");
                        dtDuplicata.Columns.Add("vlr_duplicata1");
                        dtDuplicata.Columns.Add("nr_duplicata2");
                        dtDuplicata.Columns.Add("dt_duplicata2");
                        dtDuplicata.Columns.Add("vlr_duplicata2");
                        dtDuplicata.Columns.Add("nr_duplicata3");
                        dtDuplicata.Columns.Add("dt_duplicata3");
                        dtDuplicata.Columns.Add("vlr_duplicata3");
                        dtDuplicata.Columns.Add("nr_duplicata4");
                        dtDuplicata.Columns.Add("dt_duplicata4");
                        dtDuplicata.Columns.Add("vlr_duplicata4");
                        for (int i = 0; i < qtdCorpos; i++)
                        {
                            DataRow dr = dtDuplicata.NewRow();
                            dtDuplicata.Rows.Add(dr);
                        }

                        int iPosicao = 0;
                        int colunaDuplicata = 0;

                        // The duplicates are selected again to start over from the first one,
                        // because the loop above moved past them.
                        iteradorNFe = navigatorNFe.Select("/nfe:NFe/nfe:infNFe/nfe:cobr/nfe:dup", namespaceManagerNFe);
                        iteradorNFe.MoveNext();
                        // Duplicates fill the table row by row across four column groups: index i
                        // goes to row i/4 and group i%4+1. With five duplicates the fifth lands in
                        // row 1, group 1, and that row's other groups stay empty.
                        for (int i = 0; i < iteradorNFe.Count; i++)
                        {
                            if (colunaDuplicata == 0)
                            {
                                iteradorNFe.Current.MoveToFirstChild();
                                dtDuplicata.Rows[iPosicao]["nr_duplicata1"] = iteradorNFe.Current.InnerXml;
                                iteradorNFe.Current.MoveToNext();
                                // Dates are parsed and rewritten as dd/MM/yyyy. A value that
                                // cannot be parsed throws.
                                dtDuplicata.Rows[iPosicao]["dt_duplicata1"] = Convert.ToDateTime(iteradorNFe.Current.InnerXml).ToString("dd/MM/yyyy");
                                iteradorNFe.Current.MoveToNext();
                                dtDuplicata.Rows[iPosicao]["vlr_duplicata1"] = iteradorNFe.Current.InnerXml.Replace(".", ",");
                            }
                            else if (colunaDuplicata == 1)
                            {
                                iteradorNFe.Current.MoveToFirstChild();
                                dtDuplicata.Rows[iPosicao]["nr_duplicata2"] = iteradorNFe.Current.InnerXml;
                                iteradorNFe.Current.MoveToNext();
                                dtDuplicata.Rows[iPosicao]["dt_duplicata2"] = Convert.ToDateTime(iteradorNFe.Current.InnerXml).ToString("dd/MM/yyyy");
                                iteradorNFe.Current.MoveToNext();
                                dtDuplicata.Rows[iPosicao]["vlr_duplicata2"] = iteradorNFe.Current.InnerXml.Replace(".", ",");
                            }
                            else if (colunaDuplicata == 2)
                            {
                                iteradorNFe.Current.MoveToFirstChild();
                                dtDuplicata.Rows[iPosicao]["nr_duplicata3"] = iteradorNFe.Current.InnerXml;
                                iteradorNFe.Current.MoveToNext();
                                dtDuplicata.Rows[iPosicao]["dt_duplicata3"] = Convert.ToDateTime(iteradorNFe.Current.InnerXml).ToString("dd/MM/yyyy");
                                iteradorNFe.Current.MoveToNext();
                                dtDuplicata.Rows[iPosicao]["vlr_duplicata3"] = iteradorNFe.Current.InnerXml.Replace(".", ",");
                            }
                            else if (colunaDuplicata == 3)
                            {
                                iteradorNFe.Current.MoveToFirstChild();
                                dtDuplicata.Rows[iPosicao]["nr_duplicata4"] = iteradorNFe.Current.InnerXml;
                                iteradorNFe.Current.MoveToNext();
                                dtDuplicata.Rows[iPosicao]["dt_duplicata4"] = Convert.ToDateTime(iteradorNFe.Current.InnerXml).ToString("dd/MM/yyyy");
                                iteradorNFe.Current.MoveToNext();
                                dtDuplicata.Rows[iPosicao]["vlr_duplicata4"] = iteradorNFe.Current.InnerXml.Replace(".", ",");
                            }
                            // After the fourth group the column resets to zero and the next row
                            // starts.
                            if (colunaDuplicata == 3)
                            {
                                colunaDuplicata = 0;
                                iPosicao++;
                            }
                            else
                            {
                                colunaDuplicata++;
                            }
                            iteradorNFe.MoveNext();
                        }

                        // The filled table replaces the empty string under
                        // dtFaturaNotaFiscalCorpo.
                        pagina.Session["dtFaturaNotaFiscalCorpo"] = dtDuplicata;
                    }

                    // The layout flag picks NotaFiscal when false and NotaFiscalVertical when
                    // true. Both run twice, so the second run receives the page total from the
                    // first.
                    if (!configSistema.ModeloDANFeRetrato) //outroRT
                    {
                        NotaFiscal outroRt = null;

                        outroRt = new NotaFiscal();
                        outroRt.Document.Printer.PrinterName = string.Empty;
                        outroRt.DataSource = ds;
                        outroRt.Run();
                        totalPaginas = outroRt.Paginas;

                        outroRt = new NotaFiscal();
                        outroRt.Document.Printer.PrinterName = string.Empty;
                        outroRt.TotalPaginas = totalPaginas;
                        outroRt.DataSource = ds;
                        outroRt.Run();
                        totalPaginas = outroRt.Paginas;

                        // The second run's document is exported to the DANFE path.
                        exporter.Export(outroRt.Document, RutaXml + caminhoRetornoNota);
                    }
                    else
                    {
                        NotaFiscalVertical outroRt = null;

                        outroRt = new NotaFiscalVertical();
                        outroRt.Document.Printer.PrinterName = string.Empty;
                        outroRt.DataSource = ds;
                        outroRt.Run();
                        totalPaginas = outroRt.Paginas;

                        outroRt = new NotaFiscalVertical();
                        outroRt.Document.Printer.PrinterName = string.Empty;
                        outroRt.TotalPaginas = totalPaginas;
                        outroRt.DataSource = ds;
                        outroRt.Run();
                        totalPaginas = outroRt.Paginas;

                        // The vertical layout is exported to the same path.
                        exporter.Export(outroRt.Document, RutaXml + caminhoRetornoNota);
                    }

                    // The rendered PDF is attached. Attachment opens the file by path, so the
                    // export must have produced it.
                    email.Attachments.Add(new Attachment(RutaXml + caminhoRetornoNota));
                    #endregion
                    
                }
            }
            else
            {
                // Event file names are Distribuicao_ plus the key, ending in -cce.xml for
                // correction letters, -NFSCancelamento.xml for service cancellations and -canc.xml
                // for all other cancellations.
                if (Convert.ToInt32(notaFiscal.CodigoNotaFiscalEletronicaTipo) == (int)Tipo.CCE)
                {
                    nomeNota = "Distribuicao_" + notaFiscal.ChaveAcesso + "-cce.xml";
                }
                else if(Convert.ToInt32(notaFiscal.CodigoNotaFiscalEletronicaTipo) == (int)Tipo.NFSCancelamento)
                {
                    nomeNota = "Distribuicao_" + notaFiscal.ChaveAcesso + "-NFSCancelamento.xml";
                }
                else
                {
                    nomeNota = "Distribuicao_" + notaFiscal.ChaveAcesso + "-canc.xml";
                }

                if (!Directory.Exists(RutaXml))
                {
                    throw new Exception("Diretório de saída não encontrado.");
                }

                // Service cancellations take the version from PedidoCancelamentoNFe/Cabecalho,
                // with Cabecalho unprefixed. Request and response are wrapped in procEventoNFe and
                // retEvento.
                if (Convert.ToInt32(notaFiscal.CodigoNotaFiscalEletronicaTipo) == (int)Tipo.NFSCancelamento)
                {
                    // Without a response, nothing is written or attached for a service
                    // cancellation.
                    if (notaFiscal.XmlResposta != "")
                    {
                        XmlDocument docNFe = new XmlDocument();
                        string _versao = "";
                        docNFe.LoadXml(notaFiscal.Xml);
                        XPathNavigator navigatorNFe = docNFe.CreateNavigator();
                        XmlNamespaceManager namespaceManagerNFe = new XmlNamespaceManager(navigatorNFe.NameTable);
                        namespaceManagerNFe.AddNamespace("nfse", "http://www.prefeitura.sp.gov.br/nfe");
                        XPathNodeIterator iteradorNFe = navigatorNFe.Select("//nfse:PedidoCancelamentoNFe/Cabecalho", namespaceManagerNFe);
                        iteradorNFe.MoveNext();
                        _versao = iteradorNFe.Current.GetAttribute("Versao", "");

                        if (File.Exists(RutaXml + nomeNota))
                        {
                            File.Delete(RutaXml + nomeNota);
                        }

                        StreamWriter _arc_envio;
                        _arc_envio = new StreamWriter(RutaXml + nomeNota);
                        
                        if (codigoEmpresaAdmin < 10000)
                        {
                            if (notaFiscal.Xml.IndexOf("<?xml version=\"1.0\" encoding=\"utf-8\"?>") > 0)
                            {
                                // Splice form for codes below 10000: the request body after the
                                // declaration ends up inside retEvento, ahead of the response.
                                _arc_envio.BaseStream.SetLength(notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?><procEventoNFe versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" >").Length +
                                                        Convert.ToString("<retEvento versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" >").Length +
                                                        notaFiscal.XmlResposta.Length + Convert.ToString("</retEvento>").Length +
                                                        Convert.ToString("</procEventoNFe>").Length);
                                _arc_envio.Write(notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?><procEventoNFe versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" ><retEvento versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" >") + notaFiscal.XmlResposta + "</retEvento></procEventoNFe>");

                            }
                            else
                            {
                                _arc_envio.BaseStream.SetLength(Convert.ToString("<?xml version=\"1.0\" encoding=\"utf-8\"?><nfsProc versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" >").Length +
                                                        Convert.ToString("<protNFSe versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" >").Length +
                                                        notaFiscal.XmlResposta.Length + Convert.ToString("</protNFSe></nfsProc>").Length);
                                // This prepend form uses nfsProc and protNFSe instead of the event
                                // tags, and it strips an upper-case UTF-8 declaration from the
                                // response.
                                _arc_envio.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?><nfsProc versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" >" + notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "") + "<protNFSe versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" >" + notaFiscal.XmlResposta.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "") + "</protNFSe></nfsProc>");
                            }
                        }
                        else
                        {
                            if (notaFiscal.Xml.IndexOf("<?xml version=\"1.0\" encoding=\"utf-8\"?>") > 0)
                            {
                                _arc_envio.BaseStream.SetLength(notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?><procEventoNFe versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" >").Length +
                                                        Convert.ToString("<retEvento versao=\"" + _versao + "\">").Length +
                                                        notaFiscal.XmlResposta.Length + Convert.ToString("</retEvento>").Length +
                                                        Convert.ToString("</procEventoNFe>").Length);
                                // Codes of 10000 and above write retEvento without a namespace
                                // attribute.
                                _arc_envio.Write(notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?><procEventoNFe versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" ><retEvento versao=\"" + _versao + "\">") + notaFiscal.XmlResposta + "</retEvento></procEventoNFe>");

                            }
                            else
                            {
                                _arc_envio.BaseStream.SetLength(Convert.ToString("<?xml version=\"1.0\" encoding=\"utf-8\" ?><procEventoNFe versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" >").Length +
                                                        Convert.ToString("<retEvento versao=\"" + _versao + "\">").Length +
                                                        notaFiscal.XmlResposta.Length + Convert.ToString("</retEvento></procEventoNFe>").Length);
                                // Prepend form for codes of 10000 and above: a new declaration and
                                // procEventoNFe come first, then the request without its
                                // declaration, then retEvento holding the response.
                                _arc_envio.Write("<?xml version=\"1.0\" encoding=\"utf-8\" ?><procEventoNFe versao=\"" + _versao + "\" xmlns=\"http://www.prefeitura.sp.gov.br/nfe\" >" + notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "") + "<retEvento versao=\"" + _versao + "\">" + notaFiscal.XmlResposta + "</retEvento></procEventoNFe>");
                            }
                        }

                        _arc_envio.Flush();
                        _arc_envio.Dispose();
                        _arc_envio = null;
                        // The event file is released and then attached.
                        email.Attachments.Add(new Attachment(RutaXml + nomeNota));
                    }
                }                    
                else if (notaFiscal.XmlResposta != "")
                {
                    // Other events with a response, meaning NF-e cancellations and correction
                    // letters: the version is the versao attribute of the evento element in the
                    // portal namespace.
                    XmlDocument docNFe = new XmlDocument();
                    string _versao = "";
                    docNFe.LoadXml(notaFiscal.Xml);
                    XPathNavigator navigatorNFe = docNFe.CreateNavigator();
                    XmlNamespaceManager namespaceManagerNFe = new XmlNamespaceManager(navigatorNFe.NameTable);
                    namespaceManagerNFe.AddNamespace("evento", "http://www.portalfiscal.inf.br/nfe");
                    XPathNodeIterator iteradorNFe = navigatorNFe.Select("//evento:evento", namespaceManagerNFe);
                    iteradorNFe.MoveNext();
                    _versao = iteradorNFe.Current.GetAttribute("versao", "");

                    if (File.Exists(RutaXml + nomeNota))
                    {
                        File.Delete(RutaXml + nomeNota);
                    }

                    StreamWriter _arc_envio;
                    _arc_envio = new StreamWriter(RutaXml + nomeNota);
                    

                    // The same splice-or-prepend choice as above. Codes below 10000 repeat the
                    // namespace on retEvento, and higher codes write it bare.
                    if (codigoEmpresaAdmin < 10000)
                    {
                        if (notaFiscal.Xml.IndexOf("<?xml version=\"1.0\" encoding=\"utf-8\"?>") > 0)
                        {
                            _arc_envio.BaseStream.SetLength(notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?><procEventoNFe versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >").Length +
                                                    Convert.ToString("<retEvento versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >").Length +
                                                    notaFiscal.XmlResposta.Length + Convert.ToString("</retEvento>").Length +
                                                    Convert.ToString("</procEventoNFe>").Length);
                            _arc_envio.Write(notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?><procEventoNFe versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" ><retEvento versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >") + notaFiscal.XmlResposta + "</retEvento></procEventoNFe>");

                        }
                        else
                        {
                            _arc_envio.BaseStream.SetLength(Convert.ToString("<?xml version=\"1.0\" encoding=\"utf-8\" ?><procEventoNFe versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >").Length +
                                                    Convert.ToString("<retEvento versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >").Length +
                                                    notaFiscal.XmlResposta.Length + Convert.ToString("</retEvento></procEventoNFe>").Length);
                            // Prepend form: declaration and procEventoNFe first, then the request
                            // without its declaration, then retEvento around the response.
                            _arc_envio.Write("<?xml version=\"1.0\" encoding=\"utf-8\" ?><procEventoNFe versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >" + notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "") + "<retEvento versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >" + notaFiscal.XmlResposta + "</retEvento></procEventoNFe>");
                        }
                    }
                    else
                    {
                        if (notaFiscal.Xml.IndexOf("<?xml version=\"1.0\" encoding=\"utf-8\"?>") > 0)
                        {
                            _arc_envio.BaseStream.SetLength(notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?><procEventoNFe versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >").Length +
                                                    Convert.ToString("<retEvento versao=\"" + _versao + "\">").Length +
                                                    notaFiscal.XmlResposta.Length + Convert.ToString("</retEvento>").Length +
                                                    Convert.ToString("</procEventoNFe>").Length);
                            _arc_envio.Write(notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?><procEventoNFe versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" ><retEvento versao=\"" + _versao + "\">") + notaFiscal.XmlResposta + "</retEvento></procEventoNFe>");

                        }
                        else
                        {
                            _arc_envio.BaseStream.SetLength(Convert.ToString("<?xml version=\"1.0\" encoding=\"utf-8\" ?><procEventoNFe versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >").Length +
                                                    Convert.ToString("<retEvento versao=\"" + _versao + "\">").Length +
                                                    notaFiscal.XmlResposta.Length + Convert.ToString("</retEvento></procEventoNFe>").Length);
                            // Prepend form for codes of 10000 and above, with a bare retEvento.
                            _arc_envio.Write("<?xml version=\"1.0\" encoding=\"utf-8\" ?><procEventoNFe versao=\"" + _versao + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\" >" + notaFiscal.Xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "") + "<retEvento versao=\"" + _versao + "\">" + notaFiscal.XmlResposta + "</retEvento></procEventoNFe>");
                        }
                    }

                    _arc_envio.Flush();
                    _arc_envio.Dispose();
                    _arc_envio = null;
                    // The event XML is released before it is attached.
                    email.Attachments.Add(new Attachment(RutaXml + nomeNota));
                }
            }
            #endregion

            // A message is sent only if at least one recipient was collected, the default copy
            // address included.
            if (email.To.Count > 0)
            {
                // Send is synchronous and throws on SMTP failure, which skips the cleanup below.
                configServer.Send(email);
                // Disposing the message also disposes its attachments, which releases the file
                // handles so the files can be deleted.
                email.Dispose();
                email = null;

                // Each generated file is removed only if it exists, and empty names resolve to the
                // folder path, so they are skipped. Slip PDFs are not deleted here because they
                // are not in this folder.
                if (System.IO.File.Exists(RutaXml + caminhoRetornoDanfe))
                {
                    System.IO.File.Delete(RutaXml + caminhoRetornoDanfe);
                }

                if (System.IO.File.Exists(RutaXml + nomeNota))
                {
                    System.IO.File.Delete(RutaXml + nomeNota);
                }

                if (System.IO.File.Exists(RutaXml + caminhoRetornoNota))
                {
                    System.IO.File.Delete(RutaXml + caminhoRetornoNota);
                }

                // True means the message was handed to the server.
                return true;
            }
            else
            {
                // With no recipient the message is disposed and the same three tracked files are
                // removed without sending anything.
                email.Dispose();
                email = null;

                if (System.IO.File.Exists(RutaXml + caminhoRetornoDanfe))
                {
                    System.IO.File.Delete(RutaXml + caminhoRetornoDanfe);
                }

                if (System.IO.File.Exists(RutaXml + nomeNota))
                {
                    System.IO.File.Delete(RutaXml + nomeNota);
                }

                if (System.IO.File.Exists(RutaXml + caminhoRetornoNota))
                {
                    System.IO.File.Delete(RutaXml + caminhoRetornoNota);
                }

                // False here means every recipient segment was empty and no default copy address
                // was added.
                return false;
            }
        }
        #endregion
    }
}
