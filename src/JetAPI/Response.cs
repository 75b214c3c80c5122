/*
 * Queue message shapes. ProductQueue carries a Product under the JSON key entity, QueryItem
 * carries only a queue id, and ResponseQueue extends QueryItem with a status message and a status
 * code, so both use the same idQueue key.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.JetAPI
{
    public class ProductQueue : BaseQueue
    {
        private Product v_produto;

        [JsonProperty("entity")]
        public Product Produto
        {
            get { return v_produto; }
            set { v_produto = value; }
        }
    }

    public class QueryItem
    {
        private int idQueue;

        [JsonProperty("idQueue")]
        public int IdQueue
        {
            get
            {
                return idQueue;
            }
            set
            {
                idQueue = value;
            }
        }

        /// <summary>
        /// The parameterless constructor lets a serializer create instances, including
        /// ResponseQueue, which declares no constructor and so relies on this one.
        /// </summary>
        public QueryItem()
        {
        }

        public QueryItem(int id)
        {
            IdQueue = id;
        }

    }

    public class ResponseQueue : QueryItem
    {
        private string statusMessage;
        private string statusCode;

        [JsonProperty("statusMessage")]
        public string StatusMessage
        {
            get
            {
                return statusMessage;
            }
            set
            {
                statusMessage = value;
            }
        }
        [JsonProperty("statusCode")]
        public string StatusCode
        {
            get
            {
                return statusCode;
            }
            set
            {
                statusCode = value;
            }
        }
    }    
}
