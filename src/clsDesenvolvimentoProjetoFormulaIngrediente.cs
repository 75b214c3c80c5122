/*
 * Loads and exposes one ingredient of a project formula: a raw material with its code,
 * description, category, percentage, value, dilution data, phase, packaging flag, order, type and
 * cost. Rows come from the stored procedure in c_pr_seleciona through SqlHelper.ExecuteDataset.
 * Pesquisar hands back the raw table, while Carregar maps the first row into fields through the
 * private Carregar(DataRow). GerarXml writes part of those fields as attributes of one XML
 * element. The private mapper reads a session value through a new clsPaginaBase to pick which
 * description column to use.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.Data.SqlClient;
using lormero.AcessoDados;


namespace lormero.Negocio
{
    public class clsDesenvolvimentoProjetoFormulaIngrediente : clsBase, Interfaces.IclsDesenvolvimentoProjetoFormulaIngrediente
    {
        /// <summary>
        /// Shared by Pesquisar and Carregar, which pass the project code and the raw-material code
        /// in that order after running them through MinValueToNull.
        /// </summary>
        private const string c_pr_seleciona = "pr_projeto_desenvolvimento_ingrediente_seleciona";

        private int v_cd_projeto_desenvolvimento;
        private int v_cd_materia_prima;

        private string v_nr_codigo_materia_prima;
        private string v_ds_materia_prima;
        private string v_ds_categoria_produto;

        private decimal v_nr_perc_materia_prima;
        private decimal v_vlr_formula;

        private int v_cd_materia_prima_diluicao;
        private decimal v_nr_perc_diluicao;
        private string v_nr_codigo_materia_prima_diluicao;

        private decimal v_vlr_preco_venda;
        private decimal v_vlr_custo_total;

        private string v_ds_fase;
        private string v_fg_embalagem;

        private int v_ind_indexado;
        private int v_ind_tipo;

        private int v_nr_ordem;

        /// <summary>
        /// Read-only view of the same field that DescricaoMateriaPrima reads and writes.
        /// </summary>
        public string DescricaoMateriaPrimaNovo
        {
            get { return v_ds_materia_prima; }
        }

        public int CodigoDesenvolvimentoProjeto
        {
            get { return v_cd_projeto_desenvolvimento; }
            set { v_cd_projeto_desenvolvimento = value; }
        }

        public int CodigoMateriaPrima
        {
            get { return v_cd_materia_prima; }
            set { v_cd_materia_prima = value; }
        }

        public string CodigoMateriaPrimaCliente
        {
            get { return v_nr_codigo_materia_prima; }
            set { v_nr_codigo_materia_prima = value; }
        }

        public string DescricaoMateriaPrima
        {
            get { return v_ds_materia_prima; }
            set { v_ds_materia_prima = value; }
        }

        public string CategoriaProduto
        {
            get { return v_ds_categoria_produto; }
            set { v_ds_categoria_produto = value; }
        }

        public decimal PorcentagemMateriaPrima
        {
            get { return v_nr_perc_materia_prima; }
            set { v_nr_perc_materia_prima = value; }
        }

        public decimal ValorFormula
        {
            get { return v_vlr_formula; }
            set { v_vlr_formula = value; }
        }

        /// <summary>
        /// Read-only; only the DataRow mapper assigns it, when the row has a vlr_custo_total
        /// column.
        /// </summary>
        public decimal CustoTotal
        {
            get { return v_vlr_custo_total; }
        }

        public string NumeroCodigoMateriaPrimaDiluicao
        {
            get { return v_nr_codigo_materia_prima_diluicao; }
            set { v_nr_codigo_materia_prima_diluicao = value; }
        }

        public decimal PercDiluicaoMateriaPrima
        {
            get { return v_nr_perc_diluicao; }
            set { v_nr_perc_diluicao = value; }
        }

        public int CodigoMateriaPrimaDiluicao
        {
            get { return v_cd_materia_prima_diluicao; }
            set { v_cd_materia_prima_diluicao = value; }
        }
        
		/// <summary>
		/// Same backing field as CodigoDesenvolvimentoProjeto, so setting either changes both.
		/// </summary>
		public int CodigoProjetoDesenvolvimento
		{
			get
			{
				return v_cd_projeto_desenvolvimento;
			}
			set
			{
				v_cd_projeto_desenvolvimento = value;	
			}
		}
		public decimal PrecoVenda
		{
			get
			{
				return v_vlr_preco_venda;
			}
		}
		/// <summary>
		/// Same backing field as PorcentagemMateriaPrima.
		/// </summary>
		public decimal Porcentagem
		{
			get
			{
				return v_nr_perc_materia_prima;
			}
			set
			{
				v_nr_perc_materia_prima = value;	
			}
		}
        public string Fase
        {
            get { return v_ds_fase; }
            set { v_ds_fase = value; }
        }
        /// <summary>
        /// Holds the integer from fg_embalagem turned into text, so a value of 1 reads back as "1".
        /// </summary>
        public string Embalagem
        {
            get { return v_fg_embalagem; }
        }
        public int Indexado
        {
            get { return v_ind_indexado; }
        }
        public int Tipo
        {
            get { return v_ind_tipo; }
            set { v_ind_tipo = value; }
        }
        public int Ordem
        {
            get { return v_nr_ordem; }
            set { v_nr_ordem = value; }
        }
        /// <summary>
        /// Uses int.MinValue and decimal.MinValue as the "no value" marker, the same marker the
        /// DataRow mapper stores for DBNull.
        /// </summary>
        public clsDesenvolvimentoProjetoFormulaIngrediente()
        {
            v_cd_projeto_desenvolvimento = int.MinValue;
            v_cd_materia_prima = int.MinValue;

            v_nr_codigo_materia_prima = string.Empty;
            v_ds_materia_prima = string.Empty;
            v_ds_categoria_produto = string.Empty;

            v_nr_perc_materia_prima = decimal.MinValue;
            v_vlr_formula = decimal.MinValue;

            v_cd_materia_prima_diluicao = int.MinValue;
            v_nr_perc_diluicao = decimal.MinValue;
            v_nr_codigo_materia_prima_diluicao = string.Empty;

            v_vlr_preco_venda = decimal.MinValue;
            v_vlr_custo_total = decimal.MinValue;

            v_ds_fase = string.Empty;
            v_fg_embalagem = "0";

            v_ind_indexado = 0;
            v_ind_tipo = int.MinValue;
            v_nr_ordem = int.MinValue;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor. Fields whose columns are absent from
        /// the row keep language defaults (0, 0m, null) rather than MinValue, string.Empty or "0".
        /// </summary>
        public clsDesenvolvimentoProjetoFormulaIngrediente(DataRow dr)
        {
            Carregar(dr);
        }

        /// <summary>
        /// Emits only identity, description, percentage, formula value and dilution fields. Price,
        /// cost, phase, packaging, order, type and indexado are not written. The caller owns the
        /// writer and must have it positioned where an element is allowed.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_projeto_desenvolvimento_ingrediente");

            clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento", v_cd_projeto_desenvolvimento);
            clsUtil.EscreverAtributo(writer, "cd_materia_prima", v_cd_materia_prima);
            clsUtil.EscreverAtributo(writer, "nr_codigo_materia_prima", v_nr_codigo_materia_prima);
            clsUtil.EscreverAtributo(writer, "ds_materia_prima", v_ds_materia_prima);
            clsUtil.EscreverAtributo(writer, "ds_categoria", v_ds_categoria_produto);

            clsUtil.EscreverAtributo(writer, "nr_perc_materia_prima", v_nr_perc_materia_prima);
            clsUtil.EscreverAtributo(writer, "vlr_formula", v_vlr_formula);

            clsUtil.EscreverAtributo(writer, "cd_materia_prima_diluicao", v_cd_materia_prima_diluicao);
            clsUtil.EscreverAtributo(writer, "nr_perc_diluicao", v_nr_perc_diluicao);
            clsUtil.EscreverAtributo(writer, "nr_codigo_materia_prima_diluicao", v_nr_codigo_materia_prima_diluicao);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Returns every row of the first result table unmapped. This object's fields are not
        /// touched.
        /// </summary>
        public DataTable Pesquisar(int codigoDesenvolvimentoProjeto, int codigoMateriaPrima)
        {
            DataSet ds = SqlHelper.ExecuteDataset(
                                v_connectionstring,
                                c_pr_seleciona,
                                MinValueToNull(new object[] { codigoDesenvolvimentoProjeto, codigoMateriaPrima }));

            return ds.Tables[0];
        }

        /// <summary>
        /// When the procedure returns no rows, the fields keep whatever values they already had.
        /// Only the first row is mapped when several match.
        /// </summary>
        public void Carregar(int codigoDesenvolvimentoProjeto, int codigoMateriaPrima)
        {
            DataSet ds = SqlHelper.ExecuteDataset(
                                v_connectionstring,
                                c_pr_seleciona,
                                MinValueToNull(new object[] { codigoDesenvolvimentoProjeto, codigoMateriaPrima }));

            if (ds.Tables[0].Rows.Count > 0)
            {
                Carregar(ds.Tables[0].Rows[0]);
            }

            ds.Dispose();
        }

        /// <summary>
        /// The first six columns are read without a Contains check, so the row must carry them or
        /// the DataRow indexer throws. The remaining columns are optional and are skipped when
        /// absent.
        /// </summary>
        private void Carregar(DataRow dr)
        {
            // Created only to reach session values via PegarValorSession.
            lormero.Paginas.clsPaginaBase pagina = new lormero.Paginas.clsPaginaBase();
            v_cd_projeto_desenvolvimento = dr["cd_projeto_desenvolvimento"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_projeto_desenvolvimento"]);
            v_cd_materia_prima = dr["cd_materia_prima"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_materia_prima"]);
            v_nr_codigo_materia_prima = dr["nr_codigo_materia_prima"] == DBNull.Value ? string.Empty : dr["nr_codigo_materia_prima"].ToString();

            // For session company codes "97" or "147" the description always comes from
            // ds_materia_prima. Other codes prefer ds_descricao_olfativa when that column exists.
            if (pagina.PegarValorSession("v_admin_empresa_codigo").ToString() == "97" || pagina.PegarValorSession("v_admin_empresa_codigo").ToString() == "147")
            {
                v_ds_materia_prima = dr["ds_materia_prima"] == DBNull.Value ? string.Empty : dr["ds_materia_prima"].ToString();
            }
            else
            {
                if (dr.Table.Columns.Contains("ds_descricao_olfativa"))
                {
                    // The null test is on ds_materia_prima while the value read is
                    // ds_descricao_olfativa. A null ds_materia_prima gives string.Empty, and a
                    // null ds_descricao_olfativa gives DBNull's ToString, also an empty string.
                    v_ds_materia_prima = dr["ds_materia_prima"] == DBNull.Value ? string.Empty : dr["ds_descricao_olfativa"].ToString();
                }
                else
                {
                    v_ds_materia_prima = dr["ds_materia_prima"] == DBNull.Value ? string.Empty : dr["ds_materia_prima"].ToString();
                }
            }
            v_ds_categoria_produto = dr["ds_categoria_produto"] == DBNull.Value ? string.Empty : dr["ds_categoria_produto"].ToString();

            v_nr_perc_materia_prima = dr["nr_perc_materia_prima"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_perc_materia_prima"]);
            
            // This block runs before the vlr_preco_venda one, so when both columns exist that
            // value wins. For example, vlr_formula 10 and vlr_preco_venda 12 leave ValorFormula at
            // 12.
            if (dr.Table.Columns.Contains("vlr_formula"))
            {
                v_vlr_formula = dr["vlr_formula"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_formula"]);
            }
            if (dr.Table.Columns.Contains("vlr_preco_venda"))
            {
                v_vlr_formula = dr["vlr_preco_venda"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_preco_venda"]);
            }


            // Dilution fields are loaded independently, so a row may fill the code but not the
            // percentage.
            if (dr.Table.Columns.Contains("cd_materia_prima_diluicao"))
            {
                v_cd_materia_prima_diluicao = CarregaDataRowInt(dr, "cd_materia_prima_diluicao");
            }
            if (dr.Table.Columns.Contains("nr_codigo_materia_prima_diluicao"))
            {
                v_nr_codigo_materia_prima_diluicao = CarregaDataRowString(dr, "nr_codigo_materia_prima_diluicao");
            }
            if (dr.Table.Columns.Contains("nr_perc_diluicao"))
            {
                v_nr_perc_diluicao = CarregaDataRowDecimal(dr, "nr_perc_diluicao");
            }

            if (dr.Table.Columns.Contains("nr_ordem"))
            {
                v_nr_ordem = CarregaDataRowInt(dr, "nr_ordem");
            }

            // Reads the same column that may already have gone into v_vlr_formula, so PrecoVenda
            // and ValorFormula can hold equal values.
            if (dr.Table.Columns.Contains("vlr_preco_venda"))
            {
                v_vlr_preco_venda = CarregaDataRowDecimal(dr, "vlr_preco_venda");
            }

            // Assigns the percentage a second time through the base-class helper, so the value
            // from this call is the one kept.
            if (dr.Table.Columns.Contains("nr_perc_materia_prima"))
            {
                v_nr_perc_materia_prima = CarregaDataRowDecimal(dr, "nr_perc_materia_prima");
            }

            if (dr.Table.Columns.Contains("ds_fase"))
            {
                v_ds_fase = CarregaDataRowString(dr, "ds_fase");
            }

            // Parsed as an integer and stored as text, matching the string default "0" set by the
            // parameterless constructor.
            if (dr.Table.Columns.Contains("fg_embalagem"))
            {
                v_fg_embalagem = CarregaDataRowInt(dr, "fg_embalagem").ToString();
            }

            if (dr.Table.Columns.Contains("vlr_custo_total"))
            {
                v_vlr_custo_total = CarregaDataRowDecimal(dr, "vlr_custo_total");
            }

            // Left unchanged when the column is missing: int.MinValue after the parameterless
            // constructor, or 0 after the DataRow constructor.
            if (dr.Table.Columns.Contains("ind_tipo"))
            {
                v_ind_tipo = CarregaDataRowInt(dr, "ind_tipo");
            }

            // Only the parameterless constructor sets the default 0 here, and the DataRow
            // constructor leaves the same value through the language default.
            if (dr.Table.Columns.Contains("ind_indexado"))
            {
                v_ind_indexado = CarregaDataRowInt(dr, "ind_indexado");
            }
        }
    }
}
