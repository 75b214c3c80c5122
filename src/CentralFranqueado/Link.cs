/*
 * Holds paired http and https address strings, with the property names serving as the serialized
 * keys.
 */
namespace lormero.Negocio.CentralFranqueado
{
    public class Link
    {
        private string v_http;
        private string v_https;

        public string http { get => v_http; set => v_http = value; }
        public string https { get => v_https; set => v_https = value; }
    }
}
