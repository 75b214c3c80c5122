/*
 * Holds the result of an HTTP request as a status code and a value of type T. Both are plain
 * settable properties, so they stay at their defaults until assigned.
 */
using System.Net ;

namespace lormero.Negocio
{
    public class clsRequestResponse <T>
    {
        #region Variaveis de Estado
        private HttpStatusCode _responseCode;
        private T _deserializeToType;
        #endregion

        #region Propriedades
        public HttpStatusCode ResponseCode
        {
            get { return _responseCode; }
            set { _responseCode = value; }
        }
        public T DeserializedClass
        {
            get { return _deserializeToType; }
            set { _deserializeToType = value; }
        }
        #endregion
    }
}
