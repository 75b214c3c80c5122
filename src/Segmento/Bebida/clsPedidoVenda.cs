/*
 * Maps a sales order between its object fields and stored procedures, in both directions. The
 * constructor picks the procedure names that the other methods call. Carregar resets the fields,
 * reads one order header from the first result table and its product lines from the second, and
 * for e-commerce orders keeps the instalment table from the third. GerarXml turns the same fields,
 * the product lines and any shipping packaging rows back into one XML string. Both Pesquisar
 * overloads and CarregaColetor return raw DataSets and leave the object's own fields as they are.
 * Across the class, int.MinValue, decimal.MinValue, DateTime.MinValue and an empty string mean "no
 * value".
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Web;
using lormero.Negocio;
using lormero.AcessoDados;

namespace lormero.Negocio.Segmento.Bebida
{
    /// <summary>
    /// Inherits the base order logic and adds the fields below. Carregar and GerarXml read and
    /// write these fields alongside the inherited ones.
    /// </summary>
    public class clsPedidoVenda : Negocio.Segmento.Tinta.clsPedidoVenda, lormero.Negocio.Interfaces.IclsPedidoVenda
    {
        protected int v_cd_tipo_documento;
        protected string v_ds_tipo_documento;
        protected int v_cd_origem_mercadoria;
        protected decimal v_vlr_frete;
        protected int v_cd_tipo_servico;
        protected string v_ds_briefing;
        protected string v_nr_orcamento;
        protected string v_ds_nome_obra;
        protected string v_ds_end_obra;
        protected DataTable v_tb_embalagens_expedicao;
        protected DataTable v_dt_condicao_faturamento_parcela;
        protected bool v_fg_ecommerce;
        protected int v_ind_tipo_pedido_venda;
        protected eStatusTransportePedidoVenda v_ind_status_transporte;
        /// <summary>
        /// Private, unlike the other fields here, so subclasses can reach it only through
        /// codigoPlataformaeCommerce. InicializaVariaveis resets it, but Carregar and GerarXml
        /// never touch it.
        /// </summary>
        private int v_cd_plataforma_integracao;

        public int TipoServico
        {
            get { return v_cd_tipo_servico; }
            set { v_cd_tipo_servico = value; }
        }

        public string Briefing
        {
            get { return v_ds_briefing; }
            set { v_ds_briefing = value; }
        }

        public int OrigemMercadoria
        {
            get { return v_cd_origem_mercadoria; }
            set { v_cd_origem_mercadoria = value; }
        }

        public int CodigoTipoDocumento
        {
            get { return v_cd_tipo_documento; }
            set { v_cd_tipo_documento = value; }
        }

        public string DescricaoTipoDocumento
        {
            get { return v_ds_tipo_documento; }
            set { v_ds_tipo_documento = value; }
        }

        public decimal ValorFrete
        {
            get { return v_vlr_frete; }
            set { v_vlr_frete = value; }
        }

        public string CodigoOrcamento
        {
            get { return v_nr_orcamento; }
            set { v_nr_orcamento = value; }
        }

        public string NomeObra
        {
            get { return v_ds_nome_obra; }
            set { v_ds_nome_obra = value; }
        }

        public string EnderecoObra
        {
            get { return v_ds_end_obra; }
            set { v_ds_end_obra = value; }
        }

        public DataTable EmbalagensExpedicao
        {
            get { return v_tb_embalagens_expedicao; }
            set { v_tb_embalagens_expedicao = value; }
        }

        public DataTable CondicaoFaturamentoParcelas
        {
            get { return v_dt_condicao_faturamento_parcela; }
            set { v_dt_condicao_faturamento_parcela = value; }
        }

        public bool PedidoEcommerce
        {
            get { return v_fg_ecommerce; }
            set { v_fg_ecommerce = value; }
        }

        public int IndTipoPedidoVenda
        {
            get { return v_ind_tipo_pedido_venda; }
            set { v_ind_tipo_pedido_venda = value; }
        }

        public eStatusTransportePedidoVenda StatusTransporte
        {
            get { return v_ind_status_transporte; }
            set { v_ind_status_transporte = value; }
        }

        public int codigoPlataformaeCommerce
        {
            get { return v_cd_plataforma_integracao; }
            set { v_cd_plataforma_integracao = value; }
        }

        /// <summary>
        /// Service type and briefing get the "no value" markers at once. The procedure fields are
        /// inherited, and assigning them here makes every query in this class run against the
        /// pr_pedido_venda_* procedures.
        /// </summary>
        public clsPedidoVenda()
        {
            v_cd_tipo_servico = int.MinValue;
            v_ds_briefing = string.Empty;

            //Procedures
            c_pr_inclui = "pr_pedido_venda_inclui";
            c_pr_altera = "pr_pedido_venda_altera";
            c_pr_seleciona = "pr_pedido_venda_seleciona";
            c_pr_seleciona_paginada = "pr_pedido_venda_seleciona_paginada";
        }

        /// <summary>
        /// Resets this class's additions to their "no value" markers, then lets the base class
        /// reset its own fields. Embalagens, tipo pedido and status transporte are not reset here,
        /// so they keep whatever they held before. The instalment table becomes a new empty
        /// DataTable, not null, so CondicaoFaturamentoParcelas stays usable for orders that never
        /// read one.
        /// </summary>
        protected override void InicializaVariaveis()
        {
            v_cd_tipo_documento = int.MinValue;
            v_ds_tipo_documento = string.Empty;
            v_cd_origem_mercadoria = int.MinValue;
            v_vlr_frete = decimal.MinValue;
            v_cd_tipo_servico = int.MinValue;
            v_ds_briefing = string.Empty;
            v_nr_orcamento = string.Empty;
            v_ds_nome_obra = string.Empty;
            v_ds_end_obra = string.Empty;
            v_dt_condicao_faturamento_parcela = new DataTable();
            v_fg_ecommerce = false;
            v_cd_plataforma_integracao = int.MinValue;
            
            base.InicializaVariaveis();
        }

        /// <summary>
        /// Builds the XML as xml &gt; dados_pedido_venda &gt; dado_pedido_venda. The header values
        /// come first, then each product line writes its own output into the same writer, then an
        /// optional dados_embalagem_expedicao block. Nothing is written to the database here;
        /// callers get only the returned string.
        /// </summary>
        protected override string GerarXml()
        {
            StringWriter stWriter = new StringWriter();
            // The XmlTextWriter sits on the StringWriter, so the text builds up in memory until
            // stWriter.ToString() at the end.
            XmlWriter writer = new XmlTextWriter(stWriter);

            writer.WriteStartElement("xml");
            writer.WriteStartElement("dados_pedido_venda");
            writer.WriteStartElement("dado_pedido_venda");

            clsUtil.EscreverAtributo(writer, "cd_pedido_venda", v_cd_pedido_venda);
            clsUtil.EscreverAtributo(writer, "cd_cliente", v_cd_cliente);
            clsUtil.EscreverAtributo(writer, "cd_fornecedor", v_cd_fornecedor);
            clsUtil.EscreverAtributo(writer, "cd_endereco_cliente", v_cd_endereco_cliente);
            clsUtil.EscreverAtributo(writer, "cd_pessoa", v_cd_pessoa);
            clsUtil.EscreverAtributo(writer, "cd_telefone", v_cd_telefone);
            clsUtil.EscreverAtributo(writer, "dt_entrega", v_dt_entrega);
            clsUtil.EscreverAtributo(writer, "cd_executivo_conta", v_cd_executivo_conta);
            clsUtil.EscreverAtributo(writer, "cd_condicao_faturamento", v_cd_condicao_faturamento);
            clsUtil.EscreverAtributo(writer, "cd_usuario_alteracao", v_cd_usuario_alteracao);
            clsUtil.EscreverAtributo(writer, "cd_usuario_inclusao", v_cd_usuario_inclusao);
            // Enum and flag fields are turned into ints first, so the output holds the underlying
            // number and not the enum name.
            clsUtil.EscreverAtributo(writer, "ind_dolar_faturamento", Convert.ToInt32(v_ind_dolar_faturamento));
            clsUtil.EscreverAtributo(writer, "vlr_dolar_faturamento", v_vlr_dolar_faturamento);
            clsUtil.EscreverAtributo(writer, "vlr_encargos_cliente", v_vlr_encargos_cliente);
            clsUtil.EscreverAtributo(writer, "vlr_markup_venda", v_vlr_markup_venda);
            clsUtil.EscreverAtributo(writer, "nr_perc_markup_venda", v_nr_perc_markup_venda);
            clsUtil.EscreverAtributo(writer, "ds_obs_executivo", v_ds_obs_executivo);
            clsUtil.EscreverAtributo(writer, "ds_obs_comerciais", v_ds_obs_comerciais);
            clsUtil.EscreverAtributo(writer, "ds_obs_producao", v_ds_obs_producao);
            clsUtil.EscreverAtributo(writer, "ind_status_pedido_venda", Convert.ToInt32(v_ind_status_pedido_venda));
            clsUtil.EscreverAtributo(writer, "vlr_comissao", v_vlr_comissao);
            clsUtil.EscreverAtributo(writer, "nr_perc_comissao_supervisor_imediato", v_nr_perc_comissao_supervisor_imediato);
            clsUtil.EscreverAtributo(writer, "vlr_total", v_vlr_total);
            clsUtil.EscreverAtributo(writer, "vlr_total_faturamento_real", v_vlr_total_faturamento_real);
            clsUtil.EscreverAtributo(writer, "vlr_net", v_vlr_net);
            clsUtil.EscreverAtributo(writer, "ds_aplicacao", v_ds_aplicacao);
            clsUtil.EscreverAtributo(writer, "nr_ordem_compra", v_nr_ordem_compra);
            // The attribute is spelled "ds_prazo_enrega", the same as the field and the column
            // Carregar reads. Keep the three in step if any one is renamed.
            clsUtil.EscreverAtributo(writer, "ds_prazo_enrega", v_ds_prazo_enrega);
            clsUtil.EscreverAtributo(writer, "nr_quantidade_nota_fiscal", v_nr_quantidade_nota_fiscal);
            clsUtil.EscreverAtributo(writer, "cd_unidade_medida_nota_fiscal", v_cd_unidade_medida_nota_fiscal);
            clsUtil.EscreverAtributo(writer, "cd_tipo_documento", v_cd_tipo_documento);
            clsUtil.EscreverAtributo(writer, "nr_peso_liquido_nota_fiscal", v_nr_peso_liquido_nota_fiscal);
            clsUtil.EscreverAtributo(writer, "nr_peso_bruto_nota_fiscal", v_nr_peso_bruto_nota_fiscal);
            clsUtil.EscreverAtributo(writer, "cd_endereco_entrega", v_cd_endereco_entrega);
            clsUtil.EscreverAtributo(writer, "cd_endereco_compra", v_cd_endereco_compra);            
            clsUtil.EscreverAtributo(writer, "cd_inventario", v_cd_inventario);
            clsUtil.EscreverAtributo(writer, "ind_tipo_venda", Convert.ToInt32(v_ind_tipo_venda));
            clsUtil.EscreverAtributo(writer, "cd_transportadora", v_cd_transportadora);
            clsUtil.EscreverAtributo(writer, "vlr_frete", v_vlr_frete);
            clsUtil.EscreverAtributo(writer, "cd_produto_comissao", v_cd_produto_comissao);
            clsUtil.EscreverAtributo(writer, "cd_tipo_servico", v_cd_tipo_servico);
            clsUtil.EscreverAtributo(writer, "ds_briefing", v_ds_briefing);
            clsUtil.EscreverAtributo(writer, "nr_orcamento", v_nr_orcamento);
            clsUtil.EscreverAtributo(writer, "ds_nome_obra", v_ds_nome_obra);
            clsUtil.EscreverAtributo(writer, "ds_end_obra", v_ds_end_obra);
            // Unlike the enums around it, this field is a plain int and needs no conversion. It
            // holds int.MinValue until Carregar or the setter assigns it.
            clsUtil.EscreverAtributo(writer, "ind_tipo_pedido_venda", v_ind_tipo_pedido_venda);
            clsUtil.EscreverAtributo(writer, "ind_status_transporte", Convert.ToInt32(v_ind_status_transporte));
            clsUtil.EscreverAtributo(writer, "fg_excecao_faturamento_automatico", v_fg_excecao_faturamento_automatico);

            // Each product line is given the live writer, so whatever it writes lands inside
            // dado_pedido_venda, after the header values above.
            foreach (Interfaces.IclsPedidoVendaProduto clsPvProd in v_pedido_venda_produto) clsPvProd.GerarXml(writer);

            // Only the first row decides whether the block is written at all. With rows [DBNull,
            // 15], nothing is emitted, even though row 2 has a value. A null table or one with no
            // rows also skips the block.
            if (v_tb_embalagens_expedicao != null && v_tb_embalagens_expedicao.Rows.Count > 0 && v_tb_embalagens_expedicao.Rows[0]["cd_materia_prima"] != DBNull.Value)
            {
                writer.WriteStartElement("dados_embalagem_expedicao");
                for (int i = 0; i < v_tb_embalagens_expedicao.Rows.Count; i++)
                {
                    // Rows whose cd_materia_prima is DBNull or int.MinValue are left out one at a
                    // time. Convert.ToInt32 throws if the column holds something that cannot
                    // convert to int.
                    if (v_tb_embalagens_expedicao.Rows[i]["cd_materia_prima"] != DBNull.Value && Convert.ToInt32(v_tb_embalagens_expedicao.Rows[i]["cd_materia_prima"]) != int.MinValue)
                    {
                        writer.WriteStartElement("dado_embalagem_expedicao");

                        clsUtil.EscreverAtributo(writer, "cd_materia_prima", v_tb_embalagens_expedicao.Rows[i]["cd_materia_prima"]);
                        clsUtil.EscreverAtributo(writer, "nr_quantidade", v_tb_embalagens_expedicao.Rows[i]["nr_quantidade"]);
                        // Volume falls back to 1 when it is DBNull or decimal.MinValue. So a row
                        // with nr_volume = DBNull is written as nr_volume = 1, and a row with 3.5
                        // keeps 3.5.
                        if (v_tb_embalagens_expedicao.Rows[i]["nr_volume"] == DBNull.Value) clsUtil.EscreverAtributo(writer, "nr_volume", 1);
                        else if (Convert.ToDecimal(v_tb_embalagens_expedicao.Rows[i]["nr_volume"]) != decimal.MinValue)
                            clsUtil.EscreverAtributo(writer, "nr_volume", v_tb_embalagens_expedicao.Rows[i]["nr_volume"]);
                        else clsUtil.EscreverAtributo(writer, "nr_volume", 1);
                        // The product, lot and responsible values are passed through as raw column
                        // objects, DBNull included, with no "no value" check like the volume gets.
                        clsUtil.EscreverAtributo(writer, "cd_produto", v_tb_embalagens_expedicao.Rows[i]["cd_produto"]);
                        clsUtil.EscreverAtributo(writer, "nr_lote", v_tb_embalagens_expedicao.Rows[i]["nr_lote"]);
                        clsUtil.EscreverAtributo(writer, "ds_responsavel", v_tb_embalagens_expedicao.Rows[i]["ds_responsavel"]);

                        writer.WriteEndElement();
                    }
                }
                // Closes dados_embalagem_expedicao. It sits inside the if, so no empty wrapper is
                // written when the block is skipped.
                writer.WriteEndElement();
            }
            // Closes dado_pedido_venda, so the product output and packaging block above end up as
            // its children.
            writer.WriteEndElement();

            // These two calls close dados_pedido_venda and then the root xml element, in the
            // reverse of the order they were opened.
            writer.WriteEndElement();
            writer.WriteEndElement();
            // Close flushes the XmlTextWriter into stWriter. Without it, ToString could return
            // incomplete text.
            writer.Close();

            return stWriter.ToString();
        }

        /// <summary>
        /// Fills this object from the database. Fields the result does not mention keep the
        /// defaults set by InicializaVariaveis, not values from a previous load.
        /// </summary>
        public override void Carregar(int codigoPedidoVenda)
        {
            InicializaVariaveis();

            // The selection procedure takes six positional values, and only slot 5 carries the
            // order code. The other five stay null, as new object[] leaves them, before
            // MinValueToNull is applied.
            object[] p = new object[6];
            p[5] = codigoPedidoVenda;
            DataSet dt = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(p));

            // The header is read from row 0 of the first table. If the procedure returns no row
            // for this code, Rows[0] throws IndexOutOfRangeException, and the fields are left half
            // reset.
            v_cd_pedido_venda = codigoPedidoVenda;
            // Each nullable column maps DBNull to that type's "no value" marker: int.MinValue,
            // decimal.MinValue, DateTime.MinValue, string.Empty or false. That keeps the fields in
            // step with InicializaVariaveis and with the rest of the class.
            v_cd_cliente = dt.Tables[0].Rows[0]["cd_cliente"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dt.Tables[0].Rows[0]["cd_cliente"]);
            v_cd_fornecedor = dt.Tables[0].Rows[0]["cd_fornecedor"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dt.Tables[0].Rows[0]["cd_fornecedor"]);
            v_cd_endereco_cliente = dt.Tables[0].Rows[0]["cd_endereco_cliente"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dt.Tables[0].Rows[0]["cd_endereco_cliente"]);
            v_cd_pessoa = dt.Tables[0].Rows[0]["cd_pessoa"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dt.Tables[0].Rows[0]["cd_pessoa"]);
            v_cd_telefone = dt.Tables[0].Rows[0]["cd_telefone"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dt.Tables[0].Rows[0]["cd_telefone"]);
            v_dt_entrega = dt.Tables[0].Rows[0]["dt_entrega"] == Convert.DBNull ? DateTime.MinValue : Convert.ToDateTime(dt.Tables[0].Rows[0]["dt_entrega"]);
            v_cd_executivo_conta = dt.Tables[0].Rows[0]["cd_executivo_conta"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dt.Tables[0].Rows[0]["cd_executivo_conta"]);
            v_cd_condicao_faturamento = dt.Tables[0].Rows[0]["cd_condicao_faturamento"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dt.Tables[0].Rows[0]["cd_condicao_faturamento"]);
            // A DBNull status is cast to the enum as int.MinValue. The result need not match any
            // named enum member, so code that switches on it must allow for that.
            v_ind_dolar_faturamento = (eDolar)(dt.Tables[0].Rows[0]["ind_dolar_faturamento"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dt.Tables[0].Rows[0]["ind_dolar_faturamento"]));
            v_vlr_dolar_faturamento = dt.Tables[0].Rows[0]["vlr_dolar_faturamento"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dt.Tables[0].Rows[0]["vlr_dolar_faturamento"]);
            v_vlr_markup_venda = dt.Tables[0].Rows[0]["vlr_markup_venda"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dt.Tables[0].Rows[0]["vlr_markup_venda"]);
            v_nr_perc_markup_venda = dt.Tables[0].Rows[0]["nr_perc_markup_venda"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dt.Tables[0].Rows[0]["nr_perc_markup_venda"]);
            v_ds_obs_executivo = dt.Tables[0].Rows[0]["ds_obs_executivo"] == Convert.DBNull ? string.Empty : dt.Tables[0].Rows[0]["ds_obs_executivo"].ToString();
            v_ds_obs_comerciais = dt.Tables[0].Rows[0]["ds_obs_comerciais"] == Convert.DBNull ? string.Empty : dt.Tables[0].Rows[0]["ds_obs_comerciais"].ToString();
            v_ds_obs_producao = dt.Tables[0].Rows[0]["ds_obs_producao"] == Convert.DBNull ? string.Empty : dt.Tables[0].Rows[0]["ds_obs_producao"].ToString();
            v_ind_status_pedido_venda = (eStatusPedidoVenda)(dt.Tables[0].Rows[0]["ind_status_pedido_venda"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dt.Tables[0].Rows[0]["ind_status_pedido_venda"]));
            v_vlr_comissao = dt.Tables[0].Rows[0]["vlr_comissao"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dt.Tables[0].Rows[0]["vlr_comissao"]);
            v_vlr_total = dt.Tables[0].Rows[0]["vlr_total"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dt.Tables[0].Rows[0]["vlr_total"]);
            v_vlr_total_faturamento_real = dt.Tables[0].Rows[0]["vlr_total_faturamento_real"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dt.Tables[0].Rows[0]["vlr_total_faturamento_real"]);
            v_vlr_net = dt.Tables[0].Rows[0]["vlr_net"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dt.Tables[0].Rows[0]["vlr_net"]);
            v_ds_aplicacao = dt.Tables[0].Rows[0]["ds_aplicacao"] == Convert.DBNull ? string.Empty : dt.Tables[0].Rows[0]["ds_aplicacao"].ToString();
            // These descriptive names come only from the query and are not written back by
            // GerarXml.
            v_ds_razao_social_cliente = dt.Tables[0].Rows[0]["ds_razao_social_cliente"] == Convert.DBNull ? string.Empty : dt.Tables[0].Rows[0]["ds_razao_social_cliente"].ToString();
            v_ds_nome_fantasia_cliente = dt.Tables[0].Rows[0]["ds_nome_fantasia_cliente"] == Convert.DBNull ? string.Empty : dt.Tables[0].Rows[0]["ds_nome_fantasia_cliente"].ToString();
            v_ds_condicao_faturamento = dt.Tables[0].Rows[0]["ds_condicao_faturamento"] == Convert.DBNull ? string.Empty : dt.Tables[0].Rows[0]["ds_condicao_faturamento"].ToString();
            v_ds_executivo_conta = dt.Tables[0].Rows[0]["ds_nome_executivo_conta"] == Convert.DBNull ? string.Empty : dt.Tables[0].Rows[0]["ds_nome_executivo_conta"].ToString();
            v_nr_ordem_compra = dt.Tables[0].Rows[0]["nr_ordem_compra"] == Convert.DBNull ? string.Empty : dt.Tables[0].Rows[0]["nr_ordem_compra"].ToString();
            v_ds_prazo_enrega = dt.Tables[0].Rows[0]["ds_prazo_enrega"] == Convert.DBNull ? string.Empty : dt.Tables[0].Rows[0]["ds_prazo_enrega"].ToString();
            v_nr_quantidade_nota_fiscal = dt.Tables[0].Rows[0]["nr_quantidade_nota_fiscal"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dt.Tables[0].Rows[0]["nr_quantidade_nota_fiscal"]);
            v_cd_unidade_medida_nota_fiscal = dt.Tables[0].Rows[0]["cd_unidade_medida_nota_fiscal"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dt.Tables[0].Rows[0]["cd_unidade_medida_nota_fiscal"]);
            v_nr_peso_bruto_nota_fiscal = dt.Tables[0].Rows[0]["nr_peso_bruto_nota_fiscal"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dt.Tables[0].Rows[0]["nr_peso_bruto_nota_fiscal"]);
            v_nr_peso_liquido_nota_fiscal = dt.Tables[0].Rows[0]["nr_peso_liquido_nota_fiscal"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dt.Tables[0].Rows[0]["nr_peso_liquido_nota_fiscal"]);
            v_cd_endereco_entrega = dt.Tables[0].Rows[0]["cd_endereco_entrega"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dt.Tables[0].Rows[0]["cd_endereco_entrega"]);
            v_cd_endereco_compra = dt.Tables[0].Rows[0]["cd_endereco_compra"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dt.Tables[0].Rows[0]["cd_endereco_compra"]);
            // From here on, the clsBase.CarregaDataRow* helpers read the columns in place of the
            // inline DBNull checks above.
            v_cd_tipo_documento = clsBase.CarregaDataRowInt(dt.Tables[0].Rows[0], "cd_tipo_documento");
            v_ds_tipo_documento = clsBase.CarregaDataRowString(dt.Tables[0].Rows[0], "ds_tipo_documento");
            v_cd_inventario = clsBase.CarregaDataRowInt(dt.Tables[0].Rows[0], "cd_inventario");
            v_ind_tipo_venda = (eTipoVenda)clsBase.CarregaDataRowInt(dt.Tables[0].Rows[0], "ind_tipo_venda");
            v_cd_transportadora = clsBase.CarregaDataRowInt(dt.Tables[0].Rows[0], "cd_transportadora");
            v_vlr_frete = clsBase.CarregaDataRowDecimal(dt.Tables[0].Rows[0], "vlr_frete");
            v_ds_briefing = clsBase.CarregaDataRowString(dt.Tables[0].Rows[0], "ds_briefing");
            v_cd_tipo_servico = clsBase.CarregaDataRowInt(dt.Tables[0].Rows[0], "cd_tipo_servico");
            v_ds_nome_obra = clsBase.CarregaDataRowString(dt.Tables[0].Rows[0], "ds_nome_obra");
            v_ds_end_obra = clsBase.CarregaDataRowString(dt.Tables[0].Rows[0], "ds_end_obra");
            v_nr_peso_liquido_nota_fiscal = dt.Tables[0].Rows[0]["nr_peso_liquido_nota_fiscal"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dt.Tables[0].Rows[0]["nr_peso_liquido_nota_fiscal"]);
            v_nr_peso_bruto_nota_fiscal = dt.Tables[0].Rows[0]["nr_peso_bruto_nota_fiscal"] == Convert.DBNull ? decimal.MinValue : Convert.ToDecimal(dt.Tables[0].Rows[0]["nr_peso_bruto_nota_fiscal"]);
            v_nr_orcamento = dt.Tables[0].Rows[0]["nr_orcamento"] == Convert.DBNull ? string.Empty : dt.Tables[0].Rows[0]["nr_orcamento"].ToString();
            // The e-commerce flag is read before the instalment table below, which depends on it.
            v_fg_ecommerce = dt.Tables[0].Rows[0]["fg_ecommerce"] == Convert.DBNull ? false : Convert.ToBoolean(dt.Tables[0].Rows[0]["fg_ecommerce"]);
            v_ind_tipo_pedido_venda = dt.Tables[0].Rows[0]["ind_tipo_pedido_venda"] == Convert.DBNull ? int.MinValue : Convert.ToInt32(dt.Tables[0].Rows[0]["ind_tipo_pedido_venda"]);
            v_ind_status_transporte = (eStatusTransportePedidoVenda)clsBase.CarregaDataRowInt(dt.Tables[0].Rows[0], "ind_status_transporte");
            v_fg_excecao_faturamento_automatico = clsBase.CarregaDataRowBoolean(dt.Tables[0].Rows[0], "fg_excecao_faturamento_automatico");

            clsPedidoVendaProduto clsPedidoVendaProduto;
            // The list is cleared first, so loading twice into one object does not double the
            // product lines.
            v_pedido_venda_produto.Clear();
            foreach (DataRow dr in dt.Tables[1].Rows)
            {
                // Each row of the second table becomes a product line through the overridable
                // factory, and the cast means the factory must return this namespace's
                // clsPedidoVendaProduto.
                clsPedidoVendaProduto = (clsPedidoVendaProduto)newClsPedidoVendaProduto(dr);
                v_pedido_venda_produto.Add(clsPedidoVendaProduto);
            }

            // The third table is taken only for e-commerce orders. Other orders keep the empty
            // table from InicializaVariaveis. The DataTable is kept by reference, not copied.
            if (v_fg_ecommerce) v_dt_condicao_faturamento_parcela = dt.Tables[2];

            // The DataSet is disposed here, while the instalment DataTable stays referenced by
            // this object.
            dt.Dispose();
        }

        /// <summary>
        /// Overrides the base factory so that every product line built through it is this
        /// namespace's clsPedidoVendaProduto. Carregar casts the result to that type and would
        /// throw InvalidCastException if this returned a different type.
        /// </summary>
        protected override Interfaces.IclsPedidoVendaProduto newClsPedidoVendaProduto(DataRow dr)
        {
            return new clsPedidoVendaProduto(dr);
        }

        /// <summary>
        /// Paged search by serial number. The 19 slots are positional and must line up with the
        /// parameters of the paged procedure, which the other overload fills too. Slot 7 is never
        /// assigned and stays null. Purchase-order number, proposal and product category are sent
        /// empty or as int.MinValue.
        /// </summary>
        public DataSet Pesquisar(int codigoCliente, int codigoExecutivoConta, eStatusPedidoVenda statusPedidoVenda, DateTime datainclusao, DateTime dataInclusaoFinal, int codigoPedidoVendaPesq, string numeroSerie, int codigoFornecedor, int cd_ordem_servico, int cd_orcamento, int ind_tipo, int pageSize, int pageNumber, string strSortExpression)
        {
            string connectionstring = v_connectionstring;
            string v_sp = c_pr_seleciona_paginada;
            object[] p = new object[19];
            p[0] = codigoCliente;
            p[1] = string.Empty;
            p[2] = string.Empty;
            p[3] = codigoExecutivoConta;
            // The status enum is sent as its underlying int.
            p[4] = Convert.ToInt32(statusPedidoVenda);
            p[5] = int.MinValue;
            p[6] = codigoPedidoVendaPesq;
            p[8] = datainclusao;
            p[9] = dataInclusaoFinal;
            // Only this overload fills slot 10 with the serial number. The other overload sends
            // string.Empty there.
            p[10] = numeroSerie;
            p[11] = codigoFornecedor;
            p[12] = cd_ordem_servico;
            p[13] = cd_orcamento;
            p[14] = ind_tipo;
            // Page number goes in slot 15 and page size in slot 16, the reverse of their order in
            // the parameter list.
            p[15] = pageNumber;
            p[16] = pageSize;
            p[17] = strSortExpression;
            // No transport-status filter: slot 18 is int.MinValue here, while the other overload
            // passes statusTransp.
            p[18] = int.MinValue;
            return SqlHelper.ExecuteDataset(connectionstring, v_sp, MinValueToNull(p));
        }

        /// <summary>
        /// Paged search by purchase order, proposal and product category. It fills the same 19
        /// slots as the first overload, except that slot 10, the serial number, is left empty and
        /// slot 18 takes statusTransp. Slot 7 stays null here too.
        /// </summary>
        public DataSet Pesquisar(int codigoCliente, string codigoOrdemCompraCliente, string codigoProposta, int codigoExecutivoConta, eStatusPedidoVenda statusPedidoVenda, int codigoCategoriaProduto, int codigoPedidoVendaPesq, DateTime dataInclusao, DateTime dataInclusaoFinal, int codigoFornecedor, int codigoOrdemServico, int ind_tipo_pedido_venda, int codigoOrcamento, int pageSize, int pageNumber, string strSortExpression, int statusTransp)
        {
            string connectionstring = v_connectionstring;
            string v_sp = c_pr_seleciona_paginada;
            object[] p = new object[19];
            p[0] = codigoCliente;
            p[1] = codigoOrdemCompraCliente;
            p[2] = codigoProposta;
            p[3] = codigoExecutivoConta;
            p[4] = Convert.ToInt32(statusPedidoVenda);
            p[5] = codigoCategoriaProduto;
            p[6] = codigoPedidoVendaPesq;
            p[8] = dataInclusao;
            p[9] = dataInclusaoFinal;
            p[10] = string.Empty;
            p[11] = codigoFornecedor;
            p[12] = codigoOrdemServico;
            p[13] = codigoOrcamento;
            p[14] = ind_tipo_pedido_venda;
            // As in the other overload, page number and page size fill slots 15 and 16 in that
            // order.
            p[15] = pageNumber;
            p[16] = pageSize;
            p[17] = strSortExpression;
            p[18] = statusTransp;
            return SqlHelper.ExecuteDataset(connectionstring, v_sp, MinValueToNull(p));
        }

        /// <summary>
        /// Runs the same selection as Carregar, with the code in slot 5 and the other five slots
        /// null, but returns the DataSet itself and sets no fields. The caller owns the result and
        /// is responsible for disposing it.
        /// </summary>
        public DataSet CarregaColetor(int codigoPedidoVenda)
        {
            DataSet RetColetor;

            object[] p = new object[6];
            p[5] = codigoPedidoVenda;
            RetColetor = SqlHelper.ExecuteDataset(v_connectionstring, c_pr_seleciona, MinValueToNull(p));

            return RetColetor;
        }
    }
}
