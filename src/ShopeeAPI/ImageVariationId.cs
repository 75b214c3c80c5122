/*
 * Wraps a single image id string under image_id; OptionList uses it as the image of a variation
 * option.
 */
using global::Newtonsoft.Json;

namespace lormero.Negocio.ShopeeAPI


{
    public class ImageVariationId
    {
        
        private string v_imageId;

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
    }
}
