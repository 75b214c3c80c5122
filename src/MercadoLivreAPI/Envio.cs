/*
 * Describes one shipping method and fetches the full list of them from a fixed site endpoint.
 * buscaEnvio sends a GET with no token that accepts gzip/deflate and reads the whole body.
 * Json.NET then turns the JSON array into new Envio objects; the instance the method is called on
 * is neither read nor changed. The properties carry no JsonProperty attributes, so Json.NET
 * matches JSON keys to the property names as written, ignoring case.
 */
using System.Collections.Generic;
using System.Net;
using System.IO;
using Newtonsoft.Json;

namespace lormero.Negocio.MercadoLivreAPI
{
   public class Envio
   {
       private string v_id;
       public string id
       {
           get
           {
               return v_id;
           }
           set
           {
               v_id = value;
           }
       }

       private string v_name;
       public string name
       {
           get
           {
               return v_name;
           }
           set
           {
               v_name = value;
           }
       }

       private string v_type;
       public string type
       {
           get
           {
               return v_type;
           }
           set
           {
               v_type = value;
           }
       }

       private string v_deliver_to;
       public string deliver_to
       {
           get
           {
               return v_deliver_to;
           }
           set
           {
               v_deliver_to = value;
           }
       }

       private string v_status;
       public string status
       {
           get
           {
               return v_status;
           }
           set
           {
               v_status = value;
           }
       }

       private string v_site_id;
       public string site_id
       {
           get
           {
               return v_site_id;
           }
           set
           {
               v_site_id = value;
           }
       }

       /// <summary>
       /// Declared as object, so a JSON object or array here arrives as a JObject or JArray, which
       /// callers must cast or query.
       /// </summary>
       private object v_free_options;
       public object free_options
       {
           get
           {
               return v_free_options;
           }
           set
           {
               v_free_options = value;
           }
       }

       private List<string> v_shipping_modes;
       public List<string> shipping_modes
       {
           get
           {
               return v_shipping_modes;
           }
           set
           {
               v_shipping_modes = value;
           }
       }

       private string v_company_id;
       public string company_id
       {
           get
           {
               return v_company_id;
           }
           set
           {
               v_company_id = value;
           }
       }

       private string v_company_name;
       public string company_name
       {
           get
           {
               return v_company_name;
           }
           set
           {
               v_company_name = value;
           }
       }

       /// <summary>
       /// min_time and max_time are strings, so a numeric JSON value is stored as its text and must
       /// be parsed before any arithmetic.
       /// </summary>
       private string v_min_time;
       public string min_time
       {
           get
           {
               return v_min_time;
           }
           set
           {
               v_min_time = value;
           }
       }


       private string v_max_time;
       public string max_time
       {
           get
           {
               return v_max_time;
           }
           set
           {
               v_max_time = value;
           }
       }


       private string v_currency_id;
       public string currency_id
       {
           get
           {
               return v_currency_id;
           }
           set
           {
               v_currency_id = value;
           }
       }

       /// <summary>
       /// Método para buscar opções de envio
       /// </summary>
       /// <returns></returns>
       public List<Envio> buscaEnvio()
       {
           string v = string.Empty;
           // The endpoint is fixed here rather than built from a base url parameter, and no
           // Authorization header is added below.
           v = "https://api.mercadolibre.com/sites/MLB/shipping_methods";

           HttpWebRequest wr = WebRequest.Create(v) as HttpWebRequest;
           wr.Method = "GET";
           wr.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip,deflate");
           wr.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

           // An error status makes GetResponse throw WebException. Nothing in this method catches
           // it, so callers must handle it.
           WebResponse r = wr.GetResponse();
           Stream s = r.GetResponseStream();
           StreamReader sr = new StreamReader(s);

           string catAux = sr.ReadToEnd();

           // The reader is closed first, which also closes the response stream, and then the
           // response itself.
           sr.Close();
           r.Close();



           // The body must be a JSON array. Each element becomes a new Envio, and an empty array
           // gives an empty list.
           List<Envio> lat = JsonConvert.DeserializeObject<List<Envio>>(catAux);

           return lat;
      }
    }
}
