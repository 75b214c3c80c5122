/*
 * Holds the identifier, code, stock, price, status and barcode fields shared by the product and
 * SKU JSON models. The fields are protected and the properties virtual, so a subclass can bind a
 * property to a different JSON key while still storing into the same field, as Sku does for the
 * identifier and the code.
 */
namespace lormero.Negocio.JetAPI
{
    using Newtonsoft.Json;
    using System.Runtime;

    /// <summary>
    /// Classe base da classe Product e Sku, com intuito de reduzir a repetição
    /// código.
    /// </summary>
    public class BaseProduct
    {
        /// <summary>
        /// Protected so that overriding properties in subclasses read and write this same storage
        /// instead of shadowing it.
        /// </summary>
        protected int id;
        protected string code;
        protected int stock;
        protected double price;
        /// <summary>
        /// Nullable, like crossDocking, so a missing promotional price stays distinct from a price
        /// of zero.
        /// </summary>
        protected double? pricePromotion;
        protected string externalId;
        protected bool active;
        protected string gtin;
        protected int? crossDocking;

        [JsonProperty("idProduct")]
        public virtual int IdProduct { get => id; set => id = value; }

        [JsonProperty("code")]
        public virtual string Code { get => code; set => code = value; }

        [JsonProperty("stock")]
        public virtual int Stock { get => stock; set => stock = value; }

        [JsonProperty("price")]
        public virtual double Price { get => price; set => price = value; }

        [JsonProperty("pricePromotion")]
        public virtual double? PricePromotion { get => pricePromotion; set => pricePromotion = value; }

        [JsonProperty("active")]
        public virtual bool Active { get => active; set => active = value; }

        [JsonProperty("crossDocking")]
        public virtual int? CrossDocking { get => crossDocking; set => crossDocking = value; }

        [JsonProperty("externalId")]
        public virtual string ExternalId { get => externalId; set => externalId = value; }

        [JsonProperty("gtin")]
        public virtual string Gtin { get => gtin; set => gtin = value; }
    }
}
