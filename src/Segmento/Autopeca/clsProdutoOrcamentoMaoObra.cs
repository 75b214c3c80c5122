/*
 * Holds one labor line of a product quote: the quote-product and procedure codes, the procedure
 * description, the hours and the total value. Each value is exposed as a plain get/set property,
 * with no validation and no database access.
 */
using System;

using lormero.Negocio.Interfaces;
using lormero.AcessoDados;
namespace lormero.Negocio.Segmento.Autopeca
{
    public class clsProdutoOrcamentoMaoObra
    {
        #region variaveis
        private Int32 v_cd_produto_orcamento;
        private Int32 v_cd_procedimento;
        private String v_ds_descricao_procedimento;
        /// <summary>
        /// Nothing links ValorTotal to QuantidadeHoras. The total is stored exactly as it is
        /// assigned and is never computed from the hours.
        /// </summary>
        private decimal v_nr_horas;
        private decimal v_vlr_total;
        #endregion
        #region propriedade
        public decimal ValorTotal
        {
            get { return v_vlr_total; }
            set { v_vlr_total = value; }
        }
        public decimal QuantidadeHoras
        {
            get { return v_nr_horas; }
            set { v_nr_horas = value; }
        }
        
        public string DescricaoProcedimento
        {
            get { return v_ds_descricao_procedimento; }
            set { v_ds_descricao_procedimento = value; }
        }
        
        public int CodigoProcedimento
        {
            get { return v_cd_procedimento; }
            set { v_cd_procedimento = value; }
        }
        
        public int CodigoProdutoOrcamento
        {
            get { return v_cd_produto_orcamento; }
            set { v_cd_produto_orcamento = value; }
        }
        #endregion
    }
}
