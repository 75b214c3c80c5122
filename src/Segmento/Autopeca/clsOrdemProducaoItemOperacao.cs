/*
 * Reads and saves the production-operation state of one production-order position through stored
 * procedures. CarregarOperacao and CarregarOperacaoAtividade run a select procedure, copy the
 * first row of its first result table into the fields, and keep the later result tables as
 * DataTables. GravaOperacoes serialises the current fields and the rows of dtItensOperacao into an
 * XML string via GerarXml and sends it with the user and operation type to the save procedure.
 * Saving therefore depends on the fields and rows having been loaded or set first.
 * ConsultaTerceirizacoes is a standalone lookup that does not touch instance state.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using lormero.AcessoDados;
using System.IO;
using System.Xml;

namespace lormero.Negocio.Segmento.Autopeca
{
	[System.Serializable()]
	public class clsOrdemProducaoItemOperacao : clsBase
	{
		#region "Código"
		protected const string c_pr_inclui = "pr_ordem_producao_item_estrutura_inclui";
		protected const string c_pr_altera = "pr_ordem_producao_item_estrutura_altera";
		protected const string c_pr_seleciona = "pr_ordem_producao_item_estrutura_seleciona";
		protected const string c_pr_verifica_existencia_posicao = "pr_verifica_existencia_posicao_ordem_producao";
		/// <summary>
		/// Stored procedure names used by the loaders and the saver; each is run through SqlHelper
		/// on v_connectionstring, which comes from clsBase.
		/// </summary>
		protected const string c_pr_seleciona_mod_fabrica = "pr_ordem_producao_item_mod_fabrica_seleciona";
		protected const string c_pr_seleciona_ordem_producao_item_estrutura_procedimento_operacao = "pr_ordem_producao_item_estrutura_procedimento_operacao_seleciona";
		protected const string c_pr_grava_ordem_producao_item_estrutura_procedimento_operacao = "pr_ordem_producao_item_estrutura_procedimento_operacao_grava";
		protected const string c_pr_ordem_producao_item_mod_fabrica_terceirizacao_seleciona = "pr_ordem_producao_item_mod_fabrica_terceirizacao_seleciona";

		protected int v_cd_ordem_producao;
		protected int v_cd_ordem_producao_item_estrutura_procedimento;
		protected string v_nr_posicao_ordem_producao;
		protected string v_ds_posicao_ordem_producao;
		protected decimal v_nr_quantidade;
		protected string v_ds_maquina;
		protected DataTable v_dt_itens_fabrica;
		protected DataTable v_dt_itens_operacao;
		/// <summary>
		/// Not set by the constructor, so it stays null until CarregarOperacaoAtividade assigns the
		/// third result table.
		/// </summary>
		protected DataTable v_dt_interrupcao;
		protected string v_erro = string.Empty;
		protected bool v_fg_interrupcao;
		protected bool v_fg_finalizado_operacao;
        protected int v_cd_tipo_ocorrencia;
        protected bool v_fg_retrabalho;
        protected string v_ds_motivo_retrabalho = string.Empty;

		/// <summary>
		/// Despite its name, this reads and writes the production-order code that the loaders fill
		/// from cd_ordem_producao and GerarXml writes out.
		/// </summary>
		public int CodigoOrdemServico {
			get { return v_cd_ordem_producao; }
			set { v_cd_ordem_producao = value; }
		}

		public int CodigoOrdemServicoEstruturaProcedimento {
			get { return v_cd_ordem_producao_item_estrutura_procedimento; }
			set { v_cd_ordem_producao_item_estrutura_procedimento = value; }
		}

        public int TipoOcorrencia
        {
            get { return v_cd_tipo_ocorrencia; }
            set { v_cd_tipo_ocorrencia = value; }
        }

		public string NumeroPosicao {
			get { return v_nr_posicao_ordem_producao; }
			set { v_nr_posicao_ordem_producao = value; }
		}
       
		public string DescricaoPosicao {
			get { return v_ds_posicao_ordem_producao; }
			set { v_ds_posicao_ordem_producao = value; }
		}
        public decimal Quantidade
        {
			get { return v_nr_quantidade; }
			set { v_nr_quantidade = value; }
		}

		/// <summary>
		/// Backed by v_ds_maquina, which CarregarOperacaoAtividade fills from the ds_maquina
		/// column.
		/// </summary>
		public string DescricaoAtividade {
			get { return v_ds_maquina; }
			set { v_ds_maquina = value; }
		}

		public DataTable dtItensFabrica {
			get { return v_dt_itens_fabrica; }
			set { v_dt_itens_fabrica = value; }
		}
		public DataTable dtItensOperacao {
			get { return v_dt_itens_operacao; }
			set { v_dt_itens_operacao = value; }
		}
		public DataTable dtInterrupcao {
			get { return v_dt_interrupcao; }
			set { v_dt_interrupcao = value; }
		}
		public string Erro {
			get { return v_erro; }
			set { v_erro = value; }
		}
		public bool Interrupcao {
			get { return v_fg_interrupcao; }
			set { v_fg_interrupcao = value; }
		}

		public bool FinalizadoOperacao {
			get { return v_fg_finalizado_operacao; }
			set { v_fg_finalizado_operacao = value; }
		}

		public bool Retrabalho {
			get { return v_fg_retrabalho; }
			set { v_fg_retrabalho = value; }
		}

		public string MotivoRetrabalho {
			get { return v_ds_motivo_retrabalho; }
			set { v_ds_motivo_retrabalho = value; }
		}

		/// <summary>
		/// Unset numeric fields hold int.MinValue or decimal.MinValue, the same markers the loaders
		/// store when a column is DBNull. v_cd_ordem_producao_item_estrutura_procedimento and the
		/// flags are left at their defaults of 0 and false.
		/// </summary>
		public clsOrdemProducaoItemOperacao()
		{
			v_cd_ordem_producao = int.MinValue;
			v_nr_posicao_ordem_producao = string.Empty;
			v_ds_posicao_ordem_producao = string.Empty;
			v_nr_quantidade = decimal.MinValue;
			v_ds_maquina = string.Empty;
			v_dt_itens_fabrica = new DataTable();
			v_dt_itens_operacao = new DataTable();
			v_erro = string.Empty;
            v_fg_retrabalho = false;
			v_ds_motivo_retrabalho = string.Empty;
        }

        protected virtual string GerarXml()
		{
			StringWriter textWriter = new StringWriter();
			XmlTextWriter xmlWriter = new XmlTextWriter(textWriter);

			// Builds <xml><dados_operacao .../></xml>, with one dado_item child per operation row,
			// so the two WriteEndElement calls below close dados_operacao and then xml.
			xmlWriter.WriteStartElement("xml");
			
			xmlWriter.WriteStartElement("dados_operacao");
			clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao", v_cd_ordem_producao);
			clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao_item_estrutura_procedimento", v_cd_ordem_producao_item_estrutura_procedimento);
			clsUtil.EscreverAtributo(xmlWriter, "fg_interrupcao", v_fg_interrupcao);
			clsUtil.EscreverAtributo(xmlWriter, "fg_finalizado_operacao", v_fg_finalizado_operacao);
            clsUtil.EscreverAtributo(xmlWriter, "cd_tipo_ocorrencia", v_cd_tipo_ocorrencia);
            clsUtil.EscreverAtributo(xmlWriter, "fg_retrabalho", v_fg_retrabalho);
            clsUtil.EscreverAtributo(xmlWriter, "ds_motivo_retrabalho", v_ds_motivo_retrabalho);
        	
			// Each row needs values for cd_ordem_producao, the operation code, cd_usuario and
			// dt_inicio; a null dt_inicio makes Convert.ToDateTime throw. A null dt_fim (an entry
			// still open) is left out of the element.
			foreach (DataRow dr in v_dt_itens_operacao.Rows)
			{
				xmlWriter.WriteStartElement("dado_item");
				clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao", dr["cd_ordem_producao"]);
				clsUtil.EscreverAtributo(xmlWriter, "cd_ordem_producao_item_estrutura_procedimento_operacao", dr["cd_ordem_producao_item_estrutura_procedimento_operacao"]);
				clsUtil.EscreverAtributo(xmlWriter, "cd_usuario", dr["cd_usuario"]);
				clsUtil.EscreverAtributo(xmlWriter, "dt_inicio", Convert.ToDateTime(dr["dt_inicio"]));
				clsUtil.EscreverAtributo(xmlWriter, "dt_fim", dr["dt_fim"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["dt_fim"]));
				xmlWriter.WriteEndElement();
			}

			xmlWriter.WriteEndElement();
			xmlWriter.WriteEndElement();

			// Closing flushes the XmlTextWriter into the StringWriter, so the string is complete
			// only after this call.
			xmlWriter.Close();

			return textWriter.ToString();
		}

        public void CarregarOperacao(string codBarras, int codigoOrdemProducao, string posicao)
        {
			// The procedure must return at least two tables when a row is found, because table 1
			// becomes dtItensFabrica.
			DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_mod_fabrica, clsBase.MinValueToNull( new object[] { codBarras, codigoOrdemProducao, posicao } ) );
			if (ds.Tables[0].Rows.Count > 0)
			{
				// Only the first row is used; any further rows in table 0 are ignored.
				v_cd_ordem_producao = ds.Tables[0].Rows[0]["cd_ordem_producao"] == System.DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_ordem_producao"]);
				v_ds_posicao_ordem_producao = ds.Tables[0].Rows[0]["ds_posicao_ordem_producao"] == System.DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_posicao_ordem_producao"].ToString();
                v_nr_posicao_ordem_producao = ds.Tables[0].Rows[0]["nr_posicao_ordem_producao"] == System.DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["nr_posicao_ordem_producao"].ToString();
                v_nr_quantidade = ds.Tables[0].Rows[0]["nr_quantidade"] == System.DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_quantidade"]);
				v_dt_itens_fabrica = ds.Tables[1];
			}
			else
			{
				// This only sets Erro. Every other field, and Erro itself on a later successful
				// call, keeps its earlier value.
				v_erro = "Não foi encontrado Ordem de Serviço.";
			}
		}

		public void CarregarOperacaoAtividade(int codigoOrdemProducao, string posicao, int atividade, int usuarioOperador, int codigoOrdemProducaoProcedimento, int tipoOperacao)
		{
			// The six arguments go positionally in this order, so the order must match the
			// procedure's parameter list.
			DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_ordem_producao_item_estrutura_procedimento_operacao, clsBase.MinValueToNull(new object[] { codigoOrdemProducao, posicao, atividade, usuarioOperador, codigoOrdemProducaoProcedimento, tipoOperacao }));
			if (ds.Tables[0].Rows.Count > 0)
			{
				v_cd_ordem_producao = ds.Tables[0].Rows[0]["cd_ordem_producao"] == System.DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_ordem_producao"]);
				v_cd_ordem_producao_item_estrutura_procedimento = ds.Tables[0].Rows[0]["cd_ordem_producao_item_estrutura_procedimento"] == System.DBNull.Value ? int.MinValue : Convert.ToInt32(ds.Tables[0].Rows[0]["cd_ordem_producao_item_estrutura_procedimento"]);
				v_ds_posicao_ordem_producao = ds.Tables[0].Rows[0]["ds_posicao_ordem_producao"] == System.DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_posicao_ordem_producao"].ToString();
                v_nr_posicao_ordem_producao = ds.Tables[0].Rows[0]["nr_posicao_ordem_producao"] == System.DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["nr_posicao_ordem_producao"].ToString();
                v_nr_quantidade = ds.Tables[0].Rows[0]["nr_quantidade"] == System.DBNull.Value ? decimal.MinValue : Convert.ToDecimal(ds.Tables[0].Rows[0]["nr_quantidade"]);
				v_ds_maquina = ds.Tables[0].Rows[0]["ds_maquina"] == System.DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_maquina"].ToString();
				// dtItensOperacao is the table GerarXml later walks, so edits to these rows are
				// what GravaOperacoes saves.
				v_dt_itens_operacao = ds.Tables[1];
			}
			else
			{
				v_erro = "Não foi encontrado Ordem de Serviço.";
			}

			// Tested a second time so the finished flag and rework reason change only when a row
			// was found; on a miss they keep their previous values.
			if (ds.Tables[0].Rows.Count > 0)
			{
	            // A DBNull column gives false through the short-circuit. Otherwise
	            // Convert.ToBoolean decides, for example 1 gives true and 0 gives false.
	            v_fg_finalizado_operacao = ds.Tables[0].Rows[0]["fg_finalizado_operacao"] != System.DBNull.Value && Convert.ToBoolean(ds.Tables[0].Rows[0]["fg_finalizado_operacao"]);

	            v_ds_motivo_retrabalho = ds.Tables[0].Rows[0]["ds_motivo_retrabalho"] == System.DBNull.Value ? string.Empty : ds.Tables[0].Rows[0]["ds_motivo_retrabalho"].ToString();
			}

            // Read whether or not table 0 had rows, so the procedure must always return at least
            // three tables, or the indexer throws IndexOutOfRangeException.
            v_dt_interrupcao = ds.Tables[2];
		}

		public void GravaOperacoes(int Usuario, int TipoOperacao)
		{
			// The returned DataSet is discarded; only the side effect of the procedure matters
			// here.
			SqlHelper.ExecuteDataset(v_connectionstring, c_pr_grava_ordem_producao_item_estrutura_procedimento_operacao, clsBase.MinValueToNull(new object[] { GerarXml(), Usuario, TipoOperacao }));
		}

		public DataTable ConsultaTerceirizacoes(int cd_ordem_producao_item_estrutura_procedimento)
		{
			// Uses only the argument, not the loaded fields, and returns just the first result
			// table.
			DataSet ds = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_ordem_producao_item_mod_fabrica_terceirizacao_seleciona, clsBase.MinValueToNull(new object[] { cd_ordem_producao_item_estrutura_procedimento }));
			return ds.Tables[0];
		}

        #endregion
    }
}
