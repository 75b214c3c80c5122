/*
 * Turns one e-commerce order, bound from JSON into the Order property, into ERP records. Inserir
 * resolves each sold product by its reference, then finds the customer by CPF or CNPJ or builds a
 * new one with contacts, phones, addresses and region. For session companies 286 and 300 it
 * computes tax forecasts through clsImposto; it then inserts the sales order, posts the receivable
 * and the freight and fee payables, and triggers a stock update per product. The session company
 * code, read through a Page, drives many company-specific branches, and int.MinValue marks any
 * code that is not set. GerarXml reads the same Order and returns an XML summary of it as text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.IO;
using System.Data;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Web;

namespace lormero.Negocio.TrayAPI
{
    /// <summary>
    /// Holds the order payload as Json.NET binds it: Notification, Order and Confirmation come from
    /// the JSON keys named in their attributes. Order must be populated before Inserir or GerarXml
    /// runs, because both dereference it at once, along with its Customer, ProductsSold and Payment
    /// collections, and neither tests it for null.
    /// </summary>
    public class RootPedidoCompleto : clsBase
    {
        #region "Criação de propriedades"

        #region rootpedido_notification
        private string v_rootpedido_notification;
        /// <summary>
        /// The JSON key here is lowercase "notification", while the other two bound keys start with
        /// a capital letter, so the payload must use exactly these spellings for Json.NET to fill
        /// the properties.
        /// </summary>
        [JsonProperty("notification")]
        public string Notification
        {
            get
            {
                return v_rootpedido_notification;
            }
            set
            {
                v_rootpedido_notification = value;
            }
        }
        #endregion

        #region rootpedido_Order
        /// <summary>
        /// Backing field for Order, the single source of data for both methods below. Inserir reads
        /// the customer, addresses, items, payments, shipment, coupon and totals from it, and
        /// GerarXml copies most of the same values into its XML.
        /// </summary>
        private OrderDetail v_rootpedido_Order;
        [JsonProperty("Order")]
        public OrderDetail Order
        {
            get
            {
                return v_rootpedido_Order;
            }
            set
            {
                v_rootpedido_Order = value;
            }
        }
        #endregion

        #region rootpedido_Confirmation
        private List<object> v_rootpedido_Confirmation;
        [JsonProperty("Confirmation")]
        public List<object> Confirmation
        {
            get
            {
                return v_rootpedido_Confirmation;
            }
            set
            {
                v_rootpedido_Confirmation = value;
            }
        }
        #endregion

        #region v_rootpedido_User
        private List<object> v_rootpedido_User = new List<object>();
        #endregion

        #endregion

        #region "Método para inserir pedidos de venda"
        /// <summary>
        /// Creates the sales order for this.Order and returns the code produced by
        /// clsPedidoVenda.Inserir. The steps run in a fixed order. Items are resolved first, so an
        /// unknown product throws before anything is written. The customer is then saved, taxes are
        /// computed for companies 286 and 300, and the order is inserted. The receivable and the
        /// payables that need the order code follow, and stock updates run last. codigoUsuario is
        /// passed to the inserts and stored on the customer; codigoIntegracao is stored as the
        /// order's integration platform.
        /// </summary>
        public int Inserir(int codigoUsuario, int codigoIntegracao, clsParametrosEcommerce objParametros)
        {
            // objSystax is used only near the end, to log a failed stock update without stopping
            // the import.
            clsSystax objSystax = new clsSystax();
            clsConfiguracaoSistema objConfiguracaoSistema = new clsConfiguracaoSistema();
            // The system configuration loaded here supplies fallbacks and switches used
            // throughout: the e-commerce client type, the contact cargo code, the company UF, the
            // default bank and accounting account, and the flags that steer CFOP choice and tax
            // calculation.
            objConfiguracaoSistema.Carregar();

            // codigoTransportadora stays int.MinValue unless the carrier lookup further down finds
            // a row. int.MinValue is the "not set" marker for codes throughout this method and in
            // the parameters object.
            int codigoTransportadora = int.MinValue;
            int codigoFornecedorTarifa = int.MinValue;

            codigoFornecedorTarifa = objParametros.codigoFornecedor;            
            // A bare Page is created only to reach Session. The company code under
            // "v_admin_empresa_codigo" is read from it many times below to switch company-specific
            // rules, so this method needs a current HTTP request with session state available.
            System.Web.UI.Page page = new System.Web.UI.Page();
            Negocio.Segmento.Terceirista.clsPedidoVenda objPedidoVenda = new Negocio.Segmento.Terceirista.clsPedidoVenda();
            objPedidoVenda.PedidoVendaProduto = new ArrayList();
            // objProduto is one instance reused for every product. Carregar reloads it per item,
            // so after the item loop it still holds the last item, and the tax loops reload it
            // again for each line before reading its CFOP codes.
            Negocio.Segmento.Terceirista.clsProduto objProduto = new Negocio.Segmento.Terceirista.clsProduto();

            decimal percDescontoItem = 0;

            //irão ter descontos se tiver cupom.
            decimal valorDescontoCupom = 0;
            // A coupon discount becomes a ratio of the partial total, which every item later gets
            // as a per-unit reduction. Dots are replaced with commas before Convert.ToDecimal,
            // which parses with the current culture; under a culture whose decimal separator is a
            // comma, "10.00" becomes 10. Example: discount 10 and PartialTotal 200 give
            // percDescontoItem 10 / 200 = 0.05.
            if (this.Order.Coupon != null && this.Order.Coupon.discount != null)
            {
                valorDescontoCupom = Convert.ToDecimal(this.Order.Coupon.discount.Replace(".", ","));
                percDescontoItem = (valorDescontoCupom / Convert.ToDecimal(this.Order.PartialTotal));
            }

            // Each sold product is mapped to one order line. Any product that cannot be resolved
            // aborts the whole import with an exception naming its reference and the platform
            // order id, so a partial order is never built.
            foreach (var pdt in Order.ProductsSold)
            {
                Negocio.Segmento.Terceirista.clsPedidoVendaProduto objPedidoVendaProduto = new Negocio.Segmento.Terceirista.clsPedidoVendaProduto();

                DataSet dsResultado = new DataSet();

                // The reference is the only key the product search below receives, so an empty or
                // null reference is rejected before searching.
                if (string.IsNullOrEmpty(pdt.ProductsSold.Reference))
                {
                    throw new System.Exception("<BR /> Falha carregando produtos do e-commerce, produto: " + pdt.ProductsSold.ProductId + " não possui código de referencia. Pedido no e-commerce:" + Order.Id + " <BR /> ");
                }

                // The product search is first run with its eleventh argument false. Only when that
                // returns a table with no rows is it repeated with the argument true in the else
                // branch. A result with no tables at all throws at once, without a second try.
                dsResultado = objProduto.Pesquisar(pdt.ProductsSold.Reference, string.Empty, string.Empty, decimal.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, true, 0, false, 10, 1, string.Empty, int.MinValue, string.Empty, false);

                if (dsResultado.Tables.Count > 0)
                {
                    if (dsResultado.Tables[0].Rows.Count > 0)
                    {
                        // Carregar loads the full product so its ValorCustoTotal can be copied
                        // into the line cost below; the code is taken from the first row of the
                        // search result.
                        objProduto.Carregar(Convert.ToInt32(dsResultado.Tables[0].Rows[0]["cd_produto"]));

                        objPedidoVendaProduto.Produto.CodigoProduto = Convert.ToInt32(dsResultado.Tables[0].Rows[0]["cd_produto"]);
                        objPedidoVendaProduto.Produto.NumeroCodigoProduto = pdt.ProductsSold.Reference;
                        objPedidoVendaProduto.Produto.NomeProduto = dsResultado.Tables[0].Rows[0]["ds_produto"].ToString();
                        // The kit code is set to the product's own code, the same value given to
                        // CodigoProduto.
                        objPedidoVendaProduto.CodigoProdutoKit = Convert.ToInt32(dsResultado.Tables[0].Rows[0]["cd_produto"]);
                        objPedidoVendaProduto.Quantidade = Convert.ToDecimal(pdt.ProductsSold.Quantity);
                        // ValorUnitario keeps the platform price as sold. Discounts are stored
                        // separately as a negative per-unit ValorAdicional, so the undiscounted
                        // price stays available to the tax step, which can send either value.
                        objPedidoVendaProduto.ValorUnitario = pdt.ProductsSold.Price;

                        //Aqui é o fluxo de gravar desconto caso tenha, foi recalculado para ter o valor do preço sem desconto
                        if (Order.Discount > 0 && Order.ProductsSold.Count == 1)
                        {
                            // The order-level discount is applied only when the order has exactly
                            // one product, spread over that product's quantity. Example: Discount
                            // 12, quantity 3 and price 40 give ValorAdicional -4 and
                            // PercentualDesconto round(12 / 3 / 40 × 100, 2) = 10.
                            objPedidoVendaProduto.ValorAdicional = -(Order.Discount / objPedidoVendaProduto.Quantidade);
                            decimal percentualDescontoGeradoIntegracao = 0;
                            percentualDescontoGeradoIntegracao = Convert.ToDecimal(Math.Round((Order.Discount / objPedidoVendaProduto.Quantidade / pdt.ProductsSold.Price) * 100, 2));
                            objPedidoVendaProduto.PercentualDesconto = percentualDescontoGeradoIntegracao;
                        }

                        // The coupon branch runs after the order-discount branch, so when both
                        // apply the coupon values replace the ones just set. With percDescontoItem
                        // 0.05 and price 50, ValorAdicional becomes -2.5 and PercentualDesconto 5.
                        if (valorDescontoCupom > 0)
                        {
                            decimal percentualDescontoGeradoIntegracao = percDescontoItem;
                            objPedidoVendaProduto.ValorAdicional = -(pdt.ProductsSold.Price * percentualDescontoGeradoIntegracao);
                            objPedidoVendaProduto.PercentualDesconto = (percentualDescontoGeradoIntegracao * 100);
                        }

                        // ValorProduto is the discounted line total, unit price plus the negative
                        // adjustment, times quantity. For the coupon example with quantity 2 it is
                        // (50 - 2.5) × 2 = 95.
                        objPedidoVendaProduto.ValorProduto = Convert.ToDecimal((objPedidoVendaProduto.ValorUnitario + objPedidoVendaProduto.ValorAdicional) * objPedidoVendaProduto.Quantidade);
                        objPedidoVendaProduto.Brinde = false;
                        objPedidoVendaProduto.Custo = objProduto.ValorCustoTotal;
                        // Both the unit cost and the total cost come from the loaded ERP product,
                        // not from the cost price sent by the platform; the total is that unit
                        // cost times the sold quantity.
                        objPedidoVendaProduto.ValorCustoTotal = (objProduto.ValorCustoTotal * objPedidoVendaProduto.Quantidade);
                        objPedidoVenda.PedidoVendaProduto.Add(objPedidoVendaProduto);
                        
                    }
                    else
                    {
                        // This is the second search, with the eleventh argument true. The rest of
                        // this branch repeats the line mapping and discount rules above step for
                        // step, so any change to the mapping has to be made in both places.
                        dsResultado = objProduto.Pesquisar(pdt.ProductsSold.Reference, string.Empty, string.Empty, decimal.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, true, 0, true, 10, 1, string.Empty, int.MinValue, string.Empty, false);
                        if (dsResultado.Tables.Count > 0)
                        {
                            if (dsResultado.Tables[0].Rows.Count > 0)
                            {
                                objProduto.Carregar(Convert.ToInt32(dsResultado.Tables[0].Rows[0]["cd_produto"]));

                                objPedidoVendaProduto.Produto.CodigoProduto = Convert.ToInt32(dsResultado.Tables[0].Rows[0]["cd_produto"]);
                                objPedidoVendaProduto.Produto.NumeroCodigoProduto = pdt.ProductsSold.Reference;
                                objPedidoVendaProduto.Produto.NomeProduto = dsResultado.Tables[0].Rows[0]["ds_produto"].ToString();
                                objPedidoVendaProduto.CodigoProdutoKit = Convert.ToInt32(dsResultado.Tables[0].Rows[0]["cd_produto"]);
                                objPedidoVendaProduto.Quantidade = Convert.ToDecimal(pdt.ProductsSold.Quantity);
                                objPedidoVendaProduto.ValorUnitario = pdt.ProductsSold.Price;

                                //Aqui é o fluxo de gravar desconto caso tenha, foi recalculado para ter o valor do preço sem desconto
                                if (Order.Discount > 0 && Order.ProductsSold.Count == 1)
                                {
                                    objPedidoVendaProduto.ValorAdicional = -(Order.Discount / objPedidoVendaProduto.Quantidade);
                                    decimal percentualDescontoGeradoIntegracao = 0;
                                    percentualDescontoGeradoIntegracao = Convert.ToDecimal(Math.Round((Order.Discount / objPedidoVendaProduto.Quantidade / pdt.ProductsSold.Price) * 100, 2));
                                    objPedidoVendaProduto.PercentualDesconto = percentualDescontoGeradoIntegracao;
                                }

                                if (valorDescontoCupom > 0)
                                {
                                    decimal percentualDescontoGeradoIntegracao = percDescontoItem;
                                    objPedidoVendaProduto.ValorAdicional = -(pdt.ProductsSold.Price * percentualDescontoGeradoIntegracao);
                                    objPedidoVendaProduto.PercentualDesconto = (percentualDescontoGeradoIntegracao * 100);
                                }

                                objPedidoVendaProduto.ValorProduto = Convert.ToDecimal((objPedidoVendaProduto.ValorUnitario + objPedidoVendaProduto.ValorAdicional) * objPedidoVendaProduto.Quantidade);
                                objPedidoVendaProduto.Brinde = false;
                                objPedidoVendaProduto.Custo = objProduto.ValorCustoTotal;
                                objPedidoVendaProduto.ValorCustoTotal = (objProduto.ValorCustoTotal * objPedidoVendaProduto.Quantidade);
                                objPedidoVenda.PedidoVendaProduto.Add(objPedidoVendaProduto);
                            }
                            else
                            {
                                // Reached when both searches return a table but neither holds a
                                // row. The message carries the product reference and the platform
                                // order id so the failing item can be found.
                                throw new System.Exception("Falha carregando produtos do e-commerce,.produto não encontrado no ERP: " + pdt.ProductsSold.Reference + " Pedido no e-commerce:" + Order.Id);
                            }
                        }
                        else
                        {
                            throw new System.Exception("Falha carregando produtos do e-commerce,.produto não encontrado no ERP: " + pdt.ProductsSold.Reference + " Pedido no e-commerce:" + Order.Id);
                        }
                    }
                }
                else
                {
                    throw new System.Exception("Falha carregando produtos do e-commerce,.produto não encontrado no ERP: " + pdt.ProductsSold.Reference + " Pedido no e-commerce:" + Order.Id);
                }
            }

            // cdCliente stays int.MinValue when no customer matches. That value later decides
            // between inserting a new customer and updating an existing one, and it picks the
            // address-building branch below.
            int cdCliente = int.MinValue;

            Negocio.clsCliente objCliente = new Negocio.clsCliente();
            DataSet dsCliente = new DataSet();
            // The customer is searched by CPF and CNPJ after dots, dashes and commas are removed,
            // passing string.Empty for a value left empty. Both Cpf and Cnpj must be non-null
            // strings, since Replace is called on each unconditionally. Only the first matching
            // row is used.
            dsCliente = objCliente.Pesquisar(int.MinValue, string.Empty, string.Empty, string.Empty, (!string.IsNullOrEmpty(Order.Customer.Cpf.Replace(".", "").Replace("-", "").Replace(",", ""))) ? Order.Customer.Cpf.Replace(".", "").Replace("-", "").Replace(",", "") : string.Empty, (!string.IsNullOrEmpty(Order.Customer.Cnpj.Replace(".", "").Replace("-", "").Replace(",", ""))) ? Order.Customer.Cnpj.Replace(".", "").Replace("-", "").Replace(",", "") : string.Empty, int.MinValue, false);

            if (dsCliente.Tables.Count > 0 && dsCliente.Tables[0].Rows.Count > 0)
            {
                cdCliente = Convert.ToInt32(dsCliente.Tables[0].Rows[0]["cd_cliente"]);
                // An existing customer is loaded with its stored addresses and contacts, which the
                // address-matching code for existing customers compares and updates.
                objCliente.carregar(cdCliente);
            }

            // The account executive from the parameters replaces the customer's executive table
            // with a single row at zero commission, for new and existing customers alike.
            DataTable tbExecutivosConta = new DataTable();
            tbExecutivosConta.Columns.Add("cd_executivo_conta", typeof(int));
            tbExecutivosConta.Columns.Add("ds_nome_executivo_conta", typeof(string));
            tbExecutivosConta.Columns.Add("nr_perc_comissao", typeof(decimal));
            DataRow row = tbExecutivosConta.NewRow();
            row["cd_executivo_conta"] = objParametros.executivoVendasCodigo;
            row["ds_nome_executivo_conta"] = objParametros.executivoVendasDescricao;
            row["nr_perc_comissao"] = 0;
            tbExecutivosConta.Rows.Add(row);
            objCliente.ExecutivosConta = tbExecutivosConta;
            // From here on the customer record is overwritten from the order, whether it was
            // loaded or is new. CNPJ and CPF are stored stripped in the same way as in the search,
            // so a later import finds the same customer again.
            objCliente.CNPJ = Order.Customer.Cnpj.Replace(".", "").Replace("-", "").Replace(",", "");
            objCliente.CPF = Order.Customer.Cpf.Replace(".", "").Replace("-", "").Replace(",", "");
            // This value is checked again in the CFOP rules, where a consumption sale to a
            // non-contributor whose registration is "ISENTO" keeps blST false.
            objCliente.InscricaoEstadual = "ISENTO";
            objCliente.NomeFantasia = Order.Customer.Name;
            objCliente.RazaoSocial = Order.Customer.Name;
            objCliente.NumeroFornecimento = Order.Customer.Id;
            // A parameter value of int.MinValue means the client type is not configured, so the
            // system's e-commerce client type is used instead.
            objCliente.TipoCliente = (objParametros.tipoClienteCodigo == int.MinValue) ? objConfiguracaoSistema.TipoClienteEcommerce : objParametros.tipoClienteCodigo;
            objCliente.CondicaoFaturamento = objParametros.tipoCondicaoFaturamento;
            objCliente.TipoDolar = 0;
            objCliente.CodigoUsuario = codigoUsuario;
            objCliente.PreFaturamento = true;
            objCliente.Indexado = 0;
            objCliente.Terceirista = false;
            objCliente.IsentoIPI = false;
            objCliente.CreditoVerificado = false;
            objCliente.CreditoAprovado = false;
            objCliente.TipoFrete = true;
            objCliente.Ativo = true;
            objCliente.TipoAtividade = 1;

            // The test uses the raw Cpf text, so any non-empty value marks a natural person, a
            // consumption sale and a non-contributor. These flags decide much of the CFOP choice
            // in the tax block.
            if (!string.IsNullOrEmpty(Order.Customer.Cpf))
            {
                objCliente.ModeloApuracaoFiscal = lormero.Negocio.clsCliente.ApuracaoFiscal.PessoFisica;
                objCliente.VendaConsumo = true;
                objCliente.NaoContribuinteICMS = true;
            }
            else
            {
                // A customer without CPF is set to the Simples model. Its VendaConsumo and
                // NaoContribuinteICMS flags are not assigned here, so an existing customer keeps
                // the values it was loaded with.
                objCliente.ModeloApuracaoFiscal = lormero.Negocio.clsCliente.ApuracaoFiscal.Simples;
            }


            // CodigoPais is set to 1058 only when Country is exactly "Brasil"; any other text
            // leaves the current value in place.
            if (Order.Customer.Country == "Brasil")
                objCliente.CodigoPais = 1058;



            objCliente.UtilizaEstoqueTerceirista = false;
            objCliente.GeraBoletoBancario = false;
            objCliente.UtilizaControleB2B = false;
            objCliente.IndTipo = 0;
            objCliente.CondicaoFaturamento = objParametros.tipoCondicaoFaturamento;
            objCliente.CodigoTransportadora = codigoTransportadora;

            DataSet dsRegiao = new DataSet();

            #region [ CLIENTE NOVO ]
            // Somente cliente sem cadastro
            if (cdCliente == int.MinValue)
            {
                // For a new customer a single clsPessoa is built. The same instance is attached to
                // every address created below, so all of the new customer's addresses share one
                // contact and its phones.
                Negocio.clsPessoa objPessoa = new Negocio.clsPessoa();
                objPessoa.Nome = this.Order.Customer.Name;
                objPessoa.email = this.Order.Customer.Email;
                // Gender "0" maps to false; any other value, null included, maps to true.
                objPessoa.Sexo = (Order.Customer.Gender == "0") ? false : true;
                objPessoa.RG = Order.Customer.Rg;
                // The contact's cargo is the configured cargo code, not a value from the order.
                objPessoa.Cargo = objConfiguracaoSistema.CodigoCargoEnvioNFe;

                // Telefone - Contato Principal
                if (!string.IsNullOrEmpty(Order.Customer.Phone))
                {
                    Negocio.clsTelefone objTelefone1 = new Negocio.clsTelefone();
                    objTelefone1.DDI = 55;
                    // A number longer than nine characters is read as area code plus number, so
                    // its first two characters must parse as an integer or Convert.ToInt32 throws.
                    // An 11-character value gives a DDD from characters 0 and 1 and a 9-character
                    // number. Nine characters or fewer keep the whole text with DDD 11. DDI is set
                    // to 55 in both cases.
                    if (Order.Customer.Phone.Length > 9)
                    {
                        objTelefone1.DDD = Convert.ToInt32(Order.Customer.Phone.Substring(0, 2));
                        objTelefone1.Telefone = Order.Customer.Phone.Substring(2);
                    }
                    else
                    {
                        objTelefone1.DDD = 11;
                        objTelefone1.Telefone = Order.Customer.Phone;
                    }
                    objTelefone1.TipoTelefone = objParametros.tipoTelefone;
                    objPessoa.Telefones.Add(objTelefone1);
                }

                // Telefone - Contato Celular
                if (!string.IsNullOrEmpty(Order.Customer.Cellphone))
                {
                    // The cellphone follows the same split rule as the main phone and gets the
                    // same phone type from the parameters; both phones go to the one shared
                    // contact.
                    Negocio.clsTelefone objTelefone2 = new Negocio.clsTelefone();
                    objTelefone2.DDI = 55;
                    if (Order.Customer.Cellphone.Length > 9)
                    {
                        objTelefone2.DDD = Convert.ToInt32(Order.Customer.Cellphone.Substring(0, 2));
                        objTelefone2.Telefone = Order.Customer.Cellphone.Substring(2);
                    }
                    else
                    {
                        objTelefone2.DDD = 11;
                        objTelefone2.Telefone = Order.Customer.Cellphone;
                    }
                    objTelefone2.TipoTelefone = objParametros.tipoTelefone;
                    objPessoa.Telefones.Add(objTelefone2);
                }

                foreach (var cstAddress in Order.Customer.CustomerAddresses)
                {
                    // An address is taken when Active is "1", or whatever its Active value when
                    // the customer has exactly one address, so a lone inactive address is still
                    // registered.
                    if (cstAddress.CustomerAddress.Active == "1" || Order.Customer.CustomerAddresses.Count == 1)
                    {
                        clsEndereco objEndereco = new clsEndereco();
                        objEndereco.Bairro = cstAddress.CustomerAddress.Neighborhood;
                        // The CEP is stored without its dash. Later matching compares stored CEPs
                        // with the order's CEP stripped in the same way, so both sides must keep
                        // this form.
                        objEndereco.CEP = cstAddress.CustomerAddress.ZipCode.Replace("-", "");
                        objEndereco.Cidade = cstAddress.CustomerAddress.City;
                        objEndereco.Endereco = cstAddress.CustomerAddress.Address;
                        objEndereco.UF = cstAddress.CustomerAddress.State;
                        objEndereco.Numero = cstAddress.CustomerAddress.Number;
                        objEndereco.Complemento = cstAddress.CustomerAddress.Complement;
                        objEndereco.Pessoas.Add(objPessoa);

                        // Cadastro de endereço tipo Faturamento

                        switch (Convert.ToInt32(cstAddress.CustomerAddress.Type))
                        {
                            // Type is parsed with Convert.ToInt32, which throws on non-numeric
                            // text and turns null into 0, that is, billing. Type 0 is billing and
                            // 1 is delivery. Other values match no case, so TipoEndereco is left
                            // unassigned, and the address is still added after the switch.
                            case 0: /* Endereco de Faturamento */

                                objEndereco.TipoEndereco = objParametros.tipoEnderecoFaturamentoCodigo;

                                // TENTA CARREGAR REGIÃO CONSIDERANDO UF (E NÃO CIDADE)
                                if (objParametros.consideraUfRegiao == true)
                                {
                                    // When regions follow the UF setting, the region is looked up
                                    // by description and inserted when absent. The loop exits only
                                    // once a search returns a row carrying cd_regiao.
                                    clsDominioBase objRegiao = null;

                                    // CRIAÇÃO AUTOMÁTICA DE REGIÃO

                                    bool bolAddRegiao = false;
                                    // Each pass builds a region description: companies 395 and 414
                                    // use "City - UF" and the others the UF alone. Example: city
                                    // Campinas with UF SP gives "Campinas - SP" for those
                                    // companies and "SP" for the rest.
                                    while (true)
                                    {
                                        objRegiao = new clsDominioBase(lormero.Negocio.clsDominioBase.Tipodominio.Regiao);
                                        // Empresas que consideram cidade em vez de estado.
                                        if (page.Session["v_admin_empresa_codigo"].ToString() == "395" || page.Session["v_admin_empresa_codigo"].ToString() == "414")
                                        {
                                            objRegiao.Descricao = objEndereco.Cidade + " - " + objEndereco.UF;
                                        }
                                        else
                                        {
                                            objRegiao.Descricao = objEndereco.UF; /* ESTADO */
                                        }

                                        bolAddRegiao = false;


                                        DataSet ds = objRegiao.Pesquisar();
                                        if (ds.Tables.Count > 0)
                                        {
                                            if (ds.Tables[0].Rows.Count > 0)
                                            {
                                                // The first matching region's code is stored on the
                                                // customer; that ends the loop.
                                                objCliente.CodigoRegiao = Convert.ToInt32(ds.Tables[0].Rows[0]["cd_regiao"]);
                                                bolAddRegiao = true;
                                            }
                                            else
                                            {
                                                bolAddRegiao = false;
                                            }
                                        }
                                        else
                                        { bolAddRegiao = false; }
                                        if (bolAddRegiao == true)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            // The region is inserted under the importing user, and
                                            // the next pass searches again to read the code the
                                            // new region received.
                                            objRegiao.CodigoUsuario = codigoUsuario;
                                            objRegiao.Inserir();

                                            bolAddRegiao = false;
                                        }
                                    }

                                }
                                else
                                {
                                    // Without UF-based regions the fixed region code from the
                                    // parameters is used.
                                    objCliente.CodigoRegiao = objParametros.regiaoClienteCodigo;
                                }
                                break;
                            case 1: /* Endereco de Entrega */
                                // A delivery address sets the region only while none is set. The
                                // billing case assigns the region unconditionally, so when both
                                // addresses exist the billing address decides the region whatever
                                // their order. In this branch the city-based description applies
                                // to companies 395 and 413.
                                if (objCliente.CodigoRegiao == int.MinValue)
                                {
                                    // TENTA CARREGAR REGIÃO CONSIDERANDO UF (E NÃO CIDADE)
                                    if (objParametros.consideraUfRegiao == true)
                                    {
                                        clsDominioBase objRegiao = null;

                                        // CRIAÇÃO AUTOMÁTICA DE REGIÃO

                                        bool bolAddRegiao = false;
                                        while (true)
                                        {
                                            objRegiao = new clsDominioBase(lormero.Negocio.clsDominioBase.Tipodominio.Regiao);
                                            // Empresas que consideram cidade em vez de estado.
                                            if (page.Session["v_admin_empresa_codigo"].ToString() == "395" || page.Session["v_admin_empresa_codigo"].ToString() == "413")
                                            {
                                                objRegiao.Descricao = objEndereco.Cidade + " - " + objEndereco.UF;
                                            }
                                            else
                                            {
                                                objRegiao.Descricao = objEndereco.UF; /* ESTADO */
                                            }

                                            bolAddRegiao = false;


                                            DataSet ds = objRegiao.Pesquisar();
                                            if (ds.Tables.Count > 0)
                                            {
                                                if (ds.Tables[0].Rows.Count > 0)
                                                {
                                                    objCliente.CodigoRegiao = Convert.ToInt32(ds.Tables[0].Rows[0]["cd_regiao"]);
                                                    bolAddRegiao = true;
                                                }
                                                else
                                                {
                                                    bolAddRegiao = false;
                                                }
                                            }
                                            else
                                            { bolAddRegiao = false; }
                                            if (bolAddRegiao == true)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                objRegiao.CodigoUsuario = codigoUsuario;
                                                objRegiao.Inserir();

                                                bolAddRegiao = false;
                                            }


                                        }

                                    }
                                    else
                                    {
                                        objCliente.CodigoRegiao = objParametros.regiaoClienteCodigo;
                                    }
                                }
                                objEndereco.TipoEndereco = objParametros.tipoEnderecoEntregaCodigo;

                                break;
                        }

                        // Every address that passed the Active filter is added, including one
                        // whose Type matched neither case.
                        objCliente.Endereco.Add(objEndereco);
                    }
                }
            }
            #endregion
            #region [ CLIENTE EXISTENTE ]
            else
            {
                // Cliente existente, atualiza cadastro de endereço e adiciona novo endereço caso não exista
                bool blNovoEndereco = false;

                // For an existing customer, each active order address is matched to a stored
                // address of the same type by stripped CEP. A match is updated in place and sets
                // blNovoEndereco to true; when the flag is still false after the switch, the order
                // address is added as a new address.
                foreach (var cstAddress in Order.Customer.CustomerAddresses)
                {
                    if (cstAddress.CustomerAddress.Active == "1")
                    {
                        switch (Convert.ToInt32(cstAddress.CustomerAddress.Type))
                        {
                            case 0: /* Endereco de Faturamento */

                                foreach (clsEndereco end in objCliente.Endereco)
                                {
                                    if (end.TipoEndereco == objParametros.tipoEnderecoFaturamentoCodigo)
                                    {
                                        // Stored billing addresses are compared by stripped CEP.
                                        // The first match is updated and the inner loop stops, so
                                        // other stored billing addresses with the same CEP are
                                        // left unchanged.
                                        if (end.CEP == cstAddress.CustomerAddress.ZipCode.Replace("-", ""))
                                        {
                                            blNovoEndereco = true;

                                            // Atualizar endereço
                                            end.Bairro = cstAddress.CustomerAddress.Neighborhood;
                                            end.Cidade = cstAddress.CustomerAddress.City;
                                            end.Endereco = cstAddress.CustomerAddress.Address;
                                            end.UF = cstAddress.CustomerAddress.State;
                                            end.Numero = cstAddress.CustomerAddress.Number;
                                            // The update assumes the matched stored address has a
                                            // contact at index 0, cast to clsPessoa. Its e-mail,
                                            // gender, RG and cargo are refreshed, but not its
                                            // name, and its phones are cleared and rebuilt from
                                            // the order so old numbers do not stay next to the new
                                            // ones.
                                            end.Complemento = cstAddress.CustomerAddress.Complement;

                                            ((clsPessoa)end.Pessoas[0]).email = Order.Customer.Email;

                                            ((clsPessoa)end.Pessoas[0]).Sexo = (Order.Customer.Gender == "0") ? false : true;
                                            ((clsPessoa)end.Pessoas[0]).RG = Order.Customer.Rg;
                                            ((clsPessoa)end.Pessoas[0]).Cargo = objConfiguracaoSistema.CodigoCargoEnvioNFe;
                                            ((clsPessoa)end.Pessoas[0]).Telefones.Clear();

                                            //Telefone - Contato Principal
                                            if (!string.IsNullOrEmpty(Order.Customer.Phone))
                                            {
                                                Negocio.clsTelefone objTelefone1 = new Negocio.clsTelefone();
                                                objTelefone1.DDI = 55;
                                                if (Order.Customer.Phone.Length > 9)
                                                {
                                                    objTelefone1.DDD = Convert.ToInt32(Order.Customer.Phone.Substring(0, 2));
                                                    objTelefone1.Telefone = Order.Customer.Phone.Substring(2);
                                                }
                                                else
                                                {
                                                    objTelefone1.DDD = 11;
                                                    objTelefone1.Telefone = Order.Customer.Phone;
                                                }
                                                objTelefone1.TipoTelefone = objParametros.tipoTelefone;
                                                ((clsPessoa)end.Pessoas[0]).Telefones.Add(objTelefone1);
                                            }

                                            //Telefone - Contato Celular
                                            if (!string.IsNullOrEmpty(Order.Customer.Cellphone))
                                            {
                                                Negocio.clsTelefone objTelefone2 = new Negocio.clsTelefone();
                                                objTelefone2.DDI = 55;
                                                if (Order.Customer.Cellphone.Length > 9)
                                                {
                                                    objTelefone2.DDD = Convert.ToInt32(Order.Customer.Cellphone.Substring(0, 2));
                                                    objTelefone2.Telefone = Order.Customer.Cellphone.Substring(2);
                                                }
                                                else
                                                {
                                                    objTelefone2.DDD = 11;
                                                    objTelefone2.Telefone = Order.Customer.Cellphone;
                                                }
                                                objTelefone2.TipoTelefone = objParametros.tipoTelefone;
                                                ((clsPessoa)end.Pessoas[0]).Telefones.Add(objTelefone2);
                                            }

                                            // Leaves the loop over stored addresses after the
                                            // first match; the break that follows leaves the
                                            // switch.
                                            break;
                                        }
                                    }
                                }
                                break;
                            case 1: /* Endereco de Entrega */

                                foreach (clsEndereco end in objCliente.Endereco)
                                {
                                    // A delivery address matches only when both the type and the
                                    // stripped CEP agree in a single test. Its update then mirrors
                                    // the billing case, contact and phones included.
                                    if (end.TipoEndereco == objParametros.tipoEnderecoEntregaCodigo && end.CEP == cstAddress.CustomerAddress.ZipCode.Replace("-", ""))
                                    {
                                        blNovoEndereco = true;

                                        // Atualizar endereço
                                        end.Bairro = cstAddress.CustomerAddress.Neighborhood;
                                        end.Cidade = cstAddress.CustomerAddress.City;
                                        end.Endereco = cstAddress.CustomerAddress.Address;
                                        end.UF = cstAddress.CustomerAddress.State;
                                        end.Numero = cstAddress.CustomerAddress.Number;
                                        end.Complemento = cstAddress.CustomerAddress.Complement;

                                        ((clsPessoa)end.Pessoas[0]).email = Order.Customer.Email;

                                        ((clsPessoa)end.Pessoas[0]).Sexo = (Order.Customer.Gender == "0") ? false : true;
                                        ((clsPessoa)end.Pessoas[0]).RG = Order.Customer.Rg;
                                        ((clsPessoa)end.Pessoas[0]).Cargo = objConfiguracaoSistema.CodigoCargoEnvioNFe;
                                        ((clsPessoa)end.Pessoas[0]).Telefones.Clear();

                                        //Telefone - Contato Principal
                                        if (!string.IsNullOrEmpty(Order.Customer.Phone))
                                        {
                                            Negocio.clsTelefone objTelefone1 = new Negocio.clsTelefone();
                                            objTelefone1.DDI = 55;
                                            if (Order.Customer.Phone.Length > 9)
                                            {
                                                objTelefone1.DDD = Convert.ToInt32(Order.Customer.Phone.Substring(0, 2));
                                                objTelefone1.Telefone = Order.Customer.Phone.Substring(2);
                                            }
                                            else
                                            {
                                                objTelefone1.DDD = 11;
                                                objTelefone1.Telefone = Order.Customer.Phone;
                                            }
                                            objTelefone1.TipoTelefone = objParametros.tipoTelefone;
                                            ((clsPessoa)end.Pessoas[0]).Telefones.Add(objTelefone1);
                                        }

                                        //Telefone - Contato Celular
                                        if (!string.IsNullOrEmpty(Order.Customer.Cellphone))
                                        {
                                            Negocio.clsTelefone objTelefone2 = new Negocio.clsTelefone();
                                            objTelefone2.DDI = 55;
                                            if (Order.Customer.Cellphone.Length > 9)
                                            {
                                                objTelefone2.DDD = Convert.ToInt32(Order.Customer.Cellphone.Substring(0, 2));
                                                objTelefone2.Telefone = Order.Customer.Cellphone.Substring(2);
                                            }
                                            else
                                            {
                                                objTelefone2.DDD = 11;
                                                objTelefone2.Telefone = Order.Customer.Cellphone;
                                            }
                                            objTelefone2.TipoTelefone = objParametros.tipoTelefone;
                                            ((clsPessoa)end.Pessoas[0]).Telefones.Add(objTelefone2);
                                        }

                                        break;
                                    }
                                }
                                break;
                        } // Fim Switch
                    }

                    // When nothing has set the flag, the order address is stored as a new address
                    // with its own new contact and phones. Here any Type other than 0 becomes a
                    // delivery address, unlike the new-customer branch, where an unknown type gets
                    // no type.
                    if (blNovoEndereco == false)
                    {
                        Negocio.clsPessoa objPessoa = new Negocio.clsPessoa();
                        objPessoa.Nome = this.Order.Customer.Name;
                        objPessoa.email = this.Order.Customer.Email;
                        objPessoa.Sexo = (Order.Customer.Gender == "0") ? false : true;
                        objPessoa.RG = Order.Customer.Rg;
                        objPessoa.Cargo = objConfiguracaoSistema.CodigoCargoEnvioNFe;

                        // "the" is the new address object; it is filled from the order address
                        // with the CEP stripped of its dash, as the stored comparison expects.
                        clsEndereco the = new clsEndereco();
                        the.Bairro = cstAddress.CustomerAddress.Neighborhood;
                        the.CEP = cstAddress.CustomerAddress.ZipCode.Replace("-", "");
                        the.Cidade = cstAddress.CustomerAddress.City;
                        the.Endereco = cstAddress.CustomerAddress.Address;
                        the.UF = cstAddress.CustomerAddress.State;
                        the.Numero = cstAddress.CustomerAddress.Number;
                        the.Complemento = cstAddress.CustomerAddress.Complement;

                        switch (Convert.ToInt32(cstAddress.CustomerAddress.Type))
                        {
                            case 0: /* Endereco de Faturamento */

                                the.TipoEndereco = objParametros.tipoEnderecoFaturamentoCodigo;

                                break;
                            default: /* Endereco de Entrega */

                                the.TipoEndereco = objParametros.tipoEnderecoEntregaCodigo;

                                break;
                        }
                        //Telefone - Contato Principal
                        if (!string.IsNullOrEmpty(Order.Customer.Phone))
                        {
                            Negocio.clsTelefone objTelefone1 = new Negocio.clsTelefone();
                            objTelefone1.DDI = 55;
                            if (Order.Customer.Phone.Length > 9)
                            {
                                objTelefone1.DDD = Convert.ToInt32(Order.Customer.Phone.Substring(0, 2));
                                objTelefone1.Telefone = Order.Customer.Phone.Substring(2);
                            }
                            else
                            {
                                objTelefone1.DDD = 11;
                                objTelefone1.Telefone = Order.Customer.Phone;
                            }
                            objTelefone1.TipoTelefone = objParametros.tipoTelefone;
                            objPessoa.Telefones.Add(objTelefone1);
                        }

                        //Telefone - Contato Celular
                        if (!string.IsNullOrEmpty(Order.Customer.Cellphone))
                        {
                            Negocio.clsTelefone objTelefone2 = new Negocio.clsTelefone();
                            objTelefone2.DDI = 55;
                            if (Order.Customer.Cellphone.Length > 9)
                            {
                                objTelefone2.DDD = Convert.ToInt32(Order.Customer.Cellphone.Substring(0, 2));
                                objTelefone2.Telefone = Order.Customer.Cellphone.Substring(2);
                            }
                            else
                            {
                                objTelefone2.DDD = 11;
                                objTelefone2.Telefone = Order.Customer.Cellphone;
                            }
                            objTelefone2.TipoTelefone = objParametros.tipoTelefone;
                            objPessoa.Telefones.Add(objTelefone2);
                        }

                        // Only this new contact is attached, so each address added here gets a
                        // clsPessoa of its own.
                        the.Pessoas.Add(objPessoa);
                        objCliente.Endereco.Add(the);
                    }
                }
            }
            #endregion

            // These codes are filled only after the customer has been saved and reloaded, because
            // the address, contact and phone codes exist only once the records are stored.
            int cdEnderecoFaturamentoCliente = int.MinValue;
            int cdEnderecoEntregaCliente = int.MinValue;
            int cdPessoa = int.MinValue;
            int cdPessoaTelefone = int.MinValue;

            // For these company codes the customer and address text is stored in upper case.
            // Observacoes must be non-null here, or ToUpper throws. For an existing customer,
            // the changes made above are saved by Alterar before carregar reloads from the
            // database.
            if ((Convert.ToInt32(page.Session["v_admin_empresa_codigo"]) == 286) || (Convert.ToInt32(page.Session["v_admin_empresa_codigo"]) == 300))
            {
                objCliente.RazaoSocial = objCliente.RazaoSocial.ToUpper();
                objCliente.NomeFantasia = objCliente.NomeFantasia.ToUpper();
                objCliente.Observacoes = objCliente.Observacoes.ToUpper();
                // For a new customer only the company names and notes are uppercased here, and its
                // addresses are inserted as given. For an existing customer the addresses are
                // reloaded and uppercased next.
                if (cdCliente != int.MinValue)
                {
                    objCliente.Alterar();
                    objCliente.Endereco.Clear();
                    objCliente.carregar(cdCliente);
                    // The reloaded addresses are uppercased in memory, and the Alterar in the
                    // existing-customer branch below writes them back. Each stored address needs
                    // non-null DescricaoTipoEndereco, Endereco, Complemento, Bairro, Cidade and
                    // UF, since ToUpper is called on each.
                    for (int i = 0; i < objCliente.Endereco.Count; i++)
                    {
                        clsEndereco objEndereco = (clsEndereco)objCliente.Endereco[i];
                        objEndereco.DescricaoTipoEndereco = objEndereco.DescricaoTipoEndereco.ToUpper();
                        objEndereco.Endereco = objEndereco.Endereco.ToUpper();
                        objEndereco.Complemento = objEndereco.Complemento.ToUpper();
                        objEndereco.Bairro = objEndereco.Bairro.ToUpper();
                        objEndereco.Cidade = objEndereco.Cidade.ToUpper();
                        objEndereco.UF = objEndereco.UF.ToUpper();
                    }
                }
            }

            if (cdCliente == int.MinValue)
            {
                // A new customer is inserted with its addresses and contacts, then reloaded so the
                // codes generated for them can be read. Delivery is tested before billing, so if
                // both type parameters held the same code every address would count as delivery.
                // If several addresses share a type, the last one in the list sets the code.
                cdCliente = objCliente.Inserir();
                objCliente.Endereco.Clear();
                objCliente.carregar(cdCliente);

                for (int i = 0; i < objCliente.Endereco.Count; i++)
                {
                    clsEndereco objEndereco = (clsEndereco)objCliente.Endereco[i];

                    if (objEndereco.TipoEndereco == objParametros.tipoEnderecoEntregaCodigo)
                    {
                        cdEnderecoEntregaCliente = objEndereco.Codigo;
                    }
                    else if (objEndereco.TipoEndereco == objParametros.tipoEnderecoFaturamentoCodigo)
                    {
                        cdEnderecoFaturamentoCliente = objEndereco.Codigo;
                    }
                }
            }
            else
            {
                // An existing customer is saved with its updated and added addresses, then
                // reloaded. The address codes for the order are then taken from a fresh address
                // search instead of from the reloaded object.
                objCliente.Alterar();
                objCliente.carregar(cdCliente);

                Negocio.clsEndereco objEndereco = new Negocio.clsEndereco();
                DataTable tbEnd = new DataTable();
                // Each stored address row is compared with the active order addresses by type and
                // by nr_cep against the stripped CEP. The break only leaves the order-address
                // loop, so a later stored row that also matches replaces the code found earlier.
                tbEnd = objEndereco.Pesquisar(cdCliente);

                for (int i = 0; i < tbEnd.Rows.Count; i++)
                {
                    foreach (var cstAddress in Order.Customer.CustomerAddresses)
                    {
                        if (cstAddress.CustomerAddress.Active == "1")
                        {
                            int intTipoEndereco = Convert.ToInt32(cstAddress.CustomerAddress.Type);

                            if (intTipoEndereco == 0 && Convert.ToInt32(tbEnd.Rows[i]["cd_tipo_endereco"]) == objParametros.tipoEnderecoFaturamentoCodigo) /* Endereco de Faturamento */
                            {
                                if (tbEnd.Rows[i]["nr_cep"].ToString() == cstAddress.CustomerAddress.ZipCode.Replace("-", ""))
                                {
                                    cdEnderecoFaturamentoCliente = Convert.ToInt32(tbEnd.Rows[i]["cd_endereco"]);
                                    break;
                                }
                            }
                            else if (intTipoEndereco == 1 && Convert.ToInt32(tbEnd.Rows[i]["cd_tipo_endereco"]) == objParametros.tipoEnderecoEntregaCodigo && tbEnd.Rows[i]["nr_cep"].ToString() == cstAddress.CustomerAddress.ZipCode.Replace("-", "")) /* Endereco de Entrega */
                            {
                                cdEnderecoEntregaCliente = Convert.ToInt32(tbEnd.Rows[i]["cd_endereco"]);
                                break;
                            }
                        }
                    }
                }
            }

            // A customer with only a matched delivery address uses it for billing as well.
            if (cdEnderecoFaturamentoCliente == int.MinValue && cdEnderecoEntregaCliente != int.MinValue)
            {
                cdEnderecoFaturamentoCliente = cdEnderecoEntregaCliente;
            }

            // The order's contact and phone come from the first address of the billing type: its
            // first contact and, when present, that contact's first phone. The break stops at that
            // address even when it has no contact.
            for (int i = 0; i < objCliente.Endereco.Count; i++)
            {
                if (((clsEndereco)objCliente.Endereco[i]).TipoEndereco == objParametros.tipoEnderecoFaturamentoCodigo)
                {
                    if (((clsEndereco)objCliente.Endereco[i]).Pessoas.Count > 0)
                    {
                        cdPessoa = ((clsPessoa)((clsEndereco)objCliente.Endereco[i]).Pessoas[0]).CodigoPessoa;
                        if (((clsPessoa)((clsEndereco)objCliente.Endereco[i]).Pessoas[0]).Telefones.Count > 0)
                        {
                            cdPessoaTelefone = ((clsTelefone)((clsPessoa)((clsEndereco)objCliente.Endereco[i]).Pessoas[0]).Telefones[0]).CodigoTelefone;
                        }
                    }
                    break;
                }
            }

            // Verificar se pessoa esta nula para atribuir a pessoa fisica da empresa
            if (cdPessoa == int.MinValue)
            {
                // When no contact came from a billing address, every address and contact is
                // scanned. cdPessoa takes each contact in turn, and the scan stops at the first
                // contact with a phone whose code is set. With no such phone, cdPessoa ends as the
                // last contact scanned and cdPessoaTelefone stays int.MinValue.
                for (int i = 0; i < objCliente.Endereco.Count; i++)
                {
                    if (((clsEndereco)objCliente.Endereco[i]).Pessoas.Count > 0)
                    {
                        for (int i2 = 0; i2 < ((clsEndereco)objCliente.Endereco[i]).Pessoas.Count; i2++)
                        {
                            cdPessoa = ((clsPessoa)((clsEndereco)objCliente.Endereco[i]).Pessoas[i2]).CodigoPessoa;
                            for (int i3 = 0; i3 < ((clsPessoa)((clsEndereco)objCliente.Endereco[i]).Pessoas[i2]).Telefones.Count; i3++)
                            {
                                if (((clsTelefone)((clsPessoa)((clsEndereco)objCliente.Endereco[i]).Pessoas[i2]).Telefones[i3]).CodigoTelefone != int.MinValue)
                                {
                                    cdPessoaTelefone = ((clsTelefone)((clsPessoa)((clsEndereco)objCliente.Endereco[i]).Pessoas[i2]).Telefones[i3]).CodigoTelefone;
                                    break;
                                }
                            }
                            if (cdPessoaTelefone != int.MinValue)
                            {
                                break;
                            }
                        }
                        if (cdPessoaTelefone != int.MinValue)
                        {
                            break;
                        }
                    }
                }
            }

            #region [BUSCAR CODIGO TRANSPORTADORA]

            Negocio.clsTransportadora trans = new Negocio.clsTransportadora();
            DataTable dadosTransportadora = new DataTable();
            // The carrier is looked up by ShipmentIntegrator first and, when that finds no row, by
            // Shipment, with the name passed as the second search argument. When
            // ShipmentIntegrator is null or empty no lookup runs at all, even if Shipment is set.
            if (this.Order.ShipmentIntegrator != null && !string.IsNullOrEmpty(this.Order.ShipmentIntegrator.ToString()))
            {
                dadosTransportadora = trans.Pesquisar(string.Empty, this.Order.ShipmentIntegrator, string.Empty);

                if (dadosTransportadora.Rows.Count > 0)
                {
                    codigoTransportadora = Convert.ToInt32(dadosTransportadora.Rows[0]["cd_transportadora"]);
                }
                else if (this.Order.Shipment != null)
                {
                    dadosTransportadora = trans.Pesquisar(string.Empty, this.Order.Shipment, string.Empty);

                    if (dadosTransportadora.Rows.Count > 0)
                    {
                        codigoTransportadora = Convert.ToInt32(dadosTransportadora.Rows[0]["cd_transportadora"]);
                    }
                }
            }
            #endregion

            #region "fluxo para adicionar produtos e calcula impostos quando on premise"

            // Only companies 286 and 300 compute tax forecasts here. For other companies the items
            // carry no forecast values from this method, and the order total is taken from
            // Order.Total further down.
            if ((Convert.ToInt32(page.Session["v_admin_empresa_codigo"]) == 286) || (Convert.ToInt32(page.Session["v_admin_empresa_codigo"]) == 300))
            {
                Negocio.clsSituacaoTributaria objSituacaoTributaria = new Negocio.clsSituacaoTributaria();

                // Monta XML com as informações da sugestão de compra
                // dsto_xml {0 = Entrada, 1 = Saida}, {1 = Nfe, 2 = Nfse}
                StringWriter sw = new StringWriter();
                // The tax request is XML under "dados": one "dado_linha" per taxed item, then
                // "dado_local" with customer and UFs, and "dado_outros" with freight.
                XmlWriter xw = new XmlTextWriter(sw);

                xw.WriteStartElement("dados");
                // linhasImposto records, for each "dado_linha" written, the index of the order
                // item it came from; it later maps result rows back to items when only the first
                // run is used.
                List<int> linhasImposto = new List<int>();

                for (int l = 0; l < objPedidoVenda.PedidoVendaProduto.Count; l++)
                {
                    // The product and customer are reloaded for every line. The customer reload
                    // brings back the stored addresses, so Endereco[0] below is the first stored
                    // address and its UF is the destination for the CFOP choice.
                    objProduto.Carregar(Convert.ToInt32(((Negocio.Segmento.Terceirista.clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).Produto.CodigoProduto));
                    objCliente.carregar(cdCliente);
                    // Kit products get a tax line only when kits are not invoiced separately and
                    // specific kit-accessory display is off. Otherwise no "dado_linha" is written.
                    if (objProduto.ProdutoKit == false || (objProduto.ProdutoKit == true && (objConfiguracaoSistema.ControlaKitSeparadoFaturamento == false && clsStaticConfiguracaoSistema.objConfig.ExibicaoEspecificaAcessorioKit == false)))
                    {
                        xw.WriteStartElement("dado_linha");
                        linhasImposto.Add(l);
                        clsUtil.EscreverElemento(xw, "tipo", 1);
                        clsUtil.EscreverElemento(xw, "excecao_exterior", 0);
                        clsUtil.EscreverElemento(xw, "codigo", objProduto.CodigoProduto);
                        clsUtil.EscreverElemento(xw, "origem_mercadoria", objProduto.CodigoIcmsOrigemMercadoria);
                        clsUtil.EscreverElemento(xw, "ncm", objProduto.CodigoNcm);
                        clsUtil.EscreverElemento(xw, "quantidade", ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).Quantidade);
                        clsUtil.EscreverElemento(xw, "fg_brinde", 0);
                        // cdOperacaoFiscal starts at 0, and each path below either assigns a CFOP
                        // code or throws, so an unresolvable product stops the whole import with a
                        // message naming its reference and NCM.
                        Negocio.clsOperacaoFiscal objOperacaoFiscal = new Negocio.clsOperacaoFiscal();
                        Negocio.clsNcm objNCM = new Negocio.clsNcm();
                        int cdOperacaoFiscal = 0;

                        // A destination UF equal to the company's UF, or "EX", takes the in-state
                        // rules; any other UF takes the rules that use the OutraUF codes.
                        if (((clsEndereco)objCliente.Endereco[0]).UF == objConfiguracaoSistema.UFEmpresa.ToString() || ((clsEndereco)objCliente.Endereco[0]).UF.Equals("EX"))
                        {
                            // A failure while loading the NCM is rethrown as a new exception whose
                            // message adds the product reference and NCM code to the message of
                            // the caught exception.
                            try
                            {
                                objNCM.Carregar(objProduto.CodigoNcm);
                            }
                            catch (Exception ex)
                            {
                                throw new System.Exception(ex.Message + " Produto: " + objProduto.NumeroCodigoProduto + ", NCM: " + objProduto.CodigoNcm);
                            }

                            bool blNCM = false;
                            // A client-specific NCM row for this product and this customer decides
                            // first: a situation without the substitution flag gives
                            // CodigoOperacaoFiscal, one with it gives OperacaoFiscalST. The first
                            // such row ends the scan, and blNCM then skips every other rule.
                            foreach (Negocio.clsNcmProduto objnp in objNCM.NcmProduto)
                            {
                                if (objnp.CodigoProduto == objProduto.CodigoProduto && objnp.CodigoCliente != int.MinValue && objnp.CodigoCliente == objCliente.Codigo)
                                {
                                    objSituacaoTributaria.Carregar(objnp.CodigoSituacaoTributaria);
                                    if (objSituacaoTributaria.FlagSubstituicaoTributaria == false)
                                    {
                                        cdOperacaoFiscal = objProduto.CodigoOperacaoFiscal;
                                        blNCM = true;
                                        break;
                                    }
                                    else
                                    {
                                        cdOperacaoFiscal = objProduto.OperacaoFiscalST;
                                        blNCM = true;
                                        break;
                                    }
                                }
                            }

                            if (!blNCM)
                            {
                                // Without a client-specific row, a non-contributor follows its own
                                // chain. When the configuration charges ST on such sales, company
                                // 341 with empty CPF, or fiscal model "6", gives the ST code.
                                // Company 203, and companies 341 or 285 on consumption sales, give
                                // the own code. Otherwise the ST code is used if set, else an
                                // exception.
                                if (objCliente.NaoContribuinteICMS)
                                {
                                    if (objConfiguracaoSistema.CobrarSTVendaConsumoNaoContribuinte && (objCliente.NaoContribuinteICMS == true || objCliente.VendaConsumo == true))
                                    {
                                        if (page.Session["v_admin_empresa_codigo"].ToString().Equals("341") && objCliente.CPF == string.Empty && objCliente.NaoContribuinteICMS == true && objCliente.VendaConsumo == true)
                                        {
                                            cdOperacaoFiscal = objProduto.OperacaoFiscalST;
                                        }
                                        else if (objCliente.ModeloApuracaoFiscal.ToString() == "6")
                                        {
                                            cdOperacaoFiscal = objProduto.OperacaoFiscalST;
                                        }
                                        else if (page.Session["v_admin_empresa_codigo"].ToString().Equals("203")
                                            || (page.Session["v_admin_empresa_codigo"].ToString().Equals("341") && objCliente.VendaConsumo)
                                            || (page.Session["v_admin_empresa_codigo"].ToString().Equals("285") && objCliente.VendaConsumo))
                                        {
                                            cdOperacaoFiscal = objProduto.CodigoOperacaoFiscal;
                                        }
                                        else if (objProduto.OperacaoFiscalST != int.MinValue)
                                        {
                                            cdOperacaoFiscal = objProduto.OperacaoFiscalST;
                                        }
                                        else
                                        {
                                            throw new System.Exception("Não foi encontrado CFOP para operação própria dentro do Estado de Origem. Favor verificar o cadastro do produto: " + objProduto.NumeroCodigoProduto + " , NCM: " + objProduto.CodigoNcm);
                                        }
                                    }
                                    else
                                    {
                                        // When ST is not charged on these sales, the product's
                                        // own-operation code is required.
                                        cdOperacaoFiscal = objProduto.CodigoOperacaoFiscal;
                                        if (cdOperacaoFiscal == int.MinValue)
                                        {
                                            throw new System.Exception("Não foi encontrado CFOP para operação própria dentro do Estado de Origem. Favor verificar o cadastro do produto: " + objProduto.NumeroCodigoProduto + " , NCM: " + objProduto.CodigoNcm);
                                        }
                                    }
                                }
                                else
                                {
                                    // A contributor gets ST when an NCM ICMS row runs from the
                                    // company UF to the destination UF with one of the listed
                                    // situation numbers and is flagged for output use; the first
                                    // such row ends the scan. A consumption sale to a
                                    // non-contributor with "ISENTO" registration ends the scan
                                    // with blST false instead.
                                    bool blST = false;
                                    foreach (Negocio.clsNcmIcms objni in objNCM.NcmIcms)
                                    {
                                        Negocio.clsSituacaoTributaria objSitTributaria = new Negocio.clsSituacaoTributaria();
                                        objSitTributaria.Carregar(objni.CodigoSituacaoTributaria);
                                        if (objni.UfOrigem == objConfiguracaoSistema.UFEmpresa.ToString() && objni.UfDestino == ((clsEndereco)objCliente.Endereco[0]).UF)
                                        {
                                            if (objSitTributaria.NumeroSituacaoTributaria == "10" || objSitTributaria.NumeroSituacaoTributaria == "30"
                                                || objSitTributaria.NumeroSituacaoTributaria == "70" || objSitTributaria.NumeroSituacaoTributaria == "201"
                                                || objSitTributaria.NumeroSituacaoTributaria == "202" || objSitTributaria.NumeroSituacaoTributaria == "203"
                                                || objSitTributaria.NumeroSituacaoTributaria == "500" || objSitTributaria.NumeroSituacaoTributaria == "60")
                                            {
                                                if (objni.UtilizacaoSaida == true)
                                                {
                                                    if (objCliente.VendaConsumo && objCliente.NaoContribuinteICMS && objCliente.InscricaoEstadual == "ISENTO")
                                                    {
                                                        blST = false;
                                                        break;
                                                    }
                                                    blST = true;
                                                    break;
                                                }
                                            }

                                        }
                                    }

                                    // For company 203 a consumption sale takes the own code even
                                    // when blST is true; other companies take the ST code. An
                                    // unset code throws.
                                    if (blST)
                                    {
                                        if (page.Session["v_admin_empresa_codigo"].ToString() != "203")
                                        {
                                            cdOperacaoFiscal = objProduto.OperacaoFiscalST;
                                        }
                                        else if (objCliente.VendaConsumo)
                                        {
                                            cdOperacaoFiscal = objProduto.CodigoOperacaoFiscal;
                                        }
                                        else
                                        {
                                            cdOperacaoFiscal = objProduto.OperacaoFiscalST;
                                        }

                                        if (cdOperacaoFiscal == int.MinValue)
                                        {
                                            throw new System.Exception("Não foi encontrado CFOP para ST dentro do Estado de Origem. Favor verificar o cadastro do produto: " + objProduto.NumeroCodigoProduto + " , NCM: " + objProduto.CodigoNcm);
                                        }
                                    }
                                    else
                                    {
                                        cdOperacaoFiscal = objProduto.CodigoOperacaoFiscal;
                                        if (cdOperacaoFiscal == int.MinValue)
                                        {
                                            throw new System.Exception("Não foi encontrado CFOP para operação própria dentro do Estado de Origem. Favor verificar o cadastro do produto: " + objProduto.NumeroCodigoProduto + " , NCM: " + objProduto.CodigoNcm);
                                        }
                                    }
                                }

                                // When ST is not charged on consumption or non-contributor sales,
                                // either flag replaces the code chosen above with the
                                // own-operation code whenever the product has one, and a code
                                // still unset throws. Example: a non-contributor whose product has
                                // CodigoOperacaoFiscal set ends with that code, whatever the chain
                                // above picked.
                                if (objConfiguracaoSistema.CobrarSTVendaConsumoNaoContribuinte == false)
                                {
                                    if (objCliente.NaoContribuinteICMS == true || objCliente.VendaConsumo == true)
                                    {
                                        if (objProduto.CodigoOperacaoFiscal != int.MinValue)
                                        {
                                            cdOperacaoFiscal = objProduto.CodigoOperacaoFiscal;
                                        }
                                        else if (cdOperacaoFiscal == int.MinValue)
                                        {
                                            throw new System.Exception("Não foi encontrado CFOP para operação própria dentro do Estado de Origem. Favor verificar o cadastro do produto: " + objProduto.NumeroCodigoProduto + " , NCM: " + objProduto.CodigoNcm);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // This path keeps the code from the client-specific NCM row; the
                                // Console.Write only emits text and changes nothing.
                                System.Console.Write("so colocado o write aqui para não encadear todo if e ficar mais complexo, já que foi definido acima o codigo de operação fiscal");
                            }
                        }
                        else
                        {
                            // Out-of-state rules. The NCM load here has no message wrapping, so
                            // any exception from it reaches the caller unchanged. A
                            // client-specific NCM row picks CodigoOperacaoFiscalOutraUF or
                            // OperacaoFiscalSTOutraUF by the substitution flag.
                            objNCM.Carregar(objProduto.CodigoNcm);

                            //VerificarSituação tributária
                            bool blNCM = false;
                            foreach (Negocio.clsNcmProduto objnp in objNCM.NcmProduto)
                            {
                                if (objnp.CodigoProduto == objProduto.CodigoProduto && objnp.CodigoCliente != int.MinValue && objnp.CodigoCliente == objCliente.Codigo)
                                {
                                    objSituacaoTributaria.Carregar(objnp.CodigoSituacaoTributaria);
                                    if (objSituacaoTributaria.FlagSubstituicaoTributaria == false)
                                    {
                                        cdOperacaoFiscal = objProduto.CodigoOperacaoFiscalOutraUF;
                                        blNCM = true;
                                        break;
                                    }
                                    else
                                    {
                                        cdOperacaoFiscal = objProduto.OperacaoFiscalSTOutraUF;
                                        blNCM = true;
                                        break;
                                    }
                                }


                            }
                            if (!blNCM)
                            {
                                // An out-of-state non-contributor requires
                                // OperacaoFiscalNaoContribuinteOutraUF and throws without it; the
                                // ST-charging configuration is not consulted on this branch before
                                // the override further down.
                                if (objCliente.NaoContribuinteICMS)
                                {
                                    if (objProduto.OperacaoFiscalNaoContribuinteOutraUF != int.MinValue)
                                    {
                                        cdOperacaoFiscal = objProduto.OperacaoFiscalNaoContribuinteOutraUF;
                                    }
                                    else
                                    {
                                        throw new System.Exception("Não foi encontrado CFOP para não contribuinte fora do Estado de Origem. Favor verificar o cadastro do produto: " + objProduto.NumeroCodigoProduto + " , NCM: " + objProduto.CodigoNcm);
                                    }
                                }
                                else
                                {
                                    bool blST = false;
                                    // A contributor out of state scans the NCM ICMS rows with the
                                    // same origin, destination, situation and output-use tests as
                                    // in state, with an additional company-specific exit that
                                    // leaves blST false before it could be set.
                                    foreach (Negocio.clsNcmIcms objni in objNCM.NcmIcms)
                                    {
                                        Negocio.clsSituacaoTributaria objSitTributaria = new Negocio.clsSituacaoTributaria();
                                        objSitTributaria.Carregar(objni.CodigoSituacaoTributaria);
                                        if (objni.UfOrigem == objConfiguracaoSistema.UFEmpresa.ToString() && objni.UfDestino == ((clsEndereco)objCliente.Endereco[0]).UF)
                                        {
                                            if (objSitTributaria.NumeroSituacaoTributaria == "10" || objSitTributaria.NumeroSituacaoTributaria == "30" || objSitTributaria.NumeroSituacaoTributaria == "70" || objSitTributaria.NumeroSituacaoTributaria == "201" || objSitTributaria.NumeroSituacaoTributaria == "202" || objSitTributaria.NumeroSituacaoTributaria == "203" || objSitTributaria.NumeroSituacaoTributaria == "500" || objSitTributaria.NumeroSituacaoTributaria == "60")
                                            {
                                                if (objni.UtilizacaoSaida == true)
                                                {
                                                    if (objCliente.VendaConsumo && objCliente.NaoContribuinteICMS && objCliente.InscricaoEstadual == "ISENTO")
                                                    {
                                                        blST = false;
                                                        break;
                                                    }
                                                    if (page.Session["v_admin_empresa_codigo"].ToString().Equals("437") && objSitTributaria.NumeroSituacaoTributaria == "500" || objSitTributaria.NumeroSituacaoTributaria == "60")
                                                    {
                                                        blST = false;
                                                        break;
                                                    }

                                                    blST = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    // ST yields OperacaoFiscalSTOutraUF and no ST yields
                                    // CodigoOperacaoFiscalOutraUF; an unset value in either case
                                    // throws with a message naming the product and NCM.
                                    if (blST)
                                    {
                                        cdOperacaoFiscal = objProduto.OperacaoFiscalSTOutraUF;
                                        if (cdOperacaoFiscal == int.MinValue)
                                        {
                                            throw new System.Exception("Não foi encontrado CFOP para ST fora do Estado de Origem. Favor verificar o cadastro do produto: " + objProduto.NumeroCodigoProduto + " , NCM: " + objProduto.CodigoNcm);
                                        }
                                    }
                                    else
                                    {
                                        cdOperacaoFiscal = objProduto.CodigoOperacaoFiscalOutraUF;
                                        if (cdOperacaoFiscal == int.MinValue)
                                        {
                                            throw new System.Exception("Não foi encontrado CFOP para operação própria do ICMS dentro do Estado de Origem. Favor verificar o cadastro do produto: " + objProduto.NumeroCodigoProduto + " , NCM: " + objProduto.CodigoNcm);
                                        }
                                    }
                                }

                                // tratar sem contribuinte e consumidor direto para ClienteCodigoCFOP;

                                if (objConfiguracaoSistema.CobrarSTVendaConsumoNaoContribuinte == false)
                                {
                                    // Without ST charging on consumption or non-contributor sales,
                                    // the code is replaced in this order of precedence. Company
                                    // 182 consumption sales to MG take the out-of-state ST code.
                                    // Non-contributors take their out-of-state code if set, and
                                    // consumption sales the out-of-state own code if set. A code
                                    // still int.MinValue throws.
                                    if (objCliente.NaoContribuinteICMS == true || objCliente.VendaConsumo == true)
                                    {
                                        // só colocar cfop de acordo com cobra ST e Vendas consumo.. pois xml pode não ter ...
                                        if (objCliente.VendaConsumo == true && ((clsEndereco)objCliente.Endereco[0]).UF == "MG" && page.Session["v_admin_empresa_codigo"].ToString() == "182")
                                        {
                                            cdOperacaoFiscal = objProduto.OperacaoFiscalSTOutraUF;
                                        }
                                        else if (objCliente.NaoContribuinteICMS == true && objProduto.OperacaoFiscalNaoContribuinteOutraUF != int.MinValue)
                                        {
                                            cdOperacaoFiscal = objProduto.OperacaoFiscalNaoContribuinteOutraUF;
                                        }
                                        else if (objCliente.VendaConsumo == true && objProduto.CodigoOperacaoFiscalOutraUF != int.MinValue)
                                        {
                                            cdOperacaoFiscal = objProduto.CodigoOperacaoFiscalOutraUF;
                                        }
                                        if (cdOperacaoFiscal == int.MinValue)
                                        {
                                            throw new System.Exception("Não foi encontrado CFOP para operação própria do ICMS fora do Estado de Origem. Favor verificar o cadastro do produto: " + objProduto.NumeroCodigoProduto + " , NCM: " + objProduto.CodigoNcm);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                System.Console.Write("so colocado o write aqui para não encadear todo if e ficar mais complexo, já que foi definido acima o codigo de operação fiscal");
                            }
                        }

                        //ATRIBUI O ID DA OPERAÇÃO FISCAL ACIMA ALTERADA DO PRODUTO
                        clsUtil.EscreverElemento(xw, "cfop", cdOperacaoFiscal);
                        // The chosen operation is loaded so that its own tax situation code can be
                        // sent as csticms beside the CFOP.
                        objOperacaoFiscal.Carregar(cdOperacaoFiscal);

                        clsUtil.EscreverElemento(xw, "fg_excecao_ipi", objProduto.ExcecaoIPI);

                        // The fiscal-exception element is written only when the product flag is
                        // true, while the IPI exception value is written for every line.
                        if (objProduto.ExcessaoFiscal)
                        {
                            clsUtil.EscreverElemento(xw, "fg_excecao_fiscal", objProduto.ExcessaoFiscal);
                        }

                        clsUtil.EscreverElemento(xw, "csticms", objOperacaoFiscal.CodigoSituacaoTributaria);
                        if ((page.Session["v_admin_empresa_codigo"].ToString() == "204") || (page.Session["v_admin_empresa_codigo"].ToString() == "205") ||
                            (page.Session["v_admin_empresa_codigo"].ToString() == "262") || (page.Session["v_admin_empresa_codigo"].ToString() == "260") ||
                            (page.Session["v_admin_empresa_codigo"].ToString() == "207") || (page.Session["v_admin_empresa_codigo"].ToString() == "366"))
                        {
                            // For companies 204, 205, 207, 260, 262 and 366 the deferral
                            // percentage is sent only when positive; int.MinValue counts as 0, so
                            // an unset value writes nothing.
                            if ((objProduto.PercentualDiferimento == Decimal.MinValue ? 0 : objProduto.PercentualDiferimento) > 0)
                            {
                                clsUtil.EscreverElemento(xw, "diferimento", objProduto.PercentualDiferimento);
                            }
                        }

                        decimal valoPreencher = 0.0M;

                        // The price sent for taxation includes the per-unit discount unless the
                        // configuration asks for taxes without discount. Example: unit 50 with
                        // ValorAdicional -2.5 sends 47.5, or 50 when
                        // CalculaImpostoSemDescontoPedidoVenda is true.
                        if (objConfiguracaoSistema.CalculaImpostoSemDescontoPedidoVenda == false)
                        {
                            valoPreencher = ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).ValorUnitario + ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).ValorAdicional;
                        }
                        else
                        {
                            valoPreencher = ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).ValorUnitario;
                        }

                        clsUtil.EscreverElemento(xw, "valorunitario", valoPreencher);
                        xw.WriteEndElement();
                    }
                }

                // dado_local sends the customer code, the company UF as origin and the first
                // stored address's UF as destination, the same UF the CFOP rules compared.
                xw.WriteStartElement("dado_local");
                clsUtil.EscreverElemento(xw, "codcliente", cdCliente);
                clsUtil.EscreverElemento(xw, "uforigem", objConfiguracaoSistema.UFEmpresa);
                clsUtil.EscreverElemento(xw, "ufdestino", ((clsEndereco)objCliente.Endereco[0]).UF);
                clsUtil.EscreverElemento(xw, "fg_pre_faturamento", -1);
                xw.WriteEndElement();

                xw.WriteStartElement("dado_outros");
                // Freight is sent with the order's shipment value, while other charges and
                // insurance are sent as zero.
                clsUtil.EscreverElemento(xw, "tipo_frete", 1);
                clsUtil.EscreverElemento(xw, "frete", Order.ShipmentValue);
                clsUtil.EscreverElemento(xw, "outras", 0);
                clsUtil.EscreverElemento(xw, "seguro", 0);
                xw.WriteEndElement();

                xw.WriteEndElement();
                xw.Close();

                //Calcula Impostos
                Negocio.clsImposto objImposto = new Negocio.clsImposto();
                // CalculaImpostos receives the request text and returns the result as text; after
                // the call, objImposto.Impostos is read for the "dado_linha" and "total_geral"
                // tables.
                string strprin = objImposto.CalculaImpostos(sw.ToString());
                DataSet dsImpostos = objImposto.Impostos;

                DataTable tbEntradas = objImposto.Impostos.Tables["dado_linha"];
                DataTable tbTotaisNota = objImposto.Impostos.Tables["total_geral"];
                //Trazer Impostos


                StringReader reader = new StringReader(strprin);
                dsImpostos = objImposto.Impostos;
                tbEntradas = dsImpostos.Tables["dado_linha"];
                tbTotaisNota = dsImpostos.Tables["total_geral"];
                reader = new StringReader(strprin);
                // The returned text is read again into the same DataSet with IgnoreSchema, which
                // loads data only into tables and columns the DataSet already has, so tbEntradas
                // and tbTotaisNota still point at the tables being filled.
                dsImpostos.ReadXml(reader, System.Data.XmlReadMode.IgnoreSchema);


                decimal totalSt = 0;
                decimal totalIPI = 0;
                decimal totalICMS = 0;
                decimal totalFCP = 0;
                decimal vlTotalNota = 0;

                // Totals come from the first "total_geral" row by column position: 31 for totalSt,
                // 32 for totalIPI, 2 for totalICMS, 6 for totalFCP and 33 for vlTotalNota. The
                // column order returned by the tax engine must stay fixed for these reads to hold.
                totalSt = Convert.ToDecimal(tbTotaisNota.Rows[0].ItemArray[31]);
                totalIPI = Convert.ToDecimal(tbTotaisNota.Rows[0].ItemArray[32]);
                totalICMS = Convert.ToDecimal(tbTotaisNota.Rows[0].ItemArray[2]);
                totalFCP = Convert.ToDecimal(tbTotaisNota.Rows[0].ItemArray[6]);
                vlTotalNota = Convert.ToDecimal(tbTotaisNota.Rows[0].ItemArray[33]);

                // When the customer record asks for ST and IPI to be taken out of the price, taxes
                // are computed a second time from reduced unit prices. Unlike the first run, every
                // order item gets a line here, kits included, so result rows map to items by
                // index.
                if (objCliente.EfetuaDescontoSTeIPI)
                {
                    StringWriter sw2 = new StringWriter();
                    XmlWriter xw2 = new XmlTextWriter(sw2);

                    xw2.WriteStartElement("dados");

                    for (int l = 0; l < objPedidoVenda.PedidoVendaProduto.Count; l++)
                    {

                        objProduto.Carregar(Convert.ToInt32(((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).Produto.CodigoProduto));
                        xw2.WriteStartElement("dado_linha");

                        clsUtil.EscreverElemento(xw2, "tipo", 1);
                        clsUtil.EscreverElemento(xw2, "codigo", objProduto.CodigoProduto);
                        clsUtil.EscreverElemento(xw2, "origem_mercadoria", objProduto.CodigoIcmsOrigemMercadoria);
                        clsUtil.EscreverElemento(xw2, "ncm", objProduto.CodigoNcm);
                        clsUtil.EscreverElemento(xw2, "quantidade", ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).Quantidade);
                        Negocio.clsOperacaoFiscal objOperacaoFiscal2 = new Negocio.clsOperacaoFiscal();
                        Negocio.clsNcm objNCM = new Negocio.clsNcm();
                        int cdOperacaoFiscal = 0;
                        // The second run's in-state test compares the UF only, so an "EX"
                        // destination takes the out-of-state rules here. In state, ST comes from
                        // the NCM ICMS rows with a shorter list of situation numbers and no
                        // output-use check, and client-specific NCM rows are not consulted.
                        if (((clsEndereco)objCliente.Endereco[0]).UF == objConfiguracaoSistema.UFEmpresa.ToString())
                        {
                            objNCM.Carregar(objProduto.CodigoNcm);
                            bool blST = false;
                            foreach (Negocio.clsNcmIcms objni in objNCM.NcmIcms)
                            {
                                Negocio.clsSituacaoTributaria objSitTributaria = new Negocio.clsSituacaoTributaria();
                                objSitTributaria.Carregar(objni.CodigoSituacaoTributaria);
                                if (objni.UfOrigem == objConfiguracaoSistema.UFEmpresa.ToString() && objni.UfDestino == ((clsEndereco)objCliente.Endereco[0]).UF)
                                {
                                    if (objSitTributaria.NumeroSituacaoTributaria == "10" || objSitTributaria.NumeroSituacaoTributaria == "30" || objSitTributaria.NumeroSituacaoTributaria == "70" || objSitTributaria.NumeroSituacaoTributaria == "201" || objSitTributaria.NumeroSituacaoTributaria == "202" || objSitTributaria.NumeroSituacaoTributaria == "203")
                                    {
                                        if (objCliente.VendaConsumo && objCliente.NaoContribuinteICMS && objCliente.InscricaoEstadual == "ISENTO")
                                        {
                                            blST = false;
                                            break;
                                        }
                                        blST = true;
                                        break;
                                    }

                                }
                            }

                            if (blST)
                            {
                                cdOperacaoFiscal = objProduto.OperacaoFiscalST;
                                if (cdOperacaoFiscal == int.MinValue)
                                {
                                    throw new System.Exception("Não foi encontrado CFOP para ST dentro do Estado de Origem. Favor verificar o cadastro do produto: " + objProduto.NumeroCodigoProduto + " , NCM: " + objProduto.CodigoNcm);
                                }
                            }
                            else
                            {
                                // Without ST, company 341 with empty CPF on a consumption sale to
                                // a non-contributor, or fiscal model "6", still takes the ST code;
                                // everyone else takes the own code. An unset code throws.
                                if (page.Session["v_admin_empresa_codigo"].ToString().Equals("341") && objCliente.CPF == string.Empty && objCliente.NaoContribuinteICMS == true && objCliente.VendaConsumo == true)
                                {
                                    cdOperacaoFiscal = objProduto.OperacaoFiscalST;
                                }
                                else if (objCliente.ModeloApuracaoFiscal.ToString() == "6")
                                {
                                    cdOperacaoFiscal = objProduto.OperacaoFiscalST;
                                }
                                else
                                {
                                    cdOperacaoFiscal = objProduto.CodigoOperacaoFiscal;
                                }
                                if (cdOperacaoFiscal == int.MinValue)
                                {
                                    throw new System.Exception("Não foi encontrado CFOP para operação própria dentro do Estado de Origem. Favor verificar o cadastro do produto: " + objProduto.NumeroCodigoProduto + " , NCM: " + objProduto.CodigoNcm);
                                }
                            }
                        }
                        else
                        {
                            objNCM.Carregar(objProduto.CodigoNcm);
                            // Out of state the second run follows the first run's contributor and
                            // non-contributor rules, without the client-specific NCM rows and
                            // without the extra company-specific exit in the ICMS scan.
                            if (objCliente.NaoContribuinteICMS)
                            {
                                if (objProduto.OperacaoFiscalNaoContribuinteOutraUF != int.MinValue)
                                {
                                    cdOperacaoFiscal = objProduto.OperacaoFiscalNaoContribuinteOutraUF;
                                }
                                else
                                {
                                    throw new System.Exception("Não foi encontrado CFOP para não contribuinte fora do Estado de Origem. Favor verificar o cadastro do produto: " + objProduto.NumeroCodigoProduto + " , NCM: " + objProduto.CodigoNcm);
                                }
                            }
                            else
                            {
                                bool blST = false;
                                foreach (Negocio.clsNcmIcms objni in objNCM.NcmIcms)
                                {
                                    Negocio.clsSituacaoTributaria objSitTributaria = new Negocio.clsSituacaoTributaria();
                                    objSitTributaria.Carregar(objni.CodigoSituacaoTributaria);
                                    if (objni.UfOrigem == objConfiguracaoSistema.UFEmpresa.ToString() && objni.UfDestino == ((clsEndereco)objCliente.Endereco[0]).UF)
                                    {
                                        if (objSitTributaria.NumeroSituacaoTributaria == "10" || objSitTributaria.NumeroSituacaoTributaria == "30" || objSitTributaria.NumeroSituacaoTributaria == "70" || objSitTributaria.NumeroSituacaoTributaria == "201" || objSitTributaria.NumeroSituacaoTributaria == "202" || objSitTributaria.NumeroSituacaoTributaria == "203" || objSitTributaria.NumeroSituacaoTributaria == "500" || objSitTributaria.NumeroSituacaoTributaria == "60")
                                        {
                                            if (objCliente.VendaConsumo && objCliente.NaoContribuinteICMS && objCliente.InscricaoEstadual == "ISENTO")
                                            {
                                                blST = false;
                                                break;
                                            }
                                            blST = true;
                                            break;
                                        }
                                    }
                                }

                                if (blST)
                                {
                                    cdOperacaoFiscal = objProduto.OperacaoFiscalSTOutraUF;
                                    if (cdOperacaoFiscal == int.MinValue)
                                    {
                                        throw new System.Exception("Não foi encontrado CFOP para ST fora do Estado de Origem. Favor verificar o cadastro do produto: " + objProduto.NumeroCodigoProduto + " , NCM: " + objProduto.CodigoNcm);
                                    }
                                }
                                else
                                {
                                    cdOperacaoFiscal = objProduto.CodigoOperacaoFiscalOutraUF;
                                    if (cdOperacaoFiscal == int.MinValue)
                                    {
                                        throw new System.Exception("Não foi encontrado CFOP para operação própria do ICMS dentro do Estado de Origem. Favor verificar o cadastro do produto: " + objProduto.NumeroCodigoProduto + " , NCM: " + objProduto.CodigoNcm);
                                    }
                                }
                            }

                            if (objConfiguracaoSistema.CobrarSTVendaConsumoNaoContribuinte == false)
                            {
                                if (objCliente.NaoContribuinteICMS == true || objCliente.VendaConsumo == true)
                                {
                                    // só colocar cfop de acordo com cobra ST e Vendas consumo.. pois xml pode não ter ...
                                    if (objCliente.VendaConsumo == true && ((clsEndereco)objCliente.Endereco[0]).UF == "MG" && page.Session["v_admin_empresa_codigo"].ToString() == "182")
                                    {
                                        cdOperacaoFiscal = objProduto.OperacaoFiscalSTOutraUF;
                                    }
                                    else if (objCliente.NaoContribuinteICMS == true && objProduto.OperacaoFiscalNaoContribuinteOutraUF != int.MinValue)
                                    {
                                        cdOperacaoFiscal = objProduto.OperacaoFiscalNaoContribuinteOutraUF;
                                    }
                                    else if (objCliente.VendaConsumo == true && objProduto.CodigoOperacaoFiscalOutraUF != int.MinValue)
                                    {
                                        cdOperacaoFiscal = objProduto.CodigoOperacaoFiscalOutraUF;
                                    }
                                    if (cdOperacaoFiscal == int.MinValue)
                                    {
                                        throw new System.Exception("Não foi encontrado CFOP para operação própria do ICMS fora do Estado de Origem. Favor verificar o cadastro do produto: " + objProduto.NumeroCodigoProduto + " , NCM: " + objProduto.CodigoNcm);
                                    }
                                }
                            }
                        }

                        //ATRIBUI O ID DA OPERAÇÃO FISCAL ACIMA ALTERADA DO PRODUTO
                        clsUtil.EscreverElemento(xw2, "cfop", cdOperacaoFiscal);
                        objOperacaoFiscal2.Carregar(cdOperacaoFiscal);

                        clsUtil.EscreverElemento(xw2, "fg_excecao_ipi", objProduto.ExcecaoIPI);

                        if (objProduto.ExcessaoFiscal)
                        {
                            clsUtil.EscreverElemento(xw2, "fg_excecao_fiscal", objProduto.ExcessaoFiscal);
                        }

                        clsUtil.EscreverElemento(xw2, "csticms", objOperacaoFiscal2.CodigoSituacaoTributaria);

                        decimal prevcaoPreenchimento = 0.0M;
                        // The reduced price divides the item price by the ratio of price plus
                        // per-unit taxes to price, each step rounded to four places. Example: unit
                        // 100, ValorAdicional 0, quantity 2, IPI 20, ST 10 and poverty ST 0 give
                        // round(100 + 10 + 5, 4) / 100 = 1.15, and a new unit price of round(100 /
                        // 1.15, 4) = 86.9565. This branch includes ValorAdicional in the price.
                        if (objConfiguracaoSistema.CalculaImpostoSemDescontoPedidoVenda)
                        {
                            foreach (DataRow dr in tbEntradas.Rows)
                            {
                                if (objProduto.CodigoProduto == Convert.ToInt32(dr["codigo"]))
                                {
                                    // For a non-kit product only a result row with an empty
                                    // codigokit matches. For a kit the test compares the row's
                                    // value with itself, so the first row carrying the product
                                    // code matches.
                                    if (dr["codigokit"].ToString() == (objProduto.ProdutoKit == false ? "" : dr["codigokit"].ToString()))
                                    {
                                        prevcaoPreenchimento = Math.Round(Math.Round(((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).ValorUnitario + ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).ValorAdicional + Convert.ToDecimal(dr["ipi"]) / ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).Quantidade + ((Convert.ToDecimal(dr["icmsst"]) + Convert.ToDecimal(dr["icmspobrezast"])) / ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).Quantidade), 4) / (((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).ValorUnitario + ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).ValorAdicional), 4);
                                        prevcaoPreenchimento = Math.Round((((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).ValorUnitario + ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).ValorAdicional) / prevcaoPreenchimento, 4);
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // This branch uses ValorUnitario alone and takes the first result row
                            // carrying the product code, whatever its kit code.
                            foreach (DataRow dr in tbEntradas.Rows)
                            {
                                if (objProduto.CodigoProduto == Convert.ToInt32(dr["codigo"]))
                                {
                                    prevcaoPreenchimento = Math.Round(Math.Round(((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).ValorUnitario + Convert.ToDecimal(dr["ipi"]) / ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).Quantidade + ((Convert.ToDecimal(dr["icmsst"]) + Convert.ToDecimal(dr["icmspobrezast"])) / ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).Quantidade), 4) / ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).ValorUnitario, 4);
                                    prevcaoPreenchimento = Math.Round(((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).ValorUnitario / prevcaoPreenchimento, 4);
                                    break;
                                }
                            }
                        }
                        // prevcaoPreenchimento stays 0 when no first-run row carries the product
                        // code, and 0 is then sent as the unit price.
                        clsUtil.EscreverElemento(xw2, "valorunitario", prevcaoPreenchimento);
                        xw2.WriteEndElement();
                    }

                    xw2.WriteStartElement("dado_local");
                    clsUtil.EscreverElemento(xw2, "codcliente", cdCliente);
                    clsUtil.EscreverElemento(xw2, "uforigem", objConfiguracaoSistema.UFEmpresa);
                    clsUtil.EscreverElemento(xw2, "ufdestino", ((clsEndereco)objCliente.Endereco[0]).UF);
                    clsUtil.EscreverElemento(xw2, "fg_pre_faturamento", -1);
                    xw2.WriteEndElement();

                    xw2.WriteStartElement("dado_outros");
                    clsUtil.EscreverElemento(xw2, "tipo_frete", 1);
                    clsUtil.EscreverElemento(xw2, "frete", Order.ShipmentValue);
                    clsUtil.EscreverElemento(xw2, "outras", 0);
                    clsUtil.EscreverElemento(xw2, "seguro", 0);
                    xw2.WriteEndElement();

                    xw2.WriteEndElement();
                    xw2.Close();

                    // The second run reuses the same clsImposto instance, so objImposto.Impostos
                    // and the tables read below now hold the results computed from the reduced
                    // unit prices. The totals are read again from this run below.
                    strprin = objImposto.CalculaImpostos(sw2.ToString());
                    // The totals and the per-item rows used from here on are those of this second
                    // run, read by the same column positions as before.
                    dsImpostos = objImposto.Impostos;

                    tbEntradas = dsImpostos.Tables["dado_linha"];
                    tbTotaisNota = dsImpostos.Tables["total_geral"];
                    //Trazer Impostos


                    reader = new StringReader(strprin);
                    dsImpostos.ReadXml(reader, System.Data.XmlReadMode.IgnoreSchema);

                    totalSt = Convert.ToDecimal(tbTotaisNota.Rows[0].ItemArray[31]);
                    totalIPI = Convert.ToDecimal(tbTotaisNota.Rows[0].ItemArray[32]);
                    totalICMS = Convert.ToDecimal(tbTotaisNota.Rows[0].ItemArray[2]);
                    totalFCP = Convert.ToDecimal(tbTotaisNota.Rows[0].ItemArray[6]);
                    vlTotalNota = Convert.ToDecimal(tbTotaisNota.Rows[0].ItemArray[33]);
                }

                // Rows in the tax result are matched to order items by position. This assumes
                // the tax engine returns exactly one "dado_linha" row per written item, in the
                // same order they were written. Kit items skipped by the first run's condition
                // write no line and get no tax values from it.
                for (int l = 0; l < objPedidoVenda.PedidoVendaProduto.Count; l++)
                {
                    // With the second run every item has a line, so index l is used directly;
                    // otherwise linhasImposto maps the item to its written line. Example: items 0,
                    // 1 and 2 where item 1 is a skipped kit give linhasImposto [0, 2], so item 2
                    // reads row 1 and item 1 gets -1 and is skipped.
                    int linhaImposto = objCliente.EfetuaDescontoSTeIPI ? l : linhasImposto.IndexOf(l);
                    if (linhaImposto < 0)
                    {
                        continue;
                    }
                    // Each forecast field of the item is copied from the matched row;
                    // PrevisaoIcmsSt is the sum of icmsst and icmspobrezast.
                    DataRow dr = tbEntradas.Rows[linhaImposto];

                    ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).PrevisaoBaseCalculoSt = Convert.ToDecimal(dr["bcicmsst"]);
                    ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).PrevisaoPobrezaST = Convert.ToDecimal(dr["icmspobrezast"]);
                    ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).PrevisaoIcmsSt = Convert.ToDecimal(dr["icmsst"]) + Convert.ToDecimal(dr["icmspobrezast"]);
                    ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).PrevisaoAliquotaMva = Convert.ToDecimal(dr["ICMS_MVA"]);
                    ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).PrevisaoAliquotaIpi = Convert.ToDecimal(dr["aliquotaipi"]);
                    ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).PrevisaoIcms = Convert.ToDecimal(dr["aliquotaicms"]);
                    ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).PrevisaoAliquotaII = Convert.ToDecimal(dr["aliquotaii"]);
                    ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).PrevisaoIpi = Convert.ToDecimal(dr["ipi"]);
                    ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).PrevisaoBaseCalculoIcms = Convert.ToDecimal(dr["bcicms"]);
                    ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).PrevisaoIcms = Convert.ToDecimal(dr["icms"]);
                    ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).PrevisaoAliquotaCofins = Convert.ToDecimal(dr["aliquotacofins"]);
                    ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).PrevisaoCofins = Convert.ToDecimal(dr["cofins"]);
                    ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).PrevisaoBaseCalculoCofins = Convert.ToDecimal(dr["bccofins"]);
                    ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).PrevisaoPis = Convert.ToDecimal(dr["pis"]);
                    ((clsPedidoVendaProduto)objPedidoVenda.PedidoVendaProduto[l]).SituacaoTributaria = Convert.ToDecimal(dr["sttributaria"]);
                }

                // The order totals come from whichever run was last, so with the second run they
                // reflect the reduced prices. ValorTotal is the tax engine's note total and, for
                // these two companies, is not replaced by Order.Total afterwards.
                objPedidoVenda.ValorFundoPobreza = totalFCP;
                objPedidoVenda.ValorIPI = totalIPI;
                objPedidoVenda.ValorPrevisaoICMS = totalICMS;
                objPedidoVenda.ValorPrevisaoICMSST = totalSt;
                objPedidoVenda.ValorTotal = vlTotalNota;
            }
            #endregion


            objPedidoVenda.codigoPedidoVendaSite = this.Order.Id;
            objPedidoVenda.CodigoUsuario = codigoUsuario;
            objPedidoVenda.DolarFaturamento = Negocio.clsPedidoVenda.eDolar.Especial;
            objPedidoVenda.ValorDolarFaturamento = 1.0000m;
            objPedidoVenda.CodigoTransportadora = codigoTransportadora;

            // Marketplace CNPJ and store name come from the first marketplace entry only.
            if (this.Order.MarketplaceOrder != null && this.Order.MarketplaceOrder.Count > 0)
            {
                objPedidoVenda.CnpjMarketplace = Convert.ToString(this.Order.MarketplaceOrder[0].MarketplaceOrder.MarketplaceDocument);
                objPedidoVenda.LojaMarketplace = Convert.ToString(this.Order.MarketplaceOrder[0].MarketplaceOrder.MarketplaceSallerName);
            }

            objPedidoVenda.CodigoCliente = Convert.ToInt32(cdCliente);

            // The estimated date is tested through its string form. When it is empty, the delivery
            // date is now plus the configured days, or plus 3 days when that parameter is
            // int.MinValue.
            if (!string.IsNullOrEmpty(Order.EstimatedDeliveryDate.ToString()))
            {
                objPedidoVenda.DataEntrega = Convert.ToDateTime(Order.EstimatedDeliveryDate);
            }
            else
            {
                objPedidoVenda.DataEntrega = DateTime.Now.AddDays(objParametros.quantidadeDiasCalculoEntrega == int.MinValue ? 3 : objParametros.quantidadeDiasCalculoEntrega);
            }

            objPedidoVenda.ValorFrete = Order.ShipmentValue;

            // valor total já definido no cálculo de impostos para essas empresas
            if ((Convert.ToInt32(page.Session["v_admin_empresa_codigo"]) != 286) && (Convert.ToInt32(page.Session["v_admin_empresa_codigo"]) != 300))
            {
                // For other companies the order total is the platform's total as received.
                objPedidoVenda.ValorTotal = Order.Total;
            }

            objPedidoVenda.ObservacaoComercial = this.Order.CustomerNote;
            objPedidoVenda.CodigoCondicaoFaturamento = objParametros.tipoCondicaoFaturamento;

            objPedidoVenda.ObservacaoExecutivo = this.Order.StoreNote;

            // codigopedido stays int.MinValue until the order is inserted near the end, so the
            // billing-condition row built before that holds this value.
            int codigopedido = int.MinValue;

            // With the release flag the order is created with status DisponivelExpedicao and all
            // three release flags true; otherwise it gets status Analise with all three false.
            if (objParametros.liberaPedidoIntegracaoFlag == true)
            {
                objPedidoVenda.StatusPedidoVenda = lormero.Negocio.clsPedidoVenda.eStatusPedidoVenda.DisponivelExpedicao;
                objPedidoVenda.Liberado = true;
                objPedidoVenda.LiberadoComercial = true;
                objPedidoVenda.LiberadoFinanceiro = true;
            }
            else
            {
                objPedidoVenda.StatusPedidoVenda = lormero.Negocio.clsPedidoVenda.eStatusPedidoVenda.Analise;
                objPedidoVenda.Liberado = false;
                objPedidoVenda.LiberadoComercial = false;
                objPedidoVenda.LiberadoFinanceiro = false;
            }

            //plataforma Integaração na tabela de pedido de venda
            objPedidoVenda.codigoPlataformaIntegracao = codigoIntegracao;

            //gravar descrição para identificar pedido na observação.. foi efetuado compra de qual trancrição do pedido e-commerce.....
            objPedidoVenda.ObservacaoComercial = "Pedido e-commerce: " + this.Order.Id;
            // The commercial note starts with the platform order id and then grows in this order:
            // shipment method, customer note, coupon code, coupon value and, further down, the
            // tracking code. Example: order 123 with shipment X and coupon C worth 5 reads "Pedido
            // e-commerce: 123 Forma Entrega: X Cupom de Desconto: C Valor: 5".
            if (!string.IsNullOrEmpty(Order.Shipment))
            {
                objPedidoVenda.ObservacaoComercial += " Forma Entrega: " + Order.Shipment;
            }
            if (!string.IsNullOrEmpty(Order.CustomerNote))
            {
                objPedidoVenda.ObservacaoComercial += " " + Order.CustomerNote;
            }

            if (Order.Coupon != null)
            {
                if (Order.Coupon.code != null)
                {
                    objPedidoVenda.ObservacaoComercial += " " + "Cupom de Desconto: " + Order.Coupon.code;
                }
                if (Order.Coupon.discount != null)
                {
                    objPedidoVenda.ObservacaoComercial += " Valor: " + Order.Coupon.discount.ToString();
                }
            }

            objPedidoVenda.CodigoDestinacao = 1;
            int cdcentrocusto = int.MinValue;

            // Address codes are assigned only when found, so a code that was not resolved leaves
            // the order's field at whatever value it already holds; billing falls back to
            // delivery, as when the codes were resolved.
            if (cdEnderecoFaturamentoCliente != int.MinValue)
            {
                objPedidoVenda.CodigoEnderecoCliente = cdEnderecoFaturamentoCliente;
            }
            if (cdEnderecoEntregaCliente != int.MinValue)
            {
                objPedidoVenda.CodigoEnderecoEntrega = cdEnderecoEntregaCliente;
            }

            if (cdEnderecoFaturamentoCliente == int.MinValue && cdEnderecoEntregaCliente != int.MinValue)
            {
                objPedidoVenda.CodigoEnderecoCliente = cdEnderecoEntregaCliente;
            }

            // The contact and phone codes may still be int.MinValue when no contact or phone code
            // was found; they are passed on as they are.
            objPedidoVenda.CodigoPessoa = cdPessoa;
            objPedidoVenda.CodigoTelefone = cdPessoaTelefone;

            // verifica se o cadastro do centro custo é informado pela loja origem order.PointSale com o nome da loja, a empresa precisa ter o centro custo  cadastro corretamente
            // configuração do estou informa qual o nome do centro custo pai a ser considerado
            if (objParametros.infoLojaOrigemFlag == true)
            {
                // The cost center is resolved only with the store-origin flag on and a parent cost
                // center configured. The order's PointSale text is searched as a child of that
                // parent, and a child not found is inserted and searched again. cdcentrocusto
                // stays int.MinValue when PointSale is empty.
                if (objParametros.centroCustoPaiCodigo != int.MinValue)
                {
                    Negocio.clsCentroCusto objCC = new Negocio.clsCentroCusto();
                    var descPDV = this.Order.PointSale;
                    // busca o centro custo filho passando o descritivo
                    if (!string.IsNullOrEmpty(descPDV))
                    {
                        objCC.IDCentroCustoPai = objParametros.centroCustoPaiCodigo;
                        objCC.Descricao = descPDV;

                        DataSet dsCC = new DataSet();
                        dsCC = objCC.Pesquisar();

                        // The search result is expected to hold a first table, and only its first
                        // row is read.
                        if (dsCC.Tables[0].Rows.Count > 0)
                        {
                            cdcentrocusto = Convert.ToInt32(dsCC.Tables[0].Rows[0]["cd_centro_custo"]);
                        }
                        else
                        {
                            // solicitado pela vendas que não há necessidade de pagar o desempenho de comissão.....
                            // entao se é gerado o centro custo automatico.
                            objCC.IDCentroCustoPai = objParametros.centroCustoPaiCodigo;
                            objCC.Descricao = descPDV;
                            objCC.CodigoUsuario = codigoUsuario;
                            objCC.Inserir();
                            dsCC = objCC.Pesquisar();
                            // After the insert the child is searched again with the same parent
                            // and description, and the first row's code is taken.
                            cdcentrocusto = Convert.ToInt32(dsCC.Tables[0].Rows[0]["cd_centro_custo"]);
                        }
                    }
                }
            }

            clsBancoTipoDocumento objBancoTipoDocumento = new clsBancoTipoDocumento();

            DataTable tbResultadoTipoDocumento = objBancoTipoDocumento.Pesquisar().Tables[0];

            #region [ PAGAMENTO ]

            if (tbResultadoTipoDocumento.Rows.Count > 0)
            {
                // Each document-type row is compared with the order's PaymentMethod by exact text.
                // A match sets that document and stops the loop. Every non-matching row sets the
                // parameter defaults, so with no match the defaults remain, and an empty table
                // gives the same defaults.
                for (int i = 0; i < tbResultadoTipoDocumento.Rows.Count; i++)
                {
                    if (this.Order.PaymentMethod == (string)tbResultadoTipoDocumento.Rows[i]["ds_tipo_documento"])
                    {
                        objPedidoVenda.CodigoTipoDocumento = (int)tbResultadoTipoDocumento.Rows[i]["cd_tipo_documento"];
                        objPedidoVenda.DescricaoTipoDocumento = (string)tbResultadoTipoDocumento.Rows[i]["ds_tipo_documento"];
                        break;
                    }
                    else
                    {
                        objPedidoVenda.CodigoTipoDocumento = objParametros.tipoDocumentoLormeroCodigo;
                        objPedidoVenda.DescricaoTipoDocumento = objParametros.tipoDocumentoLormeroDescricao;
                    }
                }
            }
            else
            {
                objPedidoVenda.CodigoTipoDocumento = objParametros.tipoDocumentoLormeroCodigo;
                objPedidoVenda.DescricaoTipoDocumento = objParametros.tipoDocumentoLormeroDescricao;
            }


            // With multiple billing conditions allowed, one condition row covers the whole order
            // total with the chosen document type. ValorTotal must already be final here, which is
            // why the tax step and the total assignment run earlier.
            if (objConfiguracaoSistema.PermiteMultiplasCodicacaoFaturamentoPV)
            {
                DataTable tb = new DataTable();
                tb.Columns.Add("cd_pedido_venda", typeof(Int32));
                tb.Columns.Add("cd_condicao_faturamento", typeof(Int32));
                tb.Columns.Add("ds_condicao_faturamento", typeof(String));
                tb.Columns.Add("cd_tipo_documento", typeof(Int32));
                tb.Columns.Add("ds_tipo_documento", typeof(String));
                tb.Columns.Add("vlr_condicao_faturamento", typeof(Decimal));
                tb.Columns.Add("cd_pedido_venda_condicao_faturamento", typeof(Int32));
                DataRow dr = tb.NewRow();
                dr["cd_pedido_venda"] = codigopedido;
                dr["cd_condicao_faturamento"] = objParametros.tipoCondicaoFaturamento;
                dr["ds_condicao_faturamento"] = objParametros.tipoDsCondicaoFaturamento;
                dr["cd_tipo_documento"] = objPedidoVenda.CodigoTipoDocumento;
                dr["ds_tipo_documento"] = objPedidoVenda.DescricaoTipoDocumento;
                dr["vlr_condicao_faturamento"] = objPedidoVenda.ValorTotal;
                dr["cd_pedido_venda_condicao_faturamento"] = int.MinValue;
                tb.Rows.Add(dr);
                objPedidoVenda.CondicoesFaturamento = tb;
            }

            #endregion [ PAGAMENTO ]

            // With the store-origin flag the resolved PointSale cost center is used, even when it
            // stayed int.MinValue; otherwise the fixed cost center from the parameters is used.
            objPedidoVenda.CodigoCentroCustoPdv = objParametros.infoLojaOrigemFlag == true ? cdcentrocusto : objParametros.centroCustoCodigo;
            objPedidoVenda.CodigoExecutivoConta = objParametros.executivoVendasCodigo;

            if (!string.IsNullOrEmpty(Order.SendingCode))
            {
                objPedidoVenda.ObservacaoComercial += " Codigo de rastreio: " + Order.SendingCode;
            }

            objPedidoVenda.TipoFrete = 1;
            // The order is written with its lines and any tax forecasts, and the returned code
            // becomes the document number "PV" plus that code on every financial entry below.
            codigopedido = objPedidoVenda.Inserir(codigoUsuario);

            #region   [ CONTAS A RECEBER]

            decimal sum = 0.0M;

            // A receivable is created only when the parameters ask for it. Its value is the order
            // total, and its bank falls back to the system's e-commerce bank when the parameter is
            // int.MinValue.
            if (objParametros.contaReceberLancadoIntegracao)
            {
                Negocio.clsContaReceber obj = new Negocio.clsContaReceber();
                obj.CodigoCliente = cdCliente;
                obj.ValorTotal = objPedidoVenda.ValorTotal;
                obj.DataEmissao = Order.Date;
                obj.DataDespesa = Order.Date;
                obj.CodigoTipoDocumento = objParametros.tipoDocumentoLormeroCodigo;
                obj.NumeroDocumento = "PV" + codigopedido;
                obj.CentroCusto = objParametros.infoLojaOrigemFlag == true ? cdcentrocusto : objParametros.centroCustoCodigo;
                obj.Banco = objParametros.bancoContaReceber == int.MinValue ? objConfiguracaoSistema.BancoPadrãoEcommerce : objParametros.bancoContaReceber;

                // The accounting account falls back to the configured e-commerce account when the
                // parameter is int.MinValue.
                if (objParametros.contaContabilCodigo != int.MinValue)
                {
                    obj.CodigoContaContabil = objParametros.contaContabilCodigo;
                }
                else
                {
                    obj.CodigoContaContabil = objConfiguracaoSistema.CodigoContaContabilEcommerce;
                }
                obj.Observacao = "Ref. ped. ecommerce:" + this.Order.Id;


                #region "FORMA PAGAMENTOS"

                // One installment is created per platform payment, each holding the order total
                // split evenly and rounded to two places. Example: total 100 with three payments
                // gives three installments of 33.33. With no payments the loop does not run and no
                // division takes place.
                foreach (var pagamento in this.Order.Payment)
                {
                    // sum collects the payment values that the fee payable further down subtracts
                    // from the order total.
                    sum += pagamento.Payment.Value;

                    Negocio.clsContaReceberVencimento objveda = new Negocio.clsContaReceberVencimento();
                    objveda.CodigoBanco = objConfiguracaoSistema.BancoPadrãoEcommerce;
                    objveda.CodigoTipoDocumento = objParametros.tipoDocumentoLormeroCodigo;
                    objveda.DataParcela = pagamento.Payment.Date;
                    objveda.ValorParcela = Convert.ToDecimal(Math.Round(objPedidoVenda.ValorTotal / this.Order.Payment.Count, 2));

                    // When receivables are marked settled, each installment is recorded as
                    // received on the payment date, with that payment's own value as the amount
                    // received.
                    if (objParametros.contasReceberLiquidado == true)
                    {
                        objveda.DataRecebimento = pagamento.Payment.Date;
                        objveda.ValorRecebido = pagamento.Payment.Value;
                        objveda.Recebido = true;
                    }

                    obj.ContaReceberVencimento.Add(objveda);

                }

                #endregion "FORMA PAGAMENTOS"

                obj.Inserir(codigoUsuario);

            }
            #endregion

            #region   [ CONTAS A PAGAR]

            // valorComprasReceber is the order total minus the sum of platform payments. When
            // receivables are not created, sum is taken from the platform payments here. Example:
            // total 100 and payments summing to 96 give a payable of 4.
            if (!objParametros.contaReceberLancadoIntegracao)
            {
                foreach (var pagamento in this.Order.Payment)
                {
                    sum += pagamento.Payment.Value;
                }
            }
            var valorComprasReceber = objPedidoVenda.ValorTotal - sum;

            #region [LANÇA CENTRO CUSTO]

            #region FRETE

            //Conta a pagar frete
            if (this.Order.ShipmentValue > 0 && objParametros.freteContasPagarFlag)
            {
                // A freight payable is created only for a positive shipment value with the freight
                // flag set. It is tied to the resolved carrier and uses the freight document type,
                // account and bank from the parameters.
                Negocio.clsContaPagar objcpfrete = new Negocio.clsContaPagar();
                objcpfrete.CodigoTransportadora = codigoTransportadora;
                objcpfrete.ValorTotal = this.Order.ShipmentValue;
                objcpfrete.DataEmissao = this.Order.Date;
                objcpfrete.DataDespesa = this.Order.Date;

                objcpfrete.CodigoTipoDocumento = objParametros.tipoDocumentoFrete;
                objcpfrete.NumeroDocumento = "PV" + codigopedido;
                // With the store-origin flag the PointSale cost center is used; otherwise the
                // freight cost center from the parameters.
                objcpfrete.CentroCusto = objParametros.infoLojaOrigemFlag == true ? cdcentrocusto : objParametros.freteCentroCustoCodigo;
                objcpfrete.CodigoContaContabil = objParametros.contaContabilFreteCodigo;
                objcpfrete.Observacao = "Ref. ped. ecommerce:" + this.Order.Id;

                Negocio.clsContaPagarVencimento objcpv = new Negocio.clsContaPagarVencimento();
                objcpv.CodigoTipoDocumento = objParametros.tipoDocumentoFrete;
                objcpv.CodigoBanco = objParametros.bancoFrete;
                objcpv.ValorParcela = this.Order.ShipmentValue;
                // The due date is ShipmentDate unless it is exactly the empty string, in which
                // case the order date is used; the same choice sets the payment date when freight
                // is posted as paid.
                if (this.Order.ShipmentDate == string.Empty)
                {
                    objcpv.DataParcela = Convert.ToDateTime(this.Order.Date);
                }
                else
                {
                    objcpv.DataParcela = Convert.ToDateTime(this.Order.ShipmentDate);
                }


                if (objParametros.utilizaFreteLancamentoLiquidado == true)
                {
                    objcpv.ValorPago = this.Order.ShipmentValue;
                    if (this.Order.ShipmentDate == string.Empty)
                    {
                        objcpv.DataPagamento = Convert.ToDateTime(this.Order.Date);
                    }
                    else
                    {
                        objcpv.DataPagamento = Convert.ToDateTime(this.Order.ShipmentDate);
                    }

                    objcpv.Recebido = true;
                }

                objcpfrete.ContaPagarVencimento.Add(objcpv);

                objcpfrete.Inserir(codigoUsuario);
            }

            #endregion FRETE

            #region TARIFA COMPRAS

            //Criar contas a pagar com o valor de tarifa caso tenha para Cartões
            if (valorComprasReceber > 0 && objParametros.LancarTarifaContaPagarAutomatico == true) //valor total da compra menos pagamentos a receber
            {
                // The fee payable covers the difference between the order total and the payments,
                // raised only when that difference is positive and automatic fee posting is on.
                // Example: total 250 with payments of 240 gives a payable of 10, due on the order
                // date.
                Negocio.clsContaPagar objcfp = new Negocio.clsContaPagar();
                objcfp.CodigoFornecedor = codigoFornecedorTarifa;
                objcfp.ValorTotal = valorComprasReceber;
                objcfp.DataEmissao = this.Order.Date;
                objcfp.DataDespesa = this.Order.Date;
                objcfp.CodigoTipoDocumento = objParametros.tipoDocumentoTarifa;
                objcfp.NumeroDocumento = "PV" + codigopedido;
                objcfp.CentroCusto = objParametros.infoLojaOrigemFlag == true ? cdcentrocusto : objParametros.centroCustoTarifa;
                objcfp.CodigoContaContabil = objParametros.contaContabilTarifa;
                objcfp.Observacao = "Ref. ped. ecommerce:" + this.Order.Id;

                Negocio.clsContaPagarVencimento objcpv = new Negocio.clsContaPagarVencimento();
                objcpv.CodigoTipoDocumento = objParametros.tipoDocumentoTarifa;
                objcpv.CodigoBanco = objParametros.bancoFrete;
                objcpv.ValorParcela = valorComprasReceber;
                objcpv.DataParcela = Order.Date;

                // With LancarTarifaLiquidada the fee is recorded as paid in full on the order
                // date.
                if (objParametros.LancarTarifaLiquidada == true)
                {
                    objcpv.ValorPago = valorComprasReceber;
                    objcpv.DataPagamento = Order.Date;
                    objcpv.Recebido = true;
                }

                objcfp.ContaPagarVencimento.Add(objcpv);

                objcfp.Inserir(codigoUsuario);
            }

            #endregion TARIFA COMPRAS

            #endregion [LANÇA CENTRO CUSTO]


            #endregion   [ CONTAS A PAGAR]

            #region [ ATUALIZAR ESTOQUE ]

            // Stock is updated per sold product after all records exist. Each product is searched
            // again with the same two-step search; the not-found exceptions thrown inside are
            // caught by the catch below, so one failed product never stops the update of the
            // others.
            foreach (var pdt in Order.ProductsSold)
            {
                try
                {
                    DataSet dsResultado = new DataSet();
                    Negocio.clsECommerce obj = new Negocio.clsECommerce();

                    obj.CarregaDadosWebService(objParametros.plataformaEcommerce);
                    dsResultado = objProduto.Pesquisar(pdt.ProductsSold.Reference, string.Empty, string.Empty, decimal.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, true, 0, false, 10, 1, string.Empty, int.MinValue, string.Empty, false);

                    if (dsResultado.Tables.Count > 0)
                    {
                        if (dsResultado.Tables[0].Rows.Count == 0)
                        {
                            dsResultado = objProduto.Pesquisar(pdt.ProductsSold.Reference, string.Empty, string.Empty, decimal.MinValue, int.MinValue, int.MinValue, int.MinValue, int.MinValue, true, 0, true, 10, 1, string.Empty, int.MinValue, string.Empty, false);
                            if (dsResultado.Tables.Count > 0)
                            {
                                if (dsResultado.Tables[0].Rows.Count == 0)
                                {
                                    throw new System.Exception("Falha carregando produtos do e-commerce,.produto não encontrado no ERP: " + pdt.ProductsSold.Reference + " Pedido no e-commerce:" + Order.Id);
                                }
                            }
                            else
                            {
                                throw new System.Exception("Falha carregando produtos do e-commerce,.produto não encontrado no ERP: " + pdt.ProductsSold.Reference + " Pedido no e-commerce:" + Order.Id);
                            }
                        }
                    }
                    else
                    {
                        throw new System.Exception("Falha carregando produtos do e-commerce,.produto não encontrado no ERP: " + pdt.ProductsSold.Reference + " Pedido no e-commerce:" + Order.Id);
                    }

                    Root objrootPedido = new Root();
                    // atualizaEstoque receives the inventory code from the parameters and the ERP
                    // product code from the first row of the search.
                    objrootPedido.atualizaEstoque(objParametros.inventarioCodigo, Convert.ToInt32(dsResultado.Tables[0].Rows[0]["cd_produto"]));
                }
                catch(Exception ex)
                {
                    //Registra erro, mantém o fluxo e insere o pedido mesmo se ocorrer falha na atualização do estoque para que todo pedido seja integrado
                    objSystax.RegistraLog("ECOMMERCE TRAY", 2, System.DateTime.Now, "Importação de Pedidos e-Commerce.", "NOK", "Erro ao tentar atualizar o estoque na importação de pedidos", ex.Message, "Numero Código Produto: " + pdt.ProductsSold.Reference);
                }
            }

            #endregion [ ATUALIZAR ESTOQUE ]
            // Exceptions from the financial entries reach the caller and no code is returned,
            // while a failed stock update is only logged.
            return codigopedido;
        }
        #endregion

        #region[ Método para gerar XML de Pedido ]
        /// <summary>
        /// Builds an XML summary of this.Order as text: order values, customer, first active
        /// delivery address, one shipment, items and payments under "dado_pedido", nested in
        /// "dados_pedido" and "xml". Values are written through clsUtil.EscreverAtributo, and the
        /// status values are fixed, so every summary reads as approved and paid whatever the
        /// platform's status.
        /// </summary>
        protected string GerarXml()
        {
            #region "GERA XML COM O RETORNO DA IMPORTACAO DE PEDIDOS"
            StringWriter sw = new StringWriter();

            XmlWriter writer = new XmlTextWriter(sw);

            writer.WriteStartElement("xml");

            writer.WriteStartElement("dados_pedido");
            writer.WriteStartElement("dado_pedido");

            clsUtil.EscreverAtributo(writer, "data_criacao", this.Order.Date);
            // The expiry is the order date plus five days, so Order.Date must be convertible by
            // Convert.ToDateTime.
            clsUtil.EscreverAtributo(writer, "data_expiracao", Convert.ToDateTime(this.Order.Date).AddDays(5));
            clsUtil.EscreverAtributo(writer, "data_modificacao", this.Order.Modified);
            clsUtil.EscreverAtributo(writer, "data_entrega", this.Order.EstimatedDeliveryDate);
            clsUtil.EscreverAtributo(writer, "numero", this.Order.Id);
            clsUtil.EscreverAtributo(writer, "valor_desconto", this.Order.Discount);
            clsUtil.EscreverAtributo(writer, "valor_envio", this.Order.ShipmentValue);
            clsUtil.EscreverAtributo(writer, "valor_subtotal", this.Order.PartialTotal);
            clsUtil.EscreverAtributo(writer, "valor_total", this.Order.Total);
            clsUtil.EscreverAtributo(writer, "aprovado", 1);
            clsUtil.EscreverAtributo(writer, "codigo", "PEDIDO PAGO");
            clsUtil.EscreverAtributo(writer, "nome", "PEDIDO PAGO");

            writer.WriteStartElement("cliente");
            clsUtil.EscreverAtributo(writer, "cnpj", this.Order.Customer.Cnpj);
            clsUtil.EscreverAtributo(writer, "cpf", this.Order.Customer.Cpf);
            clsUtil.EscreverAtributo(writer, "email", this.Order.Customer.Email);
            clsUtil.EscreverAtributo(writer, "nome", this.Order.Customer.Name);
            clsUtil.EscreverAtributo(writer, "razao_social", this.Order.Customer.Name);
            clsUtil.EscreverAtributo(writer, "sexo", this.Order.Customer.Gender);
            clsUtil.EscreverAtributo(writer, "telefone_celular", this.Order.Customer.Cellphone);
            clsUtil.EscreverAtributo(writer, "telefone_principal", this.Order.Customer.Phone);
            writer.WriteEndElement();

            foreach (var cstAddress in this.Order.Customer.CustomerAddresses)
            {
                // Somente enviar SE endereco ativo = 1 e tipo entrega = 1
                if (cstAddress.CustomerAddress.Active == "1" && cstAddress.CustomerAddress.Type == "1")
                {
                    writer.WriteStartElement("endereco_entrega");
                    clsUtil.EscreverAtributo(writer, "bairro", cstAddress.CustomerAddress.Neighborhood);
                    clsUtil.EscreverAtributo(writer, "cep", cstAddress.CustomerAddress.ZipCode.Replace("-", ""));
                    clsUtil.EscreverAtributo(writer, "cidade", cstAddress.CustomerAddress.City);
                    clsUtil.EscreverAtributo(writer, "cnpj", this.Order.Customer.Cnpj);
                    clsUtil.EscreverAtributo(writer, "complemento", cstAddress.CustomerAddress.Complement);
                    clsUtil.EscreverAtributo(writer, "cpf", this.Order.Customer.Cpf);
                    clsUtil.EscreverAtributo(writer, "endereco", cstAddress.CustomerAddress.Address);
                    clsUtil.EscreverAtributo(writer, "estado", cstAddress.CustomerAddress.State);
                    clsUtil.EscreverAtributo(writer, "nome", this.Order.Customer.Name);
                    clsUtil.EscreverAtributo(writer, "numero", cstAddress.CustomerAddress.Number);
                    clsUtil.EscreverAtributo(writer, "pais", cstAddress.CustomerAddress.Country);
                    clsUtil.EscreverAtributo(writer, "razao_social", this.Order.Customer.Name);
                    clsUtil.EscreverAtributo(writer, "rg", this.Order.Customer.Rg);
                    clsUtil.EscreverAtributo(writer, "tipo", 1);
                    writer.WriteEndElement();
                    break;
                }
            }

            writer.WriteStartElement("envios");
            writer.WriteStartElement("envio");

            clsUtil.EscreverAtributo(writer, "data_criacao", this.Order.Date);
            clsUtil.EscreverAtributo(writer, "data_modificacao", this.Order.Modified);
            // forma_envio uses ShipmentIntegrator unless it is exactly the empty string, in which
            // case Shipment is written instead.
            clsUtil.EscreverAtributo(writer, "forma_envio", (this.Order.ShipmentIntegrator == string.Empty ? this.Order.Shipment : this.Order.ShipmentIntegrator));
            clsUtil.EscreverAtributo(writer, "prazo", this.Order.EstimatedDeliveryDate);
            clsUtil.EscreverAtributo(writer, "valor", this.Order.ShipmentValue);
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("itens");

            foreach (var pdt in Order.ProductsSold)
            {
                writer.WriteStartElement("item");

                clsUtil.EscreverAtributo(writer, "altura", pdt.ProductsSold.Height);
                clsUtil.EscreverAtributo(writer, "id", pdt.ProductsSold.Id);
                clsUtil.EscreverAtributo(writer, "largura", pdt.ProductsSold.Width);
                // Each item needs at least one category, since the first category's name is
                // written as the line; an empty collection fails on index 0.
                clsUtil.EscreverAtributo(writer, "linha", pdt.ProductsSold.Category[0].Name);
                clsUtil.EscreverAtributo(writer, "nome", pdt.ProductsSold.OriginalName);
                clsUtil.EscreverAtributo(writer, "pedido", Order.Id);
                clsUtil.EscreverAtributo(writer, "peso", pdt.ProductsSold.Weight);
                clsUtil.EscreverAtributo(writer, "preco_cheio", pdt.ProductsSold.OriginalPrice);
                clsUtil.EscreverAtributo(writer, "preco_custo", pdt.ProductsSold.CostPrice);
                // The sale price is written for the promotional, subtotal and sale fields alike;
                // the subtotal is not multiplied by the quantity.
                clsUtil.EscreverAtributo(writer, "preco_promocional", pdt.ProductsSold.Price);
                clsUtil.EscreverAtributo(writer, "preco_subtotal", pdt.ProductsSold.Price);
                clsUtil.EscreverAtributo(writer, "preco_venda", pdt.ProductsSold.Price);
                clsUtil.EscreverAtributo(writer, "produto", pdt.ProductsSold.Reference);
                clsUtil.EscreverAtributo(writer, "profundidade", pdt.ProductsSold.Length);
                clsUtil.EscreverAtributo(writer, "quantidade", pdt.ProductsSold.Quantity);
                clsUtil.EscreverAtributo(writer, "sku", pdt.ProductsSold.Reference);
                clsUtil.EscreverAtributo(writer, "tipo", 0);

                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteStartElement("pagamentos");

            // Each payment writes its method under codigo, bandeira and nome_pagamento, and its
            // value under both valor and valor_pago.
            foreach (var pagamento in this.Order.Payment)
            {
                writer.WriteStartElement("pagamento");
                clsUtil.EscreverAtributo(writer, "codigo", pagamento.Payment.Method);
                clsUtil.EscreverAtributo(writer, "pagamento_banco", pagamento.Payment.PaymentPlace);
                clsUtil.EscreverAtributo(writer, "valor", pagamento.Payment.Value);
                clsUtil.EscreverAtributo(writer, "valor_pago", pagamento.Payment.Value);
                clsUtil.EscreverAtributo(writer, "bandeira", pagamento.Payment.Method);
                clsUtil.EscreverAtributo(writer, "nome_pagamento", pagamento.Payment.Method);
                writer.WriteEndElement();
            }

            // These four ends close pagamentos, dado_pedido, dados_pedido and xml in that order;
            // the count must match the elements still open above.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.Close();

            // sw is read after Close, so the writer's buffered output has been flushed into it
            // before the text is taken.
            string xml = sw.ToString();

            return xml;
            #endregion
        }
        #endregion
    }
}
