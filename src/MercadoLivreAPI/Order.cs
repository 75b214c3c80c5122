using System.IO;
using System.Net;
using Newtonsoft.Json;

namespace lormero.Negocio.MercadoLivreAPI
{
    /// <summary>
    /// A sale on the marketplace (its orders API): its id, status and shipping, and the shipment of a delivery code.
    /// </summary>
    public class Order
    {
        public string id { get; set; }
        public string status { get; set; }
        public Shipping shipping { get; set; }

        /// <summary>
        /// Reads the shipment (status, substatus, tracking...) of the delivery code with the seller's token.
        /// </summary>
        public Shipment CarregaInformacoesEntrega(string token, string codigoEntrega)
        {
            return JsonConvert.DeserializeObject<Shipment>(OrderRoot.Ler("https://api.mercadolibre.com/shipments/" + codigoEntrega, token));
        }
    }

    /// <summary>The seller's orders on the marketplace.</summary>
    public class OrderRoot
    {
        /// <summary>One sale by its order number (the sales order's site code), with the seller's token.</summary>
        public Order buscaPedidoIndividual(string token, int codigoPlataformaIntegracao, string codigoPedido)
        {
            return JsonConvert.DeserializeObject<Order>(Ler("https://api.mercadolibre.com/orders/" + codigoPedido, token));
        }

        internal static string Ler(string url, string token)
        {
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "GET";
            request.Headers.Add("Authorization", "Bearer " + token);
            using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
