using System;
using System.Collections.Generic;


namespace lormero.Negocio.ShopeeAPI{
    /// <summary>
    /// Shopee order calls for one shop. Each method signs its own request, so a service holds no
    /// token state beyond the access_token and shop_id passed in.
    /// </summary>
    public class OrderService : BaseShopeeService
    {
        CredenciaisShopee credenciais;

        public int shop_id;
        public string access_token;

        public OrderService(CredenciaisShopee credenciais, int shop_id, string access_token)
        {
            this.credenciais = credenciais;
            this.access_token = access_token;
            this.shop_id = shop_id;
        }

        /// <summary>
        /// Este endpoint fornece uma lista de pedidos paginada que atende aos parâmetros dados.
        /// A duração máxima do intervalo de tempo de atualização de entrada é de 15 dias.
        /// A cada solicitação, retornaremos no máximo 100 pedidos.
        /// </summary>
        /// <param name="timeRangeField">
        /// Enum:[ create_time, update_time ]
        /// Ao usar, escolha entre create_time ou update_time para filtrar pedidos com seus momentos de criação ou momentos de atualização.
        /// time_range_field deve ser um de create_time ou update_time.
        /// </param>
        /// <param name="dateFrom">
        /// UNIX timestamp em segundos. time_from e time_to devem ser usados para especificar o intervalo de hora.
        /// A duração máxima do intervalo de tempo é de 15 dias. Por padrão, somente os últimos 15 dias de pedido retornarão.
        /// Por exemplo: se você acabou de concluir a transação do Pay com ID: X, seu “tempo de início” será o tempo de criação de X ou tempo de atualização de X.*Como você sabe que uma transação foi concluída em seu backend? Você pode usar “update_time” para identificar o status de conclusão da transação em seu backend ou atualizar seu backend por meio de notificação de push.
        /// </param>
        /// <param name="dateTo">
        ///  time_to - O tempo final da faixa do pedido. UNIX timestamp em segundos. time_from e time_to devem ser usados para especificar o intervalo de hora.
        /// A duração máxima do intervalo de tempo é de 15 dias. Por padrão, somente os últimos 15 dias de pedido retornarão.
        /// </param>
        /// <param name="pageSize">
        /// page_size - Número de entradas a retornar por página.
        /// </param>
        /// <param name="cursor">
        /// Se mais de page_size transações atenderem aos outros parâmetros, use cursor como um marcador para buscar as transações restantes.
        /// Para a primeira chamada, este campo deve estar vazio. Se retornarmos o campo "more", indica que há mais página disponível e você deve continuar chamando o endpoint com cursor. Caso não exista mais página, o campo "more" irá retornar false.
        /// </param>
        /// <param name="orderStatus">
        /// Enum:[ CANCELLED, COMPLETED, IN_CANCEL, INVOICE_PENDING, PROCESSED, READY_TO_SHIP, RETRY_SHIP, SHIPPED, TO_CONFIRM_RECEIVE, TO_RETURN, UNPAID, ON_HOLD ]
        /// Para determinar a ordem de que tipo você deseja buscar. Se não for especificado, então, retornará lista de todos pedidos.Cada parâmetro de status em uma lista separada por vírgula pode ser:
        /// UNPAID: Buyer has created the order but not yet paid
        /// READY_TO_SHIP: Seller can arrange shipment for the order
        /// PROCESSED: Order has been arranged shipment by seller but logistic has not readied.Applicable to all shops but mandatory for Fulfilled by Shopee / Delivered by Shopee sellers
        /// SHIPPED: Order has shipped out / delivered by Shopee
        /// COMPLETED: Order has received by buyer
        /// IN_CANCEL: Order is during cancellation process
        /// CANCELLED: Order is cancelled
        /// INVOICE_PENDING: Seller has not applied invoice yet
        /// TO_RETURN: Order is to be returned
        /// </param>
        /// <param name="responseOptionalFields">
        /// response_optional_fields - Um campo de parâmetro opcional do tipo cadeia de caracteres para lista de pedidos, suportando lista separada por vírgula, este campo sempre retorna campos null, para evitar resposta null, este campo permite selecionar o campo a ser retornado.
        /// notações suportadas são:
        /// Order Status: order_status
        /// </param>
        /// <returns></returns>
        public ResponseHelperShopee<ShopeeBaseResponse<OrderIdList>> ImportarListaPedido(string timeRangeField, DateTime dateFrom, DateTime dateTo, int pageSize, string cursor, string orderStatus, string responseOptionalFields)
        {
            // Every request uses a fresh local time converted to UTC seconds, so the signature and
            // the timestamp parameter always carry the same value and must be built from the same
            // string.
            var timestamp = DateTime.Now;
            string timestamp_str = Utils.ConvertDateToTimesTemp(timestamp.ToUniversalTime()).ToString();

            // The signed base string is partner id, API path, timestamp, access token and shop id,
            // concatenated with no separators in this order. Changing the path here without
            // changing the URL path below breaks the signature.
            var baseString = credenciais.PartnerId + "/api/v2/order/get_order_list" + timestamp_str + access_token + shop_id;
            var sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, baseString);
            
            // Both bounds are converted to UTC before becoming UNIX seconds, so callers may pass
            // local DateTime values. The 15-day span limit is not checked here.
            var time_from = Utils.ConvertDateToTimesTemp(dateFrom.ToUniversalTime()).ToString();
            var time_to = Utils.ConvertDateToTimesTemp(dateTo.ToUniversalTime()).ToString();

            var requestParams = $"&time_range_field={timeRangeField}&time_from={time_from}&time_to={time_to}&page_size={pageSize}";
            // Optional filters are appended only when non-null and non-empty. An empty cursor
            // therefore requests the first page.
            requestParams += (cursor != null && cursor.Length > 0) ? ("&cursor=" + cursor) : "";
            requestParams += (orderStatus != null && orderStatus.Length > 0) ? ("&order_status=" + orderStatus) : "";
            requestParams += (responseOptionalFields != null && responseOptionalFields.Length > 0) ? ("&response_optional_fields=" + responseOptionalFields) : "";

            var baseUrl = GetBaseUrl();
            // The signed parameters come first and the filters are appended after the sign. Values
            // are concatenated without URL encoding, so a cursor or status with reserved
            // characters reaches the server as typed.
            var url = baseUrl + "/api/v2/order/get_order_list?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp_str + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign + requestParams;
            var response = clsBase.SendHttpRequest(url, "GET");
            var helper = this.ReadResponseHelper<ShopeeBaseResponse<OrderIdList>>(response);
            return helper;
        }

        /// <summary>
        /// Este endpoint fornece informações detalhadas para pedidos específicos.
        /// </summary>
        /// <param name="orderSNList">
        /// order_sn_list - Lista de order_sn. [max length:50]
        /// Há uma limitação para solicitações deste endpoint: este endpoint pode retornar no máximo as informações detalhadas de 50 pedidos por meio da chamada da API.
        /// </param>
        /// <param name="responseOpcionalFields">
        /// Lista separada por vírgula de campos opcionais que você gostaria de ter em resposta. Você pode definir quais campos gostaria de retornar por solicitação. Campos mais utilizados e disponíveis:
        /// buyer_user_id - ID do comprador.buyer_username - Apelido do comprador.estimated_shipping_fee - Custo estimado de envio.
        /// </param>
        /// <returns></returns>
        public ResponseHelperShopee<ShopeeBaseResponse<OrderList>> ImportarDetalhesPedido(List<string> orderSNList, List<string> responseOpcionalFields)
        {
            var timestamp = DateTime.Now;
            string timestamp_str = Utils.ConvertDateToTimesTemp(timestamp.ToUniversalTime()).ToString();

            var baseString = credenciais.PartnerId + "/api/v2/order/get_order_detail" + timestamp_str + access_token + shop_id;
            var sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, baseString);

            // The serial numbers are joined with commas and the loop stops after index 48, so at
            // most 49 numbers are sent. For example, a list of 60 sends items 0 to 48. In that
            // case the string ends with a trailing comma, because the comma is added before the
            // break check.
            var orderSNListString = "";
            for (int i = 0; i < orderSNList.Count; i++)
            {
                orderSNListString += orderSNList[i];
                if (i < orderSNList.Count - 1) orderSNListString += ",";
                if (i == 48) break;
            }
            
            var requestParams = "&order_sn_list=" + orderSNListString;

            // A null or empty field list omits response_optional_fields entirely. Otherwise the
            // fields are sent as one comma-separated value, e.g. ["a","b"] becomes "a,b".
            if (responseOpcionalFields != null && responseOpcionalFields.Count > 0)
            {
                requestParams += "&response_optional_fields=";
                for (int i = 0; i < responseOpcionalFields.Count; i++)
                {
                    if (i == 0) requestParams += responseOpcionalFields[i];
                    else requestParams += "," + responseOpcionalFields[i];
                }
            }

            var baseUrl = GetBaseUrl();
            var url = baseUrl + "/api/v2/order/get_order_detail?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp_str + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign + requestParams;
            var response = clsBase.SendHttpRequest(url, "GET");
            var helper = this.ReadResponseHelper<ShopeeBaseResponse<OrderList>>(response);
            return helper;
        }

        /// <summary>
        /// Este endpoint fornece informações detalhadas de um pedido específico.
        /// </summary>
        /// <param name="codigoPedido"></param>
        /// <returns></returns>
        public ResponseHelperShopee<ShopeeBaseResponse<OrderPaymentList>> ImportarPagamentoPedido(string codigoPedido)
        {
            var timestamp = DateTime.Now;
            string timestamp_str = Utils.ConvertDateToTimesTemp(timestamp.ToUniversalTime()).ToString();

            // Payment data comes from the escrow detail endpoint, signed with that path rather
            // than an order path.
            var baseString = credenciais.PartnerId + "/api/v2/payment/get_escrow_detail" + timestamp_str + access_token + shop_id;
            var sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, baseString);

            var requestParams = "&order_sn=" + codigoPedido;

            var baseUrl = GetBaseUrl();
            var url = baseUrl + "/api/v2/payment/get_escrow_detail?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp_str + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign + requestParams;
            var response = clsBase.SendHttpRequest(url, "GET");
            var helper = this.ReadResponseHelper<ShopeeBaseResponse<OrderPaymentList>>(response);
            return helper;
        }
        /// <summary>
        /// Buyer invoice data is requested by POST. The order numbers travel in the body, not the
        /// query string, and the signature covers only the common parameters.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<OrderClientInvoiceInfo>> ImportarCliente(QueryOrders codigosPedido)
        {
            var timestamp = DateTime.Now;
            string timestamp_str = Utils.ConvertDateToTimesTemp(timestamp.ToUniversalTime()).ToString();

            var baseString = credenciais.PartnerId + "/api/v2/order/get_buyer_invoice_info" + timestamp_str + access_token + shop_id;
            var sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, baseString);

            var baseUrl = GetBaseUrl();
            var url = baseUrl + "/api/v2/order/get_buyer_invoice_info?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp_str + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign;
            var response = clsBase.SendHttpRequest(url, "Post", codigosPedido);
            var helper = this.ReadResponseHelper<ShopeeBaseResponse<OrderClientInvoiceInfo>>(response);
            return helper;
        }

        /// <summary>
        /// Invoice data is sent as the POST body. The query string carries only the signed common
        /// parameters.
        /// </summary>
        public ResponseHelperShopee<ShopeeBaseResponse<string>> PublicarFaturamento(InvoiceOrder invoice)
        {
            var timestamp = DateTime.Now;
            string timestamp_str = Utils.ConvertDateToTimesTemp(timestamp.ToUniversalTime()).ToString();

            var baseString = credenciais.PartnerId + "/api/v2/order/add_invoice_data" + timestamp_str + access_token + shop_id;
            var sign = Utils.EncryptHMACSHA256(credenciais.PartnerKey, baseString);

            var requestParams = "";

            var baseUrl = GetBaseUrl();
            var url = baseUrl + "/api/v2/order/add_invoice_data?partner_id=" + credenciais.PartnerId + "&timestamp=" + timestamp_str + "&shop_id=" + shop_id + "&access_token=" + access_token + "&sign=" + sign + requestParams;
            var response = clsBase.SendHttpRequest(url, "POST", invoice);
            var helper = this.ReadResponseHelper<ShopeeBaseResponse<string>>(response);
            return helper;
        }
    }
}
