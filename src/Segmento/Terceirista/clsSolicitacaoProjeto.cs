/*
 * Adapts the shared project-request class to this segment. The constructor swaps in
 * segment-specific procedure names and prepares an empty briefing list and a default approval. Two
 * overrides add a request number and a delivery-method field to the data moved to and from the
 * database. GerarXml nests the header attributes, competitor rows, briefings, approval and
 * tracking into one XML string that it returns. Carregar reads a four-table result set, taking the
 * header row, competitors, briefing rows and an approval row in that table order.
 */
using lormero.AcessoDados;
using lormero.Negocio;
using lormero.Negocio.Interfaces;
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Xml;

namespace lormero.Negocio.Segmento.Terceirista
{
    public class clsSolicitacaoProjeto : lormero.Negocio.clsSolicitacaoProjeto
        , lormero.Negocio.Interfaces.IclsSolicitacaoProjeto
    {
        #region Variaveis
        /// <summary>
        /// Read-only outside the class; filled only by Carregar from nr_codigo_projeto_solicitacao
        /// and never written by GerarXml.
        /// </summary>
        string v_nr_codigo_solicitacao_projeto;
        /// <summary>
        /// Round-trips through the ds_forma_entrega name in both GerarXml and Carregar.
        /// </summary>
        string v_ds_forma_entrega;
        #endregion

        #region Propriedades
        public string NumeroProjetoSolicitacao
        {
            get { return v_nr_codigo_solicitacao_projeto; }
        }

        public string FormaEntrega
        {
            get { return v_ds_forma_entrega; }
            set { v_ds_forma_entrega = value; }
        }
        #endregion

        /// <summary>
        /// Creates the briefing list and approval object up front so GerarXml can iterate and call
        /// them on a new, unloaded request; the names assigned replace the base class's procedure
        /// fields for insert, update, select and both paged selects.
        /// </summary>
        public clsSolicitacaoProjeto()
        {
            v_nr_codigo_solicitacao_projeto = string.Empty;
            v_solicitacao_projeto_briefing = new ArrayList();
            v_solicitacao_projeto_aprovacao = new clsSolicitacaoProjetoAprova();
            c_pr_inclui = "pr_segmento_terceirista_projeto_solicitacao_inclui";
            c_pr_altera = "pr_segmento_terceirista_projeto_solicitacao_altera";
            c_pr_seleciona = "pr_segmento_terceirista_projeto_solicitacao_seleciona";
            c_pr_seleciona_paginada = "pr_segmento_terceirista_projeto_solicitacao_seleciona_paginada";
            c_pr_seleciona_desenvolvimento_paginada = "pr_segmento_terceirista_projeto_solicitacao_desenvolvimento_seleciona_paginada";
        }

        #region Metodos

        /// <summary>
        /// Builds a self-contained string: the three nested start elements are closed by the three
        /// WriteEndElement calls below in reverse order, and Close flushes everything into sw
        /// before it is read.
        /// </summary>
        protected override string GerarXml()
        {
            StringWriter sw = new StringWriter();
            XmlWriter xwrite = new XmlTextWriter(sw);

            //construção do arquivo xml
            xwrite.WriteStartElement("xml");
            xwrite.WriteStartElement("dados_projeto_solicitacao");
            xwrite.WriteStartElement("dado_projeto_solicitacao");

            clsUtil.EscreverAtributo(xwrite, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);
            clsUtil.EscreverAtributo(xwrite, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(xwrite, "cd_publico_alvo", v_cd_publico_alvo);
            clsUtil.EscreverAtributo(xwrite, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(xwrite, "cd_endereco", v_cd_endereco);
            clsUtil.EscreverAtributo(xwrite, "cd_local_envio", v_cd_local_envio);
            clsUtil.EscreverAtributo(xwrite, "cd_pessoa", v_cd_pessoa);
            clsUtil.EscreverAtributo(xwrite, "cd_telefone", v_cd_telefone);
            clsUtil.EscreverAtributo(xwrite, "cd_condicao_faturamento", v_cd_condicao_faturamento);
            clsUtil.EscreverAtributo(xwrite, "dt_entrada", v_dt_entrada);
            clsUtil.EscreverAtributo(xwrite, "dt_retorno_laboratorio", v_dt_retorno_laboratorio);
            clsUtil.EscreverAtributo(xwrite, "dt_submissao", v_dt_submissao);
            clsUtil.EscreverAtributo(xwrite, "ind_tipo_solicitacao", v_ind_tipo_solicitacao);
            clsUtil.EscreverAtributo(xwrite, "fg_prioridade_normal", v_fg_prioridade_normal);
            clsUtil.EscreverAtributo(xwrite, "dt_prioridade_urgencia", v_dt_prioridade_urgencia);
            clsUtil.EscreverAtributo(xwrite, "ds_justificativa_urgencia", v_ds_justificativa_urgencia);
            clsUtil.EscreverAtributo(xwrite, "fg_fatura_cliente", v_fg_fatura_cliente);
            // The enum is written as its integer value; a null ind_dolar loaded by Carregar
            // becomes (eDolar)int.MinValue, for example, and reaches EscreverAtributo here as
            // int.MinValue.
            clsUtil.EscreverAtributo(xwrite, "ind_dolar", Convert.ToInt32(v_ind_dolar));
            clsUtil.EscreverAtributo(xwrite, "vlr_dolar", v_vlr_dolar);
            clsUtil.EscreverAtributo(xwrite, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(xwrite, "fg_finalizado", v_fg_finalizado);
            clsUtil.EscreverAtributo(xwrite, "fg_envia_aprovacao", v_fg_envia_aprovacao);
            clsUtil.EscreverAtributo(xwrite, "ds_forma_entrega", v_ds_forma_entrega);
            clsUtil.EscreverAtributo(xwrite, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(xwrite, "cd_endereco_fornecedor", v_cd_endereco_fornecedor);
            clsUtil.EscreverAtributo(xwrite, "cd_pessoa_fornecedor", v_cd_pessoa_fornecedor);
            clsUtil.EscreverAtributo(xwrite, "cd_condicao_faturamento_fornecedor", v_cd_condicao_faturamento_fornecedor);
            clsUtil.EscreverAtributo(xwrite, "cd_telefone_fornecedor", v_cd_telefone_fornecedor);

            // v_dt_concorrente is dereferenced and must hold a table with a cd_concorrente column;
            // each row becomes one child element with the code written as text.
            foreach (DataRow dr in v_dt_concorrente.Rows)
            {
                xwrite.WriteStartElement("dado_projeto_solicitacao_concorrente");
                clsUtil.EscreverAtributo(xwrite, "cd_concorrente", dr["cd_concorrente"].ToString());
                xwrite.WriteEndElement();
            }

            // Each briefing writes its own elements into the same writer, so they appear as
            // children of dado_projeto_solicitacao after the competitors.
            foreach (clsSolicitacaoProjetoBriefing pb in v_solicitacao_projeto_briefing)
            {
                pb.GerarXml(xwrite);
            }

            // Approval and tracking append their elements last; v_obj_Rastreamento is not created
            // in this class but is dereferenced here, so it must not be null by now.
            v_solicitacao_projeto_aprovacao.GerarXml(xwrite);
            v_obj_Rastreamento.GerarXml(xwrite);

            xwrite.WriteEndElement();
            xwrite.WriteEndElement();
            xwrite.WriteEndElement();
            xwrite.Close();

            return sw.ToString();
        }

        /// <summary>
        /// Expects the select procedure to return at least four tables: header in 0, competitors in
        /// 1, briefings in 2 and approval in 3. The later tables are read even when the header
        /// table is empty.
        /// </summary>
        public override void Carregar(int codigoSolicitacaoProjeto)
        {
            DataSet ds = null;
            ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona
                                                            , MinValueToNull(codigoSolicitacaoProjeto));

            // The key is stored before the row check, so a code with no header row still leaves
            // this instance pointing at it, with the other header fields unchanged.
            v_cd_projeto_solicitacao = codigoSolicitacaoProjeto;

            // Only the first header row is read; any further rows in table 0 are ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Every header column maps DBNull to its field's not-set value: empty text,
                // int.MinValue, decimal.MinValue, DateTime.MinValue or false.
                v_nr_codigo_solicitacao_projeto = ds.Tables[0].Rows[0]["nr_codigo_projeto_solicitacao"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["nr_codigo_projeto_solicitacao"].ToString();
                v_cd_executivo_conta = ds.Tables[0].Rows[0]["cd_executivo_conta"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_executivo_conta"]);
                v_ds_executivo_conta = ds.Tables[0].Rows[0]["ds_nome_executivo_conta"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_razao_social_executivo_conta"].ToString();
                v_cd_publico_alvo = ds.Tables[0].Rows[0]["cd_publico_alvo"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_publico_alvo"]);
                v_ds_publico_alvo = ds.Tables[0].Rows[0]["ds_publico_alvo"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_publico_alvo"].ToString();
                v_cd_cliente = ds.Tables[0].Rows[0]["cd_cliente"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cliente"]);
                v_ds_nome_cliente = ds.Tables[0].Rows[0]["ds_nome_cliente"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_nome_cliente"].ToString();
                v_cd_endereco = ds.Tables[0].Rows[0]["cd_endereco"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_endereco"]);
                v_ds_endereco = ds.Tables[0].Rows[0]["ds_endereco"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_endereco"].ToString();
                v_cd_local_envio = ds.Tables[0].Rows[0]["cd_local_envio"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_local_envio"]);
                v_ds_local_envio = ds.Tables[0].Rows[0]["ds_local_envio"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_local_envio"].ToString();
                v_cd_pessoa = ds.Tables[0].Rows[0]["cd_pessoa"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pessoa"]);
                v_ds_pessoa = ds.Tables[0].Rows[0]["ds_pessoa"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_pessoa"].ToString();
                v_cd_cargo = ds.Tables[0].Rows[0]["cd_cargo"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_cargo"]);
                v_ds_pessoa_cargo = ds.Tables[0].Rows[0]["ds_pessoa_cargo"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_pessoa_cargo"].ToString();
                v_cd_telefone = ds.Tables[0].Rows[0]["cd_telefone"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_telefone"]);
                v_ds_telefone = ds.Tables[0].Rows[0]["ds_telefone"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_telefone"].ToString();
                v_cd_condicao_faturamento = ds.Tables[0].Rows[0]["cd_condicao_faturamento"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_condicao_faturamento"]);
                v_ds_condicao_faturamento = ds.Tables[0].Rows[0]["ds_condicao_faturamento"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
                v_dt_entrada = ds.Tables[0].Rows[0]["dt_entrada"] == System.Convert.DBNull ? System.DateTime.MinValue : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_entrada"]);
                v_dt_retorno_laboratorio = ds.Tables[0].Rows[0]["dt_retorno_laboratorio"] == System.Convert.DBNull ? System.DateTime.MinValue : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_retorno_laboratorio"]);
                v_dt_submissao = ds.Tables[0].Rows[0]["dt_submissao"] == System.Convert.DBNull ? System.DateTime.MinValue : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_submissao"]);
                v_ind_tipo_solicitacao = ds.Tables[0].Rows[0]["ind_tipo_solicitacao"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["ind_tipo_solicitacao"]);
                v_fg_prioridade_normal = ds.Tables[0].Rows[0]["fg_prioridade_normal"] == System.Convert.DBNull ? false : System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_prioridade_normal"]);
                v_dt_prioridade_urgencia = ds.Tables[0].Rows[0]["dt_prioridade_urgencia"] == System.Convert.DBNull ? System.DateTime.MinValue : System.Convert.ToDateTime(ds.Tables[0].Rows[0]["dt_prioridade_urgencia"]);
                v_ds_justificativa_urgencia = ds.Tables[0].Rows[0]["ds_justificativa_urgencia"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_justificativa_urgencia"].ToString();
                v_fg_fatura_cliente = ds.Tables[0].Rows[0]["fg_fatura_cliente"] == System.Convert.DBNull ? false : System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_fatura_cliente"]);
                // A null ind_dolar is cast from int.MinValue, giving an eDolar value that need not
                // match a named member.
                v_ind_dolar = (clsSolicitacaoProjeto.eDolar)(ds.Tables[0].Rows[0]["ind_dolar"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["ind_dolar"]));
                v_vlr_dolar = ds.Tables[0].Rows[0]["vlr_dolar"] == System.Convert.DBNull ? decimal.MinValue : System.Convert.ToDecimal(ds.Tables[0].Rows[0]["vlr_dolar"]);
                v_ds_observacao = ds.Tables[0].Rows[0]["ds_observacao"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_observacao"].ToString();
                v_fg_finalizado = ds.Tables[0].Rows[0]["fg_finalizado"] == System.Convert.DBNull ? false : System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_finalizado"]);
                v_fg_envia_aprovacao = ds.Tables[0].Rows[0]["fg_envia_aprovacao"] == System.Convert.DBNull ? false : System.Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_envia_aprovacao"]);
                v_ds_forma_entrega = ds.Tables[0].Rows[0]["ds_forma_entrega"] == System.Convert.DBNull ? string.Empty : ds.Tables[0].Rows[0]["ds_forma_entrega"].ToString();
                //Fornecedores
                v_cd_fornecedor = ds.Tables[0].Rows[0]["cd_fornecedor"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_fornecedor"].ToString());
                // The supplier columns, like cd_fornecedor above, go through ToString before
                // Convert.ToInt32, so each value is parsed from its text form.
                v_cd_endereco_fornecedor = ds.Tables[0].Rows[0]["cd_endereco_fornecedor"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_endereco_fornecedor"].ToString());
                v_cd_pessoa_fornecedor = ds.Tables[0].Rows[0]["cd_pessoa_fornecedor"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_pessoa_fornecedor"].ToString());
                v_cd_condicao_faturamento_fornecedor = ds.Tables[0].Rows[0]["cd_condicao_faturamento_fornecedor"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_condicao_faturamento_fornecedor"].ToString());
                v_cd_telefone_fornecedor = ds.Tables[0].Rows[0]["cd_telefone_fornecedor"] == System.Convert.DBNull ? int.MinValue : System.Convert.ToInt32(ds.Tables[0].Rows[0]["cd_telefone_fornecedor"].ToString());
            }

            // Replaces the competitor table outright with table 1, which GerarXml later iterates.
            v_dt_concorrente = ds.Tables[1];

            // Only the first approval row is used; without one, the approval object from the
            // constructor or from an earlier load is kept.
            if (ds.Tables[3].Rows.Count > 0) //aprovacao
            {
                v_solicitacao_projeto_aprovacao = new clsSolicitacaoProjetoAprova(ds.Tables[3].Rows[0]);
            }

            clsSolicitacaoProjetoBriefing spb;
            // Rows are appended to the existing list, which is not cleared first, so a second
            // Carregar on the same instance adds the briefings again.
            foreach (DataRow dr in ds.Tables[2].Rows)
            {
                //briefing
                spb = new clsSolicitacaoProjetoBriefing(dr);
                v_solicitacao_projeto_briefing.Add(spb);
            }

            //fecha o dataset
            ds.Dispose();
        }

        #endregion
    }
}
