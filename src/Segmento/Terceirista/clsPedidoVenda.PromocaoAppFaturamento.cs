/*
 * Builds XML text from an order's in-memory state for a promotion lookup and for saving
 * per-customer billing splits, loads an order and its items from a two-table DataSet, and runs a
 * product search. The promotion XML writes the order header attributes and then has each item
 * object append its own element to the same open writer. CarregarApp reads the header from the
 * first row of table 0 and consumes the leading item rows of table 1 that carry the same order
 * code. GravarClientesProdutosFaturamento validates v_ds_clientes_produtos_faturamento, serializes
 * it through GerarXmlClientesProdutosFaturamento and sends the result to a stored procedure.
 */
using System;
using System.Xml;
using System.Data;
using System.IO;
using lormero.AcessoDados;
using lormero.Paginas;

namespace lormero.Negocio.Segmento.Terceirista
{
    public partial class clsPedidoVenda : lormero.Negocio.clsPedidoVenda, lormero.Negocio.Interfaces.IclsPedidoVenda
    {
        /// <summary>
        /// function for generate a xml of consult promotion
        /// </summary>
        public string GerarXmlConsultaPromocao()
        {
            StringWriter sw = new StringWriter();
            XmlWriter x = new XmlTextWriter(sw);

            x.WriteStartElement("xml");

            x.WriteStartElement("dados_pedido_venda");

            x.WriteStartElement("dado_pedido_venda");

            clsUtil.EscreverAtributo(x, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(x, "cd_tipo_cliente", this.v_cd_tipo_cliente_modelo_comercial);
            clsUtil.EscreverAtributo(x, "cd_primeiro_pedido_venda", this.v_cd_primeiro_pedido_venda);
            clsUtil.EscreverAtributo(x, "ind_tipo_pedido_venda", this.TipoPedido);
            clsUtil.EscreverAtributo(x, "vlr_total_pedido", this.v_vlr_total);

            Ipadraopagina IPadraoPagina = new Ipadraopagina();

            clsProduto Produto;
            
            foreach (clsPedidoVendaProduto c_pdvp in this.v_pedido_venda_produto)
            {
                Produto = (clsProduto)c_pdvp.Produto;
                // The product is reloaded by its own code before its CodigoCategoriaProduto is
                // read below.
                Produto.Carregar(Produto.CodigoProduto);

                // When the session company code is "175" or "186", items whose category is 239 or
                // 240 are left out of the XML; for any other company code every item is written.
                if (IPadraoPagina.Session["v_admin_empresa_codigo"].ToString() == "175" || IPadraoPagina.Session["v_admin_empresa_codigo"].ToString() == "186")
                {
                    if (Produto.CodigoCategoriaProduto != 239 && Produto.CodigoCategoriaProduto != 240)
                    {
                        c_pdvp.GerarXmlConsultaPromocao(x);
                    }
                }
                else
                {
                    c_pdvp.GerarXmlConsultaPromocao(x);
                }
            }

            // This closes dado_pedido_venda, then dados_pedido_venda, then xml. Item elements
            // written by c_pdvp.GerarXmlConsultaPromocao are therefore nested inside
            // dado_pedido_venda, because that element is still open while they are written.
            x.WriteEndElement();

            x.WriteEndElement();

            x.WriteEndElement();

            // Closing the XmlTextWriter flushes its buffered output into sw, so sw.ToString is
            // only read after this call.
            x.Close();

            return sw.ToString();
        }

        public void CarregarApp(DataSet dsPedidos)
        {
            // A DBNull column maps to the MinValue of its type. Other code treats that value as
            // the "not set" marker.
            this.v_cd_pedido_venda = dsPedidos.Tables[0].Rows[0]["cd_pedido_venda"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsPedidos.Tables[0].Rows[0]["cd_pedido_venda"]);
            this.v_nr_quantidade_total_ponto_concedido_cliente_pv = dsPedidos.Tables[0].Rows[0]["nr_quantidade_total_ponto_concedido_cliente_pv"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsPedidos.Tables[0].Rows[0]["nr_quantidade_total_ponto_concedido_cliente_pv"]);
            this.v_cd_cliente = dsPedidos.Tables[0].Rows[0]["cd_cliente"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsPedidos.Tables[0].Rows[0]["cd_cliente"]);
            this.v_dt_inclusao = dsPedidos.Tables[0].Rows[0]["dt_inclusao"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(dsPedidos.Tables[0].Rows[0]["dt_inclusao"]);
            this.v_vlr_total = dsPedidos.Tables[0].Rows[0]["vlr_total"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dsPedidos.Tables[0].Rows[0]["vlr_total"]);
            // The status column has no DBNull check, so it must hold a value. Convert.ToInt32 of
            // DBNull throws.
            this.v_ind_status_pedido_venda = (lormero.Negocio.clsPedidoVenda.eStatusPedidoVenda)Convert.ToInt32(dsPedidos.Tables[0].Rows[0]["ind_status_pedido_venda"]);

            clsPedidoVendaProduto PedidoVendaProduto = new clsPedidoVendaProduto();
            // The loop has no increment. Each consumed row is removed at index 0, so the next row
            // shifts into position i = 0. Example: the header order is 10 and table 1 holds rows
            // with order codes 10, 10 and 11. Two items are loaded, both rows are deleted, and the
            // row for order 11 stops the loop while it stays at index 0.
            for (int i = 0; i < dsPedidos.Tables[1].Rows.Count; )
            {
                PedidoVendaProduto = new clsPedidoVendaProduto();

                if (Convert.ToInt32(dsPedidos.Tables[1].Rows[i]["cd_pedido_venda"]) != this.v_cd_pedido_venda)
                {
                    // The first row for another order ends the loop by pushing i to Count. Items
                    // for this order must come first in table 1.
                    i = dsPedidos.Tables[1].Rows.Count;
                }
                else
                {
                    PedidoVendaProduto.CarregarApp(dsPedidos.Tables[1].Rows[i]);

                    // Items are appended to any already in v_pedido_venda_produto. The list is not
                    // cleared first.
                    this.v_pedido_venda_produto.Add(PedidoVendaProduto);
                    // This changes the caller's DataSet: matched item rows are deleted from table
                    // 1.
                    dsPedidos.Tables[1].Rows.RemoveAt(0);               
                }
            }
        }

        public void GravarClientesProdutosFaturamento()
        {
            // Tables 0 and 1 are read by GerarXmlClientesProdutosFaturamento. The user code must
            // not be the int.MinValue marker.
            if (this.v_ds_clientes_produtos_faturamento.Tables.Count < 2 || this.CodigoUsuario == int.MinValue)
                throw new Exception("Favor informar os Dados dos Clientes x Produtos e o Usuário responsável pela operação.");

            // The XML and the user code are passed as positional arguments, in that order.
            SqlHelper.ExecuteNonQuery(v_connectionstring, "pr_segmento_terceirista_pedido_venda_grava_clientes_produtos_faturamento"
                                                        , clsBase.MinValueToNull(new object[]  { 
                                                             this.GerarXmlClientesProdutosFaturamento()
                                                            ,this.CodigoUsuario
                                                        }));
        }

        /// <summary>
        /// The root element holds the order code, one element per row of table 0 (customers), and
        /// one element per row of table 1 (customer-product lines). Rows are related through
        /// cd_cliente. Each listed column must exist in its table, because the DataRow indexer
        /// throws on an unknown column name.
        /// </summary>
        public string GerarXmlClientesProdutosFaturamento()
        {
            StringWriter sw = new StringWriter();
            XmlWriter x = new XmlTextWriter(sw);

            x.WriteStartElement("xml");

            x.WriteStartElement("dados_pedido_venda");
                clsUtil.EscreverAtributo(x, "cd_pedido_venda", v_cd_pedido_venda);
            x.WriteEndElement();

            x.WriteStartElement("dados_clientes_faturamento");
                foreach (DataRow c in this.v_ds_clientes_produtos_faturamento.Tables[0].Rows)
                {
                    x.WriteStartElement("dado_cliente_faturamento");
                    clsUtil.EscreverAtributo(x, "cd_cliente", c["cd_cliente"]);
                    clsUtil.EscreverAtributo(x, "ds_cliente", c["ds_cliente"]);
                    clsUtil.EscreverAtributo(x, "vlr_total", c["vlr_total"]);
                    clsUtil.EscreverAtributo(x, "cd_endereco", c["cd_endereco"]);
                    clsUtil.EscreverAtributo(x, "cd_condicao_faturamento", c["cd_condicao_faturamento"]);
                    x.WriteEndElement();
                }
            x.WriteEndElement();

            x.WriteStartElement("dados_clientes_produtos_faturamento");
            foreach (DataRow pv in this.v_ds_clientes_produtos_faturamento.Tables[1].Rows)
            {
                x.WriteStartElement("dado_cliente_produto_faturamento");
                clsUtil.EscreverAtributo(x, "cd_cliente", pv["cd_cliente"]);
                clsUtil.EscreverAtributo(x, "cd_produto", pv["cd_produto"]);
                clsUtil.EscreverAtributo(x, "nr_codigo_produto", pv["nr_codigo_produto"]);
                clsUtil.EscreverAtributo(x, "ds_produto", pv["ds_produto"]);
                clsUtil.EscreverAtributo(x, "nr_quantidade", pv["nr_quantidade"]);
                clsUtil.EscreverAtributo(x, "vlr_produto", pv["vlr_produto"]);
                clsUtil.EscreverAtributo(x, "vlr_total", pv["vlr_total"]);
                
                x.WriteEndElement();
            }
            x.WriteEndElement();

            x.WriteEndElement();

            x.Close();

            return sw.ToString();
        }

        public override DataSet PesquisarProd(int codigoCliente, int codigoExecutivoConta, lormero.Negocio.clsPedidoVenda.eStatusPedidoVenda statusPedidoVenda, int codigoCategoriaProduto, int codigoPedidoVendaPesq, int codigoPedidoVenda)
        {
            // The array positions map to the procedure's parameters, so their order must be kept.
            // The status enum is sent as its integer value, and the trailing 0 and null are fixed
            // arguments.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona
                                                              , clsBase.MinValueToNull(new object[] { codigoCliente
                                                                    , codigoExecutivoConta
                                                                    , Convert.ToInt32(statusPedidoVenda)
                                                                    , codigoCategoriaProduto
                                                                    , codigoPedidoVendaPesq
                                                                    , codigoPedidoVenda
                                                                    ,0
                                                                    ,null})
                                                );
        }
    }
}
