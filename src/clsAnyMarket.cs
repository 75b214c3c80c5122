/*
 * Holds the AnyMarket integration pieces: a fixed table of order status codes, JSON-mapped
 * category classes, and a lookup of connection settings. ObterConfiguracao reads the e-commerce
 * web-service rows and returns the first one whose platform code is 18, as an AnyMarketConfig. A
 * caller can pass that config's Url, Plataforma and Token into BuscaCategorias. BuscaCategorias
 * sends them to the connection class, checks the raw response, and deserializes it into
 * CategoryAnyMarket objects. It logs through clsSystax at the start, on success and on failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;
using lormero.Negocio.ConexaoAnyMarket;

namespace lormero.Negocio
{
    public class clsAnyMarket
    {
        #region CategoryAnyMarket

        /// <summary>
        /// Pairs a display name with a two-digit code string and a numeric display order.
        /// </summary>
        public class StatusCodeOrder
        {
            public string Nome;
            public string Code;
            public int Ordem;

            public StatusCodeOrder(string nome, string code, int ordem)
            {
                this.Nome = nome;
                this.Code = code;
                this.Ordem = ordem;
            }

            #region Busca status code do pedido

            /// <summary>
            /// Builds a new list on every call, with five entries whose codes run from "01" to "05"
            /// and whose Ordem matches the numeric value of the code.
            /// </summary>
            public static List<StatusCodeOrder> BuscaStatusCode()
            {
                List<StatusCodeOrder> list = new List<StatusCodeOrder>();
                list.Add(new StatusCodeOrder("Faturado","01",1));
                list.Add(new StatusCodeOrder("Enviado -  Em Transito", "02", 2));
                list.Add(new StatusCodeOrder("Concluido", "03", 3));
                list.Add(new StatusCodeOrder("Cancelado", "04", 4));
                list.Add(new StatusCodeOrder("Pago", "05", 5));
                return list;
            }

            /// <summary>
            /// Flattens the status list into a two-column table with a "status" column for the name
            /// and an "id" column for the code.
            /// </summary>
            public static DataTable ToDataTable()
            {
                DataTable tempListStatusOrder = new DataTable();

                tempListStatusOrder.Columns.Add("status", typeof(string));
                tempListStatusOrder.Columns.Add("id", typeof(int));

                List<StatusCodeOrder> listStatusOrder = BuscaStatusCode();

                foreach (var item in listStatusOrder)
                {
                    // The code string is parsed to int, so leading zeros are dropped: "04" becomes
                    // id 4. A code that is not numeric would make Convert.ToInt32 throw
                    // FormatException.
                    tempListStatusOrder.Rows.Add(item.Nome, Convert.ToInt32(item.Code));
                }

                return tempListStatusOrder;
            }

            #endregion
        }
        /// <summary>
        /// Maps one category object of the API's JSON through the JsonProperty names. Parent and
        /// Children are deserialized into their own classes, shown below.
        /// </summary>
        public class CategoryAnyMarket
        {
            private int v_id;
            [JsonProperty("id")]
            public int Id
            {
                get { return v_id; }
                set { v_id = value; }
            }

            private string v_name;
            [JsonProperty("name")]
            public string Name
            {
                get { return v_name; }
                set { v_name = value; }
            }

            private string v_path;
            [JsonProperty("path")]
            public string Path
            {
                get { return v_path; }
                set { v_path = value; }
            }

            private ParentCategory v_parent;
            [JsonProperty("parent")]
            public ParentCategory Parent
            {
                get { return v_parent; }
                set { v_parent = value; }
            }

            private string v_partnerId;
            [JsonProperty("partnerId")]
            public string PartnerId
            {
                get { return v_partnerId; }
                set { v_partnerId = value; }
            }

            private decimal v_priceFactor;
            [JsonProperty("priceFactor")]
            public decimal PriceFactor
            {
                get { return v_priceFactor; }
                set { v_priceFactor = value; }
            }

            private string v_definitionPriceScope;
            [JsonProperty("definitionPriceScope")]
            public string DefinitionPriceScope
            {
                get { return v_definitionPriceScope; }
                set { v_definitionPriceScope = value; }
            }

            private List<ChildCategory> v_children;
            [JsonProperty("children")]
            public List<ChildCategory> Children
            {
                get { return v_children; }
                set { v_children = value; }
            }

            /// <summary>
            /// Uses no instance state, so any instance can run it. It returns the deserialized
            /// list, or throws a wrapped exception after writing an error log entry. Note the
            /// argument order: SearchCategory receives the token before the platform value,
            /// although this method takes them the other way round.
            /// </summary>
            public List<CategoryAnyMarket> BuscaCategorias(string urlAuth, string plataforma, string token, int codigoCategoria)
            {
                List<CategoryAnyMarket> categorias = null;
                clsSystax objLog = new clsSystax();
                objLog.RegistraLog("Any Market", 0, DateTime.Now, "Início da busca de categorias", "OK", "Busca categorias",
                    "Iniciando processo de busca de categorias.", $"url: {urlAuth}");
                try
                {
                    ConexaoAnyMarket.ConexaoAnyMarket connection = new ConexaoAnyMarket.ConexaoAnyMarket();
                    string result = connection.SearchCategory(urlAuth,token,plataforma,codigoCategoria);
                    // A null or empty body counts as a failure before any parsing is tried.
                    if (string.IsNullOrEmpty(result))
                    {
                        throw new Exception("Resposta da API vazia.");
                    }
                    // This is a plain, case-sensitive substring test, so any response text that
                    // contains "Erro" anywhere is treated as an API error.
                    if (result.Contains("Erro"))
                    {
                        throw new Exception("Erro retornado pela API: " + result);
                    }

                    // The body must be a JSON array. A single object or malformed JSON makes
                    // Newtonsoft throw, and that exception ends up in the catch below.
                    categorias = JsonConvert.DeserializeObject<List<CategoryAnyMarket>>(result);
                    objLog.RegistraLog("Any Market", 0, DateTime.Now, "Busca de categorias", "OK", "Busca categorias",
                        "Categorias buscadas com sucesso.", $"url: {urlAuth}");
                    return categorias;
                }
                catch (Exception ex)
                {
                    // Level 2 and status "NOK" mark the failure entry, while the start and success
                    // entries use 0 and "OK".
                    objLog.RegistraLog(
                        "Any Market", 
                        2, 
                        DateTime.Now, 
                        "Erro na busca de categorias", 
                        "NOK", 
                        "Erro ao buscar categorias", 
                        ex.Message, 
                        $"url: {urlAuth}");
                    // The exceptions thrown above for an empty or "Erro" response are also caught
                    // here, so they are logged and wrapped as well. For example, the message
                    // becomes "Erro ao buscar categorias da AnyMarket: Erro retornado pela API:
                    // ..." and keeps the original as InnerException.
                    throw new Exception("Erro ao buscar categorias da AnyMarket: " + ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Carries only the parent's id and partnerId, not a full category.
        /// </summary>
        public class ParentCategory
        {
            private int v_id;
            [JsonProperty("id")]
            public int Id
            {
                get { return v_id; }
                set { v_id = value; }
            }

            private string v_partnerId;
            [JsonProperty("partnerId")]
            public string PartnerId
            {
                get { return v_partnerId; }
                set { v_partnerId = value; }
            }
        }

        /// <summary>
        /// Has the same fields as CategoryAnyMarket except Parent and Children. Because of that,
        /// deserialization keeps only one level of children below each top-level category.
        /// </summary>
        public class ChildCategory
        {
            private int v_id;
            [JsonProperty("id")]
            public int Id
            {
                get { return v_id; }
                set { v_id = value; }
            }

            private string v_name;
            [JsonProperty("name")]
            public string Name
            {
                get { return v_name; }
                set { v_name = value; }
            }

            private string v_path;
            [JsonProperty("path")]
            public string Path
            {
                get { return v_path; }
                set { v_path = value; }
            }

            
            private string v_partnerId;
            [JsonProperty("partnerId")]
            public string PartnerId
            {
                get { return v_partnerId; }
                set { v_partnerId = value; }
            }

            private decimal v_priceFactor;
            [JsonProperty("priceFactor")]
            public decimal PriceFactor
            {
                get { return v_priceFactor; }
                set { v_priceFactor = value; }
            }

            private string v_definitionPriceScope;
            [JsonProperty("definitionPriceScope")]
            public string DefinitionPriceScope
            {
                get { return v_definitionPriceScope; }
                set { v_definitionPriceScope = value; }
            }
        }

        
        #endregion
        /// <summary>
        /// A plain holder for the three connection values. It is filled only by ObterConfiguracao.
        /// </summary>
        public class AnyMarketConfig
        {
            private string v_url;
            public string Url
            {
                get { return v_url; }
                set { v_url = value; }
            }


            private string v_plataforma;
            public string Plataforma
            {
                get { return v_plataforma; }
                set { v_plataforma = value; }
            }

            private string v_token;
            public string Token
            {
                get { return v_token; }
                set { v_token = value; }
            }

            public AnyMarketConfig()
            {
                
            }
        }

        /// <summary>
        /// Loads every web-service row by passing int.MinValue to CarregaDadosWebService, then
        /// scans those rows in order. The first row with cd_plataforma_ecommerce equal to 18 wins,
        /// and the break ignores any later matches.
        /// </summary>
        public static AnyMarketConfig ObterConfiguracao()
        {
            clsECommerce objEcommerce = new clsECommerce();
            objEcommerce.CarregaDadosWebService(int.MinValue);

            AnyMarketConfig config = null;
            foreach (DataRow item in objEcommerce.DadosWebService.Rows)
            {
                if (Convert.ToInt32(item["cd_plataforma_ecommerce"]) == 18)
                {
                    // The columns map crosswise: ds_url_webservice goes to Url,
                    // ds_chave_webservice to Plataforma, and ds_login_webservice to Token. A
                    // DBNull in any of them becomes an empty string through ToString rather than
                    // null.
                    config = new AnyMarketConfig
                    {
                        Url = item["ds_url_webservice"].ToString(),
                        Plataforma = item["ds_chave_webservice"].ToString(),
                        Token = item["ds_login_webservice"].ToString()
                    };
                    break; 
                }
            }

            // When no row matches, the method throws, so callers never receive a null config.
            if (config == null)
            {
                throw new Exception("Configuração da plataforma AnyMarket não encontrada.");
            }

            return config;
        }

        
    }

    
}
