/*
 * Holds one budget item as plain get/set properties over private fields: quantity, supplier,
 * address, description, product flag, item code, parent budget code, and a percentage and an
 * amount for each tax. Nothing is computed, validated or persisted here, so every value is
 * whatever the caller last assigned.
 */
namespace lormero.Negocio.Segmento.Autopeca
{
    public class clsProdutoOrcamentoItens
    {
        /// <summary>
        /// Links the item to its parent budget. Like every int field here it starts at 0, not at
        /// the Int32.MinValue "not set" marker that the stock classes use.
        /// </summary>
        private int v_cd_produto_orcamento;
        private int v_nr_codigo_item;
        /// <summary>
        /// Stays null until it is assigned, because no constructor sets any defaults.
        /// </summary>
        private string v_ds_descricao_item;
        private bool v_fg_produto;
        /// <summary>
        /// Percentage and amount fields are independent: setting a percentage does not recompute
        /// the matching amount, so each pair stays consistent only if the caller keeps it so.
        /// </summary>
        private decimal v_perc_icms;
        private decimal v_perc_ipi;
        private decimal v_perc_pis;
        private decimal v_vlr_icms;
        private decimal v_vlr_ipi;
        private decimal v_vlr_pis;
        private decimal v_perc_confis;
        private decimal v_vlr_confis;
        private int v_cd_fornecedor;
        /// <summary>
        /// Decimal, so fractional quantities are kept; it starts at 0.
        /// </summary>
        private decimal v_nr_quantidade;
        private int v_cd_endereco;

        public decimal Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }

        public int Fornecedor
        {
            get { return v_cd_fornecedor; }
            set { v_cd_fornecedor = value; }
        }

        public int Endereco
        {
            get { return v_cd_endereco; }
            set { v_cd_endereco = value; }
        }

        public string DescricaoItem
        {
            get { return v_ds_descricao_item; }
            set { v_ds_descricao_item = value; }
        }

        public decimal ValorConfis
        {
            get { return v_vlr_confis; }
            set { v_vlr_confis = value; }
        }

        public decimal PercentualConfis
        {
            get { return v_perc_confis; }
            set { v_perc_confis = value; }
        }

        public decimal ValorPis
        {
            get { return v_vlr_pis; }
            set { v_vlr_pis = value; }
        }

        public decimal ValorIpi
        {
            get { return v_vlr_ipi; }
            set { v_vlr_ipi = value; }
        }

        public decimal ValorIcms
        {
            get { return v_vlr_icms; }
            set { v_vlr_icms = value; }
        }

        public decimal PercentualPis
        {
            get { return v_perc_pis; }
            set { v_perc_pis = value; }
        }

        public decimal PercentualIpi
        {
            get { return v_perc_ipi; }
            set { v_perc_ipi = value; }
        }

        public decimal PercentualIcms
        {
            get { return v_perc_icms; }
            set { v_perc_icms = value; }
        }

        public bool Produto
        {
            get { return v_fg_produto; }
            set { v_fg_produto = value; }
        }

        public int CodigoItem
        {
            get { return v_nr_codigo_item; }
            set { v_nr_codigo_item = value; }
        }

        public int CodigoProdutoOrcamento
        {
            get { return v_cd_produto_orcamento; }
            set { v_cd_produto_orcamento = value; }
        }
    }
}
