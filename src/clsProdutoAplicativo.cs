/*
 * Holds one product as the app sees it: code, description, type, category, subcategory, sale
 * price, points and app-visibility flags. CarregarAplicativo fills every field except the company
 * code from a DataRow. Null columns become marker values: Int32.MinValue, Decimal.MinValue,
 * String.Empty or false. Callers must test for these markers before using a value. The type,
 * category and subcategory descriptions and codes have getters only, so CarregarAplicativo is the
 * only way to fill them.
 */
using System;
using System.Data;

namespace lormero.Negocio
{
    public class clsProdutoAplicativo
    {
        /// <summary>
        /// Fields are protected, so derived classes can read and write them directly, bypassing the
        /// properties.
        /// </summary>
        protected int v_cd_produto;
        protected string v_nr_codigo_produto;
        protected string v_ds_produto;

        protected int v_cd_tipo_produto;
        protected bool v_fg_tipo_servico;
        protected int v_ind_tipo;
        protected decimal v_vlr_preco_venda;
        protected int v_nr_quantidade_ponto;
        protected string v_ds_tipo_produto;

        protected int v_cd_categoria_produto;
        protected string v_ds_categoria_produto;

        protected int v_cd_subcategoria_produto;
        protected string v_ds_subcategoria_produto;

        protected bool v_fg_gera_credito_bonificacao;
        protected bool v_fg_disponibiliza_app;
        protected bool v_fg_disponibiliza_catalogo_app;

        protected int v_cd_empresa_admin;

        protected int v_nr_ordem_interna;

        /// <summary>
        /// Starts every field at the same "no value" marker that CarregarAplicativo uses for a
        /// DBNull column, so a new object and a row of nulls look alike.
        /// </summary>
        public clsProdutoAplicativo()
        {
            v_cd_produto = Int32.MinValue;
            v_nr_codigo_produto = String.Empty;
            v_ds_produto = String.Empty;
            v_cd_tipo_produto = Int32.MinValue;
            v_fg_tipo_servico = false;
            v_ind_tipo = Int32.MinValue;
            // Decimal.MinValue marks "no price", so check for it before doing arithmetic; adding
            // it to a negative amount would overflow.
            v_vlr_preco_venda = Decimal.MinValue;
            v_nr_quantidade_ponto = Int32.MinValue;
            v_ds_tipo_produto = String.Empty;
            v_cd_categoria_produto = Int32.MinValue;
            v_ds_categoria_produto = String.Empty;
            v_cd_subcategoria_produto = Int32.MinValue;
            v_ds_subcategoria_produto = String.Empty;
            v_fg_gera_credito_bonificacao = false;
            v_fg_disponibiliza_app = false;
            v_fg_disponibiliza_catalogo_app = false;
            // v_cd_empresa_admin is not assigned here or in CarregarAplicativo, so it stays at the
            // int default of 0 until CodigoEmpresa is set.
            v_nr_ordem_interna = Int32.MinValue;
        }

        public int CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }
        public string NumeroCodigoProduto
        {
            get { return v_nr_codigo_produto; }
            set { v_nr_codigo_produto = value; }
        }
        public string NomeProduto
        {
            get { return v_ds_produto; }
            set { v_ds_produto = value; }
        }
        public int CodigoTipoProduto
        {
            get { return v_cd_tipo_produto; }
            set { v_cd_tipo_produto = value; }
        }
        public bool FgTipoServico
        {
            get { return v_fg_tipo_servico; }
            set { v_fg_tipo_servico = value; }
        }
        public int Ind_Tipo
        {
            get { return v_ind_tipo; }
            set { v_ind_tipo = value; }
        }
        public decimal ValorVenda
        {
            get { return v_vlr_preco_venda; }
            set { v_vlr_preco_venda = value; }
        }
        public int NumeroQuantidadePonto
        {
            get { return v_nr_quantidade_ponto; }
            set { v_nr_quantidade_ponto = value; }
        }
        /// <summary>
        /// These five read-only properties change only when CarregarAplicativo runs; a caller
        /// cannot set them.
        /// </summary>
        public string DescricaoTipoProduto
        {
            get { return v_ds_tipo_produto; }
        }
        public int CodigoCategoriaProduto
        {
            get { return v_cd_categoria_produto; }
        }
        public string DescricaoCategoriaProduto
        {
            get { return v_ds_categoria_produto; }
        }
        public int CodigoSubCategoriaProduto
        {
            get { return v_cd_subcategoria_produto; }
        }
        public string DescricaoSubCategoriaProduto
        {
            get { return v_ds_subcategoria_produto; }
        }
        public bool GeraCreditoBonificacao
        {
            get { return v_fg_gera_credito_bonificacao; }
            set { v_fg_gera_credito_bonificacao = value; }
        }
        public bool DisponibilizaApp
        {
            get { return v_fg_disponibiliza_app; }
            set { v_fg_disponibiliza_app = value; }
        }
        public bool DisponibilizaCatalogoApp
        {
            get { return v_fg_disponibiliza_catalogo_app; }
            set { v_fg_disponibiliza_catalogo_app = value; }
        }

        public int CodigoEmpresa
        {
            get { return v_cd_empresa_admin; }
            set { v_cd_empresa_admin = value; }
        }

        public int OrdemInterna
        {
            get { return v_nr_ordem_interna; }
            set { v_nr_ordem_interna = value; }
        }

        /// <summary>
        /// Each dr["name"] lookup throws if the column is missing from the row's table, so the
        /// query feeding this method must return every column named here, even when its value is
        /// null.
        /// </summary>
        public void CarregarAplicativo(DataRow dr)
        {
            v_cd_produto = dr["cd_produto"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_produto"]);
            v_nr_codigo_produto = dr["nr_codigo_produto"] == DBNull.Value ? String.Empty : dr["nr_codigo_produto"].ToString();
            v_ds_produto = dr["ds_produto"] == DBNull.Value ? String.Empty : dr["ds_produto"].ToString();
            
            v_cd_tipo_produto = dr["cd_tipo_produto"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_tipo_produto"]);
            // Converts the raw object, so an integer column works: 0 gives false and any other
            // number gives true. The && stops a DBNull from ever reaching Convert.
            v_fg_tipo_servico = dr["fg_tipo_servico"] != DBNull.Value && Convert.ToBoolean(dr["fg_tipo_servico"]);
            v_ind_tipo = dr["ind_tipo"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["ind_tipo"]);
            // The price comes from the app-specific column vlr_preco_venda_app, and a null there
            // becomes Decimal.MinValue.
            v_vlr_preco_venda = dr["vlr_preco_venda_app"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_preco_venda_app"]);
            v_nr_quantidade_ponto = dr["nr_quantidade_ponto"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["nr_quantidade_ponto"]);
            v_ds_tipo_produto = dr["tipo_produto"] == DBNull.Value ? String.Empty : dr["tipo_produto"].ToString();
            v_cd_categoria_produto = dr["cd_categoria"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_categoria"]);
            v_ds_categoria_produto = dr["ds_categoria_produto"] == DBNull.Value ? String.Empty : dr["ds_categoria_produto"].ToString();

            v_cd_subcategoria_produto = dr["cd_subcategoria"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_subcategoria"]);
            // The subcategory description is read from the ds_benchmark column, not from a column
            // named after the subcategory.
            v_ds_subcategoria_produto = dr["ds_benchmark"] == DBNull.Value ? String.Empty : dr["ds_benchmark"].ToString();

            // These three flags go through ToString first, so Convert.ToBoolean parses text.
            // "True" or "false" in any case works, but a numeric column whose text is "1" throws
            // FormatException, unlike the object conversion used for fg_tipo_servico.
            v_fg_gera_credito_bonificacao = dr["fg_gera_credito_bonificacao"] != DBNull.Value && Convert.ToBoolean(dr["fg_gera_credito_bonificacao"].ToString());
            v_fg_disponibiliza_app = dr["fg_disponibiliza_app"] != DBNull.Value && Convert.ToBoolean(dr["fg_disponibiliza_app"].ToString());
            v_fg_disponibiliza_catalogo_app = dr["fg_disponibiliza_catalogo_app"] != DBNull.Value && Convert.ToBoolean(dr["fg_disponibiliza_catalogo_app"].ToString());
            // The internal order is read through the clsBase helper rather than with the inline
            // DBNull test used above.
            v_nr_ordem_interna = clsBase.CarregaDataRowInt(dr, "nr_ordem_interna");
        }
    }
}
