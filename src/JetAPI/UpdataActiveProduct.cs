/*
 * Builds a reduced product payload for switching a product's active flag. The constructor copies
 * id, code, name and categories from a full Product and sets Active from its argument. The
 * overridden stock, price, promotional price, cross-docking, external id and GTIN properties still
 * read and write the inherited fields but are marked JsonIgnore, so the serialized JSON leaves
 * them out.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace lormero.Negocio.JetAPI
{
    public class UpdataActiveProduct : BaseProduct
    {
        private string name;
        private List<Category> categories;

        /// <summary>
        /// A null product throws NullReferenceException on the first assignment. Categories ends up
        /// as the same list instance as product.Categories, so later changes made through either
        /// are seen by both.
        /// </summary>
        public UpdataActiveProduct(Product product, bool active)
        {
            IdProduct = product.IdProduct;
            Code = product.Code;
            Name = product.Name;
            Active = active;
            Categories = product.Categories;
        }

        [JsonProperty("name")]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        [JsonProperty("categories")]
        public List<Category> Categories
        {
            get
            {
                return categories;
            }
            set
            {
                categories = value;
            }
        }



        /// <summary>
        /// Overridden only to attach JsonIgnore, which drops stock from the JSON; the value can
        /// still be set and read in code.
        /// </summary>
        [JsonIgnore]
        public override int Stock
        {
            get
            {
                return stock;
            }
            set
            {
                stock = value;
            }
        }

        [JsonIgnore]
        public override double Price
        {
            get
            {
                return price;
            }
            set
            {
                price = value;
            }
        }
        [JsonIgnore]
        public override double? PricePromotion
        {
            get
            {
                return pricePromotion;
            }
            set
            {
                pricePromotion = value;
            }
        }

        [JsonIgnore]
        public override int? CrossDocking 
        {
            get 
            {
                return crossDocking;
            }
            set
            {
                crossDocking = value;
            }
        }

        [JsonIgnore]
        public override string ExternalId 
        {
            get
            {
                return externalId;
            }
            set
            {
                externalId = value;
            }
        }

        [JsonIgnore]
        public override string Gtin 
        {
            get
            {
                return gtin;
            }
            set
            {
                gtin = value;
            }
        }

    }
}
