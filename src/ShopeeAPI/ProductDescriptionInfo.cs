/*
 * Builds the extended-description tree that Product sends under description_info. DescriptionInfo
 * holds an ExtendedDescription, which holds a list of FieldList entries, each with a field type,
 * text and image info. None of these keys is null-ignored, so unset parts go out as explicit
 * nulls.
 */
using System.Collections.Generic;

namespace lormero.Negocio.ShopeeAPI


{
    using System.Collections.Generic;

    using global::Newtonsoft.Json;

    public class ExtendedDescription
    {
        /// <summary>
        /// No constructor creates this list, so a new ExtendedDescription has a null list until one
        /// is assigned.
        /// </summary>
        private List<FieldList> v_fieldList;
        [JsonProperty("field_list")]
        public List<FieldList> FieldList
        {
            get
            {
                return v_fieldList;
            }

            set
            {
                v_fieldList = value;
            }
        }

    }

    public class FieldList
    {
        private string v_fieldType;
        private string v_text;
        private ImageInfo v_imageInfo;

        [JsonProperty("field_type")]
        public string FieldType
        {
            get
            {
                return v_fieldType;
            }

            set
            {
                v_fieldType = value;
            }
        }

        [JsonProperty("text")]
        public string Text
        {
            get
            {
                return v_text;
            }

            set
            {
                v_text = value;
            }
        }

        /// <summary>
        /// Typed as ImageInfo, the same class ImageResponse returns, carrying an image id and a URL
        /// list.
        /// </summary>
        [JsonProperty("image_info")]
        public ImageInfo ImageInfo
        {
            get
            {
                return v_imageInfo;
            }

            set
            {
                v_imageInfo = value;
            }
        }
    }


    public class DescriptionInfo
    {
        private ExtendedDescription v_extendedDescription;


        [JsonProperty("extended_description")]
        public ExtendedDescription ExtendedDescription
        {
            get
            {
                return v_extendedDescription;
            }

            set
            {
                v_extendedDescription = value;
            }
        }
    }

}
