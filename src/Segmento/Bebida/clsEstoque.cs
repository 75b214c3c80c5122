/*
 * A Bebida stock entry that inherits the Tinta stock class but points it at the generic stock
 * procedures and writes a shorter movement XML. This constructor runs after the Tinta constructor,
 * so its procedure names replace the Tinta ones. The inherited Movimenta therefore calls
 * pr_estoque_movimentacao. The searches use the same connection string and pass their parameter
 * arrays through clsBase.MinValueToNull before executing.
 */
namespace lormero.Negocio.Segmento.Bebida
{
    using lormero.Negocio;
    using lormero.Negocio.Interfaces;
    using System;
    using System.Data;
    using System.Xml;

    public class clsEstoque : lormero.Negocio.Segmento.Tinta.clsEstoque, IclsEstoque
    {
        /// <summary>
        /// Hides the inherited v_cd_inventario that the Tinta XML writer fills. CodigoInventario
        /// and the XML method below read and write only this field.
        /// </summary>
        protected int v_cd_inventario;

        public clsEstoque()
        {
            this.c_pr_movimentacao = "pr_estoque_movimentacao";
            this.c_pr_consulta = "pr_estoque_consulta";
            this.c_pr_consulta_movimentacao = "pr_movimentacao_consulta";
            this.c_pr_consulta_pedido_venda = "pr_estoque_consulta_pedido_venda";
            this.v_ds_local = string.Empty;
            this.v_fg_segregado = false;
            // Int32.MinValue and decimal.MinValue mark "not set". For the two ICMS ST fields they
            // replace the 0 that the Tinta constructor leaves in place.
            this.v_cd_inventario = Int32.MinValue;
            this.v_vlr_icms_st = decimal.MinValue;
            this.v_vlr_base_calculo_icms_st = decimal.MinValue;
        }

        public int CodigoInventario
        {
            get
            {
                return this.v_cd_inventario;
            }
            set
            {
                this.v_cd_inventario = value;
            }
        }

        public override void GerarXmlMovimentacao(XmlWriter writer)
        {
            writer.WriteStartElement("dado_estoque_movimentacao");

            clsUtil.EscreverAtributo(writer, "cd_produto", this.v_cd_produto);
            clsUtil.EscreverAtributo(writer, "ds_codigo_barras", this.v_ds_codigo_barras);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra", this.v_cd_pedido_compra);
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", this.v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "ind_movimentacao", this.v_ind_movimentacao);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", this.v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "vlr_valor_unitario", this.v_vlr_valor_unitario);
            clsUtil.EscreverAtributo(writer, "ds_NF", this.v_ds_NF);
            clsUtil.EscreverAtributo(writer, "nr_lote", this.v_nr_lote);
            clsUtil.EscreverAtributo(writer, "ds_laudo", this.v_ds_laudo);
            clsUtil.EscreverAtributo(writer, "dt_fabricacao", this.v_dt_fabricacao);
            clsUtil.EscreverAtributo(writer, "dt_validade", this.v_dt_validade);
            clsUtil.EscreverAtributo(writer, "ds_local", this.v_ds_local);
            clsUtil.EscreverAtributo(writer, "ds_observacoes", this.v_ds_observacoes);
            clsUtil.EscreverAtributo(writer, "nr_classificacao_fiscal", this.v_nr_classificacao_fiscal);
            clsUtil.EscreverAtributo(writer, "nr_situacao_tributaria", this.v_nr_situacao_tributaria);
            clsUtil.EscreverAtributo(writer, "fg_amostra", Convert.ToInt32(this.v_fg_amostra));
            // Written as the constant 1, ignoring the inherited field that the Tinta version
            // sends.
            clsUtil.EscreverAtributo(writer, "ind_movimentacao_quantidade_liberada_qualidade", 1);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra_materia_prima", this.v_cd_pedido_compra_materia_prima);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra_produto", this.v_cd_pedido_compra_produto);
            clsUtil.EscreverAtributo(writer, "fg_segregado", this.v_fg_segregado);
            clsUtil.EscreverAtributo(writer, "cd_inventario", this.v_cd_inventario);
            clsUtil.EscreverAtributo(writer, "vlr_icms_st", this.v_vlr_icms_st);
            clsUtil.EscreverAtributo(writer, "vlr_base_calculo_icms_st", this.v_vlr_base_calculo_icms_st);
            clsUtil.EscreverAtributo(writer, "nr_codigo_materia_prima_fornecedor", v_nr_codigo_materia_prima_fornecedor);

            writer.WriteEndElement();
        }

        public DataTable Pesquisar(string codBarras, int cd_produto, int cd_fornecedor, int codigoInventario)
        {
            // The array order is product, supplier, barcode, inventory, address, which is not the
            // parameter order. For example, Pesquisar("789", 10, Int32.MinValue, 3) sends {10,
            // Int32.MinValue, "789", 3, ""}. Passing the empty address makes this overload behave
            // like the five-argument one called with an empty Enderecamento. Only the first result
            // table is returned.
            return (AcessoDados.SqlHelper.ExecuteDataset(this.v_connectionstring, this.c_pr_consulta, clsBase.MinValueToNull(new object[] { cd_produto, cd_fornecedor, codBarras, codigoInventario, string.Empty })).Tables[0]);
        }
        
        public DataTable Pesquisar(string codBarras, int cd_produto, int cd_fornecedor, int codigoInventario, string Enderecamento)
        {
            return (AcessoDados.SqlHelper.ExecuteDataset(this.v_connectionstring, this.c_pr_consulta, clsBase.MinValueToNull(new object[] { cd_produto, cd_fornecedor, codBarras, codigoInventario,Enderecamento })).Tables[0]);
        }

        public DataTable PesquisarTodosProdutos(int cd_pedido_venda)
        {
            // Uses a literal procedure name, so changes to the procedure fields made in
            // constructors do not affect it. The order code is its only parameter.
            return (AcessoDados.SqlHelper.ExecuteDataset(this.v_connectionstring, "pr_estoque_consulta_pedido_venda_restante", clsBase.MinValueToNull(new object[] { cd_pedido_venda })).Tables[0]);
        }
    }
}
