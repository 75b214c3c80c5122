/*
 * Defines two small models: the maximum installment offer (count, description and value) attached
 * to a SKU or product, and a variation list that pairs a type with string identifiers.
 */
namespace lormero.Negocio.JetAPI
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Representa os valores de parcelamento máximo para o sku
    /// </summary>
    public class InstallmentMax
    {
        #region Private Fields

        private int v_maxNumber;
        private string v_description;
        private double v_value;

        #endregion Private Fields

        #region Public Properties

        [JsonProperty("maxNumber")]
        public int MaxNumber { get => v_maxNumber; set => v_maxNumber = value; }

        [JsonProperty("description")]
        public string Descricao { get => v_description; set => v_description = value; }

        [JsonProperty("value")]
        public double Value { get => v_value; set => v_value = value; }

        #endregion Public Properties
    }

    /// <summary>
    /// Classe que repesenta a lista de variação
    /// </summary>
    public class VariationList
    {
        private string v_variationListType;
        private List<string> v_variationListIds;

        /// <summary>
        /// VariationList has no JsonProperty attributes, so Newtonsoft uses the property names
        /// TipoVariacao and IdListaVariacao as the JSON keys.
        /// </summary>
        public string TipoVariacao { get => v_variationListType; set => v_variationListType = value; }
        public List<string> IdListaVariacao { get => v_variationListIds; set => v_variationListIds = value; }
    }
}
