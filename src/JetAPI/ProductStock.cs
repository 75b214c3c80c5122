/*
 * Stock payloads built the same way as the price classes. baseStockJet carries the stock and
 * external id, SkuStock adds the SKU id, ProductStock adds the product id and one nested SkuStock,
 * and ProductStockQueue wraps a ProductStock under the JSON key entity. Constructors assign every
 * value they receive, and the Portuguese property names map to English JSON keys through
 * JsonProperty.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.JetAPI
{
    public class baseStockJet
    {
        public double v_stock;
        public string v_externalId;

        [JsonProperty("stock")]
        public double Estoque 
        {
            get { return v_stock; }
            set { v_stock = value; }
        }
        
        [JsonProperty("externalId")]
        public string IdLormero 
        {
            get { return v_externalId; }
            set { v_externalId = value; }
        }
        
    }

    public class SkuStock : baseStockJet
    {
        public int v_idSku;

        [JsonProperty("idSku")]
        public int IdSKU 
        {
            get { return v_idSku; }
            set { v_idSku = value; }
        }
        
        /// <summary>
        /// stock arrives as an int and widens implicitly to the double Estoque, so 5 is stored as
        /// 5.0.
        /// </summary>
        public SkuStock(int idSku, int stock, string idProdutoLormero)
        {
            IdSKU = idSku;
            Estoque = stock;
            IdLormero = idProdutoLormero;
        }
    }

    public class ProductStock : baseStockJet
    {
        public int v_idProduct;
        public SkuStock v_skuStock;

        [JsonProperty("idProduct")]
        public int IdProduto 
        {
            get { return v_idProduct; }
            set { v_idProduct = value; }
        }

        [JsonProperty("skuStock")]
        public SkuStock SkuStock 
        {
            get { return v_skuStock; }
            set { v_skuStock = value; }
        }

        /// <summary>
        /// SkuStock is assigned before the base values; the order does not matter, since each
        /// setter only writes its own field.
        /// </summary>
        public ProductStock(int idProdutoJet, double stock, string idProdutoLormero, SkuStock skuStock)
        {
            IdProduto = idProdutoJet;
            SkuStock = skuStock;
            Estoque = stock;
            IdLormero = idProdutoLormero;
        }
    }

    public class ProductStockQueue : BaseQueue
    {
        private ProductStock v_productStock;

        [JsonProperty("entity")]
        public ProductStock ProductStock 
        {
            get { return v_productStock; }
            set { v_productStock = value; }
        }
    }
}
