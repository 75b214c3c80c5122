/*
 * Maps a brand JSON object to a class in which idBrand binds to IdMarcaJet and externalId binds to
 * IdMarcaLormero, both nullable integers, alongside the name, logo, featured flag and active flag.
 */
using Newtonsoft.Json;

namespace lormero.Negocio.JetAPI
{
    /// <summary>
    /// Has no parameterless constructor, so every new Brand is created through the six-argument
    /// constructor below.
    /// </summary>
    public class Brand
    {

        #region Private Fields

        private int? v_idBrand;
        private string v_name;
        private string v_logo;
        private bool v_featured;
        private int? v_externalId;
        private bool v_active;

        #endregion Private Fields

        #region Public Properties

        [JsonProperty("idBrand")]
        public int? IdMarcaJet { get => v_idBrand; set => v_idBrand = value; }

        [JsonProperty("name")]
        public string Name { get => v_name; set => v_name = value; }

        [JsonProperty("logo")]
        public string Logo { get => v_logo; set => v_logo = value; }

        [JsonProperty("featured")]
        public bool Featured { get => v_featured; set => v_featured = value; }

        [JsonProperty("externalId")]
        public int? IdMarcaLormero { get => v_externalId; set => v_externalId = value; }

        [JsonProperty("active")]
        public bool Ativo { get => v_active; set => v_active = value; }

        #endregion Public Properties

        #region Public Constructors

        /// <summary>
        /// Takes non-nullable ints for both identifiers, so an instance built here always has them
        /// set; for example, an id of 0 becomes IdMarcaJet 0 rather than null.
        /// </summary>
        public Brand(int id, string name, string logo, bool featured, int idMarca, bool active) {
            this.IdMarcaJet = id;
            this.Name = name;
            this.Logo = logo;
            this.Featured = featured;
            this.IdMarcaLormero = idMarca;
            this.Ativo = active;
        }

        #endregion Public Constructors
    }
}
