/*
 * Pairs rgb text with a bool value, filled by matching key names; absent keys leave null and
 * false.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    public class Metadata
    {
        string v_rgb;
        bool v_value;

        public string rgb
        {
            get { return v_rgb; }
            set { v_rgb = value; }
        }

        public bool value
        {
            get { return v_value; }
            set { v_value = value; }
        }

    }
}
