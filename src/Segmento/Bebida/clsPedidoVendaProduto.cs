/*
 * Holds one beverage-segment sales-order item, extending the paint-segment item with margin, cost,
 * a below-minimum-price flag, serial number, type, supervisor commission and lot. An item is
 * filled in one of two ways. InicializaVariaveis sets the numbers to MinValue as "no value".
 * Carregar reads a DataRow and maps DBNull to those same MinValue or empty values. Both paths get
 * the product through the overridable newClsProduto factories. GerarXml writes the item as one
 * element with the product's XML nested inside, and PesquisarDadosFaturamento reads billing data
 * for an order code.
 */
using System;
using System.Xml;
using lormero.Negocio.Interfaces;
using System.Data;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Bebida
{
    public class clsPedidoVendaProduto : Tinta.clsPedidoVendaProduto, IclsPedidoVendaProduto
    {
        /// <summary>
        /// Billing query used only by PesquisarDadosFaturamento; being const, it cannot be replaced
        /// per instance the way the project class's procedure fields can.
        /// </summary>
        protected const string c_pr_seleciona_faturamento = "pr_segmento_bebida_pedido_venda_seleciona_faturamento";

        /// <summary>
        /// Margin, cost and type start at MinValue and the serial number at empty string in
        /// InicializaVariaveis; Carregar maps DBNull to the same values, so MinValue, not zero,
        /// marks a missing number.
        /// </summary>
        protected decimal v_nr_perc_margem;
        protected decimal v_vlr_custo;
        /// <summary>
        /// Set only when the loaded row has an fg_preco_abaixo_minimo column; a DBNull there reads
        /// as false.
        /// </summary>
        protected bool v_fg_preco_abaixo_minimo;
        protected string v_nr_numero_serie;
        protected int v_ind_tipo;
        protected decimal v_nr_perc_comissao_supervisor;
        protected string v_nr_lote;

        public string NumeroSerie
        {
            get
            {
                return v_nr_numero_serie;
            }
            set
            {
                v_nr_numero_serie = value;
            }
        }

        public decimal Margem
        {
            get
            {
                return v_nr_perc_margem;
            }
            set
            {
                v_nr_perc_margem = value;
            }
        }


        public decimal Custo
        {
            get
            {
                return v_vlr_custo;
            }
            set
            {
                v_vlr_custo = value;
            }
        }

        public bool PrecoAbaixoMinimo
        {
            get
            {
                return v_fg_preco_abaixo_minimo;
            }
            set
            {
                v_fg_preco_abaixo_minimo = value;
            }
        }

        public int Ind_Tipo
        {
            get
            {
                return v_ind_tipo;
            }
            set
            {
                v_ind_tipo = value;
            }
        }

        public decimal PercentualComissaoSupervisor
        {
            get
            {
                return v_nr_perc_comissao_supervisor;
            }
            set
            {
                v_nr_perc_comissao_supervisor = value;
            }
        }

        public string NrLote
        {
            get
            {
                return v_nr_lote;
            }
            set
            {
                v_nr_lote = value;
            }
        }

        public clsPedidoVendaProduto()
        {
            InicializaVariaveis();
        }

        protected override void InicializaVariaveis()
        {
            // Keeps an existing product instead of replacing it, so calling this again resets the
            // fields without discarding the product object.
            if (v_produto == null)
            {
                v_produto = newClsProduto();
            }
            // MinValue marks "not set": for example, an unloaded margin stays Decimal.MinValue and
            // is not confused with a real 0% margin.
            v_vlr_custo = Decimal.MinValue;
            v_nr_perc_margem = Decimal.MinValue;
            v_nr_numero_serie = string.Empty;
            v_ind_tipo = int.MinValue;
            v_nr_perc_comissao = Decimal.MinValue;

            // The inherited reset runs after this class's own assignments, so any inherited field
            // it also sets ends with the base value.
            base.InicializaVariaveis();
        }


        /// <summary>
        /// Builds the item from the row alone: the product and every field Carregar assigns come
        /// from dr, and this constructor does not call InicializaVariaveis itself.
        /// </summary>
        public clsPedidoVendaProduto(DataRow dr)
        {
            Carregar(dr);
        }

        public override void GerarXml(XmlWriter writer)
        {
            // Attribute names follow the column names Carregar reads, e.g. v_cd_pedido_compra is
            // written as cd_pedido_compra_edi and the supervisor rate as
            // nr_perc_comissao_supervisor_imediato.
            writer.WriteStartElement("dado_pedido_venda_produto");
            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "cd_pedido_compra_edi", v_cd_pedido_compra);
            clsUtil.EscreverAtributo(writer, "vlr_produto", v_vlr_produto);
            clsUtil.EscreverAtributo(writer, "vlr_unitario", v_vlr_unitario);
            clsUtil.EscreverAtributo(writer, "nr_quantidade", v_nr_quantidade);
            clsUtil.EscreverAtributo(writer, "vlr_adicional", v_vlr_adicional);
            clsUtil.EscreverAtributo(writer, "vlr_custo", v_vlr_custo);
            clsUtil.EscreverAtributo(writer, "nr_perc_margem", v_nr_perc_margem);
            clsUtil.EscreverAtributo(writer, "nr_numero_serie", v_nr_numero_serie);
            clsUtil.EscreverAtributo(writer, "nr_perc_comissao", v_nr_perc_comissao);
            clsUtil.EscreverAtributo(writer, "nr_codigo_fornecedor", v_nr_codigo_fornecedor);
            
            clsUtil.EscreverAtributo(writer, "cd_artigo", v_cd_artigo);
            clsUtil.EscreverAtributo(writer, "cd_nomenclatura", v_cd_nomenclatura);
            clsUtil.EscreverAtributo(writer, "cd_cores", v_cd_cores);
            clsUtil.EscreverAtributo(writer, "cd_acabamento", v_cd_acabamento);
            clsUtil.EscreverAtributo(writer, "nr_perc_comissao_supervisor_imediato", v_nr_perc_comissao_supervisor);
            clsUtil.EscreverAtributo(writer, "ind_tipo", v_ind_tipo);
            clsUtil.EscreverAtributo(writer, "nr_lote", v_nr_lote);
  
            // The product's XML goes inside this element, after all item attributes and before the
            // element is closed.
            v_produto.GerarXml(writer);
            writer.WriteEndElement();
        }

        protected override void Carregar(DataRow dr)
        {
            // The product is built from this same row, so its data come from the same query result
            // as the item.
            v_produto = newClsProduto(dr);
            // Columns read through the indexer must exist in the row's table, since DataRow throws
            // ArgumentException for an unknown column name; DBNull becomes int.MinValue,
            // Decimal.MinValue or empty string.
            v_cd_pedido_venda = (dr["cd_pedido_venda"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_pedido_venda"]));
            v_cd_pedido_compra = clsBase.CarregaDataRowInt(dr, "cd_pedido_compra_edi");
            v_vlr_produto = (dr["vlr_produto"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_produto"]));
            v_vlr_unitario = (dr["vlr_unitario"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_unitario"]));
            v_nr_quantidade = (dr["nr_quantidade"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["nr_quantidade"]));
            v_vlr_adicional = (dr["vlr_adicional"] == Convert.DBNull ? Decimal.MinValue : Convert.ToDecimal(dr["vlr_adicional"]));

            // These three columns are optional: when a query omits them, the fields keep the value
            // they already had instead of failing.
            if (dr.Table.Columns.Contains("nr_perc_margem"))
            {
                v_nr_perc_margem = clsBase.CarregaDataRowDecimal(dr, "nr_perc_margem");
            }
            if (dr.Table.Columns.Contains("vlr_custo"))
            {
                v_vlr_custo = clsBase.CarregaDataRowDecimal(dr, "vlr_custo");
            }
            if (dr.Table.Columns.Contains("fg_preco_abaixo_minimo"))
            {
                v_fg_preco_abaixo_minimo = dr["fg_preco_abaixo_minimo"] == Convert.DBNull ? false : Convert.ToBoolean(dr["fg_preco_abaixo_minimo"]);
            }

            v_nr_numero_serie = clsBase.CarregaDataRowString(dr, "nr_numero_serie");
            v_nr_perc_comissao = clsBase.CarregaDataRowDecimal(dr, "nr_perc_comissao");
            v_nr_codigo_fornecedor = (dr["nr_codigo_fornecedor"] == Convert.DBNull ? string.Empty : Convert.ToString(dr["nr_codigo_fornecedor"]));

            v_cd_acabamento = (dr["cd_acabamento"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_acabamento"]));
            v_ds_acabamento = (dr["ds_acabamento"] == Convert.DBNull ? string.Empty : Convert.ToString(dr["ds_acabamento"]));
            v_cd_artigo = (dr["cd_artigo"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_artigo"]));
            v_ds_artigo = (dr["ds_artigo"] == Convert.DBNull ? string.Empty : Convert.ToString(dr["ds_artigo"]));
            v_cd_cores = (dr["cd_cores"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_cores"]));
            v_ds_cores = (dr["ds_cores"] == Convert.DBNull ? string.Empty : Convert.ToString(dr["ds_cores"]));
            v_cd_nomenclatura = (dr["cd_nomenclatura"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["cd_nomenclatura"]));
            v_ds_nomenclatura = (dr["ds_nomenclatura"] == Convert.DBNull ? string.Empty : Convert.ToString(dr["ds_nomenclatura"]));
            v_ind_tipo = (dr["ind_tipo"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dr["ind_tipo"]));
            // The supervisor rate comes from the column with the _imediato suffix, the same name
            // GerarXml writes.
            v_nr_perc_comissao_supervisor = clsBase.CarregaDataRowDecimal(dr, "nr_perc_comissao_supervisor_imediato");
        }

        /// <summary>
        /// Factory used by InicializaVariaveis; overriding both overloads lets a subclass change
        /// the product type for empty and loaded items alike.
        /// </summary>
        protected override IclsProduto newClsProduto()
        {
            return new clsProduto();
        }

        /// <summary>
        /// Declared virtual here rather than override, and it is the row-based factory that
        /// Carregar calls.
        /// </summary>
        protected virtual IclsProduto newClsProduto(DataRow dr)
        {
            return new clsProduto(dr);
        }



        /// <summary>
        /// Sends only the order code, passed through MinValueToNull like the other queries; the
        /// result layout is whatever the procedure returns.
        /// </summary>
        public DataSet PesquisarDadosFaturamento(int codigoPedidoVenda)
        {
            return SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona_faturamento,
                clsBase.MinValueToNull(codigoPedidoVenda));
        }

    }
}
