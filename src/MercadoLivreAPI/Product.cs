/*
 * Maps a Mercado Livre item to an object that Json.NET can fill. It also publishes, updates stock
 * on, and changes the status of listings built from local product data. Each operation reads local
 * tables through helper classes, builds a JSON body by string concatenation, sends it with
 * HttpWebRequest using a bearer token, and on success deserializes the reply back into Product to
 * record the listing id, permalink or variation ids. PublicaEstoque is the stock entry point: it
 * updates every publication of a product, then the paired company's publications, then the
 * product's variations locally and remotely, in that order. Failures are written through
 * clsSystax.RegistraLog and usually rethrown as plain Exception with a prefixed message, so
 * callers often see the prefix nested several times.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;
using System.Net;
using System.IO;

namespace lormero.Negocio.MercadoLivreAPI
{
    /// <summary>
    /// Every property is a plain get/set over a private field, tagged with JsonProperty so Json.NET
    /// maps the API's snake_case keys onto it. The methods create empty Product instances either to
    /// call sibling methods or to receive a deserialized reply. Apart from ReplicarPublicacao,
    /// which writes id, no method reads or writes the instance's fields, so instances can be
    /// created freely without setup.
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Identifier and text values are strings. Json.NET reads a numeric JSON token into a
        /// string property as its text, so ids survive whether the API sends them quoted or not.
        /// </summary>
        private System.String
            v_id,
            v_site_id,
            v_title,
            v_subtitle,
            v_seller_id,
            v_category_id,
            v_official_store_id
            ;

        /// <summary>
        /// price and base_price are doubles filled only by deserialization. The request bodies
        /// built below send price as quoted text derived from a decimal and never read these
        /// fields.
        /// </summary>
        private System.Double
            v_price,
            v_base_price
            ;

        /// <summary>
        /// original_price is a string, so both a JSON null and a number deserialize without a
        /// conversion error.
        /// </summary>
        private System.String
            v_original_price
            ;

        /// <summary>
        /// Properties typed object receive whatever JSON the reply holds. Json.NET stores a nested
        /// object as a JObject and a scalar as its primitive value. None of the methods here
        /// inspect them.
        /// </summary>
        private System.Object
            v_inventory_id
            ;

        private System.String
            v_currency_id
            ;

        /// <summary>
        /// Quantities are Int32. Only available_quantity is read back, for the success log written
        /// by AtualizaEstoque.
        /// </summary>
        private System.Int32
            v_initial_quantity,
            v_available_quantity,
            v_sold_quantity
            ;

        /// <summary>
        /// sale_terms deserializes into SaleTerm objects. Outgoing requests write their sale_terms
        /// array as literal text instead of from this list.
        /// </summary>
        private System.Collections.Generic.List<SaleTerm>
            v_sale_terms
            ;

        private System.String
            v_buying_mode,
            v_listing_type_id
            ;

        /// <summary>
        /// DateTime fields absent from the JSON keep DateTime.MinValue, since nothing in the class
        /// initializes them.
        /// </summary>
        private System.DateTime
            v_start_time,
            v_stop_time,
            v_end_time
            ;

        private System.String
            v_expiration_time,
            v_condition,
            v_permalink
            ;

        /// <summary>
        /// pictures deserializes into Picture objects from the reply. Outgoing picture lists are
        /// built as text by MontaStringImagens and PublicaProdutoVariacao.
        /// </summary>
        private System.Collections.Generic.List<Picture>
            v_pictures
            ;

        private System.String
            v_video_id
            ;

        private System.Collections.Generic.List<Descriptions>
            v_descriptions
            ;

        private System.Boolean
            v_accepts_mercado_pago
            ;

        /// <summary>
        /// Lists of strings hold JSON string arrays such as payment method ids, sub-statuses and
        /// tags; a missing key leaves the list null.
        /// </summary>
        private System.Collections.Generic.List<System.String>
            v_non_mercado_pago_payment_methods
            ;

        private Shipping
            v_shipping
            ;

        private System.String
            v_international_delivery_mode
            ;

        private SellerAddress
            v_seller_address
            ;

        private System.String
            v_seller_contact
            ;

        private Location
            v_location
            ;

        private Geolocation
            v_geolocation
            ;

        /// <summary>
        /// Lists of object keep raw JSON array items, each as a JToken or primitive value.
        /// </summary>
        private System.Collections.Generic.List<System.Object>
            v_coverage_areas
            ;

        private System.Collections.Generic.List<Atributos>
            v_attributes
            ;

        private System.Collections.Generic.List<System.Object>
            v_warnings
            ;

        private System.String
            v_listing_source
            ;

        /// <summary>
        /// variations is the list read back after publishing or a variation stock update, to pass
        /// the platform's variation ids on to VariationRoot.
        /// </summary>
        private System.Collections.Generic.List<VariationRoot>
            v_variations
            ;

        private System.String
            v_thumbnail_id,
            v_thumbnail,
            v_secure_thumbnail,
            v_status
            ;

        private System.Collections.Generic.List<System.String>
            v_sub_status
            ;

        private System.Collections.Generic.List<System.String>
            v_tags
            ;

        private System.String
            v_warranty
            ;

        private System.Object
            v_catalog_product_id
            ;

        private System.String
            v_domain_id
            ;

        private System.Object
            v_seller_custom_field,
            v_parent_item_id,
            v_differential_pricing
            ;

        private System.Collections.Generic.List<System.Object>
            v_deal_ids
            ;

        /// <summary>
        /// automatic_relist and catalog_listing are plain bools; a missing key leaves them false.
        /// </summary>
        private System.Boolean
            v_automatic_relist
            ;

        /// <summary>
        /// date_created and last_updated are DateTime. Json.NET parses ISO 8601 date strings into
        /// them, and missing keys leave DateTime.MinValue.
        /// </summary>
        private System.DateTime
            v_date_created,
            v_last_updated
            ;

        private System.Object
            v_health
            ;

        private System.Boolean
            v_catalog_listing
            ;

        private System.Collections.Generic.List<System.Object>
            v_item_relations
            ;

        #region Members

        /// <summary>
        /// id is read after a create to learn the new listing code. ReplicarPublicacao also assigns
        /// it while parsing its service reply, so it can hold text that is not a listing code.
        /// </summary>
        [JsonProperty("id")]
        public string id
        {
            get
            {
                return this.v_id;
            }
            set
            {
                this.v_id = value;
            }
        }

        /// <summary>
        /// site_id and the other string ids are copied from the reply as text and never used to
        /// build requests.
        /// </summary>
        [JsonProperty("site_id")]
        public string site_id
        {
            get
            {
                return this.v_site_id;
            }
            set
            {
                this.v_site_id = value;
            }
        }

        [JsonProperty("title")]
        public string title
        {
            get
            {
                return this.v_title;
            }
            set
            {
                this.v_title = value;
            }
        }

        [JsonProperty("subtitle")]
        public string subtitle
        {
            get
            {
                return this.v_subtitle;
            }
            set
            {
                this.v_subtitle = value;
            }
        }

        [JsonProperty("seller_id")]
        public string seller_id
        {
            get
            {
                return this.v_seller_id;
            }
            set
            {
                this.v_seller_id = value;
            }
        }

        /// <summary>
        /// category_id is filled from replies only. New listings send their category from the
        /// codigoCategoriaMELI argument instead.
        /// </summary>
        [JsonProperty("category_id")]
        public string category_id
        {
            get
            {
                return this.v_category_id;
            }
            set
            {
                this.v_category_id = value;
            }
        }

        [JsonProperty("official_store_id")]
        public string official_store_id
        {
            get
            {
                return this.v_official_store_id;
            }
            set
            {
                this.v_official_store_id = value;
            }
        }

        /// <summary>
        /// Json.NET fills price from a JSON number. No method reads it back.
        /// </summary>
        [JsonProperty("price")]
        public double price
        {
            get
            {
                return this.v_price;
            }
            set
            {
                this.v_price = value;
            }
        }

        [JsonProperty("base_price")]
        public double base_price
        {
            get
            {
                return this.v_base_price;
            }
            set
            {
                this.v_base_price = value;
            }
        }

        [JsonProperty("original_price")]
        public string original_price
        {
            get
            {
                return this.v_original_price;
            }
            set
            {
                this.v_original_price = value;
            }
        }

        /// <summary>
        /// inventory_id is object, so a null, a string or a number in the reply all deserialize.
        /// </summary>
        [JsonProperty("inventory_id")]
        public object inventory_id
        {
            get
            {
                return this.v_inventory_id;
            }
            set
            {
                this.v_inventory_id = value;
            }
        }

        [JsonProperty("currency_id")]
        public string currency_id
        {
            get
            {
                return this.v_currency_id;
            }
            set
            {
                this.v_currency_id = value;
            }
        }

        [JsonProperty("initial_quantity")]
        public int initial_quantity
        {
            get
            {
                return this.v_initial_quantity;
            }
            set
            {
                this.v_initial_quantity = value;
            }
        }

        /// <summary>
        /// The available_quantity in a PUT reply is what AtualizaEstoque writes into its success
        /// log. The log therefore shows the quantity the platform reports after the update, not the
        /// value the method sent.
        /// </summary>
        [JsonProperty("available_quantity")]
        public int available_quantity
        {
            get
            {
                return this.v_available_quantity;
            }
            set
            {
                this.v_available_quantity = value;
            }
        }

        [JsonProperty("sold_quantity")]
        public int sold_quantity
        {
            get
            {
                return this.v_sold_quantity;
            }
            set
            {
                this.v_sold_quantity = value;
            }
        }

        /// <summary>
        /// Filled from replies. Outgoing sale terms are written as text with only WARRANTY_TYPE and
        /// WARRANTY_TIME entries.
        /// </summary>
        [JsonProperty("sale_terms")]
        public List<SaleTerm> sale_terms
        {
            get
            {
                return this.v_sale_terms;
            }
            set
            {
                this.v_sale_terms = value;
            }
        }

        [JsonProperty("buying_mode")]
        public string buying_mode
        {
            get
            {
                return this.v_buying_mode;
            }
            set
            {
                this.v_buying_mode = value;
            }
        }

        [JsonProperty("listing_type_id")]
        public string listing_type_id
        {
            get
            {
                return this.v_listing_type_id;
            }
            set
            {
                this.v_listing_type_id = value;
            }
        }

        /// <summary>
        /// start_time, stop_time and end_time are DateTime values parsed from the reply's date
        /// strings.
        /// </summary>
        [JsonProperty("start_time")]
        public DateTime start_time
        {
            get
            {
                return this.v_start_time;
            }
            set
            {
                this.v_start_time = value;
            }
        }

        [JsonProperty("stop_time")]
        public DateTime stop_time
        {
            get
            {
                return this.v_stop_time;
            }
            set
            {
                this.v_stop_time = value;
            }
        }

        [JsonProperty("end_time")]
        public DateTime end_time
        {
            get
            {
                return this.v_end_time;
            }
            set
            {
                this.v_end_time = value;
            }
        }

        [JsonProperty("expiration_time")]
        public string expiration_time
        {
            get
            {
                return this.v_expiration_time;
            }
            set
            {
                this.v_expiration_time = value;
            }
        }

        [JsonProperty("condition")]
        public string condition
        {
            get
            {
                return this.v_condition;
            }
            set
            {
                this.v_condition = value;
            }
        }

        /// <summary>
        /// After a create, this permalink is stored locally through
        /// clsAtributoEcommerce.GravaAtributos under the key "permalink".
        /// </summary>
        [JsonProperty("permalink")]
        public string permalink
        {
            get
            {
                return this.v_permalink;
            }
            set
            {
                this.v_permalink = value;
            }
        }

        /// <summary>
        /// pictures receives the reply's picture objects. No method reads them back.
        /// </summary>
        [JsonProperty("pictures")]
        public List<Picture> pictures
        {
            get
            {
                return this.v_pictures;
            }
            set
            {
                this.v_pictures = value;
            }
        }

        [JsonProperty("video_id")]
        public string video_id
        {
            get
            {
                return this.v_video_id;
            }
            set
            {
                this.v_video_id = value;
            }
        }

        [JsonProperty("descriptions")]
        public List<Descriptions> descriptions
        {
            get
            {
                return this.v_descriptions;
            }
            set
            {
                this.v_descriptions = value;
            }
        }

        /// <summary>
        /// The JSON key is accepts_mercadopago while the backing field is v_accepts_mercado_pago.
        /// Only the attribute name matters for Json.NET.
        /// </summary>
        [JsonProperty("accepts_mercadopago")]
        public bool accepts_mercadopago
        {
            get
            {
                return this.v_accepts_mercado_pago;
            }
            set
            {
                this.v_accepts_mercado_pago = value;
            }
        }

        [JsonProperty("non_mercado_pago_payment_methods")]
        public List<string> non_mercado_pago_payment_methods
        {
            get
            {
                return this.v_non_mercado_pago_payment_methods;
            }
            set
            {
                this.v_non_mercado_pago_payment_methods = value;
            }
        }

        /// <summary>
        /// shipping is deserialized into a Shipping object. Outgoing shipping settings are written
        /// as text from the stored type 3 attribute rows.
        /// </summary>
        [JsonProperty("shipping")]
        public Shipping shipping
        {
            get
            {
                return this.v_shipping;
            }
            set
            {
                this.v_shipping = value;
            }
        }

        [JsonProperty("international_delivery_mode")]
        public string international_delivery_mode
        {
            get
            {
                return this.v_international_delivery_mode;
            }
            set
            {
                this.v_international_delivery_mode = value;
            }
        }

        /// <summary>
        /// seller_address, location and geolocation are typed objects filled only from replies.
        /// </summary>
        [JsonProperty("seller_address")]
        public SellerAddress seller_address
        {
            get
            {
                return this.v_seller_address;
            }
            set
            {
                this.v_seller_address = value;
            }
        }

        [JsonProperty("seller_contact")]
        public string seller_contact
        {
            get
            {
                return this.v_seller_contact;
            }
            set
            {
                this.v_seller_contact = value;
            }
        }

        [JsonProperty("location")]
        public Location location
        {
            get
            {
                return this.v_location;
            }
            set
            {
                this.v_location = value;
            }
        }

        [JsonProperty("geolocation")]
        public Geolocation geolocation
        {
            get
            {
                return this.v_geolocation;
            }
            set
            {
                this.v_geolocation = value;
            }
        }

        [JsonProperty("coverage_areas")]
        public List<object> coverage_areas
        {
            get
            {
                return this.v_coverage_areas;
            }
            set
            {
                this.v_coverage_areas = value;
            }
        }

        /// <summary>
        /// attributes receives the reply's attribute list as Atributos objects. Outgoing attributes
        /// are written as text from the type 0 attribute rows.
        /// </summary>
        [JsonProperty("attributes")]
        public List<Atributos> attributes
        {
            get
            {
                return this.v_attributes;
            }
            set
            {
                this.v_attributes = value;
            }
        }

        [JsonProperty("warnings")]
        public List<object> warnings
        {
            get
            {
                return this.v_warnings;
            }
            set
            {
                this.v_warnings = value;
            }
        }

        [JsonProperty("listing_source")]
        public string listing_source
        {
            get
            {
                return this.v_listing_source;
            }
            set
            {
                this.v_listing_source = value;
            }
        }

        /// <summary>
        /// variations holds the platform's variation objects after a publish or variation update.
        /// It is passed to AtulizaStatusVariacao and is null when the reply has no variations key.
        /// </summary>
        [JsonProperty("variations")]
        public List<VariationRoot> variations
        {
            get
            {
                return this.v_variations;
            }
            set
            {
                this.v_variations = value;
            }
        }

        [JsonProperty("thumbnail_id")]
        public string thumbnail_id
        {
            get
            {
                return this.v_thumbnail_id;
            }
            set
            {
                this.v_thumbnail_id = value;
            }
        }

        [JsonProperty("thumbnail")]
        public string thumbnail
        {
            get
            {
                return this.v_thumbnail;
            }
            set
            {
                this.v_thumbnail = value;
            }
        }

        [JsonProperty("secure_thumbnail")]
        public string secure_thumbnail
        {
            get
            {
                return this.v_secure_thumbnail;
            }
            set
            {
                this.v_secure_thumbnail = value;
            }
        }

        /// <summary>
        /// status is the listing state from the reply. The status methods below send it as literal
        /// text in their own bodies rather than through this property.
        /// </summary>
        [JsonProperty("status")]
        public string status
        {
            get
            {
                return this.v_status;
            }
            set
            {
                this.v_status = value;
            }
        }

        [JsonProperty("sub_status")]
        public List<string> sub_status
        {
            get
            {
                return this.v_sub_status;
            }
            set
            {
                this.v_sub_status = value;
            }
        }

        [JsonProperty("tags")]
        public List<string> tags
        {
            get
            {
                return this.v_tags;
            }
            set
            {
                this.v_tags = value;
            }
        }

        [JsonProperty("warranty")]
        public string warranty
        {
            get
            {
                return this.v_warranty;
            }
            set
            {
                this.v_warranty = value;
            }
        }

        [JsonProperty("catalog_product_id")]
        public object catalog_product_id
        {
            get
            {
                return this.v_catalog_product_id;
            }
            set
            {
                this.v_catalog_product_id = value;
            }
        }

        [JsonProperty("domain_id")]
        public string domain_id
        {
            get
            {
                return this.v_domain_id;
            }
            set
            {
                this.v_domain_id = value;
            }
        }

        /// <summary>
        /// seller_custom_field is object here. PublicaProdutoVariacao sends it per variation as the
        /// variant's product number in quotes.
        /// </summary>
        [JsonProperty("seller_custom_field")]
        public object seller_custom_field
        {
            get
            {
                return this.v_seller_custom_field;
            }
            set
            {
                this.v_seller_custom_field = value;
            }
        }

        [JsonProperty("parent_item_id")]
        public object parent_item_id
        {
            get
            {
                return this.v_parent_item_id;
            }
            set
            {
                this.v_parent_item_id = value;
            }
        }

        [JsonProperty("differential_pricing")]
        public object differential_pricing
        {
            get
            {
                return this.v_differential_pricing;
            }
            set
            {
                this.v_differential_pricing = value;
            }
        }

        [JsonProperty("deal_ids")]
        public List<object> deal_ids
        {
            get
            {
                return this.v_deal_ids;
            }
            set
            {
                this.v_deal_ids = value;
            }
        }

        [JsonProperty("automatic_relist")]
        public bool automatic_relist
        {
            get
            {
                return this.v_automatic_relist;
            }
            set
            {
                this.v_automatic_relist = value;
            }
        }

        /// <summary>
        /// Filled from the reply's creation timestamp. No method reads it back.
        /// </summary>
        [JsonProperty("date_created")]
        public DateTime date_created
        {
            get
            {
                return this.v_date_created;
            }
            set
            {
                this.v_date_created = value;
            }
        }

        [JsonProperty("last_updated")]
        public DateTime last_updated
        {
            get
            {
                return this.v_last_updated;
            }
            set
            {
                this.v_last_updated = value;
            }
        }

        [JsonProperty("health")]
        public object health
        {
            get
            {
                return this.v_health;
            }
            set
            {
                this.v_health = value;
            }
        }

        [JsonProperty("catalog_listing")]
        public bool catalog_listing
        {
            get
            {
                return this.v_catalog_listing;
            }
            set
            {
                this.v_catalog_listing = value;
            }
        }

        [JsonProperty("item_relations")]
        public List<object> item_relations
        {
            get
            {
                return this.v_item_relations;
            }
            set
            {
                this.v_item_relations = value;
            }
        }

        #endregion
        #region Methods


        /// <summary>
        /// Sets one listing's available quantity with a PUT to its item path, sending ds_url as the
        /// bearer token. It returns true on an OK status. It returns false on another success
        /// status or when the platform reports a field_not_updatable cause. It throws for every
        /// other failure. PublicaEstoque and AtualizaEstoqueFilial catch that exception per
        /// publication, so one failing listing does not stop the others.
        /// </summary>
        public bool AtualizaEstoque(string ds_url, string CodigoProdutoPublicado, int quantidade)
        {
            // The clsSystax instance is used only for RegistraLog calls. Every outcome of this
            // method writes at least one log entry.
            clsSystax conexao = new clsSystax();
            try
            {
                string retorno = string.Empty;
                string json = string.Empty;
                // The listing code is appended directly to the item path, so
                // CodigoProdutoPublicado must be the platform's item code.
                json = "https://api.mercadolibre.com/items/" + CodigoProdutoPublicado;

                // Negative stock is clamped before sending, so a computed stock of -3 goes out as
                // 0 and the listing never receives a negative quantity.
                if (quantidade < 0)
                {
                    quantidade = 0;
                }
                // The body is built by hand with the number as quoted text: quantidade 5 yields {
                // "available_quantity": "5"}.
                string postData = "{";
                postData = postData + " \"available_quantity\": \"" + quantidade.ToString() + "\"";
                postData = postData + "}";

                // The method and Authorization header are set before GetRequestStream, because
                // opening the request stream starts the request and headers can no longer change
                // after that.
                HttpWebRequest myHttpWebRequest = WebRequest.Create(json) as HttpWebRequest;
                myHttpWebRequest.Method = "PUT";
                myHttpWebRequest.Headers.Add("Authorization", "Bearer " + ds_url);
                // Closing the writer flushes the body and closes the request stream, which must
                // happen before GetResponse is called.
                StreamWriter requestWriter = new StreamWriter(myHttpWebRequest.GetRequestStream());
                requestWriter.Write(postData);
                requestWriter.Close();
                try
                {
                    // HttpWebRequest.GetResponse throws WebException for 4xx and 5xx statuses, so
                    // only success statuses reach the StatusDescription test. Error replies are
                    // handled in the catch below.
                    HttpWebResponse response = myHttpWebRequest.GetResponse() as HttpWebResponse;

                    // The test compares the status description text, not the numeric code. A 200
                    // whose description reads OK counts as success. Any other success status
                    // returns false through the else branch.
                    if (response.StatusDescription.ToUpper() == "OK")
                    {
                        // The body is read by calling GetResponse again on the same request and
                        // opening its response stream.
                        StreamReader responseReader = new StreamReader(myHttpWebRequest.GetResponse().GetResponseStream());
                        retorno = responseReader.ReadToEnd();
                        Product produto = new Product();
                        // The PUT reply is deserialized into Product only so that
                        // available_quantity can go into the log entry.
                        produto = JsonConvert.DeserializeObject<Product>(retorno);

                        responseReader.Close();
                        myHttpWebRequest.GetResponse().Close();
                        // The success entry records the quantity now reported by the platform and
                        // the listing code.
                        conexao.RegistraLog("ECOMMERCE MELI", 0, DateTime.Now, "Estoque do e-commerce atualizado com sucesso", "OK", string.Empty,"Estoque Atualizado para: " + produto.available_quantity.ToString(),"Codigo Produto Publicado: "+CodigoProdutoPublicado.ToString());
                        return true;
                    }
                    else
                    {
                        // A success status other than OK is logged with its upper-cased
                        // description and returns false instead of throwing.
                        conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Atualização de estoque no e-commerce", "NOK", "Não foi possível atualizar o Estoque do Ecommerce", response.StatusDescription.ToUpper().ToString(), "Codigo Produto Publicado: " + CodigoProdutoPublicado.ToString());
                        return false;
                    }
                }
                catch (WebException ex)
                {
                    // Every WebException is logged first. Then, when there is a response, its body
                    // is parsed as ErrorRoot to look for a cause the caller should treat as a soft
                    // failure.
                    conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Atualização de estoque no e-commerce", "NOK", "Ocorreu um erro na requisição ao tentar atualizar estoque", ex.Message, "Codigo Produto Publicado: " + CodigoProdutoPublicado.ToString());
                    // encontrouError tells the code after the parse whether to return false or
                    // throw.
                    bool encontrouError = false;
                    // A WebException caused by a timeout or a name resolution failure carries no
                    // Response, so body parsing is skipped and the exception is rethrown below.
                    if (ex.Response != null)
                    {
                        using (var response = (HttpWebResponse)ex.Response)
                        using (var reader = new StreamReader(response.GetResponseStream()))
                        {
                            string retornoerror = reader.ReadToEnd();
                            ErrorRoot erro = new ErrorRoot();
                            erro = JsonConvert.DeserializeObject<ErrorRoot>(retornoerror);

                            // Only the first field_not_updatable cause matters: it is logged once
                            // and the loop stops. If the body has no cause list, foreach on the
                            // null list throws and the outer catch reports it.
                            foreach (Cause causa in erro.cause)
                            {
                                if (causa.code == "field_not_updatable")
                                {
                                    conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Não foi possível atualizar a publicação.", "NOK", "Erro na atualização do estoque, Campo não Atualizável.", string.Empty, "Código do Produto Publicado: " + CodigoProdutoPublicado);
                                    encontrouError = true;
                                    break;
                                }
                            }
                        }
                    }
                    // A quantity the platform refuses as not updatable returns false so callers
                    // can log it and continue. Any other web error becomes an exception.
                    if (encontrouError == false)
                    {
                        // This exception is caught by the outer catch of the same method, which
                        // logs again and wraps it. The caller's message then reads "Falha ao
                        // atualizar estoque do produto: Falha ao atualizar estoque do produto:
                        // <reason>".
                        throw new Exception("Falha ao atualizar estoque do produto: " + ex.Message);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches everything the method raises, including the rethrow above, logs it with
                // the listing code and rethrows with the same prefix.
                conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Atualização de estoque no e-commerce", "NOK", "Erro ao tentar atualizar estoque do E-commerce", ex.Message, "Codigo Produto Publicado: " + CodigoProdutoPublicado.ToString());
                throw new Exception("Falha ao atualizar estoque do produto: " + ex.Message);
            }
        }

        /// <summary>
        /// Pushes current stock for one product to every Mercado Livre publication linked to it. It
        /// then updates the paired company's publications, then the product's variations, and
        /// finally the paired company's variations. Each plain publication is updated inside its
        /// own try, so its errors are logged and the loop continues. Failures in the lookups, the
        /// paired-company steps or the variation step reach the outer catch and are rethrown. URL
        /// is forwarded as the bearer token to AtualizaEstoque and the variation routines.
        /// </summary>
        public void PublicaEstoque(int codigoPlataforma, int codigoInventario, int CodigoProduto, string URL, int codigoEmpresa)
        {
            DataTable dt = new DataTable();
            clsECommerce ecommerce = new clsECommerce();
            clsRelatorios relatorio = new clsRelatorios();
            clsParametrosEcommerce parameter = new clsParametrosEcommerce();
            clsSystax conexao = new clsSystax();
            lormero.Negocio.Segmento.Terceirista.clsProduto produto = new Segmento.Terceirista.clsProduto();
            // The product is loaded so that NumeroCodigoProduto can appear in every log line of
            // this method. The load runs before the try, so a failure here reaches the caller
            // unlogged.
            produto.Carregar(CodigoProduto);
            // Web service data is loaded for platform code 11 and filtered again on the same code.
            // The first matching row supplies the key used to load the e-commerce parameters.
            ecommerce.CarregaDadosWebService(11);
            DataRow[] linhas = ecommerce.DadosWebService.Select("cd_plataforma_ecommerce = 11");
            // This also runs outside the try. If no row matches, linhas[0] throws
            // IndexOutOfRangeException straight to the caller with no log entry.
            parameter.Carregar(Convert.ToInt32(linhas[0]["cd_dados_integracao_ecommerce"]));

            // A fresh Product serves only as the receiver for AtualizaEstoque and
            // AtualizaEstoqueFilial. It carries no state between the calls.
            Product product = new Product();
            bool selecionaCodigoOutraEmpresa = false;
            // codigoEmpresaConsultar stays int.MinValue unless the company belongs to the pair
            // handled further down. The paired-company steps run only when
            // selecionaCodigoOutraEmpresa is true.
            int codigoEmpresaConsultar = int.MinValue;

            try
            {
                conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Consultando Publicações Existentes.", "", "Antes de Consultar", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString() + " - Código da Plataforma: " + codigoPlataforma.ToString());
                // Each returned row must provide cd_produto for the stock lookup and
                // cd_codigo_produto_plataforma as the listing code. Both are read in the loop.
                dt = ecommerce.SelecionaPublicacoes(CodigoProduto, codigoPlataforma, int.MinValue);
                conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Consultando Publicações Existentes.", "", "Publicações Consultadas", string.Empty, "Quantidade de publicações encontradas: " + dt.Rows.Count.ToString() + " - Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The per-publication try means a failure on one listing is logged with its
                    // platform code and the next publication is still processed.
                    try
                    {
                        conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Consultando Estoque do Produto.", "", "Antes de Consultar", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString() + " - Código do Inventário: " + codigoInventario.ToString());
                        // Stock is looked up for each row's own cd_produto, not for CodigoProduto.
                        // Tables[0] of the report is the result, and only its first row is read.
                        DataTable estoque = relatorio.RelatorioEstoqueLiquido(Convert.ToInt32(dt.Rows[i]["cd_produto"]), 2, codigoInventario).Tables[0];
                        // An empty stock result is logged as a failure but not skipped: the else
                        // branch below then sets that listing to 0.
                        if(estoque.Rows.Count <= 0)
                        {
                            conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "AtualizaEstoqueVariacao", "NOK", "Falha ao consultar o estoque", "Não houve retorno de estoque, favor verificar o estoque do produto", "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());
                        }
                        // The log shows estoque_liquida from the first stock row, or "0" when the
                        // report returned nothing.
                        conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Consultando Estoque do Produto.", "", "Estoque Consultado", string.Empty, "Quantidade Líquida no Estoque : " + (estoque.Rows.Count > 0 ? estoque.Rows[0]["estoque_liquida"].ToString() : "0") + " - Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());

                        bool retorno = false;

                        if (estoque.Rows.Count > 0)
                        {
                            // TipoAtualizacaoEcommerce chooses the stock column. True sends
                            // nr_quantidade_liberada_qualidade and false sends estoque_liquida. A
                            // DBNull in the chosen column makes Convert.ToInt32 throw, and this
                            // row's catch logs it.
                            if (parameter.TipoAtualizacaoEcommerce == true)
                            {
                                // Convert.ToInt32 rounds fractional stock to the nearest even
                                // integer at .5, so 2.5 sends 2 and 3.5 sends 4. AtualizaEstoque
                                // then clamps negatives to 0.
                                retorno = product.AtualizaEstoque(URL, dt.Rows[i]["cd_codigo_produto_plataforma"].ToString(), Convert.ToInt32(estoque.Rows[0]["nr_quantidade_liberada_qualidade"]));
                            }
                            else
                            {
                                retorno = product.AtualizaEstoque(URL, dt.Rows[i]["cd_codigo_produto_plataforma"].ToString(), Convert.ToInt32(estoque.Rows[0]["estoque_liquida"]));
                            }
                        }
                        else
                        {
                            // With no stock row, 0 is sent for the publication's platform code.
                            retorno = product.AtualizaEstoque(URL, dt.Rows[i]["cd_codigo_produto_plataforma"].ToString(), 0);
                        }
                        
                        
                        // A false result means the platform answered without OK or refused the
                        // field. It is logged and the loop moves on without throwing.
                        if (retorno)
                        {
                            conexao.RegistraLog("ECOMMERCE MELI", 0, DateTime.Now, "Atualização da publicação foi efetuada com sucesso.", "OK", "", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString() + " - Quantidade: " + (estoque.Rows.Count > 0 ? estoque.Rows[0]["estoque_liquida"].ToString() : "0"));
                        }
                        else
                        {
                            conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Não foi possível atualizar a publicação.", "NOK", "Erro na atualização do estoque, Estoque não atualizado.", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        // The log entry carries the publication code, so a failure can be traced
                        // to the listing that raised it.
                        conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Falha ao atualizar a publicação", "NOK", "Não foi possível atualizar a publicação.", ex.Message, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString() + " Código da Publicação " + dt.Rows[i]["cd_codigo_produto_plataforma"].ToString());
                    }
                }

                // Companies 438 and 457 are handled as a pair: when the current company is either
                // one, the other is queried afterwards. The test compares the text of the number.
                if (codigoEmpresa.ToString() == "438" || codigoEmpresa.ToString() == "457")
                {
                    selecionaCodigoOutraEmpresa = true;
                    // A company of 457 selects 438, and 438 selects 457.
                    codigoEmpresaConsultar = Convert.ToInt32(codigoEmpresa.ToString()) == 457 ? 438 : 457;
                    conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Empresa Filial Encontrada Com sucesso.", "OK", "Consulta Código da empresa filial", string.Empty, "Código da Empresa Filial: " + codigoEmpresaConsultar.ToString());
                }


                if (selecionaCodigoOutraEmpresa)
                {
                    conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Iniciando rotina de consulta de dados ecommerce na empresa filial.", "OK", "Consultar dados da empresa filial", string.Empty, "Código da Empresa Filial: " + codigoEmpresaConsultar.ToString());
                    DataSet ds_retorno = new DataSet();
                    // The returned DataSet must hold at least two tables. Tables[1] lists the
                    // paired company's publications, and row 0 of Tables[0] holds its
                    // ds_login_webservice.
                    ds_retorno = ecommerce.RetornaInformacoesEcommerce(codigoEmpresaConsultar, Convert.ToInt32(CodigoProduto));
                    conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Dados da empresa filial consultados com sucesso.", "OK", "Dados da empresa filial", string.Empty, "Código da Empresa Filial: " + codigoEmpresaConsultar.ToString());

                    DataTable dtEcommerceFilial = new DataTable();
                    // Merge copies the publication rows into a fresh table that
                    // AtualizaEstoqueFilial iterates. An empty Tables[1] leads to the not-found
                    // log entry instead.
                    dtEcommerceFilial.Merge(ds_retorno.Tables[1]);
                    if (dtEcommerceFilial.Rows.Count > 0)
                    {
                        conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Início da rotina de Atualiza Estoque da empresa Filial.", "OK", "", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());
                        // The paired company's own ds_login_webservice is passed as the URL
                        // argument, so its listings are updated with its credentials. An empty
                        // Tables[0] makes Rows[0] throw into the outer catch.
                        product.AtualizaEstoqueFilial(codigoPlataforma, codigoInventario, Convert.ToInt32(CodigoProduto), dtEcommerceFilial, ds_retorno.Tables[0].Rows[0]["ds_login_webservice"].ToString());
                        conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Fim da rotina de Atualiza Estoque da empresa Filial.", "OK", "", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());
                    }
                    else
                    {
                        // Finding no publication in the paired company is logged and is not an
                        // error; the method continues with the variations.
                        conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Atualização de estoque no e-commerce Filial", "NOK", "Não foi encontrada publicação na empresa Filial.", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString() + " Empresa filial - "+codigoEmpresaConsultar.ToString());
                    }

                }

                // Variation quantities for this company are saved locally and sent to the platform
                // after the plain publications. Exceptions from this step end the method through
                // the outer catch.
                AtualizaEstoqueVariacao(codigoPlataforma, codigoInventario, CodigoProduto, URL);

                if (selecionaCodigoOutraEmpresa)
                {
                    conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Atualização de estoque no e-commerce Filial variacao", "OK","Iniciando Atualizacao.", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());
                    bool RetornoAtualizacaoEstoqueFilial = false;
                    // The paired company's variations are not updated here directly.
                    // AtualizaEstoqueVariacaoFillial asks the external integration service to do
                    // it and forwards this method's URL value as tokenAPI.
                    RetornoAtualizacaoEstoqueFilial= AtualizaEstoqueVariacaoFillial(codigoPlataforma, codigoInventario, codigoEmpresaConsultar, CodigoProduto, URL);
                    // The boolean result only selects between a success entry and a failure entry.
                    // Neither outcome throws.
                    if (RetornoAtualizacaoEstoqueFilial == true)
                    {
                        conexao.RegistraLog("ECOMMERCE MELI", 0, DateTime.Now, "Atualização de estoque no e-commerce Filial variacao", "OK", "Estoque da variacao da empresa Filial atualizado Com Sucesso.", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());
                    }
                    else
                    {
                        conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Atualização de estoque no e-commerce Filial variacao", "NOK", "Estoque da variacao da empresa Filial não foi atualizado.", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception that escapes the inner handling is logged with the product number
                // and rethrown with "Falha ao atualizar a publicação " in front of its message.
                conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Falha ao atualizar a publicação", "NOK", "Não foi possível atualizar a publicação.", ex.Message, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());
                throw new Exception("Falha ao atualizar a publicação " + ex.Message);
            }
        }

        /// <summary>
        /// Runs the same per-publication loop as PublicaEstoque over publication rows supplied by
        /// the caller. Each row's cd_produto is looked up in the stock report, and the net quantity
        /// is sent to the row's cd_codigo_produto_plataforma, with URL as the bearer token. Unlike
        /// PublicaEstoque, it always uses estoque_liquida and does not read
        /// TipoAtualizacaoEcommerce. Errors in a row are caught, logged with that row's listing
        /// code, and the next row is processed.
        /// </summary>
        public void AtualizaEstoqueFilial(int codigoPlataforma, int codigoInventario, int CodigoProduto, DataTable dt, string URL)
        {
            clsECommerce ecommerce = new clsECommerce();
            clsRelatorios relatorio = new clsRelatorios();
            clsSystax conexao = new clsSystax();
            lormero.Negocio.Segmento.Terceirista.clsProduto produto = new Segmento.Terceirista.clsProduto();
            // The product is loaded before the loop to label log entries. A failure here leaves
            // the method before any listing is touched.
            produto.Carregar(CodigoProduto);
            Product product = new Product();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                try
                {
                    // Log entries are written before and after each stock query, so a stalled
                    // report can be told apart from a failed update.
                    conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Consultando Estoque do Produto na Empresa Filial.", "", "Antes de Consultar", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString() + " - Código do Inventário: " + codigoInventario.ToString());
                    DataTable estoque = relatorio.RelatorioEstoqueLiquido(Convert.ToInt32(dt.Rows[i]["cd_produto"]), 2, codigoInventario).Tables[0];
                    // With no stock row, the failure is logged and the listing is then set to 0
                    // rather than skipped.
                    if (estoque.Rows.Count <= 0)
                    {
                        conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "AtualizaEstoqueVariacao", "NOK", "Falha ao consultar o estoque", "Não houve retorno de estoque, favor verificar o estoque do produto", "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());
                    }
                    conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Consultando Estoque do Produto na Empresa Filial.", "", "Estoque Consultado", string.Empty, "Quantidade Líquida no Estoque : " + (estoque.Rows.Count > 0 ? estoque.Rows[0]["estoque_liquida"].ToString() : "0") + " - Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());

                    bool retorno = false;

                    if (estoque.Rows.Count > 0)
                    {
                        // Convert.ToInt32 on estoque_liquida rounds half to even, so 4.5 sends 4
                        // and 5.5 sends 6. AtualizaEstoque then turns any negative result into 0.
                        retorno = product.AtualizaEstoque(URL, dt.Rows[i]["cd_codigo_produto_plataforma"].ToString(), Convert.ToInt32(estoque.Rows[0]["estoque_liquida"]));
                    }
                    else
                    {
                        retorno = product.AtualizaEstoque(URL, dt.Rows[i]["cd_codigo_produto_plataforma"].ToString(), 0);
                    }
                    if (retorno)
                    {
                        // Success logs record the quantity read from estoque_liquida, or "0" when
                        // there was no stock row.
                        conexao.RegistraLog("ECOMMERCE MELI", 0, DateTime.Now, "Atualização da publicação da empresa Filial foi efetuada com sucesso.", "OK", "Estoque atualizado com sucesso na empresa filial", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString()+" - Quantidade:" +(estoque.Rows.Count > 0 ? estoque.Rows[0]["estoque_liquida"].ToString() : "0"));
                    }
                    else
                    {
                        conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Não foi possível efetuar atualização da publicação no e-commerce Filial", "NOK", "Não foi possível atualizar o Estoque da publicação na empresa filial", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());
                    }
                }
                catch (Exception ex)
                {
                    // Includes the listing code, so a failing publication of the paired company
                    // can be identified.
                    conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Falha ao atualizar a publicação", "NOK", "Não foi possível atualizar a publicação.", ex.Message, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString() + " Código da Publicação " + dt.Rows[i]["cd_codigo_produto_plataforma"].ToString());
                }
            }
        }

        /// <summary>
        ///  Método responsável por gerar a string que será enviada ao Mercado Livre e publicação de Produtos novos ou Atualizar Publicação com os dados do estoque,descrição,Imagens e atributos  
        /// </summary>
        /// <param name="codigoIntegracao"> Código da tabela de Integração</param>
        /// <param name="codigoProduto"> Código do Produto a ser Publicado no Meli</param>
        /// <param name="codigoCategoriaMELI"> Código da Categoria do Meli </param>
        /// <param name="caminhoImagem"> Caminho Da Url Imagem </param>
        /// <param name="codigoUsuarioLogado"> Código do Usuário Logado </param>
        /// <param name="CodigoProdutoPublicado"> Código da Publicação Caso Ouver</param>
        /// <param name="StatusPublicacao"> Status Atual da Publicação </param>
        /// <param name="codigoProdutoDadoIntegracao"> Código da Integração </param>
        /// <param name="atualizouDescricao"> Variável de Publicação - atualização da descrição </param>
        /// <returns> Retorno Da String de Publicação </returns>
        public string PublicaProduto(int codigoIntegracao, int codigoProduto, string codigoCategoriaMELI, string caminhoImagem, int codigoUsuarioLogado,
            string CodigoProdutoPublicado, int StatusPublicacao, int codigoProdutoDadoIntegracao, string caminho, out bool atualizouDescricao)
        {
            // Creates a listing with POST when CodigoProdutoPublicado is empty, or updates it with
            // PUT otherwise. The body comes from the product's stored sale terms, shipping
            // options, attributes and pictures, and the description is sent separately afterwards.
            // Variations are appended through VariationRoot.MontaPublicacaoVariacao when the
            // product already has published variations or the category has a required attribute.
            // On success the local publication state, permalink and variation ids are recorded and
            // the listing code is returned. Every failure leaves as an exception beginning with
            // "Falha ao publicar produto".
            try
            {
                // codigoPlataforma starts at int.MinValue and is replaced by the matching
                // integration row's platform before any web service data is loaded.
                int codigoPlataforma = int.MinValue;
                Token token = new Token();
                clsECommerce ecommerce = new clsECommerce();
                clsParametrosEcommerce paraments = new clsParametrosEcommerce();
                clsAtributoEcommerce atributoDml = new clsAtributoEcommerce();
                lormero.Negocio.Segmento.Terceirista.clsProdutoEcommerce produtoIntegracao = new Segmento.Terceirista.clsProdutoEcommerce();
                DataTable dtAtributos = new DataTable();
                lormero.Negocio.Segmento.Terceirista.clsProduto produto = new Segmento.Terceirista.clsProduto();
                clsSystax conexao = new clsSystax();
                VariationRoot variacao = new VariationRoot();
                DataTable dtVariacoesPublicadas = new DataTable();
                // Published variations for this integration row decide later whether price and
                // quantity go on the item or on its variations: any row moves them to the
                // variations.
                dtVariacoesPublicadas = variacao.Seleciona(int.MinValue, codigoProdutoDadoIntegracao);
                produto.Carregar(Convert.ToInt32(codigoProduto));
                // atualizouDescricao is assigned here so the out parameter is set before anything
                // can return. It becomes true only after a successful description PUT.
                atualizouDescricao = false;
                // Integration rows for the product's number and category. Only the one matching
                // this integration code on platform 11 is used.
                dtAtributos = produtoIntegracao.Seleciona(produto.NumeroCodigoProduto, string.Empty, produto.CodigoCategoriaProduto, int.MinValue, string.Empty);

                // The filter is a DataTable.Select expression built from the integer code. With no
                // matching row the method aborts with "Erro ao comunicar com o MLB", wrapped by
                // the outer catch.
                string consulta = "cd_produto_dado_integracao_ecommerce = " + codigoProdutoDadoIntegracao + " AND cd_plataforma_ecommerce = 11";
                DataRow[] linhas = dtAtributos.Select(consulta);
                if (linhas.Length > 0)
                {
                    DataRow row = linhas[0];
                    codigoPlataforma = Convert.ToInt32(row["cd_plataforma_ecommerce"]);
                    // The web service row loaded here supplies ds_login_webservice, which every
                    // request in this method sends as its bearer token.
                    ecommerce.CarregaDadosWebService(codigoPlataforma);
                }
                else
                {
                    throw new Exception("Erro ao comunicar com o MLB");
                }
                paraments.Carregar(codigoIntegracao);

                // A failed ValidaToken check sends control to the else branch, which throws before
                // any request is built.
                if (token.ValidaToken(ecommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString()) == true)
                {
                    DataTable dt_variacoes = new DataTable();
                    // The category's attributes come back as rows with id, required and hierarquia
                    // columns. They decide whether variations are needed and which attributes stay
                    // off the item-level list.
                    dt_variacoes = variacao.RetornaAtributosCategoria(ecommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString(), codigoCategoriaMELI);

                    bool produtoTemVariacao = false;

                    // Any single required category attribute marks the product as having
                    // variations, whatever its hierarquia. One required row among ten is enough.
                    if (dt_variacoes.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt_variacoes.Rows.Count; i++)
                        {
                            if (Convert.ToBoolean(dt_variacoes.Rows[i]["required"]) == true)
                            {
                                produtoTemVariacao = true;
                            }
                        }
                    }

                    dtVariacoesPublicadas.Select(" id_variacao IS NULL");

                    // Attribute groups come from the same table by type. The group selected with 1
                    // is scanned for sale-term keys, the one with 0 supplies item attributes, and
                    // the one with 3 supplies shipping keys.
                    DataTable temSaleTerms = atributoDml.Seleciona(codigoProdutoDadoIntegracao, codigoProduto, 1);
                    DataTable temAttributes = atributoDml.Seleciona(codigoProdutoDadoIntegracao, codigoProduto, 0);
                    DataTable tempPictures = atributoDml.Seleciona(codigoProdutoDadoIntegracao, codigoProduto, 2);
                    DataTable temShipping = atributoDml.Seleciona(codigoProdutoDadoIntegracao, codigoProduto, 3);

                    string retorno = string.Empty;
                    string json = string.Empty;

                    // An empty listing code means a new item: the request goes to the items
                    // collection with POST. Otherwise it goes to the item's own path with PUT.
                    if (string.IsNullOrEmpty(CodigoProdutoPublicado))
                    {
                        json = "https://api.mercadolibre.com/items";
                    }
                    else
                    {
                        json = "https://api.mercadolibre.com/items/" + CodigoProdutoPublicado;
                    }

                    string warranty_type = string.Empty;
                    string warranty_time = string.Empty;
                    string itemCondition = string.Empty;
                    string listingTypeId = string.Empty;
                    // Numeric terms start at int.MinValue and price at -1, and they are sent
                    // unchanged when no matching row exists. With no WARRANTY_QUANTITY row, for
                    // example, the warranty time reads "-2147483648 <unit>".
                    int warrantyQuantity = int.MinValue;
                    int avalibleQuantity = int.MinValue;
                    decimal prince = -1;
                    string titulo = string.Empty;
                    string description = string.Empty;

                    // Keys are matched upper-cased, so "price" and "PRICE" both set the price. A
                    // later duplicate row overwrites the earlier value.
                    for (int i = 0; i < temSaleTerms.Rows.Count; i++)
                    {
                        if (temSaleTerms.Rows[i]["nr_atributo"].ToString().ToUpper() == "WARRANTY_TYPE")
                        {
                            warranty_type = temSaleTerms.Rows[i]["ds_valor_atributo"].ToString();
                        }
                        else if (temSaleTerms.Rows[i]["nr_atributo"].ToString().ToUpper() == "WARRANTY_TIME")
                        {
                            warranty_time = temSaleTerms.Rows[i]["ds_valor_atributo"].ToString();
                        }
                        else if (temSaleTerms.Rows[i]["nr_atributo"].ToString().ToUpper() == "ITEM_CONDITION")
                        {
                            itemCondition = temSaleTerms.Rows[i]["ds_valor_atributo"].ToString();
                        }
                        else if (temSaleTerms.Rows[i]["nr_atributo"].ToString().ToUpper() == "LISTING_TYPE_ID")
                        {
                            listingTypeId = temSaleTerms.Rows[i]["ds_valor_atributo"].ToString();
                        }
                        else if (temSaleTerms.Rows[i]["nr_atributo"].ToString().ToUpper() == "WARRANTY_QUANTITY")
                        {
                            // Convert.ToInt32 parses the stored text, so "12" becomes 12, while
                            // text such as "12 meses" throws and aborts the publish through the
                            // outer catch.
                            warrantyQuantity = Convert.ToInt32(temSaleTerms.Rows[i]["ds_valor_atributo"]);
                        }
                        else if (temSaleTerms.Rows[i]["nr_atributo"].ToString().ToUpper() == "AVALIABLE_QUANTITY")
                        {
                            avalibleQuantity = Convert.ToInt32(temSaleTerms.Rows[i]["ds_valor_atributo"]);
                        }
                        else if (temSaleTerms.Rows[i]["nr_atributo"].ToString().ToUpper() == "PRICE")
                        {
                            // Convert.ToDecimal parses the stored text with the current culture.
                            // Under a comma-decimal culture, "99,90" reads as 99.90.
                            prince = Convert.ToDecimal(temSaleTerms.Rows[i]["ds_valor_atributo"]);
                        }
                        else if (temSaleTerms.Rows[i]["nr_atributo"].ToString().ToUpper() == "TITLE")
                        {
                            titulo = temSaleTerms.Rows[i]["ds_valor_atributo"].ToString();
                        }
                        else if (temSaleTerms.Rows[i]["nr_atributo"].ToString().ToUpper() == "DESCRIPTION")
                        {
                            // The description is not part of the item body. It is kept for the
                            // separate description request after the item is saved.
                            description = temSaleTerms.Rows[i]["ds_valor_atributo"].ToString();
                        }
                    }

                    string freeShipping = string.Empty;
                    string localPickUp = string.Empty;
                    string pickingType = string.Empty;

                    // Shipping flags are kept as text and written later without quotes, so stored
                    // values must read true or false for the body to be valid JSON.
                    for (int i = 0; i < temShipping.Rows.Count; i++)
                    {
                        if (temShipping.Rows[i]["nr_atributo"].ToString().ToUpper() == "FREE_SHIPPING")
                        {
                            freeShipping = temShipping.Rows[i]["ds_valor_atributo"].ToString();
                        }
                        else if (temShipping.Rows[i]["nr_atributo"].ToString().ToUpper() == "STORE_PICK_UP")
                        {
                            localPickUp = temShipping.Rows[i]["ds_valor_atributo"].ToString();
                        }
                        else if (temShipping.Rows[i]["nr_atributo"].ToString().ToUpper() == "PICKING_TYPE")
                        {
                            pickingType = temShipping.Rows[i]["ds_valor_atributo"].ToString();
                        }
                    }

                    // Every fragment appended from here ends with a comma. The last comma is
                    // removed when the attributes section is closed.
                    string postData = "{";
                    postData = postData + " \"title\":   \"" + titulo + "\",";

                    // category_id, buying_mode, condition and listing_type_id are sent only when
                    // creating. An update sends just the remaining fields.
                    if (string.IsNullOrEmpty(CodigoProdutoPublicado))
                    {
                        postData = postData + " \"category_id\":   \"" + codigoCategoriaMELI + "\",";
                    }
                    // With variations, price and available quantity belong to each variation, so
                    // the item-level fields are omitted.
                    if (dtVariacoesPublicadas.Rows.Count <= 0 && produtoTemVariacao == false)
                    {
                        // Under a comma-decimal culture, 1234,50 becomes "1234.50": dots are
                        // removed, then the comma turns into a dot. With no PRICE row the value
                        // sent is "-1".
                        postData = postData + " \"price\":   \"" + prince.ToString().Replace(".", "").Replace(",", ".") + "\",";
                    }

                    // Currency is fixed to BRL for every listing built here.
                    postData = postData + " \"currency_id\":   \"BRL\",";

                    if (dtVariacoesPublicadas.Rows.Count <= 0 && produtoTemVariacao == false)
                    {
                        // A free listing of a used item is sent with quantity 1 whatever the
                        // stored quantity. Any other combination sends avalibleQuantity as quoted
                        // text.
                        if (listingTypeId == "free" && itemCondition == "used")
                        {
                            postData = postData + " \"available_quantity\":   \"" + 1 + "\",";
                        }
                        else
                        {
                            postData = postData + " \"available_quantity\":   \"" + avalibleQuantity.ToString() + "\",";
                        }
                    }

                    if (string.IsNullOrEmpty(CodigoProdutoPublicado))
                    {

                        // New listings are always created as buy_it_now, with the condition taken
                        // from the ITEM_CONDITION term.
                        postData = postData + " \"buying_mode\":   \"buy_it_now\",";

                        postData = postData + " \"condition\":   \"" + itemCondition + "\",";
                    }

                    if (string.IsNullOrEmpty(CodigoProdutoPublicado))
                    {
                        postData = postData + " \"listing_type_id\":   \"" + listingTypeId + "\",";
                    }

                    // WARRANTY_TIME joins the quantity and the unit with a space: 90 and "days"
                    // give "90 days". WARRANTY_TYPE is sent as stored.
                    postData = postData + " \"sale_terms\":  [ {\"id\": \"WARRANTY_TYPE\", \"value_name\": \"" + warranty_type + "\" }, { \"id\": \"WARRANTY_TIME\", \"value_name\": \"" + warrantyQuantity.ToString() + " " + warranty_time + "\" } ],";

                    string images = string.Empty;

                    // MontaStringImagens returns a pictures member ending in "],". If its
                    // attribute lookup failed, it returns an empty string and no pictures key is
                    // sent.
                    images = MontaStringImagens(codigoProdutoDadoIntegracao, caminhoImagem, CodigoProdutoPublicado);


                    postData = postData + " " + images;


                    // Creation also sends picking_type and store_pick_up; updates send only mode,
                    // local pickup, free shipping and logistic type. Both forms fix mode and
                    // logistic_type to me2, and local_pick_up and store_pick_up share the same
                    // stored value.
                    if (string.IsNullOrEmpty(CodigoProdutoPublicado))
                    {
                        postData = postData + " \"shipping\": { \"mode\": \"me2\", \"local_pick_up\": " + localPickUp.ToLower() + ", \"picking_type\": \"" + pickingType.ToLower() + "\", \"free_shipping\": " + freeShipping.ToLower() + ", \"logistic_type\": \"me2\", \"store_pick_up\": " + localPickUp.ToLower() + " },";
                    }
                    else
                    {
                        postData = postData + " \"shipping\": { \"mode\": \"me2\", \"local_pick_up\": " + localPickUp.ToLower() + ", \"free_shipping\": " + freeShipping.ToLower() + ", \"logistic_type\": \"me2\"},";
                    }

                    // temAtributos stays true until the attributes array has been opened. The
                    // closing code below uses it to choose which trim to apply.
                    bool temAtributos = true;
                    bool AtributoEhVariation = false;

                    if (temAttributes.Rows.Count > 0)
                    {
                        for (int i = 0; i < temAttributes.Rows.Count; i++)
                        {
                            AtributoEhVariation = false;
                            // Blank values are skipped entirely, so a product whose attributes are
                            // all blank never opens the array.
                            if (temAttributes.Rows[i]["ds_valor_atributo"].ToString().Trim() != string.Empty)
                            {
                                for (int j = 0; j < dt_variacoes.Rows.Count; j++)
                                {
                                    // An attribute is left to the variations when the category
                                    // lists it with hierarquia "2" and required true. Ids are
                                    // compared upper-cased on both sides.
                                    if (temAttributes.Rows[i]["nr_atributo"].ToString().ToUpper() == dt_variacoes.Rows[j]["id"].ToString().ToUpper() && dt_variacoes.Rows[j]["hierarquia"].ToString() == "2" && Convert.ToBoolean(dt_variacoes.Rows[j]["required"]) == true)
                                    {
                                        AtributoEhVariation = true;
                                        break;
                                    }
                                }
                                // The array header is written at the first non-blank attribute,
                                // even if that attribute is then skipped as a variation attribute
                                // or GTIN.
                                if (temAtributos == true)
                                {
                                    postData += "\"attributes\": [";
                                    temAtributos = false;
                                }


                                if (AtributoEhVariation == false)
                                {
                                    // GTIN is left off the item whenever published variations
                                    // exist for this integration row.
                                    if (temAttributes.Rows[i]["nr_atributo"].ToString().ToLower() == "gtin" && dtVariacoesPublicadas.Rows.Count > 0)
                                    {

                                    }
                                    else
                                    {
                                        // A unit that is a double-quote character is not appended.
                                        // Any other unit follows the value directly, so "10" with
                                        // "cm" gives "10cm".
                                        if (temAttributes.Rows[i]["ds_unidade_medida"].ToString().ToLower() == "\"")
                                        {
                                            // Values are lower-cased and any double quote inside
                                            // them becomes two single quotes before being placed
                                            // in the JSON string.
                                            postData = postData + "{    \"id\": \"" + temAttributes.Rows[i]["nr_atributo"].ToString().ToLower() + "\", \"value_name\": \"" + temAttributes.Rows[i]["ds_valor_atributo"].ToString().ToLower().Replace("\"", "''") + "\"},";
                                        }
                                        else
                                        {
                                            postData = postData + "{    \"id\": \"" + temAttributes.Rows[i]["nr_atributo"].ToString().ToLower() + "\", \"value_name\": \"" + temAttributes.Rows[i]["ds_valor_atributo"].ToString().ToLower().Replace("\"", "''") + temAttributes.Rows[i]["ds_unidade_medida"].ToString().ToLower() + "\"},";
                                        }
                                                                              
                                    }
                                }


                            }


                        }
                        // Closing handles three cases. If only the header was written, it is
                        // removed together with the comma before it. If attributes were written,
                        // the trailing comma goes and the array is closed. If nothing was opened,
                        // the comma after shipping is removed.
                        if (!temAtributos && postData.EndsWith("\"attributes\": ["))
                        {
                            // The extra 1 in the length also removes the comma left after the
                            // shipping object: "...},\"attributes\": [" becomes "...}".
                            postData = postData.Substring(0, postData.Length - "\"attributes\": [".Length - 1);
                        }
                        else if (!temAtributos)
                        {
                            // Drops the comma after the last attribute object before the closing
                            // bracket: "...{...},{...}," becomes "...{...},{...}]".
                            postData = postData.Substring(0, postData.Length - 1);

                            postData = postData + "]";
                        }
                        else
                        {
                            postData = postData.Substring(0, postData.Length - 1);
                        }
                    }
                    else
                    {
                        // Without attribute rows, only the shipping object's trailing comma is
                        // removed, leaving the body ready for "}" or a variations fragment.
                        postData = postData.Substring(0, postData.Length - 1);
                    }

                    // The same test that omitted item-level price and quantity decides that
                    // variations are appended. price and avalibleQuantity are forwarded to the
                    // builder even when they still hold -1 or int.MinValue.
                    if (dtVariacoesPublicadas.Rows.Count > 0 || produtoTemVariacao)
                    {
                        VariationRoot variations = new VariationRoot();
                        string variation = string.Empty;
                        variation = variations.MontaPublicacaoVariacao(ecommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString(), codigoProduto, produto.NumeroCodigoProduto, codigoProdutoDadoIntegracao, dtVariacoesPublicadas, caminho, dt_variacoes, Convert.ToDouble(prince), Convert.ToInt32(avalibleQuantity), CodigoProdutoPublicado, caminhoImagem, codigoUsuarioLogado);

                        // A comma is written first, because the attributes or shipping section no
                        // longer ends with one. The builder's text is then added as further
                        // members of the item object.
                        postData += ",";

                        postData += variation;
                    }

                    // The closing brace completes the body, whose members all end without a
                    // trailing comma after the trims above.
                    postData = postData + "}";
                    HttpWebRequest myHttpWebRequest = WebRequest.Create(json) as HttpWebRequest;

                    // The verb follows the same empty-code test as the address, so POST always
                    // goes to the collection and PUT always goes to an item.
                    if (string.IsNullOrEmpty(CodigoProdutoPublicado))
                    {
                        myHttpWebRequest.Method = "POST";
                    }
                    else
                    {
                        myHttpWebRequest.Method = "PUT";
                    }

                    myHttpWebRequest.Headers.Add("Authorization", "Bearer " + ecommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString());

                    StreamWriter requestWriter = new StreamWriter(myHttpWebRequest.GetRequestStream());
                    requestWriter.Write(postData);
                    requestWriter.Close();
                    try
                    {
                        // Error statuses throw WebException and are handled by the catch below.
                        // Only success statuses are tested here.
                        HttpWebResponse response = myHttpWebRequest.GetResponse() as HttpWebResponse;

                        // A CREATED reply to a POST carries the new item. Its id becomes the
                        // listing code, variation ids are synchronized, the publication is marked
                        // with situation 1, and the permalink is stored as an attribute.
                        if (response.StatusDescription.ToUpper() == "CREATED")
                        {
                            StreamReader responseReader = new StreamReader(myHttpWebRequest.GetResponse().GetResponseStream());
                            string retornoserializado = responseReader.ReadToEnd();
                            Product produtonovo = new Product();
                            produtonovo = JsonConvert.DeserializeObject<Product>(retornoserializado);
                            string idPublicacao = produtonovo.id.ToString();


                            // AtulizaStatusVariacao receives the platform's variations from the
                            // reply, which is null when the item has none.
                            variacao.AtulizaStatusVariacao(produtonovo.variations, codigoProdutoDadoIntegracao, codigoUsuarioLogado, codigoProduto);
                            responseReader.Close();
                            myHttpWebRequest.GetResponse().Close();
                            ecommerce.AtualizacaoSituacaoPublicacao(codigoProduto, codigoUsuarioLogado, 1, idPublicacao, codigoProdutoDadoIntegracao);

                            atributoDml.GravaAtributos(codigoProdutoDadoIntegracao, codigoProduto, "permalink", "Link Anuncio", produtonovo.permalink, false, codigoUsuarioLogado, 1, int.MinValue, string.Empty);

                            // Replacing CodigoProdutoPublicado makes both the description request
                            // and the return value use the new listing code.
                            CodigoProdutoPublicado = idPublicacao;
                        }
                        else if (response.StatusDescription.ToUpper() == "OK")
                        {

                            // An update answered OK marks the publication first, then reads the
                            // echoed item to synchronize variation ids.
                            ecommerce.AtualizacaoSituacaoPublicacao(codigoProduto, codigoUsuarioLogado, 1, CodigoProdutoPublicado, codigoProdutoDadoIntegracao);

                            StreamReader responseReader = new StreamReader(myHttpWebRequest.GetResponse().GetResponseStream());
                            string retornoserializado = responseReader.ReadToEnd();
                            Product produtonovo = new Product();
                            produtonovo = JsonConvert.DeserializeObject<Product>(retornoserializado);
                            variacao.AtulizaStatusVariacao(produtonovo.variations, codigoProdutoDadoIntegracao, codigoUsuarioLogado, codigoProduto);
                            responseReader.Close();
                            myHttpWebRequest.GetResponse().Close();
                        }

                        /// Faz a atualização da descrição do produto
                        if (description != string.Empty)
                        {
                            // Runs only when a DESCRIPTION term was stored. The description goes
                            // to the item's description path with api_version=2, and line breaks
                            // are escaped as \n and \r so the text fits in one JSON string.
                            postData = "";
                            postData += "{";
                            postData = postData + " \"plain_text\":\"" + description.Replace("\n", "\\n").Replace("\r", "\\r") + "\"";
                            postData = postData + "}";
                            HttpWebRequest myHttpWebRequestdescricao = WebRequest.Create("https://api.mercadolibre.com/items/" + CodigoProdutoPublicado + "/description?api_version=2") as HttpWebRequest;
                            myHttpWebRequestdescricao.Method = "PUT";
                            myHttpWebRequestdescricao.Headers.Add("Authorization", "Bearer " + ecommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString());
                            StreamWriter requestWriterdescricao = new StreamWriter(myHttpWebRequestdescricao.GetRequestStream());
                            requestWriterdescricao.Write(postData);
                            requestWriterdescricao.Close();
                            try
                            {
                                HttpWebResponse responsedescricao = myHttpWebRequestdescricao.GetResponse() as HttpWebResponse;

                                // Only an OK status counts as a saved description. Other success
                                // statuses leave atualizouDescricao false.
                                if (responsedescricao.StatusDescription.ToUpper() == "OK")
                                {
                                    StreamReader responseReaderdescricao = new StreamReader(myHttpWebRequestdescricao.GetResponse().GetResponseStream());
                                    string produtonovodescricao = responseReaderdescricao.ReadToEnd();
                                    atualizouDescricao = true;
                                }


                            }
                            catch (WebException ex)
                            {
                                // Description failures are logged and not rethrown, so the publish
                                // still returns its listing code.
                                atualizouDescricao = false;
                                if (ex.Response != null)
                                {
                                    using (var responseErro = (HttpWebResponse)ex.Response)
                                    using (var reader = new StreamReader(responseErro.GetResponseStream()))
                                    {
                                        string retorno2 = reader.ReadToEnd();
                                        Error produtoErro = new Error();
                                        produtoErro = JsonConvert.DeserializeObject<Error>(retorno2);
                                        // The platform's error body is parsed as Error so its
                                        // status and message can go into the log.
                                        conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Publicação de Produto", "NOK", "Não foi possível cadastrar a descrição do produto", "Status da Requisição: " + produtoErro.status + " Mensagem: " + produtoErro.message, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString() + " Código da Publicação: " + CodigoProdutoPublicado);
                                    }
                                }
                                else
                                {
                                    // Without a response body, the full exception text is logged
                                    // instead.
                                    conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Publicação de Produto", "NOK", "Não foi possível cadastrar a descrição do produto", ex.ToString(), "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString() + " Código da Publicação: " + CodigoProdutoPublicado);

                                }
                            }
                        }
                        // Returns the listing code, new or unchanged. A success status other than
                        // CREATED or OK also reaches here, but without the local updates.
                        return CodigoProdutoPublicado;
                    }
                    catch (WebException ex)
                    {
                        // A platform error body is parsed as Error, and its message and status
                        // become the exception text.
                        if (ex.Response != null)
                        {
                            using (var response = (HttpWebResponse)ex.Response)
                            using (var reader = new StreamReader(response.GetResponseStream()))
                            {
                                string retorno2 = reader.ReadToEnd();
                                Error produtoErro = new Error();
                                produtoErro = JsonConvert.DeserializeObject<Error>(retorno2);

                                throw new Exception("Falha ao publicar produto: " + produtoErro.message + " Status: " + produtoErro.status);
                            }
                        }
                        throw new Exception("Falha ao publicar produto: " + ex.ToString());
                    }
                }
                else
                {
                    throw new Exception("Erro ao comunicar com o MLB");
                }
            }
            catch (Exception ex)
            {
                // This catch also wraps the exceptions thrown above, so messages arrive as "Falha
                // ao publicar produtoFalha ao publicar produto: <message> Status: <status>", with
                // no separator after the first prefix.
                throw new Exception("Falha ao publicar produto" + ex.Message);
            }
        }

        public string PublicaProdutoVariacao(int codigoIntegracao, int codigoProduto, string codigoCategoriaMELI, string caminhoImagem, int codigoUsuarioLogado,
            string CodigoProdutoPublicado, int StatusPublicacao, int codigoProdutoDadoIntegracao, DataTable dtVariacao, string caminho, DataTable dtVariacoesPossiveis)
        {
            // Builds and sends a whole item with a variations array from dtVariacao. Each row
            // gives a variant product (cd_produto), one attribute name and value, and that
            // variant's quantity and price. Variation attributes are collected in
            // dtIdCaracteristicas with a fg_principal flag: value 1 becomes attribute_combinations
            // and value 2 becomes the variation's attributes. Each distinct variant's first image
            // is uploaded and its picture id attached. The POST/PUT choice and local updates
            // follow PublicaProduto, but description failures here are thrown.
            try
            {
                Token token = new Token();
                clsECommerce ecommerce = new clsECommerce();
                clsParametrosEcommerce paraments = new clsParametrosEcommerce();
                clsAtributoEcommerce atributoDml = new clsAtributoEcommerce();
                lormero.Negocio.Segmento.Terceirista.clsProdutoEcommerce produtoIntegracao = new Segmento.Terceirista.clsProdutoEcommerce();
                DataTable dtAtributos = new DataTable();
                lormero.Negocio.Segmento.Terceirista.clsProduto produto = new Segmento.Terceirista.clsProduto();
                lormero.Negocio.Segmento.Terceirista.clsProduto produtoVariante = new Segmento.Terceirista.clsProduto();
                VariationRoot variacao = new VariationRoot();
                // The product's number and category feed the integration lookup and the error
                // messages. produtoVariante is reloaded for each variant further down.
                produto.Carregar(Convert.ToInt32(codigoProduto));
                produtoIntegracao.Seleciona(produto.NumeroCodigoProduto, string.Empty, produto.CodigoCategoriaProduto, int.MinValue, string.Empty);
                paraments.Carregar(codigoIntegracao);
                // The platform comes from the loaded parameters rather than from the integration
                // row, as it does in PublicaProduto.
                ecommerce.CarregaDadosWebService(paraments.plataformaEcommerce);
                string CodDePara = string.Empty;
                string tokenWebService = string.Empty;
                // tokenWebService is the bearer token for the item request and the image uploads.
                // The description request reads the same column again.
                tokenWebService = ecommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString();
                if (token.ValidaToken(tokenWebService) == true)
                {
                    DataTable temSaleTerms = atributoDml.Seleciona(codigoProdutoDadoIntegracao, codigoProduto, 1);
                    DataTable temAttributes = atributoDml.Seleciona(codigoProdutoDadoIntegracao, codigoProduto, 0);
                    DataTable tempPictures = atributoDml.Seleciona(codigoProdutoDadoIntegracao, codigoProduto, 2);
                    DataTable temShipping = atributoDml.Seleciona(codigoProdutoDadoIntegracao, codigoProduto, 3);
                    DataTable dtVariacoesPublicadas = new DataTable();
                    dtVariacoesPublicadas = variacao.SelecionaVariacoesPublicadas(int.MinValue, codigoProdutoDadoIntegracao);
                    DataTable dtId = new DataTable();
                    dtId.Columns.Add("cd_produto", typeof(int));
                    dtId.Columns.Add("ds_atributo", typeof(string));
                    dtId.Columns.Add("ds_valor", typeof(string));
                    dtId.Columns.Add("nr_quantidade", typeof(double));
                    dtId.Columns.Add("vlr_preco", typeof(double));
                    DataTable dtIdCaracteristicas = new DataTable();
                    dtIdCaracteristicas.Columns.Add("ds_atributo", typeof(string));
                    dtIdCaracteristicas.Columns.Add("ds_valor", typeof(string));
                    dtIdCaracteristicas.Columns.Add("fg_principal", typeof(int));
                    dtIdCaracteristicas.Columns.Add("cd_produto", typeof(int));
                    string listaCodigoProdutos = string.Empty;
                    // Each dtVariacao row is translated from the local attribute name,
                    // upper-cased, to the platform id. A name matching no case keeps the id from
                    // the previous row, or an empty id on the first row.
                    for (int i = 0; i < dtVariacao.Rows.Count; i++)
                    {

                        //  BEGIN: Para de depara, de acordo com a ação de transferência entre dicionários na hora de gravar.                         
                        switch (dtVariacao.Rows[i]["ds_atributo"].ToString().ToUpper())
                        {
                            case "COR":
                                CodDePara = "COLOR";
                                break;

                            case "ALTURA O PACOTE":
                                CodDePara = "PACKAGE_HEIGHT";
                                break;
                            case "LARGURA DO PACOTE":
                                CodDePara = "PACKAGE_WIDTH";
                                break;
                            case "TAMANHO DO PACOTE":
                                CodDePara = "PACKAGE_LENGTH";
                                break;
                            case "PESO DO PACOTE":
                                CodDePara = "PACKAGE_WEIGHT";
                                break;
                            case "MPN":
                                CodDePara = "MPN";
                                break;
                            case "SKU":
                                CodDePara = "SELLER_SKU";
                                break;
                            case "COR PRINCIPAL":
                                CodDePara = "MAIN_COLOR";
                                break;
                            // The switch compares the upper-cased name, so this label is written
                            // upper-case.
                            case "CÓDIGO UNIVERSAL DE PRODUTO (GTIN)":
                                CodDePara = "GTIN";
                                break;
                            case "JAN":
                                CodDePara = "JAN";
                                break;
                            case "UPC":
                                CodDePara = "UPC";
                                break;
                            case "EAN":
                                CodDePara = "EAN";
                                break;
                            case "TAMANHO":
                                CodDePara = "SIZE";
                                break;
                        }



                        // dtId receives one row per variation attribute with the mapped id, value,
                        // quantity and price of its variant.
                        dtId.Rows.Add(dtVariacao.Rows[i]["cd_produto"].ToString(), CodDePara, dtVariacao.Rows[i]["ds_valor"].ToString(), dtVariacao.Rows[i]["nr_quantidade"], dtVariacao.Rows[i]["vlr_preco"]);
                        // dtVariacoesPossiveis is read at the same index as dtVariacao, so it must
                        // have at least as many rows. Its fg_principal decides whether the pair is
                        // a combination (1) or an attribute (2).
                        dtIdCaracteristicas.Rows.Add(CodDePara.ToString(), dtVariacao.Rows[i]["ds_valor"].ToString(), dtVariacoesPossiveis.Rows[i]["fg_principal"], dtVariacao.Rows[i]["cd_produto"].ToString());
                        // listaCodigoProdutos collects the mapped ids, for example "COLOR,SIZE,".
                        // Product-level attributes already supplied by a variation value are then
                        // not copied again below.
                        listaCodigoProdutos = listaCodigoProdutos + CodDePara + ",";
                    }
                    DataTable GtinDoProdutoVariante = new DataTable();
                    DataTable rowsPrimarias = new DataTable();
                    string GtinsVariantes = string.Empty;
                    // Copies product-level attributes that the category allows on variations onto
                    // every variant. A GTIN gets each variant's own barcode. Other ids, except
                    // package dimensions and seller_sku, take the product's value.
                    if (temAttributes.Rows.Count > 0)
                    {
                        for (int i = 0; i < temAttributes.Rows.Count; i++)
                        {
                            GtinDoProdutoVariante = new DataTable();
                            if (temAttributes.Rows[i]["ds_valor_atributo"].ToString().Trim() != string.Empty)
                            {
                                for (int j = 0; j < dtVariacoesPossiveis.Rows.Count; j++)
                                {
                                    // The attribute name is compared lower-cased with
                                    // nr_atributo_Meli. The break after the variant loop uses only
                                    // the first matching possible-variation row.
                                    if (temAttributes.Rows[i]["nr_atributo"].ToString().ToLower() == dtVariacoesPossiveis.Rows[j]["nr_atributo_Meli"].ToString().ToLower())
                                    {
                                        for (int k = 0; k < dtVariacao.Rows.Count; k++)
                                        {
                                            if (dtVariacoesPossiveis.Rows[j]["nr_atributo_Meli"].ToString().ToLower() != "seller_sku")
                                            {
                                                if (dtVariacoesPossiveis.Rows[j]["nr_atributo_Meli"].ToString().ToLower() == "gtin")
                                                {
                                                    // Loading each variant supplies the barcode that
                                                    // becomes its GTIN row, so every variant carries its
                                                    // own code.
                                                    produtoVariante.Carregar(Convert.ToInt32(dtVariacao.Rows[k]["cd_produto"]));
                                                    dtIdCaracteristicas.Rows.Add(dtVariacoesPossiveis.Rows[j]["nr_atributo_Meli"].ToString().ToLower(), produtoVariante.CodigoBarras, dtVariacoesPossiveis.Rows[j]["fg_principal"], dtVariacao.Rows[k]["cd_produto"].ToString());
                                                }
                                                else if (!(dtVariacoesPossiveis.Rows[j]["nr_atributo_Meli"].ToString().ToLower() == "package_weight" || dtVariacoesPossiveis.Rows[j]["nr_atributo_Meli"].ToString().ToLower() == "package_length" || dtVariacoesPossiveis.Rows[j]["nr_atributo_Meli"].ToString().ToLower() == "package_width" || dtVariacoesPossiveis.Rows[j]["nr_atributo_Meli"].ToString().ToLower() == "package_height") &&
                                                            !listaCodigoProdutos.Contains(dtVariacoesPossiveis.Rows[j]["nr_atributo_Meli"].ToString()) && !GtinsVariantes.Contains(dtVariacao.Rows[k]["cd_produto"].ToString()))
                                                {
                                                    dtIdCaracteristicas.Rows.Add(dtVariacoesPossiveis.Rows[j]["nr_atributo_Meli"].ToString().ToLower(), temAttributes.Rows[i]["ds_valor_atributo"].ToString(), dtVariacoesPossiveis.Rows[j]["fg_principal"], dtVariacao.Rows[k]["cd_produto"].ToString());
                                                }
                                            }
                                            // Every visited variant is appended to GtinsVariantes,
                                            // even on GTIN or seller_sku passes. Once one
                                            // attribute has matched, later non-GTIN attributes add
                                            // no rows for those variants.
                                            GtinsVariantes = GtinsVariantes + dtVariacao.Rows[k]["cd_produto"].ToString() + ",";

                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    DataTable dtIdOrderBy = new DataTable();
                    dtIdOrderBy = dtId;
                    DataView dvDtId = dtIdOrderBy.DefaultView;
                    // Sorting by cd_produto groups each variant's rows together. ToTable copies
                    // the sorted view into a new table.
                    dvDtId.Sort = "cd_produto";
                    dtId = dvDtId.ToTable();
                    DataTable dtIdCaracteristicasOrderBy = new DataTable();
                    DataView dvdtIdCaracteristicas = dtIdCaracteristicas.DefaultView;
                    dvdtIdCaracteristicas.Sort = "cd_produto";
                    // The characteristic rows are sorted the same way, and the variation loop
                    // below scans them by cd_produto.
                    dtIdCaracteristicas = dvdtIdCaracteristicas.ToTable();
                    string retorno = string.Empty;
                    string json = string.Empty;

                    // The test here is equality with string.Empty, so a null code takes the PUT
                    // path. PublicaProduto uses IsNullOrEmpty instead.
                    if (CodigoProdutoPublicado == string.Empty)
                    {
                        json = "https://api.mercadolibre.com/items";
                    }
                    else
                    {
                        json = "https://api.mercadolibre.com/items/" + CodigoProdutoPublicado;
                    }
                    string warranty_type = string.Empty;
                    string warranty_time = string.Empty;
                    string itemCondition = string.Empty;
                    string listingTypeId = string.Empty;
                    int warrantyQuantity = int.MinValue;
                    int avalibleQuantity = int.MinValue;
                    decimal prince = new decimal(-1);
                    string titulo = string.Empty;
                    string description = string.Empty;
                    // Same sale-term scan as PublicaProduto: keys are compared upper-cased and
                    // later duplicates win.
                    for (int i = 0; i < temSaleTerms.Rows.Count; i++)
                    {
                        if (temSaleTerms.Rows[i]["nr_atributo"].ToString().ToUpper() == "WARRANTY_TYPE")
                        {
                            warranty_type = temSaleTerms.Rows[i]["ds_valor_atributo"].ToString();
                        }
                        else if (temSaleTerms.Rows[i]["nr_atributo"].ToString().ToUpper() == "WARRANTY_TIME")
                        {
                            warranty_time = temSaleTerms.Rows[i]["ds_valor_atributo"].ToString();
                        }
                        else if (temSaleTerms.Rows[i]["nr_atributo"].ToString().ToUpper() == "ITEM_CONDITION")
                        {
                            itemCondition = temSaleTerms.Rows[i]["ds_valor_atributo"].ToString();
                        }
                        else if (temSaleTerms.Rows[i]["nr_atributo"].ToString().ToUpper() == "LISTING_TYPE_ID")
                        {
                            listingTypeId = temSaleTerms.Rows[i]["ds_valor_atributo"].ToString();
                        }
                        else if (temSaleTerms.Rows[i]["nr_atributo"].ToString().ToUpper() == "WARRANTY_QUANTITY")
                        {
                            warrantyQuantity = Convert.ToInt32(temSaleTerms.Rows[i]["ds_valor_atributo"]);
                        }
                        else if (temSaleTerms.Rows[i]["nr_atributo"].ToString().ToUpper() == "AVALIABLE_QUANTITY")
                        {
                            avalibleQuantity = Convert.ToInt32(temSaleTerms.Rows[i]["ds_valor_atributo"]);
                        }
                        else if (temSaleTerms.Rows[i]["nr_atributo"].ToString().ToUpper() == "PRICE")
                        {
                            prince = Convert.ToDecimal(temSaleTerms.Rows[i]["ds_valor_atributo"]);
                        }
                        else if (temSaleTerms.Rows[i]["nr_atributo"].ToString().ToUpper() == "TITLE")
                        {
                            titulo = temSaleTerms.Rows[i]["ds_valor_atributo"].ToString();
                        }
                        else if (temSaleTerms.Rows[i]["nr_atributo"].ToString().ToUpper() == "DESCRIPTION")
                        {
                            description = temSaleTerms.Rows[i]["ds_valor_atributo"].ToString();
                        }
                    }

                    string CodigosGtins = string.Empty;
                    string Gtins = string.Empty;
                    string Images = string.Empty;
                    string cd_produto = string.Empty;
                    // Each distinct variant is loaded once, tracked in the cd_produto text list.
                    // Its first image file, under caminho, is uploaded through
                    // CarregaImagemVariacao, and the returned ids are collected in Gtins separated
                    // by commas.
                    for (int i = 0; i < dtVariacao.Rows.Count; i++)
                    {
                        if (!cd_produto.Contains(dtVariacao.Rows[i]["cd_produto"].ToString()))
                        {
                            cd_produto = cd_produto + dtVariacao.Rows[i]["cd_produto"].ToString() + ",";
                            produtoVariante.Carregar(Convert.ToInt32(dtVariacao.Rows[i]["cd_produto"]));
                            if (!string.IsNullOrEmpty(produtoVariante.NomeArquivoImagem1))
                            {
                                CodigosGtins = caminho + produtoVariante.NomeArquivoImagem1.ToString();
                                Images = variacao.CarregaImagemVariacao(CodigosGtins.ToString(), tokenWebService);

                                if (!string.IsNullOrEmpty(Images))
                                {
                                    Gtins = Gtins + Images + ",";
                                }
                            }
                            else
                            {
                                // A variant without an image aborts the whole publish before any
                                // request is sent.
                                throw new Exception("Produto da Variação não possui Imagem cadastrada: " + produtoVariante.NumeroCodigoProduto);
                            }
                        }
                    }
                    string freeShipping = string.Empty;
                    string localPickUp = string.Empty;
                    string pickingType = string.Empty;
                    for (int i = 0; i < temShipping.Rows.Count; i++)
                    {
                        if (temShipping.Rows[i]["nr_atributo"].ToString().ToUpper() == "FREE_SHIPPING")
                        {
                            freeShipping = temShipping.Rows[i]["ds_valor_atributo"].ToString();
                        }
                        else if (temShipping.Rows[i]["nr_atributo"].ToString().ToUpper() == "STORE_PICK_UP")
                        {
                            localPickUp = temShipping.Rows[i]["ds_valor_atributo"].ToString();
                        }
                        else if (temShipping.Rows[i]["nr_atributo"].ToString().ToUpper() == "PICKING_TYPE")
                        {
                            pickingType = temShipping.Rows[i]["ds_valor_atributo"].ToString();
                        }
                    }
                    string postData = "{";
                    postData = postData + " \"title\":   \"" + titulo + "\",";
                    if (CodigoProdutoPublicado == string.Empty)
                    {
                        postData = postData + " \"category_id\":   \"" + codigoCategoriaMELI + "\",";
                    }
                    // The item-level price is always sent here, formatted the same way as in
                    // PublicaProduto.
                    postData = postData + " \"price\":   \"" + prince.ToString().Replace(".", "").Replace(",", ".") + "\",";

                    postData = postData + " \"currency_id\":   \"BRL\",";

                    // available_quantity is one more than the number of dtVariacao rows: three
                    // rows send "4".
                    postData = postData + " \"available_quantity\":   \"" + (dtVariacao.Rows.Count + 1).ToString() + "\",";

                    if (CodigoProdutoPublicado == string.Empty)
                    {
                        postData = postData + " \"buying_mode\":   \"buy_it_now\",";

                        postData = postData + " \"condition\":   \"" + itemCondition + "\",";
                    }

                    if (CodigoProdutoPublicado == string.Empty)
                    {
                        postData = postData + " \"listing_type_id\":   \"" + listingTypeId + "\",";
                    }

                    postData = postData + " \"sale_terms\":  [ {\"id\": \"WARRANTY_TYPE\", \"value_name\": \"" + warranty_type + "\" }, { \"id\": \"WARRANTY_TIME\", \"value_name\": \"" + warrantyQuantity.ToString() + " " + warranty_time + "\" } ],";
                    // Item pictures come from the type 2 attribute rows, each prefixed with
                    // caminhoImagem.
                    postData += " \"pictures\": [ ";
                    for (int i = 0; i < tempPictures.Rows.Count; i++)
                    {
                        postData += "{ \"source\": \"" + caminhoImagem + tempPictures.Rows[i]["ds_valor_atributo"].ToString() + "\" },";
                    }

                    // The trim removes the last comma or, when there are no rows, the space after
                    // the bracket, giving "pictures": [],.
                    postData = postData.Substring(0, postData.Length - 1);
                    postData += "],";

                    if (CodigoProdutoPublicado == string.Empty)
                    {
                        // Shipping is written exactly as in PublicaProduto: create and update
                        // forms differ only by picking_type and store_pick_up.
                        postData = postData + " \"shipping\": { \"mode\": \"me2\", \"local_pick_up\": " + localPickUp.ToLower() + ", \"picking_type\": \"" + pickingType.ToLower() + "\", \"free_shipping\": " + freeShipping.ToLower() + ", \"logistic_type\": \"me2\", \"store_pick_up\": " + localPickUp.ToLower() + " },";
                    }
                    else
                    {
                        postData = postData + " \"shipping\": { \"mode\": \"me2\", \"local_pick_up\": " + localPickUp.ToLower() + ", \"free_shipping\": " + freeShipping.ToLower() + ", \"logistic_type\": \"me2\"},";
                    }

                    // Item attributes are written here without the variation filter that
                    // PublicaProduto applies. Every non-blank stored attribute goes onto the item.
                    bool temAtributos = true;
                    if (temAttributes.Rows.Count > 0)
                    {
                        for (int i = 0; i < temAttributes.Rows.Count; i++)
                        {
                            if (temAttributes.Rows[i]["ds_valor_atributo"].ToString().Trim() != string.Empty)
                            {
                                if (temAtributos)
                                {
                                    postData += "\"attributes\": [";
                                    temAtributos = false;
                                }


                                postData = postData + "{    \"id\": \"" + temAttributes.Rows[i]["nr_atributo"].ToString().ToLower() + "\", \"value_name\": \"" + temAttributes.Rows[i]["ds_valor_atributo"].ToString().ToLower().Replace("\"", "''") + "\"},";
                            }
                        }

                        // If the array was opened, the trailing comma goes and the array is
                        // closed. Otherwise the comma after shipping is removed.
                        if (!temAtributos)
                        {
                            postData = postData.Substring(0, postData.Length - 1);
                            postData += "]";
                        }
                        else
                        {
                            postData = postData.Substring(0, postData.Length - 1);
                        }
                    }
                    else
                    {
                        postData = postData.Substring(0, postData.Length - 1);
                    }
                    // The variations array follows a section whose trailing comma was removed, so
                    // it brings its own leading comma.
                    postData += ", \"variations\": [";
                    bool temVariacoes = false;
                    string[] vetorGtin;
                    vetorGtin = Gtins.Split(',');
                    string idProduto = string.Empty;
                    // temVariacoes starts true only when at least two distinct cd_produto values
                    // exist. It then controls the commas between variation objects.
                    for (int i = 0; i < dtVariacao.Rows.Count; i++)
                    {
                        if (dtVariacao.Rows[0]["cd_produto"].ToString() != dtVariacao.Rows[i]["cd_produto"].ToString())
                        {
                            temVariacoes = true;
                            break;
                        }
                    }
                    // One variation object is written per dtVariacao row, with the variant loaded
                    // for its product number.
                    for (int i = 0; i < dtVariacao.Rows.Count; i++)
                    {
                        postData = postData + "{\"attribute_combinations\": [";
                        produtoVariante.Carregar(Convert.ToInt32(dtVariacao.Rows[i]["cd_produto"]));
                        bool primeiraVez = true;
                        for (int j = 0; j < dtIdCaracteristicas.Rows.Count; j++)
                        {

                            if (primeiraVez)
                            {
                                idProduto = dtVariacao.Rows[i]["cd_produto"].ToString();
                                primeiraVez = false;
                            }
                            // Combination pairs are the characteristic rows of this row's product
                            // with fg_principal "1". Attribute names are upper-cased and values
                            // sent as stored.
                            if ((idProduto == dtIdCaracteristicas.Rows[j]["cd_produto"].ToString()) && dtIdCaracteristicas.Rows[j]["fg_principal"].ToString() == "1")
                            {
                                postData += "{";
                                postData = postData + " \"name\": \"" + dtIdCaracteristicas.Rows[j]["ds_atributo"].ToString().ToUpper() + "\",";
                                postData = postData + " \"value_name\": \"" + dtIdCaracteristicas.Rows[j]["ds_valor"].ToString() + "\"";
                                postData += "},";
                            }
                        }
                        // If no pair matched, the array stays "[]". Otherwise the comma after the
                        // last pair is removed.
                        if (!postData.EndsWith("["))
                        {
                            postData = postData.Substring(0, postData.Length - 1);
                        }
                        postData += "],";

                        // Price swaps its comma for a dot, so "59,90" is sent as the JSON number
                        // 59.90. Quantity is sent as stored.
                        postData = postData + "\"price\": " + dtVariacao.Rows[i]["vlr_preco"].ToString().Replace(",", ".") + ", ";
                        postData = postData + "\"available_quantity\": " + dtVariacao.Rows[i]["nr_quantidade"].ToString() + ",";
                        // The picture id is taken from the uploaded ids by this row's position i.
                        postData = postData + "\"picture_ids\":[ \"" + vetorGtin[i].Trim() + "\"], ";
                        // seller_custom_field carries the variant's product number as a JSON
                        // string.
                        postData = postData + "\"seller_custom_field\": \"" + produtoVariante.NumeroCodigoProduto.ToString() + "\", ";
                        bool primeiraVezCaract = true;

                        for (int j = 0; j < dtIdCaracteristicas.Rows.Count; j++)
                        {
                            // The attributes array opens at the first fg_principal "2" row of any
                            // product. Only rows of this row's product are written into it.
                            if (dtIdCaracteristicas.Rows[j]["fg_principal"].ToString() == "2")
                            {
                                if (primeiraVezCaract)
                                {
                                    idProduto = dtVariacao.Rows[i]["cd_produto"].ToString();
                                    postData += "\"attributes\" : [";
                                    primeiraVezCaract = false;
                                }
                                if (idProduto == dtIdCaracteristicas.Rows[j]["cd_produto"].ToString())
                                {
                                    postData = postData + "{ \"name\": \"" + dtIdCaracteristicas.Rows[j]["ds_atributo"].ToString().ToUpper() + "\",";
                                    postData = postData + " \"value_name\": \"" + dtIdCaracteristicas.Rows[j]["ds_valor"].ToString() + "\"";
                                    postData += "},";
                                }
                            }
                        }
                        // With no fg_principal "2" rows, the final ", " after seller_custom_field
                        // is removed so the object closes cleanly. Otherwise the trailing comma,
                        // if any, is removed and the array closed.
                        if (primeiraVezCaract)
                        {
                            postData = postData.Substring(0, postData.Length - 2);
                        }
                        else
                        {
                            if (!postData.EndsWith("["))
                            {
                                postData = postData.Substring(0, postData.Length - 1);
                            }
                            postData += "]";
                        }
                        postData += "}";
                        // A comma follows this object only while temVariacoes is true and a later
                        // row has a different cd_produto. Once a scan finds none, temVariacoes
                        // stays false for the remaining rows.
                        if (temVariacoes)
                        {
                            temVariacoes = false;
                            for (int j = i + 1; j < dtVariacao.Rows.Count; j++)
                            {
                                if (dtVariacao.Rows[i]["cd_produto"].ToString() != dtVariacao.Rows[j]["cd_produto"].ToString())
                                {
                                    temVariacoes = true;
                                    break;
                                }
                            }
                            if (temVariacoes)
                            {
                                postData += ",";
                            }
                        }
                    }
                    postData += "]";
                    postData += "}";

                    HttpWebRequest myHttpWebRequest = WebRequest.Create(json) as HttpWebRequest;

                    if (CodigoProdutoPublicado == string.Empty)
                    {
                        myHttpWebRequest.Method = "POST";
                    }
                    else
                    {
                        myHttpWebRequest.Method = "PUT";
                    }

                    myHttpWebRequest.Headers.Add("Authorization", "Bearer " + tokenWebService);

                    StreamWriter requestWriter = new StreamWriter(myHttpWebRequest.GetRequestStream());
                    requestWriter.Write(postData);
                    requestWriter.Close();

                    try
                    {
                        HttpWebResponse response = myHttpWebRequest.GetResponse() as HttpWebResponse;

                        // On CREATED, the new id, situation 1 and permalink are recorded as in
                        // PublicaProduto, without synchronizing variation ids.
                        if (response.StatusDescription.ToUpper() == "CREATED")
                        {
                            StreamReader responseReader = new StreamReader(myHttpWebRequest.GetResponse().GetResponseStream());
                            string retornoserializado = responseReader.ReadToEnd();
                            Product produtonovo = new Product();
                            produtonovo = JsonConvert.DeserializeObject<Product>(retornoserializado);
                            string idPublicacao = produtonovo.id.ToString();
                            responseReader.Close();
                            myHttpWebRequest.GetResponse().Close();
                            ecommerce.AtualizacaoSituacaoPublicacao(codigoProduto, codigoUsuarioLogado, 1, idPublicacao, codigoProdutoDadoIntegracao);

                            atributoDml.GravaAtributos(codigoProdutoDadoIntegracao, codigoProduto, "permalink", "Link Anuncio", produtonovo.permalink, false, codigoUsuarioLogado, 1, int.MinValue, string.Empty);

                            CodigoProdutoPublicado = idPublicacao;
                        }
                        else if (response.StatusDescription.ToUpper() == "OK")
                        {

                            // An OK update marks the publication with situation 1. The echoed body
                            // is read but not parsed.
                            ecommerce.AtualizacaoSituacaoPublicacao(codigoProduto, codigoUsuarioLogado, 1, CodigoProdutoPublicado, codigoProdutoDadoIntegracao);
                            StreamReader responseReader = new StreamReader(myHttpWebRequest.GetResponse().GetResponseStream());
                            string retornoserializado = responseReader.ReadToEnd();

                        }

                        /// Faz a atualização da descrição do produto
                        if (description != string.Empty)
                        {
                            // The description is sent as in PublicaProduto, but a failure here is
                            // thrown, so the caller gets an exception even though the item request
                            // succeeded.
                            postData = "";
                            postData += "{";
                            postData = postData + " \"plain_text\":\"" + description.Replace("\n", "\\n").Replace("\r", "\\r") + "\"";
                            postData = postData + "}";
                            HttpWebRequest myHttpWebRequestdescricao = WebRequest.Create("https://api.mercadolibre.com/items/" + CodigoProdutoPublicado + "/description?api_version=2") as HttpWebRequest;
                            myHttpWebRequestdescricao.Method = "PUT";
                            myHttpWebRequestdescricao.Headers.Add("Authorization", "Bearer " + ecommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString());
                            StreamWriter requestWriterdescricao = new StreamWriter(myHttpWebRequestdescricao.GetRequestStream());
                            requestWriterdescricao.Write(postData);
                            requestWriterdescricao.Close();
                            try
                            {
                                HttpWebResponse responsedescricao = myHttpWebRequestdescricao.GetResponse() as HttpWebResponse;

                                if (responsedescricao.StatusDescription.ToUpper() == "OK")
                                {
                                    StreamReader responseReaderdescricao = new StreamReader(myHttpWebRequestdescricao.GetResponse().GetResponseStream());
                                    string produtonovodescricao = responseReaderdescricao.ReadToEnd();
                                }
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("Falha ao atualizar Descrição da publicação: " + ex.Message);
                            }
                        }

                        // Returns the listing code, new or unchanged.
                        return CodigoProdutoPublicado;
                    }
                    catch (WebException ex)
                    {
                        // A platform error body is parsed as Error, and its message and status are
                        // thrown to the outer catch.
                        if (ex.Response != null)
                        {
                            using (var response = (HttpWebResponse)ex.Response)
                            using (var reader = new StreamReader(response.GetResponseStream()))
                            {
                                string retorno2 = reader.ReadToEnd();
                                Error produtoErro = new Error();
                                produtoErro = JsonConvert.DeserializeObject<Error>(retorno2);
                                throw new Exception("Falha ao publicar produto: " + produtoErro.message + "    Status: " + produtoErro.status);
                            }
                        }
                        // Without a response body, the exception text is thrown.
                        throw new Exception("Falha ao publicar produto: " + ex.ToString());
                    }
                }
                else
                {
                    // A token that fails ValidaToken stops the method before any upload or
                    // request.
                    throw new Exception("Não foi possível se conectar ao Mercado Livre");
                }
            }
            catch (Exception ex)
            {
                // Wraps every failure with "Falha ao publicar produto" and no separator, so inner
                // messages appear doubled.
                throw new Exception("Falha ao publicar produto" + ex.Message);
            }
        }

        /// <summary>
        /// Runs in two phases. First, each published variation of the product gets its net stock
        /// saved locally, with negatives saved as 0, and its integration code collected. Second,
        /// for each collected integration code, the variation rows are read again, matched to the
        /// listing's attribute ids, and their quantities sent to the platform through
        /// PublicaEstoqueVariacao. A phase-one failure throws before anything is sent; phase-two
        /// failures are logged per integration code.
        /// </summary>
        public void AtualizaEstoqueVariacao(int codigoPlataforma, int codigoInventario, int CodigoProduto, string URL)
        {
            DataTable dt = new DataTable();
            clsSystax conexao = new clsSystax();
            VariationRoot variacao = new VariationRoot();
            string codigosProutosAtualizados = string.Empty;
            clsRelatorios relatorio = new clsRelatorios();
            DataTable estoque = new DataTable();

            lormero.Negocio.Segmento.Terceirista.clsProduto produto = new Segmento.Terceirista.clsProduto();
            // The product is loaded outside the try to label every log line. A failure here
            // reaches the caller unlogged.
            produto.Carregar(Convert.ToInt32(CodigoProduto));
            
            try
            {
                conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Atualização de estoque no e-commerce Variação", "OK","Iniciando Rotina de Atualização de Estoque de Variação.", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());
                // Variation rows are selected by product code here, and by integration code in the
                // second phase.
                dt = variacao.SelecionaVariacoesPublicadas(CodigoProduto, int.MinValue);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "AtualizaEstoqueVariacao", "", "Antes de Consultar  Estoque do Produto", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString() + " - Código do Inventário: " + codigoInventario.ToString());
                    estoque = relatorio.RelatorioEstoqueLiquido(Convert.ToInt32(dt.Rows[i]["cd_produto"]), 2, codigoInventario).Tables[0];
                    if (estoque.Rows.Count <= 0)
                    {
                        conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "AtualizaEstoqueVariacao", "NOK", "Falha ao consultar o estoque", "Não houve retorno de estoque, favor verificar o estoque do produto", "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());
                        // A variation without a stock row is skipped: its local quantity stays
                        // unchanged, and it does not add its integration code on its own.
                        continue;
                    }
                    conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "AtualizaEstoqueVariacao", "", "Estoque Consultado", string.Empty, "Quantidade Líquida no Estoque : " + estoque.Rows[0]["estoque_liquida"].ToString() + " - Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());


                        variacao.CodigoVariacaoAtributoEcommerce = Convert.ToInt32(dt.Rows[i]["cd_variacao_atributo_ecommerce"]);
                        // Negative stock is stored as 0, so -2 saves 0, while 7.5 saves 7.5
                        // because the value is converted to double.
                        if (Convert.ToDouble(estoque.Rows[0]["estoque_liquida"]) < 0)
                        {
                            variacao.Quantidade = 0;
                        }
                        else
                        {
                            variacao.Quantidade = Convert.ToDouble(estoque.Rows[0]["estoque_liquida"]);
                        }
                        // Gravar(1) saves the quantity of the variation identified by the
                        // CodigoVariacaoAtributoEcommerce set just above. The same VariationRoot
                        // instance is reused for every row.
                        variacao.Gravar(1);
                        // Integration codes are collected once each in a comma list such as
                        // "15,22,".
                        if (!codigosProutosAtualizados.Contains(dt.Rows[i]["cd_produto_dado_integracao_ecommerce"].ToString()))
                        {
                            codigosProutosAtualizados = codigosProutosAtualizados + dt.Rows[i]["cd_produto_dado_integracao_ecommerce"].ToString() + ",";
                        }
                   
                }
                
            }
            catch (Exception e)
            {
                conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Atualização de estoque no e-commerce Variação", "NOK", "Erro ao Atualizar as quantidades nas variações no E-gestão.", e.Message, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());
                // A phase-one failure is logged with its message, and a generic exception stops
                // the method before the platform is contacted.
                throw new Exception("Erro ao Atualizar as quantidades no E-gestão");
            }

            try
            {
                // Splitting "15,22," gives "15", "22" and a final empty entry, which the loop
                // bound Length - 1 leaves out.
                string[] codigosProdutos = codigosProutosAtualizados.Trim().Split(',');
                string retorno = string.Empty;
                for (int i = 0; i < codigosProdutos.Length - 1; i++)
                {
                    DataTable dtAtributosPublicados = new DataTable();
                    try
                    {
                        dtAtributosPublicados = variacao.SelecionaVariacoesPublicadas(int.MinValue, Convert.ToInt32(codigosProdutos[i]));
                        DataTable atributosSerializar = new DataTable();
                        atributosSerializar.Columns.Add("id_variacao", typeof(string));
                        atributosSerializar.Columns.Add("ds_atributo", typeof(string));
                        atributosSerializar.Columns.Add("ds_valor", typeof(string));
                        atributosSerializar.Columns.Add("nr_quantidade", typeof(double));
                        atributosSerializar.Columns.Add("vlr_preco", typeof(double));
                        atributosSerializar.Columns.Add("ds_nome", typeof(string));
                        DataTable dtAtributosProdutoMeli = new DataTable();
                        string codigosPublicacoesPesquisados = string.Empty;
                        for (int j = 0; j < dtAtributosPublicados.Rows.Count; j++)
                        {
                            // Each publication's attributes are fetched from the platform once.
                            // codigosPublicacoesPesquisados accumulates the upper-cased codes, and
                            // later rows of the same publication reuse dtAtributosProdutoMeli.
                            if (!(codigosPublicacoesPesquisados.ToUpper().Contains(dtAtributosPublicados.Rows[j]["cd_codigo_produto_plataforma"].ToString().ToUpper())))
                            {
                                codigosPublicacoesPesquisados = codigosPublicacoesPesquisados + dtAtributosPublicados.Rows[j]["cd_codigo_produto_plataforma"].ToString().ToUpper();
                                dtAtributosProdutoMeli = variacao.RetornaAtributosPublicacao(URL, dtAtributosPublicados.Rows[j]["cd_codigo_produto_plataforma"].ToString());
                            }
                            for (int k = 0; k < dtAtributosProdutoMeli.Rows.Count; k++)
                            {

                                // The local attribute name is matched to the platform's attribute
                                // name ignoring case, and the platform id is taken. With no match,
                                // retorno keeps the id from the previous match.
                                if (dtAtributosPublicados.Rows[j]["ds_atributo"].ToString().ToUpper() == (dtAtributosProdutoMeli.Rows[k]["name"].ToString().ToUpper()))
                                {
                                    retorno = dtAtributosProdutoMeli.Rows[k]["id"].ToString().ToUpper();
                                    break;
                                }
                            }

                            // Each row carries id_variacao and nr_quantidade, which
                            // PublicaEstoqueVariacao reduces to distinct pairs. The attribute
                            // columns travel along with them.
                            atributosSerializar.Rows.Add(dtAtributosPublicados.Rows[j]["id_variacao"].ToString(), retorno.ToString(), dtAtributosPublicados.Rows[j]["ds_valor"].ToString(), dtAtributosPublicados.Rows[j]["nr_quantidade"], dtAtributosPublicados.Rows[j]["vlr_preco"], dtAtributosPublicados.Rows[j]["ds_atributo"].ToString());
                        }
                        DataTable atributosSerializarOrdenado = new DataTable();
                        atributosSerializarOrdenado = atributosSerializar;
                        DataView dvatributosSerializarOrdenado = atributosSerializarOrdenado.DefaultView;
                        // Sorting by id_variacao puts each variation's rows together before they
                        // are sent.
                        dvatributosSerializarOrdenado.Sort = "id_variacao";
                        atributosSerializar = dvatributosSerializarOrdenado.ToTable();

                        // All rows of one integration code are sent to the publication code of its
                        // first row, using URL as the bearer token and user code 1.
                        if (PublicaEstoqueVariacao(URL, atributosSerializar, dtAtributosPublicados.Rows[0]["cd_codigo_produto_plataforma"].ToString(), Convert.ToInt32(codigosProdutos[i]), 1))
                        {
                            conexao.RegistraLog("ECOMMERCE MELI", 0, DateTime.Now, "Atualiza Estoque Variacao.", "OK", "Estoque atualizado com sucesso.", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString() + " - Quantidade:" + estoque.Rows[0]["estoque_liquida"].ToString());
                        }
                        else
                        {
                            conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Atualiza Estoque Variacao", "NOK", "Não foi possível atualizar a quantidade de estoque da variação.", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString() + " - Quantidade:" + estoque.Rows[0]["estoque_liquida"].ToString());
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure for one integration code is logged and the next code is
                        // attempted. If the variation table came back empty, reading Rows[0] here
                        // throws and the outer catch rethrows.
                        conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Atualização de estoque no e-commerce Variação", "NOK", "Erro ao Atualizar as quantidades nas variações no MELI.", e.Message, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString() + " Código da Publicação: " + dtAtributosPublicados.Rows[0]["cd_codigo_produto_plataforma"].ToString());
                    }
                }

            }
            catch (Exception e)
            {
                conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Atualização de estoque no e-commerce Variação", "NOK", "Erro ao Atualizar as quantidades nas variações no MELI.", e.Message, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());
                // Only phase-two failures outside the per-code try reach here; they are logged and
                // rethrown with a generic message.
                throw new Exception("Erro ao Atualizar as quantidades no MELI");
            }
        }

        /// <summary>
        /// Sends the available quantity of every variation of one listing in a single PUT of a
        /// variations array, then updates the local variation status from the echoed item. Failure
        /// is reported only through the return value. Errors raised inside the try, including the
        /// exceptions thrown in it, reach the outer catch, are logged and return false.
        /// </summary>
        public bool PublicaEstoqueVariacao(string token, DataTable dt, string codigoPublicacao, int codigoProdutoIntegracaoEcommerce, int codigoUsuario)
        {
            clsSystax conexao = new clsSystax();
            Token acesso = new Token();
            Product produto = new Product();
            try
            {
                if (acesso.ValidaToken(token) == true)
                {
                    string retorno = string.Empty;
                    string json = string.Empty;
                    // Without a publication code nothing is sent; the method logs and returns
                    // false.
                    if (!string.IsNullOrEmpty(codigoPublicacao))
                    {
                        json = "https://api.mercadolibre.com/items/" + codigoPublicacao;
                    }
                    else
                    {
                        conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Atualização da Variação.", "NOK", "Código da Publicação não foi informado.", "", "");
                        return false;
                    }

                    string postData = "{ \"variations\": [";
                    DataTable dtGtin = new DataTable();
                    DataView dv = new DataView();
                    dv = dt.DefaultView;
                    string[] campos = { "id_variacao", "nr_quantidade" };
                    // ToTable(true, ...) keeps distinct id_variacao/nr_quantidade pairs, so
                    // several attribute rows of one variation collapse into one entry. The table
                    // must have both columns.
                    dtGtin = dv.ToTable(true, campos);
                    if (dtGtin.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtGtin.Rows.Count; i++)
                        {
                            postData += "{";
                            // Ids and quantities are written as JSON numbers: rows (101, 3) and
                            // (102, 0) produce { "variations": [{"id": 101, "available_quantity":
                            // 3},{"id": 102, "available_quantity": 0}]}.
                            postData = postData + "\"id\": " + dtGtin.Rows[i]["id_variacao"].ToString() + ", ";
                            postData = postData + "\"available_quantity\": " + dtGtin.Rows[i]["nr_quantidade"].ToString() + "";
                            postData += "},";
                        }

                        // The trim drops the comma after the last variation before the closing
                        // brackets.
                        postData = postData.Substring(0, postData.Length - 1);
                        postData += "]}";
                        HttpWebRequest myHttpWebRequest = WebRequest.Create(json) as HttpWebRequest;
                        myHttpWebRequest.Method = "PUT";
                        myHttpWebRequest.Headers.Add("Authorization", "Bearer " + token.ToString());
                        StreamWriter requestWriter = new StreamWriter(myHttpWebRequest.GetRequestStream());
                        requestWriter.Write(postData);
                        requestWriter.Close();
                        try
                        {
                            HttpWebResponse response = myHttpWebRequest.GetResponse() as HttpWebResponse;

                            // On OK, the body is read with lerRetorno and the returned variations
                            // go to AtulizaStatusVariacao with int.MinValue in the product code
                            // position.
                            if (response.StatusDescription.ToUpper() == "OK")
                            {
                                conexao.RegistraLog("ECOMMERCE MELI", 0, DateTime.Now, "Atualização da Variação.", "OK", "Variação atualizada com sucesso.", "Status Request: " + response.StatusDescription.ToUpper().ToString(), "Código da Publicação: " + codigoPublicacao.ToString());

                                string produtoJson = lerRetorno(response);
                                produto = JsonConvert.DeserializeObject<Product>(produtoJson);
                                VariationRoot variacao = new VariationRoot();
                                variacao.AtulizaStatusVariacao(produto.variations, codigoProdutoIntegracaoEcommerce, codigoUsuario, int.MinValue);
                            }
                            else
                            {
                                conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Atualização da Variação.", "NOK", "Não foi possível atualizar as variações, erro no webRequest.", "Status da Requisisão: " + response.StatusDescription.ToUpper().ToString(), "Código da Publicação: " + codigoPublicacao.ToString());
                                // This exception is caught by the outer catch of the same method,
                                // so a non-OK status ends as false.
                                throw new Exception("Não foi possível criar a variação, erro na Requisição.");
                            }
                            conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Atualização da Variação.", "OK", "Rotina de Atualização de Variação Finalizada com sucesso.", "", "");
                            return true;
                        }
                        catch (WebException ex)
                        {
                            if (ex.Response != null)
                            {
                                using (var response = (HttpWebResponse)ex.Response)
                                using (var reader = new StreamReader(response.GetResponseStream()))
                                {
                                    string retornoerror = reader.ReadToEnd();
                                    ErrorRoot erro = new ErrorRoot();
                                    erro = JsonConvert.DeserializeObject<ErrorRoot>(retornoerror);
                                    // Each cause in the platform's error body is logged separately
                                    // before the generic entry below.
                                    foreach (Cause causa in erro.cause)
                                    {
                                        conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Atualização da Variação.", "NOK", "Erro na atualização do estoque.", causa.message, "Código da Publicação: " + codigoPublicacao);
                                    }
                                }
                            }
                            conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Atualização da Variação.", "NOK", "Erro ao tentar Atualizar as Variação.", ex.Message, "Código da Publicação: " + codigoPublicacao.ToString());
                            // This rethrow also ends in the outer catch and returns false.
                            throw new Exception("Erro ao tentar Atualizar Variação.");
                        }
                    }
                    else
                    {
                        // With no rows there are no variation ids to send, so the method logs and
                        // returns false.
                        conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Atualização da Variação.", "NOK", "Não foi possível atualizar o estoque, não foram encontrados os id's das variações.", "", "Código da Publicação: " + codigoPublicacao.ToString());
                        return false;
                    }

                }
                else
                {
                    // A token that fails ValidaToken is also turned into false by the outer catch.
                    throw new Exception("Não foi possível se conectar ao Meli.");
                }
            }
            catch (Exception ex)
            {
                conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Publica Estoque Variacao", "NOK", "Erro ao Atualizar as quantidades nas variações no MELI.", ex.Message, "Código da Publicação: " + codigoPublicacao);
                return false;
            }
        }

        /// <summary>
        /// Asks an external integration service to update the paired company's variation stock. The
        /// request is an empty-bodied POST carrying, as query parameters, a system token from the
        /// configuration, the platform token passed as URL, and the product, inventory, company and
        /// platform codes. The service address depends on the AmbienteNFe setting. Returns false on
        /// a non-OK status or on a WebException without a response.
        /// </summary>
        public bool AtualizaEstoqueVariacaoFillial(int codigoPlataforma, int codigoInventario, int codigoEmpresa, int CodigoProduto, string URL)
        {
            clsConfiguracaoSistema dmlParametros = new clsConfiguracaoSistema();
            dmlParametros.Carregar();
            clsSystax conexao = new clsSystax();
            lormero.Negocio.Segmento.Terceirista.clsProduto produto = new Segmento.Terceirista.clsProduto();
            produto.Carregar(Convert.ToInt32(CodigoProduto));
            // The configuration is loaded first, since its token is the first query parameter.
            string tokenLormero = dmlParametros.TokenIntegracaoAPIlormeRo;
            string caminhoServico = string.Empty;

            conexao.RegistraLog("ECOMMERCE MELI", 0, DateTime.Now, "AtualizaEstoqueVariacao", "OK", "Início da rotina de Atualização de estoque na Empresa Filial.", string.Empty, "");

            // AmbienteNFe equal to TipoAmbiente.Producao selects the production service; any other
            // value selects the homologation service.
            if (clsParametrosSistema.AmbienteNFe == (int)TipoAmbiente.Producao)
            {
                caminhoServico = "https://www.erp-portal.example/Integracao/api/RetornoMeli";
            }
            else
            {
                caminhoServico = "https://homologacao.erp-portal.example/Integracao/api/RetornoMeli";
            }

            System.Collections.Specialized.NameValueCollection parametros = new System.Collections.Specialized.NameValueCollection();
            parametros.Add("token", tokenLormero);
            parametros.Add("tokenAPI", URL);
            parametros.Add("codigoProduto", CodigoProduto.ToString());
            parametros.Add("codigoInventario", codigoInventario.ToString());
            parametros.Add("codigoEmpresa", codigoEmpresa.ToString());
            parametros.Add("codigoPlataforma", codigoPlataforma.ToString());

            List<string> collection = new List<string>();
            // The pairs are joined as key=value with &, for example
            // "codigoProduto=10&codigoInventario=3", with values inserted as they are.
            foreach (string key in parametros)
            {
                collection.Add(key + "=" + parametros[key]);
            }

            var urlQueryString = string.Join("&", collection.ToArray());

            // Setting ServicePointManager.SecurityProtocol changes the allowed protocols for every
            // later connection in the process, not only this request.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            HttpWebRequest myHttpWebRequest = WebRequest.Create(caminhoServico + "?" + urlQueryString) as HttpWebRequest;
            myHttpWebRequest.AllowAutoRedirect = true;
            myHttpWebRequest.CookieContainer = new System.Net.CookieContainer();
            myHttpWebRequest.Method = "POST";
            // ContentLength 0 sends the POST with an empty body, since all data travels in the
            // query string.
            myHttpWebRequest.ContentLength = 0;
            try
            {
                System.Net.HttpWebResponse responseWebService = myHttpWebRequest.GetResponse() as System.Net.HttpWebResponse;

                    if (responseWebService.StatusDescription.ToUpper() == "OK")
                    {
                        conexao.RegistraLog("ECOMMERCE MELI", 0, DateTime.Now, "AtualizaEstoqueVariacao", "OK", "Estoque atualizado com sucesso na empresa Filial.", "Status Request: " + responseWebService.StatusDescription.ToUpper(), "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString() + ".");
                    }
                    else
                    {
                        conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "AtualizaEstoqueVariacao", "NOK", "Não foi possível atualizar o estoque da variacao na empresa Filial.", responseWebService.StatusDescription.ToUpper(), "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString() + ".");
                    return false;
                }
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    using (var response = (System.Net.HttpWebResponse)ex.Response)
                    using (var reader = new StreamReader(response.GetResponseStream()))
                    {
                        string retorno2 = reader.ReadToEnd();
                        // The error body has its double quotes removed before logging.
                        retorno2 = retorno2.Replace("\"", "");
                        conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "AtualizaEstoqueVariacao", "NOK", "Não foi possível atualizar o estoque da variacao na empresa Filial.", retorno2, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString() + ".");
                       

                    }
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs phase one of AtualizaEstoqueVariacao for every variation of one integration row:
        /// each variant product's net stock is saved on its variation, with negatives stored as 0.
        /// Nothing is sent to the platform. Returns true when the loop finishes; any exception is
        /// logged and rethrown with a generic message.
        /// </summary>
        public bool AtualizaEstoqueTodasVariacoes(int codigoPlataforma, int codigoInventario, int codigoProdutoDadoIntegracaoEcommerce, string URL)
        {
            DataTable dt = new DataTable();
            clsSystax conexao = new clsSystax();
            VariationRoot variacao = new VariationRoot();
            string codigosProutosAtualizados = string.Empty;
            clsRelatorios relatorio = new clsRelatorios();
            DataTable estoque = new DataTable();

            lormero.Negocio.Segmento.Terceirista.clsProduto produto = new Segmento.Terceirista.clsProduto();
            
            try
            {
                
                // Rows are selected by integration code, so variations of several variant products
                // can appear.
                dt = variacao.SelecionaVariacoesPublicadas(int.MinValue, codigoProdutoDadoIntegracaoEcommerce);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // produto is reloaded for each row so log lines name the variant being
                    // processed.
                    produto.Carregar(Convert.ToInt32(dt.Rows[i]["cd_produto"]));

                    conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "Atualização de estoque no e-commerce Variação", "OK", "Iniciando Rotina de Atualização de Estoque de Variação.", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());
                    conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "AtualizaEstoqueVariacao", "", "Antes de Consultar  Estoque do Produto", string.Empty, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString() + " - Código do Inventário: " + codigoInventario.ToString());
                    estoque = relatorio.RelatorioEstoqueLiquido(Convert.ToInt32(dt.Rows[i]["cd_produto"]), 2, codigoInventario).Tables[0];
                    if (estoque.Rows.Count <= 0)
                    {
                        conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "AtualizaEstoqueVariacao", "NOK", "Falha ao consultar o estoque", "Não houve retorno de estoque, favor verificar o estoque do produto", "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());
                        // Rows without stock are skipped and keep their previous local quantity.
                        continue;
                    }
                    conexao.RegistraLog("ECOMMERCE MELI", 1, DateTime.Now, "AtualizaEstoqueVariacao", "", "Estoque Consultado", string.Empty, "Quantidade Líquida no Estoque : " + estoque.Rows[0]["estoque_liquida"].ToString() + " - Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());


                    variacao.CodigoVariacaoAtributoEcommerce = Convert.ToInt32(dt.Rows[i]["cd_variacao_atributo_ecommerce"]);
                    if (Convert.ToDouble(estoque.Rows[0]["estoque_liquida"]) < 0)
                    {
                        variacao.Quantidade = 0;
                    }
                    else
                    {
                        variacao.Quantidade = Convert.ToDouble(estoque.Rows[0]["estoque_liquida"]);
                    }
                    // Gravar(1) saves the quantity on the variation set just above. The same
                    // VariationRoot instance serves every row.
                    variacao.Gravar(1);
                    if (!codigosProutosAtualizados.Contains(dt.Rows[i]["cd_produto_dado_integracao_ecommerce"].ToString()))
                    {
                        codigosProutosAtualizados = codigosProutosAtualizados + dt.Rows[i]["cd_produto_dado_integracao_ecommerce"].ToString() + ",";
                    }

                }
                return true;
            }
            catch (Exception e)
            {
                conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Atualização de estoque no e-commerce Variação", "NOK", "Erro ao Atualizar as quantidades nas variações no E-gestão.", e.Message, "Número Código do Produto: " + produto.NumeroCodigoProduto.ToString());
                // The thrown message does not carry the original text, which only the log entry
                // keeps.
                throw new Exception("Erro ao Atualizar as quantidades no E-gestão");
            }
        }

        /// <summary>
        /// Monta String de Imagem do Produto, de acordo com o cadastro do E-gestão.
        /// </summary>
        /// <param name="codigoProdutoDadoIntegracaoEcommerce"> Código da Produto Dado Integração </param>
        /// <param name="caminhoImagem"> Caminho da Url da Imagem </param>
        /// <param name="codigoPublicacao"> Código da Publicação </param>
        /// <returns></returns>
        public string MontaStringImagens(int codigoProdutoDadoIntegracaoEcommerce, string caminhoImagem, string codigoPublicacao)
        {
            // Builds the pictures member of an item body from the type 5 attribute rows of the
            // integration record, ordered by nr_ordem, each value becoming a source entry. The
            // fragment ends with "]," so further members can follow. Errors are logged with the
            // publication code when one is given, otherwise with the integration code, and the
            // text built so far is returned.
            clsSystax conexao = new clsSystax();
            string pictures = string.Empty;
            try
            {
                clsAtributoEcommerce atributoDml = new clsAtributoEcommerce();
                DataTable tempPictures = atributoDml.Seleciona(codigoProdutoDadoIntegracaoEcommerce, int.MinValue, 5);
                DataTable dtPicturesOrderBy = new DataTable();
                dtPicturesOrderBy = tempPictures;

                DataView dvtempPicturesOrderBy = dtPicturesOrderBy.DefaultView;
                // Sorting by nr_ordem sets the order of pictures on the listing.
                dvtempPicturesOrderBy.Sort = "nr_ordem";
                tempPictures = dvtempPicturesOrderBy.ToTable();

                pictures = "\"pictures\": [";
                for (int i = 0; i < tempPictures.Rows.Count; i++)
                {

                    // A source already present in the accumulated text is not written again.
                    if (!(pictures.Contains(tempPictures.Rows[i]["ds_valor_atributo"].ToString())))
                    {
                        pictures += "{";
                        pictures = pictures + "\"source\": \"" + tempPictures.Rows[i]["ds_valor_atributo"].ToString() + "\"";
                        pictures += "},";
                    }
                }
                // Drops the comma after the last entry before closing: rows a and b give
                // "pictures": [{"source": "a"},{"source": "b"}],.
                pictures = pictures.Substring(0, pictures.Length - 1);
                pictures += "],";
            }
            catch (Exception e)
            {
                if (string.IsNullOrEmpty(codigoPublicacao))
                {
                    conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "MontaStringImagens", "NOK", "Não foi possível Montar a sting de Imagens.", e.Message, "Código produto dado integracao Ecommerce: " + codigoProdutoDadoIntegracaoEcommerce.ToString());
                }
                else
                {
                    conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "MontaStringImagens", "NOK", "Não foi possível Montar a sting de Imagens.", e.Message, "Código da Publicação: " + codigoPublicacao);
                }
            }
            return pictures;
        }

        /// <summary>
        /// Asks the external integration service to copy a listing from one admin company to
        /// another, and returns whether the reply contained an id. The new integration code is
        /// parsed from the text after "id:" and returned through the out parameter, which stays
        /// int.MinValue on failure. All failures are logged and become false.
        /// </summary>
        public bool ReplicarPublicacao(int codigoEmpresaAdmin, int codigoEmpresaAdminReplica, int codigoProdutoDadoIntegracaoEcommerce, int codigoProduto, int codigoUsuarioLogado, out int codigoProdutoDadoIntegracaoEcommerceReplica)
        {
            clsConfiguracaoSistema dmlParametros = new clsConfiguracaoSistema();
            dmlParametros.Carregar();
            clsSystax conexao = new clsSystax();
            string tokenLormero = dmlParametros.TokenIntegracaoAPIlormeRo;
            string caminhoServico = string.Empty;

            conexao.RegistraLog("ECOMMERCE MELI", 0, DateTime.Now, "Replicar Publicacao", "OK", "Início da rotina de Replicacao de Publicacao", string.Empty, "");

            // The service address follows the same AmbienteNFe rule as
            // AtualizaEstoqueVariacaoFillial.
            if (clsParametrosSistema.AmbienteNFe == (int)TipoAmbiente.Producao)
            {
                caminhoServico = "https://www.erp-portal.example/Integracao/api/RetornoMeli";
            }
            else
            {
                caminhoServico = "https://homologacao.erp-portal.example/Integracao/api/RetornoMeli";
            }

            System.Collections.Specialized.NameValueCollection parametros = new System.Collections.Specialized.NameValueCollection();
            parametros.Add("token", tokenLormero);
            parametros.Add("codigoEmpresaAdmin", codigoEmpresaAdmin.ToString());
            parametros.Add("codigoEmpresaAdminReplicada", codigoEmpresaAdminReplica.ToString());
            parametros.Add("codigoProduto", codigoProduto.ToString());
            parametros.Add("codigoProdutoDadoIntegracaoEcommerce", codigoProdutoDadoIntegracaoEcommerce.ToString());
            parametros.Add("codigoUsuarioLogado", codigoUsuarioLogado.ToString());

            List<string> collection = new List<string>();
            foreach (string key in parametros)
            {
                collection.Add(key + "=" + parametros[key]);
            }

            var urlQueryString = string.Join("&", collection.ToArray());

            // This assignment changes the protocol setting for the whole process.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            HttpWebRequest myHttpWebRequest = WebRequest.Create(caminhoServico + "?" + urlQueryString) as HttpWebRequest;
            myHttpWebRequest.AllowAutoRedirect = true;
            myHttpWebRequest.CookieContainer = new System.Net.CookieContainer();
            myHttpWebRequest.Method = "POST";
            myHttpWebRequest.ContentLength = 0;
            // The out value is set before the request, so every return path leaves it assigned.
            codigoProdutoDadoIntegracaoEcommerceReplica = int.MinValue;
            try
            {
                System.Net.WebResponse responseWebService = myHttpWebRequest.GetResponse() as System.Net.HttpWebResponse;

                string retornoTexto = lerRetorno(responseWebService);
                // The reply is scanned as text: backslashes and quotes are stripped, everything
                // after the first "id:" is kept, and the prefix is removed. A body of "id:345"
                // gives 345.
                if (retornoTexto.Contains("id:"))
                {
                    int posicao = int.MinValue;
                    retornoTexto = retornoTexto.Replace("\\", "");
                    retornoTexto = retornoTexto.Replace("\"", "");
                    posicao = Convert.ToInt32(retornoTexto.IndexOf("id:"));
                    // The parsed text is assigned to this instance's id property before
                    // conversion.
                    id = retornoTexto.Substring(posicao);
                    id = id.Replace("id:", "");

                    // Convert.ToInt32 throws if anything other than digits follows the id, and the
                    // catch turns that into false.
                    codigoProdutoDadoIntegracaoEcommerceReplica = Convert.ToInt32(id);
                }
                else
                { 
                    // A reply without "id:" raises an empty exception, so the failure goes through
                    // the same logging catch.
                    throw new Exception();
                }
                conexao.RegistraLog("ECOMMERCE MELI", 0, DateTime.Now, "Replicar Publicacao", "OK", "Replicacao da publicacao efetuada com sucesso", string.Empty, "");
                return true;
            }
            catch (Exception ex)
            {
                conexao.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Replicar Publicacao", "NOK", "Não foi possível replicar a publicação.", ex.Message, "");
                return false;
            }

        }

        /// <summary>
        /// Reads the whole response body as UTF-8 text and disposes the stream afterwards. Read
        /// errors are rethrown as a new Exception carrying only the message.
        /// </summary>
        public string lerRetorno(System.Net.WebResponse response)
        {
            //Converte Stream Retorno em String
            string str = string.Empty;
            using (Stream stream = response.GetResponseStream())
            {
                try
                {
                    StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8);
                    str = reader.ReadToEnd();
                    
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return str;
        }

        /// <summary>
        /// Pausa publicação no Mercado Livre.
        /// </summary>
        /// <param name="codigoIntegracao">Código Ecommerce Gerenciado (Dados Integração) </param>
        /// <param name="codigoProduto">Código Produto para atualizar tabela produto ecommerce</param>
        /// <param name="codigoUsuarioLogado">Código usuário responsável pela alteração em tabela produto ecommerce</param>
        /// <param name="CodigoProdutoPublicado">Código do Produto proveniente do ambiente do Mercado Livre</param>
        /// <param name="codigoProdutoDadoIntegracao">Código de produto ecommerce</param>
        /// <returns>Verdadeiro se Sucesso e Falso se Falha</returns>
        public bool PausarPublicacao(int codigoIntegracao, int codigoProduto, int codigoUsuarioLogado, string CodigoProdutoPublicado, int codigoProdutoDadoIntegracao)
        {
            // Pauses a listing with a PUT of { "status": "paused"} and, on OK, stores situation 2
            // with an empty listing code. A platform error body becomes an exception. A web error
            // without a body returns false. All exceptions are rewrapped with "Falha ao publicar
            // produto".
            try
            {
                Token acesso = new Token();
                clsECommerce ecommerce = new clsECommerce();
                clsParametrosEcommerce paraments = new clsParametrosEcommerce();
                clsAtributoEcommerce atributoDml = new clsAtributoEcommerce();

                paraments.Carregar(codigoIntegracao);
                ecommerce.CarregaDadosWebService(paraments.plataformaEcommerce);

                // The token must pass ValidaToken before anything is sent; otherwise the method
                // throws.
                if (acesso.ValidaToken(ecommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString()) == true)
                {
                    string retorno = string.Empty;
                    string json = string.Empty;

                    json = "https://api.mercadolibre.com/items/" + CodigoProdutoPublicado;
                    string postData = "{";
                    postData = postData + " \"status\": \"paused\"";
                    postData = postData + "}";
                    HttpWebRequest myHttpWebRequest = WebRequest.Create(json) as HttpWebRequest;
                    myHttpWebRequest.Method = "PUT";
                    myHttpWebRequest.Headers.Add("Authorization", "Bearer " + ecommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString());
                    StreamWriter requestWriter = new StreamWriter(myHttpWebRequest.GetRequestStream());
                    requestWriter.Write(postData);
                    requestWriter.Close();
                    try
                    {
                        HttpWebResponse response = myHttpWebRequest.GetResponse() as HttpWebResponse;

                        if (response.StatusDescription.ToUpper() == "OK")
                        {
                            StreamReader responseReader = new StreamReader(myHttpWebRequest.GetResponse().GetResponseStream());
                            string retornoserializado = responseReader.ReadToEnd();
                            responseReader.Close();
                            myHttpWebRequest.GetResponse().Close();
                            // The listing code is passed empty here, while activation and closing
                            // pass it unchanged.
                            ecommerce.AtualizacaoSituacaoPublicacao(codigoProduto, codigoUsuarioLogado, 2, string.Empty, codigoProdutoDadoIntegracao);
                            return true;
                        }
                        else
                        {
                            return true;
                        }

                    }
                    catch (WebException ex)
                    {
                        if (ex.Response != null)
                        {
                            using (var response = (HttpWebResponse)ex.Response)
                            using (var reader = new StreamReader(response.GetResponseStream()))
                            {
                                string retorno2 = reader.ReadToEnd();
                                Error produtoErro = new Error();
                                produtoErro = JsonConvert.DeserializeObject<Error>(retorno2);
                                // The platform's message and status are thrown, then wrapped again
                                // by the outer catch.
                                throw new Exception("Falha ao pausar produto: " + produtoErro.message + " Status: " + produtoErro.status);
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    throw new Exception("Erro ao comunicar com o MLB");
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Falha ao publicar produto" + ex.Message);
            }
        }

        /// <summary>
        /// Ativa produto no Mercado Livre
        /// </summary>
        /// <param name="codigoIntegracao">Código Ecommerce Gerenciado (Dados Integração) </param>
        /// <param name="codigoProduto">Código Produto para atualizar tabela produto ecommerce</param>
        /// <param name="codigoUsuarioLogado">Código usuário responsável pela alteração em tabela produto ecommerce</param>
        /// <param name="CodigoProdutoPublicado">Código do Produto proveniente do ambiente do Mercado Livre</param>
        /// <param name="codigoProdutoDadoIntegracaoEcommerce">Código de produto ecommerce</param>
        /// <returns>Verdadeiro se Sucesso e Falso se Falha</returns>
        public bool AtivarPublicacao(int codigoIntegracao, int codigoProduto, int codigoUsuarioLogado, string CodigoProdutoPublicado, int codigoProdutoDadoIntegracaoEcommerce)
        {
            // Activates a listing with { "status": "active"} and, on OK, records situation 1 with
            // the listing code. Error handling matches PausarPublicacao, including its "Falha ao
            // pausar produto" text for platform errors.
            try
            {
                Token acesso = new Token();
                clsECommerce ecommerce = new clsECommerce();
                clsParametrosEcommerce paraments = new clsParametrosEcommerce();
                clsAtributoEcommerce atributoDml = new clsAtributoEcommerce();

                paraments.Carregar(codigoIntegracao);
                ecommerce.CarregaDadosWebService(paraments.plataformaEcommerce);

                if (acesso.ValidaToken(ecommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString()) == true)
                {
                    string retorno = string.Empty;
                    string json = string.Empty;

                    json = "https://api.mercadolibre.com/items/" + CodigoProdutoPublicado;
                    string postData = "{";
                    postData = postData + " \"status\": \"active\"";
                    postData = postData + "}";
                    HttpWebRequest myHttpWebRequest = WebRequest.Create(json) as HttpWebRequest;
                    myHttpWebRequest.Method = "PUT";
                    myHttpWebRequest.Headers.Add("Authorization", "Bearer " + ecommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString());
                    StreamWriter requestWriter = new StreamWriter(myHttpWebRequest.GetRequestStream());
                    requestWriter.Write(postData);
                    requestWriter.Close();
                    try
                    {
                        HttpWebResponse response = myHttpWebRequest.GetResponse() as HttpWebResponse;

                        if (response.StatusDescription.ToUpper() == "OK")
                        {
                            StreamReader responseReader = new StreamReader(myHttpWebRequest.GetResponse().GetResponseStream());
                            string retornoserializado = responseReader.ReadToEnd();
                            responseReader.Close();
                            myHttpWebRequest.GetResponse().Close();
                            // Situation 1 is stored with the unchanged listing code and the
                            // integration row passed in.
                            ecommerce.AtualizacaoSituacaoPublicacao(codigoProduto, codigoUsuarioLogado, 1, CodigoProdutoPublicado, codigoProdutoDadoIntegracaoEcommerce);

                            return true;
                        }
                        else
                        {
                            return true;
                        }

                    }
                    catch (WebException ex)
                    {
                        if (ex.Response != null)
                        {
                            using (var response = (HttpWebResponse)ex.Response)
                            using (var reader = new StreamReader(response.GetResponseStream()))
                            {
                                string retorno2 = reader.ReadToEnd();
                                Error produtoErro = new Error();
                                produtoErro = JsonConvert.DeserializeObject<Error>(retorno2);

                                throw new Exception("Falha ao pausar produto: " + produtoErro.message + " Status: " + produtoErro.status);
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    throw new Exception("Falha ao conectar com a conta do MercadoLivre");
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Falha ao publicar produto " + ex.Message);
            }
        }

        /// <summary>
        /// Ativa produto no Mercado Livre
        /// </summary>
        /// <param name="codigoIntegracao">Código Ecommerce Gerenciado (Dados Integração) </param>
        /// <param name="codigoProduto">Código Produto para atualizar tabela produto ecommerce</param>
        /// <param name="codigoUsuarioLogado">Código usuário responsável pela alteração em tabela produto ecommerce</param>
        /// <param name="CodigoProdutoPublicado">Código do Produto proveniente do ambiente do Mercado Livre</param>
        /// <returns>Verdadeiro se Sucesso e Falso se Falha</returns>
        public bool AtivarPublicacao(int codigoIntegracao, int codigoProduto, int codigoUsuarioLogado, string CodigoProdutoPublicado)
        {
            // Activates a listing without updating local data: only the PUT of { "status":
            // "active"} is sent. A platform refusal whose cause is activating an item without
            // stock counts as success. Other platform errors return false, and a web error with no
            // response throws.
            try
            {
                clsECommerce ecommerce = new clsECommerce();
                clsParametrosEcommerce paraments = new clsParametrosEcommerce();
                clsAtributoEcommerce atributoDml = new clsAtributoEcommerce();
                Token acesso = new Token();

                paraments.Carregar(codigoIntegracao);
                ecommerce.CarregaDadosWebService(paraments.plataformaEcommerce);

                if (acesso.ValidaToken(ecommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString()) == true)
                {
                    string retorno = string.Empty;
                    string json = string.Empty;

                    json = "https://api.mercadolibre.com/items/" + CodigoProdutoPublicado;
                    string postData = "{";
                    postData = postData + " \"status\": \"active\"";
                    postData = postData + "}";
                    HttpWebRequest myHttpWebRequest = WebRequest.Create(json) as HttpWebRequest;
                    myHttpWebRequest.Method = "PUT";
                    myHttpWebRequest.Headers.Add("Authorization", "Bearer " + ecommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString());
                    StreamWriter requestWriter = new StreamWriter(myHttpWebRequest.GetRequestStream());
                    requestWriter.Write(postData);
                    requestWriter.Close();
                    try
                    {
                        HttpWebResponse response = myHttpWebRequest.GetResponse() as HttpWebResponse;

                        if (response.StatusDescription.ToUpper() == "OK")
                        {
                            StreamReader responseReader = new StreamReader(myHttpWebRequest.GetResponse().GetResponseStream());
                            string retornoserializado = responseReader.ReadToEnd();
                            responseReader.Close();
                            myHttpWebRequest.GetResponse().Close();

                            return true;
                        }
                        else
                        {
                            return true;
                        }

                    }
                    catch (WebException ex)
                    {
                        if (ex.Response != null)
                        {
                            using (var response = (HttpWebResponse)ex.Response)
                            using (var reader = new StreamReader(response.GetResponseStream()))
                            {
                                string retorno2 = reader.ReadToEnd();
                                ErrorRoot produtoErro = new ErrorRoot();
                                produtoErro = JsonConvert.DeserializeObject<ErrorRoot>(retorno2);

                                foreach (Cause causa in produtoErro.cause)
                                {
                                    // The cause text is compared upper-cased with the platform's
                                    // message for an item without stock, so an out-of-stock
                                    // listing is not reported as failed.
                                    if (causa.message.ToUpper() == "IS NOT POSSIBLE TO ACTIVATE AN ITEM WITHOUT STOCK.")
                                    {
                                        return true;
                                    }
                                }
                            }
                            // Reached when the error body has no matching cause. If the body has
                            // no cause list, foreach throws instead and the outer catch rethrows.
                            return false;
                        }
                        else
                        {
                            throw new Exception("Erro ao identificar a publicação.");
                        }
                    }
                }
                else
                {
                    throw new Exception("Falha ao conectar com a conta do MercadoLivre");
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Falha ao publicar produto " + ex.Message);
            }
        }

        /// <summary>
        /// Fechar produto no Mercado Livre
        /// </summary>
        /// <param name="codigoIntegracao">Código Ecommerce Gerenciado (Dados Integração) </param>
        /// <param name="codigoProduto">Código Produto para atualizar tabela produto ecommerce</param>
        /// <param name="codigoUsuarioLogado">Código usuário responsável pela alteração em tabela produto ecommerce</param>
        /// <param name="CodigoProdutoPublicado">Código do Produto proveniente do ambiente do Mercado Livre</param>
        /// <param name="codigoProdutoDadoIntegracao">Código de produto ecommerce</param>
        /// <returns>Verdadeiro se Sucesso e Falso se Falha</returns>
        public bool FecharPublicacao(int codigoIntegracao, int codigoProduto, int codigoUsuarioLogado, string CodigoProdutoPublicado, int codigoProdutoDadoIntegracao)
        {
            // Closes a listing with { "status": "closed"} and, on OK, records situation 3 with the
            // listing code. Error handling follows PausarPublicacao: a platform error body throws,
            // and a web error without a response returns false.
            try
            {
                Token acesso = new Token();
                clsECommerce ecommerce = new clsECommerce();
                clsParametrosEcommerce paraments = new clsParametrosEcommerce();
                clsAtributoEcommerce atributoDml = new clsAtributoEcommerce();
                paraments.Carregar(codigoIntegracao);
                ecommerce.CarregaDadosWebService(paraments.plataformaEcommerce);

                if (acesso.ValidaToken(ecommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString()) == true)
                {
                    string retorno = string.Empty;
                    string json = string.Empty;
                    json = "https://api.mercadolibre.com/items/" + CodigoProdutoPublicado;
                    string postData = "{";
                    postData = postData + " \"status\": \"closed\"";
                    postData = postData + "}";
                    HttpWebRequest myHttpWebRequest = WebRequest.Create(json) as HttpWebRequest;
                    myHttpWebRequest.Method = "PUT";
                    myHttpWebRequest.Headers.Add("Authorization", "Bearer " + ecommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString());
                    StreamWriter requestWriter = new StreamWriter(myHttpWebRequest.GetRequestStream());
                    requestWriter.Write(postData);
                    requestWriter.Close();
                    try
                    {
                        HttpWebResponse response = myHttpWebRequest.GetResponse() as HttpWebResponse;

                        if (response.StatusDescription.ToUpper() == "OK")
                        {
                            StreamReader responseReader = new StreamReader(myHttpWebRequest.GetResponse().GetResponseStream());
                            string retornoserializado = responseReader.ReadToEnd();
                            responseReader.Close();
                            myHttpWebRequest.GetResponse().Close();
                            // Situation 3 is stored for the product and integration row together
                            // with the closed listing's code.
                            ecommerce.AtualizacaoSituacaoPublicacao(codigoProduto, codigoUsuarioLogado, 3, CodigoProdutoPublicado, codigoProdutoDadoIntegracao);
                            return true;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    catch (WebException ex)
                    {
                        if (ex.Response != null)
                        {
                            using (var response = (HttpWebResponse)ex.Response)
                            using (var reader = new StreamReader(response.GetResponseStream()))
                            {
                                string retorno2 = reader.ReadToEnd();
                                Error produtoErro = new Error();
                                produtoErro = JsonConvert.DeserializeObject<Error>(retorno2);
                                throw new Exception("Falha ao pausar produto: " + produtoErro.message + " Status: " + produtoErro.status);
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    throw new Exception("Falha ao conectar com a conta do MercadoLivre");
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Falha ao publicar produto " + ex.Message);
            }
        }

        /// <summary>
        /// Reads a user's items from the platform with a bearer token. Without produtoId it uses
        /// the user's items path; with one it appends the item id. The body must be a JSON array of
        /// items, since it is deserialized as List&lt;Product&gt;. Any failure is rethrown with
        /// only its message.
        /// </summary>
        public List<Product> buscaProduto(string token, string appId, string produtoId)
        {
            // The test is equality with string.Empty, so a null produtoId takes the second branch.
            if (produtoId == string.Empty)
            {
                string pagina = "https://api.mercadolibre.com/users/" + appId + "/items/";
                HttpWebRequest requisicao = WebRequest.Create(pagina) as HttpWebRequest;
                requisicao.Method = "GET";
                requisicao.Headers.Add("Authorization", "Bearer " + token);
                try
                {
                    HttpWebResponse response = requisicao.GetResponse() as HttpWebResponse;
                    Stream stream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(stream);
                    string produtoJson = reader.ReadToEnd();

                    // Deserialization expects an array; a reply of another shape fails in
                    // JsonConvert and reaches the catch.
                    List<Product> produto = JsonConvert.DeserializeObject<List<Product>>(produtoJson);

                    reader.Close();
                    response.Close();

                    return produto;
                }
                catch (Exception ex)
                {
                    List<Product> produto = new List<Product>();
                    throw new Exception(ex.Message);
                }
            }
            else
            {
                // The user and item ids are placed directly in the path.
                string pagina = "https://api.mercadolibre.com/users/" + appId + "/items/" + produtoId;

                HttpWebRequest requisicao = WebRequest.Create(pagina) as HttpWebRequest;
                requisicao.Method = "GET";
                requisicao.Headers.Add("Authorization", "Bearer " + token);
                try
                {
                    HttpWebResponse response = requisicao.GetResponse() as HttpWebResponse;
                    Stream stream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(stream);
                    string produtoJson = reader.ReadToEnd();

                    List<Product> produto = JsonConvert.DeserializeObject<List<Product>>(produtoJson);

                    reader.Close();
                    response.Close();

                    return produto;
                }
                catch (Exception ex)
                {
                    List<Product> produto = new List<Product>();
                    throw new Exception(ex.Message);
                }
            }
        }

        #endregion

    }

}
