/*
 * Holds one address record whose properties map one to one to snake_case JSON keys, so
 * Newtonsoft.Json can read it from a payload or write it back. Each property only stores and
 * returns its backing field. Nothing is validated, trimmed or converted beyond the type each field
 * declares.
 */
using System;
using Newtonsoft.Json;

namespace lormero.Negocio
{
    public class DefaultAddress
    {

        private string v_address;
        private string v_city;
        private string v_country;
        /// <summary>
        /// Stays DateTime.MinValue when created_at is absent. A JSON null here makes Newtonsoft
        /// throw, because DateTime is not nullable, and the same holds for UpdatedAt.
        /// </summary>
        private DateTime v_createdAt;
        /// <summary>
        /// Backs the "default" key; a missing key leaves it false, so an absent flag and an
        /// explicit false cannot be told apart.
        /// </summary>
        private bool v_default;
        private string v_floor;
        /// <summary>
        /// An id outside the Int32 range makes deserialization fail instead of wrapping or
        /// truncating.
        /// </summary>
        private int v_id;
        private string v_locality;
        private string v_name;
        /// <summary>
        /// Number, floor, phone and zipcode are strings, so values are kept exactly as sent,
        /// leading zeros and letters included, and nothing is parsed.
        /// </summary>
        private string v_number;
        private string v_phone;
        private string v_province;
        private DateTime v_updatedAt;
        private string v_zipcode;

        [JsonProperty("address")]
        public string Address
        {
            get
            {
                return v_address;
            }
            set
            {
                v_address = value;
            }
        }

        [JsonProperty("city")]
        public string City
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

        [JsonProperty("country")]
        public string Country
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

        [JsonProperty("created_at")]
        public DateTime CreatedAt
        {
            get
            {
                return v_createdAt;
            }
            set
            {
                v_createdAt = value;
            }
        }

        /// <summary>
        /// The C# name is capitalized because default is a reserved keyword; the JsonProperty
        /// attribute still binds it to the lowercase key.
        /// </summary>
        [JsonProperty("default")]
        public bool Default
        {
            get
            {
                return v_default;
            }
            set
            {
                v_default = value;
            }
        }

        [JsonProperty("floor")]
        public string Floor
        {
            get
            {
                return v_floor;
            }
            set
            {
                v_floor = value;
            }
        }

        [JsonProperty("id")]
        public int Id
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

        [JsonProperty("locality")]
        public string Locality
        {
            get
            {
                return v_locality;
            }
            set
            {
                v_locality = value;
            }
        }

        [JsonProperty("name")]
        public string Name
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

        [JsonProperty("number")]
        public string Number
        {
            get
            {
                return v_number;
            }
            set
            {
                v_number = value;
            }
        }

        [JsonProperty("phone")]
        public string Phone
        {
            get
            {
                return v_phone;
            }
            set
            {
                v_phone = value;
            }
        }

        [JsonProperty("province")]
        public string Province
        {
            get
            {
                return v_province;
            }
            set
            {
                v_province = value;
            }
        }

        /// <summary>
        /// Newtonsoft sets these timestamps only from date-like text; a value it cannot read as a
        /// date stops deserialization of the whole object.
        /// </summary>
        [JsonProperty("updated_at")]
        public DateTime UpdatedAt
        {
            get
            {
                return v_updatedAt;
            }
            set
            {
                v_updatedAt = value;
            }
        }

        [JsonProperty("zipcode")]
        public string Zipcode
        {
            get
            {
                return v_zipcode;
            }
            set
            {
                v_zipcode = value;
            }
        }
    }
}
