/*
 * Holds one raw-material line of a sales order: the order code, unit value, quantity, IPI and ICMS
 * values, total and the raw material itself, with MinValue marking absent numbers. Values come
 * either from a DataRow through the virtual Carregar(DataRow), or from Carregar(int), which runs
 * the select procedure and hands its first row to that same method. A subclass override of
 * Carregar(DataRow) therefore controls both paths, and GerarXml writes the values as one element
 * with the raw material nested inside.
 */
using System;
using System.Xml;
using System.Data;
using lormero.AcessoDados;

namespace lormero.Negocio
{
    public class clsPedidoVendaMateriaPrima : clsBase, Interfaces.IclsPedidoVendaMateriaPrima
    {
        /// <summary>
        /// Being const, these names are fixed for every subclass; Carregar(int) always uses
        /// c_pr_seleciona from this class.
        /// </summary>
        protected const string c_pr_inclui = "";

        protected const string c_pr_altera = "";

        protected const string c_pr_seleciona = "";

        protected const string c_pr_exclui = "";

        /// <summary>
        /// Carregar(DataRow) always replaces this with a new clsMateriaPrima, and GerarXml casts it
        /// back to clsMateriaPrima.
        /// </summary>
        protected Interfaces.IclsMateriaPrima v_materia_prima;
        protected int v_cd_pedido_venda;
        protected decimal v_vlr_unitario;
        protected decimal v_nr_quantidade;
        protected decimal v_vlr_total;
        protected decimal v_nr_ipi;
        protected decimal v_nr_icms;

        public Interfaces.IclsMateriaPrima MateriaPrima
        {
            get { return this.v_materia_prima; }
            set { this.v_materia_prima = value; }
        }

        public int CodigoPedidoVenda
        {
            get { return this.v_cd_pedido_venda; }
            set { this.v_cd_pedido_venda = value; }
        }

        public decimal ValorUnitario
        {
            get { return this.v_vlr_unitario; }
            set { this.v_vlr_unitario = value; }
        }

        public decimal AliquotaIpi
        {
            get { return this.v_nr_ipi; }
            set { this.v_nr_ipi = value; }
        }

        public decimal AliquotaIcms
        {
            get { return this.v_nr_icms; }
            set { this.v_nr_icms = value; }
        }

        public decimal Quantidade
        {
            get { return this.v_nr_quantidade; }
            set { this.v_nr_quantidade = value; }
        }

        public decimal ValorTotal
        {
            get { return this.v_vlr_total; }
            set { this.v_vlr_total = value; }
        }


        /// <summary>
        /// MinValue marks each numeric value as absent, the same marker Carregar uses for DBNull
        /// columns.
        /// </summary>
        public clsPedidoVendaMateriaPrima()
        {
            this.v_materia_prima = new clsMateriaPrima();
            this.v_cd_pedido_venda = int.MinValue;
            this.v_vlr_unitario = decimal.MinValue;
            this.v_nr_quantidade = decimal.MinValue;
            this.v_vlr_total = decimal.MinValue;
            this.v_nr_icms = decimal.MinValue;
            this.v_nr_ipi = decimal.MinValue;
        }

        /// <summary>
        /// Carregar is virtual, so a subclass that chains to this constructor gets its override run
        /// before its own constructor body.
        /// </summary>
        public clsPedidoVendaMateriaPrima(DataRow dr)
        {
            this.Carregar(dr);
        }

        /// <summary>
        /// Virtual so a subclass can replace the whole element. The cast throws
        /// InvalidCastException when MateriaPrima holds another IclsMateriaPrima implementation.
        /// </summary>
        public virtual void GerarXml(XmlWriter writer)
        {
            writer.WriteStartElement("dado_pedido_venda_materia_prima");
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", this.v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "vlr_unitario", this.v_vlr_unitario);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", this.v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "nr_ipi", this.v_nr_ipi);
            clsUtil.EscreverAtributo(writer, "nr_icms", this.v_nr_icms);
            clsUtil.EscreverAtributo(writer, "vlr_total", this.v_vlr_total);
            ((clsMateriaPrima)this.v_materia_prima).GerarXml(writer);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Only the first row of the first table is used. With no rows, the object keeps its
        /// current values, and the DataSet is disposed in both cases.
        /// </summary>
        public void Carregar(int codigoSolicitacaoProjetoBriefing)
        {
            DataSet ds = SqlHelper.ExecuteDataset(this.v_connectionstring, c_pr_seleciona, clsBase.MinValueToNull(new object[] { codigoSolicitacaoProjetoBriefing }));

            if (ds.Tables[0].Rows.Count > 0)
            {
                this.Carregar(ds.Tables[0].Rows[0]);
            }

            ds.Dispose();
        }

        /// <summary>
        /// Builds a new clsMateriaPrima and loads it by cd_materia_prima, which must not be null
        /// because Convert.ToInt32 throws on DBNull; the other null columns become MinValue.
        /// </summary>
        protected virtual void Carregar(DataRow dr)
        {
            this.v_materia_prima = new clsMateriaPrima();
            this.v_materia_prima.Carregar(Convert.ToInt32(dr["cd_materia_prima"]));
            this.v_cd_pedido_venda = dr["cd_pedido_venda"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["cd_pedido_venda"]);
            this.v_vlr_unitario = dr["vlr_unitario"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_unitario"]);
            this.v_nr_quantidade = dr["nr_quantidade"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade"]);
            this.v_nr_icms = dr["nr_icms"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_icms"]);
            this.v_nr_ipi = dr["nr_ipi"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["nr_ipi"]);
            this.v_vlr_total = dr["vlr_total"] == DBNull.Value ? decimal.MinValue : Convert.ToDecimal(dr["vlr_total"]);
        }
    }
}
