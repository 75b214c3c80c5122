/*
 * Specializes the shared product model for a SKU. It renames the id and code JSON keys and adds a
 * standard flag, a visibility flag, variations and installment data.
 */
namespace lormero.Negocio.JetAPI
{
    #region Using

    using Newtonsoft.Json;
    using System.Collections.Generic;

    #endregion Using

    public class Sku : BaseProduct
    {
        /// <summary>
        /// These overrides only change the JSON keys to idSku and skuCode. They still read and
        /// write the inherited id and code fields, so the base and derived views of a SKU stay in
        /// sync.
        /// </summary>
        [JsonProperty("idSku")]
        public override int IdProduct { get => id; set => id = value; }

        [JsonProperty("skuCode")]
        public override string Code { get => code; set => code = value; }

        #region Private Fields

        private bool v_standard;
        private List<Variation> v_variations;
        private InstallmentMax v_InstallmentMax;
        private bool v_visible;

        #endregion Private Fields

        #region Public Properties

        [JsonProperty("standard")]
        public bool Standard { get => v_standard; set => v_standard = value; }

        [JsonProperty("visible")]
        public bool Visible { get => v_visible; set => v_visible = value; }

        [JsonProperty("variations")]
        public List<Variation> Variations { get => v_variations; set => v_variations = value; }

        /// <summary>
        /// Representa o valor máximo de parcelamento
        /// </summary>
        [JsonProperty("installmentMax")]
        public InstallmentMax InstallmentMax { get => v_InstallmentMax; set => v_InstallmentMax = value; }

        #endregion Public Properties
    }
}
