/*
 * Maps a JSON record with id, namespace, key, value, owner and timestamp fields, and adds two
 * methods that reach the remote shop API through the connection class. Both methods follow one
 * path: write a start log entry, build the app-name and bearer header values, call the connection,
 * treat any reply containing "Erro: " as a failure, then log success and return. Any exception
 * inside the try gets a failure log entry with its message and is rethrown unchanged. BuscaFaturas
 * returns the raw reply text. CriaFaturas posts to the metafields path and returns a new instance
 * parsed from the reply, leaving the instance it was called on as it was.
 */
using System;
using Newtonsoft.Json;
using lormero.Negocio.ConexaoNuvemShop;

namespace lormero.Negocio
{
    public class InvoiceOrderNuvemShop
    {
        private int v_id;
        private string v_namespace;
        private string v_key;
        private string v_value;
        private string v_description;
        private string v_owner_resource;
        /// <summary>
        /// Together with OwnerResource, this identifies the record the entry is attached to.
        /// </summary>
        private int v_owner_id;
        private DateTime v_created_at;
        private DateTime v_updated_at;
        /// <summary>
        /// A string, unlike CreatedAt and UpdatedAt, so a JSON null or a missing deleted_at binds
        /// to null. A null in either DateTime field makes Newtonsoft throw.
        /// </summary>
        private string v_deleted_at;

        [JsonProperty("id")]
        public int Id
        {
            get
            {
                return v_id;
            }
            set
            {
                v_id = value;
            }
        }

        [JsonProperty("namespace")]
        public string Namespace
        {
            get
            {
                return v_namespace;
            }
            set
            {
                v_namespace = value;
            }
        }

        [JsonProperty("key")]
        public string Key
        {
            get
            {
                return v_key;
            }
            set
            {
                v_key = value;
            }
        }

        [JsonProperty("value")]
        public string Value
        {
            get
            {
                return v_value;
            }
            set
            {
                v_value = value;
            }
        }

        [JsonProperty("description")]
        public string Description
        {
            get
            {
                return v_description;
            }
            set
            {
                v_description = value;
            }
        }

        [JsonProperty("owner_resource")]
        public string OwnerResource
        {
            get
            {
                return v_owner_resource;
            }
            set
            {
                v_owner_resource = value;
            }
        }

        [JsonProperty("owner_id")]
        public int OwnerId
        {
            get
            {
                return v_owner_id;
            }
            set
            {
                v_owner_id = value;
            }
        }

        [JsonProperty("created_at")]
        public DateTime CreatedAt
        {
            get
            {
                return v_created_at;
            }
            set
            {
                v_created_at = value;
            }
        }

        [JsonProperty("updated_at")]
        public DateTime UpdatedAt
        {
            get
            {
                return v_updated_at;
            }
            set
            {
                v_updated_at = value;
            }
        }

        [JsonProperty("deleted_at")]
        public string DeletedAt
        {
            get
            {
                return v_deleted_at;
            }
            set
            {
                v_deleted_at = value;
            }
        }

        #region Metodos
        /// <summary>
        /// Fetches the records for one order and returns the reply body unparsed. urlAuth is used
        /// unchanged here, whereas CriaFaturas appends "metafields" to it.
        /// </summary>
        public string BuscaFaturas(
            string urlAuth,
            string yourAppName,
            string token,
            string codigoPedidoVenda
       )
        {

            clsSystax obj = new clsSystax();
            // The start entry is written before the try. If this logging call throws, the catch
            // below does not run and no failure entry is written.
            obj.RegistraLog(
                "NUVEM SHOP",
                0,
                DateTime.Now,
                "Inicio da busca de faturas do pedido NUVEM SHOP",
                "OK",
                "Busca de faturas do pedido",
                "Inicio da busca de faturas do pedido NUVEM SHOP.",
                "Código do Pedido NUVEM SHOP: " + codigoPedidoVenda.ToString()
           );

            try
            {

                ConexaoNuvemShop.ConexaoNuvemShop con = new ConexaoNuvemShop.ConexaoNuvemShop();

                // Callers pass the bare app name and token, because the prefixes are added here.
                // For example, "X" becomes "Your App Name X", and a token that already begins with
                // "bearer " would carry the prefix twice.
                yourAppName = "Your App Name " + yourAppName;
                token = "bearer " + token;

                // The connection takes the url, the token, the app name and then the order code,
                // which is not this method's parameter order.
                string result = con.SearchInvoice(urlAuth, token, yourAppName, codigoPedidoVenda);

                //verifica se houve erro no processo
                if (result.Contains("Erro: "))
                {
                    // Turns an error reply into an exception whose message is the reply text. The
                    // success log is then skipped and the catch below records the text.
                    throw new Exception(result);
                }

                obj.RegistraLog(
                    "NUVEM SHOP",
                    0,
                    DateTime.Now,
                    "Busca de faturas do pedido NUVEM SHOP",
                    "OK",
                    "Busca de faturas do Pedido",
                    "Busca de faturas realizada com sucesso",
                    "Código do Pedido NUVEM SHOP: " + codigoPedidoVenda.ToString()
            );

                return result;
            }
            catch (Exception ex)
            {

                // Covers both the "Erro: " case and any exception thrown by the connection call,
                // logging status NOK with the exception message.
                obj.RegistraLog(
                    "NUVEM SHOP",
                    2,
                    DateTime.Now,
                    "Fim da Busca de faturas do pedido NUVEM SHOP",
                    "NOK",
                    "Erro ao buscar as faturas do pedido na plataforma",
                    ex.Message,
                    "Código do Pedido NUVEM SHOP: " + codigoPedidoVenda.ToString()
             );

                // A bare throw keeps the original stack trace, so the caller receives the same
                // exception after it has been logged.
                throw;
            }

        }

        /// <summary>
        /// Sends bodyInvoice as given, with no serialization or checks here, and returns the
        /// created record parsed from the reply.
        /// </summary>
        public InvoiceOrderNuvemShop CriaFaturas(
            string urlAuth,
            string yourAppName,
            string token,
            string bodyInvoice,
            string codigoPedidoVenda
      )
        {

            clsSystax obj = new clsSystax();
            obj.RegistraLog(
                "NUVEM SHOP",
                0,
                DateTime.Now,
                "Inicio da criação da fatura do pedido NUVEM SHOP",
                "OK",
                "Criação da fatura no pedido",
                "Inicio da criação da fatura do pedido NUVEM SHOP",
                "Código do Pedido NUVEM SHOP: " + codigoPedidoVenda.ToString()
           );

            try
            {

                ConexaoNuvemShop.ConexaoNuvemShop con = new ConexaoNuvemShop.ConexaoNuvemShop();

                yourAppName = "Your App Name " + yourAppName;
                token = "bearer " + token;
                // Appends "metafields" with no separator, so urlAuth must already end with "/".
                // For example, "base/" gives "base/metafields", while "base" would give
                // "basemetafields".
                urlAuth = urlAuth + "metafields";

                string result = con.CreateInvoice(urlAuth, token, yourAppName, bodyInvoice);

                //verifica se houve erro no processo
                if (result.Contains("Erro: "))
                {
                    throw new Exception(result);
                }

                // Parses the reply into a new object. A reply that is not a single JSON object, or
                // that has null in an int or DateTime field, makes Newtonsoft throw, and the catch
                // below logs and rethrows that exception.
                InvoiceOrderNuvemShop obj_retorno = JsonConvert.DeserializeObject<InvoiceOrderNuvemShop>(result);

                obj.RegistraLog(
                    "NUVEM SHOP",
                    0,
                    DateTime.Now,
                    "Criação da fatura no pedido NUVEM SHOP",
                    "OK",
                    "Criação da faturas no Pedido",
                    "Criação das faturas realizada com sucesso",
                    "Código do Pedido NUVEM SHOP: " + codigoPedidoVenda.ToString()
            );

                return obj_retorno;


            }
            catch (Exception ex)
            {

                obj.RegistraLog(
                    "NUVEM SHOP",
                    2,
                    DateTime.Now,
                    "Fim da Criação da faturas do pedido NUVEM SHOP",
                    "NOK",
                    "Erro ao criar as faturas do pedido na plataforma",
                    ex.Message,
                    "Código do Pedido NUVEM SHOP: " + codigoPedidoVenda.ToString()
             );

                throw;
            }

        }
        #endregion
    }
}
