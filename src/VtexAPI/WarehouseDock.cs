/*
 * Holds one warehouse dock: its id, a time kept as a string and a numeric cost.
 */
namespace lormero.Negocio.VtexAPI
{
    using Newtonsoft.Json;

    public class WarehouseDock
    {
        [JsonProperty("dockId")]
        public string DockId { get; set; }
        [JsonProperty("time")]
        public string Time { get; set; }
        [JsonProperty("cost")]
        public double Cost { get; set; }
    }
}
