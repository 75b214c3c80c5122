/*
 * Maps a category JSON object that may contain a nested rootCategory of the same type, so a
 * category can point up to its root. idCategory binds to the numeric IdCategoriaJet, and the
 * string externalId binds to IdCategoriaLormero.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.JetAPI
{
    public class Category
    {
        #region Private Fields

        private int v_idCategory;
        private string v_name;
        private string v_level;
        private string v_image;
        private string v_link;
        private string v_externalId;
        private bool v_default;
        private bool v_active;
        /// <summary>
        /// Self-reference to another Category. It is null unless assigned, and the constructor
        /// never assigns it.
        /// </summary>
        private Category v_rootCategory;

        #endregion Private Fields

        #region Public Properties

        [JsonProperty("idCategory")]
        public int IdCategoriaJet { get => v_idCategory; set => v_idCategory = value; }

        [JsonProperty("name")]
        public string Name { get => v_name; set => v_name = value; }

        [JsonProperty("level")]
        public string Level { get => v_level; set => v_level = value; }

        [JsonProperty("image")]
        public string Imagem { get => v_image; set => v_image = value; }

        [JsonProperty("link")]
        public string Link { get => v_link; set => v_link = value; }

        [JsonProperty("default")]
        public bool Default { get => v_default; set => v_default = value; }

        [JsonProperty("externalId")]
        public string IdCategoriaLormero { get => v_externalId; set => v_externalId = value; }

        [JsonProperty("active")]
        public bool Ativo { get => v_active; set => v_active = value; }

        [JsonProperty("rootCategory")]
        public Category RootCategory { get => v_rootCategory; set => v_rootCategory = value; }

        #endregion Public Properties

        #region Public Constructors

        /// <summary>
        /// Sets seven of the nine properties, so Default stays false and RootCategory stays null
        /// until they are assigned afterwards. Note that id is the Jet identifier, while the sixth
        /// argument, idCategoria, is the string stored in IdCategoriaLormero.
        /// </summary>
        public Category(int id, string nome, string level, string imagem, string link, string idCategoria, bool ativo)
        {
            this.IdCategoriaJet = id;
            this.Name = nome;
            this.Level = level;
            this.IdCategoriaLormero = idCategoria;
            this.Imagem = imagem;
            this.Link = link;
            this.Ativo = ativo;
        }

        #endregion Public Constructors

    }
}
