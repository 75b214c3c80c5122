/*
 * Describes one component of a kit order item, with its id, name, quantity, external ids and
 * prices. It is a mutable record mapped by Newtonsoft.Json, and OrderItem.ListProductKit holds a
 * list of these. Each property stores into its own private field without any check.
 */
using System.Data.SqlClient;
using lormero.AcessoDados;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace lormero.Negocio.JetAPI
{
    public class ProductKit
    {
        private int v_idProduct;
        private string v_name;
        private int v_quantity;
        private string v_externalIdProduct;
        private string v_externalIdSku;
        /// <summary>
        /// UnitPrice and Total are doubles, so prices keep their cents. Total is not recomputed
        /// from UnitPrice × Quantity.
        /// </summary>
        private double v_unitPrice;
        private double v_total;

        [JsonProperty("idProduct")]
        public int IdProduct
        {
            set { v_idProduct = value; }
            get { return v_idProduct; }
        }

        [JsonProperty("name")]
        public string Name
        {
            set { v_name = value; }
            get { return v_name; }
        }

        /// <summary>
        /// Quantity accepts zero or negative values. Nothing here compares it with the parent
        /// item's quantity.
        /// </summary>
        [JsonProperty("quantity")]
        public int Quantity
        {
            set { v_quantity = value; }
            get { return v_quantity; }
        }

        /// <summary>
        /// ExternalIdProduct and ExternalIdSku are opaque strings and are passed through unchanged.
        /// </summary>
        [JsonProperty("externalIdProduct")]
        public string ExternalIdProduct
        {
            set { v_externalIdProduct = value; }
            get { return v_externalIdProduct; }
        }

        [JsonProperty("externalIdSku")]
        public string ExternalIdSku
        {
            set { v_externalIdSku = value; }
            get { return v_externalIdSku; }
        }

        [JsonProperty("unitPrice")]
        public double UnitPrice
        {
            set { v_unitPrice = value; }
            get { return v_unitPrice; }
        }

        [JsonProperty("total")]
        public double Total
        {
            set { v_total = value; }
            get { return v_total; }
        }
    }
}
