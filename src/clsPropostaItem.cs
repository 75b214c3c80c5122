/*
 * Represents one item of a commercial proposal: product, category, descriptions, currency, unit
 * and total values, quantities and three flags. It is either loaded from a DataRow through the
 * base CarregaDataRow helpers or built empty with sentinel values, and GerarXml writes it as a
 * "dado_proposta_item" element. An associated IclsProduto object comes from the overridable
 * factory newClsProduto, which only the parameterless constructor calls.
 */
using System;
using System.Xml;
using System.Data;

namespace lormero.Negocio
{
    public class clsPropostaItem : clsBase, Interfaces.IclsPropostaItem
    {
        private int v_cd_proposta_comercial;
        /// <summary>
        /// Kept separately from v_cd_produto; this class never synchronises the product object with
        /// the product code, so setting one leaves the other unchanged.
        /// </summary>
        private Interfaces.IclsProduto v_produto;
        private int v_cd_produto;
        private int v_cd_dominio_categoria_produto;
        private string v_ds_dominio_categoria_produto;
        private string v_nr_codigo_produto;
        private string v_ds_produto;
        private string v_ds_tipo;
        private string v_ds_informacoes_complementares;
        private string v_ds_moeda;
        private Decimal v_vlr_unitario;
        private Decimal v_vlr_total;
        private Decimal v_nr_quantidade;
        private Decimal v_nr_quantidade_atendida;
        private Boolean v_fg_explode;
        private Boolean v_fg_vinculo_pedido_compra;
        private Boolean v_fg_estrutura;
        protected string c_pr_inclui = "";
        protected string c_pr_altera = "";
        protected string c_pr_seleciona = "";
        protected string c_pr_exclui = "";

        /// <summary>
        /// Loads every scalar field from the row by column name but does not assign v_produto; the
        /// c_pr_* fields keep their field initializers.
        /// </summary>
        public clsPropostaItem(DataRow dr)
        {
            v_cd_proposta_comercial = CarregaDataRowInt(dr, "cd_proposta_comercial");
            v_cd_produto = CarregaDataRowInt(dr, "cd_produto");
            v_cd_dominio_categoria_produto = CarregaDataRowInt(dr, "cd_dominio_categoria_produto");
            v_ds_dominio_categoria_produto = CarregaDataRowString(dr, "ds_dominio_categoria_produto");
            v_nr_codigo_produto = CarregaDataRowString(dr, "nr_codigo_produto");
            v_ds_produto = CarregaDataRowString(dr, "ds_produto");
            v_ds_tipo = CarregaDataRowString(dr, "ds_tipo");
            v_ds_informacoes_complementares = CarregaDataRowString(dr, "ds_informacoes_complementares");
            v_ds_moeda = CarregaDataRowString(dr, "ds_moeda");
            // Unit value, total, quantity and fulfilled quantity are each read from their own
            // column; this class never derives vlr_total from vlr_unitario and nr_quantidade, so
            // the row must already hold a consistent total.
            v_vlr_unitario = CarregaDataRowDecimal(dr, "vlr_unitario");
            v_vlr_total = CarregaDataRowDecimal(dr, "vlr_total");
            v_nr_quantidade = CarregaDataRowDecimal(dr, "nr_quantidade");
            v_nr_quantidade_atendida = CarregaDataRowDecimal(dr, "nr_quantidade_atendida");
            v_fg_estrutura = CarregaDataRowBoolean(dr, "fg_estrutura");
            v_fg_explode = CarregaDataRowBoolean(dr, "fg_explode");
            v_fg_vinculo_pedido_compra = CarregaDataRowBoolean(dr, "fg_vinculo_pedido_compra");
        }

        /// <summary>
        /// Int32.MinValue and Decimal.MinValue mark unset numbers, empty strings unset texts, and
        /// all three flags start false.
        /// </summary>
        public clsPropostaItem()
        {
            c_pr_inclui = "";
            c_pr_altera = "";
            c_pr_seleciona = "";
            c_pr_exclui = "";

            v_cd_proposta_comercial = Int32.MinValue;
            // Calls the virtual factory from the constructor, so an override runs before the
            // derived class's constructor body and must not depend on fields that body sets.
            v_produto = newClsProduto();
            v_cd_produto = Int32.MinValue;
            v_cd_dominio_categoria_produto = Int32.MinValue;
            v_ds_dominio_categoria_produto = string.Empty;
            v_nr_codigo_produto = string.Empty;
            v_ds_produto = string.Empty;
            v_ds_tipo = string.Empty;
            v_ds_informacoes_complementares = string.Empty;
            v_ds_moeda = string.Empty;
            v_vlr_unitario = Decimal.MinValue;
            v_vlr_total = Decimal.MinValue;
            v_nr_quantidade = Decimal.MinValue;
            v_nr_quantidade_atendida = Decimal.MinValue;
            v_fg_estrutura = false;
            v_fg_explode = false;
            v_fg_vinculo_pedido_compra = false;
        }

        #region IclsPropostaItem Members

        /// <summary>
        /// The setter replaces the object wholesale. After the DataRow constructor this is null
        /// until a caller assigns it; after the parameterless constructor it holds whatever
        /// newClsProduto returned.
        /// </summary>
        public Interfaces.IclsProduto Produto
        {
            get { return v_produto; }
            set { v_produto = value; }
        }

        public int CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }

        /// <summary>
        /// Maps to cd_dominio_categoria_produto both when loading and in the XML attribute.
        /// </summary>
        public int CodigoDominioCategoria
        {
            get { return v_cd_dominio_categoria_produto; }
            set { v_cd_dominio_categoria_produto = value; }
        }

        public string DescricaoDominioCategoria
        {
            get { return v_ds_dominio_categoria_produto; }
            set { v_ds_dominio_categoria_produto = value; }
        }

        public string NumeroCodigoProduto
        {
            get { return v_nr_codigo_produto; }
            set { v_nr_codigo_produto = value; }
        }

        public string DescricaoProduto
        {
            get { return v_ds_produto; }
            set { v_ds_produto = value; }
        }

        public string DescricaoTipo
        {
            get { return v_ds_tipo; }
            set { v_ds_tipo = value; }
        }

        public string DescricaoInformacoesComplementares
        {
            get { return v_ds_informacoes_complementares; }
            set { v_ds_informacoes_complementares = value; }
        }

        public string DescricaoMoeda
        {
            get { return v_ds_moeda; }
            set { v_ds_moeda = value; }
        }

        public bool Explode
        {
            get { return v_fg_explode; }
            set { v_fg_explode = value; }
        }

        public bool VinculoPedidoCompra
        {
            get { return v_fg_vinculo_pedido_compra; }
            set { v_fg_vinculo_pedido_compra = value; }
        }

        public bool Estrutura
        {
            get { return v_fg_estrutura; }
            set { v_fg_estrutura = value; }
        }

        /// <summary>
        /// Loaded from cd_proposta_comercial, but GerarXml does not write it, so it never appears
        /// in this item's element.
        /// </summary>
        public int CodigoProposta
        {
            get { return v_cd_proposta_comercial; }
            set { v_cd_proposta_comercial = value; }
        }

        public decimal ValorUnitario
        {
            get { return v_vlr_unitario; }
            set { v_vlr_unitario = value; }
        }

        public decimal ValorTotal
        {
            get { return v_vlr_total; }
            set { v_vlr_total = value; }
        }

        public decimal Quantidade
        {
            get { return v_nr_quantidade; }
            set { v_nr_quantidade = value; }
        }

        public decimal QuantidadeAtendida
        {
            get { return v_nr_quantidade_atendida; }
            set { v_nr_quantidade_atendida = value; }
        }

        /// <summary>
        /// Writes the scalar item fields as attributes at the writer's current position, unset
        /// markers included, for example Decimal.MinValue in vlr_total for an item never given a
        /// total. Neither cd_proposta_comercial nor the Produto object is written, and the writer
        /// stays open for the caller.
        /// </summary>
        public void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_proposta_item");
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "cd_dominio_categoria_produto", v_cd_dominio_categoria_produto);
            clsUtil.EscreverAtributo(writer, "ds_dominio_categoria_produto", v_ds_dominio_categoria_produto);
            clsUtil.EscreverAtributo(writer, "nr_codigo_produto", v_nr_codigo_produto);
            clsUtil.EscreverAtributo(writer, "ds_produto", v_ds_produto);
            clsUtil.EscreverAtributo(writer, "ds_tipo", v_ds_tipo);
            clsUtil.EscreverAtributo(writer, "ds_informacoes_complementares", v_ds_informacoes_complementares);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_atendida", v_nr_quantidade_atendida);
            clsUtil.EscreverAtributo(writer, "ds_moeda", v_ds_moeda);
            clsUtil.EscreverAtributo(writer, "vlr_unitario", v_vlr_unitario);
            clsUtil.EscreverAtributo(writer, "vlr_total", v_vlr_total);
            clsUtil.EscreverAtributo(writer, "fg_explode", v_fg_explode);
            clsUtil.EscreverAtributo(writer, "fg_estrutura", v_fg_estrutura);
            clsUtil.EscreverAtributo(writer, "fg_vinculo_pedido_compra", v_fg_vinculo_pedido_compra);
            writer.WriteEndElement();
        }

        /// <summary>
        /// The default factory returns the Segmento.Autopeca product type; a derived class
        /// overrides this to supply a different IclsProduto implementation for the Produto
        /// property.
        /// </summary>
        protected virtual Interfaces.IclsProduto newClsProduto()
        {
            return new Segmento.Autopeca.clsProduto();
        }
        #endregion
    }
}
