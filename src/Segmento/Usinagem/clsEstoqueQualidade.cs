/*
 * Extends the general stock-quality record for the machining segment with hardness, conductivity
 * and dimensional analysis data. The constructor points the inherited procedure-name fields at
 * segment procedures and sets defaults. Inserir packs the quality indicators and the analysis
 * values into one XML document and sends it, with the user code, to the insert procedure. Carregar
 * calls Pesquisar(int) and reads three result tables in a fixed order: quality indicators,
 * analysis values, then product type. Throughout, Int32.MinValue stands for "no value":
 * MinValueToNull turns it into DBNull going out, and Carregar turns DBNull back into it coming in.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Data.SqlClient;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Usinagem
{
    public class clsEstoqueQualidade : lormero.Negocio.clsEstoqueQualidade
    {
        #region Campos Protected

        /// <summary>
        /// The three indicator fields hold 2 after construction, a stored value or Int32.MinValue
        /// after Carregar, and are sent as XML attributes by Inserir.
        /// </summary>
        protected int v_ind_dureza_qualidade;
        protected int v_ind_condutividade_qualidade;
        protected int v_ind_dimensional_qualidade;
        protected int v_nr_analise_dureza_maxima;
        protected int v_nr_analise_dureza_minima;
        protected int v_nr_analise_dureza_resultado;
        protected int v_nr_analise_condutividade_minima;
        protected int v_nr_analise_condutividade_maxima;
        protected int v_nr_analise_condutividade_resultado;
        protected string v_ds_analise_dimensional_resultado;
        #endregion

        #region Propiedades

            /// <summary>
            /// Propriedade: Indicador Dimensional
            /// </summary>
            public int IndicacaoDimensionalQualidade
            {
                set { v_ind_dimensional_qualidade = value; }
                get { return v_ind_dimensional_qualidade; }
            }

            /// <summary>
            /// Propriedade: Indicador Dureza
            /// </summary>
            public int IndicacaoDurezaQualidade
            {
                set { v_ind_dureza_qualidade = value; }
                get { return v_ind_dureza_qualidade; }
            }

            /// <summary>
            /// Propriedade: Indicador Condutividade
            /// </summary>
            public int IndicacaoCondutividadeQualidade
            {
                set { v_ind_condutividade_qualidade = value; }
                get { return v_ind_condutividade_qualidade; }
            }

            /// <summary>
            /// Propriedade: Dureza Maxima
            /// </summary>
            public int DurezaMaxima
            {
                set { v_nr_analise_dureza_maxima = value; }
                get { return v_nr_analise_dureza_maxima; }
            }

            /// <summary>
            /// Propriedade: Dureza Minima
            /// </summary>
            public int DurezaMinima
            {
                set { v_nr_analise_dureza_minima = value; }
                get { return v_nr_analise_dureza_minima; }
            }

            /// <summary>
            /// Propriedade: Dureza Resultado
            /// </summary>
            public int DurezaResultado
            {
                set { v_nr_analise_dureza_resultado = value; }
                get { return v_nr_analise_dureza_resultado; }
            }

            /// <summary>
            /// Propriedade: Condutividade Minima
            /// </summary>
            public int CondutividadeMinima
            {
                set { v_nr_analise_condutividade_minima = value; }
                get { return v_nr_analise_condutividade_minima; }
            }

            /// <summary>
            /// Propriedade: Condutividade Maxima
            /// </summary>
            public int CondutividadeMaxima
            {
                set { v_nr_analise_condutividade_maxima = value; }
                get { return v_nr_analise_condutividade_maxima; }
            }

            /// <summary>
            /// Propriedade: Condutividade Resultado
            /// </summary>
            public int CondutividadeResultado
            {
                set { v_nr_analise_condutividade_resultado = value; }
                get { return v_nr_analise_condutividade_resultado; }
            }

            /// <summary>
            /// Propriedade: Resultado Dimensional
            /// </summary>
            public string ResultadoDimensional
            {
                set { v_ds_analise_dimensional_resultado = value; }
                get { return v_ds_analise_dimensional_resultado; }
            }

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor da classe clsEstoqueQualidade
        /// </summary>
        public clsEstoqueQualidade()
        {
            // These inherited fields are reassigned here, so base-class code that runs them
            // reaches the machining-segment procedures; c_pr_seleciona_paginada is not reassigned
            // in this constructor.
            c_pr_inclui = "pr_segmento_usinagem_estoque_movimentacao_qualidade_inclui";
            c_pr_altera = "pr_segmento_usinagem_estoque_movimentacao_qualidade_altera";
            c_pr_seleciona = "pr_segmento_usinagem_estoque_movimentacao_qualidade_seleciona";

            // A record whose indicators the caller never sets is inserted with 2 in each.
            v_ind_dimensional_qualidade = 2;
            v_ind_dureza_qualidade = 2;
            v_ind_condutividade_qualidade = 2;

            // Int32.MinValue marks an analysis value that was not informed; Carregar uses the same
            // marker for DBNull, so loading and inserting again keeps empty values empty.
            v_nr_analise_dureza_maxima = Int32.MinValue;
            v_nr_analise_dureza_minima = Int32.MinValue;
            v_nr_analise_dureza_resultado = Int32.MinValue;
            v_nr_analise_condutividade_minima = Int32.MinValue;
            v_nr_analise_condutividade_maxima = Int32.MinValue;
            v_nr_analise_condutividade_resultado = Int32.MinValue;
            v_ds_analise_dimensional_resultado = String.Empty;
        }

        #endregion
    
        #region Método Públicos

        /// <summary>
        /// Método: Inserir
        /// </summary>
        public override void Inserir()
        {
            //Esta sendo colocado no xml todos os campos para não perder na popup quando é solicitado somente a analise do produto
            SqlParameter[] p = new SqlParameter[2];

            // The whole record travels in this one NText parameter as XML, instead of one SQL
            // parameter per field.
            p[0] = new SqlParameter("@xml_dados_estoque_movimentacao_qualidade", SqlDbType.NText);

            StringWriter sw = new StringWriter();
            XmlWriter xw = new XmlTextWriter(sw);

            // The document has a root element with two sections, each holding a single row element
            // keyed by the same cd_estoque_movimentacao: first the indicators and observations,
            // then the numeric and text analysis results.
            xw.WriteStartElement("xml");

            xw.WriteStartElement("dados_estoque_movimentacao_qualidade");

            xw.WriteStartElement("dado_estoque_movimentacao_qualidade");

            clsUtil.EscreverAtributo(xw, "cd_estoque_movimentacao", v_cd_estoque_movimentacao);
            clsUtil.EscreverAtributo(xw, "ind_dimensional_qualidade", v_ind_dimensional_qualidade);
            clsUtil.EscreverAtributo(xw, "ind_dureza_qualidade", v_ind_dureza_qualidade);
            clsUtil.EscreverAtributo(xw, "ind_condutividade_qualidade", v_ind_condutividade_qualidade);
            clsUtil.EscreverAtributo(xw, "ds_observacoes", v_ds_observacoes);

            xw.WriteEndElement();

            xw.WriteEndElement();

            // The analysis values are written in a separate section so the procedure can store
            // them apart from the indicators.
            xw.WriteStartElement("dados_estoque_movimentacao");

            xw.WriteStartElement("dado_estoque_movimentacao");

            clsUtil.EscreverAtributo(xw, "cd_estoque_movimentacao", v_cd_estoque_movimentacao);

            clsUtil.EscreverAtributo(xw, "nr_analise_dureza_maxima", v_nr_analise_dureza_maxima);

            clsUtil.EscreverAtributo(xw, "nr_analise_dureza_minima", v_nr_analise_dureza_minima);

            clsUtil.EscreverAtributo(xw, "nr_analise_dureza_resultado", v_nr_analise_dureza_resultado);

            clsUtil.EscreverAtributo(xw, "nr_analise_condutividade_minima", v_nr_analise_condutividade_minima);

            clsUtil.EscreverAtributo(xw, "nr_analise_condutividade_maxima", v_nr_analise_condutividade_maxima);

            clsUtil.EscreverAtributo(xw, "nr_analise_condutividade_resultado", v_nr_analise_condutividade_resultado);

            clsUtil.EscreverAtributo(xw, "ds_analise_dimensional_resultado", v_ds_analise_dimensional_resultado);

            xw.WriteEndElement();

            xw.WriteEndElement();

            // Close must come before sw.ToString() so the writer's pending output, including the
            // end tag of the root element that is still open, reaches the StringWriter.
            xw.Close();
            p[0].Value = sw.ToString();

            p[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            // The user code comes from the inherited CodigoUsuario property; if it is
            // Int32.MinValue, MinValueToNull sends it as DBNull.
            p[1].Value = CodigoUsuario;

            //Converte os campos que estiverem com o valor mínimo, pois não serão do banco, para dbnull.
            clsBase.MinValueToNull(p);
            // Runs the insert procedure chosen in the constructor.
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, p);
        }


        /// <summary>
        /// Método: Pesquisar
        /// </summary>
        public override DataSet Pesquisar(int cd_estoque_movimentacao)
        {
            // A movement code of Int32.MinValue is sent as DBNull by the helper below.
            SqlParameter[] p = new SqlParameter[1];

            p[0] = new SqlParameter("@cd_estoque_movimentacao", SqlDbType.Int);
            p[0].Value = cd_estoque_movimentacao;

            //Converte os campos que estiverem com o valor mínimo, pois não serão do banco, para dbnull.
            clsBase.MinValueToNull(p);

            // Carregar expects this result to hold at least three tables and reads them by
            // position.
            DataSet dts = SqlHelper.ExecuteDataset( v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, p );

            return dts;
        }

        /// <summary>
        /// Método Pesquisar
        /// </summary>
        public override DataSet Pesquisar(string cd_codigo_produto_materia_prima, int ind_tipo_entrada, 
    string nr_lote, bool fg_aferido, int codigoPedidoCompraVenda, int codigoOP, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION)
        {
            // The values are matched to the procedure's parameters by position, so this array must
            // keep the procedure's parameter order; integer filters left at Int32.MinValue become
            // DBNull, while the bool filter is always sent as given.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, 
                clsBase.MinValueToNull(new Object[] { cd_codigo_produto_materia_prima, ind_tipo_entrada, 
                    nr_lote, fg_aferido, codigoPedidoCompraVenda, codigoOP, _PAGE, _PAGECOUNT, _SORTEXPRESSION }));
        }

        /// <summary>
        /// Método: Carregar
        /// </summary>
        public override void Carregar(int cd_estoque_movimentacao)
        {
            DataSet dts = Pesquisar(cd_estoque_movimentacao);
            DataTable dt = dts.Tables[0];

            // The code is stored before checking for rows, so it is set even when the first table
            // comes back empty.
            v_cd_estoque_movimentacao = cd_estoque_movimentacao;

            // With no row, the indicator, observation and inclusion-date fields keep what they
            // held before, such as the constructor defaults.
            if (dt.Rows.Count > 0)
            {
                // A null indicator reloads as Int32.MinValue, not as the default 2, so a later
                // Inserir sends it as null.
                v_ind_dimensional_qualidade = (dt.Rows[0]["ind_dimensional_qualidade"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dt.Rows[0]["ind_dimensional_qualidade"]));
                v_ind_dureza_qualidade = (dt.Rows[0]["ind_dureza_qualidade"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dt.Rows[0]["ind_dureza_qualidade"]));
                v_ind_condutividade_qualidade = (dt.Rows[0]["ind_condutividade_qualidade"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dt.Rows[0]["ind_condutividade_qualidade"]));
                
                v_ds_observacoes = (dt.Rows[0]["ds_observacoes"] == DBNull.Value ? String.Empty : dt.Rows[0]["ds_observacoes"].ToString());
                // A null inclusion date becomes DateTime.MinValue, the same empty marker used for
                // dates.
                v_dt_inclusao = (dt.Rows[0]["dt_inclusao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dt.Rows[0]["dt_inclusao"]));
            }

            // The second table holds the analysis values written by the second XML section of
            // Inserir.
            dt = dts.Tables[1];

            // Without a row, the analysis fields keep their previous values, Int32.MinValue and
            // empty text on a new object.
            if (dt.Rows.Count > 0)
            {
                v_nr_analise_dureza_maxima = (dt.Rows[0]["nr_analise_dureza_maxima"] == System.Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dt.Rows[0]["nr_analise_dureza_maxima"]));
                v_nr_analise_dureza_minima = (dt.Rows[0]["nr_analise_dureza_minima"] == System.Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dt.Rows[0]["nr_analise_dureza_minima"]));
                v_nr_analise_dureza_resultado = (dt.Rows[0]["nr_analise_dureza_resultado"] == System.Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dt.Rows[0]["nr_analise_dureza_resultado"]));
                v_nr_analise_condutividade_minima = (dt.Rows[0]["nr_analise_condutividade_minima"] == System.Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dt.Rows[0]["nr_analise_condutividade_minima"]));
                v_nr_analise_condutividade_maxima = (dt.Rows[0]["nr_analise_condutividade_maxima"]  == System.Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dt.Rows[0]["nr_analise_condutividade_maxima"]));
                v_nr_analise_condutividade_resultado = (dt.Rows[0]["nr_analise_condutividade_resultado"] == System.Convert.DBNull ? Int32.MinValue : Convert.ToInt32(dt.Rows[0]["nr_analise_condutividade_resultado"]));
                v_ds_analise_dimensional_resultado = (dt.Rows[0]["ds_analise_dimensional_resultado"] == System.Convert.DBNull ? String.Empty : dt.Rows[0]["ds_analise_dimensional_resultado"].ToString());
            }

            // Unlike the first two tables, row 0 here is read without a row-count check, so the
            // procedure must return at least one row in this table.
            dt = dts.Tables[2];

            // Null or 0 maps to Produto, 1 to MateriaPrima and 2 to Ingrediente; the value is
            // parsed from its text, so a stored 1 becomes "1" and then 1.
            if (dt.Rows[0]["ind_tipo_produto"] == System.Convert.DBNull
                || Convert.ToInt32(dt.Rows[0]["ind_tipo_produto"].ToString()) == 0)
            {
                v_tipo_produto = lormero.Negocio.clsEstoqueQualidade.TiposProduto.Produto;
            }
            else if (Convert.ToInt32(dt.Rows[0]["ind_tipo_produto"].ToString()) == 1)
            {
                v_tipo_produto = lormero.Negocio.clsEstoqueQualidade.TiposProduto.MateriaPrima;
            }
            else if (Convert.ToInt32(dt.Rows[0]["ind_tipo_produto"].ToString()) == 2)
            {
                v_tipo_produto = lormero.Negocio.clsEstoqueQualidade.TiposProduto.Ingrediente;
            }            

            // The dataset is released only after every field has been copied out of it.
            dts.Dispose();
        }
        #endregion
    }
}
