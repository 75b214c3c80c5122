/*
 * Models the JSON exchanged with the Vtex platform and wraps the calls that use it.
 * Token.MontaRequest posts an app key and app token to the login path, reads the token from the
 * reply, and stores it against the matching e-commerce integration record. The RootCategory
 * methods fetch or create categories through ConexaovTex and log the start, the success and the
 * failure of each call via clsSystax. Category, Child, CreateCategoryBody and Brand only carry
 * data, with JsonProperty attributes fixing their JSON key names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using lormero.AcessoDados;
using lormero.Paginas;
using lormero.Negocio.Interfaces;
using Newtonsoft.Json;


namespace lormero.Negocio.VtexAPI
{
    /// <summary>
    /// Internal class with only an empty constructor, adding no members of its own to clsBase.
    /// </summary>
    class clsVtexAPI: clsBase
    {

        public clsVtexAPI()
        {

        }
    }

    /// <summary>
    /// Classe referente ao Token de inicalização da Vtex.
    /// </summary>
    public class Token : Ipadraopagina
    {
        #region Atributos
        /// <summary>
        /// The three fields back the keys of the login reply. All of them are strings, so expires
        /// is kept as received and is not parsed into a date here.
        /// </summary>
        private string v_authStatus;
        private string v_token;
        private string v_expires;
        #endregion

        #region Propriedades
        [JsonProperty("authStatus")]
        public string AuthStatus
        {
            get { return v_authStatus; }
            set { v_authStatus = value; }
        }
        /// <summary>
        /// The property is itself named token in lower case, and MontaRequest reads
        /// deserializedResponse.token, so renaming it also changes that call site.
        /// </summary>
        [JsonProperty("token")]
        public string token
        {
            get { return v_token; }
            set { v_token = value; }
        }
        [JsonProperty("expires")]
        public string Expires
        {
            get { return v_expires; }
            set { v_expires = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Monta uma conexão na plataforma Vtex e passa os parametros de coenxão para buscar o Token de autenticação.
        /// </summary>
        /// <param name="chaveWebservice">App Key informado no cadastro de plataforma.</param>
        /// <param name="identificadorWebservice">App Token informado no cadastro de plataforma</param>
        /// <param name="urlWebservice">Url informado como Retorno do Webservice no cadastro da plataforma.</param>
        public string MontaRequest(string chaveWebservice, string identificadorWebservice, string urlWebservice)
        {
            // The path is joined by plain concatenation, so a base URL that ends in a slash
            // produces a double slash before api.
            var url = String.Empty;
            url = urlWebservice + "/api/vtexid/apptoken/login";

            // RequestBody has no JsonProperty attributes, so Newtonsoft uses its property names as
            // keys, giving a body of the form {"appkey": ..., "apptoken": ...}.
            var request = new RequestBody(chaveWebservice, identificadorWebservice);

            var jsonBody = JsonConvert.SerializeObject(request);

            try
            {
                // Only a System.Net.WebException raised inside this try is wrapped by the catch
                // below. Any other exception, such as a JSON parse error or one from Incluir,
                // propagates unchanged.
                lormero.Negocio.ConexaovTex.ConexaovTex http = new ConexaovTex.ConexaovTex();
                string jsonResult = http.RequestToken(url, jsonBody);

                // Only the token member is read from the reply. If the reply lacks that key, token
                // is null and is still saved and returned.
                Token deserializedResponse = JsonConvert.DeserializeObject<Token>(jsonResult);
                var token = deserializedResponse.token;

                // Builds a table shaped like the integration-settings record so that
                // clsECommerce.Incluir can store the new token as ds_refresh_token. The column
                // order here must match the value order passed to dt.Rows.Add below.
                DataTable dt = new DataTable();
                dt.Columns.Add("cd_dados_integracao_ecommerce", typeof(Int32));
                dt.Columns.Add("ds_url_webservice", typeof(string));
                dt.Columns.Add("ds_login_webservice", typeof(string));
                dt.Columns.Add("ds_chave_webservice", typeof(string));
                dt.Columns.Add("ds_indentificador_webservice", typeof(string));
                dt.Columns.Add("ds_refresh_token", typeof(string));
                dt.Columns.Add("cd_plataforma_ecommerce", typeof(Int32));
                dt.Columns.Add("cd_centro_custo", typeof(Int32));

                clsECommerce eCommerceDados = new clsECommerce();
                // int.MinValue is this code's no-value sentinel. The loop below then scans
                // whatever rows DadosWebService holds after the load.
                eCommerceDados.CarregaDadosWebService(int.MinValue);

                // Takes the first record whose cd_plataforma_ecommerce equals 3 and breaks, so at
                // most one row is added. If no record matches, dt reaches Incluir with no rows.
                for(int i = 0; i<eCommerceDados.DadosWebService.Rows.Count;i++)
                {
                    if(Convert.ToInt32(eCommerceDados.DadosWebService.Rows[i]["cd_plataforma_ecommerce"]) == 3)
                    {
                        // The login, key and identifier come from the existing record, while the
                        // URL is the one passed in and ds_refresh_token receives the new token.
                        // cd_centro_custo is set to DBNull.
                        dt.Rows.Add(Convert.ToInt32(eCommerceDados.DadosWebService.Rows[i]["cd_dados_integracao_ecommerce"]),urlWebservice, eCommerceDados.DadosWebService.Rows[i]["ds_login_webservice"].ToString(),
                                                        eCommerceDados.DadosWebService.Rows[i]["ds_chave_webservice"].ToString(), eCommerceDados.DadosWebService.Rows[i]["ds_indentificador_webservice"].ToString(), token,
                                                        Convert.ToInt32(eCommerceDados.DadosWebService.Rows[i]["cd_plataforma_ecommerce"]), System.DBNull.Value);
                        break;
                    }
                }

                // CodigoUsuarioLogado is passed as the user for the save. The token is returned
                // only after Incluir completes, so an exception from Incluir means the caller
                // receives no token.
                clsECommerce.Incluir(dt, CodigoUsuarioLogado);
                return token;
            }
            catch (System.Net.WebException ex)
            {
                // The WebException is kept as InnerException, so its status and response remain
                // reachable by callers.
                throw new System.Exception("Ocorreu um erro ao solicitar o TOKEN na Vtex", ex);
            }
        }
        #endregion

        #region RequestBodyClasses

        /// <summary>
        /// Shape of the login request body, serialized directly by MontaRequest.
        /// </summary>
        public class RequestBody
        {
            /// <summary>
            /// The order of these fields does not affect the JSON. Newtonsoft orders the keys by
            /// property declaration, which puts appkey first.
            /// </summary>
            private string v_apptoken;
            private string v_appkey;

            public string appkey
            {
                get { return v_appkey; }
                set { v_appkey = value; }
            }
            public string apptoken
            {
                get { return v_apptoken; }
                set { v_apptoken = value; }
            }

            /// <summary>
            /// Metodo da Classe Token que seta a appKey e o appToken para construção do corpo de minha mensagem para requisição do Token.
            /// </summary>
            /// <param name="chave">AppKey provido pela cadastro da plataforma</param>
            /// <param name="chavetoken">AppToken provido pelo cadastro da plataforma</param>
            public RequestBody(string chave, string chavetoken)
            {
                appkey = chave;
                apptoken = chavetoken;
            }
        }
        #endregion
    }


    #region Classes Category


    #region GetTreeCategory
    /// <summary>
    /// Classe referente ao objeto categoria da Vtex.
    /// </summary>
    public class RootCategory
    {
        #region Atributos

        /// <summary>
        /// Fields for one top-level category node. v_title and v_metaTagDescription are public, so
        /// they can be reached directly as well as through Title and MetaTagDescription, but only
        /// the properties carry the JSON key names.
        /// </summary>
        private int v_categoria;
        private string v_name;
        private bool v_hasChildren;
        private string v_url;
        private List<Category> v_children;
        public string v_title;
        public string v_metaTagDescription;
        #endregion

        #region Propiedades
        /// <summary>
        /// The attributes fix the key names used when serializing: id, name, hasChildren, url and
        /// children are lower-case, while Title and MetaTagDescription are capitalized.
        /// </summary>
        [JsonProperty("id")]
        public int Id
        {
            get { return v_categoria; }
            set { v_categoria = value; }
        }
        [JsonProperty("name")]
        public string Name
        {
            get { return v_name; }
            set { v_name = value; }
        }
        [JsonProperty("hasChildren")]
        public bool HasChildren
        {
            get { return v_hasChildren; }
            set { v_hasChildren = value; }
        }
        [JsonProperty("url")]
        public string Url
        {
            get { return v_url; }
            set { v_url = value; }
        }
        /// <summary>
        /// The tree is typed by level: root nodes hold Category items, Category holds Child items,
        /// and Child holds Child items to any depth.
        /// </summary>
        [JsonProperty("children")]
        public List<Category> Children
        {
            get { return v_children; }
            set { v_children = value; }
        }

        [JsonProperty("Title")]
        public string Title
        {
            get { return v_title; }
            set { v_title = value; }
        }
        [JsonProperty("MetaTagDescription")]
        public string MetaTagDescription
        {
            get { return v_metaTagDescription; }
            set { v_metaTagDescription = value; }
        }

        #endregion

        #region Métodos
        /// <summary>
        /// Método de execução para fazer a busca das categorias na Vtex.
        /// </summary>
        /// <param name="urlAuth">Url da plataforma</param>
        /// <param name="chaveApi">Chave API da plataforma</param>
        /// <param name="token">Token da plataforma</param>
        /// <param name="codigoCategoria">Código da categoria para a busca, caso seja 0 será retornado todas as categorias principais.</param>
        public List<RootCategory> BuscaCategorias(string urlAuth, string chaveApi, string token, int codigoCategoria)
        {
            // A new clsSystax logger is created per call. Its arguments are positional, with 0
            // passed on the start and success entries and 2 on the failure entry.
            clsSystax Log = new clsSystax();
            List<RootCategory> categories = null;

            Log.RegistraLog("VTEX", 0, DateTime.Now, "Inicio de Busca de todas as categorias na Vtex",
                            "OK", "Busca categorias", "Inicio do processo de buscar as categorias na Vtex.", "url: " + urlAuth);

            try
            {
                lormero.Negocio.ConexaovTex.ConexaovTex http = new ConexaovTex.ConexaovTex();
                string jsonResult = http.SearchCategory(urlAuth, chaveApi, token, codigoCategoria);

                // Errors are recognized by text. A reply containing the case-sensitive substring
                // Erro is thrown as an exception whose message is the whole reply, and the catch
                // below logs it.
                if (jsonResult.Contains("Erro"))
                {
                    throw new System.Exception(jsonResult);
                }
                // The reply must be a JSON array at the top level because it is deserialized into
                // a list. A single object throws here and is logged as a failure.
                categories = JsonConvert.DeserializeObject<List<RootCategory>>(jsonResult);

                Log.RegistraLog("VTEX", 0, DateTime.Now, "Busca de todas as categorias",
                  "OK", "Busca categorias", "Busca de categorias realizada com sucesso", "url: " + urlAuth);

                return categories;
            }
            catch (Exception ex)
            {
                Log.RegistraLog("VTEX", 2, DateTime.Now, "Fim da busca de todas as categorias",
                                       "NOK", "Erro ao consultar as categorias", ex.Message, "url: " + urlAuth);

                // After logging, the failure is rethrown as a new Exception carrying only
                // ex.Message, so callers see the message but not the original exception type or an
                // InnerException.
                throw new System.Exception(ex.Message);
            }
        }
        /// <summary>
        /// Metodo responsável por construir o body da requisição e chamar o metodo de envio da mensagem para a criação da categoria.
        /// </summary>
        /// <param name="urlAuth">Url da plataforma.</param>
        /// <param name="keyToken">Chave da plataforma.</param>
        /// <param name="token">Token da plataforma.</param>
        /// <param name="bodyRequest">Json do corpo da requisição.</param>
        public RootCategory CriaCategoria(string urlAuth, string keyToken, string token, string bodyRequest)
        {
            clsSystax Log = new clsSystax();
            RootCategory categoria = null;

            Log.RegistraLog("VTEX", 0, DateTime.Now, "Inicio da criação da categoria",
                            "OK", "Criação de categoria", "Inicio do processo de criação das categorias na Vtex.", "url: " + urlAuth);

            try
            {
                lormero.Negocio.ConexaovTex.ConexaovTex http = new ConexaovTex.ConexaovTex();
                // bodyRequest must already be serialized JSON. This method neither builds nor
                // checks it.
                string jsonResult = http.CreateCategory(urlAuth, keyToken, token, bodyRequest);

                // The reply is read as a single RootCategory object, unlike the list expected by
                // BuscaCategorias.
                categoria = JsonConvert.DeserializeObject<RootCategory>(jsonResult);

                Log.RegistraLog("VTEX", 0, DateTime.Now, "Criação de categoria VTEX",
                               "OK", "Categoria criada", "Categoria inserida com sucesso na Vtex.", "url: " + urlAuth);

                return categoria;
            }
            catch (Exception ex)
            {

                Log.RegistraLog("VTEX", 2, DateTime.Now, "Fim da Criação de categoria",
                                       "NOK", "Erro ao criar categoria na Vtex", ex.Message, "url: " + urlAuth);

                // Unlike in BuscaCategorias, failures here are logged and swallowed. The caller
                // gets null and must check for it, and the exception survives only as the message
                // written to the log.
                return null;
            }
        }
        #endregion
    }
    #endregion
    #region Category

    /// <summary>
    /// Second level of the category tree. It has the same fields and JSON keys as RootCategory, but
    /// no fetch or create methods, and its children are typed as Child.
    /// </summary>
    public class Category
    {
        #region Atributos

        private int v_categoria;
        private string v_name;
        private bool v_hasChildren;
        private string v_url;
        private List<Child> v_children;
        public string v_title;
        public string v_metaTagDescription;
        #endregion

        #region Propiedades
        [JsonProperty("id")]
        public int Id
        {
            get { return v_categoria; }
            set { v_categoria = value; }
        }
        [JsonProperty("name")]
        public string Name
        {
            get { return v_name; }
            set { v_name = value; }
        }
        [JsonProperty("hasChildren")]
        public bool HasChildren
        {
            get { return v_hasChildren; }
            set { v_hasChildren = value; }
        }
        [JsonProperty("url")]
        public string Url
        {
            get { return v_url; }
            set { v_url = value; }
        }
        [JsonProperty("children")]
        public List<Child> Children
        {
            get { return v_children; }
            set { v_children = value; }
        }

        [JsonProperty("Title")]
        public string Title
        {
            get { return v_title; }
            set { v_title = value; }
        }
        [JsonProperty("MetaTagDescription")]
        public string MetaTagDescription
        {
            get { return v_metaTagDescription; }
            set { v_metaTagDescription = value; }
        }

        #endregion
    }
    #endregion

    #region CreateCategoryBody
    /// <summary>
    /// Request body for category creation, with every key capitalized. FatherCategoryId and Score
    /// are strings while GlobalCategoryId is an int, so Newtonsoft writes the first two as JSON
    /// strings. Properties left unset serialize as null or false, since Newtonsoft includes null
    /// values by default.
    /// </summary>
    public class CreateCategoryBody
    {
        #region Atributos
        private string v_name;
        private string v_fatherCategoryId;
        private string v_title;
        private string v_description;
        private string v_keywords;
        private bool v_isActive;
        private bool v_showInStoreFront;
        private bool v_showBrandFilter;
        private bool v_activeStoreFrontLink;
        private int v_globalCategoryId;
        private string v_stockKeepingUnitSelectionMode;
        private string v_score;
        #endregion

        #region Propriedades

        [JsonProperty("Name")]
        public string Name
        {
            get { return v_name; }
            set { v_name = value; }
        }
        [JsonProperty("FatherCategoryId")]
        public string FatherCategoryId
        {
            get { return v_fatherCategoryId; }
            set { v_fatherCategoryId = value; }
        }
        [JsonProperty("Title")]
        public string Title
        {
            get { return v_title; }
            set { v_title = value; }
        }
        [JsonProperty("Description")]
        public string Description
        {
            get { return v_description; }
            set { v_description = value; }
        }
        [JsonProperty("Keywords")]
        public string Keywords
        {
            get { return v_keywords; }
            set { v_keywords = value; }
        }
        [JsonProperty("IsActive")]
        public bool IsActive
        {
            get { return v_isActive; }
            set { v_isActive = value; }
        }
        [JsonProperty("ShowInStoreFront")]
        public bool ShowInStoreFront
        {
            get { return v_showInStoreFront; }
            set { v_showInStoreFront = value; }
        }
        [JsonProperty("ShowBrandFilter")]
        public bool ShowBrandFilter
        {
            get { return v_showBrandFilter; }
            set { v_showBrandFilter = value; }
        }
        [JsonProperty("ActiveStoreFrontLink")]
        public bool ActiveStoreFrontLink
        {
            get { return v_activeStoreFrontLink; }
            set { v_activeStoreFrontLink = value; }
        }
        [JsonProperty("GlobalCategoryId")]
        public int GlobalCategoryId
        {
            get { return v_globalCategoryId; }
            set { v_globalCategoryId = value; }
        }
        [JsonProperty("StockKeepingUnitSelectionMode")]
        public string StockKeepingUnitSelectionMode
        {
            get { return v_stockKeepingUnitSelectionMode; }
            set { v_stockKeepingUnitSelectionMode = value; }
        }
        [JsonProperty("Score")]
        public string Score
        {
            get { return v_score; }
            set { v_score = value; }
        }

        #endregion
    }
    #endregion

    #region Child
    /// <summary>
    /// Self-referencing node for every level below Category. Children is a List&lt;Child&gt;, so
    /// any nesting depth deserializes into this one type, and the list stays null when the key is
    /// absent.
    /// </summary>
    public class Child
    {
        private int v_categoria;
        private string v_name;
        private bool v_hasChildren;
        private string v_url;
        private List<Child> v_children;
        public string v_title;
        public string v_metaTagDescription;
        #region Propiedades
        [JsonProperty("id")]
        public int Id
        {
            get { return v_categoria; }
            set { v_categoria = value; }
        }
        [JsonProperty("name")]
        public string Name
        {
            get { return v_name; }
            set { v_name = value; }
        }
        [JsonProperty("hasChildren")]
        public bool HasChildren
        {
            get { return v_hasChildren; }
            set { v_hasChildren = value; }
        }
        [JsonProperty("url")]
        public string Url
        {
            get { return v_url; }
            set { v_url = value; }
        }
        [JsonProperty("children")]
        public List<Child> Children
        {
            get { return v_children; }
            set { v_children = value; }
        }

        [JsonProperty("Title")]
        public string Title
        {
            get { return v_title; }
            set { v_title = value; }
        }
        [JsonProperty("MetaTagDescription")]
        public string MetaTagDescription
        {
            get { return v_metaTagDescription; }
            set { v_metaTagDescription = value; }
        }
        #endregion
    }
    #endregion
    #endregion 

    #region Classes Brands
    #region Brands
    /// <summary>
    /// Classe referente ao objeto marca da Vtex.
    /// </summary>
    public class Brand
    {
        #region Atributos

        /// <summary>
        /// Id is a long, unlike the int ids of the category types. The Portuguese property names
        /// Nome, Titulo and MetaTagDescricao map onto lower-case English keys through the
        /// attributes.
        /// </summary>
        private long v_Id;
        private string v_nome;
        private bool v_isActive;
        private string v_título;
        private string v_metaTagDescricao;
        private string v_imageUrl;
        #endregion

        #region Propiedades
        [JsonProperty("id")]
        public long Id
        {
            get { return v_Id; }
            set { v_Id = value; }
        }
        [JsonProperty("name")]
        public string Nome
        {
            get { return v_nome; }
            set { v_nome = value; }
        }
        [JsonProperty("isActive")]
        public bool IsActive
        {
            get { return v_isActive; }
            set { v_isActive = value; }
        }
        [JsonProperty("title")]
        public string Titulo
        {
            get { return v_título; }
            set { v_título = value; }
        }
        [JsonProperty("metaTagDescription")]
        public string MetaTagDescricao
        {
            get { return v_metaTagDescricao; }
            set { v_metaTagDescricao = value; }
        }
        [JsonProperty("imageUrl")]
        public string ImageUrl
        {
            get { return v_imageUrl; }
            set { v_imageUrl = value; }
        }
        #endregion
    }
    #endregion
    #endregion
}
