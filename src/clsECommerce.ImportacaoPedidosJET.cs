/*
 * Pulls the approved orders queued at each store connection registered under platform 13 and turns
 * each one into an ERP sales order, creating or updating the buyer as a client along the way. For
 * each queued order the method first checks whether a sales order already carries the store id. If
 * one does, the order is only removed from the queue. If not, its items are matched to ERP
 * products, the client and addresses are saved, the order is inserted, and receivables, payables,
 * stock and store status follow as the e-commerce parameters allow. The loaded parameters, one
 * sales order object and the carrier code are shared across every order in the run.
 */
using System;
using System.Data;
using System.Collections.Generic;
using lormero.Negocio.JetAPI;

namespace lormero.Negocio
{
    public partial class clsECommerce : clsBase
    {
        /// <summary>
        /// Método para importação de pedidos Jetecommerce
        /// </summary>
        /// <param name="codigoUsuarioLogado"></param>
        public List<string> ImportacaoPedidosJET(int codigoUsuarioLogado)
        {
            // Imports approved orders from every store connection registered under platform code
            // 13 and returns the log lines collected along the way. Each line ends with "<br>" so
            // the caller can show the list as HTML. Failures in the store calls, stock updates and
            // status updates are written through systax.RegistraLog instead of being thrown, so
            // one bad order does not stop the run.
            clsSystax systax = new clsSystax();
            // Only this page's Session is used: the region blocks read the company code from it.
            // The page is created once and serves every order.
            System.Web.UI.Page pagina = new System.Web.UI.Page();

            // The system configuration supplies the fallbacks used when an e-commerce parameter is
            // unset: client type, ledger account, default e-commerce bank and the contact role
            // used for electronic invoices.
            clsConfiguracaoSistema objConfiguracao = new clsConfiguracaoSistema();
            // Loaded once before the loops, so every order in the run reads the same configuration
            // values.
            objConfiguracao.Carregar();

            // Int32.MinValue is the "not set" marker for codes throughout this method. This
            // variable is declared outside the order loop, so a carrier found for one order stays
            // in it for later orders.
            int codigoTransportadora = Int32.MinValue;

            int codigoFornecedor = Int32.MinValue;

            decimal vlrCotacao = 0;

            // Filled only by the Carregar call below, once the integration code is known. Every
            // read of its fields comes after that call.
            clsParametrosEcommerce objParametroEcommerce = new clsParametrosEcommerce();

            // A separate instance holds the platform list and the connection rows. Its
            // DadosWebService table drives both the code search and the connection loop below.
            clsECommerce objECommerce = new clsECommerce();
            objECommerce.CarregaPlataformas();
            // Called with the not-set marker as its argument. The rows this call leaves in
            // DadosWebService are what both loops below read.
            objECommerce.CarregaDadosWebService(Int32.MinValue);
            
            // These four values are overwritten from the current platform-13 row before the
            // credentials are built. Inside the try they always belong to the connection being
            // processed.
            string url = string.Empty; 
            string usuario = string.Empty;
            string chaveApi = string.Empty;
            string nomeLoja = string.Empty; 

            // This value is later written to each sales order as codigoPlataformaIntegracao. Every
            // imported order therefore carries the first platform-13 connection's code, even when
            // it came from a later connection row.
            int codigoIntegracao = int.MinValue;

            // Success and "product not found" messages are collected here and returned to the
            // caller.
            List<string> logAux = new List<string>();

            // This loop compares the string form of the platform column. The connection loop below
            // converts the same column to an integer instead, and both select platform 13.
            foreach (DataRow rowPlataforma in objECommerce.DadosWebService.Rows)
            {
                // Only the first row with platform 13 supplies the integration code for the
                // parameters. If no row matches, codigoIntegracao stays Int32.MinValue and the
                // parameters are loaded with that value.
                if (rowPlataforma["cd_plataforma_ecommerce"].ToString() == "13")
                {
                    // The code is parsed from its string form. A null cell becomes an empty string
                    // and a non-numeric one stays as it is, and Convert.ToInt32 throws on both
                    // before any order is read, outside every try.
                    codigoIntegracao = Convert.ToInt32(rowPlataforma["cd_dados_integracao_ecommerce"].ToString());
                    // Stops at the first match. Later platform-13 rows still have their orders
                    // imported, but they share this integration code and these parameters.
                    break;
                }
            }

            // Everything below reads these parameters: supplier, account executive, client type,
            // address types, region, cost centres, banks, document types and the flags that switch
            // receivables, payables, stock and status updates on or off.
            objParametroEcommerce.Carregar(codigoIntegracao);

            // Copied out once for the whole run. In this method the supplier code is read only
            // when the gateway fee payable is built.
            codigoFornecedor = objParametroEcommerce.codigoFornecedor;

            {
                // One sales order object is reused for every order in the run. Its product list is
                // cleared after each insert so items from one order do not reach the next.
                Segmento.Terceirista.clsPedidoVenda objPedidoVenda = new Segmento.Terceirista.clsPedidoVenda();

                // The product list starts empty. It is filled item by item for one order, read by
                // Inserir, and cleared right after the insert. Its Count therefore tells whether
                // any item of the current order matched an ERP product.
                objPedidoVenda.PedidoVendaProduto = new System.Collections.ArrayList();
                // Declared once, but each store item gets a fresh instance. Every entry added to
                // the order's product list is a separate object.
                Segmento.Terceirista.clsPedidoVendaProduto objPedidoVendaProduto;
                // One product object is reused. Carregar overwrites it with each matched product,
                // and its registered cost is read right after loading to fill the line's Custo and
                // ValorCustoTotal.
                Segmento.Terceirista.clsProduto objProduto = new Segmento.Terceirista.clsProduto();
                
                
                // Every connection row for platform 13 is processed in turn, each with its own
                // URL, login, key and store name.
                for (int p = 0; p < objECommerce.DadosWebService.Rows.Count; p++)
                {
                
                    // A null platform cell makes this Convert.ToInt32 throw. The check sits
                    // outside the try, so such a row ends the whole run instead of being skipped.
                    if (Convert.ToInt32(objECommerce.DadosWebService.Rows[p]["cd_plataforma_ecommerce"]) == 13)
                    {
                        objECommerce.DadosWebService.Rows[p]["ds_url_webservice"].ToString(); 
                        // ToString on a DBNull cell gives an empty string, so a missing URL,
                        // login, key or store name reaches the credentials as an empty value and
                        // does not throw.
                        url = objECommerce.DadosWebService.Rows[p]["ds_url_webservice"].ToString();
                        usuario = objECommerce.DadosWebService.Rows[p]["ds_login_webservice"].ToString();
                        chaveApi = objECommerce.DadosWebService.Rows[p]["ds_chave_webservice"].ToString();
                        nomeLoja = objECommerce.DadosWebService.Rows[p]["ds_indentificador_webservice"].ToString();

                        // Any failure while talking to this connection is logged by the outer
                        // catch, and the loop moves on to the next connection row.
                        try
                        {
                            // Credentials are built from login, key, store name and URL, in that
                            // order. The key is passed again to AutenticacaoJet together with the
                            // resource name "pedido".
                            Credenciais credenciais = new Credenciais(usuario, chaveApi, nomeLoja, url);
                            // This authentication object is also handed to PaymentGatewayService
                            // in the fee block further down, so that service uses this
                            // connection's credentials too.
                            AutenticacaoJet autenticacao = new AutenticacaoJet("pedido", credenciais, chaveApi);
                            Order pedido = new Order();

                            // The same service instance later fetches orders again, updates status
                            // and removes orders from the queue, so all of those calls use this
                            // connection's credentials.
                            PedidoService pedidoService = new PedidoService(autenticacao);

                            // Fetches the store's order queue. Each Response entry holds a queue
                            // id (IdFila) and the order itself.
                            var JetOrders = pedidoService.Buscar();

                            try
                            {
                                List<Order> lstPedidos = new List<Order>();
                            }
                            catch (Exception ex)
                            {
                                systax.RegistraLog("ECOMMERCE Jet", 2, DateTime.Now, "Importação de Pedidos e-Commerce.", "NOK", "Não foi possivel localizar os pedidos.", ex.Message, " ");
                            }
                            // The queue is walked by index. Every later reference to the current
                            // order goes through JetOrders.Response[i], so i must stay fixed
                            // inside the body. An empty Response list does nothing for this
                            // connection.
                            for (int i = 0; i < JetOrders.Response.Count; i++)
                            {
                                // The store order id is searched among existing sales orders. The
                                // order is imported only when no sales order carries that id yet;
                                // otherwise the else branch below just removes it from the store
                                // queue, so re-running the import does not create duplicates.
                                var dtPedidosJetec = objPedidoVenda.Pesquisar(Int32.MinValue, String.Empty, String.Empty, Int32.MinValue, clsPedidoVenda.eStatusPedidoVenda.TODOS, Int32.MinValue, Int32.MinValue, JetOrders.Response[i].Pedido.IdOrder.ToString(), DateTime.MinValue, DateTime.MinValue, Int32.MinValue, false, clsPedidoVenda.eEcommerce.Nulo, false, Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, String.Empty, Int32.MinValue, false, Int32.MinValue, DateTime.MinValue, DateTime.MinValue, Int32.MinValue, Int32.MinValue, false, Int32.MinValue, false, String.Empty, Int32.MinValue, Int32.MinValue).Tables[0];

                                // Only the first table of the search result is read. Zero rows
                                // there means no sales order carries this store id yet.
                                if (dtPedidosJetec.Rows.Count == 0)
                                {
                                    // Stays true unless some history entry is "Novo" while the
                                    // order itself is "Aprovado". When it stays true, the order is
                                    // only checked for cancellation and never imported.
                                    bool salvarPedido = true;

                                    // The import block sits inside this history loop. It runs once
                                    // for each history entry that passes the test below, not once
                                    // per order.
                                    foreach (var status in JetOrders.Response[i].Pedido.HistoryListOrderStatus)
                                    {
                                        // The order is imported only when it is currently
                                        // "Aprovado" and its history contains a "Novo" entry. The
                                        // "Cancelado" test is already implied by the "Novo" test.
                                        if (status.StatusName != "Cancelado" && status.StatusName == "Novo" && JetOrders.Response[i].Pedido.NameStatus == "Aprovado")
                                        {
                                            // Clearing the flag here is what keeps the
                                            // cancellation check after this loop from removing an
                                            // order that went through the import block.
                                            salvarPedido = false;
                                            // Each store item is matched to an ERP product by its
                                            // product code. Items that match nowhere are logged
                                            // and left out of the order.
                                            for (int j = 0; j < JetOrders.Response[i].Pedido.OrderItems.Count; j++)
                                            {
                                                // A fresh line object for each store item. It is
                                                // added to the order only when an ERP product is
                                                // found; otherwise it is dropped with the iteration.
                                                objPedidoVendaProduto = new Segmento.Terceirista.clsPedidoVendaProduto();
                                                DataSet dsProduto = new DataSet();

                                                // An item with an empty code is logged as not found.
                                                // The search below still runs with that empty code.
                                                if (String.IsNullOrEmpty(JetOrders.Response[i].Pedido.OrderItems[j].ProductCode))
                                                {
                                                    // The "Falha no" prefix sets an empty store code
                                                    // apart from a code the searches could not find. The
                                                    // searches below still run, and an empty code may
                                                    // still match some product.
                                                    logAux.Add("Falha no Produto não encontrado no ERP: código " + JetOrders.Response[i].Pedido.OrderItems[j].ProductCode + " Pedido no e-commerce: " + JetOrders.Response[i].Pedido.IdOrder + "<br>");
                                                }

                                                // The first search uses the default filters. If it
                                                // returns no rows, the second search below repeats
                                                // the lookup with extra arguments before the item is
                                                // reported as missing.
                                                dsProduto = objProduto.Pesquisar(JetOrders.Response[i].Pedido.OrderItems[j].ProductCode, String.Empty, String.Empty, Decimal.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, true);

                                                // If the first search returns no table at all,
                                                // nothing more happens for this item: there is no
                                                // second search and no log line, and the item is
                                                // left out of the order.
                                                if (dsProduto.Tables.Count > 0)
                                                {
                                                    // A table with rows means a match, and the first row
                                                    // is taken. A table with no rows sends the item to
                                                    // the second, broader search in the else branch.
                                                    if (dsProduto.Tables[0].Rows.Count > 0)
                                                    {
                                                        // Loads the full product so its registered cost is
                                                        // available for Custo and ValorCustoTotal below. The
                                                        // search row itself supplies only the code and the
                                                        // name.
                                                        objProduto.Carregar(Convert.ToInt32(dsProduto.Tables[0].Rows[0]["cd_produto"]));
                                                        objPedidoVendaProduto.Produto.CodigoProduto = Convert.ToInt32(dsProduto.Tables[0].Rows[0]["cd_produto"]);
                                                        // The store's product code is kept as the item's
                                                        // code number, while CodigoProduto holds the ERP key
                                                        // from the search row.
                                                        objPedidoVendaProduto.Produto.NumeroCodigoProduto = JetOrders.Response[i].Pedido.OrderItems[j].ProductCode;
                                                        objPedidoVendaProduto.Produto.NomeProduto = dsProduto.Tables[0].Rows[0]["ds_produto"].ToString();
                                                        // The kit code is set to the product's own code, so
                                                        // each store item is stored as a single product
                                                        // rather than part of a kit.
                                                        objPedidoVendaProduto.CodigoProdutoKit = Convert.ToInt32(dsProduto.Tables[0].Rows[0]["cd_produto"]);
                                                        objPedidoVendaProduto.Quantidade = (decimal)JetOrders.Response[i].Pedido.OrderItems[j].Quantity;
                                                        // The store's item total goes into the nested
                                                        // product's ValorCustoTotal. The line's own cost
                                                        // fields further down come from the ERP product
                                                        // loaded above, not from this value.
                                                        objPedidoVendaProduto.Produto.ValorCustoTotal = Convert.ToDecimal(JetOrders.Response[i].Pedido.OrderItems[j].Total);
                                                        // ValorUnitario holds the store's unit price before
                                                        // any discount. The discount is applied separately
                                                        // through ValorAdicional, and ValorProduto combines
                                                        // the two.
                                                        objPedidoVendaProduto.ValorUnitario = Convert.ToDecimal(JetOrders.Response[i].Pedido.OrderItems[j].UnitPrice);

                                                        // The order discount is spread over the items as a
                                                        // percentage of the items total. For example, a
                                                        // discount of 10 on items totalling 200 gives 5%; a
                                                        // unit price of 50 then gets ValorAdicional -2.5,
                                                        // and with quantity 2 ValorProduto is (50 - 2.5) * 2
                                                        // = 95.
                                                        if (Convert.ToDecimal(JetOrders.Response[i].Pedido.TotalDiscount) != Decimal.MinValue)
                                                        {
                                                            decimal percentualDesconto = 0;
                                                            // Dividing by TotalItens throws if the store reports
                                                            // an items total of zero. That exception is caught
                                                            // by the outer catch, so the rest of this
                                                            // connection's queue is skipped.
                                                            percentualDesconto = Convert.ToDecimal(JetOrders.Response[i].Pedido.TotalDiscount) / Convert.ToDecimal(JetOrders.Response[i].Pedido.TotalItens) * 100;

                                                            // The minus sign makes ValorAdicional a reduction.
                                                            // It is computed per unit, and ValorProduto
                                                            // multiplies by quantity afterwards. For example, 5%
                                                            // on a unit price of 50 gives -2.5.
                                                            objPedidoVendaProduto.ValorAdicional = -(objPedidoVendaProduto.ValorUnitario * percentualDesconto) / 100;
                                                        }

                                                        objPedidoVendaProduto.ValorProduto = Convert.ToDecimal((objPedidoVendaProduto.ValorUnitario + objPedidoVendaProduto.ValorAdicional) * objPedidoVendaProduto.Quantidade);
                                                        // Every imported line is stored as a paid item,
                                                        // never as a gift.
                                                        objPedidoVendaProduto.Brinde = false;
                                                        // Custo takes the registered unit cost of the ERP
                                                        // product just loaded, not the price the store
                                                        // charged.
                                                        objPedidoVendaProduto.Custo = objProduto.ValorCustoTotal;
                                                        // A product whose registered cost is zero or less
                                                        // gets a total cost of exactly 1, not multiplied by
                                                        // quantity. Otherwise the total is cost times
                                                        // quantity, e.g. 12 * 3 = 36.
                                                        objPedidoVendaProduto.ValorCustoTotal = objProduto.ValorCustoTotal <= 0 ? 1 : objProduto.ValorCustoTotal * objPedidoVendaProduto.Quantidade;
                                                        objPedidoVenda.PedidoVendaProduto.Add(objPedidoVendaProduto);
                                                    }
                                                    else
                                                    {
                                                        // Second lookup for a code the default search did
                                                        // not find. The steps after it mirror the first
                                                        // branch.
                                                        dsProduto = objProduto.Pesquisar(JetOrders.Response[i].Pedido.OrderItems[j].ProductCode, String.Empty, String.Empty, Decimal.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, true, 0, true, Int32.MinValue, Int32.MinValue, String.Empty, Int32.MinValue, null, false);

                                                        // As in the first branch, a result with no tables or
                                                        // no rows ends in a "Produto não encontrado" log
                                                        // line, and the item is not added to the order.
                                                        if (dsProduto.Tables.Count > 0)
                                                        {
                                                            if (dsProduto.Tables[0].Rows.Count > 0)
                                                            {
                                                                objProduto.Carregar(Convert.ToInt32(dsProduto.Tables[0].Rows[0]["cd_produto"]));
                                                                // Loading the same product twice leaves the same
                                                                // state as loading it once.
                                                                objProduto.Carregar(Convert.ToInt32(dsProduto.Tables[0].Rows[0]["cd_produto"]));
                                                                objPedidoVendaProduto.Produto.CodigoProduto = Convert.ToInt32(dsProduto.Tables[0].Rows[0]["cd_produto"]);
                                                                objPedidoVendaProduto.Produto.NumeroCodigoProduto = JetOrders.Response[i].Pedido.OrderItems[j].ProductCode;
                                                                objPedidoVendaProduto.Produto.NomeProduto = dsProduto.Tables[0].Rows[0]["ds_produto"].ToString();
                                                                objPedidoVendaProduto.CodigoProdutoKit = Convert.ToInt32(dsProduto.Tables[0].Rows[0]["cd_produto"]);
                                                                objPedidoVendaProduto.Quantidade = (decimal)JetOrders.Response[i].Pedido.OrderItems[j].Quantity;
                                                                objPedidoVendaProduto.Produto.ValorCustoTotal = Convert.ToDecimal(JetOrders.Response[i].Pedido.OrderItems[j].Total);
                                                                objPedidoVendaProduto.ValorUnitario = Convert.ToDecimal(JetOrders.Response[i].Pedido.OrderItems[j].UnitPrice);

                                                                // Same discount spread as in the first branch: the
                                                                // order discount over the items total gives a
                                                                // percentage, applied per unit as a negative
                                                                // ValorAdicional.
                                                                if (Convert.ToDecimal(JetOrders.Response[i].Pedido.TotalDiscount) != Decimal.MinValue)
                                                                {
                                                                    decimal percentualDesconto = 0;
                                                                    percentualDesconto = Convert.ToDecimal(JetOrders.Response[i].Pedido.TotalDiscount) / Convert.ToDecimal(JetOrders.Response[i].Pedido.TotalItens) * 100;

                                                                    objPedidoVendaProduto.ValorAdicional = -(objPedidoVendaProduto.ValorUnitario * percentualDesconto) / 100;
                                                                }

                                                                objPedidoVendaProduto.ValorProduto = Convert.ToDecimal((objPedidoVendaProduto.ValorUnitario + objPedidoVendaProduto.ValorAdicional) * objPedidoVendaProduto.Quantidade);
                                                                objPedidoVendaProduto.Brinde = false;
                                                                objPedidoVendaProduto.Custo = objProduto.ValorCustoTotal;
                                                                objPedidoVendaProduto.ValorCustoTotal = objProduto.ValorCustoTotal <= 0 ? 1 : objProduto.ValorCustoTotal * objPedidoVendaProduto.Quantidade;
                                                                objPedidoVenda.PedidoVendaProduto.Add(objPedidoVendaProduto);
                                                            }
                                                            else
                                                            {
                                                                // An order with only some items found is still
                                                                // imported, without the missing ones. This log line
                                                                // is the only record of what was left out.
                                                                logAux.Add("Produto não encontrado no ERP: código " + JetOrders.Response[i].Pedido.OrderItems[j].ProductCode + " Pedido no e-commerce: " + JetOrders.Response[i].Pedido.IdOrder + "<br>");
                                                            }
                                                        }
                                                        else
                                                        {
                                                            logAux.Add("Produto não encontrado no ERP: código " + JetOrders.Response[i].Pedido.OrderItems[j].ProductCode + " Pedido no e-commerce: " + JetOrders.Response[i].Pedido.IdOrder + "<br>");
                                                        }
                                                    }
                                                }
                                            }

                                            // A sales order is created only if at least one item
                                            // matched an ERP product. If none did, nothing is
                                            // written for this order and it stays in the store
                                            // queue.
                                            if (objPedidoVenda.PedidoVendaProduto.Count > 0)
                                            {
                                                // Int32.MinValue here marks the buyer as a new
                                                // client. The address handling and the
                                                // insert-or-update step below both branch on this
                                                // value.
                                                int codigoCliente = Int32.MinValue;

                                                clsCliente objCliente = new clsCliente();
                                                DataSet dsCliente = new DataSet();
                                                dsCliente.Clear();


                                                // A 14-character document is treated as a company
                                                // registration (CNPJ). Any other length is stored as
                                                // an individual's CPF.
                                                if (JetOrders.Response[i].Pedido.CpfCnpj.Length == 14)
                                                {
                                                    // If the store sends a null CpfCnpj, reading Length
                                                    // throws here. The connection catch then skips the
                                                    // rest of this connection's queue.
                                                    objCliente.CNPJ = JetOrders.Response[i].Pedido.CpfCnpj;
                                                }
                                                else
                                                {
                                                    objCliente.CPF = JetOrders.Response[i].Pedido.CpfCnpj;
                                                }

                                                // The client is searched by CPF or CNPJ.
                                                // Convert.ToString turns a null field into an empty
                                                // string, so only the field that was set takes part
                                                // in the filter.
                                                dsCliente = objCliente.Pesquisar(Int32.MinValue, string.Empty, string.Empty, string.Empty, Convert.ToString(objCliente.CPF).ToString(), Convert.ToString(objCliente.CNPJ).ToString());

                                                // When a client is found, its saved data is loaded
                                                // first. The assignments below then overwrite it,
                                                // and it is saved with Alterar further down.
                                                if (dsCliente.Tables.Count > 0 && dsCliente.Tables[0].Rows.Count > 0)
                                                {
                                                    // When several clients share the document, only the
                                                    // first row found is used.
                                                    codigoCliente = Convert.ToInt32(dsCliente.Tables[0].Rows[0]["cd_cliente"]);
                                                    // carregar replaces the object's fields with the
                                                    // stored client, including its address list. The
                                                    // address update loop for existing clients walks
                                                    // that loaded list.
                                                    objCliente.carregar(codigoCliente);
                                                }


                                                // The client's only account executive is the one set
                                                // in the parameters, with zero commission. This
                                                // table replaces any executives loaded with the
                                                // client.
                                                DataTable dtExecutivoConta = new DataTable();
                                                dtExecutivoConta.Columns.Add("cd_executivo_conta", typeof(int));
                                                dtExecutivoConta.Columns.Add("ds_nome_executivo_conta", typeof(string));
                                                dtExecutivoConta.Columns.Add("nr_perc_comissao", typeof(decimal));
                                                DataRow rowExecutivoConta = dtExecutivoConta.NewRow();
                                                rowExecutivoConta["cd_executivo_conta"] = objParametroEcommerce.executivoVendasCodigo;
                                                rowExecutivoConta["ds_nome_executivo_conta"] = objParametroEcommerce.executivoVendasDescricao;
                                                rowExecutivoConta["nr_perc_comissao"] = 0;
                                                dtExecutivoConta.Rows.Add(rowExecutivoConta);
                                                objCliente.ExecutivosConta = dtExecutivoConta;

                                                // Set again because the load above can replace the
                                                // document fields with the values stored for the
                                                // client.
                                                if (JetOrders.Response[i].Pedido.CpfCnpj.Length == 14)
                                                {
                                                    objCliente.CNPJ = JetOrders.Response[i].Pedido.CpfCnpj;
                                                }
                                                else
                                                {
                                                    objCliente.CPF = JetOrders.Response[i].Pedido.CpfCnpj;
                                                }

                                                // The state registration is always written as
                                                // "ISENTO". For an existing client this replaces
                                                // whatever value was stored.
                                                objCliente.InscricaoEstadual = "ISENTO";
                                                // The trade name and the company name both take the
                                                // buyer's name from the order. This also holds for
                                                // existing clients, whose stored names are replaced.
                                                objCliente.NomeFantasia = JetOrders.Response[i].Pedido.NameCustomer;
                                                objCliente.RazaoSocial = JetOrders.Response[i].Pedido.NameCustomer;
                                                objCliente.NumeroFornecimento = null;

                                                // Uses the client type from the e-commerce
                                                // parameters. If that is not set, it falls back to
                                                // the system configuration.
                                                objCliente.TipoCliente = objParametroEcommerce.tipoClienteCodigo == Int32.MinValue ? objConfiguracao.TipoClienteEcommerce : objParametroEcommerce.tipoClienteCodigo;

                                                // The same billing condition from the parameters is
                                                // copied to the sales order further down, so the
                                                // client and the order agree.
                                                objCliente.CondicaoFaturamento = objParametroEcommerce.tipoCondicaoFaturamento;
                                                objCliente.TipoDolar = 0;
                                                objCliente.CodigoUsuario = codigoUsuarioLogado;
                                                // This flag and the fixed settings that follow apply
                                                // to new and existing clients alike. Each import
                                                // that updates a client resets them to these values.
                                                objCliente.PreFaturamento = true;

                                                // Uses the parameter's ledger account when set,
                                                // otherwise the configuration's e-commerce account.
                                                // The receivable below uses the same rule.
                                                if (objParametroEcommerce.contaContabilCodigo != Int32.MinValue)
                                                {
                                                    objCliente.CodigoContaContabil = objParametroEcommerce.contaContabilCodigo;
                                                }
                                                else
                                                {
                                                    objCliente.CodigoContaContabil = objConfiguracao.CodigoContaContabilEcommerce;
                                                }

                                                // These fixed values are overwritten on every
                                                // import, so edits made to an e-commerce client by
                                                // hand in the ERP are reset on the next order from
                                                // that buyer.
                                                objCliente.Indexado = 0;
                                                objCliente.Terceirista = false;
                                                objCliente.IsentoIPI = false;
                                                objCliente.CreditoVerificado = false;
                                                objCliente.CreditoAprovado = false;
                                                objCliente.TipoFrete = true;
                                                objCliente.Ativo = true;
                                                objCliente.TipoAtividade = 1;
                                                // Any non-empty document classes the buyer as an
                                                // individual, a final consumer and not an ICMS
                                                // contributor. The Simples model is used only when
                                                // the document is empty.
                                                if (!String.IsNullOrEmpty(JetOrders.Response[i].Pedido.CpfCnpj))
                                                {
                                                    objCliente.ModeloApuracaoFiscal = clsCliente.ApuracaoFiscal.PessoFisica;
                                                    objCliente.VendaConsumo = true;
                                                    objCliente.NaoContribuinteICMS = true;
                                                }
                                                else
                                                {
                                                    objCliente.ModeloApuracaoFiscal = clsCliente.ApuracaoFiscal.Simples;
                                                }
                                                // The country code is set only when the store
                                                // reports exactly "Brasil". Any other value keeps
                                                // whatever the client already had.
                                                if (JetOrders.Response[i].Pedido.Address.Country == "Brasil")
                                                {
                                                    objCliente.CodigoPais = 1058;
                                                }
                                                objCliente.UtilizaEstoqueTerceirista = false;
                                                objCliente.GeraBoletoBancario = false;
                                                objCliente.UtilizaControleB2B = false;
                                                objCliente.IndTipo = 0;

                                                objCliente.CondicaoFaturamento = objParametroEcommerce.tipoCondicaoFaturamento;

                                                // A fresh carrier object for each order. Only its
                                                // Codigo after Carregar is kept, in the run-wide
                                                // codigoTransportadora.
                                                clsTransportadora objTransportadora = new clsTransportadora();
                                                DataTable dtTransportadora = new DataTable();

                                                // The carrier is looked up by the store's external
                                                // shipping code. With no match, the client gets the
                                                // carrier kept from an earlier order, or
                                                // Int32.MinValue.
                                                if (!String.IsNullOrEmpty(JetOrders.Response[i].Pedido.CodigoExternoFrete))
                                                {
                                                    // Searches carriers by the store's shipping code,
                                                    // passed as the second argument. Only the first row
                                                    // found is used.
                                                    dtTransportadora = objTransportadora.Pesquisar(string.Empty, JetOrders.Response[i].Pedido.CodigoExternoFrete, string.Empty);

                                                    if (dtTransportadora.Rows.Count > 0)
                                                    {
                                                        objTransportadora.Carregar(Convert.ToInt32(dtTransportadora.Rows[0]["cd_transportadora"]));
                                                        codigoTransportadora = objTransportadora.Codigo;
                                                    }

                                                    // This assignment sits inside the non-empty test. An
                                                    // order with no shipping code leaves the client's
                                                    // carrier untouched.
                                                    objCliente.CodigoTransportadora = codigoTransportadora;

                                                }

                                                // A new client gets a contact person and a delivery
                                                // address built from the order. Existing clients go
                                                // to the else branch, which updates the stored
                                                // address whose postal code matches.
                                                if (codigoCliente == Int32.MinValue)
                                                {
                                                    // The contact is built only for new clients, and it
                                                    // is attached to the delivery address below.
                                                    clsPessoa objPessoa = new clsPessoa();
                                                    objPessoa.Nome = JetOrders.Response[i].Pedido.NameCustomer;
                                                    objPessoa.email = JetOrders.Response[i].Pedido.Email;
                                                    // The order's RgIe field is stored as the contact's
                                                    // RG, whether it holds an RG or a state
                                                    // registration.
                                                    objPessoa.RG = JetOrders.Response[i].Pedido.RgIe;
                                                    // The contact's role is set from the configuration
                                                    // so it takes part in sending electronic invoices.
                                                    objPessoa.Cargo = objConfiguracao.CodigoCargoEnvioNFe;

                                                    // When Phone1 is empty, no phone is added and the
                                                    // contact is saved without one. This affects which
                                                    // phone code the order receives later.
                                                    if (!String.IsNullOrEmpty(JetOrders.Response[i].Pedido.Phone1))
                                                    {
                                                        clsTelefone objTelefone = new clsTelefone();
                                                        // Phones are always stored with country code 55.
                                                        objTelefone.DDI = 55;

                                                        // A number longer than 9 characters is taken to
                                                        // start with the area code. For example,
                                                        // "(11)98765-4321" becomes "1198765-4321" after
                                                        // stripping, which gives DDD 11, and the number kept
                                                        // is the raw text from position 4, "98765-4321".
                                                        // Shorter numbers get DDD 11 and are stored
                                                        // unchanged.
                                                        if (JetOrders.Response[i].Pedido.Phone1.Length > 9)
                                                        {
                                                            // Parentheses and plus signs are stripped, and the
                                                            // first two characters of the result become the area
                                                            // code. If those two characters are not digits,
                                                            // Convert.ToInt32 throws and this connection's
                                                            // remaining orders are skipped.
                                                            objTelefone.Telefone = JetOrders.Response[i].Pedido.Phone1.ToString().Trim().Replace("(", "").Replace(")", "").Replace("+", "");
                                                            objTelefone.DDD = Convert.ToInt32(objTelefone.Telefone.Substring(0, 2));
                                                            objTelefone.Telefone = JetOrders.Response[i].Pedido.Phone1.Substring(4);
                                                        }
                                                        else
                                                        {
                                                            objTelefone.DDD = 11;
                                                            objTelefone.Telefone = JetOrders.Response[i].Pedido.Phone1;
                                                        }
                                                        // The phone type comes from the parameters for every
                                                        // phone this method writes.
                                                        objTelefone.TipoTelefone = objParametroEcommerce.tipoTelefone;

                                                        objPessoa.Telefones.Add(objTelefone);
                                                    }

                                                    // Built from the order's delivery address (Address),
                                                    // not from BillingAddress. Billing data, when
                                                    // present, is written into this same object further
                                                    // down.
                                                    clsEndereco objEndereco = new clsEndereco();
                                                    objEndereco.Bairro = JetOrders.Response[i].Pedido.Address.Neighbourhood;
                                                    // Postal codes are stored without the hyphen. The
                                                    // existing-client branch compares against the stored
                                                    // value using the same format.
                                                    objEndereco.CEP = JetOrders.Response[i].Pedido.Address.ZipCode.Replace("-", "");
                                                    objEndereco.Cidade = JetOrders.Response[i].Pedido.Address.City;
                                                    objEndereco.Endereco = JetOrders.Response[i].Pedido.Address.StreetAddress;
                                                    // UF takes the store's State text as it arrives. The
                                                    // region search below builds its description from
                                                    // this text.
                                                    objEndereco.UF = JetOrders.Response[i].Pedido.Address.State;
                                                    objEndereco.Numero = JetOrders.Response[i].Pedido.Address.Number;
                                                    objEndereco.Complemento = JetOrders.Response[i].Pedido.Address.Complement;
                                                    objEndereco.Pessoas.Add(objPessoa);

                                                    // With consideraUfRegiao on, the region comes from
                                                    // the address. Otherwise it is the fixed region from
                                                    // the parameters.
                                                    if (objParametroEcommerce.consideraUfRegiao)
                                                    {

                                                        // This loop ends only when the search returns a row.
                                                        // Each miss inserts a region with this description
                                                        // and searches again, so a region that cannot be
                                                        // found after inserting keeps the loop running.
                                                        while (true)
                                                        {
                                                            // A new domain object for each attempt, so each
                                                            // search and insert starts with only the description
                                                            // set in this pass.
                                                            clsDominioBase regiaoDominio = new clsDominioBase(clsDominioBase.Tipodominio.Regiao);
                                                            // For companies 395 and 414 in the session, the
                                                            // region is described as "city - UF". For all others
                                                            // it is the UF alone.
                                                            if (pagina.Session["v_admin_empresa_codigo"].ToString() == "395" || pagina.Session["v_admin_empresa_codigo"].ToString() == "414")
                                                            {
                                                                // For example, city "Campinas" with UF "SP" gives
                                                                // the region description "Campinas - SP".
                                                                regiaoDominio.Descricao = objEndereco.Cidade + " - " + objEndereco.UF;
                                                            }
                                                            else
                                                            {
                                                                regiaoDominio.Descricao = objEndereco.UF;
                                                            }

                                                            bool ufEncontrado = false;

                                                            // Searches regions by the description just set. The
                                                            // first returned row's cd_regiao becomes the
                                                            // client's region.
                                                            DataSet dsRegiao = regiaoDominio.Pesquisar();

                                                            if (dsRegiao.Tables.Count > 0)
                                                            {
                                                                if (dsRegiao.Tables[0].Rows.Count > 0)
                                                                {
                                                                    objCliente.CodigoRegiao = Convert.ToInt32(dsRegiao.Tables[0].Rows[0]["cd_regiao"]);
                                                                    ufEncontrado = true;
                                                                }
                                                                else
                                                                {
                                                                    ufEncontrado = false;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                ufEncontrado = false;
                                                            }
                                                            if (ufEncontrado)
                                                            {
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                // The inserted region is recorded under the logged
                                                                // user. The next pass of the loop then searches for
                                                                // the same description again.
                                                                regiaoDominio.CodigoUsuario = codigoUsuarioLogado;
                                                                regiaoDominio.Inserir();

                                                                ufEncontrado = false;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Without address-based regions, every client gets
                                                        // the same fixed region from the parameters. That
                                                        // region may itself be Int32.MinValue, which the
                                                        // check below tests.
                                                        objCliente.CodigoRegiao = objParametroEcommerce.regiaoClienteCodigo;
                                                    }

                                                    // Runs again only if the region is still unset. With
                                                    // consideraUfRegiao on, the loop above always sets
                                                    // it before leaving, so this path is reached only
                                                    // when the parameter region itself is
                                                    // Int32.MinValue.
                                                    if (objCliente.CodigoRegiao == Int32.MinValue)
                                                    {
                                                        if (objParametroEcommerce.consideraUfRegiao)
                                                        {

                                                            while (true)
                                                            {

                                                                clsDominioBase regiaoDominio = new clsDominioBase(clsDominioBase.Tipodominio.Regiao);
                                                                // This copy checks companies 395 and 413 rather than
                                                                // 395 and 414.
                                                                if (pagina.Session["v_admin_empresa_codigo"].ToString() == "395" || pagina.Session["v_admin_empresa_codigo"].ToString() == "413")
                                                                {
                                                                    regiaoDominio.Descricao = objEndereco.Cidade + " - " + objEndereco.UF;
                                                                }
                                                                else
                                                                {
                                                                    regiaoDominio.Descricao = objEndereco.UF;
                                                                }

                                                                bool ufEncontrado = false;

                                                                DataSet dsRegiao = regiaoDominio.Pesquisar();

                                                                if (dsRegiao.Tables.Count > 0)
                                                                {
                                                                    if (dsRegiao.Tables[0].Rows.Count > 0)
                                                                    {
                                                                        objCliente.CodigoRegiao = Convert.ToInt32(dsRegiao.Tables[0].Rows[0]["cd_regiao"]);
                                                                        ufEncontrado = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        ufEncontrado = false;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    ufEncontrado = false;
                                                                }
                                                                if (ufEncontrado)
                                                                {
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    regiaoDominio.CodigoUsuario = codigoUsuarioLogado;
                                                                    regiaoDominio.Inserir();

                                                                    ufEncontrado = false;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            objCliente.CodigoRegiao = objParametroEcommerce.regiaoClienteCodigo;
                                                        }
                                                    }

                                                    // The delivery address takes the address type
                                                    // configured for delivery. Later code identifies the
                                                    // delivery and billing addresses by these type
                                                    // codes.
                                                    objEndereco.TipoEndereco = objParametroEcommerce.tipoEnderecoEntregaCodigo;

                                                    objCliente.Endereco.Add(objEndereco);

                                                    // A billing address is added only when the store
                                                    // sends a street for it. Its fields are written into
                                                    // the same address object that was already added as
                                                    // delivery, and that object is added to the list
                                                    // again.
                                                    if (!string.IsNullOrEmpty(JetOrders.Response[i].Pedido.BillingAddress.StreetAddress))
                                                    {
                                                        objEndereco.Bairro = JetOrders.Response[i].Pedido.BillingAddress.Neighbourhood;
                                                        // The billing postal code is stored without the
                                                        // hyphen, the same format the existing-client
                                                        // lookups compare against.
                                                        objEndereco.CEP = JetOrders.Response[i].Pedido.BillingAddress.ZipCode.Replace("-", "");
                                                        objEndereco.Cidade = JetOrders.Response[i].Pedido.BillingAddress.City;
                                                        objEndereco.Endereco = JetOrders.Response[i].Pedido.BillingAddress.StreetAddress;
                                                        objEndereco.UF = JetOrders.Response[i].Pedido.BillingAddress.State;
                                                        objEndereco.Numero = JetOrders.Response[i].Pedido.BillingAddress.Number;
                                                        objEndereco.Complemento = JetOrders.Response[i].Pedido.BillingAddress.Complement;
                                                        objEndereco.Pessoas.Add(objPessoa);

                                                        // With address-based regions, the region is searched
                                                        // again from the billing city and UF. When a billing
                                                        // street exists, the billing address therefore
                                                        // decides the client's final region.
                                                        if (objParametroEcommerce.consideraUfRegiao)
                                                        {

                                                            while (true)
                                                            {
                                                                clsDominioBase regiaoDominio = new clsDominioBase(clsDominioBase.Tipodominio.Regiao);
                                                                if (pagina.Session["v_admin_empresa_codigo"].ToString() == "395" || pagina.Session["v_admin_empresa_codigo"].ToString() == "414")
                                                                {
                                                                    regiaoDominio.Descricao = objEndereco.Cidade + " - " + objEndereco.UF;
                                                                }
                                                                else
                                                                {
                                                                    regiaoDominio.Descricao = objEndereco.UF;
                                                                }

                                                                bool ufEncontrado = false;

                                                                DataSet dsRegiao = regiaoDominio.Pesquisar();

                                                                if (dsRegiao.Tables.Count > 0)
                                                                {
                                                                    if (dsRegiao.Tables[0].Rows.Count > 0)
                                                                    {
                                                                        objCliente.CodigoRegiao = Convert.ToInt32(dsRegiao.Tables[0].Rows[0]["cd_regiao"]);
                                                                        ufEncontrado = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        ufEncontrado = false;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    ufEncontrado = false;
                                                                }
                                                                if (ufEncontrado)
                                                                {
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    regiaoDominio.CodigoUsuario = codigoUsuarioLogado;
                                                                    regiaoDominio.Inserir();

                                                                    ufEncontrado = false;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            objCliente.CodigoRegiao = objParametroEcommerce.regiaoClienteCodigo;
                                                        }
                                                    }

                                                    // As above, this region step runs only when no
                                                    // region is set yet.
                                                    if (objCliente.CodigoRegiao == Int32.MinValue)
                                                    {
                                                        if (objParametroEcommerce.consideraUfRegiao)
                                                        {
                                                            while (true)
                                                            {
                                                                clsDominioBase regiaoDominio = new clsDominioBase(clsDominioBase.Tipodominio.Regiao);
                                                                // Same company test as the second block above: 395
                                                                // and 413.
                                                                if (pagina.Session["v_admin_empresa_codigo"].ToString() == "395" || pagina.Session["v_admin_empresa_codigo"].ToString() == "413")
                                                                {
                                                                    regiaoDominio.Descricao = objEndereco.Cidade + " - " + objEndereco.UF;
                                                                }
                                                                else
                                                                {
                                                                    regiaoDominio.Descricao = objEndereco.UF;
                                                                }

                                                                bool ufEncontrado = false;

                                                                DataSet dsRegiao = regiaoDominio.Pesquisar();

                                                                if (dsRegiao.Tables.Count > 0)
                                                                {
                                                                    if (dsRegiao.Tables[0].Rows.Count > 0)
                                                                    {
                                                                        objCliente.CodigoRegiao = Convert.ToInt32(dsRegiao.Tables[0].Rows[0]["cd_regiao"]);
                                                                        ufEncontrado = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        ufEncontrado = false;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    ufEncontrado = false;
                                                                }
                                                                if (ufEncontrado)
                                                                {
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    regiaoDominio.CodigoUsuario = codigoUsuarioLogado;
                                                                    regiaoDominio.Inserir();

                                                                    ufEncontrado = false;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            objCliente.CodigoRegiao = objParametroEcommerce.regiaoClienteCodigo;
                                                        }
                                                    }

                                                    // The billing type is assigned after the region
                                                    // steps, so they run on the address data before its
                                                    // type changes.
                                                    objEndereco.TipoEndereco = objParametroEcommerce.tipoEnderecoFaturamentoCodigo;
                                                    objCliente.Endereco.Add(objEndereco);
                                                }
                                                else
                                                {
                                                    // For an existing client, the first stored address
                                                    // whose postal code equals the delivery postal code
                                                    // (without hyphen and spaces) is refreshed from the
                                                    // order, and the search stops there.
                                                    for (int k = 0; k < objCliente.Endereco.Count; k++)
                                                    {
                                                        clsEndereco temp;

                                                        temp = (clsEndereco)objCliente.Endereco[k];

                                                        // The stored CEP is compared with the delivery
                                                        // postal code after removing hyphens and spaces. A
                                                        // stored value kept in any other format never
                                                        // matches here, and the address falls to the
                                                        // billing-type check in the else branch.
                                                        if (temp.CEP == JetOrders.Response[i].Pedido.Address.ZipCode.Replace("-", "").Replace(" ", ""))
                                                        {
                                                            // The postal code itself is not rewritten because it
                                                            // already matches. Only the street, number,
                                                            // complement, district, city and UF are refreshed.
                                                            temp.Bairro = JetOrders.Response[i].Pedido.Address.Neighbourhood;
                                                            temp.Cidade = JetOrders.Response[i].Pedido.Address.City;
                                                            temp.Endereco = JetOrders.Response[i].Pedido.Address.StreetAddress;
                                                            temp.UF = JetOrders.Response[i].Pedido.Address.State;
                                                            temp.Numero = JetOrders.Response[i].Pedido.Address.Number;
                                                            temp.Complemento = JetOrders.Response[i].Pedido.Address.Complement;

                                                            // An address that already has contacts gets its
                                                            // first contact updated and its phones cleared, so
                                                            // only the order's phone remains. An address with no
                                                            // contact gets a new one.
                                                            if (temp.Pessoas != null && temp.Pessoas.Count > 0)
                                                            {
                                                                ((clsPessoa)temp.Pessoas[0]).email = JetOrders.Response[i].Pedido.Email;
                                                                ((clsPessoa)temp.Pessoas[0]).RG = JetOrders.Response[i].Pedido.RgIe;
                                                                ((clsPessoa)temp.Pessoas[0]).Cargo = objConfiguracao.CodigoCargoEnvioNFe;
                                                                ((clsPessoa)temp.Pessoas[0]).Telefones.Clear();

                                                            }
                                                            else
                                                            {
                                                                // This contact gets name, email and role but no RG,
                                                                // unlike the one created for new clients.
                                                                clsPessoa objPessoa = new clsPessoa();
                                                                objPessoa.Nome = JetOrders.Response[i].Pedido.NameCustomer;
                                                                objPessoa.email = JetOrders.Response[i].Pedido.Email;
                                                                objPessoa.Cargo = objConfiguracao.CodigoCargoEnvioNFe;
                                                                temp.Pessoas.Add(objPessoa);
                                                            }

                                                            // The order's phone is added to the address's first
                                                            // contact. That is either the existing contact just
                                                            // updated or the one just added.
                                                            if (!String.IsNullOrEmpty(JetOrders.Response[i].Pedido.Phone1))
                                                            {

                                                                clsTelefone objTelefone = new clsTelefone();
                                                                objTelefone.DDI = 55;

                                                                // Same parsing as for a new client: the area code
                                                                // comes from the first two characters after
                                                                // stripping, and the number from position 4 of the
                                                                // raw text.
                                                                if (JetOrders.Response[i].Pedido.Phone1.Length > 9)
                                                                {
                                                                    objTelefone.Telefone = JetOrders.Response[i].Pedido.Phone1.ToString().Trim().Replace("(", "").Replace(")", "").Replace("+", "");
                                                                    objTelefone.DDD = Convert.ToInt32(objTelefone.Telefone.Substring(0, 2));
                                                                    objTelefone.Telefone = JetOrders.Response[i].Pedido.Phone1.Substring(4);
                                                                }
                                                                else
                                                                {
                                                                    objTelefone.DDD = 11;
                                                                    objTelefone.Telefone = JetOrders.Response[i].Pedido.Phone1;
                                                                }
                                                                objTelefone.TipoTelefone = objParametroEcommerce.tipoTelefone;

                                                                ((clsPessoa)temp.Pessoas[0]).Telefones.Add(objTelefone);
                                                            }
                                                            // Leaves the address loop after the first
                                                            // postal-code match, so any billing-type address
                                                            // later in the list is not visited.
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            // A non-matching address of the billing type is
                                                            // refreshed from the billing data, but only when its
                                                            // postal code equals the delivery postal code. Both
                                                            // phones from the order replace the contact's
                                                            // existing phones.
                                                            if (temp.TipoEndereco == objParametroEcommerce.tipoEnderecoFaturamentoCodigo)
                                                            {
                                                                if (temp.CEP == JetOrders.Response[i].Pedido.Address.ZipCode.Replace("-", ""))
                                                                {
                                                                    temp.Bairro = JetOrders.Response[i].Pedido.BillingAddress.Neighbourhood;
                                                                    temp.Cidade = JetOrders.Response[i].Pedido.BillingAddress.City;
                                                                    temp.Endereco = JetOrders.Response[i].Pedido.BillingAddress.StreetAddress;
                                                                    temp.UF = JetOrders.Response[i].Pedido.BillingAddress.State;
                                                                    temp.Numero = JetOrders.Response[i].Pedido.BillingAddress.Number;
                                                                    temp.Complemento = JetOrders.Response[i].Pedido.BillingAddress.Complement;
                                                                    ((clsPessoa)temp.Pessoas[0]).email = JetOrders.Response[i].Pedido.Email;
                                                                    ((clsPessoa)temp.Pessoas[0]).RG = JetOrders.Response[i].Pedido.RgIe;
                                                                    ((clsPessoa)temp.Pessoas[0]).Cargo = objConfiguracao.CodigoCargoEnvioNFe;
                                                                    ((clsPessoa)temp.Pessoas[0]).Telefones.Clear();

                                                                    if (!String.IsNullOrEmpty(JetOrders.Response[i].Pedido.Phone1))
                                                                    {
                                                                        clsTelefone objTelefone = new clsTelefone();
                                                                        objTelefone.DDI = 55;

                                                                        // This block strips only the parentheses and keeps
                                                                        // the number from position 2 of the raw text.
                                                                        if (JetOrders.Response[i].Pedido.Phone1.Length > 9)
                                                                        {
                                                                            objTelefone.Telefone = JetOrders.Response[i].Pedido.Phone1.ToString().Trim().Replace("(", "").Replace(")", "");
                                                                            objTelefone.DDD = Convert.ToInt32(objTelefone.Telefone.Substring(0, 2));
                                                                            objTelefone.Telefone = JetOrders.Response[i].Pedido.Phone1.Substring(2);
                                                                        }
                                                                        else
                                                                        {
                                                                            objTelefone.DDD = 11;
                                                                            objTelefone.Telefone = JetOrders.Response[i].Pedido.Phone1;
                                                                        }
                                                                        objTelefone.TipoTelefone = objParametroEcommerce.tipoTelefone;

                                                                        ((clsPessoa)temp.Pessoas[0]).Telefones.Add(objTelefone);
                                                                    }

                                                                    // Phone2 is used only in this billing-address
                                                                    // branch. Every other branch reads Phone1 alone.
                                                                    if (!String.IsNullOrEmpty(JetOrders.Response[i].Pedido.Phone2))
                                                                    {
                                                                        clsTelefone objTelefone = new clsTelefone();
                                                                        objTelefone.DDI = 55;

                                                                        if (JetOrders.Response[i].Pedido.Phone2.Length > 9)
                                                                        {
                                                                            objTelefone.Telefone = JetOrders.Response[i].Pedido.Phone2.ToString().Trim().Replace("(", "").Replace(")", "");
                                                                            objTelefone.DDD = Convert.ToInt32(objTelefone.Telefone.Substring(0, 2));
                                                                            objTelefone.Telefone = JetOrders.Response[i].Pedido.Phone2.Substring(2);
                                                                        }
                                                                        else
                                                                        {
                                                                            objTelefone.DDD = 11;
                                                                            objTelefone.Telefone = JetOrders.Response[i].Pedido.Phone2;
                                                                        }
                                                                        objTelefone.TipoTelefone = objParametroEcommerce.tipoTelefone;

                                                                        ((clsPessoa)temp.Pessoas[0]).Telefones.Add(objTelefone);
                                                                    }
                                                                    // Stops after the first billing-type address that
                                                                    // was refreshed.
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // All four codes start unset. The address codes
                                                // reach the order only when found, but the person
                                                // and phone codes are written to the order even when
                                                // they stay unset.
                                                int codigoEnderecoFaturamento = Int32.MinValue;
                                                int codigoEnderecoEntrega = Int32.MinValue;
                                                int codigoPessoa = Int32.MinValue;
                                                int codigoTelefone = Int32.MinValue;

                                                // The client is inserted or updated only after the
                                                // addresses are prepared, because the address codes
                                                // used by the order exist only once they are saved.
                                                if (codigoCliente == Int32.MinValue)
                                                {
                                                    // Inserir returns the new client's code. The reload
                                                    // below, the sales order and the receivable all use
                                                    // this code.
                                                    codigoCliente = objCliente.Inserir();

                                                    // The in-memory addresses are discarded and the
                                                    // client reloaded, so the codes assigned by the
                                                    // insert can be read by the loop below.
                                                    objCliente.Endereco.Clear();
                                                    objCliente.carregar(codigoCliente);

                                                    // Walks the reloaded addresses, whose Codigo fields
                                                    // now hold database keys. The loop does not break,
                                                    // so a later address of the same type overwrites an
                                                    // earlier one's code.
                                                    for (int k = 0; k < objCliente.Endereco.Count; k++)
                                                    {
                                                        clsEndereco temp;

                                                        temp = (clsEndereco)objCliente.Endereco[k];

                                                        // The delivery and billing address codes are told
                                                        // apart only by the address type codes in the
                                                        // parameters. If both parameters hold the same code,
                                                        // every matching address is taken as delivery.
                                                        if (temp.TipoEndereco == objParametroEcommerce.tipoEnderecoEntregaCodigo)
                                                        {
                                                            codigoEnderecoEntrega = temp.Codigo;
                                                        }
                                                        else if (temp.TipoEndereco == objParametroEcommerce.tipoEnderecoFaturamentoCodigo)
                                                        {
                                                            codigoEnderecoFaturamento = temp.Codigo;
                                                        }

                                                    }
                                                }
                                                else
                                                {
                                                    // Alterar runs before the reload, so the reload
                                                    // reads back the client as it was just saved.
                                                    objCliente.Alterar();

                                                    // Reloaded so the contact and phone searches further
                                                    // down see the codes stored in the database.
                                                    objCliente.carregar(codigoCliente);

                                                    // This address object is used only for its Pesquisar
                                                    // by client code.
                                                    clsEndereco objEndereco = new clsEndereco();

                                                    // For an existing client, the stored addresses are
                                                    // read from the database. The store's AddressType
                                                    // decides which kind is looked for: 0 for billing, 1
                                                    // for delivery.
                                                    DataTable dtEndereco = objEndereco.Pesquisar(codigoCliente);

                                                    for (int k = 0; k < dtEndereco.Rows.Count; k++)
                                                    {
                                                        // The first row whose type and postal code both
                                                        // match supplies the code, and the loop stops there.
                                                        int tipo = Convert.ToInt32(JetOrders.Response[i].Pedido.Address.AddressType);

                                                        // With tipo 0, the row must be of the billing type
                                                        // and its CEP must equal the billing postal code.
                                                        // With tipo 1, it must be of the delivery type and
                                                        // match the delivery postal code. For an existing
                                                        // client, at most one of the two codes is therefore
                                                        // found here, and the fallback below fills billing
                                                        // from delivery.
                                                        if (tipo == 0 && Convert.ToInt32(dtEndereco.Rows[k]["cd_tipo_endereco"]) == objParametroEcommerce.tipoEnderecoFaturamentoCodigo)
                                                        {
                                                            if (dtEndereco.Rows[k]["nr_cep"].ToString() == JetOrders.Response[i].Pedido.BillingAddress.ZipCode.Replace("-", "").Replace(" ", ""))
                                                            {
                                                                codigoEnderecoFaturamento = Convert.ToInt32(dtEndereco.Rows[k]["cd_endereco"]);
                                                                break;
                                                            }
                                                        }
                                                        else if (tipo == 1 && Convert.ToInt32(dtEndereco.Rows[k]["cd_tipo_endereco"]) == objParametroEcommerce.tipoEnderecoEntregaCodigo)
                                                        {
                                                            if (dtEndereco.Rows[k]["nr_cep"].ToString() == JetOrders.Response[i].Pedido.Address.ZipCode.Replace("-", "").Replace(" ", ""))
                                                            {
                                                                codigoEnderecoEntrega = Convert.ToInt32(dtEndereco.Rows[k]["cd_endereco"]);
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }

                                                // With no billing address found, the delivery
                                                // address is used for billing as well.
                                                if (codigoEnderecoFaturamento == Int32.MinValue && codigoEnderecoEntrega != Int32.MinValue)
                                                {
                                                    codigoEnderecoFaturamento = codigoEnderecoEntrega;
                                                }

                                                // The order's contact and phone are taken from the
                                                // first address of the billing type. Only its first
                                                // person and that person's first phone are used.
                                                for (int k = 0; k < objCliente.Endereco.Count; k++)
                                                {
                                                    // Person and phone codes come from the client's
                                                    // in-memory address list, which has been reloaded
                                                    // from the database after the insert or the update.
                                                    if (((clsEndereco)objCliente.Endereco[k]).TipoEndereco == objParametroEcommerce.tipoEnderecoFaturamentoCodigo)
                                                    {
                                                        if (((clsEndereco)objCliente.Endereco[k]).Pessoas.Count > 0)
                                                        {
                                                            codigoPessoa = ((clsPessoa)((clsEndereco)objCliente.Endereco[k]).Pessoas[0]).CodigoPessoa;

                                                            if (((clsPessoa)((clsEndereco)objCliente.Endereco[k]).Pessoas[0]).Telefones.Count > 0)
                                                            {
                                                                codigoTelefone = ((clsTelefone)((clsPessoa)((clsEndereco)objCliente.Endereco[k]).Pessoas[0]).Telefones[0]).CodigoTelefone;

                                                            }
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            // The loop ends at the first billing-type address
                                                            // even when it has no persons. codigoPessoa then
                                                            // stays unset, and the broader scan below takes
                                                            // over.
                                                            break;
                                                        }
                                                    }
                                                }

                                                // If the billing address gave no contact, every
                                                // address is scanned. The scan stops at the first
                                                // person with a phone code other than
                                                // Int32.MinValue; if no such phone exists, the last
                                                // person seen is kept.
                                                if (codigoPessoa == Int32.MinValue)
                                                {
                                                    for (int k = 0; k < objCliente.Endereco.Count; k++)
                                                    {
                                                        if (((clsEndereco)objCliente.Endereco[k]).Pessoas.Count > 0)
                                                        {
                                                            for (int j = 0; j < ((clsEndereco)objCliente.Endereco[k]).Pessoas.Count; j++)
                                                            {
                                                                codigoPessoa = ((clsPessoa)((clsEndereco)objCliente.Endereco[k]).Pessoas[j]).CodigoPessoa;
                                                                for (int t = 0; t < ((clsPessoa)((clsEndereco)objCliente.Endereco[k]).Pessoas[j]).Telefones.Count; t++)
                                                                {
                                                                    if (((clsTelefone)((clsPessoa)((clsEndereco)objCliente.Endereco[k]).Pessoas[j]).Telefones[t]).CodigoTelefone != Int32.MinValue)
                                                                    {
                                                                        codigoTelefone = ((clsTelefone)((clsPessoa)((clsEndereco)objCliente.Endereco[k]).Pessoas[j]).Telefones[t]).CodigoTelefone;
                                                                        break;
                                                                    }
                                                                }

                                                                // This break and the one after it carry the stop
                                                                // outward through both loops once a phone code is
                                                                // found.
                                                                if (codigoTelefone != Int32.MinValue)
                                                                {
                                                                    break;
                                                                }
                                                            }

                                                            if (codigoTelefone != Int32.MinValue)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }

                                                // Salvando Pedido de venda no lormeRo

                                                objPedidoVenda.codigoPedidoVendaSite = JetOrders.Response[i].Pedido.IdOrder.ToString();
                                                // The logged user is recorded as the author of the
                                                // sales order.
                                                objPedidoVenda.CodigoUsuario = codigoUsuarioLogado;
                                                // Billing uses the special dollar mode at a rate of
                                                // 1, so amounts are stored in the store's currency
                                                // unchanged.
                                                objPedidoVenda.DolarFaturamento = clsPedidoVenda.eDolar.Especial;
                                                objPedidoVenda.ValorDolarFaturamento = 1;

                                                if (JetOrders.Response[i].Pedido != null)
                                                {
                                                    // Both the marketplace CNPJ and the marketplace
                                                    // store fields receive the marketplace name.
                                                    objPedidoVenda.CnpjMarketplace = Convert.ToString(JetOrders.Response[i].Pedido.MarketPlaceName);
                                                    objPedidoVenda.LojaMarketplace = Convert.ToString(JetOrders.Response[i].Pedido.MarketPlaceName);
                                                }

                                                objPedidoVenda.CodigoCliente = Convert.ToInt32(codigoCliente);

                                                // Delivery defaults to 3 days from now when the
                                                // parameters set no number of days.
                                                objPedidoVenda.DataEntrega = DateTime.Now.AddDays(objParametroEcommerce.quantidadeDiasCalculoEntrega == Int32.MinValue ? 3 : objParametroEcommerce.quantidadeDiasCalculoEntrega);
                                                // The whole order discount is stored as a cash
                                                // discount here and again as the commercial model
                                                // discount a few lines below. The items already
                                                // carry the same discount through ValorAdicional.
                                                objPedidoVenda.DescontoAVista = Convert.ToDecimal(JetOrders.Response[i].Pedido.TotalDiscount);
                                                objPedidoVenda.ValorFrete = Convert.ToDecimal(JetOrders.Response[i].Pedido.TotalShipping.ToString());
                                                // ValorTotal is the store's order total. The
                                                // receivable and the single billing condition both
                                                // take this value.
                                                objPedidoVenda.ValorTotal = Convert.ToDecimal(JetOrders.Response[i].Pedido.Total);
                                                // The shipping mode text becomes the delivery policy
                                                // description and is also added to the commercial
                                                // note below.
                                                objPedidoVenda.DescricaoPoliticaEntrega = JetOrders.Response[i].Pedido.ShippingMode;
                                                objPedidoVenda.DescontoPadraoModeloComercial = Convert.ToDecimal(JetOrders.Response[i].Pedido.TotalDiscount);
                                                objPedidoVenda.ObservacaoComercial = JetOrders.Response[i].Pedido.OrderNotes;
                                                // The document type set here is a default. It can be
                                                // replaced below by the type whose description
                                                // matches the payment gateway name.
                                                objPedidoVenda.CodigoTipoDocumento = objParametroEcommerce.tipoDocumentoLormeroCodigo;
                                                objPedidoVenda.CodigoCondicaoFaturamento = objParametroEcommerce.tipoCondicaoFaturamento;
                                                objPedidoVenda.CodigoTipoDocumento = objParametroEcommerce.tipoDocumentoLormeroCodigo;
                                                // Cleared so that no executive note carries over
                                                // from the previous order on the shared order
                                                // object.
                                                objPedidoVenda.ObservacaoExecutivo = null;

                                                // Set by Inserir. The "PV" document numbers of the
                                                // receivable and the payables are built from it
                                                // after the insert.
                                                int codigoPedidoVenda = Int32.MinValue;

                                                // With liberaPedidoIntegracaoFlag on, the order goes
                                                // straight to shipping with every release flag set.
                                                // Otherwise it waits in analysis with every release
                                                // flag cleared.
                                                if (objParametroEcommerce.liberaPedidoIntegracaoFlag)
                                                {
                                                    objPedidoVenda.StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.DisponivelExpedicao;
                                                    objPedidoVenda.Liberado = true;
                                                    objPedidoVenda.LiberadoComercial = true;
                                                    objPedidoVenda.LiberadoFinanceiro = true;
                                                }
                                                else
                                                {
                                                    objPedidoVenda.StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.Analise;
                                                    objPedidoVenda.Liberado = false;
                                                    objPedidoVenda.LiberadoComercial = false;
                                                    objPedidoVenda.LiberadoFinanceiro = false;
                                                }

                                                objPedidoVenda.codigoPlataformaIntegracao = codigoIntegracao;
                                                // This replaces the earlier observation that held
                                                // the order notes. For example: "Pedido e-commerce:
                                                // 123 Forma Entrega: Sedex", plus " Codigo de
                                                // rastreio: ..." when a tracking link exists.
                                                objPedidoVenda.ObservacaoComercial = "Pedido e-commerce: " + JetOrders.Response[i].Pedido.IdOrder;
                                                if (!string.IsNullOrEmpty(JetOrders.Response[i].Pedido.ShippingMode))
                                                {
                                                    objPedidoVenda.ObservacaoComercial = objPedidoVenda.ObservacaoComercial + " Forma Entrega: " + JetOrders.Response[i].Pedido.ShippingMode;
                                                }
                                                // When the order has notes, only a space is
                                                // appended, not the note text.
                                                if (!string.IsNullOrEmpty(JetOrders.Response[i].Pedido.OrderNotes))
                                                {
                                                    objPedidoVenda.ObservacaoComercial += " ";
                                                }

                                                // Destination 1 here and freight type 1 further down
                                                // are fixed for every imported order.
                                                objPedidoVenda.CodigoDestinacao = 1;
                                                // Stays Int32.MinValue unless the cost-centre block
                                                // below finds or creates a centre. With
                                                // infoLojaOrigemFlag on, this value is what the
                                                // order and the financial entries receive.
                                                int codigoCentroCusto = Int32.MinValue;

                                                // Each address field of the order is set only when
                                                // its source code was found, so an unset field keeps
                                                // its previous value on the shared order object.
                                                if (codigoEnderecoFaturamento != Int32.MinValue)
                                                {
                                                    objPedidoVenda.CodigoEnderecoCompra = codigoEnderecoEntrega;
                                                }

                                                if (codigoEnderecoEntrega != Int32.MinValue)
                                                {
                                                    objPedidoVenda.CodigoEnderecoEntrega = codigoEnderecoEntrega;
                                                }

                                                if (codigoEnderecoFaturamento == Int32.MinValue && codigoEnderecoEntrega != Int32.MinValue)
                                                {
                                                    objPedidoVenda.CodigoEnderecoCliente = codigoEnderecoEntrega;
                                                }

                                                // The person and phone codes are written even when
                                                // unset, so an order with no contact carries
                                                // Int32.MinValue in both fields.
                                                objPedidoVenda.CodigoPessoa = codigoPessoa;
                                                objPedidoVenda.CodigoTelefone = codigoTelefone;

                                                // Verifica se precisa criar centro de custo
                                                if (objParametroEcommerce.infoLojaOrigemFlag && objParametroEcommerce.centroCustoPaiCodigo != Int32.MinValue)
                                                {
                                                    clsCentroCusto objCentroCusto = new clsCentroCusto();
                                                    string descricaoLojaAux = null;


                                                    if (!String.IsNullOrEmpty(descricaoLojaAux))
                                                    {
                                                        objCentroCusto.IDCentroCustoPai = objParametroEcommerce.centroCustoPaiCodigo;
                                                        objCentroCusto.Descricao = descricaoLojaAux;

                                                        DataSet ds = new DataSet();
                                                        ds = objCentroCusto.Pesquisar();
                                                        if (ds.Tables[0].Rows.Count > 0)
                                                        {
                                                            codigoCentroCusto = Convert.ToInt32(ds.Tables[0].Rows[0]["cd_centro_custo"]);
                                                        }
                                                        else
                                                        {
                                                            objCentroCusto.IDCentroCustoPai = objParametroEcommerce.centroCustoPaiCodigo;
                                                            objCentroCusto.Descricao = descricaoLojaAux;
                                                            objCentroCusto.CodigoUsuario = codigoUsuarioLogado;
                                                            objCentroCusto.Inserir();

                                                            // After inserting, the centre is searched again to
                                                            // read the code the database assigned.
                                                            ds = objCentroCusto.Pesquisar();
                                                            codigoCentroCusto = Convert.ToInt32(ds.Tables[0].Rows[0]["cd_centro_custo"]);
                                                        }

                                                    }
                                                }

                                                // Verifica qual tipo de documento utilizar pela integração

                                                clsBancoTipoDocumento objBancoTipoDocumento = new clsBancoTipoDocumento();
                                                // The document type whose description equals the
                                                // payment gateway name wins, and the loop stops at
                                                // that row. Every row that does not match resets the
                                                // type to the parameter default, so the default
                                                // remains when nothing matches.
                                                DataTable dtTipoDoc = objBancoTipoDocumento.Pesquisar().Tables[0];

                                                if (dtTipoDoc.Rows.Count > 0)
                                                {
                                                    for (int l = 0; l < dtTipoDoc.Rows.Count; l++)
                                                    {
                                                        // The comparison is exact, ordinal and
                                                        // case-sensitive. A description cell holding DBNull
                                                        // makes the string cast throw.
                                                        if (JetOrders.Response[i].Pedido.NamePaymentMethodGateway == (string)dtTipoDoc.Rows[l]["ds_tipo_documento"])
                                                        {
                                                            // The (int) cast unboxes the cell, so it throws
                                                            // unless the column holds Int32 values.
                                                            objPedidoVenda.CodigoTipoDocumento = (int)dtTipoDoc.Rows[l]["cd_tipo_documento"];
                                                            objPedidoVenda.DescricaoTipoDocumento = (string)dtTipoDoc.Rows[l]["ds_tipo_documento"];
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            objPedidoVenda.CodigoTipoDocumento = objParametroEcommerce.tipoDocumentoLormeroCodigo;
                                                            objPedidoVenda.DescricaoTipoDocumento = objParametroEcommerce.tipoDocumentoLormeroDescricao;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    objPedidoVenda.CodigoTipoDocumento = objParametroEcommerce.tipoDocumentoLormeroCodigo;
                                                    objPedidoVenda.DescricaoTipoDocumento = objParametroEcommerce.tipoDocumentoLormeroDescricao;
                                                }


                                                // With multiple billing conditions enabled, the
                                                // order carries one condition covering the whole
                                                // ValorTotal. codigoPedidoVenda is still
                                                // Int32.MinValue at this point, so the row has no
                                                // order code yet.
                                                if (objConfiguracao.PermiteMultiplasCodicacaoFaturamentoPV)
                                                {
                                                    DataTable dtCondFat = new DataTable();
                                                    dtCondFat.Columns.Add("cd_pedido_venda", typeof(int));
                                                    dtCondFat.Columns.Add("cd_condicao_faturamento", typeof(int));
                                                    dtCondFat.Columns.Add("ds_condicao_faturamento", typeof(string));
                                                    dtCondFat.Columns.Add("cd_tipo_documento", typeof(int));
                                                    dtCondFat.Columns.Add("ds_tipo_documento", typeof(string));
                                                    dtCondFat.Columns.Add("vlr_condicao_faturamento", typeof(decimal));
                                                    dtCondFat.Columns.Add("cd_pedido_venda_condicao_faturamento", typeof(int));

                                                    DataRow rowCondFat = dtCondFat.NewRow();

                                                    rowCondFat["cd_pedido_venda"] = codigoPedidoVenda;
                                                    rowCondFat["cd_condicao_faturamento"] = objParametroEcommerce.tipoCondicaoFaturamento;
                                                    rowCondFat["ds_condicao_faturamento"] = objParametroEcommerce.tipoDsCondicaoFaturamento;
                                                    rowCondFat["cd_tipo_documento"] = objPedidoVenda.CodigoTipoDocumento;
                                                    rowCondFat["ds_tipo_documento"] = objPedidoVenda.DescricaoTipoDocumento;
                                                    // The single row covers the full ValorTotal, so the
                                                    // billing conditions add up to the order total.
                                                    rowCondFat["vlr_condicao_faturamento"] = objPedidoVenda.ValorTotal;
                                                    rowCondFat["cd_pedido_venda_condicao_faturamento"] = Int32.MinValue;

                                                    dtCondFat.Rows.Add(rowCondFat);

                                                    objPedidoVenda.CondicoesFaturamento = dtCondFat;
                                                }

                                                // With infoLojaOrigemFlag on, the per-store cost
                                                // centre is used; otherwise the fixed centre from
                                                // the parameters. Receivables and payables follow
                                                // the same rule.
                                                objPedidoVenda.CodigoCentroCustoPdv = objParametroEcommerce.infoLojaOrigemFlag ? codigoCentroCusto : objParametroEcommerce.centroCustoCodigo;
                                                // The executive on the order is the same one written
                                                // to the client above.
                                                objPedidoVenda.CodigoExecutivoConta = objParametroEcommerce.executivoVendasCodigo;

                                                if (!string.IsNullOrEmpty(JetOrders.Response[i].Pedido.TrackingLink))
                                                {
                                                    objPedidoVenda.ObservacaoComercial = objPedidoVenda.ObservacaoComercial + " Codigo de rastreio: " + JetOrders.Response[i].Pedido.TrackingLink;
                                                }

                                                objPedidoVenda.TipoFrete = 1;
                                                // Inserts the order with its products and returns
                                                // its code. The product list is cleared right after
                                                // because the order object is shared across the
                                                // loop.
                                                codigoPedidoVenda = objPedidoVenda.Inserir(codigoUsuarioLogado);

                                                objPedidoVenda.PedidoVendaProduto.Clear();

                                                // Success is logged only when the insert returned a
                                                // code.
                                                if (codigoPedidoVenda != Int32.MinValue)
                                                {
                                                    // For example, store order 123 saved as sales order
                                                    // 4567 gives "Pedido do ecommerce: 123 importado com
                                                    // o código 4567<br>".
                                                    string strObservacao = "Pedido do ecommerce: " + JetOrders.Response[i].Pedido.IdOrder + " importado com o código " + codigoPedidoVenda.ToString() + "<br>";
                                                    logAux.Add(strObservacao);
                                                }

                                                /// Contas a receber
                                                if (objParametroEcommerce.contaReceberLancadoIntegracao)
                                                {
                                                    clsContaReceber objCR = new clsContaReceber();

                                                    objCR.CodigoCliente = codigoCliente;
                                                    // The receivable's total is the whole order value.
                                                    // Its single installment below carries
                                                    // ValueOfInstallment instead.
                                                    objCR.ValorTotal = objPedidoVenda.ValorTotal;
                                                    // Issue and expense dates both come from the payment
                                                    // registration date. An unparsable value makes
                                                    // Convert.ToDateTime throw, which skips the rest of
                                                    // this connection's queue.
                                                    objCR.DataEmissao = Convert.ToDateTime(JetOrders.Response[i].Pedido.OrderPayment.DateRegister);
                                                    objCR.DataDespesa = Convert.ToDateTime(JetOrders.Response[i].Pedido.OrderPayment.DateRegister);
                                                    // The receivable and its installment use the
                                                    // parameter document type, not the one matched from
                                                    // the gateway name.
                                                    objCR.CodigoTipoDocumento = objParametroEcommerce.tipoDocumentoLormeroCodigo;

                                                    // For example, sales order 4567 gives the document
                                                    // number "PV4567".
                                                    objCR.NumeroDocumento = "PV" + codigoPedidoVenda.ToString();
                                                    objCR.CentroCusto = objParametroEcommerce.infoLojaOrigemFlag ? codigoCentroCusto : objParametroEcommerce.centroCustoCodigo;

                                                    // The bank for the receivable falls back to the
                                                    // configuration's default e-commerce bank when the
                                                    // parameter is not set. The installment below always
                                                    // uses the configuration bank.
                                                    objCR.Banco = objParametroEcommerce.bancoContaReceber == Int32.MinValue ? objConfiguracao.BancoPadrãoEcommerce : objParametroEcommerce.bancoContaReceber;

                                                    if (objParametroEcommerce.contaContabilCodigo != Int32.MinValue)
                                                    {
                                                        objCR.CodigoContaContabil = objParametroEcommerce.contaContabilCodigo;
                                                    }
                                                    else
                                                    {
                                                        objCR.CodigoContaContabil = objConfiguracao.CodigoContaContabilEcommerce;
                                                    }

                                                    // For example, store order 123 gives "Ref. ped.
                                                    // ecommerce:123", with no space after the colon.
                                                    objCR.Observacao = "Ref. ped. ecommerce:" + JetOrders.Response[i].Pedido.IdOrder;

                                                    clsContaReceberVencimento objCRVenc = new clsContaReceberVencimento();
                                                    objCRVenc.CodigoBanco = objConfiguracao.BancoPadrãoEcommerce;
                                                    objCRVenc.CodigoTipoDocumento = objParametroEcommerce.tipoDocumentoLormeroCodigo;
                                                    objCRVenc.DataParcela = Convert.ToDateTime(JetOrders.Response[i].Pedido.OrderPayment.DateRegister);
                                                    objCRVenc.ValorParcela = Convert.ToDecimal(JetOrders.Response[i].Pedido.ValueOfInstallment);

                                                    // When receivables are booked as settled, the amount
                                                    // received is installment value times number of
                                                    // installments. For example, 50 * 3 = 150, while
                                                    // ValorParcela stays 50.
                                                    if (objParametroEcommerce.contasReceberLiquidado)
                                                    {
                                                        objCRVenc.DataRecebimento = Convert.ToDateTime(JetOrders.Response[i].Pedido.OrderPayment.DateRegister);
                                                        objCRVenc.ValorRecebido = Convert.ToDecimal(JetOrders.Response[i].Pedido.ValueOfInstallment * JetOrders.Response[i].Pedido.NumberOfInstallments);
                                                        objCRVenc.Recebido = true;
                                                    }

                                                    // The receivable is created with exactly this one
                                                    // installment.
                                                    objCR.ContaReceberVencimento.Add(objCRVenc);

                                                    objCR.Inserir(codigoUsuarioLogado);
                                                }

                                                /// Contas a pagar
                                                if (objParametroEcommerce.freteContasPagarFlag)
                                                {
                                                    clsContaPagar objCP = new clsContaPagar();

                                                    // The payable is tied to the run-wide carrier code.
                                                    // That code may come from this order, from an
                                                    // earlier order, or still be Int32.MinValue.
                                                    objCP.CodigoTransportadora = codigoTransportadora;
                                                    // The payable total is the order's shipping amount.
                                                    objCP.ValorTotal = Convert.ToDecimal(JetOrders.Response[i].Pedido.TotalShipping);

                                                    objCP.DataEmissao = Convert.ToDateTime(JetOrders.Response[i].Pedido.OrderPayment.DateRegister);
                                                    objCP.DataDespesa = Convert.ToDateTime(JetOrders.Response[i].Pedido.OrderPayment.DateRegister);
                                                    // Freight payables take their own document type,
                                                    // bank and ledger account from the parameters, and
                                                    // their own cost centre when infoLojaOrigemFlag is
                                                    // off.
                                                    objCP.CodigoTipoDocumento = objParametroEcommerce.tipoDocumentoFrete;

                                                    objCP.NumeroDocumento = "PV" + codigoPedidoVenda.ToString();

                                                    // With infoLojaOrigemFlag on, freight uses the
                                                    // per-store centre. Otherwise it uses the separate
                                                    // freight centre, not the order's centre.
                                                    objCP.CentroCusto = objParametroEcommerce.infoLojaOrigemFlag ? codigoCentroCusto : objParametroEcommerce.freteCentroCustoCodigo;
                                                    objCP.CodigoContaContabil = objParametroEcommerce.contaContabilFreteCodigo;
                                                    objCP.Observacao = "Ref. ped. ecommerce:" + JetOrders.Response[i].Pedido.IdOrder;

                                                    clsContaPagarVencimento objCPVenc = new clsContaPagarVencimento();
                                                    objCPVenc.CodigoTipoDocumento = objParametroEcommerce.tipoDocumentoFrete;
                                                    objCPVenc.CodigoBanco = objParametroEcommerce.bancoFrete;
                                                    // The installment value is the order's installment
                                                    // value, not the shipping total, unlike the
                                                    // payable's ValorTotal above.
                                                    objCPVenc.ValorParcela = Convert.ToDecimal(JetOrders.Response[i].Pedido.ValueOfInstallment);

                                                    if (Convert.ToString(JetOrders.Response[i].Pedido.OrderPayment.DateRegister) == String.Empty)
                                                    {
                                                        objCPVenc.DataParcela = Convert.ToDateTime(JetOrders.Response[i].Pedido.OrderPayment.DateRegister);
                                                    }
                                                    else
                                                    {
                                                        objCPVenc.DataParcela = Convert.ToDateTime(JetOrders.Response[i].Pedido.OrderPayment.DateRegister);
                                                    }

                                                    // When shipping is booked as settled, the amount
                                                    // paid is the shipping total and the payment date is
                                                    // the payment registration date.
                                                    if (objParametroEcommerce.utilizaFreteLancamentoLiquidado)
                                                    {
                                                        objCPVenc.ValorPago = Convert.ToDecimal(JetOrders.Response[i].Pedido.TotalShipping.ToString());

                                                        if (Convert.ToString(JetOrders.Response[i].Pedido.OrderPayment.DateRegister) == String.Empty)
                                                        {
                                                            objCPVenc.DataPagamento = Convert.ToDateTime(JetOrders.Response[i].Pedido.OrderPayment.DateRegister);
                                                        }
                                                        else
                                                        {
                                                            objCPVenc.DataPagamento = Convert.ToDateTime(JetOrders.Response[i].Pedido.OrderPayment.DateRegister);
                                                        }

                                                        // Recebido also marks the installment as settled on
                                                        // the payable side.
                                                        objCPVenc.Recebido = true;
                                                    }

                                                    objCP.ContaPagarVencimento.Add(objCPVenc);

                                                    objCP.Inserir(codigoUsuarioLogado);
                                                }
                                                // The gateway fee payable is booked only when both
                                                // the quoted value is above zero and automatic fee
                                                // booking is on. It is dated on the order date and
                                                // uses the supplier from the parameters.
                                                if (vlrCotacao > 0 && objParametroEcommerce.LancarTarifaContaPagarAutomatico)
                                                {
                                                    clsContaPagar objCP = new clsContaPagar();
                                                    PaymentGateway gatewayJet = new PaymentGateway();
                                                    PaymentGatewayService paymentGatewayService = new PaymentGatewayService(autenticacao);

                                                    var gatewayPagJet = paymentGatewayService.Buscar();

                                                    objCP.CodigoFornecedor = codigoFornecedor;
                                                    objCP.ValorTotal = vlrCotacao;
                                                    // The fee is dated by the order date, DateOrder,
                                                    // while the freight payable and the receivable use
                                                    // the payment registration date.
                                                    objCP.DataEmissao = Convert.ToDateTime(JetOrders.Response[i].Pedido.DateOrder);
                                                    objCP.DataDespesa = Convert.ToDateTime(JetOrders.Response[i].Pedido.DateOrder);
                                                    objCP.CodigoTipoDocumento = objParametroEcommerce.tipoDocumentoTarifa;
                                                    objCP.NumeroDocumento = "PV" + codigoPedidoVenda.ToString();
                                                    objCP.CentroCusto = objParametroEcommerce.infoLojaOrigemFlag ? codigoCentroCusto : objParametroEcommerce.centroCustoTarifa;
                                                    objCP.CodigoContaContabil = objParametroEcommerce.contaContabilTarifa;
                                                    objCP.Observacao = "Ref. ped. ecommerce:" + JetOrders.Response[i].Pedido.IdOrder;

                                                    clsContaPagarVencimento objCPVenc = new clsContaPagarVencimento();
                                                    objCPVenc.CodigoTipoDocumento = objParametroEcommerce.tipoDocumentoTarifa;
                                                    // The fee installment uses the freight bank from the
                                                    // parameters.
                                                    objCPVenc.CodigoBanco = objParametroEcommerce.bancoFrete;
                                                    objCPVenc.ValorParcela = Convert.ToDecimal(JetOrders.Response[i].Pedido.ValueOfInstallment);
                                                    objCPVenc.DataParcela = Convert.ToDateTime(JetOrders.Response[i].Pedido.DateOrder);

                                                    if (objParametroEcommerce.LancarTarifaLiquidada)
                                                    {
                                                        objCPVenc.ValorPago = vlrCotacao;
                                                        objCPVenc.DataPagamento = Convert.ToDateTime(JetOrders.Response[i].Pedido.DateOrder);
                                                        objCPVenc.Recebido = true;
                                                    }

                                                    objCP.ContaPagarVencimento.Add(objCPVenc);
                                                    objCP.Inserir(0);
                                                }
                                                // Stock updates run per item after the order is
                                                // saved. A failure is logged and does not undo the
                                                // order or the financial entries.
                                                try
                                                {
                                                    // Loops over every store item, including items that
                                                    // had no ERP product and were left out of the order.
                                                    for (int j = 0; j < JetOrders.Response[i].Pedido.OrderItems.Count; j++)
                                                    {
                                                        // The flag is tested for each item. With it off, the
                                                        // loop does nothing.
                                                        if (objParametroEcommerce.atualizaEstoqueFlag)
                                                        {
                                                            AtualizaEstoque atualizaEstoqueJet = new AtualizaEstoque();
                                                            // Sends the inventory code from the parameters
                                                            // together with the store product code and the store
                                                            // product id of each item.
                                                            atualizaEstoqueJet.Atualiza(objParametroEcommerce.inventarioCodigo, JetOrders.Response[i].Pedido.OrderItems[j].ProductCode, JetOrders.Response[i].Pedido.OrderItems[j].IdProduct);
                                                        }
                                                    }
                                                }
                                                catch (Exception e)
                                                {
                                                    systax.RegistraLog("ECOMMERCE Jet", 2, DateTime.Now, "Importação de Pedidos e-Commerce.", "NOK", "Erro ao tentar atualizar o estoque na importação de pedidos", e.Message, "Numero Código Produto: " + JetOrders.Response[i].Pedido.IdOrder);
                                                }
                                                // The store status is pushed only when the update
                                                // flag is on and a status code is configured. The
                                                // code is sent with a leading zero, e.g. 5 becomes
                                                // "05".
                                                if (objParametroEcommerce.atualizaStatusIntegracaoFlag && objParametroEcommerce.statusIntegracaoCodigo != Int32.MinValue)
                                                {
                                                    try
                                                    {
                                                        pedidoService.Buscar();

                                                        int statusJet = objParametroEcommerce.statusIntegracaoCodigo;

                                                        // Builds the status payload from the order id, the
                                                        // status code with a leading "0", a fixed
                                                        // description, the configured status description,
                                                        // the marketplace order number, the numeric code and
                                                        // the current time.
                                                        UpdateOrderStatus Status = new UpdateOrderStatus(JetOrders.Response[i].Pedido.IdOrder, "0" + objParametroEcommerce.statusIntegracaoCodigo.ToString(), "Atualização" + " de status na integração", "1", objParametroEcommerce.statusIntegracaoDescricao, JetOrders.Response[i].Pedido.MarketPlaceNumberOrder, objParametroEcommerce.statusIntegracaoCodigo, DateTime.Now);

                                                        // The order leaves the queue before its status is
                                                        // pushed. A failure to remove it is logged and does
                                                        // not stop the status update.
                                                        try
                                                        {
                                                            // IdFila identifies the queue entry and is passed
                                                            // separately from the order id.
                                                            RemoveOrderQueue(JetOrders.Response[i].IdFila, JetOrders.Response[i].Pedido.IdOrder.ToString(), pedidoService, systax);
                                                        }
                                                        catch (Exception e)
                                                        {

                                                            systax.RegistraLog("ECOMMERCE Jet", 1, DateTime.Now, "Remoção de pedido da fila", "NOK", "Problema ao efetuar remoção do pedido", e.Message, JetOrders.Response[i].Pedido.IdOrder.ToString());
                                                        }

                                                        pedidoService.updateOrderStatus(Status, false, false, false);

                                                        systax.RegistraLog("ECOMMERCE", 0, DateTime.Now, "Atualização de status na integração do Pedido de Venda", "OK", "Atualização de status do pedido de venda realizada com sucesso", String.Empty, "Código do pedido no e-Commerce: " + objPedidoVenda.CodigoPedidoVenda);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Any failure in the status update is logged, and
                                                        // the import goes on with the next order.
                                                        systax.RegistraLog("ECOMMERCE", 2, DateTime.Now, "Registro do número de integração no e-commerce", "NOK", "Problema ao efetuar atualização de integração no e-commerce", ex.Message, objPedidoVenda.CodigoPedidoVenda.ToString());
                                                    }
                                                }
                                            }

                                        }
                                    }
                                    // Orders that were not imported are removed from the queue
                                    // only if their last history status is "CANCELADO", compared
                                    // without case. Other orders stay in the queue for a later
                                    // run.
                                    if (salvarPedido)
                                    {
                                        // The Count check guards against an empty history before
                                        // the last entry is read.
                                        if (JetOrders.Response[i].Pedido.HistoryListOrderStatus.Count > 0 && JetOrders.Response[i].Pedido.HistoryListOrderStatus[JetOrders.Response[i].Pedido.HistoryListOrderStatus.Count - 1].StatusName.ToUpper() == "CANCELADO")
                                        {
                                            try
                                            {
                                                RemoveOrderQueue(JetOrders.Response[i].IdFila, JetOrders.Response[i].Pedido.IdOrder.ToString(), pedidoService, systax);

                                            }
                                            catch (Exception e)
                                            {
                                                systax.RegistraLog("ECOMMERCE Jet", 1, DateTime.Now, "Remoção de pedido da fila", "NOK", "Problema ao efetuar remoção do pedido", e.Message, JetOrders.Response[i].Pedido.IdOrder.ToString());
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The order already exists as a sales order, so it is only
                                    // removed from the store queue.
                                    try
                                    {
                                        RemoveOrderQueue(JetOrders.Response[i].IdFila, JetOrders.Response[i].Pedido.IdOrder.ToString(), pedidoService, systax);
                                    }
                                    catch (Exception e)
                                    {
                                        systax.RegistraLog("ECOMMERCE Jet", 1, DateTime.Now, "Remoção de pedido da fila", "NOK", "Problema ao efetuar remoção do pedido", e.Message, JetOrders.Response[i].Pedido.IdOrder.ToString());
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure for this connection, including a failed fetch, skips its
                            // remaining orders. Orders imported before the failure stay saved.
                            systax.RegistraLog("ECOMMERCE Jet", 1, DateTime.Now, "Importação de Publicação .csv", "NOK", "", ex.Message, "Número código do Produto: ");
                        }
                    }
                }

                // The log holds one line per imported order and one per product not found, in the
                // order they happened.
                return logAux;
            }
        }
    }
}
