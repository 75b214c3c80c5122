/*
 * Represents one product line of an orcamento as a set of fields that start with "not set"
 * markers, are filled from a DataRow and are written out as XML. Both constructors first run
 * InicializaVariaveis, which puts int.MinValue or Decimal.MinValue into most numeric fields and
 * string.Empty into text fields. The DataRow constructor then calls Carregar. Carregar always
 * overwrites the fields of its first block of columns, and fills the later fields only when the
 * table has their column. GerarXml emits the fields as attributes of a dado_orcamento_produto
 * element and then hands the writer to the contained product object. Every property is a plain
 * field accessor except ValorAdicional and PercDesconto, whose getters replace the marker with
 * zero in the field itself.
 */
using System;
using System.Data;
using System.Xml;

using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    /// <summary>
    /// Implements IclsOrcamentoProduto through the properties below; the clsBase helpers used in
    /// Carregar are called through the type name, so they are static members of the base class.
    /// </summary>
    public class clsOrcamentoProduto : clsBase, IclsOrcamentoProduto
    {
        #region Atributos

        /// <summary>
        /// Starts as a blank Segmento.Bebida.clsProduto, so GerarXml can call it even when no
        /// cd_produto was loaded; if a caller assigns null through Produto, GerarXml throws
        /// NullReferenceException at the product call.
        /// </summary>
        protected IclsProduto v_produto;
        /// <summary>
        /// Numeric fields use int.MinValue or Decimal.MinValue as the "no value" marker, set by
        /// InicializaVariaveis and by Carregar for DBNull cells, so a check for an unset code or
        /// amount must compare against MinValue, not zero.
        /// </summary>
        protected int v_cd_orcamento;
        protected Decimal v_vlr_produto;
        protected Decimal v_vlr_unitario;
        protected Decimal v_nr_quantidade;
        protected Decimal v_vlr_adicional;
        protected Decimal v_nr_perc_margem;
        protected Decimal v_vlr_custo;
        /// <summary>
        /// Of these three rates, only the IPI one has a property (AliquotaIPI); the PIS and COFINS
        /// rates are reached here only through Carregar and the nr_aliquota_pis and
        /// nr_aliquota_cofins attributes in GerarXml.
        /// </summary>
        protected Decimal v_nr_aliquota_ipi;
        protected Decimal v_nr_aliquota_pis;
        protected Decimal v_nr_aliquota_cofins;
        /// <summary>
        /// Not set by InicializaVariaveis, so it holds default(DateTime), which is
        /// DateTime.MinValue, until Carregar runs.
        /// </summary>
        protected DateTime v_dt_previsao_entrega;
        private Decimal v_nr_aliquota_icms;
        private Decimal v_nr_aliquota_icms_st;
        private Decimal v_vlr_ipi;
        /// <summary>
        /// v_vlr_pis and v_vlr_cofins are not in the chained reset in InicializaVariaveis, so they
        /// start at 0 rather than Decimal.MinValue; a zero here can mean either not loaded or a
        /// loaded zero.
        /// </summary>
        private Decimal v_vlr_pis;
        private Decimal v_vlr_cofins;
        private Decimal v_vlr_icms;
        private Decimal v_vlr_icms_st;
        protected string v_ds_produto;


        protected int v_cd_pedido_venda;
        protected int v_cd_ordem_servico;
        protected string v_nr_ordem_entrada;
        protected bool v_fg_aprovado;
        protected string v_nr_codigo_fornecedor;
        protected int v_cd_artigo;
        protected string v_ds_artigo;
        protected int v_cd_nomenclatura;
        protected string v_ds_nomenclatura;
        protected int v_cd_cores;
        protected string v_ds_cores;
        protected int v_cd_acabamento;
        protected string v_ds_acabamento;
        protected string v_nr_codigo_desenho;
        protected Decimal v_nr_perc_desconto;

        // campos adicionados devido a funcionalidade do formato de pedidos
        protected string v_ds_tag;
        protected string v_ds_descricao_adicional;

        /// <summary>
        /// Forecast fields, filled by Carregar only when the row's table has the matching column;
        /// PrevisaoIcms exposes the rate field v_nr_previsao_aliquota_icms alongside the three
        /// forecast amounts.
        /// </summary>
        protected Decimal v_vlr_previsao_ipi;
        protected Decimal v_vlr_previsao_pis;
        protected Decimal v_vlr_previsao_cofins;
        protected Decimal v_nr_previsao_aliquota_icms;

        /// <summary>
        /// Separate from v_nr_aliquota_ipi, v_nr_aliquota_pis and v_nr_aliquota_cofins: these load
        /// from the nr_ipi, nr_pis and nr_cofins columns and are written as their own attributes.
        /// </summary>
        protected Decimal v_nr_ipi;
        protected Decimal v_nr_pis;
        protected Decimal v_nr_cofins;

        /// <summary>
        /// Left out of InicializaVariaveis, so it stays 0 when the table has no
        /// nr_sequencia_digitacao column, while a DBNull cell in that column turns it into
        /// int.MinValue.
        /// </summary>
        protected int v_nr_sequencia_digitacao;

        /// <summary>
        /// These three codes are not reset either, so they read 0 when the table lacks their
        /// columns and int.MinValue when the cell holds DBNull.
        /// </summary>
        protected int v_cd_icms_origem_mercadoria_produto;//origem do produto no pedido
        protected int v_cd_marca_produto; // marca do produto no pedido.  
        protected int v_cd_pais_produto; // pais do produto no pedido. 
        #endregion

        #region Metodos Publicos

        #region Propriedades

        public Decimal ValorIcmsSt
        {
            get { return this.v_vlr_icms_st; }
            set { this.v_vlr_icms_st = value; }
        }

        /// <summary>
        /// Filled only when the table has a ds_produto column; GerarXml does not write it.
        /// </summary>
        public string DescricaoProduto
        {
            get { return v_ds_produto; }
            set { this.v_ds_produto = value; }
        }

        public Decimal ValorIcms
        {
            get { return this.v_vlr_icms; }
            set { this.v_vlr_icms = value; }
        }

        public Decimal ValorIpi
        {
            get { return this.v_vlr_ipi; }
            set { this.v_vlr_ipi = value; }
        }

        public Decimal ValorPis
        {
            get { return this.v_vlr_pis; }
            set { this.v_vlr_pis = value; }
        }

        public Decimal ValorCofins
        {
            get { return this.v_vlr_cofins; }
            set { this.v_vlr_cofins = value; }
        }

        public Decimal AliquotaIcmsST
        {
            get { return this.v_nr_aliquota_icms_st; }
            set { this.v_nr_aliquota_icms_st = value; }
        }

        public Decimal AliquotaIcms
        {
            get { return this.v_nr_aliquota_icms; }
            set { this.v_nr_aliquota_icms = value; }
        }

        /// <summary>
        /// Replacing the product changes what GerarXml nests inside the dado_orcamento_produto
        /// element.
        /// </summary>
        public IclsProduto Produto
        {
            get { return this.v_produto; }
            set { this.v_produto = value; }
        }

        public int CodigoOrcamento
        {
            get { return this.v_cd_orcamento; }
            set { this.v_cd_orcamento = value; }
        }

        public Decimal ValorProduto
        {
            get { return this.v_vlr_produto; }
            set { this.v_vlr_produto = value; }
        }

        public Decimal ValorUnitario
        {
            get { return this.v_vlr_unitario; }
            set { this.v_vlr_unitario = value; }
        }

        public Decimal Quantidade
        {
            get { return this.v_nr_quantidade; }
            set { this.v_nr_quantidade = value; }
        }

        /// <summary>
        /// Normalizes the marker on read by writing 0 back into the field. For example, a new
        /// object returns 0 here, and from then on GerarXml writes vlr_adicional as 0 instead of
        /// Decimal.MinValue.
        /// </summary>
        public Decimal ValorAdicional
        {
            get
            {
                if (this.v_vlr_adicional == Decimal.MinValue)
                {
                    this.v_vlr_adicional = (Decimal)0;
                }
                return this.v_vlr_adicional;
            }
            set { this.v_vlr_adicional = value; }
        }

        public Decimal Margem
        {
            get { return this.v_nr_perc_margem; }
            set { this.v_nr_perc_margem = value; }
        }

        public Decimal Custo
        {
            get { return this.v_vlr_custo; }
            set { this.v_vlr_custo = value; }
        }

        /// <summary>
        /// Backs v_nr_aliquota_ipi (column and attribute nr_aliquota_ipi); AliquotaIpi further down
        /// is a different property backed by v_nr_ipi.
        /// </summary>
        public Decimal AliquotaIPI
        {
            get { return this.v_nr_aliquota_ipi; }
            set { this.v_nr_aliquota_ipi = value; }
        }

        public DateTime PrevisaoEntrega
        {
            get { return this.v_dt_previsao_entrega; }
            set { this.v_dt_previsao_entrega = value; }
        }

        public int CodigoPedidoVenda
        {
            get { return this.v_cd_pedido_venda; }
            set { this.v_cd_pedido_venda = value; }
        }

        /// <summary>
        /// Loaded from the cd_ordem_producao column and not written by GerarXml.
        /// </summary>
        public int CodigoOrdemServico
        {
            get { return this.v_cd_ordem_servico; }
            set { this.v_cd_ordem_servico = value; }
        }

        /// <summary>
        /// Loaded from the nr_ordem_compra column; like CodigoPedidoVenda and CodigoOrdemServico,
        /// it is not part of the XML.
        /// </summary>
        public string NrOrdemEntrada
        {
            get { return this.v_nr_ordem_entrada; }
            set { this.v_nr_ordem_entrada = value; }
        }

        public bool ItemAprovado
        {
            get { return this.v_fg_aprovado; }
            set { this.v_fg_aprovado = value; }
        }

        public string NumeroCodigoFornecedor
        {
            get { return this.v_nr_codigo_fornecedor; }
            set { this.v_nr_codigo_fornecedor = value; }
        }

        public int CodigoArtigo
        {
            get { return this.v_cd_artigo; }
            set { this.v_cd_artigo = value; }
        }

        /// <summary>
        /// The descriptions of artigo, nomenclatura, cores and acabamento are loaded but not
        /// serialized; GerarXml writes only their codes.
        /// </summary>
        public string DescricaoArtigo
        {
            get { return this.v_ds_artigo; }
            set { this.v_ds_artigo = value; }
        }

        public int CodigoNomenclatura
        {
            get { return this.v_cd_nomenclatura; }
            set { this.v_cd_nomenclatura = value; }
        }

        public string DescricaoNomenclatura
        {
            get { return this.v_ds_nomenclatura; }
            set { this.v_ds_nomenclatura = value; }
        }

        public int CodigoCores
        {
            get { return this.v_cd_cores; }
            set { this.v_cd_cores = value; }
        }

        public string DescricaoCores
        {
            get { return this.v_ds_cores; }
            set { this.v_ds_cores = value; }
        }

        public int CodigoAcabamento
        {
            get { return this.v_cd_acabamento; }
            set { this.v_cd_acabamento = value; }
        }

        public string DescricaoAcabamento
        {
            get { return this.v_ds_acabamento; }
            set { this.v_ds_acabamento = value; }
        }

        public string CodigoDesenho
        {
            get { return this.v_nr_codigo_desenho; }
            set { this.v_nr_codigo_desenho = value; }
        }

        /// <summary>
        /// Same write-back as ValorAdicional: reading it once turns an unset Decimal.MinValue
        /// discount into a stored 0, which also changes what GerarXml writes for nr_perc_desconto.
        /// </summary>
        public Decimal PercDesconto
        {
            get
            {
                if (this.v_nr_perc_desconto == Decimal.MinValue)
                {
                    this.v_nr_perc_desconto = (Decimal)0;
                }
                return this.v_nr_perc_desconto;
            }
            set { this.v_nr_perc_desconto = value; }
        }

        public string Tag
        {
            get { return this.v_ds_tag; }
            set { this.v_ds_tag = value; }
        }

        public string DescricaoAdicional
        {
            get { return this.v_ds_descricao_adicional; }
            set { this.v_ds_descricao_adicional = value; }
        }

        /// <summary>
        /// Backs v_nr_ipi (column and attribute nr_ipi), not the v_nr_aliquota_ipi field behind
        /// AliquotaIPI; C# treats the two names as separate members because they differ in letter
        /// case.
        /// </summary>
        public Decimal AliquotaIpi
        {
            get { return this.v_nr_ipi; }
            set { this.v_nr_ipi = value; }
        }

        public Decimal PrevisaoIpi
        {
            get { return this.v_vlr_previsao_ipi; }
            set { this.v_vlr_previsao_ipi = value; }
        }

        public Decimal AliquotaPis
        {
            get { return this.v_nr_pis; }
            set { this.v_nr_pis = value; }
        }

        public Decimal PrevisaoPis
        {
            get { return this.v_vlr_previsao_pis; }
            set { this.v_vlr_previsao_pis = value; }
        }

        public Decimal AliquotaCofins
        {
            get { return this.v_nr_cofins; }
            set { this.v_nr_cofins = value; }
        }
        public Decimal PrevisaoCofins
        {
            get { return this.v_vlr_previsao_cofins; }
            set { this.v_vlr_previsao_cofins = value; }
        }
        /// <summary>
        /// Returns the field loaded from nr_previsao_aliquota_icms, a rate by its column name,
        /// while PrevisaoIpi, PrevisaoPis and PrevisaoCofins return forecast amounts.
        /// </summary>
        public Decimal PrevisaoIcms
        {
            get { return this.v_nr_previsao_aliquota_icms; }
            set { this.v_nr_previsao_aliquota_icms = value; }
        }
        public int SequenciaDigitacao
        {
            get { return this.v_nr_sequencia_digitacao; }
            set { this.v_nr_sequencia_digitacao = value; }
        }

        public int OrigemProdutoOrcamento
        {
            get { return this.v_cd_icms_origem_mercadoria_produto; }
            set { this.v_cd_icms_origem_mercadoria_produto = value; }
        }

        public int MarcaProduto
        {
            get { return this.v_cd_marca_produto; }
            set { this.v_cd_marca_produto = value; }
        }

        public int PaisProduto
        {
            get { return this.v_cd_pais_produto; }
            set { this.v_cd_pais_produto = value; }
        }

        #endregion

        #region Construtores
        /// <summary>
        /// Produces an object whose fields carry the markers from InicializaVariaveis, ready for
        /// callers to fill through the properties.
        /// </summary>
        public clsOrcamentoProduto()
        {
            this.InicializaVariaveis();
        }
        /// <summary>
        /// Carregar is virtual and runs from this constructor, so an override in a derived class
        /// executes before that class's own constructor body has initialized its fields.
        /// </summary>
        public clsOrcamentoProduto(DataRow dr)
        {
            this.InicializaVariaveis();

            this.Carregar(dr);
        }
        /// <summary>
        /// Sets the markers that Carregar and callers rely on; when Carregar finds no column for
        /// one of its later fields, the value set here stays.
        /// </summary>
        private void InicializaVariaveis()
        {
            // A blank product, so v_produto is not null after construction even when cd_produto
            // turns out to be DBNull.
            this.v_produto = new Segmento.Bebida.clsProduto();
            this.v_cd_orcamento = int.MinValue;
            this.v_vlr_produto = Decimal.MinValue;
            this.v_vlr_unitario = Decimal.MinValue;
            this.v_nr_quantidade = Decimal.MinValue;
            this.v_vlr_adicional = Decimal.MinValue;
            this.v_vlr_custo = Decimal.MinValue;
            this.v_nr_perc_margem = Decimal.MinValue;
            this.v_nr_aliquota_ipi = Decimal.MinValue;
            this.v_nr_aliquota_pis = Decimal.MinValue;
            this.v_nr_aliquota_cofins = Decimal.MinValue;
            this.v_cd_pedido_venda = int.MinValue;
            this.v_cd_ordem_servico = int.MinValue;
            this.v_nr_ordem_entrada = string.Empty;
            this.v_fg_aprovado = false;
            this.v_nr_codigo_fornecedor = string.Empty;
            this.v_cd_artigo = int.MinValue;
            this.v_ds_artigo = string.Empty;
            this.v_cd_nomenclatura = int.MinValue;
            this.v_ds_nomenclatura = string.Empty;
            this.v_cd_cores = int.MinValue;
            this.v_ds_cores = string.Empty;
            this.v_cd_acabamento = int.MinValue;
            this.v_ds_acabamento = string.Empty;
            this.v_nr_codigo_desenho = string.Empty;
            this.v_nr_perc_desconto = Decimal.MinValue;
            // Chained assignment: all five fields on the left receive Decimal.MinValue.
            this.v_vlr_icms = this.v_vlr_icms_st = this.v_vlr_ipi = this.v_nr_aliquota_icms = this.v_nr_aliquota_icms_st = Decimal.MinValue;
            this.v_ds_produto = string.Empty;
            this.v_ds_tag = string.Empty;
            this.v_ds_descricao_adicional = string.Empty;
            this.v_vlr_previsao_pis = Decimal.MinValue;
            this.v_vlr_previsao_cofins = Decimal.MinValue;
            this.v_vlr_previsao_ipi = Decimal.MinValue;
            this.v_vlr_previsao_pis = Decimal.MinValue;
            this.v_vlr_previsao_cofins = Decimal.MinValue;
            this.v_nr_previsao_aliquota_icms = Decimal.MinValue;
            this.v_nr_ipi = Decimal.MinValue;
            this.v_nr_pis = Decimal.MinValue;
            this.v_nr_cofins = Decimal.MinValue;
        }
        #endregion

        /// Writes XML attributes and contained elements for this object
        public virtual void GerarXml(XmlWriter writer)
        {
            // All fields become attributes of this one element, and the product's own output is
            // written inside it before the element is closed.
            writer.WriteStartElement("dado_orcamento_produto");

            // Values are passed through unchanged, so an unloaded code or amount reaches
            // EscreverAtributo as int.MinValue or Decimal.MinValue.
            clsUtil.EscreverAtributo(writer, "cd_orcamento", this.v_cd_orcamento);
            clsUtil.EscreverAtributo(writer, "vlr_produto", this.v_vlr_produto);
            clsUtil.EscreverAtributo(writer, "vlr_unitario", this.v_vlr_unitario);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", this.v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "vlr_adicional", this.v_vlr_adicional);
            clsUtil.EscreverAtributo(writer, "vlr_custo", this.v_vlr_custo);
            clsUtil.EscreverAtributo(writer, "nr_perc_margem", this.v_nr_perc_margem);
            // Passed even when never loaded, in which case it is DateTime.MinValue.
            clsUtil.EscreverAtributo(writer, "dt_previsao_entrega", this.v_dt_previsao_entrega);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_ipi", this.v_nr_aliquota_ipi);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_pis", this.v_nr_aliquota_pis);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_cofins", this.v_nr_aliquota_cofins);
            clsUtil.EscreverAtributo(writer, "fg_aprovado", this.v_fg_aprovado);
            clsUtil.EscreverAtributo(writer, "nr_codigo_fornecedor", this.v_nr_codigo_fornecedor);
            clsUtil.EscreverAtributo(writer, "cd_artigo", this.v_cd_artigo);
            clsUtil.EscreverAtributo(writer, "cd_nomenclatura", this.v_cd_nomenclatura);
            clsUtil.EscreverAtributo(writer, "cd_cores", this.v_cd_cores);
            clsUtil.EscreverAtributo(writer, "cd_acabamento", this.v_cd_acabamento);
            clsUtil.EscreverAtributo(writer, "nr_codigo_desenho", this.v_nr_codigo_desenho);
            clsUtil.EscreverAtributo(writer, "nr_perc_desconto", this.v_nr_perc_desconto);
            clsUtil.EscreverAtributo(writer, "vlr_icms", this.v_vlr_icms);
            clsUtil.EscreverAtributo(writer, "vlr_icms_st", this.v_vlr_icms_st);
            clsUtil.EscreverAtributo(writer, "vlr_ipi", this.v_vlr_ipi);
            clsUtil.EscreverAtributo(writer, "vlr_pis", this.v_vlr_pis);
            clsUtil.EscreverAtributo(writer, "vlr_cofins", this.v_vlr_cofins);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_icms", this.v_nr_aliquota_icms);
            clsUtil.EscreverAtributo(writer, "nr_aliquota_icms_st", this.v_nr_aliquota_icms_st);
            clsUtil.EscreverAtributo(writer, "ds_tag", this.v_ds_tag);
            clsUtil.EscreverAtributo(writer, "ds_descricao_adicional", this.v_ds_descricao_adicional);
            clsUtil.EscreverAtributo(writer, "vlr_previsao_ipi", this.v_vlr_previsao_ipi);
            clsUtil.EscreverAtributo(writer, "vlr_previsao_pis", this.v_vlr_previsao_pis);
            clsUtil.EscreverAtributo(writer, "vlr_previsao_cofins", this.v_vlr_previsao_cofins);
            clsUtil.EscreverAtributo(writer, "nr_previsao_aliquota_icms", this.v_nr_previsao_aliquota_icms);
            clsUtil.EscreverAtributo(writer, "nr_ipi", this.v_nr_ipi);
            clsUtil.EscreverAtributo(writer, "nr_pis", this.v_nr_pis);
            clsUtil.EscreverAtributo(writer, "nr_cofins", this.v_nr_cofins);
            clsUtil.EscreverAtributo(writer, "cd_icms_origem_mercadoria_produto", this.v_cd_icms_origem_mercadoria_produto);
            clsUtil.EscreverAtributo(writer, "cd_marca_produto", this.v_cd_marca_produto);
            clsUtil.EscreverAtributo(writer, "cd_pais_produto", this.v_cd_pais_produto);
            clsUtil.EscreverAtributo(writer, "nr_sequencia_digitacao", this.v_nr_sequencia_digitacao);
            // Keep new EscreverAtributo calls above this line, so the fields stay ahead of the
            // nested product output within the element.
            v_produto.GerarXml(writer);

            // Closes dado_orcamento_produto; it pairs with the WriteStartElement above, so the
            // writer is back at the caller's nesting level afterwards.
            writer.WriteEndElement();

        }

        #endregion

        #region Metodos Privados
        /// <summary>
        /// Reads one row into this object without resetting fields first, so on an already filled
        /// instance the later fields whose columns the table lacks keep their current values.
        /// </summary>
        public virtual void Carregar(DataRow dr)
        {

            // When cd_produto is DBNull the current v_produto is kept, which after construction is
            // the blank product from InicializaVariaveis.
            if (dr["cd_produto"] != DBNull.Value)
            {
                // A new product is built and loaded by its integer code through
                // clsProduto.Carregar(int) rather than from the other columns of this row.
                Segmento.Bebida.clsProduto m_produto = new Segmento.Bebida.clsProduto();
                m_produto.Carregar(Convert.ToInt32(dr["cd_produto"]));
                v_produto = m_produto;
            }

            // Columns read with dr[...] here and in this block are not checked with
            // Columns.Contains, so a table lacking one makes DataRow throw ArgumentException.
            // Convert.DBNull is the same object as DBNull.Value, so the comparison detects
            // database nulls.
            v_cd_orcamento = dr["cd_orcamento"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_orcamento"]);
            v_vlr_produto = dr["vlr_produto"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_produto"]);
            v_vlr_unitario = dr["vlr_unitario"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_unitario"]);
            v_nr_quantidade = dr["nr_quantidade"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade"]);
            v_nr_aliquota_ipi = dr["nr_aliquota_ipi"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["nr_aliquota_ipi"]);
            v_nr_aliquota_pis = dr["nr_aliquota_pis"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["nr_aliquota_pis"]);
            v_nr_aliquota_cofins = dr["nr_aliquota_cofins"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["nr_aliquota_cofins"]);
            // Some columns go through static clsBase helpers instead of the inline DBNull test;
            // their null handling is defined in clsBase.
            v_nr_perc_margem = clsBase.CarregaDataRowDecimal(dr, "nr_perc_margem");
            v_vlr_custo = clsBase.CarregaDataRowDecimal(dr, "vlr_custo");
            v_dt_previsao_entrega = clsBase.CarregaDataRowDateTime(dr, "dt_previsao_entrega");
            v_cd_pedido_venda = clsBase.CarregaDataRowInt(dr, "cd_pedido_venda");
            // The service order code comes from the cd_ordem_producao column.
            v_cd_ordem_servico = clsBase.CarregaDataRowInt(dr, "cd_ordem_producao");
            // The nr_ordem_compra column feeds the field behind NrOrdemEntrada.
            v_nr_ordem_entrada = clsBase.CarregaDataRowString(dr, "nr_ordem_compra");
            v_fg_aprovado = clsBase.CarregaDataRowBoolean(dr, "fg_aprovado");
            v_nr_codigo_fornecedor = dr["nr_codigo_fornecedor"] == Convert.DBNull ? string.Empty : Convert.ToString(dr["nr_codigo_fornecedor"]);
            v_cd_artigo = dr["cd_artigo"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_artigo"]);
            v_ds_artigo = dr["ds_artigo"] == Convert.DBNull ? string.Empty : Convert.ToString(dr["ds_artigo"]);
            v_cd_nomenclatura = dr["cd_nomenclatura"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_nomenclatura"]);
            v_ds_nomenclatura = dr["ds_nomenclatura"] == Convert.DBNull ? string.Empty : Convert.ToString(dr["ds_nomenclatura"]);
            v_cd_cores = dr["cd_cores"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_cores"]);
            v_ds_cores = dr["ds_cores"] == Convert.DBNull ? string.Empty : Convert.ToString(dr["ds_cores"]);
            v_cd_acabamento = dr["cd_acabamento"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_acabamento"]);
            v_ds_acabamento = dr["ds_acabamento"] == Convert.DBNull ? string.Empty : Convert.ToString(dr["ds_acabamento"]);
            v_nr_codigo_desenho = clsBase.CarregaDataRowString(dr, "nr_codigo_desenho");
            v_nr_perc_desconto = clsBase.CarregaDataRowDecimal(dr, "nr_perc_desconto");
            v_vlr_adicional = clsBase.CarregaDataRowDecimal(dr, "vlr_adicional");

            // From here each field is read only if the table has the column, so rows from tables
            // without these tax and text columns still load. The fields then keep their current
            // values, which after construction are the markers, or 0 for the fields
            // InicializaVariaveis skips.
            if (dr.Table.Columns.Contains("vlr_icms"))
            {
                v_vlr_icms = clsBase.CarregaDataRowDecimal(dr, "vlr_icms");
            }

            if (dr.Table.Columns.Contains("vlr_icms_st"))
            {
                v_vlr_icms_st = clsBase.CarregaDataRowDecimal(dr, "vlr_icms_st");
            }

            if(dr.Table.Columns.Contains("ds_produto"))
            {
                v_ds_produto = clsBase.CarregaDataRowString(dr, "ds_produto");
            }

            if (dr.Table.Columns.Contains("vlr_ipi"))
            {
                v_vlr_ipi = clsBase.CarregaDataRowDecimal(dr, "vlr_ipi");
            }

            if (dr.Table.Columns.Contains("vlr_pis"))
            {
                v_vlr_pis = clsBase.CarregaDataRowDecimal(dr, "vlr_pis");
            }

            if (dr.Table.Columns.Contains("vlr_cofins"))
            {
                v_vlr_cofins = clsBase.CarregaDataRowDecimal(dr, "vlr_cofins");
            }

            if (dr.Table.Columns.Contains("nr_aliquota_icms"))
            {
                v_nr_aliquota_icms = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_icms");
            }

            if (dr.Table.Columns.Contains("nr_aliquota_icms_st"))
            {
                v_nr_aliquota_icms_st = clsBase.CarregaDataRowDecimal(dr, "nr_aliquota_icms_st");
            }
            // Text columns map DBNull to string.Empty, the same value InicializaVariaveis sets.
            if (dr.Table.Columns.Contains("ds_tag"))
            {
                v_ds_tag = dr["ds_tag"] == Convert.DBNull ? string.Empty : Convert.ToString(dr["ds_tag"]);
            }

            if (dr.Table.Columns.Contains("ds_descricao_adicional"))
            {
                v_ds_descricao_adicional = dr["ds_descricao_adicional"] == Convert.DBNull ? string.Empty : Convert.ToString(dr["ds_descricao_adicional"]);
            }

            // DBNull gives Decimal.MinValue, so after construction a null forecast cell reads the
            // same as an absent column.
            if (dr.Table.Columns.Contains("vlr_previsao_ipi"))
            {
                v_vlr_previsao_ipi = dr["vlr_previsao_ipi"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_previsao_ipi"]);
            }

            if (dr.Table.Columns.Contains("vlr_previsao_pis"))
            {
                v_vlr_previsao_pis = dr["vlr_previsao_pis"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_previsao_pis"]);
            }

            if (dr.Table.Columns.Contains("vlr_previsao_cofins"))
            {
                v_vlr_previsao_cofins = dr["vlr_previsao_cofins"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_previsao_cofins"]);
            }

            if (dr.Table.Columns.Contains("nr_previsao_aliquota_icms"))
            {
                v_nr_previsao_aliquota_icms = dr["nr_previsao_aliquota_icms"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["nr_previsao_aliquota_icms"]);
            }

            if (dr.Table.Columns.Contains("nr_ipi"))
            {
                v_nr_ipi = dr["nr_ipi"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["nr_ipi"]);
            }

            if (dr.Table.Columns.Contains("nr_pis"))
            {
                v_nr_pis = dr["nr_pis"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["nr_pis"]);
            }

            if (dr.Table.Columns.Contains("nr_cofins"))
            {
                v_nr_cofins = dr["nr_cofins"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["nr_cofins"]);
            }

            // Example: a table without this column leaves the value at 0, a DBNull cell stores
            // int.MinValue, and a cell of 3 stores 3.
            if (dr.Table.Columns.Contains("nr_sequencia_digitacao"))
            {
                v_nr_sequencia_digitacao = dr["nr_sequencia_digitacao"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["nr_sequencia_digitacao"]);
            }

            if (dr.Table.Columns.Contains("cd_icms_origem_mercadoria_produto"))
            {
                v_cd_icms_origem_mercadoria_produto = dr["cd_icms_origem_mercadoria_produto"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_icms_origem_mercadoria_produto"]);
            }

            if (dr.Table.Columns.Contains("cd_marca_produto"))                                                                                  
            {                                                                                                                                   
                v_cd_marca_produto = dr["cd_marca_produto"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_marca_produto"]);                                                                                   
            }

            if (dr.Table.Columns.Contains("cd_pais_produto"))                                                                                  
            {                                                                                                                                  
                v_cd_pais_produto = dr["cd_pais_produto"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_pais_produto"]);                                                                                  
            }
        }  // Fim do método Carregar

        /// <summary>
        /// Returns a blank Bebida product, the same type InicializaVariaveis assigns; unlike the
        /// DataRow overload, it is not virtual.
        /// </summary>
        protected IclsProduto newClsProduto()
        {
            return new Segmento.Bebida.clsProduto();
        }

        /// <summary>
        /// Virtual so a derived class can return a different IclsProduto built from the row; this
        /// version passes the whole row to the Bebida product constructor.
        /// </summary>
        protected virtual IclsProduto newClsProduto(DataRow dr)
        {
            return new Segmento.Bebida.clsProduto(dr);
        }


        #endregion

    } // final da classe clsOrcamentoProduto

} // final do namespace lormero.Negocio
