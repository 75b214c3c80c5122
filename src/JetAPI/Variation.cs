/*
 * Maps one product variation from JSON: its Jet identifier, name, image, color, and an external
 * identifier kept as text.
 */
namespace lormero.Negocio.JetAPI
{
    #region Using

    using Newtonsoft.Json;

    #endregion Using

    /// <summary>
    /// Classe para representar uma variação
    /// </summary>
    public class Variation
    {
        #region Private Fields

        private int v_idVariation;
        private string v_name;
        private string v_image;
        private string v_color;
        private string v_externalId;

        #endregion Private Fields

        #region Public Properties

        [JsonProperty("idVariation")]
        public int IdVariacao { get => v_idVariation; set => v_idVariation = value; }

        [JsonProperty("name")]
        public string Nome { get => v_name; set => v_name = value; }

        [JsonProperty("image")]
        public string Imagem { get => v_image; set => v_image = value; }

        [JsonProperty("color")]
        public string Cor { get => v_color; set => v_color = value; }

        /// <summary>
        /// The externalId key maps to a string here and in Category, while in Brand the same key
        /// maps to a nullable int.
        /// </summary>
        [JsonProperty("externalId")]
        public string IdVariacaoLormero { get => v_externalId; set => v_externalId = value; }

        #endregion Public Properties
    }
}
