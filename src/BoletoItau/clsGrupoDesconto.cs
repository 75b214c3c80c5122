using Newtonsoft.Json;

namespace lormero.Negocio.BoletoItau
{
    /// <summary>
    /// A discount group of the Itaú slip request; only its type is set (0, no discount).
    /// </summary>
    public class clsGrupoDesconto
    {
        protected int v_tipo_desconto;

        [JsonProperty("tipo_desconto")]
        public int TipoDesconto
        {
            get { return v_tipo_desconto; }
            set { v_tipo_desconto = value; }
        }
    }
}
