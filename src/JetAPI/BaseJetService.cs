/*
 * Turns an HttpWebResponse into a ResponseHelper<T> that carries a success flag plus either the
 * parsed body or an error message. The status code picks the branch. A success body is read as raw
 * text when T is string, and is otherwise handed to the inherited ReadResponse<T>. A failure body
 * is parsed as a ResponseMessage. Any exception becomes a failed helper holding the exception
 * message, and the response is closed before the helper is returned.
 */
namespace lormero.Negocio.JetAPI
{
    #region Using

    using System;
    using System.IO;
    using System.Net;

    #endregion Using

    /// <summary>
    /// Classe base para serviços de API
    /// </summary>
    public class BaseJetService : clsBase
    {
        #region Public Constants

        /// <summary>
        /// Exclusive upper bound for the success check in ReadResponseHelper. Because the
        /// comparison is strict, a status code equal to this value counts as failure.
        /// </summary>
        public const int HTTP_CODE_MAX = 299;

        #endregion Public Constants

        #region Public Methods

        public ResponseHelper<T> ReadResponseHelper<T>(HttpWebResponse response)
        {
            ResponseHelper<T> responseHelper = new ResponseHelper<T>();

            try
            {
                // Example: 201 gives true and 404 gives false. Status is set before any body is
                // read, and the catch block resets it to false if reading or parsing throws.
                responseHelper.Status = (int)response.StatusCode < HTTP_CODE_MAX;

                if (responseHelper.Status)
                {
                    if (typeof(T) == typeof(string))
                    {
                        string result = null;
                        using (var reader = new StreamReader(response.GetResponseStream()))
                        {
                            result = reader.ReadToEnd();
                        }
                        // When T is string, ChangeType returns the text unchanged, and the cast
                        // only satisfies the compiler for the generic T.
                        responseHelper.Response = (T)Convert.ChangeType(result, typeof(T));
                    }
                    else
                    {
                        T ObjResult = ReadResponse<T>(response);
                        responseHelper.Response = ObjResult;
                    }
                }
                else
                {
                    var ObjResult = ReadResponse<ResponseMessage>(response);
                    responseHelper.Error = ObjResult;
                }
            }
            catch (Exception ex)
            {
                var message = new ResponseMessage();
                message.Message = ex.Message;
                responseHelper.Status = false;
                responseHelper.Error = message;
            }
            // Runs after both the normal path and the exception path, so the response is released
            // whichever branch was taken.
            response.Close();
            return responseHelper;
        }

        #endregion Public Methods
    }
}
