/*
 * Carries the page counters of a paged JSON response: total, number of pages, current page and
 * page size.
 */
namespace lormero.Negocio.VtexAPI
{
    using Newtonsoft.Json;

    public class Paging
    {
        [JsonProperty("total")]
        public int Total { get; set; }
        [JsonProperty("pages")]
        public int Pages { get; set; }
        [JsonProperty("currentPage")]
        public int CurrentPage { get; set; }
        [JsonProperty("perPage")]
        public int PerPage { get; set; }
    }
}
