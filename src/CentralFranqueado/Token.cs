/*
 * Fetches the raw JSON order list with one synchronous GET. It authenticates with the key in an
 * x-api-key header and returns the body text unparsed.
 */
using System;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Net;
using lormero.Negocio;
using Newtonsoft.Json;
using lormero.Negocio.Segmento.Terceirista;

namespace lormero.Negocio.CentralFranqueado
{
    public class Token
    {

        public string RequestPedidos(string chaveWebservice, string identificadorWebservice, string loginWebservice, string urlWebservice, DateTime data)
        {

            string strResponse = string.Empty;
            string urlRequest = urlWebservice;
            string chaveSecreta = chaveWebservice;
            // DateTime.MinValue means no filter; any other date is appended as a periodo query
            // value in year-month-day form, so the URL must not already carry a query string.
            if(data != DateTime.MinValue)urlRequest = urlRequest + "?periodo=" + data.ToString("yyyy-MM-dd");

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(urlRequest);
            request.Method = "GET";
            request.Headers.Add("x-api-key", chaveSecreta);
            request.ContentType = "application/json";

            // GetResponse throws a WebException on an error status, so failures reach the caller's
            // catch.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                {
                    strResponse = streamReader.ReadToEnd();
                }
            }

            return strResponse;

        }
    }
}
