/*
 * Fetches category trees and product characteristics from an e-commerce REST API and maps the JSON
 * replies onto plain classes with Json.NET; it also runs one stored procedure through SqlHelper.
 * The four request methods (BuscaInfo, BuscaCategorias and the two ConsultaCaracteristicas
 * overloads) share one flow. Each builds a GET URL from the base address, an optional numeric code
 * and the access token, then reads the whole reply body and deserializes it into a root class. On
 * failure each one logs through clsSystax and throws a new Exception carrying only the original
 * message. The rest of the file is data classes whose property names match the API's JSON keys, so
 * renaming a property breaks the mapping unless a JsonProperty attribute keeps the key. A custom
 * converter reads a JSON object into a dictionary of string lists.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using lormero.AcessoDados;

namespace lormero.Negocio.TrayAPI
{
	/// <summary>
	/// Holds the stored-procedure call and one category lookup. v_connectionstring and
	/// MinValueToNull are not declared here, so they come from clsBase.
	/// </summary>
	public class Tray : clsBase
	{
		/// <summary>
		/// Name of the stored procedure that AtualizaAtributosTray runs against the database.
		/// </summary>
		const string c_pr_atualiza_atributos_tray = "pr_ecommerce_atualiza_atributos_tray";

        /// <summary>
        /// Runs the attribute-update procedure once and returns nothing. Any SQL error comes
        /// straight from SqlHelper, because this method has no try block.
        /// </summary>
        public void AtualizaAtributosTray(int codigoProduto, int codigoProdutoDadoIntegracaoEcommerce, int codigoUsuario, bool fg_produto_kit)
        {
            // The four values are passed positionally in this order, with no parameter names.
            // Reordering the array changes which procedure parameter each value fills.
            SqlHelper.ExecuteNonQuery(v_connectionstring, c_pr_atualiza_atributos_tray,
                MinValueToNull(new object[] { codigoProduto, codigoProdutoDadoIntegracaoEcommerce, codigoUsuario, fg_produto_kit })); 
        }
	    // Lista todas as Caegorias cadastradas no cliente
	    public CategoryTree BuscaInfo (string urlAuth, string token, int codigoCategoria)
		{
            // Returns the category tree, or one branch of it when a code is given. It builds the
            // URL, does a blocking GET, reads the full body into a string and deserializes it as
            // CategoryTree. Its request, mapping and logging are the same as
            // RootCategory.BuscaCategorias.
            clsSystax sysx = new clsSystax();

			try 
			{
				string endpoint = string.Empty; 
				
				// int.MinValue marks "no category". For example, urlAuth U, token T and code 15
				// give U/categories/tree/15?access_token=T, and int.MinValue gives
				// U/categories/tree?access_token=T.
				if (codigoCategoria != int.MinValue) 
				{
					endpoint = urlAuth + "/categories/tree/" + codigoCategoria + "?access_token=" + token;
				} 
				else 
				{
					endpoint = urlAuth + "/categories/tree?access_token=" + token;
				}

				// The token travels in the query string, so the request needs no headers. The cast
				// yields an HttpWebRequest for http and https URLs.
				HttpWebRequest httpWReq = WebRequest.Create(endpoint) as HttpWebRequest;
				
				httpWReq.Method = "GET";

				// HttpWebRequest.GetResponse throws WebException when the status is not a success
				// code, so HTTP errors end up in the catch block below.
				HttpWebResponse response = httpWReq.GetResponse() as HttpWebResponse;	

				Stream resStream = response.GetResponseStream();
				
				StreamReader sr = new StreamReader(resStream);	

				string stblogText = sr.ReadToEnd();	

				// Json.NET matches JSON keys to the property names of CategoryTree and its nested
				// classes. Keys that have no matching property are skipped.
				CategoryTree  retorno = JsonConvert.DeserializeObject<CategoryTree>(stblogText); 	

				sr.Close();

				response.Close();		

				return retorno;
			} 
			catch (Exception ex) 
			{
                // The log entry records urlAuth only, not the full endpoint, so the access token
                // is not part of the logged text. The literal 2 and the "NOK" text are passed
                // through as given.
                sysx.RegistraLog("ECOMMERCE TRAY", 2, DateTime.Now, "Busca Todas Categorias", "NOK", "Erro ao consultar as categorias", ex.Message, "url: " + urlAuth);

				// Callers receive a plain Exception with the original message. They cannot catch
				// WebException or JsonException by type here.
				throw new Exception (ex.Message);
			}
		}
	}

	/// <summary>
	/// Reply shape for a paged category listing: paging data, sort and filter lists, and a list of
	/// Categories wrappers.
	/// </summary>
	public class RootCategory
	{
		Paging v_paging;

		public Paging paging {
			get 
			{
				return v_paging;
			}

			set 
			{
				v_paging = value;
			}
		}

		List<Sort> v_sort;

		public List<Sort> sort {
			get 
			{
				return v_sort;
			}

			set 
			{
				v_sort = value;
			}
		}

		List<string> v_availableFilters;

		public List<string> availableFilters {
			get 
			{
				return v_availableFilters;
			}

			set 
			{
				v_availableFilters = value;
			}
		}

		List<object> v_appliedFilters;

		public List<object> appliedFilters {
			get 
			{
				return v_appliedFilters;
			}

			set 
			{
				v_appliedFilters = value;
			}
		}

		List<Categories> v_categories;

		/// <summary>
		/// Each element wraps one Category2 under the JSON key Category.
		/// </summary>
		public List<Categories> Categories {
			get 
			{
				return v_categories;
			}

			set 
			{
				v_categories = value;
			}
		}

        /// <summary>
        /// An instance method on a data class, so callers need a RootCategory object to use it. It
        /// returns CategoryTree, not RootCategory, and follows the same steps and int.MinValue rule
        /// as Tray.BuscaInfo.
        /// </summary>
        public CategoryTree BuscaCategorias(string urlAuth, string token, int codigoCategoria)
        {
            clsSystax sysx = new clsSystax();

            try
            {
                string endpoint = string.Empty;

                if (codigoCategoria != int.MinValue)
                {
                    endpoint = urlAuth + "/categories/tree/" + codigoCategoria + "?access_token=" + token;
                }
                else
                {
                    endpoint = urlAuth + "/categories/tree?access_token=" + token;
                }

                HttpWebRequest httpWReq = WebRequest.Create(endpoint) as HttpWebRequest;

                httpWReq.Method = "GET";

                HttpWebResponse response = httpWReq.GetResponse() as HttpWebResponse;

                Stream resStream = response.GetResponseStream();

                StreamReader sr = new StreamReader(resStream);

                string stblogText = sr.ReadToEnd();

                CategoryTree retorno = JsonConvert.DeserializeObject<CategoryTree>(stblogText);

                sr.Close();

                response.Close();

                return retorno;
            }
            catch (Exception ex)
            {
                sysx.RegistraLog("ECOMMERCE TRAY", 2, DateTime.Now, "Busca Todas Categorias", "NOK", "Erro ao consultar as categorias", ex.Message, "url: " + urlAuth);

                throw new Exception(ex.Message);
            }
        }
	}

	/// <summary>
	/// Wrapper that matches list items shaped like {"Category": {...}}.
	/// </summary>
	public class Categories 
	{
		Category2 v_category;

		public Category2 Category {
			get 
			{
				return v_category;
			}

			set 
			{
				v_category = value;
			}
		}
	}

	/// <summary>
	/// One category node. Children are nested through Child wrappers, so the type is recursive and
	/// the tree can be any depth. Most scalar fields are strings, so values arrive as text and
	/// callers parse them.
	/// </summary>
	public class Category2
	{
		List<Image> v_images;

		public List<Image> images {
			get 
			{
				return v_images;
			}

			set 
			{
				v_images = value;
			}
		}

		List<Child> v_children;

		/// <summary>
		/// Subcategories. Each Child holds a further Category2, which can have its own children.
		/// </summary>
		public List<Child> children {
			get 
			{
				return v_children;
			}

			set 
			{
				v_children = value;
			}
		}

		Category2 v_categoria;

		/// <summary>
		/// A Category2 nested inside a Category2, for replies that wrap the node once more under a
		/// Category key.
		/// </summary>
		public Category2 Category {
			get 
			{
				return v_categoria;
			}

			set 
			{
				v_categoria = value;
			}
		}

		string v_slug;

		public string slug {
			get 
			{
				return v_slug;
			}

			set 
			{
				v_slug = value;
			}
		}

		/// <summary>
		/// Kept as a string, so callers compare or parse the text themselves instead of getting a
		/// bool.
		/// </summary>
		string v_has_product;

		public string has_product {
			get 
			{
				return v_has_product;
			}

			set 
			{
				v_has_product = value;
			}
		}

		string v_id;

		public string id {
			get 
			{
				return v_id;
			}

			set 
			{
				v_id = value;
			}
		}

		/// <summary>
		/// Id of the parent node as text. Together with id it lets callers rebuild the hierarchy
		/// from a flat list.
		/// </summary>
		string v_parent_id;

		public string parent_id {
			get 
			{
				return v_parent_id;
			}

			set 
			{
				v_parent_id = value;
			}
		}

		string v_name;

		public string name {
			get 
			{
				return v_name;
			}

			set 
			{
				v_name = value;
			}
		}

		string v_description;

		public string description {
			get 
			{
				return v_description;
			}

			set 
			{
				v_description = value;
			}
		}

		string v_order;

		public string order {
			get 
			{
				return v_order;
			}

			set 
			{
				v_order = value;
			}
		}

		string v_active;

		public string active {
			get 
			{
				return v_active;
			}

			set 
			{
				v_active = value;
			}
		}

		string v_title;

		public string title {
			get 
			{
				return v_title;
			}

			set 
			{
				v_title = value;
			}
		}

		string v_small_description;

		public string small_description {
			get 
			{
				return v_small_description;
			}

			set 
			{
				v_small_description = value;
			}
		}

		/// <summary>
		/// Page address of the category, with separate http and https forms.
		/// </summary>
		Link v_link;

		public Link link {
			get 
			{
				return v_link;
			}

			set 
			{
				v_link = value;
			}
		}
	}

	/// <summary>
	/// An image address in plain and secure form. Logo, LogoEmails, LogoMobile, Favicon and Link
	/// have the same two fields.
	/// </summary>
	public class Image 
	{
		string v_http;

		public string http {
			get 
			{
				return v_http;
			}

			set 
			{
				v_http = value;
			}
		}

		string v_https;

		public string https {
			get 
			{
				return v_https;
			}

			set 
			{
				v_https = value;
			}
		}
	}

	/// <summary>
	/// Wrapper matching {"Category": {...}} inside a children array, which gives the recursion in
	/// Category2.
	/// </summary>
	public class Child{
		Category2 v_category;

		public Category2 Category {
			get 
			{
				return v_category;
			}

			set 
			{
				v_category = value;
			}
		}
	}

	public class Link 
	{
		string v_http;

		public string http {
			get 
			{
				return v_http;
			}

			set 
			{
				v_http = value;
			}
		}

		string v_https;

		public string https {
			get 
			{
				return v_https;
			}

			set 
			{
				v_https = value;
			}
		}
	}

	/// <summary>
	/// The target type of BuscaInfo and BuscaCategorias. The JSON key Category must hold an array
	/// of category nodes.
	/// </summary>
	public class CategoryTree 
	{
		List<Category2> v_category;

		public List<Category2> Category {
			get 
			{
				return v_category;
			}

			set 
			{
				v_category = value;
			}
		}
	}	

	/// <summary>
	/// A message, id and numeric code. Only code is typed int, so Json.NET has to turn its JSON
	/// value into an integer.
	/// </summary>
	public class Item 
	{
		string v_message;

		public string message {
			get 
			{
				return v_message;
			}

			set 
			{
				v_message = value;
			}
		}

		string v_id;

		public string id {
			get 
			{
				return v_id;
			}

			set 
			{
				v_id = value;
			}
		}

		int v_code;

		/// <summary>
		/// Declared int rather than string. A JSON value that cannot become an int makes
		/// deserialization throw.
		/// </summary>
		public int code {
			get 
			{
				return v_code;
			}

			set 
			{
				v_code = value;
			}
		}
	}

	/// <summary>
	/// One payment option of a variant. All of its fields are strings.
	/// </summary>
	public class PaymentOptionDetail
	 {
		string v_display_name;

		public string display_name {
			get 
			{
				return v_display_name;
			}

			set 
			{
				v_display_name = value;
			}
		}

		string v_type;

		public string type {
			get 
			{
				return v_type;
			}

			set 
			{
				v_type = value;
			}
		}

		string v_plots;

		public string plots {
			get 
			{
				return v_plots;
			}

			set 
			{
				v_plots = value;
			}
		}

		string v_value;

		public string value {
			get 
			{
				return v_value;
			}

			set 
			{
				v_value = value;
			}
		}

		string v_tax;

		public string tax {
			get 
			{
				return v_tax;
			}

			set 
			{
				v_tax = value;
			}
		}
	}

	/// <summary>
	/// A type/content pair of text.
	/// </summary>
	public class Metatag
	 {
		string v_type;

		public string type {
			get 
			{
				return v_type;
			}

			set 
			{
				v_type = value;
			}
		}

		string v_content;

		public string content {
			get 
			{
				return v_content;
			}

			set 
			{
				v_content = value;
			}
		}
	}

	/// <summary>
	/// Matches items shaped like {"Property": {...}}. C# does not allow a member to share its
	/// enclosing type's name, so the member is called Property2 and the attribute maps it back to
	/// the JSON key.
	/// </summary>
	public class Property
	{
		Property2 v_property;

		[JsonProperty("Property")]
		public Property2 Property2 {
			get 
			{
				return v_property;
			}

			set 
			{
				v_property = value;
			}
		}
	}

	/// <summary>
	/// One characteristic with its possible values. This is the inner object that Property wraps.
	/// </summary>
	public class Property2 
	{
		/// <summary>
		/// The allowed values of this characteristic. Each value points back to it through
		/// property_id.
		/// </summary>
		List<PropertyValue> v_propertyValues;

		public List<PropertyValue> PropertyValues {
			get 
			{
				return v_propertyValues;
			}

			set 
			{
				v_propertyValues = value;
			}
		}

		string v_id;

		public string id {
			get 
			{
				return v_id;
			}

			set 
			{
				v_id = value;
			}
		}

		string v_active_display;

		public string active_display {
			get 
			{
				return v_active_display;
			}

			set 
			{
				v_active_display = value;
			}
		}

		string v_name;

		public string name {
			get 
			{
				return v_name;
			}

			set 
			{
				v_name = value;
			}
		}

		string v_position;

		public string position {
			get 
			{
				return v_position;
			}

			set 
			{
				v_position = value;
			}
		}

		string v_display;

		public string display {
			get 
			{
				return v_display;
			}

			set 
			{
				v_display = value;
			}
		}

		string v_has_product;

		public string has_product {
			get 
			{
				return v_has_product;
			}

			set 
			{
				v_has_product = value;
			}
		}
	}

	/// <summary>
	/// One value of a characteristic.
	/// </summary>
	public class PropertyValue
	 {
		string v_id;

		public string id {
			get 
			{
				return v_id;
			}

			set 
			{
				v_id = value;
			}
		}

		string v_name;

		public string name {
			get 
			{
				return v_name;
			}

			set 
			{
				v_name = value;
			}
		}

		string v_property_id;

		public string property_id {
			get 
			{
				return v_property_id;
			}

			set 
			{
				v_property_id = value;
			}
		}

		/// <summary>
		/// Typed object, so it holds whatever Json.NET builds for the JSON token: a primitive, a
		/// JObject or JArray, or null. Callers must check its runtime type.
		/// </summary>
		object v_image;

		public object image {
			get 
			{
				return v_image;
			}

			set 
			{
				v_image = value;
			}
		}
	}

	/// <summary>
	/// Reply of the characteristics listing. Unlike RootCategory, appliedFilters is a single
	/// AppliedFilters object rather than a list.
	/// </summary>
	public class RootProperty
	{
		Paging v_paging;

		public Paging paging {
			get 
			{
				return v_paging;
			}

			set 
			{
				v_paging = value;
			}
		}

		List<Sort> v_sort;

		public List<Sort> sort {
			get 
			{
				return v_sort;
			}

			set 
			{
				v_sort = value;
			}
		}

		List<string> v_availableFilters;

		public List<string> availableFilters {
			get 
			{
				return v_availableFilters;
			}

			set 
			{
				v_availableFilters = value;
			}
		}

		AppliedFilters v_appliedFilters;

		public AppliedFilters appliedFilters {
			get 
			{
				return v_appliedFilters;
			}

			set 
			{
				v_appliedFilters = value;
			}
		}

		List<Property> v_Properties;

		public List<Property> Properties {
			get 
			{
				return v_Properties;
			}

			set 
			{
				v_Properties = value;
			}
		}

        /// <summary>
        /// Lists all characteristics with GET U/properties?access_token=T and deserializes the body
        /// as RootProperty. It has no paging or filter arguments, so only what the first reply
        /// holds comes back.
        /// </summary>
        public RootProperty ConsultaCaracteristicas(string urlAuth, string token)
        {
            clsSystax sysx = new clsSystax();

            try
            {
                string endpoint = string.Empty;

                endpoint = urlAuth + "/properties?access_token=" + token;

                HttpWebRequest httpWReq = WebRequest.Create(endpoint) as HttpWebRequest;

                httpWReq.Method = "GET";

                HttpWebResponse response = httpWReq.GetResponse() as HttpWebResponse;

                Stream resStream = response.GetResponseStream();

                StreamReader sr = new StreamReader(resStream);

                string stblogText = sr.ReadToEnd();

                RootProperty retorno = JsonConvert.DeserializeObject<RootProperty>(stblogText);

                sr.Close();

                response.Close();

                return retorno;
            }
            catch (Exception ex)
            {
                sysx.RegistraLog("ECOMMERCE TRAY", 2, DateTime.Now, "Busca Caracteristicas", "NOK", "Erro ao consultar as Caracteristicas", ex.Message, "url: " + urlAuth);

                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Fetches one characteristic by code. The reply is deserialized as a single Property
        /// wrapper, not as RootProperty.
        /// </summary>
        public Property ConsultaCaracteristicas(string urlAuth, string token, int codigoCaracteristica)
        {
            clsSystax sysx = new clsSystax();

            try
            {
                string endpoint = string.Empty;

                // For example, code 7 gives U/properties/7?access_token=T.
                if (codigoCaracteristica != int.MinValue)
                {
                    endpoint = urlAuth + "/properties/" + codigoCaracteristica + "?access_token=" + token;
                }
                else
                {
                    // Thrown inside the try, so it sends no request. The catch block logs it like
                    // any other failure and rethrows its message.
                    throw new Exception("Não Informado o Código da característica."); 
                }

                HttpWebRequest httpWReq = WebRequest.Create(endpoint) as HttpWebRequest;

                httpWReq.Method = "GET";

                HttpWebResponse response = httpWReq.GetResponse() as HttpWebResponse;

                Stream resStream = response.GetResponseStream();

                StreamReader sr = new StreamReader(resStream);

                string stblogText = sr.ReadToEnd();

                Property  retorno = JsonConvert.DeserializeObject<Property>(stblogText);

                sr.Close();

                response.Close();

                return retorno;
            }
            catch (Exception ex)
            {
                sysx.RegistraLog("ECOMMERCE TRAY", 2, DateTime.Now, "Busca Caracteristicas", "NOK", "Erro ao consultar as Caracteristicas", ex.Message, "url: " + urlAuth);

                throw new Exception(ex.Message);
            }
        }
	}

	/// <summary>
	/// Store details such as company, address, contacts, logos and settings. Almost all fields are
	/// strings. number and neighborhood are typed object, so they accept any JSON token.
	/// </summary>
	public class Info 
	{
		string v_messenger;

		public string messenger {
			get 
			{
				return v_messenger;
			}

			set 
			{
				v_messenger = value;
			}
		}

		string v_id;

		public string id {
			get 
			{
				return v_id;
			}

			set 
			{
				v_id = value;
			}
		}

		string v_name;

		public string name {
			get 
			{
				return v_name;
			}

			set 
			{
				v_name = value;
			}
		}

		string v_register_type;

		public string register_type {
			get 
			{
				return v_register_type;
			}

			set 
			{
				v_register_type = value;
			}
		}

		string v_company_name;

		public string company_name {
			get 
			{
				return v_company_name;
			}

			set 
			{
				v_company_name = value;
			}
		}

		string v_cnpj;

		public string cnpj {
			get 
			{
				return v_cnpj;
			}

			set 
			{
				v_cnpj = value;
			}
		}

		string v_responsible_name;

		public string responsible_name {
			get 
			{
				return v_responsible_name;
			}

			set 
			{
				v_responsible_name = value;
			}
		}

		string v_cpf;

		public string cpf {
			get 
			{
				return v_cpf;
			}

			set 
			{
				v_cpf = value;
			}
		}

		string v_address;

		public string address {
			get 
			{
				return v_address;
			}

			set 
			{
				v_address = value;
			}
		}

		/// <summary>
		/// Typed object, so a JSON string, number or null all deserialize. Callers must check the
		/// runtime type before use.
		/// </summary>
		object v_number;

		public object number {
			get 
			{
				return v_number;
			}

			set 
			{
				v_number = value;
			}
		}

		/// <summary>
		/// Typed object for the same reason as number.
		/// </summary>
		object v_neighborhood;

		public object neighborhood {
			get 
			{
				return v_neighborhood;
			}

			set 
			{
				v_neighborhood = value;
			}
		}

		string v_complement;

		public string complement {
			get 
			{
				return v_complement;
			}

			set 
			{
				v_complement = value;
			}
		}

		string v_postal_code;

		public string postal_code {
			get 
			{
				return v_postal_code;
			}

			set 
			{
				v_postal_code = value;
			}
		}

		string v_city;

		public string city {
			get 
			{
				return v_city;
			}

			set 
			{
				v_city = value;
			}
		}

		string v_state;

		public string state {
			get 
			{
				return v_state;
			}

			set 
			{
				v_state = value;
			}
		}

		string v_capital;

		public string capital {
			get 
			{
				return v_capital;
			}

			set 
			{
				v_capital = value;
			}
		}

		string v_country;

		public string country {
			get 
			{
				return v_country;
			}

			set 
			{
				v_country = value;
			}
		}

		string v_phone_number_1;

		public string phone_number_1 {
			get 
			{
				return v_phone_number_1;
			}

			set 
			{
				v_phone_number_1 = value;
			}
		}

		string v_phone_number_2;

		public string phone_number_2 {
			get 
			{
				return v_phone_number_2;
			}

			set 
			{
				v_phone_number_2 = value;
			}
		}

		string v_phone_number_3;

		public string phone_number_3 {
			get 
			{
				return v_phone_number_3;
			}

			set 
			{
				v_phone_number_3 = value;
			}
		}

		string v_email_1;

		public string email_1 {
			get 
			{
				return v_email_1;
			}

			set 
			{
				v_email_1 = value;
			}
		}

		string v_email_2;

		public string email_2 {
			get 
			{
				return v_email_2;
			}

			set 
			{
				v_email_2 = value;
			}
		}

		string v_office_hour;

		public string office_hour {
			get 
			{
				return v_office_hour;
			}

			set 
			{
				v_office_hour = value;
			}
		}

		string v_email_spf_verified;

		public string email_spf_verified {
			get 
			{
				return v_email_spf_verified;
			}

			set 
			{
				v_email_spf_verified = value;
			}
		}

		string v_title;

		public string title {
			get 
			{
				return v_title;
			}

			set 
			{
				v_title = value;
			}
		}

		string v_icq;

		public string icq {
			get 
			{
				return v_icq;
			}

			set 
			{
				v_icq = value;
			}
		}

		string v_uri;

		public string uri {
			get 
			{
				return v_uri;
			}

			set 
			{
				v_uri = value;
			}
		}

		string v_secure_uri;

		public string secure_uri {
			get 
			{
				return v_secure_uri;
			}

			set 
			{
				v_secure_uri = value;
			}
		}

		string v_api_host;

		public string api_host {
			get 
			{
				return v_api_host;
			}

			set 
			{
				v_api_host = value;
			}
		}

		/// <summary>
		/// The logo, e-mail logo, mobile logo and favicon below all have the same http/https shape,
		/// as separate classes.
		/// </summary>
		Logo v_logo;

		public Logo logo {
			get 
			{
				return v_logo;
			}

			set 
			{
				v_logo = value;
			}
		}

		LogoEmails v_logo_emails;

		public LogoEmails logo_emails {
			get 
			{
				return v_logo_emails;
			}

			set 
			{
				v_logo_emails = value;
			}
		}

		LogoMobile v_logo_mobile;

		public LogoMobile logo_mobile {
			get 
			{
				return v_logo_mobile;
			}

			set 
			{
				v_logo_mobile = value;
			}
		}

		StoreMenu v_store_menu;

		public StoreMenu store_menu {
			get 
			{
				return v_store_menu;
			}

			set 
			{
				v_store_menu = value;
			}
		}

		string v_user;

		public string user {
			get 
			{
				return v_user;
			}

			set 
			{
				v_user = value;
			}
		}

		string v_internal_status;

		public string internal_status {
			get 
			{
				return v_internal_status;
			}

			set 
			{
				v_internal_status = value;
			}
		}

		Traycheckout v_traycheckout;

		public Traycheckout traycheckout {
			get 
			{
				return v_traycheckout;
			}

			set 
			{
				v_traycheckout = value;
			}
		}

		string v_coin;

		public string coin {
			get 
			{
				return v_coin;
			}

			set 
			{
				v_coin = value;
			}
		}

		string v_contract;

		public string contract {
			get 
			{
				return v_contract;
			}

			set 
			{
				v_contract = value;
			}
		}

		Favicon v_favicon;

		public Favicon favicon {
			get 
			{
				return v_favicon;
			}

			set 
			{
				v_favicon = value;
			}
		}

		Messages v_messages;

		public Messages messages {
			get 
			{
				return v_messages;
			}

			set 
			{
				v_messages = value;
			}
		}
	}

	/// <summary>
	/// Has one flag, kept as text.
	/// </summary>
	public class StoreMenu 
	{
		string v_show_mobile_store;

		public string show_mobile_store {
			get 
			{
				return v_show_mobile_store;
			}

			set 
			{
				v_show_mobile_store = value;
			}
		}
	}

	/// <summary>
	/// Has one text field, verified_account.
	/// </summary>
	public class Traycheckout 
	{
		string v_verified_account;

		public string verified_account {
			get 
			{
				return v_verified_account;
			}

			set 
			{
				v_verified_account = value;
			}
		}
	}

	public class Messages 
	{
		string v_footer;

		public string footer {
			get 
			{
				return v_footer;
			}

			set 
			{
				v_footer = value;
			}
		}
	}

	public class LogoMobile 
	{
		string v_http;

		public string http {
			get 
			{
				return v_http;
			}

			set 
			{
				v_http = value;
			}
		}

		string v_https;

		public string https {
			get 
			{
				return v_https;
			}

			set 
			{
				v_https = value;
			}
		}
	}

	public class Favicon 
	{
		string v_http;

		public string http {
			get 
			{
				return v_http;
			}

			set 
			{
				v_http = value;
			}
		}

		string v_https;

		public string https {
			get 
			{
				return v_https;
			}

			set 
			{
				v_https = value;
			}
		}
	}

	public class Logo 
	{
		string v_http;

		public string http {
			get 
			{
				return v_http;
			}

			set 
			{
				v_http = value;
			}
		}

		string v_https;

		public string https {
			get 
			{
				return v_https;
			}

			set 
			{
				v_https = value;
			}
		}
	}

	public class LogoEmails 
	{
		string v_http;

		public string http {
			get 
			{
				return v_http;
			}

			set 
			{
				v_http = value;
			}
		}

		string v_https;

		public string https {
			get 
			{
				return v_https;
			}

			set 
			{
				v_https = value;
			}
		}
	}

	/// <summary>
	/// One product variation. Prices, stock and dimensions are all strings, so numeric work needs
	/// explicit parsing and a decimal format that the caller chooses.
	/// </summary>
	public class Variant
	{
		string v_id;

		public string id {
			get 
			{
				return v_id;
			}

			set 
			{
				v_id = value;
			}
		}

		string v_ean;

		public string ean {
			get 
			{
				return v_ean;
			}

			set 
			{
				v_ean = value;
			}
		}

		string v_order;

		public string order {
			get 
			{
				return v_order;
			}

			set 
			{
				v_order = value;
			}
		}

		string v_product_id;

		public string product_id {
			get 
			{
				return v_product_id;
			}

			set 
			{
				v_product_id = value;
			}
		}

		string v_price;

		public string price {
			get 
			{
				return v_price;
			}

			set 
			{
				v_price = value;
			}
		}

		string v_cost_price;

		public string cost_price {
			get 
			{
				return v_cost_price;
			}

			set 
			{
				v_cost_price = value;
			}
		}

		string v_dollar_cost_price;

		public string dollar_cost_price {
			get 
			{
				return v_dollar_cost_price;
			}

			set 
			{
				v_dollar_cost_price = value;
			}
		}

		string v_stock;

		public string stock {
			get 
			{
				return v_stock;
			}

			set 
			{
				v_stock = value;
			}
		}

		string v_minimum_stock;

		public string minimum_stock {
			get 
			{
				return v_minimum_stock;
			}

			set 
			{
				v_minimum_stock = value;
			}
		}

		string v_reference;

		public string reference {
			get 
			{
				return v_reference;
			}

			set 
			{
				v_reference = value;
			}
		}

		string v_weight;

		public string weight {
			get 
			{
				return v_weight;
			}

			set 
			{
				v_weight = value;
			}
		}

		string v_cubic_weight;

		public string cubic_weight {
			get 
			{
				return v_cubic_weight;
			}

			set 
			{
				v_cubic_weight = value;
			}
		}

		string v_length;

		public string length {
			get 
			{
				return v_length;
			}

			set 
			{
				v_length = value;
			}
		}

		string v_width;

		public string width {
			get 
			{
				return v_width;
			}

			set 
			{
				v_width = value;
			}
		}

		string v_height;

		public string height {
			get 
			{
				return v_height;
			}

			set 
			{
				v_height = value;
			}
		}

		string v_start_promotion;

		public string start_promotion {
			get 
			{
				return v_start_promotion;
			}

			set 
			{
				v_start_promotion = value;
			}
		}

		string v_end_promotion;

		public string end_promotion {
			get 
			{
				return v_end_promotion;
			}

			set 
			{
				v_end_promotion = value;
			}
		}

		string v_promotional_price;

		public string promotional_price {
			get 
			{
				return v_promotional_price;
			}

			set 
			{
				v_promotional_price = value;
			}
		}

		string v_payment_option;

		public string payment_option {
			get 
			{
				return v_payment_option;
			}

			set 
			{
				v_payment_option = value;
			}
		}

		/// <summary>
		/// A list of options per variant. Each entry holds display name, type, plots, value and tax
		/// as text.
		/// </summary>
		List<PaymentOptionDetail> v_payment_option_details;

		public List<PaymentOptionDetail> payment_option_details {
			get 
			{
				return v_payment_option_details;
			}

			set 
			{
				v_payment_option_details = value;
			}
		}

		string v_available;

		public string available {
			get 
			{
				return v_available;
			}

			set 
			{
				v_available = value;
			}
		}

		string v_illustrative_image;

		public string illustrative_image {
			get 
			{
				return v_illustrative_image;
			}

			set 
			{
				v_illustrative_image = value;
			}
		}

		/// <summary>
		/// A list of Sku entries under the JSON key Sku. Sku is not a type declared in this file.
		/// </summary>
		List<Sku> v_sku;

		public List<Sku> Sku {
			get 
			{
				return v_sku;
			}

			set 
			{
				v_sku = value;
			}
		}

		string v_quantity_sold;

		public string quantity_sold {
			get 
			{
				return v_quantity_sold;
			}

			set 
			{
				v_quantity_sold = value;
			}
		}

		string v_color_id_1;

		public string color_id_1 {
			get 
			{
				return v_color_id_1;
			}

			set 
			{
				v_color_id_1 = value;
			}
		}

		string v_color_id_2;

		public string color_id_2 {
			get 
			{
				return v_color_id_2;
			}

			set 
			{
				v_color_id_2 = value;
			}
		}

		string v_payment_option_html;

		public string payment_option_html {
			get 
			{
				return v_payment_option_html;
			}

			set 
			{
				v_payment_option_html = value;
			}
		}

		Url v_url;

		public Url url {
			get 
			{
				return v_url;
			}

			set 
			{
				v_url = value;
			}
		}

		/// <summary>
		/// Raw list of whatever tokens the reply holds. Its elements need type checks before use.
		/// </summary>
		List<object> v_variantImage;

		public List<object> VariantImage {
			get 
			{
				return v_variantImage;
			}

			set 
			{
				v_variantImage = value;
			}
		}
	}

	/// <summary>
	/// Matches list items shaped like {"Variant": {...}}. RootVariacao.Variants is made of these.
	/// </summary>
	public class RootVariation
	{
		Variant v_variant;

		public Variant Variant {
			get 
			{
				return v_variant;
			}

			set 
			{
				v_variant = value;
			}
		}
	}

	/// <summary>
	/// Same pattern as Property: the member cannot be named ProductKit inside class ProductKit, so
	/// the attribute maps the JSON key ProductKit onto ProductKit2.
	/// </summary>
	public class ProductKit
	{
		ProductKit2 v_ProductKit2;

		[JsonProperty("ProductKit")]
		public ProductKit2 ProductKit2 {
			get 
			{
				return v_ProductKit2;
			}

			set 
			{
				v_ProductKit2 = value;
			}
		}
	}

	/// <summary>
	/// One component of a kit: parent product, component product, quantity, price and discount
	/// data, all as text.
	/// </summary>
	public class ProductKit2
	{
		string v_id;

		public string id {
			get 
			{
				return v_id;
			}

			set 
			{
				v_id = value;
			}
		}

		string v_product_parent_id;

		public string product_parent_id {
			get 
			{
				return v_product_parent_id;
			}

			set 
			{
				v_product_parent_id = value;
			}
		}

		string v_product_id;

		public string product_id {
			get 
			{
				return v_product_id;
			}

			set 
			{
				v_product_id = value;
			}
		}

		string v_quantity;

		public string quantity {
			get 
			{
				return v_quantity;
			}

			set 
			{
				v_quantity = value;
			}
		}

		string v_price;

		public string price {
			get 
			{
				return v_price;
			}

			set 
			{
				v_price = value;
			}
		}

		string v_price_rule;

		public string price_rule {
			get 
			{
				return v_price_rule;
			}

			set 
			{
				v_price_rule = value;
			}
		}

		string v_discount_type;

		public string discount_type {
			get 
			{
				return v_discount_type;
			}

			set 
			{
				v_discount_type = value;
			}
		}

		string v_discount_value;

		public string discount_value {
			get 
			{
				return v_discount_value;
			}

			set 
			{
				v_discount_value = value;
			}
		}

		string v_brand;

		public string brand {
			get 
			{
				return v_brand;
			}

			set 
			{
				v_brand = value;
			}
		}

		string v_warranty;

		public string warranty {
			get 
			{
				return v_warranty;
			}

			set 
			{
				v_warranty = value;
			}
		}

		string v_availability_days;

		public string availability_days {
			get 
			{
				return v_availability_days;
			}

			set 
			{
				v_availability_days = value;
			}
		}

		/// <summary>
		/// Typed as a list of object, so the entries stay as raw JSON tokens.
		/// </summary>
		List<object> v_ProductVariantKit;

		public List<object> ProductVariantKit {
			get 
			{
				return v_ProductVariantKit;
			}

			set 
			{
				v_ProductVariantKit = value;
			}
		}
	}

   	/// <summary>
   	/// Paged reply listing kit components, each wrapped as ProductKit.
   	/// </summary>
   	public class RootProductKit 
	{
		Paging v_paging;

		public Paging paging {
			get 
			{
				return v_paging;
			}

			set 
			{
				v_paging = value;
			}
		}

		List<Sort> v_sort;

		public List<Sort> sort {
			get 
			{
				return v_sort;
			}

			set 
			{
				v_sort = value;
			}
		}

		List<string> v_availableFilters;

		public List<string> availableFilters {
			get 
			{
				return v_availableFilters;
			}

			set 
			{
				v_availableFilters = value;
			}
		}

		AppliedFilters v_appliedFilters;

		public AppliedFilters appliedFilters {
			get 
			{
				return v_appliedFilters;
			}

			set 
			{
				v_appliedFilters = value;
			}
		}

		List<ProductKit> v_ProductKits;

		public List<ProductKit> ProductKits {
			get 
			{
				return v_ProductKits;
			}

			set 
			{
				v_ProductKits = value;
			}
		}
	}

	/// <summary>
	/// Paged reply listing variants. Each element of Variants wraps one Variant.
	/// </summary>
	public class RootVariacao
	{
		Paging v_paging;

		public Paging paging {
			get 
			{
				return v_paging;
			}

			set 
			{
				v_paging = value;
			}
		}

		List<Sort> v_sort;

		public List<Sort> sort {
			get 
			{
				return v_sort;
			}

			set 
			{
				v_sort = value;
			}
		}

		List<string> v_availableFilters;

		public List<string> availableFilters {
			get 
			{
				return v_availableFilters;
			}

			set 
			{
				v_availableFilters = value;
			}
		}

		AppliedFilters v_appliedFilters;

		public AppliedFilters appliedFilters {
			get 
			{
				return v_appliedFilters;
			}

			set 
			{
				v_appliedFilters = value;
			}
		}

		/// <summary>
		/// Filled from the JSON key Variants. Each item must be an object with a Variant key to
		/// map.
		/// </summary>
		List<RootVariation> v_variants;

		public List<RootVariation> Variants {
			get 
			{
				return v_variants;
			}

			set 
			{
				v_variants = value;
			}
		}
	}

	/// <summary>
	/// Json.NET converter for properties typed Dictionary&lt;string, List&lt;string&gt;&gt;. It
	/// accepts a JSON object and turns any other token shape into null instead of failing.
	/// </summary>
	public class PropertiesConverter : JsonConverter
	{
		/// <summary>
		/// Only this exact closed generic type is claimed. A Dictionary with other type arguments,
		/// or a subclass, falls back to the default handling.
		/// </summary>
		public override bool CanConvert(Type objectType)
		{
        	return objectType == typeof(Dictionary<string, List<string>>);
    	}

		/// <summary>
		/// Loads the whole current token first, so the reader moves past it whatever its shape.
		/// Then it decides from the token type.
		/// </summary>
		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{		    
			JToken t = JToken.Load(reader);

		    // {"a":["x","y"]} becomes a dictionary with key a mapped to the list x, y. An array
		    // such as [] or a null token returns null, so callers must handle a missing
		    // dictionary.
		    if (t.Type == JTokenType.Object) 
			{
		        return t.ToObject<Dictionary<string, List<string>>>();
		    }
		    return null;
		}

		/// <summary>
		/// Writes the value through the serializer unchanged. The converter only affects reading.
		/// </summary>
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			serializer.Serialize(writer, value);
		}

	}
}
