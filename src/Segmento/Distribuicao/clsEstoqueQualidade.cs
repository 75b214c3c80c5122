/*
 * Adds ind_dureza, ind_condutividade and ind_dimensional indicators, plus numeric and text
 * analysis values, to the base stock-movement quality record. Inserir writes the indicators and
 * the analysis values into two sections of one XML document and sends it, with the user code, to
 * the insert procedure. Carregar calls Pesquisar(int) and spreads three result tables over the
 * fields: the indicators, observations and inclusion date come from the first, the analysis values
 * from the second, and the product type from the third. Null columns load as int.MinValue,
 * DateTime.MinValue or an empty string.
 */
using System;

namespace lormero.Negocio.Segmento.Distribuicao
{
    public class clsEstoqueQualidade : lormero.Negocio.clsEstoqueQualidade
    {
        #region Campos
        /// <summary>
        /// The constructor starts these three indicators at 2, but Carregar sets them to
        /// int.MinValue when their column is null.
        /// </summary>
        protected int v_ind_dureza_qualidade;
        protected int v_ind_condutividade_qualidade;
        protected int v_ind_dimensional_qualidade;
        /// <summary>
        /// These analysis values start at int.MinValue, and Inserir writes them only into the
        /// second XML section.
        /// </summary>
        protected int v_nr_analise_dureza_maxima;
        protected int v_nr_analise_dureza_minima;
        protected int v_nr_analise_dureza_resultado;
        protected int v_nr_analise_condutividade_minima;
        protected int v_nr_analise_condutividade_maxima;
        protected int v_nr_analise_condutividade_resultado;
        /// <summary>
        /// Starts empty, and a null column also loads as empty.
        /// </summary>
        protected string v_ds_analise_dimensional_resultado;
        #endregion

        #region Propriedades
        public int IndicacaoDimensionalQualidade
        {
            get { return v_ind_dimensional_qualidade; }
            set { v_ind_dimensional_qualidade = value; }
        }

        public int IndicacaoDurezaQualidade
        {
            get { return v_ind_dureza_qualidade; }
            set { v_ind_dureza_qualidade = value; }
        }

        public int IndicacaoCondutividadeQualidade
        {
            get { return v_ind_condutividade_qualidade; }
            set { v_ind_condutividade_qualidade = value; }
        }

        public int DurezaMaxima
        {
            get { return v_nr_analise_dureza_maxima; }
            set { v_nr_analise_dureza_maxima = value; }
        }

        public int DurezaMinima
        {
            get { return v_nr_analise_dureza_minima; }
            set { v_nr_analise_dureza_minima = value; }
        }

        public int DurezaResultado
        {
            get { return v_nr_analise_dureza_resultado; }
            set { v_nr_analise_dureza_resultado = value; }
        }

        public int CondutividadeMinima
        {
            get { return v_nr_analise_condutividade_minima; }
            set { v_nr_analise_condutividade_minima = value; }
        }

        public int CondutividadeMaxima
        {
            get { return v_nr_analise_condutividade_maxima; }
            set { v_nr_analise_condutividade_maxima = value; }
        }

        public int CondutividadeResultado
        {
            get { return v_nr_analise_condutividade_resultado; }
            set { v_nr_analise_condutividade_resultado = value; }
        }

        public string ResultadoDimensional
        {
            get { return v_ds_analise_dimensional_resultado; }
            set { v_ds_analise_dimensional_resultado = value; }
        }
        #endregion

        /// <summary>
        /// Sets only the insert, update and select procedure names; c_pr_seleciona_paginada keeps
        /// whatever value it inherits.
        /// </summary>
        public clsEstoqueQualidade()
        {
            c_pr_inclui = "pr_segmento_Distribuicao_estoque_movimentacao_qualidade_inclui";
            c_pr_altera = "pr_segmento_Distribuicao_estoque_movimentacao_qualidade_altera";
            c_pr_seleciona = "pr_segmento_Distribuicao_estoque_movimentacao_qualidade_seleciona";

            // A fresh object therefore sends 2 for each indicator unless the indicator is set
            // before Inserir.
            v_ind_dimensional_qualidade = 2;
            v_ind_dureza_qualidade = 2;
            v_ind_condutividade_qualidade = 2;
            v_nr_analise_dureza_maxima = int.MinValue;
            v_nr_analise_dureza_minima = int.MinValue;
            v_nr_analise_dureza_resultado = int.MinValue;
            v_nr_analise_condutividade_minima = int.MinValue;
            v_nr_analise_condutividade_maxima = int.MinValue;
            v_nr_analise_condutividade_resultado = int.MinValue;
            v_ds_analise_dimensional_resultado = string.Empty;
        }

        /// <summary>
        /// Builds XML shaped as
        /// &lt;xml&gt;&lt;dados_estoque_movimentacao_qualidade&gt;&lt;dado_estoque_movimentacao_qualidade
        /// …/&gt;&lt;/…&gt;&lt;dados_estoque_movimentacao&gt;&lt;dado_estoque_movimentacao
        /// …/&gt;&lt;/…&gt;&lt;/xml&gt;. It passes that XML and the user code as two named
        /// parameters.
        /// </summary>
        public override void Inserir()
        {
            System.Data.SqlClient.SqlParameter[] p = null;

            p = new System.Data.SqlClient.SqlParameter[2];

            p[0] = new System.Data.SqlClient.SqlParameter("@xml_dados_estoque_movimentacao_qualidade", System.Data.SqlDbType.NText);

            System.IO.StringWriter stringWriter = new System.IO.StringWriter();
            System.Xml.XmlWriter xmlWriter = new System.Xml.XmlTextWriter(stringWriter);

            xmlWriter.WriteStartElement("xml");

            xmlWriter.WriteStartElement("dados_estoque_movimentacao_qualidade");

            xmlWriter.WriteStartElement("dado_estoque_movimentacao_qualidade");

            // The movement key is written into both sections, so each section carries it alongside
            // its own values.
            clsUtil.EscreverAtributo(xmlWriter, "cd_estoque_movimentacao", v_cd_estoque_movimentacao);

            clsUtil.EscreverAtributo(xmlWriter, "ind_dimensional_qualidade", v_ind_dimensional_qualidade);
            clsUtil.EscreverAtributo(xmlWriter, "ind_dureza_qualidade", v_ind_dureza_qualidade);
            clsUtil.EscreverAtributo(xmlWriter, "ind_condutividade_qualidade", v_ind_condutividade_qualidade);
            // v_ds_observacoes is inherited and loaded by Carregar from the first table.
            clsUtil.EscreverAtributo(xmlWriter, "ds_observacoes", v_ds_observacoes);

            // These two calls close the first item and its section, so the second section becomes
            // a sibling under the root.
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("dados_estoque_movimentacao");
            xmlWriter.WriteStartElement("dado_estoque_movimentacao");

            clsUtil.EscreverAtributo(xmlWriter, "cd_estoque_movimentacao", v_cd_estoque_movimentacao);

            clsUtil.EscreverAtributo(xmlWriter, "nr_analise_dureza_maxima", v_nr_analise_dureza_maxima);
            clsUtil.EscreverAtributo(xmlWriter, "nr_analise_dureza_minima", v_nr_analise_dureza_minima);
            clsUtil.EscreverAtributo(xmlWriter, "nr_analise_dureza_resultado", v_nr_analise_dureza_resultado);
            clsUtil.EscreverAtributo(xmlWriter, "nr_analise_condutividade_minima", v_nr_analise_condutividade_minima);
            clsUtil.EscreverAtributo(xmlWriter, "nr_analise_condutividade_maxima", v_nr_analise_condutividade_maxima);
            clsUtil.EscreverAtributo(xmlWriter, "nr_analise_condutividade_resultado", v_nr_analise_condutividade_resultado);
            clsUtil.EscreverAtributo(xmlWriter, "ds_analise_dimensional_resultado", v_ds_analise_dimensional_resultado);

            xmlWriter.WriteEndElement();
            // These calls close only the second item and section; the root element stays open
            // until Close.
            xmlWriter.WriteEndElement();

            // Close ends the still-open root and flushes the writer; it must come before the text
            // is read on the next line.
            xmlWriter.Close();

            p[0].Value = stringWriter.ToString();

            p[1] = new System.Data.SqlClient.SqlParameter("@cd_usuario_inclusao", System.Data.SqlDbType.Int);
            p[1].Value = CodigoUsuario;

            // This call comes after both parameter values are assigned, so it sees their final
            // values.
            MinValueToNull(p);

            AcessoDados.SqlHelper.ExecuteNonQuery(v_connectionstring, System.Data.CommandType.StoredProcedure, c_pr_inclui, p);
        }

        /// <summary>
        /// Runs c_pr_seleciona for one movement key and returns the whole DataSet; Carregar expects
        /// at least three tables in it.
        /// </summary>
        public override System.Data.DataSet Pesquisar(int cd_estoque_movimentacao)
        {
            System.Data.SqlClient.SqlParameter[] p = null;

            p = new System.Data.SqlClient.SqlParameter[1];

            p[0] = new System.Data.SqlClient.SqlParameter("@cd_estoque_movimentacao", System.Data.SqlDbType.Int);
            p[0].Value = cd_estoque_movimentacao;

            MinValueToNull(p);

            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, System.Data.CommandType.StoredProcedure, c_pr_seleciona, p);
        }

        /// <summary>
        /// The values go as a plain array with no names, so their order alone ties them to the
        /// procedure's parameters. The procedure name is the inherited c_pr_seleciona_paginada.
        /// </summary>
        public override System.Data.DataSet Pesquisar(string cd_codigo_produto_materia_prima, int ind_tipo_entrada, string nr_lote, bool fg_aferido, int codigoPedidoCompraVenda, int codigoOP, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION)
        {
            return AcessoDados.SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, MinValueToNull(new object[] { cd_codigo_produto_materia_prima, ind_tipo_entrada, nr_lote, fg_aferido, codigoPedidoCompraVenda, codigoOP, _PAGE, _PAGECOUNT, _SORTEXPRESSION }));
        }

        public override void Carregar(int cd_estoque_movimentacao)
        {
            System.Data.DataSet ds_dados;
            System.Data.DataTable dt_dados;

            ds_dados = Pesquisar(cd_estoque_movimentacao);

            dt_dados = ds_dados.Tables[0];

            // The key is stored even when no row comes back, so the object then has the requested
            // key with its other fields unchanged.
            v_cd_estoque_movimentacao = cd_estoque_movimentacao;

            // When the first table is empty, the indicators keep their earlier values; on a fresh
            // object that is 2.
            if (dt_dados.Rows.Count > 0)
            {
                // A null column gives int.MinValue here, not the constructor's 2.
                v_ind_dimensional_qualidade = (dt_dados.Rows[0]["ind_dimensional_qualidade"] == System.DBNull.Value ? int.MinValue : Convert.ToInt32(dt_dados.Rows[0]["ind_dimensional_qualidade"]));
                v_ind_dureza_qualidade = (dt_dados.Rows[0]["ind_dureza_qualidade"] == System.DBNull.Value ? int.MinValue : Convert.ToInt32(dt_dados.Rows[0]["ind_dureza_qualidade"]));
                v_ind_condutividade_qualidade = (dt_dados.Rows[0]["ind_condutividade_qualidade"] == System.DBNull.Value ? int.MinValue : Convert.ToInt32(dt_dados.Rows[0]["ind_condutividade_qualidade"]));
                v_ds_observacoes = (dt_dados.Rows[0]["ds_observacoes"] == System.DBNull.Value ? string.Empty : dt_dados.Rows[0]["ds_observacoes"].ToString());
                v_dt_inclusao = (dt_dados.Rows[0]["dt_inclusao"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dt_dados.Rows[0]["dt_inclusao"]));
            }

            // The second table holds the analysis values; if it has no rows, they keep their
            // earlier values.
            dt_dados = ds_dados.Tables[1];

            if (dt_dados.Rows.Count > 0)
            {
                v_nr_analise_dureza_maxima = (dt_dados.Rows[0]["nr_analise_dureza_maxima"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dt_dados.Rows[0]["nr_analise_dureza_maxima"]));
                v_nr_analise_dureza_minima = (dt_dados.Rows[0]["nr_analise_dureza_minima"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dt_dados.Rows[0]["nr_analise_dureza_minima"]));
                v_nr_analise_dureza_resultado = (dt_dados.Rows[0]["nr_analise_dureza_resultado"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dt_dados.Rows[0]["nr_analise_dureza_resultado"]));
                v_nr_analise_condutividade_minima = (dt_dados.Rows[0]["nr_analise_condutividade_minima"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dt_dados.Rows[0]["nr_analise_condutividade_minima"]));
                v_nr_analise_condutividade_maxima = (dt_dados.Rows[0]["nr_analise_condutividade_maxima"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dt_dados.Rows[0]["nr_analise_condutividade_maxima"]));
                v_nr_analise_condutividade_resultado = (dt_dados.Rows[0]["nr_analise_condutividade_resultado"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dt_dados.Rows[0]["nr_analise_condutividade_resultado"]));
                v_ds_analise_dimensional_resultado = (dt_dados.Rows[0]["ds_analise_dimensional_resultado"] == DBNull.Value ? string.Empty : dt_dados.Rows[0]["ds_analise_dimensional_resultado"].ToString());
            }

            // Unlike the first two tables, this one must have at least one row, because Rows[0] is
            // read without a count check.
            dt_dados = ds_dados.Tables[2];
            // Null or 0 gives Produto, 1 gives MateriaPrima and 2 gives Ingrediente; any other
            // value leaves v_tipo_produto unchanged. Each test converts the column through
            // ToString, so a stored 1 becomes "1" and then 1.
            if (dt_dados.Rows[0]["ind_tipo_produto"] == DBNull.Value || Convert.ToInt32(dt_dados.Rows[0]["ind_tipo_produto"].ToString()) == 0)
                v_tipo_produto = TiposProduto.Produto;
            else if (Convert.ToInt32(dt_dados.Rows[0]["ind_tipo_produto"].ToString()) == 1)
                v_tipo_produto = TiposProduto.MateriaPrima;
            else if (Convert.ToInt32(dt_dados.Rows[0]["ind_tipo_produto"].ToString()) == 2)
                v_tipo_produto = TiposProduto.Ingrediente;

            // The fields already hold copies of the values they need, so the DataSet is released
            // here.
            ds_dados.Dispose();
        }
    }
}
