/*
 * Talks to the postal API over HttpWebRequest in two stages. PostToken sends Basic credentials to
 * obtain a Token, and the other two calls send an access-token string, passed in by the caller, as
 * a Bearer header. GetSaldoEtiquetas reads the label balance into BalanceTags, while GetRangeTags
 * posts a RequestRangeTags body and returns the raw response text. No state is kept between calls;
 * each method builds its own request from the URL it is given.
 */
using System;
using System.Text;
using System.Net;
using Newtonsoft.Json.Linq;
using lormero.Negocio.CorreiosAPI;
using Newtonsoft.Json;
using System.IO;

namespace lormero.Negocio.CorreiosAPI
{
    public class Request
    {
        public Token PostToken(String apiUrlToken)
        {
            string resultado = string.Empty; 

            string _username = "YOUR_USERNAME";
            string _password = "YOUR_PASSWORD";           
            // Builds the Basic auth header value by encoding "user:password" as ISO-8859-1 bytes
            // and then as Base64, which is the form HTTP Basic authentication expects.
            string basicAuth = Convert.ToBase64String(Encoding.GetEncoding("ISO-8859-1").GetBytes(_username + ":" + _password));

             
            HttpWebRequest _webrequestToken = (HttpWebRequest)WebRequest.Create(apiUrlToken);
            _webrequestToken.Method = "POST";
            _webrequestToken.Accept = "application/json";
            _webrequestToken.Headers.Add("Authorization", "Basic " + basicAuth);              

            try
            {
                using (var response = (HttpWebResponse)_webrequestToken.GetResponse())
                {
                    using (var stream = response.GetResponseStream())
                    {
                        using (var reader = new StreamReader(stream))
                        {
                            resultado = reader.ReadToEnd();
                        }
                    }
                }
            } 
            catch (WebException ex)
            {
                // Rethrows as a plain Exception that carries only the message, so callers can
                // neither catch WebException nor read the HTTP status from here.
                throw new Exception("Error: " + ex.Message);
            }    
         
            // Deserialization sits outside the try, so a malformed body surfaces as a Newtonsoft
            // exception rather than as the wrapped one above.
            Token d = JsonConvert.DeserializeObject<Token>(resultado);

            return d;
            
        }


        public BalanceTags GetSaldoEtiquetas(String apiUrlSaldo, String acessToken)
        {

            string resultado = string.Empty;
            
            HttpWebRequest _webrequestBalanceTags = (HttpWebRequest)WebRequest.Create(apiUrlSaldo);
            _webrequestBalanceTags.Method = "GET";
            _webrequestBalanceTags.Accept = "application/json";
            _webrequestBalanceTags.Headers.Add("Authorization", "Bearer " + acessToken);

            // There is no catch here, so a WebException from GetResponse reaches the caller
            // unwrapped, unlike in PostToken.
            using (var response = (HttpWebResponse)_webrequestBalanceTags.GetResponse())
            {   
	            using (var reader = new StreamReader(response.GetResponseStream()))
	            {
		            resultado = reader.ReadToEnd();
	            }
            }

            BalanceTags d = JsonConvert.DeserializeObject<BalanceTags>(resultado);

            return d;

        }

        public string GetRangeTags(String apiUrlRange, String acessToken){

            string resultado = string.Empty;

            HttpWebRequest _webrequestRangeTags = (HttpWebRequest)WebRequest.Create(apiUrlRange);
            _webrequestRangeTags.Method = "POST";
            _webrequestRangeTags.ContentType = "application/json";
            _webrequestRangeTags.Accept = "application/json";
            _webrequestRangeTags.Headers.Add("Authorization", "Bearer " + acessToken);

			RequestRangeTags _requestRangeTags = new RequestRangeTags();
			
			// The request body is fixed: this service code and a quantity of 1 are always sent,
			// whatever URL is passed in.
			_requestRangeTags.CodigoServico = "03158";
			_requestRangeTags.Quantidade    = 1;

			string JsonRequestRangeTags = JsonConvert.SerializeObject(_requestRangeTags);

			StreamWriter _writerRequestRangeTags = new StreamWriter(_webrequestRangeTags.GetRequestStream());
			_writerRequestRangeTags.Write(JsonRequestRangeTags);
			_writerRequestRangeTags.Close();

			WebResponse _responseRequestRangeTags = _webrequestRangeTags.GetResponse();

			// The body is read only when the status description is exactly "OK"; any other
			// description makes the method return the empty string.
			if(((HttpWebResponse)_responseRequestRangeTags).StatusDescription == "OK")            
			{                
				StreamReader _readerRequestRangeTags = new StreamReader(_webrequestRangeTags.GetResponse().GetResponseStream());
				resultado = _readerRequestRangeTags.ReadToEnd();
				_readerRequestRangeTags.Close();
				_webrequestRangeTags.GetResponse().Close();
			}

			return resultado;

        }  
  
    }
}
