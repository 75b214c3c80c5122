/*
 * Fetches the stock balance of one published SKU and maps the JSON reply onto ProductBalanceData
 * and BalanceItem. BuscaEstoqueSKU asks ConexaovTex.SearchStockSku for a reply string and rejects
 * it if it contains "Erro". Otherwise Json.NET turns it into a new ProductBalanceData, with one
 * BalanceItem for each element of the "balance" array. Each outcome is logged through clsSystax
 * under the "VTEX" category: level 0 at start and on success, level 2 on failure.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace lormero.Negocio.VtexAPI
{
    public class ProductBalanceData
    {
        /// <summary>
        /// Backing fields for the JSON-mapped properties; the JsonProperty attributes on the
        /// properties, not these names, decide which JSON keys fill them.
        /// </summary>
        string v_skuId;
        List<BalanceItem> v_balance;

        [JsonProperty("skuId")]
        public string SkuId
        {
            get
            {
                return v_skuId;
            }
            set
            {
                v_skuId = value;
            }
        }

        [JsonProperty("balance")]
        public List<BalanceItem> Balance
        {
            get
            {
                return v_balance;
            }
            set
            {
                v_balance = value;
            }
        }

        /// <summary>
        /// Neither reads nor changes this instance; the result is the new object built by
        /// deserialization. Any failure lands in the catch and is rethrown as a plain Exception.
        /// That covers the connection call, an "Erro" reply and malformed JSON.
        /// </summary>
        public ProductBalanceData BuscaEstoqueSKU(string urlAuth, string chaveApi, string token, string CodigoSkuPublicado)
        {

            try
            {
                clsSystax v_log_exceptions = new clsSystax();

                lormero.Negocio.ConexaovTex.ConexaovTex v_conexaoVtex = new Negocio.ConexaovTex.ConexaovTex();

                v_log_exceptions.RegistraLog("VTEX", 0, DateTime.Now, "Início da busca de estoque VTEX", "OK", "Início do processo de busca de estoque", "SKU Publicado: " + CodigoSkuPublicado, "url: " + urlAuth);

                string v_retorno = v_conexaoVtex.SearchStockSku(urlAuth, chaveApi, token, CodigoSkuPublicado);

                // A plain case-sensitive substring test, so the reply counts as failed whenever
                // "Erro" appears anywhere in it. The whole reply text then becomes the exception
                // message.
                if (v_retorno.Contains("Erro"))
                {
                    throw new Exception(v_retorno);
                }



                // JSON keys absent from the reply leave the matching properties at their defaults,
                // e.g. Balance stays null if "balance" is missing.
                ProductBalanceData v_respostaBusca = JsonConvert.DeserializeObject<ProductBalanceData>(v_retorno);


                v_log_exceptions.RegistraLog("VTEX", 0, DateTime.Now, "Busca de estoque VTEX", "OK", "Busca de estoque efetuada com sucesso", "SKU Publicado: " + CodigoSkuPublicado, "url: " + urlAuth);


                return v_respostaBusca;


            }
            catch (Exception ex)
            {

                clsSystax v_log_exceptions = new clsSystax();

                // The original error text goes into the log entry. Callers receive only the
                // message prefixed with "Falha ao buscar estoque. ".
                v_log_exceptions.RegistraLog("VTEX", 2, DateTime.Now, "Fim da busca de estoque VTEX", "NOK", "Erro ao buscar estoque na plataforma", ex.Message, "SKU Publicado: " + CodigoSkuPublicado);

                throw new Exception("Falha ao buscar estoque. " + ex.Message);

            }


        }


    }


    /// <summary>
    /// One element of the "balance" array; every setter is a plain assignment with no checks.
    /// </summary>
    public class BalanceItem
    {

        string v_warehouseId;
        string v_warehouseName;
        /// <summary>
        /// Quantities omitted from the JSON stay 0, and HasUnlimitedQuantity stays false. LeadTime
        /// is kept as raw text.
        /// </summary>
        int v_totalQuantity;
        int v_reservedQuantity;
        bool v_hasUnlimitedQuantity;
        string v_leadTime;



        [JsonProperty("warehouseId")]
        public string WarehouseId
        {
            get
            {
                return v_warehouseId;
            }
            set
            {
                v_warehouseId = value;
            }
        }

        [JsonProperty("warehouseName")]
        public string WarehouseName
        {
            get
            {
                return v_warehouseName;
            }
            set
            {
                v_warehouseName = value;
            }
        }


        [JsonProperty("totalQuantity")]
        public int TotalQuantity
        {
            get
            {
                return v_totalQuantity;
            }
            set
            {
                v_totalQuantity = value;
            }
        }

        [JsonProperty("reservedQuantity")]
        public int ReservedQuantity
        {
            get
            {
                return v_reservedQuantity;
            }
            set
            {
                v_reservedQuantity = value;
            }
        }

        [JsonProperty("hasUnlimitedQuantity")]
        public bool HasUnlimitedQuantity
        {
            get
            {
                return v_hasUnlimitedQuantity;
            }
            set
            {
                v_hasUnlimitedQuantity = value;
            }
        }

        [JsonProperty("leadTime")]
        public string LeadTime
        {
            get
            {
                return v_leadTime;
            }
            set
            {
                v_leadTime = value;
            }
        }




    }
}
