/*
 * Defines the queue payloads: a single queue id, a wrapper that lists such ids under queueItem,
 * and a per-item result carrying the id with a status code and a message.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace lormero.Negocio.JetAPI
{
    public class QueueItem{
        #region Private Fields

        private int v_idQueue;

        #endregion Private Fields

        [JsonProperty("idQueue")]
        public int IdQueue { get => v_idQueue; set => v_idQueue = value; }
    }

    public class QueueItens
    {
        #region Private Fields

        /// <summary>
        /// Starts as an empty list so items can be added without a null check. Assigning null
        /// through the setter removes that guarantee.
        /// </summary>
        private List<QueueItem> v_queueItem = new List<QueueItem>();

        #endregion Private Fields

        #region Public Properties

        [JsonProperty("queueItem")]
        public List<QueueItem> QueueItem { get => v_queueItem; set => v_queueItem = value; }

        #endregion Public Properties
    }

    public class RetornoQueueItens {
        #region Private Fields
        
        private int v_idQueue;
        private string v_statusCode;
        /// <summary>
        /// Defaults to an empty string while the status code starts as null, so a fresh result has
        /// a message but no code.
        /// </summary>
        private string v_statusMessage = string.Empty;

        #endregion Private Fields

        #region Public Properties

        [JsonProperty("idQueue")]
        public int IdQueue { get => v_idQueue; set => v_idQueue = value; }

        [JsonProperty("statusMessage")]
        public string StatusMessage { get => v_statusMessage; set => v_statusMessage = value; }

        [JsonProperty("statusCode")]
        public string StatusCode { get => v_statusCode; set => v_statusCode = value; }

        #endregion Public Properties
    }
}
