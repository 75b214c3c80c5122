/*
 * Holds one product line of a sales order as the application reads it: product and order codes,
 * product and unit values, quantity and a gift flag. Unlike the other entity types here it has no
 * base class and no constructor taking a DataRow, so a caller creates an empty instance and then
 * calls CarregarApp to fill it. Numeric fields start at their type's MinValue and the flag at
 * false.
 */
using System;
using System.Data;

namespace lormero.Negocio
{
    public class clsPedidoVendaProdutoAplicativo
    {
        protected int v_cd_produto;
        protected int v_cd_pedido_venda;

        protected decimal v_vlr_produto;
        protected decimal v_vlr_unitario;
        protected decimal v_nr_quantidade;

        protected Boolean v_fg_brinde;

        #region Construtores

        public clsPedidoVendaProdutoAplicativo()
        {
            v_cd_produto = Int32.MinValue;
            v_cd_pedido_venda = Int32.MinValue;

            // Decimal.MinValue is the unset marker for the money and quantity fields, so a genuine
            // zero price or quantity stays distinguishable.
            v_vlr_produto = Decimal.MinValue;
            v_vlr_unitario = Decimal.MinValue;
            v_nr_quantidade = Decimal.MinValue;

            v_fg_brinde = false;
        }

        #endregion

        #region Propriedades

        public int CodigoProduto
        {
            set { v_cd_produto = value; }
            get { return v_cd_produto; }
        }

        public int CodigoPedidoVenda
        {
            set { v_cd_pedido_venda = value; }
            get { return v_cd_pedido_venda; }
        }

        public decimal ValorProduto
        {
            set { v_vlr_produto = value; }
            get { return v_vlr_produto; }
        }

        public decimal ValorUnitario
        {
            set { v_vlr_unitario = value; }
            get { return v_vlr_unitario; }
        }

        public decimal Quantidade
        {
            set { v_nr_quantidade = value; }
            get { return v_nr_quantidade; }
        }

        public Boolean Brinde
        {
            set { v_fg_brinde = value; }
            get { return v_fg_brinde; }
        }

        #endregion

        #region Métodos da Aplicação

        /// <summary>
        /// Overwrites every field; DBNull becomes the same marker the constructor uses, so a null
        /// vlr_unitario gives Decimal.MinValue and a null fg_brinde gives false. Convert.ToBoolean
        /// maps a nonzero number to true and accepts the strings "True" and "False"; any other
        /// string throws FormatException. A column missing from the row's table makes the indexer
        /// throw.
        /// </summary>
        public void CarregarApp(DataRow dr)
        {
            v_cd_produto = dr["cd_produto"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_produto"]);
            v_cd_pedido_venda = dr["cd_pedido_venda"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_pedido_venda"]);
            v_vlr_produto = dr["vlr_produto"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_produto"]);
            v_vlr_unitario = dr["vlr_unitario"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_unitario"]);
            v_nr_quantidade = dr["nr_quantidade"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade"]);
            v_fg_brinde = dr["fg_brinde"] == DBNull.Value ? false : Convert.ToBoolean(dr["fg_brinde"]);
        }

        #endregion
    }
}
