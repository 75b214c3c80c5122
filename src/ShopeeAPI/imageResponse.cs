/*
 * Defines the image info returned for an image, an id plus a list of URL entries, and
 * ImageResponse, which wraps it under image_info.
 */
using System.Collections.Generic;

namespace lormero.Negocio.ShopeeAPI
{
    using System.Collections.Generic;

    using global::Newtonsoft.Json;

    public class ImageInfo
    {
        private string v_imageId;
        private List<ImageUrl> v_imageUrlList;

        [JsonProperty("image_id")]
        public string ImageId
        {
            get
            {
                return v_imageId;
            }

            set
            {
                v_imageId = value;

            }
        }

        /// <summary>
        /// The property is private, yet the JsonProperty attribute makes Newtonsoft.Json read and
        /// write it. The URL list is therefore filled from JSON but cannot be reached by other
        /// classes.
        /// </summary>
        [JsonProperty("image_url_list")]
        private List<ImageUrl> ImageUrlList
        {
            get
            {
                return v_imageUrlList;
            }

            set
            {
                v_imageUrlList = value;
            }
        }
    }

    #region Response methods
    public class ImageResponse
    {
        private ImageInfo v_imageInfo;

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
    #endregion
}
