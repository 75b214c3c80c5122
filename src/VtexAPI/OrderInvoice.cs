/*
 * Sends invoice, pickup and delivery updates for a VTEX order and reads the JSON reply (date,
 * orderId, receipt) into OrderInvoice. Each method builds its request body by string concatenation
 * from local invoice, order and shipping records and passes it to a ConexaovTex call. Any reply
 * containing "Erro" is treated as a failure, and start, success or failure is logged through
 * clsSystax. CadastrarNotaFiscalFatura posts the invoice with its item lines, RegistraColeta
 * attaches a tracking number to an invoice, and RegistraEntrega marks the order delivered with a
 * list of tracking events.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using lormero.Paginas;

namespace lormero.Negocio.VtexAPI
{
    public class OrderInvoice : Ipadraopagina
    {
        private string v_date;
        private string v_orderId;
        private string v_receipt;

        [JsonProperty("date")]
        public string Date
        {
            get => this.v_date;
            set => this.v_date = value;
        }
        [JsonProperty("orderId")]
        public string OrderId
        {
            get => this.v_orderId;
            set => this.v_orderId = value;
        }
        [JsonProperty("receipt")]
        public string Receipt
        {
            get => this.v_receipt;
            set => this.v_receipt = value;
        }

        /// <summary>
        /// Posts an invoice for site order codigoPedidoVendaSite, with int.MinValue marking an
        /// absent code. When codigoFaturamento is given, the number, date and item lines come from
        /// the electronic invoice and its billing report. Otherwise they come from the sales order
        /// loaded from CodigoPedidoVenda, and the order code is used as the invoice number.
        /// </summary>
        public void CadastrarNotaFiscalFatura(clsNotaFiscalEletronica objNotaFiscalEletronica, decimal ValorNF, string codigoPedidoVendaSite, clsECommerce objEcommerce, int codigoFaturamento, int CodigoPedidoVenda)
        {
            clsSystax objSystax = new clsSystax();
            Segmento.Terceirista.clsPedidoVenda objPedidoVenda = new Segmento.Terceirista.clsPedidoVenda();
            // The order is loaded only when a code is passed. The invoice branch below does not
            // read it.
            if (CodigoPedidoVenda != int.MinValue)
            {
                objPedidoVenda.Carregar(CodigoPedidoVenda);
            }
            string url = string.Empty;
            string tipoChave = string.Empty;
            // Only an access key whose first two characters are 35 gets a public consultation URL.
            // Any other key, or an empty one, leaves invoiceUrl as an empty string.
            if (objNotaFiscalEletronica.ChaveAcesso != "")
            {
                tipoChave = objNotaFiscalEletronica.ChaveAcesso.Substring(0, 2);
                if (tipoChave == "35")  //SÃO PAULO
                {
                    url = "https://www.nfce.fazenda.sp.gov.br/NFCeConsultaPublica/Paginas/ConsultaPublica.aspx?chNFe=" + objNotaFiscalEletronica.ChaveAcesso;
                }
            }

            clsRelatorios objRelatorio = new clsRelatorios();

            try
            {
                string json;
                string items = string.Empty;
                string url_webservice = string.Empty;
                string chave_webservice = string.Empty;
                string login_webservice = string.Empty;
                // Endpoint, key and login are read from the first row of the e-commerce
                // web-service data. With no rows, the indexer throws, and the catch below logs and
                // rethrows the failure.
                url_webservice = objEcommerce.DadosWebService.Rows[0]["ds_url_webservice"].ToString();
                chave_webservice = objEcommerce.DadosWebService.Rows[0]["ds_chave_webservice"].ToString();
                login_webservice = objEcommerce.DadosWebService.Rows[0]["ds_login_webservice"].ToString();

                objSystax.RegistraLog("VTEX", 0, System.DateTime.Now, "Inicio do cadastro de NFe no e-commerce VTEX", "OK", "Inicio do processo de envio de NFe para o e-commerce VTEX", "Pedido: " + codigoPedidoVendaSite.ToString(), objNotaFiscalEletronica.NumeroNF.ToString());

                if (codigoFaturamento != int.MinValue)
                {
                    json = "{";
                    json += "  \"type\": \"Output\",";
                    json += "  \"issuanceDate\": \"" + objNotaFiscalEletronica.DataEmissao.ToString("yyyy-MM-ddTHH:mm:ss") + "\",";
                    json += "  \"invoiceNumber\": \"" + objNotaFiscalEletronica.NumeroNF.ToString() + "\",";
                    // Amounts are sent as whole hundredths: the value is formatted with two
                    // decimals, then both separators are stripped. For example, 123.45 becomes
                    // "123.45" or "123,45" depending on culture, then "12345"; 1234.5 becomes
                    // "123450".
                    json += "  \"invoiceValue\": \"" + System.Convert.ToDecimal(ValorNF).ToString("0.00").Replace(",", "").Replace(".", "") + "\",";
                    json += "  \"invoiceKey\": null,";
                    json += "  \"invoiceUrl\": \"" + url + "\",";
                    json += "  \"embeddedInvoice\": null,";
                    json += "  \"courier\": null,";
                    json += "  \"trackingNumber\": null,";
                    json += "  \"trackingUrl\": null,";
                    json += "  \"dispatchedDate\": null,";
                    items = "  \"items\": [";

                    // The third table of the invoice detail report supplies the lines, read
                    // through the columns nr_codigo_produto, vlr_unitario and nr_quantidade.
                    DataSet dstNota = objRelatorio.PesquisarNotaFiscalDetalhe(0, codigoFaturamento, false, this.CodigoUsuarioLogado);
                    DataTable dttProdutosNota = dstNota.Tables[2];
                    foreach (DataRow dr in dttProdutosNota.Rows)
                    {
                        SKU objSKU = new SKU();
                        // The item id is the SKU id that BuscaSKUCodigoRef returns for the product
                        // code, so there is one lookup call per invoice line.
                        string skuId = objSKU.BuscaSKUCodigoRef(url_webservice, chave_webservice, login_webservice, dr["nr_codigo_produto"].ToString());
                        string price = System.Convert.ToDecimal(dr["vlr_unitario"]).ToString("0.00").Replace(",", "").Replace(".", "");
                        // Convert.ToInt32 rounds a fractional numeric value to the nearest
                        // integer, with halves going to the even one, so 2.5 becomes 2.
                        string qty = System.Convert.ToInt32(dr["nr_quantidade"]).ToString("0");

                        items += "{";
                        items += "  \"id\": \"" + skuId + "\",";
                        items += "  \"description\": \"null\",";
                        items += "  \"price\": \"" + price + "\",";
                        items += "  \"quantity\": \"" + qty + "\"";
                        items += "},";
                    }
                    // Every item ends with "},", so the final comma is removed only when at least
                    // one item was added. With none, the array is later closed empty as [].
                    if (dttProdutosNota.Rows.Count > 0)
                    {
                        items = items.Remove(items.Length - 1);
                    }
                }
                else
                {
                    json = "{";
                    json += "  \"type\": \"Output\",";
                    // Without an invoice, the order's delivery date is sent as issuanceDate and
                    // the order code as invoiceNumber, and invoiceUrl is the quoted text null.
                    json += "  \"issuanceDate\": \"" + objPedidoVenda.DataEntrega.ToString("yyyy-MM-ddTHH:mm:ss") + "\",";
                    json += "  \"invoiceNumber\": \"" + objPedidoVenda.CodigoPedidoVenda.ToString() + "\",";
                    json += "  \"invoiceValue\": \"" + System.Convert.ToDecimal(ValorNF).ToString("0.00").Replace(",", "").Replace(".", "") + "\",";
                    json += "  \"invoiceKey\": null,";
                    json += "  \"invoiceUrl\": \"null\",";
                    json += "  \"embeddedInvoice\": null,";
                    json += "  \"courier\": null,";
                    json += "  \"trackingNumber\": null,";
                    json += "  \"trackingUrl\": null,";
                    json += "  \"dispatchedDate\": null,";
                    items = "  \"items\": [";

                    foreach (clsPedidoVendaProduto pedidoProduto in objPedidoVenda.PedidoVendaProduto)
                    {
                        clsProduto objProduto = (clsProduto)pedidoProduto.Produto;

                        items += "{";
                        // Here the id is the local product code itself, with no SKU lookup.
                        items += "  \"id\": \"" + objProduto.NumeroCodigoProduto.ToString() + "\",";
                        items += "  \"description\": \"null\",";
                        // The F format under the invariant culture yields a dot and two decimals,
                        // so 10.5 becomes "10.50" and then "1050" once the separators are
                        // stripped.
                        items += "  \"price\": \"" + pedidoProduto.ValorUnitario.ToString("F", System.Globalization.CultureInfo.InvariantCulture).Replace(".", "").Replace(",", "") + "\",";
                        items += "  \"quantity\": " + ((int)pedidoProduto.Quantidade).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        items += "},";
                    }
                    if (objPedidoVenda.PedidoVendaProduto.Count > 0)
                    {
                        items = items.Remove(items.Length - 1);
                    }
                }

                // Both branches leave the items text open after its last object. Closing the array
                // here, then the outer object, completes the body; the property before items
                // already ends with a comma.
                items += "]";

                json += items;
                json += "}";

                ConexaovTex.ConexaovTex objConexaovTex = new ConexaovTex.ConexaovTex();
                // The body is sent for the site order code. A reply containing "Erro" anywhere is
                // raised as an exception and reaches the NOK log entry.
                string result = objConexaovTex.OrderInvoice(url_webservice, chave_webservice, login_webservice, codigoPedidoVendaSite.ToString(), json);
                if (result.Contains("Erro"))
                {
                    throw new System.Exception(result);
                }
                objSystax.RegistraLog("VTEX", 0, System.DateTime.Now, "Cadastro de NFe no e-commerce VTEX", "OK", "NFe enviada com sucesso", "Pedido: " + codigoPedidoVendaSite.ToString(), objNotaFiscalEletronica.NumeroNF.ToString());
            }
            catch (System.Exception ex)
            {
                objSystax.RegistraLog("VTEX", 2, System.DateTime.Now, "Cadastro de NFe no e-commerce VTEX", "NOK", "Falha ao cadastrar NFe no e-commerce", ex.Message, objNotaFiscalEletronica.NumeroNF.ToString());
                // Callers get a new exception whose message is the fixed prefix followed directly
                // by the original message.
                throw new System.Exception("Falha enviando informações da NF-e" + ex.Message);
            }
        }  

        /// <summary>
        /// Attaches pickup tracking to invoice NotaFiscal of order CodigoPedidoVtex and returns the
        /// reply deserialized as OrderInvoice. CodigoColeta becomes trackingNumber, and DataColeta
        /// is sent as dispatchedDate exactly as given, with no date formatting.
        /// </summary>
        public OrderInvoice RegistraColeta(string urlAuth, string chaveApi, string token, string CodigoPedidoVtex, string NotaFiscal, string RazaoSocialTransportadora, string CodigoColeta, string DataColeta)
        {
            clsSystax objSystax = new clsSystax();

            try
            {
                ConexaovTex.ConexaovTex objConexaovtex = new ConexaovTex.ConexaovTex();

                objSystax.RegistraLog("VTEX", 0, System.DateTime.Now, "Início do registro de número de coleta no e-commerce VTEX", "OK", "Início do processo de registro de número de coleta", "Pedido: " + CodigoPedidoVtex, "Nota Fiscal: " + NotaFiscal);

                string data = "{";
                data += "  \"trackingNumber\": \"" + CodigoColeta + "\",";
                data += "  \"trackingUrl\": \"null\",";
                // A null carrier name is sent as the quoted text null, while an empty string is
                // sent as an empty value.
                if(RazaoSocialTransportadora == null)
                {
                    data += "  \"courier\": \"null\",";
                }
                else
                {
                    data += "  \"courier\": \"" + RazaoSocialTransportadora + "\",";
                }                
                data += "  \"dispatchedDate\": \"" + DataColeta + "\"";
                data += "}";

                //Envia os dados da coleta para o Vtex
                string result = objConexaovtex.UpdateInvoiceSendTrackingNumber(urlAuth, chaveApi, token, CodigoPedidoVtex, NotaFiscal, data);
                if (result.Contains("Erro"))
                {
                    throw new System.Exception(result);
                }

                // The reply is read into a new OrderInvoice, and any of date, orderId or receipt
                // absent from it stays null.
                OrderInvoice rootObject = JsonConvert.DeserializeObject<OrderInvoice>(result);

                objSystax.RegistraLog("VTEX", 0, System.DateTime.Now, "Registro do número de coleta no e-commerce VTEX", "OK", "Registro de número de coleta efetuado com sucesso", "Pedido: " + CodigoPedidoVtex, "Nota Fiscal: " + NotaFiscal);

                return rootObject;
            }
            catch (System.Exception ex)
            {
                // The failure entry records the endpoint as its last value, not the invoice
                // number.
                objSystax.RegistraLog("VTEX", 2, System.DateTime.Now, "Fim registro do número de coleta no e-commerce VTEX", "NOK", "Problema ao efetuar atualização de rastreio no e-commerce", ex.Message, "url: " + urlAuth);
                throw new System.Exception(ex.Message);
            }

        }

        /// <summary>
        /// Marks order CodigoPedidoVtex as delivered on DataEntrega, with events built from local
        /// records. The first event is a pickup, taken from the first collection found for the
        /// order and invoice and placed at the company's city and state. A delivery event at the
        /// order's delivery address follows it.
        /// </summary>
        public OrderInvoice RegistraEntrega(string urlAuth, string chaveApi, string token, string CodigoPedidoVtex, string NotaFiscal, string CodigoPedidoVenda, string DataEntrega)
        {
            clsSystax objSystax = new clsSystax();
            clsConfiguracaoSistema objConfiguracaoSistema = new clsConfiguracaoSistema();
            objConfiguracaoSistema.Carregar();

            clsColeta objColeta = new clsColeta();
            // The search runs from 60 days before now up to today. If no collection is found, only
            // the delivery event is sent.
            DataSet dstColeta = objColeta.Pesquisar(int.MinValue, System.Convert.ToInt32(CodigoPedidoVenda), NotaFiscal, true, System.DateTime.Now.AddDays(-60), System.DateTime.Today);

            Segmento.Terceirista.clsPedidoVenda objPedidoVenda = new Segmento.Terceirista.clsPedidoVenda();
            // These lookups run before the try, so an exception here propagates without the NOK
            // log entry. For example, Convert.ToInt32 fails on a non-numeric CodigoPedidoVenda.
            objPedidoVenda.Carregar(System.Convert.ToInt32(CodigoPedidoVenda));

            System.DateTime DataColeta;
            string slCidadeEntrega = "";
            string slUfEntrega = "";
            string eventsCollect = "";
            if (dstColeta.Tables[0].Rows.Count > 0)
            {
                // Only the first row's date is used. The event text ends with a comma so the
                // delivery event can follow it inside the same array.
                DataColeta = System.Convert.ToDateTime(dstColeta.Tables[0].Rows[0]["dt_coleta"]);
                eventsCollect = "{";
                eventsCollect += "  \"city\": \"" + objConfiguracaoSistema.CidadeEmpresa + "\",";
                eventsCollect += "  \"state\": \"" + objConfiguracaoSistema.UFEmpresa + "\",";
                eventsCollect += "  \"description\": \"Coletado pela transportadora\",";
                eventsCollect += "  \"date\": \"" + DataColeta.ToString("yyyy-MM-dd") + "\"";
                eventsCollect += "},";
            }

            // Both 0 and int.MinValue mean no delivery address. The delivery event is then sent
            // with an empty city and state.
            if (objPedidoVenda.CodigoEnderecoEntrega != 0 && objPedidoVenda.CodigoEnderecoEntrega != int.MinValue)
            {
                clsEndereco objEndereco = new clsEndereco();
                objEndereco.Carregar(objPedidoVenda.CodigoEnderecoEntrega);
                slCidadeEntrega = objEndereco.Cidade;
                slUfEntrega = objEndereco.UF;
            }


            try
            {
                global::lormero.Negocio.ConexaovTex.ConexaovTex objConexaovtex = new global::lormero.Negocio.ConexaovTex.ConexaovTex();


                objSystax.RegistraLog("VTEX", 0, System.DateTime.Now, "Início da atualização de entrega no e-commerce VTEX", "OK", "Início do processo de atualização de entrega", "Pedido: " + CodigoPedidoVtex, "Nota Fiscal: " + NotaFiscal);

                string data = "{";

                // isDelivered is sent as the quoted string true. DataEntrega appears unformatted,
                // both as deliveredDate and as the delivery event's date.
                data += "  \"isDelivered\": \"true\",";
                data += "  \"deliveredDate\": \"" + DataEntrega + "\",";
                data += "  \"events\": [";
                if (eventsCollect != "")
                {
                    data += eventsCollect;

                }
                data += "{";
                data += "  \"city\": \"" + slCidadeEntrega + "\",";
                data += "  \"state\": \"" + slUfEntrega + "\",";
                data += "  \"description\": \"Encomenda entregue/retirada\",";
                data += "  \"date\": \"" + DataEntrega + "\"";
                data += "}";
                data += "]";
                data += "}";
                // The invoice number falls back to the order code only here, after the collection
                // search has already run with the original, possibly empty, value.
                if (string.IsNullOrEmpty(NotaFiscal))
                {
                    NotaFiscal = objPedidoVenda.CodigoPedidoVenda.ToString();
                }

                //Envia os dados de entrega para o Vtex
                string result = objConexaovtex.UpdateOrderTrackingStatus(urlAuth, chaveApi, token, CodigoPedidoVtex, NotaFiscal, data);
                if (result.Contains("Erro"))
                {
                    throw new System.Exception(result);
                }

                OrderInvoice rootObject = JsonConvert.DeserializeObject<OrderInvoice>(result);

                // Log entries after the start entry in this method use the system name ECOMMERCE
                // VTEX rather than VTEX.
                objSystax.RegistraLog("ECOMMERCE VTEX", 0, System.DateTime.Now, "Atualização de entrega no e-commerce VTEX", "OK", "Atualização de entrega efetuada com sucesso", "Pedido: " + CodigoPedidoVtex, "Nota Fiscal: " + NotaFiscal);

                return rootObject;
            }
            catch (System.Exception ex)
            {
                objSystax.RegistraLog("ECOMMERCE VTEX", 2, System.DateTime.Now, "Fim da atualização de entrega no e-commerce VTEX", "NOK", "Problema ao efetuar atualização de entrega no e-commerce", ex.Message, "url: " + urlAuth);
                throw new System.Exception(ex.Message);
            }
        }


    }

}
