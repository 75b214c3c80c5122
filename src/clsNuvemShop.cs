/*
 * Maps NuvemShop category, product and image JSON onto classes through Newtonsoft attributes, and
 * wraps the store calls for them. Each call method takes the same path. It writes a start log
 * entry through clsSystax, appends the resource path to the base URL, prefixes the app name with
 * "Your App Name " and the token with "bearer ", delegates to a new ConexaoNuvemShop, and tests
 * the returned text for "Erro". The methods report failure in different ways: BuscaCategorias,
 * BuscarProduto and DeletarProduto log and rethrow, CriarProduto and AtualizarProduto log and
 * return an error sentence, and CriarImagemProduto returns the raw response either way. No state
 * is shared between calls, since each call creates its own logger and connection.
 */
using System;
using System.Collections.Generic;
using lormero.Negocio.ConexaoNuvemShop;
using Newtonsoft.Json;


namespace lormero.Negocio
{

    /// <summary>
    /// Derives from clsBase and adds nothing of its own; the constructor body is empty.
    /// </summary>
    internal class clsNuvemShop : clsBase
    {
        public clsNuvemShop()
        {
           
        }
    }
    /// <summary>
    /// Category record filled by BuscaCategorias and also nested in ProductNuvemShop.Categories.
    /// Its localized text fields are objects that each carry a single "pt" string, so a JSON value
    /// such as {"pt":"Camisetas"} ends up in Name.Pt.
    /// </summary>
    public class RootCategoryNuvemShop
    {
        private int v_id;
        /// <summary>
        /// Nullable so that a null "parent" in the JSON deserializes to null; with a plain int,
        /// Newtonsoft would raise an error on the null.
        /// </summary>
        private int? v_parent;
        /// <summary>
        /// Holds only the ids of child categories, not nested objects, and stays null when the JSON
        /// omits the field.
        /// </summary>
        private List<int> v_subcategories;
        private string v_googleShoppingCategory;
        /// <summary>
        /// Non-nullable, so a missing created_at or updated_at leaves DateTime.MinValue.
        /// </summary>
        private DateTime v_createdAt;
        private DateTime v_updatedAt;
        private Name v_name;
        private Handle v_handle;
        private Description v_description;
        private SeoTitle v_seoTitle;
        private SeoDescription v_seoDescription;

        [JsonProperty(PropertyName = "id")]
        public int Id
        {
            get { return v_id;}
            set { v_id = value; }
        }
        
        [JsonProperty(PropertyName = "parent")]
        public int? Parent
        {
            get { return v_parent;}
            set { v_parent = value; }
        }
        
        [JsonProperty(PropertyName = "subcategories")]
        public List<int> Subcategories
        {
            get { return v_subcategories;}
            set { v_subcategories = value; }
        }
        
        [JsonProperty(PropertyName = "google_shopping_category")]
        public string GoogleShoppingCategory
        {
            get { return v_googleShoppingCategory;}
            set { v_googleShoppingCategory = value; }
        }
        
        [JsonProperty(PropertyName = "created_at")]
        public DateTime CreatedAt
        {
            get { return v_createdAt;}
            set { v_createdAt = value; }
        }
        
        [JsonProperty(PropertyName = "updated_at")]
        public DateTime UpdatedAt
        {
            get { return v_updatedAt;}
            set { v_updatedAt = value; }
        }
        
        [JsonProperty(PropertyName = "name")]
        public Name Name
        {
            get { return v_name;}
            set { v_name = value; }
        }
        
        [JsonProperty(PropertyName = "handle")]
        public Handle Handle
        {
            get { return v_handle;}
            set { v_handle = value; }
        }
        
        [JsonProperty(PropertyName = "description")]
        public Description Description
        {
            get { return v_description; }
            set { v_description = value; }
        }
        
        [JsonProperty(PropertyName = "seo_title")]
        public SeoTitle SeoTitle
        {
            get { return v_seoTitle;}
            set { v_seoTitle = value; }
        }
        
        [JsonProperty(PropertyName = "seo_description")]
        public SeoDescription SeoDescription
        {
            get { return v_seoDescription;}
            set { v_seoDescription = value; }
        }
        
        
        /// <summary>
        /// Fetches categories in one request and deserializes the body into a list. Only the
        /// parameters are used; the instance it is called on is neither read nor changed. urlAuth
        /// must already end with a separator, because "categories" is appended directly: a base
        /// ending in "/" becomes base + "categories".
        /// </summary>
        public List<RootCategoryNuvemShop> BuscaCategorias (string urlAuth, string yourAppName, string token)
        {
            clsSystax sys = new clsSystax();
            // Only assigned from a successful deserialization; a response body of the literal text
            // null would make this method return null.
            List<RootCategoryNuvemShop> categorias = null;
            // Written before the try, so the start entry is logged even when a later step fails,
            // and it records the URL before "categories" is appended.
            sys.RegistraLog("NuvemShop", (int) clsSystax.LogTipo.OPERACAO , DateTime.Now, "Início da busca de categorias", "OK", "Busca categorias",
                "Iniciando processo de busca de categorias.", "url: "+ urlAuth);
            try
            {
                ConexaoNuvemShop.ConexaoNuvemShop conn = new ConexaoNuvemShop.ConexaoNuvemShop();
                
                // urlAuth is reassigned here, so the success and exception entries below report
                // the full endpoint unless the failure happened before this line.
                urlAuth += "categories";
                // Both values are rebuilt locally. The app name gets its fixed prefix and the
                // token becomes "bearer " followed by the token, and both are then handed to the
                // connection.
                yourAppName = "Your App Name " + yourAppName;
                token = "bearer " + token;
                string retornoRequest = conn.SearchCategory(urlAuth, token, yourAppName, Int32.MinValue);
                
                // Failure is detected by a case-sensitive substring test on the whole response.
                // Any body containing "Erro" anywhere, including text with "Error" in it, is
                // turned into an exception that carries that text.
                if (retornoRequest.Contains("Erro"))
                {
                    throw new Exception(retornoRequest);
                }

                // Expects a JSON array. A single object or malformed text makes Newtonsoft throw,
                // and the catch below logs and rethrows that exception.
                categorias = JsonConvert.DeserializeObject<List<RootCategoryNuvemShop>>(retornoRequest);

                sys.RegistraLog("NuvemShop", (int) clsSystax.LogTipo.OPERACAO , DateTime.Now, "Busca de categorias", "OK", "Busca categorias",
                    "Categorias buscadas com sucesso.", "url: "+ urlAuth);

                return categorias;

            }
            catch (Exception e)
            {
                // Logs the message with the EXCEPTION type and "NOK". The bare throw that follows
                // keeps the original stack trace and still passes the exception to the caller.
                sys.RegistraLog("NuvemShop", (int) clsSystax.LogTipo.EXCEPTION, DateTime.Now, "Erro na busca de categorias", "NOK", "Erro ao buscar categorias", e.Message,
                    "url: "+ urlAuth);
                throw;
            }
        }
        
    }

    /// <summary>
    /// SeoTitle, SeoDescription, Description, Name and Handle all share this shape, a wrapper
    /// around the "pt" entry of a JSON object. Newtonsoft skips any other keys in that object by
    /// default when deserializing.
    /// </summary>
    public class SeoTitle
    {
        private string _pt;
        
        [JsonProperty(PropertyName = "pt")]
        public string Pt
        {
            get { return _pt;}
            set { _pt = value; }
        }
    }

    public class SeoDescription
    {
        private string _pt;
        
        [JsonProperty(PropertyName = "pt")]
        public string Pt
        {
            get { return _pt;}
            set { _pt = value; }
        }
    }

    public class Description
    {
        private string _pt;
        
        [JsonProperty(PropertyName = "pt")]
        public string Pt
        {
            get { return _pt;}
            set { _pt = value; }
        }
    }

    public class Name
    {
        private string _pt;
        
        [JsonProperty(PropertyName = "pt")]
        public string Pt
        {
            get { return _pt;}
            set { _pt = value; }
        }
    }

    public class Handle
    {
        private string _pt;
        
        [JsonProperty(PropertyName = "pt")]
        public string Pt
        {
            get { return _pt;}
            set { _pt = value; }
        }
    }

    /// <summary>
    /// Product as returned by BuscarProduto. Unlike ProductNS, its categories are full category
    /// objects and its SEO fields are "pt" wrappers. Name, handle and description are dictionaries,
    /// so every key of those JSON objects is kept, not just "pt".
    /// </summary>
    public class ProductNuvemShop
    {
        private int v_id;
        /// <summary>
        /// Backs CategoriesId, which is excluded from JSON, rather than the serialized Categories
        /// list.
        /// </summary>
        private List<int> v_categorias;
        private bool v_published;
        private bool v_freeShipping;
        private bool v_requires_shipping;
        private string v_brand;
        private string v_videoUrl;
        private string v_tags;
        private DateTime v_createdAt;
        private DateTime v_updateAt;
        private Dictionary<string, string> v_name;
        private Dictionary<string, string> v_handle;
        private Dictionary<string, string> v_description;
        private List<RootCategoryNuvemShop> v_categories;
        private List<ProductImage> v_images;
        private List<ProductVariant> v_variants;
        private List<Dictionary<string, string>> v_attributes;
        private SeoDescription v_seoDescription;
        private SeoTitle v_seoTitle;

        [JsonProperty(PropertyName = "id")]
        public int Id
        {
            get { return v_id;}
            set { v_id = value; }
        }
        
        [JsonProperty(PropertyName = "published")]
        public bool Published
        {
            get { return v_published; }
            set { v_published = value; }
        }
        
        [JsonProperty(PropertyName = "free_shipping")]
        public bool FreeShipping
        {
            get { return v_freeShipping; }
            set { v_freeShipping = value; }
        }
        
        [JsonProperty(PropertyName = "requires_shipping")]
        public bool RequiresShipping
        {
            get { return v_requires_shipping;}
            set { v_requires_shipping = value; }
        }
        
        [JsonProperty(PropertyName = "brand")]
        public string Brand
        {
            get { return v_brand;}
            set { v_brand = value; }
        }
        
        [JsonProperty(PropertyName = "video_url")]
        public string VideoUrl
        {
            get { return v_videoUrl; }
            set { v_videoUrl = value; }
        }
        
        [JsonProperty(PropertyName = "seo_title")]
        public SeoTitle SeoTitle
        {
            get{ return v_seoTitle;}
            set{ v_seoTitle = value;}
        }
        
        [JsonProperty(PropertyName = "seo_description")]
        public SeoDescription SeoDescription
        {
            get{return v_seoDescription;}
            set{v_seoDescription = value;}
        }
        
        [JsonProperty(PropertyName = "tags")]
        public string Tags
        {
            get { return v_tags; }
            set { v_tags = value; }
        }
        
        [JsonProperty(PropertyName = "created_at")]
        public DateTime CreatedAt
        {
            get { return v_createdAt;}
            set { v_createdAt = value; }
        }

        [JsonProperty(PropertyName = "updated_at")]
        public DateTime UpdatedAt
        {
            get { return v_updateAt; }
            set{ v_updateAt = value; }
        }
        
        [JsonProperty(PropertyName = "name")]
        public Dictionary<string, string> Name
        {
            get { return v_name; }
            set{ v_name = value; }
        }
        
        [JsonProperty(PropertyName = "handle")]
        public Dictionary<string, string> Handle
        {
            get{return v_handle; }
            set{v_handle = value; }
        }
        
        [JsonProperty(PropertyName = "description")]
        public Dictionary<string, string> Description
        {
            get { return v_description;}
            set { v_description = value; }
        }
        
        /// <summary>
        /// The getter creates an empty list on first read, so callers can Add without a null check,
        /// and serializing an unset product writes [] rather than null. Variants and CategoriesId
        /// behave the same way; Images and Attributes stay null until assigned.
        /// </summary>
        [JsonProperty(PropertyName = "categories")]
        public List<RootCategoryNuvemShop> Categories
        {
            get { return v_categories ?? (v_categories = new List<RootCategoryNuvemShop>()); }
            set { v_categories = value;}
        }
        
        [JsonProperty(PropertyName = "images")]
        public List<ProductImage> Images
        {
            get { return v_images; }
            set { v_images = value; }
        }
        
        [JsonProperty(PropertyName = "variants")]
        public List<ProductVariant> Variants
        {
            get { return v_variants ?? (v_variants = new List<ProductVariant>()); }
            set { v_variants = value; }
        }
        
        /// <summary>
        /// JsonIgnore excludes this in both directions: ids stored here are never sent and never
        /// filled from a response, so they exist only in memory.
        /// </summary>
        [JsonIgnore]
        public List<int> CategoriesId
        {
            get { return v_categorias ?? (v_categorias = new List<int>()); }
            set { v_categorias = value; }
        }
        
        [JsonProperty(PropertyName = "attributes")]
        public List<Dictionary<string, string>> Attributes
        {
            get { return v_attributes; }
            set { v_attributes = value; }
        }
        
        /// <summary>
        /// Static, unlike the other call methods, so no instance is needed. It looks a product up
        /// by SKU: "products/sku" is appended to the base, and codigoSku is passed to
        /// SearchProducts as a separate argument. The body is deserialized as a single product
        /// object, so an array response makes Newtonsoft throw, and that exception is logged and
        /// rethrown.
        /// </summary>
        public static ProductNuvemShop BuscarProduto(string urlAuth, string yourAppName, string token, string codigoSku)
        {
            clsSystax sys = new clsSystax();
            sys.RegistraLog("NuvemShop", (int) clsSystax.LogTipo.OPERACAO, DateTime.Now, "Início da busca do produto", "OK", "Buscar Produto",
                "Iniciando processo de busca do produto.", "url: " + urlAuth + " código Produto: " + codigoSku);
            
            try
            {
                ConexaoNuvemShop.ConexaoNuvemShop conn = new ConexaoNuvemShop.ConexaoNuvemShop();
                
                yourAppName = "Your App Name " + yourAppName;
                
                token = "bearer " + token;

                urlAuth += "products/sku";

                string retRequest = conn.SearchProducts(urlAuth, token, yourAppName, codigoSku);
                
                if (retRequest.Contains("Erro"))
                {
                    throw new Exception(retRequest);
                }
                
                ProductNuvemShop productNuvemShop = JsonConvert.DeserializeObject<ProductNuvemShop>(retRequest);

                sys.RegistraLog("NuvemShop", (int) clsSystax.LogTipo.OPERACAO, DateTime.Now, "Fim da busca do produto", "OK", "Buscar Produto",
                    "Fim do processo de busca do produto.", "url: " + urlAuth + " código Produto: " + codigoSku);

                return productNuvemShop;
            }
            catch (Exception e)
            {
                sys.RegistraLog("NuvemShop", (int) clsSystax.LogTipo.EXCEPTION, DateTime.Now, "Erro ao buscar produto", "NOK", "Erro ao buscar produto", e.Message,
                    "url: "+ urlAuth + " código Produto: " + codigoSku);
                throw;
            }
        }
    }
    /// <summary>
    /// Carries the same product fields as ProductNuvemShop, but "categories" serializes as a plain
    /// list of ids, and seo_title and seo_description serialize as plain strings instead of "pt"
    /// wrappers. Its call methods take the request body as a ready-made string and never read the
    /// instance's properties.
    /// </summary>
    public class ProductNS
    {
        private int v_id;
        private List<int> v_categorias;
        private bool v_published;
        private bool v_freeShipping;
        private bool v_requires_shipping;
        private string v_brand;
        private string v_videoUrl;
        private string v_seoTitle;
        private string v_seoDescription;
        private string v_tags;
        private DateTime v_createdAt;
        private DateTime v_updateAt;
        private Dictionary<string, string> v_name;
        private Dictionary<string, string> v_handle;
        private Dictionary<string, string> v_description; 
        private List<ProductImage> v_images;
        private List<ProductVariant> v_variants;
        private List<Dictionary<string, string>> v_attributes;
        
        [JsonProperty(PropertyName = "id")]
        public int Id
        {
            get { return v_id;}
            set { v_id = value; }
        }
        
        [JsonProperty(PropertyName = "published")]
        public bool Published
        {
            get { return v_published; }
            set { v_published = value; }
        }
        
        [JsonProperty(PropertyName = "free_shipping")]
        public bool FreeShipping
        {
            get { return v_freeShipping; }
            set { v_freeShipping = value; }
        }
        
        [JsonProperty(PropertyName = "requires_shipping")]
        public bool RequiresShipping
        {
            get { return v_requires_shipping;}
            set { v_requires_shipping = value; }
        }
        
        [JsonProperty(PropertyName = "brand")]
        public string Brand
        {
            get { return v_brand;}
            set { v_brand = value; }
        }
        
        [JsonProperty(PropertyName = "video_url")]
        public string VideoUrl
        {
            get { return v_videoUrl; }
            set { v_videoUrl = value; }
        }
        
        [JsonProperty(PropertyName = "seo_title")]
        public string SeoTitle
        {
            get{ return v_seoTitle;}
            set{ v_seoTitle = value;}
        }
        
        [JsonProperty(PropertyName = "seo_description")]
        public string SeoDescription
        {
            get{return v_seoDescription;}
            set{v_seoDescription = value;}
        }
        
        [JsonProperty(PropertyName = "tags")]
        public string Tags
        {
            get { return v_tags; }
            set { v_tags = value; }
        }
        
        [JsonProperty(PropertyName = "created_at")]
        public DateTime CreatedAt
        {
            get { return v_createdAt;}
            set { v_createdAt = value; }
        }

        [JsonProperty(PropertyName = "updated_at")]
        public DateTime UpdatedAt
        {
            get { return v_updateAt; }
            set{ v_updateAt = value; }
        }
        
        [JsonProperty(PropertyName = "name")]
        public Dictionary<string, string> Name
        {
            get { return v_name; }
            set{ v_name = value; }
        }
        
        [JsonProperty(PropertyName = "handle")]
        public Dictionary<string, string> Handle
        {
            get{return v_handle; }
            set{v_handle = value; }
        }
        
        [JsonProperty(PropertyName = "description")]
        public Dictionary<string, string> Description
        {
            get { return v_description;}
            set { v_description = value; }
        }
        
        /// <summary>
        /// The lazy getter means an instance that never sets categories still serializes
        /// "categories": [] instead of null.
        /// </summary>
        [JsonProperty(PropertyName = "categories")]
        public List<int> Categories
        {
            get { return v_categorias ?? (v_categorias = new List<int>()); }
            set { v_categorias = value;}
        }
        
        [JsonProperty(PropertyName = "images")]
        public List<ProductImage> Images
        {
            get { return v_images; }
            set { v_images = value; }
        }
        
        [JsonProperty(PropertyName = "variants")]
        public List<ProductVariant> Variants
        {
            get { return v_variants ?? (v_variants = new List<ProductVariant>()); }
            set { v_variants = value; }
        }
        
        [JsonProperty(PropertyName = "attributes")]
        public List<Dictionary<string, string>> Attributes
        {
            get { return v_attributes; }
            set { v_attributes = value; }
        }
        
        
        /// <summary>
        /// Sends bodyProduct to base + "products" and, on success, returns the raw response text.
        /// Failures are never thrown. Any exception, including the one raised for a body containing
        /// "Erro", is logged and returned as a sentence starting "Erro ao publicar produto", so
        /// callers must inspect the string. That sentence itself contains "Erro", so the same
        /// substring test tells success from failure.
        /// </summary>
        public string CriarProduto(string urlAuth, string yourAppName, string token, string bodyProduct)
        {
            clsSystax sys = new clsSystax();
            sys.RegistraLog("NuvemShop", (int)clsSystax.LogTipo.OPERACAO, DateTime.Now, "Início da criação de produto", "OK", "Cria produto",
                "Iniciando processo de criação de produto.", "url: " + urlAuth);
            
            try
            {
                ConexaoNuvemShop.ConexaoNuvemShop conn = new ConexaoNuvemShop.ConexaoNuvemShop();
                yourAppName = "Your App Name " + yourAppName;
                token = "bearer " + token;
                
                urlAuth += "products";
                
                string retornoReq = conn.CreateProduct(urlAuth, token, yourAppName, bodyProduct);

                if (retornoReq.Contains("Erro"))
                {
                    throw new Exception(retornoReq);
                }
                
                sys.RegistraLog("NuvemShop", (int)clsSystax.LogTipo.OPERACAO, DateTime.Now, "Produto criado com sucesso", "OK", "Cria produto",
                    "Produto publicado com sucesso na Nuvem Shop.", "url: " + urlAuth);

                return retornoReq;
            }
            catch (Exception e)
            {
                sys.RegistraLog("NuvemShop", (int)clsSystax.LogTipo.EXCEPTION, DateTime.Now, "Erro na criação de produto", "NOK", "Erro ao criar produto",
                    e.Message, "url: " + urlAuth);
                return "Erro ao publicar produto na Nuvem Shop. Detalhes: " + e.Message;
            }
        }

        /// <summary>
        /// Builds the URL with the product id inside it: codigoProduto "42" gives base +
        /// "products/42". On success the response body is discarded and a fixed confirmation
        /// sentence is returned. On failure an error sentence carrying the exception message is
        /// returned instead of throwing.
        /// </summary>
        public string AtualizarProduto(string urlAuth, string yourAppName, string token, string bodyUpdateProduct, string codigoProduto)
        {
            
            clsSystax sys = new clsSystax();
            sys.RegistraLog("NuvemShop", (int) clsSystax.LogTipo.OPERACAO, DateTime.Now, "Início da atualização de produto", "OK", "Atualizar produto",
                "Iniciando processo de atualização de produto.", "url: " + urlAuth);
            
            try
            {
                ConexaoNuvemShop.ConexaoNuvemShop conn = new ConexaoNuvemShop.ConexaoNuvemShop();
                yourAppName = "Your App Name " + yourAppName;
                token = "bearer " + token;

                urlAuth = urlAuth + "products/" + codigoProduto;

                string retornoReq = conn.UpdateProduct(urlAuth, token, yourAppName, bodyUpdateProduct);
                if (retornoReq.Contains("Erro"))
                {
                    throw new Exception(retornoReq);
                }
                
                sys.RegistraLog("NuvemShop", (int) clsSystax.LogTipo.OPERACAO, DateTime.Now, "Produto atualizado com sucesso", "OK", "Atualizar produto",
                    "Produto atualizado com sucesso na Nuvem Shop.", "url: " + urlAuth);

                
                return "Produto atualizado com sucesso na Nuvem Shop.";
            }
            catch (Exception e)
            {
                sys.RegistraLog("NuvemShop", (int) clsSystax.LogTipo.EXCEPTION, DateTime.Now, "Erro na atualização do produto", "NOK", "Erro ao atualizar produto",
                    e.Message, "url: " + urlAuth);
                return "Erro ao atualizar produto na Nuvem Shop. Detalhes: " + e.Message;
            }
        }

        /// <summary>
        /// Uses base + "products" as the URL and passes the integer id to DeleteProduct as its own
        /// argument, unlike AtualizarProduto, which puts the id in the URL. Returns the raw
        /// response on success. Unlike CriarProduto and AtualizarProduto, it rethrows after
        /// logging, so callers need their own try/catch.
        /// </summary>
        public string DeletarProduto(string urlAuth, string yourAppName, string token, int codigoProduto)
        {
            
            clsSystax sys = new clsSystax();
            sys.RegistraLog("NuvemShop", (int) clsSystax.LogTipo.OPERACAO, DateTime.Now, "Início da deleção do produto", "OK", "Deletar Produto",
                "Iniciando processo de deleção do produto.", "url: " + urlAuth + " código: " + codigoProduto);
            
            try
            {
                ConexaoNuvemShop.ConexaoNuvemShop conn = new ConexaoNuvemShop.ConexaoNuvemShop();
                yourAppName = "Your App Name " + yourAppName;
                token = "bearer " + token;

                urlAuth += "products";
                string retRequest = conn.DeleteProduct(urlAuth, token, yourAppName, codigoProduto);

                if (retRequest.Contains("Erro"))
                {
                    throw new Exception(retRequest);
                }
                
                // This success entry omits the product code, which the start and exception entries
                // both include.
                sys.RegistraLog("NuvemShop", (int) clsSystax.LogTipo.OPERACAO, DateTime.Now, "Produto deletado", "OK", "Deletar Produto",
                    "Produto deletado com sucesso.", "url: " + urlAuth);
                
                return retRequest;
            }
            catch (Exception e)
            {
                sys.RegistraLog("NuvemShop", (int) clsSystax.LogTipo.EXCEPTION, DateTime.Now, "Erro ao deletar produto", "NOK", "Erro ao deletar produto",
                    e.Message, "url: "+ urlAuth + " código: " + codigoProduto);
                throw;
            }
        }
    }

    /// <summary>
    /// Image payload in which only src, position, attachment and filename take part in JSON. Id,
    /// ProductId, the two timestamps and Alt are JsonIgnore, so they are never written to a request
    /// or filled from a response. They keep their defaults (0, DateTime.MinValue, null) unless code
    /// sets them.
    /// </summary>
    public class ProductImage
    {
        private int v_id;
        private string v_src;
        private int v_position;
        private int v_productId;
        private DateTime v_createdAt;
        private DateTime v_updateAt;
        private string v_alt;
        private string v_attachment;
        private string v_filename;

        [JsonIgnore]
        public int Id
        {
            get { return v_id; }
            set { v_id = value; }
        }
        
        [JsonProperty(PropertyName = "src")]
        public string Src
        {
            get { return v_src; }
            set { v_src = value; }
        }
        
        [JsonProperty(PropertyName = "position")]
        public int Position
        {
            get { return v_position; }
            set { v_position = value; }
        }
        
        [JsonIgnore]
        public int ProductId
        {
            get { return v_productId; }
            set { v_productId = value; }
        }
        
        [JsonIgnore]
        public DateTime CreatedAt
        {
            get { return v_createdAt; }
            set { v_createdAt = value; }
        }
        
        [JsonIgnore]
        public DateTime UpdatedAt
        {
            get { return v_updateAt; }
            set { v_updateAt = value; }
        }
        
        [JsonIgnore]
        public string Alt
        {
            get { return v_alt; }
            set { v_alt = value; }
        }
        
        [JsonProperty(PropertyName = "attachment")]
        public string Attachment
        {
            get { return v_attachment; }
            set { v_attachment = value; }
        }
        
        [JsonProperty(PropertyName = "filename")]
        public string FileName
        {
            get { return v_filename; }
            set { v_filename = value; }
        }

        /// <summary>
        /// Attaches an image to product codigoProduto by sending jsonImage through
        /// CreateImageProduct with base + "products". When the response contains "Erro", it neither
        /// throws nor logs an EXCEPTION entry; it only skips the success log and returns that text,
        /// so the caller must check it. Exceptions raised by the connection itself are logged and
        /// rethrown.
        /// </summary>
        public string CriarImagemProduto(string urlAuth, string yourAppName, string token, int codigoProduto, string jsonImage)
        {
            clsSystax sys = new clsSystax();
            sys.RegistraLog("NuvemShop", (int) clsSystax.LogTipo.OPERACAO, DateTime.Now, "Início da vinculação de imagem ao produto", "OK", "Criar Imagem Produto",
                "Iniciando processo de vinculação da imagem ao produto.", "url: " + urlAuth + " código produto: " + codigoProduto);
            
            try
            {
                ConexaoNuvemShop.ConexaoNuvemShop conn = new ConexaoNuvemShop.ConexaoNuvemShop();
                yourAppName = "Your App Name " + yourAppName;
                token = "bearer " + token;

                urlAuth += "products";
                string retornoRequest = conn.CreateImageProduct(urlAuth, token, yourAppName, codigoProduto, jsonImage);
                
                if (!retornoRequest.Contains("Erro"))
                {
                    sys.RegistraLog("NuvemShop", (int) clsSystax.LogTipo.OPERACAO, DateTime.Now, "Imagem vinculada ao produto", "OK", "Criar Imagem Produto",
                        "Imagem vinculada ao produto com sucesso.", "url: " + urlAuth);
                }

                return retornoRequest;
            }
            catch (Exception e)
            {
                sys.RegistraLog("NuvemShop", (int) clsSystax.LogTipo.EXCEPTION, DateTime.Now, "Erro ao vincular imagem ao produto", "NOK", "Erro ao vincular imagem ao produto",
                    e.Message, "url: "+ urlAuth + " código produto: " + codigoProduto);
                throw;
            }
        }
    }
}
