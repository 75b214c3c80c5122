/*
 * Records and reads quality-inspection results for a stock movement through this segment's stored
 * procedures. Inserir and InserirSomenteQualidade serialise the header fields, an overall approval
 * derived from the clsQualidadeItem list, and each item's own XML into one NText parameter. The
 * Pesquisar overloads build typed or positional parameters for lookups. The Carregar overloads
 * fill the object from the first row of the first result table, plus one clsQualidadeItem per row
 * of the second. The constructor sets the procedure names and the Decimal.MinValue defaults.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.IO;

using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Terceirista
{
    public class clsEstoqueQualidade : lormero.Negocio.clsEstoqueQualidade
    {
        #region Variáveis Estáticas

        /// <summary>
        /// Used only by PesquisaUltimoCodigoMovimentacaoQualidade. Unlike the other procedure
        /// names, it is a constant rather than an inherited field assigned by the constructor.
        /// </summary>
        private const string c_pr_seleciona_ultimo_codigo_movimentacao_qualidade = "pr_segmento_terceirista_estoque_movimentacao_qualidade_seleciona_ultimo_codigo_movimentacao_qualidade";

        #endregion

        #region Variáveis Protegidas

        /// <summary>
        /// Conjunto de características
        /// </summary>
        protected List<clsQualidadeItem> v_qualidade_item;
        /// <summary>
        /// Written as Int16 0 or 1 in fg_finalizado. Carregar overwrites it from the first result
        /// row.
        /// </summary>
        protected bool v_fg_finalizado;
        protected bool v_fg_tipo_analise;
        /// <summary>
        /// When nonzero, both insert methods write fg_tipo_analise as false regardless of
        /// v_fg_tipo_analise. When zero, the stored flag is written.
        /// </summary>
        protected int v_ind_nova_analise_sac;
        /// <summary>
        /// These three start at Decimal.MinValue and keep their current value after Carregar when
        /// the result lacks the matching column.
        /// </summary>
        protected decimal v_nr_volume;
        protected decimal v_nr_quantidade_desvio;
        protected decimal v_nr_quantidade_amostrada;

        #endregion

        #region Propriedades

        public bool TipoAnalise
        {
            get { return v_fg_tipo_analise; }
            set { v_fg_tipo_analise = value; }
        }

        /// <summary>
        /// Indica se o item de qualidade foi finalizado
        /// </summary>
        public bool Finalizada
        {
            get { return v_fg_finalizado; }
            set { v_fg_finalizado = value; }
        }

        /// <summary>
        /// Conjunto de características
        /// </summary>
        public List<clsQualidadeItem> QualidadeItem
        {
            get { return v_qualidade_item; }
            set { v_qualidade_item = value; }
        }

        public decimal Desvio
        {
            get { return v_nr_quantidade_desvio; }
            set { v_nr_quantidade_desvio = value; }
        }

        public decimal QuantidadeAmostrada
        {
            get { return v_nr_quantidade_amostrada; }
            set { v_nr_quantidade_amostrada = value; }
        }

        public decimal Volume
        {
            get { return v_nr_volume; }
            set { v_nr_volume = value; }
        }

        public int NovaAnaliseSac
        {
            get { return v_ind_nova_analise_sac; }
            set { v_ind_nova_analise_sac = value; }
        }
        #endregion

        /// <summary>
        /// Assigns the inherited procedure-name fields to this segment's procedures. Every insert
        /// and query below reads them.
        /// </summary>
        public clsEstoqueQualidade()
        {
            c_pr_inclui = "pr_segmento_terceirista_estoque_movimentacao_qualidade_inclui";
            c_pr_seleciona = "pr_segmento_terceirista_estoque_movimentacao_qualidade_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_terceirista_estoque_movimentacao_qualidade_seleciona_paginada";

            v_nr_volume = Decimal.MinValue;
            v_nr_quantidade_desvio = Decimal.MinValue;
            v_nr_quantidade_amostrada = Decimal.MinValue;
            // Created empty here. Carregar only appends to it, so an instance loaded twice holds
            // the items of both loads.
            v_qualidade_item = new List<clsQualidadeItem>();

            v_fg_finalizado = false;
        }

        /// <summary>
        /// Sends the whole inspection as one XML parameter, plus the user code, to c_pr_inclui in a
        /// single call.
        /// </summary>
        public override void Inserir()
        {
            SqlParameter[] prm = new SqlParameter[2];

            // The value is filled in later with the XML text, once the writer has been closed.
            prm[0] = new SqlParameter("@xml_dados_estoque_movimentacao_qualidade", SqlDbType.NText);

            var output = new StringWriter();
            var xw = new XmlTextWriter(output);

            // The root xml wraps one dado_estoque_movimentacao element. All its attributes are
            // written before the item loop adds child elements, because an XmlWriter rejects
            // attributes once element content has started.
            xw.WriteStartElement("xml");
            xw.WriteStartElement("dado_estoque_movimentacao_qualidade");

            clsUtil.EscreverAtributo(xw, "cd_estoque_movimentacao", v_cd_estoque_movimentacao);
            clsUtil.EscreverAtributo(xw, "ds_observacoes", v_ds_observacoes);
            clsUtil.EscreverAtributo(xw, "ds_quantidade_retida", v_ds_quantidade_retida);
            // A nonzero v_ind_nova_analise_sac always records fg_tipo_analise as false; otherwise
            // the stored TipoAnalise flag is written. Both branches write the indicator itself
            // unchanged.
            if (v_ind_nova_analise_sac != 0)
            {
                clsUtil.EscreverAtributo(xw, "fg_tipo_analise", false);
                clsUtil.EscreverAtributo(xw, "ind_nova_analise_sac", v_ind_nova_analise_sac);
            }
            else
            {
                clsUtil.EscreverAtributo(xw, "fg_tipo_analise", v_fg_tipo_analise);
                clsUtil.EscreverAtributo(xw, "ind_nova_analise_sac", v_ind_nova_analise_sac);
            }

            // Derives one overall result starting at Aprovado. Any Reprovado item makes it
            // Reprovado for good, and a Restricao item lowers it to Restricao only while it is not
            // already Reprovado. Example: items Restricao, Aprovado, Reprovado give Restricao
            // after the first, no change after the second, and Reprovado after the third. An empty
            // list stays Aprovado.
            clsQualidadeItem.Aprovado v_impresso_aprovado = clsQualidadeItem.Aprovado.Aprovado;

            foreach (clsQualidadeItem qi in v_qualidade_item)
            {
                if (v_impresso_aprovado != clsQualidadeItem.Aprovado.Reprovado && qi.Aprovacao == clsQualidadeItem.Aprovado.Reprovado)
                    v_impresso_aprovado = clsQualidadeItem.Aprovado.Reprovado;
                else if (v_impresso_aprovado != clsQualidadeItem.Aprovado.Reprovado && qi.Aprovacao == clsQualidadeItem.Aprovado.Restricao)
                    v_impresso_aprovado = clsQualidadeItem.Aprovado.Restricao;
            }

            // Convert.ToInt16 on the enum writes its underlying numeric value, not its name.
            clsUtil.EscreverAtributo(xw, "ind_aprovado", Convert.ToInt16(v_impresso_aprovado));

            clsUtil.EscreverAtributo(xw, "fg_finalizado", Convert.ToInt16(v_fg_finalizado));
            clsUtil.EscreverAtributo(xw, "nr_volume", v_nr_volume);
            clsUtil.EscreverAtributo(xw, "nr_quantidade_amostrada", v_nr_quantidade_amostrada);
            clsUtil.EscreverAtributo(xw, "nr_quantidade_desvio", v_nr_quantidade_desvio);

            // Each item writes its own XML into the still-open dado element, so the items become
            // its children.
            foreach (clsQualidadeItem qi in v_qualidade_item)
            {
                qi.GerarXml(xw);
            }

            xw.WriteEndElement();
            xw.WriteEndElement();

            // Closing flushes the writer, so output holds the complete document before it is read
            // into the parameter.
            xw.Close();

            prm[0].Value = output.ToString();

            prm[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            // Taken from the inherited CodigoUsuario property, so callers set it on the object
            // before inserting.
            prm[1].Value = this.CodigoUsuario;

            clsBase.MinValueToNull(prm);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, prm);
        }

        public override void InserirSomenteQualidade()
        {
            // Replaces the instance's c_pr_inclui, so any later Inserir call on this object also
            // uses the somente_qualidade procedure. The rest of the method builds the same XML and
            // parameters as Inserir.
            c_pr_inclui = "pr_segmento_terceirista_estoque_movimentacao_somente_qualidade_inclui";

            SqlParameter[] prm = new SqlParameter[2];

            prm[0] = new SqlParameter("@xml_dados_estoque_movimentacao_qualidade", SqlDbType.NText);

            var output = new StringWriter();
            var xw = new XmlTextWriter(output);

            xw.WriteStartElement("xml");
            xw.WriteStartElement("dado_estoque_movimentacao_qualidade");

            clsUtil.EscreverAtributo(xw, "cd_estoque_movimentacao", v_cd_estoque_movimentacao);
            clsUtil.EscreverAtributo(xw, "ds_observacoes", v_ds_observacoes);
            clsUtil.EscreverAtributo(xw, "ds_quantidade_retida", v_ds_quantidade_retida);
            if (v_ind_nova_analise_sac != 0)
            {
                clsUtil.EscreverAtributo(xw, "fg_tipo_analise", false);
                clsUtil.EscreverAtributo(xw, "ind_nova_analise_sac", v_ind_nova_analise_sac);
            }
            else
            {
                clsUtil.EscreverAtributo(xw, "fg_tipo_analise", v_fg_tipo_analise);
                clsUtil.EscreverAtributo(xw, "ind_nova_analise_sac", v_ind_nova_analise_sac);
            }

            clsQualidadeItem.Aprovado v_impresso_aprovado = clsQualidadeItem.Aprovado.Aprovado;

            foreach (clsQualidadeItem qi in v_qualidade_item)
            {
                if (v_impresso_aprovado != clsQualidadeItem.Aprovado.Reprovado && qi.Aprovacao == clsQualidadeItem.Aprovado.Reprovado)
                    v_impresso_aprovado = clsQualidadeItem.Aprovado.Reprovado;
                else if (v_impresso_aprovado != clsQualidadeItem.Aprovado.Reprovado && qi.Aprovacao == clsQualidadeItem.Aprovado.Restricao)
                    v_impresso_aprovado = clsQualidadeItem.Aprovado.Restricao;
            }

            clsUtil.EscreverAtributo(xw, "ind_aprovado", Convert.ToInt16(v_impresso_aprovado));

            clsUtil.EscreverAtributo(xw, "fg_finalizado", Convert.ToInt16(v_fg_finalizado));
            clsUtil.EscreverAtributo(xw, "nr_volume", v_nr_volume);
            clsUtil.EscreverAtributo(xw, "nr_quantidade_amostrada", v_nr_quantidade_amostrada);
            clsUtil.EscreverAtributo(xw, "nr_quantidade_desvio", v_nr_quantidade_desvio);

            foreach (clsQualidadeItem qi in v_qualidade_item)
            {
                qi.GerarXml(xw);
            }

            xw.WriteEndElement();
            xw.WriteEndElement();

            xw.Close();

            prm[0].Value = output.ToString();

            prm[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            prm[1].Value = this.CodigoUsuario;

            clsBase.MinValueToNull(prm);

            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, prm);
        }

        public override DataSet Pesquisar(int cd_estoque_movimentacao, bool TipoAnalise)
        {
            SqlParameter[] prm = new SqlParameter[2];

            prm[0] = new SqlParameter("@cd_estoque_movimentacao", SqlDbType.Int);
            prm[0].Value = cd_estoque_movimentacao;

            prm[1] = new SqlParameter("@fg_tipo_analise", SqlDbType.Bit);
            // The Bit parameter receives 0 or 1 from Convert.ToInt32 of the flag.
            prm[1].Value = Convert.ToInt32(TipoAnalise);

            clsBase.MinValueToNull(prm);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, prm);
        }

        /// <summary>
        /// The typed overloads all call the same c_pr_seleciona procedure and differ only in
        /// sending two, three or four parameters.
        /// </summary>
        public override DataSet Pesquisar(int cd_estoque_movimentacao, bool TipoAnalise, int NovaAnaliseSAC, int cd_estoque_movimentacao_qualidade)
        {
            SqlParameter[] prm = new SqlParameter[4];

            prm[0] = new SqlParameter("@cd_estoque_movimentacao", SqlDbType.Int);
            prm[0].Value = cd_estoque_movimentacao;

            prm[1] = new SqlParameter("@fg_tipo_analise", SqlDbType.Bit);
            prm[1].Value = Convert.ToInt32(TipoAnalise);

            prm[2] = new SqlParameter("@ind_nova_analise_sac", SqlDbType.Int);
            prm[2].Value = NovaAnaliseSAC;

            prm[3] = new SqlParameter("@cd_estoque_movimentacao_qualidade", SqlDbType.Int);
            prm[3].Value = cd_estoque_movimentacao_qualidade;

            clsBase.MinValueToNull(prm);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, prm);
        }

        public override DataSet Pesquisar(int cd_estoque_movimentacao, bool TipoAnalise, int NovaAnaliseSAC)
        {
            SqlParameter[] prm = new SqlParameter[3];

            prm[0] = new SqlParameter("@cd_estoque_movimentacao", SqlDbType.Int);
            prm[0].Value = cd_estoque_movimentacao;

            prm[1] = new SqlParameter("@fg_tipo_analise", SqlDbType.Bit);
            prm[1].Value = Convert.ToInt32(TipoAnalise);

            prm[2] = new SqlParameter("@ind_nova_analise_sac", SqlDbType.Int);
            prm[2].Value = NovaAnaliseSAC;

            clsBase.MinValueToNull(prm);

            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona, prm);
        }

        public override DataSet Pesquisar(string cd_codigo_produto_materia_prima, int ind_tipo_entrada, string nr_lote, bool fg_aferido, int codigoPedidoCompraVenda, int codigoOP, bool TipoAnalise, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION, int NovaAnaliseSAC, DateTime? dt_entrada, int nrNotaFiscal, DateTime? dt_entrada_periodo_final)
        {
            // Values go in as a positional object array, so their order must stay in step with the
            // paginated procedure's parameter list. Nullable dates are passed as given, and
            // TipoAnalise becomes 0 or 1.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada, clsBase.MinValueToNull(new object[] {
                cd_codigo_produto_materia_prima,
                ind_tipo_entrada,
                nr_lote,
                fg_aferido,
                codigoPedidoCompraVenda,
                codigoOP,
                Convert.ToInt32(TipoAnalise),
                _PAGE,
                _PAGECOUNT,
                _SORTEXPRESSION,
                NovaAnaliseSAC,
                dt_entrada,
                nrNotaFiscal,
                dt_entrada_periodo_final
            }));
        }


        public override void Carregar(int cd_estoque_movimentacao, bool TipoAnalise, int NovaAnaliseSAC, int cd_estoque_movimentacao_qualidade)
        {

            // This new DataSet is replaced at once by Pesquisar's result. Only the returned one is
            // disposed at the end.
            DataSet ds = new DataSet();

            ds = Pesquisar(cd_estoque_movimentacao, TipoAnalise, NovaAnaliseSAC, cd_estoque_movimentacao_qualidade);

            // The key comes from the argument, not the result. TipoAnalise is used only for the
            // query and is not stored in v_fg_tipo_analise.
            v_cd_estoque_movimentacao = cd_estoque_movimentacao;
            // Reads only the first row of the first table. An empty result throws
            // IndexOutOfRangeException here, before the item list is touched.
            v_ds_observacoes = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_observacoes");
            v_fg_finalizado = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_finalizado");

            // Optional columns are read only when the result includes them; otherwise the fields
            // keep their current values (Decimal.MinValue on a fresh object).
            if (ds.Tables[0].Columns.Contains("nr_volume"))
                v_nr_volume = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_volume");
            if (ds.Tables[0].Columns.Contains("nr_quantidade_amostrada"))
                v_nr_quantidade_amostrada = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_quantidade_amostrada");
            if (ds.Tables[0].Columns.Contains("nr_quantidade_desvio"))
                v_nr_quantidade_desvio = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_quantidade_desvio");
            if (ds.Tables[0].Columns.Contains("ds_quantidade_retida"))
                v_ds_quantidade_retida = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_quantidade_retida");

            // The second table supplies the items. Rows are appended without clearing the list
            // first.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                v_qualidade_item.Add(new clsQualidadeItem(dr));
            }
            ds.Dispose();
        }

        /// <summary>
        /// Same loading steps as the four-argument overload, but using the three-parameter query.
        /// </summary>
        public override void Carregar(int cd_estoque_movimentacao, bool TipoAnalise, int NovaAnaliseSAC)
        {
            DataSet ds = new DataSet();

            ds = Pesquisar(cd_estoque_movimentacao, TipoAnalise, NovaAnaliseSAC);

            v_cd_estoque_movimentacao = cd_estoque_movimentacao;
            v_ds_observacoes = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_observacoes");
            v_fg_finalizado = clsBase.CarregaDataRowBoolean(ds.Tables[0].Rows[0], "fg_finalizado");

            if (ds.Tables[0].Columns.Contains("nr_volume"))
                v_nr_volume = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_volume");
            if (ds.Tables[0].Columns.Contains("nr_quantidade_amostrada"))
                v_nr_quantidade_amostrada = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_quantidade_amostrada");
            if (ds.Tables[0].Columns.Contains("nr_quantidade_desvio"))
                v_nr_quantidade_desvio = clsBase.CarregaDataRowDecimal(ds.Tables[0].Rows[0], "nr_quantidade_desvio");
            if (ds.Tables[0].Columns.Contains("ds_quantidade_retida"))
                v_ds_quantidade_retida = clsBase.CarregaDataRowString(ds.Tables[0].Rows[0], "ds_quantidade_retida");

            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                v_qualidade_item.Add(new clsQualidadeItem(dr));
            }
            ds.Dispose();
        }

        public override int PesquisaUltimoCodigoMovimentacaoQualidade(int cd_estoque_movimentacao)
        {
            // Takes cd_estoque_movimentacao_qualidade from the first row of the first table. An
            // empty result throws IndexOutOfRangeException, and a DBNull value makes
            // Convert.ToInt32 throw InvalidCastException.
            return Convert.ToInt32(SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_ultimo_codigo_movimentacao_qualidade, clsBase.MinValueToNull(new object[] { cd_estoque_movimentacao })).Tables[0].Rows[0]["cd_estoque_movimentacao_qualidade"]);
        }
    }
}
