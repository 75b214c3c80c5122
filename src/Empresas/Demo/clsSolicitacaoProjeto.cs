/*
 * Extends the shared project request with a free-text Custom value. It overrides GerarXml to turn
 * the request into an XML string. The method reads the fields and collections held by the base
 * class and writes the scalar data, plus txt_custom, as attributes of one dado_projeto_solicitacao
 * element. It then nests competitor, briefing, approval and tracking elements inside that element.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;

namespace lormero.Negocio.Empresas.Demo
{
	public class clsSolicitacaoProjeto:lormero.Negocio.clsSolicitacaoProjeto,lormero.Negocio.Interfaces.IclsSolicitacaoProjeto
    {
		/// <summary>
		/// Set to an empty string in the constructor, so a request whose Custom was never assigned
		/// still passes a non-null value to the txt_custom attribute.
		/// </summary>
		private string  txt_custom;

        public string Custom
        {
            get { return txt_custom; }
            set { txt_custom = value; }
        }

		public clsSolicitacaoProjeto() : base()
		{
			txt_custom = string.Empty;
		}

        /// <summary>
        /// Gera o xml para realizar a gravação da solicitação e projeto.
        /// </summary>
        protected override string GerarXml()
        {
            // The XmlTextWriter writes into an in-memory StringWriter, and no WriteStartDocument
            // call is made, so the returned text starts directly with the xml root element and has
            // no XML declaration.
            StringWriter strxml = new StringWriter();
            XmlWriter writer = new XmlTextWriter(strxml);

            writer.WriteStartElement("xml");

            writer.WriteStartElement("dados_projeto_solicitacao");

            writer.WriteStartElement("dado_projeto_solicitacao");

            // Every attribute of dado_projeto_solicitacao has to be written before the first child
            // element is started; once a child is opened, the parent's start tag is closed and
            // XmlWriter can no longer add attributes to it.
            clsUtil.EscreverAtributo(writer, "cd_projeto_solicitacao", this.v_cd_projeto_solicitacao);
            clsUtil.EscreverAtributo(writer, "cd_executivo_conta", this.v_cd_executivo_conta);
            clsUtil.EscreverAtributo(writer, "cd_publico_alvo", this.v_cd_publico_alvo);
            clsUtil.EscreverAtributo(writer, "cd_cliente", this.v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "cd_cliente_terceirista", this.v_cd_cliente_terceirista);
            clsUtil.EscreverAtributo(writer, "cd_endereco", this.v_cd_endereco);
            clsUtil.EscreverAtributo(writer, "cd_local_envio", this.v_cd_local_envio);
            clsUtil.EscreverAtributo(writer, "cd_pessoa", this.v_cd_pessoa);
            clsUtil.EscreverAtributo(writer, "cd_telefone", this.v_cd_telefone);
            clsUtil.EscreverAtributo(writer, "cd_condicao_faturamento", this.v_cd_condicao_faturamento);
            clsUtil.EscreverAtributo(writer, "dt_entrada", this.v_dt_entrada);
            clsUtil.EscreverAtributo(writer, "dt_retorno_laboratorio", this.v_dt_retorno_laboratorio);
            clsUtil.EscreverAtributo(writer, "dt_submissao", this.v_dt_submissao);
            clsUtil.EscreverAtributo(writer, "ind_tipo_solicitacao", this.v_ind_tipo_solicitacao);
            // This line, ind_dolar and ind_forma_entrega go through Convert.ToInt32, so the
            // attribute receives the field's integer value.
            clsUtil.EscreverAtributo(writer, "ind_tipo_modelo_projeto_solicitacao", Convert.ToInt32(this.v_ind_tipo_modelo_projeto_solicitacao));
            clsUtil.EscreverAtributo(writer, "fg_prioridade_normal", this.v_fg_prioridade_normal);
            clsUtil.EscreverAtributo(writer, "dt_prioridade_urgencia", this.v_dt_prioridade_urgencia);
            clsUtil.EscreverAtributo(writer, "ds_justificativa_urgencia", this.v_ds_justificativa_urgencia);
            clsUtil.EscreverAtributo(writer, "fg_fatura_cliente", this.v_fg_fatura_cliente);
            clsUtil.EscreverAtributo(writer, "ind_dolar", Convert.ToInt32(this.v_ind_dolar));
            clsUtil.EscreverAtributo(writer, "vlr_dolar", this.v_vlr_dolar);
            clsUtil.EscreverAtributo(writer, "fg_preco_icms", this.v_fg_preco_icms);
            clsUtil.EscreverAtributo(writer, "ind_forma_entrega", Convert.ToInt32(this.v_ind_forma_entrega));
            clsUtil.EscreverAtributo(writer, "fg_efetua_dosagem", this.v_fg_efetua_dosagem);
            clsUtil.EscreverAtributo(writer, "ds_observacao", this.v_ds_observacao);
            clsUtil.EscreverAtributo(writer, "fg_finalizado", this.v_fg_finalizado);
            clsUtil.EscreverAtributo(writer, "fg_envia_aprovacao", this.v_fg_envia_aprovacao);

            // This is the one attribute the subclass adds, and it has to stay above the loops
            // below for the reason given at the start of the attribute list.
            clsUtil.EscreverAtributo(writer, "txt_custom", this.txt_custom);

            // Each competitor row adds one dado_projeto_solicitacao_concorrente child, and an
            // empty table adds none; a DBNull cd_concorrente is written as an empty string through
            // ToString.
            foreach (DataRow dr_concorrente in this.v_dt_concorrente.Rows)
            {
                writer.WriteStartElement("dado_projeto_solicitacao_concorrente");
                clsUtil.EscreverAtributo(writer, "cd_concorrente", dr_concorrente["cd_concorrente"].ToString());
                writer.WriteEndElement();
            }

            //Briefing da solicitação
            foreach (clsSolicitacaoProjetoBriefing solicitacao_briefing in this.v_solicitacao_projeto_briefing)
            {
                // Each briefing writes into the same open writer, so its output ends up nested
                // inside dado_projeto_solicitacao.
                solicitacao_briefing.GerarXml(writer);
            }

            //Aprovação com alçada da solicitação
            this.v_solicitacao_projeto_aprovacao.GerarXml(writer);

            this.v_obj_Rastreamento.GerarXml(writer);

            // These three end calls close dado_projeto_solicitacao, dados_projeto_solicitacao and
            // xml, in that order.
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteEndElement();
            // Close flushes the XML writer into strxml; StringWriter.ToString still returns the
            // accumulated text after it has been closed.
            writer.Close();

            return strxml.ToString();
        }
	}
}
