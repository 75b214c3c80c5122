/*
 * Fetches brands from the VTEX catalog and creates brands there through the ConexaovTex
 * connection, and holds the JSON shapes used for that. BuscaMarcas and CriaMarca each build a new
 * clsSystax logger and a new connection, write a start log entry, call the connection, treat a
 * reply containing "Erro" as a failure, and deserialize the reply text with Newtonsoft.Json. They
 * handle failure differently: BuscaMarcas logs and rethrows, while CriaMarca returns null.
 * CreateBrandBody holds brand fields under the JSON names its attributes give.
 */
using lormero.Negocio;
using lormero.Negocio.ConexaovTex;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Policy;

namespace lormero.Negocio.VtexAPI
{
    public class BrandList
    {
        /// <summary>
        /// Backing field for Brand_list; it stays null until it is set directly or filled by
        /// deserialization.
        /// </summary>
        private List<lormero.Negocio.VtexAPI.Brand> v_id;

        /// <summary>
        /// Json.NET reads and writes this list under the key "id", so a payload such as
        /// {"id":[...]} fills it.
        /// </summary>
        [JsonProperty("id")]
        public List<lormero.Negocio.VtexAPI.Brand> Brand_list
        {
            get { return v_id; }
            set { v_id = value; }
        }

        /// <summary>
        /// Returns the deserialized brand list, with codigoMarca passed unchanged to SearchBrand.
        /// On any failure the error is logged and a new plain Exception carrying only the message
        /// is thrown, so callers cannot catch by the original exception type.
        /// </summary>
        public List<lormero.Negocio.VtexAPI.Brand> BuscaMarcas(string urlAuth, string chaveApi, string token, int codigoMarca)
        {
            clsSystax sys = new clsSystax();
            sys.RegistraLog("VTEX", 0, DateTime.Now, "Inicio de Busca de todas as marcas na Vtex", "OK", "Busca marcas", "Inicio do processo de buscar as marcas na Vtex.", $"url: {urlAuth}");

            try
            {
                lormero.Negocio.ConexaovTex.ConexaovTex conexao = new lormero.Negocio.ConexaovTex.ConexaovTex();
                var brandVtex = conexao.SearchBrand(urlAuth, chaveApi, token, codigoMarca);

                // A reply containing the substring "Erro" is thrown here so that the catch block
                // logs it, with the reply text as the message.
                if (brandVtex.Contains("Erro"))
                {
                    throw new Exception(brandVtex);
                }

                // An empty JSON array gives an empty list; a literal null reply gives null, which
                // is returned as is.
                List<lormero.Negocio.VtexAPI.Brand> brands = Newtonsoft.Json.JsonConvert.DeserializeObject<List<lormero.Negocio.VtexAPI.Brand>>(brandVtex);
                sys.RegistraLog("VTEX", 0, DateTime.Now, "Busca de todas as marcas", "OK", "Busca marcas", "Busca de marcas realizada com sucesso", $"url: {urlAuth}");
                return brands;
            }
            catch (Exception ex)
            {
                sys.RegistraLog("VTEX", 2, DateTime.Now, "Fim da busca de todas as marcas", "NOK", "Erro ao consultar as marcas", ex.Message, $"url: {urlAuth}");
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns the created brand deserialized from the reply, or null on failure. No exception
        /// leaves this method, so callers must check for null.
        /// </summary>
        public Brand CriaMarca(string urlAuth, string chaveApi, string token, string bodyRequest)
        {
            clsSystax sys = new clsSystax();
            sys.RegistraLog("VTEX", 0, DateTime.Now, "Inicio da criação da Marca", "OK", "Criação da Marca", "Inicio do processo de criação da marca na Vtex.", $"url: {urlAuth}");

            try
            {
                lormero.Negocio.ConexaovTex.ConexaovTex conexao = new lormero.Negocio.ConexaovTex.ConexaovTex();
                var createBrand = conexao.CreateBrand(urlAuth, chaveApi, token, bodyRequest);

                // An error reply returns null at once, so for this case the log holds only the
                // start entry and not the NOK entry that the catch block writes.
                if (createBrand.Contains("Erro"))
                {
                    return null;
                }

                var brand = Newtonsoft.Json.JsonConvert.DeserializeObject<Brand>(createBrand);
                sys.RegistraLog("VTEX", 0, DateTime.Now, "Criação da Marca VTEX", "OK", "Marca criada", "Marca inserida com sucesso na Vtex.", $"url: {urlAuth}");
                return brand;
            }
            catch (Exception ex)
            {
                // Exceptions from the connection or from deserialization end here. The second
                // RegistraLog argument is 2 on this path and 0 on the start and success paths.
                sys.RegistraLog("VTEX", 2, DateTime.Now, "Fim da Criação da marca", "NOK", "Erro ao criar marca na Vtex", ex.Message, $"url: {urlAuth}");
                return null;
            }
        }
    }

    /// <summary>
    /// Holds brand fields under the JSON keys given by each attribute. When a key is absent, Id
    /// defaults to 0, the flags to false and the strings to null.
    /// </summary>
    public class CreateBrandBody
    {
        private int v_id;
        private string v_name;
        private string v_text;
        private string v_keywords;
        private string v_siteTitle;
        private bool v_isActive;
        private bool v_menuHome;
        /// <summary>
        /// Score is kept as a string, so it is written as a JSON string rather than a number.
        /// </summary>
        private string v_score;
        private string v_linkId;

        [JsonProperty("Id")]
        public int Id
        {
            get { return v_id; }
            set { v_id = value; }
        }

        [JsonProperty("Name")]
        public string Name
        {
            get { return v_name; }
            set { v_name = value; }
        }

        [JsonProperty("Text")]
        public string Text
        {
            get { return v_text; }
            set { v_text = value; }
        }

        [JsonProperty("Keywords")]
        public string Keywords
        {
            get { return v_keywords; }
            set { v_keywords = value; }
        }

        [JsonProperty("SiteTitle")]
        public string SiteTitle
        {
            get { return v_siteTitle; }
            set { v_siteTitle = value; }
        }

        [JsonProperty("IsActive")]
        public bool IsActive
        {
            get { return v_isActive; }
            set { v_isActive = value; }
        }

        [JsonProperty("MenuHome")]
        public bool MenuHome
        {
            get { return v_menuHome; }
            set { v_menuHome = value; }
        }

        [JsonProperty("Score")]
        public string Score
        {
            get { return v_score; }
            set { v_score = value; }
        }

        [JsonProperty("LinkId")]
        public string LinkId
        {
            get { return v_linkId; }
            set { v_linkId = value; }
        }
    }
}
