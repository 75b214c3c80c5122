/*
 * Json.NET-mapped holder for a reply made of a status flag, a message and a token, exposed under
 * the JSON keys Status, Message and Token.
 */
using Newtonsoft.Json;
using System.Web;

namespace lormero.Negocio {
	public class clsValidacao {

		/// <summary>
		/// Until set or deserialized, these read as false, null and null.
		/// </summary>
		bool _responseStatus;
		string _repsonseMessage;
		string _userToken;

        [JsonProperty("Status")]
        public bool ResponseStatus
        {
            get
            {
                return _responseStatus;
            }
            set
            {
                _responseStatus = value;
            }
        }

        [JsonProperty("Message")]
        public string ResponseMessage
        {
            get
            {
                return _repsonseMessage;
            }
            set
            {
                _repsonseMessage = value;
            }
        }

        [JsonProperty("Token")]
        public string UserToken
        {
            get
            {
                return _userToken;
            }
            set
            {
                _userToken = value;
            }
        }

           
    }

   

   
}
