namespace lormero.Negocio.JetAPI
{
    using Newtonsoft.Json;

    /// <summary>
    /// Classe usada somente para representar o elemento entity de um item
    /// da fila na API
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class QueueResponse<T> : BaseQueue
    {
        #region Private Fields

        ///<summary>
        ///Entidade que está sendo carregada na fila.
        ///</summary>
        private T v_entity;

        #endregion Private Fields

        #region Public Properties

        ///<summary>
        ///Entidade que está sendo carregada na fila.
        ///</summary>
        [JsonProperty("entity")]
        public T Entity { get => v_entity; set => v_entity = value; }

        #endregion Public Properties
    }
}
