namespace lormero.Negocio.JetAPI
{
    #region Using

    using Newtonsoft.Json;
    using System.Collections.Generic;

    #endregion Using

    /// <summary>
    /// Classe para representar o objeto availableReferences
    /// </summary>
    public class AvaibleReference
    {
        #region Private Fields

        /// <summary>
        /// None of these properties carry a JsonProperty attribute, so Json.NET uses the C# names
        /// as they are, such as "Nome" and "IdReference".
        /// </summary>
        private int v_idReference;
        private string v_name;
        /// <summary>
        /// Nullable, so the order is sent as null when not set.
        /// </summary>
        private int? v_ordinationOfReferences;
        /// <summary>
        /// Null unless assigned; it is not initialized to an empty list.
        /// </summary>
        private List<Variation> v_variations;
        private string v_externalId;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Código
        /// </summary>
        public int IdReference { get => v_idReference; set => v_idReference = value; }

        /// <summary>
        /// Referencia Nome do SKU
        /// </summary>
        public string Nome { get => v_name; set => v_name = value; }

        /// <summary>
        /// Ordem
        /// </summary>
        public int? OrdinationOfReferences { get => v_ordinationOfReferences; set => v_ordinationOfReferences = value; }

        /// <summary>
        /// Lista de variações
        /// </summary>
        public List<Variation> Variations { get => v_variations; set => v_variations = value; }

        /// <summary>
        /// Código externo da refêrencia
        /// </summary>
        public string ExternalId { get => v_externalId; set => v_externalId = value; }

        #endregion Public Properties
    }
}
