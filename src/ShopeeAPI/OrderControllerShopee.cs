/*
 * Imports marketplace orders into the ERP. One static method loads the Shopee credentials and the
 * matching integration row, then pages through ready-to-ship orders with a cursor and drops any
 * order number already saved as a sales order. For each remaining order it pulls the details and
 * payment data, maps items to ERP products, finds or creates the customer and address, and for
 * some companies runs a tax pre-calculation, then inserts the sales order. After insertion it
 * republishes stock for each item and can post a receivable and a freight payable. Per-order
 * failures are appended to an HTML message string and logged; page-level failures end the run and
 * return the codes gathered so far.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Security.Cryptography;
using System.IO;
using System.Web.UI;
using System.Data;

using lormero.Negocio.Segmento;
using Newtonsoft.Json.Linq;
using lormero.Negocio;
using Newtonsoft.Json;
using System.Xml;
using System.Xml.Serialization;
using System.Web.Script.Serialization;

namespace lormero.Negocio.ShopeeAPI { 
    using lormero.Negocio.Segmento.Terceirista;

/// <summary>
/// Holds only a static method, so all state lives in that method's locals and in the business
/// objects it creates for each order.
/// </summary>
public class OrderControllerShopee
{
        /// <summary>
        /// Returns a list with one entry per page that gets through its order loop, and fills
        /// pedidosImportados with one HTML fragment per imported order, skipped item or failed
        /// order, each ending in "&lt;br /&gt; &lt;br /&gt;". cdUsuario is stamped on every record
        /// written; cdIntegracao selects both the settings loaded into cei and the credential row
        /// used for the API. Exceptions inside the try block are logged by the outer catch rather
        /// than rethrown; the setup calls before it are not covered by that catch.
        /// </summary>
        static public List<Int32> importar(int cdUsuario, int cdIntegracao, out string pedidosImportados)
        {
            // Assigned first because an out parameter must be set on every path, including the
            // ones that end in the outer catch before any message is added.
            pedidosImportados = string.Empty;
            List<Int32> cdPedidos = new List<Int32>();
            // Used only to write log records through RegistraLog at each failure point, under
            // different operation labels so the log shows which API call or step failed.
            clsSystax clsSystax = new clsSystax();
            string ret = string.Empty;
            // A Page is created only to reach p.Session, from which "v_admin_empresa_codigo" is
            // read many times below to switch company-specific behaviour such as name casing, the
            // tax pre-calculation, CFOP rules, deferral output and region naming.
            Page p = new Page();
            clsConfiguracaoSistema config = new clsConfiguracaoSistema();
            // config supplies system-wide fallbacks, used when the matching per-integration value
            // in cei is Int32.MinValue, plus the tax settings that steer the CFOP rules and
            // unit-price handling further down.
            config.Carregar();
            // Declared at method level, not per order, so a carrier found for one order remains
            // set for later orders in the same run; an order whose ShippingCarrier is null uses
            // whatever value is current, or Int32.MinValue if no carrier has been found yet.
            Int32 cdTransportadora = Int32.MinValue;
            var cei = new lormero.Negocio.clsParametrosEcommerce();
            // cei holds the settings of integration cdIntegracao. Throughout the method
            // Int32.MinValue in one of its numeric fields means the value is not configured and
            // triggers a fallback, usually to config.
            cei.Carregar(cdIntegracao);
            var codigoFornecedor = cei.codigoFornecedor;

            clsECommerce eCommerce = new clsECommerce();

            // The query window ends now and starts a configured number of days back, except that a
            // setting of 15 is reduced to 14. Example: quantidadeDiasConsultaPedidos = 15 gives
            // AddDays(-14), a setting of 7 gives AddDays(-7), and a setting of 0 gives a window
            // that starts at the moment it ends.
            DateTime dataInicial = DateTime.Now.AddDays(cei.quantidadeDiasConsultaPedidos == 15 ? -14 : -cei.quantidadeDiasConsultaPedidos);
            
            DateTime dataFinal = DateTime.Now;

            try
            {
                // The result is read by position: element 0 is a success flag, element 1 the
                // CredenciaisShopee and element 2 a DataTable of integration rows. A false flag
                // throws, which the outer catch logs, ending the import with an empty list.
                object[] retorno = eCommerce.BuscarCredenciasShopee();
                if (!Convert.ToBoolean(retorno[0]))
                {
                    throw new Exception("Credenciais invalidas");
                }

                CredenciaisShopee credenciais = (CredenciaisShopee)retorno[1];
                // Every configured integration row arrives in this table; the loop below narrows
                // it to the one for this platform and cdIntegracao.
                DataTable tbIntegracoes = (DataTable)retorno[2];

                object[] dados = null;
                // Only rows with cd_plataforma_ecommerce 14 and cd_dados_integracao_ecommerce
                // equal to cdIntegracao qualify. The loop does not break, so when several rows
                // match, the last one wins. dados holds the webservice identifier, the login and
                // the integration code, in that order.
                foreach (DataRow linha in tbIntegracoes.Rows)
                {
                    if (Convert.ToInt32(linha["cd_plataforma_ecommerce"]) == 14)
                    {
                        if (cdIntegracao == Convert.ToInt32(linha["cd_dados_integracao_ecommerce"]))
                        {
                            dados = new object[]{
                            linha["ds_indentificador_webservice"],
                            linha["ds_login_webservice"],
                            Convert.ToInt32(linha["cd_dados_integracao_ecommerce"]),
                        };
                        }
                    }
                }
                // No matching row means this integration has no credential entry; throwing here
                // stops the whole run before any API call is made.
                if (dados == null)
                {
                    throw new Exception("Acesso de usuario invalido");
                }
                int shopID;
                // The webservice identifier must parse as an int because OrderService takes the
                // shop id as a number; a value such as "12a" throws and ends the run with nothing
                // imported.
                if (!int.TryParse(dados[0].ToString(), out shopID))
                {
                    throw new Exception("Identificador da Shopee invalido");
                }
                // create service
                OrderService service = new OrderService(credenciais, shopID, dados[1].ToString());

                // An empty cursor requests the first page; after each page it carries NextCursor
                // from the previous response.
                string cursor = "";
                // Loop control for paging: the do-while repeats only while the last processed page
                // reported More, and an empty order list breaks out earlier.
                bool teProximaPag = false;
                do
                {
                    // Declared per page, so each page starts at Int32.MinValue. It is reset and
                    // then overwritten by each order's insertion, and the value left after the
                    // page's last order is what gets added to cdPedidos.
                    int retornoCdPedidoVenda = Int32.MinValue;
                    // Requests orders whose create_time lies between dataInicial and dataFinal,
                    // with status READY_TO_SHIP, at most 100 per page, continuing from cursor.
                    var response = service.ImportarListaPedido("create_time", dataInicial, dataFinal, 100, cursor, "READY_TO_SHIP", "");

                    // Either the Error flag or a non-empty error text in the body counts as
                    // failure. It is logged and rethrown, and the outer catch ends the whole
                    // import, keeping codes from earlier pages.
                    if (Convert.ToBoolean(response.Error) ||
                        response.Response.Error.Length > 0)
                    {
                        // The log text carries the Error flag and, when that flag is set, the
                        // body's error text.
                        clsSystax.RegistraLog(@"ECOMMERCE Shopee", 1, DateTime.Now, @"Importação de Publicação", "NOK", "", "Status 200: " + Convert.ToBoolean(response.Error) + (Convert.ToBoolean(response.Error) ? ", Error: " + response.Response.Error : ""), "Erro ao acessar api");
                        throw new Exception("Status 200: " + Convert.ToBoolean(response.Error) + (Convert.ToBoolean(response.Error) ? ", Error: " + response.Response.Error : ""));
                    }
                    else
                    {
                        // An empty page ends paging at once, even if a previous page reported
                        // more, and adds no entry to cdPedidos.
                        if (response.Response.Response.OrderLis.Count == 0)
                        {
                            break;
                        }
                        // Cursor and More are taken before the orders are processed, so the next
                        // request and the loop condition use this page's values even when later
                        // steps fail for single orders.
                        teProximaPag = response.Response.Response.More;
                        cursor = response.Response.Response.NextCursor;
                        List<OrderId> listaPedidos = response.Response.Response.OrderLis;
                        List<string> ordersSn = new List<string>();
                        List<string> orderFields = new List<String>();


                        // Collects the new order numbers as QueryOrdersIds, alongside ordersSn.
                        var listaPedidosParaImportar = new QueryOrders();

                        clsPedidoVenda clsPedidoVenda = new clsPedidoVenda();

                        // Each listed order number is looked up among existing sales orders with
                        // Pesquisar, with the order number as the only filter set and all other
                        // arguments left as Int32.MinValue, empty or false. Only numbers with no
                        // hit are queued for details, so overlapping date windows in later runs do
                        // not create duplicates; an order inserted before a later step failed is
                        // also found and skipped.
                        foreach (OrderId orderSn in listaPedidos)
                        {
                            DataTable pedido = new DataTable();
                            pedido = clsPedidoVenda.Pesquisar(Int32.MinValue, string.Empty, string.Empty, Int32.MinValue, clsPedidoVenda.eStatusPedidoVenda.TODOS, Int32.MinValue, Int32.MinValue, orderSn.OrderSn, DateTime.MinValue, DateTime.MinValue, Int32.MinValue, false, clsPedidoVenda.eEcommerce.Nulo, false, Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, 10, 1, string.Empty, 2, false, Int32.MinValue, DateTime.MinValue, DateTime.MinValue, Int32.MinValue, Int32.MinValue, false, Int32.MinValue, false, string.Empty, Int32.MinValue, Int32.MinValue).Tables[0];

                            if (pedido.Rows.Count == 0)
                            {
                                // ordersSn is the list sent to ImportarDetalhesPedido; it holds
                                // only numbers with no existing sales order.
                                ordersSn.Add(orderSn.OrderSn);

                                var orderIds = new QueryOrdersIds();
                                orderIds.OrderSn = orderSn.OrderSn;

                                listaPedidosParaImportar.Queries.Add(orderIds);
                            }
                        }
                        //define the fields you want to query in the order_list,optional
                        orderFields.Add("recipient_address");
                        // These fields are the ones read later: recipient_address feeds the
                        // customer and address, buyer_cpf_id decides CPF or CNPJ, item_list
                        // supplies SKUs and quantities, and shipping_carrier drives the carrier
                        // lookup.
                        orderFields.Add("buyer_cpf_id");
                        orderFields.Add("item_list");
                        orderFields.Add("shipping_carrier");

                        // One details call covers every new order on this page.
                        var responseString = service.ImportarDetalhesPedido(ordersSn, orderFields);

                        // Same failure rule as the list call: a details failure is logged and
                        // aborts the whole run, not just this page.
                        if (Convert.ToBoolean(responseString.Error) ||
                            responseString.Response.Error.Length > 0)
                        {
                            // Logged under its own operation label so a details failure can be
                            // told apart from a list failure.
                            clsSystax.RegistraLog(@"ECOMMERCE Shopee", 1, DateTime.Now, @"Importação de Publicação - ImportarDetalhesPedido", "NOK", "", "Status 200: " + Convert.ToBoolean(responseString.Error) + (Convert.ToBoolean(responseString.Error) ? ", Error: " + responseString.Response.Error : ""), "Erro ao acessar api");
                            throw new Exception("Status 200: " + Convert.ToBoolean(responseString.Error) + (Convert.ToBoolean(responseString.Error) ? ", Error: " + responseString.Response.Error : ""));
                        }
                        else
                        {
                            var orderList = responseString.Response.Response.OrderDetailList;
                            // Each order is processed inside its own try, so an exception from any
                            // step below, including the insertion and the financial entries, is
                            // reported in pedidosImportados and logged, and the loop moves on to
                            // the next order.
                            foreach (OrderDetail pedidoConsulta in orderList)
                            {

                                try
                                {
                                    // The payment call supplies the per-item escrow prices, the
                                    // shipping fees, voucher data, the buyer total and the escrow
                                    // amount used further down.
                                    var responsePaymentString = service.ImportarPagamentoPedido(pedidoConsulta.OrderSn);
                                    // A payment failure is logged with the order number and thrown
                                    // into this order's catch, so only this order is skipped.
                                    if (Convert.ToBoolean(responsePaymentString.Error) ||
                                        responsePaymentString.Response.Error.Length > 0)
                                    {
                                        clsSystax.RegistraLog(@"ECOMMERCE Shopee", 1, DateTime.Now, @"Importação de Publicação - ImportarPagamentoPedido", "NOK", "", "Status 200: " + Convert.ToBoolean(responsePaymentString.Error) + (Convert.ToBoolean(responsePaymentString.Error) ? ", Error: " + responsePaymentString.Response.Error + ", pedido de venda: " + pedidoConsulta.OrderSn : ""), "Erro ao acessar api");
                                        throw new Exception("Status 200: " + Convert.ToBoolean(responseString.Error) + (Convert.ToBoolean(responseString.Error) ? ", Error: " + responseString.Response.Error : ""));
                                    }

                                    // A fresh sales order object per order, with an empty line
                                    // list; the same variable earlier served only for the
                                    // duplicate search.
                                    clsPedidoVenda = new clsPedidoVenda();
                                    clsPedidoVenda.PedidoVendaProduto = new ArrayList();
                                    // produto is shared by all items of the order and reloaded
                                    // with Carregar for each matched item, so after the item loop
                                    // it holds the last product loaded.
                                    lormero.Negocio.Segmento.Terceirista.clsProduto produto = new lormero.Negocio.Segmento.Terceirista.clsProduto();

                                    // The details response holds SKU and quantity for each item,
                                    // the payment response holds the prices; the nested loops
                                    // below join them by ItemId and ModelId.
                                    var infoOrderPayment = responsePaymentString.Response.Response.OrderIncome;

                                    // Each order item is paired with the escrow item that has the
                                    // same ItemId and ModelId. An order item with no escrow entry produces no
                                    // sales order line. The continue statements below skip only
                                    // the current escrow entry.
                                    foreach (ItemOrder item in pedidoConsulta.ItemList)
                                    {
                                        foreach (ItemEscrow infoProduto in infoOrderPayment.Items)
                                        {
                                            if (infoProduto.ItemId == item.ItemId && infoProduto.ModelId == item.ModelId)
                                            {
                                                lormero.Negocio.Segmento.Terceirista.clsPedidoVendaProduto pedidoVendaProduto = new lormero.Negocio.Segmento.Terceirista.clsPedidoVendaProduto();
                                                string NumeroCodigoProduto = string.Empty;
                                                // An order item without ItemSku cannot be matched to
                                                // an ERP product. A message is added and this escrow
                                                // entry is skipped, leaving the order without that
                                                // line while the order itself is still imported.
                                                if (string.IsNullOrEmpty(item.ItemSku))
                                                {
                                                    pedidosImportados += "Falha carregando produtos do e-commerce.  Pedido no e-commerce:" + pedidoConsulta.OrderSn + "<br /> <br />";
                                                    continue;
                                                }
                                                // The model SKU, when present, is stored as the
                                                // product number on the order line, but the ERP
                                                // search below always uses ItemSku. Example: ItemSku
                                                // "A1" and ModelSku "A1-RED" store "A1-RED" and
                                                // search for "A1".
                                                if (string.IsNullOrEmpty(item.ModelSku))
                                                {
                                                    NumeroCodigoProduto = item.ItemSku;
                                                }
                                                else
                                                {
                                                    NumeroCodigoProduto = item.ModelSku;
                                                }

                                                var tbProdutos = new DataSet();
                                                // The first search passes false as the eleventh
                                                // argument; if it finds nothing, the same search is
                                                // repeated with true there. Only when both return no
                                                // rows is the item skipped with a "not found"
                                                // message.
                                                tbProdutos = produto.Pesquisar(item.ItemSku, string.Empty, string.Empty, -1, Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, true, 0, false, 10, 1, string.Empty, Int32.MinValue, string.Empty, false);

                                                if (tbProdutos.Tables.Count == 0 || tbProdutos.Tables[0].Rows.Count == 0)
                                                {
                                                    tbProdutos = produto.Pesquisar(item.ItemSku, string.Empty, string.Empty, -1, Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, true, 0, true, 10, 1, string.Empty, Int32.MinValue, string.Empty, false);
                                                    if (tbProdutos.Tables.Count == 0 || tbProdutos.Tables[0].Rows.Count == 0)
                                                    {
                                                        pedidosImportados += "Falha carregando produtos do e-commerce, o produto não encontrado no ERP: " + item.ItemSku + " Pedido no e-commerce:" + pedidoConsulta.OrderSn + "<br /> <br />";
                                                        continue;
                                                    }
                                                }
                                                
                                                DataTable tbPublicacoesPlataformaSelecionada = new DataTable();
                                                // The publication list for platform 14 is reloaded
                                                // for every matched item; the product has to appear
                                                // in it to be accepted.
                                                tbPublicacoesPlataformaSelecionada = eCommerce.SelecionaPublicacoes(Int32.MinValue, 14, Int32.MinValue);

                                                // The DataTable.Select filter is built by
                                                // concatenating cd_produto from the first product
                                                // row; a product with no publication row gets a
                                                // message and is skipped.
                                                DataRow[] publicacaoProduto = tbPublicacoesPlataformaSelecionada.Select("cd_produto = " + tbProdutos.Tables[0].Rows[0]["cd_produto"]);

                                                if (publicacaoProduto.Length <= 0)
                                                {
                                                    pedidosImportados += "Falha carregando produtos do e-commerce, o produto não está vinculado ao SKU da shopee: " + item.ItemSku + " Pedido no e-commerce:" + pedidoConsulta.OrderSn + "<br /> <br />";
                                                    continue;
                                                }

                                                // Loads the product so that ValorCustoTotal is
                                                // available for the cost fields below and later
                                                // reloads start from this product.
                                                produto.Carregar(Convert.ToInt32(tbProdutos.Tables[0].Rows[0]["cd_produto"]));

                                                // Only the first row of the product search is used
                                                // for code and name, even when the search returns
                                                // several rows.
                                                pedidoVendaProduto.Produto.CodigoProduto = Convert.ToInt32(tbProdutos.Tables[0].Rows[0]["cd_produto"]);

                                                pedidoVendaProduto.Produto.NumeroCodigoProduto = NumeroCodigoProduto;
                                                pedidoVendaProduto.Produto.NomeProduto = tbProdutos.Tables[0].Rows[0]["ds_produto"].ToString();
                                                pedidoVendaProduto.CodigoProdutoKit = Convert.ToInt32(tbProdutos.Tables[0].Rows[0]["cd_produto"]);
                                                // Quantity comes from the order item, not from the
                                                // escrow item.
                                                pedidoVendaProduto.Quantidade = (decimal)item.ModelQuantityPurchased;

                                                // OriginalPrice is divided by quantity to get a unit
                                                // price. Example: OriginalPrice 90 and quantity 3
                                                // give ValorUnitario 30; with quantity 1 the price
                                                // is used unchanged.
                                                if (pedidoVendaProduto.Quantidade > 1)
                                                {
                                                    pedidoVendaProduto.ValorUnitario = infoProduto.OriginalPrice / (decimal)pedidoVendaProduto.Quantidade;
                                                }
                                                else
                                                {
                                                    pedidoVendaProduto.ValorUnitario = infoProduto.OriginalPrice;
                                                }

                                                if (infoProduto.DiscountedPrice - infoProduto.OriginalPrice > 0)
                                                {
                                                    pedidoVendaProduto.ValorAdicional = infoProduto.OriginalPrice - infoProduto.DiscountedPrice;

                                                    decimal PercDesconto = 0;
                                                    PercDesconto = Convert.ToDecimal(Math.Round(Convert.ToDouble(infoProduto.OriginalPrice / infoProduto.DiscountedPrice) * 100, 2));

                                                    pedidoVendaProduto.PercentualDesconto = PercDesconto;
                                                }

                                                // Line value is unit price plus ValorAdicional,
                                                // times quantity. Example: unit 30, additional 0 and
                                                // quantity 3 give ValorProduto 90. ValorAdicional is
                                                // set only in the branch above; otherwise the line
                                                // keeps its class default.
                                                pedidoVendaProduto.ValorProduto = Convert.ToDecimal((pedidoVendaProduto.ValorUnitario + pedidoVendaProduto.ValorAdicional) * pedidoVendaProduto.Quantidade);
                                                pedidoVendaProduto.Brinde = false;
                                                // Custo stores the product cost per unit, and
                                                // ValorCustoTotal multiplies it by quantity.
                                                // Example: cost 12.50 and quantity 3 give 37.50.
                                                pedidoVendaProduto.Custo = produto.ValorCustoTotal;
                                                pedidoVendaProduto.ValorCustoTotal = produto.ValorCustoTotal * pedidoVendaProduto.Quantidade;

                                                // Lines are appended in the order items are matched;
                                                // the tax code below relies on this order when it
                                                // pairs tax result rows with lines by index.
                                                clsPedidoVenda.PedidoVendaProduto.Add(pedidoVendaProduto);
                                            }
                                        }
                                    }

                                    clsTransportadora clsTransportadora = new clsTransportadora();
                                    DataTable transportadora = new DataTable();

                                    // When the order names a carrier, it must exist in the ERP; a
                                    // missing one skips the whole order with continue, before any
                                    // customer or sales order is written.
                                    if (pedidoConsulta.ShippingCarrier != null)
                                    {
                                        // Searches by the carrier name passed as the second
                                        // argument, which the message below calls the trade name;
                                        // the first row found is used.
                                        transportadora = clsTransportadora.Pesquisar(string.Empty, pedidoConsulta.ShippingCarrier, string.Empty);
                                        if (transportadora.Rows.Count > 0)
                                        {
                                            cdTransportadora = Convert.ToInt32(transportadora.Rows[0]["cd_transportadora"]);
                                        }
                                        else
                                        {
                                            pedidosImportados += "Falha carregando transportadora do e-commerce, não existe a transportadora com o nome fantasia: '" +
                                                pedidoConsulta.ShippingCarrier + "' cadastrada no sistema. Pedido no e-commerce:" + pedidoConsulta.OrderSn + "<br /> <br />";
                                            continue;
                                        }
                                    }

                                    // These codes start at Int32.MinValue, the not-set marker;
                                    // address codes left unset are not applied to the order, while
                                    // person and phone codes are passed through as they are.
                                    Utils utils = new Utils();
                                    Int32 cdEnderecoFaturamento = Int32.MinValue;
                                    Int32 cdEnderecoEntrega = Int32.MinValue;
                                    Int32 cdPessoa = Int32.MinValue;
                                    Int32 cdTelefone = Int32.MinValue;
                                    Int32 cdCliente = Int32.MinValue;

                                    clsCliente clienteConsulta = new clsCliente();

                                    DataSet cliente = new DataSet();

                                    bool isPessoaFisica = true;

                                    // Applies only when the session company code is 286 or 300.
                                    // The recipient name is upper-cased here, so it is stored
                                    // upper-case both as client name and as contact name.
                                    if (Convert.ToInt32(p.Session["v_admin_empresa_codigo"]) == 286 || Convert.ToInt32(p.Session["v_admin_empresa_codigo"]) == 300)
                                    {
                                        pedidoConsulta.RecipientAddress.Name = (pedidoConsulta.RecipientAddress.Name).ToUpper();

                                        if (cdCliente != Int32.MinValue)
                                        {
                                            clienteConsulta.carregar(cdCliente);
                                            for (int i = 0; i < clienteConsulta.Endereco.Count; i++)
                                            {
                                                clsEndereco enderecoBanco = (clsEndereco)clienteConsulta.Endereco[i];
                                                pedidoConsulta.RecipientAddress.City = pedidoConsulta.RecipientAddress.City.ToUpper();
                                                pedidoConsulta.RecipientAddress.District = pedidoConsulta.RecipientAddress.District.ToUpper();
                                                pedidoConsulta.RecipientAddress.State = pedidoConsulta.RecipientAddress.State.ToUpper();
                                                pedidoConsulta.RecipientAddress.FullAddress = pedidoConsulta.RecipientAddress.FullAddress.ToUpper();
                                            }
                                        }
                                    }

                                    // A buyer document of exactly 11 characters is treated as a
                                    // person's CPF, any other length as a company CNPJ. A null
                                    // BuyerCpfId throws here and fails this order.
                                    isPessoaFisica = pedidoConsulta.BuyerCpfId.Length == 11 ? true : false;

                                    // Looks up the client by CPF or CNPJ, passing the document in
                                    // exactly one of the two positions and an empty string in the
                                    // other.
                                    cliente = clienteConsulta.Pesquisar(int.MinValue,
                                        string.Empty,
                                        string.Empty,
                                        string.Empty,
                                        isPessoaFisica ? pedidoConsulta.BuyerCpfId : string.Empty,
                                        !isPessoaFisica ? pedidoConsulta.BuyerCpfId : string.Empty,
                                            int.MinValue, false);

                                    // When found, cdCliente switches the flow below from creating
                                    // a new client to updating this one, and the loaded object is
                                    // then modified in place.
                                    if (cliente.Tables.Count > 0 && cliente.Tables[0].Rows.Count > 0)
                                    {
                                        cdCliente = Convert.ToInt32(cliente.Tables[0].Rows[0]["cd_cliente"]);
                                        clienteConsulta.carregar(cdCliente);
                                    }

                                    // Builds a one-row table with the configured sales executive
                                    // and its commission, which replaces the client's executive
                                    // list.
                                    DataTable tabela_executivo = new DataTable();
                                    tabela_executivo.Columns.Add("cd_executivo_conta", typeof(int));
                                    tabela_executivo.Columns.Add("ds_nome_executivo_conta", typeof(string));
                                    tabela_executivo.Columns.Add("nr_perc_comissao", typeof(decimal));

                                    DataRow dr = tabela_executivo.NewRow();
                                    var execVendas = new clsExecutivoConta();
                                    execVendas.Carregar(cei.executivoVendasCodigo);
                                    dr["cd_executivo_conta"] = cei.executivoVendasCodigo;
                                    dr["ds_nome_executivo_conta"] = cei.executivoVendasDescricao;
                                    dr["nr_perc_comissao"] = execVendas.Comissao;

                                    tabela_executivo.Rows.Add(dr);
                                    clienteConsulta.ExecutivosConta = tabela_executivo;
                                    // The same 11-character rule as isPessoaFisica decides whether
                                    // the document is stored as CPF or CNPJ.
                                    if (pedidoConsulta.BuyerCpfId.Length == 11)
                                    {
                                        clienteConsulta.CPF = pedidoConsulta.BuyerCpfId;
                                    }
                                    else
                                    {
                                        clienteConsulta.CNPJ = pedidoConsulta.BuyerCpfId;
                                    }
                                    // From here the client fields are set for new and existing
                                    // clients alike, so an existing client's registration data is
                                    // overwritten with these values when Alterar runs.
                                    clienteConsulta.InscricaoEstadual = "ISENTO";
                                    clienteConsulta.NomeFantasia = pedidoConsulta.RecipientAddress.Name;
                                    clienteConsulta.RazaoSocial = pedidoConsulta.RecipientAddress.Name;
                                    clienteConsulta.NumeroFornecimento = string.Empty;
                                    // Int32.MinValue in the integration setting falls back to the
                                    // system-wide e-commerce client type.
                                    clienteConsulta.TipoCliente = cei.tipoClienteCodigo == Int32.MinValue ? config.TipoClienteEcommerce : cei.tipoClienteCodigo;
                                    clienteConsulta.CondicaoFaturamento = cei.tipoCondicaoFaturamento;
                                    clienteConsulta.TipoDolar = 0;
                                    clienteConsulta.CodigoUsuario = cdUsuario;
                                    clienteConsulta.PreFaturamento = true;
                                    clienteConsulta.Indexado = 0;
                                    clienteConsulta.Terceirista = false;
                                    clienteConsulta.IsentoIPI = false;
                                    clienteConsulta.CreditoVerificado = false;
                                    clienteConsulta.CreditoAprovado = false;
                                    clienteConsulta.TipoFrete = true;
                                    clienteConsulta.Ativo = true;
                                    clienteConsulta.TipoAtividade = 1;

                                    // Persons are marked as consumer sales and ICMS
                                    // non-contributors, which steers the CFOP rules below into the
                                    // non-contributor branches; companies only get the Simples
                                    // model here.
                                    if (isPessoaFisica)
                                    {
                                        clienteConsulta.ModeloApuracaoFiscal = clsCliente.ApuracaoFiscal.PessoFisica;
                                        clienteConsulta.VendaConsumo = true;
                                        clienteConsulta.NaoContribuinteICMS = true;
                                    }
                                    else
                                    {
                                        clienteConsulta.ModeloApuracaoFiscal = clsCliente.ApuracaoFiscal.Simples;
                                    }
                                    // CodigoPais is set only when the region is "BR", compared
                                    // case-insensitively by upper-casing both sides; other regions
                                    // leave whatever the client already had.
                                    if (pedidoConsulta.RecipientAddress.Region.ToUpper() == "BR".ToUpper())
                                    {
                                        clienteConsulta.CodigoPais = 1058;
                                    }
                                    clienteConsulta.UtilizaEstoqueTerceirista = false;
                                    clienteConsulta.GeraBoletoBancario = false;
                                    clienteConsulta.UtilizaControleB2B = false;
                                    clienteConsulta.IndTipo = 0;
                                    clienteConsulta.CondicaoFaturamento = cei.tipoCondicaoFaturamento;
                                    // The carrier code is the method-level value, so it reflects
                                    // the carrier found for this order or the last one set before
                                    // it.
                                    clienteConsulta.CodigoTransportadora = cdTransportadora;

                                    // New client: address and contact come entirely from the
                                    // order. The contact gets fixed email and phone values that
                                    // are not taken from the order.
                                    if (cdCliente == Int32.MinValue)
                                    {
                                        clsPessoa contato = new clsPessoa();
                                        contato.Nome = pedidoConsulta.RecipientAddress.Name;
                                        contato.email = "naoInformado@naoInformado.com";
                                        contato.Sexo = true;
                                        contato.RG = string.Empty;
                                        contato.Cargo = config.CodigoCargoEnvioNFe;

                                        clsTelefone Telefone = new clsTelefone();
                                        Telefone.DDI = 11;
                                        Telefone.DDD = 11;
                                        Telefone.Telefone = "11111111";
                                        Telefone.TipoTelefone = cei.tipoTelefone;
                                        contato.Telefones.Add(Telefone);

                                        // FullAddress is split on commas: the street is the text
                                        // before the first comma, the number the text between the
                                        // first and second comma. Example: "Rua A, 123, Centro"
                                        // gives "Rua A" and "123". With fewer than two commas
                                        // IndexOf returns -1, Substring throws, and the order
                                        // fails.
                                        string endereco = pedidoConsulta.RecipientAddress.FullAddress.Substring(0, pedidoConsulta.RecipientAddress.FullAddress.IndexOf(',')).Trim();
                                        string numero = pedidoConsulta.RecipientAddress.FullAddress.Substring(pedidoConsulta.RecipientAddress.FullAddress.IndexOf(',') + 1).Trim();
                                        string numeroEndereco = numero.Substring(0, numero.IndexOf(',')).Trim();

                                        clsEndereco enderecoNovaPessoa = new clsEndereco();
                                        enderecoNovaPessoa.Bairro = pedidoConsulta.RecipientAddress.District;
                                        enderecoNovaPessoa.CEP = pedidoConsulta.RecipientAddress.Zipcode;
                                        enderecoNovaPessoa.Cidade = pedidoConsulta.RecipientAddress.City;
                                        enderecoNovaPessoa.Endereco = endereco;
                                        // The state name from the order is converted to the
                                        // two-letter UF by utils.ObterSiglaEstado before it is
                                        // stored.
                                        enderecoNovaPessoa.UF = utils.ObterSiglaEstado(pedidoConsulta.RecipientAddress.State);
                                        enderecoNovaPessoa.Numero = numeroEndereco;

                                        enderecoNovaPessoa.Pessoas.Add(contato);

                                        // With consideraUfRegiao the client's region is looked up
                                        // by a description built from the address; otherwise the
                                        // configured region code is used directly.
                                        if (cei.consideraUfRegiao)
                                        {
                                            var regiao = new clsDominioBase(clsDominioBase.Tipodominio.Regiao);
                                            // Session company codes 395 and 414 use city and UF,
                                            // as in "CURITIBA - PR"; every other company uses the
                                            // UF alone, as in "PR".
                                            if (p.Session["v_admin_empresa_codigo"].ToString() == "395" || p.Session["v_admin_empresa_codigo"].ToString() == "414")
                                            {
                                                regiao.Descricao = enderecoNovaPessoa.Cidade + " - " + enderecoNovaPessoa.UF;
                                            }
                                            else
                                            {
                                                regiao.Descricao = enderecoNovaPessoa.UF;
                                            }

                                            // Searches, and when nothing is found inserts the
                                            // region and searches again; the loop exits only once
                                            // a search returns a row, whose cd_regiao is taken.
                                            bool valido = false;
                                            do
                                            {
                                                valido = false;
                                                var tbRegiao = regiao.Pesquisar();
                                                if (tbRegiao.Tables.Count > 0 && tbRegiao.Tables[0].Rows.Count > 0)
                                                {
                                                    clienteConsulta.CodigoRegiao = Convert.ToInt32(tbRegiao.Tables[0].Rows[0]["cd_regiao"]);
                                                    valido = true;
                                                }
                                                if (!valido)
                                                {
                                                    regiao.CodigoUsuario = cdUsuario;
                                                    regiao.Inserir();
                                                }
                                            } while (!valido);
                                        }
                                        else
                                        {
                                            clienteConsulta.CodigoRegiao = cei.regiaoClienteCodigo;
                                        }

                                        // The new address gets the delivery address type; the
                                        // lookup of address codes after Inserir relies on this
                                        // type.
                                        enderecoNovaPessoa.TipoEndereco = cei.tipoEnderecoEntregaCodigo;

                                        clienteConsulta.Endereco.Add(enderecoNovaPessoa);
                                    }
                                    else
                                    {
                                        // Existing client: an address with the same CEP as the
                                        // order is updated in place from the order, and naoExiste
                                        // becomes true when one is found. When none matches, a new
                                        // delivery address with its contact is added, as for a new
                                        // client.
                                        Boolean naoExiste = false;
                                        for (int i = 0; i < clienteConsulta.Endereco.Count; i++)
                                        {
                                            clsEndereco enderecoBanco = (clsEndereco)clienteConsulta.Endereco[i];
                                            if (enderecoBanco.CEP == pedidoConsulta.RecipientAddress.Zipcode)
                                            {
                                                naoExiste = true;
                                                // Same comma split as for a new client, with the
                                                // same failure when fewer than two commas are
                                                // present.
                                                string endereco = pedidoConsulta.RecipientAddress.FullAddress.Substring(0, pedidoConsulta.RecipientAddress.FullAddress.IndexOf(',')).Trim();
                                                string numero = pedidoConsulta.RecipientAddress.FullAddress.Substring(pedidoConsulta.RecipientAddress.FullAddress.IndexOf(',') + 1).Trim();
                                                string numeroEndereco = numero.Substring(0, numero.IndexOf(',')).Trim();

                                                enderecoBanco.Bairro = pedidoConsulta.RecipientAddress.District;
                                                enderecoBanco.Cidade = pedidoConsulta.RecipientAddress.City;
                                                enderecoBanco.Endereco = endereco;
                                                enderecoBanco.UF = utils.ObterSiglaEstado(pedidoConsulta.RecipientAddress.State);
                                                enderecoBanco.Numero = numeroEndereco;
                                                break;
                                            }
                                        }
                                        if (!naoExiste)
                                        {
                                            clsPessoa contato = new clsPessoa();
                                            contato.Nome = pedidoConsulta.RecipientAddress.Name;
                                            contato.email = "naoInformado@naoInformado.com";
                                            contato.Sexo = true;
                                            contato.RG = string.Empty;
                                            contato.Cargo = config.CodigoCargoEnvioNFe;

                                            clsTelefone Telefone = new clsTelefone();
                                            Telefone.DDI = 11;
                                            Telefone.DDD = 11;
                                            Telefone.Telefone = "11111111";
                                            Telefone.TipoTelefone = cei.tipoTelefone;
                                            contato.Telefones.Add(Telefone);

                                            clsEndereco enderecoNovaPessoa = new clsEndereco();

                                            string endereco = pedidoConsulta.RecipientAddress.FullAddress.Substring(0, pedidoConsulta.RecipientAddress.FullAddress.IndexOf(',')).Trim();
                                            string numero = pedidoConsulta.RecipientAddress.FullAddress.Substring(pedidoConsulta.RecipientAddress.FullAddress.IndexOf(',') + 1).Trim();
                                            string numeroEndereco = numero.Substring(0, numero.IndexOf(',')).Trim();

                                            enderecoNovaPessoa.Bairro = pedidoConsulta.RecipientAddress.District;
                                            enderecoNovaPessoa.CEP = pedidoConsulta.RecipientAddress.Zipcode;
                                            enderecoNovaPessoa.Cidade = pedidoConsulta.RecipientAddress.City;
                                            enderecoNovaPessoa.Endereco = endereco;
                                            enderecoNovaPessoa.UF = utils.ObterSiglaEstado(pedidoConsulta.RecipientAddress.State);
                                            enderecoNovaPessoa.Numero = numeroEndereco;

                                            enderecoNovaPessoa.Pessoas.Add(contato);

                                            // Same region rule as for a new client, including the
                                            // insert-and-retry loop.
                                            if (cei.consideraUfRegiao)
                                            {
                                                var regiao = new clsDominioBase(clsDominioBase.Tipodominio.Regiao);
                                                if (p.Session["v_admin_empresa_codigo"].ToString() == "395" || p.Session["v_admin_empresa_codigo"].ToString() == "414")
                                                {
                                                    regiao.Descricao = enderecoNovaPessoa.Cidade + " - " + enderecoNovaPessoa.UF;
                                                }
                                                else
                                                {
                                                    regiao.Descricao = enderecoNovaPessoa.UF;
                                                }


                                                bool valido = false;
                                                do
                                                {
                                                    valido = false;
                                                    var tbRegiao = regiao.Pesquisar();
                                                    if (tbRegiao.Tables.Count > 0 && tbRegiao.Tables[0].Rows.Count > 0)
                                                    {
                                                        clienteConsulta.CodigoRegiao = Convert.ToInt32(tbRegiao.Tables[0].Rows[0]["cd_regiao"]);
                                                        valido = true;
                                                    }
                                                    if (!valido)
                                                    {
                                                        regiao.CodigoUsuario = cdUsuario;
                                                        regiao.Inserir();
                                                    }
                                                } while (!valido);
                                            }
                                            else
                                            {
                                                clienteConsulta.CodigoRegiao = cei.regiaoClienteCodigo;
                                            }

                                            enderecoNovaPessoa.TipoEndereco = cei.tipoEnderecoEntregaCodigo;

                                            clienteConsulta.Endereco.Add(enderecoNovaPessoa);
                                        }

                                    }

                                    // New client: Inserir returns the new code, and the address
                                    // list is cleared and reloaded so the addresses carry database
                                    // codes. Delivery and billing address codes are then picked by
                                    // address type.
                                    if (cdCliente == Int32.MinValue)
                                    {
                                        cdCliente = clienteConsulta.Inserir();
                                        clienteConsulta.Endereco.Clear();
                                        clienteConsulta.carregar(cdCliente);

                                        for (int i = 0; i < clienteConsulta.Endereco.Count; i++)
                                        {
                                            clsEndereco endereco = (clsEndereco)clienteConsulta.Endereco[i];
                                            if (endereco.TipoEndereco == cei.tipoEnderecoEntregaCodigo)
                                            {
                                                cdEnderecoEntrega = endereco.Codigo;
                                            }
                                            else if (endereco.TipoEndereco == cei.tipoEnderecoFaturamentoCodigo)
                                            {
                                                cdEnderecoFaturamento = endereco.Codigo;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Existing client: Alterar saves the changes, then the
                                        // addresses are read from the database and matched by CEP.
                                        // Both billing and delivery receive the code of the last
                                        // address whose nr_cep equals the order zipcode.
                                        clienteConsulta.Alterar();
                                        clienteConsulta.carregar(cdCliente);
                                        DataTable tbEnderecos = new DataTable();
                                        clsEndereco endereco = new clsEndereco();
                                        tbEnderecos = endereco.Pesquisar(cdCliente);

                                        for (int i = 0; i < tbEnderecos.Rows.Count; i++)
                                        {
                                            if (tbEnderecos.Rows[i]["nr_cep"].ToString() == pedidoConsulta.RecipientAddress.Zipcode)
                                            {
                                                cdEnderecoFaturamento = Convert.ToInt32(tbEnderecos.Rows[i]["cd_endereco"]);
                                            }
                                            if (tbEnderecos.Rows[i]["nr_cep"].ToString() == pedidoConsulta.RecipientAddress.Zipcode)
                                            {
                                                cdEnderecoEntrega = Convert.ToInt32(tbEnderecos.Rows[i]["cd_endereco"]);
                                            }
                                        }
                                    }


                                    // When only a delivery address is known, it also serves as
                                    // billing address.
                                    if (cdEnderecoFaturamento == Int32.MinValue && cdEnderecoEntrega != Int32.MinValue)
                                    {
                                        cdEnderecoFaturamento = cdEnderecoEntrega;
                                    }

                                    // Contact choice: the first address of billing type supplies
                                    // its first person and, if that person has one, the first
                                    // phone.
                                    for (int i = 0; i < clienteConsulta.Endereco.Count; i++)
                                    {
                                        if (((clsEndereco)clienteConsulta.Endereco[i]).TipoEndereco == cei.tipoEnderecoFaturamentoCodigo)
                                        {
                                            if (((clsEndereco)clienteConsulta.Endereco[i]).Pessoas.Count > 0)
                                            {
                                                cdPessoa = ((clsPessoa)((clsEndereco)clienteConsulta.Endereco[i]).Pessoas[0]).CodigoPessoa;
                                                if (((clsPessoa)((clsEndereco)clienteConsulta.Endereco[i]).Pessoas[0]).Telefones.Count > 0)
                                                {
                                                    cdTelefone = ((clsTelefone)((clsPessoa)((clsEndereco)clienteConsulta.Endereco[i]).Pessoas[0]).Telefones[0]).CodigoTelefone;
                                                }
                                            }

                                            break;
                                        }
                                    }
                                    // Used when no billing-type address gave a person: walks all
                                    // addresses and persons and stops at the first phone with a
                                    // set code. If no phone is found, cdPessoa ends as the last
                                    // person visited and cdTelefone stays Int32.MinValue.
                                    if (cdPessoa == Int32.MinValue)
                                    {
                                        for (int i = 0; i < clienteConsulta.Endereco.Count; i++)
                                        {
                                            if (((clsEndereco)clienteConsulta.Endereco[i]).Pessoas.Count > 0)
                                            {
                                                for (int x = 0; x < ((clsEndereco)clienteConsulta.Endereco[i]).Pessoas.Count; x++)
                                                {
                                                    cdPessoa = ((clsPessoa)((clsEndereco)clienteConsulta.Endereco[i]).Pessoas[x]).CodigoPessoa;

                                                    for (int o = 0; o < ((clsPessoa)((clsEndereco)clienteConsulta.Endereco[i]).Pessoas[x]).Telefones.Count; o++)
                                                    {
                                                        if (((clsTelefone)((clsPessoa)((clsEndereco)clienteConsulta.Endereco[i]).Pessoas[x]).Telefones[o]).CodigoTelefone != Int32.MinValue)
                                                        {
                                                            cdTelefone = ((clsTelefone)((clsPessoa)((clsEndereco)clienteConsulta.Endereco[i]).Pessoas[x]).Telefones[o]).CodigoTelefone;
                                                            break;
                                                        }
                                                    }
                                                    if (cdTelefone != Int32.MinValue)
                                                    {
                                                        break;
                                                    }
                                                }
                                                if (cdTelefone != Int32.MinValue)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    // The tax pre-calculation runs only for session company codes
                                    // 286 and 300. It writes the order lines, client location and
                                    // freight into a dados XML document for clsImposto, then
                                    // copies the per-line and total results onto the order.
                                    if (Convert.ToInt32(p.Session["v_admin_empresa_codigo"]) == 286 || Convert.ToInt32(p.Session["v_admin_empresa_codigo"]) == 300)
                                    {

                                        clsSituacaoTributaria situacaoTributaria = new clsSituacaoTributaria();

                                        StringWriter wrt = new StringWriter();
                                        XmlTextWriter xml = new XmlTextWriter(wrt);
                                        xml.WriteStartElement("dados");

                                        // One dado_linha per order line; product and client are
                                        // reloaded for each line so the CFOP rules see this line's
                                        // product and the saved client.
                                        for (int i = 0; i < clsPedidoVenda.PedidoVendaProduto.Count; i++)
                                        {
                                            lormero.Negocio.Segmento.Terceirista.clsPedidoVendaProduto pedidoProduto = new lormero.Negocio.Segmento.Terceirista.clsPedidoVendaProduto();

                                            produto.Carregar(Convert.ToInt32(((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).Produto.CodigoProduto));
                                            clienteConsulta.carregar(cdCliente);

                                            // A line is sent unless the product is a kit and
                                            // either ControlaKitSeparadoFaturamento or
                                            // ExibicaoEspecificaAcessorioKit is on, in which case
                                            // it is left out of this XML.
                                            if (!produto.ProdutoKit || (produto.ProdutoKit && !config.ControlaKitSeparadoFaturamento && !clsStaticConfiguracaoSistema.objConfig.ExibicaoEspecificaAcessorioKit))
                                            {
                                                xml.WriteStartElement("dado_linha");
                                                clsUtil.EscreverElemento(xml, "tipo", 1);
                                                clsUtil.EscreverElemento(xml, "excecao_exterior", 0);
                                                clsUtil.EscreverElemento(xml, "codigo", produto.CodigoProduto);

                                                clsUtil.EscreverElemento(xml, "origem_mercadoria", produto.CodigoIcmsOrigemMercadoria);
                                                clsUtil.EscreverElemento(xml, "ncm", produto.CodigoNcm);
                                                clsUtil.EscreverElemento(xml, "quantidade", ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).Quantidade);
                                                clsUtil.EscreverElemento(xml, "fg_brinde", 0);

                                                clsOperacaoFiscal operacaoFiscal = new clsOperacaoFiscal();

                                                clsNcm ncmMan = new clsNcm();
                                                int intCodigoOperacaoFiscal = 0;


                                                // A client whose first address has the company's UF,
                                                // or "EX", goes through the same-state CFOP rules,
                                                // others through the interstate rules below. Only
                                                // the first address of the client is considered.
                                                if (((clsEndereco)clienteConsulta.Endereco[0]).UF == config.UFEmpresa.ToString() || ((clsEndereco)clienteConsulta.Endereco[0]).UF.Equals("EX"))
                                                {

                                                    try
                                                    {
                                                        // A failure loading the NCM is rethrown with the
                                                        // product number and NCM added to the message,
                                                        // failing this order.
                                                        ncmMan.Carregar(produto.CodigoNcm); ;
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        throw new Exception(ex.Message + " Produto: " + produto.NumeroCodigoProduto + ", NCM: " + produto.CodigoNcm.ToString());
                                                    }
                                                    bool foiCarregado = false;
                                                    // A product-and-client specific NCM entry takes
                                                    // precedence: its situação tributária decides
                                                    // between the ST CFOP and the normal CFOP, and the
                                                    // cascade below is skipped for this line.
                                                    foreach (clsNcmProduto ncmProdutoCarregado in ncmMan.NcmProduto)
                                                    {
                                                        if (ncmProdutoCarregado.CodigoProduto == produto.CodigoProduto && ncmProdutoCarregado.CodigoCliente != Int32.MinValue && ncmProdutoCarregado.CodigoCliente == clienteConsulta.Codigo)
                                                        {
                                                            situacaoTributaria.Carregar(ncmProdutoCarregado.CodigoSituacaoTributaria);
                                                            if (!situacaoTributaria.FlagSubstituicaoTributaria)
                                                            {
                                                                intCodigoOperacaoFiscal = produto.CodigoOperacaoFiscal;
                                                                foiCarregado = true;
                                                            }
                                                            else
                                                            {
                                                                intCodigoOperacaoFiscal = produto.OperacaoFiscalST;

                                                                foiCarregado = true;
                                                            }
                                                            break;
                                                        }
                                                    }

                                                    if (foiCarregado)
                                                    {
                                                        Console.Write("so colocado o write aqui para não encadear todo if e ficar mais complexo, já que foi definido acima o codigo de operação fiscal");
                                                    }
                                                    else
                                                    {
                                                        // Non-contributor client, which includes every
                                                        // person saved by this import. With
                                                        // CobrarSTVendaConsumoNaoContribuinte on, the
                                                        // special cases below can choose the ST CFOP;
                                                        // otherwise the product's normal CFOP is used and
                                                        // must be set.
                                                        if (clienteConsulta.NaoContribuinteICMS)
                                                        {// Não Contribuinte             
                                                            if (config.CobrarSTVendaConsumoNaoContribuinte)
                                                            {
                                                                // Quando é venda a consumidor e na configuração está para cobrar ST para venda a consumidor o CFOP é ST (na configuração)
                                                                if (clienteConsulta.NaoContribuinteICMS || clienteConsulta.VendaConsumo)
                                                                {
                                                                    // Checked in order: company 341 with an empty CPF on
                                                                    // a non-contributor consumer sale, then a
                                                                    // ModeloApuracaoFiscal whose string form is "6",
                                                                    // both giving the ST CFOP; then companies 203, 341
                                                                    // or 285 under the stated conditions, giving the
                                                                    // normal CFOP; then any product with an ST CFOP set.
                                                                    // If none applies, the order fails.
                                                                    if ((p.Session["v_admin_empresa_codigo"].ToString().Equals("341")) && clienteConsulta.CPF == string.Empty && clienteConsulta.NaoContribuinteICMS && clienteConsulta.VendaConsumo)
                                                                    {
                                                                        intCodigoOperacaoFiscal = produto.OperacaoFiscalST;

                                                                    }

                                                                    else if (((object)clienteConsulta.ModeloApuracaoFiscal).ToString() == "6")
                                                                    {
                                                                        intCodigoOperacaoFiscal = produto.OperacaoFiscalST;
                                                                    }

                                                                    else if (p.Session["v_admin_empresa_codigo"].ToString().Equals("203") ||
                                                                        ((p.Session["v_admin_empresa_codigo"].ToString().Equals("341")) && clienteConsulta.VendaConsumo) ||
                                                                        ((p.Session["v_admin_empresa_codigo"].ToString().Equals("285")) && clienteConsulta.VendaConsumo))
                                                                    {
                                                                        intCodigoOperacaoFiscal = produto.CodigoOperacaoFiscal;
                                                                    }
                                                                    else if (produto.OperacaoFiscalST != Int32.MinValue)
                                                                    {
                                                                        intCodigoOperacaoFiscal = produto.OperacaoFiscalST;
                                                                    }
                                                                    else
                                                                    {
                                                                        throw new Exception("Não foi encontrado CFOP para operação própria dentro do Estado de Origem. Favor verificar o cadastro do produto: " + produto.NumeroCodigoProduto + " , NCM: " + produto.CodigoNcm.ToString());
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    intCodigoOperacaoFiscal = produto.CodigoOperacaoFiscal;
                                                                    if (intCodigoOperacaoFiscal == Int32.MinValue)
                                                                    {
                                                                        throw new Exception("Não foi encontrado CFOP para operação própria dentro do Estado de Origem. Favor verificar o cadastro do produto: " + produto.NumeroCodigoProduto + " , NCM: " + produto.CodigoNcm.ToString());
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                intCodigoOperacaoFiscal = produto.CodigoOperacaoFiscal;
                                                                if (intCodigoOperacaoFiscal == Int32.MinValue)
                                                                {
                                                                    throw new Exception("Não foi encontrado CFOP para operação própria dentro do Estado de Origem. Favor verificar o cadastro do produto: " + produto.NumeroCodigoProduto + " , NCM: " + produto.CodigoNcm.ToString());
                                                                }
                                                            }

                                                        }
                                                        else
                                                        {
                                                            // busca se é uma icms que isente ou não de ST, 00, 20 ou similares...
                                                            Boolean cobrarST = false;
                                                            // Contributor client: cobrarST is decided by the
                                                            // first NcmIcms entry from the company UF to the
                                                            // client UF whose CST is in the listed set and whose
                                                            // UtilizacaoSaida is set; the scan stops there. With
                                                            // no such entry cobrarST stays false.
                                                            foreach (clsNcmIcms ncmIcms in ncmMan.NcmIcms)
                                                            {
                                                                clsSituacaoTributaria situacaoTributariaICMS = new clsSituacaoTributaria();
                                                                situacaoTributariaICMS.Carregar(ncmIcms.CodigoSituacaoTributaria);

                                                                if (
                                                                    ncmIcms.UfOrigem == config.UFEmpresa.ToString()
                                                                    && ncmIcms.UfDestino == ((clsEndereco)clienteConsulta.Endereco[0]).UF)
                                                                {
                                                                    if (situacaoTributariaICMS.NumeroSituacaoTributaria == "10"
                                                                        || situacaoTributariaICMS.NumeroSituacaoTributaria == "30"
                                                                        || situacaoTributariaICMS.NumeroSituacaoTributaria == "70"
                                                                        || situacaoTributariaICMS.NumeroSituacaoTributaria == "201"
                                                                        || situacaoTributariaICMS.NumeroSituacaoTributaria == "202"
                                                                        || situacaoTributariaICMS.NumeroSituacaoTributaria == "203"
                                                                        || situacaoTributariaICMS.NumeroSituacaoTributaria == "500"
                                                                        || situacaoTributariaICMS.NumeroSituacaoTributaria == "60")
                                                                    {
                                                                        if (ncmIcms.UtilizacaoSaida)
                                                                        {
                                                                            // A consumer sale by a non-contributor with
                                                                            // inscrição estadual "ISENTO", which this import
                                                                            // sets on every client, means no ST; any other
                                                                            // client charges ST.
                                                                            if (clienteConsulta.VendaConsumo && clienteConsulta.NaoContribuinteICMS && clienteConsulta.InscricaoEstadual == "ISENTO")
                                                                            {
                                                                                cobrarST = false;
                                                                                break;
                                                                            }
                                                                            else
                                                                            {
                                                                                cobrarST = true;
                                                                                break;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            if (cobrarST)
                                                            {
                                                                // Company 203 takes the normal CFOP for consumer
                                                                // sales even when ST applies, while all others take
                                                                // the ST CFOP. An unset result fails the order.
                                                                if (p.Session["v_admin_empresa_codigo"].ToString() != "203")
                                                                {
                                                                    intCodigoOperacaoFiscal = produto.OperacaoFiscalST;
                                                                }
                                                                else
                                                                {
                                                                    if (clienteConsulta.VendaConsumo)
                                                                    {
                                                                        intCodigoOperacaoFiscal = produto.CodigoOperacaoFiscal;
                                                                    }
                                                                    else
                                                                    {
                                                                        intCodigoOperacaoFiscal = produto.OperacaoFiscalST;
                                                                    }
                                                                }
                                                                if (intCodigoOperacaoFiscal == Int32.MinValue)
                                                                {
                                                                    throw new Exception("Não foi encontrado CFOP para ST dentro do Estado de Origem. Favor verificar o cadastro do produto: " + produto.NumeroCodigoProduto + " , NCM: " + produto.CodigoNcm.ToString());
                                                                }
                                                            }
                                                            else
                                                            {
                                                                intCodigoOperacaoFiscal = produto.CodigoOperacaoFiscal;
                                                                if (intCodigoOperacaoFiscal == Int32.MinValue)
                                                                {
                                                                    throw new Exception("Não foi encontrado CFOP para operação própria dentro do Estado de Origem. Favor verificar o cadastro do produto: " + produto.NumeroCodigoProduto + " , NCM: " + produto.CodigoNcm.ToString());
                                                                }
                                                            }
                                                        }

                                                        // Applied after the rules above: when ST is not
                                                        // charged on consumer or non-contributor sales, such
                                                        // clients get the product's normal CFOP whenever it
                                                        // is set, replacing any ST CFOP chosen above.
                                                        if (!config.CobrarSTVendaConsumoNaoContribuinte)
                                                        {
                                                            if (clienteConsulta.NaoContribuinteICMS || clienteConsulta.VendaConsumo)
                                                            {
                                                                if (produto.CodigoOperacaoFiscal != Int32.MinValue)
                                                                {
                                                                    intCodigoOperacaoFiscal = produto.CodigoOperacaoFiscal;
                                                                }
                                                                else if (intCodigoOperacaoFiscal == Int32.MinValue)
                                                                {
                                                                    throw new Exception("Não foi encontrado CFOP para operação própria dentro do Estado de Origem. Favor verificar o cadastro do produto: " + produto.NumeroCodigoProduto + " , NCM: " + produto.CodigoNcm.ToString());
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                { // UF diferente de ST
                                                    // Interstate rules use the OutraUF variants of each
                                                    // product CFOP field.
                                                    ncmMan.Carregar(produto.CodigoNcm);

                                                    Boolean foiCarregado = false;
                                                    // Same client-specific precedence as for same-state,
                                                    // choosing between the interstate normal CFOP and
                                                    // the interstate ST CFOP.
                                                    foreach (clsNcmProduto ncmProdutoCarregado in ncmMan.NcmProduto)
                                                    {
                                                        if (ncmProdutoCarregado.CodigoProduto == produto.CodigoProduto && ncmProdutoCarregado.CodigoCliente != Int32.MinValue && ncmProdutoCarregado.CodigoCliente == clienteConsulta.Codigo)
                                                        {
                                                            situacaoTributaria.Carregar(ncmProdutoCarregado.CodigoSituacaoTributaria);
                                                            if (!situacaoTributaria.FlagSubstituicaoTributaria)
                                                            {
                                                                intCodigoOperacaoFiscal = produto.CodigoOperacaoFiscalOutraUF;
                                                                foiCarregado = true;
                                                            }
                                                            else
                                                            {
                                                                intCodigoOperacaoFiscal = produto.OperacaoFiscalSTOutraUF;
                                                                foiCarregado = true;
                                                            }
                                                            break;
                                                        }
                                                    }

                                                    if (foiCarregado)
                                                    {
                                                        Console.Write("so colocado o write aqui para não encadear todo if e ficar mais complexo, já que foi definido acima o codigo de operação fiscal");
                                                    }
                                                    else
                                                    {// UF diferente de ST    

                                                        // Non-contributors outside the company's state must
                                                        // have OperacaoFiscalNaoContribuinteOutraUF set;
                                                        // otherwise the order fails.
                                                        if (clienteConsulta.NaoContribuinteICMS)
                                                        {// Não Contribuinte    
                                                            if (produto.OperacaoFiscalNaoContribuinteOutraUF != Int32.MinValue)
                                                            {
                                                                intCodigoOperacaoFiscal = produto.OperacaoFiscalNaoContribuinteOutraUF;
                                                            }
                                                            else
                                                            {
                                                                throw new Exception("Não foi encontrado CFOP para não contribuinte fora do Estado de Origem. Favor verificar o cadastro do produto: " + produto.NumeroCodigoProduto + " , NCM: " + produto.CodigoNcm.ToString());
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // busca se é uma icms que isente ou não de ST, 00, 20 ou similares...
                                                            Boolean cobrarST = false;
                                                            // Same scan as the same-state contributor case, plus
                                                            // an extra condition under which the first
                                                            // qualifying entry sets cobrarST to false.
                                                            foreach (clsNcmIcms ncmIcms in ncmMan.NcmIcms)
                                                            {
                                                                clsSituacaoTributaria situacaoTributariaICMS = new clsSituacaoTributaria();
                                                                situacaoTributariaICMS.Carregar(ncmIcms.CodigoSituacaoTributaria);
                                                                if (
                                                                    ncmIcms.UfOrigem == config.UFEmpresa.ToString()
                                                                    && ncmIcms.UfDestino == ((clsEndereco)clienteConsulta.Endereco[0]).UF)
                                                                {
                                                                    if (situacaoTributariaICMS.NumeroSituacaoTributaria == "10"
                                                                        || situacaoTributariaICMS.NumeroSituacaoTributaria == "30"
                                                                        || situacaoTributariaICMS.NumeroSituacaoTributaria == "70"
                                                                        || situacaoTributariaICMS.NumeroSituacaoTributaria == "201"
                                                                        || situacaoTributariaICMS.NumeroSituacaoTributaria == "202"
                                                                        || situacaoTributariaICMS.NumeroSituacaoTributaria == "203"
                                                                        || situacaoTributariaICMS.NumeroSituacaoTributaria == "500"
                                                                        || situacaoTributariaICMS.NumeroSituacaoTributaria == "60")
                                                                    {
                                                                        if (ncmIcms.UtilizacaoSaida)
                                                                        {
                                                                            if (clienteConsulta.VendaConsumo && clienteConsulta.NaoContribuinteICMS && clienteConsulta.InscricaoEstadual == "ISENTO")
                                                                            {
                                                                                cobrarST = false;
                                                                                break;
                                                                            }
                                                                            else if (p.Session["v_admin_empresa_codigo"].ToString().Equals("437") && situacaoTributariaICMS.NumeroSituacaoTributaria == "500" || situacaoTributariaICMS.NumeroSituacaoTributaria == "60")
                                                                            {
                                                                                cobrarST = false;
                                                                                break;
                                                                            }
                                                                            else
                                                                            {
                                                                                cobrarST = true;
                                                                                break;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            if (cobrarST)
                                                            {
                                                                intCodigoOperacaoFiscal = produto.OperacaoFiscalSTOutraUF;
                                                                if (intCodigoOperacaoFiscal == Int32.MinValue)
                                                                {
                                                                    throw new Exception("Não foi encontrado CFOP para ST fora do Estado de Origem. Favor verificar o cadastro do produto: " + produto.NumeroCodigoProduto + " , NCM: " + produto.CodigoNcm.ToString());
                                                                }
                                                            }
                                                            else
                                                            {
                                                                intCodigoOperacaoFiscal = produto.CodigoOperacaoFiscalOutraUF;
                                                                if (intCodigoOperacaoFiscal == Int32.MinValue)
                                                                {
                                                                    throw new Exception("Não foi encontrado CFOP para operação própria do ICMS dentro do Estado de Origem. Favor verificar o cadastro do produto: " + produto.NumeroCodigoProduto + " , NCM: " + produto.CodigoNcm.ToString());
                                                                }
                                                            }
                                                        }

                                                        // When ST is not charged on consumer or
                                                        // non-contributor sales: company 182 with a consumer
                                                        // sale to MG takes the interstate ST CFOP, otherwise
                                                        // the non-contributor or consumer interstate CFOP is
                                                        // used when set. A code still at Int32.MinValue
                                                        // fails the order.
                                                        if (!config.CobrarSTVendaConsumoNaoContribuinte)
                                                        {
                                                            if (clienteConsulta.NaoContribuinteICMS || clienteConsulta.VendaConsumo)
                                                            {
                                                                if (clienteConsulta.VendaConsumo && ((clsEndereco)clienteConsulta.Endereco[0]).UF == "MG" && p.Session["v_admin_empresa_codigo"].ToString() == "182")
                                                                {
                                                                    intCodigoOperacaoFiscal = produto.OperacaoFiscalSTOutraUF;
                                                                }
                                                                else if (clienteConsulta.NaoContribuinteICMS && produto.OperacaoFiscalNaoContribuinteOutraUF != Int32.MinValue)
                                                                {
                                                                    intCodigoOperacaoFiscal = produto.OperacaoFiscalNaoContribuinteOutraUF;
                                                                }
                                                                else if (clienteConsulta.VendaConsumo && produto.CodigoOperacaoFiscalOutraUF != Int32.MinValue)
                                                                {
                                                                    intCodigoOperacaoFiscal = produto.CodigoOperacaoFiscalOutraUF;
                                                                }
                                                                if (intCodigoOperacaoFiscal == Int32.MinValue)
                                                                {
                                                                    throw new Exception("Não foi encontrado CFOP para operação própria do ICMS fora do Estado de Origem. Favor verificar o cadastro do produto: " + produto.NumeroCodigoProduto + " , NCM: " + produto.CodigoNcm.ToString());
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                // The chosen CFOP is written and loaded so that its
                                                // situação tributária can be sent as csticms.
                                                clsUtil.EscreverElemento(xml, "cfop", intCodigoOperacaoFiscal);
                                                operacaoFiscal.Carregar(intCodigoOperacaoFiscal);
                                                clsUtil.EscreverElemento(xml, "fg_excecao_ipi", produto.ExcecaoIPI);
                                                if (produto.ExcessaoFiscal)
                                                {
                                                    clsUtil.EscreverElemento(xml, "fg_excecao_fiscal", produto.ExcessaoFiscal);
                                                }
                                                clsUtil.EscreverElemento(xml, "csticms", operacaoFiscal.CodigoSituacaoTributaria);

                                                if (p.Session["v_admin_empresa_codigo"].ToString() == "204"
                                                            || p.Session["v_admin_empresa_codigo"].ToString() == "205"
                                                                || p.Session["v_admin_empresa_codigo"].ToString() == "262"
                                                                || p.Session["v_admin_empresa_codigo"].ToString() == "260"
                                                                || p.Session["v_admin_empresa_codigo"].ToString() == "207"
                                                                || p.Session["v_admin_empresa_codigo"].ToString() == "366")
                                                {
                                                    // Only for the listed session company codes; a
                                                    // PercentualDiferimento of -1 counts as zero, so
                                                    // only a positive percentage adds the diferimento
                                                    // element.
                                                    if ((produto.PercentualDiferimento == -1 ? 0 : produto.PercentualDiferimento) > 0)
                                                    {
                                                        clsUtil.EscreverElemento(xml, "diferimento", produto.PercentualDiferimento);
                                                    }
                                                }

                                                decimal valor = 0.0M;
                                                decimal valorUnitarioEnvio = 0.0M;

                                                // With CalculaImpostoSemDescontoPedidoVenda off, the
                                                // unit price sent includes ValorAdicional; with it
                                                // on, only ValorUnitario. Example: unit 30 and
                                                // additional 2 send 32 or 30.
                                                if (!config.CalculaImpostoSemDescontoPedidoVenda)
                                                {
                                                    valorUnitarioEnvio = ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).ValorUnitario + ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).ValorAdicional;
                                                }
                                                else
                                                {
                                                    valorUnitarioEnvio = ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).ValorUnitario;
                                                }

                                                clsUtil.EscreverElemento(xml, "valorunitario", valorUnitarioEnvio);

                                                valor += ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).ValorProduto;
                                                xml.WriteEndElement();
                                            }
                                        }
                                        // Location block: client code, company UF, UF of the
                                        // client's first address and fg_pre_faturamento -1.
                                        xml.WriteStartElement("dado_local");
                                        clsUtil.EscreverElemento(xml, "codcliente", cdCliente);
                                        clsUtil.EscreverElemento(xml, "uforigem", config.UFEmpresa);
                                        clsUtil.EscreverElemento(xml, "ufdestino", ((clsEndereco)clienteConsulta.Endereco[0]).UF);
                                        clsUtil.EscreverElemento(xml, "fg_pre_faturamento", -1);
                                        xml.WriteEndElement();

                                        xml.WriteStartElement("dado_outros");
                                        clsUtil.EscreverElemento(xml, "tipo_frete", 1);
                                        // The tax input uses ActualShippingFee as freight, while
                                        // the order's ValorFrete below comes from
                                        // EstimatedShippingFee.
                                        clsUtil.EscreverElemento(xml, "frete", responsePaymentString.Response.Response.OrderIncome.ActualShippingFee);
                                        clsUtil.EscreverElemento(xml, "outras", 0);
                                        clsUtil.EscreverElemento(xml, "seguro", 0);
                                        xml.WriteEndElement();

                                        xml.WriteEndElement();
                                        xml.Close();

                                        clsImposto oCalculoImposto = new clsImposto();

                                        // CalculaImpostos returns an XML string; dado_linha and
                                        // total_geral are taken from oCalculoImposto.Impostos, and
                                        // the returned XML is read into that same DataSet with
                                        // XmlReadMode.IgnoreSchema, which loads only data that
                                        // fits tables and columns already defined there. dtLinha
                                        // and dtTotal point to those tables, so they see the rows
                                        // read in.
                                        var retStatus = oCalculoImposto.CalculaImpostos(wrt.ToString());
                                        DataSet impostos = oCalculoImposto.Impostos;
                                        DataTable dtLinha = impostos.Tables["dado_linha"];
                                        DataTable dtTotal = impostos.Tables["total_geral"];

                                        System.IO.StringReader sr = new System.IO.StringReader(retStatus);
                                        impostos = oCalculoImposto.Impostos;
                                        dtLinha = impostos.Tables["dado_linha"];
                                        dtTotal = impostos.Tables["total_geral"];

                                        sr = new System.IO.StringReader(retStatus);
                                        impostos.ReadXml(sr, XmlReadMode.IgnoreSchema);

                                        Decimal PrevisaoIcmsST = 0;
                                        Decimal PrevisaoIcmsIPI = 0;
                                        Decimal PrevisaoIcmsNormal = 0;
                                        Decimal PrevisaoIcmsPobreza = 0;
                                        Decimal PrevisaoEncargos = 0;

                                        // The order totals are read by column position from the
                                        // first total_geral row, not by column name, so a change
                                        // in the column order returned by the tax service changes
                                        // which values land in these variables. An empty
                                        // total_geral throws and fails the order.
                                        PrevisaoIcmsST = Convert.ToDecimal(dtTotal.Rows[0].ItemArray[31]);
                                        PrevisaoIcmsIPI = Convert.ToDecimal(dtTotal.Rows[0].ItemArray[32]);
                                        PrevisaoIcmsNormal = Convert.ToDecimal(dtTotal.Rows[0].ItemArray[2]);
                                        PrevisaoIcmsPobreza = Convert.ToDecimal(dtTotal.Rows[0].ItemArray[6]);
                                        PrevisaoEncargos = Convert.ToDecimal(dtTotal.Rows[0].ItemArray[33]);
                                        // Efetua Calculo de Imposto desconsiderando ST e IPI
                                        if (clienteConsulta.EfetuaDescontoSTeIPI)
                                        {

                                            // When the client has EfetuaDescontoSTeIPI, a second
                                            // XML is built in which each unit price is reduced so
                                            // that price plus the first pass's IPI and ST per unit
                                            // gives back the original price, and the tax service
                                            // is called again.
                                            wrt = new StringWriter();
                                            xml = new XmlTextWriter(wrt);
                                            xml.WriteStartElement("dados");
                                            // Unlike the first pass, every order line is sent
                                            // here, with no kit filter and no exterior, gift or
                                            // deferral elements.
                                            for (int i = 0; i < clsPedidoVenda.PedidoVendaProduto.Count; i++)
                                            {

                                                produto.Carregar(Convert.ToInt32(((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).Produto.CodigoProduto));
                                                xml.WriteStartElement("dado_linha");
                                                clsUtil.EscreverElemento(xml, "tipo", 1);
                                                clsUtil.EscreverElemento(xml, "codigo", produto.CodigoProduto);
                                                clsUtil.EscreverElemento(xml, "origem_mercadoria", produto.CodigoIcmsOrigemMercadoria);
                                                clsUtil.EscreverElemento(xml, "ncm", produto.CodigoNcm);
                                                clsUtil.EscreverElemento(xml, "quantidade", ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).Quantidade);

                                                clsOperacaoFiscal operacaoFiscal = new clsOperacaoFiscal();


                                                clsNcm ncmMan = new clsNcm();
                                                int intCodigoOperacaoFiscal = 0;

                                                // The same-state test here compares only with the
                                                // company UF, so a client with UF "EX" goes to the
                                                // interstate branch.
                                                if (((clsEndereco)clienteConsulta.Endereco[0]).UF == config.UFEmpresa.ToString())
                                                {

                                                    ncmMan.Carregar(produto.CodigoNcm);

                                                    // busca se é uma icms que isente ou não de ST, 00, 20 ou similares...
                                                    Boolean cobrarST = false;
                                                    // This scan lists fewer CSTs than the first pass,
                                                    // without 500 and 60, and does not check
                                                    // UtilizacaoSaida.
                                                    foreach (clsNcmIcms ncmIcms in ncmMan.NcmIcms)
                                                    {
                                                        clsSituacaoTributaria situacaoTributariaICMS = new clsSituacaoTributaria();
                                                        situacaoTributariaICMS.Carregar(ncmIcms.CodigoSituacaoTributaria);
                                                        if (
                                                            ncmIcms.UfOrigem == config.UFEmpresa.ToString()
                                                            && ncmIcms.UfDestino == ((clsEndereco)clienteConsulta.Endereco[0]).UF)
                                                        {
                                                            if (situacaoTributariaICMS.NumeroSituacaoTributaria == "10"
                                                                || situacaoTributariaICMS.NumeroSituacaoTributaria == "30"
                                                                || situacaoTributariaICMS.NumeroSituacaoTributaria == "70"
                                                                || situacaoTributariaICMS.NumeroSituacaoTributaria == "201"
                                                                || situacaoTributariaICMS.NumeroSituacaoTributaria == "202"
                                                                || situacaoTributariaICMS.NumeroSituacaoTributaria == "203")
                                                            {
                                                                if (clienteConsulta.VendaConsumo && clienteConsulta.NaoContribuinteICMS && clienteConsulta.InscricaoEstadual == "ISENTO")
                                                                {
                                                                    cobrarST = false;
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    cobrarST = true;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    if (cobrarST)
                                                    {
                                                        intCodigoOperacaoFiscal = produto.OperacaoFiscalST;

                                                        if (intCodigoOperacaoFiscal == Int32.MinValue)
                                                        {
                                                            throw new Exception("Não foi encontrado CFOP para ST dentro do Estado de Origem. Favor verificar o cadastro do produto: " + produto.NumeroCodigoProduto + " , NCM: " + produto.CodigoNcm.ToString());
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Same choice as the first pass: company 341 with an
                                                        // empty CPF on a non-contributor consumer sale, or
                                                        // model "6", take the ST CFOP; everything else takes
                                                        // the normal CFOP.
                                                        if ((p.Session["v_admin_empresa_codigo"].ToString().Equals("341")) && clienteConsulta.CPF == string.Empty && clienteConsulta.NaoContribuinteICMS && clienteConsulta.VendaConsumo)
                                                        {
                                                            intCodigoOperacaoFiscal = produto.OperacaoFiscalST;

                                                        }
                                                        else if (((object)clienteConsulta.ModeloApuracaoFiscal).ToString() == "6")
                                                        {
                                                            intCodigoOperacaoFiscal = produto.OperacaoFiscalST;
                                                        }
                                                        else
                                                        {
                                                            intCodigoOperacaoFiscal = produto.CodigoOperacaoFiscal;
                                                        }
                                                        if (intCodigoOperacaoFiscal == Int32.MinValue)
                                                        {
                                                            throw new Exception("Não foi encontrado CFOP para operação própria dentro do Estado de Origem. Favor verificar o cadastro do produto: " + produto.NumeroCodigoProduto + " , NCM: " + produto.CodigoNcm.ToString());
                                                        }
                                                    }
                                                }
                                                else
                                                { // UF diferente de ST

                                                    // Interstate rules follow the first pass, except
                                                    // that no product-and-client specific NCM entry is
                                                    // consulted.
                                                    ncmMan.Carregar(produto.CodigoNcm);


                                                    if (clienteConsulta.NaoContribuinteICMS)
                                                    {// Não Contribuinte             
                                                        if (produto.OperacaoFiscalNaoContribuinteOutraUF != Int32.MinValue)
                                                        {
                                                            intCodigoOperacaoFiscal = produto.OperacaoFiscalNaoContribuinteOutraUF;
                                                        }
                                                        else
                                                        {
                                                            throw new Exception("Não foi encontrado CFOP para não contribuinte fora do Estado de Origem. Favor verificar o cadastro do produto: " + produto.NumeroCodigoProduto + " , NCM: " + produto.CodigoNcm.ToString());
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // busca se é uma icms que isente ou não de ST, 00, 20 ou similares...
                                                        Boolean cobrarST = false;
                                                        foreach (clsNcmIcms ncmIcms in ncmMan.NcmIcms)
                                                        {
                                                            clsSituacaoTributaria situacaoTributariaICMS = new clsSituacaoTributaria();
                                                            situacaoTributariaICMS.Carregar(ncmIcms.CodigoSituacaoTributaria);
                                                            if (
                                                                ncmIcms.UfOrigem == config.UFEmpresa.ToString()
                                                                && ncmIcms.UfDestino == ((clsEndereco)clienteConsulta.Endereco[0]).UF)
                                                            {
                                                                if (situacaoTributariaICMS.NumeroSituacaoTributaria == "10"
                                                                    || situacaoTributariaICMS.NumeroSituacaoTributaria == "30"
                                                                    || situacaoTributariaICMS.NumeroSituacaoTributaria == "70"
                                                                    || situacaoTributariaICMS.NumeroSituacaoTributaria == "201"
                                                                    || situacaoTributariaICMS.NumeroSituacaoTributaria == "202"
                                                                    || situacaoTributariaICMS.NumeroSituacaoTributaria == "203"
                                                                    || situacaoTributariaICMS.NumeroSituacaoTributaria == "500"
                                                                    || situacaoTributariaICMS.NumeroSituacaoTributaria == "60")
                                                                {
                                                                    if (clienteConsulta.VendaConsumo && clienteConsulta.NaoContribuinteICMS && clienteConsulta.InscricaoEstadual == "ISENTO")
                                                                    {
                                                                        cobrarST = false;
                                                                        break;
                                                                    }
                                                                    else
                                                                    {
                                                                        cobrarST = true;
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        if (cobrarST)
                                                        {
                                                            intCodigoOperacaoFiscal = produto.OperacaoFiscalSTOutraUF;
                                                            if (intCodigoOperacaoFiscal == Int32.MinValue)
                                                            {
                                                                throw new Exception("Não foi encontrado CFOP para ST fora do Estado de Origem. Favor verificar o cadastro do produto: " + produto.NumeroCodigoProduto + " , NCM: " + produto.CodigoNcm.ToString());
                                                            }
                                                        }
                                                        else
                                                        {
                                                            intCodigoOperacaoFiscal = produto.CodigoOperacaoFiscalOutraUF;
                                                            if (intCodigoOperacaoFiscal == Int32.MinValue)
                                                            {
                                                                throw new Exception("Não foi encontrado CFOP para operação própria do ICMS dentro do Estado de Origem. Favor verificar o cadastro do produto: " + produto.NumeroCodigoProduto + " , NCM: " + produto.CodigoNcm.ToString());
                                                            }
                                                        }

                                                    }

                                                    if (!config.CobrarSTVendaConsumoNaoContribuinte)
                                                    {
                                                        if (clienteConsulta.NaoContribuinteICMS || clienteConsulta.VendaConsumo)
                                                        {
                                                            if (clienteConsulta.VendaConsumo && ((clsEndereco)clienteConsulta.Endereco[0]).UF == "MG" && p.Session["v_admin_empresa_codigo"].ToString() == "182")
                                                            {
                                                                intCodigoOperacaoFiscal = produto.OperacaoFiscalSTOutraUF;
                                                            }
                                                            else if (clienteConsulta.NaoContribuinteICMS && produto.OperacaoFiscalNaoContribuinteOutraUF != Int32.MinValue)
                                                            {
                                                                intCodigoOperacaoFiscal = produto.OperacaoFiscalNaoContribuinteOutraUF;
                                                            }
                                                            else if (clienteConsulta.VendaConsumo && produto.CodigoOperacaoFiscalOutraUF != Int32.MinValue)
                                                            {
                                                                intCodigoOperacaoFiscal = produto.CodigoOperacaoFiscalOutraUF;
                                                            }
                                                            if (intCodigoOperacaoFiscal == Int32.MinValue)
                                                            {
                                                                throw new Exception("Não foi encontrado CFOP para operação própria do ICMS fora do Estado de Origem. Favor verificar o cadastro do produto: " + produto.NumeroCodigoProduto + " , NCM: " + produto.CodigoNcm.ToString());
                                                            }
                                                        }
                                                    }
                                                }

                                                clsUtil.EscreverElemento(xml, "cfop", intCodigoOperacaoFiscal);
                                                operacaoFiscal.Carregar(intCodigoOperacaoFiscal);
                                                clsUtil.EscreverElemento(xml, "fg_excecao_ipi", produto.ExcecaoIPI);
                                                if (produto.ExcessaoFiscal)
                                                {
                                                    clsUtil.EscreverElemento(xml, "fg_excecao_fiscal", produto.ExcessaoFiscal);
                                                }
                                                clsUtil.EscreverElemento(xml, "csticms", operacaoFiscal.CodigoSituacaoTributaria);

                                                decimal valor = 0.0M;
                                                decimal valorUnitario = 0.0M;

                                                // The reduction uses the first pass's dado_linha row
                                                // for the same product code. For kits any codigokit
                                                // matches; for other products codigokit must be
                                                // empty.
                                                if (config.CalculaImpostoSemDescontoPedidoVenda)
                                                {
                                                    foreach (DataRow drImposto in dtLinha.Rows)
                                                    {
                                                        if (produto.CodigoProduto == Convert.ToInt32(drImposto["codigo"]))
                                                        {
                                                            if (drImposto["codigokit"].ToString() == (!produto.ProdutoKit ? "" : drImposto["codigokit"].ToString()))
                                                            {
                                                                // Computes a factor and divides the price by it.
                                                                // Example: ValorUnitario 100, ValorAdicional 0,
                                                                // quantity 2, ipi 10, icmsst 18, icmspobrezast 2
                                                                // give 100 + 10/2 + 20/2 = 115, factor 115 / 100 =
                                                                // 1.15, and new unit price 100 / 1.15 = 86.9565. A
                                                                // zero quantity or zero price throws
                                                                // DivideByZeroException and fails the order.
                                                                valorUnitario = Math.Round(Math.Round(((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).ValorUnitario + ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).ValorAdicional + Convert.ToDecimal(drImposto["ipi"]) / ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).Quantidade + (Convert.ToDecimal(drImposto["icmsst"]) + Convert.ToDecimal(drImposto["icmspobrezast"])) / ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).Quantidade, 4) / (((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).ValorUnitario + ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).ValorAdicional), 4);
                                                                valorUnitario = Math.Round((((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).ValorUnitario + ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).ValorAdicional) / valorUnitario, 4);
                                                                break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    foreach (DataRow drImposto in dtLinha.Rows)
                                                    {
                                                        if (produto.CodigoProduto == Convert.ToInt32(drImposto["codigo"]))
                                                        {
                                                            // Same calculation without ValorAdicional, used when
                                                            // CalculaImpostoSemDescontoPedidoVenda is off.
                                                            // Example: ValorUnitario 50, quantity 1, ipi 5 and
                                                            // no ST give factor 55 / 50 = 1.1 and unit price 50
                                                            // / 1.1 = 45.4545.
                                                            valorUnitario = Math.Round(Math.Round(((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).ValorUnitario + Convert.ToDecimal(drImposto["ipi"]) / ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).Quantidade + (Convert.ToDecimal(drImposto["icmsst"]) + Convert.ToDecimal(drImposto["icmspobrezast"])) / ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).Quantidade, 4) / ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).ValorUnitario, 4);
                                                            valorUnitario = Math.Round(((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[i]).ValorUnitario / valorUnitario, 4);
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }

                                                // If no tax row matched the product, valorUnitario
                                                // stays 0 and is sent as 0.
                                                clsUtil.EscreverElemento(xml, "valorunitario", valorUnitario);
                                                xml.WriteEndElement();
                                            }
                                            xml.WriteStartElement("dado_local");
                                            clsUtil.EscreverElemento(xml, "codcliente", cdCliente);
                                            clsUtil.EscreverElemento(xml, "uforigem", config.UFEmpresa);
                                            clsUtil.EscreverElemento(xml, "ufdestino", ((clsEndereco)clienteConsulta.Endereco[0]).UF);
                                            clsUtil.EscreverElemento(xml, "fg_pre_faturamento", -1);
                                            xml.WriteEndElement();

                                            xml.WriteStartElement("dado_outros");
                                            clsUtil.EscreverElemento(xml, "tipo_frete", 1);
                                            clsUtil.EscreverElemento(xml, "frete", responsePaymentString.Response.Response.OrderIncome.ActualShippingFee);
                                            clsUtil.EscreverElemento(xml, "outras", 0);
                                            clsUtil.EscreverElemento(xml, "seguro", 0);
                                            xml.WriteEndElement();

                                            xml.WriteEndElement();
                                            xml.Close();

                                            // After this call dtLinha and dtTotal point to the
                                            // recalculated data, which feed the per-line forecasts
                                            // below; the order totals were already read from the
                                            // first pass before this block.
                                            retStatus = oCalculoImposto.CalculaImpostos(wrt.ToString());
                                            impostos = oCalculoImposto.Impostos;
                                            dtLinha = impostos.Tables["dado_linha"];
                                            dtTotal = impostos.Tables["total_geral"];

                                            sr = new System.IO.StringReader(retStatus);
                                            impostos.ReadXml(sr, XmlReadMode.IgnoreSchema);
                                        }

                                        // Tax rows are paired with order lines by position: row
                                        // inc of dado_linha is taken for line inc. Fewer rows than
                                        // lines throws and fails the order.
                                        for (int inc = 0; inc < clsPedidoVenda.PedidoVendaProduto.Count; inc++)
                                        {
                                            DataRow drLinha = dtLinha.Rows[inc];
                                            ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[inc]).PrevisaoBaseCalculoSt = Convert.ToDecimal(drLinha["bcicmsst"]);
                                            ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[inc]).PrevisaoPobrezaST = Convert.ToDecimal(drLinha["icmspobrezast"]);
                                            ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[inc]).PrevisaoIcmsSt = Convert.ToDecimal(drLinha["icmsst"]) + Convert.ToDecimal(drLinha["icmspobrezast"]);
                                            ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[inc]).PrevisaoAliquotaMva = Convert.ToDecimal(drLinha["ICMS_MVA"]);
                                            ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[inc]).PrevisaoAliquotaIpi = Convert.ToDecimal(drLinha["aliquotaipi"]);
                                            ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[inc]).PrevisaoIcms = Convert.ToDecimal(drLinha["aliquotaicms"]);
                                            ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[inc]).PrevisaoAliquotaII = Convert.ToDecimal(drLinha["aliquotaii"]);
                                            ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[inc]).PrevisaoIpi = Convert.ToDecimal(drLinha["ipi"]);
                                            ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[inc]).PrevisaoBaseCalculoIcms = Convert.ToDecimal(drLinha["bcicms"]);
                                            ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[inc]).PrevisaoIcms = Convert.ToDecimal(drLinha["icms"]);
                                            ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[inc]).PrevisaoAliquotaCofins = Convert.ToDecimal(drLinha["aliquotacofins"]);
                                            ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[inc]).PrevisaoCofins = Convert.ToDecimal(drLinha["cofins"]);
                                            ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[inc]).PrevisaoBaseCalculoCofins = Convert.ToDecimal(drLinha["bccofins"]);
                                            ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[inc]).PrevisaoPis = Convert.ToDecimal(drLinha["pis"]);
                                            ((clsPedidoVendaProduto)clsPedidoVenda.PedidoVendaProduto[inc]).SituacaoTributaria = Convert.ToDecimal(drLinha["sttributaria"]);
                                        }
                                        // These totals come from the first pass; ValorTotal
                                        // receives the value read by position into
                                        // PrevisaoEncargos.
                                        clsPedidoVenda.ValorFundoPobreza = PrevisaoIcmsPobreza;
                                        clsPedidoVenda.ValorIPI = PrevisaoIcmsIPI;
                                        clsPedidoVenda.ValorPrevisaoICMS = PrevisaoIcmsNormal;
                                        clsPedidoVenda.ValorPrevisaoICMSST = PrevisaoIcmsST;
                                        clsPedidoVenda.ValorTotal = PrevisaoEncargos;
                                    }
                                    // The marketplace order number is stored so the duplicate
                                    // search in later runs finds this order.
                                    clsPedidoVenda.codigoPedidoVendaSite = pedidoConsulta.OrderSn;
                                    clsPedidoVenda.CodigoUsuario = cdUsuario;
                                    clsPedidoVenda.DolarFaturamento = clsPedidoVenda.eDolar.Especial;
                                    clsPedidoVenda.ValorDolarFaturamento = 1;
                                    clsPedidoVenda.CodigoTransportadora = cdTransportadora;
                                    // Int32.MinValue in the integration setting falls back to the
                                    // system billing document type.
                                    clsPedidoVenda.CodigoTipoDocumento = cei.tipoDocumentoEcommerceCodigo == Int32.MinValue ? config.TipoDocumentoFaturamento : cei.tipoDocumentoEcommerceCodigo;
                                    clsPedidoVenda.CodigoCliente = Convert.ToInt32(cdCliente);
                                    // ShipByDate is converted from a Unix timestamp with
                                    // Utils.ConvertTimesTempToDate; the other branch adds
                                    // quantidadeDiasCalculoEntrega days to now, or none when that
                                    // setting is Int32.MinValue.
                                    if (!String.IsNullOrEmpty(pedidoConsulta.ShipByDate.ToString()))
                                    {
                                        clsPedidoVenda.DataEntrega = Utils.ConvertTimesTempToDate(Convert.ToInt64(pedidoConsulta.ShipByDate));
                                    }
                                    else
                                    {
                                        clsPedidoVenda.DataEntrega = DateTime.Now.AddDays(cei.quantidadeDiasCalculoEntrega == Int32.MinValue ? 0 : cei.quantidadeDiasCalculoEntrega);
                                    }
                                    // ValorFrete is taken from EstimatedShippingFee of the payment
                                    // data.
                                    clsPedidoVenda.ValorFrete = Convert.ToDecimal(responsePaymentString.Response.Response.OrderIncome.EstimatedShippingFee);
                                    // For companies other than 286 and 300 the total is the buyer
                                    // total from the payment data; for those two it was set by the
                                    // tax calculation above.
                                    if (Convert.ToInt32(p.Session["v_admin_empresa_codigo"]) != 286 && Convert.ToInt32(p.Session["v_admin_empresa_codigo"]) != 300)
                                    {
                                        clsPedidoVenda.ValorTotal = responsePaymentString.Response.Response.OrderIncome.BuyerTotalAmount;
                                    }
                                    clsPedidoVenda.ObservacaoComercial = pedidoConsulta.MessageToSeller;
                                    clsPedidoVenda.CodigoCondicaoFaturamento = cei.tipoCondicaoFaturamento;
                                    clsPedidoVenda.ObservacaoExecutivo = pedidoConsulta.Note;
                                    // Reset before insertion; the billing condition rows built
                                    // below are filled with this value because Inserir has not run
                                    // yet.
                                    retornoCdPedidoVenda = Int32.MinValue;

                                    // liberaPedidoIntegracaoFlag chooses between release to
                                    // expedition with all three release flags set and status
                                    // Analise with none set.
                                    if (cei.liberaPedidoIntegracaoFlag)
                                    {
                                        clsPedidoVenda.StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.DisponivelExpedicao;
                                        clsPedidoVenda.Liberado = true;
                                        clsPedidoVenda.LiberadoComercial = true;
                                        clsPedidoVenda.LiberadoFinanceiro = true;
                                    }
                                    else
                                    {
                                        clsPedidoVenda.StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.Analise;
                                        clsPedidoVenda.Liberado = false;
                                        clsPedidoVenda.LiberadoComercial = false;
                                        clsPedidoVenda.LiberadoFinanceiro = false;
                                    }

                                    clsPedidoVenda.codigoPlataformaIntegracao = cdIntegracao;
                                    // This plain assignment replaces the MessageToSeller set
                                    // earlier, and the message is appended again after the
                                    // carrier. Example: order "ABC", carrier "X" and message "M"
                                    // give ", Pedido e-commerce: ABC Forma Entrega: X M".
                                    clsPedidoVenda.ObservacaoComercial = ", Pedido e-commerce: " + pedidoConsulta.OrderSn;

                                    if (!String.IsNullOrEmpty(pedidoConsulta.ShippingCarrier))
                                    {
                                        clsPedidoVenda.ObservacaoComercial += " Forma Entrega: " + pedidoConsulta.ShippingCarrier;
                                    }

                                    if (!String.IsNullOrEmpty(pedidoConsulta.MessageToSeller))
                                    {
                                        clsPedidoVenda.ObservacaoComercial += " " + pedidoConsulta.MessageToSeller;
                                    }

                                    if (responsePaymentString.Response.Response.OrderIncome.VoucherFromSeller > 0)
                                    {
                                        if (responsePaymentString.Response.Response.OrderIncome.SellerVoucherCode != null)
                                        {
                                            // Brackets are removed from the string form of
                                            // SellerVoucherCode before it is appended; the voucher
                                            // value follows when VoucherFromSeller is positive.
                                            clsPedidoVenda.ObservacaoComercial += " Cupom de Desconto: " + responsePaymentString.Response.Response.OrderIncome.SellerVoucherCode.ToString().Replace("[", "").Replace("]", "");
                                        }

                                        if (responsePaymentString.Response.Response.OrderIncome.VoucherFromSeller > 0)
                                        {
                                            clsPedidoVenda.ObservacaoComercial += " Valor: " + responsePaymentString.Response.Response.OrderIncome.VoucherFromSeller;
                                        }

                                    }

                                    clsPedidoVenda.CodigoDestinacao = 1;

                                    int cdCentroCusto = Int32.MinValue;

                                    // Each address code is applied only when set, and a missing
                                    // billing address falls back to the delivery address.
                                    if (cdEnderecoFaturamento != Int32.MinValue)
                                    {
                                        clsPedidoVenda.CodigoEnderecoCliente = cdEnderecoFaturamento;
                                    }

                                    if (cdEnderecoEntrega != Int32.MinValue)
                                    {
                                        clsPedidoVenda.CodigoEnderecoEntrega = cdEnderecoEntrega;
                                    }

                                    if (cdEnderecoFaturamento == Int32.MinValue && cdEnderecoEntrega != Int32.MinValue)
                                    {
                                        clsPedidoVenda.CodigoEnderecoCliente = cdEnderecoEntrega;
                                    }

                                    clsPedidoVenda.CodigoPessoa = cdPessoa;
                                    clsPedidoVenda.CodigoTelefone = cdTelefone;

                                    if (cei.infoLojaOrigemFlag && cei.centroCustoPaiCodigo != System.Int32.MinValue)
                                    {
                                        var cc = new clsCentroCusto();
                                        var lojaExiste = string.Empty;

                                        if (!string.IsNullOrEmpty(lojaExiste))
                                        {
                                            cc.IDCentroCustoPai = cei.centroCustoPaiCodigo;
                                            cc.Descricao = lojaExiste;

                                            var tbCentroCusto = new DataSet();
                                            tbCentroCusto = cc.Pesquisar();

                                            if (tbCentroCusto.Tables[0].Rows.Count > 0)
                                            {
                                                cdCentroCusto = Convert.ToInt32(tbCentroCusto.Tables[0].Rows[0]["cd_centro_custo"]);
                                            }
                                            else
                                            {
                                                cc.IDCentroCustoPai = cei.centroCustoPaiCodigo;
                                                cc.Descricao = lojaExiste;
                                                cc.CodigoUsuario = cdUsuario;
                                                cc.Inserir();
                                                tbCentroCusto = cc.Pesquisar();

                                                cdCentroCusto = Convert.ToInt32(tbCentroCusto.Tables[0].Rows[0]["cd_centro_custo"]);
                                            }
                                        }
                                    }

                                    // With PermiteMultiplasCodicacaoFaturamentoPV one billing
                                    // condition row is created carrying the whole ValorTotal. Its
                                    // document type comes from the first type found for
                                    // PaymentMethod, or from the integration defaults when the
                                    // search returns no table or no row.
                                    if (config.PermiteMultiplasCodicacaoFaturamentoPV)
                                    {
                                        var tipoDoc = new clsTipoDocumento();
                                        DataSet tbTpDoc = new DataSet();
                                        tbTpDoc = tipoDoc.Pesquisar(Int32.MinValue, pedidoConsulta.PaymentMethod);

                                        var tbCondicoesPV = new DataTable();
                                        tbCondicoesPV.Columns.Add("cd_pedido_venda", typeof(Int32));
                                        tbCondicoesPV.Columns.Add("cd_condicao_faturamento", typeof(Int32));
                                        tbCondicoesPV.Columns.Add("ds_condicao_faturamento", typeof(string));
                                        tbCondicoesPV.Columns.Add("cd_tipo_documento", typeof(int));
                                        tbCondicoesPV.Columns.Add("ds_tipo_documento", typeof(string));
                                        tbCondicoesPV.Columns.Add("vlr_condicao_faturamento", typeof(decimal));
                                        tbCondicoesPV.Columns.Add("cd_pedido_venda_condicao_faturamento", typeof(int));

                                        if (tbTpDoc.Tables.Count > 0)
                                        {
                                            if (tbTpDoc.Tables[0].Rows.Count > 0)
                                            {
                                                var newRowCondicoesPV = tbCondicoesPV.NewRow();
                                                newRowCondicoesPV["cd_pedido_venda"] = retornoCdPedidoVenda;
                                                newRowCondicoesPV["cd_condicao_faturamento"] = cei.tipoCondicaoFaturamento;
                                                newRowCondicoesPV["ds_condicao_faturamento"] = cei.tipoDsCondicaoFaturamento;
                                                newRowCondicoesPV["cd_tipo_documento"] = tbTpDoc.Tables[0].Rows[0]["cd_tipo_documento"];
                                                newRowCondicoesPV["ds_tipo_documento"] = tbTpDoc.Tables[0].Rows[0]["ds_tipo_documento"];
                                                newRowCondicoesPV["vlr_condicao_faturamento"] = clsPedidoVenda.ValorTotal;
                                                newRowCondicoesPV["cd_pedido_venda_condicao_faturamento"] = Int32.MinValue;
                                                tbCondicoesPV.Rows.Add(newRowCondicoesPV);
                                            }
                                            else
                                            {
                                                var newRowCondicoesPV = tbCondicoesPV.NewRow();
                                                newRowCondicoesPV["cd_pedido_venda"] = retornoCdPedidoVenda;
                                                newRowCondicoesPV["cd_condicao_faturamento"] = cei.tipoCondicaoFaturamento;
                                                newRowCondicoesPV["ds_condicao_faturamento"] = cei.tipoDsCondicaoFaturamento;
                                                newRowCondicoesPV["cd_tipo_documento"] = cei.tipoDocumentoLormeroCodigo;
                                                newRowCondicoesPV["ds_tipo_documento"] = cei.tipoDocumentoLormeroDescricao;
                                                newRowCondicoesPV["vlr_condicao_faturamento"] = clsPedidoVenda.ValorTotal;
                                                newRowCondicoesPV["cd_pedido_venda_condicao_faturamento"] = Int32.MinValue;
                                                tbCondicoesPV.Rows.Add(newRowCondicoesPV);
                                            }
                                        }
                                        else
                                        {
                                            var newRowCondicoesPV = tbCondicoesPV.NewRow();
                                            newRowCondicoesPV["cd_pedido_venda"] = retornoCdPedidoVenda;
                                            newRowCondicoesPV["cd_condicao_faturamento"] = cei.tipoCondicaoFaturamento;
                                            newRowCondicoesPV["ds_condicao_faturamento"] = cei.tipoDsCondicaoFaturamento;
                                            newRowCondicoesPV["cd_tipo_documento"] = cei.tipoDocumentoLormeroCodigo;
                                            newRowCondicoesPV["ds_tipo_documento"] = cei.tipoDocumentoLormeroDescricao;
                                            newRowCondicoesPV["vlr_condicao_faturamento"] = clsPedidoVenda.ValorTotal;
                                            newRowCondicoesPV["cd_pedido_venda_condicao_faturamento"] = Int32.MinValue;
                                            tbCondicoesPV.Rows.Add(newRowCondicoesPV);
                                        }
                                        clsPedidoVenda.CondicoesFaturamento = tbCondicoesPV;
                                    }

                                    // With infoLojaOrigemFlag the cost center comes from
                                    // cdCentroCusto, otherwise from the integration setting.
                                    clsPedidoVenda.CodigoCentroCustoPdv = cei.infoLojaOrigemFlag ? cdCentroCusto : cei.centroCustoCodigo;
                                    clsPedidoVenda.CodigoExecutivoConta = cei.executivoVendasCodigo;
                                    clsPedidoVenda.TipoFrete = 1;
                                    // Inserir returns the new sales order code, which appears in
                                    // the success message and in the financial document numbers
                                    // built as "PV" plus the code.
                                    retornoCdPedidoVenda = clsPedidoVenda.Inserir(cdUsuario);

                                    pedidosImportados += "Pedido Importado com sucesso. numero do pedido no ERP: '" + retornoCdPedidoVenda + "'. Pedido no e-commerce:" + pedidoConsulta.OrderSn + "<br /> <br />";

                                    // After insertion the stock of each item's ERP product is
                                    // republished. Each item has its own try, so a failure is only
                                    // logged and affects neither the order nor the other items; a
                                    // search that returns a table with no rows throws inside that
                                    // try.
                                    foreach (var item in pedidoConsulta.ItemList)
                                    {
                                        try
                                        {
                                            DataSet tbProdutos = new DataSet();

                                            eCommerce.CarregaDadosWebService(cei.plataformaEcommerce);
                                            tbProdutos = produto.Pesquisar(item.ItemSku, string.Empty, string.Empty, -1, Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue, true, 0, false, 10, 1, string.Empty, Int32.MinValue, string.Empty, false);

                                            if (tbProdutos.Tables.Count > 0)
                                            {
                                                var productService = new ProdutoServiceShopee();

                                                productService.PublicaEstoque(cei.plataformaEcommerce, cei.inventarioCodigo, Convert.ToInt32(tbProdutos.Tables[0].Rows[0]["cd_produto"]));
                                            }

                                        }
                                        catch (Exception err)
                                        {
                                            clsSystax.RegistraLog(@"ECOMMERCE TRAY", 2, DateTime.Now, @"Importação de Pedidos e-Commerce.", "NOK", "Erro ao tentar atualizar o estoque na importação de pedidos", err.Message, "Numero Código Produto: " + item.ItemSku);

                                        }
                                    }

                                    decimal valorRepasse = 0.0M;
                                    // With contaReceberLancadoIntegracao one receivable is created
                                    // for ValorTotal with a single installment dated at the
                                    // order's CreateTime, read as Unix seconds in UTC. With
                                    // contasReceberLiquidado the installment is also marked
                                    // received for the full value on that date.
                                    if (cei.contaReceberLancadoIntegracao)
                                    {

                                        clsContaReceber clsContaReceber = new clsContaReceber();

                                        clsContaReceber.CodigoCliente = cdCliente;
                                        clsContaReceber.ValorTotal = clsPedidoVenda.ValorTotal;
                                        clsContaReceber.DataEmissao = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(Convert.ToInt64(pedidoConsulta.CreateTime));
                                        clsContaReceber.DataDespesa = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(Convert.ToInt64(pedidoConsulta.CreateTime));
                                        clsContaReceber.CodigoTipoDocumento = cei.tipoDocumentoLormeroCodigo;
                                        clsContaReceber.NumeroDocumento = "PV" + retornoCdPedidoVenda;
                                        clsContaReceber.CentroCusto = cei.infoLojaOrigemFlag ? cdCentroCusto : cei.centroCustoCodigo;
                                        // The receivable's bank falls back to the config default
                                        // when not set per integration, while the installment
                                        // below always uses the config default bank.
                                        clsContaReceber.Banco = cei.bancoContaReceber == Int32.MinValue ? config.BancoPadrãoEcommerce : cei.bancoContaReceber;

                                        if (cei.contaContabilCodigo != Int32.MinValue)
                                        {
                                            clsContaReceber.CodigoContaContabil = cei.contaContabilCodigo;
                                        }
                                        else
                                        {
                                            clsContaReceber.CodigoContaContabil = config.CodigoContaContabilEcommerce;
                                        }
                                        clsContaReceber.Observacao = "Ref. ped. ecommerce:" + pedidoConsulta.OrderSn;

                                        // valorRepasse gets the escrow amount only when a
                                        // receivable is posted; otherwise it stays 0.
                                        valorRepasse += Convert.ToDecimal(infoOrderPayment.EscrowAmount);

                                        clsContaReceberVencimento contaReceberVencimento = new clsContaReceberVencimento();
                                        contaReceberVencimento.CodigoBanco = config.BancoPadrãoEcommerce;
                                        contaReceberVencimento.CodigoTipoDocumento = cei.tipoDocumentoLormeroCodigo;
                                        contaReceberVencimento.DataParcela = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(Convert.ToInt64(pedidoConsulta.CreateTime));
                                        contaReceberVencimento.ValorParcela = Convert.ToDecimal(clsPedidoVenda.ValorTotal);
                                        if (cei.contasReceberLiquidado)
                                        {
                                            contaReceberVencimento.DataRecebimento = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(Convert.ToInt64(pedidoConsulta.CreateTime));
                                            contaReceberVencimento.ValorRecebido = Convert.ToDecimal(clsPedidoVenda.ValorTotal);
                                            contaReceberVencimento.Recebido = true;
                                        }

                                        clsContaReceber.ContaReceberVencimento.Add(contaReceberVencimento);
                                        clsContaReceber.Inserir(cdUsuario);

                                    }

                                    decimal valorPagamento = clsPedidoVenda.ValorTotal - valorRepasse;
                                    // A freight payable is created only when FinalShippingFee is
                                    // positive and freteContasPagarFlag is on; with
                                    // utilizaFreteLancamentoLiquidado the installment is also
                                    // marked paid on the order date.
                                    if (infoOrderPayment.FinalShippingFee > 0 && cei.freteContasPagarFlag)
                                    {

                                        clsContaPagar clsContaPagarFrete = new clsContaPagar();

                                        clsContaPagarFrete.CodigoTransportadora = cdTransportadora;
                                        clsContaPagarFrete.ValorTotal = infoOrderPayment.FinalShippingFee;
                                        clsContaPagarFrete.DataEmissao = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(Convert.ToInt64(pedidoConsulta.CreateTime));
                                        clsContaPagarFrete.DataDespesa = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(Convert.ToInt64(pedidoConsulta.CreateTime));
                                        clsContaPagarFrete.CodigoTipoDocumento = cei.tipoDocumentoFrete;
                                        clsContaPagarFrete.NumeroDocumento = "PV" + retornoCdPedidoVenda;
                                        clsContaPagarFrete.CentroCusto = cei.infoLojaOrigemFlag ? cdCentroCusto : cei.freteCentroCustoCodigo;
                                        clsContaPagarFrete.CodigoContaContabil = cei.contaContabilFreteCodigo;
                                        clsContaPagarFrete.Observacao = "Ref. ped. ecommerce:" + pedidoConsulta.OrderSn;

                                        clsContaPagarVencimento contaPagarVencimentoFrete = new clsContaPagarVencimento();
                                        contaPagarVencimentoFrete.CodigoTipoDocumento = cei.tipoDocumentoFrete;
                                        contaPagarVencimentoFrete.CodigoBanco = cei.bancoFrete;
                                        contaPagarVencimentoFrete.ValorParcela = infoOrderPayment.FinalShippingFee;
                                        contaPagarVencimentoFrete.DataParcela = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(Convert.ToInt64(pedidoConsulta.CreateTime));
                                        if (cei.utilizaFreteLancamentoLiquidado)
                                        {
                                            contaPagarVencimentoFrete.ValorPago = infoOrderPayment.FinalShippingFee;
                                            contaPagarVencimentoFrete.DataPagamento = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(Convert.ToInt64(pedidoConsulta.CreateTime));
                                            contaPagarVencimentoFrete.Recebido = true;
                                        }

                                        clsContaPagarFrete.ContaPagarVencimento.Add(contaPagarVencimentoFrete);
                                        clsContaPagarFrete.Inserir(cdUsuario);
                                    }


                                }
                                catch (Exception ex)
                                {
                                    // Per-order failure: message and log carry the order number,
                                    // and an order already inserted before the failure stays in
                                    // the ERP and is skipped by later runs.
                                    pedidosImportados += "Falha ao importar o pedido " + pedidoConsulta.OrderSn + ": " + ex.Message + "<br /> <br />";
                                    clsSystax.RegistraLog(@"ECOMMERCE Shopee", 1, DateTime.Now, @"Importação de Pedido", "NOK", "Pedido: " + pedidoConsulta.OrderSn, ex.Message + " | " + ex.StackTrace, "Erro ao importar pedido da shopee");
                                    continue;
                                }
                            }
                        }
                        // One entry per page: the value retornoCdPedidoVenda holds after the
                        // page's last order, from its last Inserir or reset.
                        cdPedidos.Add(retornoCdPedidoVenda);
                    }
                }
                while (teProximaPag);
            }
            catch (Exception ex)
            {
                // Exceptions from credential, list or details steps land here; they are logged,
                // paging stops and the list built so far is returned.
                clsSystax.RegistraLog(@"ECOMMERCE Shopee", 1, DateTime.Now, @"Importação de Publicação", "NOK", "", ex.Message, "Erro ao atualizar pedido da shopee");
            }

            return cdPedidos;
        }
    }
}
