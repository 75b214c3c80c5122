/*
 * Extends the inherited project request for the usinagem segment. It redirects the inherited
 * procedure-name fields to the segment's procedures, adds a delivery-term text and a read-only
 * request number, and overrides XML generation and loading. GerarXml writes one request element
 * inside two wrappers and puts the scalar fields on it, then appends a child for each competitor
 * row, each briefing, the approval and the tracking object. Carregar expects the select to return
 * at least four tables, in the order main row, competitors, briefings and approval, and maps each
 * DBNull to a MinValue, empty or false marker. The briefing list and approval object created by
 * the constructor are what Carregar later fills and GerarXml walks.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Usinagem
{
    /// <summary>
    /// Implements Interfaces.IclsSolicitacaoProjeto on top of the inherited class and adds only the
    /// delivery term and the request number as new state.
    /// </summary>
    public class clsSolicitacaoProjeto : lormero.Negocio.clsSolicitacaoProjeto, Interfaces.IclsSolicitacaoProjeto
    {
     
        #region <Variáveis>
                
        /// <summary>
        /// Filled only by Carregar from nr_codigo_projeto_solicitacao and exposed read-only as
        /// CodigoProjeto, and GerarXml does not send it.
        /// </summary>
        private string v_nr_codigo_solicitacao_projeto;
        /// <summary>
        /// The one scalar this class adds to the inherited fields, loaded by Carregar and written
        /// as ds_prazo_entrega.
        /// </summary>
        private string v_ds_prazo_entrega;
      
        #endregion

        #region <Propriedades>

        public string PrazoEntrega
        {
            set { this.v_ds_prazo_entrega = value; }
            get { return this.v_ds_prazo_entrega; }
        }

        public string CodigoProjeto
        {
            get { return this.v_nr_codigo_solicitacao_projeto; }
        }

        #endregion

        #region <Construtores>
        
        /// <summary>
        /// Construtor Padrão
        /// Inicializa propriedades para valores default
        /// </summary>
        public clsSolicitacaoProjeto()
        {
            this.v_nr_codigo_solicitacao_projeto = string.Empty;
            // Carregar appends to this list without clearing it, so the list must start empty for
            // a single load to hold exactly the rows of the briefing table.
            this.v_solicitacao_projeto_briefing = new System.Collections.ArrayList();
            // Kept as the approval when the load returns no approval row, so GerarXml still has an
            // object to call.
            this.v_solicitacao_projeto_aprovacao = new clsSolicitacaoProjetoAprova();
            this.v_ds_prazo_entrega = string.Empty;

            // Reassigning the inherited name fields makes every inherited method that uses them,
            // and this class's Carregar, run the usinagem procedures.
            this.c_pr_inclui = "pr_segmento_usinagem_projeto_solicitacao_inclui";
            this.c_pr_altera = "pr_segmento_usinagem_projeto_solicitacao_altera";
            this.c_pr_seleciona = "pr_segmento_usinagem_projeto_solicitacao_seleciona";
            this.c_pr_seleciona_paginada = "pr_segmento_usinagem_projeto_solicitacao_seleciona_paginada";
            this.c_pr_seleciona_desenvolvimento_paginada = "pr_segmento_usinagem_projeto_solicitacao_desenvolvimento_seleciona_paginada";

        }

        #endregion

        /// <summary>
        /// Gerar Xml dos atributos da classe
        /// </summary>
        /// <returns>Xml do objeto</returns>
        protected override string GerarXml()
        {

            // The document is built in memory, and no XML declaration is written because
            // WriteStartDocument is never called.
            StringWriter s = new StringWriter();
            XmlWriter writer = new XmlTextWriter(s);

            writer.WriteStartElement("xml");
                // The shape is xml > dados_projeto_solicitacao > one dado_projeto_solicitacao
                // element carrying the field attributes and all child elements, and the three end
                // calls close these in reverse order.
                writer.WriteStartElement("dados_projeto_solicitacao");
                writer.WriteStartElement("dado_projeto_solicitacao");

                // cd_projeto_solicitacao comes first and is the key Carregar stores from its
                // argument. The description fields loaded alongside the codes, such as
                // ds_nome_cliente, are not written.
                clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao"           , this.v_cd_projeto_solicitacao);
                clsUtil.EscreverAtributo(writer, "cd_executivo_conta"               , this.v_cd_executivo_conta);
                clsUtil.EscreverAtributo(writer, "cd_publico_alvo"                  , this.v_cd_publico_alvo);
                clsUtil.EscreverAtributo(writer, "cd_cliente"                       , this.v_cd_cliente);
                clsUtil.EscreverAtributo(writer, "cd_endereco"                      , this.v_cd_endereco);
                clsUtil.EscreverAtributo(writer, "cd_local_envio"                   , this.v_cd_local_envio);
                clsUtil.EscreverAtributo(writer, "cd_pessoa"                        , this.v_cd_pessoa);
                clsUtil.EscreverAtributo(writer, "cd_telefone"                      , this.v_cd_telefone);
                clsUtil.EscreverAtributo(writer, "cd_condicao_faturamento"          , this.v_cd_condicao_faturamento);
                clsUtil.EscreverAtributo(writer, "dt_entrada"                       , this.v_dt_entrada);
                clsUtil.EscreverAtributo(writer, "dt_retorno_laboratorio"           , this.v_dt_retorno_laboratorio);
                clsUtil.EscreverAtributo(writer, "dt_submissao"                     , this.v_dt_submissao);
                clsUtil.EscreverAtributo(writer, "ind_tipo_solicitacao"             , this.v_ind_tipo_solicitacao);
                clsUtil.EscreverAtributo(writer, "fg_prioridade_normal"             , this.v_fg_prioridade_normal);
                clsUtil.EscreverAtributo(writer, "dt_prioridade_urgencia"           , this.v_dt_prioridade_urgencia);
                clsUtil.EscreverAtributo(writer, "ds_justificativa_urgencia"        , this.v_ds_justificativa_urgencia);
                clsUtil.EscreverAtributo(writer, "fg_fatura_cliente"                , this.v_fg_fatura_cliente);
                // The enum is sent as its integer value, so a request loaded with a null ind_dolar
                // holds (eDolar)int.MinValue and is sent back as -2147483648.
                clsUtil.EscreverAtributo(writer, "ind_dolar"                        , Convert.ToInt32(this.v_ind_dolar));
                clsUtil.EscreverAtributo(writer, "vlr_dolar"                        , this.v_vlr_dolar);
                clsUtil.EscreverAtributo(writer, "ds_observacao"                    , this.v_ds_observacao);
                clsUtil.EscreverAtributo(writer, "fg_finalizado"                    , this.v_fg_finalizado);
                clsUtil.EscreverAtributo(writer, "fg_envia_aprovacao"               , this.v_fg_envia_aprovacao);

                // All attribute calls must stay ahead of the loops below, because XmlWriter
                // accepts attributes only until an element's first child is started.
                clsUtil.EscreverAtributo(writer, "ds_prazo_entrega"                 , this.v_ds_prazo_entrega);

                // Writes one child per row of the competitor table, carrying only cd_concorrente,
                // and ToString turns a DBNull there into an empty string.
                foreach (DataRow row in this.v_dt_concorrente.Rows)
                {
                    writer.WriteStartElement("dado_projeto_solicitacao_concorrente");
                    clsUtil.EscreverAtributo(writer, "cd_concorrente", row["cd_concorrente"].ToString());
                    writer.WriteEndElement();
                }

                // Each briefing, then the approval and tracking objects, write their own elements
                // into the same writer, nested inside the request element.
                foreach (clsSolicitacaoProjetoBriefing briefing in this.v_solicitacao_projeto_briefing) { briefing.GerarXml(writer); }

                this.v_solicitacao_projeto_aprovacao.GerarXml(writer);

                this.v_obj_Rastreamento.GerarXml(writer);

                writer.WriteEndElement();
                writer.WriteEndElement();
            writer.WriteEndElement();   

            // Closing flushes buffered output into the StringWriter before its text is read.
            writer.Close();

            return s.ToString();
        }

        /// <summary>
        /// Carrega objeto com dados do banco de dados
        /// </summary>
        /// <param name="codigoSolicitacaoProjeto">int: Codigo da Solicitação</param>
        public override void Carregar(int codigoSolicitacaoProjeto)
        {

            // The select result is read by position: Tables[0] is the request, [1] competitors,
            // [2] briefings and [3] approval. All four must be present even when the request row
            // is missing.
            DataSet ds = SqlHelper.ExecuteDataset(this.v_connectionstring, this.c_pr_seleciona, clsBase.MinValueToNull(codigoSolicitacaoProjeto));

            // The key is stored from the argument before the row check, so it is set even when no
            // row comes back.
            this.v_cd_projeto_solicitacao = codigoSolicitacaoProjeto;

            // With no request row, every other scalar keeps its previous value.
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.v_nr_codigo_solicitacao_projeto = ds.Tables[0].Rows[0]["nr_codigo_projeto_solicitacao"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_codigo_projeto_solicitacao"].ToString();
                
                this.v_cd_executivo_conta           = ds.Tables[0].Rows[0]["cd_executivo_conta"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_executivo_conta"]);
                this.v_ds_executivo_conta           = ds.Tables[0].Rows[0]["ds_nome_executivo_conta"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_razao_social_executivo_conta"].ToString();
                // Each code column maps DBNull to int.MinValue and each description to an empty
                // string, the same markers a fresh object holds.
                this.v_cd_publico_alvo              = ds.Tables[0].Rows[0]["cd_publico_alvo"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_publico_alvo"]);
                this.v_ds_publico_alvo              = ds.Tables[0].Rows[0]["ds_publico_alvo"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_publico_alvo"].ToString();
                this.v_cd_cliente                   = ds.Tables[0].Rows[0]["cd_cliente"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
                this.v_ds_nome_cliente              = ds.Tables[0].Rows[0]["ds_nome_cliente"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_cliente"].ToString();
                this.v_cd_endereco                  = ds.Tables[0].Rows[0]["cd_endereco"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_endereco"]);
                this.v_ds_endereco                  = ds.Tables[0].Rows[0]["ds_endereco"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_endereco"].ToString();
                this.v_cd_local_envio               = ds.Tables[0].Rows[0]["cd_local_envio"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_local_envio"]);
                this.v_ds_local_envio               = ds.Tables[0].Rows[0]["ds_local_envio"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_local_envio"].ToString();
                this.v_cd_pessoa                    = ds.Tables[0].Rows[0]["cd_pessoa"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pessoa"]);
                this.v_ds_pessoa                    = ds.Tables[0].Rows[0]["ds_pessoa"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_pessoa"].ToString();
                this.v_cd_cargo                     = ds.Tables[0].Rows[0]["cd_cargo"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cargo"]);
                this.v_ds_pessoa_cargo              = ds.Tables[0].Rows[0]["ds_pessoa_cargo"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_pessoa_cargo"].ToString();
                this.v_cd_telefone                  = ds.Tables[0].Rows[0]["cd_telefone"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_telefone"]);
                this.v_ds_telefone                  = ds.Tables[0].Rows[0]["ds_telefone"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_telefone"].ToString();
                this.v_cd_condicao_faturamento      = ds.Tables[0].Rows[0]["cd_condicao_faturamento"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_condicao_faturamento"]);
                this.v_ds_condicao_faturamento      = ds.Tables[0].Rows[0]["ds_condicao_faturamento"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
                // Dates map DBNull to DateTime.MinValue, which GerarXml then writes back for the
                // matching dt_ attributes.
                this.v_dt_entrada                   = ds.Tables[0].Rows[0]["dt_entrada"] == System.Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_entrada"]);
                this.v_dt_retorno_laboratorio       = ds.Tables[0].Rows[0]["dt_retorno_laboratorio"] == System.Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_retorno_laboratorio"]);
                this.v_dt_submissao                 = ds.Tables[0].Rows[0]["dt_submissao"] == System.Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_submissao"]);
                this.v_ind_tipo_solicitacao         = ds.Tables[0].Rows[0]["ind_tipo_solicitacao"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_tipo_solicitacao"]);
                // Flags map DBNull to false, so a null in the database loads the same as an
                // explicit false.
                this.v_fg_prioridade_normal         = ds.Tables[0].Rows[0]["fg_prioridade_normal"] == System.Convert.DBNull ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_prioridade_normal"]);
                this.v_dt_prioridade_urgencia       = ds.Tables[0].Rows[0]["dt_prioridade_urgencia"] == System.Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_prioridade_urgencia"]);
                this.v_ds_justificativa_urgencia    = ds.Tables[0].Rows[0]["ds_justificativa_urgencia"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_justificativa_urgencia"].ToString();
                this.v_fg_fatura_cliente            = ds.Tables[0].Rows[0]["fg_fatura_cliente"] == System.Convert.DBNull ? false: Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_fatura_cliente"]);
                // A null ind_dolar becomes int.MinValue cast to eDolar, which is the value
                // GerarXml converts back to an integer.
                this.v_ind_dolar                    = (eDolar)(ds.Tables[0].Rows[0]["ind_dolar"] == System.Convert.DBNull ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["ind_dolar"]));
                this.v_vlr_dolar                    = ds.Tables[0].Rows[0]["vlr_dolar"] == System.Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_dolar"]);
                this.v_ds_observacao                = ds.Tables[0].Rows[0]["ds_observacao"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_observacao"].ToString();
                this.v_fg_finalizado                = ds.Tables[0].Rows[0]["fg_finalizado"] == System.Convert.DBNull ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_finalizado"]);
                this.v_fg_envia_aprovacao           = ds.Tables[0].Rows[0]["fg_envia_aprovacao"] == System.Convert.DBNull ? false : Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_envia_aprovacao"]);
                // Loaded here and written by GerarXml as ds_prazo_entrega, so this value
                // round-trips, unlike the request number.
                this.v_ds_prazo_entrega             = ds.Tables[0].Rows[0]["ds_prazo_entrega"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_prazo_entrega"].ToString();
            }

            // The competitor table object itself is kept, replacing any earlier one, and it is the
            // table GerarXml iterates.
            this.v_dt_concorrente = ds.Tables[1];

            // The approval is replaced only when that table has a row. Otherwise the constructor's
            // empty approval, or the one from an earlier load, stays.
            if (ds.Tables[3].Rows.Count > 0)
            {
                this.v_solicitacao_projeto_aprovacao = new clsSolicitacaoProjetoAprova(ds.Tables[3].Rows[0]);
            }

            // Briefings are appended to the existing list, so calling Carregar twice on one
            // instance leaves each row in the list twice.
            foreach (DataRow row in ds.Tables[2].Rows)
            {
                clsSolicitacaoProjetoBriefing briefing = new clsSolicitacaoProjetoBriefing(row);
                this.v_solicitacao_projeto_briefing.Add(briefing);
            }

            ds.Dispose();
        }    
    }
}
