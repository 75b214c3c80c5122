/*
 * Models one marketplace category as Json.NET reads it, and fetches category data over HTTP.
 * buscaArvore walks the tree one level per call. With an empty code it lists the MLB site's root
 * categories; otherwise it loads one category and lists its children, or returns that category
 * itself marked as last when it has none. It sends the access token found in ds_login_webservice
 * for platform 11, the column into which Token places the access token before handing it to
 * clsECommerce.Incluir. buscaTodasCategorias calls the all-categories endpoint without
 * authentication and returns only the top-level name.
 */
using System;
using System.Collections.Generic;
using lormero;
using System.Data;
using System.Net;
using System.IO;
using Newtonsoft.Json;

namespace lormero.Negocio.MercadoLivreAPI
{
    /* 
        *  Objeto da categoria 
    */
    public class Category
    {
        private string v_category_id;
        private string v_category_name;
        private string v_category_picture;
        private string v_category_permalink;
        /// <summary>
        /// Holds the item count as text; a numeric JSON value is stored in its string form, so
        /// parse it before comparing.
        /// </summary>
        private string v_category_totalItemsInThisCategory;
        private List<PathFromRoot> v_category_pathFromRoot;
        private List<ChildrenCategory> v_category_childrenCategories;
        private string v_category_attributeTypes;
        private Settings v_category_settings;
        private string v_category_megaCategId;
        private bool v_category_attributable;
        private DateTime v_category_dateCreated;

        [Newtonsoft.Json.JsonProperty("id")]
        public string Id
        {
            get { return v_category_id; }
            set { v_category_id = value; }
        }

        [Newtonsoft.Json.JsonProperty("name")]
        public string Name
        {
            get { return v_category_name; }
            set { v_category_name = value; }
        }

        [Newtonsoft.Json.JsonProperty("picture")]
        public string Picture
        {
            get { return v_category_picture; }
            set { v_category_picture = value; }
        }

        [Newtonsoft.Json.JsonProperty("permalink")]
        public string Permalink
        {
            get { return v_category_permalink; }
            set { v_category_permalink = value; }
        }

        /// <summary>
        /// Maps total_items_in_this_category; null when the key is missing, since the property is a
        /// string rather than a number.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("total_items_in_this_category")]
        public string TotalItemsInThisCategory
        {
            get { return v_category_totalItemsInThisCategory; }
            set { v_category_totalItemsInThisCategory = value; }
        }

        [Newtonsoft.Json.JsonProperty("path_from_root")]
        public List<PathFromRoot> PathFromRoot
        {
            get { return v_category_pathFromRoot; }
            set { v_category_pathFromRoot = value; }
        }

        /// <summary>
        /// Left null when the response omits children_categories; buscaArvore reads its Count with
        /// no null check, so such a response ends in the wrapped exception there.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("children_categories")]
        public List<ChildrenCategory> ChildrenCategories
        {
            get { return v_category_childrenCategories; }
            set { v_category_childrenCategories = value; }
        }

        [Newtonsoft.Json.JsonProperty("attribute_types")]
        public string AttributeTypes
        {
            get { return v_category_attributeTypes; }
            set { v_category_attributeTypes = value; }
        }

        [Newtonsoft.Json.JsonProperty("settings")]
        public Settings Settings
        {
            get { return v_category_settings; }
            set { v_category_settings = value; }
        }

        [Newtonsoft.Json.JsonProperty("meta_categ_id")]
        public string MetaCategId
        {
            get { return v_category_megaCategId; }
            set { v_category_megaCategId = value; }
        }

        /// <summary>
        /// A JSON null here cannot be stored in a bool and makes deserialization throw; a missing
        /// key leaves false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("attributable")]
        public bool Attributable
        {
            get { return v_category_attributable; }
            set { v_category_attributable = value; }
        }

        /// <summary>
        /// Json.NET parses the date text into a DateTime; when the key is missing the value stays
        /// DateTime.MinValue.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("date_created")]
        public DateTime DateCreated
        {
            get { return v_category_dateCreated; }
            set { v_category_dateCreated = value; }
        }

        /// <summary>
        /// Returns one tree level as a DataTable with columns id, name and ultimo. To descend, call
        /// again with a row's id and name, since the name passed in becomes the prefix of each
        /// child name.
        /// </summary>
        public DataTable buscaArvore(string codigoCategoria, string nomeAnterior )
        {
            string url = string.Empty;
            // Only the empty string selects the root list; a null code takes the by-id branch.
            if (codigoCategoria == string.Empty)
            {
                url = "https://api.mercadolibre.com/sites/MLB/categories";
            }
            else
            {
                url = "https://api.mercadolibre.com/categories/" + codigoCategoria;
            }

            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "GET";

            clsECommerce ECommerce = new clsECommerce();

            // Loads stored web-service rows for platform 11, then the loop takes
            // ds_login_webservice from the first row whose cd_plataforma_ecommerce is 11; if none
            // matches, the header below carries a bare Bearer with no token.
            ECommerce.CarregaDadosWebService(11);

            string accessToken = string.Empty;

            if (ECommerce.DadosWebService.Rows.Count > 0)
            {
                for(int i = 0; i < ECommerce.DadosWebService.Rows.Count; i++)
                {
                    if(Convert.ToInt32(ECommerce.DadosWebService.Rows[i]["cd_plataforma_ecommerce"]) == 11)
                    {
                        accessToken = ECommerce.DadosWebService.Rows[i]["ds_login_webservice"].ToString();
                        break;
                    }
                }
            }

            request.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + accessToken);
            // Advertises compressed responses; AutomaticDecompression below makes the response
            // stream yield the decompressed JSON, so ReadToEnd gets plain text.
            request.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip,deflate");

            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

            // Only the request, read and parse steps are inside the try; errors from creating the
            // request or loading the token propagate unwrapped.
            try
            {
                WebResponse response = request.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader reader = new StreamReader(stream);
                string json = reader.ReadToEnd();
                reader.Close();
                response.Close();

                DataTable DtCategorias = new DataTable();

                DtCategorias.Columns.Add("id", typeof(string));
                DtCategorias.Columns.Add("name", typeof(string));
                // ultimo flags a leaf; the 0 and 1 written below are converted to false and true
                // by the bool column.
                DtCategorias.Columns.Add("ultimo", typeof(bool));

                if (codigoCategoria == string.Empty)
                {
                    // The root response must be a JSON array, read as CategoryBase since only id
                    // and name are used; every root row gets ultimo false, whether or not it has
                    // children.
                    List<CategoryBase> CategoriasRetorno = JsonConvert.DeserializeObject<List<CategoryBase>>(json);
                    for (int i = 0; i < CategoriasRetorno.Count; i++) // preenchendo o datatable com todas as categorias da raiz
                    {
                        DataRow NCategorias = DtCategorias.NewRow();

                        NCategorias["id"] = CategoriasRetorno[i].Id;
                        NCategorias["name"] = CategoriasRetorno[i].Name;
                        NCategorias["ultimo"] = 0;

                        DtCategorias.Rows.Add(NCategorias);
                    }
                }
                else
                {
                    Category CategoriasRetorno = JsonConvert.DeserializeObject<Category>(json);

                    if (CategoriasRetorno.ChildrenCategories.Count > 0)
                    {
                        for (int i = 0; i < CategoriasRetorno.ChildrenCategories.Count; i++) // preenchendo o datatable com todas as categorias abaixo do pai
                        {
                            DataRow NCategorias = DtCategorias.NewRow();

                            NCategorias["id"] = CategoriasRetorno.ChildrenCategories[i].Id;
                            // The fresh row's name is DBNull, which concatenates as empty text, so
                            // with nomeAnterior Casa and child Cozinha the stored name is Casa ->
                            // Cozinha.
                            NCategorias["name"] = NCategorias["name"] + nomeAnterior + " -> " + CategoriasRetorno.ChildrenCategories[i].Name;
                            NCategorias["ultimo"] = 0;

                            DtCategorias.Rows.Add(NCategorias);
                        }
                    }
                    else
                    {
                        // A category with no children yields one row holding its own id, the
                        // passed name unchanged and ultimo true, ending the descent.
                        DataRow NCategorias = DtCategorias.NewRow();

                        NCategorias["id"] = codigoCategoria;
                        NCategorias["name"] = NCategorias["name"] + nomeAnterior;
                        NCategorias["ultimo"] = 1;

                        DtCategorias.Rows.Add(NCategorias);
                    }
                }

                return DtCategorias;
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception carrying only the original message, so the
                // original type and stack trace are not kept.
                throw new Exception("Falha ao buscar árvore de categoria: " + ex.Message);
            }
        }

        /// <summary>
        /// Fetches the all-categories endpoint without an Authorization header, reads the whole
        /// body as one Category and returns its top-level name.
        /// </summary>
        public string buscaTodasCategorias()
        {
            string url = string.Empty;

            url = "https://api.mercadolibre.com/sites/MLB/categories/all";

            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "GET";
            request.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip,deflate");

            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

            try
            {
                WebResponse response = request.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader reader = new StreamReader(stream);
                string json = reader.ReadToEnd();
                reader.Close();
                response.Close();

                lormero.Negocio.MercadoLivreAPI.Category principal = JsonConvert.DeserializeObject<lormero.Negocio.MercadoLivreAPI.Category>(json);

                // If the body has no top-level name, Name is null and ToString throws, which the
                // catch turns into the wrapped exception.
                return principal.Name.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception("Falha ao buscar categoria: " + ex.Message);
            }
        }
    }
}
