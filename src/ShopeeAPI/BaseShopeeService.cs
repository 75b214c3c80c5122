using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

using Newtonsoft.Json;
using lormero.Paginas;

namespace lormero.Negocio.ShopeeAPI
{
    /// <summary>
    /// Classe base para fazer as requisições na API do Shopee
    /// </summary>
    public class BaseShopeeService : clsBase
    {
        public const String C_BASE_URL = "https://partner.shopeemobile.com";
        public const String C_BASE_URL_TESTE = "https://partner.test-stable.shopeemobile.com";

        public const int HTTP_CODE_MAX = 299;

        public static string GetBaseUrl()
        {
            // The OR keeps whatever protocols are already enabled and adds TLS 1.2. This setting
            // is process wide, so it affects every later request, not only the ones made to this
            // service.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

            // Both branches return the production address, so the host check never changes the
            // result. C_BASE_URL_TESTE is only returned if one branch is edited to use it.
            if (Ipadraopagina.webConfigApplicationPath.ToUpper().Contains("WWW.LORMERO.NET"))
            {
                return C_BASE_URL;
            }
            else
            {
                return C_BASE_URL;
            }
        }

        /// <summary>
        /// converte HttpWebResponse para o parameter <see cref="ResponseHelperShopee"/> com os campos já tratados <br />
        /// Status - se successo e erro baseado no status <br />
        /// Response - resposta desserializada caso Status seja true <br />
        /// Error - <see cref="ResponseMessage"/> deserializado caso Status seja false. <br />
        /// esta função fecha o response ao final do processo
        /// <param name="response">HttpWebResponse to be processed</param>
        /// </summary>
        public ResponseHelperShopee<T> ReadResponseHelper<T>(HttpWebResponse response)
        {
            ResponseHelperShopee<T> responseHelper = new ResponseHelperShopee<T>();
            // A null response is what httpUploadFile returns when a WebException carries no
            // response, for example on a timeout. Without this check the status read below would
            // throw outside the try and never reach the close.
            if (response == null)
            {
                var msg = new ResponseMessage();
                msg.Message = "Sem resposta da Shopee (timeout ou falha de conexão).";
                responseHelper.Status = false;
                responseHelper.Error = msg;
                return responseHelper;
            }
            try
            {
                // Only codes 0 through 298 count as success. Anything from 299 up, including 299
                // itself, is treated as an error, and its body is read as a ResponseMessage.
                responseHelper.Status = (int)response.StatusCode < HTTP_CODE_MAX;

                if (responseHelper.Status)
                {
                    // A string result skips JSON deserialization and gets the raw body text.
                    // ChangeType from string to string simply hands back the same value.
                    if (typeof(T) == typeof(string))
                    {
                        String strResponse = null;
                        using (var streamReader = new System.IO.StreamReader(response.GetResponseStream()))
                        {
                            strResponse = streamReader.ReadToEnd();
                        }
                        responseHelper.Response = (T) Convert.ChangeType(strResponse, typeof(T));
                    }
                    else
                    {
                        T obj = ReadResponse<T>(response);
                        responseHelper.Response = obj;
                    }
                }
                else
                {
                    // A failing reply whose body is not shaped like {"message": ...} leaves Error
                    // with a null Message instead of throwing. A body that is not JSON at all
                    // throws instead, and that ends up in the catch below.
                    ResponseMessage message = ReadResponse<ResponseMessage>(response);
                    responseHelper.Error = message;
                }
            }
            catch (Exception e)
            {
                // Console output is usually not visible in an ASP.NET process. The caller still
                // gets the exception message through Error.
                Console.WriteLine("Algo aconteceu! log error: " + e.Message);
                var msg = new ResponseMessage();
                msg.Message = e.Message;
                responseHelper.Status = false;
                responseHelper.Error = msg;
            }

            // This close also runs after a caught exception, so the caller must not use or close
            // the response again once it is passed in. It does not run on the early null return,
            // because there is nothing to close there.
            response.Close();
            return responseHelper;
        }

        /// <summary>
        /// faz o upload de uma imagem para o endpoint 
        /// <param name="url">url to send the upload/requisition</param>
        /// <param name="method">your POST teste.com/method</param>
        /// <param name="file">your path file to be upload</param>
        /// <param name="contentType">content type of file</param>
        /// <param name="token">api token auth</param>
        /// </summary>
        public HttpWebResponse httpUploadFile(string url, string method, string file, string contentType, string token)
        {
            // Generate post objects
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
            // The leading CRLF also ends the previous part, so the same byte sequence works both
            // as a part separator and as the first boundary. The body therefore starts with an
            // empty line before the first boundary, which multipart parsers treat as preamble.
            byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            NameValueCollection nvc = new NameValueCollection();
            // Every pair in nvc goes out as a plain text form field before the file part. To add
            // more fields, add them here and they will be sent in insertion order.
            nvc.Add("scene", "normal");
            string paramName = "image";
            try
            {
                // Create request and receive response
                HttpWebRequest webRequest = WebRequest.Create(url) as HttpWebRequest;
                // The token is sent as the whole Authorization header value, with no scheme prefix
                // added here. A null token sends no Authorization header at all.
                if (token != null)
                {
                    webRequest.Headers.Add("Authorization", token);
                }
                webRequest.ContentType = "multipart/form-data; boundary=" + boundary;
                // Method is always POST. The method parameter is not used anywhere in this body.
                webRequest.Method = "POST";
                webRequest.KeepAlive = true;

                // Process POST form parameters and files
                using (Stream requestStream = webRequest.GetRequestStream())
                {
                    string formdataTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
                    foreach (string key in nvc.Keys)
                    {
                        requestStream.Write(boundarybytes, 0, boundarybytes.Length);
                        string formitem = string.Format(formdataTemplate, key, nvc[key]);
                        byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem);
                        requestStream.Write(formitembytes, 0, formitembytes.Length);
                    }
                    // This boundary closes the last text field and opens the file part. The
                    // headers written next belong to that part, so they must follow it directly.
                    requestStream.Write(boundarybytes, 0, boundarybytes.Length);

                    string headerTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
                    // The form field name, "image", is also used as the filename. The real path in
                    // file is never sent.
                    string header = string.Format(headerTemplate, paramName, paramName, contentType);
                    byte[] headerbytes = System.Text.Encoding.UTF8.GetBytes(header);
                    requestStream.Write(headerbytes, 0, headerbytes.Length);

                    // The file is opened only after the request stream and the form fields have
                    // been written. A missing file then throws FileNotFoundException, which the
                    // WebException handler below does not catch.
                    using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
                    {
                        byte[] buffer = new byte[4096];
                        int bytesRead = 0;
                        while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            requestStream.Write(buffer, 0, bytesRead);
                        }
                        fileStream.Close();
                    }

                    // The closing boundary ends with "--" and marks the end of the multipart body.
                    // Without it the server cannot tell that the upload is complete.
                    byte[] trailer = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
                    requestStream.Write(trailer, 0, trailer.Length);
                }
                // GetResponse throws WebException for non-success HTTP codes. The handler below
                // turns that into the error response, so callers get 4xx and 5xx replies as normal
                // return values.
                return webRequest.GetResponse() as HttpWebResponse;
            }
            catch (WebException we)
            {
                var mensagem = we.Message;
                // This returns null when the failure has no HTTP response, such as a DNS error or
                // a timeout. ReadResponseHelper turns that null into a "no reply" error.
                return we.Response as HttpWebResponse;

            }
        }

        /// <summary>
        /// faz o download do arquivo e salva no local especificado, esta função fecha o response ao final <br />
        /// <param name="response">HttpWebResponse to be processed</param>
        /// <param name="savePath">save path of file downloaded</param>
        /// <param name="fileName">file name of file downloaded</param>
        /// </summary>
        public void DownloadFileResponse(HttpWebResponse response, string savePath, string fileName)
        {
            // The status and error collected here are not returned; a failure is raised as an
            // IOException after the response is closed. An error reply leaves no file behind, or a
            // partial file if the copy failed partway.
            ResponseHelperShopee<string> responseHelper = new ResponseHelperShopee<string>();
            try
            {
                // This uses the same rule as ReadResponseHelper: only codes below 299 count as
                // success. Unlike that method, a null response throws here before the try block,
                // and the response is then left open.
                responseHelper.Status = (int)response.StatusCode < HTTP_CODE_MAX;
                if (responseHelper.Status)
                {
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        // The path is joined with a backslash, so savePath should not end with
                        // one. File.Create overwrites any existing file of the same name.
                        using (System.IO.FileStream fileStreamWriter = System.IO.File.Create(savePath + "\\" + fileName))
                        {
                            byte[] buffer = new byte[8192];
                            int bytesRead;
                            while ((bytesRead = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                fileStreamWriter.Write(buffer, 0, bytesRead);
                            }

                            fileStreamWriter.Close();
                        }
                    }
                }
                else
                {
                    ResponseMessage message = ReadResponse<ResponseMessage>(response);
                    responseHelper.Error = message;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Algo aconteceu! log error: " + e.Message);
                var msg = new ResponseMessage();
                msg.Message = e.Message;
                responseHelper.Status = false;
                responseHelper.Error = msg;
            }

            // The response is always closed here, even after an error, so the caller must not read
            // or close it again.
            response.Close();
            if (!responseHelper.Status)
            {
                throw new IOException(responseHelper.Error?.Message);
            }
        }

    }

    /// <summary>
    /// This holds the error body of a failing HTTP reply. It is also filled in locally with an
    /// exception message, or with the no-reply text.
    /// </summary>
    public class ResponseMessage
    {
        String v_message;

        /// <summary>
        /// mensagem de retorno da API 
        /// </summary>
        [JsonProperty("message")]
        public String Message { get => v_message; set => v_message = value; }
    }

    /// <summary>
    /// classe auxiliar para processar um httpWebResponse, após o processamento realiza o Response.close().
    /// </summary>
    public class ResponseHelperShopee<T>
    {
        bool status;
        T response;
        ResponseMessage error;

        /// <summary>
        /// se o response retornou corretamente da api
        /// </summary>
        public bool Status { get => status; set => status = value; }

        /// <summary>
        /// response se response for de sucesso
        /// </summary>
        public T Response { get => response; set => response = value; }

        /// <summary>
        /// erro de retorno se response falhar
        /// </summary>
        public ResponseMessage Error { get => error; set => error = value; }
    }

    /// <summary>
    /// This is the JSON envelope around API payloads, with T being the "response" object. An error
    /// can arrive here in Error or Message even when the HTTP status counts as success, so callers
    /// should check these fields as well as Status.
    /// </summary>
    public class ShopeeBaseResponse<T>
    {
        String v_error;
        String v_message;
        String v_warning;
        String v_request_id;

        T v_response;

        /// <summary>
        /// Se tiver um erro fatal no retorno, este será o detalhamento <br />
        /// </summary>
        [JsonProperty("error")]
        public string Error { get => v_error; set => v_error = value; }

        [JsonProperty("message")]
        public string Message { get => v_message; set => v_message = value; }
        [JsonProperty("warning")]
        public string Warning { get => v_warning; set => v_warning = value; }
        

        
        /// <summary>
        /// id da requisição realizada   
        /// </summary>
        [JsonProperty("request_id")]
        public string Request_id { get => v_request_id; set => v_request_id = value; }
      
        
        /// <summary>
        /// retorno da solicitação 
        /// </summary>
        [JsonProperty("response")]
        public T Response { get => v_response; set => v_response = value; }
    }
    
    /// <summary>
    /// Category info by category_id.
    /// </summary>
    public class Category
    {
        /// <summary>
        /// The IDs are int. A value above int.MaxValue in the JSON would make deserialization
        /// throw.
        /// </summary>
        int v_category_id;
        int v_parent_category_id;
        string v_original_category_name;
        string v_display_category_name;
        bool v_has_children;


        /// <summary>
        /// Whether it has subcategory or not ( Set to true if you want to add item under this category) <br />
        /// True or false
        /// </summary>
        [JsonProperty("has_children")]
        public bool Has_children { get => v_has_children; set => v_has_children = value; }

        /// <summary>
        /// 	Traditional Chinese or English name returned <br />
        /// This will be English name if user select English. This will be Traditional Chinese name if user select Traditional Chinese or Simplified Chinese display.
        /// </summary>
        [JsonProperty("display_category_name")]
        public string Display_category_name { get => v_display_category_name; set => v_display_category_name = value; }

        /// <summary>
        /// English name  
        /// </summary>
        [JsonProperty("original_category_name")]
        public string Original_category_name { get => v_original_category_name; set => v_original_category_name = value; }
       
        /// <summary>
        /// Parent category ID. If there is no parent category then parent_category_id will return 0.
        /// </summary>
        [JsonProperty("parent_category_id")]
        public int Parent_category_id { get => v_parent_category_id; set => v_parent_category_id = value; }

        /// <summary>
        /// Item category ID.
        /// </summary>
        [JsonProperty("category_id")]
        public int Category_id { get => v_category_id; set => v_category_id = value; }
    }

    /// <summary>
    /// This matches the "response" object of a category list call. It is meant to be used as
    /// ShopeeBaseResponse&lt;CategoryList&gt;.
    /// </summary>
    public class CategoryList
    {
        List<Category> v_category_list;

        /// <summary>
        /// Array of Category info.
        /// </summary>
        [JsonProperty("category_list")]
        public List<Category> Category_list { get => v_category_list; set => v_category_list = value; }
    }

    /// <summary>
    /// If attribute is mandatory and is_mandatory = true, user should fill out this field.
    /// </summary>
    public class ParentAttribute
    {
        int v_parent_attribute_id;
        int v_parent_value_id;

        /// <summary>
        /// Shows which attribute_value_id this attribute_value depends on. <br />
        /// If this field is null, please use -1 as default value.
        /// </summary>
        [JsonProperty("parent_attribute_id")]
        public int Parent_attribute_list { get => v_parent_attribute_id; set => v_parent_attribute_id = value; }

        /// <summary>
        /// To show which brand_id this attribute relies on. <br />
        /// If this field is null, please use -1 as default value.
        /// </summary>
        [JsonProperty("parent_value_id")]
        public int Parent_value_id { get => v_parent_value_id; set => v_parent_value_id = value; }
    }

    /// <summary>
    /// To show which brand_id this attribute relies on. If this field is null, please use -1 as default value.
    /// </summary>
    public class ParentBrand
    {
        /// <summary>
        /// This is an int, so the documented -1 default only applies if the JSON null has been
        /// replaced first. A JSON null on a non-nullable int throws.
        /// </summary>
        int v_parent_value_id;

        /// <summary>
        /// Only two options {-1,1}. '-1' means no brand; '1' means normal brand.
        /// </summary>
        [JsonProperty("parent_value_id")]
        public int Parent_value_id { get => v_parent_value_id; set => v_parent_value_id = value; }
    }

    public class AttributeValue
    {
        int v_value_id;
        string v_original_value_name;
        string v_display_attribute_name;
        string v_value_unit;
        /// <summary>
        /// Each of these holds one object, although the JSON names end in "list". A JSON array for
        /// either field would fail to deserialize into these types.
        /// </summary>
        ParentAttribute v_parent_attribute_list;
        ParentBrand v_parent_brand_list;

        /// <summary>
        /// Value id
        /// </summary>
        [JsonProperty("value_id")]
        public int Value_id { get => v_value_id; set => v_value_id = value; }

        /// <summary>
        /// English value name.
        /// </summary>
        [JsonProperty("original_value_name")]
        public string Original_value_name { get => v_original_value_name; set => v_original_value_name = value; }

        /// <summary>
        /// Display value name which aligns with what has been passed in language in request. For example, if we pass language=zh-hant in request, Chinese name will return.
        /// </summary>
        [JsonProperty("display_value_name")]
        public string Display_attribute_name { get => v_display_attribute_name; set => v_display_attribute_name = value; }

        /// <summary>
        /// To show the unit of certain attribute value (for some with DFT and measurement attribute only, such as size, weight, volume). If this field is null, please use "" as default value.
        /// </summary>
        [JsonProperty("value_unit")]
        public string Value_unit { get => v_value_unit; set => v_value_unit = value; }

        /// <summary>
        /// If attribute is mandatory and is_mandatory = true, user should fill out this field.
        /// </summary>
        [JsonProperty("parent_attribute_list")]
        public ParentAttribute Parent_attribute_list { get => v_parent_attribute_list; set => v_parent_attribute_list = value; }

        /// <summary>
        /// To show which brand_id this attribute relies on. If this field is null, please use -1 as default value.
        /// </summary>
        [JsonProperty("parent_brand_list")]
        public ParentBrand Parent_brand_list { get => v_parent_brand_list; set => v_parent_brand_list = value; }
    }

    /// <summary>
    /// This name hides System.Attribute inside this namespace. Code here that refers to attributes
    /// must write the fully qualified System.Attribute.
    /// </summary>
    public class Attribute
    {
        int v_attribute_id;
        string v_original_value_name;
        string v_display_attribute_name;
        bool v_is_mandatory;
        string v_input_validation_type;
        string v_format_type;
        string v_date_format_type;
        string v_input_type;
        List<string> v_attribute_unit;
        List<AttributeValue> v_attribute_value;

        /// <summary>
        /// Attribute ID of each product.
        /// </summary>
        [JsonProperty("attribute_id")]
        public int Attribute_id { get => v_attribute_id; set => v_attribute_id = value; }
        
        /// <summary>
        /// 	English attribute name
        /// </summary>

        [JsonProperty("original_value_name")]
        public string Original_value_name { get => v_original_value_name; set => v_original_value_name = value; }

        /// <summary>
        /// Attribute name return in Display Language request by the system
        /// </summary>
        [JsonProperty("display_attribute_name")]
        public string Display_attribute_name { get => v_display_attribute_name; set => v_display_attribute_name = value; }

        /// <summary>
        /// Whether user has to fill out this field or not. <br />
        /// True or false
        /// </summary>
        [JsonProperty("is_mandatory")]
        public bool Is_mandatory { get => v_is_mandatory; set => v_is_mandatory = value; }

        /// <summary>
        /// 	For some special character that need filtering, this field is required.
        /// </summary>
        [JsonProperty("input_validation_type")]
        public string Input_validation_type { get => v_input_validation_type; set => v_input_validation_type = value; }

        /// <summary>
        /// For some filed with thousand separator or other number fields, the special character needs filter, this field is required.
        /// </summary>
        [JsonProperty("format_type")]
        public string Format_type { get => v_format_type; set => v_format_type = value; }

        /// <summary>
        /// 	Filtering format. For example: DFT_DATE_FORMAT_TYPE_ISO
        /// </summary>
        [JsonProperty("date_format_type")]
        public string Date_format_type { get => v_date_format_type; set => v_date_format_type = value; }

        /// <summary>
        /// 	Type that user can insert. 
        /// DROP_DOWN
        /// COMBO_BOX
        /// TEXT_FILED
        /// MULTIPLE_SELECT_COMBO_BOX
        /// </summary>
        [JsonProperty("input_type")]
        public string Input_type { get => v_input_type; set => v_input_type = value; }

        /// <summary>
        /// Choose in array of attribute unit. 
        /// For example, 'cm' refers to centimeters, 'ml' refers to millilitres. <br />
        /// If attribute has no unit, it will return empty.
        /// </summary>
        [JsonProperty("attribute_unit")]
        public List<string> Attribute_unit { get => v_attribute_unit; set => v_attribute_unit = value; }

        /// <summary>
        /// If attribute has specific values, attribute_value will be return in array.
        /// </summary>
        [JsonProperty("attribute_value_list")]
        public List<AttributeValue> Attribute_value { get => v_attribute_value; set => v_attribute_value = value; }

    }

    public class AttributeList
    {
        List<Attribute> v_attributes;

        /// <summary>
        /// Item attribute.
        /// </summary>
        [JsonProperty("attribute_list")]
        public List<Attribute> Attributes { get => v_attributes; set => v_attributes = value; }
    }

    public class Brand
    {
        /// <summary>
        /// The brand ID is a long, while category and attribute IDs are int.
        /// </summary>
        long v_brandId;
        string v_originalBrandName;
        string v_displayBrandName;

        /// <summary>
        /// Brand ID of each brand.
        /// </summary>
        [JsonProperty("brand_id")]
        public long BrandId { get => v_brandId; set => v_brandId = value; }

        /// <summary>
        /// English brand name.
        /// </summary>
        [JsonProperty("original_brand_name")]
        public string OriginalBrandName { get => v_originalBrandName; set => v_originalBrandName = value; }

        /// <summary>
        /// Original Chinese brand name
        /// </summary>
        [JsonProperty("display_brand_name")]
        public string DisplayBrandName { get => v_displayBrandName; set => v_displayBrandName = value; }
    }

    public class BrandList
    {
        List<Brand> v_brand_list;
        bool v_has_next_page;
        /// <summary>
        /// Pass this value as the offset of the next request while Has_next_page is true. Stop once
        /// it turns false.
        /// </summary>
        int v_next_offset;
        bool v_is_mandatory;
        string v_input_type;

        /// <summary>
        /// Array of the list of available brand and the corresponding information.
        /// </summary>
        [JsonProperty("brand_list")]
        public List<Brand> Brand_list { get => v_brand_list; set => v_brand_list = value; }

        /// <summary>
        /// To show if the brand list has next page or not. If the value is true, you can call this API again and request for the next page.
        /// </summary>
        [JsonProperty("has_next_page")]
        public bool Has_next_page { get => v_has_next_page; set => v_has_next_page = value; }
        /// <summary>
        /// This is the index number of the last item in this page.
        /// </summary>
        [JsonProperty("next_offset")]
        public int Next_offset { get => v_next_offset; set => v_next_offset = value; }

        /// <summary>
        /// Whether "brand" information is mandatory to fill or not.
        /// </summary>
        [JsonProperty("is_mandatory")]
        public bool Is_mandatory { get => v_is_mandatory; set => v_is_mandatory = value; }
        /// <summary>
        /// Shows user should select which type of brand.
        /// </summary>
        [JsonProperty("input_type")]
        public string Input_type { get => v_input_type; set => v_input_type = value; }
    }

    public class RangeDateLimit {
        int v_min_limit;
        int v_max_limit;

        /// <summary>
        /// Pre order minimum days to ship.
        /// </summary>
        [JsonProperty("min_limit")]
        public int Min_limit { get => v_min_limit; set => v_min_limit = value; }

        /// <summary>
        /// Pre order maximum day to ship.
        /// </summary>
        [JsonProperty("max_limit")]
        public int Max_limit { get => v_max_limit; set => v_max_limit = value; }
    }

    public class DatesLimit
    {
        int v_non_pre_order_days_to_ship;
        RangeDateLimit v_days_to_ship_limit;

        /// <summary>
        /// 	Normal order(Not pre order) minimum days to ship.
        /// </summary>
        [JsonProperty("non_pre_order_days_to_ship")]
        public int Non_pre_order_days_to_ship { get => v_non_pre_order_days_to_ship; set => v_non_pre_order_days_to_ship = value; }

        /// <summary>
        /// Pre order mimum and maximum day to ship.
        /// </summary>
        [JsonProperty("days_to_ship_limit")]
        public RangeDateLimit Days_to_ship_limit { get => v_days_to_ship_limit; set => v_days_to_ship_limit = value; }
    }

    public class SuportSizeChart
    {
        bool v_support_size_chart;
        /// <summary>
        /// Check if category support adding size chart.
        /// </summary>
        [JsonProperty("support_size_chart")]
        public bool Support_size_chart { get => v_support_size_chart; set => v_support_size_chart = value; }
    }

    /// <summary>
    /// This is reused for every min/max pair in ProductLimits, including price, stock and counts,
    /// not only for lengths. Both fields are int, so fractional prices get cut off or fail to
    /// deserialize.
    /// </summary>
    public class LengthLimit
    {
        protected int v_minLimit;
        protected int v_maxLimit;

        /// <summary>
        /// Item minimum limit length
        /// </summary>
        [JsonProperty("min_limit")]
        public int MinLimit { get => v_minLimit; set => v_minLimit = value; }

        /// <summary>
        /// Item maximum limit length
        /// </summary>
        [JsonProperty("max_limit")]
        public int MaxLimit { get => v_maxLimit; set => v_maxLimit = value; }
    }

    public class ExtendedDescriptionLimit
    {
        int v_descriptionTextLengthMin;
        int v_escriptionTextLengthMax;
        int v_descriptionImageNumMin;
        int v_descriptionImageNumMax;
        int v_descriptionImageWidthMin;
        int v_descriptionImageHeightMin;
        /// <summary>
        /// The minimum aspect ratio is a double but the maximum is an int. A fractional maximum
        /// such as 1.5 in the JSON will not fit in this field.
        /// </summary>
        double v_descriptionImageAspectRatioMin;
        int v_descriptionImageAspectRatioMax;

        /// <summary>
        /// 	The minimum length of extended description text.
        /// </summary>
        [JsonProperty("description_text_length_min")]
        public int DescriptionTextLengthMin { get => v_descriptionTextLengthMin; set => v_descriptionTextLengthMin = value; }

        /// <summary>
        /// The maximum length of extended description text.
        /// </summary>
        [JsonProperty("description_text_length_max")]
        public int EscriptionTextLengthMax { get => v_escriptionTextLengthMax; set => v_escriptionTextLengthMax = value; }

        /// <summary>
        /// The minimum number of extended description images.
        /// </summary>
        [JsonProperty("description_image_num_min")]
        public int DescriptionImageNumMin { get => v_descriptionImageNumMin; set => v_descriptionImageNumMin = value; }

        /// <summary>
        /// The maximum number of extended description images.
        /// </summary>
        [JsonProperty("description_image_num_max")]
        public int DescriptionImageNumMax { get => v_descriptionImageNumMax; set => v_descriptionImageNumMax = value; }

        /// <summary>
        /// The minimum width of extended description image.
        /// </summary>
        [JsonProperty("description_image_width_min")]
        public int DescriptionImageWidthMin { get => v_descriptionImageWidthMin; set => v_descriptionImageWidthMin = value; }
        /// <summary>
        /// 	The minimum height of extended description image.
        /// </summary>
        [JsonProperty("description_image_height_min")]
        public int DescriptionImageHeightMin { get => v_descriptionImageHeightMin; set => v_descriptionImageHeightMin = value; }

        /// <summary>
        /// 	The minimum aspect_ratio (height/width) value of extended description image.
        /// </summary>
        [JsonProperty("description_image_aspect_ratio_min")]
        public double DescriptionImageAspectRatioMin { get => v_descriptionImageAspectRatioMin; set => v_descriptionImageAspectRatioMin = value; }

        /// <summary>
        /// 	The maximum aspect_ratio (height/width) value of extended description image.
        /// </summary>
        [JsonProperty("description_image_aspect_ratio_max")]
        public int DescriptionImageAspectRatioMax { get => v_descriptionImageAspectRatioMax; set => v_descriptionImageAspectRatioMax = value; }
    }

    public class ItemCountLimit {
        int v_maxLimit;

        /// <summary>
        /// The maximum number of products. Request may return 0 if seller has no product limitations.
        /// </summary>
        [JsonProperty("max_limit")]
        public int MaxLimit { get => v_maxLimit; set => v_maxLimit = value; }
    }

    /// <summary>
    /// This adds nothing to LengthLimit. ProductLimits declares its description limit as
    /// LengthLimit, so this type is not used there.
    /// </summary>
    public class ItemDescriptionLengthLimit : LengthLimit
    {

    }
    
    public class ProductLimits
    {
        /// <summary>
        /// These fields are public as well as their properties. Newtonsoft reads the
        /// JsonProperty-named properties, and the v_ names are not mapped to any JSON keys.
        /// </summary>
        public LengthLimit v_priceLimit;
        public LengthLimit v_wholesalePriceThresholdPercentageOfOriginalPrice;
        public LengthLimit v_stockLimit;
        public LengthLimit v_itemNameLengthLimit;
        public LengthLimit v_itemImageCountLimit;
        public LengthLimit v_itemDescriptionLengthLimit;
        public LengthLimit v_tierVariationNameLengthLimit;
        public LengthLimit v_tierVariationOptionLengthLimit;
        public ItemCountLimit v_itemCountLimit;
        public ExtendedDescriptionLimit v_extendedDescriptionLimit;

        /// <summary>
        /// The minimum limit and the maximum limit of item price.
        /// </summary>
        [JsonProperty("price_limit")]
        public LengthLimit PriceLimit { get => v_priceLimit; set => v_priceLimit = value; }
        ///<summary>
        /// minimum value of item's bulk price is compared with its normal price <br />
        /// percent costumer is paying for item bulk
        /// </summary>
        [JsonProperty("wholesale_price_threshold_percentage_of_original_price")]
        public LengthLimit WholesalePriceThresholdPercentageOfOriginalPrice { get => v_wholesalePriceThresholdPercentageOfOriginalPrice; set => v_wholesalePriceThresholdPercentageOfOriginalPrice = value; }

        /// <summary>
        /// The minimum limit and the maximum limit of  stock.
        /// </summary>
        [JsonProperty("stock_limit")]
        public LengthLimit StockLimit { get => v_stockLimit; set => v_stockLimit = value; }

        /// <summary>
        /// The minimum limit and the maximum limit of item name length.
        /// </summary>
        [JsonProperty("item_name_length_limit")]
        public LengthLimit ItemNameLengthLimit { get => v_itemNameLengthLimit; set => v_itemNameLengthLimit = value; }

        /// <summary>
        /// The minimum limit and the maximum limit of item image count.
        /// </summary>
        [JsonProperty("item_image_count_limit")]
        public LengthLimit ItemImageCountLimit { get => v_itemImageCountLimit; set => v_itemImageCountLimit = value; }

        /// <summary>
        /// The minimum limit and the maximum limit of item description length.
        /// </summary>
        [JsonProperty("item_description_length_limit")]
        public LengthLimit ItemDescriptionLengthLimit { get => v_itemDescriptionLengthLimit; set => v_itemDescriptionLengthLimit = value; }

        /// <summary>
        /// The minimum limit and the maximum limit of tier variation name length.
        /// </summary>
        [JsonProperty("tier_variation_name_length_limit")]
        public LengthLimit TierVariationNameLengthLimit { get => v_tierVariationNameLengthLimit; set => v_tierVariationNameLengthLimit = value; }

        /// <summary>
        /// The minimum limit and the maximum limit of tier variation option length.
        /// </summary>
        [JsonProperty("tier_variation_option_length_limit")]
        public LengthLimit TierVariationOptionLengthLimit { get => v_tierVariationOptionLengthLimit; set => v_tierVariationOptionLengthLimit = value; }

        /// <summary>
        /// The maximum number of products. Request may return 0 if seller has no product limitations.
        /// </summary>
        [JsonProperty("item_count_limit")]
        public ItemCountLimit ItemCountLimit { get => v_itemCountLimit; set => v_itemCountLimit = value; }

        /// <summary>
        /// Description limitation for extended description
        /// </summary>
        [JsonProperty("extended_description_limit")]
        public ExtendedDescriptionLimit ExtendedDescriptionLimit { get => v_extendedDescriptionLimit; set => v_extendedDescriptionLimit = value; }
    }

    public class ItemMaxDimension
    {
        /// <summary>
        /// These fields are public but stay out of the JSON, because only the properties carry the
        /// JSON names.
        /// </summary>
        public int v_height;
        public int v_width;
        public int v_length;
        public string v_unit;
        public int v_dimensionSum;

        /// <summary>
        /// hight (cm)
        /// </summary>
        [JsonProperty("height")]
        public int Height { get => v_height; set => v_height = value; }

        /// <summary>
        /// width (cm)
        /// </summary>
        [JsonProperty("width")]
        public int Width { get => v_width; set => v_width = value; }

        /// <summary>
        /// length (cm)
        /// </summary>
        [JsonProperty("length")]
        public int Length { get => v_length; set => v_length = value; }

        /// <summary>
        /// Unit name
        /// </summary>
        [JsonProperty("unit")]
        public string Unit { get => v_unit; set => v_unit = value; }

        /// <summary>
        /// Dimension sum (H*2+W*2+L) (cm)
        /// </summary>
        [JsonProperty("dimension_sum")]
        public int DimensionSum { get => v_dimensionSum; set => v_dimensionSum = value; }
    }

    public class VolumeLimit {
        int v_itemMaxVolume;
        int v_itemMinVolume;

        /// <summary>
        /// Maximum volume of item. (cubic meter)
        /// </summary>
        [JsonProperty("item_max_volume")]
        public int ItemMaxVolume { get => v_itemMaxVolume; set => v_itemMaxVolume = value; }

        /// <summary>
        /// Minimum volume of item. (cubic meter)
        /// </summary>
        [JsonProperty("item_min_volume")]
        public int ItemMinVolume { get => v_itemMinVolume; set => v_itemMinVolume = value; }
    }

    public class WeightLimit {
        int v_itemMaxWeight;
        int v_itemMinWeight;
        /// <summary>
        /// Maximum weight of item. (kg)
        /// </summary>
        [JsonProperty("item_max_weight")]
        public int ItemMaxWeight { get => v_itemMaxWeight; set => v_itemMaxWeight = value; }
        /// <summary>
        /// Minimum weight of item. (kg)
        /// </summary>
        [JsonProperty("item_min_weight")]
        public int ItemMinWeight { get => v_itemMinWeight; set => v_itemMinWeight = value; }
    }

    public class SizeLogist
    {
        /// <summary>
        /// This is declared as a string even though the documented "no size" value is -1. A JSON
        /// number is converted to the string "-1", so compare it as text.
        /// </summary>
        string v_sizeId;
        string v_name;
        Double v_defaultPrice;

        /// <summary>
        /// Size_id is the unique ID of each size type. Size_id will return -1 when there are no predefined size types for this logistic channel
        /// </summary>
        [JsonProperty("size_id")]
        public string SizeId { get => v_sizeId; set => v_sizeId = value; }

        /// <summary>
        /// Predefined logistic channel Size types. This field will return when there are predefined size types according to the logistics channel
        /// </summary>
        [JsonProperty("name")]
        public string Name { get => v_name; set => v_name = value; }

        [JsonProperty("default_price")]
        public double DefaultPrice { get => v_defaultPrice; set => v_defaultPrice = value; }
    }

    public class LogisticsChannel
    {
        /// <summary>
        /// The JSON keys are taken from the properties. The public v_ fields are not mapped.
        /// </summary>
        public int v_logisticsChannelId;
        public string v_logisticsChannelName;
        public bool v_codEnabled;
        public bool v_enabled;
        public string v_feeType;
        public List<SizeLogist> v_sizeList;
        public WeightLimit v_weightLimit;
        public ItemMaxDimension v_itemMaxDimension;
        public bool v_preferred;
        public bool v_forceEnable;
        /// <summary>
        /// Channels that share a mask ID are the same channel offered online and offline. Group
        /// them by this value, not by LogisticsChannelId.
        /// </summary>
        public int v_maskChannelId;
        public string v_logisticsDescription;
        public VolumeLimit v_volumeLimit;

        /// <summary>
        /// Seller didn't fill in any shipping infomation. If you do not have a BDI account, please try again after your product is shipped and we will auto book shipment with BDI account.
        /// </summary>
        [JsonProperty("logistics_channel_id")]
        public int LogisticsChannelId { get => v_logisticsChannelId; set => v_logisticsChannelId = value; }
        /// <summary>
        /// Logistics channel name
        /// </summary>
        [JsonProperty("logistics_channel_name")]
        public string LogisticsChannelName { get => v_logisticsChannelName; set => v_logisticsChannelName = value; }

        /// <summary>
        /// Item is able to use this logistic or not.
        /// </summary>
        [JsonProperty("cod_enabled")]
        public bool CodEnabled { get => v_codEnabled; set => v_codEnabled = value; }

        /// <summary>
        /// Item is able to use this logistic or not.
        /// </summary>
        [JsonProperty("enabled")]
        public bool Enabled { get => v_enabled; set => v_enabled = value; }

        /// <summary>
        /// Item's shipping fee type
        /// </summary>
        [JsonProperty("fee_type")]
        public string FeeType { get => v_feeType; set => v_feeType = value; }

        /// <summary>
        /// This field will return when there are predefined size types.
        /// </summary>
        [JsonProperty("size_list")]
        public List<SizeLogist> SizeList { get => v_sizeList; set => v_sizeList = value; }

        /// <summary>
        /// This field will return when there are predefined size types.
        /// </summary>
        [JsonProperty("weight_limit")]
        public WeightLimit WeightLimit { get => v_weightLimit; set => v_weightLimit = value; }

        /// <summary>
        /// Product dimension.
        /// </summary>
        [JsonProperty("item_max_dimension")]
        public ItemMaxDimension ItemMaxDimension { get => v_itemMaxDimension; set => v_itemMaxDimension = value; }

        /// <summary>
        /// If the value is True, seller select this channel id and is offline 3PL.
        /// </summary>
        [JsonProperty("preferred")]
        public bool Preferred { get => v_preferred; set => v_preferred = value; }

        /// <summary>
        /// True or false
        /// </summary>
        [JsonProperty("force_enable")]
        public bool ForceEnable { get => v_forceEnable; set => v_forceEnable = value; }

        /// <summary>
        /// The mask_channel_id is the channel id masked to the level which has same channel id for online and on-offline. For LF-HK-SPX, the sub-channel has dependency relationship with the default channel.
        /// </summary>
        [JsonProperty("mask_channel_id")]
        public int MaskChannelId { get => v_maskChannelId; set => v_maskChannelId = value; }

        /// <summary>
        /// The logistic channel description provided by seller center and it will return dynamic message when user select 3-PL 
        /// </summary>
        [JsonProperty("logistics_description")]
        public string LogisticsDescription { get => v_logisticsDescription; set => v_logisticsDescription = value; }
        
        /// <summary>
        /// 	Limit the item volume for VN & TH Express.
        /// </summary>
        [JsonProperty("volume_limit")]
        public VolumeLimit VolumeLimit { get => v_volumeLimit; set => v_volumeLimit = value; }
    }

    /// <summary>
    /// The class name is spelled "Chanel"; the JSON key it maps to is still
    /// "logistics_channel_list".
    /// </summary>
    public class LogisticsChanelList
    {
        List<LogisticsChannel> v_logisticsChannelList;

        /// <summary>
        /// 	Product’s logistic info.
        /// </summary>
        [JsonProperty("logistics_channel_list")]
        public List<LogisticsChannel> LogisticsChannelList { get => v_logisticsChannelList; set => v_logisticsChannelList = value; }
    }


    /// <summary>
    /// Url maps to "image_url". The property name differs from the JSON key, so search for the JSON
    /// name when matching fields.
    /// </summary>
    public class ImageUrl
    {
        string v_imageUrlRegion;
        string v_imageUrl;
        /// <summary>
        /// The image region 
        /// </summary>
        [JsonProperty("image_url_region")]
        public string ImageUrlRegion { get => v_imageUrlRegion; set => v_imageUrlRegion = value; }

        /// <summary>
        /// Image URL with size be thumbnail size.
        /// </summary>
        [JsonProperty("image_url")]
        public string Url { get => v_imageUrl; set => v_imageUrl = value; }
    }



}
