/*
 * Holds the change and return entries of an order request as untyped objects that Newtonsoft.Json
 * fills with whatever JSON value arrives.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    using Newtonsoft.Json;

    public class OrderRequest
    {
        private object v_change;
        /// <summary>
        /// return is a C# keyword, so the property has another name and depends on its JsonProperty
        /// attribute; editing that attribute breaks the mapping.
        /// </summary>
        private object v_return;

        [JsonProperty("change")]
        public object change
        {
            get
            {
                return this.v_change;
            }
            set
            {
                this.v_change = value;
            }
        }

        /// <summary>
        /// Mapped to the lowercase "return" key of the reply.
        /// </summary>
        [JsonProperty("return")]
        public object OrderReturn
        {
            get
            {
                return this.v_return;
            }
            set
            {
                this.v_return = value;
            }
        }
    }
}
