/*
 * Gets an access token from a web service and uses it to read the list of order statuses.
 * MontaRequest posts the key, secret and code as a form to the auth endpoint and returns only the
 * access_token from the JSON reply. MontaStatus sends a token in the query string of a GET to the
 * statuses endpoint. It then turns the JSON reply into a two-column DataTable. The Token
 * properties are filled by Json.NET matching JSON field names, not by either method.
 */
namespace lormero.Negocio.TrayAPI
{
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using System.Net;
    using Newtonsoft.Json;

    /// <summary>
    /// Json.NET creates one of these for each auth reply. The properties map by name onto the
    /// reply's JSON fields.
    /// </summary>
    public class Token
    {
        private string v_code;
        private string v_message;
        private string v_access_token;
        private string v_refresh_token;
        private DateTime v_date_expiration_access_token;
        private DateTime v_date_expiration_refresh_token;
        private DateTime v_date_activated;

        public string code
        {
            get { return v_code; }
            set { v_code = value; }
        }

        public string message
        {
            get { return v_message; }
        }

        public string access_token
        {
            get { return v_access_token; }
            set { v_access_token = value; }
        }

        public string refresh_token
        {
            get { return v_refresh_token; }
            set { v_refresh_token = value; }
        }

        public DateTime date_expiration_access_token
        {
            get { return v_date_expiration_access_token; }
            set { v_date_expiration_access_token = value; }
        }

        public DateTime date_expiration_refresh_token
        {
            get { return v_date_expiration_refresh_token; }
            set { v_date_expiration_refresh_token = value; }
        }

        public DateTime date_activated
        {
            get { return v_date_activated; }
            set { v_date_activated = value; }
        }

        /// <summary>
        /// Arguments map in order to consumer_key, consumer_secret and code. The returned string
        /// comes from a newly deserialized Token, so this instance's fields stay unchanged.
        /// GetResponse throws a WebException when the server answers with an error status.
        /// </summary>
        public string MontaRequest(string chaveWebservice, string identificadorWebservice, string loginWebservice, string urlWebservice)
        {
            string url = String.Empty;
            // The path is appended as is, so a base URL ending in '/' yields a double slash before
            // auth.
            url = urlWebservice + "/auth/";

            var parameters = new NameValueCollection();
            parameters.Add("consumer_key", chaveWebservice);
            parameters.Add("consumer_secret", identificadorWebservice);
            parameters.Add("code", loginWebservice);

            var encodedParameters = new System.Collections.Generic.List<string>();
            // Values are URL-encoded into the form body, so a key containing '&', '=' or '+'
            // keeps the posted fields intact.
            foreach (string key in parameters)
            {
                encodedParameters.Add(key + "=" + System.Web.HttpUtility.UrlEncode(parameters[key]));
            }
            // NameValueCollection keeps insertion order, so with values a, b and c the body is
            // "consumer_key=a&consumer_secret=b&code=c".
            var queryParameters = string.Join("&", encodedParameters.ToArray());

            var httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "application/x-www-form-urlencoded";

            // The body must be written and the writer closed before GetResponse, which is what
            // sends the request.
            var streamWriter = new System.IO.StreamWriter(httpWebRequest.GetRequestStream());
            streamWriter.Write(queryParameters);
            streamWriter.Close();

            var streamReader = new System.IO.StreamReader(httpWebRequest.GetResponse().GetResponseStream());
            var result = streamReader.ReadToEnd();

            streamReader.Close();
            httpWebRequest.GetResponse().Close();

            Token rootObject = new Token();
            rootObject = JsonConvert.DeserializeObject<Token>(result);

            // This is null if the reply has no access_token field.
            string key_tray = rootObject.access_token;

            return key_tray;
        }

        /// <summary>
        /// The parameters go in the URL rather than a body. Without a Method set, WebRequest sends
        /// a GET.
        /// </summary>
        public DataTable MontaStatus(string access, string urlWebservice)
        {
            string url = String.Empty;
            url = urlWebservice + "/orders/statuses/";

            var parameters = new NameValueCollection();
            parameters.Add("access_token", access);
            // The sort asks the server for descending ids. Rows are added in whatever order the
            // reply lists them.
            parameters.Add("show_backoffice", "1");
            parameters.Add("sort", "id_desc");

            var encodedParameters = new System.Collections.Generic.List<string>();
            foreach (string key in parameters)
            {
                encodedParameters.Add(key + "=" + System.Web.HttpUtility.UrlEncode(parameters[key]));
            }
            var queryParameters = string.Join("&", encodedParameters.ToArray());

            var httpWebRequest = WebRequest.Create(url + "?" + queryParameters);
            httpWebRequest.Credentials = CredentialCache.DefaultCredentials;

            var httpWebResponse = httpWebRequest.GetResponse();
            var streamReader = new System.IO.StreamReader(httpWebResponse.GetResponseStream());
            string result = streamReader.ReadToEnd();
            streamReader.Close();
            httpWebResponse.Close();

            Root rootObject = JsonConvert.DeserializeObject<Root>(result);

            DataTable dsCategorias = new DataTable();
            // The column order here must match the argument order of Rows.Add below.
            dsCategorias.Columns.Add("status", typeof(string));
            dsCategorias.Columns.Add("id", typeof(int));

            for (int i = 0; i < rootObject.OrderStatuses.Count; i++)
            {
                // Convert.ToInt32 turns a null Id into 0 and throws FormatException for
                // non-numeric text. A null Status throws on ToString.
                dsCategorias.Rows.Add(rootObject.OrderStatuses[i].statusProperties.Status.ToString(),
                Convert.ToInt32(rootObject.OrderStatuses[i].statusProperties.Id));
            }

            return dsCategorias;
        }
    }
}
