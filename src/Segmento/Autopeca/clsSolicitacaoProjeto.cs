/*
 * Represents an auto-parts project request that loads itself from one stored-procedure call and
 * writes itself, with its children, as a single XML string. The constructor sets the procedure
 * names for this segment and empty defaults. Carregar reads five result tables into header fields,
 * the competitor and technical-spec tables, briefing objects and an approval object. GerarXml
 * walks that same state, writing header values and then the competitor, spec, briefing, approval
 * and tracking elements. Missing database values are held as sentinels (Int32.MinValue,
 * DateTime.MinValue, -1, empty string, false), so the same fields serve both directions.
 */
using System;
using System.IO;
using System.Data;
using lormero.AcessoDados;
using System.Xml;
using lormero.Negocio;
using lormero.Negocio.Segmento.Autopeca;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio.Segmento.Autopeca
{
    /// <summary>
    /// Sumário de descrição para clsSolicitacaoProjeto
    /// </summary>
    public class clsSolicitacaoProjeto : lormero.Negocio.clsSolicitacaoProjeto, lormero.Negocio.Interfaces.IclsSolicitacaoProjeto
    {
        #region Construtores
        /// <summary>
        /// Request display code. Carregar reads it from nr_codigo_projeto_solicitacao and
        /// CodigoProjeto exposes it read-only; GerarXml does not include it.
        /// </summary>
        protected string v_nr_codigo_solicitacao_projeto;
        /// <summary>
        /// Free-text delivery term, loaded from ds_prazo_entrega and written back under the same
        /// name.
        /// </summary>
        protected string v_ds_prazo_entrega;
        /// <summary>
        /// Request-level technical specifications. GerarXml reads cd_projeto_solicitacao_briefing,
        /// cd_especificacao_tecnica and ds_valor_padrao from every row, so any table assigned
        /// through EspecTecnica needs those columns. Carregar replaces it with the fifth result
        /// table.
        /// </summary>
        protected DataTable v_dt_espec_tecnica;

        public String PrazoEntrega
        {
            get
            {
                return v_ds_prazo_entrega;
            }
            set
            {
                v_ds_prazo_entrega = value;
            }
        }
        /// <summary>
        /// There is no setter, so the value changes only when Carregar runs.
        /// </summary>
        public String CodigoProjeto
        {
            get
            {
                return v_nr_codigo_solicitacao_projeto;
            }
        }

        public DataTable EspecTecnica
        {
            get
            {
                return v_dt_espec_tecnica;
            }
            set
            {
                v_dt_espec_tecnica = value;
            }
        }

        /// <summary>
        /// Every list, table and child object is created here so that GerarXml can run on a new
        /// object. The empty spec table has no columns and no rows, so its loop writes nothing.
        /// </summary>
        public clsSolicitacaoProjeto()
            : base()
        {
            this.v_nr_codigo_solicitacao_projeto = string.Empty;
            this.v_solicitacao_projeto_briefing = new System.Collections.ArrayList();
            this.v_solicitacao_projeto_aprovacao = new clsSolicitacaoProjetoAprova();
            this.v_ds_prazo_entrega = string.Empty;
            this.v_dt_espec_tecnica = new DataTable();
            
            // These overwrite the procedure names inherited from the base class. Carregar uses
            // c_pr_seleciona; the other names are not referenced in this class.
            this.c_pr_inclui = "pr_segmento_autopeca_projeto_solicitacao_inclui";
            this.c_pr_altera = "pr_segmento_autopeca_projeto_solicitacao_altera";
            this.c_pr_seleciona = "pr_segmento_autopeca_projeto_solicitacao_seleciona";
            this.c_pr_seleciona_paginada = "pr_segmento_autopeca_projeto_solicitacao_seleciona_paginada";
            this.c_pr_seleciona_desenvolvimento_paginada = "pr_segmento_autopeca_projeto_solicitacao_desenvolvimento_seleciona_paginada";            
        }
        #endregion

        #region Métodos Podres
        /// <summary>
        /// Builds the whole request as XML nested xml &gt; dados_projeto_solicitacao &gt;
        /// dado_projeto_solicitacao, with every child element inside the innermost one. For
        /// example, a request with two competitor rows, one spec row and one briefing yields two
        /// dado_projeto_solicitacao_concorrente elements, one
        /// dado_projeto_solicitacao_briefing_espec_tecnica, one dado_projeto_solicitacao_briefing,
        /// and then the approval and tracking output.
        /// </summary>
        protected override string GerarXml()
        {
            /// Objeto de escrita de dados no tipo string
            StringWriter sw = new StringWriter();
            /// Objeto de escrita de dados em documentos XML
            System.Xml.XmlWriter writer = new System.Xml.XmlTextWriter(sw);

            writer.WriteStartElement("xml");     // Inicia a escrita dos dados no documento
            writer.WriteStartElement("dados_projeto_solicitacao");     // Inicia a escrita dos dados no documento

            writer.WriteStartElement("dado_projeto_solicitacao");

            // Header values are written before any child element is opened. If EscreverAtributo
            // writes attributes, this order is required, because an XmlWriter does not accept
            // attributes once element content has begun.
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao", this.v_cd_projeto_solicitacao);
            clsUtil.EscreverAtributo(writer, "cd_executivo_conta", this.v_cd_executivo_conta);
            clsUtil.EscreverAtributo(writer, "cd_publico_alvo", this.v_cd_publico_alvo);
            clsUtil.EscreverAtributo(writer, "cd_cliente", this.v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "cd_endereco", this.v_cd_endereco);
            clsUtil.EscreverAtributo(writer, "cd_local_envio", this.v_cd_local_envio);
            clsUtil.EscreverAtributo(writer, "cd_pessoa", this.v_cd_pessoa);
            clsUtil.EscreverAtributo(writer, "cd_telefone", this.v_cd_telefone);
            clsUtil.EscreverAtributo(writer, "cd_condicao_faturamento", this.v_cd_condicao_faturamento);
            clsUtil.EscreverAtributo(writer, "dt_entrada", this.v_dt_entrada);
            clsUtil.EscreverAtributo(writer, "dt_retorno_laboratorio", this.v_dt_retorno_laboratorio);
            clsUtil.EscreverAtributo(writer, "dt_submissao", this.v_dt_submissao);
            clsUtil.EscreverAtributo(writer, "ind_tipo_solicitacao", this.v_ind_tipo_solicitacao);
            clsUtil.EscreverAtributo(writer, "fg_prioridade_normal", this.v_fg_prioridade_normal);
            clsUtil.EscreverAtributo(writer, "dt_prioridade_urgencia", this.v_dt_prioridade_urgencia);
            clsUtil.EscreverAtributo(writer, "ds_justificativa_urgencia", this.v_ds_justificativa_urgencia);
            clsUtil.EscreverAtributo(writer, "fg_fatura_cliente", this.v_fg_fatura_cliente);
            // v_ind_dolar is an enum, so its underlying integer is written. After Carregar reads a
            // null ind_dolar, the field holds (eDolar)Int32.MinValue and this writes -2147483648.
            clsUtil.EscreverAtributo(writer, "ind_dolar", Convert.ToInt32(this.v_ind_dolar));
            clsUtil.EscreverAtributo(writer, "vlr_dolar", this.v_vlr_dolar);
            clsUtil.EscreverAtributo(writer, "ds_observacao", this.v_ds_observacao);
            clsUtil.EscreverAtributo(writer, "fg_finalizado", this.v_fg_finalizado);
            clsUtil.EscreverAtributo(writer, "fg_envia_aprovacao", this.v_fg_envia_aprovacao);
            clsUtil.EscreverAtributo(writer, "ds_prazo_entrega", this.v_ds_prazo_entrega);

            // Only cd_concorrente is taken from each competitor row. Carregar fills
            // v_dt_concorrente from the second result table, so that table must carry this column.
            foreach (DataRow drConcorrente in v_dt_concorrente.Rows)
            {
                writer.WriteStartElement("dado_projeto_solicitacao_concorrente");
                clsUtil.EscreverAtributo(writer, "cd_concorrente", drConcorrente["cd_concorrente"].ToString());
                writer.WriteEndElement();
            }

            // Convert.ToInt32 accepts numbers or numeric text such as "7", but throws on DBNull or
            // non-numeric text. Both codes must therefore be filled in every row before
            // serializing.
            foreach (DataRow dr in v_dt_espec_tecnica.Rows)
            {
                writer.WriteStartElement("dado_projeto_solicitacao_briefing_espec_tecnica");
                clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao_briefing", Convert.ToInt32(dr["cd_projeto_solicitacao_briefing"]));
                clsUtil.EscreverAtributo(writer, "cd_especificacao_tecnica", Convert.ToInt32(dr["cd_especificacao_tecnica"]));
                clsUtil.EscreverAtributo(writer, "ds_valor_padrao", dr["ds_valor_padrao"].ToString());
                writer.WriteEndElement();
            }

            // Each briefing appends its own element to the same writer while the request element
            // is still open.
            foreach (clsSolicitacaoProjetoBriefing brefing in v_solicitacao_projeto_briefing)
            {
                brefing.GerarXml(writer);
            }

            // The approval and tracking objects write into the same open element after the
            // briefings. Both are dereferenced without a null check.
            v_solicitacao_projeto_aprovacao.GerarXml(writer);
            v_obj_Rastreamento.GerarXml(writer);
            writer.WriteEndElement(); // Fim de dado_projeto_solicitacao
            writer.WriteEndElement(); // Fim de dados_projeto_solicitacao
            writer.WriteEndElement(); // Fim de xml


            // Close flushes the writer into sw. A StringWriter still returns its text after being
            // closed, so ToString comes after Close to include everything written.
            writer.Close();

            return sw.ToString();
        }

        /// <summary>
        /// Loads the request with the given code through c_pr_seleciona. The procedure must return
        /// at least five result tables in this order: header row, competitors, briefings, approval,
        /// technical specifications. Any missing table makes the indexing below throw.
        /// </summary>
        public override void Carregar(int codigoSolicitacaoProjeto)
        {
            DataSet ds = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(codigoSolicitacaoProjeto));

            // The code is stored even when no header row comes back; in that case every other
            // header field keeps its earlier value.
            v_cd_projeto_solicitacao = codigoSolicitacaoProjeto;

            // Only the first header row is read. Each null column becomes the sentinel for its
            // type, which GerarXml later writes unchanged.
            if (ds.Tables[0].Rows.Count > 0)
            {
                v_nr_codigo_solicitacao_projeto = (ds.Tables[0].Rows[0]["nr_codigo_projeto_solicitacao"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["nr_codigo_projeto_solicitacao"].ToString());
                v_cd_executivo_conta = (ds.Tables[0].Rows[0]["cd_executivo_conta"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_executivo_conta"]));
                v_ds_executivo_conta = (ds.Tables[0].Rows[0]["ds_nome_executivo_conta"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_razao_social_executivo_conta"].ToString());
                v_cd_publico_alvo = (ds.Tables[0].Rows[0]["cd_publico_alvo"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_publico_alvo"]));
                v_ds_publico_alvo = (ds.Tables[0].Rows[0]["ds_publico_alvo"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_publico_alvo"].ToString());
                v_cd_cliente = (ds.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]));
                v_ds_nome_cliente = (ds.Tables[0].Rows[0]["ds_nome_cliente"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_cliente"].ToString());
                v_cd_endereco = (ds.Tables[0].Rows[0]["cd_endereco"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_endereco"]));
                v_ds_endereco = (ds.Tables[0].Rows[0]["ds_endereco"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_endereco"].ToString());
                v_cd_local_envio = (ds.Tables[0].Rows[0]["cd_local_envio"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_local_envio"]));
                v_ds_local_envio = (ds.Tables[0].Rows[0]["ds_local_envio"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_local_envio"].ToString());
                v_cd_pessoa = (ds.Tables[0].Rows[0]["cd_pessoa"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pessoa"]));
                v_ds_pessoa = (ds.Tables[0].Rows[0]["ds_pessoa"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_pessoa"].ToString());
                v_cd_cargo = (ds.Tables[0].Rows[0]["cd_cargo"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cargo"]));
                v_ds_pessoa_cargo = (ds.Tables[0].Rows[0]["ds_pessoa_cargo"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_pessoa_cargo"].ToString());
                v_cd_telefone = (ds.Tables[0].Rows[0]["cd_telefone"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_telefone"]));
                v_ds_telefone = (ds.Tables[0].Rows[0]["ds_telefone"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_telefone"].ToString());
                v_cd_condicao_faturamento = (ds.Tables[0].Rows[0]["cd_condicao_faturamento"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_condicao_faturamento"]));
                v_ds_condicao_faturamento = (ds.Tables[0].Rows[0]["ds_condicao_faturamento"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString());
                v_dt_entrada = (ds.Tables[0].Rows[0]["dt_entrada"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_entrada"]));
                v_dt_retorno_laboratorio = (ds.Tables[0].Rows[0]["dt_retorno_laboratorio"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_retorno_laboratorio"]));
                v_dt_submissao = (ds.Tables[0].Rows[0]["dt_submissao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_submissao"]));
                v_ind_tipo_solicitacao = (ds.Tables[0].Rows[0]["ind_tipo_solicitacao"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_tipo_solicitacao"]));
                v_fg_prioridade_normal = (ds.Tables[0].Rows[0]["fg_prioridade_normal"] == DBNull.Value ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_prioridade_normal"]));
                v_dt_prioridade_urgencia = (ds.Tables[0].Rows[0]["dt_prioridade_urgencia"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_prioridade_urgencia"]));
                v_ds_justificativa_urgencia = (ds.Tables[0].Rows[0]["ds_justificativa_urgencia"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_justificativa_urgencia"].ToString());
                v_fg_fatura_cliente = (ds.Tables[0].Rows[0]["fg_fatura_cliente"] == DBNull.Value ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_fatura_cliente"]));
                // A null ind_dolar becomes (eDolar)Int32.MinValue. C# allows casting any integer
                // to an enum, so this need not be a named member.
                v_ind_dolar = (eDolar)(ds.Tables[0].Rows[0]["ind_dolar"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_dolar"]));
                // -1 marks a missing exchange value: a null vlr_dolar loads as -1, and GerarXml
                // then writes -1.
                v_vlr_dolar = (ds.Tables[0].Rows[0]["vlr_dolar"] == DBNull.Value ? -1 : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_dolar"]));
                v_ds_observacao = (ds.Tables[0].Rows[0]["ds_observacao"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_observacao"].ToString());
                v_fg_finalizado = (ds.Tables[0].Rows[0]["fg_finalizado"] == DBNull.Value ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_finalizado"]));
                v_fg_envia_aprovacao = (ds.Tables[0].Rows[0]["fg_envia_aprovacao"] == DBNull.Value ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_envia_aprovacao"]));
                v_ds_prazo_entrega = (ds.Tables[0].Rows[0]["ds_prazo_entrega"] == DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_prazo_entrega"].ToString());
            }

            // The returned DataTables themselves become the competitor and spec tables, replacing
            // whatever was set before.
            v_dt_concorrente = ds.Tables[1];
            // When there is no approval row, the approval object from the constructor or from an
            // earlier load is kept.
            if (ds.Tables[3].Rows.Count > 0)
            {
                v_solicitacao_projeto_aprovacao = new clsSolicitacaoProjetoAprova(ds.Tables[3].Rows[0]);
            }
            v_dt_espec_tecnica = ds.Tables[4];


            clsSolicitacaoProjetoBriefing v_sol_projeto_briefing;
            // Each briefing row becomes a clsSolicitacaoProjetoBriefing through its DataRow
            // constructor, which needs every column that constructor reads. The new objects are
            // added to the existing list rather than to a fresh one.
            foreach (DataRow dr in ds.Tables[2].Rows)
            {
                v_sol_projeto_briefing = new clsSolicitacaoProjetoBriefing(dr);
                v_solicitacao_projeto_briefing.Add(v_sol_projeto_briefing);
            }

            ds.Dispose();
        }

        #endregion

    }
}
