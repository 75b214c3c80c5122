/*
 * Holds either a header record or an item record, loaded from a DataRow and written back out as
 * XML attributes. The two-row constructor picks the mode: with no second row, Carregar reads the
 * header columns from the first. Otherwise CarregarProduto reads the item columns from the second,
 * and the first is never touched. GerarXml writes the header fields into a dado_adicao element;
 * GerarXmlProduto writes the item fields into dado_adicao_item. Fields a mode does not load keep
 * the MinValue, empty-string or false defaults set by the parameterless constructor.
 */
using lormero.Negocio.Interfaces;
using System;
using System.Data;
using System.Xml;

namespace lormero.Negocio {
	/// <summary>
	/// Row reading goes through the static clsBase.CarregaDataRow* helpers and XML writing through
	/// clsUtil.EscreverAtributo.
	/// </summary>
	public class clsDIAdicao : clsBase, IclsDIAdicao {

		/// <summary>
		/// The fields before the item group belong to header mode, read by Carregar and written by
		/// GerarXml. v_cd_di is the only field both modes load.
		/// </summary>
		private int v_cd_di;
		private int v_cd_adicao_di;
		private int v_nr_adicao;
		private int v_nr_seq_adicao;
		private string v_nr_codigo_fabricante;
		private int v_ind_incoterms;
		protected decimal v_nr_quantidade;
		// DADOS ADIÇÃO ITEM
		private int v_cd_di_adicao_item;
		private int v_nr_adicao_item;
		private int v_cd_item;
		private string v_nr_codigo_item;
		private string v_ds_item;
		protected decimal v_nr_quantidade_item;
		protected decimal v_vlr_unitario_item;
        protected decimal v_vlr_unitario_euro;
        protected decimal v_vlr_peso_item;
		private bool v_fg_produto;
		private int v_cd_ncm;
		private string v_ds_unidade_medida;
		private string v_nr_lote;
		private DateTime v_dt_fabricacao;
		private DateTime v_dt_validade;
		/// <summary>
		/// From here on, the item fields are optional: CarregarProduto sets them only when the
		/// row's table has the matching column.
		/// </summary>
		private int v_nr_item_duimp;
		private decimal v_vlr_aduaneiro;
		private string v_cd_fundamento_legal;
		private string v_ds_incoterm;
		private decimal v_vlr_frete_item;
		private decimal v_vlr_seguro_item;
		private decimal v_vlr_ii;
		private decimal v_vlr_ipi;
		private decimal v_vlr_pis;
		private decimal v_vlr_cofins;

		/// <summary>
		/// Incoterms (an int from ind_incoterms) and Incoterm (a string from ds_incoterm) are
		/// separate values. The first is filled only in header mode, the second only in item mode.
		/// </summary>
		public int Incoterms {
			get { return v_ind_incoterms; }
			set { v_ind_incoterms = value; }
		}

		/// <summary>
		/// QtdeAdicao and QtdeAdicaoItem both come from a column named nr_quantidade, read in
		/// different modes.
		/// </summary>
		public decimal QtdeAdicao {
			get { return v_nr_quantidade; }
			set { v_nr_quantidade = value; }
		}

		public int IDDI {
			get { return v_cd_di; }
			set { v_cd_di = value; }
		}

		/// <summary>
		/// Loaded from column cd_di_adicao but written to XML under the name cd_adicao_di.
		/// </summary>
		public int CodigoAdicaoDI {
			get { return v_cd_adicao_di; }
			set { v_cd_adicao_di = value; }
		}

		/// <summary>
		/// NumeroAdicao (header mode) and NumeroAdicaoItem (item mode) are both read from the
		/// nr_adicao column.
		/// </summary>
		public int NumeroAdicao {
			get { return v_nr_adicao; }
			set { v_nr_adicao = value; }
		}

		public int NumeroSequenciaAdicao {
			get { return v_nr_seq_adicao; }
			set { v_nr_seq_adicao = value; }
		}

		public string CodigoFabricante {
			get { return v_nr_codigo_fabricante; }
			set { v_nr_codigo_fabricante = value; }
		}

		public int CodigoAdicaoDIItem {
			get { return v_cd_di_adicao_item; }
			set { v_cd_di_adicao_item = value; }
		}

		public int NumeroAdicaoItem {
			get { return v_nr_adicao_item; }
			set { v_nr_adicao_item = value; }
		}

		public int CodigoItem {
			get { return v_cd_item; }
			set { v_cd_item = value; }
		}

		public decimal QtdeAdicaoItem {
			get { return v_nr_quantidade_item; }
			set { v_nr_quantidade_item = value; }
		}
		public decimal ValorUnitarioItem {
			get { return v_vlr_unitario_item; }
			set { v_vlr_unitario_item = value; }
		}
		public decimal ValorUnitarioItemEuro {
			get { return v_vlr_unitario_euro; }
			set { v_vlr_unitario_euro = value; }
		}
		public decimal PesoItem {
			get { return v_vlr_peso_item; }
			set { v_vlr_peso_item = value; }
		}

		public string NumeroCodigoItem {
			get { return v_nr_codigo_item; }
			set { v_nr_codigo_item = value; }
		}

		public string DescricaoItem {
			get { return v_ds_item; }
			set { v_ds_item = value; }
		}

		public bool FlagProduto {
			get { return v_fg_produto; }
			set { v_fg_produto = value; }
		}

		public int CodigoNcm {
			get { return v_cd_ncm; }
			set { v_cd_ncm = value; }
		}

		public string UnidadeMedida {
			get { return v_ds_unidade_medida; }
			set { v_ds_unidade_medida = value; }
		}

		public string Lote {
			get { return v_nr_lote; }
			set { v_nr_lote = value; }
		}

		public DateTime DataFabricacao {
			get { return v_dt_fabricacao; }
			set { v_dt_fabricacao = value; }
		}

		public DateTime DataValidade {
			get { return v_dt_validade; }
			set { v_dt_validade = value; }
		}

		public int NumeroItemDUIMP {
			get { return v_nr_item_duimp; }
			set { v_nr_item_duimp = value; }
		}

		public decimal ValorAduaneiro {
			get { return v_vlr_aduaneiro; }
			set { v_vlr_aduaneiro = value; }
		}

		public string FundamentoLegal {
			get { return v_cd_fundamento_legal; }
			set { v_cd_fundamento_legal = value; }
		}

		public string Incoterm {
			get { return v_ds_incoterm; }
			set { v_ds_incoterm = value; }
		}

		public decimal FreteItem {
			get { return v_vlr_frete_item; }
			set { v_vlr_frete_item = value; }
		}

		public decimal SeguroItem {
			get { return v_vlr_seguro_item; }
			set { v_vlr_seguro_item = value; }
		}

		public decimal ValorII {
			get { return v_vlr_ii; }
			set { v_vlr_ii = value; }
		}

		public decimal ValorIPI {
			get { return v_vlr_ipi; }
			set { v_vlr_ipi = value; }
		}

		public decimal ValorPIS {
			get { return v_vlr_pis; }
			set { v_vlr_pis = value; }
		}

		public decimal ValorCOFINS {
			get { return v_vlr_cofins; }
			set { v_vlr_cofins = value; }
		}

		/// <summary>
		/// Numbers start at int.MinValue or Decimal.MinValue, dates at DateTime.MinValue and
		/// strings at string.Empty. A field never loaded can therefore be told from a loaded zero
		/// by comparing with MinValue. FlagProduto starts at false, so an unloaded flag looks the
		/// same as a loaded false.
		/// </summary>
		public clsDIAdicao() {
			v_cd_di = int.MinValue;
			v_cd_adicao_di = int.MinValue;
			v_nr_adicao = int.MinValue;
			v_nr_seq_adicao = int.MinValue;
			v_nr_codigo_fabricante = string.Empty;
			v_nr_quantidade = Decimal.MinValue;
			v_cd_di_adicao_item = int.MinValue;
			v_nr_adicao_item = int.MinValue;
			v_cd_item = int.MinValue;
			v_ds_item = string.Empty;
			v_nr_codigo_item = string.Empty;
			v_nr_quantidade_item = Decimal.MinValue;
			v_vlr_unitario_item = Decimal.MinValue;
			v_vlr_unitario_euro = Decimal.MinValue;
			v_vlr_peso_item = Decimal.MinValue;
			v_fg_produto = false;
			v_cd_ncm = int.MinValue;
			v_ds_unidade_medida = string.Empty;
			v_ind_incoterms = int.MinValue;
			v_nr_lote = string.Empty;
			// Chained assignment gives both dates DateTime.MinValue.
			v_dt_fabricacao = v_dt_validade = DateTime.MinValue;
			v_nr_item_duimp = int.MinValue;
			v_vlr_aduaneiro = Decimal.MinValue;
			v_cd_fundamento_legal = string.Empty;
			v_ds_incoterm = string.Empty;
			v_vlr_frete_item = Decimal.MinValue;
			v_vlr_seguro_item = Decimal.MinValue;
			v_vlr_ii = Decimal.MinValue;
			v_vlr_ipi = Decimal.MinValue;
			v_vlr_pis = Decimal.MinValue;
			v_vlr_cofins = Decimal.MinValue;
		}

		/// <summary>
		/// The this() call runs first, so every default is in place before loading. For example,
		/// new clsDIAdicao(row, null) loads header fields only, while new clsDIAdicao(x, row) loads
		/// item fields from row and ignores x.
		/// </summary>
		public clsDIAdicao(DataRow dr1, DataRow dr2) : this() {
			if(dr2 == null) {
				Carregar(dr1);
				return;
			}
			CarregarProduto(dr2);
		}

		/// <summary>
		/// Values go unchanged to clsUtil.EscreverAtributo, so any handling of the MinValue or
		/// empty defaults is left to that helper.
		/// </summary>
		public void GerarXml(XmlWriter writer) {
			writer.WriteStartElement("dado_adicao");
			clsUtil.EscreverAtributo(writer, "cd_di", v_cd_di);
			clsUtil.EscreverAtributo(writer, "cd_adicao_di", v_cd_adicao_di);
			clsUtil.EscreverAtributo(writer, "nr_adicao", v_nr_adicao);
			clsUtil.EscreverAtributo(writer, "nr_seq_adicao", v_nr_seq_adicao);
			clsUtil.EscreverAtributo(writer, "nr_codigo_fabricante", v_nr_codigo_fabricante);
			clsUtil.EscreverAtributo(writer, "ind_incoterms", v_ind_incoterms);
			clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
			writer.WriteEndElement();
		}

		/// <summary>
		/// These seven reads have no column-existence check, unlike the optional block in
		/// CarregarProduto.
		/// </summary>
		private void Carregar(DataRow dr) {
			v_cd_di = clsBase.CarregaDataRowInt(dr, "cd_di");
			v_cd_adicao_di = clsBase.CarregaDataRowInt(dr, "cd_di_adicao");
			v_nr_adicao = clsBase.CarregaDataRowInt(dr, "nr_adicao");
			v_nr_seq_adicao = clsBase.CarregaDataRowInt(dr, "nr_seq_adicao");
			v_nr_codigo_fabricante = clsBase.CarregaDataRowString(dr, "nr_codigo_fabricante");
			v_ind_incoterms = clsBase.CarregaDataRowInt(dr, "ind_incoterms");
			v_nr_quantidade = clsBase.CarregaDataRowDecimal(dr, "nr_quantidade");
		}

		/// <summary>
		/// The first sixteen reads are unguarded; the ten after them depend on the table schema.
		/// </summary>
		private void CarregarProduto(DataRow dr) {
			v_cd_di = clsBase.CarregaDataRowInt(dr, "cd_di");
			v_cd_di_adicao_item = clsBase.CarregaDataRowInt(dr, "cd_di_adicao_item");
			v_nr_adicao_item = clsBase.CarregaDataRowInt(dr, "nr_adicao");
			v_cd_item = clsBase.CarregaDataRowInt(dr, "cd_item");
			v_nr_codigo_item = clsBase.CarregaDataRowString(dr, "nr_codigo_item");
			v_ds_item = clsBase.CarregaDataRowString(dr, "ds_item");
			v_nr_quantidade_item = clsBase.CarregaDataRowDecimal(dr, "nr_quantidade");
			v_vlr_unitario_item = clsBase.CarregaDataRowDecimal(dr, "vlr_unitario");
			v_vlr_unitario_euro = clsBase.CarregaDataRowDecimal(dr, "vlr_unitario_euro");
			v_vlr_peso_item = clsBase.CarregaDataRowDecimal(dr, "vlr_peso");
			v_fg_produto = clsBase.CarregaDataRowBoolean(dr, "fg_produto");
			v_cd_ncm = clsBase.CarregaDataRowInt(dr, "cd_ncm");
			v_ds_unidade_medida = clsBase.CarregaDataRowString(dr, "ds_unidade_medida");
			v_nr_lote = clsBase.CarregaDataRowString(dr, "nr_lote");
			v_dt_fabricacao = clsBase.CarregaDataRowDateTime(dr, "dt_fabricacao");
			v_dt_validade = clsBase.CarregaDataRowDateTime(dr, "dt_validade");

			// Columns.Contains tests the table's schema, not the row's value. A query without,
			// say, vlr_ii leaves ValorII at Decimal.MinValue instead of failing.
			if(dr.Table.Columns.Contains("nr_item_duimp")) {
				v_nr_item_duimp = clsBase.CarregaDataRowInt(dr, "nr_item_duimp");
			}
			if(dr.Table.Columns.Contains("vlr_aduaneiro")) {
				v_vlr_aduaneiro = clsBase.CarregaDataRowDecimal(dr, "vlr_aduaneiro");
			}
			if(dr.Table.Columns.Contains("cd_fundamento_legal")) {
				v_cd_fundamento_legal = clsBase.CarregaDataRowString(dr, "cd_fundamento_legal");
			}
			if(dr.Table.Columns.Contains("ds_incoterm")) {
				v_ds_incoterm = clsBase.CarregaDataRowString(dr, "ds_incoterm");
			}
			if(dr.Table.Columns.Contains("vlr_frete_item")) {
				v_vlr_frete_item = clsBase.CarregaDataRowDecimal(dr, "vlr_frete_item");
			}
			if(dr.Table.Columns.Contains("vlr_seguro_item")) {
				v_vlr_seguro_item = clsBase.CarregaDataRowDecimal(dr, "vlr_seguro_item");
			}
			if(dr.Table.Columns.Contains("vlr_ii")) {
				v_vlr_ii = clsBase.CarregaDataRowDecimal(dr, "vlr_ii");
			}
			if(dr.Table.Columns.Contains("vlr_ipi")) {
				v_vlr_ipi = clsBase.CarregaDataRowDecimal(dr, "vlr_ipi");
			}
			if(dr.Table.Columns.Contains("vlr_pis")) {
				v_vlr_pis = clsBase.CarregaDataRowDecimal(dr, "vlr_pis");
			}
			if(dr.Table.Columns.Contains("vlr_cofins")) {
				v_vlr_cofins = clsBase.CarregaDataRowDecimal(dr, "vlr_cofins");
			}
		}

		/// <summary>
		/// Each attribute name equals the column CarregarProduto read the value from. So nr_adicao
		/// carries NumeroAdicaoItem and nr_quantidade carries QtdeAdicaoItem.
		/// </summary>
		public void GerarXmlProduto(XmlWriter writer) {
			writer.WriteStartElement("dado_adicao_item");
			clsUtil.EscreverAtributo(writer, "cd_di", v_cd_di);
			clsUtil.EscreverAtributo(writer, "nr_adicao", v_nr_adicao_item);
			clsUtil.EscreverAtributo(writer, "cd_item", v_cd_item);
			clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade_item);
			clsUtil.EscreverAtributo(writer, "vlr_unitario", v_vlr_unitario_item);
			clsUtil.EscreverAtributo(writer, "vlr_unitario_euro", v_vlr_unitario_euro);
			clsUtil.EscreverAtributo(writer, "vlr_peso", v_vlr_peso_item);
			clsUtil.EscreverAtributo(writer, "fg_produto", v_fg_produto);
			clsUtil.EscreverAtributo(writer, "cd_ncm", v_cd_ncm);
			clsUtil.EscreverAtributo(writer, "nr_lote", v_nr_lote);
			clsUtil.EscreverAtributo(writer, "dt_fabricacao", v_dt_fabricacao);
			clsUtil.EscreverAtributo(writer, "dt_validade", v_dt_validade);
			// The optional fields are written whether or not their columns existed, so an absent
			// column yields the constructor default here.
			clsUtil.EscreverAtributo(writer, "nr_item_duimp", v_nr_item_duimp);
			clsUtil.EscreverAtributo(writer, "vlr_aduaneiro", v_vlr_aduaneiro);
			clsUtil.EscreverAtributo(writer, "cd_fundamento_legal", v_cd_fundamento_legal);
			clsUtil.EscreverAtributo(writer, "ds_incoterm", v_ds_incoterm);
			clsUtil.EscreverAtributo(writer, "vlr_frete_item", v_vlr_frete_item);
			clsUtil.EscreverAtributo(writer, "vlr_seguro_item", v_vlr_seguro_item);
			clsUtil.EscreverAtributo(writer, "vlr_ii", v_vlr_ii);
			clsUtil.EscreverAtributo(writer, "vlr_ipi", v_vlr_ipi);
			clsUtil.EscreverAtributo(writer, "vlr_pis", v_vlr_pis);
			clsUtil.EscreverAtributo(writer, "vlr_cofins", v_vlr_cofins);
			writer.WriteEndElement();
		}

	}
}
