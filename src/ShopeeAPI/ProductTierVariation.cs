/*
 * Describes a variation tier: TierVariation names the tier and holds its OptionList entries. Each
 * entry is an option string with an optional image reference wrapped in ImageVariationId.
 */
using System.Collections.Generic;
using global::Newtonsoft.Json;

namespace lormero.Negocio.ShopeeAPI
{
      public class OptionList
    {
        private ImageVariationId v_image;
        private string v_option;

        /// <summary>
        /// With no null-ignore, an option without an image is sent with image: null.
        /// </summary>
        [JsonProperty("image")]
        public ImageVariationId Image
        {
            get
            {
                return v_image;
            }

            set
            {
                v_image = value;
            }
        }

        [JsonProperty("option")]
        public string Option
        {
            get
            {
                return v_option;
            }

            set
            {
                v_option = value;
            }
        }
    }

    public class TierVariation
    {
        private string v_name;
        private List<OptionList> v_optionList;

        /// <summary>
        /// The option list starts empty, so a tier can be filled with Add and serializes as [] when
        /// no options are given.
        /// </summary>
        public TierVariation()
        {
            OptionList = new List<OptionList>();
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

        [JsonProperty("option_list")]
        public List<OptionList> OptionList
        {
            get
            {
                return v_optionList;
            }

            set
            {
                v_optionList = value;
            }
        }
    }
}
