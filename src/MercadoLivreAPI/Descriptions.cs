/*
 * Two Json.NET data holders. description carries a text body, its plain_text form and the
 * last_updated and date_created stamps. Descriptions carries only an id. JsonProperty maps the
 * snake_case keys onto the PascalCase properties of description, so renaming those properties does
 * not change the JSON key names.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.MercadoLivreAPI
{
   public class description
   {

       private string v_text;
       [JsonProperty(PropertyName = "text")]
       public string Text
       {
           get
           {
               return v_text;
           }
           set
           {
               v_text = value;
           }
       }


       private string v_plain_text;
       [JsonProperty(PropertyName = "plain_text")]       
       public string PlainText
       {
           get
           {
               return v_plain_text;
           }
           set
           {
               v_plain_text = value;
           }
       }


       /// <summary>
       /// Both stamps stay strings, so no date parsing or time-zone conversion happens on read. Any
       /// comparison must parse them first.
       /// </summary>
       private string v_last_updated;
       [JsonProperty(PropertyName = "last_updated")]
       public string LastUpdated
       {
           get
           {
               return v_last_updated;
           }
           set
           {
               v_last_updated = value;
           }
       }


       private string v_date_created;
       [JsonProperty(PropertyName = "date_created")]
       public string DateCreated
       {
           get
           {
               return v_date_created;
           }
           set
           {
               v_date_created = value;
           }
       }

   }

   public class Descriptions
   {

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

   }
}
