/*
 * Holds one product record as a remote store's REST API returns it, and makes the API calls that
 * create, update, read, pause and delete products, create and update product variants, and link
 * and read kits. Each call builds its URL from urlAuth, a path and an access_token query
 * parameter, writes any JSON body by hand as a string, sends it with HttpWebRequest and reads the
 * answer with Json.NET. Publishing reads product attributes as DataTables from
 * clsAtributoEcommerce and product data from clsProduto. Returned ids are written back through
 * clsECommerce or the variation root's Gravar. PublicaVariacao drives the variant path: it first
 * updates variant groups that already carry an id, then creates the groups that do not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using System.Data;
using lormero.Negocio.Segmento.Terceirista;
using Newtonsoft.Json;
using System.Web;
using lormero.Negocio;
using System.Threading;
using System.Globalization;

namespace lormero.Negocio.TrayAPI
{
    /// <summary>
    /// Serves both as the type a single product deserializes into and as the object whose methods
    /// call the API. The methods read none of the instance's fields, so any instance, even an empty
    /// one, can run them.
    /// </summary>
    public class Product2
    {
        /// <summary>
        /// Every scalar field is a string, prices, stock, dimensions, dates and flags included, so
        /// values keep the text the JSON held and any arithmetic needs the caller to parse them
        /// first.
        /// </summary>
        private string v_ean;
        private string v_modified;
        private string v_is_kit;
        private string v_slug;
        private string v_ncm;
        private string v_activation_date;
        private string v_deactivation_date;
        private string v_id;
        private string v_name;
        private string v_title;
        private string v_description;
        private string v_description_small;
        private string v_price;
        private string v_cost_price;
        private string v_dollar_cost_price;
        private string v_promotional_price;
        private string v_start_promotion;
        private string v_end_promotion;
        private string v_brand;
        private string v_brand_id;
        private string v_model;
        private string v_weight;
        private string v_length;
        private string v_width;
        private string v_height;
        private string v_stock;
        private string v_category_id;
        private string v_category_name;
        private string v_available;
        private string v_available_in_store;
        private string v_availability;
        private string v_reference;
        private string v_hot;
        private string v_release;
        private string v_additional_button;
        private string v_has_variation;
        private string v_kit_has_variation;
        private string v_id_campaign;
        private string v_has_acceptance_terms;
        private string v_has_buy_together;
        private string v_additional_message;
        private string v_warranty;
        private string v_rating;
        private string v_count_rating;
        private string v_quantity_sold;
        private string v_image;
        /// <summary>
        /// Url is a separate type, so the response's url value binds as a nested object rather than
        /// as text.
        /// </summary>
        private Url v_url;
        private string v_created;
        /// <summary>
        /// Keyed by string with a list of strings per key; how the JSON shape maps onto this is
        /// decided by the converter on the Properties property.
        /// </summary>
        private Dictionary<string, List<string>> v_properties;
        private string v_payment_option;
        private List<PaymentOptionDetail> v_payment_option_details;
        private List<string> v_related_categories;
        private string v_release_date;
        private string v_shortcut;
        private string v_virtual_product;
        private string v_minimum_stock;
        private string v_minimum_stock_alert;
        private string v_promotion_id;
        private string v_included_items;
        /// <summary>
        /// Held as List&lt;object&gt;, so Json.NET fills each element with a generic token or
        /// primitive instead of a typed product; the other List&lt;object&gt; members behave the
        /// same way.
        /// </summary>
        private List<object> v_related_products;
        private string v_free_shipping;
        private string v_current_price;
        private string v_ipi;
        private string v_acceptance_term_option;
        private string v_acceptance_term;
        private string v_warranty_days;
        private string v_availability_days;
        private string v_cubic_weight;
        private string v_video;
        private List<Metatag> v_metatag;
        private string v_payment_option_html;
        private string v_percentage_discount;
        private string v_upon_request;
        private string v_available_for_purchase;
        private List<string> v_all_categories;
        private List<object> v_additionalInfos;
        private List<object> v_productImage;
        private List<Variant> v_variant;
        private List<object> v_tax_group;

        /// <summary>
        /// Each property below only passes through to its field. The lower-case, underscore names
        /// let Json.NET match the JSON keys without attributes.
        /// </summary>
        public string ean
        {
            get { return v_ean; }
            set { v_ean = value; }
        }

        public string modified
        {
            get { return v_modified; }
            set { v_modified = value; }
        }

        public string is_kit
        {
            get { return v_is_kit; }
            set { v_is_kit = value; }
        }

        public string slug
        {
            get { return v_slug; }
            set { v_slug = value; }
        }

        public string ncm
        {
            get { return v_ncm; }
            set { v_ncm = value; }
        }

        public string activation_date
        {
            get { return v_activation_date; }
            set { v_activation_date = value; }
        }

        public string deactivation_date
        {
            get { return v_deactivation_date; }
            set { v_deactivation_date = value; }
        }

        public string id
        {
            get { return v_id; }
            set { v_id = value; }
        }

        public string name
        {
            get { return v_name; }
            set { v_name = value; }
        }

        public string title
        {
            get { return v_title; }
            set { v_title = value; }
        }

        public string description
        {
            get { return v_description; }
            set { v_description = value; }
        }

        public string description_small
        {
            get { return v_description_small; }
            set { v_description_small = value; }
        }

        public string price
        {
            get { return v_price; }
            set { v_price = value; }
        }

        public string cost_price
        {
            get { return v_cost_price; }
            set { v_cost_price = value; }
        }

        public string dollar_cost_price
        {
            get { return v_dollar_cost_price; }
            set { v_dollar_cost_price = value; }
        }

        public string promotional_price
        {
            get { return v_promotional_price; }
            set { v_promotional_price = value; }
        }

        public string start_promotion
        {
            get { return v_start_promotion; }
            set { v_start_promotion = value; }
        }

        public string end_promotion
        {
            get { return v_end_promotion; }
            set { v_end_promotion = value; }
        }

        public string brand
        {
            get { return v_brand; }
            set { v_brand = value; }
        }

        public string brand_id
        {
            get { return v_brand_id; }
            set { v_brand_id = value; }
        }

        public string model
        {
            get { return v_model; }
            set { v_model = value; }
        }

        public string weight
        {
            get { return v_weight; }
            set { v_weight = value; }
        }

        public string length
        {
            get { return v_length; }
            set { v_length = value; }
        }

        public string width
        {
            get { return v_width; }
            set { v_width = value; }
        }

        public string height
        {
            get { return v_height; }
            set { v_height = value; }
        }

        public string stock
        {
            get { return v_stock; }
            set { v_stock = value; }
        }

        public string category_id
        {
            get { return v_category_id; }
            set { v_category_id = value; }
        }

        public string category_name
        {
            get { return v_category_name; }
            set { v_category_name = value; }
        }

        public string available
        {
            get { return v_available; }
            set { v_available = value; }
        }

        public string available_in_store
        {
            get { return v_available_in_store; }
            set { v_available_in_store = value; }
        }

        public string availability
        {
            get { return v_availability; }
            set { v_availability = value; }
        }

        public string reference
        {
            get { return v_reference; }
            set { v_reference = value; }
        }

        public string hot
        {
            get { return v_hot; }
            set { v_hot = value; }
        }

        public string release
        {
            get { return v_release; }
            set { v_release = value; }
        }

        public string additional_button
        {
            get { return v_additional_button; }
            set { v_additional_button = value; }
        }

        public string has_variation
        {
            get { return v_has_variation; }
            set { v_has_variation = value; }
        }

        public string kit_has_variation
        {
            get { return v_kit_has_variation; }
            set { v_kit_has_variation = value; }
        }

        public string id_campaign
        {
            get { return v_id_campaign; }
            set { v_id_campaign = value; }
        }

        public string has_acceptance_terms
        {
            get { return v_has_acceptance_terms; }
            set { v_has_acceptance_terms = value; }
        }

        public string has_buy_together
        {
            get { return v_has_buy_together; }
            set { v_has_buy_together = value; }
        }

        public string additional_message
        {
            get { return v_additional_message; }
            set { v_additional_message = value; }
        }

        public string warranty
        {
            get { return v_warranty; }
            set { v_warranty = value; }
        }

        public string rating
        {
            get { return v_rating; }
            set { v_rating = value; }
        }

        public string count_rating
        {
            get { return v_count_rating; }
            set { v_count_rating = value; }
        }

        public string quantity_sold
        {
            get { return v_quantity_sold; }
            set { v_quantity_sold = value; }
        }

        public string image
        {
            get { return v_image; }
            set { v_image = value; }
        }

        public Url url
        {
            get { return v_url; }
            set { v_url = value; }
        }

        public string created
        {
            get { return v_created; }
            set { v_created = value; }
        }

        /// <summary>
        /// PropertiesConverter takes over reading and writing this member, so its JSON form is
        /// whatever that converter defines rather than Json.NET's default dictionary form. The
        /// PascalCase name still binds because Json.NET falls back to a case-insensitive key match.
        /// </summary>
        [JsonConverter(typeof(PropertiesConverter))]
        public Dictionary<string, List<string>> Properties
        {
            get { return v_properties; }
            set { v_properties = value; }
        }

        public string payment_option
        {
            get { return v_payment_option; }
            set { v_payment_option = value; }
        }

        public List<PaymentOptionDetail> payment_option_details
        {
            get { return v_payment_option_details; }
            set { v_payment_option_details = value; }
        }

        public List<string> related_categories
        {
            get { return v_related_categories; }
            set { v_related_categories = value; }
        }

        public string release_date
        {
            get { return v_release_date; }
            set { v_release_date = value; }
        }

        public string shortcut
        {
            get { return v_shortcut; }
            set { v_shortcut = value; }
        }

        public string virtual_product
        {
            get { return v_virtual_product; }
            set { v_virtual_product = value; }
        }

        public string minimum_stock
        {
            get { return v_minimum_stock; }
            set { v_minimum_stock = value; }
        }

        public string minimum_stock_alert
        {
            get { return v_minimum_stock_alert; }
            set { v_minimum_stock_alert = value; }
        }

        public string promotion_id
        {
            get { return v_promotion_id; }
            set { v_promotion_id = value; }
        }

        public string included_items
        {
            get { return v_included_items; }
            set { v_included_items = value; }
        }

        public List<object> related_products
        {
            get { return v_related_products; }
            set { v_related_products = value; }
        }

        public string free_shipping
        {
            get { return v_free_shipping; }
            set { v_free_shipping = value; }
        }

        public string current_price
        {
            get { return v_current_price; }
            set { v_current_price = value; }
        }

        public string ipi
        {
            get { return v_ipi; }
            set { v_ipi = value; }
        }

        public string acceptance_term_option
        {
            get { return v_acceptance_term_option; }
            set { v_acceptance_term_option = value; }
        }

        public string acceptance_term
        {
            get { return v_acceptance_term; }
            set { v_acceptance_term = value; }
        }

        public string warranty_days
        {
            get { return v_warranty_days; }
            set { v_warranty_days = value; }
        }

        public string availability_days
        {
            get { return v_availability_days; }
            set { v_availability_days = value; }
        }

        public string cubic_weight
        {
            get { return v_cubic_weight; }
            set { v_cubic_weight = value; }
        }

        public string video
        {
            get { return v_video; }
            set { v_video = value; }
        }

        public List<Metatag> metatag
        {
            get { return v_metatag; }
            set { v_metatag = value; }
        }

        public string payment_option_html
        {
            get { return v_payment_option_html; }
            set { v_payment_option_html = value; }
        }

        public string percentage_discount
        {
            get { return v_percentage_discount; }
            set { v_percentage_discount = value; }
        }

        public string upon_request
        {
            get { return v_upon_request; }
            set { v_upon_request = value; }
        }

        public string available_for_purchase
        {
            get { return v_available_for_purchase; }
            set { v_available_for_purchase = value; }
        }

        public List<string> all_categories
        {
            get { return v_all_categories; }
            set { v_all_categories = value; }
        }

        public List<object> AdditionalInfos
        {
            get { return v_additionalInfos; }
            set { v_additionalInfos = value; }
        }

        public List<object> ProductImage
        {
            get { return v_productImage; }
            set { v_productImage = value; }
        }

        /// <summary>
        /// Shares its name with its element type; like AdditionalInfos and ProductImage it relies
        /// on Json.NET's case-insensitive fallback to bind to a differently cased key.
        /// </summary>
        public List<Variant> Variant
        {
            get { return v_variant; }
            set { v_variant = value; }
        }

        public List<object> tax_group
        {
            get { return v_tax_group; }
            set { v_tax_group = value; }
        }

        /// <summary>
        /// Creates the product with POST when CodigoProdutoPublicado is empty, or replaces it with
        /// PUT on that id otherwise, and returns the id the product ends up with. On creation the
        /// new id is taken from the response and stored through AtualizacaoSituacaoPublicacao
        /// before it is returned. Every failure surfaces as a plain Exception whose message starts
        /// with the failure prefix, with the original exception not kept as inner.
        /// </summary>
        public string PublicaProduto(string token, string urlAuth, int codigoIntegracao, int codigoProduto, string caminhoImagem, int codigoUsuarioLogado, string CodigoProdutoPublicado, int StatusPublicacao, int codigoProdutoDadoIntegracao, string caminho)
        {
            try
            {

                lormero.Negocio.clsAtributoEcommerce objAtributoEcommerce = new lormero.Negocio.clsAtributoEcommerce();
                lormero.Negocio.Segmento.Terceirista.clsProduto objProd = new lormero.Negocio.Segmento.Terceirista.clsProduto();
				// Loads the local product so its NumeroCodigoProduto can be sent as the reference
				// after the attribute groups.
				objProd.Carregar(Convert.ToInt32(codigoProduto));
                lormero.Negocio.clsECommerce objECommerce = new lormero.Negocio.clsECommerce();
                // Four attribute groups are selected with the codes 1, 0, 5 and 3. The body writes
                // them in the order 1, 0, 3, 5, and each group has its own rules for which keys
                // are bare numbers and which are escaped strings.
                DataTable dtAtributos = objAtributoEcommerce.Seleciona(codigoProdutoDadoIntegracao, codigoProduto, 1);
                DataTable dtAtributosProduto = objAtributoEcommerce.Seleciona(codigoProdutoDadoIntegracao, codigoProduto, 0);
                DataTable dtAtributosImagens = objAtributoEcommerce.Seleciona(codigoProdutoDadoIntegracao, codigoProduto, 5);
                DataTable dtAtributosVideo = objAtributoEcommerce.Seleciona(codigoProdutoDadoIntegracao, codigoProduto, 3);


                string token_produto = string.Empty;

                string caminhoProduto = string.Empty;
                // The same emptiness test picks POST or PUT further down, so the URL form and the
                // HTTP verb always agree.
                if (CodigoProdutoPublicado == string.Empty)
                {
                    caminhoProduto = urlAuth + "/products?access_token=" + token;
                }
                else
                {
                    caminhoProduto = urlAuth + "/products/" + CodigoProdutoPublicado + "?access_token=" + token;
                }


                // msgErro and dias hold back the WARRANTY text and the WARRANTY_TIME value from
                // the code-3 group so both can be joined into one warranty entry after the loops.
                // If either key appears in more than one row, the later row wins.
                string msgErro = "";
                string dias = "";
                // The body is built by hand as {"Product": { ... }}. Each field adds a trailing
                // comma, and the final "available" entry carries none, so that entry must stay
                // last to keep the JSON well formed. The string values of the attribute groups
                // and the warranty are escaped; the reference and image paths are not.
                string json = "{";

                json += "\"Product\": {";

                // Rows with an empty value are skipped, so that key is left out of the body rather
                // than sent empty. Keys are lowercased both for the comparisons and when written,
                // so a stored "Price" becomes "price".
                for (int i = 0; i < dtAtributos.Rows.Count; i++)
                {
                    if (!String.IsNullOrEmpty(dtAtributos.Rows[i]["ds_valor_atributo"].ToString()))
                    {
                        // These keys go out as bare JSON numbers after decimal commas become
                        // points, so a stored "12,50" is written as 12.50. Apart from the comma,
                        // the stored text must already be a number for the body to parse.
                        if ((dtAtributos.Rows[i]["nr_atributo"].ToString()).ToLower() == "price" ||
                               (dtAtributos.Rows[i]["nr_atributo"].ToString()).ToLower() == "cost_price" ||
                               (dtAtributos.Rows[i]["nr_atributo"].ToString()).ToLower() == "promotional_price" ||
                               (dtAtributos.Rows[i]["nr_atributo"].ToString()).ToLower() == "weight" ||
                               (dtAtributos.Rows[i]["nr_atributo"].ToString()).ToLower() == "length" ||
                               (dtAtributos.Rows[i]["nr_atributo"].ToString()).ToLower() == "width" ||
                               (dtAtributos.Rows[i]["nr_atributo"].ToString()).ToLower() == "height" ||
                               (dtAtributos.Rows[i]["nr_atributo"].ToString()).ToLower() == "stock" ||
                               (dtAtributos.Rows[i]["nr_atributo"].ToString()).ToLower() == "available")
                        {
                          
                            json += " \"" + dtAtributos.Rows[i]["nr_atributo"].ToString().ToLower() + "\": " + dtAtributos.Rows[i]["ds_valor_atributo"].ToString().Replace(",", ".") + ",";
                        }
                        else if ((dtAtributos.Rows[i]["nr_atributo"].ToString()).ToLower() == "related_categories")
                        {
                            // related_categories is wrapped unchanged in square brackets, so a
                            // stored "4,9" becomes the array [4,9]; the value must already be a
                            // comma-separated list of JSON values.
                            json += " \"" + dtAtributos.Rows[i]["nr_atributo"].ToString().ToLower() + "\": [" + dtAtributos.Rows[i]["ds_valor_atributo"].ToString() + "],";
                        }
                        else if ((dtAtributos.Rows[i]["nr_atributo"].ToString()).ToUpper() == "PERMALINK")
                        {
                            // PERMALINK rows from this group are never sent.
                            continue;
                        }
                        else
                        {
                            // JsonConvert.ToString adds the surrounding quotes and escapes quotes,
                            // backslashes and control characters, so free text such as a
                            // description lands in the body as one valid JSON string.
                            json += " \"" + dtAtributos.Rows[i]["nr_atributo"].ToString().ToLower() + "\": " + JsonConvert.ToString(dtAtributos.Rows[i]["ds_valor_atributo"].ToString()) + ",";
                        }
                    }
                }
                // In the code-0 group only the four dimensions go out as bare numbers. Every other
                // key, including price or stock if it turns up here, is sent as an escaped string.
                for (int i = 0; i < dtAtributosProduto.Rows.Count; i++)
                {
                    if (!String.IsNullOrEmpty(dtAtributosProduto.Rows[i]["ds_valor_atributo"].ToString()))
                    {
                        if ((dtAtributosProduto.Rows[i]["nr_atributo"].ToString()).ToLower() == "weight" ||
                               (dtAtributosProduto.Rows[i]["nr_atributo"].ToString()).ToLower() == "length" ||
                               (dtAtributosProduto.Rows[i]["nr_atributo"].ToString()).ToLower() == "width" ||
                               (dtAtributosProduto.Rows[i]["nr_atributo"].ToString()).ToLower() == "height")
                        {
                            json += " \"" + dtAtributosProduto.Rows[i]["nr_atributo"].ToString().ToLower() + "\": " + dtAtributosProduto.Rows[i]["ds_valor_atributo"].ToString().Replace(",", ".") + ",";
                        }
                        else 
                        {
                            json += " \"" + dtAtributosProduto.Rows[i]["nr_atributo"].ToString().ToLower() + "\": " + JsonConvert.ToString(dtAtributosProduto.Rows[i]["ds_valor_atributo"].ToString()) + ",";
                        }    
                    }
                }

                // The two warranty keys of the code-3 group are held back instead of written; all
                // other non-empty rows are written in place.
                for (int i = 0; i < dtAtributosVideo.Rows.Count; i++)
                {
                    
                    if (!String.IsNullOrEmpty(dtAtributosVideo.Rows[i]["ds_valor_atributo"].ToString()))
                    {
                        if ((dtAtributosVideo.Rows[i]["nr_atributo"].ToString()).ToUpper() == "WARRANTY_TIME")
                        {
                            dias = dtAtributosVideo.Rows[i]["ds_valor_atributo"].ToString();
                        }
                        else if ((dtAtributosVideo.Rows[i]["nr_atributo"].ToString()).ToUpper() == "WARRANTY")
                        {
                            msgErro = dtAtributosVideo.Rows[i]["ds_valor_atributo"].ToString();
                        }
                        else if ((dtAtributosVideo.Rows[i]["nr_atributo"].ToString()).ToUpper().Equals("RELEASE_DATE") &&
                                    (dtAtributosVideo.Rows[i]["ds_valor_atributo"].ToString()).ToUpper().Equals("0000-00-00"))
                        {
                            json += " \"" + dtAtributosVideo.Rows[i]["nr_atributo"].ToString().ToLower() + "\": \"" + DateTime.Now.ToString("yyyy-MM-dd") + "\",";
                        }
                        else
                        {
                            json += " \"" + dtAtributosVideo.Rows[i]["nr_atributo"].ToString().ToLower() + "\": " + JsonConvert.ToString(dtAtributosVideo.Rows[i]["ds_valor_atributo"].ToString()) + ",";
                        }
                       
                    }
                }
            
                // Each non-empty image row becomes a string entry whose value is caminhoImagem
                // followed directly by the stored value, with no separator added, so caminhoImagem
                // has to end with whatever joins it to the stored name.
                for (int i = 0; i < dtAtributosImagens.Rows.Count; i++)
                {
                    if (!String.IsNullOrEmpty(dtAtributosImagens.Rows[i]["ds_valor_atributo"].ToString()))
                    {
                        json += " \"" + dtAtributosImagens.Rows[i]["nr_atributo"].ToString().ToLower() + "\": \"" + caminhoImagem + dtAtributosImagens.Rows[i]["ds_valor_atributo"].ToString() + "\",";
                    }
                }

                //Código de referência do produto
                json += " \"reference\": \"" + objProd.NumeroCodigoProduto.ToString() + "\",";

                // Joins the held-back values with one space. WARRANTY "Factory" and WARRANTY_TIME
                // "90" give "Factory 90", and with only the time set the text starts with a space.
                json += " \"warranty\": " + JsonConvert.ToString(msgErro + " " + dias) + ",";

                //Flag para definir se produto está ativo ou não
                json += " \"available\": 1";

                // The first brace closes the Product object and the second closes the outer
                // object.
                json += "}";
                json += "}";

                    // Removes CR LF pairs from the whole body. Escaped values already carry line
                    // breaks as backslash escapes, so this only changes unescaped parts such as
                    // bare numbers, the reference, related_categories and image paths.
                    json = json.Replace("\r\n", "");

                HttpWebRequest request = WebRequest.Create(caminhoProduto) as HttpWebRequest;
                // -1 is Timeout.Infinite, so GetResponse waits for the server without limit.
                request.Timeout = -1;
                request.ContentType = "application/json";
                // Method and ContentType have to be set before GetRequestStream, because
                // HttpWebRequest rejects changes once the request has started.
                if (CodigoProdutoPublicado == string.Empty)
                {
                    request.Method = "POST";
                }
                else
                {
                    request.Method = "PUT";
                }

                // Write JSON string content to stream
                var writer = new StreamWriter(request.GetRequestStream());
                writer.Write(json);
                // Closing the writer flushes the body and closes the request stream, which has to
                // happen before GetResponse can send the request and read the answer.
                writer.Close();
                try
                {
                    // HttpWebRequest raises WebException for status codes of 400 and above, so the
                    // branches below only see successful answers. They are told apart by the
                    // status description text, compared in upper case, not by the numeric code.
                    var response = request.GetResponse() as HttpWebResponse;
                    // Created marks a new product: its id is read from the body, stored against
                    // the local product and becomes the return value.
                    if (response.StatusDescription.ToUpper() == "CREATED")
                    {
                        StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream());
                        string responseJson = reader.ReadToEnd();

                        Item produto = JsonConvert.DeserializeObject<Item>(responseJson);
                        string codigoPublicado = produto.id.ToString();
                        reader.Close();
                        request.GetResponse().Close();

                        // Passes status 1 together with the new remote id, the local product code,
                        // the user and the integration record code.
                        objECommerce.AtualizacaoSituacaoPublicacao(codigoProduto, codigoUsuarioLogado, 1, codigoPublicado, codigoProdutoDadoIntegracao);
                        CodigoProdutoPublicado = codigoPublicado;
                    }
                    else if (response.StatusDescription.ToUpper() == "OK")
                    {
                        //succeeded
                        StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream());
                        // On an update the returned id stays the CodigoProdutoPublicado passed in.
                        string responseJson = reader.ReadToEnd();

                        Item produto = JsonConvert.DeserializeObject<Item>(responseJson);

                        reader.Close();
                        request.GetResponse().Close();
                    }
                    else
                    {
                        //failed:
                        string teste = response.StatusDescription;
                    }
                }
                catch (WebException e)
                {
                    // Reads the error body and closes the response, then rethrows the WebException
                    // unchanged to the outer catch, which adds the failure prefix.
                    if (e.Response != null)
                    {
                        using (var response = (HttpWebResponse)e.Response)
                        using (var stream = new StreamReader(response.GetResponseStream()))
                        {
                            stream.ReadToEnd();
                        }
                    }
                    throw;
                }

            }
            catch (Exception ex)
            {
                // Every failure, a WebException included, becomes a plain Exception with only the
                // prefixed message, so callers see neither the original type nor the response
                // body.
                throw new Exception("Falha ao publicar produto " + ex.Message);
            }
            // Holds the new id after a create, and the passed id after an update or after a
            // success whose description is neither Created nor OK.
            return CodigoProdutoPublicado;
        }

        /// <summary>
        /// Creates one product by POST from rows of ds_atributo and ds_valor pairs and returns the
        /// new remote id, or an empty string when the success description is not Created. The
        /// product is sent with available 0. Unlike PublicaProduto, keys keep the case stored in
        /// the table, and every row is sent, empty values included.
        /// </summary>
        public string PublicaProdutosKit(string token, string urlAuth, int codigoUsuarioLogado, DataTable dt)
        {
            string ret = string.Empty;
            try
            {
                string token_produto = string.Empty;

                string caminhoProduto = string.Empty;
                caminhoProduto = urlAuth + "/products?access_token=" + token;

                string json = "{";

                json += "\"Product\": {";

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Only PRICE, matched in any case, is written as a bare number with commas
                    // turned into points. Every other value is put between quotes exactly as
                    // stored, so those values must not contain double quotes or backslashes for
                    // the body to parse.
                    if ((dt.Rows[i]["ds_atributo"].ToString()).ToUpper() == "PRICE")
                    {
                        json += "\"" + dt.Rows[i]["ds_atributo"].ToString() + "\": " + dt.Rows[i]["ds_valor"].ToString().Replace(",", ".") + ",";
                    }
                    else
                    {
                        json += "\"" + dt.Rows[i]["ds_atributo"].ToString() + "\": \"" + dt.Rows[i]["ds_valor"].ToString() + "\",";
                    }
                }
                // Stays last because it is the only entry written without a trailing comma.
                json += "\"available\": 0";

                json += "}";
                json += "}";


                HttpWebRequest request = WebRequest.Create(caminhoProduto) as HttpWebRequest;
                request.Timeout = -1;
                request.ContentType = "application/json";
                request.Method = "POST";
               

                // Write JSON string content to stream
                var writer = new StreamWriter(request.GetRequestStream());
                writer.Write(json);
                writer.Close();
                try
                {
                    var response = request.GetResponse() as HttpWebResponse;
                    // ret is set only on a Created answer; every other success leaves the empty
                    // string that was set at the start.
                    if (response.StatusDescription.ToUpper() == "CREATED")
                    {
                        StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream());
                        string responseJson = reader.ReadToEnd();

                        Item produto = JsonConvert.DeserializeObject<Item>(responseJson);
                        token_produto = produto.id.ToString();
                        reader.Close();
                        request.GetResponse().Close();

                        ret = token_produto;
                    }
                    else if (response.StatusDescription.ToUpper() == "OK")
                    {
                        //succeeded
                        StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream());
                        string responseJson = reader.ReadToEnd();

                        Item produto = JsonConvert.DeserializeObject<Item>(responseJson);

                        reader.Close();
                        request.GetResponse().Close();
                    }
                    else
                    {
                        //failed:
                        string teste = response.StatusDescription;
                    }
                }
                catch (WebException e)
                {
                    if (e.Response != null)
                    {
                        using (var response = (HttpWebResponse)e.Response)
                        using (var stream = new StreamReader(response.GetResponseStream()))
                        {
                            stream.ReadToEnd();
                        }
                    }
                    // Rethrows the WebException to the outer catch, which wraps it with the same
                    // failure prefix as PublicaProduto.
                    throw;
                }

            }
            catch (Exception ex)
            {
                throw new Exception("Falha ao publicar produto " + ex.Message);
            }
            return ret;
        }
        /// <summary>
        /// Reads one product by its remote id with GET and returns the Product2 record found in the
        /// product member of the Product wrapper. An empty id is logged and then thrown, and the
        /// catch logs that failure a second time under another label before rethrowing, so an empty
        /// id gives two log entries.
        /// </summary>
        public Product2 BuscaPublicacaoIndividual(string token, string urlAuth, string codigoProdutoTray)
        {
            lormero.Negocio.clsSystax objSystax = new lormero.Negocio.clsSystax();
            try
            {
                string caminhoProduto = string.Empty;
                if (codigoProdutoTray != string.Empty)
                {
                    caminhoProduto = urlAuth + "/products/" + codigoProdutoTray + "?access_token=" + token;

                }
                else
                {
                    objSystax.RegistraLog("ECOMMERCE TRAY", 2, DateTime.Now, "Busca Publicação Individual", "NOK", "Não foi informado o código do produto Tray", "", "url: " + urlAuth);
                    throw new Exception("Não foi informado o código do produto Tray");
                }

                HttpWebRequest request = WebRequest.Create(caminhoProduto) as HttpWebRequest;
                request.Method = "GET";

                // No timeout is set for reads, so GetResponse uses HttpWebRequest's default of 100
                // seconds. A 4xx or 5xx answer arrives as a WebException in the catch below.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream);
                string requestJson = sr.ReadToEnd();

                Product produto = JsonConvert.DeserializeObject<Product>(requestJson);
                Product2 produtoRetorno = produto.product;

                sr.Close();
                response.Close();
                return produtoRetorno;
            }
            catch (Exception ex)
            {
                objSystax.RegistraLog("ECOMMERCE TRAY", 2, DateTime.Now, "Busca Publicação", "NOK", "Erro ao consultar a produto", ex.Message, "Codigo Produto Tray: " + codigoProdutoTray.ToString());
                // Rethrows with only the message, so the caller loses the original exception type
                // and stack trace.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Reads one variant by its remote id from the variants path and returns the Variant in the
        /// RootVariation wrapper. Unlike the product read, an empty id is not logged before the
        /// throw; only the catch logs it. The new Variant set at the start is never returned,
        /// because every path that skips the assignment throws.
        /// </summary>
        public Variant BuscaVariacao(string token, string urlAuth, string codigoVariacaoTray)
        {
            Variant variantRetorno = new Variant();
            lormero.Negocio.clsSystax objSystax = new lormero.Negocio.clsSystax();
            RootVariation rootVariacao = new RootVariation();
            try
            {
                string caminhoVariacao = string.Empty;
                if (codigoVariacaoTray != string.Empty)
                {
                    caminhoVariacao = urlAuth + "/products/variants/" + codigoVariacaoTray + "?access_token=" + token;

                }
                else
                {

					throw new Exception("Não foi informado o código do produto Tray");
                }

                // A plain GET with no body, so neither ContentType nor a request stream is needed.
                HttpWebRequest request = WebRequest.Create(caminhoVariacao) as HttpWebRequest;
                request.Method = "GET";

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream);
                string requestJson = sr.ReadToEnd();

                rootVariacao = JsonConvert.DeserializeObject<RootVariation>(requestJson);
                variantRetorno = rootVariacao.Variant;

                sr.Close();
                response.Close();

            }
            catch (Exception ex)
            {
                objSystax.RegistraLog("ECOMMERCE TRAY", 2, DateTime.Now, "Busca Variação Publicação", "NOK", "Erro ao consultar a variação", ex.Message, "Codigo Variacao Tray: " + codigoVariacaoTray.ToString());
                throw new Exception(ex.Message);
            }
            return variantRetorno;
        }
        /// <summary>
        /// Deletes a product by its remote id and returns true. It never returns false, since every
        /// failure, an empty id or an error status included, is logged and thrown again as a plain
        /// Exception with only its message.
        /// </summary>
        public bool ExcluirPublicacao(string token, string urlAuth, string codigoProdutoTray)
        {
            lormero.Negocio.clsSystax objSystax = new lormero.Negocio.clsSystax();
            try
            {
                string caminhoProduto = string.Empty;
                if (codigoProdutoTray != string.Empty)
                {
                    caminhoProduto = urlAuth + "/products/" + codigoProdutoTray + "?access_token=" + token;

                }
                else
                {
                    objSystax.RegistraLog("ECOMMERCE TRAY", 2, DateTime.Now, "Exclusão de Publicação", "NOK", "Não foi informado o código do produto Tray", "", "url: " + urlAuth);
                    throw new Exception("Não foi informado o código do produto Tray");
                }

                HttpWebRequest request = WebRequest.Create(caminhoProduto) as HttpWebRequest;
                request.Method = "DELETE";

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream);
                string requestJson = sr.ReadToEnd();

                // The answer is parsed as Item without its content being read, so a body Json.NET
                // cannot parse into Item still sends control to the failure log and rethrow,
                // although the DELETE has already been sent.
                Item produto = JsonConvert.DeserializeObject<Item>(requestJson);

                sr.Close();
                response.Close();
                // The success entry is written only after the answer has been read and parsed.
                objSystax.RegistraLog("ECOMMERCE TRAY", 2, DateTime.Now, "Exclusão de Publicação", "OK", "Excluído com sucesso", "", "Código da Publicacao: " + codigoProdutoTray);
                return true;
            }
            catch (Exception ex)
            {
                objSystax.RegistraLog("ECOMMERCE TRAY", 2, DateTime.Now, "Exclusão de Publicação", "NOK", "Erro ao excluir a publicação", ex.Message, "url: " + urlAuth);
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Marks a product unavailable with a PUT whose body sets only available to 0, and returns
        /// true. Any successful status counts: it is logged as paused whether or not its
        /// description is OK, and only an OK answer has its body read and parsed. It never returns
        /// false; failures are logged and rethrown with only their message.
        /// </summary>
        public bool PausarPublicação(string token, string urlAuth, string codigoProdutoTray)
        {
            lormero.Negocio.clsSystax objSystax = new lormero.Negocio.clsSystax();
            try
            {
                string caminhoProduto = string.Empty;
                if (codigoProdutoTray != string.Empty)
                {
                    caminhoProduto = urlAuth + "/products/" + codigoProdutoTray + "?access_token=" + token;

                }
                else
                {
                    objSystax.RegistraLog("ECOMMERCE TRAY", 2, DateTime.Now, "Pausar Publicação", "NOK", "Não foi informado o código do produto Tray", "", "url: " + urlAuth);
                    throw new Exception("Não foi informado o código do produto Tray");
                }

                HttpWebRequest request = WebRequest.Create(caminhoProduto) as HttpWebRequest;
                request.Method = "PUT";

                string json = "{";

                json += "\"Product\": {";

                json += "\"available\": 0";

                json += "}";
                json += "}";
                // As in PublicaProduto, this has to stay ahead of GetRequestStream, since the
                // request no longer accepts header changes after that.
                request.ContentType = "application/json";

                // Write JSON string content to stream
                var writer = new StreamWriter(request.GetRequestStream());
                writer.Write(json);
                writer.Close();
                try
                {
                    var response = request.GetResponse() as HttpWebResponse;
                    if (response.StatusDescription.ToUpper() == "OK")
                    {
                        Stream stream = response.GetResponseStream();
                        StreamReader sr = new StreamReader(stream);
                        string requestJson = sr.ReadToEnd();

                        Item produto = JsonConvert.DeserializeObject<Item>(requestJson);

                        sr.Close();
                        response.Close();
                    }
                }
                catch (WebException e)
                {
                    // Reads and closes the error response, then lets the WebException reach the
                    // outer catch, which logs the failure and rethrows its message.
                    if (e.Response != null)
                    {
                        using (var response = (HttpWebResponse)e.Response)
                        using (var stream = new StreamReader(response.GetResponseStream()))
                        {
                            stream.ReadToEnd();
                        }
                    }
                    throw;
                }

                objSystax.RegistraLog("ECOMMERCE TRAY", 2, DateTime.Now, "Pausar Publicação", "OK", "Publicação Pausada com sucesso", "", "Código da Publicacao: " + codigoProdutoTray);
                return true;
            }
            catch (Exception ex)
            {
                objSystax.RegistraLog("ECOMMERCE TRAY", 2, DateTime.Now, "Pausar Publicação", "NOK", "Erro ao pausar a publicação", ex.Message, "url: " + urlAuth);
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Synchronises all variant rows stored for the integration record
        /// codigoProdutoDadoIntegracao in two passes over one table loaded at the start. The first
        /// pass sends PUT for each product's rows that already carry an id_variacao, the second
        /// sends POST for each product's rows that have none; after each successful call the
        /// returned id is written to every row of that group through Gravar. Per-group failures are
        /// only logged, so it returns true unless an exception escapes, and an empty table sends
        /// nothing and still returns true.
        /// </summary>
        public bool PublicaVariacao(string token, string urlAuth, int codigoProduto, int codigoIntegracao, string caminhoImagem, string CodigoProdutoPublicado, int codigoUsuarioLogado, int StatusPublicacao, int codigoProdutoDadoIntegracao, string caminho)
        {
            try
            {
                lormero.Negocio.MercadoLivreAPI.VariationRoot rootVariacao = new lormero.Negocio.MercadoLivreAPI.VariationRoot();
                lormero.Negocio.clsSystax objSystax = new lormero.Negocio.clsSystax();
                lormero.Negocio.Segmento.Terceirista.clsProduto objProduto = new lormero.Negocio.Segmento.Terceirista.clsProduto();
                DataTable dtResult = new DataTable();

                // Int32.MinValue goes as the first argument and the integration record code as the
                // second. The rows must carry cd_produto, id_variacao and
                // cd_variacao_atributo_ecommerce for this method, plus vlr_preco, nr_quantidade,
                // ds_atributo and ds_valor for the two called methods.
                dtResult = rootVariacao.Seleciona(Int32.MinValue, codigoProdutoDadoIntegracao);
                string retorno = string.Empty;

                // Holds the group handled most recently and doubles as the memory that lets later
                // rows of that group be skipped.
                DataRow[] drVariacaoAtributoEcommerce = new DataRow[0];
                bool processou = false;

                if (dtResult.Rows.Count > 0)
                {
                    for (int j = 0; j < dtResult.Rows.Count; j++)
                    {
                        processou = false;

                        // A row is skipped when its cd_variacao_atributo_ecommerce is found in the
                        // group selected last. Only that one group is kept, so with rows for
                        // products A, A, B, row 0 selects and sends A's rows, row 1 is skipped,
                        // and row 2 selects B's rows; a product whose rows are not adjacent is
                        // selected and sent again.
                        if (drVariacaoAtributoEcommerce.Length > 0)
                        {
                            for (int i = 0; i < drVariacaoAtributoEcommerce.Length; i++)
                            {
                                if (dtResult.Rows[j]["cd_variacao_atributo_ecommerce"].ToString() == drVariacaoAtributoEcommerce[i]["cd_variacao_atributo_ecommerce"].ToString())
                                {
                                    processou = true;
                                    break;
                                }
                            }
                        }

                        if (!processou)
                        {
                            drVariacaoAtributoEcommerce = new DataRow[0];
                            // The filter text is built from the cd_produto value, so
                            // DataTable.Select needs that value to be a plain number. id_variacao
                            // IS NOT NULL keeps only rows already linked to a remote variant.
                            drVariacaoAtributoEcommerce = dtResult.Select("cd_produto = " + dtResult.Rows[j]["cd_produto"].ToString() + " AND id_variacao IS NOT NULL");
                            retorno = string.Empty;

                            if (drVariacaoAtributoEcommerce.Length > 0)
                            {
                                // objProduto is reloaded for the group's own cd_produto, which can
                                // differ from codigoProduto. The called method takes barcode,
                                // cost, weight and dimensions from it, while its attribute groups
                                // are still selected by codigoProduto.
                                objProduto.Carregar(Convert.ToInt32(dtResult.Rows[j]["cd_produto"]));
                                // retorno carries the variant id on success or the error message
                                // on failure, and is written to the log either way.
                                if (AtualizarProdutoVariacao(token, urlAuth, codigoProduto, drVariacaoAtributoEcommerce, codigoIntegracao, caminhoImagem, codigoUsuarioLogado, CodigoProdutoPublicado, codigoProdutoDadoIntegracao, caminho, objProduto, out retorno))
                                {
                                    objSystax.RegistraLog("ECOMMERCE TRAY", 0, DateTime.Now, "Publica Variacao Tray", "OK", "Atualização da variação efetuada com sucesso.", "Codigo Tray:" + retorno, "Número Código do Produto: " + objProduto.NumeroCodigoProduto.ToString());

                                    // Every row of the group gets the same returned id, because
                                    // the whole group was sent as one remote variant.
                                    for (int i = 0; i < drVariacaoAtributoEcommerce.Length; i++)
                                    {
                                        rootVariacao.CodigoVariacaoAtributoEcommerce = Convert.ToInt32(drVariacaoAtributoEcommerce[i]["cd_variacao_atributo_ecommerce"]);
                                        rootVariacao.idVariacao = retorno;

                                        rootVariacao.Gravar(codigoUsuarioLogado);
                                    }
                                }
                                else
                                {
                                    objSystax.RegistraLog("ECOMMERCE TRAY", 2, DateTime.Now, "Publica Variacao Tray", "NOK", "Não foi possível Atualizar a variação.", retorno, "Número Código do Produto: " + objProduto.NumeroCodigoProduto.ToString());

                                }

                            }

                        }
                    }

                    // Clearing the remembered group means no group from the first pass can cause a
                    // skip here. This pass still reads the table loaded before the first pass, so
                    // ids written there by Gravar are not seen.
                    drVariacaoAtributoEcommerce = new DataRow[0];

                    for (int j = 0; j < dtResult.Rows.Count; j++)
                    {
                        processou = false;

                        // With a group remembered, each of its rows is compared with the current
                        // row, and reaching the last one without a match runs the creation branch
                        // inside the loop. With nothing remembered, the check after the loop does
                        // the same work.
                        if (drVariacaoAtributoEcommerce.Length > 0)
                        {
                            for (int i = 0; i < drVariacaoAtributoEcommerce.Length; i++)
                            {
                                if (dtResult.Rows[j]["cd_variacao_atributo_ecommerce"].ToString() == drVariacaoAtributoEcommerce[i]["cd_variacao_atributo_ecommerce"].ToString())
                                {
                                    processou = true;
                                    break;
                                }

                                // This runs once the row has matched no row of the current group.
                                // It selects that product's rows which have no id yet, posts them
                                // to the creation endpoint and marks the row as handled.
                                if (!processou && i == drVariacaoAtributoEcommerce.Length - 1)
                                {
                                    processou = true;
                                    // Replacing the array inside the loop also changes the loop's
                                    // bound, so the loop may go on over the new group. A match
                                    // there only sets processou and breaks, and processou, already
                                    // true, stops this branch from running twice.
                                    drVariacaoAtributoEcommerce = new DataRow[0];
                                    // id_variacao IS NULL selects the rows not yet linked, which
                                    // PublicaProdutoVariacao creates under the parent
                                    // CodigoProdutoPublicado.
                                    drVariacaoAtributoEcommerce = dtResult.Select("cd_produto = " + dtResult.Rows[j]["cd_produto"].ToString() + " AND id_variacao IS NULL");
                                    retorno = string.Empty;

                                    if (drVariacaoAtributoEcommerce.Length > 0)
                                    {
                                        objProduto.Carregar(Convert.ToInt32(dtResult.Rows[j]["cd_produto"]));
                                        if (PublicaProdutoVariacao(token, urlAuth, codigoProduto, drVariacaoAtributoEcommerce, codigoIntegracao, caminhoImagem, codigoUsuarioLogado, CodigoProdutoPublicado, codigoProdutoDadoIntegracao, caminho, objProduto, out retorno))
                                        {
                                            objSystax.RegistraLog("ECOMMERCE TRAY", 0, DateTime.Now, "Publica Variacao Tray", "OK", "Publicação da variação efetuada com sucesso.", "Codigo Tray:" + retorno, "Número Código do Produto: " + objProduto.NumeroCodigoProduto.ToString());

                                            // k is used because i is the running index of the
                                            // enclosing comparison loop.
                                            for (int k = 0; k < drVariacaoAtributoEcommerce.Length; k++)
                                            {
                                                rootVariacao.CodigoVariacaoAtributoEcommerce = Convert.ToInt32(drVariacaoAtributoEcommerce[k]["cd_variacao_atributo_ecommerce"]);
                                                rootVariacao.idVariacao = retorno;

                                                rootVariacao.Gravar(codigoUsuarioLogado);
                                            }
                                        }
                                        else
                                        {
                                            objSystax.RegistraLog("ECOMMERCE TRAY", 2, DateTime.Now, "Publica Variacao Tray", "NOK", "Não foi possível publicar a variação.", retorno, "Número Código do Produto: " + objProduto.NumeroCodigoProduto.ToString());

                                        }

                                    }

                                }
                            }
                        }

                        // Reached for the first row of this pass and after a remembered group that
                        // came back empty; in every other case the loop above has already set
                        // processou.
                        if (!processou)
                        {
                            drVariacaoAtributoEcommerce = new DataRow[0];
                            drVariacaoAtributoEcommerce = dtResult.Select("cd_produto = " + dtResult.Rows[j]["cd_produto"].ToString() + " AND id_variacao IS NULL");
                            retorno = string.Empty;

                            if (drVariacaoAtributoEcommerce.Length > 0)
                            {
                                objProduto.Carregar(Convert.ToInt32(dtResult.Rows[j]["cd_produto"]));
                                if (PublicaProdutoVariacao(token, urlAuth, codigoProduto, drVariacaoAtributoEcommerce, codigoIntegracao, caminhoImagem, codigoUsuarioLogado, CodigoProdutoPublicado, codigoProdutoDadoIntegracao, caminho, objProduto, out retorno))
                                {
                                    objSystax.RegistraLog("ECOMMERCE TRAY", 0, DateTime.Now, "Publica Variacao Tray", "OK", "Publicação da variação efetuada com sucesso.", "Codigo Tray:" + retorno, "Número Código do Produto: " + objProduto.NumeroCodigoProduto.ToString());

                                    for (int i = 0; i < drVariacaoAtributoEcommerce.Length; i++)
                                    {
                                        rootVariacao.CodigoVariacaoAtributoEcommerce = Convert.ToInt32(drVariacaoAtributoEcommerce[i]["cd_variacao_atributo_ecommerce"]);
                                        rootVariacao.idVariacao = retorno;

                                        rootVariacao.Gravar(codigoUsuarioLogado);
                                    }
                                }
                                else
                                {
                                    objSystax.RegistraLog("ECOMMERCE TRAY", 2, DateTime.Now, "Publica Variacao Tray", "NOK", "Não foi possível publicar a variação.", retorno, "Número Código do Produto: " + objProduto.NumeroCodigoProduto.ToString());

                                }

                            }
                        }
                    }
                }

                // true only means no exception escaped; the outcome of each group is in the log.
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Creates one variant under the parent product CodigoProdutoPublicado from the group of
        /// rows dr and returns true with the new variant id in retorno. It does not throw: every
        /// failure, HTTP errors included, ends in the catch, which puts the message in retorno and
        /// returns false. A success whose description is not Created returns false with retorno
        /// left empty.
        /// </summary>
        public bool PublicaProdutoVariacao(string token, string urlAuth, int codigoProduto, DataRow[] dr, int codigoIntegracao, string caminhoImagem, int codigoUsuarioLogado, string CodigoProdutoPublicado, int codigoProdutoDadoIntegracao, string caminho, lormero.Negocio.Segmento.Terceirista.clsProduto objProd, out string retorno)
        {
            try
            {

                lormero.Negocio.clsSystax objSystax = new lormero.Negocio.clsSystax();
                lormero.Negocio.clsAtributoEcommerce objAtributoEcommerce = new lormero.Negocio.clsAtributoEcommerce();

                DataTable dtCamposMemoria = new DataTable();
                DataTable dtVariacaoAtributos = new DataTable();

                // The code-6 rows are paired row by row with dr below, and the code-5 rows add the
                // image entries.
                dtCamposMemoria = objAtributoEcommerce.Seleciona(codigoProdutoDadoIntegracao, codigoProduto, 6);
                dtVariacaoAtributos = objAtributoEcommerce.Seleciona(codigoProdutoDadoIntegracao, codigoProduto, 7);
                DataTable dtAtributosImagens = objAtributoEcommerce.Seleciona(codigoProdutoDadoIntegracao, codigoProduto, 5);

                retorno = string.Empty;

                string token_produto = string.Empty;
                string caminhoProduto = string.Empty;
                caminhoProduto = urlAuth + "/products/variants?access_token=" + token;

                string json = "{";

                json += "\"Variant\": {";

                // Every value in this body, numbers included, is sent as a quoted string.
                json += "   \"product_id\": \"" + CodigoProdutoPublicado + "\",";


                json += "   \"ean\": \"" + objProd.CodigoBarras + "\",";

                // Price and stock come from the first row of the group only; the other rows'
                // vlr_preco and nr_quantidade are not read. Commas become points, so "19,90" is
                // sent as "19.90".
                json += "   \"price\": \"" + dr[0]["vlr_preco"].ToString().Replace(",", ".") + "\",";

                // PrecoCusto is turned into text with the current culture and its commas are then
                // replaced, which gives a point decimal under cultures that write a comma.
                json += "   \"cost_price\": \"" + objProd.PrecoCusto.ToString().Replace(",", ".") + "\",";

                json += "   \"stock\": \"" + dr[0]["nr_quantidade"].ToString().Replace(",", ".") + "\",";

                json += "   \"reference\": \"" + objProd.NumeroCodigoProduto.ToString() + "\",";

                // Weight is rounded to three places and formatted with the invariant culture, so
                // 1.23456 is sent as "1.235" whatever culture the process runs under.
                json += "   \"weight\": \"" + Math.Round(objProd.PesoEmbalagem, 3).ToString(CultureInfo.InvariantCulture) + "\",";

                // A dimension of -1 leaves its key out of the body; any other value, zero
                // included, is sent the same way as the weight.
                if (objProd.NumeroCubagemComprimento != -1)
                json += "   \"length\": \"" + Math.Round(objProd.NumeroCubagemComprimento, 3).ToString(CultureInfo.InvariantCulture) + "\",";

                if (objProd.NumeroCubagemLargura != -1)
                json += "   \"width\": \"" + Math.Round(objProd.NumeroCubagemLargura, 3).ToString(CultureInfo.InvariantCulture) + "\",";

                if (objProd.NumeroCubagemAltura != -1)
                json += "   \"height\": \"" + Math.Round(objProd.NumeroCubagemAltura, 3).ToString(CultureInfo.InvariantCulture) + "\",";

                // Row i of dr is paired with row i of dtCamposMemoria, and both pairs are written
                // only when the code-6 value is not empty. dtCamposMemoria needs at least
                // dr.Length rows, or the index fails and the catch returns false with that
                // message. Keys and values go in as stored, without escaping.
                for (int i = 0; i < dr.Length; i++)
                {
                    if (!String.IsNullOrEmpty(dtCamposMemoria.Rows[i]["ds_valor_atributo"].ToString()))
                    {
                        json += "   \"" + dtCamposMemoria.Rows[i]["ds_atributo"] + "\": \"" + dtCamposMemoria.Rows[i]["ds_valor_atributo"].ToString() + "\",";
                        json += "   \"" + dr[i]["ds_atributo"] + "\": \"" + dr[i]["ds_valor"].ToString() + "\",";
                    }
                }

                for (int i = 0; i < dtAtributosImagens.Rows.Count; i++)
                {
                    if (!String.IsNullOrEmpty(dtAtributosImagens.Rows[i]["ds_valor_atributo"].ToString()))
                    {
                        json += " \"" + dtAtributosImagens.Rows[i]["nr_atributo"].ToString().ToLower() + "\": \"" + caminhoImagem + dtAtributosImagens.Rows[i]["ds_valor_atributo"].ToString() + "\",";
                    }
                }

				// Drops the single trailing comma. The weight entry is always written, so there is
				// always a comma to remove here, and the two braces after it close Variant and the
				// outer object.
				json = json.Substring(0, json.Length - 1);

                json += "}";

                json += "}";

                HttpWebRequest request = WebRequest.Create(caminhoProduto) as HttpWebRequest;
                request.Timeout = -1;
                request.ContentType = "application/json";
                request.Method = "POST";

                // Write JSON string content to stream
                var writer = new StreamWriter(request.GetRequestStream());
                writer.Write(json);
                writer.Close();
                try
                {
                    var response = request.GetResponse() as HttpWebResponse;
                    // Only a Created description counts as success; its body is parsed as Item to
                    // obtain the new variant id.
                    if (response.StatusDescription.ToUpper() == "CREATED")
                    {
                        StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream());
                        string responseJson = reader.ReadToEnd();

                        Item variacao = JsonConvert.DeserializeObject<Item>(responseJson);
                        string variant = variacao.id.ToString();
                        reader.Close();
                        request.GetResponse().Close();

                        retorno = variant;
                    }
                    else
                    {
                        //failed
                        return false;
                    }

                }
                catch (WebException e)
                {
                    if (e.Response != null)
                    {
                        using (var response = (HttpWebResponse)e.Response)
                        using (var stream = new StreamReader(response.GetResponseStream()))
                        {
                            stream.ReadToEnd();
                        }
                    }
                    // Rethrown as a plain Exception and caught right below, where it becomes a
                    // false result with the message in retorno.
                    throw new Exception(e.Message);
                }

            }
            catch (Exception ex)
            {
                retorno = ex.Message;
                return false;
            }
			return true;
        }
        /// <summary>
        /// Updates an existing variant with PUT and builds the same body as PublicaProdutoVariacao,
        /// except that product_id is not sent. An OK description returns true with the id parsed
        /// from the answer in retorno. A failure returns false with the message, and another
        /// success description returns false with retorno empty. Like the create method, it does
        /// not throw.
        /// </summary>
        public bool AtualizarProdutoVariacao(string token, string urlAuth, int codigoProduto, DataRow[] dr, int codigoIntegracao, string caminhoImagem, int codigoUsuarioLogado, string CodigoProdutoPublicado, int codigoProdutoDadoIntegracao, string caminho, lormero.Negocio.Segmento.Terceirista.clsProduto objProd, out string retorno)
        {
            try
            {
                lormero.Negocio.clsSystax objSystax = new lormero.Negocio.clsSystax();
                lormero.Negocio.clsAtributoEcommerce objAtributoEcommerce = new lormero.Negocio.clsAtributoEcommerce();

                DataTable dtCamposMemoria = new DataTable();
                DataTable dtVariacaoAtributos = new DataTable();

                dtCamposMemoria = objAtributoEcommerce.Seleciona(codigoProdutoDadoIntegracao, codigoProduto, 6);
                dtVariacaoAtributos = objAtributoEcommerce.Seleciona(codigoProdutoDadoIntegracao, codigoProduto, 7);
                DataTable dtAtributosImagens = objAtributoEcommerce.Seleciona(codigoProdutoDadoIntegracao, codigoProduto, 5);

                retorno = string.Empty;

                string token_produto = string.Empty;
                string caminhoProduto = string.Empty;
                // Only the first row's id_variacao is read, so the whole group is sent to one
                // remote variant.
                caminhoProduto = urlAuth + "/products/variants/" + dr[0]["id_variacao"].ToString() + "?access_token=" + token;

                string json = "{";

                json += "\"Variant\": {";

                json += "   \"ean\": \"" + objProd.CodigoBarras + "\",";

                json += "   \"price\": \"" + dr[0]["vlr_preco"].ToString().Replace(",", ".") + "\",";

                json += "   \"cost_price\": \"" + objProd.PrecoCusto.ToString().Replace(",", ".") + "\",";

                json += "   \"stock\": \"" + dr[0]["nr_quantidade"].ToString().Replace(",", ".") + "\",";

                json += "   \"reference\": \"" + objProd.NumeroCodigoProduto.ToString() + "\",";

                json += "   \"weight\": \"" + Math.Round(objProd.PesoEmbalagem, 3).ToString(CultureInfo.InvariantCulture) + "\",";

                if (objProd.NumeroCubagemComprimento != -1)
                    json += "   \"length\": \"" + Math.Round(objProd.NumeroCubagemComprimento, 3).ToString(CultureInfo.InvariantCulture) + "\",";

                if (objProd.NumeroCubagemLargura != -1)
                    json += "   \"width\": \"" + Math.Round(objProd.NumeroCubagemLargura, 3).ToString(CultureInfo.InvariantCulture) + "\",";

                if (objProd.NumeroCubagemAltura != -1)
                    json += "   \"height\": \"" + Math.Round(objProd.NumeroCubagemAltura, 3).ToString(CultureInfo.InvariantCulture) + "\",";

                // Same index pairing as in PublicaProdutoVariacao, so dtCamposMemoria needs at
                // least dr.Length rows here as well.
                for (int i = 0; i < dr.Length; i++)
                {
                    if (!String.IsNullOrEmpty(dtCamposMemoria.Rows[i]["ds_valor_atributo"].ToString()))
                    {
                        json += "   \"" + dtCamposMemoria.Rows[i]["ds_atributo"] + "\": \"" + dtCamposMemoria.Rows[i]["ds_valor_atributo"].ToString() + "\",";
                        json += "   \"" + dr[i]["ds_atributo"] + "\": \"" + dr[i]["ds_valor"].ToString() + "\",";
                    }
                }

                for (int i = 0; i < dtAtributosImagens.Rows.Count; i++)
                {
                    if (!String.IsNullOrEmpty(dtAtributosImagens.Rows[i]["ds_valor_atributo"].ToString()))
                    {
                        json += " \"" + dtAtributosImagens.Rows[i]["nr_atributo"].ToString().ToLower() + "\": \"" + caminhoImagem + dtAtributosImagens.Rows[i]["ds_valor_atributo"].ToString() + "\",";
                    }
                }

                // The weight entry always ends with a comma, so exactly one trailing comma is
                // removed before the braces are added.
                json = json.Substring(0, json.Length - 1);

                json += "}";

                json += "}";

                HttpWebRequest request = WebRequest.Create(caminhoProduto) as HttpWebRequest;
                request.Timeout = -1;
                request.ContentType = "application/json";
                request.Method = "PUT"; 

                // Write JSON string content to stream
                var writer = new StreamWriter(request.GetRequestStream());
                writer.Write(json);
                writer.Close();
                try
                {
                    var response = request.GetResponse() as HttpWebResponse;
                    // An update answers OK rather than Created. The id parsed here is what
                    // PublicaVariacao saves back onto every row of the group.
                    if (response.StatusDescription.ToUpper() == "OK")
                    {
                        StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream());
                        string responseJson = reader.ReadToEnd();

                        Item variacao = JsonConvert.DeserializeObject<Item>(responseJson);
                        string variant = variacao.id.ToString();
                        reader.Close();
                        request.GetResponse().Close();

                        retorno = variant;
                    }
                    else
                    {
                        //failed
                        return false;
                    }

                }
                catch (WebException e)
                {
                    if (e.Response != null)
                    {
                        using (var response = (HttpWebResponse)e.Response)
                        using (var stream = new StreamReader(response.GetResponseStream()))
                        {
                            stream.ReadToEnd();
                        }
                    }
                    // Becomes a false result in the catch below, with the message in retorno.
                    throw new Exception(e.Message);
                }

            }
            catch (Exception ex)
            {
                retorno = ex.Message;
                return false;
            }
			return true;
        }
        /// <summary>
        /// Links component products to the kit CodigoProdutoKit with one POST whose body is a JSON
        /// array holding one object per row of dtProdutosKit. A Created answer returns true with
        /// retorno set to OK. Any failure, an empty table included, lands in the catch and returns
        /// false with the message in retorno, and another success description returns false with
        /// retorno empty.
        /// </summary>
        public bool VincularProdutoKit(string token, string urlAuth, string CodigoProdutoKit, DataTable dtProdutosKit, out string retorno)
        {
            try
            {

                lormero.Negocio.clsSystax objSystax = new lormero.Negocio.clsSystax();
                lormero.Negocio.clsAtributoEcommerce objAtributoEcommerce = new lormero.Negocio.clsAtributoEcommerce();

                retorno = string.Empty;

                string token_produto = string.Empty;
                string caminhoProduto = string.Empty;
                caminhoProduto = urlAuth + "/products/kits/?access_token=" + token;

                string json = "[";
                // Checked before any object is written: with no rows, the Substring below would
                // strip the opening bracket and leave only "]".
                if (dtProdutosKit.Rows.Count <= 0) 
                {
                    throw new Exception("Não há produtos para vincular ao kit.");
                }
                for (int i = 0; i < dtProdutosKit.Rows.Count; i++)
                {

                    json += "{";

                    // The same kit id is repeated in every object, while cd_produto_tray supplies
                    // each component's remote id. quantity and price_rule are quoted strings, with
                    // commas in price_rule turned into points.
                    json += "   \"product_parent_id\": \"" + CodigoProdutoKit + "\",";
                    json += "   \"product_id\": \"" + dtProdutosKit.Rows[i]["cd_produto_tray"].ToString() + "\",";
                    json += "   \"quantity\": \"" + dtProdutosKit.Rows[i]["nr_quantidade"].ToString() + "\",";
                    json += "   \"price_rule\": \"" + dtProdutosKit.Rows[i]["vlr_produto"].ToString().Replace(",", ".") + "\",";
                    json += "   \"discount_type\": \"" + dtProdutosKit.Rows[i]["ds_tipo_desconto"].ToString() + "\",";
                    // discount_value is the only bare number and the last key, so it has no
                    // trailing comma; a stored "5,5" is written as 5.5.
                    json += "   \"discount_value\": " + dtProdutosKit.Rows[i]["vlr_desconto"].ToString().Replace(",", ".") + "";
                    json += "},";
                }

                // Removes the comma after the last object. With two rows the text ends in "}," and
                // becomes [{...},{...}] once the closing bracket is added.
                json = json.Substring(0, json.Length - 1);

                json += "]";




                HttpWebRequest request = WebRequest.Create(caminhoProduto) as HttpWebRequest;
                request.Timeout = -1;
                request.ContentType = "application/json";
                request.Method = "POST";

                // Write JSON string content to stream
                var writer = new StreamWriter(request.GetRequestStream());
                writer.Write(json);
                writer.Close();
                try
                {
                    var response = request.GetResponse() as HttpWebResponse;
                    if (response.StatusDescription.ToUpper() == "CREATED")
                    {
                        StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream());
                        string responseJson = reader.ReadToEnd();

                        Item variacao = JsonConvert.DeserializeObject<Item>(responseJson);

                        reader.Close();
                        request.GetResponse().Close();


                        retorno = "OK";
                    }
                    else
                    {
                        //failed
                        return false;
                    }

                }
                catch (WebException e)
                {
                    if (e.Response != null)
                    {
                        using (var response = (HttpWebResponse)e.Response)
                        using (var stream = new StreamReader(response.GetResponseStream()))
                        {
                            stream.ReadToEnd();
                        }
                    }
                    throw new Exception(e.Message);
                }

            }
            catch (Exception ex)
            {
                retorno = ex.Message;
                return false;
            }
			return true;
        }
        /// <summary>
        /// Reads the component links of a kit by querying the kits path with product_parent_id and
        /// returns them as a list of ProductKit. An empty id or an empty result list is turned into
        /// an exception, logged, and rethrown with only its message, so a returned list always has
        /// at least one element.
        /// </summary>
        public List<ProductKit> BuscaPublicacaoProdutoKit(string token, string urlAuth, string codigoProdutoKitTray)
        {
            lormero.Negocio.clsSystax objSystax = new lormero.Negocio.clsSystax();
            try
            {
                string caminhoProduto = string.Empty;
                if (codigoProdutoKitTray != string.Empty)
                {
                    // The parent id goes in the query string, so access_token is appended with an
                    // ampersand instead of a question mark.
                    caminhoProduto = urlAuth + "/products/kits/?product_parent_id=" + codigoProdutoKitTray + "&access_token=" + token;
                }
                else
                {
                    throw new Exception("Não foi informado o código do produto Tray");
                }

                HttpWebRequest request = WebRequest.Create(caminhoProduto) as HttpWebRequest;
                request.Method = "GET";

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream);
                string requestJson = sr.ReadToEnd();

                RootProductKit produto = JsonConvert.DeserializeObject<RootProductKit>(requestJson);
                List<ProductKit> produtoRetorno = new List<ProductKit>();

                // An empty list is treated as a missing kit and thrown with the kit id in the
                // message.
                if (produto.ProductKits.Count > 0) 
                {
                    produtoRetorno = produto.ProductKits;
                }
                else 
                {
                    throw new Exception("Produto Kit não encontrado: " + codigoProdutoKitTray);
                }
                sr.Close();
                response.Close();
                return produtoRetorno;
            }
            catch (Exception ex)
            {
                // Every failure of this read is logged here, the empty-id case included, since
                // that case writes no separate entry before it throws.
                objSystax.RegistraLog("ECOMMERCE TRAY", 2, DateTime.Now, "Busca Todas Categorias", "NOK", "Erro ao consultar as categorias", ex.Message, "Codigo Produto Tray: " + codigoProdutoKitTray.ToString());
                throw new Exception(ex.Message);
            }
        }
    }
}
