/*
 * Extends the paint-segment project request with extra company fields: sample, support,
 * attachment, flexography, anilox, BCM, working speed, application type, viscosities, cup,
 * resistances and a form code. It also points the inherited stored-procedure names at company
 * procedures. GerarXml turns the inherited fields and these extras into one XML string, with
 * competitor, briefing, approval and tracking data nested inside. Carregar does the reverse: it
 * calls the select procedure and reads table 0 for the fields, table 1 for competitors, table 2
 * for briefings and table 3 for approval. Numbers and dates use their MinValue as "no value", and
 * texts use empty strings.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Xml;
using System.IO;
using lormero.Negocio.Segmento.Tinta;
using lormero.AcessoDados;

namespace lormero.Negocio.Empresas.Solvatec
{
    public
        class clsSolicitacaoProjeto : lormero.Negocio.Segmento.Tinta.clsSolicitacaoProjeto
    {
        /// <summary>
        /// Form code. It holds int.MinValue until it is set through CodigoFormulario or read from
        /// nr_codigo_formulario by Carregar, and GerarXml writes it as the nr_codigo_formulario
        /// attribute.
        /// </summary>
        protected int v_nr_codigo_formulario;

        #region Construtor e Propriedades

        /// <summary>
        /// Company extras. The ind_ integers start at int.MinValue, the ds_ texts start empty, and
        /// the attachment flag starts false. Each has a matching attribute in GerarXml and a
        /// matching column in Carregar.
        /// </summary>
        private int v_ind_amostra;
        private int v_ind_suporte;
        private bool v_ind_anexo;
        private string v_ds_flexografia;
        private string v_ds_anilox_linhas;
        private string v_ds_BCM;
        private string v_ds_velocidade_trabalho;
        private int v_ind_tipo_aplicacao;
        private string v_ds_viscosidade_fornecimento;
        private string v_ds_viscosidade_trabalho;
        private string v_ds_copo;
        private string v_ds_resistencias;

        public int CodigoFormulario
        {
            set { v_nr_codigo_formulario = value; }
            get { return v_nr_codigo_formulario; }
        }

        /// <summary>
        /// Plain field wrappers. Nothing is checked, so a caller can store int.MinValue, or null
        /// for a string, and GerarXml will write whatever is stored.
        /// </summary>
        public int Amostra
        {
            set { v_ind_amostra = value; }
            get { return v_ind_amostra; }
        }

        public int Suporte
        {
            set { v_ind_suporte = value; }
            get { return v_ind_suporte; }
        }

        public bool Anexo
        {
            set { v_ind_anexo = value; }
            get { return v_ind_anexo; }
        }

        public string Flexografia
        {
            set { v_ds_flexografia = value; }
            get { return v_ds_flexografia; }
        }

        public string Anilox
        {
            set { v_ds_anilox_linhas = value; }
            get { return v_ds_anilox_linhas; }
        }

        public string BCM
        {
            set { v_ds_BCM = value; }
            get { return v_ds_BCM; }
        }

        public string VelocidadeTrabalho
        {
            set { v_ds_velocidade_trabalho = value; }
            get { return v_ds_velocidade_trabalho; }
        }

        public int TipoAplicacao
        {
            set { v_ind_tipo_aplicacao = value; }
            get { return v_ind_tipo_aplicacao; }
        }

        public string ViscosidadeFornecimento
        {
            set { v_ds_viscosidade_fornecimento = value; }
            get { return v_ds_viscosidade_fornecimento; }
        }

        public string ViscosidadeTrabalho
        {
            set { v_ds_viscosidade_trabalho = value; }
            get { return v_ds_viscosidade_trabalho; }
        }

        public string Copo
        {
            set { v_ds_copo = value; }
            get { return v_ds_copo; }
        }

        public string Resistencias
        {
            set { v_ds_resistencias = value; }
            get { return v_ds_resistencias; }
        }

        /// <summary>
        /// Sets the company fields and some inherited fields (request number, briefing list,
        /// approval object, delivery deadline) to their "no value" state. GerarXml and Carregar
        /// need the briefing list and approval object to exist, because GerarXml walks the list and
        /// calls the approval's GerarXml, and Carregar adds to the list.
        /// </summary>
        public clsSolicitacaoProjeto()
        {
            v_ind_amostra = int.MinValue;
            v_ind_suporte = int.MinValue;
            v_ind_anexo = false;
            v_ds_flexografia = string.Empty;
            v_ds_anilox_linhas = string.Empty;
            v_ds_BCM = string.Empty;
            v_ds_velocidade_trabalho = string.Empty;
            v_ind_tipo_aplicacao = int.MinValue;
            v_ds_viscosidade_fornecimento = string.Empty;
            v_ds_viscosidade_trabalho = string.Empty;
            v_ds_copo = string.Empty;
            v_ds_resistencias = string.Empty;
            v_nr_codigo_solicitacao_projeto = string.Empty;
            v_solicitacao_projeto_briefing = new ArrayList();
            v_solicitacao_projeto_aprovacao = new clsSolicitacaoProjetoAprova();
            v_ds_prazo_entrega = string.Empty;

            // The form code is a protected field, so its default is set here together with the
            // other company fields.
            v_nr_codigo_formulario = int.MinValue;

            //Procedures
            c_pr_inclui = "pr_empresa_solvatec_projeto_solicitacao_inclui";
            // These overwrite inherited procedure-name fields. Carregar below uses c_pr_seleciona,
            // so the select reads from the company procedure rather than the segment one.
            c_pr_altera = "pr_empresa_solvatec_projeto_solicitacao_altera";
            c_pr_seleciona = "pr_empresa_solvatec_projeto_solicitacao_seleciona";
            c_pr_seleciona_paginada = "pr_empresa_solvatec_projeto_solicitacao_seleciona_paginada";
            c_pr_seleciona_desenvolvimento_paginada = "pr_empresa_solvatec_projeto_solicitacao_desenvolvimento_seleciona_paginada";
        }
        #endregion Construtor e Propriedades

        /// <summary>
        /// Builds the request as XML text in memory. Three elements open in order: xml,
        /// dados_projeto_solicitacao and dado_projeto_solicitacao. Every attribute goes on the
        /// innermost one, and competitor, briefing, approval and tracking output follows as its
        /// children before the three closes at the end.
        /// </summary>
        protected override string GerarXml()
        {
            // The XmlTextWriter writes into this StringWriter, and the method returns the
            // StringWriter's text.
            StringWriter oWriter = new StringWriter();
            XmlWriter oXmlWriter = new XmlTextWriter(oWriter);
            oXmlWriter.WriteStartElement("xml");
            oXmlWriter.WriteStartElement("dados_projeto_solicitacao");

            oXmlWriter.WriteStartElement("dado_projeto_solicitacao");
            // Attributes have to be written before any child element is started in
            // dado_projeto_solicitacao, so all scalar fields come first and the loops come after.
            clsUtil.EscreverAtributo(oXmlWriter, "cd_projeto_solicitacao", v_cd_projeto_solicitacao);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_publico_alvo", v_cd_publico_alvo);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_endereco", v_cd_endereco);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_local_envio", v_cd_local_envio);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_pessoa", v_cd_pessoa);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_telefone", v_cd_telefone);
            clsUtil.EscreverAtributo(oXmlWriter, "cd_condicao_faturamento", v_cd_condicao_faturamento);
            clsUtil.EscreverAtributo(oXmlWriter, "dt_entrada", v_dt_entrada);
            clsUtil.EscreverAtributo(oXmlWriter, "dt_retorno_laboratorio", v_dt_retorno_laboratorio);
            clsUtil.EscreverAtributo(oXmlWriter, "dt_submissao", v_dt_submissao);
            clsUtil.EscreverAtributo(oXmlWriter, "ind_tipo_solicitacao", v_ind_tipo_solicitacao);
            clsUtil.EscreverAtributo(oXmlWriter, "fg_prioridade_normal", v_fg_prioridade_normal);
            clsUtil.EscreverAtributo(oXmlWriter, "dt_prioridade_urgencia", v_dt_prioridade_urgencia);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_justificativa_urgencia", v_ds_justificativa_urgencia);
            clsUtil.EscreverAtributo(oXmlWriter, "fg_fatura_cliente", v_fg_fatura_cliente);
            // The dollar enum is written as its underlying integer. Carregar reads ind_dolar back
            // with Convert.ToInt32 and casts it to the enum, so the value survives the round trip.
            clsUtil.EscreverAtributo(oXmlWriter, "ind_dolar", Convert.ToInt32(v_ind_dolar));
            clsUtil.EscreverAtributo(oXmlWriter, "vlr_dolar", v_vlr_dolar);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_observacao", v_ds_observacao);
            clsUtil.EscreverAtributo(oXmlWriter, "fg_finalizado", v_fg_finalizado);
            clsUtil.EscreverAtributo(oXmlWriter, "fg_envia_aprovacao", v_fg_envia_aprovacao);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_prazo_entrega", v_ds_prazo_entrega);

            // Company extras go on the same element as the inherited fields, in the same form
            // EscreverAtributo uses for them.
            clsUtil.EscreverAtributo(oXmlWriter, "ind_amostra", v_ind_amostra);
            clsUtil.EscreverAtributo(oXmlWriter, "ind_suporte", v_ind_suporte);
            clsUtil.EscreverAtributo(oXmlWriter, "ind_anexo", v_ind_anexo);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_flexografia", v_ds_flexografia);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_anilox_linhas", v_ds_anilox_linhas);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_BCM", v_ds_BCM);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_velocidade_trabalho", v_ds_velocidade_trabalho);
            clsUtil.EscreverAtributo(oXmlWriter, "ind_tipo_aplicacao", v_ind_tipo_aplicacao);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_viscosidade_fornecimento", v_ds_viscosidade_fornecimento);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_viscosidade_trabalho", v_ds_viscosidade_trabalho);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_copo", v_ds_copo);
            clsUtil.EscreverAtributo(oXmlWriter, "ds_resistencias", v_ds_resistencias);
            clsUtil.EscreverAtributo(oXmlWriter, "nr_codigo_formulario", v_nr_codigo_formulario);

            // Writes one child element per competitor row and copies only its cd_concorrente
            // column as text. An empty table writes no competitor elements.
            foreach (DataRow oRow in v_dt_concorrente.Rows)
            {
                oXmlWriter.WriteStartElement("dado_projeto_solicitacao_concorrente");
                clsUtil.EscreverAtributo(oXmlWriter, "cd_concorrente", oRow["cd_concorrente"].ToString());
                oXmlWriter.WriteEndElement();
            }

            // Each briefing item writes itself through the shared writer, so its elements land
            // inside dado_projeto_solicitacao after the competitors.
            foreach (clsSolicitacaoProjetoBriefing oItem in v_solicitacao_projeto_briefing)
            {
                oItem.GerarXml(oXmlWriter);
            }

            // Approval and tracking data write their own elements at the same level, after the
            // briefings.
            v_solicitacao_projeto_aprovacao.GerarXml(oXmlWriter);

            v_obj_Rastreamento.GerarXml(oXmlWriter);

            // Closes dado_projeto_solicitacao, then dados_projeto_solicitacao, then xml, the
            // reverse of the order they were opened.
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            oXmlWriter.WriteEndElement();
            // Close flushes the XmlTextWriter's pending output into the StringWriter, so the
            // ToString that follows returns the complete document.
            oXmlWriter.Close();
            return oWriter.ToString();

        }

        /// <summary>
        /// Loads a request by its key. The select procedure must return at least four tables. Row 0
        /// of table 0 fills the scalar fields, table 1 becomes the competitor table, table 2 gives
        /// briefing rows and table 3 gives an approval row.
        /// </summary>
        public override void Carregar(int codigoSolicitacaoProjeto)
        {
            // The key goes through clsBase.MinValueToNull before it is passed as the procedure's
            // only parameter.
            DataSet oDataSet = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(codigoSolicitacaoProjeto));

            // The key is stored even when table 0 comes back with no rows.
            v_cd_projeto_solicitacao = codigoSolicitacaoProjeto;

            // With no row in table 0, every scalar field keeps its current value, either the
            // constructor defaults or an earlier load, while the child tables below are still
            // processed.
            if (oDataSet.Tables[0].Rows.Count > 0)
            {
                // Each inherited column is checked for DBNull. A null becomes that type's "no
                // value": string.Empty, int.MinValue, DateTime.MinValue or decimal.MinValue.
                v_nr_codigo_solicitacao_projeto = oDataSet.Tables[0].Rows[0]["nr_codigo_projeto_solicitacao"] == DBNull.Value ? string.Empty : oDataSet.Tables[0].Rows[0]["nr_codigo_projeto_solicitacao"].ToString();
                v_cd_executivo_conta = oDataSet.Tables[0].Rows[0]["cd_executivo_conta"] == DBNull.Value ? int.MinValue : Convert.ToInt32(oDataSet.Tables[0].Rows[0]["cd_executivo_conta"]);
                v_ds_executivo_conta = oDataSet.Tables[0].Rows[0]["ds_nome_executivo_conta"] == DBNull.Value ? string.Empty : oDataSet.Tables[0].Rows[0]["ds_razao_social_executivo_conta"].ToString();
                v_cd_publico_alvo = oDataSet.Tables[0].Rows[0]["cd_publico_alvo"] == DBNull.Value ? int.MinValue : Convert.ToInt32(oDataSet.Tables[0].Rows[0]["cd_publico_alvo"]);
                v_ds_publico_alvo = oDataSet.Tables[0].Rows[0]["ds_publico_alvo"] == DBNull.Value ? string.Empty : oDataSet.Tables[0].Rows[0]["ds_publico_alvo"].ToString();
                v_cd_cliente = oDataSet.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value ? int.MinValue : Convert.ToInt32(oDataSet.Tables[0].Rows[0]["cd_cliente"]);
                v_ds_nome_cliente = oDataSet.Tables[0].Rows[0]["ds_nome_cliente"] == DBNull.Value ? string.Empty : oDataSet.Tables[0].Rows[0]["ds_nome_cliente"].ToString();
                v_cd_endereco = oDataSet.Tables[0].Rows[0]["cd_endereco"] == DBNull.Value ? int.MinValue : Convert.ToInt32(oDataSet.Tables[0].Rows[0]["cd_endereco"]);
                v_ds_endereco = oDataSet.Tables[0].Rows[0]["ds_endereco"] == DBNull.Value ? string.Empty : oDataSet.Tables[0].Rows[0]["ds_endereco"].ToString();
                v_cd_local_envio = oDataSet.Tables[0].Rows[0]["cd_local_envio"] == DBNull.Value ? int.MinValue : Convert.ToInt32(oDataSet.Tables[0].Rows[0]["cd_local_envio"]);
                v_ds_local_envio = oDataSet.Tables[0].Rows[0]["ds_local_envio"] == DBNull.Value ? string.Empty : oDataSet.Tables[0].Rows[0]["ds_local_envio"].ToString();
                v_cd_pessoa = oDataSet.Tables[0].Rows[0]["cd_pessoa"] == DBNull.Value ? int.MinValue : Convert.ToInt32(oDataSet.Tables[0].Rows[0]["cd_pessoa"]);
                v_ds_pessoa = oDataSet.Tables[0].Rows[0]["ds_pessoa"] == DBNull.Value ? string.Empty : oDataSet.Tables[0].Rows[0]["ds_pessoa"].ToString();
                v_cd_cargo = oDataSet.Tables[0].Rows[0]["cd_cargo"] == DBNull.Value ? int.MinValue : Convert.ToInt32(oDataSet.Tables[0].Rows[0]["cd_cargo"]);
                v_ds_pessoa_cargo = oDataSet.Tables[0].Rows[0]["ds_pessoa_cargo"] == DBNull.Value ? string.Empty : oDataSet.Tables[0].Rows[0]["ds_pessoa_cargo"].ToString();
                v_cd_telefone = oDataSet.Tables[0].Rows[0]["cd_telefone"] == DBNull.Value ? int.MinValue : Convert.ToInt32(oDataSet.Tables[0].Rows[0]["cd_telefone"]);
                v_ds_telefone = oDataSet.Tables[0].Rows[0]["ds_telefone"] == DBNull.Value ? string.Empty : oDataSet.Tables[0].Rows[0]["ds_telefone"].ToString();
                v_cd_condicao_faturamento = oDataSet.Tables[0].Rows[0]["cd_condicao_faturamento"] == DBNull.Value ? int.MinValue : Convert.ToInt32(oDataSet.Tables[0].Rows[0]["cd_condicao_faturamento"]);
                v_ds_condicao_faturamento = oDataSet.Tables[0].Rows[0]["ds_condicao_faturamento"] == DBNull.Value ? string.Empty : oDataSet.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
                v_dt_entrada = oDataSet.Tables[0].Rows[0]["dt_entrada"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(oDataSet.Tables[0].Rows[0]["dt_entrada"]);
                v_dt_retorno_laboratorio = oDataSet.Tables[0].Rows[0]["dt_retorno_laboratorio"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(oDataSet.Tables[0].Rows[0]["dt_retorno_laboratorio"]);
                v_dt_submissao = oDataSet.Tables[0].Rows[0]["dt_submissao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(oDataSet.Tables[0].Rows[0]["dt_submissao"]);
                v_ind_tipo_solicitacao = oDataSet.Tables[0].Rows[0]["ind_tipo_solicitacao"] == DBNull.Value ? int.MinValue : Convert.ToInt32(oDataSet.Tables[0].Rows[0]["ind_tipo_solicitacao"]);
                // The && stops at DBNull, so a null flag becomes false and Convert.ToBoolean is
                // never given DBNull.
                v_fg_prioridade_normal = oDataSet.Tables[0].Rows[0]["fg_prioridade_normal"] != DBNull.Value && Convert.ToBoolean(oDataSet.Tables[0].Rows[0]["fg_prioridade_normal"]);
                v_dt_prioridade_urgencia = oDataSet.Tables[0].Rows[0]["dt_prioridade_urgencia"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(oDataSet.Tables[0].Rows[0]["dt_prioridade_urgencia"]);
                v_ds_justificativa_urgencia = oDataSet.Tables[0].Rows[0]["ds_justificativa_urgencia"] == DBNull.Value ? string.Empty : oDataSet.Tables[0].Rows[0]["ds_justificativa_urgencia"].ToString();
                v_fg_fatura_cliente = oDataSet.Tables[0].Rows[0]["fg_fatura_cliente"] != DBNull.Value && Convert.ToBoolean(oDataSet.Tables[0].Rows[0]["fg_fatura_cliente"]);
                // A null ind_dolar becomes int.MinValue cast to eDolar. That is an enum value with
                // no name, and GerarXml writes it back as int.MinValue.
                v_ind_dolar = (clsSolicitacaoProjeto.eDolar)(oDataSet.Tables[0].Rows[0]["ind_dolar"] == DBNull.Value ? int.MinValue : Convert.ToInt32(oDataSet.Tables[0].Rows[0]["ind_dolar"]));
                v_vlr_dolar = oDataSet.Tables[0].Rows[0]["vlr_dolar"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(oDataSet.Tables[0].Rows[0]["vlr_dolar"]);
                v_ds_observacao = oDataSet.Tables[0].Rows[0]["ds_observacao"] == DBNull.Value ? string.Empty : oDataSet.Tables[0].Rows[0]["ds_observacao"].ToString();
                v_fg_finalizado = oDataSet.Tables[0].Rows[0]["fg_finalizado"] != DBNull.Value && Convert.ToBoolean(oDataSet.Tables[0].Rows[0]["fg_finalizado"]);
                v_fg_envia_aprovacao = oDataSet.Tables[0].Rows[0]["fg_envia_aprovacao"] != DBNull.Value && Convert.ToBoolean(oDataSet.Tables[0].Rows[0]["fg_envia_aprovacao"]);
                v_ds_prazo_entrega = oDataSet.Tables[0].Rows[0]["ds_prazo_entrega"] == DBNull.Value ? string.Empty : oDataSet.Tables[0].Rows[0]["ds_prazo_entrega"].ToString();

                // Company columns are read through clsBase helpers rather than inline DBNull
                // checks. They are read from the same row 0 as the inherited fields.
                v_ind_amostra = clsBase.CarregaDataRowInt(oDataSet.Tables[0].Rows[0], "ind_amostra");
                v_ind_suporte = clsBase.CarregaDataRowInt(oDataSet.Tables[0].Rows[0], "ind_suporte");
                v_ind_anexo = clsBase.CarregaDataRowBoolean(oDataSet.Tables[0].Rows[0], "ind_anexo");
                v_ds_flexografia = clsBase.CarregaDataRowString(oDataSet.Tables[0].Rows[0], "ds_flexografia");
                v_ds_anilox_linhas = clsBase.CarregaDataRowString(oDataSet.Tables[0].Rows[0], "ds_anilox_linhas");
                v_ds_BCM = clsBase.CarregaDataRowString(oDataSet.Tables[0].Rows[0], "ds_BCM");
                v_ds_velocidade_trabalho = clsBase.CarregaDataRowString(oDataSet.Tables[0].Rows[0], "ds_velocidade_trabalho");
                v_ind_tipo_aplicacao = clsBase.CarregaDataRowInt(oDataSet.Tables[0].Rows[0], "ind_tipo_aplicacao");
                v_ds_viscosidade_fornecimento = clsBase.CarregaDataRowString(oDataSet.Tables[0].Rows[0], "ds_viscosidade_fornecimento");
                v_ds_viscosidade_trabalho = clsBase.CarregaDataRowString(oDataSet.Tables[0].Rows[0], "ds_viscosidade_trabalho");
                v_ds_copo = clsBase.CarregaDataRowString(oDataSet.Tables[0].Rows[0], "ds_copo");
                v_ds_resistencias = clsBase.CarregaDataRowString(oDataSet.Tables[0].Rows[0], "ds_resistencias");

                // The form code is read only in the branch where table 0 has a row, like the other
                // scalar fields.
                v_nr_codigo_formulario = clsBase.CarregaDataRowInt(oDataSet.Tables[0].Rows[0], "nr_codigo_formulario");
            }

            // The competitor table from the result is kept as it is. GerarXml later reads its
            // cd_concorrente column, so the procedure's second table needs that column.
            v_dt_concorrente = oDataSet.Tables[1];
            // The approval object is replaced only when table 3 has a row. Otherwise the existing
            // object stays, which is the empty one from the constructor on a fresh instance.
            if (oDataSet.Tables[3].Rows.Count > 0)
            {
                v_solicitacao_projeto_aprovacao = new clsSolicitacaoProjetoAprova(oDataSet.Tables[3].Rows[0]);
            }

            // One briefing object is built per row of table 2 and added to the existing list. The
            // list is not cleared first, so items already in it stay ahead of the loaded ones.
            foreach (DataRow rdrSolicitacaoProjetoBriefing in oDataSet.Tables[2].Rows)
            {
                clsSolicitacaoProjetoBriefing oSolicitacaoProjetoBriefing = new clsSolicitacaoProjetoBriefing(rdrSolicitacaoProjetoBriefing);
                v_solicitacao_projeto_briefing.Add(oSolicitacaoProjetoBriefing);
            }

            // Dispose is called only after every table has been read, because the loop and
            // branches above index into oDataSet.Tables.
            oDataSet.Dispose();
        }
    }
}
