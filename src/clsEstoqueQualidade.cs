/*
 * Holds the quality-inspection data for one stock movement, saves it through a stored procedure as
 * XML, and loads it back from a result set with several tables. The constructor sets the procedure
 * names and the default values that the other methods test for. Inserir and
 * InserirSomenteQualidade write the fields into two XML sections and pass them, with the user
 * code, through MinValueToNull before running the insert procedure. Carregar calls the single-key
 * Pesquisar and copies tables 0 to 2 into the fields. When a fourth table has rows, it computes a
 * quantity-weighted density and refraction and fills in missing results and ranges from them. The
 * remaining overloads are virtual and return an empty DataSet or do nothing here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using lormero.AcessoDados;
using System.IO;
using System.Xml;

namespace lormero.Negocio
{
    /// <summary>
    /// Relies on clsBase for v_connectionstring, CodigoUsuario and MinValueToNull, which every
    /// database call in this class uses.
    /// </summary>
    public class clsEstoqueQualidade : clsBase, Interfaces.IclsEstoqueQualidade
    {
        /// <summary>
        /// The numeric values match the ind_tipo_produto column that Carregar maps from the third
        /// result table.
        /// </summary>
        public enum TiposProduto
        {
            Produto = 0,
            MateriaPrima = 1,
            Ingrediente = 2
        }
        /// <summary>
        /// Key of the stock movement. It is written into both XML sections on insert, and Carregar
        /// sets it even when no rows come back.
        /// </summary>
        protected int v_cd_estoque_movimentacao;
        /// <summary>
        /// The four quality indicators start at 2 on a new object, but Carregar sets them to
        /// int.MinValue when their column is null.
        /// </summary>
        protected int v_ind_cor_qualidade;
        protected int v_ind_odor_qualidade;
        protected int v_ind_densidade_qualidade;
        protected int v_ind_refracao_qualidade;
        protected string v_ds_observacoes;
        protected DateTime v_dt_inclusao;
        /// <summary>
        /// Kept as text, not as a number, both in the XML and when read back.
        /// </summary>
        protected string v_ds_quantidade_retida;
        /// <summary>
        /// Analysis limits and results use decimal.MinValue for "no value"; Carregar tests the
        /// result fields against it to decide whether to fill them from the calculated blend.
        /// </summary>
        protected decimal v_nr_analise_densidade_maxima;
        protected decimal v_nr_analise_densidade_minima;
        protected decimal v_nr_analise_densidade_resultado;
        protected decimal v_nr_analise_refracao_minima;
        protected decimal v_nr_analise_refracao_maxima;
        protected decimal v_nr_analise_refracao_resultado;
        protected string v_ds_analise_ctrl_olfativo_resultado;
        protected int v_cd_cores;
        protected int v_fg_laudo;
        /// <summary>
        /// Set only by Carregar from table 2; neither insert method writes it into the XML.
        /// </summary>
        protected TiposProduto v_tipo_produto;
        protected bool v_fg_primeiro_produto;
        /// <summary>
        /// Weighted values computed by Carregar from the fourth table; they stay decimal.MinValue
        /// when that table is absent or empty.
        /// </summary>
        protected decimal v_nr_analise_densidade_calculada;
        protected decimal v_nr_analise_refracao_calculada;
        protected string v_nr_lote;
        /// <summary>
        /// Unlike the fields above, these two have no access modifier and so are private;
        /// subclasses reach them only through DataFabricacao and DataValidade.
        /// </summary>
        DateTime v_dt_fabricacao;
        DateTime v_dt_validade;

        /// <summary>
        /// Read-only, because the value is derived from component rows in Carregar rather than
        /// supplied by the caller.
        /// </summary>
        public decimal DensidadeCalculada { get { return v_nr_analise_densidade_calculada; } }
        public decimal RefracaoCalculada { get { return v_nr_analise_refracao_calculada; } }

        /// <summary>
        /// Stored-procedure names, filled in by the constructor; InserirSomenteQualidade replaces
        /// c_pr_inclui on the instance, and the new name stays for later calls.
        /// </summary>
        protected string c_pr_inclui;
        protected string c_pr_altera;
        protected string c_pr_seleciona;
        protected string c_pr_seleciona_paginada;
        protected string c_pr_exclui;

        /// <summary>
        ///  Propriedades
        /// </summary>

        public int CodigoEstoqueMovimentacao
        {
            get { return v_cd_estoque_movimentacao; }
            set { v_cd_estoque_movimentacao = value; }
        }

        public int IndicacaoCorQualidade
        {
            get { return v_ind_cor_qualidade; }
            set { v_ind_cor_qualidade = value; }
        }

        public int IndicacaoOdorQualidade
        {
            get { return v_ind_odor_qualidade; }
            set { v_ind_odor_qualidade = value; }
        }

        public int IndicacaoDensidadeQualidade
        {
            get { return v_ind_densidade_qualidade; }
            set { v_ind_densidade_qualidade = value; }
        }

        public int IndicacaoRefracaoQualidade
        {
            get { return v_ind_refracao_qualidade; }
            set { v_ind_refracao_qualidade = value; }
        }

        public string Observacoes
        {
            get { return v_ds_observacoes; }
            set { v_ds_observacoes = value; }
        }

        /// <summary>
        /// Filled by Carregar from table 0; neither insert method sends it.
        /// </summary>
        public DateTime DataInclusao 
        {
            get { return v_dt_inclusao; }
            set { v_dt_inclusao = value; }
        }


        public decimal DensidadeMaxima
        {
            get { return v_nr_analise_densidade_maxima; }
            set { v_nr_analise_densidade_maxima = value; }
        }

        public string QuantidadeRetida
        {
            get { return v_ds_quantidade_retida; }
            set { v_ds_quantidade_retida = value; }
        }

        public decimal DensidadeMinima
        {
            get { return v_nr_analise_densidade_minima; }
            set { v_nr_analise_densidade_minima = value; }
        }

        public decimal DensidadeResultado
        {
            get { return v_nr_analise_densidade_resultado; }
            set { v_nr_analise_densidade_resultado = value; }
        }

        public decimal RefracaoMinima
        {
            get { return v_nr_analise_refracao_minima; }
            set { v_nr_analise_refracao_minima = value; }
        }

        public decimal RefracaoMaxima
        {
            get { return v_nr_analise_refracao_maxima; }
            set { v_nr_analise_refracao_maxima = value; }
        }

        public decimal RefracaoResultado
        {
            get { return v_nr_analise_refracao_resultado; }
            set { v_nr_analise_refracao_resultado = value; }
        }

        public string ResultadoControleOlfativo
        {
            get { return v_ds_analise_ctrl_olfativo_resultado; }
            set { v_ds_analise_ctrl_olfativo_resultado = value; }
        }

        public int Cor
        {
            get { return v_cd_cores; }
            set { v_cd_cores = value; }
        }

        /// <summary>
        /// Read from fg_laudo in table 1 by Carregar; it is not part of the XML that Inserir
        /// writes.
        /// </summary>
        public int Laudo
        {
            get { return v_fg_laudo;}
            set { v_fg_laudo = value; }
        }

        public TiposProduto TipoProduto
        {
            get { return v_tipo_produto; }
            set { v_tipo_produto = value; }
        }

        /// <summary>
        /// Carregar sets this to false when the column is null.
        /// </summary>
        public bool isPrimeiroProduto
        {
            get { return v_fg_primeiro_produto; }
            set { v_fg_primeiro_produto = value; }
        }

        public string Lote
        {
            get { return v_nr_lote; }
            set { v_nr_lote = value; }
        }

        public DateTime DataFabricacao
        {
            get { return v_dt_fabricacao; }
            set { v_dt_fabricacao = value; }
        }

        public DateTime DataValidade
        {
            get { return v_dt_validade; }
            set { v_dt_validade = value; }
        }


        /// <summary>
        /// Sets procedure names and defaults; the MinValue and empty-string defaults mark fields
        /// that were never assigned.
        /// </summary>
        public clsEstoqueQualidade()
            : base()
        {
            c_pr_inclui = "pr_estoque_movimentacao_qualidade_inclui";
            c_pr_altera = "pr_estoque_movimentacao_qualidade_altera";
            c_pr_seleciona = "pr_estoque_movimentacao_qualidade_seleciona";
            c_pr_seleciona_paginada = "pr_estoque_movimentacao_qualidade_seleciona_paginada";
            c_pr_exclui = "pr_estoque_movimentacao_qualidade_exclui";
            // Inicializando valores default das propriedades

            v_cd_estoque_movimentacao = int.MinValue;
            // The indicators default to 2, while the other numeric fields below default to their
            // type's MinValue.
            v_ind_cor_qualidade = 2;
            v_ind_odor_qualidade = 2;
            v_ind_densidade_qualidade = 2;
            v_ind_refracao_qualidade = 2;
            v_ds_observacoes = string.Empty;
            v_dt_inclusao = DateTime.MinValue;

            v_ds_quantidade_retida = string.Empty; 
            // These decimal.MinValue defaults are what Carregar compares against before it
            // replaces a result with the calculated value.
            v_nr_analise_densidade_maxima = decimal.MinValue;
            v_nr_analise_densidade_minima = decimal.MinValue;
            v_nr_analise_densidade_resultado = decimal.MinValue;
            v_nr_analise_refracao_minima = decimal.MinValue;
            v_nr_analise_refracao_maxima = decimal.MinValue;
            v_nr_analise_refracao_resultado = decimal.MinValue;
            v_ds_analise_ctrl_olfativo_resultado = string.Empty;
            v_cd_cores = int.MinValue;
            v_fg_laudo = int.MinValue;
            v_tipo_produto = TiposProduto.Produto;
            v_nr_analise_densidade_calculada = decimal.MinValue;
            v_nr_analise_refracao_calculada = decimal.MinValue;
            v_nr_lote = string.Empty;
            v_dt_fabricacao = DateTime.MinValue;
            v_dt_validade = DateTime.MinValue;
        }

        /// <summary>
        /// Writes an XML document whose root element xml holds dados_estoque_movimentacao_qualidade
        /// (indicators and remarks) followed by dados_estoque_movimentacao (analysis values, lot
        /// and dates), each with one attribute-only child element, and sends it with the user code
        /// to c_pr_inclui.
        /// </summary>
        public virtual void Inserir()
        {
            // Both slots are filled before MinValueToNull runs over the array.
            SqlParameter[] pms = new SqlParameter[2];
            // NText carries the whole XML string in a single parameter.
            pms[0] = new SqlParameter("@xml_dados_estoque_movimentacao_qualidade", SqlDbType.NText);

            StringWriter sw = new StringWriter();

            XmlWriter writer = new XmlTextWriter(sw);

            writer.WriteStartElement("xml");

            writer.WriteStartElement("dados_estoque_movimentacao_qualidade");

            writer.WriteStartElement("dado_estoque_movimentacao_qualidade");

            // The same movement key is written in both sections, once per child element.
            clsUtil.EscreverAtributo(writer, "cd_estoque_movimentacao", v_cd_estoque_movimentacao);
            clsUtil.EscreverAtributo(writer, "ind_cor_qualidade", v_ind_cor_qualidade);
            clsUtil.EscreverAtributo(writer, "ind_odor_qualidade", v_ind_odor_qualidade);
            clsUtil.EscreverAtributo(writer, "ind_densidade_qualidade", v_ind_densidade_qualidade);
            clsUtil.EscreverAtributo(writer, "ind_refracao_qualidade", v_ind_refracao_qualidade);
            clsUtil.EscreverAtributo(writer, "ds_observacoes", v_ds_observacoes);

            // Closes dado_estoque_movimentacao_qualidade, and the next WriteEndElement closes its
            // section, so the second section becomes a sibling under the root.
            writer.WriteEndElement();

            writer.WriteEndElement();

             // Second section, still inside the open root element xml.
             writer.WriteStartElement("dados_estoque_movimentacao");

            writer.WriteStartElement("dado_estoque_movimentacao");

            clsUtil.EscreverAtributo(writer, "cd_estoque_movimentacao", v_cd_estoque_movimentacao);
            clsUtil.EscreverAtributo(writer, "ds_quantidade_retida", v_ds_quantidade_retida);
            clsUtil.EscreverAtributo(writer, "nr_analise_densidade_maxima", v_nr_analise_densidade_maxima);
            clsUtil.EscreverAtributo(writer, "nr_analise_densidade_minima", v_nr_analise_densidade_minima);
            clsUtil.EscreverAtributo(writer, "nr_analise_densidade_resultado", v_nr_analise_densidade_resultado);
            clsUtil.EscreverAtributo(writer, "nr_analise_refracao_minima", v_nr_analise_refracao_minima);
            clsUtil.EscreverAtributo(writer, "nr_analise_refracao_maxima", v_nr_analise_refracao_maxima);
            clsUtil.EscreverAtributo(writer, "nr_analise_refracao_resultado", v_nr_analise_refracao_resultado);
            clsUtil.EscreverAtributo(writer, "ds_analise_ctrl_olfativo_resultado", v_ds_analise_ctrl_olfativo_resultado);
            clsUtil.EscreverAtributo(writer, "cd_cores", v_cd_cores);
            clsUtil.EscreverAtributo(writer, "nr_lote", v_nr_lote);
            clsUtil.EscreverAtributo(writer, "dt_fabricacao", v_dt_fabricacao);
            clsUtil.EscreverAtributo(writer, "dt_validade", v_dt_validade);

            writer.WriteEndElement();

            writer.WriteEndElement(); 

            // Close ends the still-open root element and flushes into sw, so sw.ToString must come
            // after it.
            writer.Close();

            pms[0].Value = sw.ToString();

            pms[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            // The user code comes from the base class and is not part of the XML.
            pms[1].Value = CodigoUsuario;

            MinValueToNull(pms);

            // Runs the procedure named in c_pr_inclui, which may have been replaced by an earlier
            // call to InserirSomenteQualidade.
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, pms);
        }

        /// <summary>
        /// Builds the same XML and parameters as Inserir; it differs only in the procedure that it
        /// runs.
        /// </summary>
        public virtual void InserirSomenteQualidade()
        {
            // The assignment changes the instance field, so any later Inserir call on this object
            // also runs this procedure.
            c_pr_inclui = "pr_segmento_terceirista_estoque_movimentacao_somente_qualidade_inclui";
            
            SqlParameter[] pms = new SqlParameter[2];
            pms[0] = new SqlParameter("@xml_dados_estoque_movimentacao_qualidade", SqlDbType.NText);

            StringWriter sw = new StringWriter();

            XmlWriter writer = new XmlTextWriter(sw);

            writer.WriteStartElement("xml");

            writer.WriteStartElement("dados_estoque_movimentacao_qualidade");

            writer.WriteStartElement("dado_estoque_movimentacao_qualidade");

            

            clsUtil.EscreverAtributo(writer, "cd_estoque_movimentacao", v_cd_estoque_movimentacao);
            clsUtil.EscreverAtributo(writer, "ind_cor_qualidade", v_ind_cor_qualidade);
            clsUtil.EscreverAtributo(writer, "ind_odor_qualidade", v_ind_odor_qualidade);
            clsUtil.EscreverAtributo(writer, "ind_densidade_qualidade", v_ind_densidade_qualidade);
            clsUtil.EscreverAtributo(writer, "ind_refracao_qualidade", v_ind_refracao_qualidade);
            clsUtil.EscreverAtributo(writer, "ds_observacoes", v_ds_observacoes);

            writer.WriteEndElement();

            writer.WriteEndElement();

            writer.WriteStartElement("dados_estoque_movimentacao");

            writer.WriteStartElement("dado_estoque_movimentacao");

            clsUtil.EscreverAtributo(writer, "cd_estoque_movimentacao", v_cd_estoque_movimentacao);
            clsUtil.EscreverAtributo(writer, "ds_quantidade_retida", v_ds_quantidade_retida);
            clsUtil.EscreverAtributo(writer, "nr_analise_densidade_maxima", v_nr_analise_densidade_maxima);
            clsUtil.EscreverAtributo(writer, "nr_analise_densidade_minima", v_nr_analise_densidade_minima);
            clsUtil.EscreverAtributo(writer, "nr_analise_densidade_resultado", v_nr_analise_densidade_resultado);
            clsUtil.EscreverAtributo(writer, "nr_analise_refracao_minima", v_nr_analise_refracao_minima);
            clsUtil.EscreverAtributo(writer, "nr_analise_refracao_maxima", v_nr_analise_refracao_maxima);
            clsUtil.EscreverAtributo(writer, "nr_analise_refracao_resultado", v_nr_analise_refracao_resultado);
            clsUtil.EscreverAtributo(writer, "ds_analise_ctrl_olfativo_resultado", v_ds_analise_ctrl_olfativo_resultado);
            clsUtil.EscreverAtributo(writer, "cd_cores", v_cd_cores);
            clsUtil.EscreverAtributo(writer, "nr_lote", v_nr_lote);
            clsUtil.EscreverAtributo(writer, "dt_fabricacao", v_dt_fabricacao);
            clsUtil.EscreverAtributo(writer, "dt_validade", v_dt_validade);

            writer.WriteEndElement();

            writer.WriteEndElement();

            writer.Close();

            pms[0].Value = sw.ToString();

            pms[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            pms[1].Value = CodigoUsuario;

            MinValueToNull(pms);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, pms);
        }



        /// <summary>
        /// Carregar depends on this result having at least three tables, plus an optional fourth
        /// with component rows.
        /// </summary>
        public virtual DataSet Pesquisar(int cd_estoque_movimentacao)
        {
            SqlParameter[] pms = new SqlParameter[1];
            pms[0] = new SqlParameter("@cd_estoque_movimentacao", SqlDbType.Int);
            pms[0].Value = cd_estoque_movimentacao;
            MinValueToNull(pms);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, pms);
        }

        /// <summary>
        /// SqlHelper receives the values as an object array with no names, so their order must
        /// match the parameter order of c_pr_seleciona_paginada.
        /// </summary>
        public virtual DataSet Pesquisar(string cd_codigo_produto_materia_prima, int ind_tipo_entrada, string nr_lote, bool fg_aferido, int codigoPedidoCompraVenda, int codigoOP, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(new object[] { cd_codigo_produto_materia_prima, ind_tipo_entrada, nr_lote, fg_aferido, codigoPedidoCompraVenda, codigoOP, _PAGE, _PAGECOUNT, _SORTEXPRESSION }));
        }

        /// <summary>
        /// Fills the fields from the tables returned by Pesquisar, then, if component rows exist,
        /// derives calculated density and refraction from them.
        /// </summary>
        public virtual void Carregar(int cd_estoque_movimentacao)
        {
            DataSet ds = Pesquisar(cd_estoque_movimentacao);

            DataTable dt = ds.Tables[0];

            // The key is set even when the tables come back empty, so the object keeps the
            // requested code.
            v_cd_estoque_movimentacao = cd_estoque_movimentacao;

            // When table 0 has no row, the indicators keep their current values, which are 2 on a
            // fresh object.
            if (dt.Rows.Count > 0)
            {
                v_ind_cor_qualidade = dt.Rows[0]["ind_cor_qualidade"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dt.Rows[0]["ind_cor_qualidade"]);
                v_ind_odor_qualidade = dt.Rows[0]["ind_odor_qualidade"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dt.Rows[0]["ind_odor_qualidade"]);
                v_ind_densidade_qualidade = dt.Rows[0]["ind_densidade_qualidade"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dt.Rows[0]["ind_densidade_qualidade"]);
                v_ind_refracao_qualidade = dt.Rows[0]["ind_refracao_qualidade"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dt.Rows[0]["ind_refracao_qualidade"]);
                v_ds_observacoes = dt.Rows[0]["ds_observacoes"] == DBNull.Value ? string.Empty : dt.Rows[0]["ds_observacoes"].ToString();
                v_dt_inclusao = dt.Rows[0]["dt_inclusao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dt.Rows[0]["dt_inclusao"]);
            }

            // Table 1 holds the analysis values; when it is empty, those fields keep their current
            // values, and on a fresh object they stay at decimal.MinValue for the checks below.
            dt = ds.Tables[1];

            if (dt.Rows.Count > 0)
            {
                v_ds_quantidade_retida = dt.Rows[0]["ds_quantidade_retida"] == Convert.DBNull ? string.Empty : dt.Rows[0]["ds_quantidade_retida"].ToString();
                v_nr_analise_densidade_maxima = dt.Rows[0]["nr_analise_densidade_maxima"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dt.Rows[0]["nr_analise_densidade_maxima"]);
                v_nr_analise_densidade_minima = dt.Rows[0]["nr_analise_densidade_minima"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dt.Rows[0]["nr_analise_densidade_minima"]);
                v_nr_analise_densidade_resultado = dt.Rows[0]["nr_analise_densidade_resultado"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dt.Rows[0]["nr_analise_densidade_resultado"]);
                v_nr_analise_refracao_minima = dt.Rows[0]["nr_analise_refracao_minima"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dt.Rows[0]["nr_analise_refracao_minima"]);
                v_nr_analise_refracao_maxima = dt.Rows[0]["nr_analise_refracao_maxima"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dt.Rows[0]["nr_analise_refracao_maxima"]);
                v_nr_analise_refracao_resultado = dt.Rows[0]["nr_analise_refracao_resultado"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dt.Rows[0]["nr_analise_refracao_resultado"]);
                v_ds_analise_ctrl_olfativo_resultado = dt.Rows[0]["ds_analise_ctrl_olfativo_resultado"] == Convert.DBNull ? string.Empty : dt.Rows[0]["ds_analise_ctrl_olfativo_resultado"].ToString();
                v_cd_cores = dt.Rows[0]["cd_cores"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dt.Rows[0]["cd_cores"].ToString());
                v_fg_laudo = dt.Rows[0]["fg_laudo"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dt.Rows[0]["fg_laudo"]);
            }

            // Table 2 must have at least one row, because Rows[0] is read here without a count
            // check.
            dt = ds.Tables[2];
            // Null or 0 maps to Produto, 1 to MateriaPrima and 2 to Ingrediente; any other number
            // leaves v_tipo_produto unchanged.
            if (dt.Rows[0]["ind_tipo_produto"] == Convert.DBNull || Convert.ToInt32(dt.Rows[0]["ind_tipo_produto"].ToString()) == 0)
            {
                v_tipo_produto = TiposProduto.Produto;
            }
            else if (Convert.ToInt32(dt.Rows[0]["ind_tipo_produto"].ToString()) == 1)
            {
                v_tipo_produto = TiposProduto.MateriaPrima;
            }
            else if (Convert.ToInt32(dt.Rows[0]["ind_tipo_produto"].ToString()) == 2)
            {
                v_tipo_produto = TiposProduto.Ingrediente;
            }
            v_fg_primeiro_produto = dt.Rows[0]["fg_primeiro_produto"] != Convert.DBNull && Convert.ToBoolean(dt.Rows[0]["fg_primeiro_produto"].ToString());
            // The fourth table is optional; each of its rows gives a used quantity and that
            // component's density and refraction results.
            if (ds.Tables.Count > 3 && ds.Tables[3].Rows.Count > 0)
            {
                // First pass: total used quantity. If the total is zero, the divisions in the
                // second pass throw DivideByZeroException.
                decimal v_nr_total_utilizado = new decimal();
                for (int i = 0; i < ds.Tables[3].Rows.Count; i++)
                {
                    v_nr_total_utilizado += Convert.ToDecimal(ds.Tables[3].Rows[i]["nr_quantidade_utilizado"]);
                }
                // Reset from the MinValue default to zero before adding up the weighted terms.
                v_nr_analise_densidade_calculada = 0;
                v_nr_analise_refracao_calculada = 0;
                for (int i = 0; i < ds.Tables[3].Rows.Count; i++)
                {
                    // The share is quantity / total, rounded to two places (the *100/100 leaves it
                    // unchanged), times the component result and rounded to four places. For
                    // quantities 3 and 1 with densities 0.9 and 1.1, this gives 0.75 × 0.9 + 0.25
                    // × 1.1 = 0.95. With three equal parts the shares round to 0.33 each, so three
                    // components of density 1.0 give 0.99.
                    v_nr_analise_densidade_calculada += Math.Round(Math.Round(Convert.ToDecimal(ds.Tables[3].Rows[i]["nr_quantidade_utilizado"]) / v_nr_total_utilizado * 100 / 100, 2) * Convert.ToDecimal(ds.Tables[3].Rows[i]["nr_analise_densidade_resultado"]),4);
                    v_nr_analise_refracao_calculada += Math.Round(Math.Round(Convert.ToDecimal(ds.Tables[3].Rows[i]["nr_quantidade_utilizado"]) / v_nr_total_utilizado * 100 / 100, 2) * Convert.ToDecimal(ds.Tables[3].Rows[i]["nr_analise_refracao_resultado"]), 4);
                }
                // The calculated value replaces the result only when no stored result was loaded.
                if (v_nr_analise_refracao_resultado == decimal.MinValue)
                {
                    v_nr_analise_refracao_resultado = v_nr_analise_refracao_calculada;
                    // Only the minimum is tested: when it is 0.0001 or missing, both limits are
                    // reset to ±0.08 around the calculated value. For example, 1.47 gives 1.39 to
                    // 1.55.
                    if (v_nr_analise_refracao_minima == 0.0001m || v_nr_analise_refracao_minima == decimal.MinValue) {
                        v_nr_analise_refracao_minima = v_nr_analise_refracao_calculada - 0.08m;
                        v_nr_analise_refracao_maxima = v_nr_analise_refracao_calculada + 0.08m;
                    }
                }
                    
                // Same rule as refraction, applied to density independently; a calculated 0.95
                // gives limits of 0.87 and 1.03.
                if (v_nr_analise_densidade_resultado == decimal.MinValue)
                {
                    v_nr_analise_densidade_resultado = v_nr_analise_densidade_calculada;
                    if (v_nr_analise_densidade_minima == 0.0001m || v_nr_analise_densidade_minima == decimal.MinValue) {
                        v_nr_analise_densidade_minima = v_nr_analise_densidade_calculada - 0.08m;
                        v_nr_analise_densidade_maxima = v_nr_analise_densidade_calculada + 0.08m;
                    }
                }
            }

            // Disposed only at the end, after every table has been read.
            ds.Dispose();
        }

        /// <summary>
        /// Ignores its arguments and returns a DataSet with no tables, so a caller indexing
        /// Tables[0] gets an exception unless a subclass overrides it.
        /// </summary>
        public virtual DataSet Pesquisar(string cd_codigo_produto_materia_prima, int ind_tipo_entrada, string nr_lote, bool fg_aferido, int codigoPedidoCompraVenda, int codigoOP, bool TipoAnalise, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION)
        {
            return new DataSet();
        }

        /// <summary>
        /// Same as the overload above: no query, no tables; the extra NF argument is unused here.
        /// </summary>
        public virtual DataSet Pesquisar(string cd_codigo_produto_materia_prima, int ind_tipo_entrada, string nr_lote, bool fg_aferido, int codigoPedidoCompraVenda, int codigoOP, int NF, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION)
        {
            return new DataSet();
        }

        /// <summary>
        /// Returns an empty DataSet regardless of TipoAnalise.
        /// </summary>
        public virtual DataSet Pesquisar(int cd_estoque_movimentacao, bool TipoAnalise)
        {
            return new DataSet();
        }

        /// <summary>
        /// Returns an empty DataSet; none of its arguments are read.
        /// </summary>
        public virtual DataSet Pesquisar(int cd_estoque_movimentacao, bool TipoAnalise, int NovaAnaliseSAC)
        {
            return new DataSet();
        }

        /// <summary>
        /// Returns an empty DataSet; none of its arguments are read.
        /// </summary>
        public virtual DataSet Pesquisar(int cd_estoque_movimentacao, bool TipoAnalise, int NovaAnaliseSAC, int cd_estoque_movimentacao_qualidade)
        {
            return new DataSet();
        }

        /// <summary>
        /// Also returns an empty DataSet; the nullable dates and the note number are not read here.
        /// </summary>
        public virtual DataSet Pesquisar(string cd_codigo_produto_materia_prima, int ind_tipo_entrada, string nr_lote, bool fg_aferido, int codigoPedidoCompraVenda, int codigoOP,  bool TipoAnalise, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION, int NovaAnaliseSAC, DateTime? dt_entrada, int nrNotaFiscal, DateTime? dt_entrada_periodo_final)
        {
            return new DataSet();
        }

        /// <summary>
        /// Does nothing; the fields keep their current values unless a subclass overrides it.
        /// </summary>
        public virtual void Carregar(int cd_estoque_movimentacao, bool TipoAnalise)
        {
        }

        /// <summary>
        /// Does nothing here; the object is left as it was.
        /// </summary>
        public virtual void Carregar(int cd_estoque_movimentacao, bool TipoAnalise, int NovaAnaliseSAC)
        {
        }

        /// <summary>
        /// Does nothing here; the object is left as it was.
        /// </summary>
        public virtual void Carregar(int cd_estoque_movimentacao, bool TipoAnalise, int NovaAnaliseSAC, int cd_estoque_movimentacao_qualidade)
        {
        }
        /// <summary>
        /// Returns 0 for every argument.
        /// </summary>
        public virtual int PesquisaUltimoCodigoMovimentacaoQualidade(int cd_estoque_movimentacao)
        {
            return 0;
        }
    }
}
