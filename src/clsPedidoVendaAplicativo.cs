/*
 * Loads one sales order and its product lines from a DataSet into memory. The order header comes
 * from the first row of the first table. Product rows are taken from the front of the second table
 * for as long as their order code matches the header. Every row that is taken is removed from the
 * caller's DataSet, so the next order's rows then sit at the front. Values absent in the database
 * are kept as the type's MinValue, or as Nulo for the status.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsPedidoVendaAplicativo
    {
        /// <summary>
        /// Every field starts at its type's MinValue, or at Nulo for the status. CarregarApp writes
        /// the same markers for database nulls, so callers test against MinValue rather than
        /// against null.
        /// </summary>
        protected int v_cd_pedido_venda;
        protected int v_nr_quantidade_total_ponto_concedido_cliente_pv;
        protected int v_cd_cliente;
        protected DateTime v_dt_inclusao;
        protected decimal v_vlr_total;
        protected clsPedidoVenda.eStatusPedidoVenda v_ind_status_pedido_venda;
        /// <summary>
        /// Holds the clsPedidoVendaProdutoAplicativo objects that CarregarApp adds. The public
        /// setter replaces the whole list object.
        /// </summary>
        protected ArrayList v_pedido_venda_produto;
        protected DateTime v_dt_faturamento;
        protected int v_nr_nota_fiscal;
        protected decimal v_vlr_total_nf;
        protected DateTime v_dt_vencimento;
        protected DateTime v_dt_entrega;
        protected int v_cd_condicao_faturamento;
        private int v_cd_empresa_admin;

        public clsPedidoVendaAplicativo()
        {
            v_cd_pedido_venda = int.MinValue;
            v_nr_quantidade_total_ponto_concedido_cliente_pv = int.MinValue;
            v_cd_cliente = int.MinValue;
            v_dt_inclusao = DateTime.MinValue;
            v_vlr_total = decimal.MinValue;
            v_ind_status_pedido_venda = clsPedidoVenda.eStatusPedidoVenda.Nulo;
            v_pedido_venda_produto = new ArrayList();
            v_dt_faturamento = DateTime.MinValue;
            v_nr_nota_fiscal = int.MinValue;
            v_vlr_total_nf = decimal.MinValue;
            v_dt_vencimento = DateTime.MinValue;
            v_dt_entrega = DateTime.MinValue;
            v_cd_condicao_faturamento = int.MinValue;
            v_cd_empresa_admin = int.MinValue;
        }

        public int CodigoPedidoVenda { get { return v_cd_pedido_venda; } set { v_cd_pedido_venda = value; } }
        public int QuantidadeTotalPontoConcedidoClientePv { get { return v_nr_quantidade_total_ponto_concedido_cliente_pv; } set { v_nr_quantidade_total_ponto_concedido_cliente_pv = value; } }
        public int CodigoCliente { get { return v_cd_cliente; } set { v_cd_cliente = value; } }
        /// <summary>
        /// This and the other get-only properties below can be filled only by CarregarApp.
        /// </summary>
        public DateTime DataInclusao { get { return v_dt_inclusao; } }
        public decimal ValorTotal { get { return v_vlr_total; } set { v_vlr_total = value; } }
        public clsPedidoVenda.eStatusPedidoVenda StatusPedidoVenda { get { return v_ind_status_pedido_venda; } set { v_ind_status_pedido_venda = value; } }
        public ArrayList PedidoVendaProduto { get { return v_pedido_venda_produto; } set { v_pedido_venda_produto = value; } }
        public DateTime DataFaturamento { get { return v_dt_faturamento; } }
        public int NrNota { get { return v_nr_nota_fiscal; } }
        public decimal ValorNota { get { return v_vlr_total_nf; } }
        public DateTime DataVencimento { get { return v_dt_vencimento; } }
        public DateTime DataEntrega { get { return v_dt_entrega; } }
        public int CodigoCondicaoFaturamento { get { return v_cd_condicao_faturamento; } set { v_cd_condicao_faturamento = value; } }
        public int CodigoEmpresa { get { return v_cd_empresa_admin; } set { v_cd_empresa_admin = value; } }

        /// <summary>
        /// Preconditions: Tables[0] must have at least one row, and Tables[1] must hold this
        /// order's product rows at its front. Products are appended to the current list, which is
        /// never cleared first, so loading twice adds the products twice.
        /// </summary>
        public void CarregarApp(DataSet dsPedidos)
        {
            v_cd_pedido_venda = (dsPedidos.Tables[0].Rows[0]["cd_pedido_venda"] == System.Convert.DBNull) ? int.MinValue : System.Convert.ToInt32(dsPedidos.Tables[0].Rows[0]["cd_pedido_venda"]);
            v_nr_quantidade_total_ponto_concedido_cliente_pv = (dsPedidos.Tables[0].Rows[0]["nr_quantidade_total_ponto_concedido_cliente_pv"] == System.Convert.DBNull) ? int.MinValue : System.Convert.ToInt32(dsPedidos.Tables[0].Rows[0]["nr_quantidade_total_ponto_concedido_cliente_pv"]);
            v_cd_cliente = (dsPedidos.Tables[0].Rows[0]["cd_cliente"] == System.Convert.DBNull) ? int.MinValue : System.Convert.ToInt32(dsPedidos.Tables[0].Rows[0]["cd_cliente"]);
            v_dt_inclusao = (dsPedidos.Tables[0].Rows[0]["dt_inclusao"] == System.Convert.DBNull) ? DateTime.MinValue : System.Convert.ToDateTime(dsPedidos.Tables[0].Rows[0]["dt_inclusao"]);
            v_vlr_total = (dsPedidos.Tables[0].Rows[0]["vlr_total"] == System.Convert.DBNull) ? decimal.MinValue : System.Convert.ToDecimal(dsPedidos.Tables[0].Rows[0]["vlr_total"]);
            // Unlike the other columns, the status has no DBNull test, so the column must hold a
            // value. Any integer is accepted by the enum cast, even one that matches no named
            // member.
            v_ind_status_pedido_venda = (clsPedidoVenda.eStatusPedidoVenda)System.Convert.ToInt32(dsPedidos.Tables[0].Rows[0]["ind_status_pedido_venda"]);
            v_dt_faturamento = (dsPedidos.Tables[0].Rows[0]["dt_faturamento"] == System.Convert.DBNull) ? DateTime.MinValue : System.Convert.ToDateTime(dsPedidos.Tables[0].Rows[0]["dt_faturamento"]);
            v_nr_nota_fiscal = (dsPedidos.Tables[0].Rows[0]["nr_nota_fiscal"] == System.Convert.DBNull) ? int.MinValue : System.Convert.ToInt32(dsPedidos.Tables[0].Rows[0]["nr_nota_fiscal"]);
            v_vlr_total_nf = (dsPedidos.Tables[0].Rows[0]["vlr_total_nf"] == System.Convert.DBNull) ? decimal.MinValue : System.Convert.ToDecimal(dsPedidos.Tables[0].Rows[0]["vlr_total_nf"]);
            v_dt_vencimento = (dsPedidos.Tables[0].Rows[0]["dt_vencimento"] == System.Convert.DBNull) ? DateTime.MinValue : System.Convert.ToDateTime(dsPedidos.Tables[0].Rows[0]["dt_vencimento"]);
            v_dt_entrega = (dsPedidos.Tables[0].Rows[0]["dt_entrega"] == System.Convert.DBNull) ? DateTime.MinValue : System.Convert.ToDateTime(dsPedidos.Tables[0].Rows[0]["dt_entrega"]);
            v_cd_condicao_faturamento = (dsPedidos.Tables[0].Rows[0]["cd_condicao_faturamento"] == System.Convert.DBNull) ? int.MinValue : System.Convert.ToInt32(dsPedidos.Tables[0].Rows[0]["cd_condicao_faturamento"]);
            v_cd_empresa_admin = (dsPedidos.Tables[0].Rows[0]["cd_empresa_admin"] == System.Convert.DBNull) ? int.MinValue : System.Convert.ToInt32(dsPedidos.Tables[0].Rows[0]["cd_empresa_admin"]);

            Negocio.clsPedidoVendaProdutoAplicativo pedidoProduto = new Negocio.clsPedidoVendaProdutoAplicativo();
            int i = 0;
            // i stays 0 while rows match, because each matched row is removed and the next row
            // moves to index 0. Example: order 7 with Tables[1] holding order codes 7, 7, 9. The
            // two rows for 7 are loaded and removed, the 9 row fails the test, and it is left in
            // the table.
            while (i < dsPedidos.Tables[1].Rows.Count)
            {
                pedidoProduto = new clsPedidoVendaProdutoAplicativo();
                if (Convert.ToInt32(dsPedidos.Tables[1].Rows[i]["cd_pedido_venda"]) != v_cd_pedido_venda) {
                    // Setting i to the current row count ends the loop at the first row that
                    // belongs to another order.
                    i = dsPedidos.Tables[1].Rows.Count;
                } else {
                    pedidoProduto.CarregarApp(dsPedidos.Tables[1].Rows[i]);
                    v_pedido_venda_produto.Add(pedidoProduto);
                    // Removing index 0 removes the row just read, because i is always 0 on this
                    // branch. This is also what moves the loop forward.
                    dsPedidos.Tables[1].Rows.RemoveAt(0);
                }
            }
        }
    }
}
