/*
 * Holds a product seal's name and image reference, both plain strings bound to the JSON keys name
 * and image.
 */
namespace lormero.Negocio.JetAPI
{
    using Newtonsoft.Json;

    /// <summary>
    /// Classe de selos - modelo
    /// </summary>
    public class SealStatus
    {
        private string v_name;
        private string v_image;

        [JsonProperty("name")]
        public string Name { get => v_name; set => v_name = value; }

        [JsonProperty("image")]
        public string Image { get => v_image; set => v_image = value; }
    }
}
