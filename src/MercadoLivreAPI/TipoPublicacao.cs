/*
 * Fetches the listing types from a fixed site endpoint and returns them as a DataTable with
 * site_id, id and name columns. The method reads a bearer token from the e-commerce settings for
 * platform code 11, then sends the GET and decodes the body as UTF-8. Json.NET builds
 * TipoPublicacao objects through the JsonProperty names, and each one is copied into a row. The
 * instance the method runs on serves only as a carrier; its own properties are not read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using Newtonsoft.Json;
using System.Data;

namespace lormero.Negocio.MercadoLivreAPI
{
   public class TipoPublicacao
    {
       private string v_site_id;
       [JsonProperty(PropertyName = "site_id")]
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

       private string v_id;
       [JsonProperty(PropertyName = "id")]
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
       [JsonProperty(PropertyName = "name")]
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

       /// <summary>
       /// Busca tipos de publicação
       /// </summary>
       /// <returns></returns>
       public DataTable CarregaTiposPublicacao()
       {
           DataTable dttiposPublicacao = new DataTable();
           // Columns added by name alone have the string type. Rows.Add below fills them by
           // position, so this column order must match the order of its arguments.
           dttiposPublicacao.Columns.Add("site_id");
           dttiposPublicacao.Columns.Add("id");
           dttiposPublicacao.Columns.Add("name");

           string v = string.Empty;
           v = "https://api.mercadolibre.com/sites/MLB/listing_types";

           HttpWebRequest wr = WebRequest.Create(v) as HttpWebRequest;
           wr.Method = "GET";



           clsECommerce ec = new clsECommerce();
           ec.CarregaDadosWebService(11);

           string token = string.Empty;
           // Same token lookup as in Atributos.buscaAtributos: the first row with
           // cd_plataforma_ecommerce equal to 11 wins, and the token stays empty if no row
           // matches.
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

           // No Accept-Encoding header or automatic decompression is set on this request, so the
           // body is read exactly as the server sends it.
           wr.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + token);
           

           // GetResponse sits outside the try block, so an HTTP error status surfaces as the
           // original WebException. Failures while reading or deserializing are wrapped below.
           WebResponse r = wr.GetResponse();
           Stream s = r.GetResponseStream();
           string allGroups = string.Empty;

           try
           {
               StreamReader sr = new StreamReader(s, System.Text.Encoding.UTF8);
               allGroups = sr.ReadToEnd();

               List<TipoPublicacao> mlrealTypesList = JsonConvert.DeserializeObject<List<TipoPublicacao>>(allGroups);

               // Adds one row per element, in JSON order; for example, a reply with two listing
               // types leaves the table with two rows.
               foreach (TipoPublicacao l in mlrealTypesList)
               {
                   dttiposPublicacao.Rows.Add(l.site_id,
                       l.id,                      
                       l.name);

               }

               return dttiposPublicacao;
           }
           catch (Exception ex)
           {
               // Only the message of the caught exception is kept, prefixed with "Falha ao buscar
               // tipos de publicação: ", and no inner exception is attached.
               throw new Exception("Falha ao buscar tipos de publicação: " + ex.Message);
           }

       }

    }
}
