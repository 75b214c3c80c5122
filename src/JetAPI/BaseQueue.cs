namespace lormero.Negocio.JetAPI
{
    #region Using

    using Newtonsoft.Json;

    #endregion Using

    /// <summary>
    /// Classe para serializar os itens que serão retornados para o serviço de
    ///  execução da fila
    /// </summary>
    public class BaseQueue
    {
        #region Protected Properties

        ///<summary>
        ///Cod Fila
        ///</summary>
        protected int v_idQueue;

        ///<summary>
        ///Tipo de ação
        ///</summary>
        protected string v_actionType;

        #endregion Protected Properties

        #region Public Properties

        ///<summary>
        ///Cod Fila
        ///</summary>
        [JsonProperty("idQueue")]
        public int IdFila { get => v_idQueue; set => v_idQueue = value; }

        ///<summary>
        ///Tipo de ação
        ///</summary>
        [JsonProperty("actionType")]
        public string Acao { get => v_actionType; set => v_actionType = value; }

        #endregion Public Properties
    }
}
