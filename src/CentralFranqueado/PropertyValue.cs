/*
 * Holds a named property value whose id, name and owning property id are strings. The image is
 * typed as object, so any JSON shape can be stored there.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lormero.Negocio.CentralFranqueado
{
    public class PropertyValue
    {
        private string v_id;
        private string v_name;
        private string v_property_id;
        private Object v_image;

        public string id { get => v_id; set => v_id = value; }

        public string name { get => v_name; set => v_name = value; }

        public string property_id { get => v_property_id; set => v_property_id = value; }

        public object image { get => v_image; set => v_image = value; }
    }
}
