/*
 * Holds nineteen values describing one entry and its reconciliation state, serializes them as a
 * single XML element, and can run one stored procedure that sends the admin company code together
 * with the entry's key. Fields are filled through the properties, then GerarXml writes every field
 * as an attribute through clsUtil.EscreverAtributo, so the element carries all nineteen
 * attributes, the read-only ones included. The connection string and CodigoEmpresaAdmin come from
 * clsBase.
 */
using System;
using System.Data.SqlClient;

using lormero.AcessoDados;
using System.Xml;

namespace lormero.Negocio
{
	public class clsConciliacaoExtratoDetalhe : clsBase
	{
		#region Atributos

		private string v_ind_natureza_lancamento;
		private string v_ind_tipo_complemento;
		private string v_ind_isencao_cpmf;
		private DateTime v_dt_contabil;
		private DateTime v_dt_lancamento;
		private decimal v_vlr_lancamento;
		private string v_ind_tipo_lancamento;
		private int v_ind_categoria_lancamento;
		private string v_ds_codigo_historico;
		private string v_ds_historico;
		private string v_ds_complemento_historico;
		private string v_nr_documento;
		private DateTime v_dt_conciliacao;
		private int v_cd_usuario_conciliacao;
		private int v_cd_conta_pagar_parcela;
		private int v_cd_conta_receber_parcela;
		private bool v_fg_conciliado;
		private int v_ind_tipo_conciliacao;
		private int v_cd_conciliacao_financeira_detalhe;

		#endregion

		#region Propriedades

		public int CodigoConciliacaoFinanceiraDetalhe
		{
			get { return v_cd_conciliacao_financeira_detalhe; }
			set { v_cd_conciliacao_financeira_detalhe = value; }
		}

		public int CodigoTipoConciliacao
		{
			get { return v_ind_tipo_conciliacao; }
			set { v_ind_tipo_conciliacao = value; }
		}

		public string NaturezaLancamento
		{
			get { return v_ind_natureza_lancamento; }
			set { v_ind_natureza_lancamento = value; }
		}
		public string TipoComplemento
		{
			get { return v_ind_tipo_complemento; }
			set { v_ind_tipo_complemento = value; }
		}
		public string IsencaoCPMF
		{
			get { return v_ind_isencao_cpmf; }
			set { v_ind_isencao_cpmf = value; }
		}
		public DateTime DataContabil
		{
			get { return v_dt_contabil; }
			set { v_dt_contabil = value; }
		}
		public DateTime DataLancamento
		{
			get { return v_dt_lancamento; }
			set { v_dt_lancamento = value; }
		}
		public decimal ValorLancamento
		{
			get { return v_vlr_lancamento; }
			set { v_vlr_lancamento = value; }
		}
		public string TipoLancamento
		{
			get { return v_ind_tipo_lancamento; }
			set { v_ind_tipo_lancamento = value; }
		}
		public int CategoriaLancamento
		{
			get { return v_ind_categoria_lancamento; }
			set { v_ind_categoria_lancamento = value; }
		}
		public string CodigoHistorico
		{
			get { return v_ds_codigo_historico; }
			set { v_ds_codigo_historico = value; }
		}
		public string Historico
		{
			get { return v_ds_historico; }
			set { v_ds_historico = value; }
		}
		public string ComplementoHistorico
		{
			get { return v_ds_complemento_historico; }
			set { v_ds_complemento_historico = value; }
		}
		public string NumeroDocumento
		{
			get { return v_nr_documento; }
			set { v_nr_documento = value; }
		}
		/// <summary>
		/// No setter: DataConciliacao, CodigoUsuarioConciliacao and LancamentoConciliado keep their
		/// constructor values within this class, and those are the values GerarXml writes for them.
		/// </summary>
		public DateTime DataConciliacao
		{
			get { return v_dt_conciliacao; }
		}
		public int CodigoUsuarioConciliacao
		{
			get { return v_cd_usuario_conciliacao; }
		}
		public int CodigoContaReceberParcela
		{
			get { return v_cd_conta_receber_parcela; }
			set { v_cd_conta_receber_parcela = value; }
		}
		public int CodigoContaPagarParcela
		{
			get { return v_cd_conta_pagar_parcela; }
			set { v_cd_conta_pagar_parcela = value; }
		}
		public bool LancamentoConciliado
		{
			get { return v_fg_conciliado; }
		}
		#endregion
		#region construtor
		/// <summary>
		/// Strings start empty, dates at DateTime.MinValue, numbers at their MinValue and the flag
		/// at false, so unset fields reach GerarXml as these sentinels rather than as 0.
		/// </summary>
		public clsConciliacaoExtratoDetalhe()
		{
			v_ind_natureza_lancamento = string.Empty;
			v_ind_tipo_complemento = string.Empty;
			v_ind_isencao_cpmf = string.Empty;
			v_dt_contabil = DateTime.MinValue;
			v_dt_lancamento = DateTime.MinValue;
			// decimal.MinValue rather than 0, so an unset amount can be told apart from a real
			// zero amount.
			v_vlr_lancamento = decimal.MinValue;
			v_ind_tipo_lancamento = string.Empty;
			v_ind_categoria_lancamento = int.MinValue;
			v_ds_codigo_historico = string.Empty;
			v_ds_historico = string.Empty;
			v_ds_complemento_historico = string.Empty;
			v_nr_documento = string.Empty;
			v_dt_conciliacao = DateTime.MinValue;
			v_cd_usuario_conciliacao = int.MinValue;
			v_cd_conta_pagar_parcela = int.MinValue;
			v_cd_conta_receber_parcela = int.MinValue;
			v_fg_conciliado = false;
			// The only non-sentinel default: a caller that never sets CodigoTipoConciliacao writes
			// 3 into ind_tipo_conciliacao.
			v_ind_tipo_conciliacao = 3;
			v_cd_conciliacao_financeira_detalhe = int.MinValue;
		} 
		#endregion

		/// <summary>
		/// Writes one self-contained dado_conciliacao_detalhe element on a writer the caller owns
		/// and keeps open, so it can be called once per entry inside a parent element; the writer
		/// must be at a position where an element is allowed.
		/// </summary>
		public void GerarXml(XmlWriter writer)
		{
			writer.WriteStartElement("dado_conciliacao_detalhe");

			// Attribute names are the field names without the v_ prefix; any reader of this XML
			// matches on them, so renaming one changes the output format.
			clsUtil.EscreverAtributo(writer, "cd_conciliacao_financeira_detalhe", v_cd_conciliacao_financeira_detalhe);
			clsUtil.EscreverAtributo(writer, "ind_natureza_lancamento", v_ind_natureza_lancamento);
			clsUtil.EscreverAtributo(writer, "ind_tipo_complemento", v_ind_tipo_complemento);
			clsUtil.EscreverAtributo(writer, "ind_isencao_cpmf", v_ind_isencao_cpmf);
			clsUtil.EscreverAtributo(writer, "dt_contabil", v_dt_contabil);
			clsUtil.EscreverAtributo(writer, "dt_lancamento", v_dt_lancamento);
			clsUtil.EscreverAtributo(writer, "vlr_lancamento", v_vlr_lancamento);
			clsUtil.EscreverAtributo(writer, "ind_tipo_lancamento", v_ind_tipo_lancamento);
			clsUtil.EscreverAtributo(writer, "ind_categoria_lancamento", v_ind_categoria_lancamento);
			clsUtil.EscreverAtributo(writer, "ds_codigo_historico", v_ds_codigo_historico);
			clsUtil.EscreverAtributo(writer, "ds_historico", v_ds_historico);
			clsUtil.EscreverAtributo(writer, "ds_complemento_historico", v_ds_complemento_historico);
			clsUtil.EscreverAtributo(writer, "nr_documento", v_nr_documento);
			clsUtil.EscreverAtributo(writer, "dt_conciliacao", v_dt_conciliacao);
			clsUtil.EscreverAtributo(writer, "cd_usuario_conciliacao", v_cd_usuario_conciliacao);
			clsUtil.EscreverAtributo(writer, "cd_conta_pagar_parcela", v_cd_conta_pagar_parcela);
			clsUtil.EscreverAtributo(writer, "cd_conta_receber_parcela", v_cd_conta_receber_parcela);
			clsUtil.EscreverAtributo(writer, "fg_conciliado", v_fg_conciliado);
			clsUtil.EscreverAtributo(writer, "ind_tipo_conciliacao", v_ind_tipo_conciliacao);

			// Closes only the element opened above; the writer itself is neither flushed nor
			// closed.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Runs pr_conciliacao_atualiza_codigo_empresa with CodigoEmpresaAdmin and this entry's
		/// key; SqlHelper's object-array overload assigns values by position, so this order must
		/// match the procedure's parameter order, and the key must be set first.
		/// </summary>
		public void AtualizaCodigoEmpresa()
		{
			
			SqlHelper.ExecuteNonQuery(v_connectionstring, "pr_conciliacao_atualiza_codigo_empresa", new object[]{CodigoEmpresaAdmin, v_cd_conciliacao_financeira_detalhe});
		}
	}
}
