/*
 * Builds and sends a SOAP "create" request to the Payzen payment-offer web service, whose fields
 * include recipients, subject, message and a sendMail flag. The constructor fills the shop code,
 * environment, capture mode, validity and certificate from the static system configuration, and
 * callers then set the reference, email, subject, body and amount. CriarPagamento calls GerarXML,
 * which writes the request fields and calls GerarAssinatura to validate them and compute a SHA-1
 * signature over the same values plus the certificate. The finished envelope is then posted over
 * HTTPS, and validation errors are thrown before any network traffic.
 */
using System;
using System.Xml;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Net;

using lormero.Negocio;

namespace lormero.Negocio
{
    /// <summary>
    /// Holds the fields of one payment offer, with defaults read from configuration when the
    /// instance is constructed.
    /// </summary>
    [Serializable()]
    public class clsPayzen : clsBase
    {
        #region Atributos
        
        /// <summary>
        /// Shop identifier from configuration; -1 is treated as not configured and rejected when
        /// signing.
        /// </summary>
        private decimal v_cd_loja;
        private string v_ds_referencia;
        private string v_ds_email;
        private string v_ds_assunto_email;
        private string v_ds_corpo_email;
        private bool v_fg_envia_email;
        /// <summary>
        /// Context mode from configuration, sent as ctxMode and included in the signature.
        /// </summary>
        private string v_ds_ambiente;
        private string v_ds_dispositivo;
        /// <summary>
        /// Amount in currency units; -1 is the unset marker that GerarAssinatura rejects, so
        /// callers must assign Valor before sending.
        /// </summary>
        private decimal v_vlr_transacao;
        /// <summary>
        /// Numeric currency code, sent as currency and signed; fixed at construction with no
        /// setter.
        /// </summary>
        private int v_cd_moeda;
        /// <summary>
        /// Validity date; the XML sends it as a full timestamp with offset, while the signature
        /// uses only its yyyyMMdd date part.
        /// </summary>
        private DateTime v_dt_validade;
        /// <summary>
        /// Capture mode, written as 1 or 0 both in validationMode and in the signature.
        /// </summary>
        private bool v_fg_modo_captura;
        private string v_ds_idioma;
        /// <summary>
        /// Shop certificate, appended last to the signed string and never written into the XML, so
        /// it only travels inside the hash.
        /// </summary>
        private string v_ds_certificado;

        #endregion

        #region Propriedades
        
        /// <summary>
        /// Read-only; set only from configuration in the constructor.
        /// </summary>
        public decimal CodigoLoja
        {
            get { return v_cd_loja; }
        }
        public string Referencia
        {
            set { v_ds_referencia = value; }
            get { return v_ds_referencia; }
        }
        public string Email
        {
            set { v_ds_email = value; }
            get { return v_ds_email; }
        }
        public string AssuntoEmail
        {
            set { v_ds_assunto_email = value; }
            get { return v_ds_assunto_email; }
        }
        public string CorpoEmail
        {
            set { v_ds_corpo_email = value; }
            get { return v_ds_corpo_email; }
        }
        /// <summary>
        /// There is no setter and the constructor sets true, so every instance sends the email flag
        /// as true.
        /// </summary>
        public bool EnviarEmail
        {
            get { return v_fg_envia_email; }
        }
        public string Ambiente
        {
            get { return v_ds_ambiente; }
        }
        public string Dispositivo
        {
            get { return v_ds_dispositivo; }
        }
        public decimal Valor
        {
            set { v_vlr_transacao = value; }
            get { return v_vlr_transacao; }
        }
        public int CodigoMoeda
        {
            get { return v_cd_moeda; }
        }
        public DateTime DataValidade
        {
            set { v_dt_validade = value; }
            get { return v_dt_validade; }
        }
        public bool ModoCaptura
        {
            set { v_fg_modo_captura = value; }
            get { return v_fg_modo_captura; }
        }
        public string Idioma
        {
            get { return v_ds_idioma; }
        }
        public string Certificado
        {
            set { v_ds_certificado = value; }
            get { return v_ds_certificado; }
        }

        #endregion

        #region Construtor
        
        /// <summary>
        /// Sets defaults for every field except the email address, which stays null, so Email must
        /// be assigned before GerarXML or GerarAssinatura runs.
        /// </summary>
        public clsPayzen()
        {
            v_cd_loja = clsStaticConfiguracaoSistema.objConfig.CodigoLojaPayzen;
            v_ds_referencia = String.Empty;
            v_ds_assunto_email = String.Empty;
            v_ds_corpo_email = String.Empty;
            v_fg_envia_email = true;
            v_ds_ambiente = clsStaticConfiguracaoSistema.objConfig.AmbientePayzen;
            v_ds_dispositivo = "MAIL";
            v_vlr_transacao = -1;
            v_cd_moeda = 986;
            // Int32.MinValue marks an unset day count and becomes 0 days; for example, a setting
            // of 10 gives a validity ten days after construction.
            v_dt_validade = DateTime.Now.AddDays(clsStaticConfiguracaoSistema.objConfig.QuantidadeDiasCapturaPayzen == Int32.MinValue ? 0 :
                                                 clsStaticConfiguracaoSistema.objConfig.QuantidadeDiasCapturaPayzen);
            v_fg_modo_captura = clsStaticConfiguracaoSistema.objConfig.ModoCapturaPayzen;
            v_ds_idioma = "pt";
            v_ds_certificado = clsStaticConfiguracaoSistema.objConfig.CertificadoPayzen;
        }

        #endregion

        #region Métodos
        
        /// <summary>
        /// Checks the required fields, then joins the values with "+" in a fixed order and returns
        /// the lowercase hex SHA-1 of that string, 40 characters long. Changing any value, its
        /// formatting or the order changes the hash. Because GerarXML calls it, its exceptions
        /// surface from CriarPagamento before the request is sent.
        /// </summary>
        protected string GerarAssinatura()
        {
            if (v_cd_loja == -1)
                throw new Exception("Código da loja inválido. Favor verificar a configuração do sistema.");
            if (v_vlr_transacao == -1)
                throw new Exception("Valor total inválido.");
            if (v_ds_email.Equals(String.Empty))
                throw new Exception("Email inválido.");
            if (v_dt_validade == DateTime.MinValue)
                throw new Exception("Data de captura não informada.");
            // The range is judged against the clock at signing time and reaches up to three
            // calendar months ahead.
            if (v_dt_validade < DateTime.Now || v_dt_validade > DateTime.Now.AddMonths(3))
                throw new Exception("Data de captura inválida. Não pode ser menor que a data de hoje e não pode ultrapassar 3 meses.");
            if (v_ds_assunto_email.Equals(String.Empty))
                throw new Exception("Assunto do e-mail não informado.");
            if (v_ds_corpo_email.Equals(String.Empty))
                throw new Exception("Corpo do e-mail não informado.");
            if (v_ds_certificado.Equals(String.Empty))
                throw new Exception("Certificado da loja não informado. Favor verificar a configuração do sistema.");

            StringBuilder om_assinatura = new StringBuilder();

            om_assinatura.Append(v_cd_loja.ToString());
            om_assinatura.Append("+");
            om_assinatura.Append(v_ds_referencia);
            om_assinatura.Append("+");
            om_assinatura.Append(v_ds_ambiente);
            om_assinatura.Append("+");
            // The custom format is followed by stripping both group and decimal separators, which
            // leaves the amount in hundredths whichever symbols the current culture uses. For
            // example, 1234.5 becomes "1,234.50" or "1.234,50", then "123450". The amount element
            // uses the same expression, so both values match.
            om_assinatura.Append(String.Format("{0:0,0.00}", v_vlr_transacao).Replace(".", "").Replace(",", ""));
            om_assinatura.Append("+");
            om_assinatura.Append(v_cd_moeda);
            om_assinatura.Append("+");
            om_assinatura.Append(v_ds_idioma);
            om_assinatura.Append("+");
            om_assinatura.Append(v_ds_corpo_email);
            om_assinatura.Append("+");
            // The recipient address is wrapped in square brackets in the signed string only; the
            // recipients element carries it bare.
            om_assinatura.Append("[");
            om_assinatura.Append(v_ds_email);
            om_assinatura.Append("]");
            om_assinatura.Append("+");
            om_assinatura.Append(v_ds_assunto_email);
            om_assinatura.Append("+");
            // Convert.ToInt16 turns the flag into 1 or 0 for the signature.
            om_assinatura.Append(Convert.ToInt16(v_fg_modo_captura).ToString());
            om_assinatura.Append("+");
            om_assinatura.Append(v_dt_validade.ToString("yyyyMMdd"));
            om_assinatura.Append("+");
            // The signature carries the email flag as 1, while the sendMail element carries the
            // text "true".
            om_assinatura.Append(Convert.ToInt16(v_fg_envia_email).ToString());
            om_assinatura.Append("+");
            om_assinatura.Append(v_ds_certificado);

            StringBuilder om_sha = new StringBuilder();

            using (SHA1Managed sha1 = new SHA1Managed())
            {
                // The signed string is hashed as UTF-8, the same encoding the request is sent in,
                // so non-ASCII text in the subject or message hashes the same on both sides.
                byte[] om_hash = sha1.ComputeHash(System.Text.Encoding.UTF8.GetBytes(om_assinatura.ToString()));
                foreach (byte i in om_hash)
                {
                    // Each byte becomes two lowercase hex digits; for example, 10 becomes "0a".
                    om_sha.Append(i.ToString("x2"));
                }
            }
            
            return om_sha.ToString();
        }

        /// <summary>
        /// Writes the create element with an info child holding the request fields and a signature
        /// sibling. It then wraps that text in a SOAP envelope and parses it into an XmlDocument.
        /// The ns1 prefix is declared only by the envelope, so the fragment is well formed only
        /// once it is inserted there.
        /// </summary>
        protected XmlDocument GerarXML()
        {
            String om_xml = String.Empty;

            StringWriter om_stringwriter = new StringWriter();
            XmlWriter om_xml_writer = new XmlTextWriter(om_stringwriter);

            om_xml_writer.WriteStartElement("ns1:create");
            om_xml_writer.WriteStartElement("info");
            clsUtil.EscreverElemento(om_xml_writer, "shopId", v_cd_loja);
            clsUtil.EscreverElemento(om_xml_writer, "ctxMode", v_ds_ambiente);
            clsUtil.EscreverElemento(om_xml_writer, "subject", v_ds_assunto_email);
            clsUtil.EscreverElemento(om_xml_writer, "message", v_ds_corpo_email);
            clsUtil.EscreverElemento(om_xml_writer, "device", v_ds_dispositivo);
            clsUtil.EscreverElemento(om_xml_writer, "reference", v_ds_referencia);
            // The zzz specifier adds the local UTC offset, such as -03:00.
            clsUtil.EscreverElemento(om_xml_writer, "validity", v_dt_validade.ToString("yyyy-MM-ddTHH:mm:sszzz"));
            clsUtil.EscreverElemento(om_xml_writer, "amount", String.Format("{0:0,0.00}", v_vlr_transacao).Replace(".", "").Replace(",", ""));
            clsUtil.EscreverElemento(om_xml_writer, "validationMode", Convert.ToInt16(v_fg_modo_captura).ToString());
            clsUtil.EscreverElemento(om_xml_writer, "currency", v_cd_moeda);
            clsUtil.EscreverElemento(om_xml_writer, "locale", v_ds_idioma);
            clsUtil.EscreverElemento(om_xml_writer, "sendMail", v_fg_envia_email.ToString().ToLower());
            clsUtil.EscreverElemento(om_xml_writer, "recipients", v_ds_email);
            om_xml_writer.WriteEndElement();
            // The signature is computed from the same fields as the info element, and any
            // validation failure in GerarAssinatura throws here.
            clsUtil.EscreverElemento(om_xml_writer, "signature", GerarAssinatura());
            om_xml_writer.WriteEndElement();

            // Closing flushes the writer so the StringWriter holds the complete fragment.
            om_xml_writer.Close();

            om_xml += om_stringwriter.ToString();

            XmlDocument om_doc_xml = new XmlDocument();

            // LoadXml parses the concatenated text, so malformed content in the fragment raises an
            // XmlException here.
            om_doc_xml.LoadXml(@"
                <SOAP-ENV:Envelope xmlns:SOAP-ENV=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:ns1=""http://v1.paymentoffer.ws.vads.lyra.com/"">
                    <SOAP-ENV:Body>" + om_xml + "</SOAP-ENV:Body></SOAP-ENV:Envelope>");

            return om_doc_xml;
        }

        /// <summary>
        /// Builds the envelope, posts it with SOAPAction create, waits for the reply and parses it
        /// as XML; a validation, network or parse failure reaches the caller as an exception.
        /// </summary>
        public void CriarPagamento()
        {
            XmlDocument om_xml = GerarXML();

            HttpWebRequest om_request = (HttpWebRequest)WebRequest.Create(@"https://secure.payzen.com.br/vads-ws/paymentoffer-v1?wsdl");
            om_request.Headers.Add(@"SOAPAction", @"create");
            om_request.ContentType = @"text/xml;charset=""utf-8""";
            om_request.Accept = @"text/xml";
            om_request.Method = @"POST";

            // Saving the document into the request stream writes the body, and the stream must be
            // closed before the response is requested.
            using (Stream om_stream = om_request.GetRequestStream())
            {
                om_xml.Save(om_stream);
            }

            IAsyncResult om_async_result = om_request.BeginGetResponse(null, null);
            
            // Blocks the calling thread until the response arrives or the request timeout elapses,
            // so this call behaves like a synchronous GetResponse.
            if (!om_async_result.AsyncWaitHandle.WaitOne(om_request.Timeout))
                om_request.Abort();

            string om_result;

            // If the wait timed out, Abort makes EndGetResponse throw a WebException instead of
            // returning a response; an HTTP error status also throws a WebException here.
            using (WebResponse om_response = om_request.EndGetResponse(om_async_result))
            {
                using (StreamReader om_reader = new StreamReader(om_response.GetResponseStream()))
                {
                    om_result = om_reader.ReadToEnd();
                    XmlDocument om_xml_response = new XmlDocument();
                    // Parsing the reply raises an XmlException if the body is not well-formed XML.
                    om_xml_response.LoadXml(om_result);
                }
            }
        }

        #endregion
    }
}
