/*
 * Data holder for shipping settings: mode, logistic type, pick-up and free-shipping flags, an id,
 * two date strings and three loosely typed members. The properties carry no JsonProperty
 * attributes, so Json.NET binds keys by property name, ignoring case, and any key left out of the
 * JSON keeps the type's default.
 */
using System.Collections.Generic;

namespace lormero.Negocio.MercadoLivreAPI
{
   public class Shipping
    {

       private string v_mode;
       public string mode
       {
           get
           {
               return v_mode;
           }
           set
           {
               v_mode = value;
           }
       }

       /// <summary>
       /// local_pick_up, free_shipping and store_pick_up default to false when the key is absent,
       /// so a missing flag reads the same as an explicit false.
       /// </summary>
       private bool v_local_pick_up;
       public bool local_pick_up
       {
           get
           {
               return v_local_pick_up;
           }
           set
           {
               v_local_pick_up = value;
           }
       }

       private bool v_free_shipping;
       public bool free_shipping
       {
           get
           {
               return v_free_shipping;
           }
           set
           {
               v_free_shipping = value;
           }
       }

       /// <summary>
       /// methods, dimensions and tags are typed as object. JSON objects and arrays inside them
       /// arrive as JObject or JArray, so callers must cast or query those tokens.
       /// </summary>
       private List<object> v_methods;
       public List<object> methods
       {
           get
           {
               return v_methods;
           }
           set
           {
               v_methods = value;
           }
       }

       private object v_dimensions;
       public object dimensions
       {
           get
           {
               return v_dimensions;
           }
           set
           {
               v_dimensions = value;
           }
       }

       private List<object> v_tags;
       public List<object> tags
       {
           get
           {
               return v_tags;
           }
           set
           {
               v_tags = value;
           }
       }

       private string v_logistic_type;
       public string logistic_type
       {
           get
           {
               return v_logistic_type;
           }
           set
           {
               v_logistic_type = value;
           }
       }

       private bool v_store_pick_up;
       public bool store_pick_up
       {
           get
           {
               return v_store_pick_up;
           }
           set
           {
               v_store_pick_up = value;
           }
       }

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

        /// <summary>
        /// Both dates are plain strings that nothing here parses, so any format check is left to
        /// the caller.
        /// </summary>
        private string v_date_closed;
        public string date_closed
        {
            get
            {
                return v_date_closed;
            }
            set
            {
                v_date_closed = value;
            }
        }

        private string v_manufacturing_ending_date;
        public string manufacturing_ending_date
        {
            get
            {
                return v_manufacturing_ending_date;
            }
            set
            {
                v_manufacturing_ending_date = value;
            }
        }
    }
}
