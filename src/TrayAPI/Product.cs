/*
 * Wraps a Product2 under the JSON key "Product"; the lowercase property name does not affect that
 * key.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.TrayAPI
{
    public class Product
    {
        private Product2 v_product;

        [JsonProperty("Product")]
        public Product2 product
        {
            get { return v_product; }
            set { v_product = value; }
        }
    }
}
