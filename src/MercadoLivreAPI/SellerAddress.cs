/*
 * Data holders for a seller address and its location parts. SellerAddress nests City, State and
 * Country objects, each an id and a name. It also holds a zip code, an address line, a comment,
 * latitude, longitude and a SearchLocation that groups Neighborhood, City and State again.
 * Geolocation is a separate latitude/longitude pair, and Location declares no members. No
 * JsonProperty attributes are used, so Json.NET binds keys to the property names as written,
 * ignoring case.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    /// <summary>
    /// City, State, Country and Neighborhood share the same id/name shape, but they are distinct
    /// types. An instance of one therefore cannot be assigned to a property typed as another.
    /// </summary>
    public class City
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

        private string v_name;
        public string name
        {
            get
            {
                return v_name;
            }
            set
            {
                v_name = value;
            }
        }
    }

    public class State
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

        private string v_name;
        public string name
        {
            get
            {
                return v_name;
            }
            set
            {
                v_name = value;
            }
        }
    }

    public class Country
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

        private string v_name;
        public string name
        {
            get
            {
                return v_name;
            }
            set
            {
                v_name = value;
            }
        }
    }

    public class Neighborhood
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

        private string v_name;
        public string name
        {
            get
            {
                return v_name;
            }
            set
            {
                v_name = value;
            }
        }
    }

    /// <summary>
    /// Has no country. Its city and state are separate objects from SellerAddress.city and
    /// SellerAddress.state, so the two pairs may hold different values.
    /// </summary>
    public class SearchLocation
    {
        private Neighborhood v_neighborhood;
        public Neighborhood neighborhood
        {
            get
            {
                return v_neighborhood;
            }
            set
            {
                v_neighborhood = value;
            }
        }

        private City v_city;
        public City city
        {
            get
            {
                return v_city;
            }
            set
            {
                v_city = value;
            }
        }

        private State v_state;

        public State state
        {
            get
            {
                return v_state;
            }
            set
            {
                v_state = value;
            }
        }
    }

    public class SellerAddress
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

        private string v_comment;
        public string comment
        {
            get
            {
                return v_comment;
            }
            set
            {
                v_comment = value;
            }
        }

        private string v_address_line;
        public string address_line
        {
            get
            {
                return v_address_line;
            }
            set
            {
                v_address_line = value;
            }
        }

        /// <summary>
        /// Kept as a string, which preserves any leading zeros that a numeric type would drop.
        /// </summary>
        private string v_zip_code;
        public string zip_code
        {
            get
            {
                return v_zip_code;
            }
            set
            {
                v_zip_code = value;
            }
        }

        private City v_city;
        public City city
        {
            get
            {
                return v_city;
            }
            set
            {
                v_city = value;
            }
        }

        private State v_state;
        public State state
        {
            get
            {
                return v_state;
            }
            set
            {
                v_state = value;
            }
        }

        private Country v_country;
        public Country country
        {
            get
            {
                return v_country;
            }
            set
            {
                v_country = value;
            }
        }

        /// <summary>
        /// A missing key leaves latitude and longitude at 0.0, which is also a valid coordinate, so
        /// an absent value cannot be told apart from a real zero.
        /// </summary>
        private double v_latitude;
        public double latitude
        {
            get
            {
                return v_latitude;
            }
            set
            {
                v_latitude = value;
            }
        }

        private double v_longitude;
        public double longitude
        {
            get
            {
                return v_longitude;
            }
            set
            {
                v_longitude = value;
            }
        }


        private SearchLocation v_search_location;
        public SearchLocation search_location
        {
            get
            {
                return v_search_location;
            }
            set
            {
                v_search_location = value;
            }
        }
    }

    /// <summary>
    /// Has no members, so Json.NET ignores every key when filling it and the object carries no
    /// data.
    /// </summary>
    public class Location
    {

    }

    /// <summary>
    /// Same latitude/longitude pair as SellerAddress, with the same 0.0 default, but in its own
    /// type.
    /// </summary>
    public class Geolocation
    {
        private double v_latitude;
        public double latitude
        {
            get
            {
                return v_latitude;
            }
            set
            {
                v_latitude = value;
            }
        }

        private double v_longitude;
        public double longitude
        {
            get
            {
                return v_longitude;
            }
            set
            {
                v_longitude = value;
            }
        }
    }
}
