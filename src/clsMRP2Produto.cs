/*
 * Holds one product line of an MRP2 run: its keys, the requested, net-stock, desired and
 * to-produce quantities, the weight, the costs, the order and a stock flag, plus an attached
 * product object. The constructor fills every value with a MinValue sentinel (false for the flag)
 * and creates the product through newClsProduto. GerarXml writes these values as attributes of one
 * element and nests the product's own XML inside it. No method here computes one quantity or cost
 * from another; each is stored exactly as it was set.
 */
using System;
using System.Data;
using System.Xml;
using lormero.Negocio.Segmento.Terceirista;
using lormero.Negocio.Interfaces;

namespace lormero.Negocio
{
    public class clsMRP2Produto : clsBase
    {
        #region Consultas

        protected const string c_pr_inclui = "";
        protected const string c_pr_altera = "";
        protected const string c_pr_seleciona = "";
        protected const string c_pr_exclui = "";

        /// <summary>
        /// Product attached to this line. It is created in the constructor and written inside this
        /// element by GerarXml, so it has to stay non-null for serialization.
        /// </summary>
        protected IclsProduto v_produto;
        protected Int32 v_cd_mrp_item;
        protected Int32 v_cd_mrp;
        protected Int32 v_cd_produto;
        /// <summary>
        /// Forecast code, exposed under the property name CodigoMeta.
        /// </summary>
        protected Int32 v_cd_forecast;
        protected Int32 v_cd_pedido_venda;
        protected Int32 v_cd_empresa_admin;
        protected Decimal v_nr_quantidade_solicitada;
        protected Decimal v_nr_quantidade_estoque_liquido;
        protected Decimal v_nr_quantidade_desejada;
        protected Decimal v_nr_quantidade_produzir;
        protected Decimal v_nr_quantidade_kilos;
        protected Int32 v_cd_ordem_producao;
        /// <summary>
        /// Unit and total cost are separate fields. Setting ValorCustoUnitario or a quantity does
        /// not update ValorCustoTotal, so callers must keep them consistent themselves.
        /// </summary>
        protected Decimal v_vlr_custo_unitario;
        protected Decimal v_vlr_custo_total;
        protected Int32 v_nr_ordem;
        protected Int32 v_cd_projeto_desenvolvimento;
        /// <summary>
        /// Stock flag, exposed as ConsideraEstoqueProd. Unlike the other values it defaults to
        /// false rather than to a sentinel.
        /// </summary>
        protected Boolean v_fg_considera_estoque;

        public Int32 CodigoItemMRP2
        {
            get { return v_cd_mrp_item; }
            set { v_cd_mrp_item = value; }
        }

        public Int32 CodigoMRP2
        {
            get { return v_cd_mrp; }
            set { v_cd_mrp = value; }
        }

        public Int32 CodigoProduto
        {
            get { return v_cd_produto; }
            set { v_cd_produto = value; }
        }
        public Int32 CodigoMeta
        {
            get { return v_cd_forecast; }
            set { v_cd_forecast = value; }
        }
        public Int32 CodigoPedidoVenda
        {
            get { return v_cd_pedido_venda; }
            set { v_cd_pedido_venda = value; }
        }
        public Int32 CodigoEmpresaAdminMrp
        {
            get { return v_cd_empresa_admin; }
            set { v_cd_empresa_admin = value; }
        }
        public Decimal QuantidadeSolicitada
        {
            get { return v_nr_quantidade_solicitada; }
            set { v_nr_quantidade_solicitada = value; }
        }
        public Decimal QuantidadeEstoqueLiquido
        {
            get { return v_nr_quantidade_estoque_liquido; }
            set { v_nr_quantidade_estoque_liquido = value; }
        }
        public Decimal QuantidadeDesejada
        {
            get { return v_nr_quantidade_desejada; }
            set { v_nr_quantidade_desejada = value; }
        }
        public Decimal QuantidadeProduzir
        {
            get { return v_nr_quantidade_produzir; }
            set { v_nr_quantidade_produzir = value; }
        }
        public Decimal QuantidadeKilos
        {
            get { return v_nr_quantidade_kilos; }
            set { v_nr_quantidade_kilos = value; }
        }
        public Int32 CodigoOrdemProducao
        {
            get { return v_cd_ordem_producao; }
            set { v_cd_ordem_producao = value; }
        }
        public Decimal ValorCustoUnitario
        {
            get { return v_vlr_custo_unitario; }
            set { v_vlr_custo_unitario = value; }
        }
        public Decimal ValorCustoTotal
        {
            get { return v_vlr_custo_total; }
            set { v_vlr_custo_total = value; }
        }
        public Int32 Ordem
        {
            get { return v_nr_ordem; }
            set { v_nr_ordem = value; }
        }
        public Int32 ProjetoDesenvolvimento
        {
            get { return v_cd_projeto_desenvolvimento; }
            set { v_cd_projeto_desenvolvimento = value; }
        }

        public Boolean ConsideraEstoqueProd
        {
            get { return v_fg_considera_estoque; }
            set { v_fg_considera_estoque = value; }
        }

        #endregion

        /// <summary>
        /// Uses MinValue as the "not set" marker for every numeric field, since Int32 and Decimal
        /// cannot be null. The cast of the new product to the Terceirista clsProduto succeeds
        /// because newClsProduto() builds exactly that type.
        /// </summary>
        public clsMRP2Produto()
        {
            v_produto = (Segmento.Terceirista.clsProduto)newClsProduto();
            v_cd_mrp_item = Int32.MinValue;
            v_cd_mrp = Int32.MinValue;
            v_cd_produto = Int32.MinValue;
            v_cd_forecast = Int32.MinValue;
            v_cd_pedido_venda = Int32.MinValue;
            v_cd_empresa_admin = Int32.MinValue;
            v_nr_quantidade_solicitada = Decimal.MinValue;
            v_nr_quantidade_estoque_liquido = Decimal.MinValue;
            v_nr_quantidade_desejada = Decimal.MinValue;
            v_nr_quantidade_produzir = Decimal.MinValue;
            v_nr_quantidade_kilos = Decimal.MinValue;
            v_cd_ordem_producao = Int32.MinValue;
            v_vlr_custo_unitario = Decimal.MinValue;
            v_vlr_custo_total = Decimal.MinValue;
            v_nr_ordem = Int32.MinValue;
            v_cd_projeto_desenvolvimento = Int32.MinValue;
            v_fg_considera_estoque = false;
        }

        #region Gerar Xml

        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_mrp_produto");

            // The item code v_cd_mrp_item is not among the attributes written here, so it does not
            // appear in this element.
            clsUtil.EscreverAtributo(writer, "cd_mrp", v_cd_mrp);
            clsUtil.EscreverAtributo(writer, "cd_produto", v_cd_produto);
            clsUtil.EscreverAtributo(writer, "cd_forecast", v_cd_forecast);
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "cd_empresa_admin", v_cd_empresa_admin);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_solicitada", v_nr_quantidade_solicitada);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_estoque_liquido", v_nr_quantidade_estoque_liquido);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_desejada", v_nr_quantidade_desejada);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_produzir", v_nr_quantidade_produzir);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_kilos", v_nr_quantidade_kilos);
            clsUtil.EscreverAtributo(writer, "cd_ordem_producao", v_cd_ordem_producao);
            clsUtil.EscreverAtributo(writer, "vlr_custo_unitario", v_vlr_custo_unitario);
            clsUtil.EscreverAtributo(writer, "vlr_custo_total", v_vlr_custo_total);
            clsUtil.EscreverAtributo(writer, "nr_ordem", v_nr_ordem);
            clsUtil.EscreverAtributo(writer, "cd_projeto_desenvolvimento", v_cd_projeto_desenvolvimento);
            clsUtil.EscreverAtributo(writer, "fg_considera_estoque", v_fg_considera_estoque);

            // All attributes are written before the nested product because XmlWriter throws
            // InvalidOperationException if an attribute is written after a child element has
            // started. Moving this call above any attribute would break serialization.
            v_produto.GerarXml(writer);

            // Closes dado_mrp_produto after the product's own element, so the product XML ends up
            // as a child of this line.
            writer.WriteEndElement();

        }
        #endregion
        #region Clonando Objeto

        /// <summary>
        /// Non-virtual factory that the constructor relies on. It returns a
        /// Segmento.Terceirista.clsProduto, which keeps the cast in the constructor valid.
        /// </summary>
        protected IclsProduto newClsProduto()
        {
            return new Segmento.Terceirista.clsProduto();
        }

        /// <summary>
        /// Overridable factory that takes a DataRow and returns a Terceirista product built from
        /// that row. The constructor does not call this overload.
        /// </summary>
        protected virtual IclsProduto newClsProduto(DataRow dr)
        {
            return new Segmento.Terceirista.clsProduto(dr);
        }
        #endregion
    }
}
