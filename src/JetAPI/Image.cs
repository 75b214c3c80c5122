/*
 * Carries two image references as plain strings, bound to imageDefault and imageHighResolution.
 */
namespace lormero.Negocio.JetAPI
{
    #region Using

    using Newtonsoft.Json;

    #endregion Using

    /// <summary>
    /// Has only the implicit parameterless constructor, so both references start as null.
    /// </summary>
    public class Image
    {
        #region Private Fields

        private string v_imageDefault;
        private string v_imageHighResolution;

        #endregion Private Fields

        /// <summary>
        /// Imagem principal
        /// </summary>
        [JsonProperty("imageDefault")]
        public string ImagemPadrao { get => v_imageDefault; set => v_imageDefault = value; }

        /// <summary>
        /// Imagem em alta resolução
        /// </summary>
        [JsonProperty("imageHighResolution")]
        public string ImageAltaResolucao { get => v_imageHighResolution; set => v_imageHighResolution = value; }
    }
}
