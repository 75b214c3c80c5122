/*
 * Maps one category attribute from the marketplace API and also holds two lookups that fetch such
 * data over HTTP. sugereCategoria builds a domain-discovery query from a product name and returns
 * the matching categories. buscaAtributos fetches the attribute list for a category code, using a
 * bearer token read from the e-commerce settings for platform code 11. Both methods build their
 * address from the base url passed in, send a GET that accepts gzip/deflate, read the whole body
 * as a string and hand it to Json.NET. Neither method reads the fields of the instance it runs on,
 * so any Atributos object can serve as the caller.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using Newtonsoft.Json;


namespace lormero.Negocio.MercadoLivreAPI
{
   /// <summary>
   /// Each instance is one element of the attribute array. Json.NET fills it through the setters
   /// and matches keys by the PropertyName on each JsonProperty, so renaming a C# property keeps
   /// the same JSON key.
   /// </summary>
   public class Atributos
   {
       private string v_ds_id;
       
       [JsonProperty(PropertyName = "id")]
       public string id
       {
           get
           {
               return v_ds_id;
           }
           set
           {
               v_ds_id = value;
           }
       }

       private string v_ds_name;
       [JsonProperty(PropertyName = "name")]
       public string name
       {
           get
           {
               return v_ds_name;
           }
           set
           {
               v_ds_name = value;
           }
       }

       private Tags v_tags;
       [JsonProperty(PropertyName = "tags")]
       public Tags tags
       {
           get
           {
               return v_tags;
           }
           set
           {
               v_tags = value;
           }
       }

       private string v_ds_hierarchy;
       [JsonProperty(PropertyName = "hierarchy")]
       public string hierarchy
       {
           get
           {
               return v_ds_hierarchy;
           }
           set
           {
               v_ds_hierarchy = value;
           }
       }

       /// <summary>
       /// relevance and value_max_length are ints, so a key missing from the JSON leaves them at 0.
       /// A JSON null in either one makes Json.NET throw while converting.
       /// </summary>
       private int v_nr_relevance;
       [JsonProperty(PropertyName = "relevance")]
       public int relevance
       {
           get
           {
               return v_nr_relevance;
           }
           set
           {
               v_nr_relevance = value;
           }
       }

       private string v_ind_value_type;
       [JsonProperty(PropertyName = "value_type")]
       public string value_type
       {
           get
           {
               return v_ind_value_type;
           }
           set
           {
               v_ind_value_type = value;
           }
       }

       private int v_value_max_length;
       [JsonProperty(PropertyName = "value_max_length")]
       public int value_max_length
       {
           get
           {
               return v_value_max_length;
           }
           set
           {
               v_value_max_length = value;
           }
       }

       // array de valores
       private List<Value> v_values;
       /// <summary>
       /// Stays null when the response has no values key, so callers must check for null before
       /// iterating.
       /// </summary>
       [JsonProperty(PropertyName = "values")]
       public List<Value> values
       {
           get
           {
               return v_values;
           }
           set
           {
               v_values = value;
           }
       }

       private string v_ds_attribute_group_id;
       [JsonProperty(PropertyName = "attribute_group_id")]
       public string attribute_group_id
       {
           get
           {
               return v_ds_attribute_group_id;
           }
           set
           {
               v_ds_attribute_group_id = value;
           }
       }

       private string v_ds_attribute_group_name;
       [JsonProperty(PropertyName = "attribute_group_name")]
       public string attribute_group_name
       {
           get
           {
               return v_ds_attribute_group_name;
           }
           set
           {
               v_ds_attribute_group_name = value;
           }
       }

       private string v_ds_hint;
       [JsonProperty(PropertyName = "hint")]
       public string hint
       {
           get
           {
               return v_ds_hint;
           }
           set
           {
               v_ds_hint = value;
           }
       }

       private string v_ds_tooltip;
       [JsonProperty(PropertyName = "tooltip")]
       public string tooltip
       {
           get
           {
               return v_ds_tooltip;
           }
           set
           {
               v_ds_tooltip = value;
           }
       }

       private string v_ds_example;
       [JsonProperty(PropertyName = "example")]
       public string example
       {
           get
           {
               return v_ds_example;
           }
           set
           {
               v_ds_example = value;
           }
       }
       private string v_type;
       [JsonProperty(PropertyName = "type")]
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
       /// <summary>
       /// Like values, this list is null rather than empty when the key is absent.
       /// </summary>
       private List<AllowedUnit> v_allowed_units;
       [JsonProperty(PropertyName = "allowed_units")]
       public List<AllowedUnit> allowed_units
       {
           get
           {
               return v_allowed_units;
           }
           set
           {
               v_allowed_units = value;
           }
       }

       // valor padrao da unidade de medida
       private string v_ds_default_unit;
       [JsonProperty(PropertyName = "default_unit")]
       public string default_unit
       {
           get
           {
               return v_ds_default_unit;
           }
           set
           {
               v_ds_default_unit = value;
           }
       }

       /// <summary>
       /// Sugere uma categoria base no nome do produto informado
       /// </summary>
       /// <param name="url">url api mercado livre</param>
       /// <param name="nomeProduto">nome do produto</param>
       /// <returns>Retorna lista de categorias</returns>
       public List<Category> sugereCategoria(string url, string nomeProduto)
       {
           // nome starts empty so the loop can append to it. A null nomeProduto throws at Split,
           // before any request is sent.
           string nome = string.Empty;

           // Each word is escaped so characters such as "&" or "#" keep their meaning inside the
           // query string value.
           string[] v = nomeProduto.Split(' ');
           foreach (string vr in v)
           {
               // Each word is followed by an encoded space, so "tv 32 pol" becomes
               // "tv%2032%20pol%20". Two spaces in a row give an empty word and therefore
               // "%20%20".
               nome = nome + Uri.EscapeDataString(vr) + "%20";
           }


           // busca categoria com base no texto 
           string urlCategoria = string.Empty;
           // The path is appended straight onto url, so the base url must end with a slash. The
           // query caps the result with limit=1, but the body is still read as a JSON array.
           urlCategoria = url + "sites/MLB/domain_discovery/search?limit=1&q=" + nome;
           HttpWebRequest wr_categoria = WebRequest.Create(urlCategoria) as HttpWebRequest;


           wr_categoria.Method = "GET";
           // The Accept-Encoding header allows a compressed reply, and AutomaticDecompression
           // makes the response stream inflate it, so ReadToEnd sees plain text.
           wr_categoria.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip,deflate");
           wr_categoria.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;


           // No Authorization header is sent on this request. GetResponse throws WebException on
           // an error status, and nothing here catches it, so it reaches the caller as is.
           WebResponse wrCategoria = wr_categoria.GetResponse();
           Stream srCategoria = wrCategoria.GetResponseStream();
           StreamReader readerCategoria = new StreamReader(srCategoria);
           string cat = readerCategoria.ReadToEnd();

           // Closing the reader also closes the response stream. The response is then closed to
           // release the connection.
           readerCategoria.Close();
           wrCategoria.Close();

           // The body must be a JSON array, or Json.NET throws. An empty array gives an empty
           // list.
           List<Category> lcategoria = JsonConvert.DeserializeObject<List<Category>>(cat);
           return lcategoria;
       }


       /// <summary>
       /// Realiza a busca dos atributos com base na categoria informada
       /// </summary>
       /// <param name="url">url api mercado livre</param>
       /// <param name="codigoCategoria">código categoria</param>
       /// <returns>Lista atributos possíveis de informar</returns>
       public List<Atributos> buscaAtributos(string url, string codigoCategoria)
       {
           string v = string.Empty;
           // codigoCategoria goes into the path without escaping, and url must end with a slash.
           v = url + "categories/" + codigoCategoria + "/attributes";

           HttpWebRequest wr = WebRequest.Create(v) as HttpWebRequest;
           wr.Method = "GET";

           clsECommerce ec = new clsECommerce();
           // Fills ec.DadosWebService with the settings for platform code 11; the table is read
           // only after this call.
           ec.CarregaDadosWebService(11);

           string token = string.Empty;
           // The first row whose cd_plataforma_ecommerce equals 11 supplies the token from
           // ds_login_webservice. If no row matches, token stays empty and the header below
           // becomes just "Bearer ".
           if (ec.DadosWebService.Rows.Count > 0)
           {
               for (int i = 0; i < ec.DadosWebService.Rows.Count; i++)
               {
                   if (Convert.ToInt32(ec.DadosWebService.Rows[i]["cd_plataforma_ecommerce"]) == 11)
                   {
                       token = ec.DadosWebService.Rows[i]["ds_login_webservice"].ToString();
                       break;
                   }
               }
           }

           wr.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + token);
           wr.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip,deflate");
           wr.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

           // Sending, reading and deserializing all happen inside this block, so a failure in any
           // of them is caught here.
           try
           {
               WebResponse r = wr.GetResponse();
               Stream s = r.GetResponseStream();
               StreamReader sr = new StreamReader(s);

               string catAux = sr.ReadToEnd();

               sr.Close();
               r.Close();



               List<Atributos> lat = JsonConvert.DeserializeObject<List<Atributos>>(catAux);

               return lat;
           }
           catch (Exception ex)
           {
               // Only the message of the caught exception is kept, prefixed with "Falha ao buscar
               // atributos: ". Callers receive a plain Exception with no inner exception attached.
               throw new Exception("Falha ao buscar atributos: " + ex.Message);
           }


       }

    }
}
