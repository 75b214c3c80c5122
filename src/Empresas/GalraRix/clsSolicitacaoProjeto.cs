/*
 * Loads one project request from a stored procedure into inherited and local fields, and turns
 * those fields back into a nested XML string. Carregar fills the scalar fields from the first
 * result table, keeps the competitor and technical-spec tables whole, wraps the approval row in a
 * clsSolicitacaoProjetoAprova, and appends one clsSolicitacaoProjetoBriefing per briefing row.
 * GerarXml reads the same fields, including the briefing list and approval object, and each of
 * those objects writes its own part of the XML. The constructor only sets defaults and procedure
 * names, so a freshly built object serializes empty values until Carregar or the setters fill it.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Collections;

using lormero.AcessoDados;

using MySql.Data.MySqlClient;

namespace lormero.Negocio.Empresas.GalraRix
{
	/// <summary>
	/// Derives from the shared project-request class and swaps in this company's stored procedures,
	/// adding a delivery-term text, a request number and a technical-spec table.
	/// </summary>
	public class clsSolicitacaoProjeto : lormero.Negocio.clsSolicitacaoProjeto, lormero.Negocio.Interfaces.IclsSolicitacaoProjeto
	{
        /// <summary>
        /// Request number read from the database; only Carregar sets it, and CodigoProjeto exposes
        /// it without a setter.
        /// </summary>
        protected string v_nr_codigo_solicitacao_projeto;
        protected string v_ds_prazo_entrega;
        /// <summary>
        /// Rows here must carry cd_projeto_solicitacao_briefing, cd_especificacao_tecnica and
        /// ds_valor_padrao, because GerarXml reads those three columns from every row.
        /// </summary>
        protected DataTable v_dt_espec_tecnica;

        public string PrazoEntrega
        {
            get { return v_ds_prazo_entrega; }
            set { v_ds_prazo_entrega = value; }
        }

        public string CodigoProjeto
        {
            get { return v_nr_codigo_solicitacao_projeto; }
        }

        public DataTable EspecTecnica
        {
            get { return v_dt_espec_tecnica; }
            set { v_dt_espec_tecnica = value; }
        }

        /// <summary>
        /// Starts with empty collections rather than null so GerarXml can loop over them and call
        /// the approval writer before anything is loaded.
        /// </summary>
        public clsSolicitacaoProjeto()
        {
            v_nr_codigo_solicitacao_projeto = string.Empty;
            v_solicitacao_projeto_briefing = new ArrayList();
            v_solicitacao_projeto_aprovacao = new clsSolicitacaoProjetoAprova();
            v_ds_prazo_entrega = string.Empty;
            v_dt_espec_tecnica = new DataTable();
            // These inherited procedure-name fields point the base class's operations at this
            // company's procedures; Carregar below runs c_pr_seleciona.
            c_pr_inclui = "pr_empresa_galrarix_projeto_solicitacao_inclui";
            c_pr_altera = "pr_empresa_galrarix_projeto_solicitacao_altera";
            c_pr_seleciona = "pr_empresa_galrarix_projeto_solicitacao_seleciona";
            c_pr_seleciona_paginada = "pr_empresa_galrarix_projeto_solicitacao_seleciona_paginada";
            c_pr_seleciona_desenvolvimento_paginada = "pr_empresa_galrarix_projeto_solicitacao_desenvolvimento_seleciona_paginada";
        }

        /// <summary>
        /// Builds the XML in memory and returns it as a string, nested as xml,
        /// dados_projeto_solicitacao, dado_projeto_solicitacao, with every scalar field written
        /// first through clsUtil.EscreverAtributo and the repeated child data after it.
        /// </summary>
        protected override string GerarXml()
        {
            StringWriter w_sw = new StringWriter();
            // The writer wraps the StringWriter, so the returned string holds only what has been
            // flushed by the Close call at the end.
            XmlWriter w_xml = new XmlTextWriter(w_sw);

            w_xml.WriteStartElement("xml");
            {
                w_xml.WriteStartElement("dados_projeto_solicitacao");
                {
                    w_xml.WriteStartElement("dado_projeto_solicitacao");
                    {
                        clsUtil.EscreverAtributo(w_xml, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);
                        clsUtil.EscreverAtributo(w_xml, "cd_executivo_conta", v_cd_executivo_conta);
                        clsUtil.EscreverAtributo(w_xml, "cd_publico_alvo", v_cd_publico_alvo);
                        clsUtil.EscreverAtributo(w_xml, "cd_cliente", v_cd_cliente);
                        clsUtil.EscreverAtributo(w_xml, "cd_endereco", v_cd_endereco);
                        clsUtil.EscreverAtributo(w_xml, "cd_local_envio", v_cd_local_envio);
                        clsUtil.EscreverAtributo(w_xml, "cd_pessoa", v_cd_pessoa);
                        clsUtil.EscreverAtributo(w_xml, "cd_telefone", v_cd_telefone);
                        clsUtil.EscreverAtributo(w_xml, "cd_condicao_faturamento", v_cd_condicao_faturamento);
                        clsUtil.EscreverAtributo(w_xml, "dt_entrada", v_dt_entrada);
                        clsUtil.EscreverAtributo(w_xml, "dt_retorno_laboratorio", v_dt_retorno_laboratorio);
                        clsUtil.EscreverAtributo(w_xml, "dt_submissao", v_dt_submissao);
                        // The request type is cast to int here, and the dollar indicator below
                        // goes through Convert.ToInt32, so both are written as numbers rather than
                        // as names.
                        clsUtil.EscreverAtributo(w_xml, "ind_tipo_solicitacao", (int)v_ind_tipo_solicitacao);
                        clsUtil.EscreverAtributo(w_xml, "fg_prioridade_normal", v_fg_prioridade_normal);
                        clsUtil.EscreverAtributo(w_xml, "dt_prioridade_urgencia", v_dt_prioridade_urgencia);
                        clsUtil.EscreverAtributo(w_xml, "ds_justificativa_urgencia", v_ds_justificativa_urgencia);
                        clsUtil.EscreverAtributo(w_xml, "fg_fatura_cliente", v_fg_fatura_cliente);
                        clsUtil.EscreverAtributo(w_xml, "ind_dolar", Convert.ToInt32(v_ind_dolar));
                        clsUtil.EscreverAtributo(w_xml, "vlr_dolar", v_vlr_dolar);
                        clsUtil.EscreverAtributo(w_xml, "ds_observacao", v_ds_observacao);
                        clsUtil.EscreverAtributo(w_xml, "fg_finalizado", v_fg_finalizado);
                        clsUtil.EscreverAtributo(w_xml, "fg_envia_aprovacao", v_fg_envia_aprovacao);
                        clsUtil.EscreverAtributo(w_xml, "ds_prazo_entrega", v_ds_prazo_entrega);

                        // One child element per competitor row, holding only the competitor code;
                        // an empty table writes no elements.
                        foreach (DataRow w_dr in v_dt_concorrente.Rows)
                        {
                            w_xml.WriteStartElement("dado_projeto_solicitacao_concorrente");
                            {
                                clsUtil.EscreverAtributo(w_xml, "cd_concorrente", w_dr["cd_concorrente"].ToString());
                            }
                            w_xml.WriteEndElement();
                        }

                        // Both code columns go through Convert.ToInt32, which throws if a row
                        // holds DBNull or non-numeric text there, so the table must be fully
                        // filled before serializing.
                        foreach (DataRow w_dr in v_dt_espec_tecnica.Rows)
                        {
                            w_xml.WriteStartElement("dado_projeto_solicitacao_briefing_espec_tecnica");
                            {
                                clsUtil.EscreverAtributo(w_xml, "cd_projeto_solicitacao_briefing", Convert.ToInt32(w_dr["cd_projeto_solicitacao_briefing"]));
                                clsUtil.EscreverAtributo(w_xml, "cd_especificacao_tecnica", Convert.ToInt32(w_dr["cd_especificacao_tecnica"]));
                                clsUtil.EscreverAtributo(w_xml, "ds_valor_padrao", w_dr["ds_valor_padrao"].ToString());
                            }
                            w_xml.WriteEndElement();
                        }

                        // Each briefing writes its own element into the same writer, in the order
                        // they were added to the list.
                        foreach (clsSolicitacaoProjetoBriefing w_spb in v_solicitacao_projeto_briefing)
                        {
                            w_spb.GerarXml(w_xml);
                        }

                        // The approval and tracking objects write last, still inside
                        // dado_projeto_solicitacao; the three WriteEndElement calls below must
                        // match the three start calls above or the XML will be malformed.
                        v_solicitacao_projeto_aprovacao.GerarXml(w_xml);

                        v_obj_Rastreamento.GerarXml(w_xml);
                    }
                    w_xml.WriteEndElement();
                }
                w_xml.WriteEndElement();
            }
            w_xml.WriteEndElement();
            w_xml.Close();

            return w_sw.ToString();
        }

        /// <summary>
        /// Expects the procedure to return at least five tables in a fixed order: 0 the request
        /// row, 1 competitors, 2 briefings, 3 approval, 4 technical specs.
        /// </summary>
        public override void Carregar(int codigoSolicitacaoProjeto)
        {
            // The request code is passed through clsBase.MinValueToNull before it becomes the
            // procedure's argument.
            DataSet w_ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(codigoSolicitacaoProjeto));
            // The code is stored even when no request row comes back, so the object keeps the
            // requested code while its other scalar fields keep their earlier values.
            v_cd_projeto_solicitacao = codigoSolicitacaoProjeto;

            // Only the first row of table 0 is read; any further rows are ignored.
            if (w_ds.Tables[0].Rows.Count > 0)
            {
                v_nr_codigo_solicitacao_projeto = w_ds.Tables[0].Rows[0]["nr_codigo_projeto_solicitacao"] == DBNull.Value ? string.Empty : w_ds.Tables[0].Rows[0]["nr_codigo_projeto_solicitacao"].ToString();
                // Null numeric codes become int.MinValue, null texts become string.Empty and null
                // dates become DateTime.MinValue, so the rest of the class can test for those
                // defaults instead of DBNull.
                v_cd_executivo_conta = w_ds.Tables[0].Rows[0]["cd_executivo_conta"] == DBNull.Value ? int.MinValue : Convert.ToInt32(w_ds.Tables[0].Rows[0]["cd_executivo_conta"]);
                v_ds_executivo_conta = w_ds.Tables[0].Rows[0]["ds_nome_executivo_conta"] == DBNull.Value ? string.Empty : w_ds.Tables[0].Rows[0]["ds_razao_social_executivo_conta"].ToString();
                v_cd_publico_alvo = w_ds.Tables[0].Rows[0]["cd_publico_alvo"] == DBNull.Value ? int.MinValue : Convert.ToInt32(w_ds.Tables[0].Rows[0]["cd_publico_alvo"]);
                v_ds_publico_alvo = w_ds.Tables[0].Rows[0]["ds_publico_alvo"] == DBNull.Value ? string.Empty : w_ds.Tables[0].Rows[0]["ds_publico_alvo"].ToString();
                v_cd_cliente = w_ds.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value ? int.MinValue : Convert.ToInt32(w_ds.Tables[0].Rows[0]["cd_cliente"]);
                v_ds_nome_cliente = w_ds.Tables[0].Rows[0]["ds_nome_cliente"] == DBNull.Value ? string.Empty : w_ds.Tables[0].Rows[0]["ds_nome_cliente"].ToString();
                v_cd_endereco = w_ds.Tables[0].Rows[0]["cd_endereco"] == DBNull.Value ? int.MinValue : Convert.ToInt32(w_ds.Tables[0].Rows[0]["cd_endereco"]);
                v_ds_endereco = w_ds.Tables[0].Rows[0]["ds_endereco"] == DBNull.Value ? string.Empty : w_ds.Tables[0].Rows[0]["ds_endereco"].ToString();
                v_cd_local_envio = w_ds.Tables[0].Rows[0]["cd_local_envio"] == DBNull.Value ? int.MinValue : Convert.ToInt32(w_ds.Tables[0].Rows[0]["cd_local_envio"]);
                v_ds_local_envio = w_ds.Tables[0].Rows[0]["ds_local_envio"] == DBNull.Value ? string.Empty : w_ds.Tables[0].Rows[0]["ds_local_envio"].ToString();
                v_cd_pessoa = w_ds.Tables[0].Rows[0]["cd_pessoa"] == DBNull.Value ? int.MinValue : Convert.ToInt32(w_ds.Tables[0].Rows[0]["cd_pessoa"]);
                v_ds_pessoa = w_ds.Tables[0].Rows[0]["ds_pessoa"] == DBNull.Value ? string.Empty : w_ds.Tables[0].Rows[0]["ds_pessoa"].ToString();
                v_cd_cargo = w_ds.Tables[0].Rows[0]["cd_cargo"] == DBNull.Value ? int.MinValue : Convert.ToInt32(w_ds.Tables[0].Rows[0]["cd_cargo"]);
                v_ds_pessoa_cargo = w_ds.Tables[0].Rows[0]["ds_pessoa_cargo"] == DBNull.Value ? string.Empty : w_ds.Tables[0].Rows[0]["ds_pessoa_cargo"].ToString();
                v_cd_telefone = w_ds.Tables[0].Rows[0]["cd_telefone"] == DBNull.Value ? int.MinValue : Convert.ToInt32(w_ds.Tables[0].Rows[0]["cd_telefone"]);
                v_ds_telefone = w_ds.Tables[0].Rows[0]["ds_telefone"] == DBNull.Value ? string.Empty : w_ds.Tables[0].Rows[0]["ds_telefone"].ToString();
                v_cd_condicao_faturamento = w_ds.Tables[0].Rows[0]["cd_condicao_faturamento"] == DBNull.Value ? int.MinValue : Convert.ToInt32(w_ds.Tables[0].Rows[0]["cd_condicao_faturamento"]);
                v_ds_condicao_faturamento = w_ds.Tables[0].Rows[0]["ds_condicao_faturamento"] == DBNull.Value ? string.Empty : w_ds.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
                v_dt_entrada = w_ds.Tables[0].Rows[0]["dt_entrada"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(w_ds.Tables[0].Rows[0]["dt_entrada"]);
                v_dt_retorno_laboratorio = w_ds.Tables[0].Rows[0]["dt_retorno_laboratorio"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(w_ds.Tables[0].Rows[0]["dt_retorno_laboratorio"]);
                v_dt_submissao = w_ds.Tables[0].Rows[0]["dt_submissao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(w_ds.Tables[0].Rows[0]["dt_submissao"]);
                v_ind_tipo_solicitacao = w_ds.Tables[0].Rows[0]["ind_tipo_solicitacao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(w_ds.Tables[0].Rows[0]["ind_tipo_solicitacao"]);
                // Flags use a short-circuit AND: a null column gives false without calling
                // Convert.ToBoolean, and a non-null one is converted.
                v_fg_prioridade_normal = w_ds.Tables[0].Rows[0]["fg_prioridade_normal"] != DBNull.Value && Convert.ToBoolean(w_ds.Tables[0].Rows[0]["fg_prioridade_normal"]);
                v_dt_prioridade_urgencia = w_ds.Tables[0].Rows[0]["dt_prioridade_urgencia"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(w_ds.Tables[0].Rows[0]["dt_prioridade_urgencia"]);
                v_ds_justificativa_urgencia = w_ds.Tables[0].Rows[0]["ds_justificativa_urgencia"] == DBNull.Value ? string.Empty : w_ds.Tables[0].Rows[0]["ds_justificativa_urgencia"].ToString();
                v_fg_fatura_cliente = w_ds.Tables[0].Rows[0]["fg_fatura_cliente"] != DBNull.Value && Convert.ToBoolean(w_ds.Tables[0].Rows[0]["fg_fatura_cliente"]);
                // The indicator is read as an int, with int.MinValue for null, and then cast to
                // the eDolar enum.
                v_ind_dolar = (lormero.Negocio.clsSolicitacaoProjeto.eDolar)(w_ds.Tables[0].Rows[0]["ind_dolar"] == DBNull.Value ? int.MinValue : Convert.ToInt32(w_ds.Tables[0].Rows[0]["ind_dolar"]));
                // A null dollar value is stored as -1 rather than zero.
                v_vlr_dolar = w_ds.Tables[0].Rows[0]["vlr_dolar"] == DBNull.Value ? -1 : Convert.ToDecimal(w_ds.Tables[0].Rows[0]["vlr_dolar"]);
                v_ds_observacao = w_ds.Tables[0].Rows[0]["ds_observacao"] == DBNull.Value ? string.Empty : w_ds.Tables[0].Rows[0]["ds_observacao"].ToString();
                v_fg_finalizado = w_ds.Tables[0].Rows[0]["fg_finalizado"] != DBNull.Value && Convert.ToBoolean(w_ds.Tables[0].Rows[0]["fg_finalizado"]);
                v_fg_envia_aprovacao = w_ds.Tables[0].Rows[0]["fg_envia_aprovacao"] != DBNull.Value && Convert.ToBoolean(w_ds.Tables[0].Rows[0]["fg_envia_aprovacao"]);
                v_ds_prazo_entrega = w_ds.Tables[0].Rows[0]["ds_prazo_entrega"] == DBNull.Value ? string.Empty : w_ds.Tables[0].Rows[0]["ds_prazo_entrega"].ToString();
            }

            // The competitor table replaces whatever the field held before, and GerarXml later
            // writes each of its rows.
            v_dt_concorrente = w_ds.Tables[1];

            // Without an approval row the approval object already in the field is kept, for a new
            // instance the empty one from the constructor.
            if (w_ds.Tables[3].Rows.Count > 0)
            {
                v_solicitacao_projeto_aprovacao = new clsSolicitacaoProjetoAprova(w_ds.Tables[3].Rows[0]);
            }

            // The spec table is taken whole; its rows feed the briefing_espec_tecnica elements in
            // GerarXml.
            v_dt_espec_tecnica = w_ds.Tables[4];

            clsSolicitacaoProjetoBriefing w_objSolicitacaoProjetoBriefing;
            // Briefing rows are appended to the existing list, so each row becomes one object
            // serialized by GerarXml in result order.
            foreach (DataRow w_dr in w_ds.Tables[2].Rows)
            {
                w_objSolicitacaoProjetoBriefing = new clsSolicitacaoProjetoBriefing(w_dr);
                v_solicitacao_projeto_briefing.Add(w_objSolicitacaoProjetoBriefing);
            }

            // Disposes the DataSet once every value and table has been copied into fields; the
            // competitor and spec tables are still referenced by those fields.
            w_ds.Dispose();
        }
    }
}
