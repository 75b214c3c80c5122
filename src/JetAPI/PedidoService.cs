/*
 * Wraps the Jet order endpoints: reading the order queue, fetching one order, removing queue
 * entries, setting an order's status, and reading or clearing the order-status queue. Each method
 * builds its URL from the base address plus the escaped integration key. It then asks the shared
 * AutenticacaoJet for a token and sends it as a Bearer header. Most calls go through
 * clsBase.SendHttpRequest and ReadResponseHelper; Buscar and updateOrderStatus use ConexaoJet
 * instead and build their ResponseHelper by hand.
 */
using System.Web;
using System.Collections.Generic;
using Newtonsoft.Json;
using lormero.Negocio.ConexaoJet;

namespace lormero.Negocio.JetAPI
{
    public class PedidoService : BaseJetService
	{
        private const string C_BASE_URL = "https://adm-pedido-neo1.plataformaneo.com.br/api/v1";
        AutenticacaoJet v_autenticacao;

        public PedidoService(AutenticacaoJet autenticacao)
        {
            v_autenticacao = autenticacao;
        }

        /// <summary>
        /// Status is always true here. A failure can only surface as an exception from BuscaPedido
        /// or from deserialising, and a JSON null body yields a null Response.
        /// </summary>
        public ResponseHelper<List<OrderQueue>> Buscar()
        {
            var v_url = C_BASE_URL + "/adm_order/GetQueue?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada;
            
            var token = v_autenticacao.GetToken();
            var bearer = "Bearer " + token.Acesso;

            lormero.Negocio.ConexaoJet.ConexaoJet roAutorizaJet = new ConexaoJet.ConexaoJet();
            string json = roAutorizaJet.BuscaPedido(v_url, "GET", null, bearer);

            var responder = JsonConvert.DeserializeObject<List<OrderQueue>>(json);
            return new ResponseHelper<List<OrderQueue>>()
            {
                Response = responder,
                Status = true
            };
        }

        /// <summary>
        /// Remover and RemoveOrderQueue post to the same DeleteQueue endpoint; they differ only in
        /// the item and result types used for the body and the parsed reply.
        /// </summary>
        public ResponseHelper<List<RetornoQueueItens>> Remover(List<QueueItem> obj)
        {
            var v_url = C_BASE_URL + "/adm_order/DeleteQueue?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada;

            var token = v_autenticacao.GetToken();
            var bearer = "Bearer " + token.Acesso;

            var response = clsBase.SendHttpRequest(v_url, "POST", obj, bearer);

            var helper = this.ReadResponseHelper<List<RetornoQueueItens>>(response);
            return helper;
        }

        public ResponseHelper<Order> BuscarPorId(int order_id)
        {
            // order_id goes into the path, not the query: 42 gives
            // /adm_order/GetOrder/42?integrationKey=...
            var v_url = C_BASE_URL + "/adm_order/GetOrder/" + order_id + "?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada;

            var token = v_autenticacao.GetToken();
            var bearer = "Bearer " + token.Acesso;

            var response = clsBase.SendHttpRequest(v_url, "GET", null, bearer);

            var helper = this.ReadResponseHelper<Order>(response);
            return helper;

        }

        public ResponseHelper<List<ResponseQueue>> RemoveOrderQueue(List<QueryItem> queueCodes)
        {
            var url = C_BASE_URL + "/adm_order/DeleteQueue?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada;

            var token = v_autenticacao.GetToken();
            var bearer = "Bearer " + token.Acesso;

            var response = clsBase.SendHttpRequest(url, "POST", queueCodes, bearer);

            var helper = this.ReadResponseHelper<List<ResponseQueue>>(response);
            return helper;
        }

        public ResponseHelper<bool> updateOrderStatus(BaseUpdateOrder dataUpdate, bool sendEmail, bool sendAnyMarket, bool deleteStockReservation)
        {
            // The bool flags are concatenated through ToString, so they appear as True or False,
            // e.g. &sendEmail=True&sendAnyMarket=False&deleteStockReservation=True.
            var url = C_BASE_URL + "/adm_orderstatus/SetOrderStatus?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada +
                "&sendEmail=" + sendEmail +
                "&sendAnyMarket=" + sendAnyMarket +
                "&deleteStockReservation=" + deleteStockReservation;

            var token = v_autenticacao.GetToken();
            var bearer = "Bearer " + token.Acesso;

            Newtonsoft.Json.JsonSerializerSettings SerializerSettings = new
                 Newtonsoft.Json.JsonSerializerSettings();

            lormero.Negocio.ConexaoJet.ConexaoJet roAutorizaJet = new ConexaoJet.ConexaoJet();



            // Serialised with default settings, since SerializerSettings is created and never
            // changed.
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(dataUpdate, SerializerSettings);

            bool retorno = roAutorizaJet.AlterarStatusPedido(url, "POST", json, bearer);



            // Status and Response both carry the same bool returned by AlterarStatusPedido.
            return new ResponseHelper<bool>
            {
                Status = retorno,
                Response = retorno
            };
        }

        public ResponseHelper<List<QueueResponse<OrderStatus>>> BuscarStatus()
        {
            var v_url = C_BASE_URL + "/adm_orderstatus/GetQueue?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada;

            var token = v_autenticacao.GetToken();
            var bearer = "Bearer " + token.Acesso;

            var response = clsBase.SendHttpRequest(v_url, "GET", null, bearer);

            var helper = this.ReadResponseHelper<List<QueueResponse<OrderStatus>>>(response);
            return helper;

        }

        /// <summary>
        /// Both filters are optional: a null or empty orderCode and a null orderId add nothing to
        /// the URL. orderCode is sent unescaped under the statusCode parameter, so orderCode "X"
        /// with orderId 5 appends &amp;statusCode=X&amp;idOrder=5.
        /// </summary>
        public ResponseHelper<List<QueueResponse<OrderStatus>>> BuscarStatus(string orderCode, int? orderId)
        {
            var orderCodeWhere = "";
            if (orderCode != null && orderCode.Length > 0)
            {
                orderCodeWhere = "&statusCode=" + orderCode;
            }
            if (orderId != null)
            {
                orderCodeWhere = orderCodeWhere + "&idOrder=" + orderId;
            }


            var v_url = C_BASE_URL + "/adm_orderstatus/GetQueueStatusCode?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada + orderCodeWhere;

            var token = v_autenticacao.GetToken();
            var bearer = "Bearer " + token.Acesso;

            var response = clsBase.SendHttpRequest(v_url, "GET", null, bearer);

            var helper = this.ReadResponseHelper<List<QueueResponse<OrderStatus>>>(response);
            return helper;


        }


        /// <summary>
        /// Same shape as RemoveOrderQueue, but it targets the order-status queue endpoint instead
        /// of the order queue.
        /// </summary>
        public ResponseHelper<List<ResponseQueue>> RemoverStatusQueue(List<QueryItem> queueCodes)
        {
            var url = C_BASE_URL + "/adm_orderstatus/DeleteQueue?integrationKey=" + v_autenticacao.Credenciais.ApiIntegracaoEscapada;

            var token = v_autenticacao.GetToken();
            var bearer = "Bearer " + token.Acesso;

            var response = clsBase.SendHttpRequest(url, "POST", queueCodes, bearer);

            var helper = this.ReadResponseHelper<List<ResponseQueue>>(response);
            return helper;

        }
    }
}
