/*
 * Models a VTEX order as read from JSON and fetches one order by its code. BuscaPedido calls
 * ConexaovTex.SearchOrder and treats any reply containing an error marker as a failure. Otherwise
 * it deserializes the text into a new OrderData, and Newtonsoft.Json fills the nested Totals,
 * Items, PaymentData, ShippingData and ClientProfileData objects through the JsonProperty names.
 * Each run is logged through clsSystax: a start entry, then either a success entry or a failure
 * entry written just before the exception is rethrown.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace lormero.Negocio.VtexAPI
{
    public class OrderData
    {
        private string v_emailTracked;
        private string v_approvedBy;
        private string v_cancelledBy;
        private string v_cancelReason;
        private string v_orderId;
        private string v_sequence;
        private string v_marketplaceOrderId;
        private string v_marketplaceServicesEndpoint;
        private string v_sellerOrderId;
        private string v_origin;
        private string v_affiliateId;
        private string v_salesChannel;
        private string v_merchantName;
        private string v_status;
        private string v_statusDescription;
        private List<Totals> v_totals;
        private List<Items> v_itens;
        private PaymentData v_paymentData;
        private ShippingData v_shippingData;
        private string v_creationDate;
        private ClientProfileData v_clientProfileData;

        [JsonProperty("emailTracked")]
        public string EmailTracked
        {
            get => this.v_emailTracked;
            set => this.v_emailTracked = value;
        }
        [JsonProperty("approvedBy")]
        public string ApprovedBy
        {
            get => this.v_approvedBy;
            set => this.v_approvedBy = value;
        }
        [JsonProperty("cancelledBy")]
        public string CancelledBy
        {
            get => this.v_cancelledBy;
            set => this.v_cancelledBy = value;
        }
        [JsonProperty("cancelReason")]
        public string CancelReason
        {
            get => this.v_cancelReason;
            set => this.v_cancelReason = value;
        }
        [JsonProperty("orderId")]
        public string OrderId
        {
            get => this.v_orderId;
            set => this.v_orderId = value;
        }
        [JsonProperty("sequence")]
        public string Sequence
        {
            get => this.v_sequence;
            set => this.v_sequence = value;
        }
        [JsonProperty("marketplaceOrderId")]
        public string MarketplaceOrderId
        {
            get => this.v_marketplaceOrderId;
            set => this.v_marketplaceOrderId = value;
        }
        [JsonProperty("marketplaceServicesEndpoint")]
        public string MarketplaceServicesEndpoint
        {
            get => this.v_marketplaceServicesEndpoint;
            set => this.v_marketplaceServicesEndpoint = value;
        }
        [JsonProperty("sellerOrderId")]
        public string SellerOrderId
        {
            get => this.v_sellerOrderId;
            set => this.v_sellerOrderId = value;
        }
        [JsonProperty("origin")]
        public string Origin
        {
            get => this.v_origin;
            set => this.v_origin = value;
        }
        [JsonProperty("salesChannel")]
        public string SalesChannel
        {
            get => this.v_salesChannel;
            set => this.v_salesChannel = value;
        }
        [JsonProperty("status")]
        public string Status
        {
            get => this.v_status;
            set => this.v_status = value;
        }
        [JsonProperty("statusDescription")]
        public string StatusDescription
        {
            get => this.v_statusDescription;
            set => this.v_statusDescription = value;
        }
        [JsonProperty("totals")]
        public List<Totals> Totals
        {
            get => this.v_totals;
            set => this.v_totals = value;
        }
        [JsonProperty("items")]
        public List<Items> Items
        {
            get => this.v_itens;
            set => this.v_itens = value;
        }
        [JsonProperty("paymentData")]
        public PaymentData PaymentData
        {
            get => this.v_paymentData;
            set => this.v_paymentData = value;
        }
        [JsonProperty("shippingData")]
        public ShippingData ShippingData
        {
            get => this.v_shippingData;
            set => this.v_shippingData = value;
        }
        [JsonProperty("creationDate")]
        public string CreationDate
        {
            get => this.v_creationDate;
            set => this.v_creationDate = value;
        }
        [JsonProperty("clientProfileData")]
        public ClientProfileData ClientProfileData
        {
            get => this.v_clientProfileData;
            set => this.v_clientProfileData = value;
        }


        /// <summary>
        /// Fetches the order with code CodigoPedidoVtex, using the given endpoint and credentials,
        /// and returns a newly deserialized OrderData. The instance it is called on is neither read
        /// nor changed. The three credential strings go to SearchOrder unchanged.
        /// </summary>
        public OrderData BuscaPedido(string urlAuth, string chaveApi, string token, string CodigoPedidoVtex)
        {
            clsSystax objSystax = new clsSystax();
            // The start entry is written before the try, so it is recorded even when the request
            // later fails. Each entry from this method carries the order code as its last
            // argument.
            objSystax.RegistraLog("VTEX", 0, System.DateTime.Now, "Inicio da busca de pedido VTEX", "OK", "Busca de Pedido", "Inicio do processo de buscar pedido na VTEX.", "Código do Pedido VTEX: " + CodigoPedidoVtex);

            try
            {
                ConexaovTex.ConexaovTex objConexaovTex = new ConexaovTex.ConexaovTex();

                string OrderJSON = objConexaovTex.SearchOrder(urlAuth, chaveApi, token, CodigoPedidoVtex);

                // Failure is detected by text: any reply containing "Erro: " becomes an exception
                // with that text as its message, which the catch below logs.
                if (OrderJSON.Contains("Erro: "))
                {
                    throw new System.Exception(OrderJSON);
                }

                // Keys are matched through the JsonProperty names. Under default settings, keys
                // with no matching property are ignored, and a missing key leaves its property at
                // the default, which is null for the strings and nested objects.
                OrderData rootObject = JsonConvert.DeserializeObject<OrderData>(OrderJSON);

                objSystax.RegistraLog("VTEX", 0, System.DateTime.Now, "Busca de Pedido", "OK", "Busca de Pedido", "Busca de Pedido realizada com sucesso", "Código do Pedido VTEX: " + CodigoPedidoVtex);
                return rootObject;
            }
            catch (System.Exception ex)
            {
                objSystax.RegistraLog("VTEX", 2, System.DateTime.Now, "Fim da busca de pedido", "NOK", "Erro ao buscar pedido na plataforma", ex.Message, "Código do Pedido VTEX: " + CodigoPedidoVtex);
                // The catch logs with level 2 and NOK instead of 0 and OK. Callers then receive a
                // System.Exception whose message is the original message.
                throw new System.Exception(ex.Message);
            }
        }
    }
}
