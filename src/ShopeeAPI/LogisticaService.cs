/*
 * Calls the Shopee Open API v2 logistics and order endpoints on behalf of one shop. Every method
 * follows the same recipe: it converts the current UTC time with Utils.ConvertDateToTimesTemp and
 * signs partner id, endpoint path, timestamp, access token and shop id with
 * Utils.EncryptHMACSHA256, keyed by the partner key. It then appends that signature and any
 * endpoint-specific parameters to the URL, sends the request through clsBase.SendHttpRequest and
 * parses the reply with ReadResponseHelper. The signature never covers the extra query parameters
 * or the request body. OrganizarEnvio is the one method that chains calls: it reads the shipping
 * parameters and, from what they demand, builds and posts a pickup or dropoff ship_order request.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace lormero.Negocio.ShopeeAPI{

    /// <summary>
    /// Each instance is bound to one set of credentials, one shop and one access token. Every
    /// endpoint method reads these at call time, with no caching between calls.
    /// </summary>
    public class LogisticaService : BaseShopeeService
    {
        /// <summary>
        /// Supplies PartnerId for the URL and base string, and PartnerKey as the HMAC key, on every
        /// request.
        /// </summary>
        CredenciaisShopee credenciais;

        /// <summary>
        /// Public and mutable, so assigning a new shop_id or access_token after construction
        /// changes every later request and its signature.
        /// </summary>
        public int shop_id;
        public string access_token;

        /// <summary>
        /// Stores the arguments without checks. If credenciaisShopee is null, each endpoint method
        /// throws a NullReferenceException when it reads PartnerId.
        /// </summary>
        public LogisticaService(CredenciaisShopee credenciaisShopee, int shop_id, string access_token)
        {
            this.credenciais = credenciaisShopee;
            this.access_token = access_token;
            this.shop_id = shop_id;
        }

        /// <summary>
        ///  Use este endpoint para obter todos os pedidos prontos para serem enviados.
        ///  Um sitio com máximo de 10 tarefas de pedidos para processar a cada vez.Se houver mais de 10 tarefas, a prioridade é a seguinte:
        ///  1.Organizar pedidos mais antigos para shopee coletar na casa dos vendedores(follow up by customer service team).
        ///  2.Organizar pedidos mais antigos para shopee coletar nos centros de atendimento(Return to Seller).
        ///  3.Organizar pedidos mais antigos de vendedores FBS e SLS(POD delivered by Shopee).
        /// </summary>
        /// <param name="cursor">
        /// cursor - .Um mecanismo de paginação para percorrer a lista inteira de pedidos prontos para envio.
        /// se nenhum cursor for enviado, ele retornará a primeira página.
        /// se o campo "more" for retornado true ou existir campo cursor, você poderá continuar puxando pelo êxito de uma solicitação envia o cursor;
        /// se nenhum campo "more" for retornado, todos os pedidos prontos para envio já estão listados da resposta.
        /// </param>
        /// <param name="pageSize">
        /// page_size - O número máximo de registros para retornar em uma página. o valor min é 1 e max é 50.
        /// </param>
        /// <returns></returns>
        public ResponseHelperShopee<ShopeeBaseResponse<ListOrderToShipping>> ImportarListaProntoParaTransporte(string cursor, int pageSize)
        {
            // The timestamp is read once, so the signed base string and the timestamp query
            // parameter carry the identical value.
            var timestamp = DateTime.Now;
            string timestamp_str = Utils.ConvertDateToTimesTemp(timestamp.ToUniversalTime()).ToString();

            // Concatenated with no separators, in this fixed order. The path here must match the
            // one placed in the URL below, or the signature describes a different endpoint.
            var baseString = credenciais.PartnerId + "/api/v2/order/get_shipment_list" + timestamp_str + access_token + shop_id;
            var sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, baseString);

            // page_size is always sent. cursor is added only when non-empty: pageSize 20 with
            // cursor null or "" gives "&page_size=20", and with cursor "abc" gives
            // "&page_size=20&cursor=abc".
            var requestParams = "&page_size=" + pageSize;
            requestParams += (cursor != null && cursor.Length > 0) ? "&cursor=" + cursor : "";

            var baseUrl = GetBaseUrl();
            var url = baseUrl + "/api/v2/order/get_shipment_list?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp_str + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign + requestParams;
            // Any HTTP or parse failure is reported inside the returned helper, not thrown here.
            var response = clsBase.SendHttpRequest(url, "GET");
            var helper = this.ReadResponseHelper<ShopeeBaseResponse<ListOrderToShipping>>(response);
            return helper;
        }


        /// <summary>
        /// order_sn - Número de série do pedido cujos parâmetros de envio serão consultados.
        /// </summary>
        /// <param name="codigoPedido"></param>
        /// <returns></returns>
        public ResponseHelperShopee<ShopeeBaseResponse<ShippingParams>> ImportarParametrosTransporte(string codigoPedido)
        {
            var timestamp = DateTime.Now;
            string timestamp_str = Utils.ConvertDateToTimesTemp(timestamp.ToUniversalTime()).ToString();

            var baseString = credenciais.PartnerId + "/api/v2/logistics/get_shipping_parameter" + timestamp_str + access_token + shop_id;
            var sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, baseString);

            // order_sn is the only extra parameter and is appended exactly as given.
            var requestParams = "&order_sn=" + codigoPedido;


            var baseUrl = GetBaseUrl();
            var url = baseUrl + "/api/v2/logistics/get_shipping_parameter?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp_str + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign + requestParams;
            var response = clsBase.SendHttpRequest(url, "GET");
            var helper = this.ReadResponseHelper<ShopeeBaseResponse<ShippingParams>>(response);
            return helper;
        }

        /// <summary>
        /// Posts the IntegrationTransport object as the request body. The URL carries only the
        /// signed common parameters, since requestParams stays empty.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<string>> PublicarIntegracaoTransporte(IntegrationTransport integracaoTransporte)
        {
            var timestamp = DateTime.Now;
            string timestamp_str = Utils.ConvertDateToTimesTemp(timestamp.ToUniversalTime()).ToString();

            var baseString = credenciais.PartnerId + "/api/v2/logistics/ship_order" + timestamp_str + access_token + shop_id;
            var sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, baseString);

            var requestParams = "";


            var baseUrl = GetBaseUrl();
            var url = baseUrl + "/api/v2/logistics/ship_order?partner_id="+credenciais.PartnerId+"&timestamp=" + timestamp_str + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign + requestParams;
            var response = clsBase.SendHttpRequest(url,"POST", integracaoTransporte);
            var helper = this.ReadResponseHelper<ShopeeBaseResponse<string>>(response);
            return helper;
        }

        /// <summary>
        /// Returns null and fills mensagemErro when the shipping parameters cannot be read or do
        /// not fit a supported mode. Otherwise mensagemErro stays empty and the ship_order helper
        /// is returned as is, so the caller must still inspect that helper for Shopee errors.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<string>> OrganizarEnvio(string orderSn, out string mensagemErro)
        {
            mensagemErro = string.Empty;
            var helperParametros = ImportarParametrosTransporte(orderSn);
            // First gate: a transport-level failure, meaning no helper, a false Status or no
            // parsed body. API errors are handled separately below.
            if (helperParametros == null || !helperParametros.Status || helperParametros.Response == null)
            {
                // Falls back to "sem resposta" when either the helper or its Error is null.
                mensagemErro = "Falha HTTP ao consultar parâmetros de envio: " + (helperParametros != null && helperParametros.Error != null ? helperParametros.Error.Message : "sem resposta");
                return null;
            }
            // Second gate: Shopee answered but reported an error string, or sent no inner response
            // object.
            if (!string.IsNullOrEmpty(helperParametros.Response.Error) || helperParametros.Response.Response == null)
            {
                mensagemErro = "Shopee (get_shipping_parameter): " + helperParametros.Response.Error + " - " + helperParametros.Response.Message;
                return null;
            }

            var parametros = helperParametros.Response.Response;
            // InfoNeeded decides the shipping mode. Pickup is tested first, so if Shopee lists
            // both pickup and dropoff requirements, pickup is used.
            var infoNeeded = parametros.InfoNeeded;
            IntegrationTransport integracaoTransporte = null;

            if (infoNeeded != null && infoNeeded.Pickup != null)
            {
                // Shopee: "Arrange pickup" (envio com coleta).
                if (parametros.Pickup == null || parametros.Pickup.AddressList == null || parametros.Pickup.AddressList.Count == 0)
                {
                    // Without at least one address the pickup request cannot be built, so the
                    // method stops before EscolherEnderecoColeta, which would fail on an empty
                    // list.
                    mensagemErro = "Shopee exige coleta, mas não retornou endereços de coleta.";
                    return null;
                }
                // Picks an address by its flags, as described on EscolherEnderecoColeta.
                var endereco = EscolherEnderecoColeta(parametros.Pickup.AddressList);
                var pickup = new PickupIntegration();
                pickup.AddressId = endereco.AddressId;
                // A pickup time is attached only when Shopee lists "pickup_time_id" among the
                // required pickup fields. Otherwise the request carries just the address id.
                if (infoNeeded.Pickup.Contains("pickup_time_id"))
                {
                    if (endereco.TimeSlotList == null || endereco.TimeSlotList.Count == 0)
                    {
                        mensagemErro = "Shopee não retornou horários de coleta para o endereço " + endereco.AddressId + ".";
                        return null;
                    }
                    // The slot list was checked as non-empty just above, which
                    // EscolherHorarioColeta relies on.
                    pickup.PickupTimeId = EscolherHorarioColeta(endereco.TimeSlotList).PickupTimeId;
                }
                integracaoTransporte = new IntegrationTransport(orderSn, pickup);
            }
            else if (infoNeeded != null && infoNeeded.Dropoff != null)
            {
                // Dropoff: só é confirmado quando a Shopee não exige nenhum dado adicional.
                if (infoNeeded.Dropoff.Count > 0)
                {
                    // Any listed dropoff field aborts the call. For example, a list with fields a
                    // and b produces "... (a, b) não tratados pela integração."
                    mensagemErro = "Shopee exige dados de postagem (" + string.Join(", ", infoNeeded.Dropoff.ToArray()) + ") não tratados pela integração.";
                    return null;
                }
                // Reached only when the dropoff requirement list exists and is empty, so an empty
                // DropoffIntegration is sent.
                integracaoTransporte = new IntegrationTransport(orderSn, new DropoffIntegration());
            }
            else
            {
                // Covers a null InfoNeeded, or one that has neither a pickup nor a dropoff list.
                mensagemErro = "Tipo de envio não suportado pela integração (canal não integrado ou sem parâmetros).";
                return null;
            }

            return PublicarIntegracaoTransporte(integracaoTransporte);
        }

        /// <summary>
        /// Two passes over the list: the first address flagged "pickup_address" wins, then the
        /// first flagged "default_address", else index 0. For [A(default_address),
        /// B(pickup_address)] it returns B. The list must be non-empty; the caller checks this.
        /// </summary>
        private AddressPickup EscolherEnderecoColeta(List<AddressPickup> enderecos)
        {
            // Preferência: endereço com flag pickup_address; senão default_address; senão o primeiro retornado.
            foreach (var e in enderecos)
                if (e.AddressFlag != null && e.AddressFlag.Contains("pickup_address")) return e;
            foreach (var e in enderecos)
                if (e.AddressFlag != null && e.AddressFlag.Contains("default_address")) return e;
            // Throws ArgumentOutOfRangeException on an empty list.
            return enderecos[0];
        }

        /// <summary>
        /// Returns the first slot flagged "recommended", else the first slot. Like the address
        /// chooser, it requires a non-empty list.
        /// </summary>
        private TimeSlot EscolherHorarioColeta(List<TimeSlot> horarios)
        {
            foreach (var h in horarios)
                if (h.Flags != null && h.Flags.Contains("recommended")) return h;
            return horarios[0];
        }

        /// <summary>
        /// order_sn is always sent. package_number and response_optional_fields are added only when
        /// non-empty, so null and "" are treated alike.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<TrackingNumber>> ImportarCodigoTransporte(string codigoPedido, string numeroPacote, string camposOpcionais)
        {
            var timestamp = DateTime.Now;
            string timestamp_str = Utils.ConvertDateToTimesTemp(timestamp.ToUniversalTime()).ToString();

            var baseString = credenciais.PartnerId + "/api/v2/logistics/get_tracking_number" + timestamp_str + access_token + shop_id;
            var sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, baseString);

            var requestParams = "&order_sn=" + codigoPedido;
            requestParams += (numeroPacote != null && numeroPacote.Length > 0) ? "&package_number=" + numeroPacote : "";
            requestParams += (camposOpcionais != null && camposOpcionais.Length > 0) ? "&response_optional_fields=" + camposOpcionais : "";


            var baseUrl = GetBaseUrl();
            var url = baseUrl + "/api/v2/logistics/get_tracking_number?partner_id="+credenciais.PartnerId+"&timestamp=" + timestamp_str + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign + requestParams;
            var response = clsBase.SendHttpRequest(url, "GET");
            var helper = this.ReadResponseHelper<ShopeeBaseResponse<TrackingNumber>>(response);
            return helper;
        }


        /// <summary>
        /// Sends the order list as a POST body to get_shipping_document_parameter. As with the
        /// other POST methods, only the common signed parameters go in the URL.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<OrderListToDocResponse>> ImportarParametrosDocumentoTransporte(OrderListToDoc order)
        {
            var timestamp = DateTime.Now;
            string timestamp_str = Utils.ConvertDateToTimesTemp(timestamp.ToUniversalTime()).ToString();

            var baseString = credenciais.PartnerId + "/api/v2/logistics/get_shipping_document_parameter" + timestamp_str + access_token + shop_id;
            var sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, baseString);

            var requestParams = "";


            var baseUrl = GetBaseUrl();
            var url = baseUrl + "/api/v2/logistics/get_shipping_document_parameter?partner_id="+credenciais.PartnerId+"&timestamp=" + timestamp_str + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign + requestParams;
            var response = clsBase.SendHttpRequest(url,"POST",order);
            var helper = this.ReadResponseHelper<ShopeeBaseResponse<OrderListToDocResponse>>(response);
            return helper;

        }

        /// <summary>
        /// Submits the order list to create_shipping_document. The parsed result has the same type
        /// that VerificarResultadoDocumentoTransporte returns.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<OrderListToTrackingDocPublishResult>> PublicarDocumentoTransporte(OrderListToTrackingDocPublish orderList)
        {
            var timestamp = DateTime.Now;
            string timestamp_str = Utils.ConvertDateToTimesTemp(timestamp.ToUniversalTime()).ToString();

            var baseString = credenciais.PartnerId + "/api/v2/logistics/create_shipping_document" + timestamp_str + access_token + shop_id;
            var sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, baseString);

            var requestParams = "";


            var baseUrl = GetBaseUrl();
            var url = baseUrl + "/api/v2/logistics/create_shipping_document?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp_str + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign + requestParams;
            var response = clsBase.SendHttpRequest(url, "POST", orderList);
            var helper = this.ReadResponseHelper<ShopeeBaseResponse<OrderListToTrackingDocPublishResult>>(response);
            return helper;
        }
        /// <summary>
        /// Takes the same request type as PublicarDocumentoTransporte and posts it to
        /// get_shipping_document_result.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<OrderListToTrackingDocPublishResult>> VerificarResultadoDocumentoTransporte(OrderListToTrackingDocPublish order)
        {
            var timestamp = DateTime.Now;
            string timestamp_str = Utils.ConvertDateToTimesTemp(timestamp.ToUniversalTime()).ToString();

            var baseString = credenciais.PartnerId + "/api/v2/logistics/get_shipping_document_result" + timestamp_str + access_token + shop_id;
            var sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, baseString);

            var requestParams = "";


            var baseUrl = GetBaseUrl();
            var url = baseUrl + "/api/v2/logistics/get_shipping_document_result?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp_str + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign + requestParams;
            var response = clsBase.SendHttpRequest(url, "POST", order);
            var helper = this.ReadResponseHelper<ShopeeBaseResponse<OrderListToTrackingDocPublishResult>>(response);
            return helper;
        }

        /// <summary>
        /// Returns nothing. The raw response goes straight to DownloadFileResponse with the target
        /// path and file name, so this method neither inspects nor parses it.
        /// </summary>
        public void DownloadDocumentoTransporte(OrderListToTrackingDocPublish orders, string path, string fileName)
        {
            var timestamp = DateTime.Now;
            string timestamp_str = Utils.ConvertDateToTimesTemp(timestamp.ToUniversalTime()).ToString();

            var baseString = credenciais.PartnerId + "/api/v2/logistics/download_shipping_document" + timestamp_str + access_token + shop_id;
            var sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, baseString);

            var requestParams = "";


            var baseUrl = GetBaseUrl();
            var url = baseUrl + "/api/v2/logistics/download_shipping_document?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp_str + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign + requestParams;
            var response = clsBase.SendHttpRequest(url, "POST", orders);
            DownloadFileResponse(response, path, fileName);
        }

        /**
         * https://open.shopee.com/documents/v2/triple-shopee-payment-information?module=93&type=1
         * order_sn : String : Order SN, which the invoice belongs to.
         * file_type : Int : Request value is 1.
         * file : File : PDF type file; The document content must match the order number.Requirements: PDF file type, with size less than 1024KB.
         */
        public ResponseHelperShopee<ShopeeBaseResponse<string>> UploadArquivoFatura(string orderSn, int tipoDeArquivo, string caminhoArquivo)
        {
            // Unlike the other methods, the payload is a multipart form rather than a serialized
            // object.
            var timestamp = DateTime.Now;
            string timestamp_str = Utils.ConvertDateToTimesTemp(timestamp.ToUniversalTime()).ToString();

            var baseString = credenciais.PartnerId + "/api/v2/order/upload_invoice_doc" + timestamp_str + access_token + shop_id;
            var sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, baseString);

            var baseUrl = GetBaseUrl();
            var url = baseUrl + "/api/v2/order/upload_invoice_doc?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp_str + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign;

            // The order_sn and file_type form fields travel next to the file part, which is named
            // "file" and read from caminhoArquivo. None of them enter the signature.
            NameValueCollection requestParams = new NameValueCollection();
            requestParams["order_sn"] = orderSn;
            requestParams["file_type"] = tipoDeArquivo.ToString();
            String name = "file";

            var response = SendMultipartHttpRequest(url, "POST", requestParams, caminhoArquivo, name);
            var helper = this.ReadResponseHelper<ShopeeBaseResponse<string>>(response);
            return helper;
        }
    }
}
