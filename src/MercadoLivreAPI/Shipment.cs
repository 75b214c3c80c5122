/*
 * Holds a shipment record deserialized from Mercado Livre shipment JSON, and runs two operations
 * that are keyed by a shipment code: saving the shipping label to disk, and forwarding an invoice
 * to an integration endpoint. Both operations first validate the access token. Each then loads the
 * shipment's current state through Order.CarregaInformacoesEntrega into a fresh Shipment, not this
 * instance, and proceeds only when the status/substatus pair allows it. CarregaEtiqueta gates on
 * ChecaEtiqueta, downloads the label and marks the sale order printed. EnviaNfe polls
 * ChecaStatusEnvioNFe until sending is allowed, calls the endpoint through lerRetorno and turns
 * its error code into a user message. Results come back through the out string strRetorno or as
 * exceptions, and failures are recorded through RegistraLog.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

namespace lormero.Negocio.MercadoLivreAPI
{

    public class Shipment
    {
        /// <summary>
        /// Backing fields for the JSON-mapped properties below; reading or setting a field directly
        /// gives the same value as going through its property. Because these fields are public,
        /// Json.NET's default member rules also serialize them under their own v_ names next to the
        /// mapped keys.
        /// </summary>
        public string v_substatus;
        public string v_status;
        public string v_site_id;
        public decimal v_base_cost;
        public decimal v_order_cost;
        public long v_order_id;
        public string v_created_by;
        public string v_mode;
        public long v_id;
        public StatusHistory v_status_history;
        public List<SubstatusHistory> v_substatus_history;
        public string v_date_created;
        public string v_last_updated;
        public string v_tracking_number;
        public string v_tracking_method;
        public string v_service_id;
        public string v_carrier_info;
        public long v_sender_id;
        public string v_type;
        public string v_logistic_type;
        public string v_application_id;
        public string v_return_tracking_number;
        public CostComponents v_CostComponents;
        public SenderAddress v_sender_address;
        public string v_receiver_id;
        public ReceiverAddress v_receiver_address;
        public List<ShippingItem> v_shipping_items;
        public ShippingOption v_shipping_option;
        public string v_comments;
        public string v_date_first_printed;
        public string v_market_place;
        public string v_return_details;
        public List<string> v_tags;

        /// <summary>
        /// Each property pairs a JSON key from the shipment payload with one backing field, so
        /// deserialization fills the fields through these setters.
        /// </summary>
        [JsonProperty("id")]
        public long Id
        {
            get { return v_id; }
            set { v_id = value; }
        }

        [JsonProperty("mode")]
        public string Mode
        {
            get { return v_mode; }
            set { v_mode = value; }
        }

        [JsonProperty("created_by")]
        public string CreatedBy
        {
            get { return v_created_by; }
            set { v_created_by = value; }
        }

        [JsonProperty("order_id")]
        public long OrderId
        {
            get { return v_order_id; }
            set { v_order_id = value; }
        }

        [JsonProperty("order_cost")]
        public decimal OrderCost
        {
            get { return v_order_cost; }
            set { v_order_cost = value; }
        }

        [JsonProperty("base_cost")]
        public decimal BaseCost
        {
            get { return v_base_cost; }
            set { v_base_cost = value; }
        }

        [JsonProperty("site_id")]
        public string SiteId
        {
            get { return v_site_id; }
            set { v_site_id = value; }
        }

        [JsonProperty("status")]
        public string Status
        {
            get { return v_status; }
            set { v_status = value; }
        }

        [JsonProperty("substatus")]
        public string Substatus
        {
            get { return v_substatus; }
            set { v_substatus = value; }
        }

        /// <summary>
        /// status_history maps to a single object while substatus_history maps to a list, so the
        /// payload must supply an object and an array respectively.
        /// </summary>
        [JsonProperty("status_history")]
        public StatusHistory StatusHistory
        {
            get { return v_status_history; }
            set { v_status_history = value; }
        }

        [JsonProperty("substatus_history")]
        public List<SubstatusHistory> SubstatusHistory
        {
            get { return v_substatus_history; }
            set { v_substatus_history = value; }
        }

        [JsonProperty("date_created")]
        public string DateCreated
        {
            get { return v_date_created; }
            set { v_date_created = value; }
        }

        [JsonProperty("last_updated")]
        public string LastUpdated
        {
            get { return v_last_updated; }
            set { v_last_updated = value; }
        }

        [JsonProperty("tracking_number")]
        public string TrackingNumber
        {
            get { return v_tracking_number; }
            set { v_tracking_number = value; }
        }

        [JsonProperty("tracking_method")]
        public string TrackingMethod
        {
            get { return v_tracking_method; }
            set { v_tracking_method = value; }
        }

        [JsonProperty("service_id")]
        public string ServiceId
        {
            get { return v_service_id; }
            set { v_service_id = value; }
        }

        [JsonProperty("carrier_info")]
        public string CarrierInfo
        {
            get { return v_carrier_info; }
            set { v_carrier_info = value; }
        }

        [JsonProperty("sender_id")]
        public long SenderId
        {
            get { return v_sender_id; }
            set { v_sender_id = value; }
        }

        [JsonProperty("sender_address")]
        public SenderAddress SenderAddress
        {
            get { return v_sender_address; }
            set { v_sender_address = value; }
        }

        /// <summary>
        /// ReceiverId is a string while SenderId is a long, so the two ids are not directly
        /// comparable without conversion.
        /// </summary>
        [JsonProperty("receiver_id")]
        public string ReceiverId
        {
            get { return v_receiver_id; }
            set { v_receiver_id = value; }
        }

        [JsonProperty("receiver_address")]
        public ReceiverAddress ReceiverAddress
        {
            get { return v_receiver_address; }
            set { v_receiver_address = value; }
        }

        [JsonProperty("shipping_items")]
        public List<ShippingItem> ShippingItems
        {
            get { return v_shipping_items; }
            set { v_shipping_items = value; }
        }

        [JsonProperty("shipping_option")]
        public ShippingOption ShippingOption
        {
            get { return v_shipping_option; }
            set { v_shipping_option = value; }
        }

        [JsonProperty("comments")]
        public string Comments
        {
            get { return v_comments; }
            set { v_comments = value; }
        }

        [JsonProperty("date_first_printed")]
        public string DateFirstPrinted
        {
            get { return v_date_first_printed; }
            set { v_date_first_printed = value; }
        }

        [JsonProperty("market_place")]
        public string MarketPlace
        {
            get { return v_market_place; }
            set { v_market_place = value; }
        }

        [JsonProperty("return_details")]
        public string ReturnDetails
        {
            get { return v_return_details; }
            set { v_return_details = value; }
        }

        [JsonProperty("tags")]
        public List<string> Tags
        {
            get { return v_tags; }
            set { v_tags = value; }
        }

        [JsonProperty("type")]
        public string Type
        {
            get { return v_type; }
            set { v_type = value; }
        }

        [JsonProperty("logistic_type")]
        public string LogisticType
        {
            get { return v_logistic_type; }
            set { v_logistic_type = value; }
        }

        [JsonProperty("application_id")]
        public string ApplicationId
        {
            get { return v_application_id; }
            set { v_application_id = value; }
        }

        [JsonProperty("return_tracking_number")]
        public string ReturnTrackingNumber
        {
            get { return v_return_tracking_number; }
            set { v_return_tracking_number = value; }
        }

        /// <summary>
        /// The backing field here is v_CostComponents, the one field whose name does not follow its
        /// JSON key.
        /// </summary>
        [JsonProperty("cost_components")]
        public CostComponents CostComponents
        {
            get { return v_CostComponents; }
            set { v_CostComponents = value; }
        }

        /// <summary>
        /// Downloads the label for shipment codigoEntrega into a file named after the sale order,
        /// then marks that order printed. strRetorno is "OK" on success, or a user message when the
        /// token is rejected, the label is not yet available, or the error message contains "400";
        /// any other failure is logged and rethrown. caminho is concatenated directly, so it must
        /// end with a path separator: caminho "C:\etq\" with order "123" and PDF gives
        /// "C:\etq\123_2.pdf".
        /// </summary>
        public void CarregaEtiqueta(string token, string codigoEntrega, string caminho, bool ImprimeEtiquetaFormatoZPL, string codigoPedidoVenda, int codigoUsuario, out string strRetorno)
        {
            string url = string.Empty;
            bool DadosFiscaisLiberados = false;
            lormero.Negocio.MercadoLivreAPI.Token tk = new MercadoLivreAPI.Token();
            clsSystax objLog = new clsSystax();
            try
            {
                // A rejected token skips both the status check and the download.
                if (tk.ValidaToken(token))
                {
                    // The download is attempted only when ChecaEtiqueta finds the shipment outside
                    // every blocked status and substatus. An exception from ChecaEtiqueta falls
                    // into the rethrowing branch of the catch below.
                    DadosFiscaisLiberados = ChecaEtiqueta(token, codigoEntrega);
                    if (DadosFiscaisLiberados)
                    {
                        // response_type selects the label format: zpl2 when
                        // ImprimeEtiquetaFormatoZPL is set, otherwise pdf. The saved file's
                        // extension follows the same flag, as zip or pdf.
                        url = "https://api.mercadolibre.com/shipment_labels?shipment_ids=" + codigoEntrega + "&response_type=" + (ImprimeEtiquetaFormatoZPL ? "zpl2" : "pdf");

                        HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                        request.Method = "GET";
                        request.Headers.Add("Authorization", "Bearer " + token);
                        // GetResponse throws a WebException for an HTTP error status, and the
                        // catch below inspects that exception's message for "400".
                        HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                        // The old file is deleted first because File.OpenWrite does not truncate,
                        // so a shorter label written over a longer one would keep the previous
                        // file's trailing bytes.
                        if (File.Exists(caminho + codigoPedidoVenda.ToString() + "_2." + (ImprimeEtiquetaFormatoZPL ? "zip" : "pdf")))
                        {
                            File.Delete(caminho + codigoPedidoVenda.ToString() + "_2." + (ImprimeEtiquetaFormatoZPL ? "zip" : "pdf"));
                        }
                        using (Stream output = File.OpenWrite(caminho + codigoPedidoVenda.ToString() + "_2." + (ImprimeEtiquetaFormatoZPL ? "zip" : "pdf")))
                        using (Stream input = response.GetResponseStream())
                        {
                            // Copies the body in 8 KB chunks until Read returns 0, so the label is
                            // written whole regardless of its size.
                            byte[] buffer = new byte[8192];
                            int bytesRead;
                            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                output.Write(buffer, 0, bytesRead);
                            }
                        }

                        //Atualizar o status do pedido de venda como impresso
                        lormero.Negocio.Segmento.Terceirista.clsPedidoVenda objPedidoVenda = new Segmento.Terceirista.clsPedidoVenda();
                        // Runs only after the file is fully written, so a failed download leaves
                        // the order unmarked. A non-numeric codigoPedidoVenda makes
                        // Convert.ToInt32 throw here, after the file already exists, and that
                        // exception reaches the rethrowing branch of the catch.
                        objPedidoVenda.AlterarImpresso(Convert.ToInt32(codigoPedidoVenda), true, codigoUsuario);

                        strRetorno = "OK";
                    }
                    else
                    {
                        strRetorno = "Etiqueta não se encontra disponível para impressão";
                    }
                }
                else
                {
                    strRetorno = "Falha ao conectar com a conta do MercadoLivre";
                }
            }
            catch (Exception ex)
            {
                // Both branches log the same entry. A message containing "400" is reported to the
                // caller through strRetorno without throwing; any other error is rethrown with its
                // message prefixed.
                if (ex.Message.Contains("400"))
                {
                    objLog.RegistraLog("MercadoLivreAPI", 1, DateTime.Now, "Integração MLB", "NOK",
                        "Falha na impressão da etiqueta", ex.Message,
                        "Código de Entrega: " + Convert.ToString(codigoEntrega) + ".");
                    strRetorno = "Falha ao imprimir etiqueta, verifique o status e o tipo de etiqueta do pedido.";
                }
                else
                {
                    objLog.RegistraLog("MercadoLivreAPI", 1, DateTime.Now, "Integração MLB", "NOK",
                        "Falha na impressão da etiqueta", ex.Message,
                        "Código de Entrega: " + Convert.ToString(codigoEntrega) + ".");
                    throw new Exception("Erro ao Carregar a Etiqueta, " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns true only when the status is absent from the first list and the substatus is
        /// absent from the second, with both compared in upper case. Example:
        /// "ready_to_ship"/"ready_to_print" returns true; status "shipped" returns false whatever
        /// the substatus; "ready_to_ship"/"invoice_pending" returns false because of the substatus.
        /// </summary>
        public bool ChecaEtiqueta(string token, string codigoEntrega)
        {
            clsSystax objLog = new clsSystax();
            try
            {
                lormero.Negocio.MercadoLivreAPI.Shipment obj = new lormero.Negocio.MercadoLivreAPI.Shipment();
                lormero.Negocio.MercadoLivreAPI.Order objOrder = new lormero.Negocio.MercadoLivreAPI.Order();
                // The loaded shipment replaces the empty one created above, so the check uses the
                // state returned by CarregaInformacoesEntrega, not this instance.
                obj = objOrder.CarregaInformacoesEntrega(token, codigoEntrega.ToString());
                List<string> listStatus = new List<string>(6);
                listStatus.Add("PENDING");
                listStatus.Add("HANDLING");
                listStatus.Add("SHIPPED");
                listStatus.Add("DELIVERED");
                listStatus.Add("NOT_DELIVERED");
                listStatus.Add("CANCELLED");
                List<string> listSubStatus = new List<string>(5);
                listSubStatus.Add("WAITING_FOR_CARRIER_AUTHORIZATION");
                listSubStatus.Add("INVOICE_PENDING");
                listSubStatus.Add("DROPPED_OFF");
                listSubStatus.Add("PICKED_UP");
                listSubStatus.Add("UNDER_REVIEW");
                // A null Status or Substatus throws here. Like any failure while loading, it is
                // logged and replaced by a generic exception in the catch.
                if (!listStatus.Contains(obj.Status.ToUpper().ToString()) && !listSubStatus.Contains(obj.Substatus.ToString().ToUpper()))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                objLog.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Checa Etiqueta",
                    "NOK", "Erro ao tentanr checar os status do pedido.", ex.Message,
                    "Código de entrada do pedido E-commerce: " + codigoEntrega);
                // The original message is kept only in the log; callers receive this fixed text.
                throw new Exception("Não foi possível consultar o Status/SubStatus do pedido.");
            }
        }

        /// <summary>
        /// Returns true only for status READY_TO_SHIP together with substatus INVOICE_PENDING,
        /// compared in upper case. Whatever the status, substatus READY_TO_PRINT or
        /// READY_FOR_PICKUP throws, with a message saying the label is already available or the
        /// invoice was already sent. Any other combination returns false, so a caller can poll
        /// again.
        /// </summary>
        public bool ChecaStatusEnvioNFe(string token, string codigoEntrega)
        {
            try
            {
                lormero.Negocio.MercadoLivreAPI.Shipment obj = new lormero.Negocio.MercadoLivreAPI.Shipment();
                lormero.Negocio.MercadoLivreAPI.Order objOrder = new lormero.Negocio.MercadoLivreAPI.Order();
                obj = objOrder.CarregaInformacoesEntrega(token, codigoEntrega);
                List<string> listStatus = new List<string>(6);
                listStatus.Add("READY_TO_SHIP");
                List<string> listSubStatus = new List<string>(5);
                listSubStatus.Add("INVOICE_PENDING");
                if (listStatus.Contains(obj.Status.ToUpper().ToString()) && listSubStatus.Contains(obj.Substatus.ToString().ToUpper()))
                {
                    return true;
                }
                else
                {
                    if (obj.Substatus.ToString().ToUpper() == "READY_TO_PRINT")
                    {
                        throw new Exception("Etiqueta já disponível para impressão.");
                    }
                    else if (obj.Substatus.ToString().ToUpper() == "READY_FOR_PICKUP")
                    {
                        throw new Exception("Nfe Já Enviada ao Meli.");
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception carrying only the message, so EnviaNfe sees the
                // text but not the original exception type.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Sends invoice codigoNotaFiscal for shipment codigoEntrega to the integration endpoint,
        /// together with the CNPJ, integration token and company code from the static
        /// configuration. Those values are read before the token check and outside the try, so a
        /// missing configuration throws without being logged. A response code of "1" sets
        /// strRetorno to "OK"; any other code sets a translated message and does not throw.
        /// </summary>
        public void EnviaNfe(string token, string codigoEntrega, string codigoNotaFiscal, out string strRetorno)
        {
            clsSystax objLog = new clsSystax();
            clsConfiguracaoSistema objConfig = clsStaticConfiguracaoSistema.objConfig;
            lormero.Negocio.MercadoLivreAPI.Token tk = new MercadoLivreAPI.Token();
            string url = string.Empty;
            string parmCnpj = objConfig.NumeroCnpj;
            string parmToken = objConfig.TokenIntegracaoAPIlormeRo;
            int parmcodigoEmpresa = objConfig.CodigoEmpresa;
            if (tk.ValidaToken(token))
            {
                try
                {
                    // Verifica se o Status do pedido foi alterado para permitir envio da NFe
                    var erroQtdTentativas = 0;
                    // Polls until sending is allowed. The counter is tested before it is
                    // incremented, so the check runs at most 61 times, with 60 one-second sleeps
                    // between checks (about a minute) before the timeout exception. Any exception
                    // from ChecaStatusEnvioNFe ends the loop at once and goes to the catch.
                    while (true)
                    {
                        if (ChecaStatusEnvioNFe(token, codigoEntrega) == true)
                        {
                            break;
                        }
                        if (erroQtdTentativas == 60)
                        {
                            throw new Exception("Status do Pedido não foi atualizado pelo Mercado Livre");
                        }
                        erroQtdTentativas = erroQtdTentativas + 1;
                        System.Threading.Thread.Sleep(1000);
                    }


                    // Any AmbienteNFe value other than TipoAmbiente.Producao selects the
                    // homologation endpoint.
                    if (clsParametrosSistema.AmbienteNFe == (int)TipoAmbiente.Producao)
                    {
                        url = "https://www.erp-vendor.example/Integracao/api/Venda";
                    }
                    else
                    {
                        url = "https://homologacao.erp-vendor.example/Integracao/api/Venda";
                    }

                    NameValueCollection values = new NameValueCollection();
                    values.Add("tokenMLB", token);
                    values.Add("codigoNotaFiscal", codigoNotaFiscal);
                    values.Add("ShippmentID", Convert.ToString(codigoEntrega));
                    values.Add("CNPJ", parmCnpj);
                    values.Add("token", parmToken);
                    values.Add("codigoEmpresa", Convert.ToString(parmcodigoEmpresa));

                    // Joins the pairs in insertion order as name=value segments separated by &,
                    // giving
                    // tokenMLB=…&codigoNotaFiscal=…&ShippmentID=…&CNPJ=…&token=…&codigoEmpresa=….
                    List<string> args = new List<string>();
                    foreach (string name in values)
                    {
                        args.Add(name + "=" + values[name]);
                    }
                    string queryString = string.Join("&", args.ToArray());

                    // This setting is process-wide: it fixes the allowed protocols for every later
                    // connection made through ServicePointManager in the application domain, not
                    // just for this request.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    HttpWebRequest request = WebRequest.Create(url + "?" + queryString) as HttpWebRequest;
                    request.AllowAutoRedirect = true;
                    request.CookieContainer = new CookieContainer();
                    request.Method = "GET";
                    // An HTTP error status makes GetResponse throw into the catch, so only a
                    // success response reaches lerRetorno.
                    WebResponse response = request.GetResponse() as HttpWebResponse;
                    string resultado = lerRetorno(response);

                    Retorno retorno = new Retorno();
                    // An empty body deserializes to null, and the CodigoRetorno access below then
                    // throws into the catch.
                    retorno = JsonConvert.DeserializeObject<Retorno>(resultado);

                    if (retorno.CodigoRetorno == "1")
                    {
                        objLog.RegistraLog("ECOMMERCE", 0, DateTime.Now, "Cadastro de NFe no e-commerce",
                            "OK", "NFe enviada com sucesso",
                            "Pedido: " + codigoEntrega.ToString(),
                            codigoNotaFiscal.ToString());
                        strRetorno = "OK";
                    }
                    else
                    {
                        objLog.RegistraLog("ECOMMERCE", 0, DateTime.Now, "Cadastro de NFe no e-commerce",
                            "NOK", "Não foi possível enviar a NFe",
                            retorno.ValorRetorno,
                            codigoNotaFiscal.ToString());

                        // Maps the error code found in ValorRetorno to a Portuguese message
                        // through an upper-case substring test, and the first match wins, so order
                        // matters. INVALID_SENDER_IE_FOR_STATE is tested before INVALID_SENDER_IE
                        // because the shorter code is contained in the longer one and would
                        // capture it. Unmatched codes get the generic message, and a null
                        // ValorRetorno throws into the catch.
                        string mensagem = string.Empty;

                        if (retorno.ValorRetorno.ToUpper().Contains("SHIPMENT_INVOICE_ALREADY_SAVED"))
                        {
                            mensagem = "Já existe uma nota fiscal salva para o envio informado.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("DUPLICATED_FISCAL_KEY"))
                        {
                            mensagem = "Já existe uma nota fiscal salva com a chave fiscal informada.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("WRONG_INVOICE_DATE"))
                        {
                            mensagem = "A data informada na nota fiscal é inválida.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("WRONG_SENDER_ZIPCODE"))
                        {
                            mensagem = "O CEP do vendedor informado na nota fiscal é inválido ou nulo.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("WRONG_RECEIVER_ZIPCODE"))
                        {
                            mensagem = "O CEP do comprador informado na nota fiscal é inválido ou nulo.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("WRONG_RECEIVER_CNPJ"))
                        {
                            mensagem = "O CNPJ do comprador informado na nota fiscal é inválido ou nulo.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("WRONG_RECEIVER_CPF"))
                        {
                            mensagem = "O CPF do comprador informado na nota fiscal é inválido ou nulo.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("WRONG_RECEIVER_STATE_TAX"))
                        {
                            mensagem = "A Inscrição Estadual do comprador informada na nota fiscal é inválida ou nula.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("INVALID_USER"))
                        {
                            mensagem = "Você não tem permissão para realizar operações no envio informado.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("SELLER_NOT_ALLOWED_TO_IMPORT_NFE"))
                        {
                            mensagem = "Você não tem permissão para realizar a importação de NF-e.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("SHIPMENT_INVOICE_SHOULD_CONTAIN_COMPANY_STATE_TAX_ID"))
                        {
                            mensagem = "A Inscrição Estadual do comprador não foi informada na nota fiscal.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("INVALID_STATE_TAX_ID"))
                        {
                            mensagem = "A Inscrição Estadual do comprador informada na nota fiscal é inválida ou nula.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("INVALID_OPERATION_FOR_SITE_ID"))
                        {
                            mensagem = "Operação inválida para a região informada.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("ERROR_PARSE_INVOICE_DATA"))
                        {
                            mensagem = "Erro ao converter dados da nota fiscal para json.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("INVALID_CALLER_ID"))
                        {
                            mensagem = "Caller Id informado é inválido ou não foi informado.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("SENDER_IE_NOT_FOUND"))
                        {
                            mensagem = "O cnpj do vendedor não está cadastrado na Sefaz como contribuinte ou está bloqueado.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("INVALID_SENDER_IE_FOR_STATE"))
                        {
                            mensagem = "A inscrição estadual do vendedor é inválida para o estado cadastrado.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("INVALID_SENDER_IE"))
                        {
                            mensagem = "A inscrição estadual do vendedor é diferente da cadastrada junto à Sefaz.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("DIFFERENT_STATE_NFE_SHIPMENT_ORIGIN"))
                        {
                            mensagem = "A UF da nota é diferente do estado de origem do envio.";
                        }
                        else if (retorno.ValorRetorno.ToUpper().Contains("NFE_ORDER_VALUE_DIVERGENCE"))
                        {
                            mensagem = "O valor da nota fiscal diverge do valor total dos itens do pedido.";
                        }
                        else
                        {
                            mensagem = "Ocorreu um erro ao tentar enviar a Nfe ao Mercado Livre.";
                        }

                        // This path logs but does not throw, so callers must compare strRetorno
                        // with "OK" to detect a rejected invoice.
                        strRetorno = mensagem.ToString();
                    }
                }
                catch (Exception ex)
                {
                    // The polling timeout, endpoint errors and parse or mapping failures are all
                    // logged with the invoice code and reach the caller as plain Exceptions
                    // carrying only their message.
                    objLog.RegistraLog("ECOMMERCE", 2, DateTime.Now, "Cadastro de NFe no e-commerce",
                        "NOK", "Falha ao cadastrar NFe no e-commerce", ex.Message,
                        codigoNotaFiscal.ToString());
                    throw new Exception(ex.Message);
                }
            }
            else
            {

                // A rejected token is logged and then thrown, unlike CarregaEtiqueta, which
                // reports the same case only through strRetorno.
                strRetorno = "Falha ao conectar com a conta do MercadoLivre";
                objLog.RegistraLog("ECOMMERCE", 2, DateTime.Now, "Cadastro de NFe no e-commerce", "NOK",
                     "Falha ao conectar com a conta do MercadoLivre", "Erro ao Validar o Login",
                     codigoNotaFiscal.ToString());
                throw new Exception("Falha ao conectar com a conta do MercadoLivre");
            }

        }

        /// <summary>
        /// Reads the whole response body as UTF-8 text. The using block disposes the response
        /// stream after reading, whether or not reading fails, and read errors are rethrown as
        /// plain Exceptions with only their message.
        /// </summary>
        public String lerRetorno(WebResponse response)
        {
            String resultado = String.Empty;
            using (Stream data = response.GetResponseStream())
            {
                try
                {
                    StreamReader res = new StreamReader(data, System.Text.Encoding.UTF8);
                    resultado = res.ReadToEnd();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return resultado;
        }

    }
}
