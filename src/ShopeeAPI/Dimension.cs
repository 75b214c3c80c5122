/*
 * Holds package height, length and width as whole numbers under their package_ keys, and lets
 * callers check that all three are set before using them.
 */
using global::Newtonsoft.Json;
namespace lormero.Negocio.ShopeeAPI
{
    public class Dimension
    {
        private int v_packageHeight;
        private int v_packageLength;
        private int v_packageWidth;

        [JsonProperty("package_height")]
        public int PackageHeight
        {
            get
            {
                return v_packageHeight;
            }

            set
            {
                v_packageHeight = value;
            }
        }

        [JsonProperty("package_length")]
        public int PackageLength
        {
            get
            {
                return v_packageLength;
            }

            set
            {
                v_packageLength = value;
            }
        }

        [JsonProperty("package_width")]
        public int PackageWidth
        {
            get
            {
                return v_packageWidth;
            }

            set
            {
                v_packageWidth = value;
            }
        }

        /// <summary>
        /// True only when every side is above zero. For example, 10, 20, 0 gives false because the
        /// zero width fails the last test, and a fresh Dimension with all defaults is invalid.
        /// </summary>
        public bool isValid()
            {
            return (this.PackageHeight > 0 && this.PackageLength > 0 && this.PackageWidth > 0);
            }


    }
}
