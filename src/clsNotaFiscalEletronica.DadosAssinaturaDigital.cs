/*
 * Loads and transmits electronic invoice data and signs XML. A lookup by access key fills the
 * record's v_ fields from the first row a stored procedure returns. In those fields int.MinValue,
 * DateTime.MinValue, empty strings, false and the Nulo enum members mean "not loaded". Two helpers
 * build a SOAP POST and write XML into it, and two methods work with the company's configured
 * NFS-e endpoints: one reads a status message and one posts a caller-supplied XML with a token
 * header. AssinaturaDigital appends an enveloped XML-DSig signature made with a certificate's
 * private key; one overload returns the signed text and throws on failure, while the other two
 * return a status code and keep the signed document and a message for later reads.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Web;
using System.Xml;
using System.Configuration;
using System.Xml.XPath;

using lormero.AcessoDados;
using lormero.Paginas;
using lormero.Negocio.Interfaces;
using Newtonsoft.Json;

namespace lormero.Negocio
{
    public partial class clsNotaFiscalEletronica : clsBase, IclsNotaFiscalEletronica
    {
        /// <summary>
        /// Static, so one reader is shared by every instance; it reads the application's
        /// appSettings section.
        /// </summary>
        private static System.Configuration.AppSettingsReader v_appSettings = new System.Configuration.AppSettingsReader();

        /// <summary>
        /// Finds a note by its access key through the select procedure and copies six columns of
        /// the first returned row into the fields: identity, company, number, recipient e-mail,
        /// entry flag and type. Every other field keeps whatever it held before. An empty result
        /// makes Rows[0] throw before any field is set.
        /// </summary>
        public void CarregarDadosNotaParaCCe(string chaveNfe)
        {
            // The select procedure gets seven values: the access key in third place, 0 in fifth
            // and int.MinValue everywhere else, all passed through MinValueToNull.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, clsNotaFiscalEletronica.c_pr_seleciona, MinValueToNull(int.MinValue, int.MinValue, chaveNfe, int.MinValue, 0, int.MinValue, int.MinValue));
            // Every column read below follows one rule: DBNull becomes the field's empty marker
            // (int.MinValue, String.Empty or false), and any other value is converted to the
            // field's type.
            v_cd_nota_fiscal_eletronica = ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica"]);
            v_cd_empresa_admin = ds.Tables[0].Rows[0]["cd_empresa_admin"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_empresa_admin"]);
            v_nr_nota_fiscal_eletronica = ds.Tables[0].Rows[0]["nr_nota_fiscal_eletronica"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["nr_nota_fiscal_eletronica"]);
            v_ds_email_destinatario = ds.Tables[0].Rows[0]["ds_email_destinatario"] == Convert.DBNull ? String.Empty : ds.Tables[0].Rows[0]["ds_email_destinatario"].ToString();
            // The flag is converted through its text, and Convert.ToBoolean on a string accepts
            // only "True" or "False" in any letter case.
            v_fg_entrada = ds.Tables[0].Rows[0]["fg_entrada"] == Convert.DBNull ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_entrada"].ToString());
            // A null type becomes (Tipo)int.MinValue, which is Tipo.Nulo. A stored code with no
            // matching member still casts and yields an unnamed Tipo value, for example 9.
            v_cd_nota_fiscal_eletronica_tipo = (Tipo)(ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_tipo"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_nota_fiscal_eletronica_tipo"]));
            // Every value read above is a converted int, bool or string held by the fields, so
            // disposing the set here does not affect the loaded record.
            ds.Dispose();
        }

        /// <summary>
        /// Returns the first table of the procedure's result for the given key. A result with no
        /// tables makes Tables[0] throw.
        /// </summary>
        public DataTable RetornaPedidoVendaDaNota(string chave)
        {
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, clsNotaFiscalEletronica.c_pr_retorna_pedido_venda_nota_fical, MinValueToNull(chave));
            return ds.Tables[0];
        }

        /// <summary>
        /// Pairs a numeric return code with its description. As a struct it is copied on
        /// assignment, and its default value has code 0 and null text.
        /// </summary>
        public struct NFeRetorno
        {
            public int intCodigo;
            public string strDescricao;

            public NFeRetorno(int intCodigo, string strDescricao)
            {
                this.intCodigo = intCodigo;
                this.strDescricao = strDescricao;
            }
        }

        /// <summary>
        /// Mutable holder for the outcome of a send: access key, success flag, returned message and
        /// receipt number, each a plain get/set over its field.
        /// </summary>
        public class ResultadoEnvio
        {
            #region [ atributos ]

            private string v_chaveNfe;
            private bool v_sucesso;
            private string v_msgRetorno;
            private string v_nr_recbido;

            #endregion [ atributos ]

            public string ChaveNFe
            {
                get { return v_chaveNfe; }
                set { v_chaveNfe = value; }
            }

            public bool Sucesso
            {
                get { return v_sucesso; }
                set { v_sucesso = value; }
            }

            public string MensagemRetorno
            {
                get { return v_msgRetorno; }
                set { v_msgRetorno = value; }
            }

            public string NumeroRecibo
            {
                get { return v_nr_recbido; }
                set { v_nr_recbido = value; }
            }
        }

        /// <summary>
        /// Builds a SOAP-style POST: SOAPAction names the operation and the body is declared as
        /// UTF-8 XML. Nothing goes out until InsereXMLnoWebRequest writes the body and the caller
        /// asks for the response.
        /// </summary>
        private static HttpWebRequest CriaWebRequest(string url, string action)
        {
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Headers.Add("SOAPAction", action);
            webRequest.ContentType = "text/xml;charset=\"utf-8\"";
            webRequest.Accept = "text/xml";
            webRequest.Method = "POST";
            return webRequest;
        }

        /// <summary>
        /// Writes the document straight into the request body; the using block closes the stream so
        /// the caller can then call GetResponse. Call it only after all headers are set, because
        /// HttpWebRequest rejects header changes once the request stream is open.
        /// </summary>
        private static void InsereXMLnoWebRequest(XmlDocument xml, HttpWebRequest webRequest)
        {
            using (Stream stream = webRequest.GetRequestStream())
            {
                xml.Save(stream);
            }
        }

        /// <summary>
        /// Returns the detail report procedure's whole result set for the given consumer note code
        /// and type, with both values passed through MinValueToNull.
        /// </summary>
        public DataSet RelatorioNotaFiscalConsumidor(int cd_nfc, int tipo)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_relatorio_nota_fiscal_consumidor_detalhe, MinValueToNull(cd_nfc, tipo));
        }

        /// <summary>
        /// The numbers are explicit, so an integer maps back by cast: 2 becomes ChaveNFE.
        /// </summary>
        public enum TypeSearchSefaz
        {
            UltimoNSU = 0,
            NSU = 1,
            ChaveNFE = 2,
        }

        #region [ Enum de Situação ]

        /// <summary>
        /// Nulo is int.MinValue, the same marker the integer fields use for "not loaded".
        /// </summary>
        public enum Situacao
        {
            Nulo = int.MinValue,
            Pendente = 1,
            Processado = 2,
            Recusado = 3,
            Enviado = 4,
            PendenteDPEC = 5,
            UsoDenegado = 6,
            Cancelado = 7,
        }

        #endregion

        #region [ Enum de Tipo ]

        /// <summary>
        /// Codes 9 to 14 have no member. Members with equal values compare equal, so Tipo.CCE ==
        /// Tipo.EventoCCe == Tipo.CCe == 7, and ToString on such a value may return any of those
        /// names.
        /// </summary>
        public enum Tipo
        {
            Nulo = int.MinValue,
            Normal = 1,
            Inutilizacao = 2,
            Cancelamento = 3,
            DPEC = 4,
            NFServico = 5,
            CancelamentoNFS = 6,
            CCe = 7,
            CTe = 8,
            CancelamentoCTe = 15,
            CCeCTe = 16,
            // Other names the parts use for the same stored codes.
            NotaFiscal = Normal,
            NFSV1 = NFServico,
            NFSCancelamento = CancelamentoNFS,
            CCE = CCe,
            EventoCCe = CCe,
            EventoCTe = CCeCTe
        }

        #endregion

        #region [ Método Consulta Web Service de NFS ]

        /// <summary>
        /// Valida se o Web Service NFS
        /// </summary>
        /// <param name="codigoEmpresaAdmin"></param>
        /// <returns></returns>
        public bool ConsultaStatusWebServiceNFS(int codigoEmpresaAdmin)
        {

            // Loads the company's NFe parameters to obtain the status URL, then fetches that URL
            // with a plain GET.
            clsConfiguracaoSistema confSistema = new clsConfiguracaoSistema();
            confSistema.CarregarParametrosNFe(codigoEmpresaAdmin);

            string result;
            using (WebClient wc = new WebClient())
            {
                // DownloadString throws WebException on HTTP error statuses or connection
                // failures, and that exception leaves this method unhandled.
                result = wc.DownloadString(confSistema.WSprodNFSeStatusServico);
            }
            XmlDocument doc = new XmlDocument();
            // With the resolver set to null, the reply cannot make the parser load external DTDs
            // or entities.
            doc.XmlResolver = null;
            doc.LoadXml(result);

            // Takes the first message element under any hello element. The result is true only if
            // its text equals the phrase exactly, with no trimming or case folding. Any other
            // wording gives false, and a reply without such an element makes the InnerText read
            // throw.
            XmlNode node = doc.SelectNodes("//hello//message").Item(0);

            if (node.InnerText == "Servico da NFSE em operacao")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion [ Método Consulta Web Service de NFS ]

        #region [ Envio de NFS Cotiá ]

        /// <summary>
        /// Executa a transmissão de NFSe envio ou cancelamento
        /// </summary>
        /// <param name="xml"></param>
        public string AutorizaNFSeCotia(string xml, int codigoEmpresaAdmin, int tipo)
        {
            // Both loaders run on the same object before any of its URLs, the homologation flag or
            // the token is read.
            clsConfiguracaoSistema confSistema = new clsConfiguracaoSistema();
            confSistema.Carregar();
            confSistema.CarregarParametrosNFe(codigoEmpresaAdmin);

            // tipo uses Tipo's codes: 5 is NFServico (send) and 6 is CancelamentoNFS (cancel). Any
            // other tipo, or an empty setting, leaves urlEnvio empty. WebRequest.Create("") then
            // throws inside the try, so the caller gets the error string.
            string urlEnvio = string.Empty;

            //Envio de NFSe
            if (tipo == 5) //Tipo 5 = Nota Serviço
            {
                // In homologation the homologation URL is used. If it is empty the production URL
                // is used instead, and if both are empty urlEnvio stays empty.
                if (confSistema.UtilizandoHomologacao)
                {
                    if (!string.IsNullOrEmpty(confSistema.WSprodNFSeEnvioHomologacao))
                    {
                        urlEnvio = confSistema.WSprodNFSeEnvioHomologacao;
                    }
                    else if (!string.IsNullOrEmpty(confSistema.WSprodNFSeEnvioProducao))
                    {
                        urlEnvio = confSistema.WSprodNFSeEnvioProducao;
                    }
                }
                else
                {
                    urlEnvio = confSistema.WSprodNFSeEnvioProducao;
                }
            }

            //Cancelamento de NFSe
            else if (tipo == 6) //Tipo 6 = Nota Serviço Cancelamento
            {
                // Cancellation has a single URL and is sent only outside homologation. In
                // homologation urlEnvio stays empty and the call ends in the error string.
                if (!confSistema.UtilizandoHomologacao && !string.IsNullOrEmpty(confSistema.WSprodNFSeCancelamento))
                {
                    urlEnvio = confSistema.WSprodNFSeCancelamento;
                }
            }

            // Every failure from here on, including a bad URL, network errors and HTTP error
            // statuses (GetResponse throws WebException for those), comes back as a string
            // starting with "Erro ao sincronizar NFSe: " followed by the full exception text.
            // Callers must inspect the returned text; there is nothing to catch.
            try
            {
                //Inicia requisição para cotiá
                var request = System.Net.WebRequest.Create(urlEnvio);
                request.Method = "POST";
                // The token is added to the Authorization header exactly as stored, with no scheme
                // prefix. It must be added before the request stream is opened.
                request.ContentType = "application/xml";

                //Insere na header o token para envio
                request.Headers.Add("Authorization", confSistema.TokenCSC);

                var stream = request.GetRequestStream();

                // StreamWriter encodes the caller's XML as UTF-8 by default and writes it
                // unchanged; this method neither signs nor validates it.
                using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                {
                    //Insere o xml para envio/Cancelamento no conteudo da solicitação
                    writer.Write(xml);
                    writer.Flush();
                    writer.Close();
                }

                var objResposta = request.GetResponse();
                var strResposta = string.Empty;

                // The reply body is read as UTF-8 text and not parsed.
                using (Stream stream2 = request.GetResponse().GetResponseStream())
                {
                    StreamReader sr = new StreamReader(stream2, Encoding.UTF8);
                    strResposta = sr.ReadToEnd();
                }

                //Fecha a requisição
                objResposta.Close();
                // The raw response text is returned; interpreting the service's result is up to
                // the caller.
                return strResposta;
            }
            catch (Exception ex)
            {
                return "Erro ao sincronizar NFSe: " + ex.ToString();
            }
        }

        #endregion [ Envio de NFS Cotiá ]

        #region [ Dados ]

        // The record's fields (one per column of tb_nota_fiscal_eletronica), the properties the other parts and their
        // callers use, the procedure names and the schema validation handler.

        private const string c_pr_inclui = "pr_nota_fiscal_eletronica_inclui";
        private const string c_pr_altera = "pr_nota_fiscal_eletronica_altera";
        private const string c_pr_altera_lote = "pr_nota_fiscal_eletronica_altera_lote";
        private const string c_pr_exclui = "pr_nota_fiscal_eletronica_exclui";
        /// <summary>
        /// CarregarDadosNotaParaCCe calls this procedure with seven arguments, the access key being
        /// the third.
        /// </summary>
        private const string c_pr_seleciona = "pr_nota_fiscal_eletronica_seleciona";
        private const string c_pr_seleciona_paginada = "pr_nota_fiscal_eletronica_seleciona_paginada";
        private const string c_pr_retorna_lote = "pr_nota_fiscal_eletronica_retorna_lote";
        private const string c_pr_nota_fiscal_eletronica_nao_assinada_seleciona = "pr_nota_fiscal_eletronica_nao_assinada_seleciona";
        private const string c_pr_nota_fiscal_eletronica_assinada_lote_seleciona = "pr_nota_fiscal_eletronica_assinada_lote_seleciona";
        private const string c_pr_nota_fiscal_eletronica_lote_pendente_seleciona = "pr_nota_fiscal_eletronica_lote_pendente_seleciona";
        private const string c_pr_nota_fiscal_eletronica_retorno_seleciona = "pr_nota_fiscal_eletronica_retorno_seleciona";
        private const string c_pr_nota_fiscal_eletronica_seleciona_cancelamento = "pr_nota_fiscal_eletronica_seleciona_cancelamento";
        private const string c_pr_retornar_nfse = "pr_nota_fiscal_eletronica_retornar_nfse";
        private const string c_pr_retorna_pedido_venda_nota_fical = "pr_nota_fiscal_eletronica_retorna_pedido_venda";
        private const string c_pr_relatorio_nota_fiscal_consumidor_detalhe = "pr_relatorio_nota_fiscal_consumidor_detalhe";

        /// <summary>Largest lot message SEFAZ accepts (500 KB).</summary>
        private const int c_tamanho_maximo_arquivo = 500 * 1024;

        /// <summary>
        /// Each field starts at its empty marker, so a new object reads as "nothing loaded" until a
        /// caller or a load method fills it.
        /// </summary>
        private int v_cd_nota_fiscal_eletronica = int.MinValue;
        private int v_cd_nota_fiscal_eletronica_lote = int.MinValue;
        private int v_cd_empresa_admin = int.MinValue;
        private string v_ds_xml = string.Empty;
        private string v_ds_xml_resposta = string.Empty;
        private bool v_fg_xml_assinado;
        private Tipo v_cd_nota_fiscal_eletronica_tipo = Tipo.Nulo;
        private Situacao v_cd_nota_fiscal_eletronica_situacao = Situacao.Nulo;
        private string v_nr_chave = string.Empty;
        private int v_nr_nota_fiscal_eletronica = int.MinValue;
        private int v_nr_rps = int.MinValue;
        private string v_ds_email_destinatario = string.Empty;
        private bool v_fg_entrada;
        private int v_nr_tpemissao = int.MinValue;
        private bool v_fg_cancela_contingenciado;
        private int v_cd_nota_fiscal_eletronica_contingenciada = int.MinValue;
        private DateTime v_dt_inclusao = DateTime.MinValue;
        private DateTime v_dt_emissao = DateTime.MinValue;
        private DateTime v_dt_resposta = DateTime.MinValue;
        private bool v_fg_danf_gerada;
        private string v_nr_protocolo = string.Empty;
        private int v_nr_codigo_retorno = int.MinValue;
        private string v_ds_retorno = string.Empty;
        private string v_nr_protocolo_autorizacao = string.Empty;
        private bool v_fg_email_enviado;
        private bool v_fg_selecionado;
        private int v_cd_status_cancelamento = int.MinValue;
        private bool v_fgNfc;
        private string v_retornolote = string.Empty;
        private string v_has_valid_xml = string.Empty;

        /// <summary>
        /// The properties below pass straight through to the fields above; none of them validates
        /// or converts.
        /// </summary>
        public int CodigoNotaFiscalEletronica { get { return v_cd_nota_fiscal_eletronica; } set { v_cd_nota_fiscal_eletronica = value; } }
        /// <summary>The record's company (v_cd_empresa_admin, which Inserir sends), kept in step with clsBase's.</summary>
        public new int CodigoEmpresaAdmin { get { return v_cd_empresa_admin; } set { v_cd_empresa_admin = base.CodigoEmpresaAdmin = value; } }
        public string Xml { get { return v_ds_xml; } set { v_ds_xml = value; } }
        public string XmlResposta { get { return v_ds_xml_resposta; } set { v_ds_xml_resposta = value; } }
        public bool XmlAssinado { get { return v_fg_xml_assinado; } set { v_fg_xml_assinado = value; } }
        public Tipo CodigoNotaFiscalEletronicaTipo { get { return v_cd_nota_fiscal_eletronica_tipo; } set { v_cd_nota_fiscal_eletronica_tipo = value; } }
        public Situacao CodigoNotaFiscalEletronicaSituacao { get { return v_cd_nota_fiscal_eletronica_situacao; } set { v_cd_nota_fiscal_eletronica_situacao = value; } }
        public string ChaveAcesso { get { return v_nr_chave; } set { v_nr_chave = value; } }
        public int NumeroNF { get { return v_nr_nota_fiscal_eletronica; } set { v_nr_nota_fiscal_eletronica = value; } }
        public int NumeroRPS { get { return v_nr_rps; } set { v_nr_rps = value; } }
        public string emailDestinatario { get { return v_ds_email_destinatario; } set { v_ds_email_destinatario = value; } }
        public bool NFEntrada { get { return v_fg_entrada; } set { v_fg_entrada = value; } }
        public int TipoEmissao { get { return v_nr_tpemissao; } set { v_nr_tpemissao = value; } }
        public bool CancelaContingenciado { get { return v_fg_cancela_contingenciado; } set { v_fg_cancela_contingenciado = value; } }
        public int CodigoNFeContingenciada { get { return v_cd_nota_fiscal_eletronica_contingenciada; } set { v_cd_nota_fiscal_eletronica_contingenciada = value; } }
        public DateTime DataEmissao { get { return v_dt_emissao; } set { v_dt_emissao = value; } }
        public DateTime DataResposta { get { return v_dt_resposta; } set { v_dt_resposta = value; } }
        public bool DanfGerada { get { return v_fg_danf_gerada; } set { v_fg_danf_gerada = value; } }
        public string Protocolo { get { return v_nr_protocolo; } set { v_nr_protocolo = value; } }
        public int CodigoResposta { get { return v_nr_codigo_retorno; } set { v_nr_codigo_retorno = value; } }
        public string DescricaoResposta { get { return v_ds_retorno; } set { v_ds_retorno = value; } }
        public string ProtocoloAutorizacao { get { return v_nr_protocolo_autorizacao; } set { v_nr_protocolo_autorizacao = value; } }
        public bool emailEnviado { get { return v_fg_email_enviado; } set { v_fg_email_enviado = value; } }
        public int StatusCancelamento { get { return v_cd_status_cancelamento; } set { v_cd_status_cancelamento = value; } }
        public string retornolote { get { return v_retornolote; } set { v_retornolote = value; } }

        /// <summary>Messages gathered by ValidationEventHandler since it was last cleared; empty when the XML is valid.</summary>
        public string HasValidXML { get { return v_has_valid_xml; } set { v_has_valid_xml = value; } }

        /// <summary>Collects each schema error or warning raised by XmlDocument.Validate into HasValidXML.</summary>
        private void ValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs e)
        {
            // Joins messages with " | ", adding the separator only when text is already there:
            // errors "A" then "B" give "A | B". Nothing here clears it, so a caller must set
            // HasValidXML to empty before a new validation or earlier messages remain.
            v_has_valid_xml += (v_has_valid_xml == string.Empty ? string.Empty : " | ") + e.Message;
        }

        #endregion
    }

    /// <summary>
    /// Signs XML with an enveloped XML-DSig signature. The string-returning Assinar uses only its
    /// arguments. The int-returning overloads set mensagemResultado and, only on success, XMLDoc,
    /// so XMLDocAssinado and XMLStringAssinado are meaningful only after a call that returned 0.
    /// </summary>
    public class AssinaturaDigital
    {

        #region Atributos
        /// <summary>
        /// Set on success by every overload; the int-returning ones also set it to describe a
        /// failure.
        /// </summary>
        private string msgResultado;
        #endregion

        #region Métodos
        /// <summary>
        /// Holds the document from the last successful int-returning Assinar. It is null before
        /// that and keeps the earlier result when a later call fails.
        /// </summary>
        private System.Xml.XmlDocument XMLDoc;

        /// <summary>
        /// Returns the document's text with the signature appended under the root element. Any
        /// failure, including a null certificate, one without a private key or a missing element or
        /// Id, is rethrown as a plain Exception whose message prefixes the cause; the original
        /// exception type is not kept.
        /// </summary>
        public string Assinar(string XMLEntrada, string RefUri, System.Security.Cryptography.X509Certificates.X509Certificate2 oCertificado)
        {
            try
            {
                System.Xml.XmlDocument oDoc = new System.Xml.XmlDocument();
                // The XML is parsed before the certificate checks, so malformed input is reported
                // first. With PreserveWhitespace left false, insignificant whitespace is dropped
                // on load, so the returned text must be sent as returned, not the input.
                oDoc.LoadXml(XMLEntrada);

                if (oCertificado == null)
                {
                    throw new Exception("Certificado Digital não encontrado");
                }

                if (!oCertificado.HasPrivateKey)
                {
                    throw new Exception("Certificado Digital deve possuir chave privada.");
                }

                string strId = "";

                // RefUri picks the parent element. "infCanc" is read under the first cancNFe,
                // "infInut" under the first inutNFe, a PedidoEnvioRPS whole, any other name under the first NFe. A
                // missing parent, child or Id attribute throws and is rethrown below.
                if (RefUri == "infCanc")
                {
                    // Example: if the first cancNFe contains <infCanc Id="X1">, the reference
                    // becomes "#X1".
                    strId = "#" + oDoc.GetElementsByTagName("cancNFe").Item(0)[RefUri].Attributes["Id"].Value;
                }
                else if (RefUri == "infInut")
                {
                    strId = "#" + oDoc.GetElementsByTagName("inutNFe").Item(0)[RefUri].Attributes["Id"].Value;
                }
                else if (oDoc.DocumentElement.LocalName == "PedidoEnvioRPS")
                {
                    // São Paulo's RPS request has no Id: its signature covers the whole document.
                    strId = "";
                }
                else
                {
                    // Only the element under the first NFe is referenced; any further NFe elements
                    // in the document are not covered by this signature.
                    strId = "#" + oDoc.GetElementsByTagName("NFe").Item(0)[RefUri].Attributes["Id"].Value;
                }

                Reference reference = new Reference();
                // An empty Uri references the whole document, and the enveloped transform still
                // leaves out the Signature being added.
                reference.Uri = strId;
                // Order matters: the enveloped transform first removes the Signature element from
                // the digested content, then inclusive C14N without comments canonicalizes the
                // rest. Changing either transform changes the digest the receiver checks.
                reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                reference.AddTransform(new XmlDsigC14NTransform());

                SignedXml signedXml = new SignedXml(oDoc);
                signedXml.SigningKey = oCertificado.PrivateKey;
                signedXml.AddReference(reference);
                signedXml.ComputeSignature();

                // KeyInfo is attached after ComputeSignature. That works because KeyInfo lies
                // outside SignedInfo and is not signed; it carries the certificate so the receiver
                // can verify the signature with it.
                KeyInfo KeyInfo = new KeyInfo();
                KeyInfo.AddClause(new KeyInfoX509Data((X509Certificate)oCertificado));
                signedXml.KeyInfo = KeyInfo;

                XmlElement XmlECertificado = signedXml.GetXml();
                // The signature is appended as the root element's last child, whatever element the
                // reference points to.
                oDoc.DocumentElement.AppendChild(oDoc.ImportNode(XmlECertificado, true));

                msgResultado = "Assinatura realizada com sucesso";

                return oDoc.OuterXml;

            }
            catch (Exception ex)
            {
                throw new Exception("Falha realizando assinatura do XML: " + ex.Message);
            }

        }
        /// <summary>
        /// Retorna a mensagem ligada ao resultado da requisição.
        /// </summary>
        /// <value>Mensagem pertinente ao resultado do procerssamento</value>
        public string mensagemResultado
        {
            get
            {
                // Holds the message from the most recent overload that set it. The
                // string-returning overload throws on failure without changing it.
                return msgResultado;
            }
        }

        /// <summary>
        /// Método usado para realizar a assinatura do XML
        /// XmlString - String do xml(e mail), RefUri - Uri que será validada e 
        /// x509 - Certificado digital "CERTIFICADO_DIGITAL" Atributo privado 
        /// </summary>
        public int Assinar(string XMLString, string RefUri, X509Certificate X509Cert)
        {
            // Looks the certificate up again in the current user's personal store by the given
            // certificate's subject and signs with the first match. Returns 0 on success, 1 for a
            // store or certificate error, 2 when no certificate matches, 3 when loading the XML
            // fails, 4 when the RefUri tag is absent, 5 when it repeats, and 7 when signing fails.
            int rtn = 0;
            // The success message is set first and replaced only on a failure path, so it remains
            // whenever 0 is returned.
            msgResultado = "Assinatura realizada com sucesso";

            try
            {
                string subjectX509Cert = "";
                // A null certificate leaves the subject empty, and the store search still runs
                // with that empty name.
                if (X509Cert != null)
                {
                    subjectX509Cert = X509Cert.Subject.ToString();
                }
                X509Certificate2 docX509 = new X509Certificate2();

                X509Store store = new X509Store("MY", StoreLocation.CurrentUser);
                // OpenExistingOnly makes Open throw when the store does not exist, which the outer
                // catch reports as code 1.
                store.Open(OpenFlags.OpenExistingOnly);

                X509Certificate2Collection certCol = store.Certificates;
                // Matches on the subject distinguished name with validOnly false, so certificates
                // are not filtered by validity. If several match, the first is used.
                X509Certificate2Collection collection =
                   (X509Certificate2Collection)certCol.Find(
                      X509FindType.FindBySubjectDistinguishedName,
                      subjectX509Cert,
                      false);

                if (collection.Count == 0)
                {
                    rtn = 2;
                    msgResultado = "Problemas no certificado digital";
                }
                else
                {

                    docX509 = collection[0];


                    string plainText = docX509.GetKeyAlgorithm().ToString(); //"1.2.840.113549.1.1.1" 

                    // Whitespace is dropped on load, so the signed document differs in formatting
                    // from XMLString; take the result from XMLDoc.
                    XmlDocument doc = new XmlDocument();
                    //Format the document to ignore white spaces.
                    doc.PreserveWhitespace = false;
                    try
                    {
                        doc.LoadXml(XMLString);

                        // Verifica se a tag a ser assinada existe é unica
                        int qtdeRefUri = doc.GetElementsByTagName(RefUri).Count;
                        // Exactly one element named RefUri is required so the Id lookup has a
                        // single target: none gives 4, two or more give 5. GetElementsByTagName
                        // compares the qualified name, so an element with a prefix does not match
                        // a bare name.
                        if (qtdeRefUri == 0)
                        {
                            rtn = 4;
                            msgResultado = "A tag de assinatura " + RefUri.Trim() + " inexiste";
                        }
                        else if (qtdeRefUri > 1)
                        {
                            rtn = 5;
                            msgResultado = "A tag de assinatura " + RefUri.Trim() + " não é unica";
                        }
                        else
                        {
                            try
                            {
                                // Create a SignedXml object.
                                SignedXml signedXml = new SignedXml(doc);

                                // Add the key to the SignedXml document 
                                signedXml.SigningKey = docX509.PrivateKey;

                                // Create a reference to be signed
                                Reference reference = new Reference();
                                // Only an attribute named exactly Id sets the reference Uri; if
                                // the element has none, Uri is left unset.
                                XmlAttributeCollection _Uri = doc.GetElementsByTagName(RefUri).Item(0).Attributes;
                                foreach (XmlAttribute _atributo in _Uri)
                                {
                                    if (_atributo.Name == "Id")
                                        reference.Uri = "#" + _atributo.InnerText;
                                }

                                // Add an enveloped transformation to the reference.
                                XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();

                                reference.AddTransform(env);

                                XmlDsigC14NTransform c14 = new XmlDsigC14NTransform();
                                reference.AddTransform(c14);

                                // Add the reference to the SignedXml object.
                                signedXml.AddReference(reference);

                                // Create a new KeyInfo object
                                KeyInfo keyInfo = new KeyInfo();

                                // Load the certificate into a KeyInfoX509Data object
                                // and add it to the KeyInfo object.
                                keyInfo.AddClause(new KeyInfoX509Data((X509Certificate)docX509));

                                // Add the KeyInfo object to the SignedXml object.
                                signedXml.KeyInfo = keyInfo;
                                // Here the signature is computed after KeyInfo is set, the reverse
                                // of the string-returning overload. Both orders give the same
                                // signature because KeyInfo is not signed.
                                signedXml.ComputeSignature();


                                // Get the XML representation of the signature and save
                                // it to an XmlElement object.
                                XmlElement xmlDigitalSignature = signedXml.GetXml();

                                // Append the element to the XML document.
                                doc.DocumentElement.AppendChild(doc.ImportNode(xmlDigitalSignature, true));

                                XMLDoc = new XmlDocument();
                                //Format the document to ignore white spaces.
                                XMLDoc.PreserveWhitespace = false;
                                // XMLDoc now refers to doc, the document just signed, so
                                // XMLDocAssinado and XMLStringAssinado return this result.
                                XMLDoc = doc;
                            }
                            catch (Exception caught)
                            {
                                rtn = 7;
                                msgResultado = "Erro: Ao assinar o documento - " + caught.Message;
                            }
                        }
                    }
                    catch (Exception caught)
                    {
                        rtn = 3;
                        msgResultado = "Erro: XML mal formado - " + caught.Message;
                    }
                }
            }
            catch (Exception caught)
            {
                rtn = 1;
                msgResultado = "Erro: Problema ao acessar o certificado digital" + caught.Message;
            }
            return rtn;
        }

        /// <summary>
        /// Signs with objCert directly, without a store lookup. Return codes and state updates
        /// match the store-based overload, except that code 2 is never returned.
        /// </summary>
        public int Assinar(X509Certificate objCert, string XMLString, string RefUri, X509Certificate2 X509Cert)
        {
            int rtn = 0;
            msgResultado = "Assinatura realizada com sucesso";

            try
            {
                string subjectX509Cert = "";
                if (X509Cert != null)
                {
                    subjectX509Cert = X509Cert.Subject.ToString();
                }


                X509Certificate2 docX509 = new X509Certificate2();
                // objCert must actually be an X509Certificate2; a plain X509Certificate makes this
                // cast throw InvalidCastException, which returns 1.
                docX509 = (X509Certificate2)objCert;

                string plainText = docX509.GetKeyAlgorithm().ToString(); //"1.2.840.113549.1.1.1" 

                XmlDocument doc = new XmlDocument();
                //Format the document to ignore white spaces.
                doc.PreserveWhitespace = false;
                try
                {
                    doc.LoadXml(XMLString);

                    // Verifica se a tag a ser assinada existe é unica
                    int qtdeRefUri = doc.GetElementsByTagName(RefUri).Count;
                    // Same uniqueness rule as the store-based overload: 4 when the tag is absent,
                    // 5 when it repeats.
                    if (qtdeRefUri == 0)
                    {
                        rtn = 4;
                        msgResultado = "A tag de assinatura " + RefUri.Trim() + " inexiste";
                    }
                    else if (qtdeRefUri > 1)
                    {
                        rtn = 5;
                        msgResultado = "A tag de assinatura " + RefUri.Trim() + " não é unica";
                    }
                    else
                    {
                        // Any failure while building or computing the signature ends here with
                        // code 7. A certificate without a private key is one case, since
                        // SigningKey is then null and ComputeSignature throws. XMLDoc is not
                        // changed on that path.
                        try
                        {
                            // Create a SignedXml object.
                            SignedXml signedXml = new SignedXml(doc);

                            // Add the key to the SignedXml document 
                            signedXml.SigningKey = docX509.PrivateKey;

                            // Create a reference to be signed
                            Reference reference = new Reference();
                            XmlAttributeCollection _Uri = doc.GetElementsByTagName(RefUri).Item(0).Attributes;
                            foreach (XmlAttribute _atributo in _Uri)
                            {
                                if (_atributo.Name == "Id")
                                    reference.Uri = "#" + _atributo.InnerText;
                            }


                            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();

                            reference.AddTransform(env);

                            XmlDsigC14NTransform c14 = new XmlDsigC14NTransform();
                            reference.AddTransform(c14);

                            // Add the reference to the SignedXml object.
                            signedXml.AddReference(reference);

                            // Create a new KeyInfo object
                            KeyInfo keyInfo = new KeyInfo();

                            // Load the certificate into a KeyInfoX509Data object
                            // and add it to the KeyInfo object.
                            keyInfo.AddClause(new KeyInfoX509Data((X509Certificate)docX509));

                            // Add the KeyInfo object to the SignedXml object.
                            signedXml.KeyInfo = keyInfo;
                            signedXml.ComputeSignature();


                            // Get the XML representation of the signature and save
                            // it to an XmlElement object.
                            XmlElement xmlDigitalSignature = signedXml.GetXml();

                            // Append the element to the XML document.
                            doc.DocumentElement.AppendChild(doc.ImportNode(xmlDigitalSignature, true));

                            XMLDoc = new XmlDocument();
                            //Format the document to ignore white spaces.
                            XMLDoc.PreserveWhitespace = false;
                            // On success XMLDoc becomes this signed document and replaces any
                            // earlier result.
                            XMLDoc = doc;
                        }
                        catch (Exception caught)
                        {
                            rtn = 7;
                            msgResultado = "Erro: Ao assinar o documento - " + caught.Message;
                        }
                    }
                }
                catch (Exception caught)
                {
                    rtn = 3;
                    msgResultado = "Erro: XML mal formado - " + caught.Message;
                }

            }
            catch (Exception caught)
            {
                rtn = 1;
                msgResultado = "Erro: Problema ao acessar o certificado digital" + caught.Message;
            }
            return rtn;
        }

        /// <summary>
        /// Retorna o objeto XmlDcoument depois do xml assinado.
        /// </summary>
        /// <value>Objeto XmlDocument do retorno da assinatura</value>
        public System.Xml.XmlDocument XMLDocAssinado
        {
            get
            {
                // Null until an int-returning Assinar succeeds; the string-returning overload
                // never sets it.
                return XMLDoc;
            }
        }

        public string XMLStringAssinado
        {
            get
            {
                // Reads OuterXml of the stored document, so it throws NullReferenceException until
                // an int-returning Assinar has succeeded.
                return XMLDoc.OuterXml;
            }
        }
        #endregion

    }
}
