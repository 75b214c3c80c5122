/*
 * Holds an id and name pair with an optional Metadata object; Json.NET fills them from keys id,
 * name and metadata by property name.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    public class Value
    {
        string v_id;
        string v_ds_name;
        Metadata v_metadata;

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

        public Metadata metadata
        {
            get { return v_metadata; }
            set { v_metadata = value; }
        }
    }
}
