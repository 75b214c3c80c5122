/*
 * Connects the ERP to an e-commerce store's REST API. Each call gets an access token from
 * Token.MontaRequest and builds its request by hand as a query string plus a JSON body.
 * buscaPedidos pages through paid orders in several store statuses and fetches each complete
 * order. It inserts the order as an ERP sales order unless one already carries the store code, and
 * can then push an integration status back through atualizaStatus. atualizaEstoque sends computed
 * stock to the matching products and variants, then repeats it for partner companies through
 * atualizaEstoqueFilial, while RegistraColeta and cadastrarNotaFiscal send shipment and invoice
 * data. Root is also the JSON shape of the API's list responses, so every list call deserializes
 * into a fresh Root.
 */
using lormero.Negocio.Segmento.Terceirista;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Net;
using System.Web;
using System.Web.UI;
using lormero.Paginas;

namespace lormero.Negocio.TrayAPI
{
    /// <summary>
    /// Serves two roles: it is the Newtonsoft.Json target for the store's list responses, and it
    /// holds the API calls. The base type supplies CodigoUsuarioLogado, which buscaPedidos passes
    /// on when it inserts an order.
    /// </summary>
    public class Root : Ipadraopagina
    {
        /// <summary>
        /// Holds the paging block of an order list response; buscaPedidos reads Total and Limit
        /// from it to work out how many pages to request.
        /// </summary>
        private Paging v_root_paging;
        private IList<Sort> v_root_sort;
        private string[] v_root_availableFilters;
        private AppliedFilters v_root_appliedFilters;
        private List<OrderStatus> v_root_orderStatuses;
        /// <summary>
        /// Holds the order list entries; each entry wraps an Order whose Id buscaPedidos converts
        /// to int to request the complete order.
        /// </summary>
        private List<clsOrder> v_root_Orders;
        /// <summary>
        /// Holds the entries of a /products?reference= response; each entry's product.id is the
        /// publication id that receives the stock PUT.
        /// </summary>
        private List<Product> v_products;

        /// <summary>
        /// These JSON names are matched when a list response is deserialized. The same Root type is
        /// reused for order lists and product lists, so any property missing from a given response
        /// stays null.
        /// </summary>
        [JsonProperty("paging")]
        public Paging Paging
        {
            get
            {
                return v_root_paging;
            }
            set
            {
                v_root_paging = value;
            }
        }

        [JsonProperty("sort")]
        public IList<Sort> Sort
        {
            get
            {
                return v_root_sort;
            }
            set
            {
                v_root_sort = value;
            }
        }

        [JsonProperty("availableFilters")]
        public string[] AvailableFilters
        {
            get
            {
                return v_root_availableFilters;
            }
            set
            {
                v_root_availableFilters = value;
            }
        }

        [JsonProperty("appliedFilters")]
        public AppliedFilters AppliedFilters
        {
            get
            {
                return v_root_appliedFilters;
            }
            set
            {
                v_root_appliedFilters = value;
            }
        }

        [JsonProperty("OrderStatuses")]
        public List<OrderStatus> OrderStatuses
        {
            get { return v_root_orderStatuses; }
            set { v_root_orderStatuses = value; }
        }

        [JsonProperty("Orders")]
        public List<clsOrder> Orders
        {
            get { return v_root_Orders; }
            set { v_root_Orders = value; }
        }

        /// <summary>
        /// The property name is lower-case but the JSON key is "Products"; callers read it as
        /// root.products.
        /// </summary>
        [JsonProperty("Products")]
        public List<Product> products
        {
            get { return v_products; }
            set { v_products = value; }
        }

        string[] v_status = new string[3];

        #region buscaPedidos
        /// <summary>
        /// Busca os pedidos no e-commerce para realizar a integração
        /// </summary>
        /// <param name="urlWebService"></param>
        /// <param name="codigoIntegracao"></param>
        /// <param name="chaveWebService"></param>
        /// <param name="identificadorWebService"></param>
        /// <param name="loginWebService"></param>
        /// <param name="plataformaEcommerce"></param>
        /// <returns></returns>
        public string buscaPedidos(string urlWebService, int codigoIntegracao, string chaveWebService, string identificadorWebService, string loginWebService, string plataformaEcommerce)
        {
            // respostaSucesso gets one line per order inserted into the ERP, and resposta gets one
            // line per failure; which of the two is empty decides the final message and whether an
            // email goes out.
            string respostaSucesso = string.Empty;
            string resposta = string.Empty;
            // These keep whatever the last processed order left in them, and the summary email
            // quotes them.
            int codigoPedido = int.MinValue;
            int codigoPedidoVenda = int.MinValue;
            string acessToken = string.Empty;

            clsSystax clsLog = new clsSystax();

            #region [Monta Request]
            // A token failure is logged and rethrown as a new Exception, so no order request is
            // ever made without a token.
            try
            {
                Token token = new Token();
                acessToken = token.MontaRequest(chaveWebService, identificadorWebService, loginWebService, urlWebService);
                // MontaStatus is called with the fresh token before any order request; its result
                // is not kept here.
                token.MontaStatus(acessToken, urlWebService);
            }
            catch (Exception ex)
            {
                clsLog.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.FALHA, DateTime.Now, "Montagem da requisição para API", "NOK", "Falha ao montar requisição", ex.Message, "Plataforma: " + plataformaEcommerce);
                throw new Exception("Falha ao montar requisição: " + ex.Message);
            }
            #endregion

            #region [Recupera Pedidos]
            string url = string.Empty;
            url = urlWebService + "/orders/statuses/";
            NameValueCollection parameters = new NameValueCollection();
            List<string> p = new List<string>();
            string paramImplode = string.Empty;
            WebRequest request;
            WebResponse response;
            System.IO.Stream dataStream;
            System.IO.StreamReader reader;
            string retorno = string.Empty;
            Page page = new Page();

            clsConfiguracaoSistema clsConfig = new clsConfiguracaoSistema();
            clsConfig.Carregar();
            // The company whose NF-e parameters are loaded comes from the session key
            // "v_admin_empresa_codigo", read through a new Page, so this method relies on the
            // current web request's session.
            clsConfig.CarregarParametrosNFe(Convert.ToInt32(page.Session["v_admin_empresa_codigo"]));

            // Each of these store statuses is queried on its own with its own paging pass, in
            // array order, so orders are handled status by status.
            string[] status = { "A ENVIAR","A ENVIAR YAPAY", "AGUARDANDO YAPAY", "A ENVIAR VINDI" };

            clsParametrosEcommerce clsEcommerce = new clsParametrosEcommerce();
            // codigoIntegracao selects the integration parameters used below: the look-back days,
            // whether to set a status and which one, and the notification flag and recipient.
            clsEcommerce.Carregar(codigoIntegracao);

            // The same variable is overwritten by every list page's deserialization; only its
            // Paging and Orders are read after each call.
            Root root = new Root();
            for (int i = 0; i < status.Length; i++)
            {
                retorno = string.Empty;
                int paginaAtual = 1;
                int totalPaginas = 0;
                int proximaPagina = 0;

                // URL, parameters and list are shared with the inner loops, so they are rebuilt
                // from scratch for each status.
                url = urlWebService + "/orders";
                paramImplode = string.Empty;
                parameters.Clear();
                parameters.Add("access_token", acessToken);
                parameters.Add("sort", "id_desc");
                // Sends today minus quantidadeDiasConsultaPedidos days as yyyy-MM-dd; a setting of
                // 7 sends the date one week before today.
                parameters.Add("date", DateTime.Now.AddDays(-clsEcommerce.quantidadeDiasConsultaPedidos).ToString("yyyy-MM-dd"));
                parameters.Add("has_payment", "1");
                parameters.Add("status", status[i].ToString());
                parameters.Add("page", "1");

                p.Clear();

                // Enumerating a NameValueCollection yields keys in insertion order, giving
                // access_token, sort, date, has_payment, status and page. The values are joined
                // without HttpUtility.UrlEncode, unlike the complete-order and update requests.
                foreach (string pc in parameters)
                {
                    p.Add(pc + "=" + parameters[pc]);
                }

                paramImplode = string.Join("&", p.ToArray());

                request = WebRequest.Create(url + "?" + paramImplode);
                request.Credentials = CredentialCache.DefaultCredentials;
                // GetResponse throws WebException for an error HTTP status. Neither this call nor
                // the one at 227 is inside a try, so such a failure ends the whole import and no
                // summary is returned.
                response = request.GetResponse();

                // The page counts as successful only when the status description is exactly "OK".
                if (((HttpWebResponse)response).StatusDescription == "OK")
                {
                    dataStream = response.GetResponseStream();
                    reader = new System.IO.StreamReader(dataStream);
                    retorno = reader.ReadToEnd();
                    root = JsonConvert.DeserializeObject<Root>(retorno);
                    // The first request only reads the paging block: Total and Limit. The orders
                    // themselves are fetched again by the loop below, starting from the last page.
                    totalPaginas = root.Paging.Total;
                    int limit = root.Paging.Limit;
                    // Ceiling division turns item count into page count: Total 120 and Limit 50
                    // give (120+49)/50 = 3, so pages 3, 2 and 1 are requested. Total 0 gives 0,
                    // and the while loop is skipped. A Limit of 0 makes this division throw.
                    proximaPagina = (totalPaginas + limit - 1) / limit;

                    reader.Close();
                    response.Close();

                    // Counts down to page 1. With sort=id_desc the highest page number holds the
                    // lowest order ids, so lower ids are handled first.
                    while (proximaPagina >= 1)
                    {
                        url = urlWebService + "/orders";
                        retorno = string.Empty;
                        parameters.Clear();
                        parameters.Add("access_token", acessToken);
                        parameters.Add("sort", "id_desc");
                        parameters.Add("date", DateTime.Now.AddDays(-clsEcommerce.quantidadeDiasConsultaPedidos).ToString("yyyy-MM-dd"));
                        parameters.Add("has_payment", "1");
                        parameters.Add("status", status[i]);
                        parameters.Add("page", proximaPagina.ToString());

                        p.Clear();

                        foreach (string pc in parameters)
                        {
                            p.Add(pc + "=" + parameters[pc]);
                        }

                        paramImplode = string.Join("&", p.ToArray());

                        request = WebRequest.Create(url + "?" + paramImplode);
                        request.Credentials = CredentialCache.DefaultCredentials;
                        response = request.GetResponse();

                        // A page whose status description is not "OK" is skipped without logging;
                        // proximaPagina is still decremented at 357.
                        if (((HttpWebResponse)response).StatusDescription == "OK")
                        {
                            dataStream = response.GetResponseStream();
                            reader = new System.IO.StreamReader(dataStream);
                            retorno = reader.ReadToEnd();

                            root = JsonConvert.DeserializeObject<Root>(retorno);

                            reader.Close();
                            response.Close();

                            // Reset for each page, so a page with no orders leaves 0 here.
                            codigoPedido = 0;

                            // Expects the page response to contain the Orders list; each dados
                            // wraps an Order carrying the store id.
                            foreach (var dados in root.Orders)
                            {
                                // Convert.ToInt32 runs outside any try here, so a non-numeric
                                // order id ends the whole import.
                                codigoPedido = System.Convert.ToInt32(dados.Order.Id);

                                #region [Consultar Pedido Completo]
                                // The complete endpoint returns the full order, which is
                                // deserialized into RootPedidoCompleto and inserted from there.
                                url = urlWebService + "/orders/" + codigoPedido.ToString() + "/complete";

                                paramImplode = string.Empty;
                                parameters.Clear();
                                parameters.Add("access_token", acessToken);
                              
                                p.Clear();

                                foreach (string pc in parameters)
                                {
                                    // Unlike the list requests, the token value is URL-encoded
                                    // here.
                                    p.Add(pc + "=" + HttpUtility.UrlEncode(parameters[pc]));
                                }

                                paramImplode = string.Join("&", p.ToArray());

                                request = WebRequest.Create(url + "?" + paramImplode);
                                request.Credentials = CredentialCache.DefaultCredentials;
                                try
                                {
                                    // A failure here affects only this order: it is listed in
                                    // resposta and the loop moves on to the next order.
                                    response = request.GetResponse();
                                }
                                catch (Exception ex)
                                {
                                    // Closing the error response of a WebException releases its
                                    // connection before the next request is made.
                                    if (ex is WebException && ((WebException)ex).Response != null) ((WebException)ex).Response.Close();
                                    resposta += " Pedido não importado, codigo: " + codigoPedido.ToString() + " - " + ex.Message + Environment.NewLine;
                                    paginaAtual++;
                                    continue;
                                }

                                // A complete-order response whose status description is not "OK"
                                // is skipped silently, without a message in either summary.
                                if (((HttpWebResponse)response).StatusDescription == "OK")
                                {

                                    #region Salvando Pedidos 

                                    dataStream = response.GetResponseStream();
                                    reader = new System.IO.StreamReader(dataStream);
                                    retorno = reader.ReadToEnd();

                                    reader.Close();
                                    response.Close();

                                    RootPedidoCompleto pedidoCompleto = new RootPedidoCompleto();
                                    // Replaces the empty instance created on the line above with
                                    // the parsed complete order.
                                    pedidoCompleto = JsonConvert.DeserializeObject<RootPedidoCompleto>(retorno);

 
                                    #region [Cria pedido primeiro]
                                    // This try covers the lookup, the insert and the status update
                                    // for one order. Any failure inside it marks only this order
                                    // as not imported, and processing continues with the next
                                    // order.
                                    try
                                    {
                                        Segmento.Terceirista.clsPedidoVenda objPedidoVenda = new Segmento.Terceirista.clsPedidoVenda();
                                        // Looks for an existing ERP sales order carrying this
                                        // store order code. If one exists, the order is not
                                        // inserted again and only its store status update is
                                        // retried, so re-running the import over the same date
                                        // window does not create duplicates.
                                        DataTable dtbVendaSIte = objPedidoVenda.Pesquisar(int.MinValue, string.Empty, string.Empty, int.MinValue, clsPedidoVenda.eStatusPedidoVenda.TODOS, int.MinValue, int.MinValue, codigoPedido.ToString(), System.DateTime.MinValue, System.DateTime.MinValue, int.MinValue, false, clsPedidoVenda.eEcommerce.Nulo, false, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, 10, 1, string.Empty, 2, false, int.MinValue, System.DateTime.MinValue, System.DateTime.MinValue, int.MinValue, int.MinValue, false, int.MinValue, false, string.Empty, int.MinValue, int.MinValue).Tables[0];
                                        // A matching ERP order means the order was imported
                                        // before. If the status update for such an order throws,
                                        // the outer catch at 343 reports it as "não importado"
                                        // even though the ERP order exists.
                                        if (dtbVendaSIte.Rows.Count > 0)
                                        {
                                            if (clsEcommerce.atualizaStatusIntegracaoFlag && clsEcommerce.statusIntegracaoCodigo != int.MinValue)
                                                atualizaStatus(codigoPedido, clsEcommerce.statusIntegracaoCodigo, acessToken, urlWebService);
                                            paginaAtual++;
                                            continue;
                                        }
                                        else
                                        {
                                            // Inserir receives the logged-in user, the integration
                                            // code and its parameters, and returns the new ERP
                                            // sales order code quoted in respostaSucesso and in
                                            // the email.
                                            codigoPedidoVenda = pedidoCompleto.Inserir(base.CodigoUsuarioLogado, codigoIntegracao, clsEcommerce);
                                        }

                                        #region [e-Commerce - Atualiza Status de Integração]

                                        //Busca de configurações do e para atualizar o status do e-Commerce na integração:
                                        respostaSucesso += "Código Pedido ERP importado: " + codigoPedidoVenda.ToString() + " - Codigo Pedido e-Commerce: " + codigoPedido.ToString() + Environment.NewLine;

                                        #region [e-Commerce - Atualiza Status]

                                        // int.MinValue in statusIntegracaoCodigo means no status
                                        // is configured, so both the flag and a real code are
                                        // required before the store is updated.
                                        if (clsEcommerce.atualizaStatusIntegracaoFlag && clsEcommerce.statusIntegracaoCodigo != int.MinValue)
                                        {
                                            try
                                            {
                                                int valor = clsEcommerce.statusIntegracaoCodigo;
                                                // Calls the overload that takes a token and a URL,
                                                // reusing this run's token instead of reloading the
                                                // webservice data.
                                                atualizaStatus(codigoPedido, valor, acessToken, urlWebService);
                                                clsLog.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.SUCESSO, System.DateTime.Now, "Atualização de status na integração do Pedido de Venda", "OK", "Atualização de status do pedido de venda realizada com sucesso", string.Empty, "Código do pedido no e-Commerce: " + codigoPedido);
                                            }
                                            catch (Exception ex)
                                            {
                                                clsLog.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.FALHA, System.DateTime.Now, "Atualização de status na integração do Pedido de Venda", "NOK", "Problema ao efetuar atualização de status", ex.Message, "Código do pedido no e-Commerce: " + codigoPedido);
                                                // The order already exists in the ERP, so it is
                                                // listed in "resposta" as imported without the
                                                // store status update.
                                                resposta += " Pedido importado sem atualização de status no e-Commerce, codigo: " + codigoPedido.ToString() + " - " + ex.Message + Environment.NewLine;
                                            }
                                        }

                                        #endregion

                                        #endregion
                                    }
                                    catch (Exception ex)
                                    {
                                        // Catches a failure of the lookup, the insert or an update
                                        // for an existing order, and records the store code with
                                        // the exception message.
                                        resposta += " Pedido não importado, codigo: " + codigoPedido.ToString() + " - " + ex.Message + Environment.NewLine;
                                    }
                                    #endregion

                                    #endregion
                                }
                                paginaAtual++;
                                #endregion
                            }

                        }

                        // Runs after every page, whether the page succeeded or was skipped, so the
                        // loop always ends after page 1.
                        proximaPagina--;
                    }
                }
                else
                {
                    // Logged only when the first-page request for a status is not "OK"; the loop
                    // then continues with the next status.
                    clsLog.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.FALHA, System.DateTime.Now, "Busca de pedidos para integração", "NOK", "Falha na resposta da requisição à API ao buscar lista de pedidos", "Retorno da requisição: " + ((HttpWebResponse)response).StatusDescription, "Plataforma: " + plataformaEcommerce);
                }
            }
            #endregion

            #region [Retorno Final do Método]
            // There are four outcomes. Nothing happened; only successes, with an optional email;
            // only failures, prefixed and with no email; or both, with successes, a blank line,
            // then failures and an optional email.
            if (respostaSucesso == string.Empty && resposta == string.Empty)
            {
                return respostaSucesso = "Não há registro de pedidos para serem importados";
            }
            else if (respostaSucesso != string.Empty && resposta == string.Empty)
            {
                #region [e-Commerce - email] - Resumo do processo de integração, caso esteja habiltado envia e-mail
                // The email is sent only when the flag is on and a recipient is set. A send
                // failure in this branch is logged, and the summary is still returned.
                if (clsEcommerce.emailIntegracaoFlag && clsEcommerce.emailDisparoDescricao != string.Empty)
                {
                    try
                    {
                        String from = "aviso@notificacoes.example";
                        String to = clsEcommerce.emailDisparoDescricao;
                        String subject = "Novo pedido de venda incluído no e-Gestão.";
                        // Only one store number and one ERP code fit in the message; they are the
                        // values left by the last processed order, not a list of all imports.
                        String msg = "O pedido de venda do e-Commerce " + plataformaEcommerce.ToString() + ", número " + codigoPedido + ", foi incluído no e-Gestão com o código de Pedido de Venda " + codigoPedidoVenda + ".";
                        Boolean htmlEnvelopado = false;
                        clsEcommerce.envioEmail(from, to, subject, msg, htmlEnvelopado);
                    }
                    catch (Exception ex)
                    {
                        clsLog.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.FALHA, System.DateTime.Now, "Disparo de e-mail na integração dos Pedidos de Venda", "NOK", "Falha ao enviar e-mail", ex.Message, "Plataforma: " + plataformaEcommerce + ".");
                    }
                }
                #endregion
                return respostaSucesso;
            }
            else if (respostaSucesso == string.Empty && resposta != string.Empty)
            {
                // When every order failed, no email is sent and the caller receives only the
                // failure lines.
                return resposta = "Nenhum pedido foi importado. " + resposta;
            }
            else
            {
                string retornoFinal = respostaSucesso + Environment.NewLine + resposta;

                #region [e-Commerce - email]
                // Unlike the success-only branch, this send is not wrapped in a try, so an email
                // failure propagates out of buscaPedidos after all orders have been processed.
                if (clsEcommerce.emailIntegracaoFlag && clsEcommerce.emailDisparoDescricao != string.Empty)
                {
                    String from = "aviso@notificacoes.example";
                    String to = clsEcommerce.emailDisparoDescricao;
                    String subject = "Novo pedido de venda incluído no e-Gestão.";
                    String msg = "O pedido de venda do e-Commerce " + plataformaEcommerce.ToString() + ", número " + codigoPedido + ", foi incluído no e-Gestão com o código de Pedido de Venda " + codigoPedidoVenda + ".";
                    Boolean htmlEnvelopado = false;
                    clsEcommerce.envioEmail(from, to, subject, msg, htmlEnvelopado);
                }
                #endregion
                return retornoFinal;
            }
            #endregion
        }
        #endregion

        #region Atualiza Status
        /// <summary>
        /// Atualiza o status dos pedidos na plataforma de e-commerce
        /// </summary>
        /// <param name="codigoPedido"></param>
        /// <param name="codigoStatus"></param>
        public void atualizaStatus(int codigoPedido, int codigoStatus)
        {
            #region Busca Dados Webservice ECOMMERCE
            // Declara e popula os dados d webservice
            clsECommerce clsEC = new clsECommerce();
            // The endpoint and credentials come from CarregaDadosWebService called with the fixed
            // argument 10. Only the first row of DadosWebService is read, so it must contain at
            // least one row.
            clsEC.CarregaPlataformas();
            clsEC.CarregaDadosWebService(Convert.ToInt32(10));
            #endregion

            #region [Monta Request]
            string request = string.Empty;
            clsSystax clsLog = new clsSystax();
            try
            {
                Token token = new Token();
                // Arguments go in the order key, identifier, login, URL, the same order used by
                // every other MontaRequest call in this class.
                request = token.MontaRequest(clsEC.DadosWebService.Rows[0]["ds_chave_webservice"].ToString(), clsEC.DadosWebService.Rows[0]["ds_indentificador_webservice"].ToString(), clsEC.DadosWebService.Rows[0]["ds_login_webservice"].ToString(), clsEC.DadosWebService.Rows[0]["ds_url_webservice"].ToString());
            }
            catch (Exception ex)
            {
                // Logs and rethrows, so the caller sees the token failure and no status request is
                // sent.
                clsLog.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.FALHA, DateTime.Now, "Montagem da requisição para API", "NOK", "Problema ao montar requisição", "Plataforma Tray: " + ex.Message, "Código do pedido no e-Commerce: " + codigoPedido + ".");
                throw new Exception("Falha ao montar requisição: " + ex.Message);
            }
            #endregion

            string urlWebService = clsEC.DadosWebService.Rows[0]["ds_url_webservice"].ToString();

            // Delegates to the overload below with the freshly obtained token and the stored URL.
            atualizaStatus(codigoPedido, codigoStatus, request, urlWebService);


        }

        /// <summary>
        /// Atualiza o status dos pedidos na plataforma de e-commerce
        /// </summary>
        /// <param name="codigoPedido"></param>
        /// <param name="codigoStatus"></param>
        /// <param name="access"></param>
        /// <param name="urlWebService"></param>
        public void atualizaStatus(int codigoPedido, int codigoStatus, string access, string urlWebService)
        {
            clsSystax clsLog = new clsSystax();

            #region [Atualiza Status do Pedido]
            // Addresses the single order, with the token as its only query parameter, URL-encoded.
            string url = urlWebService + "/orders/" + codigoPedido.ToString();
            string impl = string.Empty;
            NameValueCollection parameters = new NameValueCollection();

            parameters.Add("access_token", access);

            List<string> p = new List<string>();
            foreach (string pc in parameters)
            {
                p.Add(pc + "=" + HttpUtility.UrlEncode(parameters[pc]));
            }

            impl = string.Join("&", p.ToArray());

            // Builds the body by concatenation: codigoStatus 5 gives {  "Order": {
            // "status_id": 5  }}. The value is an int, so no quoting or escaping is needed.
            string postData = "{";
            postData += "  \"Order\": {";
            postData += "      \"status_id\": ";
            postData += codigoStatus;
            postData += "  }";
            postData += "}";

            var request = WebRequest.Create(url + "?" + impl) as HttpWebRequest;

            // The update is a PUT with a JSON body; the access token travels in the query string,
            // not in a header.
            request.Method = "PUT";
            request.ContentType = "application/json";

            try
            {
                // Write the message body to the request stream
                System.IO.StreamWriter requestWriter = new System.IO.StreamWriter(request.GetRequestStream());

                requestWriter.Write(postData);
                // Closing the writer finishes the request body; it has to happen before
                // GetResponse, which sends the request.
                requestWriter.Close();

                // The response body is read fully and discarded; only the absence of an exception
                // counts as success.
                System.IO.StreamReader responseReader = new System.IO.StreamReader(request.GetResponse().GetResponseStream());

                responseReader.ReadToEnd();
                responseReader.Close();

                request.GetResponse().Close();

                clsLog.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.SUCESSO, System.DateTime.Now, "Atualização do status de pedido no e-Commerce", "OK", "Status do pedido Atualizado com sucesso.", "Plataforma Tray", "Código do pedido no e-Commerce: " + codigoPedido + ".");
            }
            catch (Exception ex)
            {
                // Logs and rethrows with a wrapped message. buscaPedidos catches this and records
                // the order as imported without the status update, or as not imported for an order
                // that already existed.
                clsLog.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.FALHA, System.DateTime.Now, "Envio de informações ao e-Commerce", "NOK", "Problema ao enviar atualização de status", "Plataforma Tray:" + ex.Message, "Código do pedido no e-Commerce: " + codigoPedido + ".");
                throw new Exception("Falha ao atualizar o status do Pedido de Venda no e-commerce: " + ex.Message);
            }
            #endregion

        }
        #endregion

        #region Registrar Coleta
        /// <summary>
        /// Atribui o número da coleta e a data da coleta ao pedido na plataforma do e-commerce
        /// </summary>
        /// <param name="codigoPedido"></param>
        /// <param name="CodigoColeta"></param>
        /// <param name="dataColeta"></param>
        public void RegistraColeta(int codigoPedido, string CodigoColeta, DateTime dataColeta)
        {
            #region Busca Dados Webservice ECOMMERCE
            // Declara e popula os dados d webservice
            clsECommerce clsEC = new clsECommerce();
            // Loads the same webservice row as atualizaStatus, again through the argument 10 and
            // Rows[0].
            clsEC.CarregaPlataformas();
            clsEC.CarregaDadosWebService(Convert.ToInt32(10));
            #endregion

            #region [Monta Request]
            string request = string.Empty;
            clsSystax clsLog = new clsSystax();
            try
            {
                Token token = new Token();
                request = token.MontaRequest(clsEC.DadosWebService.Rows[0]["ds_chave_webservice"].ToString(), clsEC.DadosWebService.Rows[0]["ds_indentificador_webservice"].ToString(), clsEC.DadosWebService.Rows[0]["ds_login_webservice"].ToString(), clsEC.DadosWebService.Rows[0]["ds_url_webservice"].ToString());
            }
            catch (Exception ex)
            {
                clsLog.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.FALHA, DateTime.Now, "Montagem da requisição para API", "NOK", "Problema ao montar requisição", ex.Message, codigoPedido.ToString());
                throw new Exception("Falha ao montar requisição: " + ex.Message);
            }
            #endregion

            // The PUT goes to the store's order, identified by codigoPedido.
            string url = clsEC.DadosWebService.Rows[0]["ds_url_webservice"].ToString() + "/orders/" + codigoPedido.ToString();
            string impl = string.Empty;
            NameValueCollection parameters = new NameValueCollection();


            parameters.Add("access_token", request);

            List<string> p = new List<string>();
            foreach (string pc in parameters)
            {
                p.Add(pc + "=" + HttpUtility.UrlEncode(parameters[pc]));
            }

            impl = string.Join("&", p.ToArray());

            string postData = "{";
            postData += "  \"Order\": {";
            // CodigoColeta is placed inside JSON quotes without escaping, so it must not contain a
            // double quote or a backslash, or the body becomes invalid JSON.
            postData += "      \"sending_code\": \"" + CodigoColeta + "\",";
            // Without an explicit culture, each "/" in this format string is replaced by the
            // current culture's date separator.
            postData += "      \"sending_date\": \"" + dataColeta.ToString("yyyy/MM/dd") + "\"";
            postData += "  }";
            postData += "}";

            var requestCor = WebRequest.Create(url + "?" + impl) as HttpWebRequest;

            requestCor.Method = "PUT";
            requestCor.ContentType = "application/json";

            try
            {
                // Write the message body to the request stream
                System.IO.StreamWriter requestWriter = new System.IO.StreamWriter(requestCor.GetRequestStream());

                requestWriter.Write(postData);
                requestWriter.Close();

                System.IO.StreamReader responseReader = new System.IO.StreamReader(requestCor.GetResponse().GetResponseStream());

                responseReader.ReadToEnd();
                responseReader.Close();

                requestCor.GetResponse().Close();
            }
            catch (Exception ex)
            {
                // Unlike the status update, success is not logged here; failures are logged and
                // rethrown to the caller.
                clsLog.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.FALHA, System.DateTime.Now, "Registro do número de coleta no e-commerce", "NOK", "Problema ao registrar coleta no e-commerce", ex.Message, codigoPedido.ToString());
                throw new Exception("Falha ao atualizar o status do Pedido de Venda: " + ex.Message);

            }
        }

        #endregion

        #region Atualiza Estoque
        /// <summary>
        /// Atualizar o estoque dos produtos na plataforma de e-commerce
        /// </summary>
        /// <param name="codigoInventario"></param>
        /// <param name="codigoProduto"></param>
        /// <returns></returns>
        public string atualizaEstoque(int codigoInventario, int codigoProduto)
        {
            clsECommerce ecommerce = new clsECommerce();
            clsRelatorios relatorio = new clsRelatorios();
            clsSystax log = new clsSystax();
            clsConfiguracaoSistema config = new clsConfiguracaoSistema();
            clsProduto Produto = new clsProduto();

            // Each row of this stock report, built for codigoProduto and codigoInventario with the
            // fixed argument 2, drives one full round of store updates.
            DataTable teste = relatorio.RelatorioEstoqueLiquido(codigoProduto, 2, codigoInventario).Tables[0];
            // config supplies CodigoEmpresa and CodigoEmpresaAdmin, which the partner-company step
            // uses to find and exclude this company.
            config.Carregar();

            if (codigoProduto != int.MinValue)
            {
                Produto.Carregar(codigoProduto);
            }
            string publicationId = string.Empty;
            string resposta = string.Empty;
            string respostaProdutos = string.Empty;

            // Webservice data, integration parameters and the token are reloaded for every report
            // row, so the number of requests grows with the number of rows.
            foreach (DataRow row in teste.Rows)
            {
                ecommerce.CarregaPlataformas();
                ecommerce.CarregaDadosWebService(Convert.ToInt32(10));
                clsParametrosEcommerce clsParametroEcommerce = new clsParametrosEcommerce();
                clsParametroEcommerce.Carregar(Convert.ToInt32(ecommerce.DadosWebService.Rows[0]["cd_dados_integracao_ecommerce"]));

                // Column 1 is sent as the store reference that finds both the product and its
                // variants.
                string codigoProdutoSIte = row[1].ToString();
                int estoqueVirtual = 0;

                // A negative value in column 8 forces 0 regardless of the flag; otherwise
                // TipoAtualizacaoEcommerce picks the quality-released quantity over the net stock.
                // For example, column 8 at 5 with the flag off and estoque_liquida 5 sends 5.
                if (Convert.ToInt32(row[8]) < 0)
                {
                    estoqueVirtual = 0;
                }
                else if (clsParametroEcommerce.TipoAtualizacaoEcommerce)
                {
                    estoqueVirtual = Convert.ToInt32(row["nr_quantidade_liberada_qualidade"]);
                }
                else
                {
                    estoqueVirtual = Convert.ToInt32(row["estoque_liquida"]);
                }

                #region Busca Dados Webservice ECOMMERCE
                // Declara e popula os dados d webservice
                string urlWebService = ecommerce.DadosWebService.Rows[0]["ds_url_webservice"].ToString();
                string loginWebService = ecommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString();
                string chaveWebService = ecommerce.DadosWebService.Rows[0]["ds_chave_webservice"].ToString();
                string identificador = ecommerce.DadosWebService.Rows[0]["ds_indentificador_webservice"].ToString();
                #endregion

                #region [Monta Request]
                string acessToken = string.Empty;

                try
                {
                    Token token = new Token();
                    // A token failure is rethrown and ends the method; rows already sent stay
                    // updated in the store.
                    acessToken = token.MontaRequest(chaveWebService, identificador, loginWebService, urlWebService);
                }
                catch (Exception ex)
                {
                    log.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.FALHA, System.DateTime.Now, "Montagem da requisição para API", "NOK", "Falha ao montar requisição", ex.Message, "Código do produto: " + codigoProdutoSIte + ".");
                    throw new Exception("Falha ao montar requisição: " + ex.Message);
                }
                #endregion

                #region Consulta o Estoque
                string url = urlWebService + "/products";
                NameValueCollection parameters = new NameValueCollection();
                parameters.Add("access_token", acessToken);
                parameters.Add("reference", codigoProdutoSIte);

                List<string> p = new List<string>();
                foreach (string pc in parameters)
                {
                    p.Add(pc + "=" + HttpUtility.UrlEncode(parameters[pc]));
                }

                string impl = string.Join("&", p.ToArray());

                var request = WebRequest.Create(url + "?" + impl) as HttpWebRequest;

                request.Method = "GET";
                request.ContentType = "application/json";

                // GetResponse is not inside a try, so an error status from the product lookup ends
                // the method.
                string json = lerRetorno(request.GetResponse(), Convert.ToString(codigoProdutoSIte));
                Root root = new Root();
                root = JsonConvert.DeserializeObject<Root>(json);

                // Every product returned for the reference that has a non-empty id receives the
                // same stock value.
                foreach (var dados in root.products)
                {
                    publicationId = dados.product.id;

                    if (!string.IsNullOrEmpty(publicationId))
                    {
                        #region Atualiza o Estoque
                        // The quantity is sent as a JSON string; 12 gives {"stock": "12" }.
                        string postData = "{\"stock\": \"" + estoqueVirtual + "\" }";

                        parameters.Clear();
                        parameters.Add("access_token", acessToken);

                        p.Clear();
                        foreach (string pc in parameters)
                        {
                            p.Add(pc + "=" + HttpUtility.UrlEncode(parameters[pc]));
                        }

                        impl = string.Join("&", p.ToArray());

                        url = urlWebService + "/products/" + publicationId;

                        var requestU = WebRequest.Create(url + "?" + impl) as HttpWebRequest;

                        requestU.Method = "PUT";
                        requestU.ContentType = "application/json";

                        try
                        {
                            // Write the message body to the request stream
                            System.IO.StreamWriter requestWriter = new System.IO.StreamWriter(requestU.GetRequestStream());

                            requestWriter.Write(postData);
                            requestWriter.Close();

                            System.IO.StreamReader responseReader = new System.IO.StreamReader(requestU.GetResponse().GetResponseStream());

                            responseReader.ReadToEnd();
                            responseReader.Close();
                        }
                        catch (Exception ex)
                        {
                            // A failed PUT is only logged; the loop continues, and the row is
                            // still reported as updated at 747.
                            log.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.FALHA, System.DateTime.Now, "Envio de informações de estoque ao e-Commerce", "NOK", "Falha ao enviar informações de estoque", ex.Message, "Código do produto: " + codigoProdutoSIte + ". Publicação: " + publicationId);
                        }
                    }
                    #endregion
                }
                #endregion
                // Adds an HTML fragment ending in <br/> for the row once the product PUTs have
                // been attempted, whatever their outcome.
                resposta = resposta += " Produto " + row[2] + " teve o estoque atualizado. <br/>";
                #region Atualiza o Estoque das Variações Dos Produtos

                url = string.Empty;
                impl = string.Empty;
                publicationId = string.Empty;

                // Variants are found by the same reference and receive the same quantity as the
                // parent product.
                url = urlWebService + "/products/variants";

                parameters.Clear();
                parameters.Add("access_token", acessToken);
                parameters.Add("reference", codigoProdutoSIte);

                p.Clear();
                foreach (string pc in parameters)
                {
                    p.Add(pc + "=" + HttpUtility.UrlEncode(parameters[pc]));
                }

                impl = string.Join("&", p.ToArray());

                var requestV = WebRequest.Create(url + "?" + impl) as HttpWebRequest;

                requestV.Method = "GET";
                requestV.ContentType = "application/json";

                json = string.Empty;

                json = lerRetorno(requestV.GetResponse(), Convert.ToString(codigoProdutoSIte));
                RootVariacao rootVariacao = new RootVariacao();
                rootVariacao = JsonConvert.DeserializeObject<RootVariacao>(json);

                // Expects the Variants list to be present in the response; an empty list skips the
                // variant updates.
                if (rootVariacao.Variants.Count > 0)
                {
                    foreach (var dados in rootVariacao.Variants)
                    {
                        publicationId = dados.Variant.id;

                        if (!string.IsNullOrEmpty(publicationId))
                        {
                            #region Atualiza o Estoque

                            parameters.Clear();
                            parameters.Add("access_token", acessToken);

                            p.Clear();
                            foreach (string pc in parameters)
                            {
                                p.Add(pc + "=" + HttpUtility.UrlEncode(parameters[pc]));
                            }

                            impl = string.Join("&", p.ToArray());

                            url = urlWebService + "/products/variants/" + publicationId;

                            var requestUV = WebRequest.Create(url + "?" + impl) as HttpWebRequest;

                            requestUV.Method = "PUT";
                            requestUV.ContentType = "application/json";

                            try
                            {
                                string postDataV = "{\"stock\": \"" + estoqueVirtual + "\" }";
                                // Write the message body to the request stream
                                System.IO.StreamWriter requestWriter = new System.IO.StreamWriter(requestUV.GetRequestStream());

                                requestWriter.Write(postDataV);
                                requestWriter.Close();

                                System.IO.StreamReader responseReader = new System.IO.StreamReader(requestUV.GetResponse().GetResponseStream());

                                responseReader.ReadToEnd();
                                responseReader.Close();

                                // The per-variant line is added only when that variant's PUT
                                // completes without an exception.
                                resposta = resposta += " Produto " + row[2] + " teve o estoque da variação: " + publicationId + " atualizado. <br/>";
                            }
                            catch (Exception ex)
                            {
                                log.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.FALHA, System.DateTime.Now, "Envio de informações de estoque ao e-Commerce", "NOK", "Falha ao enviar informações de estoque", ex.Message, "Código do produto: " + codigoProdutoSIte + ".");
                            }
                            #endregion
                        }
                    }
                }
                #endregion

                #region Atualizar estoque em outras reguões
                RootPedidoCompleto pedidoCompleto = new RootPedidoCompleto();
                DataTable dtbEmpresaParceira = new DataTable();
                try
                {
                    // Partner stores are updated only when the lookup returns more than one
                    // company row.
                    dtbEmpresaParceira = pedidoCompleto.PesquisarEmpresas(config.CodigoEmpresa);

                    if (dtbEmpresaParceira.Rows.Count > 1)
                    {
                        // Removes this company's own row by matching cd_empresa_admin. Three rows
                        // including the own one lead to two partner updates; if no row matches,
                        // every row is updated.
                        DataRow[] drEmpresaParceira = dtbEmpresaParceira.Select("cd_empresa_admin = " + config.CodigoEmpresaAdmin.ToString());

                        if (drEmpresaParceira.Length > 0)
                        {
                            dtbEmpresaParceira.Rows.Remove(drEmpresaParceira[0]);
                        }

                        for (int i = 0; i < dtbEmpresaParceira.Rows.Count; i++)
                        {
                            DataSet dtsInformacoesEcommerce = new DataSet();
                            ecommerce.RetornaInformacoesEcommerce(Convert.ToInt32(dtbEmpresaParceira.Rows[i]["cd_empresa_admin"]), int.MinValue);

                            // The row's login is passed as chaveAPI and its key as chaveWS.
                            // atualizaEstoqueFilial hands them to MontaRequest as key, identifier,
                            // login, URL, the same order as the other calls. The bool it returns
                            // is ignored here.
                            atualizaEstoqueFilial(dtbEmpresaParceira.Rows[i]["ds_url_webservice"].ToString(),
                                                  dtbEmpresaParceira.Rows[i]["ds_login_webservice"].ToString(),
                                                  dtbEmpresaParceira.Rows[i]["ds_chave_webservice"].ToString(),
                                                  dtbEmpresaParceira.Rows[i]["ds_indentificador_webservice"].ToString(),
                                                  codigoInventario, codigoProduto, estoqueVirtual, codigoProdutoSIte);
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure in the partner step is logged as a warning only, and processing
                    // continues with the next report row.
                    log.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.AVISO, System.DateTime.Now, "Atualização de Estoque Tray", "NOK", "Erro ao atualizar o estoque das empresas filiais", string.Empty, "Código do Produto: " + codigoProdutoSIte);
                }
                #endregion
            }

            // Returns the accumulated HTML fragments, which are empty when the report has no rows.
            return resposta;
        }
        #endregion

       /// <summary>
       /// Repeats the product and variant stock PUTs against another store's credentials, using a
       /// quantity the caller has already computed. It returns false when the token or a lookup
       /// fails, and true otherwise, even if individual PUTs failed and were only logged.
       /// </summary>
       public bool atualizaEstoqueFilial(string url, string chaveAPI, string chaveWS, string identificador, int codigoInventario, int codigoProduto, int quantidade, string sku)
        {
            clsECommerce ecommerce = new clsECommerce();
            clsRelatorios relatorio = new clsRelatorios();
            clsSystax log = new clsSystax();
            string resposta = string.Empty;
            string publicationId = string.Empty;

            #region [Monta Request]
            string acessToken = string.Empty;

            try
            {
                Token token = new Token();
                // Passes the key, identifier, login and URL in the order MontaRequest takes them
                // in every other call.
                acessToken = token.MontaRequest(chaveWS, identificador, chaveAPI, url);
            }
            catch (Exception ex)
            {
                log.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.FALHA, System.DateTime.Now, "Montagem da requisição para API", "NOK", "Falha ao montar requisição", ex.Message, "Código do produto: " + sku + ".");

                // A token failure returns false instead of throwing, so atualizaEstoque carries on
                // with its next company.
                return false;
            }
            #endregion

            try
            {
                #region Consulta o Estoque
                string urlP = url + "/products";
                NameValueCollection parameters = new NameValueCollection();
                parameters.Add("access_token", acessToken);
                parameters.Add("reference", sku);

                List<string> list = new List<string>();
                foreach (string pc in parameters)
                {
                    list.Add(pc + "=" + HttpUtility.UrlEncode(parameters[pc]));
                }

                string impl = string.Join("&", list.ToArray());

                var request = WebRequest.Create(urlP + "?" + impl) as HttpWebRequest;

                request.Method = "GET";
                request.ContentType = "application/json";

                string json = lerRetorno(request.GetResponse(), Convert.ToString(sku));
                Root root = new Root();
                root = JsonConvert.DeserializeObject<Root>(json);

                foreach (var dados in root.products)
                {
                    publicationId = dados.product.id;

                    if (!string.IsNullOrEmpty(publicationId))
                    {
                        #region Atualiza o Estoque

                        // The quantity is sent as a JSON string, as in atualizaEstoque.
                        string postData = "{\"stock\": \"" + quantidade + "\" }";

                        parameters.Clear();
                        parameters.Add("access_token", acessToken);

                        list.Clear();
                        foreach (string pc in parameters)
                        {
                            list.Add(pc + "=" + HttpUtility.UrlEncode(parameters[pc]));
                        }

                        impl = string.Join("&", list.ToArray());
                        urlP = url + "/products/" + publicationId;

                        var requestU = WebRequest.Create(urlP + "?" + impl) as HttpWebRequest;

                        requestU.Method = "PUT";
                        requestU.ContentType = "application/json";

                        try
                        {
                            // Write the message body to the request stream
                            System.IO.StreamWriter requestWriter = new System.IO.StreamWriter(requestU.GetRequestStream());

                            requestWriter.Write(postData);
                            requestWriter.Close();

                            System.IO.StreamReader responseReader = new System.IO.StreamReader(requestU.GetResponse().GetResponseStream());

                            responseReader.ReadToEnd();
                            responseReader.Close();
                        }
                        catch (Exception ex)
                        {
                            // A failed product PUT is logged with its publication id; the
                            // remaining products and the variant step still run.
                            log.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.FALHA, System.DateTime.Now, "Envio de informações de estoque ao e-Commerce", "NOK", "Falha ao enviar informações de estoque", ex.Message, "Código do produto: " + sku + ". Publicação: " + publicationId);
                        }
                        #endregion
                    }
                }
                #endregion

                #region Atualiza o Estoque das Variações Dos Produtos

                urlP = string.Empty;
                impl = string.Empty;
                publicationId = string.Empty;

                urlP = url + "/products/variants";

                parameters.Clear();
                parameters.Add("access_token", acessToken);
                parameters.Add("reference", sku);

                list.Clear();
                foreach (string pc in parameters)
                {
                    list.Add(pc + "=" + HttpUtility.UrlEncode(parameters[pc]));
                }

                impl = string.Join("&", list.ToArray());

                var requestV = WebRequest.Create(urlP + "?" + impl) as HttpWebRequest;

                requestV.Method = "GET";
                requestV.ContentType = "application/json";

                json = string.Empty;

                json = lerRetorno(requestV.GetResponse(), Convert.ToString(sku));
                RootVariacao rootVariacao = new RootVariacao();
                rootVariacao = JsonConvert.DeserializeObject<RootVariacao>(json);

                // Expects the Variants list to be present; an empty list skips the variant updates
                // and the method still returns true.
                if (rootVariacao.Variants.Count > 0)
                {
                    foreach (var dados in rootVariacao.Variants)
                    {
                        publicationId = dados.Variant.id;

                        if (!string.IsNullOrEmpty(publicationId))
                        {
                            #region Atualiza o Estoque

                            parameters.Clear();
                            parameters.Add("access_token", acessToken);

                            list.Clear();
                            foreach (string pc in parameters)
                            {
                                list.Add(pc + "=" + HttpUtility.UrlEncode(parameters[pc]));
                            }

                            impl = string.Join("&", list.ToArray());
                            urlP = url + "/products/variants/" + publicationId;

                            var requestUV = WebRequest.Create(urlP + "?" + impl) as HttpWebRequest;

                            requestUV.Method = "PUT";
                            requestUV.ContentType = "application/json";

                            try
                            {
                                string postDataV = "{\"stock\": \"" + quantidade + "\" }";
                                // Write the message body to the request stream
                                System.IO.StreamWriter requestWriter = new System.IO.StreamWriter(requestUV.GetRequestStream());

                                requestWriter.Write(postDataV);
                                requestWriter.Close();

                                System.IO.StreamReader responseReader = new System.IO.StreamReader(requestUV.GetResponse().GetResponseStream());

                                responseReader.ReadToEnd();
                                responseReader.Close();
                            }
                            catch (Exception ex)
                            {
                                // A failed variant PUT is logged and does not change the return
                                // value.
                                log.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.FALHA, System.DateTime.Now, "Envio de informações de estoque ao e-Commerce", "NOK", "Falha ao enviar informações de estoque", ex.Message, "Código do produto: " + sku + ".");
                            }
                            #endregion
                        }
                    }
                }
                #endregion
            }
            catch (Exception)
            {
                // Any exception from the lookups or deserialization ends here without a log entry
                // and returns false.
                return false;

            }

            return true;
        }

        /// <summary>
        /// Le o retorno da requisição à API da Tray
        /// </summary>
        /// <param name="response"></param>
        /// <param name="codigoProduto"></param>
        /// <returns></returns>
        public string lerRetorno(WebResponse response, string codigoProduto)
        {
            string responseString = string.Empty;
            clsSystax clsLog = new clsSystax();

            // The using block disposes the response stream once it has been read, whether or not
            // reading succeeded.
            using (System.IO.Stream responseStream = response.GetResponseStream())
            {
                try
                {
                    // The body is always decoded as UTF-8, whatever charset the response declares.
                    System.IO.StreamReader reader = new System.IO.StreamReader(responseStream, System.Text.Encoding.UTF8);

                    responseString = reader.ReadToEnd();
                }
                catch (Exception ex)
                {
                    // A read failure is logged, and the empty string is returned to the caller;
                    // codigoProduto is used only in the log text.
                    clsLog.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.FALHA, DateTime.Now, "Resposta da requisição feita ao e-Commerce", "NOK", "Falha ao receber resposta do e-Commerce", ex.Message, "Código do produto no e-Commerce: " + codigoProduto + ".");
                }
            }

            return responseString;
        }

        /// <summary>
        /// Envia a chave da nota fiscal cadastrada no e-gestão para o e-commerce
        /// </summary>
        /// <param name="objNotaFiscalEletronica"></param>
        /// <param name="ValorNF"></param>
        /// <param name="codigoPedidoVenda"></param>
        /// <param name="codigoPedidoVendaSite"></param>
        /// <param name="objEcommerce"></param>
        public void cadastrarNotaFiscal(clsNotaFiscalEletronica objNotaFiscalEletronica, decimal ValorNF, int codigoPedidoVenda, int codigoPedidoVendaSite, clsECommerce objEcommerce)
        {
            clsSystax clsLog = new clsSystax();
            // verificar se o estado eh sao paulo, se for devo cadastrar nessa url a seguir o link dna Nf
            string link = string.Empty;
            // The access key drives both the state check and the series sent below, so it must
            // hold a full NF-e key.
            string chaveAcesso = objNotaFiscalEletronica.ChaveAcesso;
            // In the NF-e access key layout, the first two digits are the issuing state's code.
            string ufNota = chaveAcesso.Substring(0, 2);
            // Characters 22 to 24 of the key hold the series. A key shorter than 25 characters
            // makes Substring throw here, before the try, so that error is neither logged nor
            // wrapped.
            string serie = chaveAcesso.Substring(22, 3);
            // Only for state code 35 is a public NFC-e lookup link built; for every other state,
            // link stays empty in the body.
            if (ufNota == "35")
            {

                link = "https://www.nfce.fazenda.sp.gov.br/NFCeConsultaPublica/Paginas/ConsultaPublica.aspx?chNFe=" + objNotaFiscalEletronica.ChaveAcesso;
            }
            try
            {
                #region [Monta Request]
                Token token = new Token();
                // The caller must already have loaded objEcommerce.DadosWebService; its first row
                // supplies the key, identifier, login and URL.
                string request = token.MontaRequest(objEcommerce.DadosWebService.Rows[0]["ds_chave_webservice"].ToString(),
                    objEcommerce.DadosWebService.Rows[0]["ds_indentificador_webservice"].ToString(),
                    objEcommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString(),
                    objEcommerce.DadosWebService.Rows[0]["ds_url_webservice"].ToString());
                #endregion

                #region [Registra NFe]
                // codigoPedidoVendaSite is the store's order id, used in the URL;
                // codigoPedidoVenda, the ERP code, appears only in the success log.
                string url = objEcommerce.DadosWebService.Rows[0]["ds_url_webservice"].ToString() + "/orders/" + codigoPedidoVendaSite.ToString() + "/invoices/";
                NameValueCollection parameters = new NameValueCollection();

                parameters.Add("access_token", request);

                List<string> p = new List<string>();
                foreach (string pc in parameters)
                {
                    p.Add(pc + "=" + HttpUtility.UrlEncode(parameters[pc]));
                }

                string implodeParam = string.Join("&", p.ToArray());

                string postData = "{";
                postData = postData + "  \"issue_date\": \"" + objNotaFiscalEletronica.DataEmissao.ToString("yyyy-MM-dd") + "\",";
                // The number and key are inserted as JSON strings without escaping, which suits
                // their digit-only values.
                postData = postData + "  \"number\": \"" + objNotaFiscalEletronica.NumeroNF + "\",";
                postData = postData + "  \"serie\": \"" + serie + "\",";
                // ToString uses the current culture, and the comma is then turned into a dot:
                // 1234.5 formatted as "1234,5" becomes "1234.5". The default format adds no
                // thousands separators.
                postData = postData + "  \"value\": \"" + Convert.ToDecimal(ValorNF).ToString().Replace(",", ".") + "\",";
                postData = postData + "  \"key\": \"" + objNotaFiscalEletronica.ChaveAcesso + "\",";
                postData = postData + "  \"link\": \"" + link + "\"";
                postData += "}";

                var requestCor = WebRequest.Create(url + "?" + implodeParam) as HttpWebRequest;

                // The invoice is created with a POST to the order's invoices collection; the token
                // travels in the query string.
                requestCor.Method = "POST";
                requestCor.ContentType = "application/json";

                // Write the message body to the request stream
                System.IO.StreamWriter requestWriter = new System.IO.StreamWriter(requestCor.GetRequestStream());

                requestWriter.Write(postData);
                requestWriter.Close();

                System.IO.StreamReader responseReader = new System.IO.StreamReader(requestCor.GetResponse().GetResponseStream());

                responseReader.ReadToEnd();
                responseReader.Close();

                requestCor.GetResponse().Close();

                // Success is logged with the ERP order code and the invoice number.
                clsLog.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.SUCESSO, System.DateTime.Now, "Cadastro de NFe no e-commerce", "OK", "NFe enviada com sucesso", "Pedido: " + codigoPedidoVenda.ToString(), objNotaFiscalEletronica.NumeroNF.ToString());
                #endregion
            }
            catch (Exception ex)
            {
                clsLog.RegistraLog("ECOMMERCE", (int)enum_log_tiporetorno.FALHA, System.DateTime.Now, "Cadastro de NFe no e-commerce", "NOK", "Falha ao cadastrar NFe no e-commerce", ex.Message, objNotaFiscalEletronica.NumeroNF.ToString());
                // Logs and rethrows with a wrapped message, so the caller learns that the invoice
                // was not registered in the store.
                throw new Exception("Falha enviando informações da NF-e" + ex.Message);
            }
        }
    }
}
