/*
 * Bills sales orders through the billing classes and checks what is read back. PedidoDeDoisItens
 * inserts a new customer with its address and contact, two new products and an order of them.
 * Faturar wraps that order's code in a one-column table and bills it. The test then loads,
 * searches and cancels the billing, bills a second order through the Tinta billing class with its
 * own instalments, and records the supplier NF-e XML built by NotaDeFornecedor. Each step reads
 * back what an earlier one saved, so the steps must keep their order inside Sessao.Executar.
 */
using System;
using System.Data;
using Xunit;
using Terceirista = lormero.Negocio.Segmento.Terceirista;
using Tinta = lormero.Negocio.Segmento.Tinta;

namespace lormero.Negocio.Tests
{
    public partial class NotaFiscalTests
    {
        /// <summary>A customer in Campinas (SP) with a contact e-mail, and an order of two products for it.</summary>
        static int PedidoDeDoisItens(out int cliente, int codigoServico = int.MinValue)
        {
            // Only the customer's Inserir is called: the contact reaches the data only as a member
            // of the address, and the address only as a member of the customer.
            clsPessoa contato = new clsPessoa { Nome = "Ana Compras", email = "compras@cliente.example" };
            clsEndereco endereco = new clsEndereco { Endereco = "Avenida Brasil", Numero = "500", Bairro = "Jardim", CEP = "13010-000", Cidade = "Campinas", UF = "SP", CodigoMunicipio = 3509502 };
            endereco.Pessoas.Add(contato);
            // A "0" plus 13 digits of the clock's ticks gives a 14-character CNPJ that changes
            // from run to run.
            clsCliente novo = new clsCliente { RazaoSocial = "Cliente da Nota Ltda", CNPJ = "0" + DateTime.Now.Ticks.ToString().Substring(5, 13), InscricaoEstadual = "244.038.913.112", CodigoUsuario = 1 };
            novo.Endereco.Add(endereco);
            cliente = novo.Inserir();
            // DisponivelExpedicao is the status the order is expected to have again once its
            // billing is cancelled.
            Terceirista.clsPedidoVenda pedido = new Terceirista.clsPedidoVenda { CodigoCliente = cliente, StatusPedidoVenda = clsPedidoVenda.eStatusPedidoVenda.DisponivelExpedicao };
            string[] nomes = { "Parafuso sextavado", "Porca sextavada" };
            // Item 0 has 2 units and item 1 has 3 units, both at 10.00, so the order totals 2×10 +
            // 3×10 = 50. That is the TotalNF checked after billing.
            for (int i = 0; i < 2; i++)
            {
                clsProduto produto = new clsProduto { NumeroCodigoProduto = "NF-" + i + "-" + DateTime.Now.Ticks, NomeProduto = nomes[i], ClassificacaoFiscal = "73181500", CodigoServico = codigoServico };
                Terceirista.clsPedidoVendaProduto item = new Terceirista.clsPedidoVendaProduto();
                // The product is inserted first so that the item can point at its new code.
                item.Produto.CodigoProduto = produto.Inserir(1, true);
                item.Quantidade = 2 + i;
                item.ValorUnitario = 10m;
                pedido.PedidoVendaProduto.Add(item);
            }
            // Returns the order's code; the customer's code leaves through the out parameter.
            return pedido.Inserir(1);
        }

        /// <summary>The billing of an order (clsFaturamento.Faturar with the order in FaturamentoPedidoVenda).</summary>
        static int Faturar(clsFaturamento faturamento, int pedido, out int notaFiscal)
        {
            // The order goes in as a one-row table with a single cd_pedido_venda column.
            // FaturamentoPedidoVenda has the same form when it is read back after Carregar.
            DataTable pedidos = new DataTable();
            pedidos.Columns.Add("cd_pedido_venda", typeof(int));
            pedidos.Rows.Add(pedido);
            faturamento.FaturamentoPedidoVenda = pedidos;
            int codigo;
            // Faturar returns the note number and gives the billing code through its out
            // parameter. This helper swaps them: it returns the billing code and hands the note
            // number out.
            notaFiscal = faturamento.Faturar(1, out codigo);
            return codigo;
        }

        // An order of two items is billed, loaded, found and cancelled; a Tinta billing keeps its two
        // instalments; a supplier's NF-e XML is recorded as an inbound billing.
        [Fact]
        public void FaturamentoDePedidoSegmentoENotaDeEntrada()
        {
            Sessao.Executar(() =>
            {
                int cliente;
                int pedido = PedidoDeDoisItens(out cliente);
                int notaFiscal;
                int codigo = Faturar(new clsFaturamento(), pedido, out notaFiscal);

                clsFaturamento lido = new clsFaturamento();
                lido.Carregar(codigo, int.MinValue);
                Assert.Equal(cliente, lido.CodigoCliente);
                Assert.Equal(50m, lido.TotalNF);
                Assert.Equal(pedido, Convert.ToInt32(lido.FaturamentoPedidoVenda.Rows[0]["cd_pedido_venda"]));
                // Both searches are narrowed by the note number and the order. Every other filter
                // is left at int.MinValue, DateTime.MinValue, null or false.
                DataTable achados = new clsFaturamento().Pesquisar(int.MinValue, DateTime.MinValue, DateTime.MinValue, false, int.MinValue, notaFiscal,
                    pedido, null, null, int.MinValue, 10, 1, string.Empty).Tables[0];
                Assert.Equal(codigo, Convert.ToInt32(achados.Rows[0]["cd_faturamento"]));
                achados = new clsFaturamento().PesquisarTratamentoTermico(int.MinValue, DateTime.MinValue, DateTime.MinValue, false, int.MinValue, notaFiscal,
                    pedido, null, null, int.MinValue, 10, 1, string.Empty).Tables[0];
                Assert.Equal(codigo, Convert.ToInt32(achados.Rows[0]["cd_faturamento"]));

                // After the cancel, the reload must show the billing as not billed and the order
                // back at DisponivelExpedicao.
                new clsFaturamento().Cancelar(1, codigo, 1, false, string.Empty, notaFiscal, 2);
                lido = new clsFaturamento();
                lido.Carregar(codigo, int.MinValue);
                Assert.False(lido.Faturado);
                Terceirista.clsPedidoVenda devolvido = new Terceirista.clsPedidoVenda();
                devolvido.Carregar(pedido);
                Assert.Equal(clsPedidoVenda.eStatusPedidoVenda.DisponivelExpedicao, devolvido.StatusPedidoVenda);

                // Two instalments of 25 due in 30 and 60 days add up to the order's 50. The second
                // one's date is checked after loading, so the instalments must come back in the
                // order they were added.
                Tinta.clsFaturamento tinta = new Tinta.clsFaturamento { CodigoCondicaoFaturamento = 1 };
                foreach (int dias in new[] { 30, 60 })
                    tinta.FaturamentoParcela.Add(new clsFaturamentoParcela { ValorParcela = 25m, DataParcela = DateTime.Today.AddDays(dias) });
                int codigoTinta = Faturar(tinta, PedidoDeDoisItens(out cliente), out notaFiscal);
                Tinta.clsFaturamento tintaLida = new Tinta.clsFaturamento();
                tintaLida.Carregar(codigoTinta, int.MinValue);
                Assert.Equal(2, tintaLida.FaturamentoParcela.Count);
                Assert.Equal(DateTime.Today.AddDays(60), ((clsFaturamentoParcela)tintaLida.FaturamentoParcela[1]).DataParcela);

                string chave = "35250199888777000166550010000043211234567890";
                // The NF-e is recorded from its XML text. It is then found by the note number
                // 4321, its nNF, and its vlr_total_nf must equal the 123.45 of vNF.
                new clsFaturamento().GravaXML(NotaDeFornecedor(chave), 0);
                // This Pesquisar overload takes more filters than the one above; only the note
                // number 4321 narrows it.
                DataTable entradas = new clsFaturamento().Pesquisar(int.MinValue, DateTime.MinValue, DateTime.MinValue, false, int.MinValue, 4321,
                    int.MinValue, null, null, int.MinValue, DateTime.MinValue, int.MinValue, 0, int.MinValue, 10, 1, string.Empty, int.MinValue, int.MinValue, null).Tables[0];
                Assert.Equal(chave, entradas.Rows[0]["nr_chave"].ToString());
                Assert.Equal(123.45m, Convert.ToDecimal(entradas.Rows[0]["vlr_total_nf"]));
            });
        }

        /// <summary>A supplier's authorised NF-e (nfeProc) of one item and one instalment.</summary>
        static string NotaDeFornecedor(string chave)
        {
            // One item of 10 KG at 12.345 gives 123.45. The same value appears as vProd, as vNF
            // and as the single duplicate, so the product, note and instalment totals agree.
            return "<nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"><NFe><infNFe versao=\"4.00\" Id=\"NFe" + chave + "\">"
                + "<ide><cUF>35</cUF><cNF>23456789</cNF><natOp>Venda</natOp><mod>55</mod><serie>1</serie><nNF>4321</nNF>"
                + "<dhEmi>2025-01-10T10:00:00-03:00</dhEmi><tpNF>1</tpNF><tpEmis>1</tpEmis><cDV>0</cDV><tpAmb>2</tpAmb><finNFe>1</finNFe></ide>"
                + "<emit><CNPJ>99888777000166</CNPJ><xNome>Fornecedor de Aco Ltda</xNome><enderEmit><xLgr>Rua do Aco</xLgr><nro>1</nro>"
                + "<xBairro>Industrial</xBairro><cMun>3550308</cMun><xMun>Sao Paulo</xMun><UF>SP</UF><CEP>01002000</CEP></enderEmit><IE>111111111111</IE></emit>"
                + "<dest><CNPJ>11222333000181</CNPJ><xNome>Empresa Exemplo Ltda</xNome></dest>"
                + "<det nItem=\"1\"><prod><cProd>ACO-1</cProd><xProd>Chapa de aco</xProd><NCM>72085100</NCM><CFOP>5102</CFOP><uCom>KG</uCom>"
                + "<qCom>10.0000</qCom><vUnCom>12.3450</vUnCom><vProd>123.45</vProd></prod><imposto><ICMS><ICMS00><orig>0</orig><CST>00</CST>"
                + "<vBC>123.45</vBC><pICMS>18.00</pICMS><vICMS>22.22</vICMS></ICMS00></ICMS></imposto></det>"
                + "<total><ICMSTot><vBC>123.45</vBC><vICMS>22.22</vICMS><vProd>123.45</vProd><vNF>123.45</vNF></ICMSTot></total>"
                + "<cobr><dup><nDup>001</nDup><dVenc>2025-02-10</dVenc><vDup>123.45</vDup></dup></cobr></infNFe></NFe>"
                + "<protNFe versao=\"4.00\"><infProt><chNFe>" + chave + "</chNFe><nProt>135250000000001</nProt><cStat>100</cStat></infProt></protNFe></nfeProc>";
        }
    }
}
