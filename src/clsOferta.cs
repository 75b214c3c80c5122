/*
 * Builds, loads, searches and deletes offer records through stored procedures, moving each offer's
 * header fields and its product and publication rows as one XML document. Fields hold a sentinel
 * such as int.MinValue, decimal.MinValue, DateTime.MinValue or an empty string when they have no
 * value, and carregar turns database nulls back into those sentinels. Writes call one of several
 * XML builders: Inserir and Alterar read products from the Produtos DataSet, while GerarXml,
 * AlterarWebService and GerarXmlRetornoOferta read the OfertaProduto and OfertaPublicacao tables
 * that carregar fills. An incoming publication update goes through atualizaPublicacao, which sets
 * the publication fields, calls carregar, and then calls Atualiza and AlterarWebService, so
 * carregar must run before those two.
 */
using System;
using System.Data.SqlClient;
using System.Xml;
using lormero.AcessoDados;
using System.Data;
using System.IO;

namespace lormero.Negocio
{
    /// <summary>
    /// Each instance holds one offer in its fields; the constructor fills them with sentinels, and
    /// a value set through a property or read by carregar stays until it is overwritten, so reusing
    /// an instance carries old values into the next call.
    /// </summary>
    public class clsOferta : clsBase, lormero.Negocio.Interfaces.IclsOferta
    {
        #region Variaveis

        /// <summary>
        /// Key of the offer. CodigoOferta reads and writes this same field, so carregar overwrites
        /// whatever code a caller set, and atualizaPublicacao sets it back to int.MinValue after
        /// each update.
        /// </summary>
        protected int v_cd_oferta;
        protected string v_ds_oferta;
        protected int v_cd_OOC;
        protected int v_cd_canal_varejo;
        protected int v_cd_executivo_OOC;
        protected string v_ds_email_executivo_OOC;
        protected int v_cd_OOF;
        protected int v_cd_fabricante;
        protected int v_cd_executivo_conta_OOF;
        protected string v_ds_email_executivo_OOF;
        /// <summary>
        /// Read by carregar from the columns ds_nome_fantasia_cv and ds_nome_fantasia_f. No XML
        /// builder here writes them, and the constructor does not set them, so they stay null until
        /// carregar runs.
        /// </summary>
        protected string v_ds_nome_fantasia_canal;
        protected string v_ds_nome_fantasia_fabricante;
        /// <summary>
        /// DateTime.MinValue marks an unset date; GerarXmlRetornoOferta prints it as 0001-01-01
        /// rather than leaving it empty.
        /// </summary>
        protected DateTime v_dt_validade_oferta;
        /// <summary>
        /// int.MinValue marks an unset stock; GerarXmlRetornoOferta writes this field with a plain
        /// ToString, so an unset value shows as -2147483648 in that output.
        /// </summary>
        protected int v_nr_estoque_disponivel;

        /* Os campos da OOC */
        protected decimal v_vlr_oferta_unidade_OOC;
        protected string v_ds_condicoes_pagamento_contratante_OOC;
        protected string v_ds_prazo_entrega_OOC;
        /// <summary>
        /// Unlike the amounts near it, this code is written by GerarXmlRetornoOferta with a plain
        /// ToString and no sentinel check.
        /// </summary>
        protected int v_cd_condicao_faturamento_OOC;
        protected int v_nr_dia_vencimento_OOC;
        /// <summary>
        /// Flags like this have no sentinel: false means either "not set" or "no", and carregar
        /// turns a database null into false.
        /// </summary>
        protected bool v_ind_parcela_fixa_OOC;
        protected decimal v_vlr_parcela_fixa_OOC;
        protected bool v_ind_comissao_OOC;
        protected decimal v_vlr_comissao_OOC;
        protected DateTime v_dt_faturamento_OOC;
        protected string v_ds_observacoes_OOC;

        /* Os campos da OOF */
        protected decimal v_vlr_unitario_praticado_mercado_OOF;
        protected decimal v_vlr_oferta_unidade_OOF;
        protected decimal v_vlr_unitario_venda_canal_varejo_OOF;
        protected int v_cd_condicao_faturamento_OOF;
        protected int v_nr_dia_vencimento_OOF;
        protected bool v_ind_parcela_fixa_OOF;
        protected decimal v_vlr_parcela_fixa_OOF;
        protected bool v_ind_comissao_OOF;
        protected decimal v_vlr_comissao_OOF;
        /// <summary>
        /// Third commission pair of the OOF group; like the others, the flag and the amount are
        /// separate fields and no code here ties one to the other.
        /// </summary>
        protected bool v_ind_comissao_varejo_OOF;
        protected decimal v_vlr_comissao_varejo_OOF;
        protected DateTime v_dt_faturamento_OOF;
        protected string v_ds_observacoes_OOF;

        /// <summary>
        /// Free text sent as ds_condicoes_adicionais by every XML builder in this class.
        /// </summary>
        protected string v_ds_condicoes_adicionais;
        /// <summary>
        /// Holds an eStatusOferta value as a plain int; int.MinValue matches eStatusOferta.Nulo.
        /// </summary>
        protected int v_ind_status;

        /// <summary>
        /// Sent by Alterar, GerarXml and carregar round trips, but not by AlterarWebService, which
        /// stops at ind_status.
        /// </summary>
        protected int v_cd_site;
        /// <summary>
        /// The constructor does not set this field, so it is null until carregar or the
        /// NumeroCodigoOferta setter gives it a value; GerarXml() does not write it, while
        /// GerarXml(XmlWriter) and Alterar do.
        /// </summary>
        protected string v_nr_codigo_oferta;

        /// <summary>
        /// Delivery fields of the offer itself, separate from the per-publication real date and
        /// quantity in OfertaPublicacao rows.
        /// </summary>
        protected DateTime v_dt_entrega_real;
        /// <summary>
        /// Read from and written to the column nr_quantidade_real of the offer row, the same
        /// attribute name that publication elements use for their own quantity.
        /// </summary>
        protected int v_nr_quantidade_entregue_real;
        protected decimal v_nr_perc_comissao_canal;
        protected decimal v_nr_perc_comissao_fabricante;

        /// <summary>
        /// Second result set of carregar; each row needs nr_codigo_produto, ds_oferta_produto and
        /// nr_quantidade, and GerarXmlRetornoOferta also reads cd_oferta_produto and cd_produto.
        /// </summary>
        protected DataTable v_dt_oferta_produto;
        /// <summary>
        /// Third result set of carregar; rows are tied to products only by matching
        /// nr_codigo_produto text, not by a DataRelation.
        /// </summary>
        protected DataTable v_dt_oferta_publicacao;
        /// <summary>
        /// Fourth result set of carregar; GerarXmlRetornoOferta writes every row of it as a feature
        /// under every publication.
        /// </summary>
        protected DataTable v_dt_espec_tecnica;
        /// <summary>
        /// Input of Inserir and Alterar: Tables[0] holds product rows and Tables[1] publication
        /// rows, joined on cd_produto. Inserir clears it after saving; Alterar leaves it as is.
        /// </summary>
        protected DataSet v_produtos;
        protected DataSet v_produtos_retorno;

        /// <summary>
        /// These four fields hold one incoming publication update read by atualizaPublicacao;
        /// carregar does not touch them, so they survive the reload that follows.
        /// </summary>
        protected string v_cd_produto;
        protected DateTime v_dt_publicacao_prev;
        protected DateTime v_dt_publicacao_real;
        protected int v_nr_quantidade_real;

        /// <summary>
        /// Stored procedure names, set once in the constructor; being protected, a subclass can
        /// point the same methods at other procedures.
        /// </summary>
        protected string c_pr_inclui;
        protected string c_pr_altera;
        protected string c_pr_seleciona;
        protected string c_pr_seleciona_paginada;
        protected string c_pr_exclui;
        protected string c_pr_seleciona_paginada_oferta_aprova;
               
        #endregion

        #region"Propriedades"
        /// <summary>
        /// A string, compared as text with nr_codigo_produto in OfertaPublicacao rows by Atualiza
        /// and AlterarWebService.
        /// </summary>
        public string CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        /// <summary>
        /// Compared with dt_publicacao_prev using exact DateTime equality, so a different time of
        /// day counts as a different publication.
        /// </summary>
        public DateTime PublicacaoPrevista
        {
            get { return v_dt_publicacao_prev; }
            set { v_dt_publicacao_prev = value; }
        }

        public DateTime PublicacaoRealizada
        {
            get { return v_dt_publicacao_real; }
            set { v_dt_publicacao_real = value; }
        }

        /// <summary>
        /// Real quantity of the single publication being updated, not the offer's delivered
        /// quantity, which is QuantidadeReal.
        /// </summary>
        public int QuantidadeRealizada
        {
            get { return v_nr_quantidade_real; }
            set { v_nr_quantidade_real = value; }
        }

        /// <summary>
        /// Shares v_cd_oferta with the loaded offer, so setting it and calling carregar with
        /// another code leaves the loaded code here.
        /// </summary>
        public int CodigoOferta
        {
            get { return v_cd_oferta; }
            set { v_cd_oferta = value; }
        }

        public string DescricaoOferta
        {
            get { return v_ds_oferta; }
            set { v_ds_oferta = value; }
        }

        public int CodigoOOC
        {
            get { return v_cd_OOC; }
            set { v_cd_OOC = value; }
        }

        public int CodigoCanalVarejo
        {
            get { return v_cd_canal_varejo; }
            set { v_cd_canal_varejo = value; }
        }

        public int CodigoExecutivoContaOOC
        {
            get { return v_cd_executivo_OOC; }
            set { v_cd_executivo_OOC = value; }
        }

        public string EmailExecutivoOOC
        {
            get { return v_ds_email_executivo_OOC; }
            set { v_ds_email_executivo_OOC = value; }
        }

        public string NomeFantasiaCanal
        {
            get { return v_ds_nome_fantasia_canal; }
            set { v_ds_nome_fantasia_canal = value; }
        }

        public string NomeFantasiaFabricante
        {
            get { return v_ds_nome_fantasia_fabricante; }
            set { v_ds_nome_fantasia_fabricante = value; }
        }
                
        public int CodigoOOF
        {
            get { return v_cd_OOF; }
            set { v_cd_OOF = value; }
        }

        public int CodigoFabricante
        {
            get { return v_cd_fabricante; }
            set { v_cd_fabricante = value; }
        }

        public int CodigoExecutivoContaOOF
        {
            get { return v_cd_executivo_conta_OOF; }
            set { v_cd_executivo_conta_OOF = value; }
        }

        public string EmailExecutivoOOF
        {
            get { return v_ds_email_executivo_OOF; }
            set { v_ds_email_executivo_OOF = value; }
        }

        public DateTime DataValidadeOferta
        {
            get { return v_dt_validade_oferta; }
            set { v_dt_validade_oferta = value; }
        }

        public int EstoqueDisponivel
        {
            get { return v_nr_estoque_disponivel; }
            set { v_nr_estoque_disponivel = value; }
        }

        public decimal ValorOfertaUnidadeOOC
        {
            get { return v_vlr_oferta_unidade_OOC; }
            set { v_vlr_oferta_unidade_OOC = value; }
        }

        public string DescCondicoesPagamentoContratanteOOC
        {
            get { return v_ds_condicoes_pagamento_contratante_OOC; }
            set { v_ds_condicoes_pagamento_contratante_OOC = value; }
        }

        public string DescPrazoEntregaOOC
        {
            get { return v_ds_prazo_entrega_OOC; }
            set { v_ds_prazo_entrega_OOC = value; }
        }

        public int CodigoCondicaoFaturamentoOOC
        {
            get { return v_cd_condicao_faturamento_OOC; }
            set { v_cd_condicao_faturamento_OOC = value; }
        }

        public int DiaVencimentoOOC
        {
            get { return v_nr_dia_vencimento_OOC; }
            set { v_nr_dia_vencimento_OOC = value; }
        }

        public bool ParcelaFixaOOC
        {
            get { return v_ind_parcela_fixa_OOC; }
            set { v_ind_parcela_fixa_OOC = value; }
        }

        public decimal ValorParcelaFixaOOC
        {
            get { return v_vlr_parcela_fixa_OOC; }
            set { v_vlr_parcela_fixa_OOC = value; }
        }

        public bool ComissaoOOC
        {
            get { return v_ind_comissao_OOC; }
            set { v_ind_comissao_OOC = value; }
        }

        public decimal ValorComissaoOOC
        {
            get { return v_vlr_comissao_OOC; }
            set { v_vlr_comissao_OOC = value; }
        }

        public DateTime DataFaturamentoOOC
        {
            get { return v_dt_faturamento_OOC; }
            set { v_dt_faturamento_OOC = value; }
        }

        public string DescObservacoesOOC
        {
            get { return v_ds_observacoes_OOC; }
            set { v_ds_observacoes_OOC = value; }
        }

        public decimal ValorUnitarioPraticadoMercadoOOF
        {
            get { return v_vlr_unitario_praticado_mercado_OOF; }
            set { v_vlr_unitario_praticado_mercado_OOF = value; }
        }

        public decimal ValorOfertaUnidadeOOF
        {
            get { return v_vlr_oferta_unidade_OOF; }
            set { v_vlr_oferta_unidade_OOF = value; }
        }

        public decimal ValorUnitarioVendaCanalVarejoOOF
        {
            get { return v_vlr_unitario_venda_canal_varejo_OOF; }
            set { v_vlr_unitario_venda_canal_varejo_OOF = value; }
        }

        public int CodigoCondicaoFaturamentoOOF
        {
            get { return v_cd_condicao_faturamento_OOF; }
            set { v_cd_condicao_faturamento_OOF = value; }
        }

        public int DiaVencimentoOOF
        {
            get { return v_nr_dia_vencimento_OOF; }
            set { v_nr_dia_vencimento_OOF = value; }
        }

        public bool ParcelaFixaOOF
        {
            get { return v_ind_parcela_fixa_OOF; }
            set { v_ind_parcela_fixa_OOF = value; }
        }

        public decimal ValorParcelaFixaOOF
        {
            get { return v_vlr_parcela_fixa_OOF; }
            set { v_vlr_parcela_fixa_OOF = value; }
        }

        public bool ComissaoOOF
        {
            get { return v_ind_comissao_OOF; }
            set { v_ind_comissao_OOF = value; }
        }

        public decimal ValorComissaoOOF
        {
            get { return v_vlr_comissao_OOF; }
            set { v_vlr_comissao_OOF = value; }
        }

        public bool ComissaoVarejoOOF
        {
            get { return v_ind_comissao_varejo_OOF; }
            set { v_ind_comissao_varejo_OOF = value; }
        }

        public decimal ValorComissaoVarejoOOF
        {
            get { return v_vlr_comissao_varejo_OOF; }
            set { v_vlr_comissao_varejo_OOF = value; }
        }

        public DateTime DataFaturamentoOOF
        {
            get { return v_dt_faturamento_OOF; }
            set { v_dt_faturamento_OOF = value; }
        }

        public string DescObservacoesOOF
        {
            get { return v_ds_observacoes_OOF; }
            set { v_ds_observacoes_OOF = value; }
        }

        public string DescCondicoesAdicionais
        {
            get { return v_ds_condicoes_adicionais; }
            set { v_ds_condicoes_adicionais = value; }
        }
        /// <summary>
        /// Holds the numeric value of an eStatusOferta member.
        /// </summary>
        public int Status
        {
            get { return v_ind_status; }
            set { v_ind_status = value; }
        }

        public int Site
        {
            get { return v_cd_site; }
            set { v_cd_site = value; }
        }

        public string NumeroCodigoOferta
        {
            get { return v_nr_codigo_oferta; }
            set { v_nr_codigo_oferta = value; }
        }

        /// <summary>
        /// Offer-level delivered quantity, stored in v_nr_quantidade_entregue_real and sent as
        /// nr_quantidade_real on the offer element.
        /// </summary>
        public int QuantidadeReal
        {
            get { return v_nr_quantidade_entregue_real; }
            set { v_nr_quantidade_entregue_real = value; }
        }

        public DateTime DataEntregaReal
        {
            get { return v_dt_entrega_real; }
            set { v_dt_entrega_real = value; }
        }

        public decimal PercComissaoCanal
        {
            get { return v_nr_perc_comissao_canal; }
            set { v_nr_perc_comissao_canal = value; }
        }

        public decimal PercComissaoFabricante
        {
            get { return v_nr_perc_comissao_fabricante; }
            set { v_nr_perc_comissao_fabricante = value; }
        }

        /// <summary>
        /// Replaced by carregar with the result table, so a table set here before a load is
        /// discarded.
        /// </summary>
        public DataTable OfertaProduto
        {
            get { return v_dt_oferta_produto; }
            set { v_dt_oferta_produto = value; }
        }

        public DataTable OfertaPublicacao
        {
            get { return v_dt_oferta_publicacao; }
            set { v_dt_oferta_publicacao = value; }
        }

        public DataTable EspecTecnica
        {
            get { return v_dt_espec_tecnica; }
            set { v_dt_espec_tecnica = value; }
        }

        /// <summary>
        /// Must hold two tables before Inserir or Alterar runs; the constructor gives a DataSet
        /// with no tables at all.
        /// </summary>
        public DataSet Produtos
        {
            get { return v_produtos; }
            set { v_produtos = value; }
        }

        public DataSet ProdutosRetorno
        {
            get { return v_produtos_retorno; }
            set { v_produtos_retorno = value; }
        }
        #endregion

        #region"Construtor"
        //construtor
        public clsOferta()
        {
            //atribuindo valores as procedures
            c_pr_inclui = "pr_oferta_inclui";
            // Names of the procedures used by Alterar, Alterar(int) and AlterarWebService
            // (pr_oferta_altera), carregar, Pesquisar, Excluir and PesquisaAprova.
            c_pr_altera = "pr_oferta_altera";
            c_pr_seleciona = "pr_oferta_seleciona";
            c_pr_seleciona_paginada = "pr_oferta_seleciona_paginada";
            c_pr_exclui = "pr_oferta_exclui";
            c_pr_seleciona_paginada_oferta_aprova = "pr_seleciona_paginada_oferta_aprova";

            // Sentinels rather than zero, so that a real 0 stays distinct from "not set" when the
            // parameters go through MinValueToNull.
            v_cd_oferta = int.MinValue;
            v_ds_oferta = string.Empty;
            v_cd_OOC = int.MinValue;
            v_cd_canal_varejo = int.MinValue;
            v_cd_executivo_OOC = int.MinValue;
            v_ds_email_executivo_OOC = string.Empty;
            v_cd_OOF = int.MinValue;
            v_cd_fabricante = int.MinValue;
            v_cd_executivo_conta_OOF = int.MinValue;
            v_ds_email_executivo_OOF = string.Empty;
            v_dt_validade_oferta = DateTime.MinValue;
            v_nr_estoque_disponivel = int.MinValue;

            /* Valores OOC */
            v_vlr_oferta_unidade_OOC = decimal.MinValue;
            v_ds_condicoes_pagamento_contratante_OOC = string.Empty;
            v_ds_prazo_entrega_OOC = string.Empty;
            v_cd_condicao_faturamento_OOC = int.MinValue;
            v_nr_dia_vencimento_OOC = int.MinValue;
            // Booleans start false because bool has no sentinel value.
            v_ind_parcela_fixa_OOC = false;
            v_vlr_parcela_fixa_OOC = decimal.MinValue;
            v_ind_comissao_OOC = false;
            v_vlr_comissao_OOC = decimal.MinValue;
            v_dt_faturamento_OOC = DateTime.MinValue;
            v_ds_observacoes_OOC = string.Empty;

            /* Valores OOF */
            v_vlr_unitario_praticado_mercado_OOF = decimal.MinValue;
            v_vlr_oferta_unidade_OOF = decimal.MinValue;
            v_vlr_unitario_venda_canal_varejo_OOF = decimal.MinValue;
            v_cd_condicao_faturamento_OOF = int.MinValue;
            v_nr_dia_vencimento_OOF = int.MinValue;
            v_ind_parcela_fixa_OOF = false;
            v_vlr_parcela_fixa_OOF = decimal.MinValue;
            v_ind_comissao_OOF = false;
            v_vlr_comissao_OOF = decimal.MinValue;
            v_ind_comissao_varejo_OOF = false;
            v_vlr_comissao_varejo_OOF = decimal.MinValue;
            v_dt_faturamento_OOF = DateTime.MinValue;
            v_ds_observacoes_OOF = string.Empty;

            v_ds_condicoes_adicionais = string.Empty;
            v_ind_status = int.MinValue;
            v_cd_site = int.MinValue;

            v_dt_entrega_real = DateTime.MinValue;
            v_nr_quantidade_entregue_real = int.MinValue;
            v_nr_perc_comissao_canal = decimal.MinValue;
            // decimal.MinValue marks these percentages as unset in the same way as the amounts.
            v_nr_perc_comissao_fabricante = decimal.MinValue;

            // Empty tables let GerarXml and AlterarWebService run on a fresh instance and write an
            // offer with no products; Inserir and Alterar read v_produtos instead, which has no
            // tables yet.
            v_dt_oferta_produto = new DataTable();
            v_dt_oferta_publicacao = new DataTable();
            v_dt_espec_tecnica = new DataTable();
            v_produtos = new DataSet();
            v_produtos_retorno = new DataSet();

            // Publication update fields start unset so that atualizaPublicacao can fill only the
            // attributes it receives.
            v_cd_produto = string.Empty;
            v_dt_publicacao_prev = DateTime.MinValue;
            v_dt_publicacao_real = DateTime.MinValue;
            v_nr_quantidade_real = int.MinValue;
        }
        #endregion

        #region"Metodos"
        /// <summary>
        /// Inserts a new offer by sending one XML document and the user code to pr_oferta_inclui;
        /// the header comes from the fields, and products and publications come from v_produtos.
        /// </summary>
        public void Inserir()
        {
            //monta o xml
            SqlParameter[] Parametros = new SqlParameter[2];

            // The whole offer, with its products and publications, travels as one NText XML value,
            // so one procedure call saves everything.
            Parametros[0] = new SqlParameter("@xml_dados_oferta", SqlDbType.NText);

            // The XmlTextWriter writes into this StringWriter, whose text becomes the parameter
            // value once the writer is closed.
            StringWriter strStream = new StringWriter();
            XmlWriter w = new XmlTextWriter(strStream);

            // Layout: xml, then dados_oferta, then one dado_oferta whose attributes are the header
            // fields and whose children are dado_oferta_produto elements, each holding its
            // dado_oferta_publicacao elements.
            w.WriteStartElement("xml");
            w.WriteStartElement("dados_oferta");

            w.WriteStartElement("dado_oferta");
            // Writes the header attributes onto the dado_oferta element just opened; it must come
            // before any child element, because XmlWriter only accepts attributes while the start
            // tag is still open.
            this.GerarXml(w);
            // Needs v_produtos.Tables[0] to exist; without it the DataTableCollection indexer
            // fails before anything is sent.
            foreach (DataRow dr in v_produtos.Tables[0].Rows)
            {
                // Rows whose product code is empty, or null, since DBNull.ToString() is empty, are
                // skipped together with their publications.
                if (dr["nr_codigo_produto"].ToString() != string.Empty)
                {
                    w.WriteStartElement("dado_oferta_produto");
                    clsUtil.EscreverAtributo(w, "nr_codigo_produto", dr["nr_codigo_produto"].ToString());
                    clsUtil.EscreverAtributo(w, "ds_oferta_produto", dr["ds_oferta_produto"].ToString());
                    // The quantity is sent as an int after a text round trip; a null or
                    // non-numeric value makes Convert.ToInt32 throw.
                    clsUtil.EscreverAtributo(w, "nr_quantidade", Convert.ToInt32(dr["nr_quantidade"].ToString()));
                    // Each product scans every row of Tables[1], so for 3 products and 10
                    // publication rows this runs 30 comparisons.
                    foreach (DataRow dr1 in v_produtos.Tables[1].Rows)
                    {
                        // Products and publications are matched on cd_produto here, while the
                        // attribute written on the publication is the product's nr_codigo_produto.
                        if (dr["cd_produto"].ToString() == dr1["cd_produto"].ToString())
                        {
                            w.WriteStartElement("dado_oferta_publicacao");
                            clsUtil.EscreverAtributo(w, "nr_codigo_produto", dr["nr_codigo_produto"].ToString());
                            // All four publication values are parsed from text, so each must be
                            // present: a null date becomes an empty string and Convert.ToDateTime
                            // throws on it.
                            clsUtil.EscreverAtributo(w, "dt_publicacao_prev", Convert.ToDateTime(dr1["dt_publicacao_prev"].ToString()));
                            clsUtil.EscreverAtributo(w, "nr_quantidade_prev", Convert.ToInt32(dr1["nr_quantidade_prev"].ToString()));
                            clsUtil.EscreverAtributo(w, "dt_publicacao_real", Convert.ToDateTime(dr1["dt_publicacao_real"].ToString()));
                            clsUtil.EscreverAtributo(w, "nr_quantidade_real", Convert.ToInt32(dr1["nr_quantidade_real"].ToString()));
                            w.WriteEndElement();
                        }
                    }
                    w.WriteEndElement();
                }
            }

            // Closes dado_oferta, dados_oferta and xml in that order, matching the three start
            // elements opened above.
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
            // Close flushes the writer into strStream; reading the string before this could miss
            // buffered text.
            w.Close();
            Parametros[0].Value = strStream.ToString();

            // The user code comes from CodigoUsuario on the base class and has to be set before
            // the call.
            Parametros[1] = new SqlParameter("@cd_usuario_inclusao", SqlDbType.Int);
            Parametros[1].Value = this.CodigoUsuario;

            // The parameter array goes through the base class helper before execution, so the
            // sentinels set in the constructor are handled there.
            MinValueToNull(Parametros);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_inclui, Parametros);

            // Clear removes the rows of every table in v_produtos but keeps the tables and
            // columns, so the next Inserir on this instance starts with no products.
            v_produtos.Clear();
        }

        public void Alterar()
        {
            //monta o xml
            SqlParameter[] Parametros = new SqlParameter[2];

            Parametros[0] = new SqlParameter("@xml_dados_oferta", SqlDbType.NText);

            StringWriter strStream = new StringWriter();
            XmlWriter w = new XmlTextWriter(strStream);

            w.WriteStartElement("xml");
            w.WriteStartElement("dados_oferta");

            w.WriteStartElement("dado_oferta");
            // The attribute list is the same as in GerarXml(XmlWriter), written out here inline; a
            // new header field has to be added in both places.
            clsUtil.EscreverAtributo(w, "cd_oferta", v_cd_oferta);
            clsUtil.EscreverAtributo(w, "ds_oferta", v_ds_oferta);
            clsUtil.EscreverAtributo(w, "nr_codigo_oferta", v_nr_codigo_oferta);
            clsUtil.EscreverAtributo(w, "cd_OOC", v_cd_OOC);
            clsUtil.EscreverAtributo(w, "cd_canal_varejo", v_cd_canal_varejo);
            clsUtil.EscreverAtributo(w, "cd_executivo_OOC", v_cd_executivo_OOC);
            clsUtil.EscreverAtributo(w, "cd_OOF", v_cd_OOF);

            clsUtil.EscreverAtributo(w, "cd_fabricante", v_cd_fabricante);
            clsUtil.EscreverAtributo(w, "cd_executivo_conta_OOF", v_cd_executivo_conta_OOF);
            clsUtil.EscreverAtributo(w, "dt_validade_oferta", v_dt_validade_oferta);
            clsUtil.EscreverAtributo(w, "nr_estoque_disponivel", v_nr_estoque_disponivel);
            clsUtil.EscreverAtributo(w, "vlr_oferta_unidade_OOC", v_vlr_oferta_unidade_OOC);
            clsUtil.EscreverAtributo(w, "ds_condicoes_pagamento_contratante_OOC", v_ds_condicoes_pagamento_contratante_OOC);
            clsUtil.EscreverAtributo(w, "ds_prazo_entrega_OOC", v_ds_prazo_entrega_OOC);
            clsUtil.EscreverAtributo(w, "cd_condicao_faturamento_OOC", v_cd_condicao_faturamento_OOC);
            clsUtil.EscreverAtributo(w, "nr_dia_vencimento_OOC", v_nr_dia_vencimento_OOC);
            clsUtil.EscreverAtributo(w, "ind_parcela_fixa_OOC", v_ind_parcela_fixa_OOC);
            clsUtil.EscreverAtributo(w, "vlr_parcela_fixa_OOC", v_vlr_parcela_fixa_OOC);
            clsUtil.EscreverAtributo(w, "ind_comissao_OOC", v_ind_comissao_OOC);
            clsUtil.EscreverAtributo(w, "vlr_comissao_OOC", v_vlr_comissao_OOC);
            clsUtil.EscreverAtributo(w, "dt_faturamento_OOC", v_dt_faturamento_OOC);
            clsUtil.EscreverAtributo(w, "ds_observacoes_OOC", v_ds_observacoes_OOC);
            clsUtil.EscreverAtributo(w, "vlr_unitario_praticado_mercado_OOF", v_vlr_unitario_praticado_mercado_OOF);
            clsUtil.EscreverAtributo(w, "vlr_oferta_unidade_OOF", v_vlr_oferta_unidade_OOF);
            clsUtil.EscreverAtributo(w, "vlr_unitario_venda_canal_varejo_OOF", v_vlr_unitario_venda_canal_varejo_OOF);
            clsUtil.EscreverAtributo(w, "cd_condicao_faturamento_OOF", v_cd_condicao_faturamento_OOF);
            clsUtil.EscreverAtributo(w, "nr_dia_vencimento_OOF", v_nr_dia_vencimento_OOF);
            clsUtil.EscreverAtributo(w, "ind_parcela_fixa_OOF", v_ind_parcela_fixa_OOF);
            clsUtil.EscreverAtributo(w, "vlr_parcela_fixa_OOF", v_vlr_parcela_fixa_OOF);
            clsUtil.EscreverAtributo(w, "ind_comissao_OOF", v_ind_comissao_OOF);
            clsUtil.EscreverAtributo(w, "vlr_comissao_OOF", v_vlr_comissao_OOF);
            clsUtil.EscreverAtributo(w, "ind_comissao_varejo_OOF", v_ind_comissao_varejo_OOF);
            clsUtil.EscreverAtributo(w, "vlr_comissao_varejo_OOF", v_vlr_comissao_varejo_OOF);
            clsUtil.EscreverAtributo(w, "dt_faturamento_OOF", v_dt_faturamento_OOF);
            clsUtil.EscreverAtributo(w, "ds_observacoes_OOF", v_ds_observacoes_OOF);
            clsUtil.EscreverAtributo(w, "ds_condicoes_adicionais", v_ds_condicoes_adicionais);
            clsUtil.EscreverAtributo(w, "ind_status", v_ind_status);
            clsUtil.EscreverAtributo(w, "cd_site", v_cd_site);
            clsUtil.EscreverAtributo(w, "dt_entrega_real", v_dt_entrega_real);
            clsUtil.EscreverAtributo(w, "nr_quantidade_real", v_nr_quantidade_entregue_real);
            clsUtil.EscreverAtributo(w, "nr_perc_comissao_canal", v_nr_perc_comissao_canal);
            clsUtil.EscreverAtributo(w, "nr_perc_comissao_fabricante", v_nr_perc_comissao_fabricante);

            // Same product and publication loop as Inserir, with the same join on cd_produto and
            // the same need for non-null publication values.
            foreach (DataRow dr in v_produtos.Tables[0].Rows)
            {
                if (dr["nr_codigo_produto"].ToString() != string.Empty)
                {
                    w.WriteStartElement("dado_oferta_produto");
                    clsUtil.EscreverAtributo(w, "nr_codigo_produto", dr["nr_codigo_produto"].ToString());
                    clsUtil.EscreverAtributo(w, "ds_oferta_produto", dr["ds_oferta_produto"].ToString());
                    clsUtil.EscreverAtributo(w, "nr_quantidade", Convert.ToInt32(dr["nr_quantidade"].ToString()));
                    foreach (DataRow dr1 in v_produtos.Tables[1].Rows)
                    {
                        if (dr["cd_produto"].ToString() == dr1["cd_produto"].ToString())
                        {
                            w.WriteStartElement("dado_oferta_publicacao");
                            clsUtil.EscreverAtributo(w, "nr_codigo_produto", dr["nr_codigo_produto"].ToString());
                            clsUtil.EscreverAtributo(w, "dt_publicacao_prev", Convert.ToDateTime(dr1["dt_publicacao_prev"].ToString()));
                            clsUtil.EscreverAtributo(w, "nr_quantidade_prev", Convert.ToInt32(dr1["nr_quantidade_prev"].ToString()));
                            clsUtil.EscreverAtributo(w, "dt_publicacao_real", Convert.ToDateTime(dr1["dt_publicacao_real"].ToString()));
                            clsUtil.EscreverAtributo(w, "nr_quantidade_real", Convert.ToInt32(dr1["nr_quantidade_real"].ToString()));
                            w.WriteEndElement();
                        }
                    }
                    w.WriteEndElement();
                }
            }
            
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
            w.Close();
            Parametros[0].Value = strStream.ToString();

            // Same procedure as AlterarWebService, but without clearing v_produtos afterwards.
            Parametros[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            Parametros[1].Value = this.CodigoUsuario;

            MinValueToNull(Parametros);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera, Parametros);
        }

        // sobrecarga para quando for a proposta
        public void Alterar(int codigoUsuario)
        {
            // Alternative update that sends the XML from GerarXml() and the given user code;
            // SqlHelper.ExecuteDataset with an object array matches the values to the procedure's
            // parameters by position, so their order must follow the procedure. The returned
            // DataSet is discarded.
            SqlHelper.ExecuteDataset(v_connectionstring, c_pr_altera, MinValueToNull(new object[] { GerarXml(), codigoUsuario }));
        }

        /// <summary>
        /// Deletes the offer whose key is in v_cd_oferta, recording CodigoUsuario as the user who
        /// made the change.
        /// </summary>
        public void Excluir()
        {
            SqlParameter[] Parametros = new SqlParameter[2];
            
            Parametros[0] = new SqlParameter("@cd_oferta", SqlDbType.Int);
            // If no offer was set or loaded, this is int.MinValue and goes to MinValueToNull with
            // the other parameter.
            Parametros[0].Value = v_cd_oferta;

            Parametros[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            Parametros[1].Value = this.CodigoUsuario;

            MinValueToNull(Parametros);
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_exclui, Parametros);
        }
        
        /// <summary>
        /// Builds the full update XML from the fields and from OfertaProduto and OfertaPublicacao,
        /// the tables carregar fills. It has no nr_codigo_oferta attribute, and, unlike the other
        /// builders, it does not skip products with an empty code.
        /// </summary>
        protected virtual string GerarXml()
        {
            StringWriter strStream = new StringWriter();
            XmlWriter w = new XmlTextWriter(strStream);
            w.WriteStartElement("xml");
            w.WriteStartElement("dados_oferta");

            w.WriteStartElement("dado_oferta");
            // Header attributes are written directly here rather than through GerarXml(XmlWriter).
            clsUtil.EscreverAtributo(w, "cd_oferta", v_cd_oferta);
            clsUtil.EscreverAtributo(w, "ds_oferta", v_ds_oferta);
            clsUtil.EscreverAtributo(w, "cd_OOC", v_cd_OOC);
            clsUtil.EscreverAtributo(w, "cd_canal_varejo", v_cd_canal_varejo);
            clsUtil.EscreverAtributo(w, "cd_executivo_OOC", v_cd_executivo_OOC);
            clsUtil.EscreverAtributo(w, "cd_OOF", v_cd_OOF);

            clsUtil.EscreverAtributo(w, "cd_fabricante", v_cd_fabricante);
            clsUtil.EscreverAtributo(w, "cd_executivo_conta_OOF", v_cd_executivo_conta_OOF);
            clsUtil.EscreverAtributo(w, "dt_validade_oferta", v_dt_validade_oferta);
            clsUtil.EscreverAtributo(w, "nr_estoque_disponivel", v_nr_estoque_disponivel);
            clsUtil.EscreverAtributo(w, "vlr_oferta_unidade_OOC", v_vlr_oferta_unidade_OOC);
            clsUtil.EscreverAtributo(w, "ds_condicoes_pagamento_contratante_OOC", v_ds_condicoes_pagamento_contratante_OOC);
            clsUtil.EscreverAtributo(w, "ds_prazo_entrega_OOC", v_ds_prazo_entrega_OOC);
            clsUtil.EscreverAtributo(w, "cd_condicao_faturamento_OOC", v_cd_condicao_faturamento_OOC);
            clsUtil.EscreverAtributo(w, "nr_dia_vencimento_OOC", v_nr_dia_vencimento_OOC);
            clsUtil.EscreverAtributo(w, "ind_parcela_fixa_OOC", v_ind_parcela_fixa_OOC);
            clsUtil.EscreverAtributo(w, "vlr_parcela_fixa_OOC", v_vlr_parcela_fixa_OOC);
            clsUtil.EscreverAtributo(w, "ind_comissao_OOC", v_ind_comissao_OOC);
            clsUtil.EscreverAtributo(w, "vlr_comissao_OOC", v_vlr_comissao_OOC);
            clsUtil.EscreverAtributo(w, "dt_faturamento_OOC", v_dt_faturamento_OOC);
            clsUtil.EscreverAtributo(w, "ds_observacoes_OOC", v_ds_observacoes_OOC);
            clsUtil.EscreverAtributo(w, "vlr_unitario_praticado_mercado_OOF", v_vlr_unitario_praticado_mercado_OOF);
            clsUtil.EscreverAtributo(w, "vlr_oferta_unidade_OOF", v_vlr_oferta_unidade_OOF);
            clsUtil.EscreverAtributo(w, "vlr_unitario_venda_canal_varejo_OOF", v_vlr_unitario_venda_canal_varejo_OOF);
            clsUtil.EscreverAtributo(w, "cd_condicao_faturamento_OOF", v_cd_condicao_faturamento_OOF);
            clsUtil.EscreverAtributo(w, "nr_dia_vencimento_OOF", v_nr_dia_vencimento_OOF);
            clsUtil.EscreverAtributo(w, "ind_parcela_fixa_OOF", v_ind_parcela_fixa_OOF);
            clsUtil.EscreverAtributo(w, "vlr_parcela_fixa_OOF", v_vlr_parcela_fixa_OOF);
            clsUtil.EscreverAtributo(w, "ind_comissao_OOF", v_ind_comissao_OOF);
            clsUtil.EscreverAtributo(w, "vlr_comissao_OOF", v_vlr_comissao_OOF);
            clsUtil.EscreverAtributo(w, "ind_comissao_varejo_OOF", v_ind_comissao_varejo_OOF);
            clsUtil.EscreverAtributo(w, "vlr_comissao_varejo_OOF", v_vlr_comissao_varejo_OOF);
            clsUtil.EscreverAtributo(w, "dt_faturamento_OOF", v_dt_faturamento_OOF);
            clsUtil.EscreverAtributo(w, "ds_observacoes_OOF", v_ds_observacoes_OOF);
            clsUtil.EscreverAtributo(w, "ds_condicoes_adicionais", v_ds_condicoes_adicionais);
            clsUtil.EscreverAtributo(w, "ind_status", v_ind_status);
            clsUtil.EscreverAtributo(w, "cd_site", v_cd_site);
            clsUtil.EscreverAtributo(w, "dt_entrega_real", v_dt_entrega_real);
            clsUtil.EscreverAtributo(w, "nr_quantidade_real", v_nr_quantidade_entregue_real);
            clsUtil.EscreverAtributo(w, "nr_perc_comissao_canal", v_nr_perc_comissao_canal);
            clsUtil.EscreverAtributo(w, "nr_perc_comissao_fabricante", v_nr_perc_comissao_fabricante);

            // escrevo os detalhes de OfertaProduto
            foreach (DataRow dr in OfertaProduto.Rows)
            {
                // One element per OfertaProduto row; a null quantity makes Convert.ToInt32 on an
                // empty string throw.
                w.WriteStartElement("dado_oferta_produto");
                clsUtil.EscreverAtributo(w, "nr_codigo_produto", dr["nr_codigo_produto"].ToString());
                clsUtil.EscreverAtributo(w, "ds_oferta_produto", dr["ds_oferta_produto"].ToString());
                clsUtil.EscreverAtributo(w, "nr_quantidade", Convert.ToInt32(dr["nr_quantidade"].ToString()));

                // escrevo os detalhes de OfertasProdutoLink para o registro de OfertaProduto corrente.

                foreach (DataRow dr1 in OfertaPublicacao.Rows)
                {                    
                    // Publications join their product by nr_codigo_produto text; for example a
                    // product "A10" takes every OfertaPublicacao row whose code is also "A10".
                    if (dr["nr_codigo_produto"].ToString() == dr1["nr_codigo_produto"].ToString())
                    {
                            w.WriteStartElement("dado_oferta_publicacao");
                            clsUtil.EscreverAtributo(w, "nr_codigo_produto", dr["nr_codigo_produto"].ToString());
                            clsUtil.EscreverAtributo(w, "dt_publicacao_prev", Convert.ToDateTime(dr1["dt_publicacao_prev"].ToString()));
                            clsUtil.EscreverAtributo(w, "nr_quantidade_prev", Convert.ToInt32(dr1["nr_quantidade_prev"].ToString()));
                            // Real date and quantity may be null in the loaded rows; they become
                            // DateTime.MinValue and int.MinValue, the same sentinels the header
                            // fields use.
                            clsUtil.EscreverAtributo(w, "dt_publicacao_real", dr1["dt_publicacao_real"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr1["dt_publicacao_real"]));
                            clsUtil.EscreverAtributo(w, "nr_quantidade_real", dr1["nr_quantidade_real"] == System.DBNull.Value ? int.MinValue : Convert.ToInt32(dr1["nr_quantidade_real"]));
                            w.WriteEndElement();
                    }
                }

                w.WriteEndElement();
            }


            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
            // Closing flushes the XML into strStream before its text is returned.
            w.Close();

            return strStream.ToString();
        }

        /// <summary>
        /// Writes only the header attributes onto an element the caller has opened; Inserir calls
        /// it just after opening dado_oferta. Being virtual, a subclass can add attributes here.
        /// </summary>
        protected virtual void GerarXml(XmlWriter writer)
        {
            clsUtil.EscreverAtributo(writer, "cd_oferta", v_cd_oferta);
            clsUtil.EscreverAtributo(writer, "ds_oferta", v_ds_oferta);
            clsUtil.EscreverAtributo(writer, "nr_codigo_oferta", v_nr_codigo_oferta);
            clsUtil.EscreverAtributo(writer, "cd_OOC", v_cd_OOC);
            clsUtil.EscreverAtributo(writer, "cd_canal_varejo", v_cd_canal_varejo);
            clsUtil.EscreverAtributo(writer, "cd_executivo_OOC", v_cd_executivo_OOC);
            clsUtil.EscreverAtributo(writer, "cd_OOF", v_cd_OOF);

            clsUtil.EscreverAtributo(writer, "cd_fabricante", v_cd_fabricante);
            clsUtil.EscreverAtributo(writer, "cd_executivo_conta_OOF", v_cd_executivo_conta_OOF);
            clsUtil.EscreverAtributo(writer, "dt_validade_oferta", v_dt_validade_oferta);
            clsUtil.EscreverAtributo(writer, "nr_estoque_disponivel", v_nr_estoque_disponivel);
            clsUtil.EscreverAtributo(writer, "vlr_oferta_unidade_OOC", v_vlr_oferta_unidade_OOC);
            clsUtil.EscreverAtributo(writer, "ds_condicoes_pagamento_contratante_OOC", v_ds_condicoes_pagamento_contratante_OOC);
            clsUtil.EscreverAtributo(writer, "ds_prazo_entrega_OOC", v_ds_prazo_entrega_OOC);
            clsUtil.EscreverAtributo(writer, "cd_condicao_faturamento_OOC", v_cd_condicao_faturamento_OOC);
            clsUtil.EscreverAtributo(writer, "nr_dia_vencimento_OOC", v_nr_dia_vencimento_OOC);
            clsUtil.EscreverAtributo(writer, "ind_parcela_fixa_OOC", v_ind_parcela_fixa_OOC);
            clsUtil.EscreverAtributo(writer, "vlr_parcela_fixa_OOC", v_vlr_parcela_fixa_OOC);
            clsUtil.EscreverAtributo(writer, "ind_comissao_OOC", v_ind_comissao_OOC);
            clsUtil.EscreverAtributo(writer, "vlr_comissao_OOC", v_vlr_comissao_OOC);
            clsUtil.EscreverAtributo(writer, "dt_faturamento_OOC", v_dt_faturamento_OOC);
            clsUtil.EscreverAtributo(writer, "ds_observacoes_OOC", v_ds_observacoes_OOC);
            clsUtil.EscreverAtributo(writer, "vlr_unitario_praticado_mercado_OOF", v_vlr_unitario_praticado_mercado_OOF);
            clsUtil.EscreverAtributo(writer, "vlr_oferta_unidade_OOF", v_vlr_oferta_unidade_OOF);
            clsUtil.EscreverAtributo(writer, "vlr_unitario_venda_canal_varejo_OOF", v_vlr_unitario_venda_canal_varejo_OOF);
            clsUtil.EscreverAtributo(writer, "cd_condicao_faturamento_OOF", v_cd_condicao_faturamento_OOF);
            clsUtil.EscreverAtributo(writer, "nr_dia_vencimento_OOF", v_nr_dia_vencimento_OOF);
            clsUtil.EscreverAtributo(writer, "ind_parcela_fixa_OOF", v_ind_parcela_fixa_OOF);
            clsUtil.EscreverAtributo(writer, "vlr_parcela_fixa_OOF", v_vlr_parcela_fixa_OOF);
            clsUtil.EscreverAtributo(writer, "ind_comissao_OOF", v_ind_comissao_OOF);
            clsUtil.EscreverAtributo(writer, "vlr_comissao_OOF", v_vlr_comissao_OOF);
            clsUtil.EscreverAtributo(writer, "ind_comissao_varejo_OOF", v_ind_comissao_varejo_OOF);
            clsUtil.EscreverAtributo(writer, "vlr_comissao_varejo_OOF", v_vlr_comissao_varejo_OOF);
            clsUtil.EscreverAtributo(writer, "dt_faturamento_OOF", v_dt_faturamento_OOF);
            clsUtil.EscreverAtributo(writer, "ds_observacoes_OOF", v_ds_observacoes_OOF);
            clsUtil.EscreverAtributo(writer, "ds_condicoes_adicionais", v_ds_condicoes_adicionais);
            clsUtil.EscreverAtributo(writer, "ind_status", v_ind_status);
            clsUtil.EscreverAtributo(writer, "cd_site", v_cd_site);
            clsUtil.EscreverAtributo(writer, "dt_entrega_real", v_dt_entrega_real);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_real", v_nr_quantidade_entregue_real);
            clsUtil.EscreverAtributo(writer, "nr_perc_comissao_canal", v_nr_perc_comissao_canal);
            clsUtil.EscreverAtributo(writer, "nr_perc_comissao_fabricante", v_nr_perc_comissao_fabricante);            
        }
        #endregion

        #region "Metodos - Base"
        /// <summary>
        /// Loads one offer by key from pr_oferta_seleciona, copying the first row of the first
        /// result set into the fields and keeping the next three result sets as the product,
        /// publication and specification tables.
        /// </summary>
        public void carregar(int _CodigoOferta)
        {
            DataSet dsResultado = new DataSet();

            // Passing an object array makes SqlHelper find the procedure's parameters and assign
            // the code to the first one.
            dsResultado = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(new object[] { _CodigoOferta }));

            // Every column reads Rows[0], so a key with no row makes the indexer throw; database
            // nulls become the sentinel of each field's type.
            v_cd_oferta = dsResultado.Tables[0].Rows[0]["cd_oferta"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsResultado.Tables[0].Rows[0]["cd_oferta"]);
            v_ds_oferta = dsResultado.Tables[0].Rows[0]["ds_oferta"] == Convert.DBNull ? string.Empty : dsResultado.Tables[0].Rows[0]["ds_oferta"].ToString();
            v_cd_OOC = dsResultado.Tables[0].Rows[0]["cd_OOC"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsResultado.Tables[0].Rows[0]["cd_OOC"]);
            v_cd_canal_varejo = dsResultado.Tables[0].Rows[0]["cd_canal_varejo"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsResultado.Tables[0].Rows[0]["cd_canal_varejo"]);
            v_cd_executivo_OOC = dsResultado.Tables[0].Rows[0]["cd_executivo_OOC"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsResultado.Tables[0].Rows[0]["cd_executivo_OOC"]);
            v_cd_OOF = dsResultado.Tables[0].Rows[0]["cd_OOF"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsResultado.Tables[0].Rows[0]["cd_OOF"]);
            v_cd_fabricante = dsResultado.Tables[0].Rows[0]["cd_fabricante"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsResultado.Tables[0].Rows[0]["cd_fabricante"]);
            v_cd_executivo_conta_OOF = dsResultado.Tables[0].Rows[0]["cd_executivo_conta_OOF"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsResultado.Tables[0].Rows[0]["cd_executivo_conta_OOF"]);
            // The fantasy names come from columns with other names than their fields:
            // ds_nome_fantasia_cv and ds_nome_fantasia_f.
            v_ds_nome_fantasia_canal = dsResultado.Tables[0].Rows[0]["ds_nome_fantasia_cv"] == Convert.DBNull ? string.Empty : dsResultado.Tables[0].Rows[0]["ds_nome_fantasia_cv"].ToString();
            v_ds_nome_fantasia_fabricante = dsResultado.Tables[0].Rows[0]["ds_nome_fantasia_f"] == Convert.DBNull ? string.Empty : dsResultado.Tables[0].Rows[0]["ds_nome_fantasia_f"].ToString();
            v_dt_validade_oferta = dsResultado.Tables[0].Rows[0]["dt_validade_oferta"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(dsResultado.Tables[0].Rows[0]["dt_validade_oferta"]);
            v_nr_estoque_disponivel = dsResultado.Tables[0].Rows[0]["nr_estoque_disponivel"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsResultado.Tables[0].Rows[0]["nr_estoque_disponivel"]);
            v_vlr_oferta_unidade_OOC = dsResultado.Tables[0].Rows[0]["vlr_oferta_unidade_OOC"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dsResultado.Tables[0].Rows[0]["vlr_oferta_unidade_OOC"]);
            v_ds_condicoes_pagamento_contratante_OOC = dsResultado.Tables[0].Rows[0]["ds_condicoes_pagamento_contratante_OOC"] == Convert.DBNull ? string.Empty : dsResultado.Tables[0].Rows[0]["ds_condicoes_pagamento_contratante_OOC"].ToString();
            v_ds_prazo_entrega_OOC = dsResultado.Tables[0].Rows[0]["ds_prazo_entrega_OOC"] == Convert.DBNull ? string.Empty : dsResultado.Tables[0].Rows[0]["ds_prazo_entrega_OOC"].ToString();
            v_cd_condicao_faturamento_OOC = dsResultado.Tables[0].Rows[0]["cd_condicao_faturamento_OOC"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsResultado.Tables[0].Rows[0]["cd_condicao_faturamento_OOC"]);
            v_nr_dia_vencimento_OOC = dsResultado.Tables[0].Rows[0]["nr_dia_vencimento_OOC"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsResultado.Tables[0].Rows[0]["nr_dia_vencimento_OOC"]);
            // A null flag is read as false, which cannot be told apart from a stored false
            // afterwards.
            v_ind_parcela_fixa_OOC = dsResultado.Tables[0].Rows[0]["ind_parcela_fixa_OOC"] == Convert.DBNull ? false : Convert.ToBoolean(dsResultado.Tables[0].Rows[0]["ind_parcela_fixa_OOC"]);
            v_vlr_parcela_fixa_OOC = dsResultado.Tables[0].Rows[0]["vlr_parcela_fixa_OOC"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dsResultado.Tables[0].Rows[0]["vlr_parcela_fixa_OOC"]);
            v_ind_comissao_OOC = dsResultado.Tables[0].Rows[0]["ind_comissao_OOC"] == Convert.DBNull ? false : Convert.ToBoolean(dsResultado.Tables[0].Rows[0]["ind_comissao_OOC"]);
            v_vlr_comissao_OOC = dsResultado.Tables[0].Rows[0]["vlr_comissao_OOC"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dsResultado.Tables[0].Rows[0]["vlr_comissao_OOC"]);
            v_dt_faturamento_OOC = dsResultado.Tables[0].Rows[0]["dt_faturamento_OOC"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(dsResultado.Tables[0].Rows[0]["dt_faturamento_OOC"]);
            v_ds_observacoes_OOC = dsResultado.Tables[0].Rows[0]["ds_observacoes_OOC"] == Convert.DBNull ? string.Empty : dsResultado.Tables[0].Rows[0]["ds_observacoes_OOC"].ToString();
            v_vlr_unitario_praticado_mercado_OOF = dsResultado.Tables[0].Rows[0]["vlr_unitario_praticado_mercado_OOF"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dsResultado.Tables[0].Rows[0]["vlr_unitario_praticado_mercado_OOF"]);
            v_vlr_oferta_unidade_OOF = dsResultado.Tables[0].Rows[0]["vlr_oferta_unidade_OOF"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dsResultado.Tables[0].Rows[0]["vlr_oferta_unidade_OOF"]);
            v_vlr_unitario_venda_canal_varejo_OOF = dsResultado.Tables[0].Rows[0]["vlr_unitario_venda_canal_varejo_OOF"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dsResultado.Tables[0].Rows[0]["vlr_unitario_venda_canal_varejo_OOF"]);
            v_cd_condicao_faturamento_OOF = dsResultado.Tables[0].Rows[0]["cd_condicao_faturamento_OOF"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsResultado.Tables[0].Rows[0]["cd_condicao_faturamento_OOF"]);
            v_nr_dia_vencimento_OOF = dsResultado.Tables[0].Rows[0]["nr_dia_vencimento_OOF"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsResultado.Tables[0].Rows[0]["nr_dia_vencimento_OOF"]);
            v_ind_parcela_fixa_OOF = dsResultado.Tables[0].Rows[0]["ind_parcela_fixa_OOF"] == Convert.DBNull ? false : Convert.ToBoolean(dsResultado.Tables[0].Rows[0]["ind_parcela_fixa_OOF"]);
            v_vlr_parcela_fixa_OOF = dsResultado.Tables[0].Rows[0]["vlr_parcela_fixa_OOF"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dsResultado.Tables[0].Rows[0]["vlr_parcela_fixa_OOF"]);
            v_ind_comissao_OOF = dsResultado.Tables[0].Rows[0]["ind_comissao_OOF"] == Convert.DBNull ? false : Convert.ToBoolean(dsResultado.Tables[0].Rows[0]["ind_comissao_OOF"]);
            v_vlr_comissao_OOF = dsResultado.Tables[0].Rows[0]["vlr_comissao_OOF"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dsResultado.Tables[0].Rows[0]["vlr_comissao_OOF"]);
            v_ind_comissao_varejo_OOF = dsResultado.Tables[0].Rows[0]["ind_comissao_varejo_OOF"] == Convert.DBNull ? false : Convert.ToBoolean(dsResultado.Tables[0].Rows[0]["ind_comissao_varejo_OOF"]);
            v_vlr_comissao_varejo_OOF = dsResultado.Tables[0].Rows[0]["vlr_comissao_varejo_OOF"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dsResultado.Tables[0].Rows[0]["vlr_comissao_varejo_OOF"]);
            v_dt_faturamento_OOF = dsResultado.Tables[0].Rows[0]["dt_faturamento_OOF"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(dsResultado.Tables[0].Rows[0]["dt_faturamento_OOF"]);
            v_ds_observacoes_OOF = dsResultado.Tables[0].Rows[0]["ds_observacoes_OOF"] == Convert.DBNull ? string.Empty : dsResultado.Tables[0].Rows[0]["ds_observacoes_OOF"].ToString();
            v_ds_condicoes_adicionais = dsResultado.Tables[0].Rows[0]["ds_condicoes_adicionais"] == Convert.DBNull ? string.Empty : dsResultado.Tables[0].Rows[0]["ds_condicoes_adicionais"].ToString();
            v_ind_status = dsResultado.Tables[0].Rows[0]["ind_status"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsResultado.Tables[0].Rows[0]["ind_status"]);
            v_cd_site = dsResultado.Tables[0].Rows[0]["cd_site"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsResultado.Tables[0].Rows[0]["cd_site"]);
            v_nr_codigo_oferta = dsResultado.Tables[0].Rows[0]["nr_codigo_oferta"] == Convert.DBNull ? string.Empty : dsResultado.Tables[0].Rows[0]["nr_codigo_oferta"].ToString();
            v_dt_entrega_real = dsResultado.Tables[0].Rows[0]["dt_entrega_real"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(dsResultado.Tables[0].Rows[0]["dt_entrega_real"]);
            // The column nr_quantidade_real of the offer row fills the delivered quantity, not
            // QuantidadeRealizada.
            v_nr_quantidade_entregue_real = dsResultado.Tables[0].Rows[0]["nr_quantidade_real"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dsResultado.Tables[0].Rows[0]["nr_quantidade_real"]);
            v_nr_perc_comissao_canal = dsResultado.Tables[0].Rows[0]["nr_perc_comissao_canal"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dsResultado.Tables[0].Rows[0]["nr_perc_comissao_canal"]);
            v_nr_perc_comissao_fabricante = dsResultado.Tables[0].Rows[0]["nr_perc_comissao_fabricante"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dsResultado.Tables[0].Rows[0]["nr_perc_comissao_fabricante"]);

            // Needs at least four result sets; Tables[1] to Tables[3] replace the current tables
            // of this instance.
            OfertaProduto = dsResultado.Tables[1];
            OfertaPublicacao = dsResultado.Tables[2];
            EspecTecnica = dsResultado.Tables[3];

            // Disposing the DataSet here does not remove the tables just assigned, since they stay
            // reachable through the properties.
            dsResultado.Dispose();
        }

        /// <summary>
        /// Runs the paged search pr_oferta_seleciona_paginada with eleven named parameters and
        /// returns its DataSet as is.
        /// </summary>
        public DataSet Pesquisar(int _cd_OOC, int _cd_canal_varejo, int _cd_executivo_canal, int _cd_OOF, int _cd_fabricante, int _cd_executivo_fabricante, int _cd_produto, DateTime _data_publicacao, int _PAGE, int _PAGECOUNT, string _SORTEXPRESSION)
        {
            SqlParameter[] Parametros = new SqlParameter[11];

            Parametros[0] = new SqlParameter("@cd_OOC", SqlDbType.Int);
            Parametros[0].Value = _cd_OOC;

            Parametros[1] = new SqlParameter("@cd_canal_varejo", SqlDbType.Int);
            Parametros[1].Value = _cd_canal_varejo;

            Parametros[2] = new SqlParameter("@cd_executivo_canal", SqlDbType.Int);
            Parametros[2].Value = _cd_executivo_canal;

            Parametros[3] = new SqlParameter("@cd_OOF", SqlDbType.Int);
            Parametros[3].Value = _cd_OOF;

            Parametros[4] = new SqlParameter("@cd_fabricante", SqlDbType.Int);
            Parametros[4].Value = _cd_fabricante;

            Parametros[5] = new SqlParameter("@cd_executivo_fabricante", SqlDbType.Int);
            Parametros[5].Value = _cd_executivo_fabricante;

            // Here the product is an int, unlike the string CodigoProduto used for publications.
            Parametros[6] = new SqlParameter("@cd_produto", SqlDbType.Int);
            Parametros[6].Value = _cd_produto;

            // DateTime.MinValue, like int.MinValue in the filters above, marks a filter left
            // unset.
            Parametros[7] = new SqlParameter("@dt_publicacao", SqlDbType.DateTime);
            Parametros[7].Value = _data_publicacao;

            // Page number, page size and sort expression are passed as given, with no range check
            // here.
            Parametros[8] = new SqlParameter("@PAGE", SqlDbType.Int);
            Parametros[8].Value = _PAGE;

            Parametros[9] = new SqlParameter("@PAGECOUNT", SqlDbType.Int);
            Parametros[9].Value = _PAGECOUNT;

            Parametros[10] = new SqlParameter("@SORTEXPRESSION", SqlDbType.VarChar);
            Parametros[10].Value = _SORTEXPRESSION;

            // All eleven parameters go through the base class helper together before the call.
            MinValueToNull(Parametros);
            return SqlHelper.ExecuteDataset(v_connectionstring, CommandType.StoredProcedure, c_pr_seleciona_paginada, Parametros);
        }

        /// <summary>
        /// Runs the approval search; the status enum is sent as its int value, so
        /// eStatusOferta.Nulo sends int.MinValue like any unset filter.
        /// </summary>
        public DataSet PesquisaAprova(int codigoCliente, int CodigoOOC, int CodigoOOF, int CodigoCanalVarejo, int CodigoFabricante, int CodigoProduto,
            string codigoExecutivoContaOOC, string codigoExecutivoContaOOF, DateTime DataInclusao, eStatusOferta statusOferta, int pageSize, int pageNumber,
            string strSortExpression)
        {
            // Values map to parameters by position, so their order must follow the procedure:
            // pageNumber is eleventh and pageSize twelfth, the reverse of this method's own
            // parameter order.
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_paginada_oferta_aprova, MinValueToNull(new object[] { codigoCliente, CodigoOOC,
                CodigoOOF, CodigoCanalVarejo, CodigoFabricante, CodigoProduto, codigoExecutivoContaOOC, codigoExecutivoContaOOF, DataInclusao,
                Convert.ToInt32(statusOferta), pageNumber, pageSize, strSortExpression }));
        }

        /// <summary>
        /// Atualiza a data e a quantidade de publicacao se e somente se a quantidade de entrega e/ou data de entrega for diferente da digitada
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="codigoUsuario"></param>
        public virtual void atualizaPublicacao(string xml, int codigoUsuario)
        {
            // Set first so that every update started from this XML records this user.
            CodigoUsuario = codigoUsuario;
            StringReader strStream = new StringReader(xml);
            XmlTextReader r = new XmlTextReader(strStream);

            // The reader walks every node; only start elements are handled.
            while (r.Read())
            {
                if (r.IsStartElement())
                {
                    // Attributes are read only from self-closing elements such as a
                    // dado_oferta_publicacao with no content; a start element with children is
                    // still checked below but gives no values.
                    if (r.IsEmptyElement)
                    {
                        // The element and its closing "/>" are echoed to the console around the
                        // attribute loop.
                        Console.Write("<{0}", r.Name);
                        if (r.HasAttributes)
                        {
                            // Attributes may come in any order, since all of them are read before
                            // the offer check below.
                            while (r.MoveToNextAttribute())
                            {
                                switch (r.Name)
                                {
                                    case "cd_oferta":
                                        // A non-numeric value makes Convert.ToInt32 throw and
                                        // stops the whole loop.
                                        CodigoOferta = Convert.ToInt32(r.Value);
                                        break;
                                    case "nr_codigo_produto":
                                        CodigoProduto = r.Value;
                                        break;
                                    case "dt_publicacao_prev":
                                        // Dates are parsed with the current culture, so the text
                                        // must follow its date format.
                                        PublicacaoPrevista = Convert.ToDateTime(r.Value);
                                        break;
                                    case "dt_publicacao_real":
                                        PublicacaoRealizada = Convert.ToDateTime(r.Value);
                                        break;
                                    case "nr_quantidade_real":
                                        QuantidadeRealizada = Convert.ToInt32(r.Value);
                                        // Attributes with other names are ignored; values set
                                        // earlier stay in place for later elements, because only
                                        // the offer code is reset.
                                        break;
                                }
                            }
                            // Moves the reader back from the last attribute to the element so that
                            // Read continues from the right place.
                            r.MoveToElement();
                        }
                        Console.WriteLine("/>");
                    }

                    // An element that sets cd_oferta starts one update; elements without it leave
                    // the code at int.MinValue and do nothing.
                    if (CodigoOferta != int.MinValue)
                    {
                        // carregar replaces v_cd_oferta, which CodigoOferta also reads, with the
                        // loaded offer's key; the publication fields read above are not touched.
                        carregar(CodigoOferta);
                        this.Atualiza();
                        // Reset so the next element does not repeat the update unless it brings
                        // its own cd_oferta.
                        CodigoOferta = int.MinValue;
                    }
                }
            }
        }

        /// <summary>
        /// Calls AlterarWebService only when the incoming offer matches the loaded offer and one of
        /// its publications has the incoming product number and planned date.
        /// </summary>
        public void Atualiza()
        {
            // faz as verificacoes e se precisar chama a procedure de atualizacao

            bool publicacaoEncontrada = false;
            // The loop does not stop at the first match; publicacaoEncontrada only goes from false
            // to true.
            foreach (DataRow dr in OfertaPublicacao.Rows)
                if (CodigoProduto == dr["nr_codigo_produto"].ToString() && PublicacaoPrevista == Convert.ToDateTime(dr["dt_publicacao_prev"]))
                    publicacaoEncontrada = true;
            // CodigoOferta and v_cd_oferta read the same field, so what decides here is whether a
            // publication matched.
            if (CodigoOferta == v_cd_oferta && publicacaoEncontrada)
            {
                AlterarWebService();
            }
        }

        /// <summary>
        /// Sends the loaded offer back to pr_oferta_altera with the publication named by
        /// CodigoProduto and PublicacaoPrevista given PublicacaoRealizada and QuantidadeRealizada;
        /// every other publication keeps its loaded values.
        /// </summary>
        public void AlterarWebService()
        {
            //monta o xml
            SqlParameter[] Parametros = new SqlParameter[2];

            Parametros[0] = new SqlParameter("@xml_dados_oferta", SqlDbType.NText);

            StringWriter strStream = new StringWriter();
            XmlWriter w = new XmlTextWriter(strStream);

            w.WriteStartElement("xml");
            w.WriteStartElement("dados_oferta");

            w.WriteStartElement("dado_oferta");
            // The header stops at ind_status: cd_site, nr_codigo_oferta, the delivery fields and
            // the commission percentages are not written here.
            clsUtil.EscreverAtributo(w, "cd_oferta", v_cd_oferta);
            clsUtil.EscreverAtributo(w, "ds_oferta", v_ds_oferta);
            clsUtil.EscreverAtributo(w, "cd_OOC", v_cd_OOC);
            clsUtil.EscreverAtributo(w, "cd_canal_varejo", v_cd_canal_varejo);
            clsUtil.EscreverAtributo(w, "cd_executivo_OOC", v_cd_executivo_OOC);
            clsUtil.EscreverAtributo(w, "cd_OOF", v_cd_OOF);

            clsUtil.EscreverAtributo(w, "cd_fabricante", v_cd_fabricante);
            clsUtil.EscreverAtributo(w, "cd_executivo_conta_OOF", v_cd_executivo_conta_OOF);
            clsUtil.EscreverAtributo(w, "dt_validade_oferta", v_dt_validade_oferta);
            clsUtil.EscreverAtributo(w, "nr_estoque_disponivel", v_nr_estoque_disponivel);
            clsUtil.EscreverAtributo(w, "vlr_oferta_unidade_OOC", v_vlr_oferta_unidade_OOC);
            clsUtil.EscreverAtributo(w, "ds_condicoes_pagamento_contratante_OOC", v_ds_condicoes_pagamento_contratante_OOC);
            clsUtil.EscreverAtributo(w, "ds_prazo_entrega_OOC", v_ds_prazo_entrega_OOC);
            clsUtil.EscreverAtributo(w, "cd_condicao_faturamento_OOC", v_cd_condicao_faturamento_OOC);
            clsUtil.EscreverAtributo(w, "nr_dia_vencimento_OOC", v_nr_dia_vencimento_OOC);
            clsUtil.EscreverAtributo(w, "ind_parcela_fixa_OOC", v_ind_parcela_fixa_OOC);
            clsUtil.EscreverAtributo(w, "vlr_parcela_fixa_OOC", v_vlr_parcela_fixa_OOC);
            clsUtil.EscreverAtributo(w, "ind_comissao_OOC", v_ind_comissao_OOC);
            clsUtil.EscreverAtributo(w, "vlr_comissao_OOC", v_vlr_comissao_OOC);
            clsUtil.EscreverAtributo(w, "dt_faturamento_OOC", v_dt_faturamento_OOC);
            clsUtil.EscreverAtributo(w, "ds_observacoes_OOC", v_ds_observacoes_OOC);
            clsUtil.EscreverAtributo(w, "vlr_unitario_praticado_mercado_OOF", v_vlr_unitario_praticado_mercado_OOF);
            clsUtil.EscreverAtributo(w, "vlr_oferta_unidade_OOF", v_vlr_oferta_unidade_OOF);
            clsUtil.EscreverAtributo(w, "vlr_unitario_venda_canal_varejo_OOF", v_vlr_unitario_venda_canal_varejo_OOF);
            clsUtil.EscreverAtributo(w, "cd_condicao_faturamento_OOF", v_cd_condicao_faturamento_OOF);
            clsUtil.EscreverAtributo(w, "nr_dia_vencimento_OOF", v_nr_dia_vencimento_OOF);
            clsUtil.EscreverAtributo(w, "ind_parcela_fixa_OOF", v_ind_parcela_fixa_OOF);
            clsUtil.EscreverAtributo(w, "vlr_parcela_fixa_OOF", v_vlr_parcela_fixa_OOF);
            clsUtil.EscreverAtributo(w, "ind_comissao_OOF", v_ind_comissao_OOF);
            clsUtil.EscreverAtributo(w, "vlr_comissao_OOF", v_vlr_comissao_OOF);
            clsUtil.EscreverAtributo(w, "ind_comissao_varejo_OOF", v_ind_comissao_varejo_OOF);
            clsUtil.EscreverAtributo(w, "vlr_comissao_varejo_OOF", v_vlr_comissao_varejo_OOF);
            clsUtil.EscreverAtributo(w, "dt_faturamento_OOF", v_dt_faturamento_OOF);
            clsUtil.EscreverAtributo(w, "ds_observacoes_OOF", v_ds_observacoes_OOF);
            clsUtil.EscreverAtributo(w, "ds_condicoes_adicionais", v_ds_condicoes_adicionais);
            clsUtil.EscreverAtributo(w, "ind_status", v_ind_status);

            // Products come from OfertaProduto, so carregar must have filled it; rows with an
            // empty product code are skipped.
            foreach (DataRow dr in OfertaProduto.Rows)
            {
                if (dr["nr_codigo_produto"].ToString() != string.Empty)
                {
                    w.WriteStartElement("dado_oferta_produto");
                    clsUtil.EscreverAtributo(w, "nr_codigo_produto", dr["nr_codigo_produto"].ToString());
                    clsUtil.EscreverAtributo(w, "ds_oferta_produto", dr["ds_oferta_produto"].ToString());
                    clsUtil.EscreverAtributo(w, "nr_quantidade", Convert.ToInt32(dr["nr_quantidade"].ToString()));
                    foreach (DataRow dr1 in OfertaPublicacao.Rows)
                    {
                        if (dr["nr_codigo_produto"].ToString() == dr1["nr_codigo_produto"].ToString())
                        {
                            w.WriteStartElement("dado_oferta_publicacao");
                            clsUtil.EscreverAtributo(w, "nr_codigo_produto", dr["nr_codigo_produto"].ToString());
                            clsUtil.EscreverAtributo(w, "dt_publicacao_prev", Convert.ToDateTime(dr1["dt_publicacao_prev"].ToString()));
                            clsUtil.EscreverAtributo(w, "nr_quantidade_prev", Convert.ToInt32(dr1["nr_quantidade_prev"].ToString()));

                            // se a data de publicacao e a quantidade forem as mesmas então atualiza
                            if (CodigoProduto == dr1["nr_codigo_produto"].ToString() && PublicacaoPrevista == Convert.ToDateTime(dr1["dt_publicacao_prev"]))                            
                            {
                                // Only the matching publication takes the incoming real date and
                                // quantity; for example, with product "A10" and planned date D,
                                // just the A10 row dated exactly D changes.
                                clsUtil.EscreverAtributo(w, "dt_publicacao_real", PublicacaoRealizada);
                                clsUtil.EscreverAtributo(w, "nr_quantidade_real", QuantidadeRealizada);
                            }
                            else
                            {
                                // Other publications resend their stored values, null becoming the
                                // sentinel, so they stay as they were loaded.
                                clsUtil.EscreverAtributo(w, "dt_publicacao_real", dr1["dt_publicacao_real"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr1["dt_publicacao_real"]));
                                clsUtil.EscreverAtributo(w, "nr_quantidade_real", dr1["nr_quantidade_real"] == System.DBNull.Value ? int.MinValue : Convert.ToInt32(dr1["nr_quantidade_real"]));
                            }
                            
                            w.WriteEndElement();
                        }
                    }
                    w.WriteEndElement();
                }
            }

            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
            w.Close();
            Parametros[0].Value = strStream.ToString();

            // The change is recorded under CodigoUsuario, which atualizaPublicacao sets before
            // calling.
            Parametros[1] = new SqlParameter("@cd_usuario_alteracao", SqlDbType.Int);
            Parametros[1].Value = this.CodigoUsuario;

            MinValueToNull(Parametros);
            // The update goes through the base helper and then the procedure, like Alterar.
            SqlHelper.ExecuteNonQuery(v_connectionstring, CommandType.StoredProcedure, c_pr_altera, Parametros);
        }

        /// <summary>
        /// Loads the offer, then returns it as XML built from elements instead of attributes,
        /// adding the CNPJ of the retail channel and the manufacturer and the technical features;
        /// nothing is sent to the database here.
        /// </summary>
        public virtual string GerarXmlRetornoOferta(int _codigoOferta)
        {
            SqlParameter[] Parametros = new SqlParameter[1];
            Parametros[0] = new SqlParameter("@xml_dados_oferta", SqlDbType.NText);

            // busco a oferta que deve retornar para o site
            this.carregar(_codigoOferta);

            // Both clients are created even when unset, and only loaded when their code is not
            // int.MinValue.
            clsCliente canalVarejo = new clsCliente();
            clsCliente fabricante = new clsCliente();

            if (this.v_cd_canal_varejo != int.MinValue)
                canalVarejo.carregar(this.v_cd_canal_varejo);

            if (this.v_cd_fabricante != int.MinValue)
                fabricante.carregar(this.v_cd_fabricante);

            StringWriter strStream = new StringWriter();
            XmlWriter w = new XmlTextWriter(strStream);

            w.WriteStartElement("xml");
            w.WriteStartElement("dados_oferta");

            w.WriteStartElement("dado_oferta");

            // Values here are element text, so each field is turned into a string by hand instead
            // of by clsUtil.EscreverAtributo.
            w.WriteElementString("cd_oferta", this.v_cd_oferta.ToString());
            w.WriteElementString("ds_oferta", this.v_ds_oferta);
            w.WriteElementString("nr_codigo_oferta", this.v_nr_codigo_oferta);

            // Unset codes print as an empty element, while a few fields below, such as the stock,
            // ind_status and the billing condition codes, use a plain ToString and would print
            // -2147483648.
            w.WriteElementString("cd_OOC", this.v_cd_OOC == int.MinValue ? "" : this.v_cd_OOC.ToString());
            w.WriteElementString("cd_canal_varejo", this.v_cd_canal_varejo == int.MinValue ? "" : this.v_cd_canal_varejo.ToString());
            w.WriteElementString("cd_cnpj_canal_varejo", canalVarejo.CNPJ);
            w.WriteElementString("cd_executivo_OOC", this.v_cd_executivo_OOC == int.MinValue ? "" : this.v_cd_executivo_OOC.ToString());
            w.WriteElementString("cd_OOF", this.v_cd_OOF == int.MinValue ? "" : this.v_cd_OOF.ToString());

            w.WriteElementString("cd_fabricante", this.v_cd_fabricante == int.MinValue ? "" : this.v_cd_fabricante.ToString());
            w.WriteElementString("cd_cnpj_fabricante", fabricante.CNPJ.ToString());
            w.WriteElementString("cd_executivo_conta_OOF", this.v_cd_executivo_conta_OOF == int.MinValue ? "" : this.v_cd_executivo_conta_OOF.ToString());
            // Dates print as yyyy-MM-dd; an unset date prints as 0001-01-01.
            w.WriteElementString("dt_validade_oferta", this.v_dt_validade_oferta.ToString("yyyy-MM-dd"));
            w.WriteElementString("nr_estoque_disponivel", v_nr_estoque_disponivel.ToString());
            // ToString uses the current culture, so a comma decimal mark is swapped for a point:
            // 12,50 becomes 12.50.
            w.WriteElementString("vlr_oferta_unidade_OOC", this.v_vlr_oferta_unidade_OOC == decimal.MinValue ? "" : this.v_vlr_oferta_unidade_OOC.ToString().Replace(',', '.'));
            w.WriteElementString("ds_condicoes_pagamento_contratante_OOC", this.v_ds_condicoes_pagamento_contratante_OOC);
            w.WriteElementString("ds_prazo_entrega_OOC", this.v_ds_prazo_entrega_OOC);
            w.WriteElementString("cd_condicao_faturamento_OOC", this.v_cd_condicao_faturamento_OOC.ToString());
            w.WriteElementString("nr_dia_vencimento_OOC", this.v_nr_dia_vencimento_OOC == int.MinValue ? "" : this.v_nr_dia_vencimento_OOC.ToString());
            // Booleans print as True or False.
            w.WriteElementString("ind_parcela_fixa_OOC", this.v_ind_parcela_fixa_OOC.ToString());
            w.WriteElementString("vlr_parcela_fixa_OOC", this.v_vlr_parcela_fixa_OOC == decimal.MinValue ? "" : this.v_vlr_parcela_fixa_OOC.ToString().Replace(',', '.'));
            w.WriteElementString("ind_comissao_OOC", this.v_ind_comissao_OOC.ToString());
            w.WriteElementString("vlr_comissao_OOC", this.v_vlr_comissao_OOC == decimal.MinValue ? "" : this.v_vlr_comissao_OOC.ToString().Replace(',', '.'));
            w.WriteElementString("dt_faturamento_OOC", this.v_dt_faturamento_OOC.ToString("yyyy-MM-dd"));
            w.WriteElementString("ds_observacoes_OOC", this.v_ds_observacoes_OOC);
            w.WriteElementString("vlr_unitario_praticado_mercado_OOF", this.v_vlr_unitario_praticado_mercado_OOF == decimal.MinValue ? "" : this.v_vlr_unitario_praticado_mercado_OOF.ToString().Replace(',', '.'));
            w.WriteElementString("vlr_oferta_unidade_OOF", this.v_vlr_oferta_unidade_OOF == decimal.MinValue ? "" : this.v_vlr_oferta_unidade_OOF.ToString().Replace(',', '.'));
            w.WriteElementString("vlr_unitario_venda_canal_varejo_OOF", this.v_vlr_unitario_venda_canal_varejo_OOF == decimal.MinValue ? "" : this.v_vlr_unitario_venda_canal_varejo_OOF.ToString().Replace(',', '.'));
            w.WriteElementString("cd_condicao_faturamento_OOF", this.v_cd_condicao_faturamento_OOF.ToString());
            w.WriteElementString("nr_dia_vencimento_OOF", this.v_nr_dia_vencimento_OOF == int.MinValue ? "" : this.v_nr_dia_vencimento_OOF.ToString());
            w.WriteElementString("ind_parcela_fixa_OOF", this.v_ind_parcela_fixa_OOF.ToString());
            w.WriteElementString("vlr_parcela_fixa_OOF", this.v_vlr_parcela_fixa_OOF == decimal.MinValue ? "" : this.v_vlr_parcela_fixa_OOF.ToString().Replace(',', '.'));
            w.WriteElementString("ind_comissao_OOF", this.v_ind_comissao_OOF.ToString());
            w.WriteElementString("vlr_comissao_OOF", this.v_vlr_comissao_OOF == decimal.MinValue ? "" : this.v_vlr_comissao_OOF.ToString().Replace(',', '.'));
            w.WriteElementString("ind_comissao_varejo_OOF", this.v_ind_comissao_varejo_OOF.ToString());
            w.WriteElementString("vlr_comissao_varejo_OOF", this.v_vlr_comissao_varejo_OOF == decimal.MinValue ? "" : this.v_vlr_comissao_varejo_OOF.ToString().Replace(',', '.'));
            w.WriteElementString("dt_faturamento_OOF", this.v_dt_faturamento_OOF.ToString("yyyy-MM-dd"));
            w.WriteElementString("ds_observacoes_OOF", this.v_ds_observacoes_OOF);
            w.WriteElementString("ds_condicoes_adicionais", this.v_ds_condicoes_adicionais);
            w.WriteElementString("ind_status", this.v_ind_status.ToString());

            // escrevo os detalhes de OfertaProduto
            foreach (DataRow drOfertaProduto in OfertaProduto.Rows)
            {
                // Products with an empty code are left out along with their publications.
                if (drOfertaProduto["nr_codigo_produto"].ToString() != string.Empty)
                {
                    w.WriteStartElement("dado_oferta_produto");
                    // Each product and publication repeats cd_oferta so that it can be read on its
                    // own.
                    w.WriteElementString("cd_oferta_produto", drOfertaProduto["cd_oferta_produto"].ToString());
                    w.WriteElementString("cd_oferta", this.v_cd_oferta.ToString());
                    w.WriteElementString("ds_oferta_produto", drOfertaProduto["ds_oferta_produto"].ToString());
                    w.WriteElementString("cd_produto", drOfertaProduto["cd_produto"].ToString());
                    w.WriteElementString("nr_quantidade", drOfertaProduto["nr_quantidade"].ToString());

                    // escrevo os detalhes de OfertasProdutoLink para o registro de OfertaProduto corrente.
                    foreach (DataRow drOfertaPublicacao in OfertaPublicacao.Rows)
                    {
                        // Publications are tied to products by equal nr_codigo_produto text.
                        if (drOfertaProduto["nr_codigo_produto"].ToString() == drOfertaPublicacao["nr_codigo_produto"].ToString())
                        {
                            w.WriteStartElement("dado_oferta_publicacao");
                            w.WriteElementString("cd_oferta_publicacao", drOfertaPublicacao["cd_oferta_publicacao"].ToString());
                            w.WriteElementString("cd_oferta", this.v_cd_oferta.ToString());
                            w.WriteElementString("nr_codigo_produto", drOfertaPublicacao["nr_codigo_produto"].ToString());
                            // Planned date is required; a null here makes Convert.ToDateTime fail.
                            w.WriteElementString("dt_publicacao_prev", Convert.ToDateTime(drOfertaPublicacao["dt_publicacao_prev"]).ToString("yyyy-MM-dd"));
                            w.WriteElementString("nr_quantidade_prev", drOfertaPublicacao["nr_quantidade_prev"].ToString());
                            // A null real date prints as 0001-01-01, while a null real quantity
                            // below prints as an empty element.
                            w.WriteElementString("dt_publicacao_real", Convert.ToDateTime(drOfertaPublicacao["dt_publicacao_real"] == System.DBNull.Value ? DateTime.MinValue: Convert.ToDateTime(drOfertaPublicacao["dt_publicacao_real"])).ToString("yyyy-MM-dd"));
                            w.WriteElementString("nr_quantidade_real", drOfertaPublicacao["nr_quantidade_real"] == System.DBNull.Value ? "" : drOfertaPublicacao["nr_quantidade_real"].ToString());
                            // The features list is nested in each publication element.
                            w.WriteStartElement("features");

                            // escrevo os detalhes de Espec Tecnica para o registro de OfertasProdutoLink para o registro de OfertaProduto corrente.
                            foreach (DataRow drEspecTecnica in EspecTecnica.Rows)
                            {
                                // Every EspecTecnica row is written under every publication, so 2
                                // publications and 3 specification rows give 6 feature elements.
                                w.WriteStartElement("feature");
                                w.WriteElementString("name", drEspecTecnica["ds_especificacao_tecnica"].ToString());
                                w.WriteElementString("value", drEspecTecnica["ds_valor_padrao"].ToString());
                                w.WriteEndElement();
                            }

                            // Closes features, then the publication element.
                            w.WriteEndElement();
                            w.WriteEndElement();
                        }
                    }

                    w.WriteEndElement();
                }
            }

            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
            w.Close();

            // Parametros is filled and passed to MinValueToNull, but no procedure is called with
            // it; only the string below is returned.
            Parametros[0].Value = strStream.ToString();

            MinValueToNull(Parametros);
            return strStream.ToString();
        }
        
        #endregion

        // enumeração que contém todos os possíveis estados de uma oferta
        public enum eStatusOferta
        {
            /// <summary>
            /// Numbers stored in ind_status and passed to PesquisaAprova as ints.
            /// </summary>
            Analise = 1,
            Retornados = 2,
            Liberados = 3,
            Producao = 4,
            Faturamento = 5,
            ControleQualidade = 6,
            Faturado = 7,
            EnviadoTercerizacao = 8,
            RetornadoTerceirizacao = 9,
            Proposta = 10,
            ValorInferiorMinimo = 11,
            PendenciaCreditoAprovado = 12,
            PendenciaDiasSemCompra = 13,
            PendenciaCreditoNegativo = 14,
            ProdutoInativo = 15,
            DisponivelExpedicao = 16,
            FaturadoParcialmente = 17,
            EstoqueProdutoAcabadoPendente = 18,
            /// <summary>
            /// Uses int.MinValue, the same sentinel as an unset int field, so a status of Nulo is
            /// handled like a missing value.
            /// </summary>
            Nulo = int.MinValue
        }
    }
}
