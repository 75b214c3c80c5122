/*
 * Models one order from the remote order API and, through buscaPedidos, imports new orders. Token
 * fetches the JSON list, Json.NET turns it into Root objects, and each order whose supplier name
 * matches one of several spellings is checked against existing sales orders. When none is found,
 * the order is handed to RootPedidoCompletoFranqueado.Inserir. Results come back as three-string
 * arrays holding the remote order code, the new sales order code and an error text. A failed fetch
 * ends the run, while a failed insert only records that order and moves on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Authentication;
using lormero.Negocio.Segmento.Terceirista;
using lormero.Negocio;
using Newtonsoft.Json;
using System.Data;
using lormero.Negocio.Interfaces;
using lormero.Paginas;
using System.Data.SqlClient;

namespace lormero.Negocio.CentralFranqueado
{
    public class Root : Ipadraopagina
    {
        #region VARIÁVEIS PRIVADAS

        private string v_id;
        private List<ItemPedido> v_item_pedido;
        private SituacaoPedido v_situacao_pedido;
        private string v_observacao_entrega;
        private Franqueado v_franqueado;
        private string v_data_criacao;
        private int v_codigo;
        private string v_requisitor_id;
        private bool v_is_frete_editado;
        private string v_created_at;
        private string v_updated_at;
        private Fornecedor v_fornecedor;

        #endregion

        #region PROPRIEDADES PÚBLICAS
        /// <summary>
        /// Keys are an underscore id plus camelCase names; a key missing from the JSON leaves its
        /// property at the default instead of failing.
        /// </summary>
        [JsonProperty("_id")]
        public string ID { get => v_id; set => v_id = value; }
        [JsonProperty("itensPedido")]
        public List<ItemPedido> ItensPedido { get => v_item_pedido; set => v_item_pedido = value; }
        [JsonProperty("situacao")]
        public SituacaoPedido SituacaoPedido { get => v_situacao_pedido; set => v_situacao_pedido = value; }
        [JsonProperty("observacaoEntrega")]
        public string ObservacaoEntrega { get => v_observacao_entrega; set => v_observacao_entrega = value; }
        [JsonProperty("franqueado")]
        public Franqueado Franqueado { get => v_franqueado; set => v_franqueado = value; }
        [JsonProperty("dataCriacao")]
        public string DataCriacao { get => v_data_criacao; set => v_data_criacao = value; }
        /// <summary>
        /// Integer order number from the remote system; it is the value searched for duplicates and
        /// becomes the site order code and purchase order on import.
        /// </summary>
        [JsonProperty("codigo")]
        public int Codigo { get => v_codigo; set => v_codigo = value; }
        [JsonProperty("requisitorId")]
        public string RequisitorId { get => v_requisitor_id; set => v_requisitor_id = value; }
        [JsonProperty("isFreteEditado")]
        public bool IsFreteEditado { get => v_is_frete_editado; set => v_is_frete_editado = value; }
        [JsonProperty("createdAt")]
        public string CreatedAt { get => v_created_at; set => v_created_at = value; }
        [JsonProperty("updatedAt")]
        public string UpdatedAt { get => v_updated_at; set => v_updated_at = value; }
        [JsonProperty("fornecedor")]
        public Fornecedor Fornecedor { get => v_fornecedor; set => v_fornecedor = value; }
        #endregion

        #region MÉTODOS PÚBLICOS
        /// <summary>
        /// plataforma is used as the request's login argument and in log text. A date other than
        /// DateTime.MinValue is added to the request as a period filter, and codigoIntegracao loads
        /// the parameters and scopes the duplicate search.
        /// </summary>
        public List<string[]> buscaPedidos(string urlWebService,
            string chaveWebService, string plataforma, int codigoIntegracao, DateTime date)
        {
            int cdPedidoVenda;
            string responseRequest = string.Empty;
            clsSystax objLog = new clsSystax();
            List<string[]> lstRetorno = new List<string[]>();
            string[] erros;
            clsConfiguracaoSistema cfgSistema = clsStaticConfiguracaoSistema.objConfig;

            List<Root> teste;

            lormero.Negocio.Segmento.Terceirista.clsPedidoVenda objPedido = new lormero.Negocio.Segmento.Terceirista.clsPedidoVenda();
            clsParametrosEcommerce objParametros = new clsParametrosEcommerce();

            // Parameters are loaded once before the request, so every order in this run is
            // inserted with the same settings.
            objParametros.Carregar(codigoIntegracao);

            Token objToken;

            try
            {
                objToken = new Token();
                responseRequest = objToken.RequestPedidos(chaveWebService, String.Empty, plataforma, urlWebService, date);
            }
            catch (Exception ex)
            {
                // Fetch failures are logged with code 2, against 0 for success and 1 for a failed
                // insert. The error row carries empty codes, and returning here means no order is
                // processed.
                objLog.RegistraLog("CENTRALDOFRANQUEADO", 2, DateTime.Now, "Montagem da requisição para API", "NOK", "Falha ao montar requisição",
                    ex.Message, "Plataforma: " + plataforma);
                erros = new string[] { string.Empty, string.Empty, "Falha ao montar requisição: " + ex.Message + "." };
                lstRetorno.Add(erros);

                return lstRetorno;
            }

            // Deserialization sits outside the try, so a malformed body throws to the caller
            // rather than becoming an error row.
            teste = JsonConvert.DeserializeObject<List<Root>>(responseRequest);

            if (teste.Count > 0)
            {
                for (int iPedido = 0; iPedido < teste.Count; iPedido++)
                {
                    // Only orders from one supplier are imported. The test accepts an exact
                    // upper-case match, two mixed-case spellings, or an upper-cased match after
                    // stripping asterisks, so a name wrapped in asterisks still passes.
                    if (teste[iPedido].Fornecedor.Nome.ToUpper() == "DOCE BRÍSA" || teste[iPedido].Fornecedor.Nome.Contains("Doce Brisa") || teste[iPedido].Fornecedor.Nome.Contains("Doce Brisá") || teste[iPedido].Fornecedor.Nome.Replace("*", "").ToUpper().Contains("DOCE BRISA") || teste[iPedido].Fornecedor.Nome.Replace("*", "").ToUpper().Contains("DOCE BRÍSA"))
                    {
                        // Searches existing sales orders using this remote code and the
                        // integration code, with status Nulo in the status slot.
                        DataSet ds = objPedido.Pesquisar(int.MinValue, string.Empty, string.Empty, int.MinValue, clsPedidoVenda.eStatusPedidoVenda.Nulo, int.MinValue, int.MinValue, teste[iPedido].Codigo.ToString(), DateTime.MinValue, DateTime.MinValue, int.MinValue, false, clsPedidoVenda.eEcommerce.Nulo, VerificaPermissao(803), -1, -1, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, string.Empty, 2, false, int.MinValue, DateTime.MinValue, DateTime.MinValue, int.MinValue, int.MinValue, false, codigoIntegracao, false, string.Empty, int.MinValue, int.MinValue);
                        if (ds.Tables.Count > 0)
                        {
                            if (ds.Tables[0].Rows.Count == 0)
                            {
                                // Runs only when the first search found nothing, repeating it with
                                // status Faturado. The order is inserted only if both searches are
                                // empty, so an order found by either is skipped without a result
                                // row.
                                ds = objPedido.Pesquisar(int.MinValue, string.Empty, string.Empty, int.MinValue, clsPedidoVenda.eStatusPedidoVenda.Faturado, int.MinValue, int.MinValue, teste[iPedido].Codigo.ToString(), DateTime.MinValue, DateTime.MinValue, int.MinValue, false, clsPedidoVenda.eEcommerce.Nulo, VerificaPermissao(803), -1, -1, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, string.Empty, 2, false, int.MinValue, DateTime.MinValue, DateTime.MinValue, int.MinValue, int.MinValue, false, codigoIntegracao, false, string.Empty, int.MinValue, int.MinValue);

                                if (ds.Tables.Count > 0)
                                {
                                    if (ds.Tables[0].Rows.Count == 0)
                                    {
                                        RootPedidoCompletoFranqueado objPedidoCompleto = new RootPedidoCompletoFranqueado();
                                        try
                                        {
                                            // Inserir builds and saves the sales order and returns
                                            // its code. A success row holds the remote code, the
                                            // new code and an empty message.
                                            cdPedidoVenda = objPedidoCompleto.Inserir(CodigoUsuarioLogado, teste[iPedido], objParametros, codigoIntegracao);
                                            erros = new string[] { teste[iPedido].Codigo.ToString(), cdPedidoVenda.ToString(), "" };
                                            lstRetorno.Add(erros);
                                            objLog.RegistraLog("CENTRALDOFRANQUEADO", 0, DateTime.Now, "Integração de Pedidos da Central do Franqueado no e-Gestão", "OK", "Integração efetuada com sucesso",
                                                string.Empty, "Plataforma: " + plataforma);
                                        }
                                        catch (Exception ex)
                                        {
                                            // An insert failure leaves both code columns empty,
                                            // logs with code 1 and continues with the next order.
                                            erros = new string[] { string.Empty, string.Empty, ex.Message };
                                            lstRetorno.Add(erros);
                                            objLog.RegistraLog("CENTRALDOFRANQUEADO", 1, DateTime.Now, "Atualização de status na coleta do Pedido de Venda", "NOK", "Problema ao efetuar atualização de status",
                                            ex.Message, "Plataforma: " + plataforma + ".");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // An empty list means no order was inserted and no error occurred.
            return lstRetorno;

        }

        #endregion
    }
}
