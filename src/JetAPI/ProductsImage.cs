/*
 * Image upload payload for one product. The constructor takes every value, including the image
 * itself as a Base64 string, and stores each in the matching property, whose JsonProperty
 * attribute gives the English JSON key. The only change made to any input is on the product's
 * external id, where an empty string is replaced by null.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.JetAPI
{
    public class ProductsImage
    {
        private int v_idProdutct;
        private string v_externalId;
        private bool v_isPrincipal;
        private bool v_isAlternative;
        private VariationList v_variationList;
        private string v_externalIdImage;
        private string v_imageName;
        private string v_imageBase64Data;

        [JsonProperty("idProduct")]
        public int IdProdutoJet 
        {
            get { return v_idProdutct; }
            set { v_idProdutct = value; }
        }

        [JsonProperty("externalId")]
        public string IdProdutoLormero 
        {
            get { return v_externalId; }
            set { v_externalId = value; }
        }

        /// <summary>
        /// isPrincipal and isAlternative are independent flags; nothing here stops both being true
        /// or both being false.
        /// </summary>
        [JsonProperty("isPrincipal")]
        public bool ImagemPrincipal 
        {
            get { return v_isPrincipal; }
            set { v_isPrincipal = value; }
        }

        [JsonProperty("isAlternative")]
        public bool ImagemAlternativa 
        {
            get { return v_isAlternative; }
            set { v_isAlternative = value; }
        }

        [JsonProperty("variationList")]
        public VariationList ListaVariacao 
        {
            get { return v_variationList; }
            set { v_variationList = value; }
        }

        [JsonProperty("externalIdImage")]
        public string IdImagemLormero 
        {
            get { return v_externalIdImage; }
            set { v_externalIdImage = value; }
        }

        [JsonProperty("imageName")]
        public string NomeImagem 
        {
            get { return v_imageName; }
            set { v_imageName = value; }
        }

        /// <summary>
        /// Holds the whole encoded image, so the size of the serialized object grows with the
        /// image.
        /// </summary>
        [JsonProperty("imageBase64Data")]
        public string ImagemBase64 
        {
            get { return v_imageBase64Data; }
            set { v_imageBase64Data = value; }
        }
        

        public ProductsImage(int idProdutoJet, string idProduto, bool isPrincipal, bool isAlternative, VariationList listaVariacoes, string idImagem, string nomeImagem, string imagemBase64)
        {
            IdProdutoJet = idProdutoJet;
            // Turns both null and "" into null, so either input serializes the same way, as a JSON
            // null externalId rather than an empty string.
            IdProdutoLormero = string.IsNullOrEmpty(idProduto) ? null : idProduto;
            ImagemPrincipal = isPrincipal;
            ImagemAlternativa = isAlternative;
            ListaVariacao = listaVariacoes;
            IdImagemLormero = idImagem;
            NomeImagem = nomeImagem;
            ImagemBase64 = imagemBase64;
        }

        
    }
}
