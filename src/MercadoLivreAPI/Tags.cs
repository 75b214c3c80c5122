/*
 * Holds ten boolean flags that Json.NET fills from keys equal to the property names, matched
 * case-insensitively. Any flag missing from the JSON stays false, so absent and false look the
 * same.
 */
namespace lormero.Negocio.MercadoLivreAPI
{
    public class Tags
    {
        /// <summary>
        /// One backing field per flag; only the properties take part in key matching.
        /// </summary>
        bool v_catalog_required;
        bool v_hidden;
        bool v_required;
        bool v_allow_variations;
        bool v_defines_pictures;
        bool v_variation_attribute;
        bool v_multivalued;
        bool v_used_hidden;
        bool v_validate;
        bool v_read_only;

        /// <summary>
        /// A JSON null under any of these keys cannot be stored in a bool and makes deserialization
        /// throw.
        /// </summary>
        public bool catalog_required
        {
            get { return v_catalog_required; }
            set { v_catalog_required = value; }
        }

        public bool hidden
        {
            get { return v_hidden; }
            set { v_hidden = value; }
        }

        public bool required
        {
            get { return v_required; }
            set { v_required = value; }
        }

        public bool allow_variations
        {
            get { return v_allow_variations; }
            set { v_allow_variations = value; }
        }

        /// <summary>
        /// Json.NET matches the property name, so the JSON key filled here is defines_picture,
        /// whatever the backing field is called.
        /// </summary>
        public bool defines_picture
        {
            get { return v_defines_pictures; }
            set { v_defines_pictures = value; }
        }

        public bool variation_attribute
        {
            get { return v_variation_attribute; }
            set { v_variation_attribute = value; }
        }

        public bool multivalued
        {
            get { return v_multivalued; }
            set { v_multivalued = value; }
        }

        public bool used_hidden
        {
            get { return v_used_hidden; }
            set { v_used_hidden = value; }
        }

        public bool validate
        {
            get { return v_validate; }
            set { v_validate = value; }
        }

        public bool read_only
        {
            get { return v_read_only; }
            set { v_read_only = value; }
        }
    }
}
