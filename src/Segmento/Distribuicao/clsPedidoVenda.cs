/*
 * Subclass of the base sales order class that adds carrier, contact person, phone, purchase order,
 * delivery term and e-commerce fields, and points it at this segment's stored procedures. The
 * constructor picks the procedure names. GerarXml turns the in-memory order and its product lines
 * into one XML string, which AlterarPDV and, through the base class, insert and update pass to the
 * database. Carregar refills the same fields from a procedure's first two result tables. Pesquisar
 * calls the paginated procedure with a positional parameter array. Int32.MinValue,
 * Decimal.MinValue and string.Empty mark fields that have no value.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using lormero.AcessoDados;
using System.Collections;

namespace lormero.Negocio.Segmento.Distribuicao
{
    /// <summary>
    /// Reads and writes fields declared in the base class (v_cd_cliente, v_vlr_total,
    /// v_pedido_venda_produto and others) alongside its own.
    /// </summary>
    public class clsPedidoVenda : lormero.Negocio.clsPedidoVenda, Interfaces.IclsPedidoVenda
    {
        protected int v_cd_telefone;
        private string v_nr_ordem_compra;
        private string v_ds_prazo_enrega;
        protected Int32 v_cd_pessoa;
        protected Int32 v_cd_transportadora;

        /// <summary>
        /// List held for raw-material entries; the constructor starts it empty so callers can add
        /// to it without a null check.
        /// </summary>
        private ArrayList v_pedido_venda_materia_prima;
        /// <summary>
        /// Not set by the constructor, so a new order starts with the int default 0 and GerarXml
        /// writes that 0 unless a caller sets Ecommerce.
        /// </summary>
        protected Int32 v_fg_ecommerce;
        /// <summary>
        /// Name of the procedure used only by AlterarPDV; unlike c_pr_altera it is declared here,
        /// not in the base class.
        /// </summary>
        protected string c_pr_altera_pdv;

        public int CodigoTransportadora
        {
            get { return v_cd_transportadora; }
            set { v_cd_transportadora = value; }
        }

        public int CodigoPessoa
        {
            get { return v_cd_pessoa; }
            set { v_cd_pessoa = value; }
        }

        public int CodigoTelefone
        {
            get { return v_cd_telefone; }
            set { v_cd_telefone = value; }
        }

        public ArrayList PedidoVendaMateriaPrima
        {
            get { return v_pedido_venda_materia_prima; }
            set { v_pedido_venda_materia_prima = value; }
        }

        public string OrdemCompra
        {
            get { return v_nr_ordem_compra; }
            set { v_nr_ordem_compra = value; }
        }

        public string PrazoEntrega
        {
            get { return v_ds_prazo_enrega; }
            set { v_ds_prazo_enrega = value; }
        }

        public Int32 Ecommerce
        {
            get { return v_fg_ecommerce; }
            set { v_fg_ecommerce = value; }
        }

        /// <summary>
        /// Runs the base constructor first, then overrides its defaults. Numeric codes start at
        /// Int32.MinValue, the same value Carregar stores when a column is DBNull, so an unset
        /// field and a null column look the same.
        /// </summary>
        public clsPedidoVenda()
            : base()
        {
            v_cd_telefone = Int32.MinValue;
            v_cd_pessoa = Int32.MinValue;
            v_cd_transportadora = Int32.MinValue;
            v_nr_ordem_compra = string.Empty;
            v_ds_prazo_enrega = string.Empty;
            v_pedido_venda_materia_prima = new ArrayList();

            // Every database call in this class takes its procedure name from these fields, so a
            // subclass can retarget the calls by reassigning them after calling this constructor.
            this.c_pr_inclui = "pr_segmento_Distribuicao_pedido_venda_inclui";
            this.c_pr_altera = "pr_segmento_Distribuicao_pedido_venda_altera";
            this.c_pr_altera_pdv = "pr_segmento_Distribuicao_pedido_venda_pdv_altera";
            this.c_pr_seleciona = "pr_segmento_Distribuicao_pedido_venda_seleciona";
            this.c_pr_seleciona_paginada = "pr_segmento_Distribuicao_pedido_venda_seleciona_paginada";
        }

        /// <summary>
        /// Builds the XML in memory with an XmlTextWriter over a StringWriter. The nesting is xml
        /// &gt; dados_pedido_venda &gt; dado_pedido_venda, with all order fields as attributes and
        /// each product line written inside dado_pedido_venda.
        /// </summary>
        protected override string GerarXml()
        {
            StringWriter stringWriter = new StringWriter();
  		    // Gera o XML.
            XmlWriter xml = new XmlTextWriter(stringWriter);

		    // Each WriteStartElement here is matched by one of the three WriteEndElement calls
		    // after the product loop, in reverse order.
		    xml.WriteStartElement("xml");
            xml.WriteStartElement("dados_pedido_venda");
    
            xml.WriteStartElement("dado_pedido_venda");
  
            // All attributes must be written before the product loop, because XmlWriter throws an
            // InvalidOperationException if an attribute is written after child content. Each value
            // goes through clsUtil.EscreverAtributo, whatever it does with MinValue fields.
            clsUtil.EscreverAtributo( xml, "cd_pedido_venda", v_cd_pedido_venda );
            clsUtil.EscreverAtributo( xml, "cd_cliente", v_cd_cliente );
            clsUtil.EscreverAtributo( xml, "cd_endereco_cliente", v_cd_endereco_cliente );
            clsUtil.EscreverAtributo( xml, "cd_pessoa", v_cd_pessoa );
            clsUtil.EscreverAtributo( xml, "cd_transportadora", v_cd_transportadora );
            clsUtil.EscreverAtributo( xml, "cd_telefone", v_cd_telefone );
            clsUtil.EscreverAtributo( xml, "dt_entrega", v_dt_entrega );
            clsUtil.EscreverAtributo( xml, "cd_executivo_conta", v_cd_executivo_conta );
            clsUtil.EscreverAtributo( xml, "cd_condicao_faturamento", v_cd_condicao_faturamento );
            clsUtil.EscreverAtributo( xml, "cd_usuario_alteracao", v_cd_usuario_alteracao );
            clsUtil.EscreverAtributo( xml, "cd_usuario_inclusao", v_cd_usuario_inclusao );
            // Enum and flag fields are converted to int so the attribute holds the numeric value,
            // for example a status whose underlying value is 2 is written as "2", not the member
            // name.
            clsUtil.EscreverAtributo( xml, "ind_dolar_faturamento", Convert.ToInt32( v_ind_dolar_faturamento ) );
            clsUtil.EscreverAtributo( xml, "vlr_dolar_faturamento", v_vlr_dolar_faturamento );
            clsUtil.EscreverAtributo( xml, "vlr_encargos_cliente", v_vlr_encargos_cliente );
            clsUtil.EscreverAtributo( xml, "vlr_IPI", v_vlr_IPI );
            clsUtil.EscreverAtributo( xml, "vlr_markup_venda", v_vlr_markup_venda );
            clsUtil.EscreverAtributo( xml, "nr_perc_markup_venda", v_nr_perc_markup_venda );
            clsUtil.EscreverAtributo( xml, "ds_obs_executivo", v_ds_obs_executivo );
            clsUtil.EscreverAtributo( xml, "ds_obs_comerciais", v_ds_obs_comerciais );
            clsUtil.EscreverAtributo( xml, "ds_obs_producao", v_ds_obs_producao );
            clsUtil.EscreverAtributo( xml, "ind_status_pedido_venda", Convert.ToInt32( v_ind_status_pedido_venda ) );
            clsUtil.EscreverAtributo( xml, "vlr_comissao", v_vlr_comissao );
            clsUtil.EscreverAtributo( xml, "vlr_total", v_vlr_total );
            clsUtil.EscreverAtributo( xml, "vlr_total_faturamento_real", v_vlr_total_faturamento_real );
            clsUtil.EscreverAtributo( xml, "vlr_net", v_vlr_net );
            clsUtil.EscreverAtributo( xml, "ds_aplicacao", v_ds_aplicacao );
            clsUtil.EscreverAtributo( xml, "fg_laudo", Convert.ToInt32( v_fg_laudo ) );
            clsUtil.EscreverAtributo( xml, "nr_ordem_compra", v_nr_ordem_compra );
            clsUtil.EscreverAtributo( xml, "ds_prazo_enrega", v_ds_prazo_enrega );
            clsUtil.EscreverAtributo( xml, "nr_quantidade_nota_fiscal", v_nr_quantidade_nota_fiscal );
            clsUtil.EscreverAtributo( xml, "nr_peso_liquido_nota_fiscal", v_nr_peso_liquido_nota_fiscal );
            clsUtil.EscreverAtributo( xml, "nr_peso_bruto_nota_fiscal", v_nr_peso_bruto_nota_fiscal );
            clsUtil.EscreverAtributo( xml, "cd_unidade_medida_nota_fiscal", v_cd_unidade_medida_nota_fiscal );
            clsUtil.EscreverAtributo(xml, "fg_ecommerce", v_fg_ecommerce);
            clsUtil.EscreverAtributo(xml, "cd_produto_comissao", v_cd_produto_comissao);
                        
            // Each product writes its own markup into the same writer, so its elements nest under
            // the current dado_pedido_venda element.
            foreach( clsPedidoVendaProduto pedidoVendaProduto in v_pedido_venda_produto )
            {
                pedidoVendaProduto.GerarXml( xml );
            }
        
		    // Closes dado_pedido_venda, dados_pedido_venda and xml, in that order.
		    xml.WriteEndElement();
            xml.WriteEndElement();
            xml.WriteEndElement();
            // Closing flushes the writer into stringWriter; reading ToString before this could
            // return incomplete XML.
            xml.Close();

            return stringWriter.ToString();
        }

        /// <summary>
        /// Loads one order by code. It expects table 0 to hold the order as its first row and table
        /// 1 to hold its product lines. An empty table 0 throws at Rows[0]. Each nullable column
        /// becomes the matching MinValue or string.Empty.
        /// </summary>
        public override void Carregar( Int32 codigoPedidoVenda )
        {
            // The code itself is stored as given, not read back from the result, so the object
            // keeps the requested code even if the row's own key differs.
            DataSet dataSet = SqlHelper.ExecuteDataset( this.v_connectionstring, this.c_pr_seleciona, clsBase.MinValueToNull( codigoPedidoVenda ) );
            
            v_cd_pedido_venda = codigoPedidoVenda;
            // Pattern repeated for every column: test for DBNull first, because Convert.ToInt32 on
            // DBNull throws InvalidCastException.
            v_cd_cliente = dataSet.Tables[0].Rows[0]["cd_cliente"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dataSet.Tables[0].Rows[0]["cd_cliente"]);
            v_cd_endereco_cliente = dataSet.Tables[0].Rows[0]["cd_endereco_cliente"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dataSet.Tables[0].Rows[0]["cd_endereco_cliente"]);
            v_cd_pessoa = dataSet.Tables[0].Rows[0]["cd_pessoa"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dataSet.Tables[0].Rows[0]["cd_pessoa"]);
            v_cd_transportadora = dataSet.Tables[0].Rows[0]["cd_transportadora"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dataSet.Tables[0].Rows[0]["cd_transportadora"]);
            v_cd_telefone = dataSet.Tables[0].Rows[0]["cd_telefone"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dataSet.Tables[0].Rows[0]["cd_telefone"]);
            v_dt_entrega = dataSet.Tables[0].Rows[0]["dt_entrega"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dataSet.Tables[0].Rows[0]["dt_entrega"]);
            v_cd_executivo_conta = dataSet.Tables[0].Rows[0]["cd_executivo_conta"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dataSet.Tables[0].Rows[0]["cd_executivo_conta"]);
            v_cd_condicao_faturamento = dataSet.Tables[0].Rows[0]["cd_condicao_faturamento"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dataSet.Tables[0].Rows[0]["cd_condicao_faturamento"]);
            // A null column is cast to the enum as Int32.MinValue, which gives an enum value that
            // need not match any named member.
            v_ind_dolar_faturamento = (Negocio.clsPedidoVenda.eDolar)( dataSet.Tables[0].Rows[0]["ind_dolar_faturamento"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dataSet.Tables[0].Rows[0]["ind_dolar_faturamento"]));
            v_vlr_dolar_faturamento = dataSet.Tables[0].Rows[0]["vlr_dolar_faturamento"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dataSet.Tables[0].Rows[0]["vlr_dolar_faturamento"]);
            v_vlr_encargos_cliente = dataSet.Tables[0].Rows[0]["vlr_encargos_cliente"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dataSet.Tables[0].Rows[0]["vlr_encargos_cliente"]);
            v_vlr_IPI = dataSet.Tables[0].Rows[0]["vlr_IPI"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dataSet.Tables[0].Rows[0]["vlr_IPI"]);
            v_vlr_markup_venda = dataSet.Tables[0].Rows[0]["vlr_markup_venda"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dataSet.Tables[0].Rows[0]["vlr_markup_venda"]);
            v_nr_perc_markup_venda = dataSet.Tables[0].Rows[0]["nr_perc_markup_venda"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dataSet.Tables[0].Rows[0]["nr_perc_markup_venda"]);
            v_ds_obs_executivo = dataSet.Tables[0].Rows[0]["ds_obs_executivo"] == DBNull.Value ? string.Empty : dataSet.Tables[0].Rows[0]["ds_obs_executivo"].ToString();
            v_ds_obs_comerciais = dataSet.Tables[0].Rows[0]["ds_obs_comerciais"] == DBNull.Value ? string.Empty : dataSet.Tables[0].Rows[0]["ds_obs_comerciais"].ToString();
            v_ds_obs_producao = dataSet.Tables[0].Rows[0]["ds_obs_producao"] == DBNull.Value ? string.Empty : dataSet.Tables[0].Rows[0]["ds_obs_producao"].ToString();
            v_ind_status_pedido_venda = (Negocio.clsPedidoVenda.eStatusPedidoVenda)(dataSet.Tables[0].Rows[0]["ind_status_pedido_venda"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32(dataSet.Tables[0].Rows[0]["ind_status_pedido_venda"]));
            v_vlr_comissao = dataSet.Tables[0].Rows[0]["vlr_comissao"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dataSet.Tables[0].Rows[0]["vlr_comissao"]);
            v_vlr_total = dataSet.Tables[0].Rows[0]["vlr_total"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dataSet.Tables[0].Rows[0]["vlr_total"]);
            v_vlr_total_faturamento_real = dataSet.Tables[0].Rows[0]["vlr_total_faturamento_real"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dataSet.Tables[0].Rows[0]["vlr_total_faturamento_real"]);
            v_vlr_net = dataSet.Tables[0].Rows[0]["vlr_net"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(dataSet.Tables[0].Rows[0]["vlr_net"]);
            v_ds_aplicacao = dataSet.Tables[0].Rows[0]["ds_aplicacao"] == DBNull.Value ? string.Empty : dataSet.Tables[0].Rows[0]["ds_aplicacao"].ToString();
            // Client name, condition description and executive name are read here for display
            // only; GerarXml does not write them, so changing them does not reach the database.
            v_ds_razao_social_cliente = dataSet.Tables[0].Rows[0]["ds_razao_social_cliente"] == DBNull.Value ? string.Empty : dataSet.Tables[0].Rows[0]["ds_razao_social_cliente"].ToString();
            v_ds_nome_fantasia_cliente = dataSet.Tables[0].Rows[0]["ds_nome_fantasia_cliente"] == DBNull.Value ? string.Empty : dataSet.Tables[0].Rows[0]["ds_nome_fantasia_cliente"].ToString();
            v_ds_condicao_faturamento = dataSet.Tables[0].Rows[0]["ds_condicao_faturamento"] == DBNull.Value ? string.Empty : dataSet.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
            // Column name differs from the field: ds_nome_executivo_conta fills
            // v_ds_executivo_conta.
            v_ds_executivo_conta = dataSet.Tables[0].Rows[0]["ds_nome_executivo_conta"] == DBNull.Value ? string.Empty : dataSet.Tables[0].Rows[0]["ds_nome_executivo_conta"].ToString();
            v_nr_ordem_compra = dataSet.Tables[0].Rows[0]["nr_ordem_compra"] == DBNull.Value ? string.Empty : dataSet.Tables[0].Rows[0]["nr_ordem_compra"].ToString();
            v_ds_prazo_enrega = dataSet.Tables[0].Rows[0]["ds_prazo_enrega"] == DBNull.Value ? string.Empty : dataSet.Tables[0].Rows[0]["ds_prazo_enrega"].ToString();
            v_nr_quantidade_nota_fiscal = dataSet.Tables[0].Rows[0]["nr_quantidade_nota_fiscal"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal( dataSet.Tables[0].Rows[0]["nr_quantidade_nota_fiscal"] );
            v_nr_peso_liquido_nota_fiscal = dataSet.Tables[0].Rows[0]["nr_peso_liquido_nota_fiscal"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal( dataSet.Tables[0].Rows[0]["nr_peso_liquido_nota_fiscal"] );
            v_nr_peso_bruto_nota_fiscal = dataSet.Tables[0].Rows[0]["nr_peso_bruto_nota_fiscal"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal( dataSet.Tables[0].Rows[0]["nr_peso_bruto_nota_fiscal"] );
            v_cd_unidade_medida_nota_fiscal = dataSet.Tables[0].Rows[0]["cd_unidade_medida_nota_fiscal"] == DBNull.Value ? Int32.MinValue : Convert.ToInt32( dataSet.Tables[0].Rows[0]["cd_unidade_medida_nota_fiscal"] );

            // Cleared first so calling Carregar twice on one object replaces the product lines
            // instead of appending a second copy.
            v_pedido_venda_produto.Clear();
            foreach( DataRow dataRow in dataSet.Tables[1].Rows  )
            {
                clsPedidoVendaProduto pedidoVendaProduto = new clsPedidoVendaProduto( dataRow );
                v_pedido_venda_produto.Add( pedidoVendaProduto );
            }

            // Disposed only after both tables have been read into fields and product objects,
            // since the loop above still needs Rows.
            dataSet.Dispose();
        }

        /// <summary>
        /// Paginated search that fixes the e-commerce parameter to 0. The array order must match
        /// the procedure's parameter order: note that pageNumber goes before pageSize even though
        /// the method signature lists pageSize first.
        /// </summary>
        public DataSet Pesquisar( int codigoCliente, string codigoOrdemCompraCliente, string codigoProposta, int codigoExecutivoConta, eStatusPedidoVenda statusPedidoVenda, int codigoCategoriaProduto, int codigoPedidoVendaPesq, int pageSize, int pageNumber, string strSortExpression )
        {
            // Positions: client, purchase order, proposal, executive, status as int, category,
            // order code, an always-null eighth slot, e-commerce 0, page number, page size, sort
            // expression.
            object[] indValues = new object[]{ 
                Convert.ToInt32( codigoCliente ),
                codigoOrdemCompraCliente,
                codigoProposta,
                codigoExecutivoConta,
                Convert.ToInt32( statusPedidoVenda ),
                codigoCategoriaProduto,
                codigoPedidoVendaPesq,
                null,
                0,
                pageNumber,
                pageSize,
                strSortExpression 
            };

            // The whole array goes through clsBase.MinValueToNull before the call, so
            // Int32.MinValue arguments reach the procedure in whatever form that method gives
            // them.
            return SqlHelper.ExecuteDataset( this.v_connectionstring, this.c_pr_seleciona_paginada, clsBase.MinValueToNull( indValues ) );
        }

        /// <summary>
        /// Same search as the overload above, except the ninth positional parameter carries the
        /// caller's fg_ecommerce bool instead of a fixed 0.
        /// </summary>
        public DataSet Pesquisar(int codigoCliente, string codigoOrdemCompraCliente, string codigoProposta, int codigoExecutivoConta, eStatusPedidoVenda statusPedidoVenda, int codigoCategoriaProduto, int codigoPedidoVendaPesq, bool fg_ecommerce, int pageSize, int pageNumber, string strSortExpression)
        {
            // Same slot order as the other overload; only the ninth entry differs, holding a bool
            // rather than an int.
            object[] indValues = new object[]{ 
                Convert.ToInt32( codigoCliente ),
                codigoOrdemCompraCliente,
                codigoProposta,
                codigoExecutivoConta,
                Convert.ToInt32( statusPedidoVenda ),
                codigoCategoriaProduto,
                codigoPedidoVendaPesq,
                null,
                fg_ecommerce,
                pageNumber,
                pageSize,
                strSortExpression 
            };

            return SqlHelper.ExecuteDataset(this.v_connectionstring, this.c_pr_seleciona_paginada, clsBase.MinValueToNull(indValues));
        }

        /// <summary>
        /// Sends the full order XML from GerarXml plus the user code to c_pr_altera_pdv. Because
        /// the XML is built at call time, it reflects the object's current field values and product
        /// list.
        /// </summary>
        public int AlterarPDV(int codigoUsuario)
        {
            DataSet dataSet = SqlHelper.ExecuteDataset(this.v_connectionstring, this.c_pr_altera_pdv, clsBase.MinValueToNull(new object[] { this.GerarXml(), codigoUsuario }));
            // Takes the first column of the first row of the first result table as the return
            // value; an empty result throws here.
            return Convert.ToInt32(dataSet.Tables[0].Rows[0][0]);
        }
    }
}
