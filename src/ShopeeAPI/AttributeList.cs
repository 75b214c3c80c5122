/*
 * Describes the JSON for a product's attribute list. Each AttributeListProduct pairs an attribute
 * id with a list of AttributeValueList entries, and each entry carries a value id plus an optional
 * name and unit. Newtonsoft.Json maps every property to its snake_case key through the attributes,
 * and Product holds these objects under attribute_list.
 */
using System.Collections.Generic;
using global::Newtonsoft.Json;
namespace lormero.Negocio.ShopeeAPI

{
    public class AttributeValueList
    {
        private int v_valueId;
        private string v_originalValueName;
        private string v_valueUnit;

        [JsonProperty("value_id")]
        public int ValueId
        {
            get
            {
                return v_valueId;
            }

            set
            {
                v_valueId = value;
            }
        }

        /// <summary>
        /// With null-ignore, a null name is left out of the outgoing JSON, and a JSON null leaves
        /// the field untouched when reading.
        /// </summary>
        [JsonProperty("original_value_name", NullValueHandling = NullValueHandling.Ignore)]
        public string OriginalValueName
        {
            get
            {
                return v_originalValueName;
            }

            set
            {
                v_originalValueName = value;
            }
        }

        [JsonProperty("value_unit", NullValueHandling = NullValueHandling.Ignore)]
        public string ValueUnit
        {
            get
            {
                return v_valueUnit;
            }

            set
            {
                v_valueUnit = value;
            }
        }

    }

    public class AttributeListProduct
    {
        private int v_attributeId;
        private List<AttributeValueList> v_attributeValueList;


        /// <summary>
        /// Because the list starts empty, a new attribute serializes attribute_value_list as []
        /// rather than omitting it. Only setting the property to null drops the key.
        /// </summary>
        public AttributeListProduct()
        {
            AttributeValueList = new List<AttributeValueList>();
        }

        [JsonProperty("attribute_id")]
        public int AttributeId
        {
            get
            {
                return v_attributeId;
            }

            set
            {
                v_attributeId = value;
            }
        }

        [JsonProperty("attribute_value_list", NullValueHandling = NullValueHandling.Ignore)]
        public List<AttributeValueList> AttributeValueList
        {
            get
            {
                return v_attributeValueList;
            }

            set
            {
                v_attributeValueList = value;
            }
        }
    }


}
