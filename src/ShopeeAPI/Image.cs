/*
 * Carries a product's images as two string lists, ids under image_id_list and URLs under
 * image_url_list; Product serializes it under image.
 */
using System.Collections.Generic;
using global::Newtonsoft.Json;
namespace lormero.Negocio.ShopeeAPI
{
    public class Image
    {
        private List<string> v_imageIdList;
        private List<string> v_imageURLList;

        /// <summary>
        /// Only the id list is created here. The URL list stays null, and since it has no
        /// null-ignore it is written as null until assigned.
        /// </summary>
        public Image()
        {
            ImageIdList = new List<string>();
        }
        [JsonProperty("image_url_list")]
        public List<string> ImageURLList
        {
            get
            {
                return v_imageURLList;
            }

            set
            {
                v_imageURLList = value;
            }
        }

        [JsonProperty("image_id_list")]
        public List<string> ImageIdList
        {
            get
            {
                return v_imageIdList;
            }

            set
            {
                v_imageIdList = value;
            }
        }
    }
}
