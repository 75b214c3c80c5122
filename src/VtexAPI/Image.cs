/*
 * Represents one image of a SKU and publishes it through ConexaovTex.CreateFileSKU.
 * PublicaImagemSku writes a start log entry, sends the prepared body for the given SKU id,
 * deserializes the reply into a new Image and reports that image's IsMain flag, logging either
 * success or failure.
 */
using lormero.Negocio;
using lormero.Negocio.ConexaovTex;
using Newtonsoft.Json;
using System;
using System.Security.Policy;

namespace lormero.Negocio.VtexAPI
{
    public class Image
    {
        /// <summary>
        /// Nullable, so a missing id stays null instead of becoming 0.
        /// </summary>
        private int? v_id;
        private bool v_isMain;
        private string v_label;
        private string v_name;
        private string v_text;
        private string v_url;

        [JsonProperty("Id")]
        public int? Id
        {
            get { return v_id; }
            set { v_id = value; }
        }

        [JsonProperty("IsMain")]
        public bool IsMain
        {
            get { return v_isMain; }
            set { v_isMain = value; }
        }

        [JsonProperty("Label")]
        public string Label
        {
            get { return v_label; }
            set { v_label = value; }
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

        [JsonProperty("Url")]
        public string Url
        {
            get { return v_url; }
            set { v_url = value; }
        }

        /// <summary>
        /// Returns the IsMain flag of the image described in the reply, not whether the call
        /// succeeded: a successful reply for a non-main image also gives false. Any exception is
        /// logged and turned into false, including the one thrown when a null deserialization
        /// result reaches imagem.IsMain.
        /// </summary>
        public bool PublicaImagemSku(string urlAuth, string keyToken, string token, string bodyRequest, int SkuId)
        {
            clsSystax sys = new clsSystax();
            sys.RegistraLog("VTEX", 0, DateTime.Now, "Inicio da publicação de imagem ao SKU VTEX", "OK", "Publicação de Imagem ao SKU", "Inicio do processo de publicação de imagem ao SKU na VTEX.", $"SKU Id: {SkuId}");
            
            try
            {
                lormero.Negocio.ConexaovTex.ConexaovTex conexao = new lormero.Negocio.ConexaovTex.ConexaovTex();
                // The reply goes straight to the deserializer. Text that is not valid JSON throws
                // there, lands in the catch and makes the method return false.
                string imagemVtex = conexao.CreateFileSKU(urlAuth, keyToken, token, bodyRequest, SkuId);
                
                lormero.Negocio.VtexAPI.Image imagem = Newtonsoft.Json.JsonConvert.DeserializeObject<lormero.Negocio.VtexAPI.Image>(imagemVtex);
                sys.RegistraLog("VTEX", 0, DateTime.Now, "Publicação de Imagem ao SKU", "OK", "Publicação de Imagem ao SKU", "Publicação de Imagem ao SKU realizada com sucesso", $"SKU Id: {SkuId}, Imagem Principal: {imagem.IsMain}");
                
                return imagem.IsMain;
            }
            catch (Exception ex)
            {
                sys.RegistraLog("VTEX", 2, DateTime.Now, "Fim da publicação de imagem ao SKU", "NOK", "Erro ao vincular imagem ao SKU na plataforma", ex.Message, $"SKU Id: {SkuId}");
                return false;
            }
        }
    }
}
