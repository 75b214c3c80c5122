/*
 * Extends the SKU model with a dimensions object and its own stock value.
 */
namespace lormero.Negocio.JetAPI
{
    using Newtonsoft.Json;

    public class VariationSKU : Sku
    {
        #region Private Fields

        private Cubing v_cubing;
        private int v_stockVariacao;

        #endregion Private Fields

        /// <summary>
        /// Representa o Estoque da Variação
        /// </summary>
        [JsonProperty("stock")]
        public int StockVariacao { get => v_stockVariacao; set => v_stockVariacao = value; }

        [JsonProperty("cubing")]
        public Cubing Dimensoes { get => v_cubing; set => v_cubing = value; }

        /// <summary>
        /// Excluded from JSON so that the stock key binds only to StockVariacao; the inherited
        /// field stays reachable in code.
        /// </summary>
        [JsonIgnore]
        public override int Stock { get => stock;
            set => stock = value;
        }
    }
}
