/*
 * Models the full product JSON. It extends the shared price and stock fields with SKUs,
 * categories, brand, dimensions, descriptions, flags and sales data. Nested models such as Sku,
 * Category, Brand, Cubing, SealStatus, AvaibleReference and InstallmentMax appear as child
 * objects. One constructor creates an empty product. The other builds a product from local
 * catalogue values and converts the external identifier string into the numeric product id.
 */
namespace lormero.Negocio.JetAPI
{
    #region Using

    using Newtonsoft.Json;
    using System.Collections.Generic;

    #endregion Using

    public class Product : BaseProduct
    {
        #region Private Fields

        /// <summary>
        /// Serialized under the key skUs, spelled with exactly this mixed case.
        /// </summary>
        private List<Sku> skus;
        private string name;
        /// <summary>
        /// A nullable single character, so an unset promotion flag serializes as null instead of a
        /// default character.
        /// </summary>
        private char? promotionStore;
        private bool flagExhausted;
        private string imageHome;
        private string alternativeImage;
        private List<Category> categories;
        private Brand brand;
        private int? configuredOrdering;
        private Cubing cubing;
        private string descriptionDetail;
        private string descriptionDetailSummary;
        private bool flagShipping;
        private SealStatus sealStatus;
        private string urlFriendly;
        private string urlFriendlyCustom;
        private int totalOfProductsSold;
        private double rate;
        private bool? startingAtPrice;
        private string descriptionAvailabilityStatus;
        private List<AvaibleReference> availableReferences;
        private InstallmentMax installmentMax;
        private bool hasConjunct;
        private bool isKit;
        private bool haveSku;
        private bool hasImageSKU;

        #endregion Private Fields

        #region Public Properties

        [JsonProperty("skUs")]
        public List<Sku> Skus { get => skus; set => skus = value; }

        [JsonProperty("name")]
        public string Name { get => name; set => name = value; }

        [JsonProperty("promotionStore")]
        public char? PromotionStore { get => promotionStore; set => promotionStore = value; }

        [JsonProperty("flagExhausted")]
        public bool FlagExhausted { get => flagExhausted; set => flagExhausted = value; }

        [JsonProperty("imageHome")]
        public string ImageHome { get => imageHome; set => imageHome = value; }

        [JsonProperty("alternativeImage")]
        public string AlternativeImage { get => alternativeImage; set => alternativeImage = value; }

        [JsonProperty("categories")]
        public List<Category> Categories { get => categories; set => categories = value; }

        [JsonProperty("brand")]
        public Brand Brand { get => brand; set => brand = value; }

        [JsonProperty("configuredOrdering")]
        public int? ConfiguredOrdering { get => configuredOrdering; set => configuredOrdering = value; }

        [JsonProperty("descriptionDetail")]
        public string DescriptionDetail { get => descriptionDetail; set => descriptionDetail = value; }

        [JsonProperty("descriptionDetailSummary")]
        public string DescriptionDetailSummary { get => descriptionDetailSummary; set => descriptionDetailSummary = value; }

        [JsonProperty("flagShipping")]
        public bool FlagShipping { get => flagShipping; set => flagShipping = value; }

        [JsonProperty("cubing")]
        public Cubing Cubing { get => cubing; set => cubing = value; }

        [JsonProperty("sealStatus")]
        public SealStatus SealStatus { get => sealStatus; set => sealStatus = value; }

        [JsonProperty("urlFriendly")]
        public string UrlFriendly { get => urlFriendly; set => urlFriendly = value; }

        [JsonProperty("urlFriendlyCustom")]
        public string UrlFriendlyCustom { get => urlFriendlyCustom; set => urlFriendlyCustom = value; }

        [JsonProperty("totalOfProductsSold")]
        public int TotalOfProductsSold { get => totalOfProductsSold; set => totalOfProductsSold = value; }

        [JsonProperty("rate")]
        public double Rate { get => rate; set => rate = value; }

        [JsonProperty("startingAtPrice")]
        public bool? StartingAtPrice { get => startingAtPrice; set => startingAtPrice = value; }

        [JsonProperty("descriptionAvailabilityStatus")]
        public string DescriptionAvailabilityStatus { get => descriptionAvailabilityStatus; set => descriptionAvailabilityStatus = value; }

        [JsonProperty("availableReferences")]
        public List<AvaibleReference> AvailableReferences { get => availableReferences; set => availableReferences = value; }

        [JsonProperty("installmentMax")]
        public InstallmentMax InstallmentMax { get => installmentMax; set => installmentMax = value; }

        [JsonProperty("hasConjunct")]
        public bool HasConjunct { get => hasConjunct; set => hasConjunct = value; }

        [JsonProperty("isKit")]
        public bool IsKit { get => isKit; set => isKit = value; }

        [JsonProperty("haveSku")]
        public bool HaveSku { get => haveSku; set => haveSku = value; }

        [JsonProperty("hasImageSKU")]
        public bool HasImageSKU { get => hasImageSKU; set => hasImageSKU = value; }

        #endregion Public Properties

        /// <summary>
        /// Leaves every property at its default, which lets callers and Newtonsoft create an empty
        /// product and fill it one property at a time.
        /// </summary>
        public Product() { }

        /// <summary>
        /// Builds a product from local values. Skus, SealStatus, both URLs, Rate,
        /// TotalOfProductsSold, StartingAtPrice, DescriptionAvailabilityStatus,
        /// AvailableReferences, InstallmentMax and the four has/is flags keep their defaults.
        /// </summary>
        public Product(string code, string nome, char produtoPromovido, bool esgotado, string imagemPrincipal, string imagemAlternativa,
            int stock, double preco, double precoPromocional, List<Category> categorias, Brand marca, int ordemExibicao, string sumarioDescricao, string descricaoDetalhada,
            bool ativo, bool flagshipping, int? crossDocking, string IdProduto, Cubing cubing, string gtin) {
            this.Code = code;
            this.Name = nome;
            // A char widened to char?, so the promotion flag is always present on products built
            // here.
            this.PromotionStore = produtoPromovido;
            this.FlagExhausted = esgotado;
            this.ImageHome = imagemPrincipal;
            this.AlternativeImage = imagemAlternativa;
            this.Stock = stock;
            this.Price = preco;
            // The promotional price and the ordering below are widened from non-nullable
            // arguments, so a value of 0 is sent as 0 rather than null.
            this.PricePromotion = precoPromocional;
            this.Categories = categorias;
            this.Brand = marca;
            this.ConfiguredOrdering = ordemExibicao;
            // The detailed parameter goes to DescriptionDetail and the summary parameter to
            // DescriptionDetailSummary.
            this.DescriptionDetail = descricaoDetalhada;
            this.DescriptionDetailSummary = sumarioDescricao;
            this.Active = ativo;
            this.FlagShipping = flagshipping;
            this.CrossDocking = crossDocking;
            // IdProduto is kept twice: as text in ExternalId and as a number in IdProduct.
            this.ExternalId = IdProduto;
            // Convert.ToInt32 returns 0 for a null string and throws FormatException for
            // non-numeric text such as "A12", so callers must pass digits; "123" gives 123.
            this.IdProduct = System.Convert.ToInt32(IdProduto);
            this.Cubing = cubing;
            // A null or empty GTIN becomes null, so a blank value is not sent as an empty string.
            this.Gtin = (string.IsNullOrEmpty(gtin) ? null : gtin);
        }

    }
}
