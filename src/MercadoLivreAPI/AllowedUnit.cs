/*
 * Holds an id and name pair; Json.NET, given no attributes, fills both from JSON keys matching the
 * property names.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    public class AllowedUnit
    {
        string v_id;
        string v_ds_name;

        public string id
        {
            get { return v_id; }
            set { v_id = value; }
        }

        public string name
        {
            get { return v_ds_name; }
            set { v_ds_name = value; }
        }
    }
}
