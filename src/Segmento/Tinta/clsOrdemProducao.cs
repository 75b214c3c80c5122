/*
 * Binds the base production order to the paint segment's stored procedures and adds order-item,
 * product, unit, production-period, sample, weight and packaging fields with plain getters and
 * setters. The constructor sets the procedure names and starting values. Pesquisar sends nine
 * values to the paged procedure, and Cancelar turns the cancel procedure's single result into a
 * bool.
 */
using System;
using System.Data;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Tinta
{
    /// <summary>
    /// Paint production order: the base order with the unit of measure, production dates, sample box, weights,
    /// clients, packaging and filling products that the segments built on it (Terceirista, Autopeca) read and
    /// write, its own procedures, a paged search by order code text and the cancel call.
    /// </summary>
    public class clsOrdemProducao : lormero.Negocio.clsOrdemProducao
    {
        /// <summary>
        /// Only Cancelar uses this name. It is protected and assigned in this constructor, so a
        /// subclass constructor, which runs afterwards, can point it at another procedure.
        /// </summary>
        protected string c_pr_cancela;

        protected int v_cd_ordem_producao_item;
        protected int v_cd_produto;
        protected int v_cd_unidade_medida;
        protected string v_ds_unidade_medida;
        protected DateTime v_dt_inicio_producao;
        protected DateTime v_dt_fim_producao;
        protected DataTable v_dt_clientes;
        protected DataTable v_dt_embalagens;
        protected DataTable v_dt_produtos_envase;
        protected string v_ds_observacao_amostra;
        protected int v_nr_caixa_amostra;
        protected decimal v_nr_peso_bruto;
        protected decimal v_nr_peso_liquido;
        protected string v_ds_observacao_envase;

        public int CodigoOrdemProducaoItem { get { return v_cd_ordem_producao_item; } set { v_cd_ordem_producao_item = value; } }
        public int CodigoProduto { get { return v_cd_produto; } set { v_cd_produto = value; } }
        public int CodigoUnidadeMedida { get { return v_cd_unidade_medida; } set { v_cd_unidade_medida = value; } }
        public string DescricaoUnidadeMedida { get { return v_ds_unidade_medida; } set { v_ds_unidade_medida = value; } }
        public DateTime DataInicioProducao { get { return v_dt_inicio_producao; } set { v_dt_inicio_producao = value; } }
        public DateTime DataFimProducao { get { return v_dt_fim_producao; } set { v_dt_fim_producao = value; } }
        public DataTable Clientes { get { return v_dt_clientes; } set { v_dt_clientes = value; } }
        public DataTable Embalagens { get { return v_dt_embalagens; } set { v_dt_embalagens = value; } }
        public DataTable ProdutosEnvase { get { return v_dt_produtos_envase; } set { v_dt_produtos_envase = value; } }
        public string ObservacaoAmostra { get { return v_ds_observacao_amostra; } set { v_ds_observacao_amostra = value; } }
        public int CaixaAmostra { get { return v_nr_caixa_amostra; } set { v_nr_caixa_amostra = value; } }
        public decimal PesoBruto { get { return v_nr_peso_bruto; } set { v_nr_peso_bruto = value; } }
        public decimal PesoLiquido { get { return v_nr_peso_liquido; } set { v_nr_peso_liquido = value; } }
        public string ObservacaoEnvase { get { return v_ds_observacao_envase; } set { v_ds_observacao_envase = value; } }

        public clsOrdemProducao()
        {
            // These assignments run after the base constructor, so the paint procedures replace
            // whatever names the base set, including the stock calculation one.
            c_pr_inclui = "pr_segmento_tinta_ordem_producao_inclui";
            c_pr_altera = "pr_segmento_tinta_ordem_producao_altera";
            c_pr_seleciona = "pr_segmento_tinta_ordem_producao_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_tinta_ordem_producao_seleciona_paginada";
            c_pr_calcula = "pr_segmento_tinta_calcula_estoque_PCP";
            c_pr_cancela = "pr_segmento_tinta_ordem_producao_cancela";

            // Numbers and dates start at their type's MinValue and text at an empty string. An
            // order never loaded therefore shows MinValue rather than zero or a real date.
            v_cd_ordem_producao_item = int.MinValue;
            v_cd_produto = int.MinValue;
            v_cd_unidade_medida = int.MinValue;
            v_ds_unidade_medida = string.Empty;
            v_dt_inicio_producao = DateTime.MinValue;
            v_dt_fim_producao = DateTime.MinValue;
            // The three tables start empty rather than null, so Rows can be read at once. Their
            // setters replace them whole, and assigning null makes later Rows access throw.
            v_dt_clientes = new DataTable();
            v_dt_embalagens = new DataTable();
            v_dt_produtos_envase = new DataTable();
            v_ds_observacao_amostra = string.Empty;
            v_nr_caixa_amostra = int.MinValue;
            v_nr_peso_bruto = decimal.MinValue;
            v_nr_peso_liquido = decimal.MinValue;
            v_ds_observacao_envase = string.Empty;
        }

        /// <summary>
        /// Paged search by the order code as text and a product code; pageNumber goes before pageSize.
        /// </summary>
        public virtual DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, string codigoOrdemProducaoPesq, bool flagIncompleta, String CodigoProduto, int pageSize, int pageNumber, string strSortExpression)
        {
            // The nine values go in this order: client, account executive, order code text,
            // incomplete flag, null, product code text, page number, page size and sort
            // expression. A call with pageSize 20 and pageNumber 2 sends 2 before 20.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada,
                MinValueToNull(codigoCliente, codigoExecutivoConta, codigoOrdemProducaoPesq, flagIncompleta, null, CodigoProduto, pageNumber, pageSize, strSortExpression));
        }

        /// <summary>
        /// Cancels the order; the procedure returns whether it could.
        /// </summary>
        public bool Cancelar(int codigoOrdemProducao, int codigoUsuario)
        {
            // Convert.ToBoolean maps a null result to false, a numeric 1 to true and the string
            // "True" to true. A DBNull result throws InvalidCastException.
            return Convert.ToBoolean(SqlHelper.ExecuteScalar(v_connectionstring, c_pr_cancela, MinValueToNull(codigoOrdemProducao, codigoUsuario)));
        }
    }
}
