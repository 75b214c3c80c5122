/*
 * Extends the general project request with a delivery-term text and a technical-specification
 * table, and points its stored-procedure names at the Tinta segment ones. GerarXml turns the
 * request header, competitor rows, spec rows, briefings, approval and tracking data into one
 * nested XML string for a stored procedure. Carregar works the other way: it runs the select
 * procedure and fills the fields from a five-table DataSet, turning NULL columns into MinValue, an
 * empty string or false. The constructor creates the briefing list, the approval object and the
 * spec table that both methods walk.
 */
using System;
using System.Collections;
using lormero.Negocio.Interfaces;
using lormero.AcessoDados;
using System.Data;
using System.Data.SqlClient;
using lormero.Negocio;

using System.Xml;
using System.IO;

namespace lormero.Negocio.Segmento.Tinta
{
    public class clsSolicitacaoProjeto : lormero.Negocio.clsSolicitacaoProjeto, IclsSolicitacaoProjeto
    {        
        #region Propriedades[Segmento Tinta]

        /// <summary>
        /// Human-readable request number. Carregar fills it from nr_codigo_projeto_solicitacao;
        /// otherwise it stays empty. Only CodigoProjeto reads it.
        /// </summary>
        protected string v_nr_codigo_solicitacao_projeto;

        /// <summary>
        /// Tinta delivery-term text. GerarXml writes it as ds_prazo_entrega, and Carregar reads it
        /// back from the same column, with NULL becoming empty.
        /// </summary>
        protected string v_ds_prazo_entrega;
        /// <summary>
        /// Technical-spec rows. GerarXml reads cd_projeto_solicitacao_briefing,
        /// cd_especificacao_tecnica and ds_valor_padrao from each row, so a table assigned through
        /// EspecTecnica needs those three columns. Carregar replaces it with result table 4.
        /// </summary>
        protected DataTable v_dt_espec_tecnica;

        /// <summary>
        /// Prazo Entrega : Segmento Tinta [41813]
        /// </summary>
        public string PrazoEntrega
        {
            get { return v_ds_prazo_entrega; }
            set { v_ds_prazo_entrega = value; }
        }

        /// <summary>
        /// Has no setter, and within this class only Carregar assigns the number behind it.
        /// </summary>
        public string CodigoProjeto
        {
            get { return this.v_nr_codigo_solicitacao_projeto; }
        }

        /// <summary>
        /// [36225] - Especificação Técnica
        /// </summary>
        public DataTable EspecTecnica
        {
            get { return this.v_dt_espec_tecnica; }
            set { this.v_dt_espec_tecnica = value; }
        }

        #endregion[Segmento Tinta]

        /// <summary>
        /// Runs after the base constructor and replaces the briefing list and approval object with
        /// fresh ones, so GerarXml can walk them on a new instance. The procedure names are
        /// switched to the Tinta ones; Carregar below calls c_pr_seleciona and so reaches the Tinta
        /// select procedure.
        /// </summary>
        public clsSolicitacaoProjeto(): base()
        {
            this.v_nr_codigo_solicitacao_projeto = string.Empty;
            this.v_solicitacao_projeto_briefing = new ArrayList();
            this.v_solicitacao_projeto_aprovacao = new clsSolicitacaoProjetoAprova();
            this.v_ds_prazo_entrega = string.Empty;
            this.v_dt_espec_tecnica = new DataTable();
            this.c_pr_inclui = "pr_segmento_tinta_projeto_solicitacao_inclui";
            this.c_pr_altera = "pr_segmento_tinta_projeto_solicitacao_altera";
            this.c_pr_seleciona = "pr_segmento_tinta_projeto_solicitacao_seleciona";
            this.c_pr_seleciona_paginada = "pr_segmento_tinta_projeto_solicitacao_seleciona_paginada";
            this.c_pr_seleciona_desenvolvimento_paginada = "pr_segmento_tinta_projeto_solicitacao_desenvolvimento_seleciona_paginada";
        }        

        /// <summary>
        /// [36979] - Gerar XML para StoredProcedure
        /// </summary>        
        protected override string GerarXml()
        {
            // Crio o Xml
            StringWriter sw = new StringWriter();
            // The XmlTextWriter writes into the StringWriter, whose text is returned once the
            // writer is closed.
            XmlWriter writer = new XmlTextWriter(sw);

            // Three nested elements frame the payload: xml, dados_projeto_solicitacao, and the
            // single dado_projeto_solicitacao that receives every header value and all child rows.
            // The three WriteEndElement calls at the end close them, innermost first.
            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_projeto_solicitacao");
            writer.WriteStartElement("dado_projeto_solicitacao");

            // All header values are written before the first child element opens, so they attach
            // to dado_projeto_solicitacao. An XmlWriter cannot add attributes to an element once
            // its child content has started, so new header values belong in this block.
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);
            clsUtil.EscreverAtributo(writer, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(writer, "cd_publico_alvo", v_cd_publico_alvo);
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "cd_endereco", v_cd_endereco);
            clsUtil.EscreverAtributo(writer, "cd_local_envio", v_cd_local_envio);
            clsUtil.EscreverAtributo(writer, "cd_pessoa", v_cd_pessoa);
            clsUtil.EscreverAtributo(writer, "cd_telefone", v_cd_telefone);
            clsUtil.EscreverAtributo(writer, "cd_condicao_faturamento", v_cd_condicao_faturamento);

            clsUtil.EscreverAtributo(writer, "dt_entrada", v_dt_entrada);
            clsUtil.EscreverAtributo(writer, "dt_retorno_laboratorio", v_dt_retorno_laboratorio);
            clsUtil.EscreverAtributo(writer, "dt_submissao", v_dt_submissao);

            clsUtil.EscreverAtributo(writer, "ind_tipo_solicitacao", v_ind_tipo_solicitacao);
            clsUtil.EscreverAtributo(writer, "fg_prioridade_normal", v_fg_prioridade_normal);
            clsUtil.EscreverAtributo(writer, "dt_prioridade_urgencia", v_dt_prioridade_urgencia);
            clsUtil.EscreverAtributo(writer, "ds_justificativa_urgencia", v_ds_justificativa_urgencia);

            clsUtil.EscreverAtributo(writer, "fg_fatura_cliente", v_fg_fatura_cliente);

            // v_ind_dolar is an enum and is written as its int value. After Carregar loads a NULL
            // ind_dolar, that value is int.MinValue.
            clsUtil.EscreverAtributo(writer, "ind_dolar", Convert.ToInt32(v_ind_dolar));
            clsUtil.EscreverAtributo(writer, "vlr_dolar", v_vlr_dolar);

            clsUtil.EscreverAtributo(writer, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(writer, "fg_finalizado", v_fg_finalizado);

            clsUtil.EscreverAtributo(writer, "fg_envia_aprovacao", v_fg_envia_aprovacao);
            //Segmento TINTA [41813]
            clsUtil.EscreverAtributo(writer, "ds_prazo_entrega", v_ds_prazo_entrega);


            // Writes one dado_projeto_solicitacao_concorrente child per competitor row, carrying
            // only cd_concorrente as text. An empty table writes none.
            foreach (DataRow dr in v_dt_concorrente.Rows)
            {
                writer.WriteStartElement("dado_projeto_solicitacao_concorrente");

                clsUtil.EscreverAtributo(writer, "cd_concorrente", dr["cd_concorrente"].ToString());

                writer.WriteEndElement();
            }


            //[36225] - Especificação Técnica
            foreach (DataRow dr in v_dt_espec_tecnica.Rows)
            {
                // Each spec row becomes a child with the two codes converted to int and the
                // default value written as text. For example, a row (12, 7, "x") gives
                // cd_projeto_solicitacao_briefing 12, cd_especificacao_tecnica 7 and
                // ds_valor_padrao x. A DBNull code makes Convert.ToInt32 throw.
                writer.WriteStartElement("dado_projeto_solicitacao_briefing_espec_tecnica");

                clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao_briefing", Convert.ToInt32(dr["cd_projeto_solicitacao_briefing"]));
                clsUtil.EscreverAtributo(writer, "cd_especificacao_tecnica", Convert.ToInt32(dr["cd_especificacao_tecnica"]));
                //[36600]
                clsUtil.EscreverAtributo(writer, "ds_valor_padrao", dr["ds_valor_padrao"].ToString());

                writer.WriteEndElement();
            }


            // Each briefing writes its own elements through the shared writer, so they nest inside
            // dado_projeto_solicitacao after the spec rows. The typed foreach casts every list
            // item, so each one must be a clsSolicitacaoProjetoBriefing.
            foreach (clsSolicitacaoProjetoBriefing objBriefing in v_solicitacao_projeto_briefing)
            {
                objBriefing.GerarXml(writer);
            }

            // Approval and tracking data come after the briefings. The approval object comes from
            // the constructor or from Carregar; the tracking object is inherited.
            v_solicitacao_projeto_aprovacao.GerarXml(writer);

            v_obj_Rastreamento.GerarXml(writer);

            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            // Close flushes pending output into sw, so the string is read only after this call.
            writer.Close();

            return sw.ToString();
        }

        /// <summary>
        /// Carregar os dados de Projeto
        /// </summary>
        public override void Carregar(int codigoSolicitacaoProjeto)
        {
            // The select procedure returns five tables: 0 is the header, 1 the competitors, 2 the
            // briefings, 3 the approval and 4 the technical specs. The code goes through
            // clsBase.MinValueToNull like the parameters elsewhere.
            DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, this.c_pr_seleciona, clsBase.MinValueToNull(codigoSolicitacaoProjeto));

            // The code is stored even when the header table comes back empty. In that case the
            // other header fields keep their previous values.
            this.v_cd_projeto_solicitacao = codigoSolicitacaoProjeto;

            if (ds.Tables[0].Rows.Count > 0)
            {
                // Each header column turns NULL into a sentinel: int.MinValue for codes,
                // DateTime.MinValue for dates, decimal.MinValue for the dollar value, an empty
                // string for text and false for flags.
                this.v_nr_codigo_solicitacao_projeto = ds.Tables[0].Rows[0]["nr_codigo_projeto_solicitacao"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_codigo_projeto_solicitacao"].ToString();


                this.v_cd_executivo_conta = (ds.Tables[0].Rows[0]["cd_executivo_conta"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_executivo_conta"]);
                this.v_ds_executivo_conta = (ds.Tables[0].Rows[0]["ds_nome_executivo_conta"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_razao_social_executivo_conta"].ToString();

                this.v_cd_publico_alvo = (ds.Tables[0].Rows[0]["cd_publico_alvo"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_publico_alvo"]);
                this.v_ds_publico_alvo = (ds.Tables[0].Rows[0]["ds_publico_alvo"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_publico_alvo"].ToString();

                this.v_cd_cliente = (ds.Tables[0].Rows[0]["cd_cliente"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
                this.v_ds_nome_cliente = (ds.Tables[0].Rows[0]["ds_nome_cliente"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_cliente"].ToString();

                this.v_cd_endereco = (ds.Tables[0].Rows[0]["cd_endereco"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_endereco"]);
                this.v_ds_endereco = (ds.Tables[0].Rows[0]["ds_endereco"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_endereco"].ToString();

                this.v_cd_local_envio = (ds.Tables[0].Rows[0]["cd_local_envio"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_local_envio"]);
                this.v_ds_local_envio = (ds.Tables[0].Rows[0]["ds_local_envio"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_local_envio"].ToString();

                this.v_cd_pessoa = (ds.Tables[0].Rows[0]["cd_pessoa"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pessoa"]);
                this.v_ds_pessoa = (ds.Tables[0].Rows[0]["ds_pessoa"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_pessoa"].ToString();

                this.v_cd_cargo = (ds.Tables[0].Rows[0]["cd_cargo"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cargo"]);
                this.v_ds_pessoa_cargo = (ds.Tables[0].Rows[0]["ds_pessoa_cargo"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_pessoa_cargo"].ToString();

                this.v_cd_telefone = (ds.Tables[0].Rows[0]["cd_telefone"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_telefone"]);
                this.v_ds_telefone = (ds.Tables[0].Rows[0]["ds_telefone"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_telefone"].ToString();

                this.v_cd_condicao_faturamento = (ds.Tables[0].Rows[0]["cd_condicao_faturamento"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_condicao_faturamento"]);
                this.v_ds_condicao_faturamento = (ds.Tables[0].Rows[0]["ds_condicao_faturamento"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();


                this.v_dt_entrada = (ds.Tables[0].Rows[0]["dt_entrada"] == Convert.DBNull) ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_entrada"]);
                this.v_dt_retorno_laboratorio = (ds.Tables[0].Rows[0]["dt_retorno_laboratorio"] == Convert.DBNull) ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_retorno_laboratorio"]);
                this.v_dt_submissao = (ds.Tables[0].Rows[0]["dt_submissao"] == Convert.DBNull) ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_submissao"]);

                this.v_ind_tipo_solicitacao = (ds.Tables[0].Rows[0]["ind_tipo_solicitacao"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_tipo_solicitacao"]);
                this.v_fg_prioridade_normal = (ds.Tables[0].Rows[0]["fg_prioridade_normal"] == Convert.DBNull) ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_prioridade_normal"]);
                this.v_dt_prioridade_urgencia = (ds.Tables[0].Rows[0]["dt_prioridade_urgencia"] == Convert.DBNull) ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_prioridade_urgencia"]);
                this.v_ds_justificativa_urgencia = (ds.Tables[0].Rows[0]["ds_justificativa_urgencia"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_justificativa_urgencia"].ToString();

                this.v_fg_fatura_cliente = (ds.Tables[0].Rows[0]["fg_fatura_cliente"] == Convert.DBNull) ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_fatura_cliente"]);

                // A NULL ind_dolar is cast to eDolar as int.MinValue, and GerarXml later writes
                // that number back unchanged.
                this.v_ind_dolar = (clsSolicitacaoProjeto.eDolar)((ds.Tables[0].Rows[0]["ind_dolar"] == Convert.DBNull) ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_dolar"]));
                this.v_vlr_dolar = (ds.Tables[0].Rows[0]["vlr_dolar"] == Convert.DBNull) ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_dolar"]);

                this.v_ds_observacao = (ds.Tables[0].Rows[0]["ds_observacao"] == Convert.DBNull) ? string.Empty : ds.Tables[0].Rows[0]["ds_observacao"].ToString();
                this.v_fg_finalizado = (ds.Tables[0].Rows[0]["fg_finalizado"] == Convert.DBNull) ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_finalizado"]);

                this.v_fg_envia_aprovacao = ds.Tables[0].Rows[0]["fg_envia_aprovacao"] == Convert.DBNull ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_envia_aprovacao"]);
                //Segmento TINTA [41813]
                this.v_ds_prazo_entrega = ds.Tables[0].Rows[0]["ds_prazo_entrega"] == Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_prazo_entrega"].ToString();
            }

            // The competitor table, and the spec table further down, are taken as returned and
            // replace the previous ones. GerarXml walks them later.
            this.v_dt_concorrente = ds.Tables[1];

            // The approval object is replaced only when table 3 has a row; otherwise the one from
            // the constructor or an earlier load stays.
            if (ds.Tables[3].Rows.Count > 0)
            {
                this.v_solicitacao_projeto_aprovacao = new clsSolicitacaoProjetoAprova(ds.Tables[3].Rows[0]);
            }
            //[36225] - Especificação Técnica
            this.v_dt_espec_tecnica = ds.Tables[4];

            clsSolicitacaoProjetoBriefing objSolBriefing;

            // Each briefing row becomes an object appended to the list created in the constructor,
            // after any items already in it.
            foreach (DataRow dr in ds.Tables[2].Rows)
            {
                objSolBriefing = new clsSolicitacaoProjetoBriefing(dr);

                this.v_solicitacao_projeto_briefing.Add(objSolBriefing);
            }

            ds.Dispose();
        }
    }
}
