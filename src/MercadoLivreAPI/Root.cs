/*
 * Wraps GET calls to the Mercado Libre REST API and holds the classes that Newtonsoft.Json fills
 * from the responses. Each request method builds a URL from the caller's arguments, sends the
 * access token as a Bearer header, reads the whole body as a string and deserializes it. A
 * listing's description comes back as plain text, or an empty string after any failure is logged.
 * The seller scan returns a PublicacaoRoot whose results list holds listing ids; buscaPublicacoes
 * then fetches each id again as ProductRoot entries, and buscaTodasPublicacoes hands back the
 * scroll_id needed to ask for the next page.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System;
using System.Net;
using System.IO;
using Newtonsoft.Json.Converters;
using lormero.Negocio;

namespace lormero.Negocio.MercadoLivreAPI {
    /// <summary>
    /// Serves two roles: its methods send the API requests, and its Code and Body properties are
    /// the shape of one entry in the items?ids= response, which is why buscaPublicacoes can
    /// deserialize that response straight into List&lt;ProductRoot&gt;.
    /// </summary>
    public class ProductRoot {
        /// <summary>
        /// Returns the PlainText field of the listing's description. Any exception, including the
        /// WebException that GetResponse raises for a non-success status, is logged and turned into
        /// string.Empty, so callers get the same empty result for a missing description and for a
        /// failed call.
        /// </summary>
        public string buscaDescricao(string token, string codigoAnuncio) {

            clsSystax clSysMeli = new clsSystax();
            string url = "https://api.mercadolibre.com/items/" + codigoAnuncio + "/description?api_version=2";
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "GET";
            // The token is sent unchanged after "Bearer ", so the caller has to pass a current
            // access token and not a full header value.
            request.Headers.Add("Authorization", "Bearer " + token);
            try {
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                Stream receiveStream = response.GetResponseStream();
                StreamReader readStream = new StreamReader(receiveStream);
                string json = readStream.ReadToEnd();
                // If the body is the JSON literal null, anuncio is null and reading PlainText
                // below throws; the catch block then logs it and returns string.Empty.
                description anuncio = JsonConvert.DeserializeObject<description>(json);
                readStream.Close();
                response.Close();
                return anuncio.PlainText;
            } catch (Exception e) {
                // Passes the exception message and the listing code to the log, so a failed lookup
                // can be traced back to the listing that caused it.
                clSysMeli.RegistraLog("ECOMMERCE MELI", 2, DateTime.Now, "Busca Descricao", "NOK", "Erro ao consultar Descrição da publicação", e.Message + " Descrição não encontrada.", "Código da Publicação: " + codigoAnuncio);
                return string.Empty;
            }

        }
        /// <summary>
        /// With a listing code, it makes one items?ids= request and returns its entries. Without
        /// one, it runs the seller scan and then calls itself once for each returned id. For
        /// example, a scan with 3 ids costs 4 requests, and the result lists are appended in the
        /// order the scan returned them.
        /// </summary>
        public List<ProductRoot> buscaPublicacoes(string token, string codigoAnuncio, string codigoAnunciante) {
            string url = string.Empty;
            if (!string.IsNullOrEmpty(codigoAnuncio)) {//Busca Anúncio
                url = "https://api.mercadolibre.com/items?ids=" + codigoAnuncio;
            } else {//Busca todas as Publicações do Cliente
                url = "https://api.mercadolibre.com/users/" + codigoAnunciante + "/items/search?search_type=scan";
            }
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "GET";
            request.Headers.Add("Authorization", "Bearer " + token);
            try {
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                Stream receiveStream = response.GetResponseStream();
                StreamReader readStream = new StreamReader(receiveStream);
                string json = readStream.ReadToEnd();
                readStream.Close();
                response.Close();
                // Only the single-listing branch returns an array of code/body entries; the scan
                // branch returns an object, so the two bodies need different target types.
                if (!string.IsNullOrEmpty(codigoAnuncio)) {
                    return JsonConvert.DeserializeObject<List<ProductRoot>>(json);
                }
                // The scan search returns an object whose results hold listing ids.
                PublicacaoRoot publicacao = JsonConvert.DeserializeObject<PublicacaoRoot>(json);
                List<ProductRoot> produto = new List<ProductRoot>();
                if (publicacao != null && publicacao.results != null) {
                    // Each id is non-empty in the recursive call, so it takes the items?ids=
                    // branch and does not scan again.
                    foreach (string id in publicacao.results) {
                        produto.AddRange(buscaPublicacoes(token, id, codigoAnunciante));
                    }
                }
                return produto;
            } catch (Exception e) {
                // Every failure, including one from a nested per-id call, comes back as a plain
                // Exception that carries only the original message.
                throw new Exception(e.Message);
            }
        }
        /// <summary>
        /// Fetches one page of the seller's scan search. The returned PublicacaoRoot carries
        /// scroll_id, which a caller passes back in to get the following page.
        /// </summary>
        public PublicacaoRoot buscaTodasPublicacoes(string token, string codigoAnunciante, string scroll_id) {
            string url = string.Empty;
            // Only an exact empty string starts a new scan. Any other value is appended as
            // scroll_id, and that includes null, which makes the query end in an empty scroll_id=.
            if (scroll_id != string.Empty) {
                url = "https://api.mercadolibre.com/users/" + codigoAnunciante + "/items/search?search_type=scan&scroll_id=" + scroll_id;//Busca com ScrollId
            } else {
                // limit=1000 is sent only on the request that starts a scan; continuation requests
                // send only the scroll_id.
                url = "https://api.mercadolibre.com/users/" + codigoAnunciante + "/items/search?search_type=scan&limit=1000";
            }
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "GET";
            request.Headers.Add("Authorization", "Bearer " + token);
            try {
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                Stream receiveStream = response.GetResponseStream();
                StreamReader readStream = new StreamReader(receiveStream);
                string json = readStream.ReadToEnd();
                PublicacaoRoot publicacao = JsonConvert.DeserializeObject<PublicacaoRoot>(json);
                readStream.Close();
                response.Close();
                return publicacao;

            } catch (Exception e) {
                throw new Exception(e.Message);
            }
        }
        /// <summary>
        /// Per-entry status code of the items?ids= response, paired with the listing data in Body.
        /// </summary>
        [JsonProperty("code")]
        public int Code {
            get {
                return v_code;
            }
            set {
                v_code = value;
            }
        }

        [JsonProperty("body")]
        public Product Body {
            get {
                return v_body;
            }
            set {
                v_body = value;
            }
        }

        private int v_code;
        private Product v_body;
    }
    /// <summary>
    /// Paging block of the scan search; total is the count the API reports, and limit is the page
    /// size it used.
    /// </summary>
    public class PublicacaoPaging {
        [JsonProperty("limit")]
        public int limit {
            get {
                return v_limit;
            }
            set {
                v_limit = value;
            }
        }

        [JsonProperty("total")]
        public int total {
            get {
                return v_total;
            }
            set {
                v_total = value;
            }
        }

        private int v_limit;
        private int v_total;
    }
    public class PublicacaoOrder {
        [JsonProperty("id")]
        public string id {
            get {
                return v_id;
            }
            set {
                v_id = value;
            }
        }

        [JsonProperty("name")]
        public string name {
            get {
                return v_name;
            }
            set {
                v_name = value;
            }
        }

        private string v_id;
        private string v_name;
    }
    /// <summary>
    /// id is typed object so that Newtonsoft keeps whatever JSON token type arrives, where
    /// PublicacaoOrder fixes its id as a string.
    /// </summary>
    public class PublicacaoAvailableOrder {
        [JsonProperty("id")]
        public object id {
            get {
                return v_id;
            }
            set {
                v_id = value;
            }
        }

        [JsonProperty("name")]
        public string name {
            get {
                return v_name;
            }
            set {
                v_name = value;
            }
        }

        private object v_id;
        private string v_name;
    }
    /// <summary>
    /// Response of the users/{id}/items/search scan, filled by both buscaPublicacoes and
    /// buscaTodasPublicacoes. results holds listing ids as strings, and scroll_id is the key that
    /// continues the scan.
    /// </summary>
    public class PublicacaoRoot {
        [JsonProperty("seller_id")]
        public string seller_id {
            get {
                return v_seller_id;
            }
            set {
                v_seller_id = value;
            }
        }

        [JsonProperty("query")]
        public string query {
            get {
                return v_query;
            }
            set {
                v_query = value;
            }
        }

        [JsonProperty("paging")]
        public PublicacaoPaging paging {
            get {
                return v_paging;
            }
            set {
                v_paging = value;
            }
        }

        [JsonProperty("scroll_id")]
        public string scroll_id {
            get {
                return v_scroll_id;
            }
            set {
                v_scroll_id = value;
            }
        }

        [JsonProperty("results")]
        public List<string> results {
            get {
                return v_results;
            }
            set {
                v_results = value;
            }
        }

        [JsonProperty("orders")]
        public List<PublicacaoOrder> orders {
            get {
                return v_orders;
            }
            set {
                v_orders = value;
            }
        }

        [JsonProperty("available_orders")]
        public List<PublicacaoAvailableOrder> available_orders {
            get {
                return v_available_orders;
            }
            set {
                v_available_orders = value;
            }
        }

        private string v_seller_id;
        private string v_query;
        private PublicacaoPaging v_paging;
        private string v_scroll_id;
        private List<string> v_results;
        private List<PublicacaoOrder> v_orders;
        private List<PublicacaoAvailableOrder> v_available_orders;
    }
    /// <summary>
    /// One id/name step of a category path as the API returns it.
    /// </summary>
    public class PathFromRoot {
        [JsonProperty("id")]
        public string Id {
            get {
                return v_pathFromRoot_id;
            }
            set {
                v_pathFromRoot_id = value;
            }
        }

        [JsonProperty("name")]
        public string Name {
            get {
                return v_pathFromRoot_name;
            }
            set {
                v_pathFromRoot_name = value;
            }
        }

        private string v_pathFromRoot_id;
        private string v_pathFromRoot_name;
    }
    /// <summary>
    /// A child category entry. TotalItemsInThisCategory is declared as a string, so a numeric JSON
    /// value is kept as text and must be parsed before any arithmetic.
    /// </summary>
    public class ChildrenCategory {
        [JsonProperty("id")]
        public string Id {
            get {
                return v_childrenCategory_id;
            }
            set {
                v_childrenCategory_id = value;
            }
        }

        [JsonProperty("name")]
        public string Name {
            get {
                return v_childrenCategory_name;
            }
            set {
                v_childrenCategory_name = value;
            }
        }

        [JsonProperty("total_items_in_this_category")]
        public string TotalItemsInThisCategory {
            get {
                return v_childrenCategory_totalItemsInThisCategory;
            }
            set {
                v_childrenCategory_totalItemsInThisCategory = value;
            }
        }

        private string v_childrenCategory_id;
        private string v_childrenCategory_name;
        private string v_childrenCategory_totalItemsInThisCategory;
    }
}
