/*
 * Holds one price-table entry for a product, client, client type and region, filled from a DataRow
 * by CarregarApp. It has no database access of its own. int.MinValue and decimal.MinValue mark
 * absent values, both on a new instance and for DBNull columns.
 */
using System;
using System.Data;

namespace lormero.Negocio
{
    public class clsTabelaPrecoAplicativo
    {
        #region Variáveis de Estado
        private int v_ind_tabela_preco;
        private string v_ds_tabela_preco;
        private int v_cd_produto;
        private int v_cd_cliente;
        private int v_cd_tipo_cliente;
        private int v_cd_regiao;
        private decimal v_vlr_preco;
        private int v_cd_empresa_admin;
        #endregion

        #region Propriedades
        public int IndiceTipoTabelaPreco
        {
            get { return v_ind_tabela_preco; }
            set { v_ind_tabela_preco = value; }
        }
        public string DescricaoTabelaPreco
        {
            get { return v_ds_tabela_preco; }
            set { v_ds_tabela_preco = value; }
        }
        public int CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }
        public int CodigoCliente
        {
            get { return v_cd_cliente; }
            set { v_cd_cliente = value; }
        }
        public int TipoCliente
        {
            get { return v_cd_tipo_cliente; }
            set { v_cd_tipo_cliente = value; }
        }
        public int Regiao
        {
            get { return v_cd_regiao; }
            set { v_cd_regiao = value; }
        }
        public decimal Preco
        {
            get { return v_vlr_preco; }
            set { v_vlr_preco = value; }
        }
        public int CodigoEmpresaAdmin
        {
            get { return v_cd_empresa_admin; }
            set { v_cd_empresa_admin = value; }
        }
        #endregion

        #region Construtor/destrutor
        /// <summary>
        /// CodigoEmpresaAdmin is not assigned here, so a new instance holds 0 for it, unlike the
        /// other codes.
        /// </summary>
        public clsTabelaPrecoAplicativo()
        {
            v_ind_tabela_preco = int.MinValue;
            v_ds_tabela_preco = string.Empty;
            v_cd_produto = int.MinValue;
            v_cd_cliente = int.MinValue;
            v_cd_tipo_cliente = int.MinValue;
            v_cd_regiao = int.MinValue;
            v_vlr_preco = decimal.MinValue;
        }
        #endregion

        #region Métodos
        public void CarregarApp(DataRow drPedidos)
        {
            // Each comparison with Convert.DBNull is a reference check against the single DBNull
            // instance, which matches any null column. The row must contain every column named
            // here, or the indexer throws.
            this.v_ind_tabela_preco = drPedidos["ind_tabela_preco"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(drPedidos["ind_tabela_preco"]);
            this.v_ds_tabela_preco = drPedidos["ds_tabela_preco"] == System.Convert.DBNull ? string.Empty : drPedidos["ds_tabela_preco"].ToString();
            // Convert.ToInt32 accepts other numeric column types, so a long 42 becomes 42, but it
            // throws OverflowException for a value outside the int range.
            this.v_cd_produto = drPedidos["cd_produto"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(drPedidos["cd_produto"]);
            this.v_cd_cliente = drPedidos["cd_cliente"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(drPedidos["cd_cliente"]);
            this.v_cd_tipo_cliente = drPedidos["cd_tipo_cliente"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(drPedidos["cd_tipo_cliente"]);
            this.v_cd_regiao = drPedidos["cd_regiao"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(drPedidos["cd_regiao"]);
            // A null price becomes decimal.MinValue rather than 0. cd_empresa_admin is never read,
            // so CodigoEmpresaAdmin keeps whatever value it had before the call.
            this.v_vlr_preco = drPedidos["vlr_preco"] == System.Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(drPedidos["vlr_preco"]);
        }
        #endregion
    }
}
