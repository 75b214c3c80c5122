/*
 * Holds one row of PIS and COFINS tax situation data for a product under a fiscal operation, built
 * either empty or from a DataRow, and writes it out as XML. The DataRow constructor fills every
 * field through the inherited CarregaDataRowInt and CarregaDataRowString loaders, and GeraXml
 * emits those fields as attributes of a single element.
 */
using System;
using System.Data;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using lormero.Negocio.Interfaces;





namespace lormero.Negocio
{
	public class clsOperacaoFiscalExcecaoProdutoPisCofins : clsBase, IclsOperacaoFiscalExcecaoProdutoPisCofins
	{
		#region Variáveis Locais...
		protected int v_cd_operacao_fiscal;
		protected int v_cd_produto;
		protected int v_cd_situacao_tributaria_pis;
		protected string v_nr_situacao_tributaria_pis;
		protected string v_ds_situacao_tributaria_pis;

		protected int v_cd_situacao_tributaria_cofins;
		protected string v_nr_situacao_tributaria_cofins;
		protected string v_ds_situacao_tributaria_cofins;
		#endregion

		#region propertys...
		public int CodigoOperacaoFiscal
		{
			set { v_cd_operacao_fiscal = value; }
			get { return v_cd_operacao_fiscal; }
		}
		public int CodigoProduto
		{
			set { v_cd_produto = value; }
			get { return v_cd_produto; }
		}


		public int CodigoSituacaoTributariaPis
		{
			set { v_cd_situacao_tributaria_pis = value; }
			get { return v_cd_situacao_tributaria_pis; }
		}
		/// <summary>
		/// Number and description have getters only, so they are filled solely by Carregar; a
		/// default-constructed instance keeps them as empty strings.
		/// </summary>
		public string NumeroSituacaoTributariaPis
		{
			get { return v_nr_situacao_tributaria_pis; }
		}


		public string DescricaoSituacaoTributariaPis
		{
			get { return v_ds_situacao_tributaria_pis; }
		}

		public int CodigoSituacaoTributariaCofins
		{
			set { v_cd_situacao_tributaria_cofins = value; }
			get { return v_cd_situacao_tributaria_cofins; }
		}

		public string NumeroSituacaoTributariaCofins
		{
			get { return v_nr_situacao_tributaria_cofins; }
		}

		public string DescricaoSituacaoTributariaCofins
		{
			get { return v_ds_situacao_tributaria_cofins; }
		}
		#endregion

		#region construtores..

		/// <summary>
		/// Gives every code Int32.MinValue and every string an empty value, so an instance made
		/// this way holds no nulls and its codes stay at Int32.MinValue until assigned.
		/// </summary>
		public clsOperacaoFiscalExcecaoProdutoPisCofins() : base()
		{
			v_cd_operacao_fiscal = Int32.MinValue;
			v_cd_produto = Int32.MinValue;
			v_cd_situacao_tributaria_pis = Int32.MinValue;
			v_nr_situacao_tributaria_pis = string.Empty;
			v_ds_situacao_tributaria_pis = string.Empty;
			v_cd_situacao_tributaria_cofins = Int32.MinValue;
			v_nr_situacao_tributaria_cofins = string.Empty;
			v_ds_situacao_tributaria_cofins = string.Empty;
		}
		/// <summary>
		/// Reads the same eight columns that Carregar names. What a missing or null column yields
		/// depends on the inherited loader methods.
		/// </summary>
		public clsOperacaoFiscalExcecaoProdutoPisCofins(DataRow dr) : base()
		{
			Carregar(dr);
		}

		#endregion

		#region public methods...
		/// <summary>
		/// Writes one excecao_pis_cofins_produto element and closes it, so the writer must be at a
		/// point where an element can start, and the caller still owns the surrounding document.
		/// For each tax the attribute order is code, description, number.
		/// </summary>
		public void GeraXml(XmlWriter writer)
		{
			writer.WriteStartElement("excecao_pis_cofins_produto");
			clsUtil.EscreverAtributo(writer, "cd_operacao_fiscal", v_cd_operacao_fiscal);
			clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
			clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria_pis", v_cd_situacao_tributaria_pis);
			clsUtil.EscreverAtributo(writer, "ds_situacao_tributaria_pis", v_ds_situacao_tributaria_pis);
			clsUtil.EscreverAtributo(writer, "nr_situacao_tributaria_pis", v_nr_situacao_tributaria_pis);
			clsUtil.EscreverAtributo(writer, "cd_situacao_tributaria_cofins", v_cd_situacao_tributaria_cofins);
			clsUtil.EscreverAtributo(writer, "ds_situacao_tributaria_cofins", v_ds_situacao_tributaria_cofins);
			clsUtil.EscreverAtributo(writer, "nr_situacao_tributaria_cofins", v_nr_situacao_tributaria_cofins);
			writer.WriteEndElement();
		}

		#endregion

		#region private/protected methods..

		private void Carregar(DataRow dr)
		{
			v_cd_operacao_fiscal = CarregaDataRowInt(dr, "cd_operacao_fiscal");
			v_cd_produto = CarregaDataRowInt(dr, "cd_produto");
			v_cd_situacao_tributaria_pis = CarregaDataRowInt(dr, "cd_situacao_tributaria_pis");
			v_nr_situacao_tributaria_pis = CarregaDataRowString(dr, "nr_situacao_tributaria_pis");
			v_ds_situacao_tributaria_pis = CarregaDataRowString(dr, "ds_situacao_tributaria_pis");
			v_cd_situacao_tributaria_cofins = CarregaDataRowInt(dr, "cd_situacao_tributaria_cofins");
			v_nr_situacao_tributaria_cofins = CarregaDataRowString(dr, "nr_situacao_tributaria_cofins");
			v_ds_situacao_tributaria_cofins = CarregaDataRowString(dr, "ds_situacao_tributaria_cofins");
		}


		#endregion

	}
}
