/*
 * Holds a product's physical dimensions and weight as doubles under the JSON keys height, width,
 * length, diameter and weight.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.JetAPI
{
    public class Cubing
    {
        #region Private Fields

        private double v_height;
        private double v_width;
        private double v_length;
        private double v_diameter;
        private double v_weight;

        #endregion Private Fields

        #region Public Properties

        [JsonProperty("height")]
        public double Height { get => v_height; set => v_height = value; }

        [JsonProperty("width")]
        public double Width { get => v_width; set => v_width = value; }

        [JsonProperty("length")]
        public double Length { get => v_length; set => v_length = value; }

        [JsonProperty("diameter")]
        public double Diameter { get => v_diameter; set => v_diameter = value; }

        [JsonProperty("weight")]
        public double Weight { get => v_weight; set => v_weight = value; }

        #endregion Public Properties

        #region Public Constructors

        /// <summary>
        /// Argument order is height, width, length, diameter, weight: altura feeds Height, largura
        /// feeds Width, profundidade feeds Length, diametro feeds Diameter and peso feeds Weight.
        /// Swapping arguments at a call site therefore silently swaps dimensions.
        /// </summary>
        public Cubing(double altura, double largura, double profundidade, double diametro, double peso)
        {
            this.Height = altura;
            this.Width = largura;
            this.Length = profundidade;
            this.Diameter = diametro;
            this.Weight = peso;
        }

        #endregion Public Constructors
    }
}
