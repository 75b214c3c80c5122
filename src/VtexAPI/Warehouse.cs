/*
 * Models a VTEX warehouse with its docks and pickup points, and fetches the full warehouse list
 * from the platform, logging start, success and failure through clsSystax.
 */
namespace lormero.Negocio.VtexAPI
{
    using lormero.Negocio.ConexaovTex;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class Warehouse
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("warehouseDocks")]
        public List<WarehouseDock> WarehouseDocks { get; set; }
        [JsonProperty("pickupPointIds")]
        public List<string> PickupPointIds { get; set; }
        [JsonProperty("priority")]
        public int Priority { get; set; }
        [JsonProperty("isActive")]
        public bool IsActive { get; set; }


        /// <summary>
        /// Uses none of the instance's own properties, so any Warehouse can call it. A response
        /// containing "Erro" is thrown; otherwise the text must be a JSON array, since it is
        /// deserialized as List&lt;Warehouse&gt;. Errors are logged and rethrown with the prefix
        /// "Falha ao buscar armazéns. ".
        /// </summary>
        public List<Warehouse> BuscaArmazem(string urlAuth, string chaveApi, string token)
        {
            clsSystax oSystax = new clsSystax();
            List<Warehouse> listaWarehouse = null;
            oSystax.RegistraLog("VTEX", 0, DateTime.Now, "Inicio da busca de armazéns VTEX", "OK", "Busca de Armazéns", "Inicio do processo de buscar os armazéns na VTEX.", "N/A");
            try
            {
                ConexaovTex oVtexCon = new ConexaovTex();
                string json = oVtexCon.SearchWarehouse(urlAuth, chaveApi, token);
                if (json.Contains("Erro"))
                {
                    throw new Exception(json);
                }
                listaWarehouse = (List<Warehouse>)JsonConvert.DeserializeObject<List<Warehouse>>(json);
                oSystax.RegistraLog("VTEX", 0, DateTime.Now, "Busca de Armazéns", "OK", "Busca de Armazéns", "Busca de Armazéns realizada com sucesso", "N/A");
                return listaWarehouse;
            }
            catch (Exception e)
            {
                oSystax.RegistraLog("VTEX", 2, DateTime.Now, "Fim da busca de armazéns", "NOK", "Erro ao buscar armazéns na plataforma", e.Message, "N/A");
                throw new Exception("Falha ao buscar armazéns. " + e.Message);
            }
        }
    }
}
