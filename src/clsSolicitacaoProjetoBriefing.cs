/*
 * Represents one briefing of a project request with its list of product types, and carries it
 * between database rows and XML. Both constructors put codes, amounts and counts at their type's
 * MinValue and the application base at Nulo; the DataRow constructor then loads from a row and a
 * table of product types. Carregar(int) runs the select procedure and passes the first row of
 * table 0 with table 1 to the protected Carregar, which copies each column and appends the
 * matching product-type rows. GerarXml writes the stored fields back out as attributes of one
 * element, with one child element per product type.
 */
using System;
using System.Data;
using System.Xml;
using lormero.AcessoDados;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public class clsSolicitacaoProjetoBriefing : clsBase, IclsSolicitacaoProjetoBriefing
    {

        /// <summary>
        /// Values stored as ind_base_aplicacao. dtBriefingBaseAplicacao lists the four named ones,
        /// and Nulo shares int.MinValue with the marker Carregar uses for a null column.
        /// </summary>
        public enum eBriefingBaseAplicacao
        {
            AplicCliente = 1,
            AplicEmpresa = 2,
            Oleo = 3,
            AplicOleo = 4,
            Nulo = int.MinValue,
        }

        /// <summary>
        /// Looks up the session entry v_admin_empresa_nome through a newly created Page object and
        /// returns an empty string when that entry is null.
        /// </summary>
        protected string v_NomeEmpresa
        {
            get
            {
                System.Web.UI.Page page = new System.Web.UI.Page();
                if (page.Session["v_admin_empresa_nome"] != null)
                {
                    return page.Session["v_admin_empresa_nome"].ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// Builds a new two-column table on every read, with one row for each of the four named
        /// enum values in order 1 to 4 and Nulo left out. With no session entry, the second row's
        /// text is just "Aplic. " with its trailing space.
        /// </summary>
        public DataTable dtBriefingBaseAplicacao
        {
            get
            {
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("ind_base_aplicacao", typeof(int)));
                dt.Columns.Add(new DataColumn("ds_base_aplicacao", typeof(string)));

                // A new row is created after each Rows.Add because one DataRow can be added to a
                // table only once; reusing dr would throw on the second Add.
                DataRow dr = dt.NewRow();

                dr[0] = (int)eBriefingBaseAplicacao.AplicCliente;
                dr[1] = "Aplic. Cliente";
                dt.Rows.Add(dr);
                dr = dt.NewRow();

                dr[0] = (int)eBriefingBaseAplicacao.AplicEmpresa;
                dr[1] = "Aplic. " + v_NomeEmpresa;
                dt.Rows.Add(dr);
                dr = dt.NewRow();

                dr[0] = (int)eBriefingBaseAplicacao.Oleo;
                dr[1] = "Oleo";
                dt.Rows.Add(dr);
                dr = dt.NewRow();

                dr[0] = (int)eBriefingBaseAplicacao.AplicOleo;
                dr[1] = "Aplic.+Oleo";
                dt.Rows.Add(dr);

                return dt;
            }
        }

        public string Basecliente
        {
            get { return this.v_ds_base_cliente; }
            set { this.v_ds_base_cliente = value; }
        }

        /// <summary>
        /// These three descriptions have getters only; Carregar is the only code that fills them,
        /// and GerarXml does not write them.
        /// </summary>
        public string DescricaoBenchmark
        {
            get { return this.v_ds_benchmark; }
        }

        public string DescricaoCategoriaProduto
        {
            get { return this.v_ds_categoria_produto; }
        }

        public string DescDescricaoOlfativa
        {
            get { return this.v_ds_descricao_olfativa; }
        }

        public int CodigoProjetoSolicitacaoBriefing
        {
            get { return this.v_cd_projeto_solicitacao_briefing; }

            set { this.v_cd_projeto_solicitacao_briefing = value; }
        }

        public int CodigoProjetoSolicitacao
        {
            get { return this.v_cd_projeto_solicitacao; }

            set { this.v_cd_projeto_solicitacao = value; }
        }

        public int CodigoDescricaoOlfativa
        {
            get { return this.v_cd_descricao_olfativa; }

            set { this.v_cd_descricao_olfativa = value; }
        }

        public int CodigoCategoriaProduto
        {
            get { return this.v_cd_categoria_produto; }

            set { this.v_cd_categoria_produto = value; }
        }

        public int CodigoBenchmark
        {
            get { return this.v_cd_benchmark; }

            set { this.v_cd_benchmark = value; }
        }

        /// <summary>
        /// Columns added by name alone are string-typed, so codes in this table are held as text.
        /// GerarXml parses each cd_tipo_produto back with Convert.ToInt32, so an assigned table
        /// must have a column of that name holding integer text.
        /// </summary>
        public DataTable TipoProduto
        {
            get { return this.v_dt_tipo_produto; }

            set { this.v_dt_tipo_produto = value; }
        }

        /// <summary>
        /// Stored as a fraction and shown as a percentage: setting 12.5 keeps 0.125, and reading
        /// gives 12.5 again. The unset marker decimal.MinValue passes through unchanged both ways.
        /// </summary>
        public decimal QuantidadeDosagem
        {
            get { return this.v_nr_qtde_dosagem == decimal.MinValue ? decimal.MinValue : this.v_nr_qtde_dosagem * 100; }

            set { this.v_nr_qtde_dosagem = value == decimal.MinValue ? decimal.MinValue : value / 100; }
        }

        public int NumeroSugestoes
        {
            get { return this.v_nr_sugestoes; }

            set { this.v_nr_sugestoes = value; }
        }

        public decimal ValorPrecoFinal
        {
            get { return this.v_vlr_preco_final; }

            set { this.v_vlr_preco_final = value; }
        }

        public string DescricaoNotas
        {
            get { return this.v_ds_notas; }

            set { this.v_ds_notas = value; }
        }

        public decimal QuantidadeOleo
        {
            get { return this.v_nr_qtde_oleo; }

            set { this.v_nr_qtde_oleo = value; }
        }

        /// <summary>
        /// Carregar casts the raw column number to this enum without checking it, so the property
        /// can hold a value that matches no named member.
        /// </summary>
        public eBriefingBaseAplicacao BaseAplicacao
        {
            get { return this.v_ind_base_aplicacao; }

            set { this.v_ind_base_aplicacao = value; }
        }

        public string NomeProjeto
        {
            get { return this.v_ds_nome_projeto; }

            set { this.v_ds_nome_projeto = value; }
        }

        public string DescricaoProjetoSolicitacaoBriefing
        {
            get { return this.v_ds_projeto_solicitacao_briefing; }

            set { this.v_ds_projeto_solicitacao_briefing = value; }
        }

        public decimal ValorPotencial
        {
            get { return this.v_vlr_potencial; }

            set { this.v_vlr_potencial = value; }
        }

        public int QuantidadePotencial
        {
            get { return this.v_nr_qtde_potencial; }

            set { this.v_nr_qtde_potencial = value; }
        }

        /// <summary>
        /// Loaded from and written to XML under vlr_markup_categoria rather than a name built from
        /// the property.
        /// </summary>
        public decimal ValorAprovacaoMarkup
        {
            get { return this.v_vlr_aprovacao_markup; }

            set { this.v_vlr_aprovacao_markup = value; }
        }

        /// <summary>
        /// Loaded from column vlr_laboratorio_dolar, but GerarXml writes it as attribute
        /// vlr_laboratorio.
        /// </summary>
        public decimal ValorLaboratorio
        {
            get { return this.v_vlr_laboratorio; }

            set { this.v_vlr_laboratorio = value; }
        }

        /// <summary>
        /// Starts at int.MinValue, but Carregar maps a null column to 0, so after a load it never
        /// holds the unset marker.
        /// </summary>
        public int ImprimeDosagemCarta
        {
            get { return this.v_fg_imprime_dosagem_carta; }
            set { this.v_fg_imprime_dosagem_carta = value; }
        }

        protected const string c_pr_inclui = "";
        protected const string c_pr_altera = "";
        protected const string c_pr_exclui = "";
        /// <summary>
        /// Both constructors set this to the select procedure that Carregar(int) runs.
        /// </summary>
        protected string c_pr_seleciona;
        protected int v_cd_projeto_solicitacao_briefing;
        protected int v_cd_projeto_solicitacao;
        protected int v_cd_descricao_olfativa;
        protected int v_cd_categoria_produto;
        protected int v_cd_benchmark;
        /// <summary>
        /// Holds the fraction form of QuantidadeDosagem, and that fraction is what Carregar reads
        /// and GerarXml writes. A stored 0.125 therefore goes out as 0.125 and shows as 12.5
        /// through the property.
        /// </summary>
        protected decimal v_nr_qtde_dosagem;
        protected int v_nr_sugestoes;
        protected decimal v_vlr_preco_final;
        protected string v_ds_notas;
        protected decimal v_nr_qtde_oleo;
        protected eBriefingBaseAplicacao v_ind_base_aplicacao;
        protected string v_ds_nome_projeto;
        protected string v_ds_projeto_solicitacao_briefing;
        protected decimal v_vlr_potencial;
        protected int v_nr_qtde_potencial;
        protected DataTable v_dt_tipo_produto;

        protected decimal v_vlr_aprovacao_markup;
        protected string v_ds_benchmark;
        protected string v_ds_categoria_produto;
        protected string v_ds_descricao_olfativa;

        protected string v_ds_base_cliente;
        protected decimal v_vlr_laboratorio;

        protected int v_fg_imprime_dosagem_carta;


        /// <summary>
        /// TipoProduto gets its two columns here so Carregar and GerarXml can address them by name
        /// before any row exists.
        /// </summary>
        public clsSolicitacaoProjetoBriefing()
        {
            this.c_pr_seleciona = "pr_projeto_solicitacao_briefing_seleciona";
            
            v_ds_base_cliente = string.Empty;

            v_ds_benchmark = string.Empty;
            v_ds_categoria_produto = string.Empty;
            v_ds_descricao_olfativa = string.Empty;

            v_cd_projeto_solicitacao_briefing = int.MinValue;
            v_cd_projeto_solicitacao = int.MinValue;
            v_cd_descricao_olfativa = int.MinValue;
            v_cd_categoria_produto = int.MinValue;
            v_cd_benchmark = int.MinValue;
            v_dt_tipo_produto = new DataTable();
            v_dt_tipo_produto.Columns.Add("cd_tipo_produto");
            v_dt_tipo_produto.Columns.Add("ds_tipo_produto");

            v_nr_qtde_dosagem = decimal.MinValue;
            v_nr_sugestoes = int.MinValue;
            v_vlr_preco_final = decimal.MinValue;
            v_ds_notas = string.Empty;
            v_nr_qtde_oleo = decimal.MinValue;
            v_ind_base_aplicacao = eBriefingBaseAplicacao.Nulo;
            v_ds_nome_projeto = string.Empty;
            v_ds_projeto_solicitacao_briefing = string.Empty;
            v_vlr_potencial = decimal.MinValue;
            v_nr_qtde_potencial = int.MinValue;
            v_vlr_aprovacao_markup = decimal.MinValue;
            v_vlr_laboratorio = decimal.MinValue;
            v_fg_imprime_dosagem_carta = int.MinValue;
        }

        /// <summary>
        /// Sets the same defaults as the parameterless constructor except Basecliente, which
        /// Carregar fills anyway. dr must carry every column Carregar reads.
        /// dtSolicitacaoTipoProduto may hold product types of several briefings, because only rows
        /// matching dr's briefing code are kept.
        /// </summary>
        public clsSolicitacaoProjetoBriefing(DataRow dr, DataTable dtSolicitacaoTipoProduto)
        {
            this.c_pr_seleciona = "pr_projeto_solicitacao_briefing_seleciona";

            v_ds_benchmark = string.Empty;
            v_ds_categoria_produto = string.Empty;
            v_ds_descricao_olfativa = string.Empty;

            v_cd_projeto_solicitacao_briefing = int.MinValue;
            v_cd_projeto_solicitacao = int.MinValue;
            v_cd_descricao_olfativa = int.MinValue;
            v_cd_categoria_produto = int.MinValue;
            v_cd_benchmark = int.MinValue;
            v_dt_tipo_produto = new DataTable();
            v_dt_tipo_produto.Columns.Add("cd_tipo_produto");
            v_dt_tipo_produto.Columns.Add("ds_tipo_produto");

            v_nr_qtde_dosagem = decimal.MinValue;
            v_nr_sugestoes = int.MinValue;
            v_vlr_preco_final = decimal.MinValue;
            v_ds_notas = string.Empty;
            v_nr_qtde_oleo = decimal.MinValue;
            v_ind_base_aplicacao = eBriefingBaseAplicacao.Nulo;
            v_ds_nome_projeto = string.Empty;
            v_ds_projeto_solicitacao_briefing = string.Empty;
            v_vlr_potencial = decimal.MinValue;
            v_nr_qtde_potencial = int.MinValue;
            v_vlr_aprovacao_markup = decimal.MinValue;
            v_vlr_laboratorio = decimal.MinValue;
            v_fg_imprime_dosagem_carta = int.MinValue;

            Carregar(dr, dtSolicitacaoTipoProduto);
        }

        /// <summary>
        /// Writes one dado_projeto_solicitacao_briefing element and closes it, so a caller can
        /// write several briefings inside its own parent element. Every attribute call comes before
        /// the child loop because XmlWriter accepts attributes only before an element's content
        /// starts. Values go out in stored form, so unset fields pass their MinValue to
        /// EscreverAtributo.
        /// </summary>
        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_projeto_solicitacao_briefing");
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao_briefing", v_cd_projeto_solicitacao_briefing);
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);
            clsUtil.EscreverAtributo(writer, "cd_descricao_olfativa", v_cd_descricao_olfativa);
            clsUtil.EscreverAtributo(writer, "cd_categoria_produto", v_cd_categoria_produto);
            clsUtil.EscreverAtributo(writer, "cd_benchmark", v_cd_benchmark);
            clsUtil.EscreverAtributo(writer, "nr_qtde_dosagem", v_nr_qtde_dosagem);
            clsUtil.EscreverAtributo(writer, "nr_sugestoes", v_nr_sugestoes);
            clsUtil.EscreverAtributo(writer, "vlr_preco_final", v_vlr_preco_final);
            clsUtil.EscreverAtributo(writer, "ds_notas", v_ds_notas);
            clsUtil.EscreverAtributo(writer, "nr_qtde_oleo", v_nr_qtde_oleo);
            // The enum is written as its int, so Nulo goes out as int.MinValue like the other
            // unset codes.
            clsUtil.EscreverAtributo(writer, "ind_base_aplicacao", Convert.ToInt32(v_ind_base_aplicacao));
            clsUtil.EscreverAtributo(writer, "ds_nome_projeto", v_ds_nome_projeto);
            clsUtil.EscreverAtributo(writer, "vlr_potencial", v_vlr_potencial);
            clsUtil.EscreverAtributo(writer, "vlr_markup_categoria", v_vlr_aprovacao_markup);
            clsUtil.EscreverAtributo(writer, "nr_qtde_potencial", v_nr_qtde_potencial);
            clsUtil.EscreverAtributo(writer, "ds_base_cliente", v_ds_base_cliente);
            clsUtil.EscreverAtributo(writer, "vlr_laboratorio", v_vlr_laboratorio);
            clsUtil.EscreverAtributo(writer, "fg_imprime_dosagem_carta", v_fg_imprime_dosagem_carta);

            // Each product-type row becomes one child element that carries only the code;
            // ds_tipo_produto is not written.
            foreach (DataRow r in v_dt_tipo_produto.Rows)
            {
                writer.WriteStartElement("dado_projeto_solicitacao_briefing_tipo_produto");
                // The column holds text, so Convert.ToInt32 parses it; an empty or non-numeric
                // string throws FormatException.
                clsUtil.EscreverAtributo(writer, "cd_tipo_produto", Convert.ToInt32(r["cd_tipo_produto"]));
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// If table 0 has no rows, the object is left unchanged and no error is raised. On a fresh
        /// object CodigoProjetoSolicitacaoBriefing then still reads int.MinValue. When a row
        /// exists, table 1 must also be present.
        /// </summary>
        public virtual void Carregar(int codigoSolicitacaoProjetoBriefing)
        {
            DataSet ds = SqlHelper.ExecuteDataset(
                    v_connectionstring,
                    c_pr_seleciona,
                    MinValueToNull(
                        codigoSolicitacaoProjetoBriefing
                    )
                );

            if (ds.Tables[0].Rows.Count > 0)
            {
                Carregar(ds.Tables[0].Rows[0], ds.Tables[1]);
            }

            // Carregar copies values into fields and into new rows of v_dt_tipo_produto and keeps
            // no reference to ds or its tables, so they can be released here.
            ds.Dispose();
        }

        /// <summary>
        /// Maps DBNull to int.MinValue, decimal.MinValue or an empty string, except
        /// fg_imprime_dosagem_carta, which maps to 0. Product types are appended to the existing
        /// TipoProduto rows rather than replacing them, so loading the same object twice keeps the
        /// rows of both loads.
        /// </summary>
        protected void Carregar(DataRow dr, DataTable dtSolicitacaoTipoProduto)
        {
            this.v_cd_projeto_solicitacao_briefing = dr["cd_projeto_solicitacao_briefing"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_projeto_solicitacao_briefing"]);
            this.v_cd_projeto_solicitacao = dr["cd_projeto_solicitacao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_projeto_solicitacao"]);
            this.v_cd_descricao_olfativa = dr["cd_descricao_olfativa"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_descricao_olfativa"]);
            this.v_ds_descricao_olfativa = dr["ds_descricao_olfativa"] == DBNull.Value ? string.Empty : dr["ds_descricao_olfativa"].ToString();
            this.v_cd_categoria_produto = dr["cd_categoria_produto"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_categoria_produto"]);
            this.v_ds_categoria_produto = dr["ds_categoria_produto"] == DBNull.Value ? string.Empty : dr["ds_categoria_produto"].ToString();
            this.v_cd_benchmark = dr["cd_benchmark"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_benchmark"]);
            this.v_ds_benchmark = dr["ds_benchmark"] == DBNull.Value ? string.Empty : dr["ds_benchmark"].ToString();
            this.v_nr_qtde_dosagem = dr["nr_qtde_dosagem"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_qtde_dosagem"]);
            this.v_nr_sugestoes = dr["nr_sugestoes"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["nr_sugestoes"]);
            this.v_vlr_preco_final = dr["vlr_preco_final"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_preco_final"]);
            this.v_ds_notas = dr["ds_notas"] == DBNull.Value ? string.Empty : dr["ds_notas"].ToString();
            this.v_nr_qtde_oleo = dr["nr_qtde_oleo"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_qtde_oleo"]);
            // A null column casts int.MinValue and so gives Nulo; any other number, such as 7,
            // becomes an enum value with no named member.
            this.v_ind_base_aplicacao = (eBriefingBaseAplicacao)(dr["ind_base_aplicacao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["ind_base_aplicacao"]));
            this.v_ds_nome_projeto = dr["ds_nome_projeto"] == DBNull.Value ? string.Empty : dr["ds_nome_projeto"].ToString();
            this.v_ds_projeto_solicitacao_briefing = dr["ds_projeto_solicitacao_briefing"] == DBNull.Value ? string.Empty : dr["ds_projeto_solicitacao_briefing"].ToString();
            this.v_vlr_potencial = dr["vlr_potencial"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_potencial"]);
            this.v_nr_qtde_potencial = dr["nr_qtde_potencial"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["nr_qtde_potencial"]);
            this.v_vlr_aprovacao_markup = dr["vlr_markup_categoria"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_markup_categoria"]);
            this.v_vlr_laboratorio = dr["vlr_laboratorio_dolar"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_laboratorio_dolar"]);

            this.v_ds_base_cliente = dr["ds_base_cliente"] == DBNull.Value ? string.Empty : dr["ds_base_cliente"].ToString();
            this.v_fg_imprime_dosagem_carta = dr["fg_imprime_dosagem_carta"] == DBNull.Value ? 0 : Convert.ToInt32(dr["fg_imprime_dosagem_carta"]);
            // The filter is built from the briefing code just read, so dtSolicitacaoTipoProduto
            // needs a cd_projeto_solicitacao_briefing column. When that code was null, the
            // expression compares against -2147483648.
            foreach (DataRow row in dtSolicitacaoTipoProduto.Select("cd_projeto_solicitacao_briefing = " + v_cd_projeto_solicitacao_briefing))
            {
                DataRow drNew = v_dt_tipo_produto.NewRow();

                // Because the column is string-typed, a null code is stored as the text of
                // int.MinValue, and GerarXml later parses it back to that number.
                drNew["cd_tipo_produto"] = row["cd_tipo_produto"] == DBNull.Value ? int.MinValue : Convert.ToInt32(row["cd_tipo_produto"]);
                drNew["ds_tipo_produto"] = row["ds_tipo_produto"] == DBNull.Value ? string.Empty : row["ds_tipo_produto"].ToString();
                v_dt_tipo_produto.Rows.Add(drNew);
            }
        }
    }
}
