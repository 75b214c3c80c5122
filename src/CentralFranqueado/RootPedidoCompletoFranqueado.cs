/*
 * Turns one deserialized remote order into a saved sales order in three phases. First each item is
 * matched to a product by code, with the description choosing among several matches, and priced;
 * unmatched items abort with one exception listing them. Next the client is found by the
 * franchisee's name, and its addresses supply the billing and delivery address, contact person and
 * phone. Finally the header is filled from fixed values and the e-commerce parameters and saved.
 * When the parameters ask for it, a receivable with one installment for the same total is then
 * created.
 */
using System;
using System.Data;
using lormero.Negocio;
using lormero.Negocio.Segmento.Terceirista;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.CentralFranqueado
{
    public class RootPedidoCompletoFranqueado : clsBase
    {
        /// <summary>
        /// Returns the code from objPedido.Inserir. It throws before any save call when a product,
        /// the client or a required lookup row is missing.
        /// </summary>
        public int Inserir(int codigoUsuario, Root pedido, clsParametrosEcommerce objParametros, int codigoIntegracao)
        {
            clsConfiguracaoSistema cfg = clsStaticConfiguracaoSistema.objConfig;

            lormero.Negocio.Segmento.Terceirista.clsPedidoVenda objPedido = new lormero.Negocio.Segmento.Terceirista.clsPedidoVenda();

            // Gathers the text of each unmatched item so that one exception can name them all.
            string strErro = string.Empty;
            foreach (ItemPedido item in pedido.ItensPedido)
            {
                lormero.Negocio.Segmento.Terceirista.clsPedidoVendaProduto pedidoVendaProduto = new lormero.Negocio.Segmento.Terceirista.clsPedidoVendaProduto();
                lormero.Negocio.Segmento.Terceirista.clsProduto objProduto = new lormero.Negocio.Segmento.Terceirista.clsProduto();

                DataTable dtbProduto = new DataTable();
                clsProduto objPesquisaProduto = new clsProduto();

                // Searches products by the item code; more than one row means the code alone is
                // ambiguous, so the description decides.
                dtbProduto = objPesquisaProduto.Pesquisar(item.Codigo, string.Empty, decimal.MinValue, true, int.MinValue, int.MinValue);
                if (dtbProduto.Rows.Count > 0)
                {
                    if (dtbProduto.Rows.Count > 1)
                    {
                        // Single quotes in the description are doubled so the DataTable filter
                        // expression stays well formed, and a null description compares as empty
                        // text. Only the first matching row is used.
                        DataRow[] dr = dtbProduto.Select("ds_produto = '" + (item.DescricaoProduto ?? string.Empty).Replace("'", "''") + "'");
                        if (dr.Length > 0)
                        {
                            objProduto.Carregar(Convert.ToInt32(dr[0]["cd_produto"]));
                            pedidoVendaProduto.Produto.CodigoProduto = Convert.ToInt32(dr[0]["cd_produto"]);
                            pedidoVendaProduto.Produto.NumeroCodigoProduto = dr[0]["nr_codigo_produto"].ToString();
                            pedidoVendaProduto.Produto.NomeProduto = dr[0]["ds_produto"].ToString();
                            pedidoVendaProduto.CodigoProdutoKit = Convert.ToInt32(dr[0]["cd_produto"]);
                            pedidoVendaProduto.Quantidade = item.QuantidadeProdutos;
                            pedidoVendaProduto.ValorUnitario = item.ValorUnitario;
                            // The line value is unit price times quantity, e.g. 3 units at 12.50
                            // give 37.50. ValorCustoTotal is set to this same value, while Custo
                            // takes the loaded product's ValorCustoTotal.
                            pedidoVendaProduto.ValorProduto = Convert.ToDecimal(pedidoVendaProduto.ValorUnitario * pedidoVendaProduto.Quantidade);
                            pedidoVendaProduto.Brinde = false;
                            pedidoVendaProduto.Custo = objProduto.ValorCustoTotal;
                            pedidoVendaProduto.ValorCustoTotal = pedidoVendaProduto.ValorProduto;
                            objPedido.PedidoVendaProduto.Add(pedidoVendaProduto);
                        }
                        else
                        {
                            strErro += item.DescricaoProduto + " , ";
                            // Leaves the item loop at the first description mismatch, so later
                            // items are neither priced nor listed; the recorded text then triggers
                            // the exception below.
                            break;
                        }
                    }
                    else
                    {
                        // With a single match, the line is built with the same steps as above,
                        // taken from the only row.
                        objProduto.Carregar(Convert.ToInt32(dtbProduto.Rows[0]["cd_produto"]));
                        pedidoVendaProduto.Produto.CodigoProduto = Convert.ToInt32(dtbProduto.Rows[0]["cd_produto"]);
                        pedidoVendaProduto.Produto.NumeroCodigoProduto = dtbProduto.Rows[0]["nr_codigo_produto"].ToString();
                        pedidoVendaProduto.Produto.NomeProduto = dtbProduto.Rows[0]["ds_produto"].ToString();
                        pedidoVendaProduto.CodigoProdutoKit = Convert.ToInt32(dtbProduto.Rows[0]["cd_produto"]);
                        pedidoVendaProduto.Quantidade = item.QuantidadeProdutos;
                        pedidoVendaProduto.ValorUnitario = item.ValorUnitario;
                        pedidoVendaProduto.ValorProduto = Convert.ToDecimal(pedidoVendaProduto.ValorUnitario * pedidoVendaProduto.Quantidade);
                        pedidoVendaProduto.Brinde = false;
                        pedidoVendaProduto.Custo = objProduto.ValorCustoTotal;
                        pedidoVendaProduto.ValorCustoTotal = pedidoVendaProduto.ValorProduto;

                        objPedido.PedidoVendaProduto.Add(pedidoVendaProduto);
                    }
                }
                else
                {
                    // No product exists for this code, so the code and description are recorded
                    // and the loop continues.
                    strErro += item.Codigo + " " + item.DescricaoProduto + " , ";
                }
            }

            if (strErro != string.Empty)
            {
                // The message lists the gathered entries upper-cased, each followed by " , ", then
                // the remote order number.
                throw new Exception("FALHA CARREGANDO PRODUTOS DO E-COMMERCE, PRODUTO(S) NÃO ENCONTRADO(S) NO ERP: " + strErro.ToUpper()
                    + " PEDIDO NO E-COMMERCE: " + pedido.Codigo + ".<br>");

            }


            //CLIENTE INFO

            clsCliente objCliente = new clsCliente();
            DataSet dst = new DataSet();
            Int32 cdClienteCFOP = int.MinValue;
            Int32 cdEndereco = int.MinValue;
            Int32 cdEnderecoCliente = int.MinValue;
            Int32 cdPessoa = int.MinValue;
            Int32 cdTelefone = int.MinValue;

            // Searches clients by the franchisee's name; the first row is taken, so clients
            // sharing a name resolve to whichever the search returns first.
            dst = objCliente.Pesquisar(int.MinValue, string.Empty, pedido.Franqueado.Nome, string.Empty, string.Empty, string.Empty, int.MinValue, false);
            if (dst.Tables.Count > 0)
            {
                if (dst.Tables[0].Rows.Count > 0)
                {
                    // cdClienteCFOP is kept for the receivable. carregar must run before the
                    // address loop, which reads objCliente's addresses, billing terms and account
                    // executives.
                    cdClienteCFOP = Convert.ToInt32(dst.Tables[0].Rows[0]["cd_cliente"]);
                    objCliente.carregar(cdClienteCFOP);
                }
                else
                {
                    // A missing table and an empty table both raise the same not-found exception,
                    // carrying the name and the order number.
                    throw new Exception("Falha carregando Cliente/Franqueado do e-commerce, cliente/franqueado(s) não encontrado(s) no ERP. Nome do cliente/franqueado: " + pedido.Franqueado.Nome+ ". Pedido no e-commerce: " + pedido.Codigo + ".<br");
                }
            }
            else
            {
                throw new Exception("Falha carregando Cliente/Franqueado do e-commerce, cliente/franqueado(s) não encontrado(s) no ERP. Nome do cliente/franqueado: " + pedido.Franqueado.Nome + ". Pedido no e-commerce: " + pedido.Codigo + ".<br");
            }


            // Scans every address. The one whose type equals the delivery parameter sets the
            // delivery address, and the billing type sets the client address plus its first person
            // and that person's first phone. Later matches overwrite earlier ones.
            for (int iEndereco = 0; iEndereco < objCliente.Endereco.Count; iEndereco++)
            {
                clsEndereco endereco = (clsEndereco)objCliente.Endereco[iEndereco];
                if (endereco.TipoEndereco == objParametros.tipoEnderecoEntregaCodigo)
                {
                    cdEndereco = endereco.Codigo;
                }
                if (endereco.TipoEndereco == objParametros.tipoEnderecoFaturamentoCodigo)
                {
                    cdEnderecoCliente = endereco.Codigo;
                    if (((clsEndereco)objCliente.Endereco[iEndereco]).Pessoas.Count > 0)
                    {
                        cdPessoa = ((clsPessoa)((clsEndereco)objCliente.Endereco[iEndereco]).Pessoas[0]).CodigoPessoa;
                        if (((clsPessoa)((clsEndereco)objCliente.Endereco[iEndereco]).Pessoas[0]).Telefones.Count > 0)
                        {
                            cdTelefone = ((clsTelefone)((clsPessoa)((clsEndereco)objCliente.Endereco[iEndereco]).Pessoas[0]).Telefones[0]).CodigoTelefone;
                        }
                    }
                }
            }

            // Fallback for when no billing address supplied a person. Walks all addresses and
            // their people, keeping the latest person, until one has a phone code other than
            // int.MinValue. E.g. address A with person P1 and no phones, then address B with
            // person P2 and phone T, ends with P2 and T.
            if (cdPessoa == int.MinValue)
            {
                for (int iEndereco = 0; iEndereco < objCliente.Endereco.Count; iEndereco++)
                {
                    if (((clsEndereco)objCliente.Endereco[iEndereco]).Pessoas.Count > 0)
                    {
                        for (int iPessoa = 0; iPessoa < ((clsEndereco)objCliente.Endereco[iEndereco]).Pessoas.Count; iPessoa++)
                        {
                            cdPessoa = ((clsPessoa)((clsEndereco)objCliente.Endereco[iEndereco]).Pessoas[iPessoa]).CodigoPessoa;
                            for (int iTelefone = 0; iTelefone < ((clsPessoa)((clsEndereco)objCliente.Endereco[iEndereco]).Pessoas[iPessoa]).Telefones.Count; iTelefone++)
                            {
                                if (((clsTelefone)((clsPessoa)((clsEndereco)objCliente.Endereco[iEndereco]).Pessoas[iPessoa]).Telefones[iTelefone]).CodigoTelefone != int.MinValue)
                                {
                                    cdTelefone = ((clsTelefone)((clsPessoa)((clsEndereco)objCliente.Endereco[iEndereco]).Pessoas[iPessoa]).Telefones[iTelefone]).CodigoTelefone;
                                    break;
                                }
                            }
                            if (cdTelefone != int.MinValue)
                            {
                                break;
                            }
                        }
                        if (cdTelefone != int.MinValue)
                        {
                            break;
                        }
                    }
                }
            }

            //PEDIDO INFO

            objPedido.codigoPedidoVendaSite = pedido.Codigo.ToString();
            // The remote order number serves as both the site order code and the purchase order.
            objPedido.OrdemCompra = objPedido.codigoPedidoVendaSite;
            objPedido.CodigoUsuario = codigoUsuario;

            objPedido.DolarFaturamento = clsPedidoVenda.eDolar.Especial;
            objPedido.ValorDolarFaturamento = 1m;
            objPedido.CodigoCliente = objCliente.Codigo;
            objPedido.DataEntrega = DateTime.Now;
            decimal vlrTotal = 0;
            // The total is the sum of each line's ValorProduto converted through its string form,
            // e.g. lines of 37.50 and 10.00 give 47.50.
            for (int i = 0; i < objPedido.PedidoVendaProduto.Count; i++)
            {
                vlrTotal += Convert.ToDecimal(((clsPedidoVendaProduto)objPedido.PedidoVendaProduto[i]).ValorProduto.ToString());
            }
            objPedido.ValorTotal = vlrTotal;
            // A delivery note is kept only when present, prefixed in the commercial note.
            if (!String.IsNullOrEmpty(pedido.ObservacaoEntrega))
            {
                objPedido.ObservacaoComercial = "Pedido Franqueado: "+ pedido.ObservacaoEntrega;
            }

            // New orders start in Analise with every release flag off.
            objPedido.StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.Analise;
            objPedido.Liberado = false;
            objPedido.LiberadoComercial = false;
            objPedido.LiberadoFinanceiro = false;
            objPedido.TipoFrete = 1;

            objPedido.CodigoDestinacao = 1;
            // The billing address fills the client address. When only a delivery address exists,
            // it fills both, and when neither exists both are left unset.
            if (cdEnderecoCliente != int.MinValue)
            {
                objPedido.CodigoEnderecoCliente = cdEnderecoCliente;
            }
            if (cdEndereco != int.MinValue)
            {
                objPedido.CodigoEnderecoEntrega = cdEndereco;
            }
            if (cdEnderecoCliente == int.MinValue && cdEndereco != int.MinValue)
            {
                objPedido.CodigoEnderecoCliente = cdEndereco;
            }
            // Person and phone remain int.MinValue when no person or phone was found.
            objPedido.CodigoPessoa = cdPessoa;
            objPedido.CodigoTelefone = cdTelefone;

            clsBancoTipoDocumento objBancoTipoDocumento = new clsBancoTipoDocumento();
            DataTable tipoDocumentos = objBancoTipoDocumento.Pesquisar().Tables[0];
            objPedido.CodigoTipoDocumento = objParametros.tipoDocumentoEcommerceCodigo;
            // Looks up the configured document type's description; the [0] index throws if that
            // code is missing from the table.
            objPedido.DescricaoTipoDocumento = tipoDocumentos.Select("cd_tipo_documento = '" + objParametros.tipoDocumentoEcommerceCodigo.ToString() + "'")[0]["ds_tipo_documento"].ToString();

            objPedido.CodigoCentroCustoPdv = objParametros.centroCustoCodigo;
            // int.MinValue means no executive was configured, so the client's first account
            // executive row is used instead; that throws if the client has none.
            if (objParametros.executivoVendasCodigo != int.MinValue)
            {
                objPedido.CodigoExecutivoConta = objParametros.executivoVendasCodigo;
            }
            else
            {
                objPedido.CodigoExecutivoConta = Convert.ToInt32(objCliente.ExecutivosConta.Rows[0]["cd_executivo_conta"].ToString());
            }
            objPedido.CodigoCondicaoFaturamento = objCliente.CondicaoFaturamento;
            objPedido.codigoPlataformaIntegracao = codigoIntegracao;

            // The order is saved here; everything after this concerns only the optional
            // receivable.
            int cdPedidoVenda = objPedido.Inserir(codigoUsuario);

            // The receivable carries the order total, a document number of "PV" plus the saved
            // order code, and a single installment for the full amount.
            if(objParametros.contaReceberLancadoIntegracao == true)
            {
                clsContaReceber objContaReceber = new clsContaReceber();

                objContaReceber.CodigoCliente = cdClienteCFOP;
                objContaReceber.ValorTotal = objPedido.ValorTotal;
                objContaReceber.NumeroDocumento = "PV" + objPedido.CodigoPedidoVenda.ToString();
                objContaReceber.Observacao = "Ref. ped. ecommerce: " + pedido.Codigo.ToString();
                objContaReceber.DataEmissao = DateTime.Now;
                objContaReceber.DataDespesa = DateTime.Now;
                objContaReceber.CodigoTipoDocumento = objParametros.tipoDocumentoLormeroCodigo;
                objContaReceber.CentroCusto = objParametros.centroCustoCodigo;
                // A bank of int.MinValue in the parameters falls back to the configured default
                // e-commerce bank; the installment below uses that default in every case.
                objContaReceber.Banco = objParametros.bancoContaReceber == int.MinValue ? Convert.ToInt32(cfg.BancoPadrãoEcommerce) : objParametros.bancoContaReceber;
                objContaReceber.CodigoContaContabil = Convert.ToInt32(cfg.CodigoContaContabilEcommerce);

                clsContaReceberVencimento objContaReceberVencimento = new clsContaReceberVencimento();
                objContaReceberVencimento.ValorParcela = objContaReceber.ValorTotal;
                objContaReceberVencimento.Recebido = false;
                objContaReceberVencimento.CodigoBanco = Convert.ToInt32(cfg.BancoPadrãoEcommerce);
                objContaReceberVencimento.CodigoTipoDocumento = objParametros.tipoDocumentoLormeroCodigo;

                objContaReceber.ContaReceberVencimento.Add(objContaReceberVencimento);

                // A failure here propagates after the order has already been saved.
                objContaReceber.Inserir(codigoUsuario);
            }
            return cdPedidoVenda;
        }   
    }
}
