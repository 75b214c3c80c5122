/*
 * Holds one equipment line of a service order, either with "not set" defaults or filled from a
 * DataRow, and writes it as an XML element that nests its product. Both constructors call
 * InicializaVariaveis first, so any column Carregar does not read keeps its default: int.MinValue,
 * decimal.MinValue, DateTime.MinValue, an empty string or false. Carregar swaps in a product
 * loaded by code only when cd_produto is not null. It reads a fixed set of columns always and the
 * rest only when the row's table has them. GerarXml writes the fields as attributes and then hands
 * the same writer to the product, so the product element ends up inside this one.
 */
using System;
using System.Linq;
using System.Xml;
using System.Data;

namespace lormero.Negocio
{
    /// <summary>
    /// Objeto de manipulação dos dados referente aos equipamentos de uma ordem de servioo
    /// </summary>
    public class clsOrdemServicoProduto : clsBase
    {
        #region Atributos

        /// <summary>
        /// Product of the line; InicializaVariaveis sets it to an empty clsProduto, and GerarXml
        /// calls its GerarXml without a null check, so assigning null through Produto makes
        /// GerarXml throw a NullReferenceException.
        /// </summary>
        protected Interfaces.IclsProduto v_produto;
        protected int v_cd_ordem_servico;
        /// <summary>
        /// Kept apart from v_cd_tipo_servico: each is read from and written to its own column and
        /// attribute (ind_tipo_servico and cd_tipo_servico).
        /// </summary>
        protected int v_ind_tipo_servico;
        protected decimal v_vlr_produto;
        protected decimal v_vlr_unitario;
        protected decimal v_nr_quantidade;
        /// <summary>
        /// Loaded from and written as dt_prazo_entrega, not under a name matching the field or the
        /// PrevisaoEntrega property.
        /// </summary>
        protected DateTime v_dt_previsao_entrega;
        /// <summary>
        /// Not read by Carregar, so after loading it keeps whatever DataAprovacao set or
        /// DateTime.MinValue, even though GerarXml writes it as dt_aprovacao.
        /// </summary>
        protected DateTime v_dt_aprovacao;
        protected bool v_fg_aprovado;
        protected int v_cd_orcamento;
        protected string v_ds_site;
        protected string v_ds_po;
        protected string v_ds_item_po;
        protected string v_ds_servico;
        protected string v_ds_servico_item;
        protected DateTime v_dt_ativacao;
        protected DateTime v_dt_vencimento_garantia;
        protected int v_cd_tipo_servico;
        protected bool v_fg_pecas_manutencao;
        protected int v_cd_diagnostico;
        protected int v_cd_mapa;
        protected int v_cd_garantia;
        protected string v_ds_informacao_adicional;
        protected string v_nr_numero_serie;
        protected int v_cd_inventario;

        #endregion

        #region Propriedades

        public Interfaces.IclsProduto Produto
        {
            set { this.v_produto = value; }
            get { return this.v_produto; }
        }

        /// <summary>
        /// Property name spelled CodigoOrdemSevico; callers must use it as written.
        /// </summary>
        public int CodigoOrdemSevico
        {
            set { this.v_cd_ordem_servico = value; }
            get { return this.v_cd_ordem_servico; }
        }

        public int IndTipoServico
        {
            get { return v_ind_tipo_servico; }
            set { v_ind_tipo_servico = value; }
        }

        public decimal ValorProduto
        {
            get { return v_vlr_produto; }
            set { v_vlr_produto = value; }
        }

        public decimal ValorUnitario
        {
            get { return v_vlr_unitario; }
            set { v_vlr_unitario = value; }
        }

        public decimal Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }

        public Boolean ItemAprovado
        {
            get { return v_fg_aprovado; }
            set { v_fg_aprovado = value; }
        }

        public int Orcamento
        {
            get { return v_cd_orcamento; }
            set { v_cd_orcamento = value; }
        }

        public DateTime PrevisaoEntrega
        {
            set { this.v_dt_previsao_entrega = value; }
            get { return this.v_dt_previsao_entrega; }
        }

        /// <summary>
        /// Data de aprovação do item
        /// </summary>
        public DateTime DataAprovacao
        {
            set { this.v_dt_aprovacao = value; }
            get { return this.v_dt_aprovacao; }
        }

        /// <summary>
        /// Site do item
        /// </summary>
        public string Site
        {
            get { return v_ds_site; }
            set { v_ds_site = value; }
        }

        /// <summary>
        /// PO do item
        /// </summary>
        public string PO
        {
            get { return v_ds_po; }
            set { v_ds_po = value; }
        }

        /// <summary>
        /// Item PO do item
        /// </summary>
        public string ItemPo
        {
            get { return v_ds_item_po; }
            set { v_ds_item_po = value; }
        }

        /// <summary>
        /// Descrição do serviço
        /// </summary>
        public string DescricaoServico
        {
            get { return v_ds_servico; }
            set { v_ds_servico = value; }
        }

        /// <summary>
        /// Descrição do item do serviço
        /// </summary>
        public string DescricaoServicoItem
        {
            get { return v_ds_servico_item; }
            set { v_ds_servico_item = value; }
        }

        public DateTime Ativacao
        {
            set { this.v_dt_ativacao = value; }
            get { return this.v_dt_ativacao; }
        }

        public DateTime VencimentoGarantia
        {
            set { this.v_dt_vencimento_garantia = value; }
            get { return this.v_dt_vencimento_garantia; }
        }

        public int TipoServico
        {
            get { return v_cd_tipo_servico; }
            set { v_cd_tipo_servico = value; }
        }

        public bool PecasManutencao
        {
            get { return v_fg_pecas_manutencao; }
            set { v_fg_pecas_manutencao = value; }
        }

        public int Diagnostico
        {
            get { return v_cd_diagnostico; }
            set { v_cd_diagnostico = value; }
        }

        public int Mapa
        {
            get { return v_cd_mapa; }
            set { v_cd_mapa = value; }
        }

        public int Garantia
        {
            get { return v_cd_garantia; }
            set { v_cd_garantia = value; }
        }

        public string InformacaoAdicional
        {
            get { return v_ds_informacao_adicional; }
            set { v_ds_informacao_adicional = value; }
        }

        public string NumeroSerie
        {
            set { v_nr_numero_serie = value; }
            get { return v_nr_numero_serie; }
        }

        public int CodigoInventario
        {
            set { v_cd_inventario = value; }
            get { return v_cd_inventario; }
        }

        #endregion

        #region Construtores

        public clsOrdemServicoProduto() 
        {
            InicializaVariaveis();
        }

        /// <summary>
        /// Defaults are set before Carregar runs, so a row whose table lacks the optional columns
        /// still leaves those fields at their "not set" values rather than at the CLR zero values.
        /// </summary>
        public clsOrdemServicoProduto(DataRow dr) 
        {
            InicializaVariaveis();
            Carregar(dr);
        }

        /// <summary>
        /// Sets the "not set" value for every field; Carregar turns a DBNull column into the same
        /// MinValue, so in memory a null column and a never-loaded field look alike.
        /// </summary>
        private void InicializaVariaveis()
        {
            this.v_produto = newClsProduto();
            this.v_cd_ordem_servico = int.MinValue;
            this.v_ind_tipo_servico = int.MinValue;
            this.v_vlr_produto = decimal.MinValue;
            this.v_vlr_unitario = decimal.MinValue;
            this.v_nr_quantidade = decimal.MinValue;
            this.v_fg_aprovado = false;
            this.v_cd_orcamento = int.MinValue;
            this.v_dt_previsao_entrega = DateTime.MinValue;
            this.v_dt_aprovacao = DateTime.MinValue;
            this.v_ds_item_po = string.Empty;
            this.v_ds_po = string.Empty;
            this.v_ds_site = string.Empty;
            this.v_ds_servico = string.Empty;
            this.v_ds_servico_item = string.Empty;
            this.v_dt_ativacao = DateTime.MinValue;
            this.v_dt_vencimento_garantia = DateTime.MinValue;
            this.v_cd_tipo_servico = int.MinValue;
            this.v_fg_pecas_manutencao = false;
            this.v_cd_diagnostico = int.MinValue;
            this.v_cd_mapa = int.MinValue;
            this.v_cd_garantia = int.MinValue;
            this.v_ds_informacao_adicional = string.Empty;
            this.v_nr_numero_serie = string.Empty;
            this.v_cd_inventario = int.MinValue;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Writes one dado_ordem_servico_produto element on a writer the caller owns; the caller
        /// opens and closes any surrounding elements and the document.
        /// </summary>
        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_ordem_servico_produto");

            // All attributes must be written before v_produto.GerarXml, because XmlWriter cannot
            // add attributes to an element once child content has started.
            clsUtil.EscreverAtributo(writer, "cd_ordem_servico", this.v_cd_ordem_servico);
            clsUtil.EscreverAtributo(writer, "ind_tipo_servico", this.v_ind_tipo_servico);
            clsUtil.EscreverAtributo(writer, "vlr_produto", this.v_vlr_produto);
            clsUtil.EscreverAtributo(writer, "vlr_unitario", this.v_vlr_unitario);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", this.v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "dt_prazo_entrega", this.v_dt_previsao_entrega);
            clsUtil.EscreverAtributo(writer, "dt_aprovacao", this.v_dt_aprovacao);
            clsUtil.EscreverAtributo(writer, "fg_aprovado", this.v_fg_aprovado);
            clsUtil.EscreverAtributo(writer, "cd_orcamento", this.v_cd_orcamento);
            clsUtil.EscreverAtributo(writer, "ds_item_po", this.v_ds_item_po);
            clsUtil.EscreverAtributo(writer, "ds_po", this.v_ds_po);
            clsUtil.EscreverAtributo(writer, "ds_site", this.v_ds_site);
            clsUtil.EscreverAtributo(writer, "ds_servico", this.v_ds_servico);
            clsUtil.EscreverAtributo(writer, "ds_servico_item", this.v_ds_servico_item);
            clsUtil.EscreverAtributo(writer, "dt_ativacao", this.v_dt_ativacao);
            clsUtil.EscreverAtributo(writer, "dt_vencimento_garantia", this.v_dt_vencimento_garantia);
            clsUtil.EscreverAtributo(writer, "cd_tipo_servico", this.v_cd_tipo_servico);
            clsUtil.EscreverAtributo(writer, "fg_pecas_manutencao", this.v_fg_pecas_manutencao);
            clsUtil.EscreverAtributo(writer, "cd_diagnostico", this.v_cd_diagnostico);
            clsUtil.EscreverAtributo(writer, "cd_mapa", this.v_cd_mapa);
            clsUtil.EscreverAtributo(writer, "cd_garantia", this.v_cd_garantia);
            clsUtil.EscreverAtributo(writer, "ds_informacao_adicional", this.v_ds_informacao_adicional);
            clsUtil.EscreverAtributo(writer, "nr_numero_serie", this.v_nr_numero_serie);
            clsUtil.EscreverAtributo(writer, "cd_inventario", this.v_cd_inventario);
            // Writes the product as a child element, then closes this one, so the product's output
            // sits inside dado_ordem_servico_produto.
            v_produto.GerarXml(writer);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Fills the object from one row. It is public and virtual, so it can run on an object that
        /// has already been loaded; then any column that is skipped (a null cd_produto or an absent
        /// optional column) keeps the previous value, not the default.
        /// </summary>
        public virtual void Carregar(DataRow dr)
        {
            // When cd_produto is DBNull the current product is kept, which for a new object is the
            // empty clsProduto from InicializaVariaveis.
            if (dr["cd_produto"] != DBNull.Value)
            {
                clsProduto objProduto = new clsProduto();
                // The product is filled from its code alone through clsProduto.Carregar(int), not
                // from the other columns of this row.
                objProduto.Carregar(Convert.ToInt32(dr["cd_produto"]));
                this.v_produto = objProduto;
            }
            // These columns up to ds_servico_item, plus cd_produto, are read without a
            // Columns.Contains check. The DataRow indexer throws ArgumentException if one of them
            // is missing from the table. A DBNull value becomes MinValue, for example a null
            // vlr_produto gives decimal.MinValue while 12.50 gives 12.50m.
            this.v_cd_ordem_servico = dr["cd_ordem_servico"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_ordem_servico"]);
            this.v_ind_tipo_servico = dr["ind_tipo_servico"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["ind_tipo_servico"]);
            this.v_vlr_produto = dr["vlr_produto"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dr["vlr_produto"]);
            this.v_vlr_unitario = dr["vlr_unitario"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dr["vlr_unitario"]);
            this.v_nr_quantidade = dr["nr_quantidade"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade"]);
            // From here on the conversion goes through the base class helpers rather than the
            // inline DBNull checks used above.
            this.v_dt_previsao_entrega = CarregaDataRowDateTime(dr, "dt_prazo_entrega");
            this.v_ds_item_po = CarregaDataRowString(dr, "ds_item_po");
            this.v_ds_po = CarregaDataRowString(dr, "ds_po");
            this.v_ds_site = CarregaDataRowString(dr, "ds_site");
            this.v_ds_servico = CarregaDataRowString(dr, "ds_servico");
            this.v_ds_servico_item = CarregaDataRowString(dr, "ds_servico_item");
            // Optional columns: each is read only if the row's table defines it, so a query that
            // omits, for example, dt_ativacao leaves v_dt_ativacao as it was.
            if (dr.Table.Columns.Contains("dt_ativacao"))
            {
                this.v_dt_ativacao = CarregaDataRowDateTime(dr, "dt_ativacao");
            }
            if (dr.Table.Columns.Contains("dt_vencimento_garantia"))
            {
                this.v_dt_vencimento_garantia = CarregaDataRowDateTime(dr, "dt_vencimento_garantia");
            }
            if (dr.Table.Columns.Contains("cd_tipo_servico"))
            {
                this.v_cd_tipo_servico = CarregaDataRowInt(dr, "cd_tipo_servico");
            }
            if (dr.Table.Columns.Contains("fg_pecas_manutencao"))
            {
                this.v_fg_pecas_manutencao = CarregaDataRowBoolean(dr, "fg_pecas_manutencao");
            }
            if (dr.Table.Columns.Contains("cd_diagnostico"))
            {
                this.v_cd_diagnostico = CarregaDataRowInt(dr, "cd_diagnostico");
            }
            if (dr.Table.Columns.Contains("cd_mapa"))
            {
                this.v_cd_mapa = CarregaDataRowInt(dr, "cd_mapa");
            }
            if (dr.Table.Columns.Contains("cd_garantia"))
            {
                this.v_cd_garantia = CarregaDataRowInt(dr, "cd_garantia");
            }
            if (dr.Table.Columns.Contains("ds_informacao_adicional"))
            {
                this.v_ds_informacao_adicional = CarregaDataRowString(dr, "ds_informacao_adicional");
            }
            // cd_orcamento and fg_aprovado are also optional, unlike the monetary and quantity
            // columns above.
            if (dr.Table.Columns.Contains("cd_orcamento"))
            {
                this.v_cd_orcamento = CarregaDataRowInt(dr, "cd_orcamento");
            }
            if (dr.Table.Columns.Contains("fg_aprovado"))
            {
                this.v_fg_aprovado = CarregaDataRowBoolean(dr, "fg_aprovado");
            }
            if (dr.Table.Columns.Contains("nr_numero_serie"))
            {
                this.v_nr_numero_serie = CarregaDataRowString(dr, "nr_numero_serie");
            }
            if (dr.Table.Columns.Contains("cd_inventario"))
            {
                this.v_cd_inventario = CarregaDataRowInt(dr, "cd_inventario");
            }
        }
        #endregion

        /// <summary>
        /// Factory used by InicializaVariaveis so that every new object starts with a product and
        /// GerarXml has something to write.
        /// </summary>
        protected Interfaces.IclsProduto newClsProduto()
        {
            return new clsProduto();
        }

        protected virtual Interfaces.IclsProduto newClsProduto(DataRow dr)
        {
            return new clsProduto(dr);
        }
    }
}
