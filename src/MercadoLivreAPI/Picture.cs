/*
 * Holds one picture entry as Json.NET data: an id, a plain and a secure url, and size, max_size
 * and quality, all stored as strings. With no JsonProperty attributes, JSON keys bind to the
 * property names case-insensitively, and any key absent from the JSON leaves its property null.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    public class Picture
    {

        private string v_id;
        public string id
        {
            get
            {
                return v_id;
            }
            set
            {
                v_id = value;
            }
        }


        private string v_url;
        public string url
        {
            get
            {
                return v_url;
            }
            set
            {
                v_url = value;
            }
        }


        private string v_secure_url;
        public string secure_url
        {
            get
            {
                return v_secure_url;
            }
            set
            {
                v_secure_url = value;
            }
        }


        /// <summary>
        /// size and max_size are strings, so their values are kept exactly as sent and must be
        /// parsed by the caller before any numeric use.
        /// </summary>
        private string v_size;
        public string size
        {
            get
            {
                return v_size;
            }
            set
            {
                v_size = value;
            }
        }


        private string v_max_size;
        public string max_size
        {
            get
            {
                return v_max_size;
            }
            set
            {
                v_max_size = value;
            }
        }


        private string v_quality;
        public string quality
        {
            get
            {
                return v_quality;
            }
            set
            {
                v_quality = value;
            }
        }

    }
}
