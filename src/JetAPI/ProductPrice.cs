/*
 * Price payloads. basePriceJet holds the price, promotional price and external id that both levels
 * share, skuPrice adds the SKU id, and ProductPrice adds the product id plus one nested skuPrice.
 * Each derived constructor sets every value it takes, and neither class has a parameterless
 * constructor.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.JetAPI
{
    public class basePriceJet
    {
        private double v_price;
        private double v_pricePromotion;
        private string v_externalId;

        [JsonProperty("price")]
        public double Price 
        {
            get { return v_price; }
            set { v_price = value; }
        }
        [JsonProperty("pricePromotion")]
        public double PricePromotion 
        {
            get { return v_pricePromotion; }
            set { v_pricePromotion = value; }
        }
        [JsonProperty("externalId")]
        public string ExternalId 
        {
            get { return v_externalId; }
            set { v_externalId = value; }
        }
    }

    /// <summary>
    /// Inherits the three price properties, so its JSON carries price, pricePromotion and
    /// externalId alongside idSku.
    /// </summary>
    public class skuPrice : basePriceJet
    {
        private int v_idSku;

        [JsonProperty("idSku")]
        public int IdSku 
        {
            get { return v_idSku; }
            set { v_idSku = value; }
        }

        /// <summary>
        /// idLormero becomes ExternalId and is serialized under the externalId key.
        /// </summary>
        public skuPrice(int idSku, double priceSku, double pricePromotionSku, string idLormero)
        {
            IdSku = idSku;
            Price = priceSku;
            PricePromotion = pricePromotionSku;
            ExternalId = idLormero;
        }
    }

    public class ProductPrice : basePriceJet
    {
        private int v_idProduct;
        private skuPrice v_skuPrice;

        [JsonProperty("idProduct")]
        public int IdProduct 
        {
            get { return v_idProduct; }
            set { v_idProduct = value; }
        }

        [JsonProperty("skuPrice")]
        public skuPrice SkuPrice 
        {
            get { return v_skuPrice; }
            set { v_skuPrice = value; }
        }

        /// <summary>
        /// The nested skuPrice is stored as passed; null is accepted and is then serialized as a
        /// null skuPrice value.
        /// </summary>
        public ProductPrice(int idProdutoJet, double precoAtualizudo, double precoPromocao, string idLormero, skuPrice skuPrice)
        {
            IdProduct = idProdutoJet;
            Price = precoAtualizudo;
            PricePromotion = precoPromocao;
            ExternalId = idLormero;
            SkuPrice = skuPrice;
        }
    }
}
