using System;
using System.Data;

namespace lormero.Negocio.Segmento.Tinta
{
    /// <summary>
    /// Paint product: the product with the paint procedures, loaded from a row or from a
    /// development formula's data set.
    /// </summary>
    [Serializable]
    public class clsProduto : lormero.Negocio.clsProduto, lormero.Negocio.Interfaces.IclsProduto
    {
        public clsProduto()
        {
            c_pr_inclui = "pr_segmento_tinta_produto_inclui";
            c_pr_altera = "pr_segmento_tinta_produto_altera";
            c_pr_seleciona = "pr_segmento_tinta_produto_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_tinta_produto_seleciona_paginada";
        }

        public clsProduto(DataRow dr) : this()
        {
            CarregarDados(dr);
        }

        /// <summary>
        /// Copies one product row into the fields.
        /// </summary>
        protected void CarregarDados(DataRow dr)
        {
            v_cd_produto = CarregaDataRowInt(dr, "cd_produto");
            v_nr_codigo_produto = CarregaDataRowString(dr, "nr_codigo_produto");
            v_ds_produto = CarregaDataRowString(dr, "ds_produto");
            v_ds_codigo_barra = CarregaDataRowString(dr, "ds_codigo_barra");
            v_fg_ativo = CarregaDataRowBoolean(dr, "fg_ativo");
            v_vlr_custo_total = CarregaDataRowDecimal(dr, "vlr_custo_total");
            v_cd_ncm = CarregaDataRowInt(dr, "cd_ncm");
            v_cd_icms_origem_mercadoria = CarregaDataRowInt(dr, "cd_icms_origem_mercadoria");
            v_cd_unidade_medida = CarregaDataRowInt(dr, "cd_unidade_medida");
        }

        /// <summary>
        /// Reads the product columns of the development formula's first table.
        /// </summary>
        public virtual void CarregarDesenvolvimento(DataSet dsDesenvolvimento)
        {
            DataRow dr = dsDesenvolvimento.Tables[0].Rows[0];
            CarregarDados(dr);
            v_cd_projeto_desenvolvimento = CarregaDataRowInt(dr, "cd_projeto_desenvolvimento");
        }
    }
}
