/*
 * Represents one product item of a service quote: the quote code, value, unit value, quantity,
 * approval dates and flag, PO and site text, service descriptions, and the product itself. Both
 * constructors first reset every field through InicializaVariaveis. The DataRow constructor then
 * overwrites them with Carregar, which also loads the product by its code when the row has one.
 * GerarXml writes the values as attributes of one element and nests the product's XML inside it.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Xml;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
	public class clsOrcamentoServicoProduto : clsBase, IclsOrcamentoServicoProduto
	{

        /// <summary>
        /// Replaceable through the Produto setter. GerarXml calls into it, so it must not be null
        /// when serializing.
        /// </summary>
        protected IclsProduto v_produto;
        protected int v_cd_orcamento;
        protected decimal v_vlr_produto;
        protected decimal v_vlr_unitario;
        protected decimal v_nr_quantidade;
        protected DateTime v_dt_aprovacao_item_servico;
        protected DateTime v_dt_aprovacao;
        protected Boolean v_fg_aprovado;
        protected string v_ds_site;
        protected string v_ds_po;
        protected string v_ds_item_po;
        protected string v_ds_servico;
        protected string v_ds_servico_item;
        
        public IclsProduto Produto
        {
            get { return v_produto; }
            set { v_produto = value; }
        }

        public Int32 CodigoOrcamento
        {
            get { return v_cd_orcamento; }
            set { v_cd_orcamento = value; }
        }

        public Decimal ValorProduto
        {
            get { return v_vlr_produto; }
            set { v_vlr_produto = value; }
        }

        public Decimal ValorUnitario
        {
            get { return v_vlr_unitario; }
            set { v_vlr_unitario = value; }
        }

        public Decimal Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }

        public Boolean ItemAprovado
        {
            get { return v_fg_aprovado; }
            set { v_fg_aprovado = value; }
        }

        public DateTime DataAprovacaoItemServico
        {
            get { return v_dt_aprovacao_item_servico; }
            set { v_dt_aprovacao_item_servico = value; }
        }

        public DateTime DataAprovacao
        {
            get { return v_dt_aprovacao; }
            set { v_dt_aprovacao = value; }
        }

        public String Site
        {
            get { return v_ds_site; }
            set { v_ds_site = value; }
        }
        public String PO
        {
            get { return v_ds_po; }
            set { v_ds_po = value; }
        }

        public String ItemPo
        {
            get { return v_ds_item_po; }
            set { v_ds_item_po = value; }
        }

        public String DescricaoServico
        {
            get { return v_ds_servico; }
            set { v_ds_servico = value; }
        }

        public String DescricaoServicoItem
        {
            get { return v_ds_servico_item; }
            set { v_ds_servico_item = value; }
        }

        /// <summary>
        /// Construtor vazio
        /// </summary>
        public clsOrcamentoServicoProduto()
		{
			InicializaVariaveis();
        }

        /// <summary>
        /// Resetting before loading matters here. When cd_produto is DBNull, Carregar leaves
        /// v_produto untouched, so the default product from InicializaVariaveis remains instead of
        /// null.
        /// </summary>
        public clsOrcamentoServicoProduto(DataRow dr)
        {
            InicializaVariaveis();
            Carregar(dr);
        }

        /// <summary>
        /// Sets numbers to MinValue, dates to DateTime.MinValue, text to empty and the flag to
        /// false. These are the values GerarXml receives until something sets them.
        /// </summary>
        private void InicializaVariaveis()
		{
            v_produto = (IclsProduto)newClsProduto();
            v_cd_orcamento = Int32.MinValue;
            v_vlr_produto = Decimal.MinValue;
            v_vlr_unitario = Decimal.MinValue;
            v_nr_quantidade = Decimal.MinValue;
            v_fg_aprovado = false;
            v_dt_aprovacao_item_servico = DateTime.MinValue;
            v_dt_aprovacao = DateTime.MinValue;
            v_ds_item_po = string.Empty;
            v_ds_po = string.Empty;
            v_ds_site =  string.Empty;
            v_ds_servico =  string.Empty;
            v_ds_servico_item =  string.Empty;
        }

        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_orcamento_produto");

            // The quote code is written as cd_orcamento, although Carregar reads it from the
            // cd_orcamento_servico column. The XML and the row therefore use different names for
            // the same value.
            clsUtil.EscreverAtributo(writer, "cd_orcamento", v_cd_orcamento);
            clsUtil.EscreverAtributo(writer, "vlr_produto", v_vlr_produto);
            clsUtil.EscreverAtributo(writer, "vlr_unitario", v_vlr_unitario);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "dt_aprovacao_item_servico", v_dt_aprovacao_item_servico);
            clsUtil.EscreverAtributo(writer, "dt_aprovacao", v_dt_aprovacao);
            clsUtil.EscreverAtributo(writer, "fg_aprovado", v_fg_aprovado);
            clsUtil.EscreverAtributo(writer, "ds_item_po", v_ds_item_po);
            clsUtil.EscreverAtributo(writer, "ds_po", v_ds_po);
            clsUtil.EscreverAtributo(writer, "ds_site", v_ds_site);
            clsUtil.EscreverAtributo(writer, "ds_servico", v_ds_servico);
            clsUtil.EscreverAtributo(writer, "ds_servico_item", v_ds_servico_item);
            
            // All attributes come first and the nested product last, because XmlWriter rejects
            // attributes once a child element has begun.
            v_produto.GerarXml(writer);

            writer.WriteEndElement();

        }

        /// <summary>
        /// Public and virtual, so it can also reload an existing instance. In that case every
        /// scalar field is overwritten, but the product is replaced only when the row has a
        /// cd_produto value; otherwise the previous product stays.
        /// </summary>
        public virtual void Carregar(DataRow dr)
        {

            if (dr["cd_produto"] != DBNull.Value)
            {
                // Builds an empty clsProduto and fills it through its own Carregar with the
                // product code, rather than from the columns of this row.
                clsProduto lProduto = new clsProduto();
                lProduto.Carregar(Convert.ToInt32(dr["cd_produto"]));
                v_produto = lProduto;
            }

            v_cd_orcamento = dr["cd_orcamento_servico"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dr["cd_orcamento_servico"]);
            v_vlr_produto = dr["vlr_produto"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_produto"]);
            v_vlr_unitario = dr["vlr_unitario"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_unitario"]);
            v_nr_quantidade = dr["nr_quantidade"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade"]);
            // Dates, the flag and text go through the base-class helpers, so their handling of
            // DBNull follows clsBase. The numeric columns above map DBNull to MinValue here.
            v_dt_aprovacao_item_servico = CarregaDataRowDateTime(dr, "dt_aprovacao_item_servico");
            v_dt_aprovacao = CarregaDataRowDateTime(dr, "dt_aprovacao");
            v_fg_aprovado = CarregaDataRowBoolean(dr,"fg_aprovado");
            v_ds_item_po = CarregaDataRowString(dr, "ds_item_po");
            v_ds_po =  CarregaDataRowString(dr, "ds_po");
            v_ds_site =  CarregaDataRowString(dr, "ds_site");
            v_ds_servico =  CarregaDataRowString(dr, "ds_servico");
            v_ds_servico_item =   CarregaDataRowString(dr, "ds_servico_item");
   
        }
        #region Clonando Objeto

        /// <summary>
        /// Returns a new empty clsProduto. InicializaVariaveis uses it to give every instance a
        /// product before any row is read.
        /// </summary>
        protected IclsProduto newClsProduto()
        {
            return new clsProduto();
        }

        /// <summary>
        /// This row-based factory is virtual, so a derived class can supply another IclsProduto
        /// type. Carregar here does not call it and loads the product by code instead.
        /// </summary>
        protected virtual IclsProduto newClsProduto(DataRow dr)
        {
            return new clsProduto(dr);
        }

        #endregion
    }
}
